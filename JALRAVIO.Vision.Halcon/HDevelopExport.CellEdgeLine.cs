/*
 * Finds one straight edge of a cell region and returns it as a line region plus two points and an
 * angle. It shifts the region, keeps the band of pixels the shift uncovers, cleans that band with
 * rectangular morphology and samples two points on it. A zero row shift takes the branch that
 * samples the band at two rows; any other row shift takes the branch that samples it at two
 * columns, with every mask transposed. Each point comes from a one-pixel cut at ClipDist from one
 * end of the band, retried at twice that distance and then taken from the band's outermost row or
 * column. Locals are released on both the normal and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// MoveOrder needs at least two values, the row shift and the column shift. ClipDist is the
  /// distance from each end of the band at which a point is sampled. ClipRow1 and ClipRow2 limit
  /// the band across its length: they bound columns in the first branch and rows in the second.
  /// Row1/Col1 and Row2/Col2 are the two sampled points, Angle is the direction from the first to
  /// the second, and CellEdgeLine is the long thin region built from them.
  /// </summary>
  public void CellEdgeLine (HObject ho_i_CellRegion, out HObject ho_CellEdgeLine, 
      HTuple hv_MoveOrder, HTuple hv_ClipDist, HTuple hv_ClipRow1, HTuple hv_ClipRow2, 
      out HTuple hv_Row1, out HTuple hv_Col1, out HTuple hv_Row2, out HTuple hv_Col2, 
      out HTuple hv_Angle)
  {



        // Local iconic variables 

        HObject ho_CellRegion, ho_RegionDifference=null;
        HObject ho_RegionDemandAbs=null, ho_ResultErosion=null, ho_Intersection=null;
        HObject ho_ClipRegion=null, ho_Rectangle=null, ho_ErodedRectangle=null;
        HObject ho_Difference=null, ho_ConnectedRegions=null;
        HObject ho_SortedRegions=null, ho_ClipRegion1=null;
        HObject ho_Points1=null, ho_Points2=null;

        // Local control variables 

        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_Area = new HTuple();
        HTuple hv_Area1 = new HTuple(), hv_Area2 = new HTuple();
        HTuple hv_Row4 = new HTuple(), hv_Column2 = new HTuple();
        HTuple hv_Area3 = new HTuple();
        // Each iconic variable starts as an empty object, so the Dispose call made before every
        // reassignment, and those in the catch block, always act on a valid object.
        HOperatorSet.GenEmptyObj(out ho_CellEdgeLine);
        HOperatorSet.GenEmptyObj(out ho_CellRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDemandAbs);
        HOperatorSet.GenEmptyObj(out ho_ResultErosion);
        HOperatorSet.GenEmptyObj(out ho_Intersection);
        HOperatorSet.GenEmptyObj(out ho_ClipRegion);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_ErodedRectangle);
        HOperatorSet.GenEmptyObj(out ho_Difference);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_ClipRegion1);
        HOperatorSet.GenEmptyObj(out ho_Points1);
        HOperatorSet.GenEmptyObj(out ho_Points2);
        // The output tuples are set before any operator runs, so they hold a defined value even if
        // an error occurs early.
        hv_Row1 = new HTuple();
        hv_Col1 = new HTuple();
        hv_Row2 = new HTuple();
        hv_Col2 = new HTuple();
        hv_Angle = new HTuple();
        try
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_CellRegion.Dispose();
                // The cell is shifted by MoveOrder[0] rows and MoveOrder[1] columns. TupleSelect
                // raises a HALCON error if MoveOrder has fewer than two elements.
                HOperatorSet.MoveRegion(ho_i_CellRegion, out ho_CellRegion, hv_MoveOrder.TupleSelect(
                    0), hv_MoveOrder.TupleSelect(1));
            }
            ho_RegionDifference.Dispose();
            // Subtracting the unshifted cell leaves only the pixels that the shift uncovered.
            // Example: for a solid cell, a shift of 0 rows and 20 columns leaves a band about 20
            // columns wide along the cell's right boundary.
            HOperatorSet.Difference(ho_CellRegion, ho_i_CellRegion, out ho_RegionDifference);
            //计算行边缘
            if ((int)(new HTuple(((hv_MoveOrder.TupleSelect(0))).TupleEqual(0))) != 0)
            {
                ho_RegionDemandAbs.Dispose();
                // The 35-column dilation adds 17 columns on each side of the band. The following
                // 1x61 closing bridges vertical gaps shorter than 61 rows.
                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDemandAbs, 
                    35, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_RegionDemandAbs, out ExpTmpOutVar_0, 1, 
                        61);
                    ho_RegionDemandAbs.Dispose();
                    ho_RegionDemandAbs = ExpTmpOutVar_0;
                }
                ho_ResultErosion.Dispose();
                // The 1x201 opening keeps only parts at least 201 rows tall, so short fragments
                // drop out. The 27-column erosion then removes 13 columns from each side, taking
                // back most of what the dilation added.
                HOperatorSet.OpeningRectangle1(ho_RegionDemandAbs, out ho_ResultErosion, 1, 
                    201);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ErosionRectangle1(ho_ResultErosion, out ExpTmpOutVar_0, 27, 
                        1);
                    ho_ResultErosion.Dispose();
                    ho_ResultErosion = ExpTmpOutVar_0;
                }//第一次侵蚀
                ho_Intersection.Dispose();
                // Intersecting with the shifted cell keeps only the part of the band inside the
                // cell. The clip then restricts it to rows 0 to 5120 and to the columns from
                // ClipRow1 to ClipRow2, as passed.
                HOperatorSet.Intersection(ho_ResultErosion, ho_CellRegion, out ho_Intersection);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClipRegion(ho_Intersection, out ExpTmpOutVar_0, 0, hv_ClipRow1, 
                        5120, hv_ClipRow2);
                    ho_Intersection.Dispose();
                    ho_Intersection = ExpTmpOutVar_0;
                }
                hv_Row.Dispose(); hv_Column.Dispose(); hv_Width.Dispose(); hv_Height.Dispose();
                // SmallestRectangle1 returns top row, left column, bottom row and right column.
                // These land in Row, Column, Width and Height, so from here on Width holds the
                // bottom row and Height holds the right column.
                HOperatorSet.SmallestRectangle1(ho_Intersection, out hv_Row, out hv_Column, 
                    out hv_Width, out hv_Height);
                hv_Area.Dispose();
                // DistancePp on the two box corners gives the box diagonal. Example: corners
                // (100,200) and (103,205) give about 5.8, which is below 10, so the band is
                // treated as missing and a substitute region is used.
                HOperatorSet.DistancePp(hv_Row, hv_Column, hv_Width, hv_Height, out hv_Area);
                if ((int)(new HTuple(hv_Area.TupleLess(10))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Intersection.Dispose();
                        // The substitute is a thin rectangle centred on the origin and turned 90
                        // degrees, so its 5000-pixel half-length runs along the rows. The 1x11
                        // erosion trims 5 rows from each end before the box is measured again,
                        // which leaves the sampling below a region to cut.
                        HOperatorSet.GenRectangle2(out ho_Intersection, 0, 0, ((new HTuple(90)).TupleRad()
                            ), 5000, 0.01);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ErosionRectangle1(ho_Intersection, out ExpTmpOutVar_0, 1, 
                            11);
                        ho_Intersection.Dispose();
                        ho_Intersection = ExpTmpOutVar_0;
                    }
                    hv_Row.Dispose(); hv_Column.Dispose(); hv_Width.Dispose(); hv_Height.Dispose();
                    HOperatorSet.SmallestRectangle1(ho_Intersection, out hv_Row, out hv_Column, 
                        out hv_Width, out hv_Height);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ClipRegion.Dispose();
                    // A one-row cut at Row+ClipDist, spanning the box's columns, gives point 1 as
                    // the centre of the band's pixels on that row. Example: a box spanning rows
                    // 100 to 3000 with ClipDist 50 is sampled at row 150.
                    HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion, hv_Row+hv_ClipDist, 
                        hv_Column, hv_Row+hv_ClipDist, hv_Height);
                }
                hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                HOperatorSet.AreaCenter(ho_ClipRegion, out hv_Area1, out hv_Row1, out hv_Col1);
                // An area below 1 means the cut row held no band pixels. The cut is then repeated
                // at twice the distance, which is row 200 in the example.
                if ((int)(new HTuple(hv_Area1.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ClipRegion.Dispose();
                        HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion, hv_Row+((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Column, hv_Row+((new HTuple(2)).TupleMult(hv_ClipDist)), 
                            hv_Height);
                    }
                    hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                    HOperatorSet.AreaCenter(ho_ClipRegion, out hv_Area1, out hv_Row1, out hv_Col1);
                    // If the second cut is also empty, point 1 is taken from the band's top edge
                    // instead of a cut row.
                    if ((int)(new HTuple(hv_Area1.TupleLess(1))) != 0)
                    {
                        ho_Rectangle.Dispose();
                        // Subtracting the bounding rectangle eroded by one row at top and bottom
                        // leaves only the band's pixels on its first and last rows.
                        HOperatorSet.ShapeTrans(ho_Intersection, out ho_Rectangle, "rectangle1");
                        ho_ErodedRectangle.Dispose();
                        HOperatorSet.ErosionRectangle1(ho_Rectangle, out ho_ErodedRectangle, 1, 
                            3);
                        ho_Difference.Dispose();
                        HOperatorSet.Difference(ho_Intersection, ho_ErodedRectangle, out ho_Difference);
                        {
                            HObject ExpTmpOutVar_0;
                            // The 31x1 closing joins pieces on the same row that are less than
                            // about 31 columns apart, so each edge row usually becomes a single
                            // piece after Connection.
                            HOperatorSet.ClosingRectangle1(ho_Difference, out ExpTmpOutVar_0, 31, 
                                1);
                            ho_Difference.Dispose();
                            ho_Difference = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_Difference, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        // Sorting by first point, rows ascending, puts the top-row piece first.
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
                            "true", "row");
                        hv_Area2.Dispose(); hv_Row4.Dispose(); hv_Column2.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area2, out hv_Row4, out hv_Column2);
                        hv_Row1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // Point 1 is the centre of that top piece, not a pixel on any cut row.
                            hv_Row1 = hv_Row4.TupleSelect(0);
                        }
                        hv_Col1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col1 = hv_Column2.TupleSelect(0);
                        }
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ClipRegion1.Dispose();
                    // Point 2 mirrors point 1 from the other end. The cut is at the bottom row,
                    // held in Width, minus ClipDist: row 2950 in the example, retried at 2900 if
                    // empty.
                    HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion1, hv_Width-hv_ClipDist, 
                        hv_Column, hv_Width-hv_ClipDist, hv_Height);
                }
                hv_Area3.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                HOperatorSet.AreaCenter(ho_ClipRegion1, out hv_Area3, out hv_Row2, out hv_Col2);
                if ((int)(new HTuple(hv_Area3.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ClipRegion1.Dispose();
                        HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion1, hv_Width-((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Column, hv_Width-((new HTuple(2)).TupleMult(hv_ClipDist)), 
                            hv_Height);
                    }
                    hv_Area3.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                    HOperatorSet.AreaCenter(ho_ClipRegion1, out hv_Area3, out hv_Row2, out hv_Col2);
                    // If both cuts are empty again, the same first-row and last-row split is built
                    // and the second piece in row order is used. That is the bottom row when each
                    // edge row forms a single piece.
                    if ((int)(new HTuple(hv_Area3.TupleLess(1))) != 0)
                    {
                        ho_Rectangle.Dispose();
                        HOperatorSet.ShapeTrans(ho_Intersection, out ho_Rectangle, "rectangle1");
                        ho_ErodedRectangle.Dispose();
                        // This erosion is 1x3, the same as in the first-point fallback above.
                        HOperatorSet.ErosionRectangle1(ho_Rectangle, out ho_ErodedRectangle, 1, 
                            3);
                        ho_Difference.Dispose();
                        HOperatorSet.Difference(ho_Intersection, ho_ErodedRectangle, out ho_Difference);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.ClosingRectangle1(ho_Difference, out ExpTmpOutVar_0, 31, 
                                1);
                            ho_Difference.Dispose();
                            ho_Difference = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_Difference, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
                            "true", "row");
                        hv_Area2.Dispose(); hv_Row4.Dispose(); hv_Column2.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area2, out hv_Row4, out hv_Column2);
                        hv_Row2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // If only one piece exists, TupleSelect(1) raises a HALCON error, and
                            // the catch block rethrows it.
                            hv_Row2 = hv_Row4.TupleSelect(1);
                        }
                        hv_Col2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col2 = hv_Column2.TupleSelect(1);
                        }
                    }
                }
                hv_Angle.Dispose();
                // AngleLx gives the angle in radians between the horizontal axis and the line from
                // point 1 to point 2. Example: with point 2 far below point 1 in the same column,
                // the result is close to -pi/2.
                HOperatorSet.AngleLx(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_Angle);
                ho_CellEdgeLine.Dispose();
                // The edge line is a rectangle centred on point 2 and turned by that angle, with
                // half-length 5000 and half-width 0.01. It therefore reaches 5000 pixels past
                // point 2 in both directions along the edge.
                HOperatorSet.GenRectangle2(out ho_CellEdgeLine, hv_Row2, hv_Col2, hv_Angle, 
                    5000, 0.01);
            }
            else
            {
                //计算列边缘
                ho_RegionDemandAbs.Dispose();
                // This branch repeats the steps above with every mask transposed. The band is
                // widened by 35 rows, closed across gaps under 61 columns, kept only where at
                // least 201 columns wide, and narrowed by 27 rows.
                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDemandAbs, 
                    1, 35);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_RegionDemandAbs, out ExpTmpOutVar_0, 61, 
                        1);
                    ho_RegionDemandAbs.Dispose();
                    ho_RegionDemandAbs = ExpTmpOutVar_0;
                }
                ho_ResultErosion.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDemandAbs, out ho_ResultErosion, 201, 
                    1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ErosionRectangle1(ho_ResultErosion, out ExpTmpOutVar_0, 1, 
                        27);
                    ho_ResultErosion.Dispose();
                    ho_ResultErosion = ExpTmpOutVar_0;
                }//侵蚀
                ho_Intersection.Dispose();
                HOperatorSet.Intersection(ho_ResultErosion, ho_CellRegion, out ho_Intersection);
                {
                    HObject ExpTmpOutVar_0;
                    // Here ClipRow1 and ClipRow2 bound rows, and columns are limited to 0 to 5120.
                    HOperatorSet.ClipRegion(ho_Intersection, out ExpTmpOutVar_0, hv_ClipRow1, 
                        0, hv_ClipRow2, 5120);
                    ho_Intersection.Dispose();
                    ho_Intersection = ExpTmpOutVar_0;
                }
                hv_Row.Dispose(); hv_Column.Dispose(); hv_Width.Dispose(); hv_Height.Dispose();
                // As in the first branch, Width receives the bottom row and Height receives the
                // right column.
                HOperatorSet.SmallestRectangle1(ho_Intersection, out hv_Row, out hv_Column, 
                    out hv_Width, out hv_Height);
                hv_Area.Dispose();
                HOperatorSet.DistancePp(hv_Row, hv_Column, hv_Width, hv_Height, out hv_Area);
                if ((int)(new HTuple(hv_Area.TupleLess(10))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Intersection.Dispose();
                        // The substitute line has angle 0, so its long axis runs along the
                        // columns. The 11x1 erosion trims 5 columns from each end.
                        HOperatorSet.GenRectangle2(out ho_Intersection, 0, 0, ((new HTuple(0)).TupleRad()
                            ), 5000, 0.01);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ErosionRectangle1(ho_Intersection, out ExpTmpOutVar_0, 11, 
                            1);
                        ho_Intersection.Dispose();
                        ho_Intersection = ExpTmpOutVar_0;
                    }
                    hv_Row.Dispose(); hv_Column.Dispose(); hv_Width.Dispose(); hv_Height.Dispose();
                    HOperatorSet.SmallestRectangle1(ho_Intersection, out hv_Row, out hv_Column, 
                        out hv_Width, out hv_Height);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ClipRegion.Dispose();
                    // A one-column cut at Column+ClipDist, spanning the box's rows, gives point 1.
                    // An empty cut is retried at twice the distance.
                    HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion, hv_Row, hv_Column+hv_ClipDist, 
                        hv_Width, hv_Column+hv_ClipDist);
                }
                hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                HOperatorSet.AreaCenter(ho_ClipRegion, out hv_Area1, out hv_Row1, out hv_Col1);
                if ((int)(new HTuple(hv_Area1.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ClipRegion.Dispose();
                        HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion, hv_Row, hv_Column+((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Width, hv_Column+((new HTuple(2)).TupleMult(hv_ClipDist)));
                    }
                    hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
                    HOperatorSet.AreaCenter(ho_ClipRegion, out hv_Area1, out hv_Row1, out hv_Col1);
                    // As a fallback, the band's pixels on its leftmost and rightmost columns are
                    // kept, pieces less than about 31 rows apart are joined, and the pieces are
                    // sorted by column so the leftmost one gives point 1.
                    if ((int)(new HTuple(hv_Area1.TupleLess(1))) != 0)
                    {
                        ho_Rectangle.Dispose();
                        HOperatorSet.ShapeTrans(ho_Intersection, out ho_Rectangle, "rectangle1");
                        ho_ErodedRectangle.Dispose();
                        HOperatorSet.ErosionRectangle1(ho_Rectangle, out ho_ErodedRectangle, 3, 
                            1);
                        ho_Difference.Dispose();
                        HOperatorSet.Difference(ho_Intersection, ho_ErodedRectangle, out ho_Difference);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.ClosingRectangle1(ho_Difference, out ExpTmpOutVar_0, 1, 
                                31);
                            ho_Difference.Dispose();
                            ho_Difference = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_Difference, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
                            "true", "column");
                        hv_Area2.Dispose(); hv_Row4.Dispose(); hv_Column2.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area2, out hv_Row4, out hv_Column2);
                        hv_Row1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Row1 = hv_Row4.TupleSelect(0);
                        }
                        hv_Col1.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col1 = hv_Column2.TupleSelect(0);
                        }
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ClipRegion1.Dispose();
                    // Point 2 comes from a one-column cut at the right column, held in Height,
                    // minus ClipDist, retried at twice that distance if empty.
                    HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion1, hv_Row, hv_Height-hv_ClipDist, 
                        hv_Width, hv_Height-hv_ClipDist);
                }
                hv_Area3.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                HOperatorSet.AreaCenter(ho_ClipRegion1, out hv_Area3, out hv_Row2, out hv_Col2);
                if ((int)(new HTuple(hv_Area3.TupleLess(1))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ClipRegion1.Dispose();
                        HOperatorSet.ClipRegion(ho_Intersection, out ho_ClipRegion1, hv_Row, hv_Height-((new HTuple(2)).TupleMult(
                            hv_ClipDist)), hv_Width, hv_Height-((new HTuple(2)).TupleMult(hv_ClipDist)));
                    }
                    hv_Area3.Dispose(); hv_Row2.Dispose(); hv_Col2.Dispose();
                    HOperatorSet.AreaCenter(ho_ClipRegion1, out hv_Area3, out hv_Row2, out hv_Col2);
                    // The final fallback takes the second piece in column order, which is the
                    // rightmost column when each edge column forms a single piece.
                    if ((int)(new HTuple(hv_Area3.TupleLess(1))) != 0)
                    {
                        ho_Rectangle.Dispose();
                        HOperatorSet.ShapeTrans(ho_Intersection, out ho_Rectangle, "rectangle1");
                        ho_ErodedRectangle.Dispose();
                        HOperatorSet.ErosionRectangle1(ho_Rectangle, out ho_ErodedRectangle, 3, 
                            1);
                        ho_Difference.Dispose();
                        HOperatorSet.Difference(ho_Intersection, ho_ErodedRectangle, out ho_Difference);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.ClosingRectangle1(ho_Difference, out ExpTmpOutVar_0, 1, 
                                31);
                            ho_Difference.Dispose();
                            ho_Difference = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_Difference, out ho_ConnectedRegions);
                        ho_SortedRegions.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
                            "true", "column");
                        hv_Area2.Dispose(); hv_Row4.Dispose(); hv_Column2.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area2, out hv_Row4, out hv_Column2);
                        hv_Row2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Row2 = hv_Row4.TupleSelect(1);
                        }
                        hv_Col2.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_Col2 = hv_Column2.TupleSelect(1);
                        }
                    }
                }
                hv_Angle.Dispose();
                // Example: with point 2 far to the right of point 1 on the same row, AngleLx gives
                // 0, and the edge line then lies along that row.
                HOperatorSet.AngleLx(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_Angle);
                ho_CellEdgeLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_CellEdgeLine, hv_Row2, hv_Col2, hv_Angle, 
                    5000, 0.01);
            }//创建连线，用于画图
            ho_Points1.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Points1, hv_Row2, hv_Col2);
            ho_Points2.Dispose();
            HOperatorSet.DilationRectangle1(ho_Points1, out ho_Points2, 11, 11);
            ho_Points1.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Points1, hv_Row1, hv_Col1);
            ho_Points2.Dispose();
            HOperatorSet.DilationRectangle1(ho_Points1, out ho_Points2, 11, 11);
            // Only locals are released here. The out objects and tuples are not disposed and pass
            // to the caller.
            ho_CellRegion.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDemandAbs.Dispose();
            ho_ResultErosion.Dispose();
            ho_Intersection.Dispose();
            ho_ClipRegion.Dispose();
            ho_Rectangle.Dispose();
            ho_ErodedRectangle.Dispose();
            ho_Difference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_ClipRegion1.Dispose();
            ho_Points1.Dispose();
            ho_Points2.Dispose();

            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Area1.Dispose();
            hv_Area2.Dispose();
            hv_Row4.Dispose();
            hv_Column2.Dispose();
            hv_Area3.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released and the exception is rethrown. The
            // outputs keep whatever values they held when the error occurred.
            ho_CellRegion.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDemandAbs.Dispose();
            ho_ResultErosion.Dispose();
            ho_Intersection.Dispose();
            ho_ClipRegion.Dispose();
            ho_Rectangle.Dispose();
            ho_ErodedRectangle.Dispose();
            ho_Difference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_ClipRegion1.Dispose();
            ho_Points1.Dispose();
            ho_Points2.Dispose();

            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Area1.Dispose();
            hv_Area2.Dispose();
            hv_Row4.Dispose();
            hv_Column2.Dispose();
            hv_Area3.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
