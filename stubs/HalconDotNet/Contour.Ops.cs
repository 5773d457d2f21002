// Stand-in for the HalconDotNet library, which cannot be had here: contour geometry behind the XLD operators
// (length, line fit, splitting into lines, tracing skeletons, region borders and iso-lines) and the tuple reading the other operators share.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	internal sealed partial class Contour
	{
		internal int Count { get { return Rows.Length; } }

		/// <summary>A closed contour repeats its first point at its end.</summary>
		internal bool IsClosed
		{
			get { return Count > 2 && Rows[0] == Rows[Count - 1] && Cols[0] == Cols[Count - 1]; }
		}

		internal double Length
		{
			get
			{
				double len = 0;
				for (int i = 1; i < Count; i++)
					len += Dist(Rows[i - 1], Cols[i - 1], Rows[i], Cols[i]);
				return len;
			}
		}

		internal Contour Range(int from, int to)
		{
			return new Contour(Rows.Skip(from).Take(to - from + 1).ToArray(), Cols.Skip(from).Take(to - from + 1).ToArray());
		}

		internal Contour Reversed()
		{
			return new Contour(Rows.Reverse().ToArray(), Cols.Reverse().ToArray());
		}

		internal static double Dist(double r1, double c1, double r2, double c2)
		{
			return Math.Sqrt((r1 - r2) * (r1 - r2) + (c1 - c2) * (c1 - c2));
		}

		// ---- tuple and object reading shared by the contour, measuring and window operators ----

		/// <summary>The index-th number of t; a one-element tuple serves every index.</summary>
		internal static double Num(HTuple t, int index, string op)
		{
			if (t == null || t.Values.Count == 0)
				throw new HalconException("operator " + op + " - empty control parameter");
			object v = t.Values.Count == 1 ? t.Values[0] : t.Values[index];
			if (v is string)
				throw new HalconException("operator " + op + " - wrong type of control parameter (string instead of number)");
			return Convert.ToDouble(v);
		}

		internal static string Str(HTuple t, int index, string op)
		{
			if (t == null || t.Values.Count == 0)
				throw new HalconException("operator " + op + " - empty control parameter");
			object v = t.Values.Count == 1 ? t.Values[0] : t.Values[index];
			if (!(v is string))
				throw new HalconException("operator " + op + " - wrong type of control parameter (number instead of string)");
			return (string)v;
		}

		internal static HTuple MakeTuple(IEnumerable<object> values)
		{
			var t = new HTuple();
			t.Values.AddRange(values);
			return t;
		}

		internal static HTuple MakeTuple(IEnumerable<double> values)
		{
			return MakeTuple(values.Select(v => (object)v));
		}

		internal static List<Contour> Of(HObject obj, string op)
		{
			var list = new List<Contour>();
			foreach (var item in obj.Items)
			{
				var c = item as Contour;
				if (c == null)
					throw new HalconException("operator " + op + " - wrong type of iconic object (an XLD contour is expected)");
				list.Add(c);
			}
			return list;
		}

		// ---- line fit ----

		/// <summary>
		/// Fits a line to the points (optionally clipped at both ends and thinned to at most maxPoints): 'regression'
		/// by least squares of the distances, 'tukey' then reweighting outliers by Tukey's rule in the given number of
		/// iterations. Returns begin and end (the first and last used point projected onto the line) and the line as
		/// nr*row + nc*col = dist with dist &gt;= 0.
		/// </summary>
		internal double[] FitLine(string algorithm, int maxPoints, int clipEnds, int iterations, double clipFactor, string op)
		{
			if (algorithm != "tukey" && algorithm != "regression")
				throw new HalconException("operator " + op + " - algorithm " + algorithm + " is not available");
			int n = IsClosed ? Count - 1 : Count;
			var idx = Enumerable.Range(0, n).Skip(clipEnds).Take(n - 2 * clipEnds).ToList();
			if (maxPoints > 1 && idx.Count > maxPoints)
			{
				var thin = new List<int>();
				for (int i = 0; i < maxPoints; i++)
					thin.Add(idx[(int)Math.Round(i * (idx.Count - 1) / (double)(maxPoints - 1))]);
				idx = thin;
			}
			if (idx.Count < 2)
				throw new HalconException("operator " + op + " - not enough contour points for a line fit");
			double[] r = idx.Select(i => Rows[i]).ToArray(), c = idx.Select(i => Cols[i]).ToArray();
			double[] w = Enumerable.Repeat(1.0, r.Length).ToArray();
			double nr = 0, nc = 0, d = 0;
			for (int it = 0; ; it++)
			{
				double sw = 0, mr = 0, mc = 0;
				for (int i = 0; i < r.Length; i++) { sw += w[i]; mr += w[i] * r[i]; mc += w[i] * c[i]; }
				if (sw <= 0)
					break;
				mr /= sw; mc /= sw;
				double srr = 0, scc = 0, src = 0;
				for (int i = 0; i < r.Length; i++)
				{
					srr += w[i] * (r[i] - mr) * (r[i] - mr);
					scc += w[i] * (c[i] - mc) * (c[i] - mc);
					src += w[i] * (r[i] - mr) * (c[i] - mc);
				}
				// The line's direction is the principal axis of the weighted scatter; its normal is perpendicular.
				double phi = 0.5 * Math.Atan2(2 * src, srr - scc);
				nr = -Math.Sin(phi); nc = Math.Cos(phi);
				d = nr * mr + nc * mc;
				if (it >= iterations || algorithm == "regression")
					break;
				var dev = r.Select((_, i) => Math.Abs(nr * r[i] + nc * c[i] - d)).ToArray();
				var sorted = dev.OrderBy(x => x).ToArray();
				double sigma = sorted[sorted.Length / 2] / 0.6745;
				double tau = clipFactor * sigma;
				for (int i = 0; i < r.Length; i++)
					w[i] = tau <= 0 ? (dev[i] <= 0 ? 1 : 0) : dev[i] < tau ? Math.Pow(1 - (dev[i] / tau) * (dev[i] / tau), 2) : 0;
			}
			if (d < 0) { nr = -nr; nc = -nc; d = -d; }
			Func<int, double[]> project = i =>
			{
				double off = nr * r[i] + nc * c[i] - d;
				return new[] { r[i] - off * nr, c[i] - off * nc };
			};
			var b = project(0);
			var e = project(r.Length - 1);
			return new[] { b[0], b[1], e[0], e[1], nr, nc, d };
		}

		// ---- splitting into straight pieces ----

		/// <summary>Splits the contour into pieces each within maxDist of its chord (recursive farthest-point split).</summary>
		internal static List<int> SplitPoints(double[] rows, double[] cols, int from, int to, double maxDist)
		{
			var cuts = new List<int> { from };
			SplitRange(rows, cols, from, to, maxDist, cuts);
			cuts.Add(to);
			cuts.Sort();
			return cuts;
		}

		static void SplitRange(double[] rows, double[] cols, int from, int to, double maxDist, List<int> cuts)
		{
			if (to - from < 2)
				return;
			double dr = rows[to] - rows[from], dc = cols[to] - cols[from], len = Math.Sqrt(dr * dr + dc * dc);
			int worst = -1;
			double worstDist = maxDist;
			for (int i = from + 1; i < to; i++)
			{
				double dist = len > 0
					? Math.Abs(dc * (rows[i] - rows[from]) - dr * (cols[i] - cols[from])) / len
					: Dist(rows[i], cols[i], rows[from], cols[from]);
				if (dist > worstDist) { worstDist = dist; worst = i; }
			}
			if (worst < 0)
				return;
			cuts.Add(worst);
			SplitRange(rows, cols, from, worst, maxDist, cuts);
			SplitRange(rows, cols, worst, to, maxDist, cuts);
		}

		/// <summary>
		/// The contour split into line pieces: the split points are first sought on the contour smoothed over
		/// smooth points with the coarse tolerance, then each piece of the original points with the fine one.
		/// </summary>
		internal IEnumerable<Contour> SegmentLines(int smooth, double maxDist1, double maxDist2)
		{
			if (Count < 3)
			{
				yield return this;
				yield break;
			}
			int half = Math.Max(0, smooth / 2);
			var sr = new double[Count];
			var sc = new double[Count];
			for (int i = 0; i < Count; i++)
			{
				int a = Math.Max(0, i - half), b = Math.Min(Count - 1, i + half);
				for (int j = a; j <= b; j++) { sr[i] += Rows[j]; sc[i] += Cols[j]; }
				sr[i] /= b - a + 1; sc[i] /= b - a + 1;
			}
			var coarse = SplitPoints(sr, sc, 0, Count - 1, maxDist1);
			for (int k = 1; k < coarse.Count; k++)
			{
				var fine = SplitPoints(Rows, Cols, coarse[k - 1], coarse[k], maxDist2);
				for (int m = 1; m < fine.Count; m++)
					yield return Range(fine[m - 1], fine[m]);
			}
		}

		// ---- contours from a skeleton region ----

		/// <summary>
		/// Traces a one-pixel-wide region into contours: pixels are linked to their 4-neighbours and to diagonal
		/// neighbours not already joined through a shared 4-neighbour; chains run between end points and junctions,
		/// rings without either become closed contours.
		/// </summary>
		internal static List<Contour> FromSkeleton(Region region)
		{
			var set = new HashSet<long>();
			foreach (var run in region.Runs)
				for (int c = run.C1; c <= run.C2; c++)
					set.Add(Key(run.Row, c));
			Func<long, List<long>> links = p =>
			{
				int r = (int)(p >> 32), c = (int)(p & 0xffffffff);
				var list = new List<long>();
				foreach (var n in new[] { Key(r - 1, c), Key(r + 1, c), Key(r, c - 1), Key(r, c + 1) })
					if (set.Contains(n))
						list.Add(n);
				for (int dr = -1; dr <= 1; dr += 2)
					for (int dc = -1; dc <= 1; dc += 2)
						if (set.Contains(Key(r + dr, c + dc)) && !set.Contains(Key(r + dr, c)) && !set.Contains(Key(r, c + dc)))
							list.Add(Key(r + dr, c + dc));
				return list;
			};
			var graph = set.OrderBy(p => p).ToDictionary(p => p, p => links(p));
			var used = new HashSet<Tuple<long, long>>();
			var result = new List<Contour>();
			Func<long, long, Tuple<long, long>> edge = (a, b) => System.Tuple.Create(Math.Min(a, b), Math.Max(a, b));
			Action<long, long> trace = (start, next) =>
			{
				var path = new List<long> { start };
				long prev = start, cur = next;
				used.Add(edge(prev, cur));
				while (true)
				{
					path.Add(cur);
					if (cur == start || graph[cur].Count != 2)
						break;
					long step = graph[cur][0] == prev ? graph[cur][1] : graph[cur][0];
					if (!used.Add(edge(cur, step)))
						break;
					prev = cur; cur = step;
				}
				result.Add(new Contour(path.Select(p => (double)(int)(p >> 32)).ToArray(), path.Select(p => (double)(int)(p & 0xffffffff)).ToArray()));
			};
			foreach (var p in graph.Keys)
			{
				if (graph[p].Count == 0)
					result.Add(new Contour(new[] { (double)(int)(p >> 32) }, new[] { (double)(int)(p & 0xffffffff) }));
				else if (graph[p].Count != 2)
					foreach (var n in graph[p])
						if (!used.Contains(edge(p, n)))
							trace(p, n);
			}
			foreach (var p in graph.Keys)
				foreach (var n in graph[p])
					if (!used.Contains(edge(p, n)))
						trace(p, n);
			return result;
		}

		/// <summary>
		/// The length of the outer border of each 8-connected part of the region, summed (holes are not counted):
		/// the border is followed pixel by pixel clockwise, a step along an axis counting 1, a diagonal one sqrt(2).
		/// </summary>
		internal static double RegionContourLength(Region region)
		{
			var set = new HashSet<long>();
			foreach (var run in region.Runs)
				for (int c = run.C1; c <= run.C2; c++)
					set.Add(Key(run.Row, c));
			// The eight neighbours clockwise, starting with the west one.
			int[] dr = { 0, -1, -1, -1, 0, 1, 1, 1 }, dc = { -1, -1, 0, 1, 1, 1, 0, -1 };
			var seen = new HashSet<long>();
			double length = 0;
			foreach (var run in region.Runs)
				for (int c0 = run.C1; c0 <= run.C2; c0++)
				{
					if (seen.Contains(Key(run.Row, c0)))
						continue;
					var queue = new Queue<long>();
					queue.Enqueue(Key(run.Row, c0));
					seen.Add(Key(run.Row, c0));
					while (queue.Count > 0)
					{
						long p = queue.Dequeue();
						for (int k = 0; k < 8; k++)
						{
							long n = Key((int)(p >> 32) + dr[k], (int)(p & 0xffffffff) + dc[k]);
							if (set.Contains(n) && seen.Add(n))
								queue.Enqueue(n);
						}
					}
					// The part's first pixel in raster order has background to its west: start there, coming from the
					// west. The walk is done when it would leave the start pixel by its first step again.
					int r = run.Row, c = c0, back = 0, first = -1;
					for (long steps = 0; steps <= 4 * set.Count + 8; steps++)
					{
						int k = 1;
						while (k < 8 && !set.Contains(Key(r + dr[(back + k) % 8], c + dc[(back + k) % 8])))
							k++;
						int dir = (back + k) % 8;
						if (k == 8 || (r == run.Row && c == c0 && dir == first))
							break;
						if (first < 0)
							first = dir;
						int prev = (dir + 7) % 8;
						back = FindOffset(dr, dc, dr[prev] - dr[dir], dc[prev] - dc[dir]);
						r += dr[dir]; c += dc[dir];
						length += dr[dir] != 0 && dc[dir] != 0 ? Math.Sqrt(2) : 1;
					}
				}
			return length;
		}

		static int FindOffset(int[] dr, int[] dc, int r, int c)
		{
			for (int k = 0; k < 8; k++)
				if (dr[k] == r && dc[k] == c)
					return k;
			throw new InvalidOperationException();
		}

		static long Key(int r, int c)
		{
			return ((long)r << 32) | (uint)c;
		}

		// ---- iso-lines of an image ----

		/// <summary>
		/// The lines where the bilinearly interpolated gray value of the first channel equals threshold, traced
		/// through every 2x2 cell of pixel centres inside the domain (marching squares; a saddle cell is resolved by
		/// its mean value). Lines that leave the domain stay open, the others are closed.
		/// </summary>
		internal static List<Contour> IsoLines(Image image, double threshold)
		{
			int w = image.Width, h = image.Height;
			var v = image.Planes[0];
			var inside = new bool[w * h];
			foreach (var run in image.Domain.Runs)
				if (run.Row >= 0 && run.Row < h)
					for (int c = Math.Max(0, run.C1); c <= Math.Min(w - 1, run.C2); c++)
						inside[run.Row * w + c] = true;
			var points = new Dictionary<long, double[]>();
			var adj = new Dictionary<long, List<long>>();
			// Edge keys: 2*(r*w+c) is the edge from (r,c) to (r,c+1), 2*(r*w+c)+1 the edge from (r,c) to (r+1,c).
			Func<int, int, int, int, long> cross = (r1, c1, r2, c2) =>
			{
				long key = 2L * (r1 * (long)w + c1) + (r2 > r1 ? 1 : 0);
				if (!points.ContainsKey(key))
				{
					double a = v[r1 * w + c1], b = v[r2 * w + c2], f = (threshold - a) / (b - a);
					points[key] = new[] { r1 + f * (r2 - r1), c1 + f * (c2 - c1) };
					adj[key] = new List<long>();
				}
				return key;
			};
			Action<long, long> link = (a, b) => { adj[a].Add(b); adj[b].Add(a); };
			for (int r = 0; r + 1 < h; r++)
				for (int c = 0; c + 1 < w; c++)
				{
					int i = r * w + c;
					if (!inside[i] || !inside[i + 1] || !inside[i + w] || !inside[i + w + 1])
						continue;
					bool a = v[i] >= threshold, b = v[i + 1] >= threshold, cc = v[i + w + 1] >= threshold, d = v[i + w] >= threshold;
					var edges = new List<long>();
					long top = 0, right = 0, bottom = 0, left = 0;
					if (a != b) edges.Add(top = cross(r, c, r, c + 1));
					if (b != cc) edges.Add(right = cross(r, c + 1, r + 1, c + 1));
					if (d != cc) edges.Add(bottom = cross(r + 1, c, r + 1, c + 1));
					if (a != d) edges.Add(left = cross(r, c, r + 1, c));
					if (edges.Count == 2)
						link(edges[0], edges[1]);
					else if (edges.Count == 4)
					{
						bool centre = (v[i] + v[i + 1] + v[i + w] + v[i + w + 1]) / 4 >= threshold;
						if (centre == a) { link(top, right); link(bottom, left); }
						else { link(top, left); link(right, bottom); }
					}
				}
			var done = new HashSet<long>();
			var result = new List<Contour>();
			Action<long> follow = start =>
			{
				var path = new List<long> { start };
				done.Add(start);
				long cur = start;
				while (true)
				{
					long next = -1;
					foreach (var n in adj[cur])
						if (!done.Contains(n)) { next = n; break; }
					if (next < 0)
						break;
					done.Add(next);
					path.Add(next);
					cur = next;
				}
				if (path.Count > 2 && adj[cur].Contains(start))
					path.Add(start);
				result.Add(new Contour(path.Select(k => points[k][0]).ToArray(), path.Select(k => points[k][1]).ToArray()));
			};
			foreach (var k in points.Keys.OrderBy(k => k))
				if (!done.Contains(k) && adj[k].Count < 2)
					follow(k);
			foreach (var k in points.Keys.OrderBy(k => k))
				if (!done.Contains(k))
					follow(k);
			return result;
		}
	}
}
