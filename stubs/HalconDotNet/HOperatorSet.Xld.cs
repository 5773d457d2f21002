// Stand-in for the HalconDotNet library, which cannot be had here: the contour (XLD) operators.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		/// <summary>Per contour: the number of points and their mean (a closed contour's repeated end point counts once).</summary>
		public static void AreaCenterPointsXld(HObject xld, out HTuple area, out HTuple row, out HTuple column)
		{
			var a = new List<double>();
			var r = new List<double>();
			var c = new List<double>();
			foreach (var cont in Contour.Of(xld, "area_center_points_xld"))
			{
				int n = cont.IsClosed ? cont.Count - 1 : cont.Count;
				a.Add(n);
				r.Add(n > 0 ? cont.Rows.Take(n).Average() : 0);
				c.Add(n > 0 ? cont.Cols.Take(n).Average() : 0);
			}
			area = Contour.MakeTuple(a);
			row = Contour.MakeTuple(r);
			column = Contour.MakeTuple(c);
		}

		/// <summary>Per region: the length of its outer borders (see Contour.RegionContourLength).</summary>
		public static void Contlength(HObject regions, out HTuple contLength)
		{
			var lengths = new List<double>();
			foreach (var item in regions.Items)
			{
				var region = item as Region;
				if (region == null)
					throw new HalconException("operator contlength - wrong type of iconic object (a region is expected)");
				lengths.Add(Contour.RegionContourLength(region));
			}
			contLength = Contour.MakeTuple(lengths);
		}

		/// <summary>One fitted line per contour: begin and end points, then the normal (Nr, Nc) and distance Dist.</summary>
		public static void FitLineContourXld(HObject contours, HTuple algorithm, HTuple maxNumPoints, HTuple clippingEndPoints, HTuple iterations, HTuple clippingFactor, out HTuple rowBegin, out HTuple colBegin, out HTuple rowEnd, out HTuple colEnd, out HTuple nr, out HTuple nc, out HTuple dist)
		{
			const string op = "fit_line_contour_xld";
			var fits = Contour.Of(contours, op).Select(c => c.FitLine(Contour.Str(algorithm, 0, op), (int)Contour.Num(maxNumPoints, 0, op),
				(int)Contour.Num(clippingEndPoints, 0, op), (int)Contour.Num(iterations, 0, op), Contour.Num(clippingFactor, 0, op), op)).ToList();
			rowBegin = Contour.MakeTuple(fits.Select(f => f[0]));
			colBegin = Contour.MakeTuple(fits.Select(f => f[1]));
			rowEnd = Contour.MakeTuple(fits.Select(f => f[2]));
			colEnd = Contour.MakeTuple(fits.Select(f => f[3]));
			nr = Contour.MakeTuple(fits.Select(f => f[4]));
			nc = Contour.MakeTuple(fits.Select(f => f[5]));
			dist = Contour.MakeTuple(fits.Select(f => f[6]));
		}

		public static void GenContourPolygonXld(out HObject contour, HTuple row, HTuple col)
		{
			const string op = "gen_contour_polygon_xld";
			if (row.Values.Count != col.Values.Count)
				throw new HalconException("operator " + op + " - Row and Col differ in length");
			int n = row.Values.Count;
			contour = new HObject(new Iconic[] { new Contour(Enumerable.Range(0, n).Select(i => Contour.Num(row, i, op)).ToArray(),
				Enumerable.Range(0, n).Select(i => Contour.Num(col, i, op)).ToArray()) });
		}

		/// <summary>Each skeleton region traced into contours; contours of fewer than length points are dropped.</summary>
		public static void GenContoursSkeletonXld(HObject skeleton, out HObject contours, HTuple length, HTuple mode)
		{
			const string op = "gen_contours_skeleton_xld";
			int minPoints = (int)Contour.Num(length, 0, op);
			string m = Contour.Str(mode, 0, op);
			if (m != "filter" && m != "generalize1" && m != "generalize2")
				throw new HalconException("operator " + op + " - unknown mode " + m);
			var result = new List<Iconic>();
			foreach (var item in skeleton.Items)
			{
				var region = item as Region;
				if (region == null)
					throw new HalconException("operator " + op + " - wrong type of iconic object (a region is expected)");
				result.AddRange(Contour.FromSkeleton(region).Where(c => c.Count >= minPoints));
			}
			contours = new HObject(result);
		}

		/// <summary>
		/// One cross per point: two bars of length size through the point, the first along the angle (0 = along the
		/// columns), the second perpendicular to it; traced as bar one, back to the centre, then bar two.
		/// </summary>
		public static void GenCrossContourXld(out HObject cross, HTuple row, HTuple col, HTuple size, HTuple angle)
		{
			const string op = "gen_cross_contour_xld";
			if (row.Values.Count != col.Values.Count)
				throw new HalconException("operator " + op + " - Row and Column differ in length");
			var result = new List<Iconic>();
			for (int i = 0; i < row.Values.Count; i++)
			{
				double r = Contour.Num(row, i, op), c = Contour.Num(col, i, op), h = Contour.Num(size, i, op) / 2, a = Contour.Num(angle, i, op);
				double ur = -Math.Sin(a) * h, uc = Math.Cos(a) * h, vr = Math.Cos(a) * h, vc = Math.Sin(a) * h;
				result.Add(new Contour(new[] { r - ur, r + ur, r, r - vr, r + vr }, new[] { c - uc, c + uc, c, c - vc, c + vc }));
			}
			cross = new HObject(result);
		}

		/// <summary>Mode 'lines': each contour split into straight pieces (see Contour.SegmentLines).</summary>
		public static void SegmentContoursXld(HObject contours, out HObject contoursSplit, HTuple mode, HTuple smoothCont, HTuple maxLineDist1, HTuple maxLineDist2)
		{
			const string op = "segment_contours_xld";
			string m = Contour.Str(mode, 0, op);
			if (m != "lines")
				throw new HalconException("operator " + op + " - mode " + m + " is not available");
			int smooth = (int)Contour.Num(smoothCont, 0, op);
			double d1 = Contour.Num(maxLineDist1, 0, op), d2 = Contour.Num(maxLineDist2, 0, op);
			contoursSplit = new HObject(Contour.Of(contours, op).SelectMany(c => c.SegmentLines(smooth, d1, d2)).Cast<Iconic>());
		}

		/// <summary>Keeps the contours whose features (width, height, contlength) lie in [min, max], combined by 'and' or 'or'.</summary>
		public static void SelectShapeXld(HObject xld, out HObject selectedXld, HTuple features, HTuple operation, HTuple min, HTuple max)
		{
			const string op = "select_shape_xld";
			string combine = Contour.Str(operation, 0, op);
			if (combine != "and" && combine != "or")
				throw new HalconException("operator " + op + " - unknown operation " + combine);
			int nf = features.Values.Count;
			Func<Contour, string, double> feature = (c, f) =>
			{
				switch (f)
				{
					case "width": return c.Count == 0 ? 0 : c.Cols.Max() - c.Cols.Min();
					case "height": return c.Count == 0 ? 0 : c.Rows.Max() - c.Rows.Min();
					case "contlength": return c.Length;
					default: throw new HalconException("operator " + op + " - unknown feature " + f);
				}
			};
			var kept = Contour.Of(xld, op).Where(c =>
			{
				var hits = Enumerable.Range(0, nf).Select(i =>
				{
					double v = feature(c, Contour.Str(features, i, op));
					return v >= Contour.Num(min, i, op) && v <= Contour.Num(max, i, op);
				}).ToList();
				return combine == "and" ? hits.All(h => h) : hits.Any(h => h);
			});
			selectedXld = new HObject(kept.Cast<Iconic>());
		}

		public static void ThresholdSubPix(HObject image, out HObject border, HTuple threshold)
		{
			const string op = "threshold_sub_pix";
			double t = Contour.Num(threshold, 0, op);
			var result = new List<Iconic>();
			foreach (var item in image.Items)
			{
				var img = item as Image;
				if (img == null)
					throw new HalconException("operator " + op + " - wrong type of iconic object (an image is expected)");
				result.AddRange(Contour.IsoLines(img, t));
			}
			border = new HObject(result);
		}

		/// <summary>
		/// Repeatedly joins the two open contours whose end points lie closest, while that gap is at most maxDistAbs
		/// and at most maxDistRel times the longer contour's length. Contours carry no attributes, so both modes agree.
		/// </summary>
		public static void UnionAdjacentContoursXld(HObject contours, out HObject unionContours, HTuple maxDistAbs, HTuple maxDistRel, HTuple mode)
		{
			const string op = "union_adjacent_contours_xld";
			double abs = Contour.Num(maxDistAbs, 0, op), rel = Contour.Num(maxDistRel, 0, op);
			string m = Contour.Str(mode, 0, op);
			if (m != "attr_keep" && m != "attr_forget")
				throw new HalconException("operator " + op + " - unknown mode " + m);
			var list = Contour.Of(contours, op);
			var lengths = list.Select(c => c.Length).ToList();
			while (true)
			{
				int bi = -1, bj = -1;
				bool revI = false, revJ = false;
				double best = double.MaxValue;
				for (int i = 0; i < list.Count; i++)
					for (int j = i + 1; j < list.Count; j++)
					{
						Contour a = list[i], b = list[j];
						if (a.Count == 0 || b.Count == 0 || a.IsClosed || b.IsClosed)
							continue;
						double longer = Math.Max(lengths[i], lengths[j]);
						// End of a to start of b, end to end, start to start, start of a to end of b.
						for (int k = 0; k < 4; k++)
						{
							int ia = k == 0 || k == 1 ? a.Count - 1 : 0, ib = k == 0 || k == 2 ? 0 : b.Count - 1;
							double d = Contour.Dist(a.Rows[ia], a.Cols[ia], b.Rows[ib], b.Cols[ib]);
							if (d < best && d <= abs && (longer <= 0 || d <= rel * longer))
							{
								best = d; bi = i; bj = j; revI = ia == 0; revJ = ib != 0;
							}
						}
					}
				if (bi < 0)
					break;
				Contour first = revI ? list[bi].Reversed() : list[bi], second = revJ ? list[bj].Reversed() : list[bj];
				list[bi] = new Contour(first.Rows.Concat(second.Rows).ToArray(), first.Cols.Concat(second.Cols).ToArray());
				lengths[bi] = list[bi].Length;
				list.RemoveAt(bj);
				lengths.RemoveAt(bj);
			}
			unionContours = new HObject(list.Cast<Iconic>());
		}
	}
}
