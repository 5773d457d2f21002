// Stand-in for the HalconDotNet library, which cannot be had here: the region operators and region files.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		/// <summary>HomMat2D is the 6-element row-major 2x3 matrix over (row, column), applied in the pixel-corner system.</summary>
		public static void AffineTransRegion(HObject region, out HObject regionAffineTrans, HTuple homMat2D, HTuple interpolate)
		{
			const string op = "affine_trans_region";
			double[] m = RegionOps.Doubles(homMat2D, op);
			if (m.Length != 6)
				throw new HalconException("operator " + op + " - HomMat2D needs 6 values");
			string mode = RegionOps.S(interpolate, 0, op);
			if (mode != "nearest_neighbor" && mode != "constant")
				throw new HalconException("operator " + op + " - unknown interpolation '" + mode + "'");
			double[] h = { m[0], m[1], m[2], m[3], m[4], m[5], 0, 0, 1 };
			regionAffineTrans = RegionOps.Obj(RegionOps.Regions(region, op).Select(r => r.Transform(h)));
		}

		/// <summary>Area (int) and centre of gravity per region; an empty region gives 0, 0, 0.</summary>
		public static void AreaCenter(HObject regions, out HTuple area, out HTuple row, out HTuple column)
		{
			var a = new List<int>();
			var rs = new List<double>();
			var cs = new List<double>();
			foreach (Region r in RegionOps.Regions(regions, "area_center"))
			{
				double n, rc, cc;
				r.Centre(out n, out rc, out cc);
				a.Add((int)n);
				rs.Add(rc);
				cs.Add(cc);
			}
			area = RegionOps.Tuple(a);
			row = RegionOps.Tuple(rs);
			column = RegionOps.Tuple(cs);
		}

		public static void ClipRegion(HObject region, out HObject regionClipped, HTuple row1, HTuple column1, HTuple row2, HTuple column2)
		{
			const string op = "clip_region";
			Region box = Region.Rectangle(RegionOps.I(row1, 0, op), RegionOps.I(column1, 0, op), RegionOps.I(row2, 0, op), RegionOps.I(column2, 0, op));
			regionClipped = RegionOps.Obj(RegionOps.Regions(region, op).Select(r => r.Intersect(box)));
		}

		/// <summary>Dilation then erosion with a structuring element around its centre of gravity.</summary>
		public static void Closing(HObject region, HObject structElement, out HObject regionClosing)
		{
			List<Run> se = Element(structElement, "closing");
			regionClosing = RegionOps.Obj(RegionOps.Regions(region, "closing").Select(r => r.Dilate(se).Erode(se)));
		}

		public static void ClosingCircle(HObject region, out HObject regionClosing, HTuple radius)
		{
			List<Run> se = Region.CircleElement(Radius(radius, "closing_circle"));
			regionClosing = RegionOps.Obj(RegionOps.Regions(region, "closing_circle").Select(r => r.Dilate(se).Erode(se)));
		}

		public static void ClosingRectangle1(HObject region, out HObject regionClosing, HTuple width, HTuple height)
		{
			int w, h;
			Extent(width, height, "closing_rectangle1", out w, out h);
			regionClosing = RegionOps.Obj(RegionOps.Regions(region, "closing_rectangle1").Select(r => r.DilateRect(w, h).ErodeRect(w, h)));
		}

		/// <summary>The 8-connected components of every input region, each in order of its first pixel.</summary>
		public static void Connection(HObject region, out HObject connectedRegions)
		{
			connectedRegions = RegionOps.Obj(RegionOps.Regions(region, "connection").SelectMany(r => r.Components(true)));
		}

		/// <summary>The two pixels farthest apart in each region and their distance.</summary>
		public static void DiameterRegion(HObject regions, out HTuple row1, out HTuple column1, out HTuple row2, out HTuple column2, out HTuple diameter)
		{
			var r1 = new List<int>();
			var c1 = new List<int>();
			var r2 = new List<int>();
			var c2 = new List<int>();
			var d = new List<double>();
			foreach (Region r in RegionOps.Regions(regions, "diameter_region"))
			{
				int a, b, c, e;
				double dist;
				r.Diameter(out a, out b, out c, out e, out dist);
				r1.Add(a);
				c1.Add(b);
				r2.Add(c);
				c2.Add(e);
				d.Add(dist);
			}
			row1 = RegionOps.Tuple(r1);
			column1 = RegionOps.Tuple(c1);
			row2 = RegionOps.Tuple(r2);
			column2 = RegionOps.Tuple(c2);
			diameter = RegionOps.Tuple(d);
		}

		/// <summary>Each region of the first object less the union of the second (nothing to take when the second has no object).</summary>
		public static void Difference(HObject region, HObject sub, out HObject regionDifference)
		{
			Region all = Region.UnionAll(RegionOps.Regions(sub, "difference"));
			regionDifference = RegionOps.Obj(RegionOps.Regions(region, "difference").Select(r => r.Subtract(all)));
		}

		public static void Dilation1(HObject region, HObject structElement, out HObject regionDilation, HTuple iterations)
		{
			List<Run> se = Element(structElement, "dilation1");
			int n = RegionOps.I(iterations, 0, "dilation1");
			regionDilation = RegionOps.Obj(RegionOps.Regions(region, "dilation1").Select(r =>
			{
				for (int i = 0; i < n; i++)
					r = r.Dilate(se);
				return r;
			}));
		}

		public static void DilationCircle(HObject region, out HObject regionDilation, HTuple radius)
		{
			List<Run> se = Region.CircleElement(Radius(radius, "dilation_circle"));
			regionDilation = RegionOps.Obj(RegionOps.Regions(region, "dilation_circle").Select(r => r.Dilate(se)));
		}

		public static void DilationRectangle1(HObject region, out HObject regionDilation, HTuple width, HTuple height)
		{
			int w, h;
			Extent(width, height, "dilation_rectangle1", out w, out h);
			regionDilation = RegionOps.Obj(RegionOps.Regions(region, "dilation_rectangle1").Select(r => r.DilateRect(w, h)));
		}

		public static void ErosionCircle(HObject region, out HObject regionErosion, HTuple radius)
		{
			List<Run> se = Region.CircleElement(Radius(radius, "erosion_circle"));
			regionErosion = RegionOps.Obj(RegionOps.Regions(region, "erosion_circle").Select(r => r.Erode(se)));
		}

		public static void ErosionRectangle1(HObject region, out HObject regionErosion, HTuple width, HTuple height)
		{
			int w, h;
			Extent(width, height, "erosion_rectangle1", out w, out h);
			regionErosion = RegionOps.Obj(RegionOps.Regions(region, "erosion_rectangle1").Select(r => r.ErodeRect(w, h)));
		}

		/// <summary>Fills every hole of each region.</summary>
		public static void FillUp(HObject region, out HObject regionFillUp)
		{
			regionFillUp = RegionOps.Obj(RegionOps.Regions(region, "fill_up").Select(r => Region.UnionAll(r.Holes().Concat(new[] { r }))));
		}

		/// <summary>Fills the holes whose feature ('inner_circle' radius or a select_shape feature) lies in min..max.</summary>
		public static void FillUpShape(HObject region, out HObject regionFillUp, HTuple feature, HTuple min, HTuple max)
		{
			const string op = "fill_up_shape";
			string name = RegionOps.S(feature, 0, op);
			double lo = RegionOps.D(min, 0, op), hi = RegionOps.D(max, 0, op);
			regionFillUp = RegionOps.Obj(RegionOps.Regions(region, op).Select(r => Region.UnionAll(r.Holes().Where(hole =>
			{
				double v = name == "inner_circle" ? hole.InnerCircleRadius() : hole.Feature(name, op);
				return v >= lo && v <= hi;
			}).Concat(new[] { r }))));
		}

		/// <summary>One circle per element of the (equally long or single) parameters.</summary>
		public static void GenCircle(out HObject circle, HTuple row, HTuple column, HTuple radius)
		{
			const string op = "gen_circle";
			int n = RegionOps.Count(op, row, column, radius);
			circle = RegionOps.Obj(Enumerable.Range(0, n).Select(i =>
				Region.Circle(RegionOps.D(row, i, op), RegionOps.D(column, i, op), RegionOps.D(radius, i, op))));
		}

		public static void GenEmptyRegion(out HObject emptyRegion)
		{
			emptyRegion = RegionOps.Obj(new[] { Region.Empty });
		}

		/// <summary>Axis-parallel rectangles from the rounded corners; a corner 2 above or left of corner 1 gives an empty region.</summary>
		public static void GenRectangle1(out HObject rectangle, HTuple row1, HTuple column1, HTuple row2, HTuple column2)
		{
			const string op = "gen_rectangle1";
			int n = RegionOps.Count(op, row1, column1, row2, column2);
			rectangle = RegionOps.Obj(Enumerable.Range(0, n).Select(i => Region.Rectangle(RegionOps.I(row1, i, op),
				RegionOps.I(column1, i, op), RegionOps.I(row2, i, op), RegionOps.I(column2, i, op))));
		}

		/// <summary>Rectangles of any orientation: centre, phi, half lengths along and across phi.</summary>
		public static void GenRectangle2(out HObject rectangle, HTuple row, HTuple column, HTuple phi, HTuple length1, HTuple length2)
		{
			const string op = "gen_rectangle2";
			int n = RegionOps.Count(op, row, column, phi, length1, length2);
			rectangle = RegionOps.Obj(Enumerable.Range(0, n).Select(i => Region.Rectangle2(RegionOps.D(row, i, op),
				RegionOps.D(column, i, op), RegionOps.D(phi, i, op), RegionOps.D(length1, i, op), RegionOps.D(length2, i, op))));
		}

		/// <summary>Lines in Hessian normal form (column*cos + row*sin = distance), clipped to the stand-in's maximum image extent.</summary>
		public static void GenRegionHline(out HObject regions, HTuple orientation, HTuple distance)
		{
			const string op = "gen_region_hline";
			int n = RegionOps.Count(op, orientation, distance);
			regions = RegionOps.Obj(Enumerable.Range(0, n).Select(i =>
				Region.HessianLine(RegionOps.D(orientation, i, op), RegionOps.D(distance, i, op))));
		}

		public static void GenRegionLine(out HObject regionLines, HTuple beginRow, HTuple beginCol, HTuple endRow, HTuple endCol)
		{
			const string op = "gen_region_line";
			int n = RegionOps.Count(op, beginRow, beginCol, endRow, endCol);
			regionLines = RegionOps.Obj(Enumerable.Range(0, n).Select(i => Region.Line(RegionOps.I(beginRow, i, op),
				RegionOps.I(beginCol, i, op), RegionOps.I(endRow, i, op), RegionOps.I(endCol, i, op))));
		}

		/// <summary>One region of all the given pixels.</summary>
		public static void GenRegionPoints(out HObject region, HTuple rows, HTuple columns)
		{
			const string op = "gen_region_points";
			if (rows.Length != columns.Length)
				throw new HalconException("operator " + op + " - rows and columns differ in number");
			region = RegionOps.Obj(new[] { new Region(Enumerable.Range(0, rows.Length).Select(i =>
			{
				int c = RegionOps.I(columns, i, op);
				return new Run(RegionOps.I(rows, i, op), c, c);
			})) });
		}

		/// <summary>The lines between consecutive points; the polygon is closed only when the last point repeats the first.</summary>
		public static void GenRegionPolygon(out HObject region, HTuple rows, HTuple columns)
		{
			const string op = "gen_region_polygon";
			if (rows.Length != columns.Length || rows.Length == 0)
				throw new HalconException("operator " + op + " - rows and columns must be equally many and not empty");
			region = RegionOps.Obj(new[] { Region.Polyline(RegionOps.Doubles(rows, op), RegionOps.Doubles(columns, op)) });
		}

		public static void GetDomain(HObject image, out HObject domain)
		{
			if (image == null)
				throw new HalconException("operator get_domain - object not initialised");
			domain = RegionOps.Obj(image.Items.Select(i =>
			{
				if (!(i is Image))
					throw new HalconException("operator get_domain - image expected");
				return ((Image)i).Domain;
			}));
		}

		/// <summary>The pixels of one region, row by row.</summary>
		public static void GetRegionPoints(HObject region, out HTuple rows, out HTuple columns)
		{
			List<Region> regions = RegionOps.Regions(region, "get_region_points");
			if (regions.Count != 1)
				throw new HalconException("operator get_region_points - exactly one region expected");
			rows = new HTuple();
			columns = new HTuple();
			foreach (Run r in regions[0].Runs)
				for (int c = r.C1; c <= r.C2; c++)
				{
					rows.Values.Add(r.Row);
					columns.Values.Add(c);
				}
		}

		/// <summary>Each region of the first object cut with the union of the second (empty regions when the second has no object).</summary>
		public static void Intersection(HObject region1, HObject region2, out HObject regionIntersection)
		{
			Region all = Region.UnionAll(RegionOps.Regions(region2, "intersection"));
			regionIntersection = RegionOps.Obj(RegionOps.Regions(region1, "intersection").Select(r => r.Intersect(all)));
		}

		/// <summary>Orientation of each line in (-pi/2, pi/2], counter-clockwise from the column axis.</summary>
		public static void LineOrientation(HTuple rowBegin, HTuple colBegin, HTuple rowEnd, HTuple colEnd, out HTuple phi)
		{
			const string op = "line_orientation";
			int n = RegionOps.Count(op, rowBegin, colBegin, rowEnd, colEnd);
			phi = RegionOps.Tuple(Enumerable.Range(0, n).Select(i =>
			{
				double a = Math.Atan2(-(RegionOps.D(rowEnd, i, op) - RegionOps.D(rowBegin, i, op)), RegionOps.D(colEnd, i, op) - RegionOps.D(colBegin, i, op));
				if (a > Math.PI / 2 + 1e-12)
					a -= Math.PI;
				else if (a <= -Math.PI / 2 + 1e-12)
					a += Math.PI;
				return a;
			}));
		}

		public static void MoveRegion(HObject region, out HObject regionMoved, HTuple row, HTuple column)
		{
			int dr = RegionOps.I(row, 0, "move_region"), dc = RegionOps.I(column, 0, "move_region");
			regionMoved = RegionOps.Obj(RegionOps.Regions(region, "move_region").Select(r => r.Translate(dr, dc)));
		}

		/// <summary>Erosion then dilation with a structuring element around its centre of gravity.</summary>
		public static void Opening(HObject region, HObject structElement, out HObject regionOpening)
		{
			List<Run> se = Element(structElement, "opening");
			regionOpening = RegionOps.Obj(RegionOps.Regions(region, "opening").Select(r => r.Erode(se).Dilate(se)));
		}

		public static void OpeningCircle(HObject region, out HObject regionOpening, HTuple radius)
		{
			List<Run> se = Region.CircleElement(Radius(radius, "opening_circle"));
			regionOpening = RegionOps.Obj(RegionOps.Regions(region, "opening_circle").Select(r => r.Erode(se).Dilate(se)));
		}

		public static void OpeningRectangle1(HObject region, out HObject regionOpening, HTuple width, HTuple height)
		{
			int w, h;
			Extent(width, height, "opening_rectangle1", out w, out h);
			regionOpening = RegionOps.Obj(RegionOps.Regions(region, "opening_rectangle1").Select(r => r.ErodeRect(w, h).DilateRect(w, h)));
		}

		/// <summary>Cuts each region by a grid of nearly equal cells of about width x height over its bounding box; a side
		/// under 1.5 cells stays whole. The non-empty pieces come row by row.</summary>
		public static void PartitionRectangle(HObject region, out HObject partitioned, HTuple width, HTuple height)
		{
			const string op = "partition_rectangle";
			double w = RegionOps.D(width, 0, op), h = RegionOps.D(height, 0, op);
			var parts = new List<Region>();
			foreach (Region r in RegionOps.Regions(region, op))
			{
				if (r.IsEmpty)
					continue;
				int r1, c1, r2, c2;
				r.Bounds(out r1, out c1, out r2, out c2);
				int[] rowCuts = Cuts(r1, r2, h), colCuts = Cuts(c1, c2, w);
				for (int i = 0; i + 1 < rowCuts.Length; i++)
					for (int j = 0; j + 1 < colCuts.Length; j++)
					{
						Region piece = r.Intersect(Region.Rectangle(rowCuts[i], colCuts[j], rowCuts[i + 1] - 1, colCuts[j + 1] - 1));
						if (!piece.IsEmpty)
							parts.Add(piece);
					}
			}
			partitioned = RegionOps.Obj(parts);
		}

		/// <summary>HomMat2D is the 9-element row-major 3x3 matrix over (row, column, 1), applied in the pixel-corner system.</summary>
		public static void ProjectiveTransRegion(HObject regions, out HObject transRegions, HTuple homMat2D, HTuple interpolation)
		{
			const string op = "projective_trans_region";
			double[] m = RegionOps.Doubles(homMat2D, op);
			if (m.Length != 9)
				throw new HalconException("operator " + op + " - HomMat2D needs 9 values");
			string mode = RegionOps.S(interpolation, 0, op);
			if (mode != "nearest_neighbor" && mode != "bilinear")
				throw new HalconException("operator " + op + " - unknown interpolation '" + mode + "'");
			transRegions = RegionOps.Obj(RegionOps.Regions(regions, op).Select(r => r.Transform(m)));
		}

		/// <summary>Reads any objects written by WriteObject (or WriteRegion).</summary>
		public static void ReadObject(out HObject objectVal, HTuple fileName)
		{
			objectVal = new HObject(RegionOps.Read(RegionOps.FileName(fileName, "read_object"), "read_object"));
		}

		public static void ReadRegion(out HObject region, HTuple fileName)
		{
			List<Iconic> items = RegionOps.Read(RegionOps.FileName(fileName, "read_region"), "read_region");
			if (items.Any(i => !(i is Region)))
				throw new HalconException("operator read_region - the file holds objects other than regions");
			region = new HObject(items);
		}

		/// <summary>For each region, the values of all features in turn (as reals).</summary>
		public static void RegionFeatures(HObject regions, HTuple features, out HTuple value)
		{
			const string op = "region_features";
			string[] names = Enumerable.Range(0, features.Length).Select(i => RegionOps.S(features, i, op)).ToArray();
			value = RegionOps.Tuple(RegionOps.Regions(regions, op).SelectMany(r => names.Select(f => r.Feature(f, op))));
		}

		/// <summary>Keeps the regions whose features lie within min..max (inclusive): all of them for 'and', any for 'or'.</summary>
		public static void SelectShape(HObject regions, out HObject selectedRegions, HTuple features, HTuple operation, HTuple min, HTuple max)
		{
			const string op = "select_shape";
			int n = features.Length;
			if (n == 0 || (min.Length != n && min.Length != 1) || (max.Length != n && max.Length != 1))
				throw new HalconException("operator " + op + " - features, min and max differ in number");
			string mode = RegionOps.S(operation, 0, op);
			if (mode != "and" && mode != "or")
				throw new HalconException("operator " + op + " - operation must be 'and' or 'or'");
			selectedRegions = RegionOps.Obj(RegionOps.Regions(regions, op).Where(r =>
			{
				Func<int, bool> inRange = i =>
				{
					double v = r.Feature(RegionOps.S(features, i, op), op);
					return v >= RegionOps.D(min, i, op) && v <= RegionOps.D(max, i, op);
				};
				return mode == "and" ? Enumerable.Range(0, n).All(inRange) : Enumerable.Range(0, n).Any(inRange);
			}));
		}

		/// <summary>'overlaps_abs': keeps the regions whose overlap (in pixels) with the union of the pattern lies in min..max.</summary>
		public static void SelectShapeProto(HObject regions, HObject pattern, out HObject selectedRegions, HTuple feature, HTuple min, HTuple max)
		{
			const string op = "select_shape_proto";
			string name = RegionOps.S(feature, 0, op);
			if (name != "overlaps_abs")
				throw new HalconException("operator " + op + " - unknown feature '" + name + "'");
			double lo = RegionOps.D(min, 0, op), hi = RegionOps.D(max, 0, op);
			Region all = Region.UnionAll(RegionOps.Regions(pattern, op));
			selectedRegions = RegionOps.Obj(RegionOps.Regions(regions, op).Where(r =>
			{
				long overlap = r.Intersect(all).Area;
				return overlap >= lo && overlap <= hi;
			}));
		}

		/// <summary>'max_area': the (first) region of largest area.</summary>
		public static void SelectShapeStd(HObject regions, out HObject selectedRegions, HTuple shape, HTuple percent)
		{
			const string op = "select_shape_std";
			string name = RegionOps.S(shape, 0, op);
			if (name != "max_area")
				throw new HalconException("operator " + op + " - unknown shape '" + name + "'");
			List<Region> all = RegionOps.Regions(regions, op);
			Region best = null;
			foreach (Region r in all)
				if (best == null || r.Area > best.Area)
					best = r;
			selectedRegions = RegionOps.Obj(best == null ? new Region[0] : new[] { best });
		}

		/// <summary>'convex' (filled hull), 'rectangle1' (bounding box) or 'rectangle2' (smallest rectangle of any orientation).</summary>
		public static void ShapeTrans(HObject region, out HObject regionTrans, HTuple type)
		{
			const string op = "shape_trans";
			string name = RegionOps.S(type, 0, op);
			if (name != "convex" && name != "rectangle1" && name != "rectangle2")
				throw new HalconException("operator " + op + " - unknown shape '" + name + "'");
			regionTrans = RegionOps.Obj(RegionOps.Regions(region, op).Select(r =>
			{
				if (r.IsEmpty)
					return r;
				if (name == "rectangle1")
				{
					int r1, c1, r2, c2;
					r.Bounds(out r1, out c1, out r2, out c2);
					return Region.Rectangle(r1, c1, r2, c2);
				}
				if (name == "rectangle2")
				{
					double row, col, phi, l1, l2;
					r.SmallestRectangle2(out row, out col, out phi, out l1, out l2);
					return Region.Rectangle2(row, col, phi, l1, l2);
				}
				List<double[]> hull = r.Hull();
				return Region.FilledPolygon(hull.Select(p => p[0]).ToArray(), hull.Select(p => p[1]).ToArray());
			}));
		}

		public static void Skeleton(HObject region, out HObject skeleton)
		{
			skeleton = RegionOps.Obj(RegionOps.Regions(region, "skeleton").Select(r => r.Skeleton()));
		}

		public static void SmallestCircle(HObject regions, out HTuple row, out HTuple column, out HTuple radius)
		{
			var rs = new List<double>();
			var cs = new List<double>();
			var rad = new List<double>();
			foreach (Region r in RegionOps.Regions(regions, "smallest_circle"))
			{
				double a, b, c;
				r.SmallestCircle(out a, out b, out c);
				rs.Add(a);
				cs.Add(b);
				rad.Add(c);
			}
			row = RegionOps.Tuple(rs);
			column = RegionOps.Tuple(cs);
			radius = RegionOps.Tuple(rad);
		}

		/// <summary>Bounding box per region (inclusive pixel coordinates); 0, 0, 0, 0 for an empty region.</summary>
		public static void SmallestRectangle1(HObject regions, out HTuple row1, out HTuple column1, out HTuple row2, out HTuple column2)
		{
			List<Region> all = RegionOps.Regions(regions, "smallest_rectangle1");
			var boxes = all.Select(r =>
			{
				int a, b, c, d;
				r.Bounds(out a, out b, out c, out d);
				return new[] { a, b, c, d };
			}).ToList();
			row1 = RegionOps.Tuple(boxes.Select(x => x[0]));
			column1 = RegionOps.Tuple(boxes.Select(x => x[1]));
			row2 = RegionOps.Tuple(boxes.Select(x => x[2]));
			column2 = RegionOps.Tuple(boxes.Select(x => x[3]));
		}

		public static void SmallestRectangle2(HObject regions, out HTuple row, out HTuple column, out HTuple phi, out HTuple length1, out HTuple length2)
		{
			var v = RegionOps.Regions(regions, "smallest_rectangle2").Select(r =>
			{
				double a, b, c, d, e;
				r.SmallestRectangle2(out a, out b, out c, out d, out e);
				return new[] { a, b, c, d, e };
			}).ToList();
			row = RegionOps.Tuple(v.Select(x => x[0]));
			column = RegionOps.Tuple(v.Select(x => x[1]));
			phi = RegionOps.Tuple(v.Select(x => x[2]));
			length1 = RegionOps.Tuple(v.Select(x => x[3]));
			length2 = RegionOps.Tuple(v.Select(x => x[4]));
		}

		/// <summary>Sorts by the first pixel ('first_point') or the last pixel ('last_point') of each region, by 'row'
		/// (then column) or 'column' (then row), ascending for "true", descending for "false".</summary>
		public static void SortRegion(HObject regions, out HObject sortedRegions, HTuple sortMode, HTuple order, HTuple rowOrCol)
		{
			const string op = "sort_region";
			string mode = RegionOps.S(sortMode, 0, op), ascending = RegionOps.S(order, 0, op), axis = RegionOps.S(rowOrCol, 0, op);
			if (mode != "first_point" && mode != "last_point")
				throw new HalconException("operator " + op + " - unknown sort mode '" + mode + "'");
			if (ascending != "true" && ascending != "false")
				throw new HalconException("operator " + op + " - order must be 'true' or 'false'");
			if (axis != "row" && axis != "column")
				throw new HalconException("operator " + op + " - RowOrCol must be 'row' or 'column'");
			Func<Region, long> key = r =>
			{
				if (r.IsEmpty)
					return 0;
				Run p = mode == "first_point" ? r.Runs[0] : r.Runs[r.Runs.Length - 1];
				long row = p.Row, col = mode == "first_point" ? p.C1 : p.C2;
				return axis == "row" ? (row << 32) + col : (col << 32) + row;
			};
			List<Region> all = RegionOps.Regions(regions, op);
			sortedRegions = RegionOps.Obj(ascending == "true" ? all.OrderBy(key) : all.OrderByDescending(key));
		}

		/// <summary>Per image, the pixels of its domain whose first-channel value lies in minGray..maxGray.</summary>
		public static void Threshold(HObject image, out HObject region, HTuple minGray, HTuple maxGray)
		{
			const string op = "threshold";
			double lo = RegionOps.D(minGray, 0, op), hi = RegionOps.D(maxGray, 0, op);
			if (image == null)
				throw new HalconException("operator " + op + " - object not initialised");
			region = RegionOps.Obj(image.Items.Select(item =>
			{
				var img = item as Image;
				if (img == null)
					throw new HalconException("operator " + op + " - image expected");
				double[] plane = img.Planes[0];
				var runs = new List<Run>();
				foreach (Run d in img.Domain.Runs)
				{
					if (d.Row < 0 || d.Row >= img.Height)
						continue;
					int start = -1, last = Math.Min(d.C2, img.Width - 1);
					for (int c = Math.Max(d.C1, 0); c <= last + 1; c++)
					{
						bool inside = c <= last && plane[d.Row * img.Width + c] >= lo && plane[d.Row * img.Width + c] <= hi;
						if (inside && start < 0)
							start = c;
						else if (!inside && start >= 0)
						{
							runs.Add(new Run(d.Row, start, c - 1));
							start = -1;
						}
					}
				}
				return new Region(runs);
			}));
		}

		/// <summary>The union of all input regions as one region (an empty region when there is none).</summary>
		public static void Union1(HObject region, out HObject regionUnion)
		{
			regionUnion = RegionOps.Obj(new[] { Region.UnionAll(RegionOps.Regions(region, "union1")) });
		}

		/// <summary>Each region of the first object joined with the union of the second.</summary>
		public static void Union2(HObject region1, HObject region2, out HObject regionUnion)
		{
			Region all = Region.UnionAll(RegionOps.Regions(region2, "union2"));
			regionUnion = RegionOps.Obj(RegionOps.Regions(region1, "union2").Select(r => r.Union(all)));
		}

		/// <summary>Writes regions, images (planes and domain) and contours in the stand-in's own binary format.</summary>
		public static void WriteObject(HObject objectVal, HTuple fileName)
		{
			if (objectVal == null)
				throw new HalconException("operator write_object - object not initialised");
			RegionOps.Write(objectVal.Items, RegionOps.FileName(fileName, "write_object"), "write_object");
		}

		public static void WriteRegion(HObject region, HTuple fileName)
		{
			RegionOps.Write(RegionOps.Regions(region, "write_region").Cast<Iconic>(), RegionOps.FileName(fileName, "write_region"), "write_region");
		}

		/// <summary>Scales each region: pixel (r, c) becomes the rows r*scaleHeight.. and columns c*scaleWidth..</summary>
		public static void ZoomRegion(HObject region, out HObject regionZoom, HTuple scaleWidth, HTuple scaleHeight)
		{
			double sx = RegionOps.D(scaleWidth, 0, "zoom_region"), sy = RegionOps.D(scaleHeight, 0, "zoom_region");
			if (sx <= 0 || sy <= 0)
				throw new HalconException("operator zoom_region - scale factors must be positive");
			regionZoom = RegionOps.Obj(RegionOps.Regions(region, "zoom_region").Select(r => r.Zoom(sx, sy)));
		}

		// ---- helpers of the region operators ----

		private static List<Run> Element(HObject structElement, string op)
		{
			return Region.UnionAll(RegionOps.Regions(structElement, op)).AsElement();
		}

		private static double Radius(HTuple radius, string op)
		{
			double r = RegionOps.D(radius, 0, op);
			if (r < 0.5)
				throw new HalconException("operator " + op + " - radius must be at least 0.5");
			return r;
		}

		private static void Extent(HTuple width, HTuple height, string op, out int w, out int h)
		{
			w = RegionOps.I(width, 0, op);
			h = RegionOps.I(height, 0, op);
			if (w < 1 || h < 1)
				throw new HalconException("operator " + op + " - width and height must be at least 1");
		}

		/// <summary>Cut positions from first to last+1 in parts of about size; one part when the side is under 1.5 sizes.</summary>
		private static int[] Cuts(int first, int last, double size)
		{
			int length = last - first + 1;
			int parts = length < 1.5 * size ? 1 : Math.Max(1, (int)Math.Round(length / size));
			return Enumerable.Range(0, parts + 1).Select(k => first + (int)Math.Round((double)k * length / parts)).ToArray();
		}
	}
}
