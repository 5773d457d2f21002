/*
 * Checks whether a region has an expected cell size and reports the size it actually has. It fits
 * the smallest rotated rectangle and measures the area of the region. It then runs three pass/fail
 * checks against the two elements of hv_TCellSize and collects their 0/1 results in hv_TIndex.
 * hv_TIsFullCell is 1 only when none of the checks fails. hv_FullSize returns the full side
 * lengths of the fitted rectangle. On a HALCON error, the local tuples are disposed before the
 * exception is rethrown.
 */
using HalconDotNet;
public partial class HDevelopExport
{
    public void C1_IsFullCellRegion(HObject ho_StdCellRegion, HTuple hv_TCellSize,
	    out HTuple hv_TIsFullCell, out HTuple hv_FullSize)
    {
        // Local control variables 

        HTuple hv_TCell1Row1 = new HTuple(), hv_TCell1Column1 = new HTuple();
        HTuple hv_TCell1Phi = new HTuple(), hv_TCell1Length1 = new HTuple();
        HTuple hv_TCell1Length2 = new HTuple(), hv_TCell1Area = new HTuple();
        HTuple hv_TCell1Row = new HTuple(), hv_TCell1Column = new HTuple();
        HTuple hv_TIndex = new HTuple(), hv_CheckValue = new HTuple();

        hv_TIsFullCell = new HTuple();
        hv_FullSize = new HTuple();
        try
        {
            hv_TCell1Row1.Dispose();
            hv_TCell1Column1.Dispose();
            hv_TCell1Phi.Dispose();
            hv_TCell1Length1.Dispose();
            hv_TCell1Length2.Dispose();
            // SmallestRectangle2 returns half-lengths, with Length1 the longer half-axis, so
            // element 0 of hv_TCellSize is matched against the longer side and element 1 against
            // the shorter.
            HOperatorSet.SmallestRectangle2(ho_StdCellRegion, out hv_TCell1Row1, out hv_TCell1Column1,
                out hv_TCell1Phi, out hv_TCell1Length1, out hv_TCell1Length2);
            hv_TCell1Area.Dispose();
            hv_TCell1Row.Dispose();
            hv_TCell1Column.Dispose();
            HOperatorSet.AreaCenter(ho_StdCellRegion, out hv_TCell1Area, out hv_TCell1Row,
                out hv_TCell1Column);
            hv_TIndex.Dispose();
            hv_TIndex = new HTuple();
            hv_CheckValue.Dispose();
            using (new HDevDisposeHelper())
            {
                // Flag 1 when the first size element and Length1 differ by more than 50 in either
                // direction, e.g. 200 against 230 gives 30 and flag 0, against 260 gives 60 and
                // flag 1.
                hv_CheckValue = new HTuple(((((hv_TCellSize.TupleSelect(
                    0)) - hv_TCell1Length1).TupleAbs()).TupleGreater(50)));
            }
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_TIndex = hv_TIndex.TupleConcat(hv_CheckValue);
                hv_TIndex.Dispose();
                hv_TIndex = ExpTmpLocalVar_TIndex;
            }
            hv_CheckValue.Dispose();
            using (new HDevDisposeHelper())
            {
                // The same tolerance of 50 is applied between the second size element and Length2.
                hv_CheckValue = new HTuple(((((hv_TCellSize.TupleSelect(
                    1)) - hv_TCell1Length2).TupleAbs()).TupleGreater(50)));
            }
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_TIndex = hv_TIndex.TupleConcat(hv_CheckValue);
                hv_TIndex.Dispose();
                hv_TIndex = ExpTmpLocalVar_TIndex;
            }
            hv_CheckValue.Dispose();
            using (new HDevDisposeHelper())
            {
                // This check is one-sided with no absolute value: it fails only when the area
                // falls more than 100 below the product of the two size elements, and any larger
                // area passes.
                hv_CheckValue = new HTuple(((((hv_TCellSize.TupleSelect(
                    0)) * (hv_TCellSize.TupleSelect(1))) - hv_TCell1Area).TupleGreater(
                    100)));
            }
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_TIndex = hv_TIndex.TupleConcat(hv_CheckValue);
                hv_TIndex.Dispose();
                hv_TIndex = ExpTmpLocalVar_TIndex;
            }
            hv_TIsFullCell.Dispose();
            // Start at 1 and clear it when the sum of the three flags is positive, meaning at
            // least one check failed.
            hv_TIsFullCell = 1;
            if ((int)(new HTuple((hv_TIndex.TupleSum()).TupleGreater(0))) != 0)
            {
                hv_TIsFullCell.Dispose();
                hv_TIsFullCell = 0;
            }
            hv_FullSize.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_FullSize = new HTuple();
                // Lengths are doubled to turn half-lengths into side lengths, e.g. half-lengths
                // 120 and 80 give [240, 160].
                hv_FullSize = hv_FullSize.TupleConcat(2 * hv_TCell1Length1);
                hv_FullSize = hv_FullSize.TupleConcat(2 * hv_TCell1Length2);
            }
            hv_TCell1Row1.Dispose();
            hv_TCell1Column1.Dispose();
            hv_TCell1Phi.Dispose();
            hv_TCell1Length1.Dispose();
            hv_TCell1Length2.Dispose();
            hv_TCell1Area.Dispose();
            hv_TCell1Row.Dispose();
            hv_TCell1Column.Dispose();
            hv_TIndex.Dispose();
            hv_CheckValue.Dispose();
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_TCell1Row1.Dispose();
            hv_TCell1Column1.Dispose();
            hv_TCell1Phi.Dispose();
            hv_TCell1Length1.Dispose();
            hv_TCell1Length2.Dispose();
            hv_TCell1Area.Dispose();
            hv_TCell1Row.Dispose();
            hv_TCell1Column.Dispose();
            hv_TIndex.Dispose();
            hv_CheckValue.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
