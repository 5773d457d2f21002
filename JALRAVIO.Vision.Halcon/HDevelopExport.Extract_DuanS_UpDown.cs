/*
 * Builds a defect region from line and edge regions held in global variables, read through the
 * ExpGetGlobalVar_ accessors, and returns it in ho_RegionDifference. It first checks that both
 * line sets are present, then reads an integer type code from the global parameter table. When the
 * code is below 3, it trims two edge lines against neighbouring lines and finger regions. It then
 * adds the first object of the edge-break region and subtracts masked areas. Every local HALCON
 * object and tuple is disposed on each exit path, including the exception path, which rethrows.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    // Procedures 
    // Chapter: Develop
    // Short Description: Procedure exported by HDevelop. 
    public void Extract_DuanS_UpDown (HObject ho_ImageSub, out HObject ho_RegionDifference, 
        HTuple hv_thr_v)
    {



        // Local iconic variables 

        HObject ho_n1 = null, ho_p1 = null, ho_n2 = null, ho_pp1 = null;
        HObject ho_pp2 = null, ho_nn11 = null, ho_pp11 = null, ho_pp_Depot3 = null;
        HObject ho_RegionDilation = null, ho_nn_Depot3 = null, ho_RegionFinger = null;
        HObject ho_RegionErosion = null, ho_nn_Down = null, ho_RegionClosing = null;
        HObject ho_UnionRegionImgSeg1, ho_Region_Up_Dilation, ho_Difference;

        // Local control variables 

        HTuple hv_Number = new HTuple(), hv_Number1 = new HTuple();
        HTuple hv_Indices = new HTuple(), hv_Indices1 = new HTuple();
        HTuple hv_thr_c = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_n1);
        HOperatorSet.GenEmptyObj(out ho_p1);
        HOperatorSet.GenEmptyObj(out ho_n2);
        HOperatorSet.GenEmptyObj(out ho_pp1);
        HOperatorSet.GenEmptyObj(out ho_pp2);
        HOperatorSet.GenEmptyObj(out ho_nn11);
        HOperatorSet.GenEmptyObj(out ho_pp11);
        HOperatorSet.GenEmptyObj(out ho_pp_Depot3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_nn_Depot3);
        HOperatorSet.GenEmptyObj(out ho_RegionFinger);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_nn_Down);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_UnionRegionImgSeg1);
        HOperatorSet.GenEmptyObj(out ho_Region_Up_Dilation);
        HOperatorSet.GenEmptyObj(out ho_Difference);
        try
        {
          hv_Number.Dispose();
          HOperatorSet.CountObj(ExpGetGlobalVar_gRegionLines(), out hv_Number);
          hv_Number1.Dispose();
          HOperatorSet.CountObj(ExpGetGlobalVar_gHEdgeLines(), out hv_Number1);
          // If either global set is empty, the result stays empty and no parameter lookup or
          // morphology runs.
          if ((int)((new HTuple(hv_Number.TupleLess(1))).TupleOr(new HTuple(hv_Number1.TupleLess(
              1)))) != 0)
          {
            ho_RegionDifference.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionDifference);
            ho_n1.Dispose();
            ho_p1.Dispose();
            ho_n2.Dispose();
            ho_pp1.Dispose();
            ho_pp2.Dispose();
            ho_nn11.Dispose();
            ho_pp11.Dispose();
            ho_pp_Depot3.Dispose();
            ho_RegionDilation.Dispose();
            ho_nn_Depot3.Dispose();
            ho_RegionFinger.Dispose();
            ho_RegionErosion.Dispose();
            ho_nn_Down.Dispose();
            ho_RegionClosing.Dispose();
            ho_UnionRegionImgSeg1.Dispose();
            ho_Region_Up_Dilation.Dispose();
            ho_Difference.Dispose();

            hv_Number.Dispose();
            hv_Number1.Dispose();
            hv_Indices.Dispose();
            hv_Indices1.Dispose();
            hv_thr_c.Dispose();

            return;
          }
          ho_RegionDifference.Dispose();
          HOperatorSet.GenEmptyObj(out ho_RegionDifference);

          hv_Indices.Dispose();
          // TupleRegexpSelect returns the matching names themselves, not their positions.
          // TupleFind then turns those names back into indices in the same name table.
          HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^细栅类型", 
              out hv_Indices);
          hv_Indices1.Dispose();
          HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Indices, out hv_Indices1);
          hv_thr_c.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // Only the first matching index is used, and the value is truncated to an integer. If no
          // name matched, selecting element 0 of an empty tuple raises a HalconException, which
          // the catch block rethrows.
          hv_thr_c = ExpGetGlobalVar_gInPutParam().TupleSelect(hv_Indices1.TupleSelect(
              0)).TupleInt();
          }
          // Codes below 3 run the full trimming below; 3 clears both regions; above 3, both
          // regions stay empty from their earlier initialisation. So codes of 3 and above lead to
          // the same result.
          if ((int)(new HTuple(hv_thr_c.TupleLess(3))) != 0)
          {
            ho_n1.Dispose();
            // SelectObj indices are 1-based. This branch needs at least 16 objects in the
            // edge-line set and 4 in the region-line set, while the check above only ensures one
            // of each.
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_n1, 3);
            ho_p1.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_p1, 4);
            ho_n2.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_n2, 4);
            ho_pp1.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_pp1, 13);
            ho_pp2.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_pp2, 14);
            ho_nn11.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_nn11, 15);
            ho_pp11.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_pp11, 16);
            ho_pp_Depot3.Dispose();
            HOperatorSet.Union2(ho_pp1, ho_pp2, out ho_pp_Depot3);
            ho_RegionDilation.Dispose();
            // A 21 by 1 rectangle widens the two lines by 10 pixels on each side horizontally,
            // with no vertical growth. Pixels of ho_n1 within that band are then removed.
            HOperatorSet.DilationRectangle1(ho_pp_Depot3, out ho_RegionDilation, 21, 1);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_n1, ho_RegionDilation, out ExpTmpOutVar_0);
            ho_n1.Dispose();
            ho_n1 = ExpTmpOutVar_0;
            }

            ho_nn_Depot3.Dispose();
            HOperatorSet.Union2(ho_nn11, ho_pp11, out ho_nn_Depot3);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_nn_Depot3, out ho_RegionDilation, 21, 1);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_p1, ho_RegionDilation, out ExpTmpOutVar_0);
            ho_p1.Dispose();
            ho_p1 = ExpTmpOutVar_0;
            }

            ho_RegionFinger.Dispose();
            // Pixels of ho_n1 that fall in the finger region are stretched by 10 rows up and down
            // by the 1 by 21 dilation. Subtracting them cuts ho_n1 across each finger crossing.
            HOperatorSet.Intersection(ho_n1, ExpGetGlobalVar_gRegionFingerInter(), out ho_RegionFinger);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.DilationRectangle1(ho_RegionFinger, out ExpTmpOutVar_0, 1, 21);
            ho_RegionFinger.Dispose();
            ho_RegionFinger = ExpTmpOutVar_0;
            }

            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_n1, ho_RegionFinger, out ho_RegionDifference);
            ho_RegionErosion.Dispose();
            // An 11 by 1 erosion removes 5 pixels from each horizontal end of every run. For
            // example, a 30-pixel run keeps its middle 20 pixels, and runs narrower than 11 pixels
            // disappear. Intersecting with this drops short pieces left after the finger cut.
            HOperatorSet.ErosionRectangle1(ho_n1, out ho_RegionErosion, 11, 1);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_RegionDifference, ho_RegionErosion, out ExpTmpOutVar_0);
            ho_RegionDifference.Dispose();
            ho_RegionDifference = ExpTmpOutVar_0;
            }

            ho_RegionFinger.Dispose();
            // This repeats the finger cut and end-trimming on ho_p1, with the result collected in
            // ho_nn_Down.
            HOperatorSet.Intersection(ho_p1, ExpGetGlobalVar_gRegionFingerInter(), out ho_RegionFinger);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.DilationRectangle1(ho_RegionFinger, out ExpTmpOutVar_0, 1, 21);
            ho_RegionFinger.Dispose();
            ho_RegionFinger = ExpTmpOutVar_0;
            }

            ho_nn_Down.Dispose();
            HOperatorSet.Difference(ho_p1, ho_RegionFinger, out ho_nn_Down);
            ho_RegionErosion.Dispose();
            HOperatorSet.ErosionRectangle1(ho_p1, out ho_RegionErosion, 11, 1);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_nn_Down, ho_RegionErosion, out ExpTmpOutVar_0);
            ho_nn_Down.Dispose();
            ho_nn_Down = ExpTmpOutVar_0;
            }

            //*膨胀后正常,去短边漏检.管控漏检.
            {
            HObject ExpTmpOutVar_0;
            // The trimmed pieces of both edge lines are merged before the shared mask below is
            // subtracted.
            HOperatorSet.Union2(ho_RegionDifference, ho_nn_Down, out ExpTmpOutVar_0);
            ho_RegionDifference.Dispose();
            ho_RegionDifference = ExpTmpOutVar_0;
            }

            //*图像模板匹配得到的大部区域膨胀3,29.我们认为大部区域是没有缺片的.
            ho_RegionClosing.Dispose();
            HOperatorSet.DilationRectangle1(ho_n2, out ho_RegionClosing, 3, 29);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionDifference, ho_RegionClosing, out ExpTmpOutVar_0);
            ho_RegionDifference.Dispose();
            ho_RegionDifference = ExpTmpOutVar_0;
            }
          }
          else if ((int)(new HTuple(hv_thr_c.TupleEqual(3))) != 0)
          {
            // For code 3, both regions are explicitly reset. The edge-break step below then adds
            // its region with nothing removed from it.
            ho_RegionDifference.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionDifference);
            ho_RegionClosing.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionClosing);
          }
          ho_UnionRegionImgSeg1.Dispose();
          // Only the first object of the edge-break region is used. On every path it is added to
          // the result, minus ho_RegionClosing, which is non-empty only when the code is below 3.
          HOperatorSet.SelectObj(ExpGetGlobalVar_gEdgeBreakRegion(), out ho_UnionRegionImgSeg1, 1);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_UnionRegionImgSeg1, ho_RegionClosing, out ExpTmpOutVar_0);
          ho_UnionRegionImgSeg1.Dispose();
          ho_UnionRegionImgSeg1 = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionDifference, ho_UnionRegionImgSeg1, out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;
          }
          ho_Region_Up_Dilation.Dispose();
          // A 21 by 51 rectangle widens this global region by 10 columns and 25 rows on each side.
          // The whole widened area is removed from the result.
          HOperatorSet.DilationRectangle1(ExpGetGlobalVar_RegionSkip4(), out ho_Region_Up_Dilation, 
              21, 51);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionDifference, ho_Region_Up_Dilation, out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;
          }

          ho_Difference.Dispose();
          // This circle of radius 10.5 is centred on the image origin, so only its quarter inside
          // the image matters. Subtracting it clears pixels within 10.5 of the top-left corner.
          HOperatorSet.GenCircle(out ho_Difference, 0, 0, 10.5);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionDifference, ho_Difference, out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;
          }

          // The intermediates are released here; ho_RegionDifference is left alive because the
          // caller owns it through the out parameter.
          ho_n1.Dispose();
          ho_p1.Dispose();
          ho_n2.Dispose();
          ho_pp1.Dispose();
          ho_pp2.Dispose();
          ho_nn11.Dispose();
          ho_pp11.Dispose();
          ho_pp_Depot3.Dispose();
          ho_RegionDilation.Dispose();
          ho_nn_Depot3.Dispose();
          ho_RegionFinger.Dispose();
          ho_RegionErosion.Dispose();
          ho_nn_Down.Dispose();
          ho_RegionClosing.Dispose();
          ho_UnionRegionImgSeg1.Dispose();
          ho_Region_Up_Dilation.Dispose();
          ho_Difference.Dispose();

          hv_Number.Dispose();
          hv_Number1.Dispose();
          hv_Indices.Dispose();
          hv_Indices1.Dispose();
          hv_thr_c.Dispose();

          return;
        }
        catch (HalconException HDevExpDefaultException)
        {
          // On failure, the locals are released the same way before the original exception is
          // rethrown; the output region is not disposed here.
          ho_n1.Dispose();
          ho_p1.Dispose();
          ho_n2.Dispose();
          ho_pp1.Dispose();
          ho_pp2.Dispose();
          ho_nn11.Dispose();
          ho_pp11.Dispose();
          ho_pp_Depot3.Dispose();
          ho_RegionDilation.Dispose();
          ho_nn_Depot3.Dispose();
          ho_RegionFinger.Dispose();
          ho_RegionErosion.Dispose();
          ho_nn_Down.Dispose();
          ho_RegionClosing.Dispose();
          ho_UnionRegionImgSeg1.Dispose();
          ho_Region_Up_Dilation.Dispose();
          ho_Difference.Dispose();

          hv_Number.Dispose();
          hv_Number1.Dispose();
          hv_Indices.Dispose();
          hv_Indices1.Dispose();
          hv_thr_c.Dispose();

          throw HDevExpDefaultException;
        }
    }
}
