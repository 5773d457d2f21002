/*
 * Derives geometry from binary cell regions with HALCON operators. concat_region appends a region
 * tuple to a detection object tuple, and substitutes a small fixed rectangle when the region has
 * no pixels. CR_CellRegionLines counts the cell's pixels along two probe lines and uses the larger
 * count to set the limits for four CellEdgeLine searches. Those searches run in the directions
 * (0,1), (0,-1), (-1,0) and (1,0), and the lines they return are intersected pairwise into four
 * corner points. CR_CellRegionLines_COPY_1 repeats those steps and also subtracts each returned
 * line object from the cell region, returning what remains. Every method disposes its locals on
 * both the normal path and the exception path, and rethrows HALCON errors.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// Appends objects to ho_o_HDetectObj and returns the result in ho_o_HDetectObjOut. If the
    /// union of ho_RegionHuahen has any pixels, every object of ho_RegionHuahen is appended.
    /// Otherwise one placeholder rectangle is appended, so the output always has at least one more
    /// object than the input.
    /// </summary>
    public void concat_region(HObject ho_RegionHuahen, HObject ho_o_HDetectObj,
        out HObject ho_o_HDetectObjOut)
    {


        // Local iconic variables 

        HObject ho_Rectangle = null, ho_RegionTemp = null;

        // Local control variables 

        HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_HDetectObjOut);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionTemp);
        try
        {
            ho_o_HDetectObjOut.Dispose();
            // The output starts from the objects of ho_o_HDetectObj, and whatever is appended
            // below follows them in order.
            ho_o_HDetectObjOut = new HObject(ho_o_HDetectObj);

            ho_RegionTemp.Dispose();
            // Union1 merges all objects of ho_RegionHuahen into one region, so AreaCenter returns
            // a single area for the branch test. The union is used only for that test and is
            // disposed at the end.
            HOperatorSet.Union1(ho_RegionHuahen, out ho_RegionTemp);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RegionTemp, out hv_Area, out hv_Row, out hv_Column);

            ho_Rectangle.Dispose();
            // The placeholder covers rows 0..1 and columns 0..1, a 4-pixel square at the image
            // origin. It is appended only when the union's area is 0, so even an empty input adds
            // exactly one object.
            HOperatorSet.GenRectangle1(out ho_Rectangle, 0, 0, 1, 1);

            //不存在,但是 0/0
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                {
                    HObject ExpTmpOutVar_0;
                    // ConcatObj appends the original objects rather than their union. Three input
                    // regions therefore add three objects, not one.
                    HOperatorSet.ConcatObj(ho_o_HDetectObjOut, ho_RegionHuahen, out ExpTmpOutVar_0
                        );
                    // The old output is disposed only after ConcatObj has built the new tuple from
                    // it. Swapping these steps would hand ConcatObj a disposed object.
                    ho_o_HDetectObjOut.Dispose();
                    ho_o_HDetectObjOut = ExpTmpOutVar_0;
                }
            }
            else
            {
                {
                    HObject ExpTmpOutVar_0;
                    // Placeholder branch. The same build-then-dispose order keeps the output valid
                    // while it is replaced.
                    HOperatorSet.ConcatObj(ho_o_HDetectObjOut, ho_Rectangle, out ExpTmpOutVar_0
                        );
                    ho_o_HDetectObjOut.Dispose();
                    ho_o_HDetectObjOut = ExpTmpOutVar_0;
                }
            }
            // Only locals are released here; ho_o_HDetectObjOut stays alive for the caller to
            // dispose.
            ho_RegionTemp.Dispose();
            ho_Rectangle.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the locals are released before the exception is rethrown
            // unchanged.
            ho_RegionTemp.Dispose();
            ho_Rectangle.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// Runs CellEdgeLine four times and intersects the resulting lines into four corners. The
    /// searches use directions (0,1), (0,-1), (-1,0) and (1,0), their line objects go to
    /// ho_o_LineR, ho_o_LineL, ho_o_LineU and ho_o_LineD, and their coordinates feed the
    /// intersections. hv_Width and hv_Height set both the probe-line positions and the search
    /// limits. The corners return in hv_RowCorner and hv_ColCorner in the order L-U, R-U, L-D, R-D.
    /// </summary>
    public void CR_CellRegionLines(HObject ho_i_CellRegion, out HObject ho_o_LineL, out HObject ho_o_LineU,
        out HObject ho_o_LineR, out HObject ho_o_LineD, HTuple hv_Width, HTuple hv_Height,
        out HTuple hv_RowCorner, out HTuple hv_ColCorner)
    {




        // Local iconic variables 

        HObject ho_SegmentsH, ho_ConnectionSegmentH;
        HObject ho_SegmentsV, ho_ConnectionSegmentV;

        // Local control variables 

        HTuple hv_RowH = new HTuple(), hv_Tmp1 = new HTuple();
        HTuple hv_Tmp2 = new HTuple(), hv_RowV = new HTuple();
        HTuple hv_Tmp3 = new HTuple(), hv_ColumnV = new HTuple();
        HTuple hv_ROI_Width = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_Col = new HTuple(), hv_Tmp4 = new HTuple();
        HTuple hv_LineLColBegin = new HTuple();
        HTuple hv_LineLColEnd = new HTuple(), hv_LineLRowBegin = new HTuple();
        HTuple hv_LineLRowEnd = new HTuple(), hv_LineURowBegin = new HTuple();
        HTuple hv_LineURowEnd = new HTuple(), hv_LineUColBegin = new HTuple();
        HTuple hv_LineUColEnd = new HTuple(), hv_LineRColBegin = new HTuple();
        HTuple hv_LineRColEnd = new HTuple(), hv_LineRRowBegin = new HTuple();
        HTuple hv_LineRRowEnd = new HTuple(), hv_LineDRowBegin = new HTuple();
        HTuple hv_LineDRowEnd = new HTuple(), hv_LineDColBegin = new HTuple();
        HTuple hv_LineDColEnd = new HTuple(), hv_Row1Lt = new HTuple();
        HTuple hv_Col1Lt = new HTuple(), hv_Row2Ld = new HTuple();
        HTuple hv_Col2Ld = new HTuple(), hv_Row1Rt = new HTuple();
        HTuple hv_Col1Rt = new HTuple(), hv_Row2Rd = new HTuple();
        HTuple hv_Col2Rd = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_SegmentsH);
        HOperatorSet.GenEmptyObj(out ho_ConnectionSegmentH);
        HOperatorSet.GenEmptyObj(out ho_SegmentsV);
        HOperatorSet.GenEmptyObj(out ho_ConnectionSegmentV);
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();
        try
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {

                ho_SegmentsH.Dispose();
                // GenRegionHline describes the line by the angle of its normal and its distance
                // from the origin, here angle 0 at half the width. The using block lets
                // HDevDisposeHelper release the temporary tuple created by hv_Width / 2.
                HOperatorSet.GenRegionHline(out ho_SegmentsH, 0, hv_Width / 2);
            }
            ho_ConnectionSegmentH.Dispose();
            // Clipping the probe line to the cell keeps only the pixels inside the cell, so the
            // next AreaCenter counts the cell's pixels along that line.
            HOperatorSet.Intersection(ho_SegmentsH, ho_i_CellRegion, out ho_ConnectionSegmentH
                );
            hv_RowH.Dispose(); hv_Tmp1.Dispose(); hv_Tmp2.Dispose();
            HOperatorSet.AreaCenter(ho_ConnectionSegmentH, out hv_RowH, out hv_Tmp1, out hv_Tmp2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {

                ho_SegmentsV.Dispose();
                // Second probe: the normal is rotated to 90 degrees (TupleRad converts to radians)
                // and placed at half the height.
                HOperatorSet.GenRegionHline(out ho_SegmentsV, new HTuple(90).TupleRad(), hv_Height / 2);
            }
            ho_ConnectionSegmentV.Dispose();
            HOperatorSet.Intersection(ho_SegmentsV, ho_i_CellRegion, out ho_ConnectionSegmentV
                );
            hv_RowV.Dispose(); hv_Tmp1.Dispose(); hv_Tmp2.Dispose();
            HOperatorSet.AreaCenter(ho_ConnectionSegmentV, out hv_RowV, out hv_Tmp1, out hv_Tmp2);
            hv_Tmp3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // TupleMax2 keeps the larger of the two counts, called S here. For example, counts
                // of 1200 and 1500 give S = 1500, which all four search limits below are derived
                // from.
                hv_Tmp3 = hv_RowH.TupleMax2(hv_RowV);
            }
            hv_ColumnV.Dispose();
            // hv_ColumnV is 100 for all four CellEdgeLine calls. hv_ROI_Width is rebuilt as a
            // two-element direction pair before each call: (0,1) here, then (0,-1), (-1,0) and
            // (1,0).
            hv_ColumnV = 100;
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 0; hv_ROI_Width[1] = 1; hv_RowBegin.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // With Width 2000 and S 1500, this call receives 1400 and 2000 as its fifth and
                // sixth arguments.
                hv_RowBegin = hv_Tmp3 - 100;
            }
            hv_Col.Dispose();

            hv_Col = new HTuple(hv_Width);
            ho_o_LineR.Dispose();
            hv_LineRColBegin.Dispose(); hv_LineRColEnd.Dispose(); hv_LineRRowBegin.Dispose(); hv_LineRRowEnd.Dispose(); hv_Tmp4.Dispose();
            // The four coordinate outputs land in the R variables in the same order they are later
            // passed to IntersectionLines. The last output, hv_Tmp4, is unused and is disposed
            // before every reuse.
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineR, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineRColBegin, out hv_LineRColEnd, out hv_LineRRowBegin, out hv_LineRRowEnd,
                out hv_Tmp4);
            hv_RowBegin.Dispose();
            hv_RowBegin = 0;
            hv_Col.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Mirror of the first call's limits: Width - S + 100 equals Width minus that
                // call's start of S - 100. With Width 2000 and S 1500 the pair is 0 and 600.
                hv_Col = hv_Width - hv_Tmp3 + 100;
            }
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 0; hv_ROI_Width[1] = -1; ho_o_LineL.Dispose(); hv_LineLColBegin.Dispose(); hv_LineLColEnd.Dispose(); hv_LineLRowBegin.Dispose(); hv_LineLRowEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineL, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineLColBegin, out hv_LineLColEnd, out hv_LineLRowBegin, out hv_LineLRowEnd,
                out hv_Tmp4);
            hv_RowBegin.Dispose();
            hv_RowBegin = 0;
            hv_Col.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // The third call uses Height but still uses S, which came from whichever probe
                // counted more pixels. With Height 1800 and S 1500 it receives 0 and 400.
                hv_Col = hv_Height - hv_Tmp3 + 100;
            }
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = -1; hv_ROI_Width[1] = 0; ho_o_LineU.Dispose(); hv_LineURowBegin.Dispose(); hv_LineURowEnd.Dispose(); hv_LineUColBegin.Dispose(); hv_LineUColEnd.Dispose(); hv_Tmp4.Dispose();
            // The U outputs are named row-first while the other calls name theirs column-first.
            // Each value still reaches IntersectionLines in the position it had among
            // CellEdgeLine's outputs, so only the names differ.
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineU, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineURowBegin, out hv_LineURowEnd, out hv_LineUColBegin, out hv_LineUColEnd,
                out hv_Tmp4);
            hv_RowBegin.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // The fourth call mirrors the third: with Height 1800 and S 1500 it receives 1400
                // and 1800.
                hv_RowBegin = hv_Tmp3 - 100;
            }
            hv_Col.Dispose();
            hv_Col = new HTuple(hv_Height);
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 1; hv_ROI_Width[1] = 0; ho_o_LineD.Dispose(); hv_LineDColBegin.Dispose(); hv_LineDColEnd.Dispose(); hv_LineDRowBegin.Dispose(); hv_LineDRowEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineD, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineDColBegin, out hv_LineDColEnd, out hv_LineDRowBegin, out hv_LineDRowEnd,
                out hv_Tmp4);
            hv_RowCorner.Dispose();
            // Both corner tuples are reset here and then filled in a fixed order: L-U, R-U, L-D,
            // R-D. When each intersection yields one point, indexes 0..3 follow that order in both
            // tuples.
            hv_RowCorner = new HTuple();
            hv_ColCorner.Dispose();
            hv_ColCorner = new HTuple();
            hv_Row1Lt.Dispose(); hv_Col1Lt.Dispose(); hv_Tmp4.Dispose();
            // IntersectionLines takes each line as two endpoints (row, column, row, column) and
            // intersects the infinite lines through them, not the segments. The overlap flag goes
            // to hv_Tmp4 and is dropped.
            HOperatorSet.IntersectionLines(hv_LineLColBegin, hv_LineLColEnd, hv_LineLRowBegin,
                hv_LineLRowEnd, hv_LineURowBegin, hv_LineURowEnd, hv_LineUColBegin, hv_LineUColEnd,
                out hv_Row1Lt, out hv_Col1Lt, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    // TupleConcat returns a new tuple, so the old corner tuple is disposed and
                    // replaced. Row and column tuples grow in step because they are appended in
                    // pairs.
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row1Lt);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col1Lt);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row1Rt.Dispose(); hv_Col1Rt.Dispose(); hv_Tmp4.Dispose();
            // The R line against the U line gives the second corner.
            HOperatorSet.IntersectionLines(hv_LineRColBegin, hv_LineRColEnd, hv_LineRRowBegin,
                hv_LineRRowEnd, hv_LineURowBegin, hv_LineURowEnd, hv_LineUColBegin, hv_LineUColEnd,
                out hv_Row1Rt, out hv_Col1Rt, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row1Rt);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col1Rt);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row2Ld.Dispose(); hv_Col2Ld.Dispose(); hv_Tmp4.Dispose();
            // The L line against the D line gives the third corner.
            HOperatorSet.IntersectionLines(hv_LineLColBegin, hv_LineLColEnd, hv_LineLRowBegin,
                hv_LineLRowEnd, hv_LineDColBegin, hv_LineDColEnd, hv_LineDRowBegin, hv_LineDRowEnd,
                out hv_Row2Ld, out hv_Col2Ld, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row2Ld);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col2Ld);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row2Rd.Dispose(); hv_Col2Rd.Dispose(); hv_Tmp4.Dispose();
            // The R line against the D line gives the fourth and last corner.
            HOperatorSet.IntersectionLines(hv_LineRColBegin, hv_LineRColEnd, hv_LineRRowBegin,
                hv_LineRRowEnd, hv_LineDColBegin, hv_LineDColEnd, hv_LineDRowBegin, hv_LineDRowEnd,
                out hv_Row2Rd, out hv_Col2Rd, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row2Rd);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col2Rd);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            // Normal-path cleanup disposes locals only. The four line objects and the corner
            // tuples are outputs left for the caller.
            ho_SegmentsH.Dispose();
            ho_ConnectionSegmentH.Dispose();
            ho_SegmentsV.Dispose();
            ho_ConnectionSegmentV.Dispose();
            hv_RowH.Dispose();
            hv_Tmp1.Dispose();
            hv_Tmp2.Dispose();
            hv_RowV.Dispose();
            hv_Tmp3.Dispose();
            hv_ColumnV.Dispose();
            hv_ROI_Width.Dispose();
            hv_RowBegin.Dispose();
            hv_Col.Dispose();
            hv_Tmp4.Dispose();
            hv_LineLColBegin.Dispose();
            hv_LineLColEnd.Dispose();
            hv_LineLRowBegin.Dispose();
            hv_LineLRowEnd.Dispose();
            hv_LineURowBegin.Dispose();
            hv_LineURowEnd.Dispose();
            hv_LineUColBegin.Dispose();
            hv_LineUColEnd.Dispose();
            hv_LineRColBegin.Dispose();
            hv_LineRColEnd.Dispose();
            hv_LineRRowBegin.Dispose();
            hv_LineRRowEnd.Dispose();
            hv_LineDRowBegin.Dispose();
            hv_LineDRowEnd.Dispose();
            hv_LineDColBegin.Dispose();
            hv_LineDColEnd.Dispose();
            hv_Row1Lt.Dispose();
            hv_Col1Lt.Dispose();
            hv_Row2Ld.Dispose();
            hv_Col2Ld.Dispose();
            hv_Row1Rt.Dispose();
            hv_Col1Rt.Dispose();
            hv_Row2Rd.Dispose();
            hv_Col2Rd.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Same local cleanup on a HALCON error, then the exception is rethrown.
            ho_SegmentsH.Dispose();
            ho_ConnectionSegmentH.Dispose();
            ho_SegmentsV.Dispose();
            ho_ConnectionSegmentV.Dispose();
            hv_RowH.Dispose();
            hv_Tmp1.Dispose();
            hv_Tmp2.Dispose();
            hv_RowV.Dispose();
            hv_Tmp3.Dispose();
            hv_ColumnV.Dispose();
            hv_ROI_Width.Dispose();
            hv_RowBegin.Dispose();
            hv_Col.Dispose();
            hv_Tmp4.Dispose();
            hv_LineLColBegin.Dispose();
            hv_LineLColEnd.Dispose();
            hv_LineLRowBegin.Dispose();
            hv_LineLRowEnd.Dispose();
            hv_LineURowBegin.Dispose();
            hv_LineURowEnd.Dispose();
            hv_LineUColBegin.Dispose();
            hv_LineUColEnd.Dispose();
            hv_LineRColBegin.Dispose();
            hv_LineRColEnd.Dispose();
            hv_LineRRowBegin.Dispose();
            hv_LineRRowEnd.Dispose();
            hv_LineDRowBegin.Dispose();
            hv_LineDRowEnd.Dispose();
            hv_LineDColBegin.Dispose();
            hv_LineDColEnd.Dispose();
            hv_Row1Lt.Dispose();
            hv_Col1Lt.Dispose();
            hv_Row2Ld.Dispose();
            hv_Col2Ld.Dispose();
            hv_Row1Rt.Dispose();
            hv_Col1Rt.Dispose();
            hv_Row2Rd.Dispose();
            hv_Col2Rd.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// Same searches and corners as CR_CellRegionLines, with an extra output ho_RegionInterOut: the
    /// cell region with all four line objects subtracted. ho_RegionDifferenceL holds the running
    /// difference between the CellEdgeLine calls.
    /// </summary>
    public void CR_CellRegionLines_COPY_1(HObject ho_i_CellRegion, out HObject ho_o_LineL,
        out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD, out HObject ho_RegionInterOut,
        HTuple hv_Width, HTuple hv_Height, out HTuple hv_RowCorner, out HTuple hv_ColCorner)
    {





        // Local iconic variables 

        HObject ho_SegmentsH, ho_ConnectionSegmentH;
        HObject ho_SegmentsV, ho_ConnectionSegmentV, ho_RegionDifferenceL;

        // Local control variables 

        HTuple hv_RowH = new HTuple(), hv_Tmp1 = new HTuple();
        HTuple hv_Tmp2 = new HTuple(), hv_RowV = new HTuple();
        HTuple hv_Tmp3 = new HTuple(), hv_ColumnV = new HTuple();
        HTuple hv_ROI_Width = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_Col = new HTuple(), hv_Tmp4 = new HTuple();
        HTuple hv_LineLColBegin = new HTuple();
        HTuple hv_LineLColEnd = new HTuple(), hv_LineLRowBegin = new HTuple();
        HTuple hv_LineLRowEnd = new HTuple(), hv_LineURowBegin = new HTuple();
        HTuple hv_LineURowEnd = new HTuple(), hv_LineUColBegin = new HTuple();
        HTuple hv_LineUColEnd = new HTuple(), hv_LineRColBegin = new HTuple();
        HTuple hv_LineRColEnd = new HTuple(), hv_LineRRowBegin = new HTuple();
        HTuple hv_LineRRowEnd = new HTuple(), hv_LineDRowBegin = new HTuple();
        HTuple hv_LineDRowEnd = new HTuple(), hv_LineDColBegin = new HTuple();
        HTuple hv_LineDColEnd = new HTuple(), hv_Row1Lt = new HTuple();
        HTuple hv_Col1Lt = new HTuple(), hv_Row2Ld = new HTuple();
        HTuple hv_Col2Ld = new HTuple(), hv_Row1Rt = new HTuple();
        HTuple hv_Col1Rt = new HTuple(), hv_Row2Rd = new HTuple();
        HTuple hv_Col2Rd = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_RegionInterOut);
        HOperatorSet.GenEmptyObj(out ho_SegmentsH);
        HOperatorSet.GenEmptyObj(out ho_ConnectionSegmentH);
        HOperatorSet.GenEmptyObj(out ho_SegmentsV);
        HOperatorSet.GenEmptyObj(out ho_ConnectionSegmentV);
        HOperatorSet.GenEmptyObj(out ho_RegionDifferenceL);
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();
        try
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {

                ho_SegmentsH.Dispose();
                // Vertical-normal probe at half the width, as in CR_CellRegionLines; the helper
                // frees the temporary from the division.
                HOperatorSet.GenRegionHline(out ho_SegmentsH, 0, hv_Width / 2);
            }
            ho_ConnectionSegmentH.Dispose();
            HOperatorSet.Intersection(ho_SegmentsH, ho_i_CellRegion, out ho_ConnectionSegmentH
                );
            hv_RowH.Dispose(); hv_Tmp1.Dispose(); hv_Tmp2.Dispose();
            // hv_RowH receives the probe's pixel count, not a row.
            HOperatorSet.AreaCenter(ho_ConnectionSegmentH, out hv_RowH, out hv_Tmp1, out hv_Tmp2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {

                ho_SegmentsV.Dispose();
                // Probe with its normal at 90 degrees, at half the height.
                HOperatorSet.GenRegionHline(out ho_SegmentsV, new HTuple(90).TupleRad(), hv_Height / 2);
            }
            ho_ConnectionSegmentV.Dispose();
            HOperatorSet.Intersection(ho_SegmentsV, ho_i_CellRegion, out ho_ConnectionSegmentV
                );
            hv_RowV.Dispose(); hv_Tmp1.Dispose(); hv_Tmp2.Dispose();
            HOperatorSet.AreaCenter(ho_ConnectionSegmentV, out hv_RowV, out hv_Tmp1, out hv_Tmp2);
            hv_Tmp3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // S, the larger count, drives every search limit below. A cell with counts 900 and
                // 1100 gives S = 1100.
                hv_Tmp3 = hv_RowH.TupleMax2(hv_RowV);
            }
            hv_ColumnV.Dispose();
            hv_ColumnV = 100;
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 0; hv_ROI_Width[1] = 1; hv_RowBegin.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // First search: S - 100 and Width, with direction (0,1).
                hv_RowBegin = hv_Tmp3 - 100;
            }
            hv_Col.Dispose();

            hv_Col = new HTuple(hv_Width);
            ho_o_LineR.Dispose();
            hv_LineRColBegin.Dispose(); hv_LineRColEnd.Dispose(); hv_LineRRowBegin.Dispose(); hv_LineRRowEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineR, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineRColBegin, out hv_LineRColEnd, out hv_LineRRowBegin, out hv_LineRRowEnd,
                out hv_Tmp4);
            ho_RegionDifferenceL.Dispose();
            // Subtraction starts from the first line found. Each later line is removed from the
            // running result, and because set difference does not depend on order, the final
            // region is the same for any call order.
            HOperatorSet.Difference(ho_i_CellRegion, ho_o_LineR, out ho_RegionDifferenceL);
            hv_RowBegin.Dispose();
            hv_RowBegin = 0;
            hv_Col.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Second search: 0 and Width - S + 100, with direction (0,-1). With Width 1600 and
                // S 1100 the pair is 0 and 600.
                hv_Col = hv_Width - hv_Tmp3 + 100;
            }
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 0; hv_ROI_Width[1] = -1; ho_o_LineL.Dispose(); hv_LineLColBegin.Dispose(); hv_LineLColEnd.Dispose(); hv_LineLRowBegin.Dispose(); hv_LineLRowEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineL, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineLColBegin, out hv_LineLColEnd, out hv_LineLRowBegin, out hv_LineLRowEnd,
                out hv_Tmp4);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionDifferenceL, ho_o_LineL, out ExpTmpOutVar_0
                    );
                // The previous running region is disposed only after Difference has read it.
                ho_RegionDifferenceL.Dispose();
                ho_RegionDifferenceL = ExpTmpOutVar_0;
            }
            hv_RowBegin.Dispose();
            hv_RowBegin = 0;
            hv_Col.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Third search, along the height: 0 and Height - S + 100, with direction (-1,0).
                hv_Col = hv_Height - hv_Tmp3 + 100;
            }
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = -1; hv_ROI_Width[1] = 0; ho_o_LineU.Dispose(); hv_LineURowBegin.Dispose(); hv_LineURowEnd.Dispose(); hv_LineUColBegin.Dispose(); hv_LineUColEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineU, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineURowBegin, out hv_LineURowEnd, out hv_LineUColBegin, out hv_LineUColEnd,
                out hv_Tmp4);
            {
                HObject ExpTmpOutVar_0;
                // Removes the third line from the running region.
                HOperatorSet.Difference(ho_RegionDifferenceL, ho_o_LineU, out ExpTmpOutVar_0
                    );
                ho_RegionDifferenceL.Dispose();
                ho_RegionDifferenceL = ExpTmpOutVar_0;
            }
            hv_RowBegin.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Fourth search: S - 100 and Height, with direction (1,0).
                hv_RowBegin = hv_Tmp3 - 100;
            }
            hv_Col.Dispose();
            hv_Col = new HTuple(hv_Height);
            hv_ROI_Width.Dispose();
            hv_ROI_Width = new HTuple();
            hv_ROI_Width[0] = 1; hv_ROI_Width[1] = 0; ho_o_LineD.Dispose(); hv_LineDColBegin.Dispose(); hv_LineDColEnd.Dispose(); hv_LineDRowBegin.Dispose(); hv_LineDRowEnd.Dispose(); hv_Tmp4.Dispose();
            CellEdgeLine(ho_i_CellRegion, out ho_o_LineD, hv_ROI_Width, hv_ColumnV, hv_RowBegin,
                hv_Col, out hv_LineDColBegin, out hv_LineDColEnd, out hv_LineDRowBegin, out hv_LineDRowEnd,
                out hv_Tmp4);
            ho_RegionInterOut.Dispose();
            // The final subtraction writes straight into the output, so ho_RegionDifferenceL stays
            // a local that the cleanup disposes.
            HOperatorSet.Difference(ho_RegionDifferenceL, ho_o_LineD, out ho_RegionInterOut);
            hv_RowCorner.Dispose();
            hv_RowCorner = new HTuple();
            hv_ColCorner.Dispose();
            hv_ColCorner = new HTuple();
            hv_Row1Lt.Dispose(); hv_Col1Lt.Dispose(); hv_Tmp4.Dispose();
            // Corner order matches CR_CellRegionLines: L-U first.
            HOperatorSet.IntersectionLines(hv_LineLColBegin, hv_LineLColEnd, hv_LineLRowBegin,
                hv_LineLRowEnd, hv_LineURowBegin, hv_LineURowEnd, hv_LineUColBegin, hv_LineUColEnd,
                out hv_Row1Lt, out hv_Col1Lt, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row1Lt);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col1Lt);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row1Rt.Dispose(); hv_Col1Rt.Dispose(); hv_Tmp4.Dispose();
            // R against U gives the second corner.
            HOperatorSet.IntersectionLines(hv_LineRColBegin, hv_LineRColEnd, hv_LineRRowBegin,
                hv_LineRRowEnd, hv_LineURowBegin, hv_LineURowEnd, hv_LineUColBegin, hv_LineUColEnd,
                out hv_Row1Rt, out hv_Col1Rt, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row1Rt);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col1Rt);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row2Ld.Dispose(); hv_Col2Ld.Dispose(); hv_Tmp4.Dispose();
            // L against D gives the third corner.
            HOperatorSet.IntersectionLines(hv_LineLColBegin, hv_LineLColEnd, hv_LineLRowBegin,
                hv_LineLRowEnd, hv_LineDColBegin, hv_LineDColEnd, hv_LineDRowBegin, hv_LineDRowEnd,
                out hv_Row2Ld, out hv_Col2Ld, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row2Ld);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col2Ld);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            hv_Row2Rd.Dispose(); hv_Col2Rd.Dispose(); hv_Tmp4.Dispose();
            // R against D gives the fourth corner.
            HOperatorSet.IntersectionLines(hv_LineRColBegin, hv_LineRColEnd, hv_LineRRowBegin,
                hv_LineRRowEnd, hv_LineDColBegin, hv_LineDColEnd, hv_LineDRowBegin, hv_LineDRowEnd,
                out hv_Row2Rd, out hv_Col2Rd, out hv_Tmp4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_RowCorner = hv_RowCorner.TupleConcat(
                        hv_Row2Rd);
                    hv_RowCorner.Dispose();
                    hv_RowCorner = ExpTmpLocalVar_RowCorner;
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColCorner = hv_ColCorner.TupleConcat(
                        hv_Col2Rd);
                    hv_ColCorner.Dispose();
                    hv_ColCorner = ExpTmpLocalVar_ColCorner;
                }
            }
            // Locals, including the running difference, are released. The line objects,
            // ho_RegionInterOut and the corner tuples remain for the caller.
            ho_SegmentsH.Dispose();
            ho_ConnectionSegmentH.Dispose();
            ho_SegmentsV.Dispose();
            ho_ConnectionSegmentV.Dispose();
            ho_RegionDifferenceL.Dispose();
            hv_RowH.Dispose();
            hv_Tmp1.Dispose();
            hv_Tmp2.Dispose();
            hv_RowV.Dispose();
            hv_Tmp3.Dispose();
            hv_ColumnV.Dispose();
            hv_ROI_Width.Dispose();
            hv_RowBegin.Dispose();
            hv_Col.Dispose();
            hv_Tmp4.Dispose();
            hv_LineLColBegin.Dispose();
            hv_LineLColEnd.Dispose();
            hv_LineLRowBegin.Dispose();
            hv_LineLRowEnd.Dispose();
            hv_LineURowBegin.Dispose();
            hv_LineURowEnd.Dispose();
            hv_LineUColBegin.Dispose();
            hv_LineUColEnd.Dispose();
            hv_LineRColBegin.Dispose();
            hv_LineRColEnd.Dispose();
            hv_LineRRowBegin.Dispose();
            hv_LineRRowEnd.Dispose();
            hv_LineDRowBegin.Dispose();
            hv_LineDRowEnd.Dispose();
            hv_LineDColBegin.Dispose();
            hv_LineDColEnd.Dispose();
            hv_Row1Lt.Dispose();
            hv_Col1Lt.Dispose();
            hv_Row2Ld.Dispose();
            hv_Col2Ld.Dispose();
            hv_Row1Rt.Dispose();
            hv_Col1Rt.Dispose();
            hv_Row2Rd.Dispose();
            hv_Col2Rd.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Error path: the same locals are released, then the HALCON exception is rethrown.
            ho_SegmentsH.Dispose();
            ho_ConnectionSegmentH.Dispose();
            ho_SegmentsV.Dispose();
            ho_ConnectionSegmentV.Dispose();
            ho_RegionDifferenceL.Dispose();
            hv_RowH.Dispose();
            hv_Tmp1.Dispose();
            hv_Tmp2.Dispose();
            hv_RowV.Dispose();
            hv_Tmp3.Dispose();
            hv_ColumnV.Dispose();
            hv_ROI_Width.Dispose();
            hv_RowBegin.Dispose();
            hv_Col.Dispose();
            hv_Tmp4.Dispose();
            hv_LineLColBegin.Dispose();
            hv_LineLColEnd.Dispose();
            hv_LineLRowBegin.Dispose();
            hv_LineLRowEnd.Dispose();
            hv_LineURowBegin.Dispose();
            hv_LineURowEnd.Dispose();
            hv_LineUColBegin.Dispose();
            hv_LineUColEnd.Dispose();
            hv_LineRColBegin.Dispose();
            hv_LineRColEnd.Dispose();
            hv_LineRRowBegin.Dispose();
            hv_LineRRowEnd.Dispose();
            hv_LineDRowBegin.Dispose();
            hv_LineDRowEnd.Dispose();
            hv_LineDColBegin.Dispose();
            hv_LineDColEnd.Dispose();
            hv_Row1Lt.Dispose();
            hv_Col1Lt.Dispose();
            hv_Row2Ld.Dispose();
            hv_Col2Ld.Dispose();
            hv_Row1Rt.Dispose();
            hv_Col1Rt.Dispose();
            hv_Row2Rd.Dispose();
            hv_Col2Rd.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
