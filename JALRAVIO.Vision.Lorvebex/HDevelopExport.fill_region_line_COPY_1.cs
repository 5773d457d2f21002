/*
 * Builds a thin line- or arc-shaped region that follows the line-like parts of a region, using
 * HALCON morphology and a circle fitted through three points. Thick blobs are removed first, and
 * long components aligned with the largest one are kept. If none survive, the thin remainder is
 * cut into strips and the narrow ones either define a circular arc (three or more) or a straight
 * rectangle from their averaged pose (one or two). If aligned segments exist, their union is cut
 * into strips whose first, middle and last centres define the circle, or it is returned as is when
 * there are fewer than three strips. Collinear points or a very large radius give a long thin
 * rotated rectangle instead of an arc, and every exit releases all locals while the output object
 * goes to the caller.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// Returns a new region in ho_o_FillRegionLine. hv_i_MaxFillLength bounds how far an arc may
    /// reach: it is the dilation radius around the thin remainder on the no-segment path and the
    /// margin around the strip centres on the segment path. The caller's ho_i_RegionLine is never
    /// modified or disposed because all work happens on a copy of it.
    /// </summary>
    public void fill_region_line_COPY_1(HObject ho_i_RegionLine, out HObject ho_o_FillRegionLine,
        HTuple hv_i_MaxFillLength)
    {


        // Local iconic variables 

        HObject ho_RegionClosing, ho_RegionOpening, ho_ConnectedRegions, ho_SelectedRegions;
        HObject ho_MaxAreaRegion, ho_LineMakeRectangle = null, ho_UnionReg;
        HObject ho_connectedRegions1, ho_Partitions = null, ho_ConnectedPartitions = null;
        HObject ho_SortedRegions = null, ho_circle = null, ho_circle1 = null;
        HObject ho_regiongroups1 = null, ho_UnionLine = null, ho_FillArea = null;
        HObject ho_RegionErosion1 = null, ho_RegionDifference = null, ho_RegionDilation1 = null;
        HObject ho_RegionOpening1 = null, ho_RegionOpening2 = null, ho_RegionIntersection = null;
        HObject ho_RegionClosing2 = null, ho_RegionOpening3 = null, ho_RegionDilation2 = null;
        HObject ho_RegionIntersection1 = null, ho_ConnectedRegions2 = null, ho_SelectedRegionsArea = null;
        HObject ho_SortedParts = null;
        // Working copy of the input. It is replaced first by the thin remainder and, on the
        // segment path, by the union of the aligned segments, and it is disposed at every exit
        // without touching the caller's object.
        HObject ho_i_RegionLine_COPY_INP_TMP;
        ho_i_RegionLine_COPY_INP_TMP = new HObject(ho_i_RegionLine);

        // Local control variables 

        HTuple hv_RowSkeleton = new HTuple(), hv_ColumnSkeleton = new HTuple();
        HTuple hv_PhiSkeleton = new HTuple(), hv_Length1Skeleton = new HTuple();
        HTuple hv_Length2Skeleton = new HTuple(), hv_Number = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
        HTuple hv_number_remain = new HTuple(), hv_index1 = new HTuple();
        HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
        HTuple hv_RowMid = new HTuple(), hv_ColumnMid = new HTuple();
        HTuple hv_RowEnd1 = new HTuple(), hv_ColumnEnd1 = new HTuple();
        HTuple hv_RowEnd2 = new HTuple(), hv_ColumnEnd2 = new HTuple();
        HTuple hv_A = new HTuple(), hv_B = new HTuple(), hv_C = new HTuple();
        HTuple hv_PhiLx = new HTuple(), hv_X = new HTuple(), hv_Y = new HTuple();
        HTuple hv_R = new HTuple(), hv_r1 = new HTuple(), hv_Count = new HTuple();
        HTuple hv_Area1 = new HTuple(), hv_RowPart = new HTuple(), hv_ColumnPart = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_MaxAreaRegion);
        HOperatorSet.GenEmptyObj(out ho_LineMakeRectangle);
        HOperatorSet.GenEmptyObj(out ho_UnionReg);
        HOperatorSet.GenEmptyObj(out ho_connectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_Partitions);
        HOperatorSet.GenEmptyObj(out ho_ConnectedPartitions);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_circle);
        HOperatorSet.GenEmptyObj(out ho_circle1);
        HOperatorSet.GenEmptyObj(out ho_regiongroups1);
        HOperatorSet.GenEmptyObj(out ho_UnionLine);
        HOperatorSet.GenEmptyObj(out ho_FillArea);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegionsArea);
        HOperatorSet.GenEmptyObj(out ho_SortedParts);
        // Everything runs inside try, so a HalconException from any operator still reaches the
        // catch block that releases the native objects.
        try
        {
            // A closing with radius 8.5 followed by an opening with radius 9.5 keeps only areas
            // wide enough to hold a disk of radius 9.5 after small gaps are closed. Thin line
            // parts vanish at this step.
            ho_RegionClosing.Dispose();
            HOperatorSet.ClosingCircle(ho_i_RegionLine_COPY_INP_TMP, out ho_RegionClosing, 8.5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningCircle(ho_RegionClosing, out ho_RegionOpening, 9.5);
            {
                HObject ExpTmpOutVar_0;
                // The wide areas are grown by 5.5. Subtracting them below then also removes the
                // fringe where a line runs into a blob.
                HOperatorSet.DilationCircle(ho_RegionOpening, out ExpTmpOutVar_0, 5.5);
                ho_RegionOpening.Dispose();
                ho_RegionOpening = ExpTmpOutVar_0;
            }
            {
                // Pattern used throughout: the operator writes to a temporary, the old object is
                // disposed, and the temporary is swapped in. This replaces a variable without
                // leaking its previous native object.
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_i_RegionLine_COPY_INP_TMP.Dispose();
                ho_i_RegionLine_COPY_INP_TMP = ExpTmpOutVar_0;
            }

            // The thin remainder is split into components. Only those with a maximum diameter from
            // 120 to 99999 pixels are kept, which discards short fragments.
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_i_RegionLine_COPY_INP_TMP, out ho_ConnectedRegions);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter",
                "and", 120, 99999);

            // SelectShapeStd with max_area keeps the single largest long component. Its minimal
            // rotated rectangle gives the reference centre and angle.
            ho_MaxAreaRegion.Dispose();
            HOperatorSet.SelectShapeStd(ho_SelectedRegions, out ho_MaxAreaRegion, "max_area", 70);
            hv_RowSkeleton.Dispose(); hv_ColumnSkeleton.Dispose(); hv_PhiSkeleton.Dispose();
            hv_Length1Skeleton.Dispose(); hv_Length2Skeleton.Dispose();
            // The length check below handles the case where these tuples hold no value because no
            // component passed the filter.
            HOperatorSet.SmallestRectangle2(ho_MaxAreaRegion, out hv_RowSkeleton, out hv_ColumnSkeleton,
                out hv_PhiSkeleton, out hv_Length1Skeleton, out hv_Length2Skeleton);

            // A rectangle of half-length 600 and half-width 11 (about 1200 by 22 pixels), centred
            // on the largest component and at its angle, clips all long components. Only pieces
            // lying in that band along the same direction remain.
            if ((int)(new HTuple((new HTuple(hv_PhiSkeleton.TupleLength())).TupleGreater(0))) != 0)
            {
                ho_LineMakeRectangle.Dispose();
                HOperatorSet.GenRectangle2(out ho_LineMakeRectangle, hv_RowSkeleton, hv_ColumnSkeleton,
                    hv_PhiSkeleton, 600, 11);

                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_LineMakeRectangle, ho_SelectedRegions, out ExpTmpOutVar_0
                        );
                    ho_SelectedRegions.Dispose();
                    ho_SelectedRegions = ExpTmpOutVar_0;
                }
            }

            // Union followed by connection merges pieces that touch after clipping and keeps apart
            // those that do not, so hv_Number counts separate aligned segments.
            ho_UnionReg.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionReg);

            ho_connectedRegions1.Dispose();
            HOperatorSet.Connection(ho_UnionReg, out ho_connectedRegions1);

            hv_Number.Dispose();
            HOperatorSet.CountObj(ho_connectedRegions1, out hv_Number);


            // No aligned long segment is left, so the thin remainder itself is analysed in strips.
            if ((int)(new HTuple(hv_Number.TupleLess(1))) != 0)
            {
                ho_Partitions.Dispose();
                // Cells are 10 columns wide and 1000 rows tall. Connection then splits any cell
                // whose pixels form separate pieces, so each piece becomes one candidate point.
                HOperatorSet.PartitionRectangle(ho_i_RegionLine_COPY_INP_TMP, out ho_Partitions, 10,
                    1000);


                ho_ConnectedPartitions.Dispose();
                HOperatorSet.Connection(ho_Partitions, out ho_ConnectedPartitions);


                // Sorting by the row of each piece's first point fixes the index order that the
                // first, middle and last selections below rely on.
                ho_SortedRegions.Dispose();
                HOperatorSet.SortRegion(ho_ConnectedPartitions, out ho_SortedRegions, "first_point",
                    "true", "row");
                // The row and column from AreaCenter are overwritten at once. hv_Row and hv_Column
                // end up holding the rotated-rectangle centres, one per piece in sorted order,
                // together with the angle and half-lengths of each piece.
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area, out hv_Row, out hv_Column);
                hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose();
                hv_Length2.Dispose();
                HOperatorSet.SmallestRectangle2(ho_SortedRegions, out hv_Row, out hv_Column,
                    out hv_Phi, out hv_Length1, out hv_Length2);



                // The output is reset to empty. If no branch below assigns it, the method returns
                // an empty region.
                ho_o_FillRegionLine.Dispose();
                HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
                // Compares the Row tuple with 0 using TupleGreater. If the test fails, the output
                // stays empty and control goes to the shared cleanup.
                if ((int)(new HTuple(hv_Row.TupleGreater(0))) != 0)
                {
                    // Collects the sorted positions of pieces that are narrow (half-width under 4)
                    // and elongated (half-length over 4.5). If Length2 is empty, the loop body
                    // never runs and the list stays empty.
                    hv_number_remain.Dispose();
                    hv_number_remain = new HTuple();
                    for (hv_index1 = 0; (int)hv_index1 <= (int)((new HTuple(hv_Length2.TupleLength()
                        )) - 1); hv_index1 = (int)hv_index1 + 1)
                    {
                        // Example: a piece whose rectangle has half-lengths 6 and 1.5 qualifies.
                        // One with 3 and 3 fails the length test, and one with 8 and 5 fails the
                        // width test.
                        if ((int)((new HTuple(((hv_Length2.TupleSelect(hv_index1))).TupleLess(4))).TupleAnd(
                            new HTuple(((hv_Length1.TupleSelect(hv_index1))).TupleGreater(4.5)))) != 0)
                        {
                            // HDevDisposeHelper collects the temporary HTuple objects created
                            // inside its block and disposes them when the block ends.
                            using (new HDevDisposeHelper())
                            {
                                {
                                    HTuple ExpTmpOutVar_0;
                                    // TupleConcat appends the index, so hv_number_remain lists
                                    // qualifying positions in ascending order.
                                    HOperatorSet.TupleConcat(hv_number_remain, hv_index1, out ExpTmpOutVar_0);
                                    hv_number_remain.Dispose();
                                    hv_number_remain = ExpTmpOutVar_0;
                                }
                            }
                        }
                    }

                    // With three or more narrow pieces, the first, middle and last of them serve
                    // as three points on the line, and a circle is fitted through them.
                    if ((int)(new HTuple((new HTuple(hv_number_remain.TupleLength())).TupleGreater(
                        2))) != 0)
                    {
                        // Point 1 is the centre of the first kept piece. Point 2, below, is the
                        // centre of the last kept piece.
                        hv_Row1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Row1 = hv_Row.TupleSelect(hv_number_remain.TupleSelect(0));
                        }
                        hv_Column1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Column1 = hv_Column.TupleSelect(hv_number_remain.TupleSelect(0));
                        }
                        hv_Row2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Row2 = hv_Row.TupleSelect(hv_number_remain.TupleSelect((new HTuple(hv_number_remain.TupleLength()
                                )) - 1));
                        }
                        hv_Column2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Column2 = hv_Column.TupleSelect(hv_number_remain.TupleSelect((new HTuple(hv_number_remain.TupleLength()
                                )) - 1));
                        }
                        // The middle position is (n-1)/2 with integer division. For example, 5
                        // kept pieces give positions 0, 2 and 4, and 4 kept pieces give 0, 1 and
                        // 3.
                        hv_RowMid.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowMid = hv_Row.TupleSelect(hv_number_remain.TupleSelect(((new HTuple(hv_number_remain.TupleLength()
                                )) - 1) / 2));
                        }
                        hv_ColumnMid.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColumnMid = hv_Column.TupleSelect(hv_number_remain.TupleSelect(((new HTuple(hv_number_remain.TupleLength()
                                )) - 1) / 2));
                        }

                        // A centre at row X, column Y that is equally far from all three points
                        // satisfies RowEnd1*X + ColumnEnd1*Y = A and RowEnd2*X + ColumnEnd2*Y = B.
                        // These differences are the coefficients of those two equations.
                        hv_RowEnd1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowEnd1 = hv_Row1 - hv_Row2;
                        }
                        hv_ColumnEnd1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColumnEnd1 = hv_Column1 - hv_Column2;
                        }
                        hv_RowEnd2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowEnd2 = hv_Row1 - hv_RowMid;
                        }
                        hv_ColumnEnd2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColumnEnd2 = hv_Column1 - hv_ColumnMid;
                        }
                        hv_A.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // A is half the difference of the squared distances of point 1 and
                            // point 2 from the origin, the right-hand side of the first equation.
                            hv_A = ((((hv_Row1 * hv_Row1) - (hv_Row2 * hv_Row2)) + ((hv_Column1 * hv_Column1) - (hv_Column2 * hv_Column2)))) / 2.0;
                        }
                        hv_B.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // B is the same quantity for point 1 and the middle point, the
                            // right-hand side of the second equation.
                            hv_B = ((((hv_Row1 * hv_Row1) - (hv_RowMid * hv_RowMid)) + ((hv_Column1 * hv_Column1) - (hv_ColumnMid * hv_ColumnMid)))) / 2.0;
                        }
                        hv_C.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // C is the negated determinant of the system and is zero when the
                            // points are collinear. For example, (0,0), (5,5) and (10,10) give
                            // ColumnEnd1*RowEnd2 = (-10)(-5) = 50 and RowEnd1*ColumnEnd2 = 50, so
                            // C = 0.
                            hv_C = (hv_ColumnEnd1 * hv_RowEnd2) - (hv_RowEnd1 * hv_ColumnEnd2);
                        }


                        // Collinear or nearly collinear points, where no usable circle exists. A
                        // straight rectangle is drawn instead, and the method returns early.
                        if ((int)(new HTuple((hv_C.TupleFabs()).TupleLess(0.00001))) != 0)
                        {
                            hv_PhiLx.Dispose();
                            hv_PhiLx = -1;
                            hv_X.Dispose();
                            hv_X = 0;
                            hv_Y.Dispose();
                            hv_Y = 0;
                            hv_R.Dispose();
                            // AngleLx gives the angle in radians of the line from point 1 to the
                            // middle point, which GenRectangle2 takes as the orientation.
                            HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_RowMid, hv_ColumnMid, out hv_R);

                            ho_o_FillRegionLine.Dispose();
                            // The rectangle is centred on point 1, with half-length 1000 and
                            // half-width 1.5, so it runs well past both ends of a typical line.
                            HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1, hv_Column1,
                                hv_R, 1000, 1.5);

                            // This early return has to release every local itself because it skips
                            // the shared cleanup at the end of the try block. ho_o_FillRegionLine
                            // is not released because the caller receives it.
                            if (ho_i_RegionLine_COPY_INP_TMP != null)
                                ho_i_RegionLine_COPY_INP_TMP.Dispose();
                            if (ho_RegionClosing != null)
                                ho_RegionClosing.Dispose();
                            if (ho_RegionOpening != null)
                                ho_RegionOpening.Dispose();
                            if (ho_ConnectedRegions != null)
                                ho_ConnectedRegions.Dispose();
                            if (ho_SelectedRegions != null)
                                ho_SelectedRegions.Dispose();
                            if (ho_MaxAreaRegion != null)
                                ho_MaxAreaRegion.Dispose();
                            if (ho_LineMakeRectangle != null)
                                ho_LineMakeRectangle.Dispose();
                            if (ho_UnionReg != null)
                                ho_UnionReg.Dispose();
                            if (ho_connectedRegions1 != null)
                                ho_connectedRegions1.Dispose();
                            if (ho_Partitions != null)
                                ho_Partitions.Dispose();
                            if (ho_ConnectedPartitions != null)
                                ho_ConnectedPartitions.Dispose();
                            if (ho_SortedRegions != null)
                                ho_SortedRegions.Dispose();
                            if (ho_circle != null)
                                ho_circle.Dispose();
                            if (ho_circle1 != null)
                                ho_circle1.Dispose();
                            if (ho_regiongroups1 != null)
                                ho_regiongroups1.Dispose();
                            if (ho_UnionLine != null)
                                ho_UnionLine.Dispose();
                            if (ho_FillArea != null)
                                ho_FillArea.Dispose();
                            if (ho_RegionErosion1 != null)
                                ho_RegionErosion1.Dispose();
                            if (ho_RegionDifference != null)
                                ho_RegionDifference.Dispose();
                            if (ho_RegionDilation1 != null)
                                ho_RegionDilation1.Dispose();
                            if (ho_RegionOpening1 != null)
                                ho_RegionOpening1.Dispose();
                            if (ho_RegionOpening2 != null)
                                ho_RegionOpening2.Dispose();
                            if (ho_RegionIntersection != null)
                                ho_RegionIntersection.Dispose();
                            if (ho_RegionClosing2 != null)
                                ho_RegionClosing2.Dispose();
                            if (ho_RegionOpening3 != null)
                                ho_RegionOpening3.Dispose();
                            if (ho_RegionDilation2 != null)
                                ho_RegionDilation2.Dispose();
                            if (ho_RegionIntersection1 != null)
                                ho_RegionIntersection1.Dispose();
                            if (ho_ConnectedRegions2 != null)
                                ho_ConnectedRegions2.Dispose();
                            if (ho_SelectedRegionsArea != null)
                                ho_SelectedRegionsArea.Dispose();
                            if (ho_SortedParts != null)
                                ho_SortedParts.Dispose();

                            // Control tuples wrap native memory as well and are released the same
                            // way before returning.
                            hv_RowSkeleton.Dispose();
                            hv_ColumnSkeleton.Dispose();
                            hv_PhiSkeleton.Dispose();
                            hv_Length1Skeleton.Dispose();
                            hv_Length2Skeleton.Dispose();
                            hv_Number.Dispose();
                            hv_Area.Dispose();
                            hv_Row.Dispose();
                            hv_Column.Dispose();
                            hv_Phi.Dispose();
                            hv_Length1.Dispose();
                            hv_Length2.Dispose();
                            hv_number_remain.Dispose();
                            hv_index1.Dispose();
                            hv_Row1.Dispose();
                            hv_Column1.Dispose();
                            hv_Row2.Dispose();
                            hv_Column2.Dispose();
                            hv_RowMid.Dispose();
                            hv_ColumnMid.Dispose();
                            hv_RowEnd1.Dispose();
                            hv_ColumnEnd1.Dispose();
                            hv_RowEnd2.Dispose();
                            hv_ColumnEnd2.Dispose();
                            hv_A.Dispose();
                            hv_B.Dispose();
                            hv_C.Dispose();
                            hv_PhiLx.Dispose();
                            hv_X.Dispose();
                            hv_Y.Dispose();
                            hv_R.Dispose();
                            hv_r1.Dispose();
                            hv_Count.Dispose();
                            hv_Area1.Dispose();
                            hv_RowPart.Dispose();
                            hv_ColumnPart.Dispose();

                            return;
                        }


                        // Cramer's rule on the two equations. Example with points (0,0) first,
                        // (10,10) middle and (0,20) last: A=-200, B=-100, C=200. Then
                        // X=-((-10)(-200)-(-20)(-100))/200=0, Y=-((0)(-100)-(-10)(-200))/200=10,
                        // and r1=10, so the centre (0,10) is 10 pixels from all three points.
                        hv_X.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_X = -(((hv_ColumnEnd2 * hv_A) - (hv_ColumnEnd1 * hv_B))) / hv_C;
                        }
                        hv_Y.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Y = -(((hv_RowEnd1 * hv_B) - (hv_RowEnd2 * hv_A))) / hv_C;
                        }
                        hv_r1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // r1 is the distance from point 1 to the centre, with X compared
                            // against rows and Y against columns.
                            hv_r1 = ((((hv_Row1 - hv_X) * (hv_Row1 - hv_X)) + ((hv_Column1 - hv_Y) * (hv_Column1 - hv_Y)))).TupleSqrt();
                        }
                        // A radius above 10000 means the curve is almost straight, so the same
                        // line rectangle as in the collinear case is drawn. No early return is
                        // needed here; cleanup happens at the end.
                        if ((int)(new HTuple(hv_r1.TupleGreater(10000))) != 0)
                        {
                            hv_R.Dispose();
                            HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_RowMid, hv_ColumnMid, out hv_R);

                            ho_o_FillRegionLine.Dispose();
                            HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1, hv_Column1,
                                hv_R, 1000, 1.5);
                        }
                        else
                        {
                            using (new HDevDisposeHelper())
                            {

                                // Circles of radius r1+1.5 and r1-1.5 around the same centre.
                                // Their difference below is a ring about 3 pixels wide along the
                                // fitted circle.
                                ho_circle.Dispose();
                                HOperatorSet.GenCircle(out ho_circle, hv_X, hv_Y, hv_r1 + 1.5);
                            }
                            using (new HDevDisposeHelper())
                            {

                                ho_circle1.Dispose();
                                HOperatorSet.GenCircle(out ho_circle1, hv_X, hv_Y, hv_r1 - 1.5);
                            }
                            ho_regiongroups1.Dispose();
                            HOperatorSet.Difference(ho_circle, ho_circle1, out ho_regiongroups1);
                            ho_UnionLine.Dispose();
                            // The thin remainder is merged into one region and grown by a disk of
                            // radius hv_i_MaxFillLength. The intersection below therefore keeps
                            // only the parts of the ring within that distance of existing line
                            // pixels.
                            HOperatorSet.Union1(ho_i_RegionLine_COPY_INP_TMP, out ho_UnionLine);


                            ho_FillArea.Dispose();
                            HOperatorSet.DilationCircle(ho_UnionLine, out ho_FillArea, hv_i_MaxFillLength);


                            ho_o_FillRegionLine.Dispose();
                            HOperatorSet.Intersection(ho_FillArea, ho_regiongroups1, out ho_o_FillRegionLine
                                );
                        }



                    }
                    else
                    {
                        {
                            // Two or fewer narrow pieces: only their angle, centre and
                            // half-lengths are kept. If none qualified, all five tuples become
                            // empty and the output stays empty.
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleSelect(hv_Phi, hv_number_remain, out ExpTmpOutVar_0);
                            hv_Phi.Dispose();
                            hv_Phi = ExpTmpOutVar_0;
                        }
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleSelect(hv_Row, hv_number_remain, out ExpTmpOutVar_0);
                            hv_Row.Dispose();
                            hv_Row = ExpTmpOutVar_0;
                        }
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleSelect(hv_Column, hv_number_remain, out ExpTmpOutVar_0);
                            hv_Column.Dispose();
                            hv_Column = ExpTmpOutVar_0;
                        }
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleSelect(hv_Length1, hv_number_remain, out ExpTmpOutVar_0);
                            hv_Length1.Dispose();
                            hv_Length1 = ExpTmpOutVar_0;
                        }
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleSelect(hv_Length2, hv_number_remain, out ExpTmpOutVar_0);
                            hv_Length2.Dispose();
                            hv_Length2 = ExpTmpOutVar_0;
                        }


                        // Runs only when at least one narrow piece was kept.
                        if ((int)(new HTuple((new HTuple(hv_Length2.TupleLength())).TupleGreater(
                            0))) != 0)
                        {
                            // SmallestRectangle2 reports angles between -pi/2 and pi/2. Adding 180
                            // degrees to a negative angle moves it into 0 to pi, so a single piece
                            // at -60 degrees becomes 120 degrees, and near-vertical lines fall
                            // around 90 degrees.
                            if ((int)(new HTuple(hv_Phi.TupleLess(0))) != 0)
                            {
                                using (new HDevDisposeHelper())
                                {
                                    {
                                        HTuple ExpTmpOutVar_0;
                                        HOperatorSet.TupleAdd(hv_Phi, new HTuple(180).TupleRad(), out ExpTmpOutVar_0
                                            );
                                        hv_Phi.Dispose();
                                        hv_Phi = ExpTmpOutVar_0;
                                    }
                                }
                            }




                            // Angles above 100 degrees are far enough from vertical. A line
                            // rectangle is drawn through the mean centre and mean angle of the
                            // kept pieces, with half-length 1000 and half-width 1.
                            if ((int)(new HTuple(((hv_Phi - (new HTuple(100).TupleRad()))).TupleGreater(
                                0))) != 0)
                            {
                                using (new HDevDisposeHelper())
                                {

                                    ho_o_FillRegionLine.Dispose();
                                    // With two kept pieces, centre and angle are averaged. For
                                    // example, centres at rows 100 and 140 give a rectangle
                                    // centred on row 120.
                                    HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row.TupleMean()
                                        , hv_Column.TupleMean(), hv_Phi.TupleMean(), 1000,
                                        1);
                                }
                            }
                            else if ((int)(new HTuple(((hv_Phi - (new HTuple(80).TupleRad()))).TupleLess(
                                0))) != 0)
                            {
                                // Angles below 80 degrees get the same straight line.
                                using (new HDevDisposeHelper())
                                {

                                    ho_o_FillRegionLine.Dispose();
                                    HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row.TupleMean()
                                        , hv_Column.TupleMean(), hv_Phi.TupleMean(), 1000,
                                        1);
                                }
                            }
                            else
                            {
                                // Near-vertical angles take a border-based route. Subtracting a
                                // 3-wide, 1-high erosion leaves the pixels at the left or right
                                // end of each row run; a 1-wide, 3-high dilation joins them
                                // vertically, and a 2-wide, 1-high opening keeps only places at
                                // least 2 pixels wide.
                                ho_RegionErosion1.Dispose();
                                HOperatorSet.ErosionRectangle1(ho_i_RegionLine_COPY_INP_TMP, out ho_RegionErosion1, 3,
                                    1);
                                ho_RegionDifference.Dispose();
                                HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_RegionErosion1, out ho_RegionDifference
                                    );
                                ho_RegionDilation1.Dispose();
                                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation1,
                                    1, 3);


                                ho_RegionOpening1.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionDilation1, out ho_RegionOpening1,
                                    2, 1);


                                // The same steps at right angles: borders from a 1-wide, 3-high
                                // erosion, thickened horizontally by 3, then opened with a 1-wide,
                                // 2-high rectangle. The erosion, difference and dilation variables
                                // are reused, and each is disposed before it is overwritten.
                                ho_RegionErosion1.Dispose();
                                HOperatorSet.ErosionRectangle1(ho_i_RegionLine_COPY_INP_TMP, out ho_RegionErosion1, 1,
                                    3);
                                ho_RegionDifference.Dispose();
                                HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_RegionErosion1, out ho_RegionDifference
                                    );
                                ho_RegionDilation1.Dispose();
                                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation1,
                                    3, 1);


                                ho_RegionOpening2.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionDilation1, out ho_RegionOpening2,
                                    1, 2);


                                // The intersection keeps only pixels that are border pixels in
                                // both directions.
                                ho_RegionIntersection.Dispose();
                                HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionOpening2, out ho_RegionIntersection
                                    );


                                // A 31-wide, 1-high closing bridges horizontal gaps shorter than
                                // 31 pixels between those pixels.
                                ho_RegionClosing2.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_RegionIntersection, out ho_RegionClosing2,
                                    31, 1);


                                // A 7-wide, 1-high opening then drops runs narrower than 7
                                // columns.
                                ho_RegionOpening3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_RegionOpening3,
                                    7, 1);


                                // The remaining runs, grown by 31 by 31, act as a mask on the
                                // border intersection, so only border pixels near them stay.
                                ho_RegionDilation2.Dispose();
                                HOperatorSet.DilationRectangle1(ho_RegionOpening3, out ho_RegionDilation2,
                                    31, 31);


                                ho_RegionIntersection1.Dispose();
                                HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionIntersection, out ho_RegionIntersection1
                                    );


                                // Of the masked pixels, the largest connected piece is chosen, and
                                // its rotated rectangle gives the centre and angle.
                                ho_ConnectedRegions2.Dispose();
                                HOperatorSet.Connection(ho_RegionIntersection1, out ho_ConnectedRegions2
                                    );


                                ho_SelectedRegionsArea.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions2, out ho_SelectedRegionsArea,
                                    "max_area", 70);
                                hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose();
                                hv_Length1.Dispose(); hv_Length2.Dispose();
                                HOperatorSet.SmallestRectangle2(ho_SelectedRegionsArea, out hv_Row,
                                    out hv_Column, out hv_Phi, out hv_Length1,
                                    out hv_Length2);


                                using (new HDevDisposeHelper())
                                {

                                    ho_o_FillRegionLine.Dispose();
                                    // The line drawn here has half-width 0.5, thinner than the
                                    // other straight-line cases.
                                    HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row.TupleMean()
                                        , hv_Column.TupleMean(), hv_Phi.TupleMean(), 1000,
                                        0.5);
                                }
                            }



                        }


                    }

                }




            }
            else
            {
                // Aligned segments exist. The working region becomes their union, replacing the
                // thin remainder, and is cut into cells 20 columns wide and 1000 rows tall.
                ho_i_RegionLine_COPY_INP_TMP.Dispose();
                HOperatorSet.Union1(ho_connectedRegions1, out ho_i_RegionLine_COPY_INP_TMP);

                ho_Partitions.Dispose();
                HOperatorSet.PartitionRectangle(ho_i_RegionLine_COPY_INP_TMP, out ho_Partitions, 20,
                    1000);

                {
                    // Cells with fewer than 4 pixels are dropped, so tiny slivers do not count as
                    // points.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShape(ho_Partitions, out ExpTmpOutVar_0, "area", "and",
                        4, 99999);
                    ho_Partitions.Dispose();
                    ho_Partitions = ExpTmpOutVar_0;
                }

                // hv_Count is the number of remaining cells. It fixes the last and middle indices
                // used below, which index the sorted area centres.
                hv_Count.Dispose();
                HOperatorSet.CountObj(ho_Partitions, out hv_Count);
                ho_SortedParts.Dispose();
                HOperatorSet.SortRegion(ho_Partitions, out ho_SortedParts, "first_point",
                    "true", "row");
                hv_Area1.Dispose(); hv_RowPart.Dispose(); hv_ColumnPart.Dispose();
                HOperatorSet.AreaCenter(ho_SortedParts, out hv_Area1, out hv_RowPart, out hv_ColumnPart);

                // Fewer than 3 cells cannot define a circle. The output is then the union of the
                // aligned segments, and the method returns after releasing all locals.
                if ((int)(new HTuple((new HTuple(hv_Area1.TupleLength())).TupleLess(3))) != 0)
                {
                    hv_r1.Dispose();
                    hv_r1 = -1;
                    hv_X.Dispose();
                    hv_X = 0;
                    hv_Y.Dispose();
                    hv_Y = 0;
                    ho_o_FillRegionLine.Dispose();
                    HOperatorSet.Union1(ho_i_RegionLine_COPY_INP_TMP, out ho_o_FillRegionLine);

                    // Released here because this return skips the shared cleanup.
                    // ho_o_FillRegionLine is left for the caller.
                    if (ho_i_RegionLine_COPY_INP_TMP != null)
                        ho_i_RegionLine_COPY_INP_TMP.Dispose();
                    if (ho_RegionClosing != null)
                        ho_RegionClosing.Dispose();
                    if (ho_RegionOpening != null)
                        ho_RegionOpening.Dispose();
                    if (ho_ConnectedRegions != null)
                        ho_ConnectedRegions.Dispose();
                    if (ho_SelectedRegions != null)
                        ho_SelectedRegions.Dispose();
                    if (ho_MaxAreaRegion != null)
                        ho_MaxAreaRegion.Dispose();
                    if (ho_LineMakeRectangle != null)
                        ho_LineMakeRectangle.Dispose();
                    if (ho_UnionReg != null)
                        ho_UnionReg.Dispose();
                    if (ho_connectedRegions1 != null)
                        ho_connectedRegions1.Dispose();
                    if (ho_Partitions != null)
                        ho_Partitions.Dispose();
                    if (ho_ConnectedPartitions != null)
                        ho_ConnectedPartitions.Dispose();
                    if (ho_SortedRegions != null)
                        ho_SortedRegions.Dispose();
                    if (ho_circle != null)
                        ho_circle.Dispose();
                    if (ho_circle1 != null)
                        ho_circle1.Dispose();
                    if (ho_regiongroups1 != null)
                        ho_regiongroups1.Dispose();
                    if (ho_UnionLine != null)
                        ho_UnionLine.Dispose();
                    if (ho_FillArea != null)
                        ho_FillArea.Dispose();
                    if (ho_RegionErosion1 != null)
                        ho_RegionErosion1.Dispose();
                    if (ho_RegionDifference != null)
                        ho_RegionDifference.Dispose();
                    if (ho_RegionDilation1 != null)
                        ho_RegionDilation1.Dispose();
                    if (ho_RegionOpening1 != null)
                        ho_RegionOpening1.Dispose();
                    if (ho_RegionOpening2 != null)
                        ho_RegionOpening2.Dispose();
                    if (ho_RegionIntersection != null)
                        ho_RegionIntersection.Dispose();
                    if (ho_RegionClosing2 != null)
                        ho_RegionClosing2.Dispose();
                    if (ho_RegionOpening3 != null)
                        ho_RegionOpening3.Dispose();
                    if (ho_RegionDilation2 != null)
                        ho_RegionDilation2.Dispose();
                    if (ho_RegionIntersection1 != null)
                        ho_RegionIntersection1.Dispose();
                    if (ho_ConnectedRegions2 != null)
                        ho_ConnectedRegions2.Dispose();
                    if (ho_SelectedRegionsArea != null)
                        ho_SelectedRegionsArea.Dispose();
                    if (ho_SortedParts != null)
                        ho_SortedParts.Dispose();

                    // The control tuples are released before this early return as well.
                    hv_RowSkeleton.Dispose();
                    hv_ColumnSkeleton.Dispose();
                    hv_PhiSkeleton.Dispose();
                    hv_Length1Skeleton.Dispose();
                    hv_Length2Skeleton.Dispose();
                    hv_Number.Dispose();
                    hv_Area.Dispose();
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_Phi.Dispose();
                    hv_Length1.Dispose();
                    hv_Length2.Dispose();
                    hv_number_remain.Dispose();
                    hv_index1.Dispose();
                    hv_Row1.Dispose();
                    hv_Column1.Dispose();
                    hv_Row2.Dispose();
                    hv_Column2.Dispose();
                    hv_RowMid.Dispose();
                    hv_ColumnMid.Dispose();
                    hv_RowEnd1.Dispose();
                    hv_ColumnEnd1.Dispose();
                    hv_RowEnd2.Dispose();
                    hv_ColumnEnd2.Dispose();
                    hv_A.Dispose();
                    hv_B.Dispose();
                    hv_C.Dispose();
                    hv_PhiLx.Dispose();
                    hv_X.Dispose();
                    hv_Y.Dispose();
                    hv_R.Dispose();
                    hv_r1.Dispose();
                    hv_Count.Dispose();
                    hv_Area1.Dispose();
                    hv_RowPart.Dispose();
                    hv_ColumnPart.Dispose();

                    return;
                }


                // Point 1 is the first cell's area centre, point 2 that of cell Count-1, and the
                // middle point that of cell (Count-1)/2. For example, 7 cells give indices 0, 3
                // and 6. Unlike the no-segment path, these are area centres, not rotated-rectangle
                // centres.
                hv_Row1.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Row1 = hv_RowPart.TupleSelect(0);
                }
                hv_Column1.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Column1 = hv_ColumnPart.TupleSelect(0);
                }
                hv_Row2.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Row2 = hv_RowPart.TupleSelect(hv_Count - 1);
                }
                hv_Column2.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Column2 = hv_ColumnPart.TupleSelect(hv_Count - 1);
                }
                hv_RowMid.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_RowMid = hv_RowPart.TupleSelect((hv_Count - 1) / 2);
                }
                hv_ColumnMid.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_ColumnMid = hv_ColumnPart.TupleSelect((hv_Count - 1) / 2);
                }
                hv_RowEnd1.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_RowEnd1 = hv_Row1 - hv_Row2;
                }
                hv_ColumnEnd1.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_ColumnEnd1 = hv_Column1 - hv_Column2;
                }
                hv_RowEnd2.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_RowEnd2 = hv_Row1 - hv_RowMid;
                }
                hv_ColumnEnd2.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_ColumnEnd2 = hv_Column1 - hv_ColumnMid;
                }
                // A, B and C mean the same as on the no-segment path: the two right-hand sides and
                // the negated determinant of the centre equations.
                hv_A.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_A = ((((hv_Row1 * hv_Row1) - (hv_Row2 * hv_Row2)) + ((hv_Column1 * hv_Column1) - (hv_Column2 * hv_Column2)))) / 2.0;
                }
                hv_B.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_B = ((((hv_Row1 * hv_Row1) - (hv_RowMid * hv_RowMid)) + ((hv_Column1 * hv_Column1) - (hv_ColumnMid * hv_ColumnMid)))) / 2.0;
                }
                hv_C.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_C = (hv_ColumnEnd1 * hv_RowEnd2) - (hv_RowEnd1 * hv_ColumnEnd2);
                }

                // Collinear cell centres: a straight rectangle from point 1 toward the middle
                // point, with half-length 1000 and half-width 1.5, followed by an early return.
                if ((int)(new HTuple((hv_C.TupleFabs()).TupleLess(0.00001))) != 0)
                {
                    hv_PhiLx.Dispose();
                    hv_PhiLx = -1;
                    hv_X.Dispose();
                    hv_X = 0;
                    hv_Y.Dispose();
                    hv_Y = 0;
                    hv_R.Dispose();
                    HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_RowMid, hv_ColumnMid, out hv_R);
                    ho_o_FillRegionLine.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1, hv_Column1,
                        hv_R, 1000, 1.5);

                    // This return also bypasses the shared cleanup, so every local except the
                    // output is released here.
                    if (ho_i_RegionLine_COPY_INP_TMP != null)
                        ho_i_RegionLine_COPY_INP_TMP.Dispose();
                    if (ho_RegionClosing != null)
                        ho_RegionClosing.Dispose();
                    if (ho_RegionOpening != null)
                        ho_RegionOpening.Dispose();
                    if (ho_ConnectedRegions != null)
                        ho_ConnectedRegions.Dispose();
                    if (ho_SelectedRegions != null)
                        ho_SelectedRegions.Dispose();
                    if (ho_MaxAreaRegion != null)
                        ho_MaxAreaRegion.Dispose();
                    if (ho_LineMakeRectangle != null)
                        ho_LineMakeRectangle.Dispose();
                    if (ho_UnionReg != null)
                        ho_UnionReg.Dispose();
                    if (ho_connectedRegions1 != null)
                        ho_connectedRegions1.Dispose();
                    if (ho_Partitions != null)
                        ho_Partitions.Dispose();
                    if (ho_ConnectedPartitions != null)
                        ho_ConnectedPartitions.Dispose();
                    if (ho_SortedRegions != null)
                        ho_SortedRegions.Dispose();
                    if (ho_circle != null)
                        ho_circle.Dispose();
                    if (ho_circle1 != null)
                        ho_circle1.Dispose();
                    if (ho_regiongroups1 != null)
                        ho_regiongroups1.Dispose();
                    if (ho_UnionLine != null)
                        ho_UnionLine.Dispose();
                    if (ho_FillArea != null)
                        ho_FillArea.Dispose();
                    if (ho_RegionErosion1 != null)
                        ho_RegionErosion1.Dispose();
                    if (ho_RegionDifference != null)
                        ho_RegionDifference.Dispose();
                    if (ho_RegionDilation1 != null)
                        ho_RegionDilation1.Dispose();
                    if (ho_RegionOpening1 != null)
                        ho_RegionOpening1.Dispose();
                    if (ho_RegionOpening2 != null)
                        ho_RegionOpening2.Dispose();
                    if (ho_RegionIntersection != null)
                        ho_RegionIntersection.Dispose();
                    if (ho_RegionClosing2 != null)
                        ho_RegionClosing2.Dispose();
                    if (ho_RegionOpening3 != null)
                        ho_RegionOpening3.Dispose();
                    if (ho_RegionDilation2 != null)
                        ho_RegionDilation2.Dispose();
                    if (ho_RegionIntersection1 != null)
                        ho_RegionIntersection1.Dispose();
                    if (ho_ConnectedRegions2 != null)
                        ho_ConnectedRegions2.Dispose();
                    if (ho_SelectedRegionsArea != null)
                        ho_SelectedRegionsArea.Dispose();
                    if (ho_SortedParts != null)
                        ho_SortedParts.Dispose();

                    // The control tuples are released the same way before this return.
                    hv_RowSkeleton.Dispose();
                    hv_ColumnSkeleton.Dispose();
                    hv_PhiSkeleton.Dispose();
                    hv_Length1Skeleton.Dispose();
                    hv_Length2Skeleton.Dispose();
                    hv_Number.Dispose();
                    hv_Area.Dispose();
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_Phi.Dispose();
                    hv_Length1.Dispose();
                    hv_Length2.Dispose();
                    hv_number_remain.Dispose();
                    hv_index1.Dispose();
                    hv_Row1.Dispose();
                    hv_Column1.Dispose();
                    hv_Row2.Dispose();
                    hv_Column2.Dispose();
                    hv_RowMid.Dispose();
                    hv_ColumnMid.Dispose();
                    hv_RowEnd1.Dispose();
                    hv_ColumnEnd1.Dispose();
                    hv_RowEnd2.Dispose();
                    hv_ColumnEnd2.Dispose();
                    hv_A.Dispose();
                    hv_B.Dispose();
                    hv_C.Dispose();
                    hv_PhiLx.Dispose();
                    hv_X.Dispose();
                    hv_Y.Dispose();
                    hv_R.Dispose();
                    hv_r1.Dispose();
                    hv_Count.Dispose();
                    hv_Area1.Dispose();
                    hv_RowPart.Dispose();
                    hv_ColumnPart.Dispose();

                    return;
                }


                // Centre and radius come from the same formulas as on the no-segment path.
                hv_X.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_X = -(((hv_ColumnEnd2 * hv_A) - (hv_ColumnEnd1 * hv_B))) / hv_C;
                }
                hv_Y.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Y = -(((hv_RowEnd1 * hv_B) - (hv_RowEnd2 * hv_A))) / hv_C;
                }
                hv_r1.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_r1 = ((((hv_Row1 - hv_X) * (hv_Row1 - hv_X)) + ((hv_Column1 - hv_Y) * (hv_Column1 - hv_Y)))).TupleSqrt();
                }
                // On this path the radius limit for switching to a straight line is 9000, not
                // 10000.
                if ((int)(new HTuple(hv_r1.TupleGreater(9000))) != 0)
                {
                    hv_R.Dispose();
                    HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_RowMid, hv_ColumnMid, out hv_R);
                    ho_o_FillRegionLine.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1, hv_Column1,
                        hv_R, 1000, 1.5);
                }
                else
                {
                    // Ring of width about 3 pixels around the fitted circle, built as before.
                    using (new HDevDisposeHelper())
                    {

                        ho_circle.Dispose();
                        HOperatorSet.GenCircle(out ho_circle, hv_X, hv_Y, hv_r1 + 1.5);
                    }

                    using (new HDevDisposeHelper())
                    {

                        ho_circle1.Dispose();
                        HOperatorSet.GenCircle(out ho_circle1, hv_X, hv_Y, hv_r1 - 1.5);
                    }
                    ho_regiongroups1.Dispose();
                    HOperatorSet.Difference(ho_circle, ho_circle1, out ho_regiongroups1);

                    // Instead of dilating the line, the ring is clipped to an axis-parallel
                    // rectangle around all cell centres, widened by hv_i_MaxFillLength on every
                    // side. For example, centre rows 100 to 400, columns 50 to 60 and a length of
                    // 20 give rows 80 to 420 and columns 30 to 80.
                    using (new HDevDisposeHelper())
                    {

                        ho_FillArea.Dispose();
                        HOperatorSet.GenRectangle1(out ho_FillArea, hv_RowPart.TupleMin() - hv_i_MaxFillLength,
                            hv_ColumnPart.TupleMin() - hv_i_MaxFillLength, hv_RowPart.TupleMax() + hv_i_MaxFillLength,
                            hv_ColumnPart.TupleMax() + hv_i_MaxFillLength);
                    }

                    // The result is the part of the ring inside that rectangle.
                    ho_o_FillRegionLine.Dispose();
                    HOperatorSet.Intersection(ho_FillArea, ho_regiongroups1, out ho_o_FillRegionLine
                        );
                }


            }
            // Shared cleanup for every path that did not return early: arcs, straight lines from
            // the radius limit, the one-or-two-piece branch, and cases where the output stayed
            // empty.
            if (ho_i_RegionLine_COPY_INP_TMP != null)
                ho_i_RegionLine_COPY_INP_TMP.Dispose();
            if (ho_RegionClosing != null)
                ho_RegionClosing.Dispose();
            if (ho_RegionOpening != null)
                ho_RegionOpening.Dispose();
            if (ho_ConnectedRegions != null)
                ho_ConnectedRegions.Dispose();
            if (ho_SelectedRegions != null)
                ho_SelectedRegions.Dispose();
            if (ho_MaxAreaRegion != null)
                ho_MaxAreaRegion.Dispose();
            if (ho_LineMakeRectangle != null)
                ho_LineMakeRectangle.Dispose();
            if (ho_UnionReg != null)
                ho_UnionReg.Dispose();
            if (ho_connectedRegions1 != null)
                ho_connectedRegions1.Dispose();
            if (ho_Partitions != null)
                ho_Partitions.Dispose();
            if (ho_ConnectedPartitions != null)
                ho_ConnectedPartitions.Dispose();
            if (ho_SortedRegions != null)
                ho_SortedRegions.Dispose();
            if (ho_circle != null)
                ho_circle.Dispose();
            if (ho_circle1 != null)
                ho_circle1.Dispose();
            if (ho_regiongroups1 != null)
                ho_regiongroups1.Dispose();
            if (ho_UnionLine != null)
                ho_UnionLine.Dispose();
            if (ho_FillArea != null)
                ho_FillArea.Dispose();
            if (ho_RegionErosion1 != null)
                ho_RegionErosion1.Dispose();
            if (ho_RegionDifference != null)
                ho_RegionDifference.Dispose();
            if (ho_RegionDilation1 != null)
                ho_RegionDilation1.Dispose();
            if (ho_RegionOpening1 != null)
                ho_RegionOpening1.Dispose();
            if (ho_RegionOpening2 != null)
                ho_RegionOpening2.Dispose();
            if (ho_RegionIntersection != null)
                ho_RegionIntersection.Dispose();
            if (ho_RegionClosing2 != null)
                ho_RegionClosing2.Dispose();
            if (ho_RegionOpening3 != null)
                ho_RegionOpening3.Dispose();
            if (ho_RegionDilation2 != null)
                ho_RegionDilation2.Dispose();
            if (ho_RegionIntersection1 != null)
                ho_RegionIntersection1.Dispose();
            if (ho_ConnectedRegions2 != null)
                ho_ConnectedRegions2.Dispose();
            if (ho_SelectedRegionsArea != null)
                ho_SelectedRegionsArea.Dispose();
            if (ho_SortedParts != null)
                ho_SortedParts.Dispose();

            // The control tuples are released after the iconic objects.
            hv_RowSkeleton.Dispose();
            hv_ColumnSkeleton.Dispose();
            hv_PhiSkeleton.Dispose();
            hv_Length1Skeleton.Dispose();
            hv_Length2Skeleton.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_number_remain.Dispose();
            hv_index1.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_RowMid.Dispose();
            hv_ColumnMid.Dispose();
            hv_RowEnd1.Dispose();
            hv_ColumnEnd1.Dispose();
            hv_RowEnd2.Dispose();
            hv_ColumnEnd2.Dispose();
            hv_A.Dispose();
            hv_B.Dispose();
            hv_C.Dispose();
            hv_PhiLx.Dispose();
            hv_X.Dispose();
            hv_Y.Dispose();
            hv_R.Dispose();
            hv_r1.Dispose();
            hv_Count.Dispose();
            hv_Area1.Dispose();
            hv_RowPart.Dispose();
            hv_ColumnPart.Dispose();

            // Normal exit. The output region belongs to the caller from here on.
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On any HALCON error, every local iconic object and tuple is released before the
            // exception is rethrown to the caller.
            ho_i_RegionLine_COPY_INP_TMP.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_MaxAreaRegion.Dispose();
            ho_LineMakeRectangle.Dispose();
            ho_UnionReg.Dispose();
            ho_connectedRegions1.Dispose();
            ho_Partitions.Dispose();
            ho_ConnectedPartitions.Dispose();
            ho_SortedRegions.Dispose();
            ho_circle.Dispose();
            ho_circle1.Dispose();
            ho_regiongroups1.Dispose();
            ho_UnionLine.Dispose();
            ho_FillArea.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_SelectedRegionsArea.Dispose();
            ho_SortedParts.Dispose();

            hv_RowSkeleton.Dispose();
            hv_ColumnSkeleton.Dispose();
            hv_PhiSkeleton.Dispose();
            hv_Length1Skeleton.Dispose();
            hv_Length2Skeleton.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_number_remain.Dispose();
            hv_index1.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_RowMid.Dispose();
            hv_ColumnMid.Dispose();
            hv_RowEnd1.Dispose();
            hv_ColumnEnd1.Dispose();
            hv_RowEnd2.Dispose();
            hv_ColumnEnd2.Dispose();
            hv_A.Dispose();
            hv_B.Dispose();
            hv_C.Dispose();
            hv_PhiLx.Dispose();
            hv_X.Dispose();
            hv_Y.Dispose();
            hv_R.Dispose();
            hv_r1.Dispose();
            hv_Count.Dispose();
            hv_Area1.Dispose();
            hv_RowPart.Dispose();
            hv_ColumnPart.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
