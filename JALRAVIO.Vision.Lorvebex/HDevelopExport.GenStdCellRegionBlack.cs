/*
 * Finds a cell region in an image from four border lines, cuts its corners away and marks break
 * areas inside it. FourLine traces a left, right, top and bottom line in C-shaped bands of the
 * color image. The points where the side lines meet the top and bottom lines give four corners,
 * and the four lines filled together give the cell mask. With four corners, a diameter (given or
 * estimated from edge-strip lengths) picks CalBigCornerLine or CalSmallCornerLine to cut the
 * corners. With fewer corners, a quarter-scale top-hat looks for bright holes instead. Both paths
 * end by building RegionCellBreak from colored, bright parts inside the cell.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ho_Image is used both as a gray image and, through its domain, as a region in Intersection and
  /// Difference. Every out object is first set to an empty object, so paths that never assign it
  /// still return a valid object.
  /// </summary>
  public void GenStdCellRegionBlack(
      HObject ho_ImageColor, HObject ho_Image, out HObject ho_StdCellRegion,
      out HObject ho_BadCellRegion, out HObject ho_RegionCellBreak, out HObject ho_RegionRemove,
      out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD,
      out HObject ho_RegionOpening8, HTuple hv_MeanDiameterD, HTuple hv_BackColor,
      HTuple hv_QiaoQu, out HTuple hv_CellStatus, out HTuple hv_SlideLength, out HTuple hv_RowCorner,
      out HTuple hv_ColCorner, out HTuple hv_o_MeanDiameter)
  {



    // Local iconic variables

    HObject ho_ImageScaled, ho_ImageReduced, ho_RegionDifference;
    HObject ho_RegionUnion, ho_RegionImage, ho_RegionDilation, ho_RegionIntersection;
    HObject ho_ConnectedRegions1, ho_SortedRegions, ho_RegionUnion2;
    HObject ho_RegionFillUp, ho_ImageRed, ho_ImageBlue;
    HObject ho_ImageSub, ho_RegionThreshold, ho_RegionIntersection1;
    HObject ho_RegionClosing, ho_RegionOpening, ho_RegionClosing1;
    HObject ho_RegionErosion=null, ho_RegionDifference2=null, ho_RegionOpening9=null;
    HObject ho_RegionDilation1=null, ho_RegionDifference3=null, ho_ConnectedRegions=null;
    HObject ho_ConnectedRegionsa=null, ho_ImageZoom1=null, ho_ImageZoom2=null;
    HObject ho_ImageOpening=null, ho_ImageSub1=null, ho_Region1=null;
    HObject ho_RegionClosing2=null, ho_RegionOpening11=null, ho_ConnectedRegions2=null;
    HObject ho_RegionDifference1, ho_RegionUnion3, ho_RegionOpening10;
    HObject ho_RegionConnect, ho_SelectedRegions, ho_RegionDifference4;
    HObject ho_RegionOpening12, ho_RegionDilation2, ho_ImageThreshold;

    // Local control variables

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple(), hv_Parameter = new HTuple();
    HTuple hv_BorderWidth = new HTuple(), hv_Length = new HTuple(), hv_Segmentation = new HTuple();
    HTuple hv_BreakWidth = new HTuple(), hv_GenParamName = new HTuple(), hv_GenParamValue = new HTuple();
    HTuple hv_MeanDiameter = new HTuple(), hv_MeanDiameterMin = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row11 = new HTuple(), hv_Column11 = new HTuple(), hv_Row2 = new HTuple();
    HTuple hv_Column2 = new HTuple(), hv_Length2 = new HTuple(), hv_Sort = new HTuple();
    HTuple hv_Greater = new HTuple(), hv_Index = new HTuple(), hv_RemoveHead = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Angle = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_AngleAdd = new HTuple(), hv_AngleSub = new HTuple(), hv_Indices2 = new HTuple();
    HTuple hv_LabgleSub = new HTuple(), hv_Area = new HTuple(), hv_RowWell = new HTuple();
    HTuple hv_ColWell = new HTuple();
    // The diameter is kept in its own tuple because the estimation step replaces it and the tuple
    // is disposed at the end. A value below 1 asks for an estimate; any other value is used as
    // given.
    HTuple hv_MeanDiameterD_COPY_INP_TMP = new HTuple(hv_MeanDiameterD);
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
    HOperatorSet.GenEmptyObj(out ho_ImageScaled);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionImage);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_ImageRed);
    HOperatorSet.GenEmptyObj(out ho_ImageBlue);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening9);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegionsa);
    HOperatorSet.GenEmptyObj(out ho_ImageZoom1);
    HOperatorSet.GenEmptyObj(out ho_ImageZoom2);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageSub1);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening11);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening10);
    HOperatorSet.GenEmptyObj(out ho_RegionConnect);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening12);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
    hv_CellStatus = new HTuple();
    hv_SlideLength = new HTuple();
    hv_RowCorner = new HTuple();
    hv_ColCorner = new HTuple();
    hv_o_MeanDiameter = new HTuple();
    try
    {
      hv_Width.Dispose(); hv_Height.Dispose();
      // The band geometry uses the size of the color image. The size of ho_Image is read again
      // later for the corner and hole steps.
      HOperatorSet.GetImageSize(ho_ImageColor, out hv_Width, out hv_Height);
      ho_ImageScaled.Dispose();
      HOperatorSet.ScaleImage(ho_ImageColor, out ho_ImageScaled, 10.01, 0);

      ho_ImageReduced.Dispose();
      // For the left line the search area is a vertical band over the leftmost 30% of columns and
      // rows 10%–90%, with rows 25%–75% cut out. This leaves one piece above the middle and one
      // below it. Example: Height 1000 and Width 2000 give rows 100–900 and columns 0–600, minus
      // rows 250–750.
      HOperatorSet.GenRectangle1(out ho_ImageReduced, 0.25 * hv_Height, 0, 0.75 * hv_Height,
        0.3 * hv_Width);
      ho_RegionDifference.Dispose();
      HOperatorSet.GenRectangle1(out ho_RegionDifference, 0.1 * hv_Height, 0, 0.9 * hv_Height,
        0.3 * hv_Width);
      ho_RegionUnion.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_ImageReduced, out ho_RegionUnion);
      //Lines
      hv_Parameter.Dispose();
      // Left and top share BorderWidth -36, Length 11 and BreakWidth 5. Right and bottom use the
      // same magnitudes with flipped signs, and "x" or "y" sets the segmentation axis for each
      // pair.
      hv_Parameter = 70;
      hv_BorderWidth.Dispose();
      hv_BorderWidth = -36;
      hv_Length.Dispose();
      hv_Length = 11;
      hv_Segmentation.Dispose();
      hv_Segmentation = "x";
      hv_BreakWidth.Dispose();
      hv_BreakWidth = 5;
      hv_GenParamName.Dispose();
      hv_GenParamName = "M";

      ho_o_LineL.Dispose();
      hv_GenParamValue.Dispose();
      // FourLine gets Height as its span for the left and right lines and Width for the top and
      // bottom lines. Each call overwrites GenParamValue, which is later reused to hold an angle.
      FourLine(ho_RegionUnion, ho_ImageColor, out ho_o_LineL, hv_Height, hv_Parameter,
        hv_BorderWidth, hv_Length, hv_Segmentation, hv_BreakWidth, hv_GenParamName, hv_QiaoQu,
        out hv_GenParamValue);
      ho_ImageReduced.Dispose();
      // The right band mirrors the left one: columns 65%–100% of Width, with the same row split.
      HOperatorSet.GenRectangle1(out ho_ImageReduced, 0.25 * hv_Height, 0.65 * hv_Width,
        0.75 * hv_Height, hv_Width);
      ho_RegionDifference.Dispose();
      HOperatorSet.GenRectangle1(out ho_RegionDifference, 0.1 * hv_Height, 0.65 * hv_Width,
        0.9 * hv_Height, hv_Width);
      ho_RegionUnion.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_ImageReduced, out ho_RegionUnion);
      hv_Parameter.Dispose();
      hv_Parameter = 70;
      hv_BorderWidth.Dispose();
      hv_BorderWidth = 36;
      hv_Length.Dispose();
      hv_Length = -11;
      hv_Segmentation.Dispose();
      hv_Segmentation = "x";
      hv_BreakWidth.Dispose();
      hv_BreakWidth = -5;
      hv_GenParamName.Dispose();
      hv_GenParamName = "M";

      ho_o_LineR.Dispose();
      hv_GenParamValue.Dispose();
      FourLine(ho_RegionUnion, ho_ImageColor, out ho_o_LineR, hv_Height, hv_Parameter,
        hv_BorderWidth, hv_Length, hv_Segmentation, hv_BreakWidth, hv_GenParamName, hv_QiaoQu,
        out hv_GenParamValue);
      ho_ImageReduced.Dispose();
      // The top band spans rows 0–30% and columns 10%–90%, minus the middle columns 35%–65%.
      HOperatorSet.GenRectangle1(out ho_ImageReduced, 0 * hv_Height, 0.35 * hv_Width, 0.3 * hv_Height,
        0.65 * hv_Width);
      ho_RegionDifference.Dispose();
      HOperatorSet.GenRectangle1(out ho_RegionDifference, 0 * hv_Height, 0.1 * hv_Width, 0.3 * hv_Height,
        0.9 * hv_Width);
      ho_RegionUnion.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_ImageReduced, out ho_RegionUnion);
      hv_Parameter.Dispose();
      hv_Parameter = 70;
      hv_BorderWidth.Dispose();
      hv_BorderWidth = -36;
      hv_Length.Dispose();
      hv_Length = 11;
      hv_Segmentation.Dispose();
      hv_Segmentation = "y";
      hv_BreakWidth.Dispose();
      hv_BreakWidth = 5;
      hv_GenParamName.Dispose();
      hv_GenParamName = "M";

      ho_o_LineU.Dispose();
      hv_GenParamValue.Dispose();
      FourLine(ho_RegionUnion, ho_ImageColor, out ho_o_LineU, hv_Width, hv_Parameter,
        hv_BorderWidth, hv_Length, hv_Segmentation, hv_BreakWidth, hv_GenParamName,
        hv_QiaoQu, out hv_GenParamValue);
      ho_ImageReduced.Dispose();
      // The bottom band covers rows 70%–100%, with the same column split as the top band.
      HOperatorSet.GenRectangle1(out ho_ImageReduced, 0.7 * hv_Height, 0.35 * hv_Width,
        1 * hv_Height, 0.65 * hv_Width);
      ho_RegionDifference.Dispose();
      HOperatorSet.GenRectangle1(out ho_RegionDifference, 0.7 * hv_Height, 0.1 * hv_Width,
        1 * hv_Height, 0.9 * hv_Width);
      ho_RegionUnion.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_ImageReduced, out ho_RegionUnion);
      hv_Parameter.Dispose();
      hv_Parameter = 70;
      hv_BorderWidth.Dispose();
      hv_BorderWidth = 36;
      hv_Length.Dispose();
      hv_Length = -11;
      hv_Segmentation.Dispose();
      hv_Segmentation = "y";
      hv_BreakWidth.Dispose();
      hv_BreakWidth = -5;
      hv_GenParamName.Dispose();
      hv_GenParamName = "M";

      ho_o_LineD.Dispose();
      hv_GenParamValue.Dispose();
      FourLine(ho_RegionUnion, ho_ImageColor, out ho_o_LineD, hv_Width, hv_Parameter,
        hv_BorderWidth, hv_Length, hv_Segmentation, hv_BreakWidth, hv_GenParamName,
        hv_QiaoQu, out hv_GenParamValue);
      //其他检测相关
      if ((int)(hv_BackColor.TupleEqual("StrongWhite")) != 0)
      {
        hv_MeanDiameter.Dispose();
        hv_MeanDiameter = 250;
        hv_MeanDiameterMin.Dispose();
        hv_MeanDiameterMin = 85;
      }
      else if ((int)(hv_BackColor.TupleEqual("NormalWhite")) != 0)
      {
        hv_MeanDiameter.Dispose();
        hv_MeanDiameter = 200;
        hv_MeanDiameterMin.Dispose();
        hv_MeanDiameterMin = 85;
      }
      else if ((int)(hv_BackColor.TupleEqual("WeakWhite")) != 0)
      {
        hv_MeanDiameter.Dispose();
        hv_MeanDiameter = 150;
        hv_MeanDiameterMin.Dispose();
        hv_MeanDiameterMin = 39;
      }
      hv_CellStatus.Dispose();
      // Defaults are status 0 and four zero slide lengths. They hold unless a later branch
      // replaces them.
      hv_CellStatus = 0;
      hv_SlideLength.Dispose();
      hv_SlideLength = new HTuple();
      hv_SlideLength[0] = 0;
      hv_SlideLength[1] = 0;
      hv_SlideLength[2] = 0;
      hv_SlideLength[3] = 0;
      ho_StdCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
      ho_BadCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
      //
      hv_Width.Dispose(); hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      //
      ho_RegionImage.Dispose();
      // The top and bottom lines together form the set that each side line is tested against to
      // find corners.
      HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionImage);
      ho_RegionDilation.Dispose();
      // Widening the left line by one column on each side (3x1) lets it overlap the top and bottom
      // lines even where the thin lines only touch.
      HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionDilation, 3, 1);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionImage, out ho_RegionIntersection);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions1);
      ho_SortedRegions.Dispose();
      // Sorting by the row of each piece's first point puts the upper (top-left) meeting point at
      // index 0 and the lower (bottom-left) one at index 1. AreaCenter then gives their centroids.
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions, "first_point",
        "true", "row");
      hv_Row.Dispose(); hv_Column.Dispose(); hv_Area1.Dispose();
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area1, out hv_Row, out hv_Column);
      ho_RegionDilation.Dispose();
      HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionDilation, 3, 1);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionImage, out ho_RegionIntersection);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions1);
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions, "first_point",
        "true", "row");
      hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
      // Same test for the right line, so index 0 of Row1/Column1 is top-right and index 1 is
      // bottom-right.
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area1, out hv_Row1, out hv_Column1);
      ho_RegionUnion2.Dispose();
      HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionUnion2);
      {
        HObject ExpTmpOutVar_0;
        // The result goes to a temporary first because the input must stay alive while the
        // operator runs; only then is the old object disposed and replaced.
        HOperatorSet.Union2(ho_RegionImage, ho_RegionUnion2, out ExpTmpOutVar_0);
        ho_RegionImage.Dispose();
        ho_RegionImage = ExpTmpOutVar_0;
      }
      //
      {
        HObject ExpTmpOutVar_0;
        // Clipping the merged lines to the domain of ho_Image keeps the mask inside the image that
        // the later steps work on.
        HOperatorSet.Intersection(ho_RegionImage, ho_Image, out ExpTmpOutVar_0);
        ho_RegionImage.Dispose();
        ho_RegionImage = ExpTmpOutVar_0;
      }
      ho_RegionFillUp.Dispose();
      // FillUp adds the interior enclosed by the lines, and the 5x5 opening removes line stubs
      // thinner than 5 pixels. The result, RegionOpening8, is the cell mask used from here on.
      HOperatorSet.FillUp(ho_RegionImage, out ho_RegionFillUp);
      ho_RegionOpening8.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening8, 5, 5);
      ho_ImageRed.Dispose();
      // RankN orders the channel values of each pixel. On a three-channel image, rank 3 is the
      // per-pixel highest value and rank 1 the lowest, regardless of which channel holds it.
      HOperatorSet.RankN(ho_ImageColor, out ho_ImageRed, 3);
      ho_ImageBlue.Dispose();
      HOperatorSet.RankN(ho_ImageColor, out ho_ImageBlue, 1);
      ho_ImageSub.Dispose();
      // Their difference times 20 is large where channels disagree, that is, on colored pixels. On
      // byte images threshold 30 keeps pixels whose channel spread is at least 2: 2*20 = 40
      // passes, 1*20 = 20 does not.
      HOperatorSet.SubImage(ho_ImageRed, ho_ImageBlue, out ho_ImageSub, 20, 0);
      ho_RegionThreshold.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThreshold, 30, 255);
      ho_RegionIntersection1.Dispose();
      HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionOpening8, out ho_RegionIntersection1);
      ho_RegionClosing.Dispose();
      // The 11x1 closing and then opening join, then keep, horizontal runs at least 11 pixels
      // wide.
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection1, out ho_RegionClosing, 11,
        1);
      ho_RegionOpening.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 11, 1);
      ho_RegionClosing1.Dispose();
      // The 41x11 closing bridges gaps narrower than that rectangle. This gives RegionClosing1,
      // the colored structure inside the cell that masks the edge strips below.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing1, 41, 11);
      hv_RowCorner.Dispose();
      // The corner tuples stay empty unless both sides found at least two meeting points; empty
      // corners send the method to the no-corner branch.
      hv_RowCorner = new HTuple();
      hv_ColCorner.Dispose();
      hv_ColCorner = new HTuple();
      if ((int)((new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(1))).TupleAnd(
        new HTuple((new HTuple(hv_Row1.TupleLength())).TupleGreater(1)))) != 0)
      {
        hv_RowCorner.Dispose();
        hv_RowCorner = new HTuple();
        // The corner order is top-left, top-right, bottom-left, bottom-right. The angle and sign
        // tuples built for the small-corner path follow the same order.
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_Row.TupleSelect(0));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_Row1.TupleSelect(0));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_Row.TupleSelect(1));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_Row1.TupleSelect(1));
        hv_ColCorner.Dispose();
        hv_ColCorner = new HTuple();
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_Column.TupleSelect(0));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_Column1.TupleSelect(0));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_Column.TupleSelect(1));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_Column1.TupleSelect(1));
      }
      // Four corners mean a usable outline. Otherwise the else branch checks for holes, and
      // StdCellRegion stays empty.
      if ((int)(new HTuple(hv_RowCorner.TupleLength()).TupleGreater(3)) != 0)
      {
        if ((int)(new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleLess(1))) != 0)
        {
          ho_RegionErosion.Dispose();
          // Eroding with a 5x1 rectangle and subtracting leaves strips about two columns wide
          // along every left and right edge of the mask.
          HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_RegionErosion, 5, 1);
          ho_RegionDifference2.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_RegionErosion, out ho_RegionDifference2);
          ho_RegionOpening9.Dispose();
          // The 1x7 opening keeps only strip parts that run at least 7 rows vertically.
          HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening9, 1,
            7);
          ho_RegionDilation1.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionClosing1, out ho_RegionDilation1, 7, 1);
          ho_RegionDifference3.Dispose();
          // Strip parts within 3 columns of the colored structure are removed, so the strips are
          // cut into segments wherever that structure meets the edge. DiameterRegion then gives
          // each segment's length.
          HOperatorSet.Difference(ho_RegionOpening9, ho_RegionDilation1, out ho_RegionDifference3);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionDifference3, out ho_ConnectedRegions);
          hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          hv_Length2.Dispose();
          HOperatorSet.DiameterRegion(ho_ConnectedRegions, out hv_Row11, out hv_Column11,
            out hv_Row2, out hv_Column2, out hv_Length2);
          // With two or fewer segments no estimate is made. The diameter stays below 1 and
          // o_MeanDiameter stays an empty tuple, so the test below takes the small-corner path.
          if ((int)(new HTuple(hv_Length2.TupleLength()).TupleGreater(2)) != 0)
          {
            hv_Sort.Dispose();
            HOperatorSet.TupleSort(hv_Length2, out hv_Sort);
            if ((int)(new HTuple(hv_Sort.TupleLength()).TupleGreater(3)) != 0)
            {
              hv_Greater.Dispose();
              // Only lengths above 10 are kept when at least three exceed 10. Otherwise, including
              // when TupleFind yields -1, the whole sorted list stays as it is.
              HOperatorSet.TupleGreaterElem(hv_Sort, 10, out hv_Greater);
              hv_Index.Dispose();
              HOperatorSet.TupleFind(hv_Greater, 1, out hv_Index);
              if ((int)((hv_Index.TupleGreater(-1)).TupleAnd(new HTuple(hv_Index.TupleLength()).TupleGreater(2))) != 0)
              {
                HTuple ExpTmpOutVar_0;
                HOperatorSet.TupleSelect(hv_Sort, hv_Index, out ExpTmpOutVar_0);
                hv_Sort.Dispose();
                hv_Sort = ExpTmpOutVar_0;
              }
            }
            hv_RemoveHead.Dispose();
            // Dropping the first and last sorted lengths removes the shortest and longest before
            // averaging. Example: lengths 3, 12, 15, 20, 40 become Sort 12, 15, 20, 40 after the
            // filter, and the mean of 15 and 20 is 17.5. With exactly three lengths only the
            // middle one remains.
            HOperatorSet.TupleRemove(hv_Sort, new HTuple(0).TupleConcat(new HTuple(hv_Sort.TupleLength()) - 1),
              out hv_RemoveHead);
            hv_MeanDiameterD_COPY_INP_TMP.Dispose();
            hv_MeanDiameterD_COPY_INP_TMP = hv_RemoveHead.TupleMean();
            hv_o_MeanDiameter.Dispose();
            // A new tuple is returned because the local diameter tuple is disposed before the
            // method returns.
            hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
          }
        }
        else
        {
          hv_o_MeanDiameter.Dispose();
          // A given diameter of 1 or more is passed through unchanged.
          hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
        }

        //角度
        if ((int)(new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleGreater(60))) != 0)
        {
          ho_RegionRemove.Dispose(); hv_SlideLength.Dispose();
          CalBigCornerLine(ho_RegionOpening8, ho_RegionClosing1, ho_o_LineL, ho_o_LineU,
            ho_o_LineR, ho_o_LineD, out ho_RegionRemove, hv_MeanDiameterD_COPY_INP_TMP, hv_RowCorner,
            hv_ColCorner, out hv_SlideLength);
          ho_StdCellRegion.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_RegionRemove, out ho_StdCellRegion);
        }
        else
        {

          //小角矫正角度
          hv_GenParamValue.Dispose();
          // AngleLx gives each side's direction against the horizontal axis in radians: corners 0
          // to 2 form the left side, 1 to 3 the right side. GenParamValue and Distance only hold
          // these two angles.
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
            hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_GenParamValue);
          hv_Distance.Dispose();
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1),
            hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_Distance);
          hv_Angle.Dispose();
          // The absolute angle minus 90° gives each side's tilt away from vertical, and the
          // smaller tilt is used. Example: sides at 88° and 91° give tilts of 2° and 1°. The right
          // side's 1° then yields 46° and -44°, in radians. On a tie, the first index (the left
          // side) wins.
          hv_Angle = ((hv_GenParamValue.TupleConcat(hv_Distance)).TupleAbs() - new HTuple(90).TupleRad()).TupleAbs();
          hv_Indices.Dispose();
          HOperatorSet.TupleFind(hv_Angle, hv_Angle.TupleMin(), out hv_Indices);
          hv_AngleAdd.Dispose();
          hv_AngleAdd = hv_Angle.TupleSelect(hv_Indices.TupleSelect(0)) + new HTuple(45).TupleRad();
          hv_AngleSub.Dispose();
          hv_AngleSub = hv_Angle.TupleSelect(hv_Indices.TupleSelect(0)) - new HTuple(45).TupleRad();
          hv_Indices2.Dispose();
          hv_Indices2 = new HTuple();
          // The angles are listed per corner in corner order: top-left and bottom-right get
          // tilt+45°, top-right and bottom-left get tilt-45°. The signs 1, -1, 1, -1 in LabgleSub
          // go with them.
          hv_Indices2 = hv_Indices2.TupleConcat(hv_AngleAdd);
          hv_Indices2 = hv_Indices2.TupleConcat(hv_AngleSub);
          hv_Indices2 = hv_Indices2.TupleConcat(hv_AngleSub);
          hv_Indices2 = hv_Indices2.TupleConcat(hv_AngleAdd);
          hv_LabgleSub.Dispose();
          hv_LabgleSub = new HTuple();
          hv_LabgleSub[0] = 1;
          hv_LabgleSub[1] = -1;
          hv_LabgleSub[2] = 1;
          hv_LabgleSub[3] = -1;
          ho_RegionRemove.Dispose();
          CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_RegionRemove, hv_MeanDiameterD_COPY_INP_TMP,
            hv_RowCorner, hv_ColCorner, hv_Indices2, hv_LabgleSub);
          ho_ConnectedRegionsa.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_RegionRemove, out ho_ConnectedRegionsa);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_ConnectedRegionsa, out ExpTmpOutVar_0);
            ho_ConnectedRegionsa.Dispose();
            ho_ConnectedRegionsa = ExpTmpOutVar_0;
          }
          ho_StdCellRegion.Dispose();
          // After the corners are cut off, the remaining pieces are split apart and the largest
          // one by area becomes StdCellRegion.
          HOperatorSet.SelectShapeStd(ho_ConnectedRegionsa, out ho_StdCellRegion, "max_area",
            70);
        }
      }
      else
      {
        //无效
        ho_ImageZoom1.Dispose();
        // Two half-size zooms work at quarter scale, so the fixed filter sizes below act four
        // times larger in full-image pixels.
        HOperatorSet.ZoomImageFactor(ho_Image, out ho_ImageZoom1, 0.5, 0.5, "constant");
        ho_ImageZoom2.Dispose();
        HOperatorSet.ZoomImageFactor(ho_ImageZoom1, out ho_ImageZoom2, 0.5, 0.5, "constant");
        ho_ImageOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImageZoom2, out ho_ImageOpening, 11,
          11);
        ho_ImageSub1.Dispose();
        // Subtracting the 11x11 gray opening keeps structures brighter than their surroundings.
        // The offset 128 marks zero, so threshold 158 keeps pixels at least 30 gray levels
        // brighter than the opening.
        HOperatorSet.SubImage(ho_ImageZoom2, ho_ImageOpening, out ho_ImageSub1,
          1, 128);
        ho_Region1.Dispose();
        HOperatorSet.Threshold(ho_ImageSub1, out ho_Region1, 158, 255);
        ho_RegionClosing2.Dispose();
        HOperatorSet.ClosingRectangle1(ho_Region1, out ho_RegionClosing2, 31,
          31);
        ho_RegionOpening11.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_RegionOpening11, 41, 41);
        ho_ConnectedRegions2.Dispose();
        HOperatorSet.Connection(ho_RegionOpening11, out ho_ConnectedRegions2);
        ho_BadCellRegion.Dispose();
        // The area limits come from the full-size Height and Width of Image, divided by 16 for the
        // quarter scale. Example: 2000x2000 gives a minimum of 200*200/16 = 2500.
        HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_BadCellRegion, "area", "and",
          (0.1 * hv_Height) * (0.1 * hv_Width) / 16, hv_Height * hv_Width / 16);
        //
        //判断是否开孔
        {
          HObject ExpTmpOutVar_0;
          // ZoomRegion by 4 returns the found regions to full-image coordinates so they line up
          // with ho_Image.
          HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4);
          ho_BadCellRegion.Dispose();
          ho_BadCellRegion = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_RowWell.Dispose(); hv_ColWell.Dispose();
        HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_Area, out hv_RowWell,
          out hv_ColWell);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          //有空洞
          hv_CellStatus.Dispose();
          hv_CellStatus = 1;
        }
        else
        {
          //没有空洞
          hv_CellStatus.Dispose();
          hv_CellStatus = 3;
        }
        hv_o_MeanDiameter.Dispose();
        // This branch makes no estimate, so the input diameter is returned.
        hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
      }
      ho_RegionDifference1.Dispose();
      // This is everything in ho_Image outside the cell. When no corners were found, StdCellRegion
      // is empty and this is the whole domain.
      HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionDifference1);
      ho_RegionUnion3.Dispose();
      // Adding the colored-pixel mask and opening with 11x5 lets colored areas that touch the
      // outside merge with it into one component.
      HOperatorSet.Union2(ho_RegionDifference1, ho_RegionThreshold, out ho_RegionUnion3);
      ho_RegionOpening10.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionUnion3, out ho_RegionOpening10, 11, 5);
      ho_RegionConnect.Dispose();
      HOperatorSet.Connection(ho_RegionOpening10, out ho_RegionConnect);
      ho_SelectedRegions.Dispose();
      HOperatorSet.SelectShape(ho_RegionConnect, out ho_SelectedRegions, "area",
        "and", 100000, 999999999);
      ho_RegionDifference4.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions, ho_RegionDifference1, out ho_RegionDifference4);
      ho_RegionOpening12.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference4, out ho_RegionOpening12, 11,
        11);
      ho_RegionDilation2.Dispose();
      // The 11x11 opening keeps solid cores. Dilating them by 41x41 and intersecting with
      // RegionDifference4 keeps pixels within 20 pixels of a core and drops isolated thin parts.
      HOperatorSet.DilationRectangle1(ho_RegionOpening12, out ho_RegionDilation2, 41, 41);
      ho_RegionCellBreak.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionDifference4, out ho_RegionCellBreak);
      ho_ImageThreshold.Dispose();
      // Only near-saturated pixels (240–255) of ho_Image are kept, and the 7x7 opening then
      // removes specks smaller than that square.
      HOperatorSet.Threshold(ho_Image, out ho_ImageThreshold, 240, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionCellBreak, ho_ImageThreshold, out ExpTmpOutVar_0);
        ho_RegionCellBreak.Dispose();
        ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
        ho_RegionCellBreak.Dispose();
        ho_RegionCellBreak = ExpTmpOutVar_0;
      }

      // Locals are released on success. Out objects and tuples are left for the caller to dispose.
      ho_ImageScaled.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionImage.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionFillUp.Dispose();
      ho_ImageRed.Dispose();
      ho_ImageBlue.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening9.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_ConnectedRegionsa.Dispose();
      ho_ImageZoom1.Dispose();
      ho_ImageZoom2.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub1.Dispose();
      ho_Region1.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening11.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionUnion3.Dispose();
      ho_RegionOpening10.Dispose();
      ho_RegionConnect.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDifference4.Dispose();
      ho_RegionOpening12.Dispose();
      ho_RegionDilation2.Dispose();
      ho_ImageThreshold.Dispose();

      hv_MeanDiameterD_COPY_INP_TMP.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Parameter.Dispose();
      hv_BorderWidth.Dispose();
      hv_Length.Dispose();
      hv_Segmentation.Dispose();
      hv_BreakWidth.Dispose();
      hv_GenParamName.Dispose();
      hv_GenParamValue.Dispose();
      hv_MeanDiameter.Dispose();
      hv_MeanDiameterMin.Dispose();
      hv_Area1.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row11.Dispose();
      hv_Column11.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Length2.Dispose();
      hv_Sort.Dispose();
      hv_Greater.Dispose();
      hv_Index.Dispose();
      hv_RemoveHead.Dispose();
      hv_Distance.Dispose();
      hv_Angle.Dispose();
      hv_Indices.Dispose();
      hv_AngleAdd.Dispose();
      hv_AngleSub.Dispose();
      hv_Indices2.Dispose();
      hv_LabgleSub.Dispose();
      hv_Area.Dispose();
      hv_RowWell.Dispose();
      hv_ColWell.Dispose();

      return;
    }
    // error 
    catch (HalconException HDevExpDefaultException)
    {
      // The same locals are released on failure and the HalconException is rethrown. Out
      // parameters assigned so far are not disposed here.
      ho_ImageScaled.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionImage.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionFillUp.Dispose();
      ho_ImageRed.Dispose();
      ho_ImageBlue.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening9.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_ConnectedRegionsa.Dispose();
      ho_ImageZoom1.Dispose();
      ho_ImageZoom2.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub1.Dispose();
      ho_Region1.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening11.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionUnion3.Dispose();
      ho_RegionOpening10.Dispose();
      ho_RegionConnect.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDifference4.Dispose();
      ho_RegionOpening12.Dispose();
      ho_RegionDilation2.Dispose();
      ho_ImageThreshold.Dispose();

      hv_MeanDiameterD_COPY_INP_TMP.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Parameter.Dispose();
      hv_BorderWidth.Dispose();
      hv_Length.Dispose();
      hv_Segmentation.Dispose();
      hv_BreakWidth.Dispose();
      hv_GenParamName.Dispose();
      hv_GenParamValue.Dispose();
      hv_MeanDiameter.Dispose();
      hv_MeanDiameterMin.Dispose();
      hv_Area1.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row11.Dispose();
      hv_Column11.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Length2.Dispose();
      hv_Sort.Dispose();
      hv_Greater.Dispose();
      hv_Index.Dispose();
      hv_RemoveHead.Dispose();
      hv_Distance.Dispose();
      hv_Angle.Dispose();
      hv_Indices.Dispose();
      hv_AngleAdd.Dispose();
      hv_AngleSub.Dispose();
      hv_Indices2.Dispose();
      hv_LabgleSub.Dispose();
      hv_Area.Dispose();
      hv_RowWell.Dispose();
      hv_ColWell.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
