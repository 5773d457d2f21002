/*
 * Compares four cross points against four circle points, given as parallel row and column tuples,
 * and reports how their spans and connecting-line angles differ. The two methods share the same
 * outputs and measurements and differ mainly in which points they test before measuring. When the
 * points fail the test, every output is 0, except on one fallback path where DeltaX comes from
 * DistanceCross2Busbar run on the union of three supplied regions. Otherwise circle spans minus
 * cross spans give DeltaX and DeltaY, and the angles of the cross-to-circle lines give two
 * differences in degrees. Local HALCON objects and tuples are disposed on both the normal and the
 * exception path, while the outputs pass to the caller.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// Reads only indices 0 to 3 of each point tuple, so entries past the fourth are ignored. There
    /// are three outcomes. Unusable cross points give all zeros. Usable cross points with unusable
    /// circle points give a DeltaX taken from DistanceCross2Busbar. Usable points on both sides
    /// give the full measurements. The image and the three regions are read only in the middle
    /// outcome.
    /// </summary>
    public void MarkPosDist(HObject ho_ImaGr_1x1, HObject ho_RegionDianJi, HObject ho_RegionBusbarT1,
        HObject ho_RegionBusbarT2, HTuple hv_RowCross, HTuple hv_RowCircle, HTuple hv_ColCross,
        HTuple hv_ColCircle, out HTuple hv_DCrossLR, out HTuple hv_DCircleLR, out HTuple hv_DCrossUD,
        out HTuple hv_DCircleUD, out HTuple hv_DeltaX, out HTuple hv_DeltaY, out HTuple hv_AngleL1,
        out HTuple hv_AngleL2, out HTuple hv_AngleR1, out HTuple hv_AngleR2, out HTuple hv_DelatAngleL,
        out HTuple hv_DelatAngleR)
    {




        // Local iconic variables 

        HObject ho_Region;

        // Local control variables 

        HTuple hv_BusbarDist1 = new HTuple(), hv_BusbarDist2 = new HTuple();
        // Spans between point pairs, where the digits name the two indices joined; DistCircle02,
        // for example, is the distance from circle 0 to circle 2.
        HTuple hv_DistCircle01 = new HTuple(), hv_DistCircle23 = new HTuple();
        HTuple hv_DistCircle02 = new HTuple(), hv_DistCircle13 = new HTuple();
        HTuple hv_DistCross01 = new HTuple(), hv_DistCross23 = new HTuple();
        HTuple hv_DistCross02 = new HTuple(), hv_DistCross13 = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Region);
        // Outputs start as empty tuples so every branch can call Dispose on them before assigning.
        hv_DCrossLR = new HTuple();
        hv_DCircleLR = new HTuple();
        hv_DCrossUD = new HTuple();
        hv_DCircleUD = new HTuple();
        hv_DeltaX = new HTuple();
        hv_DeltaY = new HTuple();
        hv_AngleL1 = new HTuple();
        hv_AngleL2 = new HTuple();
        hv_AngleR1 = new HTuple();
        hv_AngleR2 = new HTuple();
        hv_DelatAngleL = new HTuple();
        hv_DelatAngleR = new HTuple();
        try
        {
            // Any cross row below 1, or fewer than four cross rows, makes the cross points
            // unusable; the (int) cast turns the 0/1 tuple from TupleOr into the branch decision.
            // Example: rows [120, 0, 340, 355] have minimum 0, so this branch runs. Only RowCross
            // is tested, so ColCross is expected to match it in length.
            if ((int)(new HTuple(hv_RowCross.TupleMin().TupleLess(1))).TupleOr(new HTuple(hv_RowCross.TupleLength()).TupleLess(
                4)) != 0)
            {
                // Assigning an int converts it to a one-element HTuple; disposing first releases
                // the old tuple before the reference is replaced.
                hv_DCrossLR.Dispose();
                hv_DCrossLR = 0;
                hv_DCircleLR.Dispose();
                hv_DCircleLR = 0;
                hv_DCrossUD.Dispose();
                hv_DCrossUD = 0;
                hv_DCircleUD.Dispose();
                hv_DCircleUD = 0;
                hv_DeltaX.Dispose();
                hv_DeltaX = 0;
                hv_DeltaY.Dispose();
                hv_DeltaY = 0;
                hv_AngleL1.Dispose();
                hv_AngleL1 = 0;
                hv_AngleL2.Dispose();
                hv_AngleL2 = 0;
                hv_AngleR1.Dispose();
                hv_AngleR1 = 0;
                hv_AngleR2.Dispose();
                hv_AngleR2 = 0;
                hv_DelatAngleL.Dispose();
                hv_DelatAngleL = 0;
                hv_DelatAngleR.Dispose();
                hv_DelatAngleR = 0;
            }
            else if ((int)(new HTuple(hv_RowCircle.TupleMin().TupleLess(1))).TupleOr(
                new HTuple(hv_RowCircle.TupleLength()).TupleLess(4)) != 0)
            {
                // Releases the empty object from GenEmptyObj before Union2 writes a new region
                // into the variable.
                ho_Region.Dispose();
                HOperatorSet.Union2(ho_RegionDianJi, ho_RegionBusbarT1, out ho_Region);
                {
                    // Union2 reads ho_Region as an input, so the result goes to a temporary and
                    // the old region is disposed only after the call; disposing it first would
                    // hand Union2 a freed object.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_Region, ho_RegionBusbarT2, out ExpTmpOutVar_0);
                    ho_Region.Dispose();
                    ho_Region = ExpTmpOutVar_0;
                }
                // Both tuples are disposed before the call because it assigns new ones through its
                // out parameters, which would otherwise drop the initial empty tuples without
                // releasing them.
                hv_BusbarDist1.Dispose(); hv_BusbarDist2.Dispose();
                // Receives the image, the merged region and the cross points; only the second
                // result feeds the outputs.
                DistanceCross2Busbar(ho_ImaGr_1x1, ho_Region, hv_RowCross, hv_ColCross, out hv_BusbarDist1,
                    out hv_BusbarDist2);
                hv_DeltaX.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // DeltaX is the spread of BusbarDist2: for [10, 13, 12] it is 13 − 10 = 3. The
                    // helper disposes the temporaries from TupleMax and TupleMin when the block
                    // ends.
                    hv_DeltaX = hv_BusbarDist2.TupleMax() - hv_BusbarDist2.TupleMin();
                }
                // Every other output is zero on this path, so DeltaX is the only measured value
                // the caller gets here.
                hv_DeltaY.Dispose();
                hv_DeltaY = 0;
                hv_DelatAngleL.Dispose();
                hv_DelatAngleL = 0;
                hv_DelatAngleR.Dispose();
                hv_DelatAngleR = 0;
                hv_DCrossLR.Dispose();
                hv_DCrossLR = 0;
                hv_DCircleLR.Dispose();
                hv_DCircleLR = 0;
                hv_DCrossUD.Dispose();
                hv_DCrossUD = 0;
                hv_DCircleUD.Dispose();
                hv_DCircleUD = 0;
                hv_DeltaY.Dispose();
                hv_DeltaY = 0;
                hv_AngleL1.Dispose();
                hv_AngleL1 = 0;
                hv_AngleL2.Dispose();
                hv_AngleL2 = 0;
                hv_AngleR1.Dispose();
                hv_AngleR1 = 0;
                hv_AngleR2.Dispose();
                hv_AngleR2 = 0;
            }
            else
            {
                // Full path, reached only when both point sets have at least four rows and every
                // row is 1 or more. DistancePp returns the Euclidean distance between two points
                // in the units of the coordinates, and the helper frees the TupleSelect
                // temporaries.
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle01.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(0), hv_ColCircle.TupleSelect(0),
                        hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(1), out hv_DistCircle01);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle23.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(2),
                        hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3), out hv_DistCircle23);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle02.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(0), hv_ColCircle.TupleSelect(0),
                        hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(2), out hv_DistCircle02);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle13.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(1),
                        hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3), out hv_DistCircle13);
                }
                // Cross spans use the same index pairs as the circle spans, so each cross span
                // lines up with one circle span.
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross01.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(0),
                        hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1), out hv_DistCross01);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross23.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2),
                        hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_DistCross23);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross02.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(0),
                        hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2), out hv_DistCross02);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross13.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1),
                        hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_DistCross13);
                }
                hv_DCrossLR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Span 0–1 minus span 2–3; a positive value means the 0–1 span is the longer
                    // one.
                    hv_DCrossLR = hv_DistCross01 - hv_DistCross23;
                }
                hv_DCircleLR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCircleLR = hv_DistCircle01 - hv_DistCircle23;
                }
                hv_DCrossUD.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCrossUD = hv_DistCross02 - hv_DistCross13;
                }
                hv_DCircleUD.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCircleUD = hv_DistCircle02 - hv_DistCircle13;
                }
                hv_DeltaX.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // How far the circle imbalance exceeds the cross imbalance. Example: circle
                    // spans 101 and 97 give DCircleLR = 4, cross spans 100 and 98 give DCrossLR =
                    // 2, so DeltaX = 4 − 2 = 2.
                    hv_DeltaX = hv_DCircleLR - hv_DCrossLR;
                }
                hv_DeltaY.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Same pattern on the 0–2 and 1–3 spans. Example: circle spans 200 and 203
                    // give −3, cross spans 199 and 200 give −1, so DeltaY = −3 − (−1) = −2.
                    hv_DeltaY = hv_DCircleUD - hv_DCrossUD;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleL1.Dispose();
                    // AngleLx returns, in radians between −π and π, the angle between the
                    // horizontal axis and the line from the first point to the second. Both
                    // left-hand lines, for indices 0 and 1, run from cross to circle.
                    HOperatorSet.AngleLx(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(0), hv_RowCircle.TupleSelect(
                        0), hv_ColCircle.TupleSelect(0), out hv_AngleL1);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleL2.Dispose();
                    HOperatorSet.AngleLx(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1), hv_RowCircle.TupleSelect(
                        1), hv_ColCircle.TupleSelect(1), out hv_AngleL2);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleR1.Dispose();
                    // Right-hand lines, for indices 2 and 3, run from circle to cross. Reversing a
                    // line shifts its AngleLx result by π, but both right-hand lines use the same
                    // direction, so their difference is unaffected.
                    HOperatorSet.AngleLx(hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(2),
                        hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2), out hv_AngleR1);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleR2.Dispose();
                    HOperatorSet.AngleLx(hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3),
                        hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_AngleR2);
                }
                hv_DelatAngleL.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // The raw radian difference becomes degrees without wrapping. Example: 0.10
                    // and 0.08 rad give 0.02 rad, about 1.15°, while 3.1 and −3.1 give 6.2 rad,
                    // about 355°.
                    hv_DelatAngleL = (hv_AngleL1 - hv_AngleL2).TupleDeg();
                }
                hv_DelatAngleR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Same conversion for the right-hand pair.
                    hv_DelatAngleR = (hv_AngleR1 - hv_AngleR2).TupleDeg();
                }
            }

            // Normal-path cleanup of every local object and tuple; outputs are left alone because
            // the caller receives them.
            ho_Region.Dispose();

            hv_BusbarDist1.Dispose();
            hv_BusbarDist2.Dispose();
            hv_DistCircle01.Dispose();
            hv_DistCircle23.Dispose();
            hv_DistCircle02.Dispose();
            hv_DistCircle13.Dispose();
            hv_DistCross01.Dispose();
            hv_DistCross23.Dispose();
            hv_DistCross02.Dispose();
            hv_DistCross13.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released before the exception propagates.
            // Outputs keep whatever they held when the error occurred, which may mix empty tuples
            // with values already computed.
            ho_Region.Dispose();

            hv_BusbarDist1.Dispose();
            hv_BusbarDist2.Dispose();
            hv_DistCircle01.Dispose();
            hv_DistCircle23.Dispose();
            hv_DistCircle02.Dispose();
            hv_DistCircle13.Dispose();
            hv_DistCross01.Dispose();
            hv_DistCross23.Dispose();
            hv_DistCross02.Dispose();
            hv_DistCross13.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// Same outputs and measurements as MarkPosDist, but only the circle points decide the branch.
    /// Fewer than four circle rows, or any circle row below 1, leads to the DeltaX-only path.
    /// Otherwise the full path runs with no separate test of the cross points, so RowCross and
    /// ColCross must then hold at least four entries each.
    /// </summary>
    public void MarkPosDistCircle(HObject ho_ImaGr_1x1, HObject ho_RegionDianJi, HObject ho_RegionBusbarT1,
    HObject ho_RegionBusbarT2, HTuple hv_RowCross, HTuple hv_RowCircle, HTuple hv_ColCross,
    HTuple hv_ColCircle, out HTuple hv_DCrossLR, out HTuple hv_DCircleLR, out HTuple hv_DCrossUD,
    out HTuple hv_DCircleUD, out HTuple hv_DeltaX, out HTuple hv_DeltaY, out HTuple hv_AngleL1,
    out HTuple hv_AngleL2, out HTuple hv_AngleR1, out HTuple hv_AngleR2, out HTuple hv_DelatAngleL,
    out HTuple hv_DelatAngleR)
    {




        // Local iconic variables 

        HObject ho_Region;
        // Line region built between circle points, first for 0–1 and then for 2–3, with each build
        // replacing and disposing the previous one.
        HObject ho_RegionLine;

        // Local control variables 

        HTuple hv_BusbarDist1 = new HTuple(), hv_BusbarDist2 = new HTuple();
        HTuple hv_DistCircle01 = new HTuple(), hv_DistCircle23 = new HTuple();
        HTuple hv_DistCircle02 = new HTuple(), hv_DistCircle13 = new HTuple();
        HTuple hv_DistCross01 = new HTuple(), hv_DistCross23 = new HTuple();
        HTuple hv_DistCross02 = new HTuple(), hv_DistCross13 = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegionLine);
        hv_DCrossLR = new HTuple();
        hv_DCircleLR = new HTuple();
        hv_DCrossUD = new HTuple();
        hv_DCircleUD = new HTuple();
        hv_DeltaX = new HTuple();
        hv_DeltaY = new HTuple();
        hv_AngleL1 = new HTuple();
        hv_AngleL2 = new HTuple();
        hv_AngleR1 = new HTuple();
        hv_AngleR2 = new HTuple();
        hv_DelatAngleL = new HTuple();
        hv_DelatAngleR = new HTuple();
        try
        {
            // A circle row below 1 or fewer than four circles sends control to the
            // cross-to-conductor branch. Every output but DeltaX is 0 there.
            if ((int)(new HTuple(new HTuple(hv_RowCircle.TupleMin()).TupleLess(
                1))).TupleOr(new HTuple(new HTuple(hv_RowCircle.TupleLength()).TupleLess(
                4))) != 0)
            {
                // Same merge, DistanceCross2Busbar call and spread as in MarkPosDist. Here the
                // cross points reach that call without any length or row test.
                ho_Region.Dispose();
                HOperatorSet.Union2(ho_RegionDianJi, ho_RegionBusbarT1, out ho_Region);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_Region, ho_RegionBusbarT2, out ExpTmpOutVar_0);
                    ho_Region.Dispose();
                    ho_Region = ExpTmpOutVar_0;
                }
                hv_BusbarDist1.Dispose(); hv_BusbarDist2.Dispose();
                DistanceCross2Busbar(ho_ImaGr_1x1, ho_Region, hv_RowCross, hv_ColCross, out hv_BusbarDist1,
                    out hv_BusbarDist2);
                hv_DeltaX.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DeltaX = hv_BusbarDist2.TupleMax() - hv_BusbarDist2.TupleMin();
                }
                hv_DeltaY.Dispose();
                hv_DeltaY = 0;
                hv_DelatAngleL.Dispose();
                hv_DelatAngleL = 0;
                hv_DelatAngleR.Dispose();
                hv_DelatAngleR = 0;
                hv_DCrossLR.Dispose();
                hv_DCrossLR = 0;
                hv_DCircleLR.Dispose();
                hv_DCircleLR = 0;
                hv_DCrossUD.Dispose();
                hv_DCrossUD = 0;
                hv_DCircleUD.Dispose();
                hv_DCircleUD = 0;
                hv_DeltaY.Dispose();
                hv_DeltaY = 0;
                hv_AngleL1.Dispose();
                hv_AngleL1 = 0;
                hv_AngleL2.Dispose();
                hv_AngleL2 = 0;
                hv_AngleR1.Dispose();
                hv_AngleR1 = 0;
                hv_AngleR2.Dispose();
                hv_AngleR2 = 0;
            }
            else
            {
                // Full path after the circle test passes; the spans, differences and angles match
                // MarkPosDist step for step.
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle01.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(0), hv_ColCircle.TupleSelect(
                        0), hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(1), out hv_DistCircle01);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Frees the line region held in the variable before GenRegionLine allocates a
                    // new one into it.
                    ho_RegionLine.Dispose();
                    // Line region from circle 0 to circle 1; it lasts only until the 2–3 line
                    // replaces it below.
                    HOperatorSet.GenRegionLine(out ho_RegionLine, hv_RowCircle.TupleSelect(0),
                        hv_ColCircle.TupleSelect(0), hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(
                        1));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle23.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(
                        2), hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3), out hv_DistCircle23);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionLine.Dispose();
                    // Line region from circle 2 to circle 3; this one is kept until the final
                    // cleanup.
                    HOperatorSet.GenRegionLine(out ho_RegionLine, hv_RowCircle.TupleSelect(2),
                        hv_ColCircle.TupleSelect(2), hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(
                        3));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle02.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(0), hv_ColCircle.TupleSelect(
                        0), hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(2), out hv_DistCircle02);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCircle13.Dispose();
                    HOperatorSet.DistancePp(hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(
                        1), hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3), out hv_DistCircle13);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross01.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(
                        0), hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1), out hv_DistCross01);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross23.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(
                        2), hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_DistCross23);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross02.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(
                        0), hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2), out hv_DistCross02);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DistCross13.Dispose();
                    HOperatorSet.DistancePp(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(
                        1), hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_DistCross13);
                }
                hv_DCrossLR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Same cross span difference as MarkPosDist, 0–1 minus 2–3.
                    hv_DCrossLR = hv_DistCross01 - hv_DistCross23;
                }
                hv_DCircleLR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCircleLR = hv_DistCircle01 - hv_DistCircle23;
                }
                hv_DCrossUD.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCrossUD = hv_DistCross02 - hv_DistCross13;
                }
                hv_DCircleUD.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DCircleUD = hv_DistCircle02 - hv_DistCircle13;
                }
                hv_DeltaX.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // DeltaX = DCircleLR − DCrossLR, so equal imbalances on both point sets give
                    // 0.
                    hv_DeltaX = hv_DCircleLR - hv_DCrossLR;
                }
                hv_DeltaY.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DeltaY = hv_DCircleUD - hv_DCrossUD;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleL1.Dispose();
                    HOperatorSet.AngleLx(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(0),
                        hv_RowCircle.TupleSelect(0), hv_ColCircle.TupleSelect(0), out hv_AngleL1);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleL2.Dispose();
                    HOperatorSet.AngleLx(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1),
                        hv_RowCircle.TupleSelect(1), hv_ColCircle.TupleSelect(1), out hv_AngleL2);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleR1.Dispose();
                    // Right-hand lines again run from circle to cross, the reverse of the left
                    // pair, as in MarkPosDist.
                    HOperatorSet.AngleLx(hv_RowCircle.TupleSelect(2), hv_ColCircle.TupleSelect(2),
                        hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2), out hv_AngleR1);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngleR2.Dispose();
                    HOperatorSet.AngleLx(hv_RowCircle.TupleSelect(3), hv_ColCircle.TupleSelect(3),
                        hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_AngleR2);
                }
                hv_DelatAngleL.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Degrees without wrapping, as in MarkPosDist, so angles on either side of ±π
                    // can give values near ±360°.
                    hv_DelatAngleL = (hv_AngleL1 - hv_AngleL2).TupleDeg();
                }
                hv_DelatAngleR.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_DelatAngleR = (hv_AngleR1 - hv_AngleR2).TupleDeg();
                }
            }

            // Normal-path cleanup, which here also covers RegionLine, allocated only by this
            // method.
            ho_Region.Dispose();
            ho_RegionLine.Dispose();

            hv_BusbarDist1.Dispose();
            hv_BusbarDist2.Dispose();
            hv_DistCircle01.Dispose();
            hv_DistCircle23.Dispose();
            hv_DistCircle02.Dispose();
            hv_DistCircle13.Dispose();
            hv_DistCross01.Dispose();
            hv_DistCross23.Dispose();
            hv_DistCross02.Dispose();
            hv_DistCross13.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Exception-path cleanup mirrors the normal path, including RegionLine, before the
            // exception propagates to the caller.
            ho_Region.Dispose();
            ho_RegionLine.Dispose();

            hv_BusbarDist1.Dispose();
            hv_BusbarDist2.Dispose();
            hv_DistCircle01.Dispose();
            hv_DistCircle23.Dispose();
            hv_DistCircle02.Dispose();
            hv_DistCircle13.Dispose();
            hv_DistCross01.Dispose();
            hv_DistCross23.Dispose();
            hv_DistCross02.Dispose();
            hv_DistCross13.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
