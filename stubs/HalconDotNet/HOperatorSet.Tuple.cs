// Stand-in for the HalconDotNet library, which cannot be had here: the tuple operators.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		public static void TupleAdd(HTuple s1, HTuple s2, out HTuple sum)
		{
			sum = s1.TupleAdd(s2);
		}

		public static void TupleConcat(HTuple t1, HTuple t2, out HTuple concat)
		{
			concat = t1.TupleConcat(t2);
		}

		public static void TupleDeg(HTuple rad, out HTuple deg)
		{
			deg = rad.TupleDeg();
		}

		/// <summary>The start indices of every occurrence of toFind as a run in tuple; -1 when there is none.</summary>
		public static void TupleFind(HTuple tuple, HTuple toFind, out HTuple index)
		{
			index = new HTuple();
			int n = tuple.Length, m = toFind.Length;
			for (int i = 0; m > 0 && i + m <= n; i++)
			{
				int k = 0;
				while (k < m && HTuple.Compare(tuple.Values[i + k], toFind.Values[k]) == 0)
					k++;
				if (k == m)
					index.Values.Add(i);
			}
			if (index.Length == 0)
				index = -1;
		}

		public static void TupleGenConst(HTuple length, HTuple constVal, out HTuple newtuple)
		{
			newtuple = constVal.TupleRepeat(length);
		}

		/// <summary>start, start + step, ... up to end; int when all three are int.</summary>
		public static void TupleGenSequence(HTuple start, HTuple end, HTuple step, out HTuple sequence)
		{
			double s = start.D, e = end.D, d = step.D;
			if (d == 0)
				throw new HalconException("operator tuple_gen_sequence - step is 0");
			bool ints = start.Values[0] is int && end.Values[0] is int && step.Values[0] is int;
			sequence = new HTuple();
			for (int i = 0; d > 0 ? s + i * d <= e : s + i * d >= e; i++)
				sequence.Values.Add(ints ? (object)(start.I + i * step.I) : s + i * d);
		}

		public static void TupleGreaterElem(HTuple t1, HTuple t2, out HTuple greater)
		{
			greater = t1.TupleGreaterElem(t2);
		}

		public static void TupleInverse(HTuple tuple, out HTuple inverted)
		{
			inverted = new HTuple(Enumerable.Reverse(tuple.Values));
		}

		public static void TupleIsNumber(HTuple t, out HTuple isNumber)
		{
			isNumber = t.TupleIsNumber();
		}

		public static void TupleLessElem(HTuple t1, HTuple t2, out HTuple less)
		{
			less = HTuple.Zip(t1, t2, "tuple_less_elem", (a, b) => HTuple.Compare(a, b) < 0 ? 1 : 0);
		}

		public static void TupleMax(HTuple tuple, out HTuple max)
		{
			max = tuple.TupleMax();
		}

		public static void TupleMean(HTuple tuple, out HTuple mean)
		{
			mean = tuple.TupleMean();
		}

		public static void TupleMedian(HTuple tuple, out HTuple median)
		{
			median = tuple.TupleMedian();
		}

		/// <summary>Integer remainder, element-wise; the sign follows the dividend.</summary>
		public static void TupleMod(HTuple t1, HTuple t2, out HTuple mod)
		{
			mod = HTuple.Zip(t1, t2, "tuple_mod", (a, b) =>
			{
				if (!(a is int) || !(b is int))
					throw new HalconException("operator tuple_mod - integers expected");
				if ((int)b == 0)
					throw new HalconException("operator tuple_mod - division by zero");
				return (int)a % (int)b;
			});
		}

		public static void TupleOr(HTuple t1, HTuple t2, out HTuple or)
		{
			or = t1.TupleOr(t2);
		}

		public static void TupleRad(HTuple deg, out HTuple rad)
		{
			rad = deg.TupleRad();
		}

		/// <summary>expression is the pattern, optionally followed by options such as 'replace_all' and 'ignore_case'.</summary>
		public static void TupleRegexpReplace(HTuple data, HTuple expression, HTuple replace, out HTuple result)
		{
			bool all;
			Regex regex = MakeRegex(expression, "tuple_regexp_replace", "replace_all", out all);
			string with = (string)replace;
			result = new HTuple(data.Values.Select(v => (object)regex.Replace(HTuple.Text(v, "tuple_regexp_replace"), with, all ? -1 : 1)));
		}

		/// <summary>The strings that match; the options may include 'ignore_case' and 'invert_match'.</summary>
		public static void TupleRegexpSelect(HTuple data, HTuple expression, out HTuple selection)
		{
			bool invert;
			Regex regex = MakeRegex(expression, "tuple_regexp_select", "invert_match", out invert);
			selection = new HTuple(data.Values.Where(v => v is string && regex.IsMatch((string)v) != invert));
		}

		public static void TupleRemove(HTuple tuple, HTuple index, out HTuple reduced)
		{
			var drop = new HashSet<int>(index.Values.Select(HTuple.Int));
			reduced = new HTuple(tuple.Values.Where((v, i) => !drop.Contains(i)));
		}

		public static void TupleReplace(HTuple tuple, HTuple index, HTuple replaceTuple, out HTuple replaced)
		{
			if (index.Values.Any(i => HTuple.Int(i) >= tuple.Length))
				throw new HalconException("operator tuple_replace - index out of range");
			replaced = tuple.TupleSetSelect(replaceTuple, index);
		}

		public static void TupleSelect(HTuple tuple, HTuple index, out HTuple selected)
		{
			selected = tuple.TupleSelect(index);
		}

		public static void TupleSelectMask(HTuple tuple, HTuple mask, out HTuple selected)
		{
			if (tuple.Length != mask.Length)
				throw new HalconException("operator tuple_select_mask - tuple and mask differ in length");
			selected = new HTuple(tuple.Values.Where((v, i) => HTuple.Int(mask.Values[i]) != 0));
		}

		public static void TupleSelectRange(HTuple tuple, HTuple leftindex, HTuple rightindex, out HTuple selected)
		{
			selected = tuple.TupleSelectRange(leftindex, rightindex);
		}

		public static void TupleSort(HTuple tuple, out HTuple sorted)
		{
			sorted = new HTuple(tuple.Values.OrderBy(v => v, Comparer<object>.Create(HTuple.Compare)));
		}

		/// <summary>Each character of the separator splits; runs of separators give no empty parts.</summary>
		public static void TupleSplit(HTuple stringVal, HTuple separator, out HTuple substrings)
		{
			char[] seps = ((string)separator).ToCharArray();
			substrings = new HTuple(stringVal.Values.SelectMany(v =>
				HTuple.Text(v, "tuple_split").Split(seps, StringSplitOptions.RemoveEmptyEntries)));
		}

		/// <summary>The character at index of each string; past the end, the empty string.</summary>
		public static void TupleStrBitSelect(HTuple tuple, HTuple index, out HTuple selected)
		{
			selected = HTuple.Zip(tuple, index, "tuple_str_bit_select", (s, i) =>
			{
				string str = HTuple.Text(s, "tuple_str_bit_select");
				int k = HTuple.Int(i);
				return k >= 0 && k < str.Length ? str[k].ToString() : "";
			});
		}

		/// <summary>The characters up to position n (inclusive) of each string.</summary>
		public static void TupleStrFirstN(HTuple stringVal, HTuple position, out HTuple substring)
		{
			substring = HTuple.Zip(stringVal, position, "tuple_str_first_n", (s, n) =>
			{
				string str = HTuple.Text(s, "tuple_str_first_n");
				return str.Substring(0, Math.Max(0, Math.Min(str.Length, HTuple.Int(n) + 1)));
			});
		}

		public static void TupleString(HTuple tuple, HTuple format, out HTuple stringVal)
		{
			stringVal = tuple.TupleString(format);
		}

		public static void TupleStrlen(HTuple t1, out HTuple length)
		{
			length = t1.TupleStrlen();
		}

		public static void TupleSum(HTuple tuple, out HTuple sum)
		{
			sum = tuple.TupleSum();
		}

		/// <summary>Keeps one of each run of equal successive elements.</summary>
		public static void TupleUniq(HTuple tuple, out HTuple uniq)
		{
			uniq = new HTuple(tuple.Values.Where((v, i) => i == 0 || HTuple.Compare(v, tuple.Values[i - 1]) != 0));
		}

		/// <summary>The pattern of [pattern, options...]; flag tells whether the option flagName was given.</summary>
		private static Regex MakeRegex(HTuple expression, string op, string flagName, out bool flag)
		{
			if (expression.Length == 0)
				throw new HalconException("operator " + op + " - no expression");
			var options = RegexOptions.None;
			flag = false;
			foreach (object o in expression.Values.Skip(1))
			{
				string option = HTuple.Text(o, op);
				if (option == flagName)
				{
					flag = true;
					continue;
				}
				switch (option)
				{
					case "ignore_case": options |= RegexOptions.IgnoreCase; break;
					case "multiline": options |= RegexOptions.Multiline; break;
					case "dot_matches_all": options |= RegexOptions.Singleline; break;
					// The three newline options are accepted but have no effect in this stub; in
					// HALCON they choose which character sequence counts as a line end for anchors
					// and the dot.
					case "newline_lf":
					case "newline_crlf":
					case "newline_cr": break;
					default: throw new HalconException("operator " + op + " - unknown option '" + o + "'");
				}
			}
			try
			{
				// The pattern is compiled by .NET's Regex, whose syntax and matching rules differ
				// in places from the Perl-compatible expressions HALCON evaluates, so a pattern
				// can match differently here or fail to compile in one and not the other.
				return new Regex(HTuple.Text(expression.Values[0], op), options);
			}
			catch (ArgumentException e)
			{
				throw new HalconException("operator " + op + " - " + e.Message);
			}
		}
	}
}
