/*
 * Measures, at each of the four corners of a set of vertical line regions, how far a bright
 * horizontally extended line strays from a straight line through two points near that line's ends,
 * then returns the median and maximum of the four distances. The union of the vertical line
 * regions is cut down to its corners by morphology, and each corner is clipped into its own
 * region. Each corner region has its coordinates doubled, and the matching window of the image's
 * first channel is cropped. Each corner then runs the same chain: top-hat thresholding, choosing
 * one long line beside the corner, a centroid reference point, two one-dimensional edge-pair
 * measurements and a point-to-line distance written to a fixed slot of a four-element tuple.
 * HALCON errors inside that chain are caught and the prepared output is returned, while errors
 * outside it dispose every local and are rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Takes the image and the vertical line regions, and fills hv_o_TupLaserPian with six values:
  /// index 0 holds the median of the four corner distances, index 1 their maximum, and indices 2 to
  /// 5 stay at the zero they are created with. The corners are worked in the fixed order top left,
  /// top right, bottom right and bottom left. Each corner writes only its own slot, so a corner
  /// that finds no line leaves 0 in its slot, and that 0 takes part in the median and the maximum.
  /// </summary>
  public void LaserPian_Ji1 (HObject ho_i_Image, HObject ho_i_RegCell, HObject ho_i_RegLineH, 
      HObject ho_i_RegLineV, HTuple hv_i_Num, out HTuple hv_o_TupLaserPian)
  {



    // Local iconic variables 

    HObject ho_Image, ho_RegLineV=null, ho_RegionUnion=null;
    // Every iconic result of the four corner passes lives in one of these variables and is
    // overwritten by the next corner, so a value only describes the corner currently being
    // processed.
    HObject ho_RegionConvex=null, ho_RegionErosion1=null, ho_RegionErosion2=null;
    HObject ho_RegionTopLeft=null, ho_RegionTopRight=null, ho_RegionBottomLeft=null;
    HObject ho_RegionBottomRight=null, ho_RegionZoom=null, ho_RegionDilation=null;
    HObject ho_ImagePart=null, ho_RegionPart=null, ho_ImageOpening=null;
    HObject ho_ImageSub=null, ho_RegionThreshold=null, ho_RegionShift=null;
    HObject ho_RegionLine=null, ho_RegionLineDilation=null, ho_RegionOnShow=null;
    HObject ho_MarkContour=null, ho_RegionClipFirst=null, ho_Rectangle=null;
    HObject ho_MeasureCross=null, ho_RegionClipSecond=null;

    // Local control variables 

    HTuple hv_CrossAngle = new HTuple(), hv_TupDistances = new HTuple();
    // Control values are shared across the corner passes in the same way; after each pass, the
    // tuples that feed the distance are replaced by the next corner's values.
    HTuple hv_AlignCellRowStart = new HTuple(), hv_AlignCellColumnStart = new HTuple();
    HTuple hv_AlignCellRowEnd = new HTuple(), hv_AlignCellColumnEnd = new HTuple();
    HTuple hv_PartRowStart = new HTuple(), hv_PartColumnStart = new HTuple();
    HTuple hv_PartRowEnd = new HTuple(), hv_RectLen1 = new HTuple();
    HTuple hv_LineRow = new HTuple(), hv_LineColumn = new HTuple();
    HTuple hv_LinePhi = new HTuple(), hv_LineLength1 = new HTuple();
    HTuple hv_LineLength2 = new HTuple(), hv_LineAngle = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple(), hv_Phi = new HTuple();
    HTuple hv_Length11 = new HTuple(), hv_Length21 = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_RowBegin = new HTuple(), hv_ColumnBegin = new HTuple();
    HTuple hv_RowMin = new HTuple(), hv_ColumnMin = new HTuple();
    HTuple hv_RowMax = new HTuple(), hv_ColumnMax = new HTuple();
    HTuple hv_AreaClip = new HTuple(), hv_MeasureHandle = new HTuple();
    HTuple hv_RowEdgeFirst = new HTuple(), hv_ColumnEdgeFirst = new HTuple();
    HTuple hv_AmplitudeFirst = new HTuple(), hv_RowEdgeSecond = new HTuple();
    HTuple hv_ColumnEdgeSecond = new HTuple(), hv_AmplitudeSecond = new HTuple();
    HTuple hv_IntraDistance = new HTuple(), hv_InterDistance = new HTuple();
    HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Median = new HTuple();
    HTuple hv_Max = new HTuple(), hv_Exception = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Image);
    HOperatorSet.GenEmptyObj(out ho_RegLineV);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionConvex);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionTopLeft);
    HOperatorSet.GenEmptyObj(out ho_RegionTopRight);
    HOperatorSet.GenEmptyObj(out ho_RegionBottomLeft);
    HOperatorSet.GenEmptyObj(out ho_RegionBottomRight);
    HOperatorSet.GenEmptyObj(out ho_RegionZoom);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_ImagePart);
    HOperatorSet.GenEmptyObj(out ho_RegionPart);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_RegionShift);
    HOperatorSet.GenEmptyObj(out ho_RegionLine);
    HOperatorSet.GenEmptyObj(out ho_RegionLineDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionOnShow);
    HOperatorSet.GenEmptyObj(out ho_MarkContour);
    HOperatorSet.GenEmptyObj(out ho_RegionClipFirst);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_MeasureCross);
    HOperatorSet.GenEmptyObj(out ho_RegionClipSecond);
    // The out parameter gets a value before the try block, so the method satisfies C#'s
    // definite-assignment rule on every path, including the rethrow.
    hv_o_TupLaserPian = new HTuple();
    try
    {
      hv_o_TupLaserPian.Dispose();
      // Six zeros form the default result; if the inner block fails before the statistics are
      // written, the caller receives these zeros.
      HOperatorSet.TupleGenConst(6, 0, out hv_o_TupLaserPian);
      ho_Image.Dispose();
      // Only the first channel is processed; every later crop, threshold and measurement reads
      // this single-channel image, not ho_i_Image.
      HOperatorSet.AccessChannel(ho_i_Image, out ho_Image, 1);
      ho_RegLineV.Dispose();
      // The vertical line regions are taken into a local handle, and all corner geometry is
      // derived from it; it is disposed with the other locals on exit.
      ho_RegLineV = new HObject(ho_i_RegLineV);
      hv_CrossAngle.Dispose();
      using (new HDevDisposeHelper())
      {
        // The marker crosses for the reference points are turned by this angle, 45° converted to
        // radians, which is about 0.785.
        hv_CrossAngle = (new HTuple(45)).TupleRad();
      }

      // Errors raised from here on are caught below and swallowed, so a failing corner stops the
      // remaining corners and the statistics, but the method still returns normally.
      try
      {
        hv_TupDistances.Dispose();
        // Slots are bound to corners by index: 0 top left, 1 top right, 2 bottom right, 3 bottom
        // left. Each slot starts at 0 so the median and maximum always see four values.
        HOperatorSet.TupleGenConst(4, 0, out hv_TupDistances);
        ho_RegionUnion.Dispose();
        // Merging the vertical line regions into one region lets the following morphology treat
        // them as a single shape.
        HOperatorSet.Union1(ho_RegLineV, out ho_RegionUnion);
        ho_RegionConvex.Dispose();
        // The convex hull spans the outer extent of all lines, and both masks below are cut from
        // it.
        HOperatorSet.ShapeTrans(ho_RegionUnion, out ho_RegionConvex, "convex");
        ho_RegionErosion1.Dispose();
        // Erosion by a rectangle 151 wide and 1 high trims 75 columns from each side of the hull,
        // and the dilation by 1 wide and 151 high then adds 75 rows above and below. For a hull
        // spanning columns 100 to 900, the mask covers columns 175 to 825 and reaches past the
        // hull's top and bottom.
        HOperatorSet.ErosionRectangle1(ho_RegionConvex, out ho_RegionErosion1, 151, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionErosion1, out ExpTmpOutVar_0, 1, 151);
          ho_RegionErosion1.Dispose();
          ho_RegionErosion1 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Subtracting that mask leaves only the parts of the lines within 75 columns of the
          // hull's left or right edge.
          HOperatorSet.Difference(ho_RegionUnion, ho_RegionErosion1, out ExpTmpOutVar_0);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
        ho_RegionErosion2.Dispose();
        // The second mask works the other way: erosion by 1 wide and 221 high trims 110 rows from
        // the top and bottom, and the 151-wide dilation adds 75 columns to each side, so the mask
        // covers the middle rows and more than the full width.
        HOperatorSet.ErosionRectangle1(ho_RegionConvex, out ho_RegionErosion2, 1, 221);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionErosion2, out ExpTmpOutVar_0, 151, 1);
          ho_RegionErosion2.Dispose();
          ho_RegionErosion2 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // After this second subtraction only line pixels in both a side band and a top or bottom
          // band remain, which are the four corner pieces of the line pattern.
          HOperatorSet.Difference(ho_RegionUnion, ho_RegionErosion2, out ExpTmpOutVar_0);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
        hv_AlignCellRowStart.Dispose();hv_AlignCellColumnStart.Dispose();hv_AlignCellRowEnd.Dispose();hv_AlignCellColumnEnd.Dispose();
        // The bounding box of the corner pieces sets the reference rows and columns for splitting
        // them into the four corners below. AlignCellColumnEnd is overwritten later, so these four
        // clips must stay ahead of the corner passes.
        HOperatorSet.SmallestRectangle1(ho_RegionUnion, out hv_AlignCellRowStart, out hv_AlignCellColumnStart, 
            out hv_AlignCellRowEnd, out hv_AlignCellColumnEnd);
        using (new HDevDisposeHelper())
        {
          ho_RegionTopLeft.Dispose();
          // The top left corner is kept within 400 rows of the top edge and between column 0 and
          // 400 columns past the left edge. The column range starts at 0 rather than at the left
          // edge minus 400.
          HOperatorSet.ClipRegion(ho_RegionUnion, out ho_RegionTopLeft, hv_AlignCellRowStart-400, 
              0, hv_AlignCellRowStart+400, hv_AlignCellColumnStart+400);
        }
        using (new HDevDisposeHelper())
        {
          ho_RegionTopRight.Dispose();
          // The right-hand clips start at the horizontal middle of the box: for ColumnStart 100
          // and ColumnEnd 900, they span columns 500 to 1300 and rows RowStart−400 to
          // RowStart+400.
          HOperatorSet.ClipRegion(ho_RegionUnion, out ho_RegionTopRight, hv_AlignCellRowStart-400, 
              (hv_AlignCellColumnStart/2.0)+(hv_AlignCellColumnEnd/2.0), hv_AlignCellRowStart+400, 
              hv_AlignCellColumnEnd+400);
        }
        using (new HDevDisposeHelper())
        {
          ho_RegionBottomLeft.Dispose();
          // The bottom left corner uses the same column range as the top left, but a row window
          // centred on the bottom edge of the box.
          HOperatorSet.ClipRegion(ho_RegionUnion, out ho_RegionBottomLeft, hv_AlignCellRowEnd-400, 
              0, hv_AlignCellRowEnd+400, hv_AlignCellColumnStart+400);
        }
        using (new HDevDisposeHelper())
        {
          ho_RegionBottomRight.Dispose();
          // The bottom right corner combines the bottom row window with the right-hand column
          // range, taken from the middle of the box onward.
          HOperatorSet.ClipRegion(ho_RegionUnion, out ho_RegionBottomRight, hv_AlignCellRowEnd-400, 
              (hv_AlignCellColumnStart/2.0)+(hv_AlignCellColumnEnd/2.0), hv_AlignCellRowEnd+400, 
              hv_AlignCellColumnEnd+400);
        }

        // Top left corner
        ho_RegionZoom.Dispose();
        // Multiplying row and column coordinates by 2 moves the corner region into the coordinate
        // frame the rest of the pass uses against ho_Image. A point at (300, 120) becomes (600,
        // 240).
        HOperatorSet.ZoomRegion(ho_RegionTopLeft, out ho_RegionZoom, 2, 2);
        ho_RegionDilation.Dispose();
        // The search window grows by 95 columns to each side and 105 rows above and below the
        // scaled corner, so the line beside the corner falls inside the crop.
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          // Intersecting with the image clips the window to the image domain, so the crop
          // coordinates below never leave the image.
          HOperatorSet.Intersection(ho_RegionDilation, ho_Image, out ExpTmpOutVar_0);
          ho_RegionDilation.Dispose();
          ho_RegionDilation = ExpTmpOutVar_0;
        }
        hv_PartRowStart.Dispose();hv_PartColumnStart.Dispose();hv_PartRowEnd.Dispose();hv_AlignCellColumnEnd.Dispose();
        // The crop's right column is written into hv_AlignCellColumnEnd, reusing that variable;
        // the four corner clips that read its earlier value were already built.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_PartRowStart, out hv_PartColumnStart, 
            out hv_PartRowEnd, out hv_AlignCellColumnEnd);
        ho_ImagePart.Dispose();
        // From here on, all image work of this corner uses the cropped window; its pixel (0, 0)
        // matches (PartRowStart, PartColumnStart) in ho_Image.
        HOperatorSet.CropRectangle1(ho_Image, out ho_ImagePart, hv_PartRowStart, hv_PartColumnStart, 
            hv_PartRowEnd, hv_AlignCellColumnEnd);
        using (new HDevDisposeHelper())
        {
          ho_RegionPart.Dispose();
          // Shifting the scaled corner by minus the crop origin puts it into crop coordinates.
          // With a crop origin of (505, 145), a point at (600, 240) moves to (95, 95).
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionPart, -hv_PartRowStart, -hv_PartColumnStart);
        }
        ho_ImageOpening.Dispose();
        // A gray opening with a mask 5 rows high and 1 column wide removes bright structures
        // thinner than 5 rows in the vertical direction, leaving the local background.
        HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 5, 1);
        ho_ImageSub.Dispose();
        // Subtracting the opened image and adding 128 gives a top-hat image centred on 128: pixels
        // that match the background sit at 128, and thin bright pixels rise above it.
        HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
        ho_RegionThreshold.Dispose();
        // The band 138 to 255 keeps pixels at least 10 gray values brighter than their opened
        // value. Pixel 200 over background 180 gives 148 and is kept, while 185 over 180 gives 133
        // and is dropped.
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThreshold, 138, 255);
        hv_RectLen1.Dispose();
        // rect2_len1 is the half-length of the corner region's smallest enclosing rotated
        // rectangle, and it sets how far the search band is moved away from the corner.
        HOperatorSet.RegionFeatures(ho_RegionPart, "rect2_len1", out hv_RectLen1);
        using (new HDevDisposeHelper())
        {
          ho_RegionShift.Dispose();
          // For the top corners, the band is moved down by half that half-length plus 20 rows. A
          // half-length of 100 gives a shift of 70 rows, with no change in column.
          HOperatorSet.MoveRegion(ho_RegionPart, out ho_RegionShift, (hv_RectLen1/2.0)+20, 0);
        }
        {
          HObject ExpTmpOutVar_0;
          // Widening by 231 columns adds 115 columns on each side and keeps the height, so the
          // band can hold a line longer than the corner region is wide.
          HOperatorSet.DilationRectangle1(ho_RegionShift, out ExpTmpOutVar_0, 231, 1);
          ho_RegionShift.Dispose();
          ho_RegionShift = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Keeping only the thresholded pixels inside the shifted band drops bright structures
          // elsewhere in the crop.
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionShift, out ExpTmpOutVar_0);
          ho_RegionThreshold.Dispose();
          ho_RegionThreshold = ExpTmpOutVar_0;
        }
        ho_RegionLine.Dispose();
        // An opening 5 wide and 1 high removes horizontal runs shorter than 5 pixels, so isolated
        // bright dots do not seed line pieces.
        HOperatorSet.OpeningRectangle1(ho_RegionThreshold, out ho_RegionLine, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Only pieces at least 12 columns wide go on; smaller components are dropped before the
          // pieces are joined.
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // The surviving pieces are merged into one region so the dilation and closing below can
          // bridge the gaps between them.
          HOperatorSet.Union1(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // A slight dilation, 3 wide and 5 high, thickens the pieces so slightly offset fragments
          // overlap vertically.
          HOperatorSet.DilationRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 3, 5);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Closing with a 51-pixel horizontal element bridges gaps of up to about 50 columns
          // along a row, joining broken segments of one line.
          HOperatorSet.ClosingRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 51, 1);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Splitting again after the closing means that each joined line becomes one component.
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // A component must span at least 170 columns to count as the line; shorter joined pieces
          // are discarded.
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 170, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // If more than one long component remains, the one with the largest area is kept, so
          // each later step works on a single line.
          HOperatorSet.SelectShapeStd(ho_RegionLine, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        hv_LineRow.Dispose();hv_LineColumn.Dispose();hv_LinePhi.Dispose();hv_LineLength1.Dispose();hv_LineLength2.Dispose();
        // The rotated bounding rectangle of the chosen line gives its centre, orientation and
        // half-lengths; the orientation is also converted to degrees below.
        HOperatorSet.SmallestRectangle2(ho_RegionLine, out hv_LineRow, out hv_LineColumn, 
            out hv_LinePhi, out hv_LineLength1, out hv_LineLength2);
        hv_LineAngle.Dispose();
        HOperatorSet.TupleDeg(hv_LinePhi, out hv_LineAngle);
        ho_RegionLineDilation.Dispose();
        // Stretching the corner region by 191 rows, 95 above and 95 below, gives a vertical strip
        // over the corner's own columns that reaches the shifted line.
        HOperatorSet.DilationRectangle1(ho_RegionPart, out ho_RegionLineDilation, 1, 191);
        ho_RegionOnShow.Dispose();
        // The line is restricted to the corner's columns, giving the section of the line lying
        // right beside the corner.
        HOperatorSet.Intersection(ho_RegionLine, ho_RegionLineDilation, out ho_RegionOnShow);
        {
          HObject ExpTmpOutVar_0;
          // Intersecting with the threshold again removes the pixels that were added by the
          // dilation and closing, leaving only bright pixels of that section.
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Merging into one region makes AreaCenter return a single area and centroid.
          HOperatorSet.Union1(ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        // The centroid of that section is the reference point whose distance to the end-to-end
        // line becomes this corner's value; its area decides whether the corner is measured at
        // all.
        HOperatorSet.AreaCenter(ho_RegionOnShow, out hv_Area, out hv_Row, out hv_Column);
        ho_MarkContour.Dispose();
        // A cross contour of size 6 is placed on the reference point, turned by the 45° angle set
        // at the start.
        HOperatorSet.GenCrossContourXld(out ho_MarkContour, hv_Row, hv_Column, 6, hv_CrossAngle);
        hv_Row1.Dispose();hv_Column1.Dispose();hv_Phi.Dispose();hv_Length11.Dispose();hv_Length21.Dispose();
        // Phi, the orientation of the corner region, is used as the measuring direction of both
        // measure rectangles below.
        HOperatorSet.SmallestRectangle2(ho_RegionPart, out hv_Row1, out hv_Column1, 
            out hv_Phi, out hv_Length11, out hv_Length21);
        hv_Width.Dispose();hv_Height.Dispose();
        // The measure handles need the size of the cropped image they will read.
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_Width, out hv_Height);
        // A zero area means no bright line section lies beside this corner; its slot in
        // hv_TupDistances then keeps 0.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          // Both end points start empty, so the presence test before the distance sees only values
          // produced in this pass.
          hv_Row2.Dispose();
          hv_Row2 = new HTuple();
          hv_Column2.Dispose();
          hv_Column2 = new HTuple();
          hv_RowBegin.Dispose();
          hv_RowBegin = new HTuple();
          hv_ColumnBegin.Dispose();
          hv_ColumnBegin = new HTuple();
          hv_RowMin.Dispose();hv_ColumnMin.Dispose();hv_RowMax.Dispose();hv_ColumnMax.Dispose();
          // The column extent of the chosen line gives the two places where its ends are sampled.
          HOperatorSet.SmallestRectangle1(ho_RegionLine, out hv_RowMin, out hv_ColumnMin, 
              out hv_RowMax, out hv_ColumnMax);
          using (new HDevDisposeHelper())
          {
            ho_RegionClipFirst.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipFirst, 0, hv_ColumnMin+30, 
                500, hv_ColumnMin+30);
          }
          hv_AreaClip.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
          // The centroid of that slice gives a first estimate of the line's left sample point in
          // crop coordinates.
          HOperatorSet.AreaCenter(ho_RegionClipFirst, out hv_AreaClip, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          // This rectangle has the same geometry as the measure window below: centre at the sample
          // point, angle Phi, half-lengths 15 and 3.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          // The measure window is 31 pixels long along Phi and 7 pixels wide, centred on the
          // sample point, with nearest-neighbour sampling of the cropped image.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          // Edges are found with smoothing sigma 1 and a minimum amplitude of 20. With "all" as
          // both transition and selection, pairs of either polarity are returned in profile order.
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          // The handle is closed right away because the same variable receives a new measure
          // handle for the second sample point.
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          // If no edge pair is found, the slice centroid from AreaCenter stays as the left sample
          // point.
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              // The midpoint of the first pair becomes the refined point; first edge row 40.2 and
              // second edge row 46.8 give row 43.5.
              hv_Row2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            // A cross of size 6 is placed on the refined point, aligned with Phi.
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row2, hv_Column2, 6, hv_Phi);
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionClipSecond.Dispose();
            // The second slice is taken 30 columns inside the right end of the line; for ColumnMax
            // 240, the slice lies at column 210.
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipSecond, 0, hv_ColumnMax-30, 
                500, hv_ColumnMax-30);
          }
          hv_AreaClip.Dispose();hv_Row3.Dispose();hv_Column3.Dispose();
          // The slice centroid gives the right sample point, which the measurement below may
          // refine in the same way as the left one.
          HOperatorSet.AreaCenter(ho_RegionClipSecond, out hv_AreaClip, out hv_Row3, out hv_Column3);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row3, hv_Column3, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row3, hv_Column3, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row3, hv_Column3, 6, hv_Phi);
          }
          // A distance is computed only when both sample points hold a value.
          if ((int)((new HTuple((new HTuple(hv_Row3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            // The distance runs from the reference point to the infinite line through the two
            // sample points. With samples at (20, 40) and (20, 300), a reference point at (23,
            // 150) is 3 pixels away. All three points are in the same crop frame.
            HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row2, hv_Column2, hv_Row3, hv_Column3, 
                out hv_Distance);
            if (hv_TupDistances == null)
              hv_TupDistances = new HTuple();
            // Slot 0 holds the top left corner; it is overwritten only here, so a failed
            // measurement leaves the initial 0.
            hv_TupDistances[0] = hv_Distance;
          }
        }

        // Top right corner
        ho_RegionZoom.Dispose();
        // The top right pass repeats the whole chain on the clip that starts at the box's
        // horizontal middle and ends 400 columns past its right edge.
        HOperatorSet.ZoomRegion(ho_RegionTopRight, out ho_RegionZoom, 2, 2);
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation, ho_Image, out ExpTmpOutVar_0);
          ho_RegionDilation.Dispose();
          ho_RegionDilation = ExpTmpOutVar_0;
        }
        hv_PartRowStart.Dispose();hv_PartColumnStart.Dispose();hv_PartRowEnd.Dispose();hv_AlignCellColumnEnd.Dispose();
        // As in the first pass, AlignCellColumnEnd is overwritten as the crop's right column; all
        // four corner clips already exist, so this reuse does not move them.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_PartRowStart, out hv_PartColumnStart, 
            out hv_PartRowEnd, out hv_AlignCellColumnEnd);
        ho_ImagePart.Dispose();
        HOperatorSet.CropRectangle1(ho_Image, out ho_ImagePart, hv_PartRowStart, hv_PartColumnStart, 
            hv_PartRowEnd, hv_AlignCellColumnEnd);
        using (new HDevDisposeHelper())
        {
          ho_RegionPart.Dispose();
          // Every crop-based step below must use this shifted region, since the top right crop has
          // its own origin.
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionPart, -hv_PartRowStart, -hv_PartColumnStart);
        }
        ho_ImageOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
        ho_RegionThreshold.Dispose();
        // The same top-hat threshold of at least 10 gray values above the vertically opened
        // background applies here.
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThreshold, 138, 255);
        hv_RectLen1.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionPart, "rect2_len1", out hv_RectLen1);
        using (new HDevDisposeHelper())
        {
          ho_RegionShift.Dispose();
          // Because this is also a top corner, the band is moved down, to the rows below the
          // corner, by half the half-length plus 20.
          HOperatorSet.MoveRegion(ho_RegionPart, out ho_RegionShift, (hv_RectLen1/2.0)+20, 0);
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionShift, out ExpTmpOutVar_0, 231, 1);
          ho_RegionShift.Dispose();
          ho_RegionShift = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionShift, out ExpTmpOutVar_0);
          ho_RegionThreshold.Dispose();
          ho_RegionThreshold = ExpTmpOutVar_0;
        }
        ho_RegionLine.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionThreshold, out ho_RegionLine, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 3, 5);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 51, 1);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 170, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionLine, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        hv_LineRow.Dispose();hv_LineColumn.Dispose();hv_LinePhi.Dispose();hv_LineLength1.Dispose();hv_LineLength2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionLine, out hv_LineRow, out hv_LineColumn, 
            out hv_LinePhi, out hv_LineLength1, out hv_LineLength2);
        hv_LineAngle.Dispose();
        HOperatorSet.TupleDeg(hv_LinePhi, out hv_LineAngle);
        ho_RegionLineDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionPart, out ho_RegionLineDilation, 1, 191);
        ho_RegionOnShow.Dispose();
        HOperatorSet.Intersection(ho_RegionLine, ho_RegionLineDilation, out ho_RegionOnShow);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        // The reference point is the centroid of the line section in this corner's columns, found
        // in the same crop frame as the sample points.
        HOperatorSet.AreaCenter(ho_RegionOnShow, out hv_Area, out hv_Row, out hv_Column);
        ho_MarkContour.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MarkContour, hv_Row, hv_Column, 6, hv_CrossAngle);
        hv_Row1.Dispose();hv_Column1.Dispose();hv_Phi.Dispose();hv_Length11.Dispose();hv_Length21.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionPart, out hv_Row1, out hv_Column1, 
            out hv_Phi, out hv_Length11, out hv_Length21);
        hv_Width.Dispose();hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_Width, out hv_Height);
        // If the top right corner finds no bright section beside it, its slot keeps 0 and the
        // median and maximum still include it.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_Row2.Dispose();
          hv_Row2 = new HTuple();
          hv_Column2.Dispose();
          hv_Column2 = new HTuple();
          hv_RowBegin.Dispose();
          hv_RowBegin = new HTuple();
          hv_ColumnBegin.Dispose();
          hv_ColumnBegin = new HTuple();
          hv_RowMin.Dispose();hv_ColumnMin.Dispose();hv_RowMax.Dispose();hv_ColumnMax.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionLine, out hv_RowMin, out hv_ColumnMin, 
              out hv_RowMax, out hv_ColumnMax);
          using (new HDevDisposeHelper())
          {
            ho_RegionClipFirst.Dispose();
            // Both sample columns come from the extent of the line region chosen in this pass, so
            // a shorter line gives sample points that lie closer together.
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipFirst, 0, hv_ColumnMin+30, 
                500, hv_ColumnMin+30);
          }
          hv_AreaClip.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipFirst, out hv_AreaClip, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row2, hv_Column2, 6, hv_Phi);
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionClipSecond.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipSecond, 0, hv_ColumnMax-30, 
                500, hv_ColumnMax-30);
          }
          hv_AreaClip.Dispose();hv_Row3.Dispose();hv_Column3.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipSecond, out hv_AreaClip, out hv_Row3, out hv_Column3);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row3, hv_Column3, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row3, hv_Column3, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          // Each measure handle is closed before the variable is refilled or the pass ends, so the
          // four passes open eight handles in total and none stays open.
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row3, hv_Column3, 6, hv_Phi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row2, hv_Column2, hv_Row3, hv_Column3, 
                out hv_Distance);
            if (hv_TupDistances == null)
              hv_TupDistances = new HTuple();
            // Slot 1 receives the top right distance.
            hv_TupDistances[1] = hv_Distance;
          }
        }

        // Bottom right corner
        ho_RegionZoom.Dispose();
        // The third pass takes the bottom right clip, which is why slot 2 belongs to it rather
        // than to the bottom left corner.
        HOperatorSet.ZoomRegion(ho_RegionBottomRight, out ho_RegionZoom, 2, 2);
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation, ho_Image, out ExpTmpOutVar_0);
          ho_RegionDilation.Dispose();
          ho_RegionDilation = ExpTmpOutVar_0;
        }
        hv_PartRowStart.Dispose();hv_PartColumnStart.Dispose();hv_PartRowEnd.Dispose();hv_AlignCellColumnEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_PartRowStart, out hv_PartColumnStart, 
            out hv_PartRowEnd, out hv_AlignCellColumnEnd);
        ho_ImagePart.Dispose();
        HOperatorSet.CropRectangle1(ho_Image, out ho_ImagePart, hv_PartRowStart, hv_PartColumnStart, 
            hv_PartRowEnd, hv_AlignCellColumnEnd);
        using (new HDevDisposeHelper())
        {
          ho_RegionPart.Dispose();
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionPart, -hv_PartRowStart, -hv_PartColumnStart);
        }
        ho_ImageOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
        ho_RegionThreshold.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThreshold, 138, 255);
        hv_RectLen1.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionPart, "rect2_len1", out hv_RectLen1);
        using (new HDevDisposeHelper())
        {
          ho_RegionShift.Dispose();
          // For the bottom corners the shift is negated: a half-length of 100 moves the band up by
          // 70 rows instead of down, toward the line above the corner.
          HOperatorSet.MoveRegion(ho_RegionPart, out ho_RegionShift, ((-hv_RectLen1)/2.0)-20, 0);
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionShift, out ExpTmpOutVar_0, 231, 1);
          ho_RegionShift.Dispose();
          ho_RegionShift = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionShift, out ExpTmpOutVar_0);
          ho_RegionThreshold.Dispose();
          ho_RegionThreshold = ExpTmpOutVar_0;
        }
        ho_RegionLine.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionThreshold, out ho_RegionLine, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 3, 5);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 51, 1);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // The minimum line span of 170 columns is the same as in the other passes, so a shorter
          // bottom line leaves this slot at 0.
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 170, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionLine, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        hv_LineRow.Dispose();hv_LineColumn.Dispose();hv_LinePhi.Dispose();hv_LineLength1.Dispose();hv_LineLength2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionLine, out hv_LineRow, out hv_LineColumn, 
            out hv_LinePhi, out hv_LineLength1, out hv_LineLength2);
        hv_LineAngle.Dispose();
        HOperatorSet.TupleDeg(hv_LinePhi, out hv_LineAngle);
        ho_RegionLineDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionPart, out ho_RegionLineDilation, 1, 191);
        ho_RegionOnShow.Dispose();
        HOperatorSet.Intersection(ho_RegionLine, ho_RegionLineDilation, out ho_RegionOnShow);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionOnShow, out hv_Area, out hv_Row, out hv_Column);
        ho_MarkContour.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MarkContour, hv_Row, hv_Column, 6, hv_CrossAngle);
        hv_Row1.Dispose();hv_Column1.Dispose();hv_Phi.Dispose();hv_Length11.Dispose();hv_Length21.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionPart, out hv_Row1, out hv_Column1, 
            out hv_Phi, out hv_Length11, out hv_Length21);
        hv_Width.Dispose();hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_Width, out hv_Height);
        // The same zero-area test decides whether the bottom right corner is measured.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_Row2.Dispose();
          hv_Row2 = new HTuple();
          hv_Column2.Dispose();
          hv_Column2 = new HTuple();
          hv_RowBegin.Dispose();
          hv_RowBegin = new HTuple();
          hv_ColumnBegin.Dispose();
          hv_ColumnBegin = new HTuple();
          hv_RowMin.Dispose();hv_ColumnMin.Dispose();hv_RowMax.Dispose();hv_ColumnMax.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionLine, out hv_RowMin, out hv_ColumnMin, 
              out hv_RowMax, out hv_ColumnMax);
          using (new HDevDisposeHelper())
          {
            ho_RegionClipFirst.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipFirst, 0, hv_ColumnMin+30, 
                500, hv_ColumnMin+30);
          }
          hv_AreaClip.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipFirst, out hv_AreaClip, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row2, hv_Column2, 6, hv_Phi);
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionClipSecond.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipSecond, 0, hv_ColumnMax-30, 
                500, hv_ColumnMax-30);
          }
          hv_AreaClip.Dispose();hv_Row3.Dispose();hv_Column3.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipSecond, out hv_AreaClip, out hv_Row3, out hv_Column3);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row3, hv_Column3, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row3, hv_Column3, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row3, hv_Column3, 6, hv_Phi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row2, hv_Column2, hv_Row3, hv_Column3, 
                out hv_Distance);
            if (hv_TupDistances == null)
              hv_TupDistances = new HTuple();
            // Slot 2 receives the bottom right distance.
            hv_TupDistances[2] = hv_Distance;
          }
        }

        // Bottom left corner
        ho_RegionZoom.Dispose();
        // The last pass handles the bottom left clip and writes slot 3.
        HOperatorSet.ZoomRegion(ho_RegionBottomLeft, out ho_RegionZoom, 2, 2);
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation, ho_Image, out ExpTmpOutVar_0);
          ho_RegionDilation.Dispose();
          ho_RegionDilation = ExpTmpOutVar_0;
        }
        hv_PartRowStart.Dispose();hv_PartColumnStart.Dispose();hv_PartRowEnd.Dispose();hv_AlignCellColumnEnd.Dispose();
        HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_PartRowStart, out hv_PartColumnStart, 
            out hv_PartRowEnd, out hv_AlignCellColumnEnd);
        ho_ImagePart.Dispose();
        HOperatorSet.CropRectangle1(ho_Image, out ho_ImagePart, hv_PartRowStart, hv_PartColumnStart, 
            hv_PartRowEnd, hv_AlignCellColumnEnd);
        using (new HDevDisposeHelper())
        {
          ho_RegionPart.Dispose();
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionPart, -hv_PartRowStart, -hv_PartColumnStart);
        }
        ho_ImageOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
        ho_RegionThreshold.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThreshold, 138, 255);
        hv_RectLen1.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionPart, "rect2_len1", out hv_RectLen1);
        using (new HDevDisposeHelper())
        {
          ho_RegionShift.Dispose();
          // As in the bottom right pass, a negative shift searches for the line above the corner.
          HOperatorSet.MoveRegion(ho_RegionPart, out ho_RegionShift, ((-hv_RectLen1)/2.0)-20, 0);
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionShift, out ExpTmpOutVar_0, 231, 1);
          ho_RegionShift.Dispose();
          ho_RegionShift = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionShift, out ExpTmpOutVar_0);
          ho_RegionThreshold.Dispose();
          ho_RegionThreshold = ExpTmpOutVar_0;
        }
        ho_RegionLine.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionThreshold, out ho_RegionLine, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 3, 5);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionLine, out ExpTmpOutVar_0, 51, 1);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionLine, out ExpTmpOutVar_0);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionLine, out ExpTmpOutVar_0, "width", "and", 170, 99999);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionLine, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionLine.Dispose();
          ho_RegionLine = ExpTmpOutVar_0;
        }
        hv_LineRow.Dispose();hv_LineColumn.Dispose();hv_LinePhi.Dispose();hv_LineLength1.Dispose();hv_LineLength2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionLine, out hv_LineRow, out hv_LineColumn, 
            out hv_LinePhi, out hv_LineLength1, out hv_LineLength2);
        hv_LineAngle.Dispose();
        HOperatorSet.TupleDeg(hv_LinePhi, out hv_LineAngle);
        ho_RegionLineDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionPart, out ho_RegionLineDilation, 1, 191);
        ho_RegionOnShow.Dispose();
        HOperatorSet.Intersection(ho_RegionLine, ho_RegionLineDilation, out ho_RegionOnShow);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionThreshold, ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOnShow, out ExpTmpOutVar_0);
          ho_RegionOnShow.Dispose();
          ho_RegionOnShow = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionOnShow, out hv_Area, out hv_Row, out hv_Column);
        ho_MarkContour.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MarkContour, hv_Row, hv_Column, 6, hv_CrossAngle);
        hv_Row1.Dispose();hv_Column1.Dispose();hv_Phi.Dispose();hv_Length11.Dispose();hv_Length21.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionPart, out hv_Row1, out hv_Column1, 
            out hv_Phi, out hv_Length11, out hv_Length21);
        hv_Width.Dispose();hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_Width, out hv_Height);
        // The bottom left corner is skipped, keeping slot 3 at 0, when its line section has zero
        // area.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_Row2.Dispose();
          hv_Row2 = new HTuple();
          hv_Column2.Dispose();
          hv_Column2 = new HTuple();
          hv_RowBegin.Dispose();
          hv_RowBegin = new HTuple();
          hv_ColumnBegin.Dispose();
          hv_ColumnBegin = new HTuple();
          hv_RowMin.Dispose();hv_ColumnMin.Dispose();hv_RowMax.Dispose();hv_ColumnMax.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionLine, out hv_RowMin, out hv_ColumnMin, 
              out hv_RowMax, out hv_ColumnMax);
          using (new HDevDisposeHelper())
          {
            ho_RegionClipFirst.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipFirst, 0, hv_ColumnMin+30, 
                500, hv_ColumnMin+30);
          }
          hv_AreaClip.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipFirst, out hv_AreaClip, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row2, hv_Column2, 6, hv_Phi);
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionClipSecond.Dispose();
            HOperatorSet.ClipRegion(ho_RegionLine, out ho_RegionClipSecond, 0, hv_ColumnMax-30, 
                500, hv_ColumnMax-30);
          }
          hv_AreaClip.Dispose();hv_Row3.Dispose();hv_Column3.Dispose();
          HOperatorSet.AreaCenter(ho_RegionClipSecond, out hv_AreaClip, out hv_Row3, out hv_Column3);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row3, hv_Column3, hv_Phi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row3, hv_Column3, hv_Phi, 15, 3, hv_Width, 
              hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_Column3.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_MeasureCross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_MeasureCross, hv_Row3, hv_Column3, 6, hv_Phi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            // The end-point estimates come from this pass only, because Row2, Column2, Row3 and
            // Column3 were refilled above.
            HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row2, hv_Column2, hv_Row3, hv_Column3, 
                out hv_Distance);
            if (hv_TupDistances == null)
              hv_TupDistances = new HTuple();
            // Slot 3 receives the bottom left distance, and with that all four slots have been
            // visited.
            hv_TupDistances[3] = hv_Distance;
          }
        }

        hv_Median.Dispose();
        // The median is taken over all four slots, including zeros left by corners that found no
        // line.
        HOperatorSet.TupleMedian(hv_TupDistances, out hv_Median);
        hv_Max.Dispose();
        // The maximum is also taken over all four slots; for distances 3.2, 0, 4.1 and 2.5 it is
        // 4.1.
        HOperatorSet.TupleMax(hv_TupDistances, out hv_Max);
        if (hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        // Only the first two output slots carry results; the other four keep the zeros from the
        // start.
        hv_o_TupLaserPian[0] = hv_Median;
        if (hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        hv_o_TupLaserPian[1] = hv_Max;
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // The error is turned into a tuple and then dropped; the caller gets the output as it
        // stood, usually six zeros, with no sign that an error occurred.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      // Cleanup on the normal path releases every iconic local; the caller's input objects are not
      // touched here.
      ho_Image.Dispose();
      ho_RegLineV.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionConvex.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionTopLeft.Dispose();
      ho_RegionTopRight.Dispose();
      ho_RegionBottomLeft.Dispose();
      ho_RegionBottomRight.Dispose();
      ho_RegionZoom.Dispose();
      ho_RegionDilation.Dispose();
      ho_ImagePart.Dispose();
      ho_RegionPart.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionShift.Dispose();
      ho_RegionLine.Dispose();
      ho_RegionLineDilation.Dispose();
      ho_RegionOnShow.Dispose();
      ho_MarkContour.Dispose();
      ho_RegionClipFirst.Dispose();
      ho_Rectangle.Dispose();
      ho_MeasureCross.Dispose();
      ho_RegionClipSecond.Dispose();

      // Every control tuple is released as well, including the one holding the swallowed error.
      hv_CrossAngle.Dispose();
      hv_TupDistances.Dispose();
      hv_AlignCellRowStart.Dispose();
      hv_AlignCellColumnStart.Dispose();
      hv_AlignCellRowEnd.Dispose();
      hv_AlignCellColumnEnd.Dispose();
      hv_PartRowStart.Dispose();
      hv_PartColumnStart.Dispose();
      hv_PartRowEnd.Dispose();
      hv_RectLen1.Dispose();
      hv_LineRow.Dispose();
      hv_LineColumn.Dispose();
      hv_LinePhi.Dispose();
      hv_LineLength1.Dispose();
      hv_LineLength2.Dispose();
      hv_LineAngle.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Phi.Dispose();
      hv_Length11.Dispose();
      hv_Length21.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_RowBegin.Dispose();
      hv_ColumnBegin.Dispose();
      hv_RowMin.Dispose();
      hv_ColumnMin.Dispose();
      hv_RowMax.Dispose();
      hv_ColumnMax.Dispose();
      hv_AreaClip.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Distance.Dispose();
      hv_Median.Dispose();
      hv_Max.Dispose();
      hv_Exception.Dispose();

      // Returning here keeps the outer catch for errors raised outside the inner block, such as
      // AccessChannel on an unsuitable image.
      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On an error outside the inner block, the same cleanup runs before the exception leaves the
      // method, so no HALCON object stays allocated.
      ho_Image.Dispose();
      ho_RegLineV.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionConvex.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionTopLeft.Dispose();
      ho_RegionTopRight.Dispose();
      ho_RegionBottomLeft.Dispose();
      ho_RegionBottomRight.Dispose();
      ho_RegionZoom.Dispose();
      ho_RegionDilation.Dispose();
      ho_ImagePart.Dispose();
      ho_RegionPart.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionShift.Dispose();
      ho_RegionLine.Dispose();
      ho_RegionLineDilation.Dispose();
      ho_RegionOnShow.Dispose();
      ho_MarkContour.Dispose();
      ho_RegionClipFirst.Dispose();
      ho_Rectangle.Dispose();
      ho_MeasureCross.Dispose();
      ho_RegionClipSecond.Dispose();

      hv_CrossAngle.Dispose();
      hv_TupDistances.Dispose();
      hv_AlignCellRowStart.Dispose();
      hv_AlignCellColumnStart.Dispose();
      hv_AlignCellRowEnd.Dispose();
      hv_AlignCellColumnEnd.Dispose();
      hv_PartRowStart.Dispose();
      hv_PartColumnStart.Dispose();
      hv_PartRowEnd.Dispose();
      hv_RectLen1.Dispose();
      hv_LineRow.Dispose();
      hv_LineColumn.Dispose();
      hv_LinePhi.Dispose();
      hv_LineLength1.Dispose();
      hv_LineLength2.Dispose();
      hv_LineAngle.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Phi.Dispose();
      hv_Length11.Dispose();
      hv_Length21.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_RowBegin.Dispose();
      hv_ColumnBegin.Dispose();
      hv_RowMin.Dispose();
      hv_ColumnMin.Dispose();
      hv_RowMax.Dispose();
      hv_ColumnMax.Dispose();
      hv_AreaClip.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Distance.Dispose();
      hv_Median.Dispose();
      hv_Max.Dispose();
      hv_Exception.Dispose();

      // The original HALCON exception is rethrown, so the caller sees the first error that
      // occurred.
      throw HDevExpDefaultException;
    }
  }
}
