/*
 * Checks whether a four-corner cell has plausible proportions, setting SizeFlag to 2 when either
 * of two shape tests fails and leaving it at 0 otherwise. The corners are read from matching
 * indexes of the row and column tuples as top-left, top-right, bottom-right and bottom-left. The
 * left and right sides are compared first. Only when they differ by less than 100 are the top and
 * bottom sides measured and their mean checked against a band built from fixed reference sizes.
 * The output region is always empty, and every local tuple is disposed on each return path and
 * before a HALCON error is rethrown.
 */
using HalconDotNet;
public partial class HDevelopExport
{
  /// <summary>
  /// RowCorner and ColCorner need at least four values at matching indexes. Only indexes 0 to 3 are
  /// used as corners, but the below-10 test looks at the maximum over all values.
  /// </summary>
  public void CheckCellSize(out HObject ho_RegBigSize, HTuple hv_RowCorner, 
      HTuple hv_ColCorner, out HTuple hv_SizeFlag)
  {
    // Local control variables 
    
    HTuple hv_RowTL = new HTuple(), hv_ColTL = new HTuple();
    HTuple hv_RowTR = new HTuple(), hv_ColTR = new HTuple();
    HTuple hv_RowBR = new HTuple(), hv_ColBR = new HTuple();
    HTuple hv_RowBL = new HTuple(), hv_ColBL = new HTuple();
    HTuple hv_Distance1 = new HTuple(), hv_Distance2 = new HTuple();
    HTuple hv_Distance3 = new HTuple(), hv_Distance4 = new HTuple();
    HTuple hv_AbsolutSizeX = new HTuple(), hv_AbsoluteSizeY = new HTuple();
    HTuple hv_SizeYMax = new HTuple(), hv_SizeYMin = new HTuple();
    HTuple hv_MeanDistances = new HTuple(), hv_MaxDistance = new HTuple();
    HTuple hv_MinDistance = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegBigSize);
    //校验Cell大小。
    hv_SizeFlag = new HTuple();
    hv_SizeFlag.Dispose();
    // Zero is also the result of both early returns below, so it does not by itself show that the
    // size checks ran.
    hv_SizeFlag = 0;
    try
    {
      // Only the row tuple's length is checked. With fewer than four rows the method returns with
      // flag 0.
      if ((int)(new HTuple((new HTuple(hv_RowCorner.TupleLength())).TupleLess(
          4))) != 0)
      {
        hv_RowTL.Dispose();
        hv_ColTL.Dispose();
        hv_RowTR.Dispose();
        hv_ColTR.Dispose();
        hv_RowBR.Dispose();
        hv_ColBR.Dispose();
        hv_RowBL.Dispose();
        hv_ColBL.Dispose();
        hv_Distance1.Dispose();
        hv_Distance2.Dispose();
        hv_Distance3.Dispose();
        hv_Distance4.Dispose();
        hv_AbsolutSizeX.Dispose();
        hv_AbsoluteSizeY.Dispose();
        hv_SizeYMax.Dispose();
        hv_SizeYMin.Dispose();
        hv_MeanDistances.Dispose();
        hv_MaxDistance.Dispose();
        hv_MinDistance.Dispose();

        return;
      }
      // If every row or every column coordinate is below 10, the corners are treated as degenerate
      // and the method returns with flag 0.
      if ((int)(new HTuple(hv_RowCorner.TupleMax().TupleLess(10)).TupleOr(
          new HTuple(hv_ColCorner.TupleMax().TupleLess(10)))) != 0)
      {
        hv_RowTL.Dispose();
        hv_ColTL.Dispose();
        hv_RowTR.Dispose();
        hv_ColTR.Dispose();
        hv_RowBR.Dispose();
        hv_ColBR.Dispose();
        hv_RowBL.Dispose();
        hv_ColBL.Dispose();
        hv_Distance1.Dispose();
        hv_Distance2.Dispose();
        hv_Distance3.Dispose();
        hv_Distance4.Dispose();
        hv_AbsolutSizeX.Dispose();
        hv_AbsoluteSizeY.Dispose();
        hv_SizeYMax.Dispose();
        hv_SizeYMin.Dispose();
        hv_MeanDistances.Dispose();
        hv_MaxDistance.Dispose();
        hv_MinDistance.Dispose();

        return;
      }
      hv_RowTL.Dispose();
      using (new HDevDisposeHelper())
      {
        // Index order 0 to 3 is taken to be TL, TR, BR, BL, so the caller must supply corners in
        // that order.
        hv_RowTL = hv_RowCorner.TupleSelect(0);
      }
      hv_ColTL.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ColTL = hv_ColCorner.TupleSelect(0);
      }
      hv_RowTR.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_RowTR = hv_RowCorner.TupleSelect(1);
      }
      hv_ColTR.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ColTR = hv_ColCorner.TupleSelect(1);
      }
      hv_RowBR.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_RowBR = hv_RowCorner.TupleSelect(2);
      }
      hv_ColBR.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ColBR = hv_ColCorner.TupleSelect(2);
      }
      hv_RowBL.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_RowBL = hv_RowCorner.TupleSelect(3);
      }
      hv_ColBL.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ColBL = hv_ColCorner.TupleSelect(3);
      }
      hv_Distance1.Dispose();
      // Distance1 is the left side (TL to BL) and Distance2 the right side (BR to TR). Both are
      // reused for the top and bottom sides further down.
      HOperatorSet.DistancePp(hv_RowTL, hv_ColTL, hv_RowBL, hv_ColBL, out hv_Distance1);
      hv_Distance2.Dispose();
      HOperatorSet.DistancePp(hv_RowBR, hv_ColBR, hv_RowTR, hv_ColTR, out hv_Distance2);
      hv_Distance3.Dispose();
      HOperatorSet.DistancePp(hv_RowTL, hv_ColTL, hv_RowBR, hv_ColBR, out hv_Distance3);
      hv_Distance4.Dispose();
      HOperatorSet.DistancePp(hv_RowTR, hv_ColTR, hv_RowBL, hv_ColBL, out hv_Distance4);
      hv_AbsolutSizeX.Dispose();
      // Reference width and height, used only to scale the allowed width band.
      hv_AbsolutSizeX = 4430;
      hv_AbsoluteSizeY.Dispose();
      hv_AbsoluteSizeY = 182;
      hv_SizeYMax.Dispose();
      using (new HDevDisposeHelper())
      {
        // SizeYMax becomes 162 and SizeYMin becomes 184, the lower and upper bounds used for
        // MinDistance and MaxDistance.
        hv_SizeYMax = hv_AbsoluteSizeY - 20;
      }
      hv_SizeYMin.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_SizeYMin = hv_AbsoluteSizeY + 2;
      }
      // When the left and right sides differ by 100 or more, no further test runs and the flag
      // stays 0.
      if ((int)(new HTuple(((hv_Distance2 - hv_Distance1).TupleAbs()).TupleLess(
          100))) != 0)
      {
        // This flags a longer side that is close to twice the shorter one. For example, sides of
        // 90 and 180 give |180 - 180| = 0, so the flag is set to 2.
        if ((int)(new HTuple((((((hv_Distance2.TupleConcat(hv_Distance1))).TupleMax()) - 2 * ((hv_Distance2.TupleConcat(
            hv_Distance1)).TupleMin())).TupleAbs()).TupleLess(100))) != 0)
        {
          hv_SizeFlag.Dispose();
          hv_SizeFlag = 2;
        }
        hv_Distance1.Dispose();
        // The side lengths are overwritten with the top (TL to TR) and bottom (BR to BL) lengths.
        HOperatorSet.DistancePp(hv_RowTL, hv_ColTL, hv_RowTR, hv_ColTR, out hv_Distance1);
        hv_Distance2.Dispose();
        HOperatorSet.DistancePp(hv_RowBR, hv_ColBR, hv_RowBL, hv_ColBL, out hv_Distance2);
        hv_MeanDistances.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_MeanDistances = (hv_Distance1.TupleConcat(hv_Distance2)).TupleMean(
              );
        }
        hv_MaxDistance.Dispose();
        using (new HDevDisposeHelper())
        {
          // With integer tuples the division truncates, so MaxDistance is 4430*184/182 = 4478 and
          // MinDistance is 4430*162/182 = 3943.
          hv_MaxDistance = (hv_AbsolutSizeX * hv_SizeYMin) / hv_AbsoluteSizeY;
        }
        hv_MinDistance.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_MinDistance = (hv_AbsolutSizeX * hv_SizeYMax) / hv_AbsoluteSizeY;
        }
        // A mean top/bottom width of 4000 passes, while a width of 3900 or 4500 sets the flag to
        // 2.
        if ((int)(new HTuple(((hv_MeanDistances.TupleLess(hv_MinDistance))).TupleOr(
            new HTuple(hv_MeanDistances.TupleGreater(hv_MaxDistance))))) != 0)
        {
          hv_SizeFlag.Dispose();
          hv_SizeFlag = 2;
        }
      }
      hv_RowTL.Dispose();
      hv_ColTL.Dispose();
      hv_RowTR.Dispose();
      hv_ColTR.Dispose();
      hv_RowBR.Dispose();
      hv_ColBR.Dispose();
      hv_RowBL.Dispose();
      hv_ColBL.Dispose();
      hv_Distance1.Dispose();
      hv_Distance2.Dispose();
      hv_Distance3.Dispose();
      hv_Distance4.Dispose();
      hv_AbsolutSizeX.Dispose();
      hv_AbsoluteSizeY.Dispose();
      hv_SizeYMax.Dispose();
      hv_SizeYMin.Dispose();
      hv_MeanDistances.Dispose();
      hv_MaxDistance.Dispose();
      hv_MinDistance.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_RowTL.Dispose();
      hv_ColTL.Dispose();
      hv_RowTR.Dispose();
      hv_ColTR.Dispose();
      hv_RowBR.Dispose();
      hv_ColBR.Dispose();
      hv_RowBL.Dispose();
      hv_ColBL.Dispose();
      hv_Distance1.Dispose();
      hv_Distance2.Dispose();
      hv_Distance3.Dispose();
      hv_Distance4.Dispose();
      hv_AbsolutSizeX.Dispose();
      hv_AbsoluteSizeY.Dispose();
      hv_SizeYMax.Dispose();
      hv_SizeYMin.Dispose();
      hv_MeanDistances.Dispose();
      hv_MaxDistance.Dispose();
      hv_MinDistance.Dispose();

      // The locals are released before the HALCON error is rethrown. The region and flag outputs
      // have already been assigned at this point.
      throw HDevExpDefaultException;
    }
  }
}
