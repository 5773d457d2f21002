// Stand-in for the HalconDotNet library, which cannot be had here: helpers of the image operators.
using System;
using System.Collections.Generic;
using System.Linq;

namespace HalconDotNet
{
	internal sealed partial class Image
	{
		public int Channels { get { return Planes.Length; } }

		/// <summary>Every object of obj; each must be an image.</summary>
		public static List<Image> Of(HObject obj, string op)
		{
			var list = new List<Image>(obj.Items.Count);
			foreach (var item in obj.Items)
			{
				var im = item as Image;
				if (im == null)
					throw new HalconException("operator " + op + " - object is not an image");
				list.Add(im);
			}
			return list;
		}

		/// <summary>The pixel set of each object: a region itself, an image its domain.</summary>
		public static List<Region> RegionsOf(HObject obj, string op)
		{
			var list = new List<Region>(obj.Items.Count);
			foreach (var item in obj.Items)
			{
				if (item is Region)
					list.Add((Region)item);
				else if (item is Image)
					list.Add(((Image)item).Domain);
				else
					throw new HalconException("operator " + op + " - object is not a region");
			}
			return list;
		}

		/// <summary>The union of every object's pixel set.</summary>
		public static Region UnionOf(HObject obj, string op)
		{
			var regions = RegionsOf(obj, op);
			return regions.Count == 1 ? regions[0] : new Region(regions.SelectMany(r => r.Runs));
		}

		/// <summary>Pairs the images of two objects one by one; a single second image serves every first.</summary>
		public static List<Tuple<Image, Image>> Pairs(HObject obj1, HObject obj2, string op)
		{
			var a = Of(obj1, op);
			var b = Of(obj2, op);
			if (a.Count != b.Count && b.Count != 1)
				throw new HalconException("operator " + op + " - the inputs hold different numbers of images");
			var pairs = new List<Tuple<Image, Image>>(a.Count);
			for (int i = 0; i < a.Count; i++)
			{
				var y = b[b.Count == 1 ? 0 : i];
				if (a[i].Width != y.Width || a[i].Height != y.Height || a[i].Channels != y.Channels)
					throw new HalconException("operator " + op + " - image sizes or channels differ");
				pairs.Add(System.Tuple.Create(a[i], y));
			}
			return pairs;
		}

		public static HObject ToObject(IEnumerable<Image> images)
		{
			return new HObject(images.Cast<Iconic>());
		}

		/// <summary>The i-th number of t (its last one past the end).</summary>
		public static double Num(HTuple t, int i, string op)
		{
			if (t == null || t.Values.Count == 0)
				throw new HalconException("operator " + op + " - a control parameter is empty");
			object v = t.Values[Math.Min(i, t.Values.Count - 1)];
			if (v is string)
				throw new HalconException("operator " + op + " - a control parameter is not a number");
			return Convert.ToDouble(v);
		}

		public static int Int(HTuple t, int i, string op)
		{
			return (int)Math.Round(Num(t, i, op));
		}

		public static string Str(HTuple t, int i, string op)
		{
			if (t == null || t.Values.Count == 0)
				throw new HalconException("operator " + op + " - a control parameter is empty");
			string s = t.Values[Math.Min(i, t.Values.Count - 1)] as string;
			if (s == null)
				throw new HalconException("operator " + op + " - a control parameter is not a string");
			return s;
		}

		public static HTuple ToTuple(IEnumerable<double> values)
		{
			return new HTuple(values.Cast<object>());
		}

		public static HTuple ToTuple(IEnumerable<int> values)
		{
			return new HTuple(values.Cast<object>());
		}

		/// <summary>The first image of obj (operators that read gray values of one image).</summary>
		public static Image First(HObject obj, string op)
		{
			var images = Of(obj, op);
			if (images.Count == 0)
				throw new HalconException("operator " + op + " - no input image");
			return images[0];
		}

		/// <summary>The value range of an integer pixel type; false for real.</summary>
		static bool Range(string type, out double lo, out double hi)
		{
			switch (type)
			{
				case "byte": lo = 0; hi = 255; return true;
				case "int1": lo = -128; hi = 127; return true;
				case "int2": lo = -32768; hi = 32767; return true;
				case "uint2": lo = 0; hi = 65535; return true;
				default: lo = hi = 0; return false;
			}
		}

		/// <summary>A function giving a value as the pixel type stores it: integer types round and clip to their range.</summary>
		public static Func<double, double> Clipper(string type)
		{
			double lo, hi;
			if (!Range(type, out lo, out hi))
				return v => v;
			return v =>
			{
				v = Math.Floor(v + 0.5);
				return v < lo ? lo : v > hi ? hi : v;
			};
		}

		public static double Clip(string type, double v)
		{
			return Clipper(type)(v);
		}

		public static double[] ClipPlane(string type, double[] p)
		{
			var clip = Clipper(type);
			if (type != "real")
				for (int i = 0; i < p.Length; i++)
					p[i] = clip(p[i]);
			return p;
		}

		public static string CheckType(string type, string op)
		{
			double lo, hi;
			if (type != "real" && !Range(type, out lo, out hi))
				throw new HalconException("operator " + op + " - unknown pixel type " + type);
			return type;
		}

		public static Region Rect(int r1, int c1, int r2, int c2)
		{
			var runs = new List<Run>();
			for (int r = r1; r <= r2; r++)
				runs.Add(new Run(r, c1, c2));
			return new Region(runs);
		}

		public Region Full { get { return Rect(0, 0, Height - 1, Width - 1); } }

		/// <summary>The pixels in both run lists (both sorted by row and column).</summary>
		public static Region Intersect(Region a, Region b)
		{
			var runs = new List<Run>();
			Run[] x = a.Runs, y = b.Runs;
			int i = 0, j = 0;
			while (i < x.Length && j < y.Length)
			{
				if (x[i].Row != y[j].Row)
				{
					if (x[i].Row < y[j].Row) i++; else j++;
					continue;
				}
				int c1 = Math.Max(x[i].C1, y[j].C1), c2 = Math.Min(x[i].C2, y[j].C2);
				if (c1 <= c2)
					runs.Add(new Run(x[i].Row, c1, c2));
				if (x[i].C2 < y[j].C2) i++; else j++;
			}
			return new Region(runs);
		}

		/// <summary>The part of region r inside this image's domain.</summary>
		public Region InDomain(Region r)
		{
			return Intersect(r, Domain);
		}

		/// <summary>A new image of this size and domain: f maps each plane of this image to a new plane.</summary>
		public Image MapPlanes(string type, Func<double[], double[]> f)
		{
			return new Image(Width, Height, type, Planes.Select(p => ClipPlane(type, f(p))).ToArray(), Domain);
		}

		/// <summary>A new image: f applied to each gray value in the domain.</summary>
		public Image Map(string type, Func<double, double> f)
		{
			var clip = Clipper(type);
			var planes = new double[Channels][];
			for (int ch = 0; ch < Channels; ch++)
			{
				double[] src = Planes[ch], dst = new double[Width * Height];
				foreach (var run in Domain.Runs)
					for (int k = run.Row * Width + run.C1, end = run.Row * Width + run.C2; k <= end; k++)
						dst[k] = clip(f(src[k]));
				planes[ch] = dst;
			}
			return new Image(Width, Height, type, planes, Domain);
		}

		/// <summary>A new image: f applied to the gray values of a and b in both domains.</summary>
		public static Image Map2(Image a, Image b, Func<double, double, double> f)
		{
			string type = Wider(a.Type, b.Type);
			var domain = Intersect(a.Domain, b.Domain);
			var clip = Clipper(type);
			var planes = new double[a.Channels][];
			for (int ch = 0; ch < a.Channels; ch++)
			{
				double[] p = a.Planes[ch], q = b.Planes[ch], dst = new double[a.Width * a.Height];
				foreach (var run in domain.Runs)
					for (int k = run.Row * a.Width + run.C1, end = run.Row * a.Width + run.C2; k <= end; k++)
						dst[k] = clip(f(p[k], q[k]));
				planes[ch] = dst;
			}
			return new Image(a.Width, a.Height, type, planes, domain);
		}

		static readonly string[] TypeOrder = { "byte", "int1", "uint2", "int2", "real" };

		static string Wider(string t1, string t2)
		{
			return Array.IndexOf(TypeOrder, t1) >= Array.IndexOf(TypeOrder, t2) ? t1 : t2;
		}

		/// <summary>Index i of a line of n values mirrored at both ends (…2 1 0 1 2…).</summary>
		static int Mirror(int i, int n)
		{
			if (n == 1)
				return 0;
			int period = 2 * n - 2;
			i %= period;
			if (i < 0)
				i += period;
			return i < n ? i : period - i;
		}

		/// <summary>The mean over a maskWidth x maskHeight box around each pixel, by running sums.</summary>
		public double[] BoxMean(double[] p, int maskWidth, int maskHeight)
		{
			int w = Width, h = Height;
			int left = (maskWidth - 1) / 2, up = (maskHeight - 1) / 2;
			// mx[j] is the mirrored column of j - left - 1 (precomputed, the inner loop needs no modulo)
			var mx = Enumerable.Range(0, w + maskWidth + 1).Select(j => Mirror(j - left - 1, w)).ToArray();
			var rows = new double[w * h];
			for (int r = 0; r < h; r++)
			{
				int o = r * w;
				double sum = 0;
				for (int c = -left; c < maskWidth - left; c++)
					sum += p[o + mx[c + left + 1]];
				for (int c = 0; c < w; c++)
				{
					rows[o + c] = sum;
					sum += p[o + mx[c + maskWidth + 1]] - p[o + mx[c + 1]];
				}
			}
			var dst = new double[w * h];
			var col = new double[w];
			for (int r = -up; r < maskHeight - up; r++)
			{
				int o = Mirror(r, h) * w;
				for (int c = 0; c < w; c++)
					col[c] += rows[o + c];
			}
			double n = (double)maskWidth * maskHeight;
			for (int r = 0; r < h; r++)
			{
				int o = r * w, add = Mirror(r + maskHeight - up, h) * w, sub = Mirror(r - up, h) * w;
				for (int c = 0; c < w; c++)
				{
					dst[o + c] = col[c] / n;
					col[c] += rows[add + c] - rows[sub + c];
				}
			}
			return dst;
		}

		/// <summary>Separable correlation with kernel kx along rows and ky along columns (centred, mirrored borders).</summary>
		public double[] Separable(double[] p, double[] kx, double[] ky)
		{
			int w = Width, h = Height, hx = kx.Length / 2, hy = ky.Length / 2;
			var mx = Enumerable.Range(0, w + kx.Length).Select(j => Mirror(j - hx, w)).ToArray();
			var rows = new double[w * h];
			for (int r = 0; r < h; r++)
			{
				int o = r * w;
				for (int c = 0; c < w; c++)
				{
					double s = 0;
					for (int i = 0; i < kx.Length; i++)
						s += kx[i] * p[o + mx[c + i]];
					rows[o + c] = s;
				}
			}
			var dst = new double[w * h];
			for (int j = 0; j < ky.Length; j++)
			{
				if (ky[j] == 0)
					continue;
				for (int r = 0; r < h; r++)
				{
					int o = r * w, src = Mirror(r + j - hy, h) * w;
					for (int c = 0; c < w; c++)
						dst[o + c] += ky[j] * rows[src + c];
				}
			}
			return dst;
		}

		public static double[] Times(double[] p, double factor)
		{
			for (int k = 0; k < p.Length; k++)
				p[k] *= factor;
			return p;
		}

		/// <summary>The normalised binomial kernel of n coefficients.</summary>
		public static double[] Binomial(int n)
		{
			var k = new double[n];
			k[0] = 1;
			for (int i = 1; i < n; i++)
				for (int j = i; j > 0; j--)
					k[j] += k[j - 1];
			double sum = k.Sum();
			return k.Select(v => v / sum).ToArray();
		}

		/// <summary>
		/// Gray erosion (max false) or dilation (max true) with a maskHeight x maskWidth rectangle, by van Herk's
		/// block prefix/suffix maxima (erosion as the negated dilation of the negated image); pixels outside the
		/// image are left out. Erosion covers offsets -(k-1)/2..k/2, dilation the mirrored offsets, so that opening
		/// and closing are exact.
		/// </summary>
		public double[] RectExtremum(double[] p, int maskHeight, int maskWidth, bool max)
		{
			int w = Width, h = Height, kw = Math.Max(1, maskWidth), kh = Math.Max(1, maskHeight);
			var src = max ? p : Times((double[])p.Clone(), -1);
			var rows = new double[w * h];
			var g = new double[w];
			var s = new double[w];
			for (int r = 0; r < h; r++)
				MaxRow(src, rows, r * w, w, kw, max ? kw / 2 : (kw - 1) / 2, g, s);
			var dst = rows;
			if (kh > 1)
			{
				dst = new double[w * h];
				MaxFilter(rows, dst, 0, h, w, w, kh, max ? kh / 2 : (kh - 1) / 2, new double[w * h], new double[w * h]);
			}
			return max ? dst : Times(dst, -1);
		}

		/// <summary>MaxFilter for one row of n single values (the same scheme, without its inner loops).</summary>
		static void MaxRow(double[] src, double[] dst, int off, int n, int k, int before, double[] g, double[] s)
		{
			if (k == 1)
			{
				Array.Copy(src, off, dst, off, n);
				return;
			}
			for (int b0 = 0; b0 < n; b0 += k)
			{
				int end = Math.Min(n, b0 + k) - 1;
				double m = g[b0] = src[off + b0];
				for (int i = b0 + 1; i <= end; i++)
				{
					double v = src[off + i];
					g[i] = m = m > v ? m : v;
				}
				m = s[end] = src[off + end];
				for (int i = end - 1; i >= b0; i--)
				{
					double v = src[off + i];
					s[i] = m = m > v ? m : v;
				}
			}
			int last = (n - 1) / k * k, after = k - 1 - before;
			for (int i = 0; i < n; i++)
			{
				int lo = i - before, hi = Math.Min(n - 1, i + after);
				if (lo <= 0)
					dst[off + i] = g[hi];
				else if (hi == n - 1 && lo >= last)
					dst[off + i] = s[lo];
				else
					dst[off + i] = s[lo] > g[hi] ? s[lo] : g[hi];
			}
		}

		/// <summary>
		/// The running maximum over n elements, element i being the len values at off + i * step, window
		/// i - before .. i - before + k - 1 clipped to 0..n-1; g and s hold n * len prefix and suffix maxima.
		/// </summary>
		static void MaxFilter(double[] src, double[] dst, int off, int n, int step, int len, int k, int before, double[] g, double[] s)
		{
			for (int b0 = 0; b0 < n; b0 += k)
			{
				int end = Math.Min(n, b0 + k) - 1;
				Copy(src, off + b0 * step, g, b0 * len, len);
				for (int i = b0 + 1; i <= end; i++)
					for (int j = 0, o = off + i * step, q = i * len; j < len; j++)
					{
						double a = g[q - len + j], b = src[o + j];
						g[q + j] = a > b ? a : b;
					}
				Copy(src, off + end * step, s, end * len, len);
				for (int i = end - 1; i >= b0; i--)
					for (int j = 0, o = off + i * step, q = i * len; j < len; j++)
					{
						double a = s[q + len + j], b = src[o + j];
						s[q + j] = a > b ? a : b;
					}
			}
			int last = (n - 1) / k * k, after = k - 1 - before;
			for (int i = 0; i < n; i++)
			{
				int lo = i - before, hi = Math.Min(n - 1, i + after), o = off + i * step;
				if (lo <= 0)
					Copy(g, hi * len, dst, o, len);
				else if (hi == n - 1 && lo >= last)
					Copy(s, lo * len, dst, o, len);
				else
					for (int j = 0, sl = lo * len, gh = hi * len; j < len; j++)
					{
						double a = s[sl + j], b = g[gh + j];
						dst[o + j] = a > b ? a : b;
					}
			}
		}

		/// <summary>Array.Copy without its fixed cost, which dominates for the one-value elements of a row pass.</summary>
		static void Copy(double[] src, int from, double[] dst, int to, int len)
		{
			for (int j = 0; j < len; j++)
				dst[to + j] = src[from + j];
		}

		/// <summary>
		/// The image mapped by a homogeneous 2D matrix given by its inverse (row' = i0 row + i1 col + i2,
		/// col' = i3 row + i4 col + i5, pixel centres at +0.5), same size; the new domain is the mapped old one.
		/// </summary>
		public Image AffineTrans(double[] inv, bool nearest)
		{
			int w = Width, h = Height;
			var inDomain = new bool[w * h];
			foreach (var run in Domain.Runs)
				for (int c = run.C1; c <= run.C2; c++)
					inDomain[run.Row * w + c] = true;
			var clip = Clipper(Type);
			var planes = new double[Channels][];
			for (int ch = 0; ch < Channels; ch++)
				planes[ch] = new double[w * h];
			var runs = new List<Run>();
			for (int r = 0; r < h; r++)
			{
				int start = -1;
				for (int c = 0; c <= w; c++)
				{
					bool hit = false;
					if (c < w)
					{
						double sr = inv[0] * (r + 0.5) + inv[1] * (c + 0.5) + inv[2] - 0.5;
						double sc = inv[3] * (r + 0.5) + inv[4] * (c + 0.5) + inv[5] - 0.5;
						int nr = (int)Math.Floor(sr + 0.5), nc = (int)Math.Floor(sc + 0.5);
						hit = nr >= 0 && nr < h && nc >= 0 && nc < w && inDomain[nr * w + nc];
						if (hit)
						{
							int r0 = Math.Min(h - 1, Math.Max(0, (int)Math.Floor(sr))), c0 = Math.Min(w - 1, Math.Max(0, (int)Math.Floor(sc)));
							int r1 = Math.Min(h - 1, r0 + 1), c1 = Math.Min(w - 1, c0 + 1);
							double tr = Math.Min(1, Math.Max(0, sr - r0)), tc = Math.Min(1, Math.Max(0, sc - c0));
							for (int ch = 0; ch < Channels; ch++)
							{
								var p = Planes[ch];
								planes[ch][r * w + c] = nearest ? p[nr * w + nc] : clip(
									(1 - tr) * ((1 - tc) * p[r0 * w + c0] + tc * p[r0 * w + c1]) +
									tr * ((1 - tc) * p[r1 * w + c0] + tc * p[r1 * w + c1]));
							}
						}
					}
					if (hit && start < 0)
						start = c;
					else if (!hit && start >= 0)
					{
						runs.Add(new Run(r, start, c - 1));
						start = -1;
					}
				}
			}
			return new Image(w, h, Type, planes, new Region(runs));
		}

		/// <summary>The image resampled to w2 x h2 (full domain): nearest neighbour, or bilinear when enlarging and area mean when shrinking.</summary>
		public Image Zoom(int w2, int h2, double scaleWidth, double scaleHeight, bool nearest)
		{
			var wx = ResampleWeights(Width, w2, scaleWidth, nearest);
			var wy = ResampleWeights(Height, h2, scaleHeight, nearest);
			var clip = Clipper(Type);
			var planes = new double[Channels][];
			for (int ch = 0; ch < Channels; ch++)
			{
				var p = Planes[ch];
				var rows = new double[w2 * Height];
				for (int r = 0; r < Height; r++)
					for (int c = 0; c < w2; c++)
					{
						double v = 0;
						var idx = wx[c].Item1;
						var wt = wx[c].Item2;
						for (int i = 0; i < idx.Length; i++)
							v += wt[i] * p[r * Width + idx[i]];
						rows[r * w2 + c] = v;
					}
				var dst = new double[w2 * h2];
				for (int r = 0; r < h2; r++)
				{
					var idx = wy[r].Item1;
					var wt = wy[r].Item2;
					for (int i = 0; i < idx.Length; i++)
						for (int c = 0; c < w2; c++)
							dst[r * w2 + c] += wt[i] * rows[idx[i] * w2 + c];
					for (int c = 0; c < w2; c++)
						dst[r * w2 + c] = clip(dst[r * w2 + c]);
				}
				planes[ch] = dst;
			}
			return new Image(w2, h2, Type, planes, null);
		}

		/// <summary>Per output index along an axis: source indices and weights (bilinear when enlarging, area mean when shrinking).</summary>
		static Tuple<int[], double[]>[] ResampleWeights(int n, int m, double scale, bool nearest)
		{
			var result = new Tuple<int[], double[]>[m];
			for (int j = 0; j < m; j++)
			{
				var idx = new List<int>();
				var wt = new List<double>();
				if (nearest)
				{
					idx.Add(Math.Min(n - 1, (int)Math.Floor((j + 0.5) / scale)));
					wt.Add(1);
				}
				else if (scale >= 1)
				{
					double x = (j + 0.5) / scale - 0.5;
					int i0 = (int)Math.Floor(x);
					double t = x - i0;
					idx.Add(Math.Min(n - 1, Math.Max(0, i0)));
					wt.Add(1 - t);
					idx.Add(Math.Min(n - 1, Math.Max(0, i0 + 1)));
					wt.Add(t);
				}
				else
				{
					double a = j / scale, b = (j + 1) / scale;
					for (int i = (int)Math.Floor(a); i < b && i < n; i++)
					{
						double overlap = Math.Min(b, i + 1) - Math.Max(a, i);
						if (overlap > 0)
						{
							idx.Add(i);
							wt.Add(overlap);
						}
					}
					if (idx.Count == 0)
					{
						idx.Add(n - 1);
						wt.Add(1);
					}
					double sum = wt.Sum();
					for (int i = 0; i < wt.Count; i++)
						wt[i] /= sum;
				}
				result[j] = System.Tuple.Create(idx.ToArray(), wt.ToArray());
			}
			return result;
		}

		/// <summary>Gray values of the pixels of r that lie in the domain, in channel ch.</summary>
		public List<double> ValuesIn(Region r, int ch)
		{
			var values = new List<double>();
			var p = Planes[ch];
			foreach (var run in InDomain(r).Runs)
				for (int k = run.Row * Width + run.C1, end = run.Row * Width + run.C2; k <= end; k++)
					values.Add(p[k]);
			return values;
		}

		/// <summary>Sets the pixels of r inside the image, in every channel, to the gray values (one per channel or one for all).</summary>
		public void Paint(Region r, HTuple grayval, string op)
		{
			var inside = Intersect(r, Full);
			for (int ch = 0; ch < Channels; ch++)
			{
				double v = Clip(Type, Num(grayval, ch, op));
				var p = Planes[ch];
				foreach (var run in inside.Runs)
					for (int k = run.Row * Width + run.C1, end = run.Row * Width + run.C2; k <= end; k++)
						p[k] = v;
			}
		}

		public Image Copy()
		{
			return new Image(Width, Height, Type, Planes.Select(p => (double[])p.Clone()).ToArray(), Domain);
		}

		/// <summary>The rectangle rows r1..r2, columns c1..c2 (clipped to the image) as a new image with a full domain.</summary>
		public Image Crop(int r1, int c1, int r2, int c2, string op)
		{
			r1 = Math.Max(0, r1);
			c1 = Math.Max(0, c1);
			r2 = Math.Min(Height - 1, r2);
			c2 = Math.Min(Width - 1, c2);
			if (r2 < r1 || c2 < c1)
				throw new HalconException("operator " + op + " - the rectangle lies outside the image");
			int w = c2 - c1 + 1, h = r2 - r1 + 1;
			var planes = new double[Channels][];
			for (int ch = 0; ch < Channels; ch++)
			{
				planes[ch] = new double[w * h];
				for (int r = 0; r < h; r++)
					Array.Copy(Planes[ch], (r1 + r) * Width + c1, planes[ch], r * w, w);
			}
			return new Image(w, h, Type, planes, null);
		}
	}
}
