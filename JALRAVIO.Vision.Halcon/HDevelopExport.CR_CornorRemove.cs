/*
 * Builds one region of pixels to remove around up to four corner points, each where a vertical
 * border line (left or right) meets a horizontal one (upper or lower). For each usable corner it
 * cuts a square window around the point. It splits that window along the two dilated border lines
 * to get one side piece per line. It then builds a one-pixel-wide cutting line, from
 * fill_region_line applied to sloped stretches of ho_o_RegionInter4's boundary, or rebuilt from
 * where the border lines enter a ring around the corner when that line does not cross the ring
 * twice. The cut piece that overlaps SideH most is joined with both side pieces and added to
 * ho_RegionRemove.
 */
using HalconDotNet;
public partial class HDevelopExport
{
  /// <summary>
  /// Index i of hv_RowCorner and hv_ColCorner gives one corner, and the index alone picks the
  /// border-line pair: 0 uses left and upper, 1 right and upper, 2 left and lower, 3 right and
  /// lower. Indices above 3 match no case and add nothing. hv_MeanDiameter sets the window size,
  /// the ring radii and the fallback shift. ho_RegionRemove is created here, so callers own it and
  /// must dispose it.
  /// </summary>
  public void CR_CornorRemove (HObject ho_o_RegionInter4, HObject ho_o_LineL, 
      HObject ho_o_LineU, HObject ho_o_LineR, HObject ho_o_LineD, out HObject ho_RegionRemove, 
      HTuple hv_MeanDiameter, HTuple hv_RowCorner, HTuple hv_ColCorner)
  {
    // Local iconic variables 
    HObject ho_Rectangle = null, ho_RegionIntersection = null;
    HObject ho_LineVDilation = null, ho_LineHDilation = null;
    HObject ho_RegionDifference = null, ho_SideV = null, ho_SideH = null;
    HObject ho_RegionCorner = null, ho_RegionMoved = null, ho_RegionEdge = null;
    HObject ho_RegionDilation = null, ho_RegionOpening = null, ho_RegionEdgeV = null;
    HObject ho_RegionEdgeDilation = null, ho_ConnectedRegions = null;
    HObject ho_SelectedRegions = null, ho_RegionLine = null, ho_CircleOuter = null;
    HObject ho_CircleInner = null, ho_RegionRing = null, ho_RingIntersection = null;
    HObject ho_RingConnected = null, ho_RegionPart = null, ho_RegionCut = null;
    HObject ho_RegionSeed = null;

    // Local control variables 
    HTuple hv_Index = new HTuple(), hv_Number = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row1 = new HTuple();
    HTuple hv_Column1 = new HTuple(), hv_Area2 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Angle = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionRemove);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_LineVDilation);
    HOperatorSet.GenEmptyObj(out ho_LineHDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_SideV);
    HOperatorSet.GenEmptyObj(out ho_SideH);
    HOperatorSet.GenEmptyObj(out ho_RegionCorner);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegionEdge);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeV);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeDilation);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionLine);
    HOperatorSet.GenEmptyObj(out ho_CircleOuter);
    HOperatorSet.GenEmptyObj(out ho_CircleInner);
    HOperatorSet.GenEmptyObj(out ho_RegionRing);
    HOperatorSet.GenEmptyObj(out ho_RingIntersection);
    HOperatorSet.GenEmptyObj(out ho_RingConnected);
    HOperatorSet.GenEmptyObj(out ho_RegionPart);
    HOperatorSet.GenEmptyObj(out ho_RegionCut);
    HOperatorSet.GenEmptyObj(out ho_RegionSeed);
    // On a HalconException the catch block frees the locals and rethrows, so the caller sees the
    // same exception.
    try
    {
      // Replaces the empty object with a single empty region, so the Union2 calls have a region to
      // grow from. If every corner is skipped, the output is one empty region rather than an empty
      // object tuple.
      ho_RegionRemove.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionRemove);
      // Runs once per entry of hv_RowCorner, from 0 to its length minus one. hv_ColCorner is read
      // at the same index, so the two tuples are paired element by element.
      for (hv_Index = 0; (int)hv_Index <= (int)((new HTuple(hv_RowCorner.TupleLength())) - 1); hv_Index = (int)hv_Index + 1)
      {
        // Skips a corner whose row times column is below 1. For example, row 0 with column 250
        // gives 0 and is skipped, and row 0.5 with column 1.5 gives 0.75 and is skipped too. Row
        // 40 with column 60 gives 2400 and is processed.
        if ((int)(new HTuple(((hv_RowCorner.TupleSelect(hv_Index)) * (hv_ColCorner.TupleSelect(hv_Index))).TupleLess(1))) != 0)
        {
          continue;
        }
        // The helper frees the temporary tuples that the expressions in this block create, such as
        // the selected coordinates and 2 * hv_MeanDiameter, when the block ends.
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // Axis-aligned window (angle 0) centered on the corner. GenRectangle2 takes half
          // lengths, so with hv_MeanDiameter 10 both half lengths are 20 and the window spans
          // about 40 pixels each way, from row and column minus 20 to plus 20.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_RowCorner.TupleSelect(hv_Index), 
              hv_ColCorner.TupleSelect(hv_Index), 0, 2 * hv_MeanDiameter, 2 * hv_MeanDiameter);
        }
        // The four cases share one pipeline and differ only in inputs and directions: which
        // vertical and horizontal line they use, the sort order that picks each side piece, the
        // row shift used to find the boundary edge (+1 for 0 and 1, -1 for 2 and 3), the inner
        // ring radius floor, and, in case 3, the rebuilt line's length.
        switch (hv_Index.I)
        {
          case 0:
            ho_RegionIntersection.Dispose();
            // Keeps only the part of the left border line inside the window.
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineL, out ho_RegionIntersection);
            ho_LineVDilation.Dispose();
            // Widens the vertical line by one pixel on each side (width 3, height 1), so the band
            // is wide enough to split the window into separate pieces.
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineVDilation, 3, 1);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineU, out ho_RegionIntersection);
            ho_LineHDilation.Dispose();
            // Widens the clipped upper line by one pixel up and down (width 1, height 3).
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineHDilation, 1, 3);
            ho_RegionDifference.Dispose();
            // Removes the vertical band from the window, leaving the pixels on either side of it.
            // If the line misses the window, the result is the whole window and later becomes
            // SideV as a single piece.
            HOperatorSet.Difference(ho_Rectangle, ho_LineVDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              // Splits the remainder into its connected pieces so that each side of the line is a
              // separate region.
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Sorts the pieces by the column of each piece's first point, smallest first. For
              // index 0, SideV is the piece whose first point lies furthest left.
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "true", "column");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideV.Dispose();
            // SelectObj counts from 1, so this takes the first piece in the sorted order.
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideV, 1);
            ho_RegionDifference.Dispose();
            // Same split, now across the horizontal band, to find the piece on one side of the
            // upper line.
            HOperatorSet.Difference(ho_Rectangle, ho_LineHDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Sorts by the row of each piece's first point, smallest first, so SideH is the
              // topmost piece.
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "true", "row");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideH.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideH, 1);
            ho_RegionCorner.Dispose();
            // The part of ho_o_RegionInter4 that lies inside the window; its boundary is where the
            // cutting line is searched for.
            HOperatorSet.Intersection(ho_Rectangle, ho_o_RegionInter4, out ho_RegionCorner);
            {
              HObject ExpTmpOutVar_0;
              // Closing with a 3x3 rectangle fills one- and two-pixel gaps and notches, so the
              // boundary found next has fewer spurious steps.
              HOperatorSet.ClosingRectangle1(ho_RegionCorner, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCorner.Dispose();
              ho_RegionCorner = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoved.Dispose();
              // Shifts the region down by one row. Subtracting the shifted copy next keeps only
              // pixels with no region pixel directly above them, which is the top boundary.
              HOperatorSet.MoveRegion(ho_RegionCorner, out ho_RegionMoved, 1, 0);
            }
            ho_RegionEdge.Dispose();
            // Result is a one-pixel-thick upper boundary: one pixel per column for a smooth
            // outline, plus any top runs of flat stretches.
            HOperatorSet.Difference(ho_RegionCorner, ho_RegionMoved, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            // A 5x5 dilation thickens each boundary pixel by two pixels in every direction, so a
            // flat stretch becomes exactly 5 rows tall.
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 5, 5);
            ho_RegionOpening.Dispose();
            // The 1-wide, 7-tall opening keeps only columns where the dilated band is at least 7
            // rows tall. A flat edge at row 100 dilates to rows 98 to 102, five rows, and is
            // removed. An edge rising one row per column spans 4 rows over the 5 columns around
            // each pixel, so it dilates to 9 rows and is kept.
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1, 7);
            ho_RegionEdgeV.Dispose();
            // Cuts the surviving band back to the original one-pixel boundary, leaving only its
            // sloped stretches.
            HOperatorSet.Intersection(ho_RegionOpening, ho_RegionEdge, out ho_RegionEdgeV);
            ho_RegionEdgeDilation.Dispose();
            // A circular dilation of radius 2.5 joins sloped fragments that lie within a few
            // pixels of each other, so Connection treats them as one piece.
            HOperatorSet.DilationCircle(ho_RegionEdgeV, out ho_RegionEdgeDilation, 2.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionEdgeDilation, out ho_ConnectedRegions);
            ho_SelectedRegions.Dispose();
            // Drops pieces whose maximum diameter is under 15 pixels. The upper limit 99999 leaves
            // the range open.
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter", 
                "and", 15, 99999);
            ho_RegionLine.Dispose();
            // Its output is the candidate cutting line. The ring test below decides whether this
            // line is kept or replaced.
            fill_region_line(ho_SelectedRegions, out ho_RegionLine, 301);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleOuter.Dispose();
              // Outer circle of the test ring, three pixels beyond hv_MeanDiameter. With
              // hv_MeanDiameter 10 its radius is 13.
              HOperatorSet.GenCircle(out ho_CircleOuter, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter + 3);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleInner.Dispose();
              // Inner circle three pixels inside hv_MeanDiameter, floored at 0 by TupleMax2 so
              // that a small diameter gives no negative radius. With hv_MeanDiameter 10 it is 7,
              // and with 2 it is max(0, -1) = 0.
              HOperatorSet.GenCircle(out ho_CircleInner, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), (new HTuple(0)).TupleMax2(hv_MeanDiameter - 3));
            }
            ho_RegionRing.Dispose();
            // A ring about six pixels wide around the corner, between radii 7 and 13 when
            // hv_MeanDiameter is 10.
            HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
            ho_RingIntersection.Dispose();
            // Clips the candidate line to the ring. A line that crosses the whole circle passes
            // the ring twice and gives two separate pieces after Connection.
            HOperatorSet.Intersection(ho_RegionRing, ho_RegionLine, out ho_RingIntersection);
            ho_RingConnected.Dispose();
            HOperatorSet.Connection(ho_RingIntersection, out ho_RingConnected);
            hv_Number.Dispose();
            // Number holds how many separate line pieces lie inside the ring.
            HOperatorSet.CountObj(ho_RingConnected, out hv_Number);
            // With fewer than two pieces (an empty candidate, or one that enters the ring only
            // once) the line is rebuilt from the two border lines. With two or more, the
            // fill_region_line result stays.
            if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
            {
              ho_RegionPart.Dispose();
              // The part of the upper line band inside the ring, with SideH removed, is what is
              // left of the band on the other side of the line. Its center becomes the first
              // point.
              HOperatorSet.Intersection(ho_LineHDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideH, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose();
              hv_Row1.Dispose();
              hv_Column1.Dispose();
              // Area and center of that part. The row and column feed AngleLx as the first point.
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area1, out hv_Row1, out hv_Column1);
              ho_RegionPart.Dispose();
              // Same step for the vertical band, minus SideV, giving the second point.
              HOperatorSet.Intersection(ho_LineVDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideV, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area2.Dispose();
              hv_Row2.Dispose();
              hv_Column2.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area2, out hv_Row2, out hv_Column2);
              hv_Angle.Dispose();
              // AngleLx returns, in radians, the angle to the horizontal axis of the line running
              // from the first point to the second.
              HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Angle);
              // If AngleLx produced no value, a fixed fallback line is used.
              if ((int)(new HTuple((new HTuple(hv_Angle.TupleLength())).TupleLess(1))) != 0)
              {
                hv_Angle.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  // The fallback direction is 45 degrees, converted to radians because
                  // GenRectangle2 expects radians.
                  hv_Angle = (new HTuple(45)).TupleRad();
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  ho_RegionLine.Dispose();
                  // A rectangle with half length 800 and half width 0.5 is a straight line about
                  // 1601 pixels long and one pixel wide through the corner, long enough to cross
                  // the whole window.
                  HOperatorSet.GenRectangle2(out ho_RegionLine, hv_RowCorner.TupleSelect(hv_Index), 
                      hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                }
                {
                  HObject ExpTmpOutVar_0;
                  // Shifts the fallback line hv_MeanDiameter columns to the right and keeps its
                  // row; with hv_MeanDiameter 10 its center moves from the corner to 10 columns
                  // right of it.
                  HOperatorSet.MoveRegion(ho_RegionLine, out ExpTmpOutVar_0, 0, hv_MeanDiameter);
                  ho_RegionLine.Dispose();
                  ho_RegionLine = ExpTmpOutVar_0;
                }
              }
              else
              {
                ho_RegionLine.Dispose();
                // Normal rebuild: a one-pixel-wide line with half length 800 through the second
                // point, along the direction from the first point to the second, so it runs
                // through both band crossings.
                HOperatorSet.GenRectangle2(out ho_RegionLine, hv_Row2, hv_Column2, hv_Angle, 
                    800, 0.5);
              }
            }
            ho_RegionCut.Dispose();
            // Removing the cutting line from the window splits it into pieces on each side of the
            // line.
            HOperatorSet.Difference(ho_Rectangle, ho_RegionLine, out ho_RegionCut);
            {
              HObject ExpTmpOutVar_0;
              // Separates those pieces so they can be chosen one by one.
              HOperatorSet.Connection(ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            ho_RegionSeed.Dispose();
            // Intersects each cut piece with SideH. Each result measures how much of that piece
            // lies in SideH.
            HOperatorSet.Intersection(ho_RegionCut, ho_SideH, out ho_RegionSeed);
            {
              HObject ExpTmpOutVar_0;
              // max_area keeps only the largest of those overlaps, so the seed marks the cut piece
              // with the most pixels in SideH.
              HOperatorSet.SelectShapeStd(ho_RegionSeed, out ExpTmpOutVar_0, "max_area", 70);
              ho_RegionSeed.Dispose();
              ho_RegionSeed = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Keeps every cut piece that shares at least one pixel (overlaps_abs from 1) with
              // the seed. The upper limit 9999999 leaves the range open.
              HOperatorSet.SelectShapeProto(ho_RegionCut, ho_RegionSeed, out ExpTmpOutVar_0, 
                  "overlaps_abs", 1, 9999999);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Grows the chosen piece by one pixel in each direction, which also covers the
              // one-pixel cutting line it borders.
              HOperatorSet.DilationRectangle1(ho_RegionCut, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // SideH and SideV are grown by one pixel in each direction as well. Both are rebuilt
              // from scratch for every corner, so growing them in place does not carry over.
              HOperatorSet.DilationRectangle1(ho_SideH, out ExpTmpOutVar_0, 3, 3);
              ho_SideH.Dispose();
              ho_SideH = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideV, out ExpTmpOutVar_0, 3, 3);
              ho_SideV.Dispose();
              ho_SideV = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Merges the chosen piece with both grown side pieces into this corner's removal
              // region.
              HOperatorSet.Union2(ho_RegionCut, ho_SideH, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideV, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Adds this corner's region to the running output. ho_RegionRemove stays a single
              // region that grows with each corner.
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
            }
            // Ends case 0; the next iteration handles the next corner index.
            break;
          // Case 1 runs the case 0 pipeline with the right border line in place of the left. SideV
          // is picked from a descending column sort, so it is the piece whose first point lies
          // furthest right. SideH is still the topmost piece below the upper line.
          case 1:
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineR, out ho_RegionIntersection);
            ho_LineVDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineVDilation, 3, 1);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineU, out ho_RegionIntersection);
            ho_LineHDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineHDilation, 1, 3);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineVDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "false", "column");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideV.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideV, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineHDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "true", "row");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideH.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideH, 1);
            ho_RegionCorner.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_RegionInter4, out ho_RegionCorner);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ClosingRectangle1(ho_RegionCorner, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCorner.Dispose();
              ho_RegionCorner = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoved.Dispose();
              // A downward shift of one row, as in case 0, so the top boundary of the corner
              // region is used here too.
              HOperatorSet.MoveRegion(ho_RegionCorner, out ho_RegionMoved, 1, 0);
            }
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionCorner, ho_RegionMoved, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1, 7);
            ho_RegionEdgeV.Dispose();
            HOperatorSet.Intersection(ho_RegionOpening, ho_RegionEdge, out ho_RegionEdgeV);
            ho_RegionEdgeDilation.Dispose();
            HOperatorSet.DilationCircle(ho_RegionEdgeV, out ho_RegionEdgeDilation, 2.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionEdgeDilation, out ho_ConnectedRegions);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter", 
                "and", 15, 99999);
            ho_RegionLine.Dispose();
            fill_region_line(ho_SelectedRegions, out ho_RegionLine, 301);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleOuter.Dispose();
              HOperatorSet.GenCircle(out ho_CircleOuter, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter + 3);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleInner.Dispose();
              // The inner radius floor here is 0, the same as case 0.
              HOperatorSet.GenCircle(out ho_CircleInner, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), (new HTuple(0)).TupleMax2(hv_MeanDiameter - 3));
            }
            ho_RegionRing.Dispose();
            HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
            ho_RingIntersection.Dispose();
            HOperatorSet.Intersection(ho_RegionRing, ho_RegionLine, out ho_RingIntersection);
            ho_RingConnected.Dispose();
            HOperatorSet.Connection(ho_RingIntersection, out ho_RingConnected);
            hv_Number.Dispose();
            HOperatorSet.CountObj(ho_RingConnected, out hv_Number);
            // Fewer than two ring pieces triggers the same rebuild as in case 0, with the points
            // taken from the upper and right bands.
            if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
            {
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineHDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideH, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose();
              hv_Row1.Dispose();
              hv_Column1.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area1, out hv_Row1, out hv_Column1);
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineVDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideV, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area2.Dispose();
              hv_Row2.Dispose();
              hv_Column2.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area2, out hv_Row2, out hv_Column2);
              hv_Angle.Dispose();
              HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Angle);
              if ((int)(new HTuple((new HTuple(hv_Angle.TupleLength())).TupleLess(1))) != 0)
              {
                hv_Angle.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  hv_Angle = (new HTuple(45)).TupleRad();
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  ho_RegionLine.Dispose();
                  HOperatorSet.GenRectangle2(out ho_RegionLine, hv_RowCorner.TupleSelect(hv_Index), 
                      hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                }
                {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.MoveRegion(ho_RegionLine, out ExpTmpOutVar_0, 0, hv_MeanDiameter);
                  ho_RegionLine.Dispose();
                  ho_RegionLine = ExpTmpOutVar_0;
                }
              }
              else
              {
                ho_RegionLine.Dispose();
                // Rebuilt line with half length 800, as in cases 0 and 2.
                HOperatorSet.GenRectangle2(out ho_RegionLine, hv_Row2, hv_Column2, hv_Angle, 
                    800, 0.5);
              }
            }
            ho_RegionCut.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_RegionLine, out ho_RegionCut);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            ho_RegionSeed.Dispose();
            HOperatorSet.Intersection(ho_RegionCut, ho_SideH, out ho_RegionSeed);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShapeStd(ho_RegionSeed, out ExpTmpOutVar_0, "max_area", 70);
              ho_RegionSeed.Dispose();
              ho_RegionSeed = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShapeProto(ho_RegionCut, ho_RegionSeed, out ExpTmpOutVar_0, 
                  "overlaps_abs", 1, 9999999);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_RegionCut, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideH, out ExpTmpOutVar_0, 3, 3);
              ho_SideH.Dispose();
              ho_SideH = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideV, out ExpTmpOutVar_0, 3, 3);
              ho_SideV.Dispose();
              ho_SideV = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideH, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideV, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
            }
            break;
          // Case 2 pairs the left border line with the lower one. SideV comes from an ascending
          // column sort and SideH from a descending row sort, so SideH is the bottommost piece.
          // The boundary search uses the lower edge of the corner region.
          case 2:
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineL, out ho_RegionIntersection);
            ho_LineVDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineVDilation, 3, 1);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineD, out ho_RegionIntersection);
            ho_LineHDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineHDilation, 1, 3);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineVDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "true", "column");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideV.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideV, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineHDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "false", "row");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideH.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideH, 1);
            ho_RegionCorner.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_RegionInter4, out ho_RegionCorner);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ClosingRectangle1(ho_RegionCorner, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCorner.Dispose();
              ho_RegionCorner = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoved.Dispose();
              // Shifts up by one row, so the difference keeps pixels with no region pixel directly
              // below them, which is the bottom boundary, where cases 0 and 1 use the top
              // boundary.
              HOperatorSet.MoveRegion(ho_RegionCorner, out ho_RegionMoved, -1, 0);
            }
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionCorner, ho_RegionMoved, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1, 7);
            ho_RegionEdgeV.Dispose();
            HOperatorSet.Intersection(ho_RegionOpening, ho_RegionEdge, out ho_RegionEdgeV);
            ho_RegionEdgeDilation.Dispose();
            HOperatorSet.DilationCircle(ho_RegionEdgeV, out ho_RegionEdgeDilation, 2.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionEdgeDilation, out ho_ConnectedRegions);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter", 
                "and", 15, 99999);
            ho_RegionLine.Dispose();
            fill_region_line(ho_SelectedRegions, out ho_RegionLine, 301);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleOuter.Dispose();
              HOperatorSet.GenCircle(out ho_CircleOuter, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter + 3);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleInner.Dispose();
              // The inner radius floor is 2 here, not 0. With hv_MeanDiameter 4, max(2, 1) = 2, so
              // the ring spans radii 2 to 7.
              HOperatorSet.GenCircle(out ho_CircleInner, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), (new HTuple(2)).TupleMax2(hv_MeanDiameter - 3));
            }
            ho_RegionRing.Dispose();
            HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
            ho_RingIntersection.Dispose();
            HOperatorSet.Intersection(ho_RegionRing, ho_RegionLine, out ho_RingIntersection);
            ho_RingConnected.Dispose();
            HOperatorSet.Connection(ho_RingIntersection, out ho_RingConnected);
            hv_Number.Dispose();
            HOperatorSet.CountObj(ho_RingConnected, out hv_Number);
            if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
            {
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineHDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideH, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose();
              hv_Row1.Dispose();
              hv_Column1.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area1, out hv_Row1, out hv_Column1);
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineVDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideV, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area2.Dispose();
              hv_Row2.Dispose();
              hv_Column2.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area2, out hv_Row2, out hv_Column2);
              hv_Angle.Dispose();
              HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Angle);
              // Same 45-degree fallback as the other cases, including the shift to the right by
              // hv_MeanDiameter.
              if ((int)(new HTuple((new HTuple(hv_Angle.TupleLength())).TupleLess(1))) != 0)
              {
                hv_Angle.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  hv_Angle = (new HTuple(45)).TupleRad();
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  ho_RegionLine.Dispose();
                  HOperatorSet.GenRectangle2(out ho_RegionLine, hv_RowCorner.TupleSelect(hv_Index), 
                      hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                }
                {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.MoveRegion(ho_RegionLine, out ExpTmpOutVar_0, 0, hv_MeanDiameter);
                  ho_RegionLine.Dispose();
                  ho_RegionLine = ExpTmpOutVar_0;
                }
              }
              else
              {
                ho_RegionLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_RegionLine, hv_Row2, hv_Column2, hv_Angle, 
                    800, 0.5);
              }
            }
            ho_RegionCut.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_RegionLine, out ho_RegionCut);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            ho_RegionSeed.Dispose();
            HOperatorSet.Intersection(ho_RegionCut, ho_SideH, out ho_RegionSeed);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShapeStd(ho_RegionSeed, out ExpTmpOutVar_0, "max_area", 70);
              ho_RegionSeed.Dispose();
              ho_RegionSeed = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShapeProto(ho_RegionCut, ho_RegionSeed, out ExpTmpOutVar_0, 
                  "overlaps_abs", 1, 9999999);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_RegionCut, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideH, out ExpTmpOutVar_0, 3, 3);
              ho_SideH.Dispose();
              ho_SideH = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideV, out ExpTmpOutVar_0, 3, 3);
              ho_SideV.Dispose();
              ho_SideV = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideH, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideV, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
            }
            break;
          // Case 3 pairs the right and lower border lines. Both sorts are descending, so SideV is
          // the rightmost piece and SideH the bottommost. The boundary shift is -1 as in case 2,
          // and the rebuilt line is longer than in the other cases.
          case 3:
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineR, out ho_RegionIntersection);
            ho_LineVDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineVDilation, 3, 1);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_LineD, out ho_RegionIntersection);
            ho_LineHDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_LineHDilation, 1, 3);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineVDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "false", "column");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideV.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideV, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_LineHDilation, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SortRegion(ho_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                  "false", "row");
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_SideH.Dispose();
            HOperatorSet.SelectObj(ho_RegionDifference, out ho_SideH, 1);
            ho_RegionCorner.Dispose();
            HOperatorSet.Intersection(ho_Rectangle, ho_o_RegionInter4, out ho_RegionCorner);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ClosingRectangle1(ho_RegionCorner, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCorner.Dispose();
              ho_RegionCorner = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoved.Dispose();
              HOperatorSet.MoveRegion(ho_RegionCorner, out ho_RegionMoved, -1, 0);
            }
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionCorner, ho_RegionMoved, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1, 7);
            ho_RegionEdgeV.Dispose();
            HOperatorSet.Intersection(ho_RegionOpening, ho_RegionEdge, out ho_RegionEdgeV);
            ho_RegionEdgeDilation.Dispose();
            HOperatorSet.DilationCircle(ho_RegionEdgeV, out ho_RegionEdgeDilation, 2.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionEdgeDilation, out ho_ConnectedRegions);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter", 
                "and", 15, 99999);
            ho_RegionLine.Dispose();
            fill_region_line(ho_SelectedRegions, out ho_RegionLine, 301);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleOuter.Dispose();
              HOperatorSet.GenCircle(out ho_CircleOuter, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter + 3);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_CircleInner.Dispose();
              // Inner radius floored at 2, as in case 2.
              HOperatorSet.GenCircle(out ho_CircleInner, hv_RowCorner.TupleSelect(hv_Index), 
                  hv_ColCorner.TupleSelect(hv_Index), (new HTuple(2)).TupleMax2(hv_MeanDiameter - 3));
            }
            ho_RegionRing.Dispose();
            HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
            ho_RingIntersection.Dispose();
            HOperatorSet.Intersection(ho_RegionRing, ho_RegionLine, out ho_RingIntersection);
            ho_RingConnected.Dispose();
            HOperatorSet.Connection(ho_RingIntersection, out ho_RingConnected);
            hv_Number.Dispose();
            HOperatorSet.CountObj(ho_RingConnected, out hv_Number);
            if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
            {
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineHDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideH, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose();
              hv_Row1.Dispose();
              hv_Column1.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area1, out hv_Row1, out hv_Column1);
              ho_RegionPart.Dispose();
              HOperatorSet.Intersection(ho_LineVDilation, ho_RegionRing, out ho_RegionPart);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionPart, ho_SideV, out ExpTmpOutVar_0);
                ho_RegionPart.Dispose();
                ho_RegionPart = ExpTmpOutVar_0;
              }
              hv_Area2.Dispose();
              hv_Row2.Dispose();
              hv_Column2.Dispose();
              HOperatorSet.AreaCenter(ho_RegionPart, out hv_Area2, out hv_Row2, out hv_Column2);
              hv_Angle.Dispose();
              HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Angle);
              if ((int)(new HTuple((new HTuple(hv_Angle.TupleLength())).TupleLess(1))) != 0)
              {
                hv_Angle.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  hv_Angle = (new HTuple(45)).TupleRad();
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                  ho_RegionLine.Dispose();
                  HOperatorSet.GenRectangle2(out ho_RegionLine, hv_RowCorner.TupleSelect(hv_Index), 
                      hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                }
                {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.MoveRegion(ho_RegionLine, out ExpTmpOutVar_0, 0, hv_MeanDiameter);
                  ho_RegionLine.Dispose();
                  ho_RegionLine = ExpTmpOutVar_0;
                }
              }
              else
              {
                ho_RegionLine.Dispose();
                // Half length 1000 here instead of 800, about 2001 pixels long; the line still has
                // a half width of 0.5.
                HOperatorSet.GenRectangle2(out ho_RegionLine, hv_Row2, hv_Column2, hv_Angle, 
                    1000, 0.5);
              }
            }
            ho_RegionCut.Dispose();
            HOperatorSet.Difference(ho_Rectangle, ho_RegionLine, out ho_RegionCut);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            ho_RegionSeed.Dispose();
            HOperatorSet.Intersection(ho_RegionCut, ho_SideH, out ho_RegionSeed);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShapeStd(ho_RegionSeed, out ExpTmpOutVar_0, "max_area", 70);
              ho_RegionSeed.Dispose();
              ho_RegionSeed = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              // Same seed-overlap selection as the other cases: only cut pieces touching the
              // largest SideH overlap survive.
              HOperatorSet.SelectShapeProto(ho_RegionCut, ho_RegionSeed, out ExpTmpOutVar_0, 
                  "overlaps_abs", 1, 9999999);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_RegionCut, out ExpTmpOutVar_0, 3, 3);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideH, out ExpTmpOutVar_0, 3, 3);
              ho_SideH.Dispose();
              ho_SideH = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.DilationRectangle1(ho_SideV, out ExpTmpOutVar_0, 3, 3);
              ho_SideV.Dispose();
              ho_SideV = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideH, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionCut, ho_SideV, out ExpTmpOutVar_0);
              ho_RegionCut.Dispose();
              ho_RegionCut = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionCut, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
            }
            break;
        }
      }
      // After the loop, each working region is freed. ho_RegionRemove is not freed here because it
      // is handed to the caller.
      ho_Rectangle.Dispose();
      ho_RegionIntersection.Dispose();
      ho_LineVDilation.Dispose();
      ho_LineHDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_SideV.Dispose();
      ho_SideH.Dispose();
      ho_RegionCorner.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionEdge.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionEdgeV.Dispose();
      ho_RegionEdgeDilation.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionLine.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_RegionRing.Dispose();
      ho_RingIntersection.Dispose();
      ho_RingConnected.Dispose();
      ho_RegionPart.Dispose();
      ho_RegionCut.Dispose();
      ho_RegionSeed.Dispose();

      // The control tuples are released as well, since HTuple may also hold unmanaged data.
      hv_Index.Dispose();
      hv_Number.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Area2.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Angle.Dispose();

      // The normal exit; the output region holds the union of every processed corner.
      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // The catch path frees the same locals as the normal path, so a failing operator in any case
      // leaves no working regions allocated.
      ho_Rectangle.Dispose();
      ho_RegionIntersection.Dispose();
      ho_LineVDilation.Dispose();
      ho_LineHDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_SideV.Dispose();
      ho_SideH.Dispose();
      ho_RegionCorner.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionEdge.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionEdgeV.Dispose();
      ho_RegionEdgeDilation.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionLine.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_RegionRing.Dispose();
      ho_RingIntersection.Dispose();
      ho_RingConnected.Dispose();
      ho_RegionPart.Dispose();
      ho_RegionCut.Dispose();
      ho_RegionSeed.Dispose();

      hv_Index.Dispose();
      hv_Number.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Area2.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Angle.Dispose();

      // Rethrows the caught HalconException to the caller, who then gets no usable ho_RegionRemove
      // result from this call.
      throw HDevExpDefaultException;
    }
  }
}
