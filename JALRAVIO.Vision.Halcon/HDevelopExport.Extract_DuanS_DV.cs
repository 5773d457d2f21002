/*
 * Builds a region of dark spots and filled gaps along line structures in ho_ImageSub, drawn from
 * global line regions and a global parameter table. It takes three line regions out of
 * gRegionLines, reads a type value from gInPutParam, and runs the morphology chain only when that
 * value is below 3; otherwise the result stays empty. Inside the chain, vertical closing fills
 * gaps between line pieces, a quarter-scale pass cuts away the area around those joined edges, and
 * pixels at or above hv_thr_dv are subtracted. A dilated RegionSkip4 is removed last. Every local
 * is disposed on both paths, and the caller owns ho_RegionDifference.
 */
using HalconDotNet;
public partial class HDevelopExport
{
  public void Extract_DuanS_DV(HObject ho_ImageSub, out HObject ho_RegionDifference, 
      HTuple hv_thr_dv)
  {
      // Local iconic variables 

      HObject ho_RegionLines, ho_C4_ConnectionLines, ho_C2_ConnectionLines;
      HObject ho_C3_Intersection3_L_S, ho_C3_Erosion4_L_S, ho_C3_Closing2_L_S;
      HObject ho_C3_Union4_RegionDilation;
      HObject ho_C2_Intersection3_L_S, ho_BianYuan_closing2;
      HObject ho_C2_L_erosion3, ho_C2_Column_ZoomImage, ho_C4_AndLine_KeypointDilation;
      HObject ho_C3_AndL_S_Union10;
      HObject ho_BianYuan, ho_BianYuan_ZoomImage;
      HObject ho_C2_ConnectionLines_Dilation4;

      // Local control variables 

      HTuple hv_Index4 = new HTuple(), hv_Indexs = new HTuple();
      HTuple hv_Refering_id = new HTuple();

      // Initialize local and output iconic variables 
      HOperatorSet.GenEmptyObj(out ho_RegionDifference);
      HOperatorSet.GenEmptyObj(out ho_RegionLines);
      HOperatorSet.GenEmptyObj(out ho_C4_ConnectionLines);
      HOperatorSet.GenEmptyObj(out ho_C2_ConnectionLines);
      HOperatorSet.GenEmptyObj(out ho_C3_Intersection3_L_S);
      HOperatorSet.GenEmptyObj(out ho_C3_Erosion4_L_S);
      HOperatorSet.GenEmptyObj(out ho_C3_Closing2_L_S);
      HOperatorSet.GenEmptyObj(out ho_C3_Union4_RegionDilation);
      HOperatorSet.GenEmptyObj(out ho_C2_Intersection3_L_S);
      HOperatorSet.GenEmptyObj(out ho_BianYuan_closing2);
      HOperatorSet.GenEmptyObj(out ho_C2_L_erosion3);
      HOperatorSet.GenEmptyObj(out ho_C2_Column_ZoomImage);
      HOperatorSet.GenEmptyObj(out ho_C4_AndLine_KeypointDilation);
      HOperatorSet.GenEmptyObj(out ho_C3_AndL_S_Union10);
      HOperatorSet.GenEmptyObj(out ho_BianYuan);
      HOperatorSet.GenEmptyObj(out ho_BianYuan_ZoomImage);
      HOperatorSet.GenEmptyObj(out ho_C2_ConnectionLines_Dilation4);
      try
      {
          // Scratch output for in-place operators: each result is written here, the old object is
          // disposed, and the variable is pointed at the new one.
          HObject ExpTmpOutVar_0;
          // HALCON out operators allocate a new object, so each variable is disposed before it is
          // refilled to avoid leaking the empty object made above.
          ho_RegionLines.Dispose();
          // SelectObj indices are 1-based, so 2, 5 and 1 pick the second, fifth and first region
          // of gRegionLines.
          HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines, 
              2);
          ho_C4_ConnectionLines.Dispose();
          HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_C4_ConnectionLines, 
              5);
          ho_C2_ConnectionLines.Dispose();
          HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_C2_ConnectionLines, 
              1);
          ho_RegionDifference.Dispose();
          // Resetting to an empty region means that if the branch below is skipped, the final
          // difference still works and returns an empty region.
          HOperatorSet.GenEmptyObj(out ho_RegionDifference);

          hv_Index4.Dispose();
          // Collects the parameter names that begin with the anchored prefix, then TupleFind turns
          // those names into their positions in gParamNames.
          HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^细栅类型",out hv_Index4);
          hv_Indexs.Dispose();
          HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Index4, out hv_Indexs);
          hv_Refering_id.Dispose();
          using (new HDevDisposeHelper())
            {
             // Only the first match is used: its position indexes gInPutParam, and the value is
             // truncated to an integer.
             hv_Refering_id= ExpGetGlobalVar_gInPutParam().TupleSelect(hv_Indexs.TupleSelect(0)).TupleInt();
            }

          if ((int)(new HTuple(hv_Refering_id.TupleLess(3))) != 0)
          {
              ho_C3_Intersection3_L_S.Dispose();
              HOperatorSet.Intersection(ExpGetGlobalVar_C2_RegionOpening(), ho_C2_ConnectionLines, 
                  out ho_C3_Intersection3_L_S);
              ho_C3_Erosion4_L_S.Dispose();
              // This is a 1x3 vertical dilation, despite the Erosion name; the 1x3 erosion after
              // the horizontal closing undoes it.
              HOperatorSet.DilationRectangle1(ho_C3_Intersection3_L_S, out ho_C3_Erosion4_L_S, 
                  1, 3);

              ho_C3_Closing2_L_S.Dispose();
              // A 21x1 closing bridges horizontal gaps of up to about 20 pixels between line
              // pieces.
              HOperatorSet.ClosingRectangle1(ho_C3_Erosion4_L_S, out ho_C3_Closing2_L_S, 
                  21, 1);
              ho_C3_Intersection3_L_S.Dispose();
              HOperatorSet.ErosionRectangle1(ho_C3_Closing2_L_S, out ho_C3_Intersection3_L_S, 
                  1, 3);
              ho_C3_Union4_RegionDilation.Dispose();
              HOperatorSet.DilationRectangle1(ho_C4_ConnectionLines, out ho_C3_Union4_RegionDilation, 
                  1, 36);
              ho_C2_Intersection3_L_S.Dispose();
              HOperatorSet.Intersection(ho_C3_Union4_RegionDilation, ho_C3_Intersection3_L_S, 
                  out ho_C2_Intersection3_L_S);
              ho_C3_Union4_RegionDilation.Dispose();
              HOperatorSet.Union2(ho_C4_ConnectionLines, ho_C2_Intersection3_L_S, out ho_C3_Union4_RegionDilation
                  );
              ho_BianYuan_closing2.Dispose();
              // A vertical 1x18 closing joins parts of the union that are up to about 17 rows
              // apart.
              HOperatorSet.ClosingRectangle1(ho_C3_Union4_RegionDilation, out ho_BianYuan_closing2, 
                  1, 18);
              HOperatorSet.DilationRectangle1(ho_C3_Union4_RegionDilation, out ExpTmpOutVar_0, 
                  11, 1);
              ho_C3_Union4_RegionDilation.Dispose();
              ho_C3_Union4_RegionDilation = ExpTmpOutVar_0;
              ho_C2_L_erosion3.Dispose();
              HOperatorSet.Difference(ho_BianYuan_closing2, ho_C3_Union4_RegionDilation, 
                  out ho_C2_L_erosion3);
              HOperatorSet.Connection(ho_BianYuan_closing2, out ExpTmpOutVar_0);
              ho_BianYuan_closing2.Dispose();
              ho_BianYuan_closing2 = ExpTmpOutVar_0;
              HOperatorSet.SelectShape(ho_BianYuan_closing2, out ExpTmpOutVar_0, "height", 
                  "and", 30, 99999);
              ho_BianYuan_closing2.Dispose();
              ho_BianYuan_closing2 = ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_BianYuan_closing2, out ExpTmpOutVar_0);
              ho_BianYuan_closing2.Dispose();
              ho_BianYuan_closing2 = ExpTmpOutVar_0;

              ho_C2_Column_ZoomImage.Dispose();
              HOperatorSet.ZoomRegion(ho_BianYuan_closing2, out ho_C2_Column_ZoomImage, 
                  0.25, 0.25);
              ho_C4_AndLine_KeypointDilation.Dispose();
              HOperatorSet.DilationRectangle1(ho_C2_Column_ZoomImage, out ho_C4_AndLine_KeypointDilation, 
                  25, 17);
              // RegionLines is scaled down too, so the difference is taken in the same
              // coordinates.
              HOperatorSet.ZoomRegion(ho_RegionLines, out ExpTmpOutVar_0, 0.25, 0.25);
              ho_RegionLines.Dispose();
              ho_RegionLines = ExpTmpOutVar_0;
              ho_C3_AndL_S_Union10.Dispose();
              HOperatorSet.Difference(ho_RegionLines, ho_C4_AndLine_KeypointDilation, out ho_C3_AndL_S_Union10);
              HOperatorSet.OpeningRectangle1(ho_C3_AndL_S_Union10, out ExpTmpOutVar_0, 
                  3, 5);
              ho_C3_AndL_S_Union10.Dispose();
              ho_C3_AndL_S_Union10 = ExpTmpOutVar_0;
              ho_RegionDifference.Dispose();
              // Scaling back by 4 restores full-size coordinates. The region becomes blocky, with
              // steps of about 4 pixels.
              HOperatorSet.ZoomRegion(ho_C3_AndL_S_Union10, out ho_RegionDifference, 4, 
                  4);

              ho_BianYuan.Dispose();

              HOperatorSet.ReduceDomain(ho_ImageSub, ho_RegionDifference, out ho_BianYuan);
              ho_BianYuan_ZoomImage.Dispose();
              // Marks pixels of ho_ImageSub inside the search region with gray values from
              // hv_thr_dv to 255. If hv_thr_dv is above 255, this region is empty.
              HOperatorSet.Threshold(ho_BianYuan, out ho_BianYuan_ZoomImage, hv_thr_dv, 
                  255);
              // Spreads each bright pixel 50 columns to each side, so darker areas within that
              // distance of a bright pixel are also removed.
              HOperatorSet.DilationRectangle1(ho_BianYuan_ZoomImage, out ExpTmpOutVar_0, 
                  101, 1);
              ho_BianYuan_ZoomImage.Dispose();
              ho_BianYuan_ZoomImage = ExpTmpOutVar_0;
              HOperatorSet.ErosionRectangle1(ho_RegionDifference, out ExpTmpOutVar_0, 
                  25, 7);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
              HOperatorSet.Difference(ho_RegionDifference, ho_BianYuan_ZoomImage, out ExpTmpOutVar_0
                  );
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
              HOperatorSet.SelectShape(ho_RegionDifference, out ExpTmpOutVar_0, "height", 
                  "and", 3, 99999);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
              // Adds the gap fills from the vertical closing to the dark areas.
              HOperatorSet.Union2(ho_RegionDifference, ho_C2_L_erosion3, out ExpTmpOutVar_0
                  );
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
          }

          ho_C2_ConnectionLines_Dilation4.Dispose();
          // Runs in both cases. It removes a 21x51 neighbourhood (10 columns and 25 rows each
          // side) of RegionSkip4 from the result.
          HOperatorSet.DilationRectangle1(ExpGetGlobalVar_RegionSkip4(), out ho_C2_ConnectionLines_Dilation4, 
              21, 51);
          HOperatorSet.Difference(ho_RegionDifference, ho_C2_ConnectionLines_Dilation4, 
              out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;

         // ho_RegionDifference is left undisposed here, because it is returned to the caller.
         ho_C2_ConnectionLines.Dispose();
         ho_RegionLines.Dispose();
         ho_C4_ConnectionLines.Dispose();
         ho_C3_Intersection3_L_S.Dispose();
         ho_C3_Erosion4_L_S.Dispose();
         ho_C3_Closing2_L_S.Dispose();
         ho_C3_Union4_RegionDilation.Dispose();
         ho_C2_Intersection3_L_S.Dispose();
         ho_BianYuan_closing2.Dispose();
         ho_C2_L_erosion3.Dispose();
         ho_C2_Column_ZoomImage.Dispose();
         ho_C4_AndLine_KeypointDilation.Dispose();
         ho_C3_AndL_S_Union10.Dispose();
         ho_BianYuan.Dispose();
         ho_BianYuan_ZoomImage.Dispose();
         ho_C2_ConnectionLines_Dilation4.Dispose();
         hv_Index4.Dispose();
         hv_Indexs.Dispose();
         hv_Refering_id.Dispose();

          return;
      }
      catch (HalconException HDevExpDefaultException)
      {
          // Frees the same locals as the success path before passing the HALCON error on to the
          // caller.
          ho_C2_ConnectionLines.Dispose();
          ho_RegionLines.Dispose();
          ho_C4_ConnectionLines.Dispose();
          ho_C3_Intersection3_L_S.Dispose();
          ho_C3_Erosion4_L_S.Dispose();
          ho_C3_Closing2_L_S.Dispose();
          ho_C3_Union4_RegionDilation.Dispose();
          ho_C2_Intersection3_L_S.Dispose();
          ho_BianYuan_closing2.Dispose();
          ho_C2_L_erosion3.Dispose();
          ho_C2_Column_ZoomImage.Dispose();
          ho_C4_AndLine_KeypointDilation.Dispose();
          ho_C3_AndL_S_Union10.Dispose();
          ho_BianYuan.Dispose();
          ho_BianYuan_ZoomImage.Dispose();
          ho_C2_ConnectionLines_Dilation4.Dispose();
          hv_Index4.Dispose();
          hv_Indexs.Dispose();
          hv_Refering_id.Dispose();

          throw HDevExpDefaultException;
      }
  }

}
