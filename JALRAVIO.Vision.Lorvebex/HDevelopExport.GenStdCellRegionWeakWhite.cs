/*
 * Finds a cell region in a grayscale image and marks cells that are broken or abnormal. FourLine
 * runs on four edge bands (left, right, top, bottom) to get boundary lines. Where the lines cross
 * gives up to four corners, and the area the lines enclose becomes the cell. With four corners,
 * the code cuts corner pieces from the cell, using CalBigCornerLine or CalSmallCornerLine
 * depending on a mean rim diameter that may be estimated here; without four corners, a top-hat
 * search at quarter scale looks for a bad cell instead. Both paths end in one shared step that
 * builds the very bright break region and the square removal zones around the corners.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// CellStatus is 0 when four corners are found. Otherwise it is 1 when the quarter-scale search
  /// yields a positive area and 3 when it does not. SlideLength stays four zeros unless
  /// CalBigCornerLine writes it. RowCorner and ColCorner hold either four corners or nothing.
  /// o_MeanDiameter holds the estimated or passed diameter. BackColor selects the white threshold,
  /// and QiaoQu is only passed on to FourLine.
  /// </summary>
  public void GenStdCellRegionWeakWhite(
    HObject ho_ImageColor, HObject ho_Image,
    out HObject ho_StdCellRegion, out HObject ho_BadCellRegion,
    out HObject ho_RegionCellBreak, out HObject ho_RegionRemove,
    out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR,
    out HObject ho_o_LineD, out HObject ho_RegionOpening8, HTuple hv_MeanDiameterD,
    HTuple hv_BackColor, HTuple hv_QiaoQu, out HTuple hv_CellStatus,
    out HTuple hv_SlideLength, out HTuple hv_RowCorner,
    out HTuple hv_ColCorner, out HTuple hv_o_MeanDiameter)
  {



    // Stack for temporary objects 
    HObject[] OTemp = new HObject[20];

    // Local iconic variables 

    HObject ho_Rectangle, ho_Rectangle1, ho_RegionDifference;
    HObject ho_RegionClosing, ho_RegionOpening, ho_ConnectedRegions;
    HObject ho_RegionDifference1, ho_RegionClosing1, ho_RegionUnion;
    HObject ho_RegionDilation, ho_RegionIntersection, ho_ConnectedRegions1;
    HObject ho_SortedRegions, ho_RegionUnion1, ho_RegionFillUp;
    HObject ho_RegionErosion = null, ho_RegionDifference2 = null;
    HObject ho_RegionOpening1 = null, ho_RegionDilation1 = null;
    HObject ho_RegionDifference3 = null, ho_ConnectedRegions2 = null;
    HObject ho_CornerRegion = null, ho_RegionDifference4 = null;
    HObject ho_ImageZoomed = null, ho_ImageZoomed1 = null;
    HObject ho_ImageOpening = null, ho_ImageSub = null;
    HObject ho_Region = null, ho_RegionClosing2 = null;
    HObject ho_RegionOpening2 = null, ho_ConnectedRegions3 = null;
    HObject ho_RegionDifference5, ho_RegionUnion2, ho_RegionOpening3;
    HObject ho_ConnectedRegions4, ho_SelectedRegions, ho_RegionDifference6;
    HObject ho_RegionOpening4, ho_RegionDilation2, ho_Region1;
    HObject ho_RegionUnion3, ho_ConnectedRegions5, ho_SelectedRegions1;
    HObject ho_RegionDilation3;

    // Local control variables 

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_CellThreshold = new HTuple(), hv_Offset = new HTuple();
    HTuple hv_Step = new HTuple(), hv_Direction = new HTuple();
    HTuple hv_Shift = new HTuple(), hv_Method = new HTuple();
    HTuple hv_ID = new HTuple(), hv_WhiteThreshold = new HTuple();
    HTuple hv_GrayMin = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RowL = new HTuple(), hv_ColumnL = new HTuple();
    HTuple hv_RowR = new HTuple(), hv_ColumnR = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Diameter = new HTuple(), hv_SortedDiameter = new HTuple();
    HTuple hv_Greater = new HTuple(), hv_Index = new HTuple();
    HTuple hv_Diameters = new HTuple(), hv_AngleR = new HTuple();
    HTuple hv_AngleS = new HTuple(), hv_Set = new HTuple();
    HTuple hv_AngleOne = new HTuple(), hv_AngleOther = new HTuple();
    HTuple hv_Angle = new HTuple(), hv_SignIndex = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row5 = new HTuple();
    HTuple hv_Column5 = new HTuple();
    // Working copy of the diameter. The input tuple is never written; this copy is replaced by an
    // estimate only when it is below 1.
    HTuple hv_MeanDiameter = new HTuple(hv_MeanDiameterD);
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
    HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionCellBreak);
    HOperatorSet.GenEmptyObj(out ho_RegionRemove);
    HOperatorSet.GenEmptyObj(out ho_o_LineL);
    HOperatorSet.GenEmptyObj(out ho_o_LineU);
    HOperatorSet.GenEmptyObj(out ho_o_LineR);
    HOperatorSet.GenEmptyObj(out ho_o_LineD);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_CornerRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
    HOperatorSet.GenEmptyObj(out ho_ImageZoomed);
    HOperatorSet.GenEmptyObj(out ho_ImageZoomed1);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference6);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions5);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    hv_CellStatus = new HTuple();
    hv_SlideLength = new HTuple();
    hv_RowCorner = new HTuple();
    hv_ColCorner = new HTuple();
    hv_o_MeanDiameter = new HTuple();
    try
    {
      hv_Width.Dispose();
      hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_ImageColor, out hv_Width, out hv_Height);
      //划线
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle.Dispose();
      // The left band is the outer rectangle minus this middle rectangle. For H=1000 and W=1200
      // that leaves two strips in columns 0 to 360, at rows 100 to 250 and rows 750 to 900. The
      // middle rows of the edge are skipped.
      HOperatorSet.GenRectangle1(out ho_Rectangle, 0.25 * hv_Height, 0, 0.75 * hv_Height, 0.3 * hv_Width);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle1.Dispose();
      HOperatorSet.GenRectangle1(out ho_Rectangle1, 0.1 * hv_Height, 0, 0.9 * hv_Height, 0.3 * hv_Width);
      }
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_Rectangle1, ho_Rectangle, out ho_RegionDifference);
      hv_CellThreshold.Dispose();
      // Settings for the left and top bands: Offset -36, Step 11, Shift 5. The right and bottom
      // bands use the same magnitudes with the signs flipped, and all four use threshold 70 and
      // method "TM".
      hv_CellThreshold = 70;
      hv_Offset.Dispose();
      hv_Offset = -36;
      hv_Step.Dispose();
      hv_Step = 11;
      hv_Direction.Dispose();
      hv_Direction = "x";
      hv_Shift.Dispose();
      hv_Shift = 5;
      hv_Method.Dispose();
      hv_Method = "TM";
      ho_o_LineL.Dispose();
      hv_ID.Dispose();
      FourLine(ho_RegionDifference, ho_Image, out ho_o_LineL, hv_Height, hv_CellThreshold, hv_Offset, hv_Step, hv_Direction, hv_Shift, hv_Method, hv_QiaoQu, out hv_ID);

      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle.Dispose();
      // The right band mirrors the left one across columns 0.7W to W. With W=1200 that is columns
      // 840 to 1200.
      HOperatorSet.GenRectangle1(out ho_Rectangle, 0.25 * hv_Height, 0.7 * hv_Width, 0.75 * hv_Height, hv_Width);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle1.Dispose();
      HOperatorSet.GenRectangle1(out ho_Rectangle1, 0.1 * hv_Height, 0.7 * hv_Width, 0.9 * hv_Height, hv_Width);
      }
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_Rectangle1, ho_Rectangle, out ho_RegionDifference);
      hv_CellThreshold.Dispose();
      hv_CellThreshold = 70;
      hv_Offset.Dispose();
      hv_Offset = 36;
      hv_Step.Dispose();
      // The signs are flipped compared with the left band: Offset +36, Step -11, Shift -5.
      hv_Step = -11;
      hv_Direction.Dispose();
      hv_Direction = "x";
      hv_Shift.Dispose();
      hv_Shift = -5;
      hv_Method.Dispose();
      hv_Method = "TM";
      ho_o_LineR.Dispose();
      hv_ID.Dispose();
      FourLine(ho_RegionDifference, ho_Image, out ho_o_LineR, hv_Height, hv_CellThreshold, hv_Offset, hv_Step, hv_Direction, hv_Shift, hv_Method, hv_QiaoQu, out hv_ID);

      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle.Dispose();
      // The top band covers rows 0 to 0.3H. The middle columns 0.3W to 0.7W are cut out, leaving
      // columns 120 to 360 and 840 to 1080 when W=1200.
      HOperatorSet.GenRectangle1(out ho_Rectangle, 0 * hv_Height, 0.3 * hv_Width, 0.3 * hv_Height, 0.7 * hv_Width);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle1.Dispose();
      HOperatorSet.GenRectangle1(out ho_Rectangle1, 0 * hv_Height, 0.1 * hv_Width, 0.3 * hv_Height, 0.9 * hv_Width);
      }
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_Rectangle1, ho_Rectangle, out ho_RegionDifference);
      hv_CellThreshold.Dispose();
      hv_CellThreshold = 70;
      hv_Offset.Dispose();
      hv_Offset = -36;
      hv_Step.Dispose();
      hv_Step = 11;
      hv_Direction.Dispose();
      hv_Direction = "y";
      hv_Shift.Dispose();
      hv_Shift = 5;
      hv_Method.Dispose();
      hv_Method = "TM";
      ho_o_LineU.Dispose();
      hv_ID.Dispose();
      // A horizontal line is searched along "y", so the width is passed in place of the height.
      FourLine(ho_RegionDifference, ho_Image, out ho_o_LineU, hv_Width, hv_CellThreshold, hv_Offset, hv_Step, hv_Direction, hv_Shift, hv_Method, hv_QiaoQu, out hv_ID);

      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle.Dispose();
      // The bottom band mirrors the top one across rows 0.7H to H. Its parameters carry the
      // flipped signs.
      HOperatorSet.GenRectangle1(out ho_Rectangle, 0.7 * hv_Height, 0.3 * hv_Width, 1 * hv_Height, 0.7 * hv_Width);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Rectangle1.Dispose();
      HOperatorSet.GenRectangle1(out ho_Rectangle1, 0.7 * hv_Height, 0.1 * hv_Width, 1 * hv_Height, 0.9 * hv_Width);
      }
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_Rectangle1, ho_Rectangle, out ho_RegionDifference);
      hv_CellThreshold.Dispose();
      hv_CellThreshold = 70;
      hv_Offset.Dispose();
      hv_Offset = 36;
      hv_Step.Dispose();
      hv_Step = -11;
      hv_Direction.Dispose();
      hv_Direction = "y";
      hv_Shift.Dispose();
      hv_Shift = -5;
      hv_Method.Dispose();
      hv_Method = "TM";
      ho_o_LineD.Dispose();
      hv_ID.Dispose();
      FourLine(ho_RegionDifference, ho_Image, out ho_o_LineD, hv_Width, hv_CellThreshold, hv_Offset, hv_Step, hv_Direction, hv_Shift, hv_Method, hv_QiaoQu, out hv_ID);

      if ((int)(new HTuple(hv_BackColor.TupleEqual("StrongWhite"))) != 0)
      {
        hv_WhiteThreshold.Dispose();
        hv_WhiteThreshold = 250;
        hv_GrayMin.Dispose();
        hv_GrayMin = 85;
      }
      else if ((int)(new HTuple(hv_BackColor.TupleEqual("NormalWhite"))) != 0)
      {
        hv_WhiteThreshold.Dispose();
        hv_WhiteThreshold = 200;
        hv_GrayMin.Dispose();
        hv_GrayMin = 85;
      }
      else if ((int)(new HTuple(hv_BackColor.TupleEqual("WeakWhite"))) != 0)
      {
        hv_WhiteThreshold.Dispose();
        hv_WhiteThreshold = 150;
        hv_GrayMin.Dispose();
        hv_GrayMin = 39;
      }
      //
      hv_CellStatus.Dispose();
      // Defaults for the four-corner path. That path never changes CellStatus, so it reports 0.
      hv_CellStatus = 0;
      hv_SlideLength.Dispose();
      hv_SlideLength = new HTuple();
      hv_SlideLength[0] = 0;
      hv_SlideLength[1] = 0;
      hv_SlideLength[2] = 0;
      hv_SlideLength[3] = 0;
      ho_StdCellRegion.Dispose();
      // The cell region starts empty again. The abnormal branch never fills it, so the later steps
      // treat the whole image as lying outside the cell.
      HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
      ho_BadCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
      hv_Width.Dispose();
      hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      ho_RegionClosing.Dispose();
      // Bright pixels from the chosen white threshold up to 255.
      HOperatorSet.Threshold(ho_Image, out ho_RegionClosing, hv_WhiteThreshold, 255);
      {
      HObject ExpTmpOutVar_0;
      // A 7x7 opening removes bright specks smaller than 7 pixels in either direction.
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ExpTmpOutVar_0, 7, 7);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingRectangle1(ho_RegionClosing, out ExpTmpOutVar_0, 11, 1);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // A 31x5 opening keeps only parts at least 31 wide and 5 tall. Writing to a new variable
      // leaves ho_RegionClosing unchanged for later use.
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 31, 5);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
      ho_RegionOpening.Dispose();
      // Keeps connected pieces of at least 7500 pixels.
      HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_RegionOpening, "area", "and", 7500, 9999999999L);
      {
      HObject ExpTmpOutVar_0;
      // Keeps only pieces at least a tenth of the image height tall. For a height of 1000 that
      // means 100 rows or more.
      HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "height", "and", 0.1 * hv_Height, 9999999999L);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      ho_RegionDifference1.Dispose();
      HOperatorSet.Difference(ho_Image, ho_RegionOpening, out ho_RegionDifference1);
      ho_RegionClosing1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionClosing1, 1, 31);

      //计算左线角点坐标
      ho_RegionUnion.Dispose();
      // The top and bottom lines together serve as the target for both side lines.
      HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionUnion);
      ho_RegionDilation.Dispose();
      // A 3x1 dilation widens the left line by a column on each side. This lets it overlap the
      // horizontal lines where they cross, even if they miss by one column.
      HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionDilation, 3, 1);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionUnion, out ho_RegionIntersection);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions1);
      ho_SortedRegions.Dispose();
      // Sorting by the row of each first point puts the upper crossing at index 0 and the lower
      // one at index 1.
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions, "first_point", "true", "row");
      hv_Area.Dispose(); hv_RowL.Dispose(); hv_ColumnL.Dispose();
      // The centroid of each crossing blob becomes a corner estimate.
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_RowL, out hv_ColumnL);
      //
      //计算右线角点坐标
      ho_RegionDilation.Dispose();
      HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionDilation, 3, 1);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionUnion, out ho_RegionIntersection);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions1);
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions, "first_point", "true", "row");
      hv_Area.Dispose(); hv_RowR.Dispose(); hv_ColumnR.Dispose();
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_RowR, out hv_ColumnR);
      //
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionUnion1);
      {
      HObject ExpTmpOutVar_0;
      // Now ho_RegionUnion holds all four lines.
      HOperatorSet.Union2(ho_RegionUnion, ho_RegionUnion1, out ExpTmpOutVar_0);
      ho_RegionUnion.Dispose();
      ho_RegionUnion = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Clips the lines to the image domain before filling.
      HOperatorSet.Intersection(ho_RegionUnion, ho_Image, out ExpTmpOutVar_0);
      ho_RegionUnion.Dispose();
      ho_RegionUnion = ExpTmpOutVar_0;
      }
      ho_RegionFillUp.Dispose();
      // Fills the area enclosed by the four lines, which gives the raw cell.
      HOperatorSet.FillUp(ho_RegionUnion, out ho_RegionFillUp);
      ho_RegionOpening8.Dispose();
      // A 5x5 opening removes thin spurs and line ends that stick out beyond the filled cell. The
      // result is the cell body used by everything below.
      HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening8, 5, 5);

      //
      hv_RowCorner.Dispose();
      // Corners stay empty unless both side lines produced crossings.
      hv_RowCorner = new HTuple();
      hv_ColCorner.Dispose();
      hv_ColCorner = new HTuple();
      //检查角点是否存在
      if ((int)((new HTuple((new HTuple(hv_RowL.TupleLength())).TupleGreater(1))).TupleAnd(
          new HTuple((new HTuple(hv_RowR.TupleLength())).TupleGreater(1)))) != 0)
      {
        //按顺序记录左上；右上；左下；右下；四个角点；
        hv_RowCorner.Dispose();
        // This runs only with at least two crossings per side. Any crossings beyond the first two
        // are ignored, so the tuple then holds exactly four corners.
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_RowCorner = new HTuple();
          hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowL.TupleSelect(0));
          hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowR.TupleSelect(0));
          hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowL.TupleSelect(1));
          hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowR.TupleSelect(1));
        }
        hv_ColCorner.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_ColCorner = new HTuple();
          hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColumnL.TupleSelect(0));
          hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColumnR.TupleSelect(0));
          hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColumnL.TupleSelect(1));
          hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColumnR.TupleSelect(1));
        }

      }
      //
      if ((int)(new HTuple((new HTuple(hv_RowCorner.TupleLength())).TupleGreater(3))) != 0)
      {
        // The length check above passes exactly when four corners were recorded. A diameter below
        // 1 means no usable value was given, so it is estimated from the cell rim.
        if ((int)(new HTuple(hv_MeanDiameter.TupleLess(1))) != 0)
        {
          ho_RegionErosion.Dispose();
          // Eroding by 5 columns and subtracting leaves a rim about 2 pixels wide along the left
          // and right edges of the cell.
          HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_RegionErosion, 5, 1);
          ho_RegionDifference2.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_RegionErosion, out ho_RegionDifference2);
          ho_RegionOpening1.Dispose();
          // A 1x7 opening keeps only rim pieces that run at least 7 rows vertically.
          HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening1, 1, 7);
          ho_RegionDilation1.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionDifference1, out ho_RegionDilation1, 7, 1);
          ho_RegionDifference3.Dispose();
          // Removes rim pieces within about 3 columns of the non-bright area. Only rim lying
          // inside the bright bands remains.
          HOperatorSet.Difference(ho_RegionOpening1, ho_RegionDilation1, out ho_RegionDifference3);
          ho_ConnectedRegions2.Dispose();
          HOperatorSet.Connection(ho_RegionDifference3, out ho_ConnectedRegions2);
          hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); hv_Diameter.Dispose();
          // Measures the largest extent of each remaining rim piece.
          HOperatorSet.DiameterRegion(ho_ConnectedRegions2, out hv_Row1, out hv_Column1, out hv_Row2, out hv_Column2, out hv_Diameter);
          // At least three pieces are needed so that a value remains after the smallest and
          // largest are dropped.
          if ((int)(new HTuple((new HTuple(hv_Diameter.TupleLength())).TupleGreater(2))) != 0)
          {
            hv_SortedDiameter.Dispose();
            HOperatorSet.TupleSort(hv_Diameter, out hv_SortedDiameter);
            // With more than three pieces, only diameters above 10 are kept, provided at least
            // three exist.
            // Since the tuple is sorted, the kept values form its upper end.
            if ((int)(new HTuple((new HTuple(hv_SortedDiameter.TupleLength())).TupleGreater(3))) != 0)
            {
              hv_Greater.Dispose();
              HOperatorSet.TupleGreaterElem(hv_SortedDiameter, 10, out hv_Greater);
              hv_Index.Dispose();
              HOperatorSet.TupleFind(hv_Greater, 1, out hv_Index);
              if ((int)((new HTuple(hv_Index.TupleGreater(-1))).TupleAnd(
                  new HTuple((new HTuple(hv_Index.TupleLength())).TupleGreater(2)))) != 0)
              {
                {
                HTuple ExpTmpOutVar_0;
                HOperatorSet.TupleSelect(hv_SortedDiameter, hv_Index, out ExpTmpOutVar_0);
                hv_SortedDiameter.Dispose();
                hv_SortedDiameter = ExpTmpOutVar_0;
                }
              }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Diameters.Dispose();
            // Drops the first and last sorted values before taking the mean. For example,
            // [4,12,15,16,40] filters to [12,15,16,40], trims to [15,16] and gives a mean of 15.5.
            HOperatorSet.TupleRemove(hv_SortedDiameter, (new HTuple(0)).TupleConcat(
                new HTuple(hv_SortedDiameter.TupleLength()) - 1), out hv_Diameters);
            }
            hv_MeanDiameter.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MeanDiameter = hv_Diameters.TupleMean();
            }
            hv_o_MeanDiameter.Dispose();
            // The estimate is what gets reported, and it also drives the choice at the next
            // branch.
            hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
          }
          else
          {
            hv_o_MeanDiameter.Dispose();
            // With fewer than three pieces, the passed value below 1 is kept and reported
            // unchanged.
            hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
          }
        }
        else
        {
          hv_o_MeanDiameter.Dispose();
          hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
        }
        //
        if ((int)(new HTuple(hv_MeanDiameter.TupleGreater(70))) != 0)
        {
          // Diameters above 70 use CalBigCornerLine, which also replaces the zeroed SlideLength.
          // Smaller diameters take the angle-based branch.
          ho_CornerRegion.Dispose();
          hv_SlideLength.Dispose();
          CalBigCornerLine(ho_RegionOpening8, ho_RegionDifference1, ho_o_LineL, ho_o_LineU, 
              ho_o_LineR, ho_o_LineD, out ho_CornerRegion, hv_MeanDiameter, 
              hv_RowCorner, hv_ColCorner, out hv_SlideLength);
          ho_StdCellRegion.Dispose();
          // The cell minus the corner cutouts.
          HOperatorSet.Difference(ho_RegionOpening8, ho_CornerRegion, out ho_StdCellRegion);
        }
        else
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_ID.Dispose();
          // Angle of the left side, from top-left to bottom-left, stored in the reused hv_ID. The
          // right side uses corners 1 and 3.
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0), 
              hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_ID);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_AngleR.Dispose();
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1), 
              hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_AngleR);
          }
          hv_AngleS.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // How far each side deviates from vertical. A side going straight down has an angle of
          // ±π/2 and gives 0; a tilt of 0.03 rad gives 0.03.
          hv_AngleS = (((hv_ID.TupleConcat(hv_AngleR)).TupleAbs()) - (new HTuple(90).TupleRad())).TupleAbs()
              ;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Set.Dispose();
          // Finds where the smallest deviation occurs. On a tie, only the first index is used
          // below.
          HOperatorSet.TupleFind(hv_AngleS, hv_AngleS.TupleMin(), out hv_Set);
          }
          hv_AngleOne.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // The straighter side's deviation is shifted by ±45°. For a deviation of 0.02 this gives
          // AngleOne ≈ 0.805 and AngleOther ≈ -0.765 rad.
          hv_AngleOne = (hv_AngleS.TupleSelect(hv_Set.TupleSelect(0))) + (new HTuple(45).TupleRad())
              ;
          }
          hv_AngleOther.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_AngleOther = (hv_AngleS.TupleSelect(hv_Set.TupleSelect(0))) - (new HTuple(45).TupleRad())
              ;
          }
          hv_Angle.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Angle = new HTuple();
            // One angle per corner, in the order top-left, top-right, bottom-left, bottom-right:
            // One, Other, Other, One. Corners on the same diagonal share an angle.
            hv_Angle = hv_Angle.TupleConcat((((hv_AngleOne.TupleConcat(hv_AngleOther))).TupleConcat(
                hv_AngleOther))
                .TupleConcat(hv_AngleOne));
          }
          hv_SignIndex.Dispose();
          hv_SignIndex = new HTuple();
          // Alternating signs that match the corner order above, passed with the angles to
          // CalSmallCornerLine.
          hv_SignIndex[0] = 1;
          hv_SignIndex[1] = -1;
          hv_SignIndex[2] = 1;
          hv_SignIndex[3] = -1;
          ho_CornerRegion.Dispose();
          // Builds the corner cutouts from the cell body, the image, the diameter, the corners,
          // the angles and the signs.
          CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_CornerRegion, 
              hv_MeanDiameter, hv_RowCorner, hv_ColCorner, hv_Angle, hv_SignIndex);
          ho_RegionDifference4.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_CornerRegion, out ho_RegionDifference4);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionDifference4, out ExpTmpOutVar_0);
          ho_RegionDifference4.Dispose();
          ho_RegionDifference4 = ExpTmpOutVar_0;
          }
          ho_StdCellRegion.Dispose();
          // "max_area" keeps only the largest piece left after the corner cutouts, so corner
          // fragments are dropped.
          HOperatorSet.SelectShapeStd(ho_RegionDifference4, out ho_StdCellRegion, "max_area", 
              70);
        }
      }
      else
      {
        //认为是异常格子
        ho_ImageZoomed.Dispose();
        // Two 0.5 zooms make the image quarter size. The later steps work on a sixteenth of the
        // pixels.
        HOperatorSet.ZoomImageFactor(ho_Image, out ho_ImageZoomed, 0.5, 0.5,
            "constant");
        ho_ImageZoomed1.Dispose();
        HOperatorSet.ZoomImageFactor(ho_ImageZoomed, out ho_ImageZoomed1, 0.5, 0.5, "constant");
        ho_ImageOpening.Dispose();
        // A gray opening with an 11x11 window removes bright detail narrower than 11 pixels at
        // this scale, which is about 44 pixels at full size.
        HOperatorSet.GrayOpeningRect(ho_ImageZoomed1, out ho_ImageOpening, 11, 11);
        ho_ImageSub.Dispose();
        // This computes (image minus opening) plus 128. The opening never exceeds the image, so
        // the result is at least 128 and grows with the local brightening.
        HOperatorSet.SubImage(ho_ImageZoomed1, ho_ImageOpening, out ho_ImageSub, 
            1, 128);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Region.Dispose();
          // A threshold of 158 keeps pixels at least 30 gray levels brighter than the opened
          // background.
          HOperatorSet.Threshold(ho_ImageSub, out ho_Region, 158, 255);
        }
        ho_RegionClosing2.Dispose();
        // A 31x31 closing followed by a 41x41 opening joins nearby spots and then drops blobs
        // narrower than 41 quarter-scale pixels, about 164 full-size pixels.
        HOperatorSet.ClosingRectangle1(ho_Region, out ho_RegionClosing2, 31, 31);
        ho_RegionOpening2.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_RegionOpening2, 41, 41);
        ho_ConnectedRegions3.Dispose();
        HOperatorSet.Connection(ho_RegionOpening2, out ho_ConnectedRegions3);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_BadCellRegion.Dispose();
          // The area limits use the full-size height and width, divided by 16 for the
          // quarter-scale image. Example: 2000x1600 gives a minimum of 2000 pixels out of 500x400.
          HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_BadCellRegion, "area", "and", 0.1 * hv_Height * 0.1 * hv_Width / 16, 
              hv_Height * hv_Width / 16);
        }
        {
        HObject ExpTmpOutVar_0;
        // Zooming by 4 returns the regions to full-size coordinates, matching the other outputs.
        HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4);
        ho_BadCellRegion.Dispose();
        ho_BadCellRegion = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_Row5.Dispose(); hv_Column5.Dispose();
        // AreaCenter supplies the area that decides the status below.
        HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_Area1, out hv_Row5, out hv_Column5);
        //
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_CellStatus.Dispose();
          // Status 1 means a bad cell region was found.
          hv_CellStatus = 1;
        }
        else
        {
          hv_CellStatus.Dispose();
          // Status 3 means nothing large enough was found.
          hv_CellStatus = 3;
        }
        //                    
        hv_o_MeanDiameter.Dispose();
        // This branch reports the diameter it received unchanged.
        hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
      }
      ho_RegionDifference5.Dispose();
      // Everything outside the cell region. When the cell region is empty, this is the whole image
      // domain.
      HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionDifference5);
      ho_RegionUnion2.Dispose();
      HOperatorSet.Union2(ho_RegionDifference5, ho_RegionClosing, out ho_RegionUnion2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionOpening3.Dispose();
      // An 11x5 opening splits off thin links before the pieces are measured.
      HOperatorSet.OpeningRectangle1(ho_RegionUnion2, out ho_RegionOpening3, 11, 5);
      }
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.Connection(ho_RegionOpening3, out ho_ConnectedRegions4);
      ho_SelectedRegions.Dispose();
      // Only pieces of 100000 pixels or more count.
      HOperatorSet.SelectShape(ho_ConnectedRegions4, out ho_SelectedRegions, "area", "and", 100000, 999999999);
      ho_RegionDifference6.Dispose();
      // Removing the outside area keeps just the parts of those large pieces that lie inside the
      // cell.
      HOperatorSet.Difference(ho_SelectedRegions, ho_RegionDifference5, out ho_RegionDifference6);
      ho_RegionOpening4.Dispose();
      // The parts that survive an 11x11 opening act as seeds.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference6, out ho_RegionOpening4, 11, 11);
      ho_RegionDilation2.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening4, out ho_RegionDilation2, 41, 41);
      ho_RegionCellBreak.Dispose();
      // Dilating the seeds by 41 and intersecting keeps inside-cell parts within about 20 pixels
      // of a seed.
      HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionDifference6, out ho_RegionCellBreak);
      ho_Region1.Dispose();
      // Only pixels at 240 or above count as a break.
      HOperatorSet.Threshold(ho_Image, out ho_Region1, 240, 255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionCellBreak, ho_Region1, out ExpTmpOutVar_0);
      ho_RegionCellBreak.Dispose();
      ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
      ho_RegionCellBreak.Dispose();
      ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      ho_RegionUnion3.Dispose();
      // The candidates are joined to the outside area again so their size is measured together
      // with it.
      HOperatorSet.Union2(ho_RegionCellBreak, ho_RegionDifference5, out ho_RegionUnion3);
      ho_ConnectedRegions5.Dispose();
      HOperatorSet.Connection(ho_RegionUnion3, out ho_ConnectedRegions5);
      ho_SelectedRegions1.Dispose();
      // Only pieces of 15000 pixels or more are kept, counting both the candidate and the outside
      // area.
      HOperatorSet.SelectShape(ho_ConnectedRegions5, out ho_SelectedRegions1, "area", "and", 15000, 99999999999L);
      ho_RegionDifference.Dispose();
      // The outside area is removed again, leaving the break pixels inside the cell, which are
      // then merged into one region.
      HOperatorSet.Difference(ho_SelectedRegions1, ho_RegionDifference5, out ho_RegionDifference);
      ho_RegionCellBreak.Dispose();
      HOperatorSet.Union1(ho_RegionDifference, out ho_RegionCellBreak);
      {
      HObject ExpTmpOutVar_0;
      // A final 7x7 opening removes break fragments that are too small.
      HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
      ho_RegionCellBreak.Dispose();
      ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // One point per corner. If no corners were found, this region and RegionRemove are both
      // empty.
      HOperatorSet.GenRegionPoints(out ho_RegionOpening, hv_RowCorner, hv_ColCorner);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDilation3.Dispose();
        // The square side is 2·max(diameter+100, 101). A diameter of 40 gives 280; a diameter of
        // -50 gives 2·101 = 202.
        HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionDilation3, (2 * (hv_o_MeanDiameter + 
            100).TupleMax2(
            101)), (2 * (hv_o_MeanDiameter + 100).TupleMax2(101)));
      }
      ho_RegionRemove.Dispose();
      // The removal zones are the corner squares minus the cell.
      HOperatorSet.Difference(ho_RegionDilation3, ho_StdCellRegion, out ho_RegionRemove);

      // Only locals are disposed here. The out objects and tuples stay alive for the caller.
      ho_Rectangle.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionUnion1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_CornerRegion.Dispose();
      ho_RegionDifference4.Dispose();
      ho_ImageZoomed.Dispose();
      ho_ImageZoomed1.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_Region.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDifference6.Dispose();
      ho_RegionOpening4.Dispose();
      ho_RegionDilation2.Dispose();
      ho_Region1.Dispose();
      ho_RegionUnion3.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionDilation3.Dispose();

      hv_MeanDiameter.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_CellThreshold.Dispose();
      hv_Offset.Dispose();
      hv_Step.Dispose();
      hv_Direction.Dispose();
      hv_Shift.Dispose();
      hv_Method.Dispose();
      hv_ID.Dispose();
      hv_WhiteThreshold.Dispose();
      hv_GrayMin.Dispose();
      hv_Area.Dispose();
      hv_RowL.Dispose();
      hv_ColumnL.Dispose();
      hv_RowR.Dispose();
      hv_ColumnR.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Diameter.Dispose();
      hv_SortedDiameter.Dispose();
      hv_Greater.Dispose();
      hv_Index.Dispose();
      hv_Diameters.Dispose();
      hv_AngleR.Dispose();
      hv_AngleS.Dispose();
      hv_Set.Dispose();
      hv_AngleOne.Dispose();
      hv_AngleOther.Dispose();
      hv_Angle.Dispose();
      hv_SignIndex.Dispose();
      hv_Area1.Dispose();
      hv_Row5.Dispose();
      hv_Column5.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Same cleanup as on success, then the exception is rethrown. Outputs already written are
      // not disposed.
      ho_Rectangle.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionUnion1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_CornerRegion.Dispose();
      ho_RegionDifference4.Dispose();
      ho_ImageZoomed.Dispose();
      ho_ImageZoomed1.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_Region.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDifference6.Dispose();
      ho_RegionOpening4.Dispose();
      ho_RegionDilation2.Dispose();
      ho_Region1.Dispose();
      ho_RegionUnion3.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionDilation3.Dispose();

      hv_MeanDiameter.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_CellThreshold.Dispose();
      hv_Offset.Dispose();
      hv_Step.Dispose();
      hv_Direction.Dispose();
      hv_Shift.Dispose();
      hv_Method.Dispose();
      hv_ID.Dispose();
      hv_WhiteThreshold.Dispose();
      hv_GrayMin.Dispose();
      hv_Area.Dispose();
      hv_RowL.Dispose();
      hv_ColumnL.Dispose();
      hv_RowR.Dispose();
      hv_ColumnR.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Diameter.Dispose();
      hv_SortedDiameter.Dispose();
      hv_Greater.Dispose();
      hv_Index.Dispose();
      hv_Diameters.Dispose();
      hv_AngleR.Dispose();
      hv_AngleS.Dispose();
      hv_Set.Dispose();
      hv_AngleOne.Dispose();
      hv_AngleOther.Dispose();
      hv_Angle.Dispose();
      hv_SignIndex.Dispose();
      hv_Area1.Dispose();
      hv_Row5.Dispose();
      hv_Column5.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
