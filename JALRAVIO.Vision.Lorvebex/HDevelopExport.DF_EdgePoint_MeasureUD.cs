/*
 * Finds an edge row on one side of an image, and chooses between two images and a gray limit,
 * using HALCON operators. DF_EdgePoint_MeasureUD smooths the image and measures edges inside a
 * rectangle fitted to the shrunken domain. It keeps the edges near dark regions on the requested
 * side, falls back to the border of a bright thresholded region when no edge is found, and returns
 * the outermost edge with a line region through it. DF_EdgePoint_SelChannel compares two images'
 * mean gray values over the end strips of a domain and returns a code and a gray limit. Both
 * methods allocate every object first, dispose their locals on success and on error, and rethrow
 * HalconException.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  // Local procedures 
  public void DF_EdgePoint_MeasureUD (HObject ho_Image, out HObject ho_Region, 
      HTuple hv_UpOrDown, out HTuple hv_RowEdge, out HTuple hv_ColumnEdge)
  {
    // Local iconic variables 
    HObject ho_ImageGrayOpening, ho_ImageGrayClosing, ho_ErImage;
    HObject ho_EdgePoints, ho_Wide, ho_Region1, ho_ConRegion;
    HObject ho_SelectedRegions, ho_Result, ho_Result1, ho_Result2;
    HObject ho_RegionLines, ho_Regions, ho_SmallestReg, ho_Measure;
    HObject ho_DifReg, ho_Border;

    // Local control variables 
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_a = new HTuple(), hv_b = new HTuple();
    HTuple hv_Area = new HTuple(), hv_RowCenter = new HTuple();
    HTuple hv_ColumnCenter = new HTuple(), hv_Hv = new HTuple();
    HTuple hv_area1 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_ImageGrayOpening);
    HOperatorSet.GenEmptyObj(out ho_ErImage);
    HOperatorSet.GenEmptyObj(out ho_ImageGrayClosing);
    HOperatorSet.GenEmptyObj(out ho_EdgePoints);
    HOperatorSet.GenEmptyObj(out ho_Wide);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_ConRegion);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_Result);
    HOperatorSet.GenEmptyObj(out ho_Result1);
    HOperatorSet.GenEmptyObj(out ho_Result2);
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_Regions);
    HOperatorSet.GenEmptyObj(out ho_SmallestReg);
    HOperatorSet.GenEmptyObj(out ho_Measure);
    HOperatorSet.GenEmptyObj(out ho_DifReg);
    HOperatorSet.GenEmptyObj(out ho_Border);
    // The edge outputs start empty. Depending on which branch runs, they are overwritten by the
    // raw MeasurePos edges, by the centers of the filtered edges, or by the center of the fallback
    // border.
    hv_RowEdge = new HTuple();
    hv_ColumnEdge = new HTuple();
    try
    {

      // A gray opening with an 11 by 31 mask removes small bright details, and a closing with a 31
      // by 1 mask then removes thin dark details. The smoothed image is kept in ImageGrayOpening,
      // and after ReduceDomain also in ImageGrayClosing.
      ho_ImageGrayOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageGrayOpening, 11, 31);
      {
        // The closing writes to a temporary so that the old opening can be disposed before the
        // variable is reassigned. The same pattern recurs wherever an operator's input and output
        // are the same variable.
        HObject ExpTmpOutVar_0;
        HOperatorSet.GrayClosingRect(ho_ImageGrayOpening, out ExpTmpOutVar_0, 31, 
            1);
        ho_ImageGrayOpening.Dispose();
        ho_ImageGrayOpening = ExpTmpOutVar_0;
      }
      hv_Width.Dispose(); hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      ho_ErImage.Dispose();
      // ErosionRectangle1 treats the image as its domain region and shrinks it with a 50-wide,
      // 1-high rectangle, which trims the left and right sides by about 25 columns. The fitted
      // rectangle, the measure and the candidate pieces below all come from this region.
      HOperatorSet.ErosionRectangle1(ho_Image, out ho_ErImage, 50, 1);
      hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
      HOperatorSet.SmallestRectangle2(ho_ErImage, out hv_Row, out hv_Column, out hv_Phi, 
          out hv_Length1, out hv_Length2);
      hv_Indices.Dispose();
      // The measure covers the smallest rotated rectangle around the eroded domain and uses
      // nearest-neighbor interpolation. Its handle is released by CloseMeasure once the output
      // line region has been built.
      HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column, hv_Phi, hv_Length1, 
          hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_Indices);
      ho_ImageGrayClosing.Dispose();
      HOperatorSet.ReduceDomain(ho_ImageGrayOpening, ho_ErImage, out ho_ImageGrayClosing);

      hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
      hv_a.Dispose(); hv_b.Dispose();
      // MeasurePos smooths the profile with sigma 1 and reports every edge of either transition
      // whose amplitude is at least 15, returning the row and column of each edge.
      HOperatorSet.MeasurePos(ho_ImageGrayClosing, hv_Indices, 1, 15, "all", "all", 
          out hv_RowEdge, out hv_ColumnEdge, out hv_a, out hv_b);

      // With at least one edge, the edges are filtered against dark pieces of the domain. With
      // none, the else branch derives an edge from a thresholded bright region instead.
      if ((int)(new HTuple(new HTuple(hv_RowEdge.TupleLength()).TupleGreater(0))) != 
          0)
      {
        ho_EdgePoints.Dispose();
        HOperatorSet.GenRegionPoints(out ho_EdgePoints, hv_RowEdge, hv_ColumnEdge);
        ho_Wide.Dispose();
        // Each edge point is widened into a run 151 pixels wide and 1 pixel high. Subtracting
        // these runs from the eroded domain cuts it into pieces between the edges, and Connection
        // separates those pieces.
        HOperatorSet.DilationRectangle1(ho_EdgePoints, out ho_Wide, 151, 1);
        ho_Region1.Dispose();
        HOperatorSet.Difference(ho_ErImage, ho_Wide, out ho_Region1);
        ho_ConRegion.Dispose();
        HOperatorSet.Connection(ho_Region1, out ho_ConRegion);
        // For "D", only pieces whose bottom row is at most Height - 15 stay; for any other value,
        // only pieces whose top row is at least 15. Example with Height 1000: "D" keeps pieces
        // ending at row 985 or above, the other case keeps pieces starting at row 15 or below it.
        if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConRegion, out ho_SelectedRegions, "row2", 
                "and", 0, hv_Height - 15);
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConRegion, out ho_SelectedRegions, "row1", 
                "and", 15, hv_Height + 1);
          }
        }
        ho_Result.Dispose();
        // Of the side-selected pieces, only those whose mean smoothed gray value lies between 0
        // and 140 are kept. They are merged into one region and closed with a 1-wide, 55-high
        // rectangle to bridge vertical gaps.
        HOperatorSet.SelectGray(ho_SelectedRegions, ho_ImageGrayClosing, out ho_Result, 
            "mean", "and", 0, 140);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_Result, out ExpTmpOutVar_0);
          ho_Result.Dispose();
          ho_Result = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_Result, out ExpTmpOutVar_0, 1, 55);
          ho_Result.Dispose();
          ho_Result = ExpTmpOutVar_0;
        }
        ho_Result1.Dispose();
        HOperatorSet.DilationRectangle1(ho_Result, out ho_Result1, 1, 5);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_Result1, ho_Result, out ExpTmpOutVar_0);
          ho_Result1.Dispose();
          ho_Result1 = ExpTmpOutVar_0;
        }
        ho_Result1.Dispose();
        // Result1 is the merged dark region grown by a 1 by 5 mask, about two rows up and down.
        // Intersecting it with the edge points therefore keeps only edges lying on that region or
        // right next to it.
        HOperatorSet.DilationRectangle1(ho_Result, out ho_Result1, 1, 5);
        ho_Result2.Dispose();
        HOperatorSet.Intersection(ho_Result1, ho_EdgePoints, out ho_Result2);
        {
          HObject ExpTmpOutVar_0;
          // Splitting the intersection into components lets AreaCenter return one center for each
          // group of surviving edge points instead of a single average.
          HOperatorSet.Connection(ho_Result2, out ExpTmpOutVar_0);
          ho_Result2.Dispose();
          ho_Result2 = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColumnCenter.Dispose();
        HOperatorSet.AreaCenter(ho_Result2, out hv_Area, out hv_RowCenter, out hv_ColumnCenter);
        // When the area test passes, the edge outputs are replaced by these centers. Otherwise the
        // unfiltered MeasurePos edges are kept.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_RowEdge.Dispose();
          hv_RowEdge = new HTuple(hv_RowCenter);
          hv_ColumnEdge.Dispose();
          hv_ColumnEdge = new HTuple(hv_ColumnCenter);
        }
      }
      else
      {

        ho_Regions.Dispose();
        // This fallback runs when no edge was found. It thresholds gray values 80 to 255 of the
        // smoothed image, then a 51-wide closing fills horizontal gaps shorter than the mask, and
        // a 51-wide opening removes horizontal runs shorter than it.
        HOperatorSet.Threshold(ho_ImageGrayOpening, out ho_Regions, 80, 255);
        ho_SmallestReg.Dispose();
        HOperatorSet.ClosingRectangle1(ho_Regions, out ho_SmallestReg, 51, 1);
        ho_Measure.Dispose();
        HOperatorSet.OpeningRectangle1(ho_SmallestReg, out ho_Measure, 51, 1);
        //判断上侧横向扫描还是下侧横向扫描
        if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
        {
          ho_DifReg.Dispose();
          HOperatorSet.MoveRegion(ho_Measure, out ho_DifReg, 1, 0);

        }
        else
        {
          ho_DifReg.Dispose();
          HOperatorSet.MoveRegion(ho_Measure, out ho_DifReg, -1, 0);
        }
        ho_Border.Dispose();
        // The region is shifted one row down for "D", or one row up otherwise. Subtracting the
        // unshifted region leaves the one-pixel row just below or above the bright region, which
        // is its lower or upper border.
        HOperatorSet.Difference(ho_DifReg, ho_Measure, out ho_Border);

        hv_area1.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
        // The border is a single region, so AreaCenter gives exactly one row and column. These
        // become the edge outputs, and the selection after the branch reduces to index 0.
        HOperatorSet.AreaCenter(ho_Border, out hv_area1, out hv_RowEdge, out hv_ColumnEdge);
        using (new HDevDisposeHelper())
        {
          ho_RegionLines.Dispose();
          HOperatorSet.GenRegionHline(out ho_RegionLines, hv_Phi, hv_RowEdge.TupleSelect(
              0));
        }
        ho_Region.Dispose();
        HOperatorSet.Intersection(ho_RegionLines, ho_Image, out ho_Region);
      }
      // Both branches meet here. For "D" TupleFind collects the indices of the largest edge row,
      // otherwise those of the smallest, so the bottom-most or top-most candidate is chosen.
      // Example: RowEdge [120, 410, 410] with "D" gives Hv [1, 2].
      if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
      {
        using (new HDevDisposeHelper())
        {
          hv_Hv.Dispose();
          HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMax(), out hv_Hv);
        }

      }
      else
      {
        using (new HDevDisposeHelper())
        {
          hv_Hv.Dispose();
          HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMin(), out hv_Hv);
        }
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionLines.Dispose();
        // The output Region is a Hesse-form line whose angle is the Phi of the fitted rectangle
        // and whose distance is the selected edge row. Intersecting it with the image clips the
        // line to the image domain.
        HOperatorSet.GenRegionHline(out ho_RegionLines, hv_Phi, hv_RowEdge.TupleSelect(
            hv_Hv));
      }
      ho_Region.Dispose();
      HOperatorSet.Intersection(ho_RegionLines, ho_Image, out ho_Region);
      // Releases the measure handle, then disposes every local object. Region, RowEdge and
      // ColumnEdge are out values that the caller must dispose.
      HOperatorSet.CloseMeasure(hv_Indices);
      ho_ImageGrayOpening.Dispose();
      ho_ErImage.Dispose();
      ho_ImageGrayClosing.Dispose();
      ho_EdgePoints.Dispose();
      ho_Wide.Dispose();
      ho_Region1.Dispose();
      ho_ConRegion.Dispose();
      ho_SelectedRegions.Dispose();
      ho_Result.Dispose();
      ho_Result1.Dispose();
      ho_Result2.Dispose();
      ho_RegionLines.Dispose();
      ho_Regions.Dispose();
      ho_SmallestReg.Dispose();
      ho_Measure.Dispose();
      ho_DifReg.Dispose();
      ho_Border.Dispose();

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Indices.Dispose();
      hv_a.Dispose();
      hv_b.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Hv.Dispose();
      hv_area1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error every local is disposed and the original exception is rethrown. The out
      // values may already hold intermediate results at that point.
      ho_ImageGrayOpening.Dispose();
      ho_ErImage.Dispose();
      ho_ImageGrayClosing.Dispose();
      ho_EdgePoints.Dispose();
      ho_Wide.Dispose();
      ho_Region1.Dispose();
      ho_ConRegion.Dispose();
      ho_SelectedRegions.Dispose();
      ho_Result.Dispose();
      ho_Result1.Dispose();
      ho_Result2.Dispose();
      ho_RegionLines.Dispose();
      ho_Regions.Dispose();
      ho_SmallestReg.Dispose();
      ho_Measure.Dispose();
      ho_DifReg.Dispose();
      ho_Border.Dispose();

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Indices.Dispose();
      hv_a.Dispose();
      hv_b.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Hv.Dispose();
      hv_area1.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Compares Image1 and Image by their mean gray values over the end strips of Image's domain. It
  /// returns SelImage as 1 or 3, and MM as a chosen mean plus 60 with a lower bound of 250 or 200.
  /// The test (Row21 - Row11) &lt; (Column21 - Column11) decides whether the strips lie at the
  /// horizontal or the vertical ends.
  /// </summary>
  public void DF_EdgePoint_SelChannel (HObject ho_Image, HObject ho_Image1, HTuple hv_Row21, 
      HTuple hv_Row11, HTuple hv_Column21, HTuple hv_Column11, out HTuple hv_SelImage, 
      out HTuple hv_MM)
  {



    // Local iconic variables 
    HObject ho_ImageGrayOpening, ho_SubImage, ho_ConnectedRegions;

    // Local control variables 
    HTuple hv_Area = new HTuple(), hv_Deviation = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Deviation1 = new HTuple();
    HTuple hv_Column2 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageGrayOpening);
    HOperatorSet.GenEmptyObj(out ho_SubImage);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    // SelImage and MM start empty. Every path through the branches below assigns both of them.
    hv_SelImage = new HTuple();
    hv_MM = new HTuple();
    try
    {


      // When the column difference exceeds the row difference, the domain is eroded with a
      // 201-wide, 1-high rectangle. Subtracting that from the domain leaves strips about 100
      // columns wide at its horizontal ends, and Connection splits them into components.
      if ((int)(new HTuple((hv_Row21 - hv_Row11).TupleLess(hv_Column21 - hv_Column11))) != 
          0)
      {
        ho_ImageGrayOpening.Dispose();
        HOperatorSet.ErosionRectangle1(ho_Image, out ho_ImageGrayOpening, 201, 1);
        ho_SubImage.Dispose();
        HOperatorSet.Difference(ho_Image, ho_ImageGrayOpening, out ho_SubImage);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_SubImage, out ho_ConnectedRegions);
        hv_Area.Dispose(); hv_Deviation.Dispose();
        // Intensity returns a mean gray value and a deviation for each component, so Area holds
        // means over Image1 and Area1 holds means over Image. Indices 0 and 1 address the first
        // two components, so at least two components are needed.
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Area, out hv_Deviation);
        hv_Area1.Dispose(); hv_Deviation1.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Area1, out hv_Deviation1);
        // With Column21 above 2660, component 1 is tested for darkness: Column2 is 1 when both
        // means at index 1 are below 15. Example: means 8 and 12 give a maximum of 12, which is
        // below 15, so Column2 is 1.
        if ((int)(new HTuple(hv_Column21.TupleGreater(2660))) != 0)
        {

          hv_Column2.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column2 = new HTuple(hv_Area.TupleSelect(1)).TupleConcat(hv_Area1.TupleSelect(
                  1)).TupleMax().TupleLess(15);
          }
          // If component 1 is dark in both images, component 0 decides. The image with the higher
          // mean there sets SelImage (1 for Image1, 3 for Image), and MM is that mean plus 60 with
          // 250 as the lower bound. Example: Area[0] 230 against Area1[0] 180 gives SelImage 1 and
          // MM max(250, 290) = 290.
          if ((int)(new HTuple(hv_Column2.TupleGreater(0))) != 0)
          {
            if ((int)(new HTuple(((hv_Area.TupleSelect(0))).TupleGreater(hv_Area1.TupleSelect(
                0)))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((((hv_Area.TupleSelect(0))) + 60));
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2(hv_Area1.TupleSelect(0) + 60);
              }
            }
          }
          else if ((int)(new HTuple(((hv_Area.TupleSelect(0))).TupleGreater(hv_Area1.TupleSelect(
              0)))) != 0)
          {
            hv_SelImage.Dispose();
            hv_SelImage = 3;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(250).TupleMax2((((hv_Area.TupleSelect(0))) + 60));
            }
          }
          else
          {
            hv_SelImage.Dispose();
            hv_SelImage = 1;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(250).TupleMax2(hv_Area1.TupleSelect(0) + 60);
            }
          }
        }
        else
        {

          hv_Column2.Dispose();
          using (new HDevDisposeHelper())
          {
            // With Column21 at most 2660 the two components swap roles. Component 0 is tested for
            // darkness, and component 1 supplies both the comparison and the MM value, under the
            // same pairing rules as above.
            hv_Column2 = new HTuple(((hv_Area.TupleSelect(0))).TupleConcat(hv_Area1.TupleSelect(
                0))).TupleMax().TupleLess(15);
          }
          if ((int)(new HTuple(hv_Column2.TupleGreater(0))) != 0)
          {

            if ((int)(new HTuple(((hv_Area.TupleSelect(1))).TupleGreater(hv_Area1.TupleSelect(
                1)))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((((hv_Area.TupleSelect(1))) + 60));
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2(hv_Area1.TupleSelect(1) + 60);
              }
            }
          }
          else if ((int)(new HTuple(((hv_Area.TupleSelect(1))).TupleGreater(hv_Area1.TupleSelect(
              1)))) != 0)
          {

            hv_SelImage.Dispose();
            hv_SelImage = 3;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(250).TupleMax2((((hv_Area.TupleSelect(1))) + 60));
            }
          }
          else
          {

            hv_SelImage.Dispose();
            hv_SelImage = 1;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(250).TupleMax2(hv_Area1.TupleSelect(1) + 60);
            }
          }
        }


      }
      else
      {
        ho_ImageGrayOpening.Dispose();
        // In the other orientation, the domain is eroded with a 1-wide, 201-high rectangle, so the
        // strips lie at the top and bottom. The same component logic follows, keyed on Row21 above
        // 2660 instead, with 200 as the lower bound of MM instead of 250.
        HOperatorSet.ErosionRectangle1(ho_Image, out ho_ImageGrayOpening, 1, 201);
        ho_SubImage.Dispose();
        HOperatorSet.Difference(ho_Image, ho_ImageGrayOpening, out ho_SubImage);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_SubImage, out ho_ConnectedRegions);
        hv_Area.Dispose(); hv_Deviation.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Area, out hv_Deviation);
        hv_Area1.Dispose(); hv_Deviation1.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Area1, out hv_Deviation1);
        hv_SelImage.Dispose();
        // Every path in the branches below overwrites this -1.
        hv_SelImage = -1;
        if ((int)(new HTuple(hv_Row21.TupleGreater(2660))) != 0)
        {

          hv_Column2.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column2 = new HTuple(hv_Area.TupleSelect(1)).TupleConcat(hv_Area1.TupleSelect(
                  1)).TupleMax().TupleLess(15);
          }
          if ((int)(new HTuple(hv_Column2.TupleGreater(0))) != 0)
          {
            if ((int)(new HTuple(((hv_Area.TupleSelect(0))).TupleGreater(hv_Area1.TupleSelect(
                0)))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                // In this orientation the lower bound is 200. Example: Area[0] 120 gives max(200,
                // 180) = 200.
                hv_MM = new HTuple(200).TupleMax2((((hv_Area.TupleSelect(0))) + 60));
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2(hv_Area1.TupleSelect(0) + 60);
              }
            }
          }
          else if ((int)(new HTuple(((hv_Area.TupleSelect(0))).TupleGreater(hv_Area1.TupleSelect(
              0)))) != 0)
          {
            hv_SelImage.Dispose();
            hv_SelImage = 3;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(200).TupleMax2((((hv_Area.TupleSelect(0))) + 60));
            }
          }
          else
          {
            hv_SelImage.Dispose();
            hv_SelImage = 1;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(200).TupleMax2(hv_Area1.TupleSelect(0) + 60);
            }
          }
        }
        else
        {

          hv_Column2.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column2 = new HTuple(((hv_Area.TupleSelect(0))).TupleConcat(hv_Area1.TupleSelect(
                0))).TupleMax().TupleLess(15);
          }
          if ((int)(new HTuple(hv_Column2.TupleGreater(0))) != 0)
          {

            if ((int)(new HTuple(((hv_Area.TupleSelect(1))).TupleGreater(hv_Area1.TupleSelect(
                1)))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((((hv_Area.TupleSelect(1))) + 60));
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2(hv_Area1.TupleSelect(1) + 60);
              }
            }
          }
          else if ((int)(new HTuple(((hv_Area.TupleSelect(1))).TupleGreater(hv_Area1.TupleSelect(
              1)))) != 0)
          {

            hv_SelImage.Dispose();
            hv_SelImage = 3;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(200).TupleMax2((((hv_Area.TupleSelect(1))) + 60));
            }
          }
          else
          {

            hv_SelImage.Dispose();
            hv_SelImage = 1;
            hv_MM.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_MM = new HTuple(200).TupleMax2(hv_Area1.TupleSelect(1) + 60);
            }
          }
        }
      }


      // Only the locals are disposed here. SelImage and MM are returned to the caller.
      ho_ImageGrayOpening.Dispose();
      ho_SubImage.Dispose();
      ho_ConnectedRegions.Dispose();

      hv_Area.Dispose();
      hv_Deviation.Dispose();
      hv_Area1.Dispose();
      hv_Deviation1.Dispose();
      hv_Column2.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On any HALCON error the locals are disposed and the exception is rethrown unchanged.
      ho_ImageGrayOpening.Dispose();
      ho_SubImage.Dispose();
      ho_ConnectedRegions.Dispose();

      hv_Area.Dispose();
      hv_Deviation.Dispose();
      hv_Area1.Dispose();
      hv_Deviation1.Dispose();
      hv_Column2.Dispose();

      throw HDevExpDefaultException;
    }
  }


}
