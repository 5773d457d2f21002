/*
 * Extracts a thin band of pixels beside a large bright or dark structure in an image. The image is
 * thresholded: bright pixels from MM to 255 when EdgeMode is "T", otherwise dark pixels 0 to 15.
 * The result is cleaned with rectangular closing and opening, and connected pieces spanning at
 * least half the image are kept. MoveRow picks the axis: zero measures piece height, any other
 * value measures width. The kept pieces are merged, shifted by MoveRow/MoveCol, and the part of
 * the shifted copy outside the original becomes ho_Region. When nothing qualifies, a
 * GenRegionHline line is returned instead.
 */
using HalconDotNet;
 
public partial class HDevelopExport
{
  /// <summary>
  /// ho_Region is created here and must be disposed by the caller. hv_EdgeMode "T" selects bright
  /// pixels and any other value selects dark ones. hv_MM is the lower bound of the bright
  /// threshold, and hv_MoveRow and hv_MoveCol give the shift that forms the band.
  /// </summary>
  public void DF_EdgePoint_ThrLR (HObject ho_Image, out HObject ho_Region, 
      HTuple hv_EdgeMode, HTuple hv_MM, HTuple hv_MoveRow, HTuple hv_MoveCol)
  {


    // Local iconic variables 

    HObject ho_ImageThreshold, ho_ImageThresholdDark;
    HObject ho_RegionUnion, ho_ConnectedRegions, ho_SelectedRegions;
    HObject ho_SelectedRegions1;
    HObject ho_RegionMoved;

    // Local control variables 

    HTuple hv_Width1 = new HTuple(), hv_Height1 = new HTuple();
    HTuple hv_Number = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row1 = new HTuple();
    HTuple hv_Column1 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
    HOperatorSet.GenEmptyObj(out ho_ImageThresholdDark);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    try
    {
      hv_Width1.Dispose();
      hv_Height1.Dispose();
      // All shape limits below scale with the image size; for a 2000-row image, the height filter
      // keeps pieces at least 1000 rows tall.
      HOperatorSet.GetImageSize(ho_Image, out hv_Width1, out hv_Height1);
      // A zero row shift takes the height-based path; any other value takes the width-based path
      // in the outer else, whatever MoveCol is.
      if ((int)(new HTuple(hv_MoveRow.TupleEqual(0))) != 0)
      {
        if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
        {
          // HDevDisposeHelper frees the temporary HTuples built inside expressions such as
          // TupleMin2 or 0.5 * hv_Height1 when the using block ends.
          using (new HDevDisposeHelper())
          {
            ho_ImageThreshold.Dispose();
            // TupleMin2 caps the lower bound at 255 so the range never inverts: MM 180 thresholds
            // 180..255, while MM 300 becomes 255..255.
            HOperatorSet.Threshold(ho_Image, out ho_ImageThreshold, ((new HTuple(255)).TupleMin2(
                hv_MM)), 255);
          }
          using (new HDevDisposeHelper())
          {
            // The temporary output lets the operator read the old region before that region is
            // disposed and replaced.
            HObject ExpTmpOutVar_0;
            // ClosingRectangle1 takes width then height, so this 1x11 closing bridges vertical
            // gaps of about ten rows. The 31x11 opening then drops parts narrower than 31 columns
            // or shorter than 11 rows.
            HOperatorSet.ClosingRectangle1(ho_ImageThreshold, out ExpTmpOutVar_0, 1, 11);
            ho_ImageThreshold.Dispose();
            ho_ImageThreshold = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_ImageThreshold, out ExpTmpOutVar_0, 31, 
                11);
            ho_ImageThreshold.Dispose();
            ho_ImageThreshold = ExpTmpOutVar_0;
          }
          ho_ImageThresholdDark.Dispose();
          // The unused polarity is reset to an empty region, so Union2 below yields only the
          // polarity chosen here.
          HOperatorSet.GenEmptyObj(out ho_ImageThresholdDark);
        }
        else
        {
          ho_ImageThresholdDark.Dispose();
          // Dark mode takes grey values 0 to 15 and closes horizontal gaps with an 11x1 rectangle.
          // It then removes anything narrower than 51 or shorter than 31 pixels.
          HOperatorSet.Threshold(ho_Image, out ho_ImageThresholdDark, 0, 15);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_ImageThresholdDark, out ExpTmpOutVar_0, 
                11, 1);
            ho_ImageThresholdDark.Dispose();
            ho_ImageThresholdDark = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_ImageThresholdDark, out ExpTmpOutVar_0, 
                51, 31);
            ho_ImageThresholdDark.Dispose();
            ho_ImageThresholdDark = ExpTmpOutVar_0;
          }
          ho_ImageThreshold.Dispose();
          HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
        }
        ho_Region.Dispose();
        // One input is empty, so the union is just the chosen polarity, split into separate pieces
        // next.
        HOperatorSet.Union2(ho_ImageThreshold, ho_ImageThresholdDark, out ho_Region);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions);
        using (new HDevDisposeHelper())
        {
          ho_SelectedRegions.Dispose();
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "height", 
              "and", 0.5 * hv_Height1, 99999);
        }
        hv_Number.Dispose();
        HOperatorSet.CountObj(ho_SelectedRegions, out hv_Number);
        // If no piece reaches half the image height, the filter is relaxed to a quarter; there is
        // no further fallback.
        if ((int)(new HTuple(hv_Number.TupleLess(1))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "height", 
                "and", 0.25 * hv_Height1, 99999);
          }
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row, out hv_Column);
        // When this check fails, the else branch returns a fallback line instead of a band.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          ho_SelectedRegions1.Dispose();
          // The pieces are merged into one region, and a 101x1 closing joins fragments up to about
          // 100 columns apart on the same rows.
          HOperatorSet.Union1(ho_SelectedRegions, out ho_SelectedRegions1);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ExpTmpOutVar_0, 
                101, 1);
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_SelectedRegions1, out ho_RegionMoved, hv_MoveRow, 
              hv_MoveCol);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            // Subtracting the original from its shifted copy keeps only the strip the shift
            // uncovered. With MoveCol 5 and MoveRow 0, that is a strip about five columns wide
            // just past each right-hand boundary.
            HOperatorSet.Difference(ho_RegionMoved, ho_SelectedRegions1, out ExpTmpOutVar_0
                );
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            ho_Region.Dispose();
            // Only strips at least half the image height tall survive, so ho_Region can end up
            // empty.
            HOperatorSet.SelectShape(ho_SelectedRegions1, out ho_Region, "height", 
                "and", 0.5 * hv_Height1, 99999);
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            ho_Region.Dispose();
            // Fallback: a GenRegionHline line with orientation 90 degrees converted to radians and
            // distance half the image height.
            HOperatorSet.GenRegionHline(out ho_Region, ((new HTuple(90)).TupleRad()
                ), hv_Height1 / 2);
          }
        }
      }
      else
      {
        if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            ho_ImageThreshold.Dispose();
            HOperatorSet.Threshold(ho_Image, out ho_ImageThreshold, ((new HTuple(255)).TupleMin2(
                hv_MM)), 255);
          }
          ho_RegionUnion.Dispose();
          // The closing result is kept in ho_RegionUnion so the opening can be retried with
          // another rectangle if the first one removes everything.
          HOperatorSet.ClosingRectangle1(ho_ImageThreshold, out ho_RegionUnion, 
              11, 1);
          ho_ImageThreshold.Dispose();
          // This 11x51 opening keeps only parts at least 11 columns wide and 51 rows tall.
          HOperatorSet.OpeningRectangle1(ho_RegionUnion, out ho_ImageThreshold, 
              11, 51);
          hv_Area1.Dispose();hv_Row1.Dispose();hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_ImageThreshold, out hv_Area1, out hv_Row1, 
              out hv_Column1);
          // An area below 1 means the opening left nothing; the retry uses a 51x5 rectangle on the
          // same closed region.
          if ((int)(new HTuple(hv_Area1.TupleLess(1))) != 0)
          {
            ho_ImageThreshold.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionUnion, out ho_ImageThreshold, 
                51, 5);
            hv_Area1.Dispose();hv_Row1.Dispose();hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_ImageThreshold, out hv_Area1, out hv_Row1, 
                out hv_Column1);
          }
          ho_ImageThresholdDark.Dispose();
          HOperatorSet.GenEmptyObj(out ho_ImageThresholdDark);
        }
        else
        {
          ho_ImageThresholdDark.Dispose();
          // Here the dark pixels get a 1x11 closing for vertical gaps, then a 31x51 opening that
          // removes parts narrower than 31 or shorter than 51.
          HOperatorSet.Threshold(ho_Image, out ho_ImageThresholdDark, 0, 15);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_ImageThresholdDark, out ExpTmpOutVar_0, 
                1, 11);
            ho_ImageThresholdDark.Dispose();
            ho_ImageThresholdDark = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_ImageThresholdDark, out ExpTmpOutVar_0, 
                31, 51);
            ho_ImageThresholdDark.Dispose();
            ho_ImageThresholdDark = ExpTmpOutVar_0;
          }
          ho_ImageThreshold.Dispose();
          HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
        }
        ho_Region.Dispose();
        HOperatorSet.Union2(ho_ImageThreshold, ho_ImageThresholdDark, out ho_Region);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions);
        using (new HDevDisposeHelper())
        {
          ho_SelectedRegions.Dispose();
          // Pieces must span at least half the image width; unlike the height path, there is no
          // relaxed second pass.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width", 
              "and", 0.5 * hv_Width1, 99999);
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          ho_SelectedRegions1.Dispose();
          HOperatorSet.Union1(ho_SelectedRegions, out ho_SelectedRegions1);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            // A 1x101 closing joins fragments up to about 100 rows apart in the same columns
            // before the shift.
            HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ExpTmpOutVar_0, 
                1, 101);
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          ho_RegionMoved.Dispose();
          // Both MoveRow and MoveCol apply here, so the band forms on whichever sides the combined
          // shift points to.
          HOperatorSet.MoveRegion(ho_SelectedRegions1, out ho_RegionMoved, hv_MoveRow, 
              hv_MoveCol);
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionMoved, ho_SelectedRegions1, out ExpTmpOutVar_0
                );
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions1 = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            ho_Region.Dispose();
            // As on the height path, strips narrower than half the image width are dropped, so
            // ho_Region can be empty.
            HOperatorSet.SelectShape(ho_SelectedRegions1, out ho_Region, "width", 
                "and", 0.5 * hv_Width1, 99999);
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            ho_Region.Dispose();
            // Fallback line with orientation 0 and distance half the image width.
            HOperatorSet.GenRegionHline(out ho_Region, ((new HTuple(0)).TupleRad()
                ), hv_Width1 / 2);
          }
        }
      }
      // Locals are freed on success; ho_Region is not, because it is the caller's output.
      ho_ImageThreshold.Dispose();
      ho_ImageThresholdDark.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionUnion.Dispose();

      hv_Width1.Dispose();
      hv_Height1.Dispose();
      hv_Number.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On failure the same locals are freed before the exception is rethrown; ho_Region is left
      // for the caller to dispose.
      ho_ImageThreshold.Dispose();
      ho_ImageThresholdDark.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionUnion.Dispose();
      hv_Width1.Dispose();
      hv_Height1.Dispose();
      hv_Number.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
