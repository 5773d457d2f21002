using JALRAVIO.CellGrid.Core;
using JALRAVIO.CellGrid.Core.Algorithms;
using JALRAVIO.Example;
using Xunit;

namespace JALRAVIO.Tests
{
	/// <summary>
	/// The core's Init and Run through the Halcon plug-in, which the core loads from
	/// CellGrid/Front/Color/ because that folder holds no Lorvebex DLL, on the example's colour cell.
	/// The plug-in works on the image halved: 1280 x 1280 pixels, 1066 of them across the cell.
	/// </summary>
	[Collection("Core")]
	public class HalconPluginTests
	{
		private static Algorithm Init()
		{
			return CoreJobsTests.Init("HalconPlugin", Cell.Colour);
		}

		private static double Area(Algorithm algorithm, string name)
		{
			return CoreJobsTests.Area(algorithm, name);
		}

		[Fact]
		public void InitTakesTheHalconPluginsNamesAndEditParameter()
		{
			Algorithm algorithm = Init();
			Assert.Equal(66, algorithm.Regions.Count);
			Assert.Contains("RegGoodCell", algorithm.Regions.Keys);
			Assert.Contains("AngleH", algorithm.Means.Keys);
			Assert.Equal("栅线阈值", (string)Assert.Single(algorithm.VisonDefParam).Label);
		}

		[Fact]
		public void RunFindsTheColourCellThenMeasuresIt()
		{
			Algorithm algorithm = Init();
			Global.Core.PretreatmentImage();
			// The cell without its four chamfers (42 pixels each way), found by the worker threads.
			Assert.InRange(Area(algorithm, "RegGoodCell"), 1131000, 1134000);
			Assert.InRange(Area(algorithm, "RegDiffLU"), 10000, 20000);
			// Three busbars of 13 columns, broken at the split line, with their pads.
			Assert.InRange(Area(algorithm, "RegP2V4"), 32000, 37000);
			// The clip region of the parameter set, laid onto the cell by its corner points.
			Assert.InRange(Area(algorithm, "RegP2Clip4"), 212 * 212, 218 * 218);
			Assert.Equal(0, algorithm.Means["AngleH"].D);
			Assert.Equal(90, algorithm.Means["AngleV"].D);
			Assert.Equal(0, algorithm.Means["IsEdgeLinesBreak"].I);
			// The blue cell's red and blue channels, 60 and 157 but for the print on it.
			Assert.InRange(algorithm.Means["MeanR"].D, 60, 63);
			Assert.InRange(algorithm.Means["MeanB"].D, 157, 159);
			Global.Core.Mesure();
			Assert.Equal(Cell.Side * Cell.ColourZoom, algorithm.Means["CellWidth"].D, 1.0);
			Assert.Equal(12 * Cell.ColourZoom, algorithm.Means["BusbarWidth"].D, 1.0);
		}
	}
}
