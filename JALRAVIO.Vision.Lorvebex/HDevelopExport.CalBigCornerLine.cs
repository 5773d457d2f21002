/*
 * Measures side lengths at up to four corner points and builds a region to exclude around them.
 * For each valid corner it draws a square around the point and intersects it with the two input
 * regions. It then passes the result and one pair of boundary lines to DrawSlideLinesLength. The
 * index picks the pair: 0 uses L/U, 1 R/U, 2 L/D, 3 R/D. The part of each square outside that
 * call's difference region is merged into RegionRemove. The per-corner lengths are joined into
 * SlideLength in corner order.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// RegionRemove and SlideLength are created here and owned by the caller afterwards. RowCorner
  /// drives the loop count and is read in parallel with ColCorner. MeanDiameter sets the corner
  /// square's size.
  /// </summary>
  public void CalBigCornerLine (HObject ho_RegionOpening8, HObject ho_o_RegionInter4, 
      HObject ho_o_LineL, HObject ho_o_LineU, HObject ho_o_LineR, HObject ho_o_LineD, 
      out HObject ho_RegionRemove, HTuple hv_MeanDiameter, HTuple hv_RowCorner, HTuple hv_ColCorner, 
      out HTuple hv_SlideLength)
  {



    // Local iconic variables 

    HObject ho_CornerRectangle, ho_RegionInter3, ho_RegionInter;
    HObject ho_RegionBetwn, ho_RegionDifference, ho_RegionComplement;

    // Local control variables 

    HTuple hv_i = new HTuple(), hv_SlideLength1 = new HTuple();
    HTuple hv_SlideLength2 = new HTuple(), hv_SlideLength3 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionRemove);
    HOperatorSet.GenEmptyObj(out ho_CornerRectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionInter3);
    HOperatorSet.GenEmptyObj(out ho_RegionInter);
    HOperatorSet.GenEmptyObj(out ho_RegionBetwn);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionComplement);
    hv_SlideLength = new HTuple();
    try
    {
      // SlideLength starts as four zeros. Corner 0's call replaces it entirely, so the zeros
      // survive only when corner 0 is skipped or absent.
      hv_SlideLength.Dispose();
      hv_SlideLength = new HTuple();
      hv_SlideLength[0] = 0;
      hv_SlideLength[1] = 0;
      hv_SlideLength[2] = 0;
      hv_SlideLength[3] = 0;
      ho_RegionRemove.Dispose();
      // RegionRemove starts empty so that each corner's Union2 has something to merge into.
      HOperatorSet.GenEmptyObj(out ho_RegionRemove);
      for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_RowCorner.TupleLength())) - 1); hv_i = (int)hv_i + 1)
      {
        // A corner is processed only if both its row and column are at least 1. For example, (0,
        // 250) or (120, -1) is skipped, and its length tuple stays at its initial value.
        if ((int)(new HTuple(((hv_ColCorner.TupleSelect(hv_i))).TupleLess(1))).TupleOr(new HTuple(((hv_RowCorner.TupleSelect(hv_i))).TupleLess(
            1))) == 0)
        {
          //生成角点附近的矩形区域
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_CornerRectangle.Dispose();
          // The rectangle has angle 0 and half-lengths of 2*MeanDiameter, so it is an axis-aligned
          // square centred on the corner. With MeanDiameter 10 it is 40 by 40 pixels.
          HOperatorSet.GenRectangle2(out ho_CornerRectangle, hv_RowCorner.TupleSelect(hv_i), hv_ColCorner.TupleSelect(
              hv_i), 0, 2 * hv_MeanDiameter, 2 * hv_MeanDiameter);
          }
          // Indices above 3 match no case, so for them only the square is generated and nothing is
          // measured or removed.
          switch ((int)hv_i)
          {
            case 0:
              //获取矩形区域与垫片求交集
              ho_RegionInter3.Dispose();
              // The square is clipped to RegionOpening8 first. That result is then clipped to
              // o_RegionInter4, and both clipped regions are passed to the measurement.
              HOperatorSet.Intersection(ho_CornerRectangle, ho_RegionOpening8, out ho_RegionInter3
                  );
              //获取上步交集与金属圆孔的交集
              ho_RegionInter.Dispose();
              HOperatorSet.Intersection(ho_RegionInter3, ho_o_RegionInter4, out ho_RegionInter);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_RegionBetwn.Dispose();
              ho_RegionDifference.Dispose();
              // Disposing SlideLength before the call releases the four-zero placeholder, because
              // the out argument replaces it with corner 0's measured length.
              hv_SlideLength.Dispose();
              //计算区域相交线L与U之间的边长
              DrawSlideLinesLength(ho_RegionInter3, ho_RegionInter, ho_o_LineL, ho_o_LineU,
                  out ho_RegionBetwn, out ho_RegionDifference, "M", 45, hv_RowCorner.TupleSelect(
                  hv_i), hv_ColCorner.TupleSelect(hv_i), hv_MeanDiameter, out hv_SlideLength);
              }

              // The difference keeps the part of the corner square not covered by the
              // RegionDifference that DrawSlideLinesLength returned.
              ho_RegionComplement.Dispose();
              //反选
              HOperatorSet.Difference(ho_CornerRectangle, ho_RegionDifference, out ho_RegionComplement
                  );
              //把四个角只有一条滑动线的区域消除掉，不参与贴靠面积计算
              {
              HObject ExpTmpOutVar_0;
              // Union2 writes into a temporary, so the old RegionRemove is disposed only after the
              // new union exists. This accumulates the removal area across all processed corners.
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionComplement, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
              }
              break;
            // Same steps as corner 0, but with lines R and U, and the result goes into
            // SlideLength1.
            case 1:
              //获取矩形区域与垫片求交集
              ho_RegionInter3.Dispose();
              HOperatorSet.Intersection(ho_CornerRectangle, ho_RegionOpening8, out ho_RegionInter3
                  );
              //获取上步交集与金属圆孔的交集
              ho_RegionInter.Dispose();
              HOperatorSet.Intersection(ho_RegionInter3, ho_o_RegionInter4, out ho_RegionInter);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_RegionBetwn.Dispose();
              ho_RegionDifference.Dispose();
              hv_SlideLength1.Dispose();
              //计算区域相交线R与U之间的边长
              DrawSlideLinesLength(ho_RegionInter3, ho_RegionInter, ho_o_LineR, ho_o_LineU,
                  out ho_RegionBetwn, out ho_RegionDifference, "M", 45, hv_RowCorner.TupleSelect(
                  hv_i), hv_ColCorner.TupleSelect(hv_i), hv_MeanDiameter, out hv_SlideLength1);
              }

              ho_RegionComplement.Dispose();
              //反选
              HOperatorSet.Difference(ho_CornerRectangle, ho_RegionDifference, out ho_RegionComplement
                  );
              //把四个角只有一条滑动线的区域消除掉，不参与贴靠面积计算
              {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionComplement, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
              }
              break;
            // Same steps with lines L and D, storing into SlideLength2.
            case 2:
              //获取矩形区域与垫片求交集
              ho_RegionInter3.Dispose();
              HOperatorSet.Intersection(ho_CornerRectangle, ho_RegionOpening8, out ho_RegionInter3
                  );
              //获取上步交集与金属圆孔的交集
              ho_RegionInter.Dispose();
              HOperatorSet.Intersection(ho_RegionInter3, ho_o_RegionInter4, out ho_RegionInter);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_RegionBetwn.Dispose();
              ho_RegionDifference.Dispose();
              hv_SlideLength2.Dispose();
              //计算区域相交线L与D之间的边长
              DrawSlideLinesLength(ho_RegionInter3, ho_RegionInter, ho_o_LineL, ho_o_LineD,
                  out ho_RegionBetwn, out ho_RegionDifference, "M", 45, hv_RowCorner.TupleSelect(
                  hv_i), hv_ColCorner.TupleSelect(hv_i), hv_MeanDiameter, out hv_SlideLength2);
              }

              ho_RegionComplement.Dispose();
              //反选
              HOperatorSet.Difference(ho_CornerRectangle, ho_RegionDifference, out ho_RegionComplement
                  );
              //把四个角只有一条滑动线的区域消除掉，不参与贴靠面积计算
              {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionComplement, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
              }
              break;
            // Same steps with lines R and D, storing into SlideLength3.
            case 3:
              //获取矩形区域与垫片求交集
              ho_RegionInter3.Dispose();
              HOperatorSet.Intersection(ho_CornerRectangle, ho_RegionOpening8, out ho_RegionInter3
                  );
              //获取上步交集与金属圆孔的交集
              ho_RegionInter.Dispose();
              HOperatorSet.Intersection(ho_RegionInter3, ho_o_RegionInter4, out ho_RegionInter);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_RegionBetwn.Dispose();
              ho_RegionDifference.Dispose();
              hv_SlideLength3.Dispose();
              //计算区域相交线R与D之间的边长
              DrawSlideLinesLength(ho_RegionInter3, ho_RegionInter, ho_o_LineR, ho_o_LineD,
                  out ho_RegionBetwn, out ho_RegionDifference, "M", 45, hv_RowCorner.TupleSelect(
                  hv_i), hv_ColCorner.TupleSelect(hv_i), hv_MeanDiameter, out hv_SlideLength3);
              }

              ho_RegionComplement.Dispose();
              //反选
              HOperatorSet.Difference(ho_CornerRectangle, ho_RegionDifference, out ho_RegionComplement
                  );
              //把四个角只有一条滑动线的区域消除掉，不参与贴靠面积计算
              {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionRemove, ho_RegionComplement, out ExpTmpOutVar_0);
              ho_RegionRemove.Dispose();
              ho_RegionRemove = ExpTmpOutVar_0;
              }
              break;
          }
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      {
      // The lengths are joined in corner order 0, 1, 2, 3. SlideLength1 to SlideLength3 start
      // empty, so a skipped corner among them adds nothing. The result therefore varies in length.
      // For example, if only corner 0 is skipped, the output is the four zeros followed by the
      // three measured lengths.
      HTuple
        ExpTmpLocalVar_SlideLength = ((hv_SlideLength.TupleConcat(hv_SlideLength1))).TupleConcat(
          hv_SlideLength2).TupleConcat(hv_SlideLength3);
      hv_SlideLength.Dispose();
      hv_SlideLength = ExpTmpLocalVar_SlideLength;
      }
      }
      // Only the local objects are released here. RegionRemove and SlideLength are returned to the
      // caller.
      ho_CornerRectangle.Dispose();
      ho_RegionInter3.Dispose();
      ho_RegionInter.Dispose();
      ho_RegionBetwn.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionComplement.Dispose();

      hv_i.Dispose();
      hv_SlideLength1.Dispose();
      hv_SlideLength2.Dispose();
      hv_SlideLength3.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error, the same locals are released before the exception is rethrown to the
      // caller.
      ho_CornerRectangle.Dispose();
      ho_RegionInter3.Dispose();
      ho_RegionInter.Dispose();
      ho_RegionBetwn.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionComplement.Dispose();

      hv_i.Dispose();
      hv_SlideLength1.Dispose();
      hv_SlideLength2.Dispose();
      hv_SlideLength3.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
