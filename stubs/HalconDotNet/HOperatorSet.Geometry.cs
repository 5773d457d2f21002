// Stand-in for the HalconDotNet library, which cannot be had here: the plane geometry operators.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		/// <summary>Transforms pixel coordinates the way AffineTransRegion moves pixels: shifted by half a pixel to the
		/// pixel-corner system, transformed, shifted back.</summary>
		public static void AffineTransPixel(HTuple homMat2D, HTuple row, HTuple col, out HTuple rowTrans, out HTuple colTrans)
		{
			const string op = "affine_trans_pixel";
			double[] m = HomMat(homMat2D, op);
			var rows = new List<double>();
			var cols = new List<double>();
			if (row.Length != col.Length)
				throw new HalconException("operator " + op + " - rows and columns differ in number");
			for (int i = 0; i < row.Length; i++)
			{
				double r = RegionOps.D(row, i, op) + 0.5, c = RegionOps.D(col, i, op) + 0.5;
				rows.Add(m[0] * r + m[1] * c + m[2] - 0.5);
				cols.Add(m[3] * r + m[4] * c + m[5] - 0.5);
			}
			rowTrans = RegionOps.Tuple(rows);
			colTrans = RegionOps.Tuple(cols);
		}

		/// <summary>The angle from line A to line B, counter-clockwise positive, in [-pi, pi).</summary>
		public static void AngleLl(HTuple rowA1, HTuple columnA1, HTuple rowA2, HTuple columnA2, HTuple rowB1, HTuple columnB1, HTuple rowB2, HTuple columnB2, out HTuple angle)
		{
			const string op = "angle_ll";
			int n = RegionOps.Count(op, rowA1, columnA1, rowA2, columnA2, rowB1, columnB1, rowB2, columnB2);
			angle = RegionOps.Tuple(Enumerable.Range(0, n).Select(i =>
			{
				double a = Direction(rowA1, columnA1, rowA2, columnA2, i, op), b = Direction(rowB1, columnB1, rowB2, columnB2, i, op);
				double d = b - a;
				while (d >= Math.PI)
					d -= 2 * Math.PI;
				while (d < -Math.PI)
					d += 2 * Math.PI;
				return d;
			}));
		}

		/// <summary>The angle of the line from point 1 to point 2 against the column axis, counter-clockwise (rows grow
		/// downwards), in (-pi, pi].</summary>
		public static void AngleLx(HTuple row1, HTuple column1, HTuple row2, HTuple column2, out HTuple angle)
		{
			const string op = "angle_lx";
			int n = RegionOps.Count(op, row1, column1, row2, column2);
			angle = RegionOps.Tuple(Enumerable.Range(0, n).Select(i => Direction(row1, column1, row2, column2, i, op)));
		}

		/// <summary>Distance of each point to the infinite line through the two points.</summary>
		public static void DistancePl(HTuple row, HTuple column, HTuple row1, HTuple column1, HTuple row2, HTuple column2, out HTuple distance)
		{
			const string op = "distance_pl";
			int n = RegionOps.Count(op, row, column, row1, column1, row2, column2);
			distance = RegionOps.Tuple(Enumerable.Range(0, n).Select(i =>
			{
				double r = RegionOps.D(row, i, op), c = RegionOps.D(column, i, op);
				double r1 = RegionOps.D(row1, i, op), c1 = RegionOps.D(column1, i, op);
				double dr = RegionOps.D(row2, i, op) - r1, dc = RegionOps.D(column2, i, op) - c1, len = Math.Sqrt(dr * dr + dc * dc);
				if (len == 0)
					return Math.Sqrt((r - r1) * (r - r1) + (c - c1) * (c - c1));
				return Math.Abs(dr * (c - c1) - dc * (r - r1)) / len;
			}));
		}

		public static void DistancePp(HTuple row1, HTuple column1, HTuple row2, HTuple column2, out HTuple distance)
		{
			const string op = "distance_pp";
			int n = RegionOps.Count(op, row1, column1, row2, column2);
			distance = RegionOps.Tuple(Enumerable.Range(0, n).Select(i =>
			{
				double dr = RegionOps.D(row2, i, op) - RegionOps.D(row1, i, op), dc = RegionOps.D(column2, i, op) - RegionOps.D(column1, i, op);
				return Math.Sqrt(dr * dr + dc * dc);
			}));
		}

		/// <summary>No operator of this library creates a matrix, so no handle passed here can name one: the handle the
		/// callers pass is a global that nothing sets. Like HALCON with a handle that was never created, this raises.</summary>
		public static void GetValueMatrix(HTuple matrixID, HTuple row, HTuple column, out HTuple value)
		{
			if (matrixID == null || matrixID.Length == 0)
				throw new HalconException("operator get_value_matrix - the matrix handle is not initialised");
			throw new HalconException("operator get_value_matrix - '" + string.Join(",", matrixID.ToSArr()) + "' is not a valid matrix handle");
		}

		public static void HomMat2dIdentity(out HTuple homMat2DIdentity)
		{
			homMat2DIdentity = RegionOps.Tuple(new[] { 1.0, 0.0, 0.0, 0.0, 1.0, 0.0 });
		}

		/// <summary>Adds a rotation by phi about the fixed point (px = row, py = column) after the given transformation.</summary>
		public static void HomMat2dRotate(HTuple homMat2D, HTuple phi, HTuple px, HTuple py, out HTuple homMat2DRotate)
		{
			const string op = "hom_mat2d_rotate";
			double[] h = HomMat(homMat2D, op);
			double a = RegionOps.D(phi, 0, op), x = RegionOps.D(px, 0, op), y = RegionOps.D(py, 0, op);
			double cos = Math.Cos(a), sin = Math.Sin(a);
			// R = [cos -sin; sin cos] about (x, y): translation part (x, y) - R (x, y)
			double[] r = { cos, -sin, x - cos * x + sin * y, sin, cos, y - sin * x - cos * y };
			homMat2DRotate = RegionOps.Tuple(new[]
			{
				r[0] * h[0] + r[1] * h[3], r[0] * h[1] + r[1] * h[4], r[0] * h[2] + r[1] * h[5] + r[2],
				r[3] * h[0] + r[4] * h[3], r[3] * h[1] + r[4] * h[4], r[3] * h[2] + r[4] * h[5] + r[5],
			});
		}

		/// <summary>The crossing of the infinite lines A and B. Parallel lines give no point; isOverlapping is 1 when they are the same line.</summary>
		public static void IntersectionLines(HTuple lineARow1, HTuple lineAColumn1, HTuple lineARow2, HTuple lineAColumn2, HTuple lineBRow1, HTuple lineBColumn1, HTuple lineBRow2, HTuple lineBColumn2, out HTuple row, out HTuple column, out HTuple isOverlapping)
		{
			const string op = "intersection_lines";
			int n = RegionOps.Count(op, lineARow1, lineAColumn1, lineARow2, lineAColumn2, lineBRow1, lineBColumn1, lineBRow2, lineBColumn2);
			row = new HTuple();
			column = new HTuple();
			isOverlapping = new HTuple();
			for (int i = 0; i < n; i++)
			{
				double ar = RegionOps.D(lineARow1, i, op), ac = RegionOps.D(lineAColumn1, i, op);
				double adr = RegionOps.D(lineARow2, i, op) - ar, adc = RegionOps.D(lineAColumn2, i, op) - ac;
				double br = RegionOps.D(lineBRow1, i, op), bc = RegionOps.D(lineBColumn1, i, op);
				double bdr = RegionOps.D(lineBRow2, i, op) - br, bdc = RegionOps.D(lineBColumn2, i, op) - bc;
				double den = adr * bdc - adc * bdr, scale = Math.Sqrt((adr * adr + adc * adc) * (bdr * bdr + bdc * bdc));
				if (Math.Abs(den) <= 1e-12 * scale)
				{
					double offset = adr * (bc - ac) - adc * (br - ar);
					isOverlapping.Values.Add(Math.Abs(offset) <= 1e-9 * Math.Max(1, Math.Sqrt(adr * adr + adc * adc)) ? 1 : 0);
					continue;
				}
				double t = ((br - ar) * bdc - (bc - ac) * bdr) / den;
				row.Values.Add(ar + t * adr);
				column.Values.Add(ac + t * adc);
				isOverlapping.Values.Add(0);
			}
		}

		/// <summary>The foot of the perpendicular from each point onto the line through the two points.</summary>
		public static void ProjectionPl(HTuple row, HTuple column, HTuple row1, HTuple column1, HTuple row2, HTuple column2, out HTuple rowProj, out HTuple colProj)
		{
			const string op = "projection_pl";
			int n = RegionOps.Count(op, row, column, row1, column1, row2, column2);
			rowProj = new HTuple();
			colProj = new HTuple();
			for (int i = 0; i < n; i++)
			{
				double r1 = RegionOps.D(row1, i, op), c1 = RegionOps.D(column1, i, op);
				double dr = RegionOps.D(row2, i, op) - r1, dc = RegionOps.D(column2, i, op) - c1, len2 = dr * dr + dc * dc;
				if (len2 == 0)
					throw new HalconException("operator " + op + " - the two points of the line coincide");
				double t = ((RegionOps.D(row, i, op) - r1) * dr + (RegionOps.D(column, i, op) - c1) * dc) / len2;
				rowProj.Values.Add(r1 + t * dr);
				colProj.Values.Add(c1 + t * dc);
			}
		}

		/// <summary>The projective transformation (3x3, row-major, over (row, column, 1)) that maps the points P onto Q
		/// in the least-squares sense, from at least four correspondences on normalised coordinates ('dlt' or
		/// 'normalized_dlt'). No covariance is estimated, so covariance is empty.</summary>
		public static void VectorToProjHomMat2d(HTuple px, HTuple py, HTuple qx, HTuple qy, HTuple method, HTuple covXX1, HTuple covYY1, HTuple covXY1, HTuple covXX2, HTuple covYY2, HTuple covXY2, out HTuple homMat2D, out HTuple covariance)
		{
			const string op = "vector_to_proj_hom_mat2d";
			string m = RegionOps.S(method, 0, op);
			if (m != "normalized_dlt" && m != "dlt")
				throw new HalconException("operator " + op + " - unknown method '" + m + "'");
			double[] x = RegionOps.Doubles(px, op), y = RegionOps.Doubles(py, op), u = RegionOps.Doubles(qx, op), v = RegionOps.Doubles(qy, op);
			int n = x.Length;
			if (n < 4 || y.Length != n || u.Length != n || v.Length != n)
				throw new HalconException("operator " + op + " - at least four point pairs of equal number are needed");
			double[] t1 = Normaliser(x, y), t2 = Normaliser(u, v);
			var ata = new double[8, 9];
			for (int i = 0; i < n; i++)
			{
				double xi = t1[0] * x[i] + t1[2], yi = t1[0] * y[i] + t1[5], ui = t2[0] * u[i] + t2[2], vi = t2[0] * v[i] + t2[5];
				double[][] eqs =
				{
					new[] { xi, yi, 1, 0, 0, 0, -ui * xi, -ui * yi, ui },
					new[] { 0, 0, 0, xi, yi, 1, -vi * xi, -vi * yi, vi },
				};
				foreach (double[] e in eqs)
					for (int r = 0; r < 8; r++)
						for (int c = 0; c < 9; c++)
							ata[r, c] += e[r] * e[c];
			}
			double[] hn = Solve8(ata);
			if (hn == null)
				throw new HalconException("operator " + op + " - the points do not determine a transformation");
			double[] hNorm = { hn[0], hn[1], hn[2], hn[3], hn[4], hn[5], hn[6], hn[7], 1 };
			double[] h = Mul3(Region.Invert3(t2), Mul3(hNorm, t1));
			double s = Math.Abs(h[8]) > 1e-15 ? h[8] : 1;
			homMat2D = RegionOps.Tuple(h.Select(e => e / s));
			covariance = new HTuple();
		}

		// ---- helpers of the geometry operators ----

		private static double[] HomMat(HTuple homMat2D, string op)
		{
			double[] m = RegionOps.Doubles(homMat2D, op);
			if (m.Length != 6)
				throw new HalconException("operator " + op + " - HomMat2D needs 6 values");
			return m;
		}

		private static double Direction(HTuple r1, HTuple c1, HTuple r2, HTuple c2, int i, string op)
		{
			return Math.Atan2(-(RegionOps.D(r2, i, op) - RegionOps.D(r1, i, op)), RegionOps.D(c2, i, op) - RegionOps.D(c1, i, op));
		}

		/// <summary>The similarity (3x3) that moves the points' centroid to 0 and their mean distance to sqrt(2).</summary>
		private static double[] Normaliser(double[] x, double[] y)
		{
			double mx = x.Average(), my = y.Average();
			double mean = x.Select((xi, i) => Math.Sqrt((xi - mx) * (xi - mx) + (y[i] - my) * (y[i] - my))).Average();
			double s = mean > 0 ? Math.Sqrt(2) / mean : 1;
			return new[] { s, 0, -s * mx, 0, s, -s * my, 0, 0, 1 };
		}

		private static double[] Mul3(double[] a, double[] b)
		{
			var c = new double[9];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					for (int k = 0; k < 3; k++)
						c[3 * i + j] += a[3 * i + k] * b[3 * k + j];
			return c;
		}

		/// <summary>Gaussian elimination with partial pivoting of an 8x8 system with its right side in column 8.</summary>
		private static double[] Solve8(double[,] a)
		{
			for (int col = 0; col < 8; col++)
			{
				int pivot = col;
				for (int r = col + 1; r < 8; r++)
					if (Math.Abs(a[r, col]) > Math.Abs(a[pivot, col]))
						pivot = r;
				if (Math.Abs(a[pivot, col]) < 1e-12)
					return null;
				for (int c = 0; c < 9; c++)
				{
					double t = a[col, c];
					a[col, c] = a[pivot, c];
					a[pivot, c] = t;
				}
				for (int r = 0; r < 8; r++)
				{
					if (r == col)
						continue;
					double f = a[r, col] / a[col, col];
					for (int c = col; c < 9; c++)
						a[r, c] -= f * a[col, c];
				}
			}
			return Enumerable.Range(0, 8).Select(i => a[i, 8] / a[i, i]).ToArray();
		}
	}
}
