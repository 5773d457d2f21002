// Stand-in for the HalconDotNet library, which cannot be had here: the 1-D measuring operators.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		/// <summary>A measure rectangle: centre, angle of the major axis, half lengths, image size, interpolation.</summary>
		private sealed class MeasureRectangle
		{
			public double Row, Column, Phi, Length1, Length2;
			public int Width, Height;
			public bool Bilinear;
		}

		/// <summary>One edge on the profile: its position t along the major axis (0 at the centre) and signed amplitude.</summary>
		private struct MeasureEdge
		{
			public double T, Amplitude;
		}

		private static readonly Dictionary<int, MeasureRectangle> measureHandles = new Dictionary<int, MeasureRectangle>();
		private static int lastMeasureHandle;

		public static void CloseMeasure(HTuple measureHandle)
		{
			lock (measureHandles)
			{
				if (!measureHandles.Remove((int)Contour.Num(measureHandle, 0, "close_measure")))
					throw new HalconException("operator close_measure - invalid measure handle");
			}
		}

		public static void GenMeasureRectangle2(HTuple row, HTuple column, HTuple phi, HTuple length1, HTuple length2, HTuple width, HTuple height, HTuple interpolation, out HTuple measureHandle)
		{
			const string op = "gen_measure_rectangle2";
			string interp = Contour.Str(interpolation, 0, op);
			if (interp != "nearest_neighbor" && interp != "bilinear")
				throw new HalconException("operator " + op + " - unknown interpolation " + interp);
			var rect = new MeasureRectangle
			{
				Row = Contour.Num(row, 0, op), Column = Contour.Num(column, 0, op), Phi = Contour.Num(phi, 0, op),
				Length1 = Contour.Num(length1, 0, op), Length2 = Contour.Num(length2, 0, op),
				Width = (int)Contour.Num(width, 0, op), Height = (int)Contour.Num(height, 0, op),
				Bilinear = interp == "bilinear"
			};
			if (rect.Length1 < 0 || rect.Length2 < 0 || rect.Width <= 0 || rect.Height <= 0)
				throw new HalconException("operator " + op + " - wrong value of control parameter");
			int id;
			lock (measureHandles)
			{
				id = ++lastMeasureHandle;
				measureHandles[id] = rect;
			}
			measureHandle = Contour.MakeTuple(new object[] { id });
		}

		/// <summary>
		/// Edge pairs along the rectangle: 'positive' pairs start with a dark-to-bright edge and end with the next
		/// bright-to-dark one, 'negative' the other way round, 'all' takes the first edge's transition; of several
		/// consecutive edges of one transition the first is used. IntraDistance is within a pair, InterDistance from
		/// a pair's second edge to the next pair's first.
		/// </summary>
		public static void MeasurePairs(HObject image, HTuple measureHandle, HTuple sigma, HTuple threshold, HTuple transition, HTuple select, out HTuple rowEdgeFirst, out HTuple columnEdgeFirst, out HTuple amplitudeFirst, out HTuple rowEdgeSecond, out HTuple columnEdgeSecond, out HTuple amplitudeSecond, out HTuple intraDistance, out HTuple interDistance)
		{
			const string op = "measure_pairs";
			MeasureRectangle rect;
			var edges = MeasureEdges(image, measureHandle, sigma, threshold, op, out rect);
			string trans = Contour.Str(transition, 0, op);
			if (trans != "all" && trans != "positive" && trans != "negative")
				throw new HalconException("operator " + op + " - unknown transition " + trans);
			var pairs = new List<MeasureEdge[]>();
			if (edges.Count > 0)
			{
				bool firstPositive = trans == "all" ? edges[0].Amplitude > 0 : trans == "positive";
				int i = 0;
				while (true)
				{
					while (i < edges.Count && edges[i].Amplitude > 0 != firstPositive) i++;
					if (i >= edges.Count) break;
					var first = edges[i];
					while (i < edges.Count && edges[i].Amplitude > 0 == firstPositive) i++;
					if (i >= edges.Count) break;
					pairs.Add(new[] { first, edges[i] });
				}
			}
			pairs = MeasureSelect(pairs, select, op);
			rowEdgeFirst = Contour.MakeTuple(pairs.Select(p => MeasureRow(rect, p[0].T)));
			columnEdgeFirst = Contour.MakeTuple(pairs.Select(p => MeasureColumn(rect, p[0].T)));
			amplitudeFirst = Contour.MakeTuple(pairs.Select(p => p[0].Amplitude));
			rowEdgeSecond = Contour.MakeTuple(pairs.Select(p => MeasureRow(rect, p[1].T)));
			columnEdgeSecond = Contour.MakeTuple(pairs.Select(p => MeasureColumn(rect, p[1].T)));
			amplitudeSecond = Contour.MakeTuple(pairs.Select(p => p[1].Amplitude));
			intraDistance = Contour.MakeTuple(pairs.Select(p => Math.Abs(p[1].T - p[0].T)));
			interDistance = Contour.MakeTuple(pairs.Skip(1).Select((p, i) => Math.Abs(p[0].T - pairs[i][1].T)));
		}

		/// <summary>Edges along the rectangle, in the direction of its major axis; Distance holds the gaps between neighbours.</summary>
		public static void MeasurePos(HObject image, HTuple measureHandle, HTuple sigma, HTuple threshold, HTuple transition, HTuple select, out HTuple rowEdge, out HTuple columnEdge, out HTuple amplitude, out HTuple distance)
		{
			const string op = "measure_pos";
			MeasureRectangle rect;
			var edges = MeasureEdges(image, measureHandle, sigma, threshold, op, out rect);
			string trans = Contour.Str(transition, 0, op);
			if (trans == "positive")
				edges = edges.Where(e => e.Amplitude > 0).ToList();
			else if (trans == "negative")
				edges = edges.Where(e => e.Amplitude < 0).ToList();
			else if (trans != "all")
				throw new HalconException("operator " + op + " - unknown transition " + trans);
			edges = MeasureSelect(edges, select, op);
			rowEdge = Contour.MakeTuple(edges.Select(e => MeasureRow(rect, e.T)));
			columnEdge = Contour.MakeTuple(edges.Select(e => MeasureColumn(rect, e.T)));
			amplitude = Contour.MakeTuple(edges.Select(e => e.Amplitude));
			distance = Contour.MakeTuple(edges.Skip(1).Select((e, i) => Math.Abs(e.T - edges[i].T)));
		}

		private static List<T> MeasureSelect<T>(List<T> items, HTuple select, string op)
		{
			string s = Contour.Str(select, 0, op);
			if (s == "all" || items.Count == 0)
				return items;
			if (s == "first")
				return items.Take(1).ToList();
			if (s == "last")
				return items.Skip(items.Count - 1).ToList();
			throw new HalconException("operator " + op + " - unknown select " + s);
		}

		// The major axis runs from the centre in direction Phi: row decreases with sin(Phi), column grows with cos(Phi).
		private static double MeasureRow(MeasureRectangle rect, double t)
		{
			return rect.Row - t * Math.Sin(rect.Phi);
		}

		private static double MeasureColumn(MeasureRectangle rect, double t)
		{
			return rect.Column + t * Math.Cos(rect.Phi);
		}

		/// <summary>
		/// The gray profile along the major axis (samples one pixel apart from -Length1 to Length1, each the mean over
		/// the minor axis from -Length2 to Length2, pixels outside the image and beyond the profile's ends taken from
		/// the nearest one), smoothed by a Gaussian of the given sigma; edges are the extrema of its derivative whose
		/// amplitude (scaled by sigma*sqrt(2*pi), so a clean step gives about its height) reaches the threshold, placed to sub-pixel
		/// precision by a parabola through the extremum and its neighbours. The image's domain is ignored.
		/// </summary>
		private static List<MeasureEdge> MeasureEdges(HObject image, HTuple measureHandle, HTuple sigma, HTuple threshold, string op, out MeasureRectangle rect)
		{
			lock (measureHandles)
			{
				if (!measureHandles.TryGetValue((int)Contour.Num(measureHandle, 0, op), out rect))
					throw new HalconException("operator " + op + " - invalid measure handle");
			}
			var img = image.Items.Count > 0 ? image.Items[0] as Image : null;
			if (img == null)
				throw new HalconException("operator " + op + " - wrong type of iconic object (an image is expected)");
			double sig = Contour.Num(sigma, 0, op), thr = Contour.Num(threshold, 0, op);
			if (sig < 0.4)
				throw new HalconException("operator " + op + " - Sigma below 0.4");
			int n1 = (int)Math.Floor(rect.Length1), n2 = (int)Math.Floor(rect.Length2), n = 2 * n1 + 1;
			double sin = Math.Sin(rect.Phi), cos = Math.Cos(rect.Phi);
			var plane = img.Planes[0];
			Func<int, int, double> pixel = (r, c) =>
				plane[Math.Min(Math.Max(r, 0), img.Height - 1) * img.Width + Math.Min(Math.Max(c, 0), img.Width - 1)];
			var profile = new double[n];
			for (int k = 0; k < n; k++)
			{
				double sum = 0;
				for (int s = -n2; s <= n2; s++)
				{
					double r = rect.Row - (k - n1) * sin + s * cos, c = rect.Column + (k - n1) * cos + s * sin;
					if (!rect.Bilinear)
						sum += pixel((int)Math.Round(r), (int)Math.Round(c));
					else
					{
						int r0 = (int)Math.Floor(r), c0 = (int)Math.Floor(c);
						double fr = r - r0, fc = c - c0;
						sum += (1 - fr) * ((1 - fc) * pixel(r0, c0) + fc * pixel(r0, c0 + 1)) + fr * ((1 - fc) * pixel(r0 + 1, c0) + fc * pixel(r0 + 1, c0 + 1));
					}
				}
				profile[k] = sum / (2 * n2 + 1);
			}
			// Derivative of the Gaussian-smoothed profile, scaled by sigma*sqrt(2*pi): the sampled kernel j/sigma^2*exp(-j^2/(2*sigma^2)).
			int radius = (int)Math.Ceiling(4 * sig);
			var amp = new double[n];
			for (int k = 1; k + 1 < n; k++)
				for (int j = 1; j <= radius; j++)
					amp[k] += j / (sig * sig) * Math.Exp(-j * j / (2 * sig * sig))
						* (profile[Math.Min(k + j, n - 1)] - profile[Math.Max(k - j, 0)]);
			var edges = new List<MeasureEdge>();
			for (int k = 1; k + 1 < n; k++)
			{
				double a = Math.Abs(amp[k]);
				if (a < thr || a <= Math.Abs(amp[k - 1]) || a < Math.Abs(amp[k + 1]))
					continue;
				double denom = amp[k - 1] - 2 * amp[k] + amp[k + 1];
				double delta = denom != 0 ? 0.5 * (amp[k - 1] - amp[k + 1]) / denom : 0;
				delta = Math.Max(-0.5, Math.Min(0.5, delta));
				edges.Add(new MeasureEdge { T = k - n1 + delta, Amplitude = amp[k] - 0.25 * (amp[k - 1] - amp[k + 1]) * delta });
			}
			return edges;
		}
	}
}
