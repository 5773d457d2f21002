/*
 * Finds the four edges of a cell region in an image, trims the region's corners, and returns the
 * four edge regions, the trimmed region and four corner points. For each side it first calls
 * CellEdgeLine inside a search band derived from the cell's size. It then refines that edge by
 * detecting gradient strokes in a cropped strip of the image and fitting two straight segments,
 * which replace the CellEdgeLine result only when both fits succeed. The refined edges are
 * combined into a filled region whose four quadrant corners are clipped to arcs found by a ring
 * search around the cell's smallest enclosing circle. The corner points are intersections of the
 * unrefined CellEdgeLine segments, so they do not depend on the refinement.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// Inputs are the cell region, the image to search, and Width and Height, which size the centre
  /// lines and the search bands. Outputs are the left, upper, right and lower edge regions,
  /// RegionInterOut (the cell bounded by the four edges with its corners cut), and RowCorner and
  /// ColCorner, which list the intersections of the edge pairs left-upper, right-upper, left-lower
  /// and right-lower. A HALCON error in a refinement step is swallowed, and that side keeps its
  /// CellEdgeLine result. Any other HALCON error disposes all locals and is rethrown to the caller.
  /// </summary>
  public void CR_CellRegionLines_T1(HObject ho_i_CellRegion, HObject ho_i_Image4, 
      out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD, 
      out HObject ho_RegionInterOut, HTuple hv_Width, HTuple hv_Height, out HTuple hv_RowCorner, 
      out HTuple hv_ColCorner)
  {



    // Local iconic variables 

    HObject ho_Rectangle11, ho_Rectangle12, ho_CellRegion = null;
    HObject ho_Image_Left = null, ho_Rectangle1, ho_Rectangle2;
    HObject ho_RegionInter, ho_ImageReduced1;
    HObject ho_ImageMean_Le = null, ho_LineThresh_Left = null, ho_LineClosing = null;
    HObject ho_ConnectedRegions = null, ho_LineSkeleton_L = null, ho_ImageLine = null;
    HObject ho_ImageLine1 = null, ho_Contours = null, ho_UnionContours = null;
    HObject ho_SelectedContours = null, ho_ImageLine2 = null, ho_ImageLine3 = null;
    HObject ho_ImageLine4 = null, ho_ImageLine5 = null, ho_ImageLine6 = null;
    HObject ho_ImageLine7 = null, ho_ImageLine8 = null, ho_ImageLine9 = null;
    HObject ho_ImageLine10 = null, ho_RegionUnion4 = null, ho_ImageLine11 = null;
    HObject ho_RegionInterLL, ho_RegionErosion, ho_Rectangle7, ho_Rectangle8;
    HObject ho_R = null, ho_R1, ho_Circle = null, ho_RegionUnion9;
    HObject ho_Threshold, ho_RegionOpening, ho_Region, ho_Opening;
    HObject ho_CircleOuter = null, ho_CircleInner = null, ho_Ring = null;
    HObject ho_Intersection = null, ho_RegionIntersection = null;
    HObject ho_RegionOpening1, ho_Opening1, ho_RegionIntersection1 = null;
    HObject ho_RegionOpening2, ho_Opening2, ho_RegionIntersection2 = null;
    HObject ho_RegionOpening3, ho_Opening3, ho_RegionIntersection3 = null;

    // Local control variables 

    HTuple hv_Number = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_Number1 = new HTuple();
    HTuple hv_Max = new HTuple(), hv_Border = new HTuple();
    HTuple hv_UpDown = new HTuple(), hv_Left = new HTuple();
    HTuple hv_Right = new HTuple(), hv_RowBeginR = new HTuple();
    HTuple hv_ColBeginR = new HTuple(), hv_RowEndR = new HTuple();
    HTuple hv_ColEndR = new HTuple(), hv_DistR = new HTuple();
    HTuple hv_RectRow = new HTuple(), hv_RectColumn = new HTuple();
    HTuple hv_RectPhi = new HTuple(), hv_RectLength1 = new HTuple();
    HTuple hv_RectLength2 = new HTuple(), hv_CropRow1 = new HTuple();
    HTuple hv_CropColumn1 = new HTuple(), hv_CropRow2 = new HTuple();
    HTuple hv_CropColumn2 = new HTuple(), hv_RowBegin = new HTuple();
    HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple();
    HTuple hv_ColEnd = new HTuple(), hv_x = new HTuple();
    HTuple hv_ContLength = new HTuple(), hv_MaxLength = new HTuple();
    HTuple hv_Count = new HTuple(), hv_LineRow1 = new HTuple();
    HTuple hv_LineColumn1 = new HTuple(), hv_LineRow2 = new HTuple();
    HTuple hv_LineColumn2 = new HTuple(), hv_Nr = new HTuple();
    HTuple hv_Nc = new HTuple(), hv_Dist = new HTuple();
    HTuple hv_MidRow = new HTuple(), hv_MidColumn = new HTuple();
    HTuple hv_Ang = new HTuple(), hv_Exception = new HTuple();
    HTuple hv_RowBeginL = new HTuple(), hv_ColBeginL = new HTuple();
    HTuple hv_RowEndL = new HTuple(), hv_ColEndL = new HTuple();
    HTuple hv_DistL = new HTuple(), hv_RowBeginU = new HTuple();
    HTuple hv_ColBeginU = new HTuple(), hv_RowEndU = new HTuple();
    HTuple hv_ColEndU = new HTuple(), hv_DistU = new HTuple();
    HTuple hv_y = new HTuple(), hv_RowBeginD = new HTuple();
    HTuple hv_ColBeginD = new HTuple(), hv_RowEndD = new HTuple();
    HTuple hv_ColEndD = new HTuple(), hv_DistD = new HTuple();
    HTuple hv_ERow = new HTuple(), hv_EColumn = new HTuple();
    HTuple hv_EPhi = new HTuple(), hv_ELength1 = new HTuple();
    HTuple hv_ELength2 = new HTuple(), hv_CircleRow = new HTuple();
    HTuple hv_CircleColumn = new HTuple(), hv_Radius = new HTuple();
    HTuple hv_RRow = new HTuple(), hv_RColumn = new HTuple();
    HTuple hv_RPhi = new HTuple(), hv_RLength1 = new HTuple();
    HTuple hv_RLength2 = new HTuple(), hv_Start = new HTuple();
    HTuple hv_Offset = new HTuple(), hv_Area = new HTuple();
    HTuple hv_AreaRow = new HTuple(), hv_AreaColumn = new HTuple();
    HTuple hv_InterRow = new HTuple(), hv_InterColumn = new HTuple();
    HTuple hv_IsOverlapping = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_LineL);
    HOperatorSet.GenEmptyObj(out ho_o_LineU);
    HOperatorSet.GenEmptyObj(out ho_o_LineR);
    HOperatorSet.GenEmptyObj(out ho_o_LineD);
    HOperatorSet.GenEmptyObj(out ho_RegionInterOut);
    HOperatorSet.GenEmptyObj(out ho_Rectangle11);
    HOperatorSet.GenEmptyObj(out ho_Rectangle12);
    HOperatorSet.GenEmptyObj(out ho_CellRegion);
    HOperatorSet.GenEmptyObj(out ho_Image_Left);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    HOperatorSet.GenEmptyObj(out ho_Rectangle2);
    HOperatorSet.GenEmptyObj(out ho_RegionInter);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
    HOperatorSet.GenEmptyObj(out ho_ImageMean_Le);
    HOperatorSet.GenEmptyObj(out ho_LineThresh_Left);
    HOperatorSet.GenEmptyObj(out ho_LineClosing);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_LineSkeleton_L);
    HOperatorSet.GenEmptyObj(out ho_ImageLine);
    HOperatorSet.GenEmptyObj(out ho_ImageLine1);
    HOperatorSet.GenEmptyObj(out ho_Contours);
    HOperatorSet.GenEmptyObj(out ho_UnionContours);
    HOperatorSet.GenEmptyObj(out ho_SelectedContours);
    HOperatorSet.GenEmptyObj(out ho_ImageLine2);
    HOperatorSet.GenEmptyObj(out ho_ImageLine3);
    HOperatorSet.GenEmptyObj(out ho_ImageLine4);
    HOperatorSet.GenEmptyObj(out ho_ImageLine5);
    HOperatorSet.GenEmptyObj(out ho_ImageLine6);
    HOperatorSet.GenEmptyObj(out ho_ImageLine7);
    HOperatorSet.GenEmptyObj(out ho_ImageLine8);
    HOperatorSet.GenEmptyObj(out ho_ImageLine9);
    HOperatorSet.GenEmptyObj(out ho_ImageLine10);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion4);
    HOperatorSet.GenEmptyObj(out ho_ImageLine11);
    HOperatorSet.GenEmptyObj(out ho_RegionInterLL);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_Rectangle7);
    HOperatorSet.GenEmptyObj(out ho_Rectangle8);
    HOperatorSet.GenEmptyObj(out ho_R);
    HOperatorSet.GenEmptyObj(out ho_R1);
    HOperatorSet.GenEmptyObj(out ho_Circle);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion9);
    HOperatorSet.GenEmptyObj(out ho_Threshold);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_Opening);
    HOperatorSet.GenEmptyObj(out ho_CircleOuter);
    HOperatorSet.GenEmptyObj(out ho_CircleInner);
    HOperatorSet.GenEmptyObj(out ho_Ring);
    HOperatorSet.GenEmptyObj(out ho_Intersection);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_Opening1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_Opening2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_Opening3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    // The corner tuples start empty and are filled only at the end, one entry per edge pair, so a
    // caller never sees partial corner lists from an earlier call.
    hv_RowCorner = new HTuple();
    hv_ColCorner = new HTuple();
    try
    {
      // Operator expressions such as hv_Width / 2 create temporary HTuples, and the
      // HDevDisposeHelper scope disposes those temporaries when the block ends.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle11.Dispose();
        // Builds a straight line region in Hessian normal form with orientation 0 at distance
        // Width/2 from the origin. Intersected with the cell, it gives a chord through the middle
        // of the image.
        HOperatorSet.GenRegionHline(out ho_Rectangle11, 0, hv_Width / 2);
      }
      ho_Rectangle12.Dispose();
      HOperatorSet.Intersection(ho_Rectangle11, ho_i_CellRegion, out ho_Rectangle12);
      hv_Number.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      // The area of the chord is its pixel count, which is the cell's extent along that centre
      // line. The row and column outputs are overwritten by the next AreaCenter.
      HOperatorSet.AreaCenter(ho_Rectangle12, out hv_Number, out hv_Row, out hv_Column);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle11.Dispose();
        // Builds the perpendicular centre line (orientation 90 degrees, distance Height/2), so the
        // second chord measures the cell across the other axis.
        HOperatorSet.GenRegionHline(out ho_Rectangle11, (new HTuple(90)).TupleRad(), hv_Height / 2);
      }
      ho_Rectangle12.Dispose();
      HOperatorSet.Intersection(ho_Rectangle11, ho_i_CellRegion, out ho_Rectangle12);
      hv_Number1.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Rectangle12, out hv_Number1, out hv_Row, out hv_Column);
      hv_Max.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Max is the larger of the two chord lengths. For example, chords of 1750 and 1800 pixels
        // give Max = 1800. Both the column bands and the row bands below use this single value.
        hv_Max = hv_Number.TupleMax2(hv_Number1);
      }
      hv_Border.Dispose();
      // The same Border of 100 is passed unchanged to all four CellEdgeLine calls.
      hv_Border = 100;
      hv_UpDown.Dispose();
      hv_UpDown = new HTuple();
      // The four CellEdgeLine calls differ only in this pair and in the Left and Right limits.
      // They pass (0,1), (0,-1), (-1,0) and (1,0) in turn.
      hv_UpDown[0] = 0;
      hv_UpDown[1] = 1;
      hv_Left.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // The band for this edge runs from Max-100 to the full Width. With Width 2000 and Max 1800
        // it is 1700 to 2000. The later call for the opposite side uses 0 to Width-Max+100, which
        // is 0 to 300, a mirror image of this band.
        hv_Left = hv_Max - 100;
      }
      hv_Right.Dispose();
      hv_Right = new HTuple(hv_Width);
      ho_o_LineR.Dispose();hv_RowBeginR.Dispose();hv_ColBeginR.Dispose();hv_RowEndR.Dispose();hv_ColEndR.Dispose();hv_DistR.Dispose();
      // CellEdgeLine returns the edge as a region plus one segment's begin and end coordinates.
      // The region is the fallback result for this side, and the coordinates are kept unchanged
      // for the corner intersections at the end.
      CellEdgeLine(ho_i_CellRegion, out ho_o_LineR, hv_UpDown, hv_Border, hv_Left, 
          hv_Right, out hv_RowBeginR, out hv_ColBeginR, out hv_RowEndR, out hv_ColEndR, 
          out hv_DistR);
      ho_CellRegion.Dispose();
      // This copy of the input region is the source for the rectangle length below, for the
      // erosion that sets the diagonal angle, and for the opened region R in the corner stage.
      ho_CellRegion = new HObject(ho_i_CellRegion);
      hv_RectRow.Dispose();hv_RectColumn.Dispose();hv_RectPhi.Dispose();hv_RectLength1.Dispose();hv_RectLength2.Dispose();
      // RectLength1 is half the longer side of the cell's smallest oriented rectangle. Every
      // extended edge segment below uses 0.9 times this value as its half-length.
      HOperatorSet.SmallestRectangle2(ho_CellRegion, out hv_RectRow, out hv_RectColumn, 
          out hv_RectPhi, out hv_RectLength1, out hv_RectLength2);
      ho_Image_Left.Dispose();
      // The image copy is the crop source for all four sides. It is also intersected with the
      // search bands as a region, which limits each band to the image domain.
      ho_Image_Left = new HObject(ho_i_Image4);
      ho_Rectangle1.Dispose();
      // Rectangle2 is the cell's smallest oriented rectangle grown by 111 pixels in each
      // direction, about 55 on each side. Each search band is intersected with it so the crop
      // stays near the cell.
      HOperatorSet.ShapeTrans(ho_CellRegion, out ho_Rectangle1, "rectangle2");
      ho_Rectangle2.Dispose();
      HOperatorSet.DilationRectangle1(ho_Rectangle1, out ho_Rectangle2, 111, 111);
      ho_RegionInter.Dispose();
      // Widens the right edge region by 45 columns and 1 row, about 22 columns on each side. This
      // gives a vertical strip that contains the edge for the gradient search.
      HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionInter, 45, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Intersecting with the image domain keeps the strip inside the image, so the crop
        // rectangle computed next has valid bounds.
        HOperatorSet.Intersection(ho_RegionInter, ho_Image_Left, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      hv_CropRow1.Dispose();hv_CropColumn1.Dispose();hv_CropRow2.Dispose();hv_CropColumn2.Dispose();
      // The strip's bounding box becomes the crop window. Its top-left corner (CropRow1,
      // CropColumn1) is later added back to every fitted coordinate. This call and the crop are
      // outside the inner try, so an error here goes to the outer catch and is rethrown.
      HOperatorSet.SmallestRectangle1(ho_RegionInter, out hv_CropRow1, out hv_CropColumn1, 
          out hv_CropRow2, out hv_CropColumn2);
      ho_ImageReduced1.Dispose();
      // Works on a cropped copy. All detection coordinates until the offset is added back are
      // relative to the crop window.
      HOperatorSet.CropRectangle1(ho_Image_Left, out ho_ImageReduced1, hv_CropRow1, 
          hv_CropColumn1, hv_CropRow2, hv_CropColumn2);
      // Every HALCON error in the refinement of this side is caught below. In that case ho_o_LineR
      // keeps the region CellEdgeLine produced.
      try
      {
        {
          HObject ExpTmpOutVar_0;
          // A grey opening with an 11 by 11 rectangle removes bright details smaller than the mask
          // before the edge filter runs.
          HOperatorSet.GrayOpeningRect(ho_ImageReduced1, out ExpTmpOutVar_0, 11, 11);
          ho_ImageReduced1.Dispose();
          ho_ImageReduced1 = ExpTmpOutVar_0;
        }
        ho_ImageMean_Le.Dispose();
        // The Sobel filter with type "x" responds to intensity changes across columns, which suits
        // an edge running mostly vertically. This side keeps responses of 70 to 255, while the
        // left side keeps -255 to -70, the opposite sign.
        HOperatorSet.SobelAmp(ho_ImageReduced1, out ho_ImageMean_Le, "x", 3);
        ho_LineThresh_Left.Dispose();
        HOperatorSet.Threshold(ho_ImageMean_Le, out ho_LineThresh_Left, 70, 255);
        ho_LineClosing.Dispose();
        // Closing with a rectangle 3 wide and 7 tall bridges short gaps in the thresholded
        // strokes. The opening 1 wide and 23 tall that follows drops every part shorter than 23
        // rows, leaving vertical strokes.
        HOperatorSet.ClosingRectangle1(ho_LineThresh_Left, out ho_LineClosing, 3, 7);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.OpeningRectangle1(ho_LineClosing, out ExpTmpOutVar_0, 1, 23);
          ho_LineClosing.Dispose();
          ho_LineClosing = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_LineClosing, out ho_ConnectedRegions);
        {
          HObject ExpTmpOutVar_0;
          // Keeps connected strokes at least 40 rows tall. The union then merges them, so the
          // skeleton and bounding box below cover all remaining strokes together.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ExpTmpOutVar_0, "height", 
              "and", 40, 99999);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_ConnectedRegions, out ExpTmpOutVar_0);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        ho_LineSkeleton_L.Dispose();
        // Thins the strokes to one-pixel lines, which are the input for the contour and line
        // fitting.
        HOperatorSet.Skeleton(ho_ConnectedRegions, out ho_LineSkeleton_L);
        hv_RowBegin.Dispose();hv_ColBegin.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_LineSkeleton_L, out hv_RowBegin, out hv_ColBegin, 
            out hv_RowEnd, out hv_ColEnd);
        hv_x.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // x is the vertical extent of the skeleton. Unless it exceeds 20 rows, Count is set to 0
          // and no fit is tried. For example, a skeleton from row 100 to row 700 gives x = 600.
          hv_x = hv_RowEnd - hv_RowBegin;
        }
        if ((int)(new HTuple(hv_x.TupleGreater(20))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine.Dispose();
            // Cuts the skeleton into rectangles 1000 columns wide and x/2 rows tall. With x = 600
            // the pieces are 300 rows tall, so the skeleton splits into two halves along its
            // length. Objects 1 and 2 are then fitted separately. The large width keeps a skeleton
            // narrower than 1000 columns from also being split by column.
            HOperatorSet.PartitionRectangle(ho_LineSkeleton_L, out ho_ImageLine, 1000, 
                hv_x / 2);
          }
          ho_ImageLine1.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine1, 1);
          ho_Contours.Dispose();
          // Turns the first piece into XLD contours and joins contours whose ends are within the
          // given absolute (1000) and relative (10) distances. This lets a stroke broken into
          // fragments count as one contour.
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine1, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine1, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            // Keeps joined contours at least MaxLength/2 - 200 long, where MaxLength is the
            // largest length reported for the piece. For example, MaxLength 700 gives a minimum of
            // 150, and any MaxLength of 400 or less lets every contour pass.
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
        }
        else
        {
          hv_Count.Dispose();
          // A skeleton too short to split gives Count 0, so the block below is skipped and the
          // CellEdgeLine result stays.
          hv_Count = 0;
        }
        if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
        {
          hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
          // Fits a line robustly with Tukey weights. It uses up to 1000 points, ignores 50 points
          // at each contour end, runs 5 iterations and uses a clipping factor of 2. The result is
          // a segment's endpoints in crop coordinates.
          HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 5, 
              2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
              out hv_Nr, out hv_Nc, out hv_Dist);
          ho_ImageLine2.Dispose();
          HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1, hv_LineColumn1, 
              hv_LineRow2, hv_LineColumn2);
          hv_MidRow.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // The segment's midpoint, still in crop coordinates. The crop offset is added when the
            // extended rectangle is built.
            hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
          }
          hv_MidColumn.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
          }
          hv_Ang.Dispose();
          // Ang is the segment's orientation in radians, used to lay the extended segment along
          // the same direction.
          HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, hv_LineColumn2, 
              out hv_Ang);
          // Draws the image only when an interactive window is open. It has no effect on any
          // result.
          if (HDevWindowStack.IsOpen())
          {
            HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine2.Dispose();
            // Rebuilds the fitted segment in full-image coordinates by adding the crop origin. A
            // crop origin of (400, 1650) moves a fitted point (10, 25) to (410, 1675).
            HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1 + hv_CropRow1, hv_LineColumn1 + 
                hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + hv_CropColumn1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine3.Dispose();
            // ImageLine3 is a very thin rectangle on the same midpoint and angle, 1.8 times
            // RectLength1 long. With RectLength1 = 1000 it spans 1800 pixels, so it carries the
            // segment's direction well beyond its fitted ends.
            HOperatorSet.GenRectangle2(out ho_ImageLine3, hv_MidRow + hv_CropRow1, hv_MidColumn + 
                hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
          }
          ho_ImageLine4.Dispose();
          // Repeats contour extraction, length filtering and fitting for the second half of the
          // skeleton, which gives ImageLine5 and the extended ImageLine6.
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine4, 2);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine4, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine4, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
          // The right edge is replaced only when the second half also yields a contour. Otherwise
          // the CellEdgeLine region stays, even though the first half was fitted.
          if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
          {
            hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
            HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 
                5, 2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
                out hv_Nr, out hv_Nc, out hv_Dist);
            ho_ImageLine5.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1, hv_LineColumn1, 
                hv_LineRow2, hv_LineColumn2);
            hv_MidRow.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
            }
            hv_MidColumn.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
            }
            hv_Ang.Dispose();
            HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, 
                hv_LineColumn2, out hv_Ang);
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine5.Dispose();
              HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1 + hv_CropRow1, 
                  hv_LineColumn1 + hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + 
                  hv_CropColumn1);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine6.Dispose();
              HOperatorSet.GenRectangle2(out ho_ImageLine6, hv_MidRow + hv_CropRow1, 
                  hv_MidColumn + hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
            }
            ho_ImageLine7.Dispose();
            // ImageLine7 holds the two fitted segments. They are the trusted part of the new edge.
            HOperatorSet.Union2(ho_ImageLine2, ho_ImageLine5, out ho_ImageLine7);
            ho_ImageLine8.Dispose();
            // Widens the two segments by 222 columns, about 111 on each side, and by no rows. The
            // band covers exactly the rows the segments occupy.
            HOperatorSet.DilationRectangle1(ho_ImageLine7, out ho_ImageLine8, 222, 1);
            ho_ImageLine9.Dispose();
            HOperatorSet.Union2(ho_ImageLine3, ho_ImageLine6, out ho_ImageLine9);
            {
              HObject ExpTmpOutVar_0;
              // Joins the two long rectangles and thins them to one-pixel lines so they can be
              // merged with the fitted segments as line-like regions.
              HOperatorSet.Skeleton(ho_ImageLine9, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Removing the band leaves only those parts of the extended lines that lie in rows
              // outside the fitted segments, or more than about 111 columns away. These are the
              // pieces that carry the edge on to the cell's ends.
              HOperatorSet.Difference(ho_ImageLine9, ho_ImageLine8, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            ho_ImageLine10.Dispose();
            HOperatorSet.Union2(ho_ImageLine9, ho_ImageLine7, out ho_ImageLine10);
            ho_RegionUnion4.Dispose();
            // A closing with radius 5.5 bridges small gaps between the fitted segments and their
            // extensions before the pieces are split into components.
            HOperatorSet.ClosingCircle(ho_ImageLine10, out ho_RegionUnion4, 5.5);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionUnion4, out ExpTmpOutVar_0);
              ho_RegionUnion4.Dispose();
              ho_RegionUnion4 = ExpTmpOutVar_0;
            }
            ho_ImageLine11.Dispose();
            // Splits the closed result into connected parts and keeps the one with the largest
            // area as the new right edge.
            HOperatorSet.SelectShapeStd(ho_RegionUnion4, out ho_ImageLine11, "max_area", 
                70);
            ho_o_LineR.Dispose();
            ho_o_LineR = new HObject(ho_ImageLine11);
          }
        }
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // Stores the error and continues with the next side. For this side, ho_o_LineR keeps the
        // last region assigned before the error.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      ho_RegionInterLL.Dispose();
      // RegionInterLL starts as the cell without its right edge. The left, upper and lower edges
      // are removed from it in turn.
      HOperatorSet.Difference(ho_i_CellRegion, ho_o_LineR, out ho_RegionInterLL);
      hv_Left.Dispose();
      hv_Left = 0;
      hv_Right.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Left band: columns 0 to Width-Max+100. Width 2000 and Max 1800 give 0 to 300, the mirror
        // of the right band.
        hv_Right = (hv_Width - hv_Max) + 100;
      }
      hv_UpDown.Dispose();
      hv_UpDown = new HTuple();
      hv_UpDown[0] = 0;
      hv_UpDown[1] = -1;
      ho_o_LineL.Dispose();hv_RowBeginL.Dispose();hv_ColBeginL.Dispose();hv_RowEndL.Dispose();hv_ColEndL.Dispose();hv_DistL.Dispose();
      // The left edge's CellEdgeLine segment is kept in hv_RowBeginL and the related outputs for
      // the corner intersections, whatever the refinement does.
      CellEdgeLine(ho_i_CellRegion, out ho_o_LineL, hv_UpDown, hv_Border, hv_Left, 
          hv_Right, out hv_RowBeginL, out hv_ColBeginL, out hv_RowEndL, out hv_ColEndL, 
          out hv_DistL);
      ho_RegionInter.Dispose();
      // Same 45-column strip as for the right side, now around the left edge, and limited by the
      // grown rectangle and the image domain.
      HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionInter, 45, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Image_Left, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      hv_CropRow1.Dispose();hv_CropColumn1.Dispose();hv_CropRow2.Dispose();hv_CropColumn2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionInter, out hv_CropRow1, out hv_CropColumn1, 
          out hv_CropRow2, out hv_CropColumn2);
      ho_ImageReduced1.Dispose();
      HOperatorSet.CropRectangle1(ho_Image_Left, out ho_ImageReduced1, hv_CropRow1, 
          hv_CropColumn1, hv_CropRow2, hv_CropColumn2);
      // Same swallow-and-fall-back rule as for the right side: any HALCON error leaves ho_o_LineL
      // as CellEdgeLine produced it.
      try
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.GrayOpeningRect(ho_ImageReduced1, out ExpTmpOutVar_0, 11, 11);
          ho_ImageReduced1.Dispose();
          ho_ImageReduced1 = ExpTmpOutVar_0;
        }
        ho_ImageMean_Le.Dispose();
        HOperatorSet.SobelAmp(ho_ImageReduced1, out ho_ImageMean_Le, "x", 3);
        ho_LineThresh_Left.Dispose();
        // The left edge keeps Sobel responses from -255 to -70, the opposite polarity to the right
        // edge, so each side follows its own direction of intensity change.
        HOperatorSet.Threshold(ho_ImageMean_Le, out ho_LineThresh_Left, -255, -70);
        ho_LineClosing.Dispose();
        HOperatorSet.ClosingRectangle1(ho_LineThresh_Left, out ho_LineClosing, 3, 7);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.OpeningRectangle1(ho_LineClosing, out ExpTmpOutVar_0, 1, 23);
          ho_LineClosing.Dispose();
          ho_LineClosing = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_LineClosing, out ho_ConnectedRegions);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ExpTmpOutVar_0, "height", 
              "and", 40, 99999);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_ConnectedRegions, out ExpTmpOutVar_0);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        ho_LineSkeleton_L.Dispose();
        HOperatorSet.Skeleton(ho_ConnectedRegions, out ho_LineSkeleton_L);
        hv_RowBegin.Dispose();hv_ColBegin.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_LineSkeleton_L, out hv_RowBegin, out hv_ColBegin, 
            out hv_RowEnd, out hv_ColEnd);
        hv_x.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_x = hv_RowEnd - hv_RowBegin;
        }
        // As for the right edge, a skeleton spanning 20 rows or fewer skips the fit and keeps the
        // CellEdgeLine region.
        if ((int)(new HTuple(hv_x.TupleGreater(20))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine.Dispose();
            HOperatorSet.PartitionRectangle(ho_LineSkeleton_L, out ho_ImageLine, 1000, 
                hv_x / 2);
          }
          ho_ImageLine1.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine1, 1);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine1, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine1, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
        }
        else
        {
          hv_Count.Dispose();
          hv_Count = 0;
        }
        if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
        {
          hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
          HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 5, 
              2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
              out hv_Nr, out hv_Nc, out hv_Dist);
          ho_ImageLine2.Dispose();
          HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1, hv_LineColumn1, 
              hv_LineRow2, hv_LineColumn2);
          hv_MidRow.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
          }
          hv_MidColumn.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
          }
          hv_Ang.Dispose();
          HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, hv_LineColumn2, 
              out hv_Ang);
          if (HDevWindowStack.IsOpen())
          {
            HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine2.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1 + hv_CropRow1, hv_LineColumn1 + 
                hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + hv_CropColumn1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine3.Dispose();
            HOperatorSet.GenRectangle2(out ho_ImageLine3, hv_MidRow + hv_CropRow1, hv_MidColumn + 
                hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
          }
          ho_ImageLine4.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine4, 2);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine4, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine4, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
          // Only when both halves of the left skeleton produce contours is the left edge replaced
          // by the merged fitted segments and extensions.
          if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
          {
            hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
            HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 
                5, 2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
                out hv_Nr, out hv_Nc, out hv_Dist);
            ho_ImageLine5.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1, hv_LineColumn1, 
                hv_LineRow2, hv_LineColumn2);
            hv_MidRow.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
            }
            hv_MidColumn.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
            }
            hv_Ang.Dispose();
            HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, 
                hv_LineColumn2, out hv_Ang);
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine5.Dispose();
              HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1 + hv_CropRow1, 
                  hv_LineColumn1 + hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + 
                  hv_CropColumn1);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine6.Dispose();
              HOperatorSet.GenRectangle2(out ho_ImageLine6, hv_MidRow + hv_CropRow1, 
                  hv_MidColumn + hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
            }
            ho_ImageLine7.Dispose();
            HOperatorSet.Union2(ho_ImageLine2, ho_ImageLine5, out ho_ImageLine7);
            ho_ImageLine8.Dispose();
            HOperatorSet.DilationRectangle1(ho_ImageLine7, out ho_ImageLine8, 222, 1);
            ho_ImageLine9.Dispose();
            HOperatorSet.Union2(ho_ImageLine3, ho_ImageLine6, out ho_ImageLine9);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Skeleton(ho_ImageLine9, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Difference(ho_ImageLine9, ho_ImageLine8, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            ho_ImageLine10.Dispose();
            HOperatorSet.Union2(ho_ImageLine9, ho_ImageLine7, out ho_ImageLine10);
            ho_RegionUnion4.Dispose();
            HOperatorSet.ClosingCircle(ho_ImageLine10, out ho_RegionUnion4, 5.5);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionUnion4, out ExpTmpOutVar_0);
              ho_RegionUnion4.Dispose();
              ho_RegionUnion4 = ExpTmpOutVar_0;
            }
            ho_ImageLine11.Dispose();
            HOperatorSet.SelectShapeStd(ho_RegionUnion4, out ho_ImageLine11, "max_area", 
                70);
            ho_o_LineL.Dispose();
            ho_o_LineL = new HObject(ho_ImageLine11);
          }
        }
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // Stores the error and continues. The left edge keeps its last assigned region.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      {
        HObject ExpTmpOutVar_0;
        // Removes the left edge from the running interior region.
        HOperatorSet.Difference(ho_RegionInterLL, ho_o_LineL, out ExpTmpOutVar_0);
        ho_RegionInterLL.Dispose();
        ho_RegionInterLL = ExpTmpOutVar_0;
      }
      hv_Left.Dispose();
      hv_Left = 0;
      hv_Right.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Upper band: 0 to Height-Max+100. Height 2000 and Max 1800 give 0 to 300. This uses the
        // same Max as the column bands.
        hv_Right = (hv_Height - hv_Max) + 100;
      }
      hv_UpDown.Dispose();
      hv_UpDown = new HTuple();
      hv_UpDown[0] = -1;
      hv_UpDown[1] = 0;
      ho_o_LineU.Dispose();hv_RowBeginU.Dispose();hv_ColBeginU.Dispose();hv_RowEndU.Dispose();hv_ColEndU.Dispose();hv_DistU.Dispose();
      // The upper edge's segment coordinates are kept for the corner intersections, independent of
      // the refinement below.
      CellEdgeLine(ho_i_CellRegion, out ho_o_LineU, hv_UpDown, hv_Border, hv_Left, 
          hv_Right, out hv_RowBeginU, out hv_ColBeginU, out hv_RowEndU, out hv_ColEndU, 
          out hv_DistU);
      ho_RegionInter.Dispose();
      // For a horizontal edge the strip is grown by 45 rows and 1 column, about 22 rows above and
      // below the edge.
      HOperatorSet.DilationRectangle1(ho_o_LineU, out ho_RegionInter, 1, 45);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Image_Left, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      hv_CropRow1.Dispose();hv_CropColumn1.Dispose();hv_CropRow2.Dispose();hv_CropColumn2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionInter, out hv_CropRow1, out hv_CropColumn1, 
          out hv_CropRow2, out hv_CropColumn2);
      ho_ImageReduced1.Dispose();
      HOperatorSet.CropRectangle1(ho_Image_Left, out ho_ImageReduced1, hv_CropRow1, 
          hv_CropColumn1, hv_CropRow2, hv_CropColumn2);
      try
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.GrayOpeningRect(ho_ImageReduced1, out ExpTmpOutVar_0, 11, 11);
          ho_ImageReduced1.Dispose();
          ho_ImageReduced1 = ExpTmpOutVar_0;
        }
        ho_ImageMean_Le.Dispose();
        // Sobel type "y" responds to changes across rows, which suits an edge running mostly
        // horizontally. The upper edge keeps the negative range, -255 to -70.
        HOperatorSet.SobelAmp(ho_ImageReduced1, out ho_ImageMean_Le, "y", 3);
        ho_LineThresh_Left.Dispose();
        HOperatorSet.Threshold(ho_ImageMean_Le, out ho_LineThresh_Left, -255, -70);
        ho_LineClosing.Dispose();
        // The masks are transposed from the vertical case. A closing 7 wide and 3 tall joins
        // strokes, and an opening 23 wide and 1 tall drops parts narrower than 23 columns.
        HOperatorSet.ClosingRectangle1(ho_LineThresh_Left, out ho_LineClosing, 7, 3);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.OpeningRectangle1(ho_LineClosing, out ExpTmpOutVar_0, 23, 1);
          ho_LineClosing.Dispose();
          ho_LineClosing = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_LineClosing, out ho_ConnectedRegions);
        {
          HObject ExpTmpOutVar_0;
          // Keeps strokes at least 40 columns wide, the horizontal counterpart of the height test
          // used for the left and right edges.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ExpTmpOutVar_0, "width", 
              "and", 40, 99999);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_ConnectedRegions, out ExpTmpOutVar_0);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        ho_LineSkeleton_L.Dispose();
        HOperatorSet.Skeleton(ho_ConnectedRegions, out ho_LineSkeleton_L);
        hv_RowBegin.Dispose();hv_ColBegin.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_LineSkeleton_L, out hv_RowBegin, out hv_ColBegin, 
            out hv_RowEnd, out hv_ColEnd);
        hv_y.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // y is the horizontal extent of the skeleton. Unless it exceeds 20 columns, no fit is
          // tried.
          hv_y = hv_ColEnd - hv_ColBegin;
        }
        if ((int)(new HTuple(hv_y.TupleGreater(20))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine.Dispose();
            // Pieces y/2 wide and 10000 tall split the skeleton into two halves along its columns.
            // For example, y = 800 gives pieces 400 columns wide, and the tall height keeps rows
            // from being split.
            HOperatorSet.PartitionRectangle(ho_LineSkeleton_L, out ho_ImageLine, hv_y / 2, 
                10000);
          }
          ho_ImageLine1.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine1, 1);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine1, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine1, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
        }
        else
        {
          hv_Count.Dispose();
          hv_Count = 0;
        }
        if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
        {
          hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
          HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 5, 
              2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
              out hv_Nr, out hv_Nc, out hv_Dist);
          ho_ImageLine2.Dispose();
          HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1, hv_LineColumn1, 
              hv_LineRow2, hv_LineColumn2);
          hv_MidRow.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
          }
          hv_MidColumn.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
          }
          hv_Ang.Dispose();
          HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, hv_LineColumn2, 
              out hv_Ang);
          if (HDevWindowStack.IsOpen())
          {
            HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine2.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1 + hv_CropRow1, hv_LineColumn1 + 
                hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + hv_CropColumn1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine3.Dispose();
            HOperatorSet.GenRectangle2(out ho_ImageLine3, hv_MidRow + hv_CropRow1, hv_MidColumn + 
                hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
          }
          ho_ImageLine4.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine4, 2);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine4, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine4, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
          // The upper edge is replaced only when both halves yield contours.
          if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
          {
            hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
            HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 
                5, 2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
                out hv_Nr, out hv_Nc, out hv_Dist);
            ho_ImageLine5.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1, hv_LineColumn1, 
                hv_LineRow2, hv_LineColumn2);
            hv_MidRow.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
            }
            hv_MidColumn.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
            }
            hv_Ang.Dispose();
            HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, 
                hv_LineColumn2, out hv_Ang);
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine5.Dispose();
              HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1 + hv_CropRow1, 
                  hv_LineColumn1 + hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + 
                  hv_CropColumn1);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine6.Dispose();
              HOperatorSet.GenRectangle2(out ho_ImageLine6, hv_MidRow + hv_CropRow1, 
                  hv_MidColumn + hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
            }
            ho_ImageLine7.Dispose();
            HOperatorSet.Union2(ho_ImageLine2, ho_ImageLine5, out ho_ImageLine7);
            ho_ImageLine8.Dispose();
            // For horizontal edges the exclusion band is 222 rows tall, about 111 above and below.
            // It removes the extension pixels in the columns the fitted segments already cover.
            HOperatorSet.DilationRectangle1(ho_ImageLine7, out ho_ImageLine8, 1, 222);
            ho_ImageLine9.Dispose();
            HOperatorSet.Union2(ho_ImageLine3, ho_ImageLine6, out ho_ImageLine9);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Skeleton(ho_ImageLine9, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Difference(ho_ImageLine9, ho_ImageLine8, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            ho_ImageLine10.Dispose();
            HOperatorSet.Union2(ho_ImageLine9, ho_ImageLine7, out ho_ImageLine10);
            ho_RegionUnion4.Dispose();
            HOperatorSet.ClosingCircle(ho_ImageLine10, out ho_RegionUnion4, 5.5);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionUnion4, out ExpTmpOutVar_0);
              ho_RegionUnion4.Dispose();
              ho_RegionUnion4 = ExpTmpOutVar_0;
            }
            ho_ImageLine11.Dispose();
            HOperatorSet.SelectShapeStd(ho_RegionUnion4, out ho_ImageLine11, "max_area", 
                70);
            ho_o_LineU.Dispose();
            ho_o_LineU = new HObject(ho_ImageLine11);
          }
        }
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // Stores the error and continues. The upper edge keeps its last assigned region.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      {
        HObject ExpTmpOutVar_0;
        // Removes the upper edge from the running interior region.
        HOperatorSet.Difference(ho_RegionInterLL, ho_o_LineU, out ExpTmpOutVar_0);
        ho_RegionInterLL.Dispose();
        ho_RegionInterLL = ExpTmpOutVar_0;
      }
      hv_Left.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Left = hv_Max - 100;
      }
      hv_Right.Dispose();
      // Lower band: Max-100 to the full Height, the counterpart of the upper band.
      hv_Right = new HTuple(hv_Height);
      hv_UpDown.Dispose();
      hv_UpDown = new HTuple();
      hv_UpDown[0] = 1;
      hv_UpDown[1] = 0;
      ho_o_LineD.Dispose();hv_RowBeginD.Dispose();hv_ColBeginD.Dispose();hv_RowEndD.Dispose();hv_ColEndD.Dispose();hv_DistD.Dispose();
      // The lower edge's segment coordinates are kept for the corner intersections.
      CellEdgeLine(ho_i_CellRegion, out ho_o_LineD, hv_UpDown, hv_Border, hv_Left, 
          hv_Right, out hv_RowBeginD, out hv_ColBeginD, out hv_RowEndD, out hv_ColEndD, 
          out hv_DistD);
      ho_RegionInter.Dispose();
      HOperatorSet.DilationRectangle1(ho_o_LineD, out ho_RegionInter, 1, 45);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionInter, ho_Image_Left, out ExpTmpOutVar_0);
        ho_RegionInter.Dispose();
        ho_RegionInter = ExpTmpOutVar_0;
      }
      hv_CropRow1.Dispose();hv_CropColumn1.Dispose();hv_CropRow2.Dispose();hv_CropColumn2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionInter, out hv_CropRow1, out hv_CropColumn1, 
          out hv_CropRow2, out hv_CropColumn2);
      ho_ImageReduced1.Dispose();
      HOperatorSet.CropRectangle1(ho_Image_Left, out ho_ImageReduced1, hv_CropRow1, 
          hv_CropColumn1, hv_CropRow2, hv_CropColumn2);
      try
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.GrayOpeningRect(ho_ImageReduced1, out ExpTmpOutVar_0, 11, 11);
          ho_ImageReduced1.Dispose();
          ho_ImageReduced1 = ExpTmpOutVar_0;
        }
        ho_ImageMean_Le.Dispose();
        HOperatorSet.SobelAmp(ho_ImageReduced1, out ho_ImageMean_Le, "y", 3);
        ho_LineThresh_Left.Dispose();
        // The lower edge keeps Sobel responses from 70 to 255, opposite to the upper edge.
        HOperatorSet.Threshold(ho_ImageMean_Le, out ho_LineThresh_Left, 70, 255);
        ho_LineClosing.Dispose();
        HOperatorSet.ClosingRectangle1(ho_LineThresh_Left, out ho_LineClosing, 7, 3);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.OpeningRectangle1(ho_LineClosing, out ExpTmpOutVar_0, 23, 1);
          ho_LineClosing.Dispose();
          ho_LineClosing = ExpTmpOutVar_0;
        }
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_LineClosing, out ho_ConnectedRegions);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ExpTmpOutVar_0, "width", 
              "and", 40, 99999);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_ConnectedRegions, out ExpTmpOutVar_0);
          ho_ConnectedRegions.Dispose();
          ho_ConnectedRegions = ExpTmpOutVar_0;
        }
        ho_LineSkeleton_L.Dispose();
        HOperatorSet.Skeleton(ho_ConnectedRegions, out ho_LineSkeleton_L);
        hv_RowBegin.Dispose();hv_ColBegin.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_LineSkeleton_L, out hv_RowBegin, out hv_ColBegin, 
            out hv_RowEnd, out hv_ColEnd);
        hv_y.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_y = hv_ColEnd - hv_ColBegin;
        }
        if ((int)(new HTuple(hv_y.TupleGreater(20))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine.Dispose();
            HOperatorSet.PartitionRectangle(ho_LineSkeleton_L, out ho_ImageLine, hv_y / 2, 
                10000);
          }
          ho_ImageLine1.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine1, 1);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine1, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine1, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
        }
        else
        {
          hv_Count.Dispose();
          hv_Count = 0;
        }
        if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
        {
          hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
          HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 5, 
              2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
              out hv_Nr, out hv_Nc, out hv_Dist);
          ho_ImageLine2.Dispose();
          HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1, hv_LineColumn1, 
              hv_LineRow2, hv_LineColumn2);
          hv_MidRow.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
          }
          hv_MidColumn.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
          }
          hv_Ang.Dispose();
          HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, hv_LineColumn2, 
              out hv_Ang);
          if (HDevWindowStack.IsOpen())
          {
            HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine2.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine2, hv_LineRow1 + hv_CropRow1, hv_LineColumn1 + 
                hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + hv_CropColumn1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageLine3.Dispose();
            HOperatorSet.GenRectangle2(out ho_ImageLine3, hv_MidRow + hv_CropRow1, hv_MidColumn + 
                hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
          }
          ho_ImageLine4.Dispose();
          HOperatorSet.SelectObj(ho_ImageLine, out ho_ImageLine4, 2);
          ho_Contours.Dispose();
          HOperatorSet.GenContoursSkeletonXld(ho_ImageLine4, out ho_Contours, 1, "generalize1");
          ho_UnionContours.Dispose();
          HOperatorSet.UnionAdjacentContoursXld(ho_Contours, out ho_UnionContours, 
              1000, 10, "attr_keep");
          hv_ContLength.Dispose();
          HOperatorSet.Contlength(ho_ImageLine4, out hv_ContLength);
          hv_MaxLength.Dispose();
          HOperatorSet.TupleMax(hv_ContLength, out hv_MaxLength);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_SelectedContours.Dispose();
            HOperatorSet.SelectShapeXld(ho_UnionContours, out ho_SelectedContours, 
                "contlength", "and", (hv_MaxLength / 2) - 200, 999999);
          }
          hv_Count.Dispose();
          HOperatorSet.CountObj(ho_SelectedContours, out hv_Count);
          // The lower edge is replaced only when both halves yield contours.
          if ((int)(new HTuple(hv_Count.TupleGreater(0))) != 0)
          {
            hv_LineRow1.Dispose();hv_LineColumn1.Dispose();hv_LineRow2.Dispose();hv_LineColumn2.Dispose();hv_Nr.Dispose();hv_Nc.Dispose();hv_Dist.Dispose();
            HOperatorSet.FitLineContourXld(ho_SelectedContours, "tukey", 1000, 50, 
                5, 2, out hv_LineRow1, out hv_LineColumn1, out hv_LineRow2, out hv_LineColumn2, 
                out hv_Nr, out hv_Nc, out hv_Dist);
            ho_ImageLine5.Dispose();
            HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1, hv_LineColumn1, 
                hv_LineRow2, hv_LineColumn2);
            hv_MidRow.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidRow = (hv_LineRow1 + hv_LineRow2) / 2.0;
            }
            hv_MidColumn.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_MidColumn = (hv_LineColumn1 + hv_LineColumn2) / 2.0;
            }
            hv_Ang.Dispose();
            HOperatorSet.LineOrientation(hv_LineRow1, hv_LineColumn1, hv_LineRow2, 
                hv_LineColumn2, out hv_Ang);
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_Image_Left, HDevWindowStack.GetActive());
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine5.Dispose();
              HOperatorSet.GenRegionLine(out ho_ImageLine5, hv_LineRow1 + hv_CropRow1, 
                  hv_LineColumn1 + hv_CropColumn1, hv_LineRow2 + hv_CropRow1, hv_LineColumn2 + 
                  hv_CropColumn1);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_ImageLine6.Dispose();
              HOperatorSet.GenRectangle2(out ho_ImageLine6, hv_MidRow + hv_CropRow1, 
                  hv_MidColumn + hv_CropColumn1, hv_Ang, hv_RectLength1 * 0.9, 0.1);
            }
            ho_ImageLine7.Dispose();
            HOperatorSet.Union2(ho_ImageLine2, ho_ImageLine5, out ho_ImageLine7);
            ho_ImageLine8.Dispose();
            HOperatorSet.DilationRectangle1(ho_ImageLine7, out ho_ImageLine8, 1, 222);
            ho_ImageLine9.Dispose();
            HOperatorSet.Union2(ho_ImageLine3, ho_ImageLine6, out ho_ImageLine9);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Skeleton(ho_ImageLine9, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Difference(ho_ImageLine9, ho_ImageLine8, out ExpTmpOutVar_0);
              ho_ImageLine9.Dispose();
              ho_ImageLine9 = ExpTmpOutVar_0;
            }
            ho_ImageLine10.Dispose();
            HOperatorSet.Union2(ho_ImageLine9, ho_ImageLine7, out ho_ImageLine10);
            ho_RegionUnion4.Dispose();
            HOperatorSet.ClosingCircle(ho_ImageLine10, out ho_RegionUnion4, 5.5);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionUnion4, out ExpTmpOutVar_0);
              ho_RegionUnion4.Dispose();
              ho_RegionUnion4 = ExpTmpOutVar_0;
            }
            ho_ImageLine11.Dispose();
            HOperatorSet.SelectShapeStd(ho_RegionUnion4, out ho_ImageLine11, "max_area", 
                70);
            ho_o_LineD.Dispose();
            ho_o_LineD = new HObject(ho_ImageLine11);
          }
        }
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // Stores the error and continues. The lower edge keeps its last assigned region.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      ho_RegionInterOut.Dispose();
      // The cell without its four edge regions. RegionInterOut is assigned again after the corner
      // stage.
      HOperatorSet.Difference(ho_RegionInterLL, ho_o_LineD, out ho_RegionInterOut);
      ho_RegionErosion.Dispose();
      // Erodes the cell with a mask 1 column wide and 711 rows tall, about 355 rows from the top
      // and bottom. EPhi, the orientation of what remains, sets the base angle for the diagonal
      // masks.
      HOperatorSet.ErosionRectangle1(ho_CellRegion, out ho_RegionErosion, 1, 711);
      hv_ERow.Dispose();hv_EColumn.Dispose();hv_EPhi.Dispose();hv_ELength1.Dispose();hv_ELength2.Dispose();
      HOperatorSet.SmallestRectangle2(ho_RegionErosion, out hv_ERow, out hv_EColumn, 
          out hv_EPhi, out hv_ELength1, out hv_ELength2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle7.Dispose();
        // Rectangle7 is a thin segment about 23 pixels long (half-length 11) at EPhi + 45 degrees,
        // and Rectangle8 is the same at EPhi - 45 degrees. They are only used as masks for
        // openings, where their shape matters and their position does not.
        HOperatorSet.GenRectangle2(out ho_Rectangle7, hv_ERow, hv_EColumn, hv_EPhi + (new HTuple(45)).TupleRad()
            , 11, 0.1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle8.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle8, hv_ERow, hv_EColumn, hv_EPhi - (new HTuple(45)).TupleRad()
            , 11, 0.1);
      }
      ho_R.Dispose();
      ho_R = new HObject(ho_CellRegion);
      {
        HObject ExpTmpOutVar_0;
        // Opening with a circle of radius 13.5 removes parts of the cell narrower than about 27
        // pixels. R is the base for the quadrants and for the enclosing circle.
        HOperatorSet.OpeningCircle(ho_R, out ExpTmpOutVar_0, 13.5);
        ho_R.Dispose();
        ho_R = ExpTmpOutVar_0;
      }
      hv_CircleRow.Dispose();hv_CircleColumn.Dispose();hv_Radius.Dispose();
      // The centre and radius of R's smallest enclosing circle define the rings searched in each
      // quadrant. The search radii run from Radius down to Radius - 15.
      HOperatorSet.SmallestCircle(ho_R, out hv_CircleRow, out hv_CircleColumn, out hv_Radius);
      ho_R1.Dispose();
      HOperatorSet.GenCircle(out ho_R1, hv_CircleRow, hv_CircleColumn, hv_Radius);
      hv_RRow.Dispose();hv_RColumn.Dispose();hv_RPhi.Dispose();hv_RLength1.Dispose();hv_RLength2.Dispose();
      // RRow and RColumn, the centre of R's smallest oriented rectangle, split the region into
      // four quadrants. RLength1 sets how far the quadrant rectangles reach.
      HOperatorSet.SmallestRectangle2(ho_R, out hv_RRow, out hv_RColumn, out hv_RPhi, 
          out hv_RLength1, out hv_RLength2);
      ho_Circle.Dispose();
      ho_Circle = new HObject(ho_CellRegion);
      ho_RegionUnion9.Dispose();
      // Merges the four edge regions. The fill and the 10 by 10 opening that follow turn them into
      // a solid region bounded by the edges, without parts thinner than 10 pixels.
      HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionUnion9);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion9, ho_o_LineL, out ExpTmpOutVar_0);
        ho_RegionUnion9.Dispose();
        ho_RegionUnion9 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion9, ho_o_LineR, out ExpTmpOutVar_0);
        ho_RegionUnion9.Dispose();
        ho_RegionUnion9 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.FillUp(ho_RegionUnion9, out ExpTmpOutVar_0);
        ho_RegionUnion9.Dispose();
        ho_RegionUnion9 = ExpTmpOutVar_0;
      }
      ho_Circle.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionUnion9, out ho_Circle, 10, 10);
      ho_Threshold.Dispose();
      // Dark pixels of the whole image, grey values 0 to 160. Each quadrant keeps only those near
      // R.
      HOperatorSet.Threshold(ho_i_Image4, out ho_Threshold, 0, 160);
      ho_RegionOpening.Dispose();
      // Top-left quadrant of R: rows 0 to RRow, columns 0 to RColumn. The four quadrants share the
      // row RRow and the column RColumn as boundaries.
      HOperatorSet.ClipRegion(ho_R, out ho_RegionOpening, 0, 0, hv_RRow, hv_RColumn);
      ho_Region.Dispose();
      // Growing the quadrant by 7 by 7 before intersecting with the dark pixels lets dark
      // structure just outside R's boundary take part.
      HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_Region, 7, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Threshold, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Opening with the EPhi + 45 degree segment keeps only dark structures wide enough along
      // that diagonal to hold the whole segment.
      HOperatorSet.Opening(ho_Region, ho_Rectangle7, out ho_RegionOpening);
      ho_Opening.Dispose();
      // The part of the filled edge region in the same quadrant. Only this part is cut to the arc
      // below.
      HOperatorSet.ClipRegion(ho_Circle, out ho_Opening, 0, 0, hv_RRow, hv_RColumn);
      hv_Start.Dispose();
      // Start = -15 gives 16 search radii per quadrant: Offset 0, -1, ..., -15.
      hv_Start = -15;
      HTuple end_val1 = hv_Start;
      HTuple step_val1 = -1;
      // With step -1, Continue keeps the loop running while Offset is at least -15, so the last
      // pass has Offset equal to Start.
      for (hv_Offset = 0; hv_Offset.Continue(end_val1, step_val1); hv_Offset = hv_Offset.TupleAdd(step_val1))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleOuter.Dispose();
          HOperatorSet.GenCircle(out ho_CircleOuter, hv_CircleRow, hv_CircleColumn, 
              hv_Radius + hv_Offset);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleInner.Dispose();
          // The outer and inner circles differ by one pixel of radius. With Radius 1000 and Offset
          // -4 the ring lies between radii 995 and 996.
          HOperatorSet.GenCircle(out ho_CircleInner, hv_CircleRow, hv_CircleColumn, 
              (hv_Radius + hv_Offset) - 1);
        }
        ho_Ring.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening, ho_CircleOuter, out ho_Ring);
        {
          HObject ExpTmpOutVar_0;
          // The ring keeps only the dark diagonal structure of this quadrant that lies at the
          // current distance from the circle centre.
          HOperatorSet.Difference(ho_Ring, ho_CircleInner, out ExpTmpOutVar_0);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // The closing with radius 13.5 merges nearby fragments of the ring before its area is
          // tested.
          HOperatorSet.ClosingCircle(ho_Ring, out ExpTmpOutVar_0, 13.5);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_AreaRow.Dispose();hv_AreaColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Ring, out hv_Area, out hv_AreaRow, out hv_AreaColumn);
        // The first ring, taken from the outermost radius inward, whose closed area exceeds 70
        // pixels sets the arc where this quadrant's corner is cut.
        if ((int)(new HTuple(hv_Area.TupleGreater(70))) != 0)
        {
          ho_Intersection.Dispose();
          HOperatorSet.Intersection(ho_Ring, ho_Ring, out ho_Intersection);
          ho_RegionIntersection.Dispose();
          // The quadrant's part of the filled region that lies inside the disk of the current
          // outer radius.
          HOperatorSet.Intersection(ho_Opening, ho_CircleOuter, out ho_RegionIntersection);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            // Replaces the quadrant in Circle with its part inside the disk, so the corner is cut
            // along an arc around the enclosing circle's centre. The other quadrants are
            // untouched.
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          // Stopping at the first hit means the largest qualifying radius is used.
          break;
        }
        // When no ring passed the area test, the last pass cuts the corner at Radius - 15. Each
        // quadrant is cut exactly once, either at a hit or here.
        if ((int)(new HTuple(hv_Offset.TupleEqual(hv_Start))) != 0)
        {
          ho_RegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_Opening, ho_CircleOuter, out ho_RegionIntersection);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionOpening1.Dispose();
        // Top-right quadrant of R: rows 0 to RRow, columns from RColumn to RColumn + 2*RLength1.
        // Reaching twice the half-length past the centre takes the rectangle beyond R's extent in
        // that direction.
        HOperatorSet.ClipRegion(ho_R, out ho_RegionOpening1, 0, hv_RColumn, hv_RRow, 
            hv_RColumn + (hv_RLength1 * 2));
      }
      ho_Region.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ho_Region, 7, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Threshold, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening1.Dispose();
      // This quadrant uses the EPhi - 45 degree segment, perpendicular to the first, because the
      // corner's diagonal runs the other way here.
      HOperatorSet.Opening(ho_Region, ho_Rectangle8, out ho_RegionOpening1);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Opening1.Dispose();
        // Clipped from Circle after the first quadrant was cut, so the quadrants must be processed
        // in order. The shared boundary row was already changed.
        HOperatorSet.ClipRegion(ho_Circle, out ho_Opening1, 0, hv_RColumn, hv_RRow, 
            hv_RColumn + (hv_RLength1 * 2));
      }
      HTuple end_val2 = hv_Start;
      HTuple step_val2 = -1;
      // Same ring search as the first quadrant, with this quadrant's dark structure and clipped
      // region. It too ends with exactly one cut.
      for (hv_Offset = 0; hv_Offset.Continue(end_val2, step_val2); hv_Offset = hv_Offset.TupleAdd(step_val2))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleOuter.Dispose();
          HOperatorSet.GenCircle(out ho_CircleOuter, hv_CircleRow, hv_CircleColumn, 
              hv_Radius + hv_Offset);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleInner.Dispose();
          HOperatorSet.GenCircle(out ho_CircleInner, hv_CircleRow, hv_CircleColumn, 
              (hv_Radius + hv_Offset) - 1);
        }
        ho_Ring.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening1, ho_CircleOuter, out ho_Ring);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_Ring, ho_CircleInner, out ExpTmpOutVar_0);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingCircle(ho_Ring, out ExpTmpOutVar_0, 13.5);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_AreaRow.Dispose();hv_AreaColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Ring, out hv_Area, out hv_AreaRow, out hv_AreaColumn);
        if ((int)(new HTuple(hv_Area.TupleGreater(70))) != 0)
        {
          ho_Intersection.Dispose();
          HOperatorSet.Intersection(ho_Ring, ho_Ring, out ho_Intersection);
          ho_RegionIntersection1.Dispose();
          HOperatorSet.Intersection(ho_Opening1, ho_CircleOuter, out ho_RegionIntersection1);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening1, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection1, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          break;
        }
        if ((int)(new HTuple(hv_Offset.TupleEqual(hv_Start))) != 0)
        {
          ho_RegionIntersection1.Dispose();
          HOperatorSet.Intersection(ho_Opening1, ho_CircleOuter, out ho_RegionIntersection1);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening1, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection1, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionOpening2.Dispose();
        // Bottom-right quadrant of R: rows RRow to RRow + 2*RLength1 and columns RColumn to
        // RColumn + 2*RLength1. It uses the EPhi + 45 degree segment like the top-left quadrant.
        HOperatorSet.ClipRegion(ho_R, out ho_RegionOpening2, hv_RRow, hv_RColumn, hv_RRow + 
            (hv_RLength1 * 2), hv_RColumn + (hv_RLength1 * 2));
      }
      ho_Region.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_Region, 7, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Threshold, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening2.Dispose();
      HOperatorSet.Opening(ho_Region, ho_Rectangle7, out ho_RegionOpening2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Opening2.Dispose();
        // Taken from Circle after both upper quadrants were cut.
        HOperatorSet.ClipRegion(ho_Circle, out ho_Opening2, hv_RRow, hv_RColumn, hv_RRow + 
            (hv_RLength1 * 2), hv_RColumn + (hv_RLength1 * 2));
      }
      HTuple end_val3 = hv_Start;
      HTuple step_val3 = -1;
      for (hv_Offset = 0; hv_Offset.Continue(end_val3, step_val3); hv_Offset = hv_Offset.TupleAdd(step_val3))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleOuter.Dispose();
          HOperatorSet.GenCircle(out ho_CircleOuter, hv_CircleRow, hv_CircleColumn, 
              hv_Radius + hv_Offset);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleInner.Dispose();
          HOperatorSet.GenCircle(out ho_CircleInner, hv_CircleRow, hv_CircleColumn, 
              (hv_Radius + hv_Offset) - 1);
        }
        ho_Ring.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening2, ho_CircleOuter, out ho_Ring);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_Ring, ho_CircleInner, out ExpTmpOutVar_0);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingCircle(ho_Ring, out ExpTmpOutVar_0, 13.5);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_AreaRow.Dispose();hv_AreaColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Ring, out hv_Area, out hv_AreaRow, out hv_AreaColumn);
        if ((int)(new HTuple(hv_Area.TupleGreater(70))) != 0)
        {
          ho_Intersection.Dispose();
          HOperatorSet.Intersection(ho_Ring, ho_Ring, out ho_Intersection);
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_Opening2, ho_CircleOuter, out ho_RegionIntersection2);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening2, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection2, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          break;
        }
        if ((int)(new HTuple(hv_Offset.TupleEqual(hv_Start))) != 0)
        {
          ho_RegionIntersection2.Dispose();
          HOperatorSet.Intersection(ho_Opening2, ho_CircleOuter, out ho_RegionIntersection2);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening2, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection2, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionOpening3.Dispose();
        // Bottom-left quadrant of R: rows RRow to RRow + 2*RLength1 and columns 0 to RColumn. It
        // uses the EPhi - 45 degree segment like the top-right quadrant.
        HOperatorSet.ClipRegion(ho_R, out ho_RegionOpening3, hv_RRow, 0, hv_RRow + (hv_RLength1 * 2), 
            hv_RColumn);
      }
      ho_Region.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening3, out ho_Region, 7, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Threshold, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening3.Dispose();
      HOperatorSet.Opening(ho_Region, ho_Rectangle8, out ho_RegionOpening3);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Opening3.Dispose();
        // Taken from Circle after the other three quadrants were cut. The last ring search below
        // finishes the region.
        HOperatorSet.ClipRegion(ho_Circle, out ho_Opening3, hv_RRow, 0, hv_RRow + (hv_RLength1 * 2), 
            hv_RColumn);
      }
      HTuple end_val4 = hv_Start;
      HTuple step_val4 = -1;
      for (hv_Offset = 0; hv_Offset.Continue(end_val4, step_val4); hv_Offset = hv_Offset.TupleAdd(step_val4))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleOuter.Dispose();
          HOperatorSet.GenCircle(out ho_CircleOuter, hv_CircleRow, hv_CircleColumn, 
              hv_Radius + hv_Offset);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_CircleInner.Dispose();
          HOperatorSet.GenCircle(out ho_CircleInner, hv_CircleRow, hv_CircleColumn, 
              (hv_Radius + hv_Offset) - 1);
        }
        ho_Ring.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening3, ho_CircleOuter, out ho_Ring);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_Ring, ho_CircleInner, out ExpTmpOutVar_0);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingCircle(ho_Ring, out ExpTmpOutVar_0, 13.5);
          ho_Ring.Dispose();
          ho_Ring = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_AreaRow.Dispose();hv_AreaColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Ring, out hv_Area, out hv_AreaRow, out hv_AreaColumn);
        if ((int)(new HTuple(hv_Area.TupleGreater(70))) != 0)
        {
          ho_Intersection.Dispose();
          HOperatorSet.Intersection(ho_Ring, ho_Ring, out ho_Intersection);
          ho_RegionIntersection3.Dispose();
          HOperatorSet.Intersection(ho_Opening3, ho_CircleOuter, out ho_RegionIntersection3);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening3, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection3, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          break;
        }
        if ((int)(new HTuple(hv_Offset.TupleEqual(hv_Start))) != 0)
        {
          ho_RegionIntersection3.Dispose();
          HOperatorSet.Intersection(ho_Opening3, ho_CircleOuter, out ho_RegionIntersection3);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Circle, ho_Opening3, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_Circle, ho_RegionIntersection3, out ExpTmpOutVar_0);
            ho_Circle.Dispose();
            ho_Circle = ExpTmpOutVar_0;
          }
        }
      }
      ho_RegionInterOut.Dispose();
      // The result is the filled edge region with all four corners cut to arcs. It replaces the
      // value computed before the corner stage.
      ho_RegionInterOut = new HObject(ho_Circle);
      hv_RowCorner.Dispose();
      hv_RowCorner = new HTuple();
      hv_ColCorner.Dispose();
      hv_ColCorner = new HTuple();
      hv_InterRow.Dispose();hv_InterColumn.Dispose();hv_IsOverlapping.Dispose();
      // Intersects the infinite lines through the left and upper CellEdgeLine segments. The
      // refined edge regions play no part in the corner coordinates.
      HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL, 
          hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_InterRow, out hv_InterColumn, 
          out hv_IsOverlapping);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        // Appends in the fixed order left-upper, right-upper, left-lower, right-lower, so index 0
        // to 3 of RowCorner pairs with the same index of ColCorner.
        HOperatorSet.TupleConcat(hv_RowCorner, hv_InterRow, out ExpTmpOutVar_0);
        hv_RowCorner.Dispose();
        hv_RowCorner = ExpTmpOutVar_0;
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_ColCorner, hv_InterColumn, out ExpTmpOutVar_0);
        hv_ColCorner.Dispose();
        hv_ColCorner = ExpTmpOutVar_0;
        }
      }
      hv_InterRow.Dispose();hv_InterColumn.Dispose();hv_IsOverlapping.Dispose();
      // Right-upper corner from the right and upper CellEdgeLine segments.
      HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR, 
          hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_InterRow, out hv_InterColumn, 
          out hv_IsOverlapping);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_RowCorner, hv_InterRow, out ExpTmpOutVar_0);
        hv_RowCorner.Dispose();
        hv_RowCorner = ExpTmpOutVar_0;
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_ColCorner, hv_InterColumn, out ExpTmpOutVar_0);
        hv_ColCorner.Dispose();
        hv_ColCorner = ExpTmpOutVar_0;
        }
      }
      hv_InterRow.Dispose();hv_InterColumn.Dispose();hv_IsOverlapping.Dispose();
      // Left-lower corner from the left and lower CellEdgeLine segments.
      HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL, 
          hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_InterRow, out hv_InterColumn, 
          out hv_IsOverlapping);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_RowCorner, hv_InterRow, out ExpTmpOutVar_0);
        hv_RowCorner.Dispose();
        hv_RowCorner = ExpTmpOutVar_0;
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_ColCorner, hv_InterColumn, out ExpTmpOutVar_0);
        hv_ColCorner.Dispose();
        hv_ColCorner = ExpTmpOutVar_0;
        }
      }
      hv_InterRow.Dispose();hv_InterColumn.Dispose();hv_IsOverlapping.Dispose();
      // Right-lower corner from the right and lower CellEdgeLine segments. It is appended last.
      HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR, 
          hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_InterRow, out hv_InterColumn, 
          out hv_IsOverlapping);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_RowCorner, hv_InterRow, out ExpTmpOutVar_0);
        hv_RowCorner.Dispose();
        hv_RowCorner = ExpTmpOutVar_0;
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        {
        HTuple ExpTmpOutVar_0;
        HOperatorSet.TupleConcat(hv_ColCorner, hv_InterColumn, out ExpTmpOutVar_0);
        hv_ColCorner.Dispose();
        hv_ColCorner = ExpTmpOutVar_0;
        }
      }
      // Disposes every local region and tuple. The out parameters are not disposed here, so the
      // caller owns them and must dispose them.
      ho_Rectangle11.Dispose();
      ho_Rectangle12.Dispose();
      ho_CellRegion.Dispose();
      ho_Image_Left.Dispose();
      ho_Rectangle1.Dispose();
      ho_Rectangle2.Dispose();
      ho_RegionInter.Dispose();
      ho_ImageReduced1.Dispose();
      ho_ImageMean_Le.Dispose();
      ho_LineThresh_Left.Dispose();
      ho_LineClosing.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_LineSkeleton_L.Dispose();
      ho_ImageLine.Dispose();
      ho_ImageLine1.Dispose();
      ho_Contours.Dispose();
      ho_UnionContours.Dispose();
      ho_SelectedContours.Dispose();
      ho_ImageLine2.Dispose();
      ho_ImageLine3.Dispose();
      ho_ImageLine4.Dispose();
      ho_ImageLine5.Dispose();
      ho_ImageLine6.Dispose();
      ho_ImageLine7.Dispose();
      ho_ImageLine8.Dispose();
      ho_ImageLine9.Dispose();
      ho_ImageLine10.Dispose();
      ho_RegionUnion4.Dispose();
      ho_ImageLine11.Dispose();
      ho_RegionInterLL.Dispose();
      ho_RegionErosion.Dispose();
      ho_Rectangle7.Dispose();
      ho_Rectangle8.Dispose();
      ho_R.Dispose();
      ho_R1.Dispose();
      ho_Circle.Dispose();
      ho_RegionUnion9.Dispose();
      ho_Threshold.Dispose();
      ho_RegionOpening.Dispose();
      ho_Region.Dispose();
      ho_Opening.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_Ring.Dispose();
      ho_Intersection.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Opening1.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_Opening2.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_Opening3.Dispose();
      ho_RegionIntersection3.Dispose();

      hv_Number.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Number1.Dispose();
      hv_Max.Dispose();
      hv_Border.Dispose();
      hv_UpDown.Dispose();
      hv_Left.Dispose();
      hv_Right.Dispose();
      hv_RowBeginR.Dispose();
      hv_ColBeginR.Dispose();
      hv_RowEndR.Dispose();
      hv_ColEndR.Dispose();
      hv_DistR.Dispose();
      hv_RectRow.Dispose();
      hv_RectColumn.Dispose();
      hv_RectPhi.Dispose();
      hv_RectLength1.Dispose();
      hv_RectLength2.Dispose();
      hv_CropRow1.Dispose();
      hv_CropColumn1.Dispose();
      hv_CropRow2.Dispose();
      hv_CropColumn2.Dispose();
      hv_RowBegin.Dispose();
      hv_ColBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEnd.Dispose();
      hv_x.Dispose();
      hv_ContLength.Dispose();
      hv_MaxLength.Dispose();
      hv_Count.Dispose();
      hv_LineRow1.Dispose();
      hv_LineColumn1.Dispose();
      hv_LineRow2.Dispose();
      hv_LineColumn2.Dispose();
      hv_Nr.Dispose();
      hv_Nc.Dispose();
      hv_Dist.Dispose();
      hv_MidRow.Dispose();
      hv_MidColumn.Dispose();
      hv_Ang.Dispose();
      hv_Exception.Dispose();
      hv_RowBeginL.Dispose();
      hv_ColBeginL.Dispose();
      hv_RowEndL.Dispose();
      hv_ColEndL.Dispose();
      hv_DistL.Dispose();
      hv_RowBeginU.Dispose();
      hv_ColBeginU.Dispose();
      hv_RowEndU.Dispose();
      hv_ColEndU.Dispose();
      hv_DistU.Dispose();
      hv_y.Dispose();
      hv_RowBeginD.Dispose();
      hv_ColBeginD.Dispose();
      hv_RowEndD.Dispose();
      hv_ColEndD.Dispose();
      hv_DistD.Dispose();
      hv_ERow.Dispose();
      hv_EColumn.Dispose();
      hv_EPhi.Dispose();
      hv_ELength1.Dispose();
      hv_ELength2.Dispose();
      hv_CircleRow.Dispose();
      hv_CircleColumn.Dispose();
      hv_Radius.Dispose();
      hv_RRow.Dispose();
      hv_RColumn.Dispose();
      hv_RPhi.Dispose();
      hv_RLength1.Dispose();
      hv_RLength2.Dispose();
      hv_Start.Dispose();
      hv_Offset.Dispose();
      hv_Area.Dispose();
      hv_AreaRow.Dispose();
      hv_AreaColumn.Dispose();
      hv_InterRow.Dispose();
      hv_InterColumn.Dispose();
      hv_IsOverlapping.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error outside the per-side refinement blocks, all locals are disposed and the
      // exception is rethrown. The out parameters are left for the caller with whatever they held
      // at that point.
      ho_Rectangle11.Dispose();
      ho_Rectangle12.Dispose();
      ho_CellRegion.Dispose();
      ho_Image_Left.Dispose();
      ho_Rectangle1.Dispose();
      ho_Rectangle2.Dispose();
      ho_RegionInter.Dispose();
      ho_ImageReduced1.Dispose();
      ho_ImageMean_Le.Dispose();
      ho_LineThresh_Left.Dispose();
      ho_LineClosing.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_LineSkeleton_L.Dispose();
      ho_ImageLine.Dispose();
      ho_ImageLine1.Dispose();
      ho_Contours.Dispose();
      ho_UnionContours.Dispose();
      ho_SelectedContours.Dispose();
      ho_ImageLine2.Dispose();
      ho_ImageLine3.Dispose();
      ho_ImageLine4.Dispose();
      ho_ImageLine5.Dispose();
      ho_ImageLine6.Dispose();
      ho_ImageLine7.Dispose();
      ho_ImageLine8.Dispose();
      ho_ImageLine9.Dispose();
      ho_ImageLine10.Dispose();
      ho_RegionUnion4.Dispose();
      ho_ImageLine11.Dispose();
      ho_RegionInterLL.Dispose();
      ho_RegionErosion.Dispose();
      ho_Rectangle7.Dispose();
      ho_Rectangle8.Dispose();
      ho_R.Dispose();
      ho_R1.Dispose();
      ho_Circle.Dispose();
      ho_RegionUnion9.Dispose();
      ho_Threshold.Dispose();
      ho_RegionOpening.Dispose();
      ho_Region.Dispose();
      ho_Opening.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_Ring.Dispose();
      ho_Intersection.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Opening1.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_Opening2.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_Opening3.Dispose();
      ho_RegionIntersection3.Dispose();

      hv_Number.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Number1.Dispose();
      hv_Max.Dispose();
      hv_Border.Dispose();
      hv_UpDown.Dispose();
      hv_Left.Dispose();
      hv_Right.Dispose();
      hv_RowBeginR.Dispose();
      hv_ColBeginR.Dispose();
      hv_RowEndR.Dispose();
      hv_ColEndR.Dispose();
      hv_DistR.Dispose();
      hv_RectRow.Dispose();
      hv_RectColumn.Dispose();
      hv_RectPhi.Dispose();
      hv_RectLength1.Dispose();
      hv_RectLength2.Dispose();
      hv_CropRow1.Dispose();
      hv_CropColumn1.Dispose();
      hv_CropRow2.Dispose();
      hv_CropColumn2.Dispose();
      hv_RowBegin.Dispose();
      hv_ColBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEnd.Dispose();
      hv_x.Dispose();
      hv_ContLength.Dispose();
      hv_MaxLength.Dispose();
      hv_Count.Dispose();
      hv_LineRow1.Dispose();
      hv_LineColumn1.Dispose();
      hv_LineRow2.Dispose();
      hv_LineColumn2.Dispose();
      hv_Nr.Dispose();
      hv_Nc.Dispose();
      hv_Dist.Dispose();
      hv_MidRow.Dispose();
      hv_MidColumn.Dispose();
      hv_Ang.Dispose();
      hv_Exception.Dispose();
      hv_RowBeginL.Dispose();
      hv_ColBeginL.Dispose();
      hv_RowEndL.Dispose();
      hv_ColEndL.Dispose();
      hv_DistL.Dispose();
      hv_RowBeginU.Dispose();
      hv_ColBeginU.Dispose();
      hv_RowEndU.Dispose();
      hv_ColEndU.Dispose();
      hv_DistU.Dispose();
      hv_y.Dispose();
      hv_RowBeginD.Dispose();
      hv_ColBeginD.Dispose();
      hv_RowEndD.Dispose();
      hv_ColEndD.Dispose();
      hv_DistD.Dispose();
      hv_ERow.Dispose();
      hv_EColumn.Dispose();
      hv_EPhi.Dispose();
      hv_ELength1.Dispose();
      hv_ELength2.Dispose();
      hv_CircleRow.Dispose();
      hv_CircleColumn.Dispose();
      hv_Radius.Dispose();
      hv_RRow.Dispose();
      hv_RColumn.Dispose();
      hv_RPhi.Dispose();
      hv_RLength1.Dispose();
      hv_RLength2.Dispose();
      hv_Start.Dispose();
      hv_Offset.Dispose();
      hv_Area.Dispose();
      hv_AreaRow.Dispose();
      hv_AreaColumn.Dispose();
      hv_InterRow.Dispose();
      hv_InterColumn.Dispose();
      hv_IsOverlapping.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
