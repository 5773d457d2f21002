/*
 * Measures, at up to four corners of a cell, how far a thin bright mark sits vertically from the
 * stripe found a little further along a horizontal line, and reduces those offsets to a mean and a
 * maximum in pixels. The cell, horizontal-line and vertical-line regions are scaled by 2 and
 * combined to find up to two long vertical line pieces (left and right). Each piece's top and
 * bottom ends give a band in which one horizontal line piece is chosen. Every chosen piece then
 * runs the same steps: crop a window around it, detect thin bright structures beside its end, and
 * profile the image across the piece at two offsets. Offsets collect in a four-slot tuple where -1
 * means not measured, so each corner succeeds or fails on its own and only measured slots reach
 * the mean and maximum; every HALCON object is disposed on both the return and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// hv_i_Num is a 1-based position among a band's horizontal line pieces, counted from the top in
  /// the top bands and from the bottom in the bottom bands, and it is read only when a band holds
  /// two or more pieces. On a normal return hv_o_TupLaserPian has exactly two entries, the mean
  /// offset and then the maximum offset over the measured corners, or 0 and 0 when none was
  /// measured.
  /// </summary>
  public void LaserPian_Corner_Num(HObject ho_i_Image, HObject ho_i_RegCell, HObject ho_i_RegLineH,
    HObject ho_i_RegLineV, HTuple hv_i_Num, out HTuple hv_o_TupLaserPian)
  {
    // Local iconic variables 

    HObject ho_ImageR, ho_RegCellZoom, ho_RegLineHZoom, ho_RegLineVZoom;
    // ho_RegionDilation ends up holding the long vertical line pieces sorted left to right.
    // ho_RegCellDiff is rebuilt for each piece to hold its top and bottom end bands.
    HObject ho_RegCellDila, ho_RegCellDiff, ho_RegionDilation;
    HObject ho_ObjectSelected, ho_RegionDilation1, ho_RegionErosion4;
    HObject ho_ObjectSelected1, ho_ObjectSelected2, ho_RegionErosion2;
    HObject ho_RegionIntersection;
    // Starts empty, is set when a band yields at least one piece, and is emptied after each
    // corner. If a band yields none, that corner is not measured.
    HObject ho_LaserPianDate = null;
    // ho_RegionMoved is the measuring window around the chosen line piece, in full-image
    // coordinates and clipped to the image. ho_ImagePart is that window cropped out of the image.
    HObject ho_RegionMoved, ho_RegCellPart, ho_ImageDomain, ho_RegLineVPart;
    // ho_RegCellMoved, ho_LaserPianMoved and ho_RegLineVMoved are shifted into ImagePart's
    // coordinates, with ImagePart's pixel (0,0) being the window's top-left corner. Every later
    // region and measurement in a corner uses these crop coordinates.
    HObject ho_ImagePart, ho_RegCellMoved, ho_LaserPianMoved, ho_RegLineVMoved;
    // ho_RegionDynThresh carries the candidate mark pixels as each following step narrows them.
    // ho_RegionMovedDown is the cell part shifted sideways by 19 columns, not downwards.
    HObject ho_ImageOpening, ho_ImageSub, ho_RegionDynThresh, ho_RegionDilationThresh;
    HObject ho_RegionThresh, ho_RegionMovedDown, ho_RegionDilationH, ho_RegionDilationV;
    HObject ho_Rectangle = null;
    HObject ho_ContCross = null;
    HObject ho_ContCross1 = null;
    HObject ho_RegionErosion3, ho_ObjectSelected3, ho_ObjectSelected4;

    // Local control variables 

    HTuple hv_Number = new HTuple(), hv_Number2 = new HTuple();
    HTuple hv_RectRow1 = new HTuple(), hv_RectCol1 = new HTuple();
    HTuple hv_RectRow2 = new HTuple(), hv_RectCol2 = new HTuple();
    // hv_Number1 counts the candidate marks left after filtering; a corner is profiled only when
    // it is above zero.
    HTuple hv_Number1 = new HTuple(), hv_Area = new HTuple();
    // hv_Row2 and hv_Column are the centroid of the chosen mark in crop coordinates. hv_Phi is the
    // profile direction, perpendicular to the line piece.
    HTuple hv_Row2 = new HTuple(), hv_Column = new HTuple(), hv_Phi = new HTuple();
    HTuple hv_ImageWidth = new HTuple(), hv_ImageHeight = new HTuple();
    HTuple hv_MeasureHandle = new HTuple(), hv_RowEdgeFirst = new HTuple();
    HTuple hv_ColumnEdgeFirst = new HTuple(), hv_AmplitudeFirst = new HTuple();
    HTuple hv_RowEdgeSecond = new HTuple(), hv_ColumnEdgeSecond = new HTuple();
    HTuple hv_AmplitudeSecond = new HTuple(), hv_IntraDistance = new HTuple();
    // hv_RowBegin and hv_ColBegin are the stripe midpoint from the first, nearer profile, and
    // hv_RowEnd and hv_ColEnd the one from the second, farther profile. Both row tuples stay empty
    // when their profile finds no edge pair.
    HTuple hv_InterDistance = new HTuple(), hv_RowBegin = new HTuple();
    HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple(), hv_ColEnd = new HTuple();
    // hv_Mask and hv_Selected filter the four slots down to the measured ones before the mean and
    // maximum are taken.
    HTuple hv_Dist = new HTuple(), hv_Mask = new HTuple(), hv_Selected = new HTuple();
    HTuple hv_MeanDistance = new HTuple(), hv_MaxDistance = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageR);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom);
    HOperatorSet.GenEmptyObj(out ho_RegLineHZoom);
    HOperatorSet.GenEmptyObj(out ho_RegLineVZoom);
    HOperatorSet.GenEmptyObj(out ho_RegCellDila);
    HOperatorSet.GenEmptyObj(out ho_RegCellDiff);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion4);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected2);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_LaserPianDate);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegCellPart);
    HOperatorSet.GenEmptyObj(out ho_ImageDomain);
    HOperatorSet.GenEmptyObj(out ho_RegLineVPart);
    HOperatorSet.GenEmptyObj(out ho_ImagePart);
    HOperatorSet.GenEmptyObj(out ho_RegCellMoved);
    HOperatorSet.GenEmptyObj(out ho_LaserPianMoved);
    HOperatorSet.GenEmptyObj(out ho_RegLineVMoved);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionDynThresh);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationThresh);
    HOperatorSet.GenEmptyObj(out ho_RegionThresh);
    HOperatorSet.GenEmptyObj(out ho_RegionMovedDown);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationH);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_ContCross);
    HOperatorSet.GenEmptyObj(out ho_ContCross1);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected3);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected4);
    // The out tuple gets a value before anything inside the try block can throw.
    hv_o_TupLaserPian = new HTuple();
    try
    {
      //Out
      //[0]:两个拐点的中点的距离平均值 单位pix
      //[1]:两个拐点的中点的距离最大值 单位pix
      hv_o_TupLaserPian.Dispose();
      hv_o_TupLaserPian = new HTuple();
      hv_o_TupLaserPian[0] = 0;
      hv_o_TupLaserPian[1] = 0;

      hv_Number.Dispose();
      // Creates four slots, each -1. Slot 0 is top-left, 1 bottom-left, 2 top-right and 3
      // bottom-right, with left and right taken from the column sort of the vertical pieces and
      // top and bottom from the row sort of their end bands. A slot left at -1 is dropped before
      // the mean and maximum are taken.
      HOperatorSet.TupleGenConst(4, -1, out hv_Number);
      hv_o_TupLaserPian.Dispose();
      HOperatorSet.TupleGenConst(6, 11.3, out hv_o_TupLaserPian);
      ho_ImageR.Dispose();
      // Channel 1 is the first channel. For a single-channel image this is the image itself, and
      // all gray-value work below uses it.
      HOperatorSet.AccessChannel(ho_i_Image, out ho_ImageR, 1);
      ho_RegCellZoom.Dispose();
      // Scales the cell region by 2 in both directions, and the two line regions below by the same
      // factor. Every later step combines these doubled regions with ImageR, so the input regions
      // must be on a grid at half the image's scale.
      HOperatorSet.ZoomRegion(ho_i_RegCell, out ho_RegCellZoom, 2, 2);
      ho_RegLineHZoom.Dispose();
      HOperatorSet.ZoomRegion(ho_i_RegLineH, out ho_RegLineHZoom, 2, 2);
      ho_RegLineVZoom.Dispose();
      HOperatorSet.ZoomRegion(ho_i_RegLineV, out ho_RegLineVZoom, 2, 2);
      ho_RegCellDila.Dispose();
      HOperatorSet.ShapeTrans(ho_RegCellZoom, out ho_RegCellDila, "rectangle2");
      ho_RegCellDiff.Dispose();
      HOperatorSet.Difference(ho_RegCellDila, ho_RegCellZoom, out ho_RegCellDiff);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegCellDiff, out ExpTmpOutVar_0, 27, 27);
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // Stretches each vertical line region 75 rows up and 75 rows down (height 151) and leaves
      // its columns unchanged (width 1). This bridges gaps in a vertical line before it is clipped
      // to the cell.
      HOperatorSet.DilationRectangle1(ho_RegLineVZoom, out ho_RegionDilation, 1, 151);
      {
        HObject ExpTmpOutVar_0;
        // Clipping to the cell keeps only the part of the stretched lines that lies inside the
        // cell.
        HOperatorSet.Intersection(ho_RegionDilation, ho_RegCellZoom, out ExpTmpOutVar_0);
        ho_RegionDilation.Dispose();
        ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Removes 20 rows from the top and the bottom of every vertical run (height 41). Each
        // piece loses 40 rows in total, and any run shorter than 41 rows disappears.
        HOperatorSet.ErosionRectangle1(ho_RegionDilation, out ExpTmpOutVar_0, 1, 41);
        ho_RegionDilation.Dispose();
        ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionDilation, out ExpTmpOutVar_0);
        ho_RegionDilation.Dispose();
        ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only pieces at least 150 rows tall survive. For example, a 200-row segment stretched to
        // 350, clipped by the cell to 300 and eroded to 260 rows passes, while a short stub does
        // not.
        HOperatorSet.SelectShape(ho_RegionDilation, out ExpTmpOutVar_0, "height",
          "and", 150, 99999);
        ho_RegionDilation.Dispose();
        ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Sorting by column makes object 1 the left side, used here, and object 2 the right side,
        // used at line 735. If fewer than two pieces survive, the right-side corners are skipped.
        HOperatorSet.SortRegion(ho_RegionDilation, out ExpTmpOutVar_0, "first_point",
          "true", "column");
        ho_RegionDilation.Dispose();
        ho_RegionDilation = ExpTmpOutVar_0;
      }
      ho_ObjectSelected.Dispose();
      // Takes the leftmost vertical piece. The top-left and bottom-left corners are derived from
      // it.
      HOperatorSet.SelectObj(ho_RegionDilation, out ho_ObjectSelected, 1);
      ho_RegionDilation1.Dispose();
      // Widens the piece by 75 columns on each side (width 151) and keeps its rows.
      HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation1, 151,
        1);
      ho_RegionErosion4.Dispose();
      // Removes 135 rows from the top and the bottom of the widened piece (height 271). A piece
      // under 271 rows tall erodes to nothing.
      HOperatorSet.ErosionRectangle1(ho_RegionDilation1, out ho_RegionErosion4, 1, 271);
      ho_RegCellDiff.Dispose();
      // The difference keeps the top and bottom 135-row ends as two separate bands. For example, a
      // piece on rows 100..599 erodes to rows 235..464 and leaves bands on rows 100..234 and
      // 465..599. A piece that eroded to nothing stays whole as a single band.
      HOperatorSet.Difference(ho_RegionDilation1, ho_RegionErosion4, out ho_RegCellDiff);
      {
        HObject ExpTmpOutVar_0;
        // An opening 21 columns wide and 10 rows tall drops slivers of the bands too small to hold
        // that rectangle.
        HOperatorSet.OpeningRectangle1(ho_RegCellDiff, out ExpTmpOutVar_0, 21, 10);
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegCellDiff, out ExpTmpOutVar_0);
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // After splitting, sorting by ascending row makes object 1 the top band and object 2 the
        // bottom band.
        HOperatorSet.SortRegion(ho_RegCellDiff, out ExpTmpOutVar_0, "first_point",
          "true", "row");
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_RegCellDiff, out ho_ObjectSelected1, 1);
      ho_ObjectSelected2.Dispose();
      HOperatorSet.SelectObj(ho_RegCellDiff, out ho_ObjectSelected2, 2);
      ho_RegionErosion2.Dispose();
      // Shrinks the top band by 8 rows at its top and bottom (height 17), so horizontal line
      // pieces near the band's edge rows are cut away.
      HOperatorSet.ErosionRectangle1(ho_ObjectSelected1, out ho_RegionErosion2, 1, 17);
      ho_RegionIntersection.Dispose();
      // What remains is the parts of the horizontal line regions inside the trimmed band; each
      // connected part is one candidate line piece for the top-left corner.
      HOperatorSet.Intersection(ho_RegionErosion2, ho_RegLineHZoom, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Ascending row order makes the topmost piece index 1. hv_i_Num therefore counts downward
        // from the top of this band.
        HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point",
          "true", "row");
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      hv_Number2.Dispose();
      HOperatorSet.CountObj(ho_RegionIntersection, out hv_Number2);
      // hv_i_Num chooses among two or more candidates. With exactly one candidate, that one is
      // taken whatever hv_i_Num is. With none, the region stays empty.
      if ((int)(new HTuple(hv_Number2.TupleGreater(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        // hv_i_Num is used as a position in the row order set just above.
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, hv_i_Num);
      }
      else if ((int)(new HTuple(hv_Number2.TupleEqual(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, 1);
      }
      ho_RegionMoved.Dispose();
      // Builds the measuring window by growing the chosen piece 45 columns left and right (width
      // 91) and 15 rows up and down (height 31). For example, a piece on row 300 spanning columns
      // 500..600 gives a window on rows 285..315 and columns 455..645.
      HOperatorSet.DilationRectangle1(ho_LaserPianDate, out ho_RegionMoved, 91, 31);
      ho_RegCellPart.Dispose();
      // The cell part is taken from the unclipped window; the crop below limits it further.
      HOperatorSet.Intersection(ho_RegionMoved, ho_RegCellZoom, out ho_RegCellPart);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_ImageR, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        // Clipping the window to the image domain keeps its bounding box, and so the crop, inside
        // the image.
        HOperatorSet.Intersection(ho_RegionMoved, ho_ImageDomain, out ExpTmpOutVar_0);
        ho_RegionMoved.Dispose();
        ho_RegionMoved = ExpTmpOutVar_0;
      }
      ho_RegLineVPart.Dispose();
      // The vertical line part inside the window is used later to remove the vertical line itself
      // from the candidates.
      HOperatorSet.Intersection(ho_RegLineVZoom, ho_RegionMoved, out ho_RegLineVPart);
      hv_RectRow1.Dispose(); hv_RectCol1.Dispose(); hv_RectRow2.Dispose(); hv_RectCol2.Dispose();
      // The window's bounding box sets the crop. RectRow1 and RectCol1 become the offset between
      // full-image and crop coordinates.
      HOperatorSet.SmallestRectangle1(ho_RegionMoved, out hv_RectRow1, out hv_RectCol1,
        out hv_RectRow2, out hv_RectCol2);
      ho_ImagePart.Dispose();
      // ImagePart is the bounding box cut out of ImageR. Its pixel (0,0) is full-image pixel
      // (RectRow1, RectCol1).
      HOperatorSet.CropRectangle1(ho_ImageR, out ho_ImagePart, hv_RectRow1, hv_RectCol1,
        hv_RectRow2, hv_RectCol2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegCellMoved.Dispose();
        // Each region is shifted by minus the crop origin so it lines up with ImagePart. For
        // example, with the crop starting at (285, 455), full-image pixel (300, 520) becomes (15,
        // 65).
        HOperatorSet.MoveRegion(ho_RegCellPart, out ho_RegCellMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_LaserPianMoved.Dispose();
        // The chosen line piece is shifted the same way. Its crop-coordinate copy later sets the
        // profile angle and the search area for the mark.
        HOperatorSet.MoveRegion(ho_LaserPianDate, out ho_LaserPianMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegLineVMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegLineVPart, out ho_RegLineVMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      ho_ImageOpening.Dispose();
      // A gray opening 4 rows tall and 1 column wide removes bright details less than 4 rows high.
      // Wider and taller bright areas keep their values.
      HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 4, 1);
      ho_ImageSub.Dispose();
      // Subtracting the opening and adding 128 turns every pixel the opening left unchanged into
      // 128 and lifts thin bright details above it. For example, 200 minus 185 plus 128 gives 143.
      // Since an opening never raises a value, results are at least 128, and for a byte image they
      // are clipped at 255.
      HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
      ho_RegionDynThresh.Dispose();
      // Strong pixels are those at least 10 gray levels brighter than their opening (138 - 128).
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionDynThresh, 138, 255);
      ho_RegionDilationThresh.Dispose();
      // Grows the strong pixels by 2 columns on each side (width 5, height 1). This sets how far
      // away a weak pixel may be and still be kept.
      HOperatorSet.DilationRectangle1(ho_RegionDynThresh, out ho_RegionDilationThresh,
        5, 1);
      ho_RegionThresh.Dispose();
      // Weak pixels are those at least 7 gray levels brighter than their opening (135 - 128).
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThresh, 135, 255);
      {
        HObject ExpTmpOutVar_0;
        // A weak pixel is kept only within 2 columns of a strong pixel on the same row. For
        // example, with a strong run on columns 10..20, a weak pixel at column 22 is kept and one
        // at column 23 is dropped.
        HOperatorSet.Intersection(ho_RegionThresh, ho_RegionDilationThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The union of the strong pixels and the weak pixels next to them forms the candidate set.
        HOperatorSet.Union2(ho_RegionDynThresh, ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Restricting to the cell part, in crop coordinates, drops candidates outside the cell.
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegCellMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionMovedDown.Dispose();
      // Shifts the cell part 19 columns to the right.
      HOperatorSet.MoveRegion(ho_RegCellMoved, out ho_RegionMovedDown, 0, 19);
      {
        HObject ExpTmpOutVar_0;
        // Removing the shifted cell keeps only candidates in a strip up to 19 columns wide along
        // the left border of each cell row run. For example, a run on columns 10..100 shifted to
        // 29..119 leaves columns 10..28.
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionMovedDown, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Trims one column off each side of the vertical line region (width 3, height 1). Its
        // outermost columns therefore stay among the candidates when its core is removed next.
        HOperatorSet.ErosionRectangle1(ho_RegLineVMoved, out ExpTmpOutVar_0, 3, 1);
        ho_RegLineVMoved.Dispose();
        ho_RegLineVMoved = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Removes the vertical line's core from the candidates.
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegLineVMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationH.Dispose();
      // Grows the chosen line piece by 27 columns on each side and 3 rows up and down (width 55,
      // height 7).
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationH, 55,
        7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegionDilationH, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationV.Dispose();
      // Grows the line piece by 3 columns on each side and 10 rows up and down (width 7, height
      // 21). For a straight horizontal piece, subtracting this from the area kept above leaves
      // only pixels 4 to 27 columns beyond either end of the piece and within 3 rows of it.
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationV, 7,
        21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionDilationV, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionThresh.Dispose();
      // An opening 5 columns wide and 1 row tall removes horizontal runs shorter than 5 columns.
      HOperatorSet.OpeningRectangle1(ho_RegionDynThresh, out ho_RegionThresh, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        // A closing 5 columns by 3 rows joins nearby runs, so one mark split by a small gap
        // becomes one region before it is split into connected parts.
        HOperatorSet.ClosingRectangle1(ho_RegionThresh, out ExpTmpOutVar_0, 5, 3);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Each connected mark must be at least 5 columns wide.
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "width", "and",
          5, 99999);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // rect2_len2 is half the short side of the smallest enclosing rotated rectangle. A limit
        // of 2 keeps only thin, line-like marks.
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "rect2_len2",
          "and", 0, 2);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      hv_Number1.Dispose();
      HOperatorSet.CountObj(ho_RegionThresh, out hv_Number1);
      // With no mark left, slot 0 keeps its -1 and this corner is not measured.
      if ((int)(new HTuple(hv_Number1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          // Only the mark with the largest area is kept, so the centroid below is a single point.
          HOperatorSet.SelectShapeStd(ho_RegionThresh, out ExpTmpOutVar_0, "max_area",
            70);
          ho_RegionThresh.Dispose();
          ho_RegionThresh = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column.Dispose();
        // The centroid of that mark, in crop coordinates, anchors both profiles.
        HOperatorSet.AreaCenter(ho_RegionThresh, out hv_Area, out hv_Row2, out hv_Column);
        hv_Phi.Dispose();
        // The line piece's orientation plus 90 degrees gives a direction across the piece. For a
        // horizontal piece, 0 becomes about 1.5708 radians, so the profile runs along the rows.
        HOperatorSet.RegionFeatures(ho_LaserPianMoved, "rect2_phi", out hv_Phi);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // TupleRad turns the 90 degrees into radians so it can be added to rect2_phi.
          HTuple ExpTmpLocalVar_Phi = hv_Phi + ((new HTuple(90)).TupleRad());
          hv_Phi.Dispose();
          hv_Phi = ExpTmpLocalVar_Phi;
        }
        hv_ImageWidth.Dispose(); hv_ImageHeight.Dispose();
        // The measure below is created for the cropped image's size, because MeasurePairs runs on
        // ImagePart.
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_ImageWidth, out hv_ImageHeight);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column + 30, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The profile is centered 30 columns right of the mark's centroid. It runs 15 pixels
          // each way along hv_Phi and averages over 3 pixels each side of its axis, with
          // nearest-neighbor sampling.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column + 30, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        // Smoothing sigma is 1 and edges weaker than amplitude 20 are ignored. Both transition and
        // selection are "all", so every qualifying edge pair along the profile is returned in
        // profile order.
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        // The measure handle is closed right after use. Each profile opens a fresh one, so none
        // remains open when the next is created or when the method exits normally.
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        // Without a pair this point is not set, and the corner is not measured.
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // The first pair's two edges are averaged to get the stripe's midpoint. For example,
            // edges at rows 14 and 17 give 15.5.
            hv_RowBegin = ((hv_RowEdgeFirst.TupleSelect(
              0)) + (hv_RowEdgeSecond.TupleSelect(0))) / 2.0;
          }
          hv_ColBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // The column midpoint comes from the same first pair, so the begin point is one point
            // on the stripe.
            hv_ColBegin = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowBegin, hv_ColBegin,
            6, hv_Phi);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column + 40, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The second profile is the same measure moved 10 columns farther, 40 columns right of
          // the centroid. Its first pair gives the end point.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column + 40, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // Only the first pair of this profile is used, as with the nearer profile.
            hv_RowEnd = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          hv_ColEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColEnd = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross1.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross1, hv_RowEnd, hv_ColEnd, 6,
            hv_Phi);
        }
        // Both midpoints must exist. Since RowBegin and RowEnd start empty and are emptied after
        // every corner, both must come from this corner's own profiles.
        if ((int)((new HTuple((new HTuple(hv_RowEnd.TupleLength())).TupleGreater(0))).TupleAnd(
          new HTuple((new HTuple(hv_RowBegin.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_Dist.Dispose();
          HOperatorSet.DistancePl(hv_Row2, hv_Column, hv_RowBegin, hv_ColBegin, hv_RowEnd,
            hv_ColEnd, out hv_Dist);
          if (hv_Number == null)
            hv_Number = new HTuple();
          // The offset is the vertical distance between the mark's centroid row and the mean of
          // the two midpoint rows. Crop rows are not negative, so the inner absolute value leaves
          // the sum unchanged. For example, centroid row 12.0 with midpoints at 15.5 and 16.5
          // gives |12.0 - 16.0| = 4.0 pixels.
          hv_Number[0] = (hv_Row2 - ((hv_RowBegin + hv_RowEnd).TupleAbs()) / 2.0).TupleAbs()
            ;
        }
      }
      // Emptying the midpoint rows means a value from this corner cannot satisfy the next corner's
      // both-midpoints test.
      hv_RowBegin.Dispose();
      hv_RowBegin = new HTuple();
      hv_RowEnd.Dispose();
      hv_RowEnd = new HTuple();
      // An empty region here means a band with no line piece leaves the next corner's selection
      // empty, not holding the previous piece.
      ho_LaserPianDate.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_LaserPianDate);
      ho_RegionErosion3.Dispose();
      // The bottom-left corner starts from the bottom band of the left piece, trimmed by 8 rows at
      // its top and bottom like the top band.
      HOperatorSet.ErosionRectangle1(ho_ObjectSelected2, out ho_RegionErosion3, 1,
        17);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionErosion3, ho_RegLineHZoom, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        // An opening 3 by 3 drops line parts thinner than 3 pixels in either direction. This step
        // is applied to the bottom bands and to the top-right band, but not to the top-left band.
        HOperatorSet.OpeningRectangle1(ho_RegionIntersection, out ExpTmpOutVar_0, 3,
          3);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Descending row order makes the bottommost piece index 1, so hv_i_Num counts upward from
        // the bottom of this band.
        HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point",
          "false", "row");
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      hv_Number2.Dispose();
      HOperatorSet.CountObj(ho_RegionIntersection, out hv_Number2);
      if ((int)(new HTuple(hv_Number2.TupleGreater(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        // In this band, hv_i_Num counts from the bottom.
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, hv_i_Num);
      }
      else if ((int)(new HTuple(hv_Number2.TupleEqual(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, 1);
      }
      ho_RegionMoved.Dispose();
      // From here the window, crop, top-hat detection and filtering repeat the top-left corner
      // with the same sizes. The mark is searched near the left border of the cell again, because
      // the cell shift below is still +19 columns.
      HOperatorSet.DilationRectangle1(ho_LaserPianDate, out ho_RegionMoved, 91, 31);
      ho_RegCellPart.Dispose();
      HOperatorSet.Intersection(ho_RegionMoved, ho_RegCellZoom, out ho_RegCellPart);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_ImageR, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionMoved, ho_ImageDomain, out ExpTmpOutVar_0);
        ho_RegionMoved.Dispose();
        ho_RegionMoved = ExpTmpOutVar_0;
      }
      ho_RegLineVPart.Dispose();
      HOperatorSet.Intersection(ho_RegLineVZoom, ho_RegionMoved, out ho_RegLineVPart);
      hv_RectRow1.Dispose(); hv_RectCol1.Dispose(); hv_RectRow2.Dispose(); hv_RectCol2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionMoved, out hv_RectRow1, out hv_RectCol1,
        out hv_RectRow2, out hv_RectCol2);
      ho_ImagePart.Dispose();
      HOperatorSet.CropRectangle1(ho_ImageR, out ho_ImagePart, hv_RectRow1, hv_RectCol1,
        hv_RectRow2, hv_RectCol2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegCellMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegCellPart, out ho_RegCellMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_LaserPianMoved.Dispose();
        HOperatorSet.MoveRegion(ho_LaserPianDate, out ho_LaserPianMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegLineVMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegLineVPart, out ho_RegLineVMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
      ho_RegionDynThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionDynThresh, 138, 255);
      ho_RegionDilationThresh.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDynThresh, out ho_RegionDilationThresh,
        5, 1);
      ho_RegionThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThresh, 135, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionThresh, ho_RegionDilationThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionDynThresh, ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegCellMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionMovedDown.Dispose();
      // The +19 column shift keeps the left-border strip, the same as for the top-left corner.
      HOperatorSet.MoveRegion(ho_RegCellMoved, out ho_RegionMovedDown, 0, 19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionMovedDown, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegLineVMoved, out ExpTmpOutVar_0, 3, 1);
        ho_RegLineVMoved.Dispose();
        ho_RegLineVMoved = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegLineVMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationH.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationH, 55,
        7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegionDilationH, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationV.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationV, 7,
        21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionDilationV, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // A closing 3 columns wide and 1 row tall fills gaps of up to 2 columns between candidate
        // runs. A mark broken by such a gap then survives the 5-column opening that follows. Only
        // the two bottom corners have this step.
        HOperatorSet.ClosingRectangle1(ho_RegionDynThresh, out ExpTmpOutVar_0, 3, 1);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionThresh.Dispose();
      // From here the filters match the top-left corner, so a bottom-left mark faces the same
      // width and thickness limits.
      HOperatorSet.OpeningRectangle1(ho_RegionDynThresh, out ho_RegionThresh, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionThresh, out ExpTmpOutVar_0, 5, 3);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "width", "and",
          5, 99999);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "rect2_len2",
          "and", 0, 2);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      hv_Number1.Dispose();
      HOperatorSet.CountObj(ho_RegionThresh, out hv_Number1);
      if ((int)(new HTuple(hv_Number1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionThresh, out ExpTmpOutVar_0, "max_area",
            70);
          ho_RegionThresh.Dispose();
          ho_RegionThresh = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionThresh, out hv_Area, out hv_Row2, out hv_Column);
        hv_Phi.Dispose();
        HOperatorSet.RegionFeatures(ho_LaserPianMoved, "rect2_phi", out hv_Phi);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Phi = hv_Phi + ((new HTuple(90)).TupleRad());
          hv_Phi.Dispose();
          hv_Phi = ExpTmpLocalVar_Phi;
        }
        hv_ImageWidth.Dispose(); hv_ImageHeight.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_ImageWidth, out hv_ImageHeight);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column + 30, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The profiles are again at +30 and +40 columns, to the right of the mark, as for the
          // top-left corner.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column + 30, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowBegin = ((hv_RowEdgeFirst.TupleSelect(
              0)) + (hv_RowEdgeSecond.TupleSelect(0))) / 2.0;
          }
          hv_ColBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColBegin = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowBegin, hv_ColBegin,
            6, hv_Phi);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column + 40, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The farther profile at +40 columns gives the bottom-left end point.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column + 40, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowEnd = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          hv_ColEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColEnd = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowEnd, hv_ColEnd, 6,
            hv_Phi);
        }
        if ((int)((new HTuple((new HTuple(hv_RowEnd.TupleLength())).TupleGreater(0))).TupleAnd(
          new HTuple((new HTuple(hv_RowBegin.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_Dist.Dispose();
          HOperatorSet.DistancePl(hv_Row2, hv_Column, hv_RowBegin, hv_ColBegin, hv_RowEnd,
            hv_ColEnd, out hv_Dist);
          if (hv_Number == null)
            hv_Number = new HTuple();
          // A measured bottom-left offset goes to slot 1, with the same formula as slot 0.
          hv_Number[1] = (hv_Row2 - ((hv_RowBegin + hv_RowEnd).TupleAbs()) / 2.0).TupleAbs()
            ;
        }
      }
      // The reset runs whether or not the bottom-left corner was measured, so the right-side
      // corners start clean.
      hv_RowBegin.Dispose();
      hv_RowBegin = new HTuple();
      hv_RowEnd.Dispose();
      hv_RowEnd = new HTuple();
      ho_LaserPianDate.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_LaserPianDate);
      hv_Number2.Dispose();
      // The right-side corners are measured only when at least two long vertical pieces survived.
      // Otherwise slots 2 and 3 stay -1.
      HOperatorSet.CountObj(ho_RegionDilation, out hv_Number2);
      if ((int)(new HTuple(hv_Number2.TupleGreater(1))) != 0)
      {
      ho_ObjectSelected.Dispose();
      // Object 2 in column order is the second piece from the left. With three or more pieces,
      // those after the second are not used.
      HOperatorSet.SelectObj(ho_RegionDilation, out ho_ObjectSelected, 2);
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation1, 151,
        1);
      ho_RegionErosion4.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionDilation1, out ho_RegionErosion4, 1, 271);
      ho_RegCellDiff.Dispose();
      HOperatorSet.Difference(ho_RegionDilation1, ho_RegionErosion4, out ho_RegCellDiff);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegCellDiff, out ExpTmpOutVar_0, 21, 10);
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegCellDiff, out ExpTmpOutVar_0);
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_RegCellDiff, out ExpTmpOutVar_0, "first_point",
          "true", "row");
        ho_RegCellDiff.Dispose();
        ho_RegCellDiff = ExpTmpOutVar_0;
      }
      ho_ObjectSelected3.Dispose();
      // The right piece's bands are built like the left piece's, with object 1 as the top band.
      HOperatorSet.SelectObj(ho_RegCellDiff, out ho_ObjectSelected3, 1);
      ho_ObjectSelected4.Dispose();
      // Object 2 is the right piece's bottom band, used for the bottom-right corner.
      HOperatorSet.SelectObj(ho_RegCellDiff, out ho_ObjectSelected4, 2);
      ho_RegionErosion2.Dispose();
      HOperatorSet.ErosionRectangle1(ho_ObjectSelected3, out ho_RegionErosion2, 1, 17);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionErosion2, ho_RegLineHZoom, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        // The 3 by 3 opening also runs on the top-right band, unlike the top-left band.
        HOperatorSet.OpeningRectangle1(ho_RegionIntersection, out ExpTmpOutVar_0, 3,
          3);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only top-right line pieces at least 30 columns wide remain candidates.
        HOperatorSet.SelectShape(ho_RegionIntersection, out ExpTmpOutVar_0, "width",
          "and", 30, 99999);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Ascending row order makes hv_i_Num count from the top, as in the top-left band.
        HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point",
          "true", "row");
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      hv_Number2.Dispose();
      HOperatorSet.CountObj(ho_RegionIntersection, out hv_Number2);
      if ((int)(new HTuple(hv_Number2.TupleGreater(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        // In this band, hv_i_Num counts from the top.
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, hv_i_Num);
      }
      else if ((int)(new HTuple(hv_Number2.TupleEqual(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, 1);
      }
      ho_RegionMoved.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianDate, out ho_RegionMoved, 91, 31);
      ho_RegCellPart.Dispose();
      HOperatorSet.Intersection(ho_RegionMoved, ho_RegCellZoom, out ho_RegCellPart);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_ImageR, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionMoved, ho_ImageDomain, out ExpTmpOutVar_0);
        ho_RegionMoved.Dispose();
        ho_RegionMoved = ExpTmpOutVar_0;
      }
      ho_RegLineVPart.Dispose();
      HOperatorSet.Intersection(ho_RegLineVZoom, ho_RegionMoved, out ho_RegLineVPart);
      hv_RectRow1.Dispose(); hv_RectCol1.Dispose(); hv_RectRow2.Dispose(); hv_RectCol2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionMoved, out hv_RectRow1, out hv_RectCol1,
        out hv_RectRow2, out hv_RectCol2);
      ho_ImagePart.Dispose();
      HOperatorSet.CropRectangle1(ho_ImageR, out ho_ImagePart, hv_RectRow1, hv_RectCol1,
        hv_RectRow2, hv_RectCol2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegCellMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegCellPart, out ho_RegCellMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_LaserPianMoved.Dispose();
        HOperatorSet.MoveRegion(ho_LaserPianDate, out ho_LaserPianMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegLineVMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegLineVPart, out ho_RegLineVMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
      ho_RegionDynThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionDynThresh, 138, 255);
      ho_RegionDilationThresh.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDynThresh, out ho_RegionDilationThresh,
        5, 1);
      ho_RegionThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThresh, 135, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionThresh, ho_RegionDilationThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionDynThresh, ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegCellMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionMovedDown.Dispose();
      // The cell is shifted 19 columns to the left here. Removing it keeps a strip up to 19
      // columns wide along the right border of each cell row run. For example, a run on columns
      // 10..100 shifted to -9..81 leaves columns 82..100.
      HOperatorSet.MoveRegion(ho_RegCellMoved, out ho_RegionMovedDown, 0, -19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionMovedDown, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegLineVMoved, out ExpTmpOutVar_0, 3, 1);
        ho_RegLineVMoved.Dispose();
        ho_RegLineVMoved = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegLineVMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationH.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationH, 55,
        7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegionDilationH, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationV.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationV, 7,
        21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionDilationV, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionThresh.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDynThresh, out ho_RegionThresh, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionThresh, out ExpTmpOutVar_0, 5, 3);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "width", "and",
          5, 99999);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "rect2_len2",
          "and", 0, 2);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      hv_Number1.Dispose();
      HOperatorSet.CountObj(ho_RegionThresh, out hv_Number1);
      if ((int)(new HTuple(hv_Number1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionThresh, out ExpTmpOutVar_0, "max_area",
            70);
          ho_RegionThresh.Dispose();
          ho_RegionThresh = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionThresh, out hv_Area, out hv_Row2, out hv_Column);
        hv_Phi.Dispose();
        HOperatorSet.RegionFeatures(ho_LaserPianMoved, "rect2_phi", out hv_Phi);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Phi = hv_Phi + ((new HTuple(90)).TupleRad());
          hv_Phi.Dispose();
          hv_Phi = ExpTmpLocalVar_Phi;
        }
        hv_ImageWidth.Dispose(); hv_ImageHeight.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_ImageWidth, out hv_ImageHeight);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // On the right side the profiles sit to the left of the mark, centered 30 and then 40
          // columns left of its centroid.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column - 30, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column - 30, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowBegin = ((hv_RowEdgeFirst.TupleSelect(
              0)) + (hv_RowEdgeSecond.TupleSelect(0))) / 2.0;
          }
          hv_ColBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColBegin = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowBegin, hv_ColBegin,
            6, hv_Phi);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column - 40, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The farther profile for the top-right corner is 40 columns left of the centroid.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column - 40, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowEnd = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          hv_ColEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColEnd = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowEnd, hv_ColEnd, 6,
            hv_Phi);
        }
        if ((int)((new HTuple((new HTuple(hv_RowEnd.TupleLength())).TupleGreater(0))).TupleAnd(
          new HTuple((new HTuple(hv_RowBegin.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_Dist.Dispose();
          HOperatorSet.DistancePl(hv_Row2, hv_Column, hv_RowBegin, hv_ColBegin, hv_RowEnd,
            hv_ColEnd, out hv_Dist);
          if (hv_Number == null)
            hv_Number = new HTuple();
          // A measured top-right offset goes to slot 2.
          hv_Number[2] = (hv_Row2 - ((hv_RowBegin + hv_RowEnd).TupleAbs()) / 2.0).TupleAbs()
            ;
        }
      }
      hv_RowBegin.Dispose();
      hv_RowBegin = new HTuple();
      hv_RowEnd.Dispose();
      hv_RowEnd = new HTuple();
      ho_LaserPianDate.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_LaserPianDate);
      ho_RegionErosion3.Dispose();
      // The bottom-right corner starts from the right piece's bottom band, trimmed by 8 rows at
      // its top and bottom.
      HOperatorSet.ErosionRectangle1(ho_ObjectSelected4, out ho_RegionErosion3, 1,
        17);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionErosion3, ho_RegLineHZoom, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionIntersection, out ExpTmpOutVar_0, 3,
          3);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only bottom-right line pieces at least 20 columns wide remain, a lower limit than the 30
        // used for the top-right band.
        HOperatorSet.SelectShape(ho_RegionIntersection, out ExpTmpOutVar_0, "width",
          "and", 20, 99999);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Descending row order makes hv_i_Num count from the bottom, as in the bottom-left band.
        HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point",
          "false", "row");
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      hv_Number2.Dispose();
      HOperatorSet.CountObj(ho_RegionIntersection, out hv_Number2);
      if ((int)(new HTuple(hv_Number2.TupleGreater(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        // In this band, hv_i_Num counts from the bottom.
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, hv_i_Num);
      }
      else if ((int)(new HTuple(hv_Number2.TupleEqual(1))) != 0)
      {
        ho_LaserPianDate.Dispose();
        HOperatorSet.SelectObj(ho_RegionIntersection, out ho_LaserPianDate, 1);
      }
      ho_RegionMoved.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianDate, out ho_RegionMoved, 91, 31);
      ho_RegCellPart.Dispose();
      HOperatorSet.Intersection(ho_RegionMoved, ho_RegCellZoom, out ho_RegCellPart);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_ImageR, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionMoved, ho_ImageDomain, out ExpTmpOutVar_0);
        ho_RegionMoved.Dispose();
        ho_RegionMoved = ExpTmpOutVar_0;
      }
      ho_RegLineVPart.Dispose();
      HOperatorSet.Intersection(ho_RegLineVZoom, ho_RegionMoved, out ho_RegLineVPart);
      hv_RectRow1.Dispose(); hv_RectCol1.Dispose(); hv_RectRow2.Dispose(); hv_RectCol2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionMoved, out hv_RectRow1, out hv_RectCol1,
        out hv_RectRow2, out hv_RectCol2);
      ho_ImagePart.Dispose();
      HOperatorSet.CropRectangle1(ho_ImageR, out ho_ImagePart, hv_RectRow1, hv_RectCol1,
        hv_RectRow2, hv_RectCol2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegCellMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegCellPart, out ho_RegCellMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_LaserPianMoved.Dispose();
        HOperatorSet.MoveRegion(ho_LaserPianDate, out ho_LaserPianMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegLineVMoved.Dispose();
        HOperatorSet.MoveRegion(ho_RegLineVPart, out ho_RegLineVMoved, -hv_RectRow1,
          -hv_RectCol1);
      }
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
      ho_RegionDynThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionDynThresh, 138, 255);
      ho_RegionDilationThresh.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDynThresh, out ho_RegionDilationThresh,
        5, 1);
      ho_RegionThresh.Dispose();
      HOperatorSet.Threshold(ho_ImageSub, out ho_RegionThresh, 135, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionThresh, ho_RegionDilationThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionDynThresh, ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegCellMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionMovedDown.Dispose();
      // The -19 column shift keeps the right-border strip, as for the top-right corner.
      HOperatorSet.MoveRegion(ho_RegCellMoved, out ho_RegionMovedDown, 0, -19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionMovedDown, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegLineVMoved, out ExpTmpOutVar_0, 3, 1);
        ho_RegLineVMoved.Dispose();
        ho_RegLineVMoved = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegLineVMoved, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationH.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationH, 55,
        7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionDynThresh, ho_RegionDilationH, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionDilationV.Dispose();
      HOperatorSet.DilationRectangle1(ho_LaserPianMoved, out ho_RegionDilationV, 7,
        21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionDynThresh, ho_RegionDilationV, out ExpTmpOutVar_0);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // This 3-column closing matches the bottom-left corner and fills gaps of up to 2 columns
        // before the 5-column opening.
        HOperatorSet.ClosingRectangle1(ho_RegionDynThresh, out ExpTmpOutVar_0, 3, 1);
        ho_RegionDynThresh.Dispose();
        ho_RegionDynThresh = ExpTmpOutVar_0;
      }
      ho_RegionThresh.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDynThresh, out ho_RegionThresh, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionThresh, out ExpTmpOutVar_0, 5, 3);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionThresh, out ExpTmpOutVar_0);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "width", "and",
          5, 99999);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_RegionThresh, out ExpTmpOutVar_0, "rect2_len2",
          "and", 0, 2);
        ho_RegionThresh.Dispose();
        ho_RegionThresh = ExpTmpOutVar_0;
      }
      hv_Number1.Dispose();
      HOperatorSet.CountObj(ho_RegionThresh, out hv_Number1);
      if ((int)(new HTuple(hv_Number1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionThresh, out ExpTmpOutVar_0, "max_area",
            70);
          ho_RegionThresh.Dispose();
          ho_RegionThresh = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionThresh, out hv_Area, out hv_Row2, out hv_Column);
        hv_Phi.Dispose();
        HOperatorSet.RegionFeatures(ho_LaserPianMoved, "rect2_phi", out hv_Phi);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Phi = hv_Phi + ((new HTuple(90)).TupleRad());
          hv_Phi.Dispose();
          hv_Phi = ExpTmpLocalVar_Phi;
        }
        hv_ImageWidth.Dispose(); hv_ImageHeight.Dispose();
        HOperatorSet.GetImageSize(ho_ImagePart, out hv_ImageWidth, out hv_ImageHeight);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column - 30, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          // The profiles are again 30 and 40 columns left of the centroid, as for the top-right
          // corner.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column - 30, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowBegin = ((hv_RowEdgeFirst.TupleSelect(
              0)) + (hv_RowEdgeSecond.TupleSelect(0))) / 2.0;
          }
          hv_ColBegin.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColBegin = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowBegin, hv_ColBegin,
            6, hv_Phi);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column - 40, hv_Phi,
            15, 3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column - 40, hv_Phi, 15, 3,
            hv_ImageWidth, hv_ImageHeight, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_ImagePart, hv_MeasureHandle, 1, 20, "all", "all",
          out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
          out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance,
          out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_RowEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_RowEnd = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          hv_ColEnd.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_ColEnd = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
              0))) / 2.0;
          }
          ho_ContCross.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_ContCross, hv_RowEnd, hv_ColEnd, 6,
            hv_Phi);
        }
        if ((int)((new HTuple((new HTuple(hv_RowEnd.TupleLength())).TupleGreater(0))).TupleAnd(
          new HTuple((new HTuple(hv_RowBegin.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_Dist.Dispose();
          HOperatorSet.DistancePl(hv_Row2, hv_Column, hv_RowBegin, hv_ColBegin, hv_RowEnd,
            hv_ColEnd, out hv_Dist);
          if (hv_Number == null)
            hv_Number = new HTuple();
          // A measured bottom-right offset goes to slot 3.
          hv_Number[3] = (hv_Row2 - ((hv_RowBegin + hv_RowEnd).TupleAbs()) / 2.0).TupleAbs()
            ;
        }
      }
      }
      hv_Mask.Dispose();
      // Offsets are never negative, so the mask is 1 for every measured slot and 0 for every slot
      // still at -1.
      HOperatorSet.TupleGreaterElem(hv_Number, -1, out hv_Mask);
      hv_Selected.Dispose();
      // For example, [4.0, -1, 2.0, 6.0] selects [4.0, 2.0, 6.0].
      HOperatorSet.TupleSelectMask(hv_Number, hv_Mask, out hv_Selected);
      // The result is built from measured corners only when at least one exists.
      if ((int)(new HTuple((new HTuple(hv_Selected.TupleLength())).TupleGreater(0))) != 0)
      {
        hv_MeanDistance.Dispose();
        // With the example [4.0, 2.0, 6.0], the mean is 4.0 and the maximum is 6.0.
        HOperatorSet.TupleMean(hv_Selected, out hv_MeanDistance);
        hv_MaxDistance.Dispose();
        HOperatorSet.TupleMax(hv_Selected, out hv_MaxDistance);
        hv_o_TupLaserPian.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_o_TupLaserPian = new HTuple();
          // The output becomes [mean, max], e.g. [4.0, 6.0]. Any earlier value of the tuple is
          // replaced.
          hv_o_TupLaserPian = hv_o_TupLaserPian.TupleConcat(hv_MeanDistance, hv_MaxDistance);
        }
      }
      else
      {
        // With no corner measured, the output is [0, 0], the same two-entry shape as the measured
        // case.
        hv_o_TupLaserPian.Dispose();
        hv_o_TupLaserPian = new HTuple();
        hv_o_TupLaserPian[0] = 0;
        hv_o_TupLaserPian[1] = 0;
      }
      // All local iconic objects are released before returning. The input objects ho_i_* are not
      // disposed here, so they remain the caller's.
      ho_ImageR.Dispose();
      ho_RegCellZoom.Dispose();
      ho_RegLineHZoom.Dispose();
      ho_RegLineVZoom.Dispose();
      ho_RegCellDila.Dispose();
      ho_RegCellDiff.Dispose();
      ho_RegionDilation.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionErosion4.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_LaserPianDate.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegCellPart.Dispose();
      ho_ImageDomain.Dispose();
      ho_RegLineVPart.Dispose();
      ho_ImagePart.Dispose();
      ho_RegCellMoved.Dispose();
      ho_LaserPianMoved.Dispose();
      ho_RegLineVMoved.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionDynThresh.Dispose();
      ho_RegionDilationThresh.Dispose();
      ho_RegionThresh.Dispose();
      ho_RegionMovedDown.Dispose();
      ho_RegionDilationH.Dispose();
      ho_RegionDilationV.Dispose();
      ho_Rectangle.Dispose();
      ho_ContCross.Dispose();
      ho_ContCross1.Dispose();
      ho_RegionErosion3.Dispose();
      ho_ObjectSelected3.Dispose();
      ho_ObjectSelected4.Dispose();

      // All local control tuples are released as well; hv_o_TupLaserPian is not in this list, so
      // it survives as the result.
      hv_Number.Dispose();
      hv_Number2.Dispose();
      hv_RectRow1.Dispose();
      hv_RectCol1.Dispose();
      hv_RectRow2.Dispose();
      hv_RectCol2.Dispose();
      hv_Number1.Dispose();
      hv_Area.Dispose();
      hv_Row2.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_ImageWidth.Dispose();
      hv_ImageHeight.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowBegin.Dispose();
      hv_ColBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEnd.Dispose();
      hv_Dist.Dispose();
      hv_Mask.Dispose();
      hv_Selected.Dispose();
      hv_MeanDistance.Dispose();
      hv_MaxDistance.Dispose();

      // The only normal exit, reached after the output has been set and every local released.
      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException from any step, every local object and tuple is disposed. The
      // step-by-step Dispose-before-assign pattern means each variable holds at most one live
      // object here.
      ho_ImageR.Dispose();
      ho_RegCellZoom.Dispose();
      ho_RegLineHZoom.Dispose();
      ho_RegLineVZoom.Dispose();
      ho_RegCellDila.Dispose();
      ho_RegCellDiff.Dispose();
      ho_RegionDilation.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionErosion4.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_LaserPianDate.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegCellPart.Dispose();
      ho_ImageDomain.Dispose();
      ho_RegLineVPart.Dispose();
      ho_ImagePart.Dispose();
      ho_RegCellMoved.Dispose();
      ho_LaserPianMoved.Dispose();
      ho_RegLineVMoved.Dispose();
      ho_ImageOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionDynThresh.Dispose();
      ho_RegionDilationThresh.Dispose();
      ho_RegionThresh.Dispose();
      ho_RegionMovedDown.Dispose();
      ho_RegionDilationH.Dispose();
      ho_RegionDilationV.Dispose();
      ho_Rectangle.Dispose();
      ho_ContCross.Dispose();
      ho_ContCross1.Dispose();
      ho_RegionErosion3.Dispose();
      ho_ObjectSelected3.Dispose();
      ho_ObjectSelected4.Dispose();

      hv_Number.Dispose();
      hv_Number2.Dispose();
      hv_RectRow1.Dispose();
      hv_RectCol1.Dispose();
      hv_RectRow2.Dispose();
      hv_RectCol2.Dispose();
      hv_Number1.Dispose();
      hv_Area.Dispose();
      hv_Row2.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_ImageWidth.Dispose();
      hv_ImageHeight.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowBegin.Dispose();
      hv_ColBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEnd.Dispose();
      hv_Dist.Dispose();
      hv_Mask.Dispose();
      hv_Selected.Dispose();
      hv_MeanDistance.Dispose();
      hv_MaxDistance.Dispose();
      // After cleanup the caller receives the HalconException, and no result tuple is returned.
      throw HDevExpDefaultException;
    }
  }
}
