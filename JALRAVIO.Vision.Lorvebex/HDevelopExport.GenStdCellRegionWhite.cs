using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Finds the cell body as the area enclosed by four fitted edge lines, cuts away the corner
  /// chamfers and derives the break, defect and exclusion regions from it. The caller owns every
  /// out object, including on the path where an exception is rethrown.
  /// </summary>
  public void GenStdCellRegionWhite( HObject ho_ImageColor,
      HObject ho_Image, out HObject ho_StdCellRegion, out HObject ho_BadCellRegion,
      out HObject ho_RegionCellBreak, out HObject ho_RegionRemove, out HObject ho_o_LineL,
      out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD, out HObject ho_RegionOpening8,
      HTuple hv_MeanDiameterD, HTuple hv_BackColor, out HTuple hv_CellStatus,
      out HTuple hv_SlideLength, out HTuple hv_RowCorner, out HTuple hv_ColCorner,
      out HTuple hv_o_MeanDiameter)
  {
    // Local iconic variables
    HObject ho_Region, ho_RegionOpening, ho_ConnectedRegions1;
    HObject ho_ImageReduced, ho_RegionClosing, ho_RowLine;
    HObject ho_RegionIntersection, ho_RegionMoved, ho_ImageReduced1;
    HObject ho_RegionErosion, ho_RegionDifference, ho_RegionDilation;
    HObject ho_RegionOpening1, ho_RegionErosion1, ho_Region1;
    HObject ho_Rectangle, ho_RegionIntersection1, ho_SelectedRegions;
    HObject ho_UnionRegion, ho_UnionRectangle, ho_LineRegion;
    HObject ho_ConnectedRegions, ho_ImageConst, ho_DiagonalRectangle;
    HObject ho_RegionDifference1, ho_LongRectangle, ho_RegionIntersection2;
    HObject ho_ConnectedRegions2, ho_SelectedRegions1, ho_RegionMoved1;
    HObject ho_RegionDifference2, ho_ConnectedRegions3, ho_SelectedRegions2;
    HObject ho_UnionLine, ho_RegionDilation1, ho_RegionIntersection3;
    HObject ho_ConnectedRegions4, ho_SortedRegions, ho_UnionLine1;
    HObject ho_RegionFillUp, ho_RegionErosion2, ho_RegionDifference3;
    HObject ho_RegionOpening2, ho_RegionDilation2, ho_RegionDifference4;
    HObject ho_ConnectedRegions5, ho_ExceptRegion, ho_Region2;
    HObject ho_ImageZoom, ho_ImageZoom1, ho_ImageGrayOpen;
    HObject ho_ImageSub, ho_RegionBright, ho_RegionClosing1;
    HObject ho_RegionOpening3, ho_ConnectedRegions6, ho_RegionBackground;
    HObject ho_RegionUnion, ho_RegionOpening4, ho_ConnectedRegions7;
    HObject ho_SelectedRegions3, ho_RegionDifference5, ho_RegionOpening5;
    HObject ho_RegionDilation3, ho_RegionThreshold, ho_RegionUnion1;
    HObject ho_ConnectedRegions8, ho_SelectedRegions4, ho_RegionBreak;
    HObject ho_RegionDilation4;

    // Local control variables
    HTuple hv_Threshold = new HTuple(), hv_MaxDiameter = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Orientation = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_Number = new HTuple();
    HTuple hv_Angle = new HTuple(), hv_SortedAngle = new HTuple();
    HTuple hv_MidAngles = new HTuple(), hv_Phi = new HTuple();
    HTuple hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row1 = new HTuple();
    HTuple hv_Column1 = new HTuple(), hv_IndexRow = new HTuple();
    HTuple hv_IndexColumn = new HTuple(), hv_RowBegin = new HTuple();
    HTuple hv_ColumnBegin = new HTuple(), hv_RowEnd = new HTuple();
    HTuple hv_ColumnEnd = new HTuple(), hv_Direction = new HTuple();
    HTuple hv_TopRow = new HTuple(), hv_LeftColumn = new HTuple();
    HTuple hv_BottomRow = new HTuple(), hv_RightColumn = new HTuple();
    HTuple hv_AreaCorner = new HTuple(), hv_RowCornerL = new HTuple();
    HTuple hv_ColCornerL = new HTuple(), hv_RowCornerR = new HTuple();
    HTuple hv_ColCornerR = new HTuple(), hv_DiameterRow1 = new HTuple();
    HTuple hv_DiameterColumn1 = new HTuple(), hv_DiameterRow2 = new HTuple();
    HTuple hv_DiameterColumn2 = new HTuple(), hv_Diameter = new HTuple();
    HTuple hv_SortedDiameter = new HTuple(), hv_GreaterMask = new HTuple();
    HTuple hv_Indices = new HTuple(), hv_TrimmedDiameter = new HTuple();
    HTuple hv_d90RowExcractAngle = new HTuple(), hv_d45RowExcractAngle = new HTuple();
    HTuple hv_AngleDifferenceValue = new HTuple(), hv_MinIndex = new HTuple();
    HTuple hv_AnglePlus = new HTuple(), hv_AngleMinus = new HTuple();
    HTuple hv_Directions = new HTuple(), hv_Sign = new HTuple();
    HTuple hv_BadArea = new HTuple(), hv_BadRow = new HTuple();
    HTuple hv_BadColumn = new HTuple();
    // Local copy input parameter variables 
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
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RowLine);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_UnionRegion);
    HOperatorSet.GenEmptyObj(out ho_UnionRectangle);
    HOperatorSet.GenEmptyObj(out ho_LineRegion);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_ImageConst);
    HOperatorSet.GenEmptyObj(out ho_DiagonalRectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_LongRectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_UnionLine);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions);
    HOperatorSet.GenEmptyObj(out ho_UnionLine1);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions5);
    HOperatorSet.GenEmptyObj(out ho_ExceptRegion);
    HOperatorSet.GenEmptyObj(out ho_Region2);
    HOperatorSet.GenEmptyObj(out ho_ImageZoom);
    HOperatorSet.GenEmptyObj(out ho_ImageZoom1);
    HOperatorSet.GenEmptyObj(out ho_ImageGrayOpen);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionBright);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions6);
    HOperatorSet.GenEmptyObj(out ho_RegionBackground);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions7);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions8);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_RegionBreak);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
    // Local copy output parameter variables 
    hv_CellStatus = new HTuple();
    hv_SlideLength = new HTuple();
    hv_RowCorner = new HTuple();
    hv_ColCorner = new HTuple();
    hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD);
    try
    {
      //创建初始状态信息
      if ((int)(new HTuple(hv_BackColor.TupleEqual("StrongWhite"))) != 0)
      {
        hv_Threshold.Dispose();
        hv_Threshold = 250;
        hv_MaxDiameter.Dispose();
        hv_MaxDiameter = 85;
      }
      else if ((int)(new HTuple(hv_BackColor.TupleEqual("NormalWhite"))) != 0)
      {
        hv_Threshold.Dispose();
        hv_Threshold = 200;
        hv_MaxDiameter.Dispose();
        hv_MaxDiameter = 85;
      }
      else if ((int)(new HTuple(hv_BackColor.TupleEqual("WeakWhite"))) != 0)
      {
        hv_Threshold.Dispose();
        hv_Threshold = 150;
        hv_MaxDiameter.Dispose();
        hv_MaxDiameter = 79;
      }
      hv_CellStatus.Dispose();
      hv_CellStatus = 0;
      hv_SlideLength.Dispose();
      hv_SlideLength = new HTuple();
      // Four chamfer lengths, one per corner. They stay zero unless the large-corner branch
      // overwrites them.
      hv_SlideLength[0] = 0;
      hv_SlideLength[1] = 0;
      hv_SlideLength[2] = 0;
      hv_SlideLength[3] = 0;
      ho_StdCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
      ho_BadCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
      //*****************************************************
      //提取电池片边缘
      hv_Width.Dispose(); hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      ho_Region.Dispose();
      // Pixels at or above the threshold are treated as background.
      HOperatorSet.Threshold(ho_Image, out ho_Region, hv_Threshold, 255);
      {
        HObject ExpTmpOutVar_0;
        // The 7x7 opening removes isolated bright specks. The 11x1 closing then bridges narrow
        // horizontal gaps in the background.
        HOperatorSet.OpeningRectangle1(ho_Region, out ExpTmpOutVar_0, 7, 7);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region, out ExpTmpOutVar_0, 11, 1);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Only background blobs that survive a 31x5 opening, have an area of at least 75000 pixels
      // and span at least 10% of the image in both height and width count as real background.
      // Smaller bright spots inside the cell are not removed.
      HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening, 31,
          5);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
      ho_RegionOpening.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_RegionOpening, "area",
          "and", 75000, 9999999999L);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "height",
            "and", 0.1 * hv_Height, 9999999999L);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width",
            "and", 0.1 * hv_Width, 9999999999L);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      ho_ImageReduced.Dispose();
      // The image is used as its full domain, so this is everything that is not large background.
      // That includes the cell and any small bright marks on it.
      HOperatorSet.Difference(ho_Image, ho_RegionOpening, out ho_ImageReduced);
      ho_RegionClosing.Dispose();
      // The vertical 1x31 closing joins the cell rows, so horizontal scan lines do not break at
      // thin horizontal gaps.
      HOperatorSet.ClosingRectangle1(ho_ImageReduced, out ho_RegionClosing, 1,
          31);
      hv_Distance.Dispose();
      // Horizontal scan lines start at row 10 and repeat every 40 rows. For a height of 1000 that
      // gives rows 10, 50, ..., 970, which is 25 lines.
      HOperatorSet.TupleGenSequence(10, hv_Height, 40, out hv_Distance);
      hv_Orientation.Dispose();
      HOperatorSet.TupleGenConst(new HTuple(hv_Distance.TupleLength()), (new HTuple(90)).TupleRad(),
          out hv_Orientation);
      ho_RowLine.Dispose();
      HOperatorSet.GenRegionHline(out ho_RowLine, hv_Orientation, hv_Distance);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RowLine, ho_RegionClosing, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only chords at least 800 pixels wide are kept. Short pieces that do not cross the cell
        // cannot supply a left or right edge point.
        HOperatorSet.SelectShape(ho_RegionIntersection, out ExpTmpOutVar_0, "width",
            "and", 800, 99999);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      ho_RegionMoved.Dispose();
      // Subtracting the copy shifted one column right leaves the leftmost pixel of each chord,
      // which is the left edge point on that row.
      HOperatorSet.MoveRegion(ho_RegionIntersection, out ho_RegionMoved, 0, 1);
      ho_ImageReduced1.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection, ho_RegionMoved, out ho_ImageReduced1
          );
      ho_RegionErosion.Dispose();
      // A 5-pixel band along the left and right borders of the closed region is widened to 7
      // columns. The 1x41 opening keeps only stretches at least 41 rows tall, so edge points on
      // short jagged parts are dropped.
      HOperatorSet.ErosionRectangle1(ho_RegionClosing, out ho_RegionErosion, 5,
          1);
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_RegionClosing, ho_RegionErosion, out ho_RegionDifference);
      ho_RegionDilation.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation,
          7, 1);
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening1, 1,
          41);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_ImageReduced1, ho_RegionOpening1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      ho_RegionErosion1.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionOpening1, out ho_RegionErosion1, 5,
          1);
      {
        HObject ExpTmpOutVar_0;
        // Points in column 0 or 1 lie on the image border, not on the cell edge.
        HOperatorSet.SelectShape(ho_ImageReduced1, out ExpTmpOutVar_0, "column1",
            "and", 2, 99999);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Sorting by row puts the points in order down the edge. The pairwise angles below depend
        // on this order.
        HOperatorSet.SortRegion(ho_ImageReduced1, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      ho_o_LineL.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineL);
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_ImageReduced1, out hv_Area, out hv_Row, out hv_Column);
      // At least six points are needed before the direction estimate below is used.
      if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(5))) != 0)
      {
        ho_Region1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region1, hv_Row, hv_Column);
        hv_Number.Dispose();
        hv_Number = new HTuple(hv_Row.TupleLength());
        hv_Angle.Dispose();
        // Angle of each step between neighbouring points. After sorting, up to five middle values
        // are averaged, so a few outlier steps do not tilt the edge. Example: with 11 points,
        // (11-1)/2 = 5, so sorted angles 3 to 7 are used.
        HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(
            0, hv_Number - 2), hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(
            1, hv_Number - 1), out hv_Angle);
        hv_SortedAngle.Dispose();
        HOperatorSet.TupleSort(hv_Angle, out hv_SortedAngle);
        hv_MidAngles.Dispose();
        HOperatorSet.TupleSelectRange(hv_SortedAngle, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
            (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_MidAngles);
        hv_Angle.Dispose();
        hv_Angle = hv_MidAngles.TupleMean();
        hv_Phi.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, hv_Angle, out hv_Phi);
        hv_Length1.Dispose();
        // Each point gets a strip with half-length 80 along the edge and half-width 2 across it. A
        // point is kept only if the points in its strip span at least MaxDiameter. With rows 40
        // apart, neighbours at -40, 0 and +40 span 80. That passes the WeakWhite limit of 79 but
        // not 85, which needs one more neighbour.
        HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
        hv_Length2.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 2, out hv_Length2);
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi,
            hv_Length1, hv_Length2);
        ho_RegionIntersection1.Dispose();
        HOperatorSet.Intersection(ho_Rectangle, ho_Region1, out ho_RegionIntersection1
            );
        ho_SelectedRegions.Dispose();
        HOperatorSet.SelectShape(ho_RegionIntersection1, out ho_SelectedRegions, "max_diameter",
            "and", hv_MaxDiameter, 99999);
        ho_UnionRegion.Dispose();
        HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionRegion);
        ho_UnionRectangle.Dispose();
        HOperatorSet.Union1(ho_Rectangle, out ho_UnionRectangle);
        ho_LineRegion.Dispose();
        // Cutting the strips at mid-height splits them into separate runs whose centres are used
        // to propose candidate lines.
        HOperatorSet.GenRegionHline(out ho_LineRegion, (new HTuple(90)).TupleRad(),
            hv_Height / 2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_UnionRectangle, ho_LineRegion, out ExpTmpOutVar_0
              );
          ho_UnionRectangle.Dispose();
          ho_UnionRectangle = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_UnionRectangle, out ho_ConnectedRegions);
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_ConnectedRegions, out hv_Area1, out hv_Row1, out hv_Column1);
        ho_ImageConst.Dispose();
        // An n-by-n grid minus its main diagonal lists every ordered pair (i, j) of runs with i
        // different from j. For 3 runs that gives 6 pairs. The diagonal rectangle has half-length
        // 100, so this only covers a limited number of runs.
        HOperatorSet.GenImageConst(out ho_ImageConst, "byte", new HTuple(hv_Row1.TupleLength()
            ), new HTuple(hv_Row1.TupleLength()));
        ho_DiagonalRectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_DiagonalRectangle, 0, 0, (new HTuple(-45)).TupleRad(),
            100, 0.1);
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_ImageConst, ho_DiagonalRectangle, out ho_RegionDifference1
            );
        hv_IndexRow.Dispose(); hv_IndexColumn.Dispose();
        HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_IndexRow, out hv_IndexColumn);
        // With at least two runs, a long strip (half-length 5000, half-width 10) is laid from each
        // run centre toward every other run centre. The strip that covers the most strip area
        // wins, and only points inside it are kept.
        if ((int)(new HTuple((new HTuple(hv_IndexRow.TupleLength())).TupleGreater(
            1))) != 0)
        {
          hv_RowBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexRow, out hv_RowBegin);
          hv_ColumnBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexRow, out hv_ColumnBegin);
          hv_RowEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexColumn, out hv_RowEnd);
          hv_ColumnEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexColumn, out hv_ColumnEnd);
          hv_Direction.Dispose();
          HOperatorSet.AngleLx(hv_RowBegin, hv_ColumnBegin, hv_RowEnd, hv_ColumnEnd,
              out hv_Direction);
          hv_Length1.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000,
              out hv_Length1);
          hv_Length2.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
          ho_LongRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_LongRectangle, hv_RowBegin, hv_ColumnBegin,
              hv_Direction, hv_Length1, hv_Length2);
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_LongRectangle, ho_UnionRectangle, out ho_RegionIntersection2
              );
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.SelectShapeStd(ho_RegionIntersection2, out ExpTmpOutVar_0,
                "max_area", 70);
            ho_RegionIntersection2.Dispose();
            ho_RegionIntersection2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_RegionIntersection2, out ExpTmpOutVar_0
                );
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        else
        {
          // With a single run there is no pair to test, so only the largest connected part of the
          // kept points is used.
          ho_ConnectedRegions2.Dispose();
          HOperatorSet.Connection(ho_UnionRegion, out ho_ConnectedRegions2);
          ho_SelectedRegions1.Dispose();
          HOperatorSet.SelectShapeStd(ho_ConnectedRegions2, out ho_SelectedRegions1,
              "max_area", 70);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        ho_o_LineL.Dispose();
        GenStdEdgeLineDist(ho_UnionRegion, out ho_o_LineL, "row", hv_Height, 40);
      }
      ho_o_LineR.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineR);
      ho_RegionMoved.Dispose();
      // Same as the left side, but subtracting the copy shifted one column left leaves the
      // rightmost pixel of each chord.
      HOperatorSet.MoveRegion(ho_RegionIntersection, out ho_RegionMoved, 0, -1);
      ho_ImageReduced1.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection, ho_RegionMoved, out ho_ImageReduced1
          );
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_ImageReduced1, ho_RegionOpening1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Here points in the last two columns are dropped as well, because the right edge can
        // touch the image's right border.
        HOperatorSet.SelectShape(ho_ImageReduced1, out ExpTmpOutVar_0, "column1",
            "and", 2, hv_Width - 2);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_ImageReduced1, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_ImageReduced1, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(5))) != 0)
      {
        ho_Region1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region1, hv_Row, hv_Column);
        hv_Number.Dispose();
        hv_Number = new HTuple(hv_Row.TupleLength());
        hv_Angle.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(
            0, hv_Number - 2), hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(
            1, hv_Number - 1), out hv_Angle);
        hv_SortedAngle.Dispose();
        HOperatorSet.TupleSort(hv_Angle, out hv_SortedAngle);
        hv_MidAngles.Dispose();
        HOperatorSet.TupleSelectRange(hv_SortedAngle, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
            (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_MidAngles);
        hv_Angle.Dispose();
        hv_Angle = hv_MidAngles.TupleMean();
        hv_Phi.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, hv_Angle, out hv_Phi);
        hv_Length1.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
        hv_Length2.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 2, out hv_Length2);
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi,
            hv_Length1, hv_Length2);
        ho_RegionIntersection1.Dispose();
        HOperatorSet.Intersection(ho_Rectangle, ho_Region1, out ho_RegionIntersection1
            );
        ho_SelectedRegions.Dispose();
        HOperatorSet.SelectShape(ho_RegionIntersection1, out ho_SelectedRegions, "max_diameter",
            "and", hv_MaxDiameter, 99999);
        ho_UnionRegion.Dispose();
        HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionRegion);
        ho_UnionRectangle.Dispose();
        HOperatorSet.Union1(ho_Rectangle, out ho_UnionRectangle);
        ho_LineRegion.Dispose();
        HOperatorSet.GenRegionHline(out ho_LineRegion, (new HTuple(90)).TupleRad(),
            hv_Height / 2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_UnionRectangle, ho_LineRegion, out ExpTmpOutVar_0
              );
          ho_UnionRectangle.Dispose();
          ho_UnionRectangle = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_UnionRectangle, out ho_ConnectedRegions);
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_ConnectedRegions, out hv_Area1, out hv_Row1, out hv_Column1);
        ho_ImageConst.Dispose();
        HOperatorSet.GenImageConst(out ho_ImageConst, "byte", new HTuple(hv_Row1.TupleLength()
            ), new HTuple(hv_Row1.TupleLength()));
        ho_DiagonalRectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_DiagonalRectangle, 0, 0, (new HTuple(-45)).TupleRad(),
            100, 0.1);
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_ImageConst, ho_DiagonalRectangle, out ho_RegionDifference1
            );
        hv_IndexRow.Dispose(); hv_IndexColumn.Dispose();
        HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_IndexRow, out hv_IndexColumn);
        if ((int)(new HTuple((new HTuple(hv_IndexRow.TupleLength())).TupleGreater(
            1))) != 0)
        {
          hv_RowBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexRow, out hv_RowBegin);
          hv_ColumnBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexRow, out hv_ColumnBegin);
          hv_RowEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexColumn, out hv_RowEnd);
          hv_ColumnEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexColumn, out hv_ColumnEnd);
          hv_Direction.Dispose();
          HOperatorSet.AngleLx(hv_RowBegin, hv_ColumnBegin, hv_RowEnd, hv_ColumnEnd,
              out hv_Direction);
          hv_Length1.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000,
              out hv_Length1);
          hv_Length2.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
          ho_LongRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_LongRectangle, hv_RowBegin, hv_ColumnBegin,
              hv_Direction, hv_Length1, hv_Length2);
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_LongRectangle, ho_UnionRectangle, out ho_RegionIntersection2
              );
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.SelectShapeStd(ho_RegionIntersection2, out ExpTmpOutVar_0,
                "max_area", 70);
            ho_RegionIntersection2.Dispose();
            ho_RegionIntersection2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_RegionIntersection2, out ExpTmpOutVar_0
                );
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        else
        {
          ho_ConnectedRegions2.Dispose();
          HOperatorSet.Connection(ho_UnionRegion, out ho_ConnectedRegions2);
          ho_SelectedRegions1.Dispose();
          HOperatorSet.SelectShapeStd(ho_ConnectedRegions2, out ho_SelectedRegions1,
              "max_area", 70);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        ho_o_LineR.Dispose();
        GenStdEdgeLineDist(ho_UnionRegion, out ho_o_LineR, "row", hv_Height, 40);
      }
      ho_RegionClosing.Dispose();
      // The 31x5 closing joins the cell across columns for the vertical scan.
      HOperatorSet.ClosingRectangle1(ho_ImageReduced, out ho_RegionClosing, 31,
          5);
      hv_Distance.Dispose();
      // Vertical lines at columns 10, 90, 170 and so on, 80 apart. Chords shorter than 800 rows
      // are discarded.
      HOperatorSet.TupleGenSequence(10, hv_Width, 80, out hv_Distance);
      hv_Orientation.Dispose();
      HOperatorSet.TupleGenConst(new HTuple(hv_Distance.TupleLength()), (new HTuple(0)).TupleRad(),
          out hv_Orientation);
      ho_RowLine.Dispose();
      HOperatorSet.GenRegionHline(out ho_RowLine, hv_Orientation, hv_Distance);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RowLine, ho_RegionClosing, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionIntersection, out ExpTmpOutVar_0, "height",
            "and", 800, 99999);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      hv_TopRow.Dispose(); hv_LeftColumn.Dispose(); hv_BottomRow.Dispose(); hv_RightColumn.Dispose();
      // The top-left and bottom-right corners of each vertical chord's bounding box give its top
      // and bottom end points.
      HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_TopRow, out hv_LeftColumn,
          out hv_BottomRow, out hv_RightColumn);
      ho_ImageReduced1.Dispose();
      HOperatorSet.GenRegionPoints(out ho_ImageReduced1, hv_TopRow, hv_LeftColumn);
      ho_RegionMoved1.Dispose();
      // Subtracting the region shifted up one row leaves its top boundary pixels. The 21x1 opening
      // keeps only horizontal runs of boundary, so chord ends on steep parts are dropped.
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionMoved1, -1, 0);
      ho_RegionDifference2.Dispose();
      HOperatorSet.Difference(ho_RegionMoved1, ho_RegionClosing, out ho_RegionDifference2);
      ho_RegionDilation.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ho_RegionDilation,
          1, 5);
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening1, 21,
          1);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_RegionOpening1, out ho_ConnectedRegions3);
      ho_SelectedRegions2.Dispose();
      // Runs touching the first two or last two columns are removed, so the image border is not
      // taken as the top edge.
      HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions2, ((new HTuple("column1")).TupleConcat(
          "column2")), "and", ((new HTuple(2)).TupleConcat(2)), ((hv_Width - 2).TupleConcat(
          hv_Width - 2)));
      ho_RegionOpening1.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions2, out ho_RegionOpening1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_ImageReduced1, ho_RegionOpening1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_ImageReduced1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Sorting by column orders the points along the horizontal edge.
        HOperatorSet.SortRegion(ho_ImageReduced1, out ExpTmpOutVar_0, "first_point",
            "true", "column");
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      ho_o_LineU.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineU);
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_ImageReduced1, out hv_Area, out hv_Row, out hv_Column);
      // The top and bottom edges accept four points, fewer than the six required on the sides,
      // because the columns are spaced twice as far apart.
      if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(3))) != 0)
      {
        ho_Region1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region1, hv_Row, hv_Column);
        hv_Number.Dispose();
        hv_Number = new HTuple(hv_Row.TupleLength());
        hv_Angle.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(
            0, hv_Number - 2), hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(
            1, hv_Number - 1), out hv_Angle);
        hv_SortedAngle.Dispose();
        HOperatorSet.TupleSort(hv_Angle, out hv_SortedAngle);
        hv_MidAngles.Dispose();
        HOperatorSet.TupleSelectRange(hv_SortedAngle, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
            (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_MidAngles);
        hv_Angle.Dispose();
        hv_Angle = hv_MidAngles.TupleMean();
        hv_Phi.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, hv_Angle, out hv_Phi);
        hv_Length1.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
        hv_Length2.Dispose();
        // The strip half-width is 1 here instead of 2, so the top and bottom points must lie
        // closer to the line.
        HOperatorSet.TupleGenConst(hv_Number, 1, out hv_Length2);
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi,
            hv_Length1, hv_Length2);
        ho_RegionIntersection1.Dispose();
        HOperatorSet.Intersection(ho_Rectangle, ho_Region1, out ho_RegionIntersection1
            );
        ho_SelectedRegions.Dispose();
        HOperatorSet.SelectShape(ho_RegionIntersection1, out ho_SelectedRegions, "max_diameter",
            "and", hv_MaxDiameter, 99999);
        ho_UnionRegion.Dispose();
        HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionRegion);
        ho_UnionRectangle.Dispose();
        HOperatorSet.Union1(ho_Rectangle, out ho_UnionRectangle);
        ho_LineRegion.Dispose();
        // The runs are split at the middle column, because this edge runs horizontally.
        HOperatorSet.GenRegionHline(out ho_LineRegion, (new HTuple(0)).TupleRad(),
            hv_Width / 2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_UnionRectangle, ho_LineRegion, out ExpTmpOutVar_0
              );
          ho_UnionRectangle.Dispose();
          ho_UnionRectangle = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_UnionRectangle, out ho_ConnectedRegions);
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_ConnectedRegions, out hv_Area1, out hv_Row1, out hv_Column1);
        ho_ImageConst.Dispose();
        HOperatorSet.GenImageConst(out ho_ImageConst, "byte", new HTuple(hv_Row1.TupleLength()
            ), new HTuple(hv_Row1.TupleLength()));
        ho_DiagonalRectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_DiagonalRectangle, 0, 0, (new HTuple(-45)).TupleRad(),
            100, 0.1);
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_ImageConst, ho_DiagonalRectangle, out ho_RegionDifference1
            );
        hv_IndexRow.Dispose(); hv_IndexColumn.Dispose();
        HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_IndexRow, out hv_IndexColumn);
        if ((int)(new HTuple((new HTuple(hv_IndexRow.TupleLength())).TupleGreater(
            1))) != 0)
        {
          hv_RowBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexRow, out hv_RowBegin);
          hv_ColumnBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexRow, out hv_ColumnBegin);
          hv_RowEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexColumn, out hv_RowEnd);
          hv_ColumnEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexColumn, out hv_ColumnEnd);
          hv_Direction.Dispose();
          HOperatorSet.AngleLx(hv_RowBegin, hv_ColumnBegin, hv_RowEnd, hv_ColumnEnd,
              out hv_Direction);
          hv_Length1.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000,
              out hv_Length1);
          hv_Length2.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
          ho_LongRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_LongRectangle, hv_RowBegin, hv_ColumnBegin,
              hv_Direction, hv_Length1, hv_Length2);
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_LongRectangle, ho_UnionRectangle, out ho_RegionIntersection2
              );
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.SelectShapeStd(ho_RegionIntersection2, out ExpTmpOutVar_0,
                "max_area", 70);
            ho_RegionIntersection2.Dispose();
            ho_RegionIntersection2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_RegionIntersection2, out ExpTmpOutVar_0
                );
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        else
        {
          ho_ConnectedRegions2.Dispose();
          HOperatorSet.Connection(ho_UnionRegion, out ho_ConnectedRegions2);
          ho_SelectedRegions1.Dispose();
          HOperatorSet.SelectShapeStd(ho_ConnectedRegions2, out ho_SelectedRegions1,
              "max_area", 70);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        ho_o_LineU.Dispose();
        GenStdEdgeLineDist(ho_UnionRegion, out ho_o_LineU, "column", hv_Height, 40);
      }
      ho_o_LineD.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineD);
      ho_ImageReduced1.Dispose();
      HOperatorSet.GenRegionPoints(out ho_ImageReduced1, hv_BottomRow, hv_RightColumn);
      ho_RegionMoved1.Dispose();
      // Shifting down one row leaves the bottom boundary pixels. The wider 41-pixel opening
      // requires longer flat runs than the top edge.
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionMoved1, 1, 0);
      ho_RegionDifference2.Dispose();
      HOperatorSet.Difference(ho_RegionMoved1, ho_RegionClosing, out ho_RegionDifference2);
      ho_RegionDilation.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ho_RegionDilation,
          1, 7);
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening1, 41,
          1);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_RegionOpening1, out ho_ConnectedRegions3);
      ho_SelectedRegions2.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions2, ((new HTuple("column1")).TupleConcat(
          "column2")), "and", ((new HTuple(2)).TupleConcat(2)), ((hv_Width - 2).TupleConcat(
          hv_Width - 2)));
      ho_RegionOpening1.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions2, out ho_RegionOpening1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_ImageReduced1, ho_RegionOpening1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_ImageReduced1, out ExpTmpOutVar_0);
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_ImageReduced1, out ExpTmpOutVar_0, "first_point",
            "true", "column");
        ho_ImageReduced1.Dispose();
        ho_ImageReduced1 = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_ImageReduced1, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(3))) != 0)
      {
        ho_Region1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region1, hv_Row, hv_Column);
        hv_Number.Dispose();
        hv_Number = new HTuple(hv_Row.TupleLength());
        hv_Angle.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(
            0, hv_Number - 2), hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(
            1, hv_Number - 1), out hv_Angle);
        hv_SortedAngle.Dispose();
        HOperatorSet.TupleSort(hv_Angle, out hv_SortedAngle);
        hv_MidAngles.Dispose();
        HOperatorSet.TupleSelectRange(hv_SortedAngle, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
            (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_MidAngles);
        hv_Angle.Dispose();
        hv_Angle = hv_MidAngles.TupleMean();
        hv_Phi.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, hv_Angle, out hv_Phi);
        hv_Length1.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
        hv_Length2.Dispose();
        HOperatorSet.TupleGenConst(hv_Number, 1, out hv_Length2);
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi,
            hv_Length1, hv_Length2);
        ho_RegionIntersection1.Dispose();
        HOperatorSet.Intersection(ho_Rectangle, ho_Region1, out ho_RegionIntersection1
            );
        ho_SelectedRegions.Dispose();
        HOperatorSet.SelectShape(ho_RegionIntersection1, out ho_SelectedRegions, "max_diameter",
            "and", hv_MaxDiameter, 99999);
        ho_UnionRegion.Dispose();
        HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionRegion);
        ho_UnionRectangle.Dispose();
        HOperatorSet.Union1(ho_Rectangle, out ho_UnionRectangle);
        ho_LineRegion.Dispose();
        HOperatorSet.GenRegionHline(out ho_LineRegion, (new HTuple(0)).TupleRad(),
            hv_Width / 2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_UnionRectangle, ho_LineRegion, out ExpTmpOutVar_0
              );
          ho_UnionRectangle.Dispose();
          ho_UnionRectangle = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_UnionRectangle, out ho_ConnectedRegions);
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_ConnectedRegions, out hv_Area1, out hv_Row1, out hv_Column1);
        ho_ImageConst.Dispose();
        HOperatorSet.GenImageConst(out ho_ImageConst, "byte", new HTuple(hv_Row1.TupleLength()
            ), new HTuple(hv_Row1.TupleLength()));
        ho_DiagonalRectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_DiagonalRectangle, 0, 0, (new HTuple(-45)).TupleRad(),
            100, 0.1);
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_ImageConst, ho_DiagonalRectangle, out ho_RegionDifference1
            );
        hv_IndexRow.Dispose(); hv_IndexColumn.Dispose();
        HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_IndexRow, out hv_IndexColumn);
        if ((int)(new HTuple((new HTuple(hv_IndexRow.TupleLength())).TupleGreater(
            1))) != 0)
        {
          hv_RowBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexRow, out hv_RowBegin);
          hv_ColumnBegin.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexRow, out hv_ColumnBegin);
          hv_RowEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Row1, hv_IndexColumn, out hv_RowEnd);
          hv_ColumnEnd.Dispose();
          HOperatorSet.TupleSelect(hv_Column1, hv_IndexColumn, out hv_ColumnEnd);
          hv_Direction.Dispose();
          HOperatorSet.AngleLx(hv_RowBegin, hv_ColumnBegin, hv_RowEnd, hv_ColumnEnd,
              out hv_Direction);
          hv_Length1.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000,
              out hv_Length1);
          hv_Length2.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
          ho_LongRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_LongRectangle, hv_RowBegin, hv_ColumnBegin,
              hv_Direction, hv_Length1, hv_Length2);
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_LongRectangle, ho_UnionRectangle, out ho_RegionIntersection2
              );
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.SelectShapeStd(ho_RegionIntersection2, out ExpTmpOutVar_0,
                "max_area", 70);
            ho_RegionIntersection2.Dispose();
            ho_RegionIntersection2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_RegionIntersection2, out ExpTmpOutVar_0
                );
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        else
        {
          ho_ConnectedRegions2.Dispose();
          HOperatorSet.Connection(ho_UnionRegion, out ho_ConnectedRegions2);
          ho_SelectedRegions1.Dispose();
          HOperatorSet.SelectShapeStd(ho_ConnectedRegions2, out ho_SelectedRegions1,
              "max_area", 70);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_UnionRegion, ho_SelectedRegions1, out ExpTmpOutVar_0);
            ho_UnionRegion.Dispose();
            ho_UnionRegion = ExpTmpOutVar_0;
          }
        }
        ho_o_LineD.Dispose();
        GenStdEdgeLineDist(ho_UnionRegion, out ho_o_LineD, "column", hv_Height, 40);
      }
      ho_UnionLine.Dispose();
      // Each side line is widened by 3 columns and intersected with the top and bottom lines.
      // Sorted by row, the first crossing is the upper corner and the second is the lower corner.
      HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_UnionLine);
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionDilation1, 3, 1);
      ho_RegionIntersection3.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation1, ho_UnionLine, out ho_RegionIntersection3
          );
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions4);
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions4, out ho_SortedRegions, "first_point",
          "true", "row");
      hv_AreaCorner.Dispose(); hv_RowCornerL.Dispose(); hv_ColCornerL.Dispose();
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaCorner, out hv_RowCornerL,
          out hv_ColCornerL);
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionDilation1, 3, 1);
      ho_RegionIntersection3.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation1, ho_UnionLine, out ho_RegionIntersection3
          );
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions4);
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions4, out ho_SortedRegions, "first_point",
          "true", "row");
      hv_AreaCorner.Dispose(); hv_RowCornerR.Dispose(); hv_ColCornerR.Dispose();
      HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaCorner, out hv_RowCornerR,
          out hv_ColCornerR);
      ho_UnionLine1.Dispose();
      // The four lines are clipped to the image domain before filling, so the enclosed area cannot
      // reach outside the image.
      HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_UnionLine1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_UnionLine, ho_UnionLine1, out ExpTmpOutVar_0);
        ho_UnionLine.Dispose();
        ho_UnionLine = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_UnionLine, ho_Image, out ExpTmpOutVar_0);
        ho_UnionLine.Dispose();
        ho_UnionLine = ExpTmpOutVar_0;
      }
      //
      ho_RegionFillUp.Dispose();
      // Filling the closed outline gives the cell body. The 5x5 opening strips line ends that
      // stick out past the corners.
      HOperatorSet.FillUp(ho_UnionLine, out ho_RegionFillUp);
      ho_RegionOpening8.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening8, 5,
          5);
      hv_RowCorner.Dispose();
      hv_RowCorner = new HTuple();
      hv_ColCorner.Dispose();
      hv_ColCorner = new HTuple();
      // Corners are stored only when both sides give at least two crossings, in the order
      // top-left, top-right, bottom-left, bottom-right. Any crossings after the second are
      // ignored.
      if ((int)((new HTuple((new HTuple(hv_RowCornerL.TupleLength())).TupleGreater(1))).TupleAnd(
          new HTuple((new HTuple(hv_RowCornerR.TupleLength())).TupleGreater(1)))) != 0)
      {
        hv_RowCorner.Dispose();
        hv_RowCorner = new HTuple();
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(0));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(0));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(1));
        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(1));
        hv_ColCorner.Dispose();
        hv_ColCorner = new HTuple();
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(0));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(0));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(1));
        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(1));
      }
      // With four corners the chamfers are cut away. Otherwise the cell is checked for a bright
      // defect.
      if ((int)((new HTuple((new HTuple(hv_RowCorner.TupleLength())).TupleGreater(
          3)))) != 0)
      {
        if ((int)((new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleLess(1)))) != 0)
        {
          // A 5-column ring inside the body's border is kept where it runs vertically for at least
          // 7 rows. Parts within 3 columns of the non-background area are removed, so what remains
          // are border pieces with no cell material next to them, which are taken as the chamfer
          // cuts.
          ho_RegionErosion2.Dispose();
          HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_RegionErosion2,
              5, 1);
          ho_RegionDifference3.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_RegionErosion2, out ho_RegionDifference3
              );
          ho_RegionOpening2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpening2,
              1, 7);
          ho_RegionDilation2.Dispose();
          HOperatorSet.DilationRectangle1(ho_ImageReduced, out ho_RegionDilation2,
              7, 1);
          ho_RegionDifference4.Dispose();
          HOperatorSet.Difference(ho_RegionOpening2, ho_RegionDilation2, out ho_RegionDifference4
              );
          ho_ConnectedRegions5.Dispose();
          HOperatorSet.Connection(ho_RegionDifference4, out ho_ConnectedRegions5);
          hv_DiameterRow1.Dispose(); hv_DiameterColumn1.Dispose(); hv_DiameterRow2.Dispose();
          hv_DiameterColumn2.Dispose(); hv_Diameter.Dispose();
          HOperatorSet.DiameterRegion(ho_ConnectedRegions5, out hv_DiameterRow1, out hv_DiameterColumn1,
              out hv_DiameterRow2, out hv_DiameterColumn2, out hv_Diameter);
          // At least three pieces are needed. With more than three, pieces of 10 pixels or less
          // are dropped, provided at least three longer ones exist. Then the smallest and largest
          // are removed and the rest averaged. Example: 4, 60, 62, 64, 90 becomes 60, 62, 64, 90,
          // then 62 and 64, giving 63.
          if ((int)((new HTuple((new HTuple(hv_Diameter.TupleLength())).TupleGreater(
              2)))) != 0)
          {
            hv_SortedDiameter.Dispose();
            HOperatorSet.TupleSort(hv_Diameter, out hv_SortedDiameter);
            if ((int)((new HTuple((new HTuple(hv_SortedDiameter.TupleLength())).TupleGreater(
                3)))) != 0)
            {
              hv_GreaterMask.Dispose();
              HOperatorSet.TupleGreaterElem(hv_SortedDiameter, 10, out hv_GreaterMask);
              hv_Indices.Dispose();
              HOperatorSet.TupleFind(hv_GreaterMask, 1, out hv_Indices);
              if ((int)((new HTuple(hv_Indices.TupleGreater(-1))).TupleAnd(
                  new HTuple((new HTuple(hv_Indices.TupleLength())).TupleGreater(2)))) != 0)
              {
                {
                  HTuple ExpTmpOutVar_0;
                  HOperatorSet.TupleSelect(hv_SortedDiameter, hv_Indices, out ExpTmpOutVar_0);
                  hv_SortedDiameter.Dispose();
                  hv_SortedDiameter = ExpTmpOutVar_0;
                }
              }
            }
            hv_TrimmedDiameter.Dispose();
            HOperatorSet.TupleRemove(hv_SortedDiameter, ((new HTuple(0)).TupleConcat(new HTuple(hv_SortedDiameter.TupleLength()
                ) - 1)), out hv_TrimmedDiameter);
            hv_MeanDiameterD_COPY_INP_TMP.Dispose();
            hv_MeanDiameterD_COPY_INP_TMP = hv_TrimmedDiameter.TupleMean();
            hv_o_MeanDiameter.Dispose();
            hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
          }
        }
        else
        {
          hv_o_MeanDiameter.Dispose();
          hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
        }
        // Chamfers above 70 pixels go to the large-corner routine, which also returns the four
        // chamfer lengths. Smaller ones use a direction-based cut.
        if ((int)((new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleGreater(70)))) != 0)
        {
          ho_ExceptRegion.Dispose();
          hv_SlideLength.Dispose();
          CalBigCornerLine(ho_RegionOpening8, ho_ImageReduced, ho_o_LineL, ho_o_LineU,
              ho_o_LineR, ho_o_LineD, out ho_ExceptRegion, hv_MeanDiameterD_COPY_INP_TMP, hv_RowCorner,
              hv_ColCorner, out hv_SlideLength);
          ho_StdCellRegion.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_ExceptRegion, out ho_StdCellRegion
              );
        }
        else
        {
          hv_d90RowExcractAngle.Dispose();
          // These are the angles of the left edge (corner 0 to corner 2) and the right edge
          // (corner 1 to corner 3). Each angle's distance from 90 degrees is compared, and the
          // edge closest to vertical sets the tilt.
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(
              0), hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_d90RowExcractAngle);
          hv_d45RowExcractAngle.Dispose();
          HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(
              1), hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_d45RowExcractAngle);
          hv_AngleDifferenceValue.Dispose();
          hv_AngleDifferenceValue = (((hv_d90RowExcractAngle.TupleConcat(hv_d45RowExcractAngle)).TupleAbs()
              ) - (new HTuple(90)).TupleRad()).TupleAbs();
          hv_MinIndex.Dispose();
          HOperatorSet.TupleFind(hv_AngleDifferenceValue, hv_AngleDifferenceValue.TupleMin(),
              out hv_MinIndex);
          hv_AnglePlus.Dispose();
          // The cut directions are that deviation plus or minus 45 degrees. The corners take them
          // in the order plus, minus, minus, plus, and the signs alternate 1, -1, 1, -1 in the
          // same corner order.
          hv_AnglePlus = (hv_AngleDifferenceValue.TupleSelect(hv_MinIndex.TupleSelect(0))) + (new HTuple(45)).TupleRad();
          hv_AngleMinus.Dispose();
          hv_AngleMinus = (hv_AngleDifferenceValue.TupleSelect(hv_MinIndex.TupleSelect(0))) - (new HTuple(45)).TupleRad();
          hv_Directions.Dispose();
          hv_Directions = new HTuple();
          hv_Directions = hv_Directions.TupleConcat(hv_AnglePlus, hv_AngleMinus, hv_AngleMinus, hv_AnglePlus);
          hv_Sign.Dispose();
          hv_Sign = new HTuple();
          hv_Sign[0] = 1;
          hv_Sign[1] = -1;
          hv_Sign[2] = 1;
          hv_Sign[3] = -1;
          ho_ExceptRegion.Dispose();
          CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_ExceptRegion, hv_MeanDiameterD_COPY_INP_TMP,
              hv_RowCorner, hv_ColCorner, hv_Directions, hv_Sign);
          ho_Region2.Dispose();
          HOperatorSet.Difference(ho_RegionOpening8, ho_ExceptRegion, out ho_Region2);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_Region2, out ExpTmpOutVar_0);
            ho_Region2.Dispose();
            ho_Region2 = ExpTmpOutVar_0;
          }
          ho_StdCellRegion.Dispose();
          // Cutting the corners can leave small fragments at the tips. Only the largest piece is
          // kept as the body.
          HOperatorSet.SelectShapeStd(ho_Region2, out ho_StdCellRegion, "max_area",
              70);
        }
      }
      else
      {
        // Two half-scale zooms work at quarter resolution, which makes the large morphology below
        // cheaper.
        ho_ImageZoom.Dispose();
        HOperatorSet.ZoomImageFactor(ho_Image, out ho_ImageZoom, 0.5, 0.5, "constant");
        ho_ImageZoom1.Dispose();
        HOperatorSet.ZoomImageFactor(ho_ImageZoom, out ho_ImageZoom1, 0.5, 0.5,
            "constant");
        ho_ImageGrayOpen.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImageZoom1, out ho_ImageGrayOpen, 11, 11);
        ho_ImageSub.Dispose();
        // Subtracting the 11x11 gray opening with an offset of 128 turns the local background into
        // 128. A threshold of 158 therefore keeps pixels more than 30 grey levels brighter than
        // their surroundings.
        HOperatorSet.SubImage(ho_ImageZoom1, ho_ImageGrayOpen, out ho_ImageSub,
            1, 128);
        ho_RegionBright.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 158, 255);
        ho_RegionClosing1.Dispose();
        HOperatorSet.ClosingRectangle1(ho_RegionBright, out ho_RegionClosing1, 31,
            31);
        ho_RegionOpening3.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening3,
            41, 41);
        ho_ConnectedRegions6.Dispose();
        HOperatorSet.Connection(ho_RegionOpening3, out ho_ConnectedRegions6);
        ho_BadCellRegion.Dispose();
        // The area limits come from the full-size image (10% by 10%, up to the full image) and are
        // divided by 16 for the quarter scale. The region is scaled back up by 4 before it is output.
        HOperatorSet.SelectShape(ho_ConnectedRegions6, out ho_BadCellRegion, "area",
            "and", ((0.1 * hv_Height) * 0.1) * hv_Width / 16, hv_Height * hv_Width / 16);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4);
          ho_BadCellRegion.Dispose();
          ho_BadCellRegion = ExpTmpOutVar_0;
        }
        hv_BadArea.Dispose(); hv_BadRow.Dispose(); hv_BadColumn.Dispose();
        HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_BadArea, out hv_BadRow, out hv_BadColumn);
        // Status 1 means the corners were not found and a bright defect was seen. Status 3 means
        // the corners were not found and no defect was seen. Status stays 0 when four corners were
        // found.
        if ((int)((new HTuple(hv_BadArea.TupleGreater(0)))) != 0)
        {
          hv_CellStatus.Dispose();
          hv_CellStatus = 1;
        }
        else
        {
          hv_CellStatus.Dispose();
          hv_CellStatus = 3;
        }
        hv_o_MeanDiameter.Dispose();
        hv_o_MeanDiameter = new HTuple(hv_MeanDiameterD_COPY_INP_TMP);
      }
      ho_RegionBackground.Dispose();
      // The background is everything outside the body. Adding the thresholded bright area and
      // keeping joined blobs of at least 150000 pixels finds large bright areas. Removing the
      // background again leaves only their parts inside the body.
      HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionBackground);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union2(ho_RegionBackground, ho_Region, out ho_RegionUnion);
      ho_RegionOpening4.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionUnion, out ho_RegionOpening4,
          11, 5);
      ho_ConnectedRegions7.Dispose();
      HOperatorSet.Connection(ho_RegionOpening4, out ho_ConnectedRegions7);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions7, out ho_SelectedRegions3,
          "area", "and", 150000, 999999999);
      ho_RegionDifference5.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions3, ho_RegionBackground, out ho_RegionDifference5
          );
      //判断是否有边角缺，边角空片
      ho_RegionOpening5.Dispose();
      // The 11x11 opening keeps solid patches. The 41x41 dilation then limits the result to their
      // surroundings, so thin bright lines along the edge are not reported.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference5, out ho_RegionOpening5,
          11, 11);
      ho_RegionDilation3.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening5, out ho_RegionDilation3,
          41, 41);
      ho_RegionCellBreak.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation3, ho_RegionDifference5, out ho_RegionCellBreak);
      ho_RegionThreshold.Dispose();
      // Only pixels at 240 or above count as broken, whatever the background threshold was.
      HOperatorSet.Threshold(ho_Image, out ho_RegionThreshold, 240, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionCellBreak, ho_RegionThreshold, out ExpTmpOutVar_0);
        ho_RegionCellBreak.Dispose();
        ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
        ho_RegionCellBreak.Dispose();
        ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union2(ho_RegionCellBreak, ho_RegionBackground, out ho_RegionUnion1);
      ho_ConnectedRegions8.Dispose();
      HOperatorSet.Connection(ho_RegionUnion1, out ho_ConnectedRegions8);
      ho_SelectedRegions4.Dispose();
      // Break candidates are joined to the background, and groups of at least 15000 pixels are
      // kept. Removing the background leaves only break pixels attached to a large background
      // area.
      HOperatorSet.SelectShape(ho_ConnectedRegions8, out ho_SelectedRegions4, "area",
          "and", 15000, 99999999999L);
      ho_RegionBreak.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions4, ho_RegionBackground, out ho_RegionBreak
          );
      ho_RegionCellBreak.Dispose();
      HOperatorSet.Union1(ho_RegionBreak, out ho_RegionCellBreak);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
        ho_RegionCellBreak.Dispose();
        ho_RegionCellBreak = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // A square around each corner with side 2 * max(d + 100, 101), minus the body, marks the
      // area to exclude. Example: d = 63 gives 2 * 163 = 326. With no corners the point region is
      // empty, and so is this region.
      HOperatorSet.GenRegionPoints(out ho_RegionOpening, hv_RowCorner, hv_ColCorner);
      ho_RegionDilation4.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionDilation4,
          2 * (hv_o_MeanDiameter + 100).TupleMax2(101), 2 * (hv_o_MeanDiameter + 100).TupleMax2(
          101));
      ho_RegionRemove.Dispose();
      HOperatorSet.Difference(ho_RegionDilation4, ho_StdCellRegion, out ho_RegionRemove
          );
      // Only locals are released here. The out objects go back to the caller.
      ho_Region.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionClosing.Dispose();
      ho_RowLine.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionMoved.Dispose();
      ho_ImageReduced1.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionErosion1.Dispose();
      ho_Region1.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_SelectedRegions.Dispose();
      ho_UnionRegion.Dispose();
      ho_UnionRectangle.Dispose();
      ho_LineRegion.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_ImageConst.Dispose();
      ho_DiagonalRectangle.Dispose();
      ho_RegionDifference1.Dispose();
      ho_LongRectangle.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionMoved1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_UnionLine.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SortedRegions.Dispose();
      ho_UnionLine1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionDifference4.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_ExceptRegion.Dispose();
      ho_Region2.Dispose();
      ho_ImageZoom.Dispose();
      ho_ImageZoom1.Dispose();
      ho_ImageGrayOpen.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionBright.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening3.Dispose();
      ho_ConnectedRegions6.Dispose();
      ho_RegionBackground.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionOpening4.Dispose();
      ho_ConnectedRegions7.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionUnion1.Dispose();
      ho_ConnectedRegions8.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_RegionBreak.Dispose();
      ho_RegionDilation4.Dispose();

      hv_MeanDiameterD_COPY_INP_TMP.Dispose();
      hv_Threshold.Dispose();
      hv_MaxDiameter.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Distance.Dispose();
      hv_Orientation.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Number.Dispose();
      hv_Angle.Dispose();
      hv_SortedAngle.Dispose();
      hv_MidAngles.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_IndexRow.Dispose();
      hv_IndexColumn.Dispose();
      hv_RowBegin.Dispose();
      hv_ColumnBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColumnEnd.Dispose();
      hv_Direction.Dispose();
      hv_TopRow.Dispose();
      hv_LeftColumn.Dispose();
      hv_BottomRow.Dispose();
      hv_RightColumn.Dispose();
      hv_AreaCorner.Dispose();
      hv_RowCornerL.Dispose();
      hv_ColCornerL.Dispose();
      hv_RowCornerR.Dispose();
      hv_ColCornerR.Dispose();
      hv_DiameterRow1.Dispose();
      hv_DiameterColumn1.Dispose();
      hv_DiameterRow2.Dispose();
      hv_DiameterColumn2.Dispose();
      hv_Diameter.Dispose();
      hv_SortedDiameter.Dispose();
      hv_GreaterMask.Dispose();
      hv_Indices.Dispose();
      hv_TrimmedDiameter.Dispose();
      hv_d90RowExcractAngle.Dispose();
      hv_d45RowExcractAngle.Dispose();
      hv_AngleDifferenceValue.Dispose();
      hv_MinIndex.Dispose();
      hv_AnglePlus.Dispose();
      hv_AngleMinus.Dispose();
      hv_Directions.Dispose();
      hv_Sign.Dispose();
      hv_BadArea.Dispose();
      hv_BadRow.Dispose();
      hv_BadColumn.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On error the locals are released and the HALCON exception is rethrown unchanged. Out
      // objects created so far stay with the caller.
      ho_Region.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionClosing.Dispose();
      ho_RowLine.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionMoved.Dispose();
      ho_ImageReduced1.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionErosion1.Dispose();
      ho_Region1.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_SelectedRegions.Dispose();
      ho_UnionRegion.Dispose();
      ho_UnionRectangle.Dispose();
      ho_LineRegion.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_ImageConst.Dispose();
      ho_DiagonalRectangle.Dispose();
      ho_RegionDifference1.Dispose();
      ho_LongRectangle.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionMoved1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_UnionLine.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SortedRegions.Dispose();
      ho_UnionLine1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionDifference4.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_ExceptRegion.Dispose();
      ho_Region2.Dispose();
      ho_ImageZoom.Dispose();
      ho_ImageZoom1.Dispose();
      ho_ImageGrayOpen.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionBright.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening3.Dispose();
      ho_ConnectedRegions6.Dispose();
      ho_RegionBackground.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionOpening4.Dispose();
      ho_ConnectedRegions7.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionUnion1.Dispose();
      ho_ConnectedRegions8.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_RegionBreak.Dispose();
      ho_RegionDilation4.Dispose();

      hv_MeanDiameterD_COPY_INP_TMP.Dispose();
      hv_Threshold.Dispose();
      hv_MaxDiameter.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Distance.Dispose();
      hv_Orientation.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Number.Dispose();
      hv_Angle.Dispose();
      hv_SortedAngle.Dispose();
      hv_MidAngles.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_IndexRow.Dispose();
      hv_IndexColumn.Dispose();
      hv_RowBegin.Dispose();
      hv_ColumnBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColumnEnd.Dispose();
      hv_Direction.Dispose();
      hv_TopRow.Dispose();
      hv_LeftColumn.Dispose();
      hv_BottomRow.Dispose();
      hv_RightColumn.Dispose();
      hv_AreaCorner.Dispose();
      hv_RowCornerL.Dispose();
      hv_ColCornerL.Dispose();
      hv_RowCornerR.Dispose();
      hv_ColCornerR.Dispose();
      hv_DiameterRow1.Dispose();
      hv_DiameterColumn1.Dispose();
      hv_DiameterRow2.Dispose();
      hv_DiameterColumn2.Dispose();
      hv_Diameter.Dispose();
      hv_SortedDiameter.Dispose();
      hv_GreaterMask.Dispose();
      hv_Indices.Dispose();
      hv_TrimmedDiameter.Dispose();
      hv_d90RowExcractAngle.Dispose();
      hv_d45RowExcractAngle.Dispose();
      hv_AngleDifferenceValue.Dispose();
      hv_MinIndex.Dispose();
      hv_AnglePlus.Dispose();
      hv_AngleMinus.Dispose();
      hv_Directions.Dispose();
      hv_Sign.Dispose();
      hv_BadArea.Dispose();
      hv_BadRow.Dispose();
      hv_BadColumn.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
