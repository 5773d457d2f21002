/*
 * Finds a straight edge line of a cell region and returns two points on that edge, the edge angle
 * and a long thin rectangle drawn along it. The region is shifted by a row and column offset, and
 * the pixels that the shift uncovers form a strip along the edge facing the shift. Morphology
 * cleans this strip and a clip limits it to a band. The band's bounding box is then probed by
 * one-pixel lines a set distance in from each end. If a probe is empty, a second probe twice as
 * far in is tried, then a contour-based fallback. A zero row offset selects the vertical-edge
 * path; any other row offset selects the horizontal-edge path, which mirrors it with width and
 * height swapped.
 */
using HalconDotNet;
public partial class HDevelopExport
{
    /// <summary>
    /// hv_MoveOrder needs at least two elements, the row offset and then the column offset.
    /// hv_ClipRow1 and hv_ClipRow2 bound the clip band, and hv_ClipDist is the probe inset in
    /// pixels. On return, (hv_Row1, hv_Col1) and (hv_Row2, hv_Col2) are the two edge points,
    /// hv_Angle is the angle of the line through them, and ho_CellEdgeLine is a 10000-pixel-long
    /// line through the second point.
    /// </summary>
    public void CellEdgeLine(HObject ho_i_CellRegion, out HObject ho_CellEdgeLine, HTuple hv_MoveOrder, HTuple hv_ClipDist, HTuple hv_ClipRow1, HTuple hv_ClipRow2, out HTuple hv_Row1, out HTuple hv_Col1, out HTuple hv_Row2, out HTuple hv_Col2, out HTuple hv_Angle)
    {
        // Local iconic variables
        HObject ho_RegionMove, ho_RegionDifference;
        HObject ho_RegionDilation = null, ho_RegionClosing = null, ho_RegionOpening = null;
        HObject ho_RegionErosion = null, ho_RegionIntersection = null, ho_EdgedRegion = null;
        HObject ho_EdgedRect2 = null, ho_HeapRegion2, ho_RegionErosion1 = null, ho_RegionDifference1 = null;
        HObject ho_ConnectedRegions = null, ho_SortedRegions = null, ho_EdgedRect3 = null;
        // Local control variables
        HTuple hv_Width = new HTuple(), hv_Height = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple(), hv_Angle1 = new HTuple(), hv_Area = new HTuple();
        HTuple hv_Row21 = new HTuple(), hv_Col21 = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_CellEdgeLine);
        HOperatorSet.GenEmptyObj(out ho_RegionMove);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_EdgedRegion);
        HOperatorSet.GenEmptyObj(out ho_EdgedRect2);
        HOperatorSet.GenEmptyObj(out ho_HeapRegion2);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_EdgedRect3);
        hv_Row1 = new HTuple();
        hv_Col1 = new HTuple();
        hv_Row2 = new HTuple();
        hv_Col2 = new HTuple();
        hv_Angle = new HTuple();
        try
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Shifts the whole input region by MoveOrder[0] rows and MoveOrder[1] columns.
                ho_RegionMove.Dispose();
                HOperatorSet.MoveRegion(ho_i_CellRegion, out ho_RegionMove, hv_MoveOrder.TupleSelect(
                    0), hv_MoveOrder.TupleSelect(1));
            }
            // The result is the shifted region minus the original. For example, MoveOrder = [0,
            // 20] leaves a band up to 20 pixels wide along the edges that face the +column
            // direction.
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_RegionMove, ho_i_CellRegion, out ho_RegionDifference);
            // A zero row offset means a pure column shift, so the strip runs vertically and this
            // path handles a vertical edge.
            if ((int)(new HTuple(hv_MoveOrder.TupleSelect(0).TupleEqual(0))) != 0)
            {
                // The 35-wide, 1-high dilation widens the strip sideways so the following vertical
                // closing can merge neighbouring fragments.
                ho_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation,
                    35, 1);
                ho_RegionClosing.Dispose();
                // The 1x61 closing bridges vertical gaps of up to about 60 pixels in the strip.
                HOperatorSet.ClosingRectangle1(ho_RegionDilation, out ho_RegionClosing, 1,
                    61);
                ho_RegionDilation.Dispose();
                ho_RegionDilation = ho_RegionClosing.CopyObj(1, -1);
                ho_RegionOpening.Dispose();
                // The 1x401 opening removes every part shorter than 401 rows, so only long
                // vertical runs remain.
                HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1,
                    401);
                ho_RegionErosion.Dispose();
                // The 27x1 erosion takes back most of the earlier 35-wide dilation, narrowing the
                // strip again.
                HOperatorSet.ErosionRectangle1(ho_RegionOpening, out ho_RegionErosion, 27,
                    1);
                ho_RegionOpening.Dispose();
                ho_RegionOpening = ho_RegionErosion.CopyObj(1, -1);
                ho_RegionIntersection.Dispose();
                // Keeps only the cleaned strip's pixels that lie inside the shifted region.
                HOperatorSet.Intersection(ho_RegionOpening, ho_RegionMove, out ho_RegionIntersection
                    );
                ho_EdgedRegion.Dispose();
                // On this path the clip keeps rows 0..5120 and columns hv_ClipRow1..hv_ClipRow2.
                HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRegion, 0, hv_ClipRow1,
                    5120, hv_ClipRow2);
                ho_RegionIntersection.Dispose();
                ho_RegionIntersection = ho_EdgedRegion.CopyObj(1, -1);
                hv_Height.Dispose(); hv_Width.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_Height, out hv_Width,
                    out hv_Row, out hv_Column);
                hv_Angle1.Dispose();
                // Diagonal length of the bounding box. A value under 10 means almost nothing is
                // left after the clip.
                HOperatorSet.DistancePp(hv_Height, hv_Width, hv_Row, hv_Column, out hv_Angle1);
                if ((int)(new HTuple(hv_Angle1.TupleLess(10))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionIntersection.Dispose();
                        // With too little left, the strip is replaced by a vertical rectangle at
                        // the origin (phi 90°, half-lengths 5000 and 0.01), so the probes below
                        // still have a region to hit.
                        HOperatorSet.GenRectangle2(out ho_RegionIntersection, 0, 0, new HTuple(90).TupleRad()
                            , 5000, 0.01);
                    }
                    ho_RegionErosion.Dispose();
                    // The 1x11 erosion shortens the substitute line vertically before its bounding
                    // box is taken again.
                    HOperatorSet.ErosionRectangle1(ho_RegionIntersection, out ho_RegionErosion,
                        1, 11);
                    ho_RegionIntersection.Dispose();
                    ho_RegionIntersection = ho_RegionErosion.CopyObj(1, -1);
                    hv_Height.Dispose(); hv_Width.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_Height, out hv_Width,
                        out hv_Row, out hv_Column);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_EdgedRect2.Dispose();
                    // Probe 1 is a single row, hv_ClipDist below the box's top row, spanning the
                    // left to right column. Its centroid becomes the first edge point.
                    HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height + hv_ClipDist,
                        hv_Width, hv_Height + hv_ClipDist, hv_Column);
                }
                hv_Area.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row1, out hv_Col1);
                // An area under 1 means the probe row missed the strip. Retry at twice the inset,
                // for example top+10 instead of top+5 when hv_ClipDist is 5.
                if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_EdgedRect2.Dispose();
                        HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height + ((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Width, hv_Height + ((new HTuple(2)).TupleMult(hv_ClipDist)),
                            hv_Column);
                    }
                    hv_Area.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                    HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row1, out hv_Col1);
                    if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                    {
                        // Last fallback for point 1: take the bounding box as a rectangle region
                        // and work from the region pixels lying on its border rows.
                        ho_HeapRegion2.Dispose();
                        HOperatorSet.ShapeTrans(ho_RegionIntersection, out ho_HeapRegion2, "rectangle1");
                        ho_RegionErosion1.Dispose();
                        HOperatorSet.ErosionRectangle1(ho_HeapRegion2, out ho_RegionErosion1, 1,
                            3);
                        ho_RegionDifference1.Dispose();
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionErosion1, out ho_RegionDifference1);
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionClosing,
                            31, 1);
                        ho_RegionDifference1.Dispose();
                        ho_RegionDifference1 = ho_RegionClosing.CopyObj(1, -1);
                        ho_ConnectedRegions.Dispose();
                        // Splits the closed border pixels into separate pieces, so that each piece
                        // yields its own centroid.
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        // Sorts the pieces ascending by the row of each piece's first point, so
                        // index 0 is the topmost piece.
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point",
                            "true", "row");
                        hv_Area.Dispose(); hv_Row21.Dispose(); hv_Col21.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_Row21, out hv_Col21);
                        hv_Row1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // The topmost piece's centroid is used as the first edge point.
                            hv_Row1 = hv_Row21.TupleSelect(0);
                        }
                        hv_Col1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col1 = hv_Col21.TupleSelect(0);
                        }
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_EdgedRect2.Dispose();
                    // Probe 2 mirrors probe 1: a single row hv_ClipDist above the box's bottom
                    // row. Its centroid becomes the second edge point.
                    HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Row - hv_ClipDist,
                        hv_Width, hv_Row - hv_ClipDist, hv_Column);
                }
                hv_Area.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row2, out hv_Col2);
                // If probe 2 is empty, retry at twice the inset above the bottom row.
                if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_EdgedRect2.Dispose();
                        HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Row - ((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Width, hv_Row - ((new HTuple(2)).TupleMult(hv_ClipDist)),
                            hv_Column);
                    }
                    hv_Area.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                    HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row2, out hv_Col2);
                    if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                    {
                        // Same border-pixel fallback as for point 1, but here the second sorted
                        // piece is taken instead of the first.
                        ho_HeapRegion2.Dispose();
                        HOperatorSet.ShapeTrans(ho_RegionIntersection, out ho_HeapRegion2, "rectangle1");
                        ho_RegionErosion1.Dispose();
                        // In this fallback the erosion is 1 wide by 3 high, so the difference
                        // keeps the region pixels on the box's top and bottom rows. The 31x1
                        // closing joins horizontal gaps.
                        HOperatorSet.ErosionRectangle1(ho_HeapRegion2, out ho_RegionErosion1, 1,
                            3);
                        ho_RegionDifference1.Dispose();
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionErosion1, out ho_RegionDifference1);
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionClosing,
                            31, 1);
                        ho_RegionDifference1.Dispose();
                        ho_RegionDifference1 = ho_RegionClosing.CopyObj(1, -1);
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point",
                            "true", "row");
                        hv_Area.Dispose(); hv_Row21.Dispose(); hv_Col21.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_Row21, out hv_Col21);
                        hv_Row2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // Index 1 is the second piece in row order, so this fallback needs at
                            // least two pieces after the closing.
                            hv_Row2 = hv_Row21.TupleSelect(1);
                        }
                        hv_Col2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col2 = hv_Col21.TupleSelect(1);
                        }
                    }
                }
                hv_Angle.Dispose();
                // Angle of the line from point 1 to point 2, measured against the horizontal axis.
                HOperatorSet.AngleLx(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_Angle);
                ho_CellEdgeLine.Dispose();
                // The output line is a rectangle centred on point 2, 10000 pixels long along
                // hv_Angle and nearly zero wide.
                HOperatorSet.GenRectangle2(out ho_CellEdgeLine, hv_Row2, hv_Col2, hv_Angle,
                    5000, 0.01);
            }
            else
            {
                // Horizontal-edge path, reached for any nonzero row offset. Every morphology size
                // matches the vertical path with width and height swapped.
                ho_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation,
                    1, 45);
                ho_RegionClosing.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionDilation, out ho_RegionClosing, 61,
                    1);
                ho_RegionDilation.Dispose();
                ho_RegionDilation = ho_RegionClosing.CopyObj(1, -1);
                ho_RegionOpening.Dispose();
                // The 401x1 opening keeps only horizontal runs at least 401 columns long.
                HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 401,
                    1);
                ho_RegionErosion.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegionOpening, out ho_RegionErosion, 1,
                    27);
                ho_RegionOpening.Dispose();
                ho_RegionOpening = ho_RegionErosion.CopyObj(1, -1);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_RegionOpening, ho_RegionMove, out ho_RegionIntersection
                    );
                ho_EdgedRegion.Dispose();
                // On this path the clip keeps rows hv_ClipRow1..hv_ClipRow2 and columns 0..5120.
                HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRegion, hv_ClipRow1,
                    0, hv_ClipRow2, 5120);
                ho_RegionIntersection.Dispose();
                ho_RegionIntersection = ho_EdgedRegion.CopyObj(1, -1);
                hv_Height.Dispose(); hv_Width.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_Height, out hv_Width,
                    out hv_Row, out hv_Column);
                hv_Angle1.Dispose();
                HOperatorSet.DistancePp(hv_Height, hv_Width, hv_Row, hv_Column, out hv_Angle1);
                if ((int)(new HTuple(hv_Angle1.TupleLess(10))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionIntersection.Dispose();
                        // The substitute region is a horizontal line at the origin (phi 0), which
                        // the following 11x1 erosion shortens sideways.
                        HOperatorSet.GenRectangle2(out ho_RegionIntersection, 0, 0, new HTuple(0).TupleRad()
                            , 5000, 0.01);
                    }
                    ho_RegionErosion.Dispose();
                    HOperatorSet.ErosionRectangle1(ho_RegionIntersection, out ho_RegionErosion,
                        11, 1);
                    ho_RegionIntersection.Dispose();
                    ho_RegionIntersection = ho_RegionErosion.CopyObj(1, -1);
                    hv_Height.Dispose(); hv_Width.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_Height, out hv_Width,
                        out hv_Row, out hv_Column);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_EdgedRect2.Dispose();
                    // Probe 1 is now a single column, hv_ClipDist right of the box's left column,
                    // spanning the top row to the bottom row.
                    HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height,
                        hv_Width + hv_ClipDist, hv_Row, hv_Width + hv_ClipDist);
                }
                hv_Area.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row1, out hv_Col1);
                // If the column probe is empty, retry at twice the inset.
                if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_EdgedRect2.Dispose();
                        HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height,
                            hv_Width + ((new HTuple(2)).TupleMult(hv_ClipDist)), hv_Row, hv_Width + ((new HTuple(2)).TupleMult(
                            hv_ClipDist)));
                    }
                    hv_Area.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                    HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row1, out hv_Col1);
                    if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                    {
                        ho_HeapRegion2.Dispose();
                        HOperatorSet.ShapeTrans(ho_RegionIntersection, out ho_HeapRegion2, "rectangle1");
                        ho_RegionErosion1.Dispose();
                        // The 3x1 erosion removes the box's left and right columns, so the
                        // difference keeps the region pixels on those border columns. The 1x31
                        // closing then joins vertical gaps.
                        HOperatorSet.ErosionRectangle1(ho_HeapRegion2, out ho_RegionErosion1, 3,
                            1);
                        ho_RegionDifference1.Dispose();
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionErosion1, out ho_RegionDifference1);
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionClosing,
                            1, 31);
                        ho_RegionDifference1.Dispose();
                        ho_RegionDifference1 = ho_RegionClosing.CopyObj(1, -1);
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        // Pieces are ordered by column, so index 0 is the leftmost piece.
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point",
                            "true", "column");
                        hv_Area.Dispose(); hv_Row21.Dispose(); hv_Col21.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_Row21, out hv_Col21);
                        hv_Row1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Row1 = hv_Row21.TupleSelect(0);
                        }
                        hv_Col1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col1 = hv_Col21.TupleSelect(0);
                        }
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_EdgedRect2.Dispose();
                    // Probe 2 is a single column, hv_ClipDist left of the box's right column.
                    HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height,
                        hv_Column - hv_ClipDist, hv_Row, hv_Column - hv_ClipDist);
                }
                hv_Area.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row2, out hv_Col2);
                // If probe 2 is empty, retry at twice the inset left of the right column.
                if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_EdgedRect2.Dispose();
                        HOperatorSet.ClipRegion(ho_RegionIntersection, out ho_EdgedRect2, hv_Height,
                            hv_Column - ((new HTuple(2)).TupleMult(hv_ClipDist)), hv_Row, hv_Column - ((new HTuple(2)).TupleMult(
                            hv_ClipDist)));
                    }
                    hv_Area.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                    HOperatorSet.AreaCenter(ho_EdgedRect2, out hv_Area, out hv_Row2, out hv_Col2);
                    if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
                    {
                        ho_HeapRegion2.Dispose();
                        HOperatorSet.ShapeTrans(ho_RegionIntersection, out ho_HeapRegion2, "rectangle1");
                        ho_RegionErosion1.Dispose();
                        HOperatorSet.ErosionRectangle1(ho_HeapRegion2, out ho_RegionErosion1, 3,
                            1);
                        ho_RegionDifference1.Dispose();
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionErosion1, out ho_RegionDifference1);
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionClosing,
                            1, 31);
                        ho_RegionDifference1.Dispose();
                        ho_RegionDifference1 = ho_RegionClosing.CopyObj(1, -1);
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point",
                            "true", "column");
                        hv_Area.Dispose(); hv_Row21.Dispose(); hv_Col21.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_Row21, out hv_Col21);
                        hv_Row2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // Index 1 is the second piece in column order, so at least two pieces
                            // are needed here.
                            hv_Row2 = hv_Row21.TupleSelect(1);
                        }
                        hv_Col2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col2 = hv_Col21.TupleSelect(1);
                        }
                    }
                }
                hv_Angle.Dispose();
                HOperatorSet.AngleLx(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_Angle);
                ho_CellEdgeLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_CellEdgeLine, hv_Row2, hv_Col2, hv_Angle,
                    5000, 0.01);
            }
            ho_EdgedRect3.Dispose();
            HOperatorSet.GenRegionPoints(out ho_EdgedRect3, hv_Row2, hv_Col2);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_EdgedRect3, out ho_RegionDilation, 11,
                11);
            ho_EdgedRect3.Dispose();
            HOperatorSet.GenRegionPoints(out ho_EdgedRect3, hv_Row1, hv_Col1);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_EdgedRect3, out ho_RegionDilation, 11,
                11);
            // Only the locals are released here. ho_CellEdgeLine and the output tuples stay alive,
            // and the caller owns them.
            ho_RegionMove.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionIntersection.Dispose();
            ho_EdgedRegion.Dispose();
            ho_EdgedRect2.Dispose();
            ho_HeapRegion2.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_EdgedRect3.Dispose();

            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Angle1.Dispose();
            hv_Area.Dispose();
            hv_Row21.Dispose();
            hv_Col21.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // When a HALCON operator fails, the same locals are released before the exception
            // propagates. The outputs keep whatever values they held at that point.
            ho_RegionMove.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionIntersection.Dispose();
            ho_EdgedRegion.Dispose();
            ho_EdgedRect2.Dispose();
            ho_HeapRegion2.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_EdgedRect3.Dispose();

            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Angle1.Dispose();
            hv_Area.Dispose();
            hv_Row21.Dispose();
            hv_Col21.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
