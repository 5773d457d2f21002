// Stand-in for the HalconDotNet library, which cannot be had here: the window and display operators. No window is
// opened: each window is a record of its size, drawing settings and what was displayed or written in it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		private sealed class WindowState
		{
			public int Width, Height;
			public string Background;
			public List<string> Colors = new List<string> { "white" };
			public HTuple LineWidth = Contour.MakeTuple(new object[] { 1.0 });
			/// <summary>Displayed objects in order, each with the colour it was drawn in.</summary>
			public List<KeyValuePair<Iconic, string>> Shown = new List<KeyValuePair<Iconic, string>>();
			public List<WindowText> Texts = new List<WindowText>();
		}

		private sealed class WindowText
		{
			public string[] Lines;
			public string CoordSystem, Color;
			public double Row, Column;
			public Dictionary<string, string> Params;
		}

		/// <summary>The colours a window offers (QueryColor), with their RGB values; further names are accepted by SetColor.</summary>
		private static readonly string[] windowColorNames =
		{
			"black", "white", "red", "green", "blue", "cyan", "magenta", "yellow", "dim gray", "gray", "light gray", "medium slate blue"
		};

		private static readonly Dictionary<string, int[]> windowColorValues = new Dictionary<string, int[]>
		{
			{ "black", new[] { 0, 0, 0 } }, { "white", new[] { 255, 255, 255 } }, { "red", new[] { 255, 0, 0 } },
			{ "green", new[] { 0, 255, 0 } }, { "blue", new[] { 0, 0, 255 } }, { "cyan", new[] { 0, 255, 255 } },
			{ "magenta", new[] { 255, 0, 255 } }, { "yellow", new[] { 255, 255, 0 } }, { "dim gray", new[] { 105, 105, 105 } },
			{ "gray", new[] { 190, 190, 190 } }, { "light gray", new[] { 211, 211, 211 } }, { "medium slate blue", new[] { 123, 104, 238 } },
			{ "coral", new[] { 255, 127, 80 } }, { "slate blue", new[] { 106, 90, 205 } }, { "spring green", new[] { 0, 255, 127 } },
			{ "orange red", new[] { 255, 69, 0 } }, { "orange", new[] { 255, 165, 0 } }, { "dark olive green", new[] { 85, 107, 47 } },
			{ "pink", new[] { 255, 192, 203 } }, { "cadet blue", new[] { 95, 158, 160 } }, { "forest green", new[] { 34, 139, 34 } },
			{ "goldenrod", new[] { 218, 165, 32 } }, { "navy", new[] { 0, 0, 128 } }
		};

		private static readonly Dictionary<int, WindowState> windows = new Dictionary<int, WindowState>();
		private static readonly Dictionary<string, string> windowAttributes = new Dictionary<string, string> { { "background_color", "black" } };
		private static int lastWindowHandle = 3600;

		/// <summary>The RGB value of a colour name or of '#rrggbb' ('#rrggbbaa'); null for an unknown colour.</summary>
		private static int[] WindowColorValue(string color)
		{
			int[] rgb;
			if (windowColorValues.TryGetValue(color, out rgb))
				return rgb;
			int value;
			if (color.StartsWith("#") && (color.Length == 7 || color.Length == 9)
				&& int.TryParse(color.Substring(1, 6), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value))
				return new[] { value >> 16 & 255, value >> 8 & 255, value & 255 };
			return null;
		}

		private static WindowState WindowOf(HTuple windowHandle, string op)
		{
			if (windowHandle == null || windowHandle.Values.Count == 0)
				throw new HalconException("operator " + op + " - no window handle");
			WindowState w;
			lock (windows)
			{
				if (!windows.TryGetValue((int)Contour.Num(windowHandle, 0, op), out w))
					throw new HalconException("operator " + op + " - invalid window handle");
			}
			return w;
		}

		public static void CloseWindow(HTuple windowHandle)
		{
			WindowOf(windowHandle, "close_window");
			lock (windows)
				windows.Remove((int)Contour.Num(windowHandle, 0, "close_window"));
		}

		/// <summary>Records each object with the window's colour; several colours are used in turn, one per object.</summary>
		public static void DispObj(HObject objectToDisplay, HTuple windowHandle)
		{
			var w = WindowOf(windowHandle, "disp_obj");
			lock (w)
				for (int i = 0; i < objectToDisplay.Items.Count; i++)
					w.Shown.Add(new KeyValuePair<Iconic, string>(objectToDisplay.Items[i], w.Colors[i % w.Colors.Count]));
		}

		/// <summary>
		/// Writes text lines at (row, column) in window or image coordinates in the given colour; the generic
		/// parameters (e.g. 'box' 'true') are kept with it.
		/// </summary>
		public static void DispText(HTuple windowHandle, HTuple text, HTuple coordSystem, HTuple row, HTuple column, HTuple color, HTuple genParamName, HTuple genParamValue)
		{
			const string op = "disp_text";
			var w = WindowOf(windowHandle, op);
			string coords = Contour.Str(coordSystem, 0, op);
			if (coords != "window" && coords != "image")
				throw new HalconException("operator " + op + " - unknown coordinate system " + coords);
			string col = Contour.Str(color, 0, op);
			if (WindowColorValue(col) == null)
				throw new HalconException("operator " + op + " - unknown color " + col);
			if (genParamName.Values.Count != genParamValue.Values.Count)
				throw new HalconException("operator " + op + " - GenParamName and GenParamValue differ in length");
			var entry = new WindowText
			{
				Lines = text.Values.Select(v => Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray(),
				CoordSystem = coords, Color = col, Row = Contour.Num(row, 0, op), Column = Contour.Num(column, 0, op),
				Params = Enumerable.Range(0, genParamName.Values.Count).ToDictionary(i => Contour.Str(genParamName, i, op),
					i => Convert.ToString(genParamValue.Values[i], CultureInfo.InvariantCulture))
			};
			lock (w)
				w.Texts.Add(entry);
		}

		/// <summary>
		/// An RGB byte image of the window's size: the background colour, then every displayed object in order,
		/// images one pixel per pixel from the top-left corner, regions filled and contour points set in their colour.
		/// Text is not drawn.
		/// </summary>
		public static void DumpWindowImage(out HObject image, HTuple windowHandle)
		{
			var w = WindowOf(windowHandle, "dump_window_image");
			var planes = new[] { new double[w.Width * w.Height], new double[w.Width * w.Height], new double[w.Width * w.Height] };
			Action<int, int, int[]> set = (r, c, rgb) =>
			{
				if (r >= 0 && r < w.Height && c >= 0 && c < w.Width)
					for (int ch = 0; ch < 3; ch++)
						planes[ch][r * w.Width + c] = rgb[ch];
			};
			var background = WindowColorValue(w.Background) ?? new[] { 0, 0, 0 };
			for (int r = 0; r < w.Height; r++)
				for (int c = 0; c < w.Width; c++)
					set(r, c, background);
			lock (w)
				foreach (var shown in w.Shown)
				{
					var rgb = WindowColorValue(shown.Value);
					var img = shown.Key as Image;
					var region = shown.Key as Region;
					var cont = shown.Key as Contour;
					if (img != null)
					{
						foreach (var run in img.Domain.Runs.Where(run => run.Row >= 0 && run.Row < img.Height))
							for (int c = Math.Max(run.C1, 0); c <= run.C2 && c < img.Width; c++)
								set(run.Row, c, Enumerable.Range(0, 3).Select(ch =>
									(int)Math.Max(0, Math.Min(255, img.Planes[img.Planes.Length == 3 ? ch : 0][run.Row * img.Width + c]))).ToArray());
					}
					else if (region != null)
					{
						foreach (var run in region.Runs)
							for (int c = Math.Max(run.C1, 0); c <= run.C2 && c < w.Width; c++)
								set(run.Row, c, rgb);
					}
					else if (cont != null)
					{
						for (int i = 0; i < cont.Count; i++)
							set((int)Math.Round(cont.Rows[i]), (int)Math.Round(cont.Cols[i]), rgb);
					}
				}
			image = new HObject(new Iconic[] { new Image(w.Width, w.Height, "byte", planes, null) });
		}

		public static void GetLineWidth(HTuple windowHandle, out HTuple width)
		{
			var w = WindowOf(windowHandle, "get_line_width");
			width = Contour.MakeTuple(w.LineWidth.Values);
		}

		/// <summary>Width or height -1 means the default 512; the background is the 'background_color' attribute at opening.</summary>
		public static void OpenWindow(HTuple row, HTuple column, HTuple width, HTuple height, HTuple fatherWindow, HTuple mode, HTuple machine, out HTuple windowHandle)
		{
			const string op = "open_window";
			int wd = (int)Contour.Num(width, 0, op), ht = (int)Contour.Num(height, 0, op);
			if (wd == -1) wd = 512;
			if (ht == -1) ht = 512;
			if (wd <= 0 || ht <= 0)
				throw new HalconException("operator " + op + " - wrong window size");
			int id;
			lock (windows)
			{
				var state = new WindowState { Width = wd, Height = ht, Background = windowAttributes["background_color"] };
				id = ++lastWindowHandle;
				windows[id] = state;
			}
			windowHandle = Contour.MakeTuple(new object[] { id });
		}

		public static void QueryColor(HTuple windowHandle, out HTuple colors)
		{
			WindowOf(windowHandle, "query_color");
			colors = Contour.MakeTuple(windowColorNames);
		}

		/// <summary>One colour, or several used in turn for the objects of one DispObj.</summary>
		public static void SetColor(HTuple windowHandle, HTuple color)
		{
			const string op = "set_color";
			var w = WindowOf(windowHandle, op);
			var names = Enumerable.Range(0, color.Values.Count).Select(i => Contour.Str(color, i, op)).ToList();
			if (names.Count == 0)
				throw new HalconException("operator " + op + " - no color");
			foreach (var name in names)
				if (WindowColorValue(name) == null)
					throw new HalconException("operator " + op + " - unknown color " + name);
			lock (w)
				w.Colors = names;
		}

		public static void SetLineWidth(HTuple windowHandle, HTuple width)
		{
			const string op = "set_line_width";
			var w = WindowOf(windowHandle, op);
			if (Contour.Num(width, 0, op) < 1)
				throw new HalconException("operator " + op + " - line width below 1");
			lock (w)
				w.LineWidth = Contour.MakeTuple(width.Values.Take(1));
		}

		/// <summary>Attributes for windows opened later; 'background_color' must name a known colour.</summary>
		public static void SetWindowAttr(HTuple attributeName, HTuple attributeValue)
		{
			const string op = "set_window_attr";
			string name = Contour.Str(attributeName, 0, op);
			string value = Convert.ToString(attributeValue.Values.FirstOrDefault(), CultureInfo.InvariantCulture);
			if (name == "background_color" && WindowColorValue(value) == null)
				throw new HalconException("operator " + op + " - unknown color " + value);
			lock (windows)
				windowAttributes[name] = value;
		}
	}
}
