/*
 * Runs one pass of a HALCON extraction pipeline over a cell image and publishes its results as
 * regions, images and tuples. It reads its working images and settings through ExpGetGlobalVar_
 * getters, calls a chain of Extract_ helpers in a fixed order, and stores intermediate results
 * back through ExpSetGlobalVar_ setters so that later steps, and other code, read them from shared
 * state. Each notable image, region or tuple is also registered by name with AddObjectToVec.
 * Regions are collected into the global gRegionLines and then picked back out by position to fill
 * the out parameters, some of them zoomed to half scale. Every local is disposed on both the
 * normal and the HalconException path, and the exception is then rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Of the inputs, ho_Image feeds finger extraction and the debug display, ho_CellRegion bounds
  /// the edge, line and busbar steps, and ho_ImageO1 goes only to Extract_DianJi_COPY_1.
  /// ho_ImageSub, ho_PrintImageOut and ho_PrintRegionOut, and the image and region info and name
  /// tuples, leave as the empty objects and tuples created at the start. Only hv_PrintTupleValue
  /// and hv_PrintTupleName are filled, and ho_Region carries the dark-pixel threshold mask.
  /// </summary>
  public void C2_Extraction (HObject ho_Image, HObject ho_GrayImage4, HObject ho_CellRegion, HObject ho_ImageO1,
    // ho_ImageSub Output
    out HObject ho_ImageSub, 
    // ho_RegionHOut Output
    out HObject ho_RegionHOut, 
    // ho_RegionVOut Output
    out HObject ho_RegionVOut, 
    // ho_RegionLineV Output
    out HObject ho_RegionLineV, 
    // ho_RegionClipOut Output
    out HObject ho_RegionClipOut, 
    // ho_RegionDianJiOut Output
    out HObject ho_RegionDianJiOut, 
    // ho_RegionCornerLine Output
    out HObject ho_RegionCornerLine, 
    // ho_RegionTransLineH Output
    out HObject ho_RegionTransLineH, 
    // ho_RegionTransV1 Output
    out HObject ho_RegionTransV1, 
    // ho_RegionTransV Output
    out HObject ho_RegionTransV, 
    // ho_RegionTransLineV Output
    out HObject ho_RegionTransLineV, 
    // ho_PrintImageOut Output
    out HObject ho_PrintImageOut, 
    // ho_PrintRegionOut Output
    out HObject ho_PrintRegionOut, 
    // ho_Region Output
    out HObject ho_Region, 
    // hv_PrintImageInfo Output
    out HTuple hv_PrintImageInfo, 
    // hv_PrintImageName Output
    out HTuple hv_PrintImageName, 
    // hv_PrintRegionInfo Output
    out HTuple hv_PrintRegionInfo, 
    // hv_PrintRegionName Output
    out HTuple hv_PrintRegionName, 
    // hv_PrintTupleValue Output
    out HTuple hv_PrintTupleValue, 
    // hv_PrintTupleName Output
    out HTuple hv_PrintTupleName
    ) 
  {
    // Local iconic variables 
    HObject ho_GaoShuImage, ho_GaoShuRegion;
    // The only iconic local set to null instead of an empty object; concat_region assigns it
    // before each use, and it is handed straight to the gRegionLines setter.
    HObject ho_ConcatLines = null;
    // These are never created empty and never disposed in this method: each is assigned by an
    // operator and then handed to a global setter, and later steps read it back through the
    // matching getter.
    HObject ho_RegLineV4, ho_RegV4, ho_Reg1V4, ho_ImageSubDuanJ;
    HObject ho_EmptyObj, ho_RegionFinger;
    HObject ho_RegionEdgeLines, ho_RegionEdgeBreak;
    HObject ho_FilletR1, ho_FilletR2, ho_FilletT1, ho_FilletT2;
    HObject ho_FilletB1, ho_FilletB2, ho_FilletL1, ho_FilletL2;
    HObject ho_RegionEdgeR, ho_RegionEdgeT, ho_RegionEdgeB, ho_RegionEdgeL;
    HObject ho_RegionRealEdgeR, ho_RegionRealEdgeT, ho_RegionRealEdgeB, ho_RegionRealEdgeL;
    // ho_RegionEdgeLR, like ho_RegionFingerInter below, is assigned by SelectObj and passed to a
    // global setter, so it is left out of both cleanup lists.
    HObject ho_RegionLines, ho_RegionEdgeLR;
    HObject ho_RectangleMid1, ho_RectangleMid2, ho_RegionMidEdge;
    HObject ho_RegionLineVOut, ho_RegionClip, ho_RegionVV;
    HObject ho_RegionRealDianJiOut, ho_RegionDJMissOut, ho_RegionDJMoreOut, ho_RegionDJPianOut;
    HObject ho_RegionZhuMissOut, ho_RegionZhuMoreOut, ho_RegionStdDianJiOut;
    HObject ho_RegionDilation, ho_RegionIntersection, ho_ConnectedRegions1;
    HObject ho_RegionDJInter, ho_RegionDJ_Pian;
    HObject ho_RegDJMore2, ho_RegDJPian2, ho_RegZhuMiss2;
    HObject ho_RegionFingerRest, ho_RegionLineHOut, ho_RegionHShenSuo, ho_RegionFingerInter;
    HObject ho_RegionBusbar;
    HObject ho_RegionClipS, ho_RegionClipD, ho_RegionSkipDianJi;
    HObject ho_RegionDianJiS, ho_RegionDianJiD, ho_RegionDianJiDS;
    HObject ho_RegionVV3, ho_RegionVV2;
    HObject ho_RegionLineHUnion, ho_RegionTransLine, ho_RegionTmp;

    // Local control variables 
    HTuple hv_GaoShuInfo = new HTuple(), hv_GaoShuName = new HTuple();
    HTuple hv_GaoShuRegionInfo = new HTuple(), hv_GaoShuRegionName = new HTuple();
    HTuple hv_GaoShuTupleValue = new HTuple(), hv_GaoShuTupleName = new HTuple();
    HTuple hv_DaoFlag = new HTuple(), hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_EdgeInfo = new HTuple(), hv_Angle = new HTuple();
    HTuple hv_AngleVOut = new HTuple(), hv_AngleOut = new HTuple();
    HTuple hv_MatchFlag = new HTuple(), hv_ShanXianParam = new HTuple();
    HTuple hv_SelectedNames = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_MeanDiameter = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_AngleV = new HTuple(), hv_AngleH = new HTuple();
    HTuple hv_SkipRow = new HTuple(), hv_SkipColumn = new HTuple();
    HTuple hv_PianJiY = new HTuple(), hv_PianJiX = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Center_y = new HTuple(), hv_Center_x = new HTuple();
    HTuple hv_LinesFlag = new HTuple(), hv_NumberHOut = new HTuple();
    HTuple hv_ImageFlag = new HTuple(), hv_FactorIm2 = new HTuple();

    // Every out parameter and most iconic locals are created empty before the try. This allows the
    // Dispose-then-reassign pattern used throughout to run on the first assignment, and allows the
    // catch branch to dispose objects that were never computed.
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionHOut);
    HOperatorSet.GenEmptyObj(out ho_RegionVOut);
    HOperatorSet.GenEmptyObj(out ho_RegionLineV);
    HOperatorSet.GenEmptyObj(out ho_RegionClipOut);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiOut);
    HOperatorSet.GenEmptyObj(out ho_RegionCornerLine);
    HOperatorSet.GenEmptyObj(out ho_RegionTransLineH);
    HOperatorSet.GenEmptyObj(out ho_RegionTransV1);
    HOperatorSet.GenEmptyObj(out ho_RegionTransV);
    HOperatorSet.GenEmptyObj(out ho_RegionTransLineV);
    HOperatorSet.GenEmptyObj(out ho_PrintImageOut);
    HOperatorSet.GenEmptyObj(out ho_PrintRegionOut);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_GaoShuImage);
    HOperatorSet.GenEmptyObj(out ho_GaoShuRegion);
    HOperatorSet.GenEmptyObj(out ho_EmptyObj);
    HOperatorSet.GenEmptyObj(out ho_RegionFinger);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeLines);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeBreak);
    HOperatorSet.GenEmptyObj(out ho_FilletR1);
    HOperatorSet.GenEmptyObj(out ho_FilletR2);
    HOperatorSet.GenEmptyObj(out ho_FilletT1);
    HOperatorSet.GenEmptyObj(out ho_FilletT2);
    HOperatorSet.GenEmptyObj(out ho_FilletB1);
    HOperatorSet.GenEmptyObj(out ho_FilletB2);
    HOperatorSet.GenEmptyObj(out ho_FilletL1);
    HOperatorSet.GenEmptyObj(out ho_FilletL2);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeT);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeB);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeT);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeB);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_RectangleMid1);
    HOperatorSet.GenEmptyObj(out ho_RectangleMid2);
    HOperatorSet.GenEmptyObj(out ho_RegionMidEdge);
    HOperatorSet.GenEmptyObj(out ho_RegionLineVOut);
    HOperatorSet.GenEmptyObj(out ho_RegionClip);
    HOperatorSet.GenEmptyObj(out ho_RegionVV);
    HOperatorSet.GenEmptyObj(out ho_RegionRealDianJiOut);
    HOperatorSet.GenEmptyObj(out ho_RegionDJMissOut);
    HOperatorSet.GenEmptyObj(out ho_RegionDJMoreOut);
    HOperatorSet.GenEmptyObj(out ho_RegionDJPianOut);
    HOperatorSet.GenEmptyObj(out ho_RegionZhuMissOut);
    HOperatorSet.GenEmptyObj(out ho_RegionZhuMoreOut);
    HOperatorSet.GenEmptyObj(out ho_RegionStdDianJiOut);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionDJInter);
    HOperatorSet.GenEmptyObj(out ho_RegionDJ_Pian);
    HOperatorSet.GenEmptyObj(out ho_RegDJMore2);
    HOperatorSet.GenEmptyObj(out ho_RegDJPian2);
    HOperatorSet.GenEmptyObj(out ho_RegZhuMiss2);
    HOperatorSet.GenEmptyObj(out ho_RegionFingerRest);
    HOperatorSet.GenEmptyObj(out ho_RegionLineHOut);
    HOperatorSet.GenEmptyObj(out ho_RegionHShenSuo);
    HOperatorSet.GenEmptyObj(out ho_RegionBusbar);
    HOperatorSet.GenEmptyObj(out ho_RegionClipS);
    HOperatorSet.GenEmptyObj(out ho_RegionClipD);
    HOperatorSet.GenEmptyObj(out ho_RegionSkipDianJi);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiS);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiD);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiDS);
    HOperatorSet.GenEmptyObj(out ho_RegionVV3);
    HOperatorSet.GenEmptyObj(out ho_RegionVV2);
    HOperatorSet.GenEmptyObj(out ho_RegionLineHUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionTransLine);
    HOperatorSet.GenEmptyObj(out ho_RegionTmp);
    // The print tuples are out parameters too, so they must be assigned here before the try can
    // return normally.
    hv_PrintImageInfo = new HTuple();
    hv_PrintImageName = new HTuple();
    hv_PrintRegionInfo = new HTuple();
    hv_PrintRegionName = new HTuple();
    hv_PrintTupleValue = new HTuple();
    hv_PrintTupleName = new HTuple();
    // Any HalconException thrown by an operator or helper inside this block goes to the catch
    // below, which frees the locals and rethrows.
    try
    {
      // The GaoShu objects and tuples are reset to empty at the start of each call.
      ho_GaoShuImage.Dispose();
      HOperatorSet.GenEmptyObj(out ho_GaoShuImage);
      hv_GaoShuInfo.Dispose();
      hv_GaoShuInfo = new HTuple();
      hv_GaoShuName.Dispose();
      hv_GaoShuName = new HTuple();
      ho_GaoShuRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_GaoShuRegion);
      hv_GaoShuRegionInfo.Dispose();
      hv_GaoShuRegionInfo = new HTuple();
      hv_GaoShuRegionName.Dispose();
      hv_GaoShuRegionName = new HTuple();
      hv_GaoShuTupleValue.Dispose();
      hv_GaoShuTupleValue = new HTuple();
      hv_GaoShuTupleName.Dispose();
      hv_GaoShuTupleName = new HTuple();
      // The shared gImageSubDuanJ starts as an empty object. C2_GenEmptyObj and the image-list
      // registrations run while it is empty, before it is replaced by a sized image below.
      HOperatorSet.GenEmptyObj(out ho_ImageSubDuanJ);
      ExpSetGlobalVar_gImageSubDuanJ(ho_ImageSubDuanJ);
      C2_GenEmptyObj();

      // The image output and the print outputs are reset again inside the try, each disposed
      // before it is recreated.
      ho_ImageSub.Dispose();
      HOperatorSet.GenEmptyObj(out ho_ImageSub);
      ho_EmptyObj.Dispose();
      // ho_EmptyObj is an empty region rather than a generic empty object. It is passed as the
      // object argument of every "tuple" registration, where the value travels in the last
      // argument.
      HOperatorSet.GenEmptyRegion(out ho_EmptyObj);
      ho_PrintImageOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_PrintImageOut);
      hv_PrintImageInfo.Dispose();
      hv_PrintImageInfo = new HTuple();
      hv_PrintImageName.Dispose();
      hv_PrintImageName = new HTuple();
      ho_PrintRegionOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_PrintRegionOut);
      hv_PrintRegionName.Dispose();
      hv_PrintRegionName = new HTuple();
      hv_PrintRegionInfo.Dispose();
      hv_PrintRegionInfo = new HTuple();
      hv_PrintTupleValue.Dispose();
      hv_PrintTupleValue = new HTuple();
      hv_PrintTupleName.Dispose();
      hv_PrintTupleName = new HTuple();

      hv_Width.Dispose();
      hv_Height.Dispose();
      // The size of ImaGr_1x1 sets the size of the byte image below. For example, a 4096 by 2048
      // source gives a 4096 by 2048 gImageSubDuanJ.
      HOperatorSet.GetImageSize(ExpGetGlobalVar_ImaGr_1x1(), out hv_Width, out hv_Height);
      HOperatorSet.GenImageConst(out ho_ImageSubDuanJ, "byte", hv_Width, hv_Height);
      ExpSetGlobalVar_gImageSubDuanJ(ho_ImageSubDuanJ);
      using (new HDevDisposeHelper())
      {
        // Five global images are registered under the "image" kind. Each uses the same six-value
        // tuple, while region entries further down use three values. HDevDisposeHelper frees the
        // temporary tuples built by the TupleConcat chain when the using block ends.
        AddObjectToVec(ExpGetGlobalVar_ImaGSRB_1x1(), "image", 1, "ImaGSRB_1x1_C2", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      using (new HDevDisposeHelper())
      {
        // This image is registered without the _C2 suffix that its neighbours carry, so consumers
        // must look it up by that exact name.
        AddObjectToVec(ExpGetGlobalVar_ImaGr_1x1(), "image", 1, "ImaGr_1x1", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_ImaGSR_1x1(), "image", 1, "ImaGSR_1x1_C2", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_ImaGr_13x13(), "image", 1, "ImaGr_13x13", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_ImaBSR_1x1(), "image", 1, "ImaBSR_1x1_C2", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }

      // TupleRegexpSelect keeps the names in gEditParamNames that begin with the pattern, and
      // TupleFind turns them into positions in that same name tuple. Only the first position is
      // used, to pick the value from gEditInPutParam at the same index. For example, if names are
      // [a, b, pattern-x] and the values are [5, 6, 7], Indices is [2] and the value is 7. The
      // lookup depends on at least one name matching.
      hv_SelectedNames.Dispose();
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gEditParamNames(), "^栅线阈值", out hv_SelectedNames);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gEditParamNames(), hv_SelectedNames, out hv_Indices);
      hv_ShanXianParam.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ShanXianParam = ExpGetGlobalVar_gEditInPutParam().TupleSelect(hv_Indices.TupleSelect(0));
      }
      hv_SelectedNames.Dispose();
      // The same lookup as above, but against the second table pair, gParamNames and gInPutParam.
      // The picked value is stored both locally and in the global DaoFlag.
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^倒角模式", out hv_SelectedNames);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_SelectedNames, out hv_Indices);
      using (new HDevDisposeHelper())
      {
        hv_DaoFlag = ExpGetGlobalVar_gInPutParam().TupleSelect(hv_Indices.TupleSelect(0));
      }
      ExpSetGlobalVar_DaoFlag(hv_DaoFlag);

      ho_RegionFinger.Dispose();
      // The finger region from ho_Image, the global ImaGSR_1x1 and the cell region is the base for
      // edge-line extraction, for left and right edges, and later for horizontal lines after the
      // clip area is removed.
      Extract_Fingers_T(ho_Image, ExpGetGlobalVar_ImaGSR_1x1(), ho_CellRegion, out ho_RegionFinger);
      using (new HDevDisposeHelper())
      {
        // gImage1 is registered here as ImaC05R_1x1 and again near the end as ImaC32R_1x1, so the
        // same image appears under two names.
        AddObjectToVec(ExpGetGlobalVar_gImage1(), "image", 1, "ImaC05R_1x1", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      hv_MeanDiameter.Dispose();
      // The global mean diameter becomes the last control input of the edge-line extraction below.
      hv_MeanDiameter = new HTuple(ExpGetGlobalVar_gMeanDiameter());

      // ********** 获取边框直线 **********
      ho_RegionEdgeLines.Dispose();
      // Every output of Extract_EdgeLines_COPY_1 is disposed first, because the call reassigns all
      // of them and would otherwise leave the previous objects allocated.
      ho_RegionEdgeBreak.Dispose();
      ho_FilletR1.Dispose();
      ho_FilletR2.Dispose();
      ho_FilletT1.Dispose();
      ho_FilletT2.Dispose();
      ho_FilletB1.Dispose();
      ho_FilletB2.Dispose();
      ho_FilletL1.Dispose();
      ho_FilletL2.Dispose();
      ho_RegionEdgeR.Dispose();
      ho_RegionEdgeT.Dispose();
      ho_RegionEdgeB.Dispose();
      ho_RegionEdgeL.Dispose();
      ho_RegionRealEdgeR.Dispose();
      ho_RegionRealEdgeT.Dispose();
      ho_RegionRealEdgeB.Dispose();
      ho_RegionRealEdgeL.Dispose();
      hv_Angle.Dispose();
      hv_AngleV.Dispose();
      hv_AngleH.Dispose();
      hv_SkipRow.Dispose();
      hv_SkipColumn.Dispose();
      hv_EdgeInfo.Dispose();
      // A single call yields the edge lines, the break region, eight fillet regions, four edge and
      // four real-edge regions, the angles, the corner Row and Column tuples, the skip positions
      // and the EdgeInfo tuple. The fillets and edges go on to Extract_HLines_Std, and the skip
      // positions go to Extract_Skip_Clip_DV.
      Extract_EdgeLines_COPY_1(ho_CellRegion, ho_RegionFinger, ExpGetGlobalVar_gImage1(), 
          out ho_RegionEdgeLines, out ho_RegionEdgeBreak, out ho_FilletR1, out ho_FilletR2, 
          out ho_FilletT1, out ho_FilletT2, out ho_FilletB1, out ho_FilletB2, out ho_FilletL1, 
          out ho_FilletL2, out ho_RegionEdgeR, out ho_RegionEdgeT, out ho_RegionEdgeB, 
          out ho_RegionEdgeL, out ho_RegionRealEdgeR, out ho_RegionRealEdgeT, 
          out ho_RegionRealEdgeB, out ho_RegionRealEdgeL, 0, hv_MeanDiameter, out hv_Angle, 
          out hv_AngleV, out hv_AngleH, out hv_Row, out hv_Column, out hv_SkipRow, 
          out hv_SkipColumn, out hv_EdgeInfo);
      // RowJ and ColumnJ must be stored before the midpoint rectangles and before the
      // horizontal-line and busbar steps, which read them through the getters. Those rectangles
      // index up to position 7, so both tuples need at least eight values.
      ExpSetGlobalVar_RowJ(hv_Row);
      ExpSetGlobalVar_ColumnJ(hv_Column);
      // The horizontal and vertical angles are published as gAngleH and gAngleV. The local AngleH
      // and AngleV are also passed directly to the line and busbar steps.
      hv_AngleOut = new HTuple(hv_AngleH);
      ExpSetGlobalVar_gAngleH(hv_AngleOut);
      hv_AngleVOut = new HTuple(hv_AngleV);
      ExpSetGlobalVar_gAngleV(hv_AngleVOut);
      // Each display call runs only when an HDevelop window is open, so these blocks do not change
      // any result.
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_Image, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionEdgeR, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionEdgeT, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionEdgeB, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionEdgeL, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionRealEdgeR, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionRealEdgeT, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionRealEdgeB, HDevWindowStack.GetActive());
      }
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_RegionRealEdgeL, HDevWindowStack.GetActive());
      }

      // ********** 提取极片边 **********
      ho_RegionLines.Dispose();
      // SelectObj indices in HALCON start at 1, so this takes the first region produced by
      // Extract_LREdges and publishes it as RegionEdgeLR.
      Extract_LREdges(ho_CellRegion, ho_RegionFinger, out ho_RegionLines);
      HOperatorSet.SelectObj(ho_RegionLines, out ho_RegionEdgeLR, 1);
      ExpSetGlobalVar_RegionEdgeLR(ho_RegionEdgeLR);
      using (new HDevDisposeHelper())
      {
        ho_RectangleMid1.Dispose();
        // The rectangle is centred at the midpoint of corner points 6 and 7 of the zero-based Row
        // and Column tuples, with angle 0 and half-lengths 10 and 7, which makes it about 21
        // columns wide and 15 rows tall. For example, rows 100 and 120 and columns 50 and 70 give
        // a centre of (110, 60).
        HOperatorSet.GenRectangle2(out ho_RectangleMid1, 
            (ExpGetGlobalVar_RowJ().TupleSelect(6) + ExpGetGlobalVar_RowJ().TupleSelect(7)) / 2, 
            (ExpGetGlobalVar_ColumnJ().TupleSelect(6) + ExpGetGlobalVar_ColumnJ().TupleSelect(7)) / 2, 
            0, 10, 7);
      }
      using (new HDevDisposeHelper())
      {
        ho_RectangleMid2.Dispose();
        // The second rectangle has the same size but is centred between corner points 2 and 3.
        HOperatorSet.GenRectangle2(out ho_RectangleMid2, 
            (ExpGetGlobalVar_RowJ().TupleSelect(2) + ExpGetGlobalVar_RowJ().TupleSelect(3)) / 2, 
            (ExpGetGlobalVar_ColumnJ().TupleSelect(2) + ExpGetGlobalVar_ColumnJ().TupleSelect(3)) / 2, 
            0, 10, 7);
      }
      ho_RegionMidEdge.Dispose();
      // Merging the two small rectangles gives one region, registered later as RegMidEdge.
      HOperatorSet.Union2(ho_RectangleMid1, ho_RectangleMid2, out ho_RegionMidEdge);

      // ********** 提取大片缺陷 **********
      ho_RegionLineVOut.Dispose();
      ho_RegionClip.Dispose();
      ho_RegionVV.Dispose();
      // The vertical-line, clip and VV regions extracted here feed the DianJi step,
      // Extract_VLines2, the finger difference, and the zoomed RegP1DV output.
      Extract_VLines(ExpGetGlobalVar_gImage1(), ho_CellRegion, out ho_RegionLineVOut, 
          out ho_RegionClip, out ho_RegionVV);
      // ********** 提取点极合一 **********
      ho_RegionRealDianJiOut.Dispose();
      ho_RegionDJMissOut.Dispose();
      ho_RegionDJMoreOut.Dispose();
      ho_RegionDJPianOut.Dispose();
      ho_RegionZhuMissOut.Dispose();
      ho_RegionZhuMoreOut.Dispose();
      ho_RegionStdDianJiOut.Dispose();
      hv_PianJiY.Dispose();
      hv_PianJiX.Dispose();
      hv_MatchFlag.Dispose();
      // Besides the seven DianJi and Zhu regions, this call returns the PianJi offsets, registered
      // below as tuples, and a MatchFlag that the Extract_VLines2 call replaces.
      Extract_DianJi_COPY_1(ho_RegionLineVOut, ho_RegionClip, ho_ImageO1, out ho_RegionRealDianJiOut, 
          out ho_RegionDJMissOut, out ho_RegionDJMoreOut, out ho_RegionDJPianOut, out ho_RegionZhuMissOut, 
          out ho_RegionZhuMoreOut, out ho_RegionStdDianJiOut, out hv_PianJiY, out hv_PianJiX, 
          out hv_MatchFlag);
      ho_Region.Dispose();
      // The mask keeps gImage1 pixels with gray values from 0 to 90 inclusive. It becomes the
      // ho_Region output and limits the DianJi overlap below.
      HOperatorSet.Threshold(ExpGetGlobalVar_gImage1(), out ho_Region, 0, 90);
      ho_RegionDilation.Dispose();
      // An 11 by 1 rectangle widens each real DianJi region by 5 columns on each side without
      // changing its height. The overlap with the standard DianJi region therefore keeps only
      // standard pixels that lie horizontally near a real one.
      HOperatorSet.DilationRectangle1(ho_RegionRealDianJiOut, out ho_RegionDilation, 
          11, 1);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionStdDianJiOut, ho_RegionDilation, out ho_RegionIntersection);
      {
        HObject ExpTmpOutVar_0;
        // A 3 by 1 dilation adds one column on each side of the overlap. The temporary variable
        // lets the old region be disposed only after the new one has been computed.
        HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ExpTmpOutVar_0, 3, 1);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // A 1 by 7 erosion trims 3 rows from the top and bottom of each vertical run and removes
        // runs shorter than 7 rows. For example, a strip 20 rows tall becomes 14 rows.
        HOperatorSet.ErosionRectangle1(ho_RegionIntersection, out ExpTmpOutVar_0, 1, 7);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      ho_ConnectedRegions1.Dispose();
      // Connection splits the overlap into separate components, so the intersection with the dark
      // mask, the area and the centre are computed for each component.
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions1);
      ho_RegionDJInter.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions1, ho_Region, out ho_RegionDJInter);
      hv_Area.Dispose();
      hv_Center_y.Dispose();
      hv_Center_x.Dispose();
      HOperatorSet.AreaCenter(ho_RegionDJInter, out hv_Area, out hv_Center_y, 
          out hv_Center_x);
      ho_RegionDJ_Pian.Dispose();
      // Only components with an area from 30 to 99999 pixels are kept.
      HOperatorSet.SelectShape(ho_RegionDJInter, out ho_RegionDJ_Pian, "area", 
          "and", 30, 99999);
      // ********** 提取大片缺陷 **********
      ho_RegDJMore2.Dispose();
      ho_RegDJPian2.Dispose();
      ho_RegZhuMiss2.Dispose();
      hv_MatchFlag.Dispose();
      // hv_MatchFlag is disposed and reassigned here, so the flag returned by the DianJi step is
      // replaced by this call's value.
      Extract_VLines2(ho_RegionClip, ho_RegionVV, ho_RegionZhuMoreOut, out ho_RegDJMore2, 
          out ho_RegDJPian2, out ho_RegZhuMiss2, out hv_MatchFlag);
      using (new HDevDisposeHelper())
      {
        // The four DianJi and Zhu regions are registered under names ending in 4. Each uses the
        // three-value region tuple with 0.5 as its last value.
        AddObjectToVec(ho_RegionDJMoreOut, "region", 1, "RegDJMore4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionDJPianOut, "region", 1, "RegDJPian4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionZhuMissOut, "region", 1, "RegZhuMiss4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionZhuMoreOut, "region", 1, "RegZhuMore4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionMidEdge, "region", 1, "RegMidEdge", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      // The PianJi offsets are registered as tuple entries, with the empty region standing in as
      // the object.
      AddObjectToVec(ho_EmptyObj, "tuple", 1, "PianJiY", hv_PianJiY);
      AddObjectToVec(ho_EmptyObj, "tuple", 1, "PianJiX", hv_PianJiX);
      hv_LinesFlag.Dispose();
      hv_LinesFlag = 0;
      ho_RegionFingerRest.Dispose();
      // Removing the clip area from the finger region means that horizontal lines are searched
      // only in fingers outside the clips.
      HOperatorSet.Difference(ho_RegionFinger, ho_RegionClip, out ho_RegionFingerRest);
      // ********** 提取横边直线 **********
      ho_RegionLineHOut.Dispose();
      ho_RegionHShenSuo.Dispose();
      hv_NumberHOut.Dispose();
      // The horizontal-line step combines the remaining fingers with all fillet and edge regions,
      // the global NumberH, the corner tuples and AngleH. LinesFlag is passed as 0.
      Extract_HLines_Std(ho_RegionFingerRest, ho_CellRegion, ho_FilletR1, ho_FilletR2, 
          ho_FilletT1, ho_FilletT2, ho_FilletB1, ho_FilletB2, ho_FilletL1, ho_FilletL2, 
          ho_RegionEdgeR, ho_RegionEdgeT, ho_RegionEdgeB, ho_RegionEdgeL, ho_RegionRealEdgeR, 
          ho_RegionRealEdgeT, ho_RegionRealEdgeB, ho_RegionRealEdgeL, out ho_RegionLineHOut, 
          out ho_RegionHShenSuo, ExpGetGlobalVar_NumberH(), ExpGetGlobalVar_RowJ(), 
          ExpGetGlobalVar_ColumnJ(), hv_AngleH, hv_LinesFlag, out hv_NumberHOut);
      // TupleGreater gives 1 when NumberHOut is above 0, and that case forces MatchFlag to 2. For
      // example, NumberHOut 3 sets the flag to 2, while 0 leaves the value from Extract_VLines2 in
      // place.
      if ((int)(new HTuple(hv_NumberHOut.TupleGreater(0))) != 0)
      {
        hv_MatchFlag.Dispose();
        hv_MatchFlag = 2;
      }
      // The first shrunk horizontal region is published as gRegionFingerInter for code that reads
      // that global.
      HOperatorSet.SelectObj(ho_RegionHShenSuo, out ho_RegionFingerInter, 1);
      ExpSetGlobalVar_gRegionFingerInter(ho_RegionFingerInter);
      ho_RegionBusbar.Dispose();
      hv_NumberHOut.Dispose();
      // NumberHOut is disposed before this call because Extract_Busbar_Pos reassigns it with its
      // own count.
      Extract_Busbar_Pos(ho_CellRegion, ho_RegionClip, ho_RegionLineHOut, ho_RegionHShenSuo, 
          out ho_RegionBusbar, ExpGetGlobalVar_RowJ(), ExpGetGlobalVar_ColumnJ(), hv_AngleV, 
          out hv_NumberHOut);
      ho_RegionClipS.Dispose();
      ho_RegionClipD.Dispose();
      ho_RegionSkipDianJi.Dispose();
      ho_RegionDianJiS.Dispose();
      ho_RegionDianJiD.Dispose();
      ho_RegionDianJiDS.Dispose();
      // The skip, clip and DianJi regions here come only from the skip positions found during edge
      // extraction. Of the six, DianJiD and DianJiS go into gRegionLines below.
      Extract_Skip_Clip_DV(out ho_RegionClipS, out ho_RegionClipD, out ho_RegionSkipDianJi, 
          out ho_RegionDianJiS, out ho_RegionDianJiD, out ho_RegionDianJiDS, hv_SkipRow, 
          hv_SkipColumn);
      // VV is registered at its current scale with 0.5 as the last value, while the copy zoomed
      // twice below is registered with 0.25.
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionVV, "region", 1, "RegP2DV4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      ho_RegionVV3.Dispose();
      // Two zooms by 0.5 reduce VV to a quarter scale. For example, a region spanning 4000 by 2000
      // pixels ends up at 1000 by 500.
      HOperatorSet.ZoomRegion(ho_RegionVV, out ho_RegionVV3, 0.5, 0.5);
      ho_RegionVV2.Dispose();
      HOperatorSet.ZoomRegion(ho_RegionVV3, out ho_RegionVV2, 0.5, 0.5);
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionVV2, "region", 1, "RegP1DV", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.25));
      }
      // Seven regions are merged into the global gRegionLines one at a time, and each result is
      // written back before the next call reads it. The order of these pairs therefore fixes where
      // each region sits, and later steps read positions 1, 3, 4, 6 and 7 of this global.
      concat_region(ho_RegionLineHOut, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegionDianJiD, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegDJMore2, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegDJPian2, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegZhuMiss2, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegionDianJiS, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      concat_region(ho_RegionRealDianJiOut, ExpGetGlobalVar_gRegionLines(), out ho_ConcatLines);
      ExpSetGlobalVar_gRegionLines(ho_ConcatLines);
      using (new HDevDisposeHelper())
      {
        // The missed and standard DianJi regions are registered by name; they are not added to
        // gRegionLines.
        AddObjectToVec(ho_RegionDJMissOut, "region", 1, "RegDJMiss", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionStdDianJiOut, "region", 1, "RegStdDianJi", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      hv_ImageFlag.Dispose();
      using (new HDevDisposeHelper())
      {
        // The first EdgeInfo value is copied out as the image flag.
        hv_ImageFlag = hv_EdgeInfo.TupleSelect(0);
      }
      hv_PrintTupleValue.Dispose();
      // The print values are the whole EdgeInfo tuple, and the ten print names label its first ten
      // positions in order for display. The loop below registers the same values under its own set
      // of names, which differ at positions 0 and 9.
      hv_PrintTupleValue = new HTuple(hv_EdgeInfo);
      hv_PrintTupleName.Dispose();
      hv_PrintTupleName = new HTuple();
      hv_PrintTupleName[0] = "MatchFlag";
      hv_PrintTupleName[1] = "左边方向(AngleV)";
      hv_PrintTupleName[2] = "上边方向(AngleH)";
      hv_PrintTupleName[3] = "PianBigFlag";
      hv_PrintTupleName[4] = "PianX";
      hv_PrintTupleName[5] = "PianY";
      hv_PrintTupleName[6] = "PianXuan";
      hv_PrintTupleName[7] = "PianXMid";
      hv_PrintTupleName[8] = "PianYMid";
      hv_PrintTupleName[9] = "ChangeShanXian";
      string[] edgeInfoNames = new string[] { "IsEdgeLinesBreak", "AngleV", "AngleH", 
          "PianBigFlag", "PianX", "PianY", "PianXuan", "PianXMid", "PianYMid", "IsTypeChange" };
      // Each of the first ten EdgeInfo values becomes its own tuple entry. HDevDisposeHelper frees
      // the temporary TupleSelect result on each pass, and an EdgeInfo with fewer than ten values
      // makes TupleSelect fail, which goes to the catch.
      for (int i = 0; i < edgeInfoNames.Length; i++)
      {
        using (new HDevDisposeHelper())
        {
          AddObjectToVec(ho_EmptyObj, "tuple", 1, edgeInfoNames[i], hv_EdgeInfo.TupleSelect(i));
        }
      }

      // The fourth and third regions of gRegionLines are published as RegV4 and Reg1V4. They are
      // registered below as RegBarbusClose and RegBarbusOpen, and zoomed into the Trans outputs.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegV4, 4);
      ExpSetGlobalVar_RegV4(ho_RegV4);
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_Reg1V4, 3);
      ExpSetGlobalVar_Reg1V4(ho_Reg1V4);
      ho_RegionLineHUnion.Dispose();
      // Extract_UnionLine yields both the merged horizontal line used for RegionTransLineH and the
      // RegLineV4 region. RegLineV4 is stored globally before the union below reads it back.
      Extract_UnionLine(ho_RegionHShenSuo, out ho_RegionLineHUnion, out ho_RegLineV4);
      ExpSetGlobalVar_RegLineV4(ho_RegLineV4);
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_RegEdgeLines(), "region", 1, "RegEdgeLines", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      // The missed Zhu region from Extract_VLines2 is added to RegLineV4, and the result is stored
      // again. All later reads, including the zooms and ho_RegionLineV, see the combined region.
      HOperatorSet.Union2(ExpGetGlobalVar_RegLineV4(), ho_RegZhuMiss2, out ho_RegLineV4);
      ExpSetGlobalVar_RegLineV4(ho_RegLineV4);
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_RegLineV4(), "region", 1, "RegLineV4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionLineHOut, "region", 1, "RegLineH4", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_RegV4(), "region", 1, "RegBarbusClose", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_Reg1V4(), "region", 1, "RegBarbusOpen", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_RegEdgeBreak(), "region", 1, "RegEdgeBreak", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      hv_FactorIm2.Dispose();
      // With FactorIm2 at 2, each zoom factor below is 0.25 × 2 = 0.5, so all four Trans outputs
      // are at half scale.
      hv_FactorIm2 = 2;
      ho_RegionTransLine.Dispose();
      // A 1 by 3 erosion trims one row from the top and bottom of the merged horizontal line
      // before it is zoomed.
      HOperatorSet.ErosionRectangle1(ho_RegionLineHUnion, out ho_RegionTransLine, 1, 3);
      using (new HDevDisposeHelper())
      {
        ho_RegionTransLineH.Dispose();
        HOperatorSet.ZoomRegion(ho_RegionTransLine, out ho_RegionTransLineH, 0.25 * hv_FactorIm2, 
            0.25 * hv_FactorIm2);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionTransV.Dispose();
        HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegV4(), out ho_RegionTransV, 0.25 * hv_FactorIm2, 
            0.25 * hv_FactorIm2);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionTransV1.Dispose();
        HOperatorSet.ZoomRegion(ExpGetGlobalVar_Reg1V4(), out ho_RegionTransV1, 0.25 * hv_FactorIm2, 
            0.25 * hv_FactorIm2);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionTransLineV.Dispose();
        HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegLineV4(), out ho_RegionTransLineV, 0.25 * hv_FactorIm2, 
            0.25 * hv_FactorIm2);
      }
      ho_RegionLineV.Dispose();
      // Union1 merges every object in RegLineV4 into one region for the ho_RegionLineV output.
      HOperatorSet.Union1(ExpGetGlobalVar_RegLineV4(), out ho_RegionLineV);
      ho_RegionHOut.Dispose();
      // The line, vertical, clip and DianJi outputs are positions 1, 4, 6 and 7 of gRegionLines.
      // Position 4 is the same object published as RegV4.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionHOut, 1);
      ho_RegionVOut.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionVOut, 4);
      ho_RegionClipOut.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionClipOut, 6);
      ho_RegionDianJiOut.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionDianJiOut, 
          7);
      ho_RegionCornerLine.Dispose();
      // The corner-line output starts empty and accumulates objects 5 to 8 of gHEdgeLines. At each
      // step the previous accumulator is disposed only after Union2 has produced the new one.
      HOperatorSet.GenEmptyRegion(out ho_RegionCornerLine);
      ho_RegionTmp.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionTmp, 5);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionCornerLine, ho_RegionTmp, out ExpTmpOutVar_0);
        ho_RegionCornerLine.Dispose();
        ho_RegionCornerLine = ExpTmpOutVar_0;
      }
      ho_RegionTmp.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionTmp, 6);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionCornerLine, ho_RegionTmp, out ExpTmpOutVar_0);
        ho_RegionCornerLine.Dispose();
        ho_RegionCornerLine = ExpTmpOutVar_0;
      }
      ho_RegionTmp.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionTmp, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionCornerLine, ho_RegionTmp, out ExpTmpOutVar_0);
        ho_RegionCornerLine.Dispose();
        ho_RegionCornerLine = ExpTmpOutVar_0;
      }
      ho_RegionTmp.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionTmp, 8);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionCornerLine, ho_RegionTmp, out ExpTmpOutVar_0);
        ho_RegionCornerLine.Dispose();
        ho_RegionCornerLine = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        // The real DianJi region, gImage1 under its second name, and the standard horizontal lines
        // are registered. This is the second registration of RegionLineHOut, after RegLineH4.
        AddObjectToVec(ho_RegionRealDianJiOut, "region", 1, "RegRealDianJi", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ExpGetGlobalVar_gImage1(), "image", 1, "ImaC32R_1x1", 
            new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(new HTuple(-1).TupleConcat(-1).TupleConcat(-1)));
      }
      using (new HDevDisposeHelper())
      {
        AddObjectToVec(ho_RegionLineHOut, "region", 1, "RegC32StdH", 
            new HTuple(-1).TupleConcat(-1).TupleConcat(0.5));
      }

      // Normal-path cleanup frees only the locals. Out parameters belong to the caller, and
      // objects handed to global setters, such as RegLineV4, RegV4, Reg1V4, RegionEdgeLR,
      // RegionFingerInter, gImageSubDuanJ and the concatenated lines, are left alive.
      ho_GaoShuImage.Dispose();
      ho_GaoShuRegion.Dispose();
      ho_EmptyObj.Dispose();
      ho_RegionFinger.Dispose();
      ho_RegionEdgeLines.Dispose();
      ho_RegionEdgeBreak.Dispose();
      ho_FilletR1.Dispose();
      ho_FilletR2.Dispose();
      ho_FilletT1.Dispose();
      ho_FilletT2.Dispose();
      ho_FilletB1.Dispose();
      ho_FilletB2.Dispose();
      ho_FilletL1.Dispose();
      ho_FilletL2.Dispose();
      ho_RegionEdgeR.Dispose();
      ho_RegionEdgeT.Dispose();
      ho_RegionEdgeB.Dispose();
      ho_RegionEdgeL.Dispose();
      ho_RegionRealEdgeR.Dispose();
      ho_RegionRealEdgeT.Dispose();
      ho_RegionRealEdgeB.Dispose();
      ho_RegionRealEdgeL.Dispose();
      ho_RegionLines.Dispose();
      ho_RectangleMid1.Dispose();
      ho_RectangleMid2.Dispose();
      ho_RegionMidEdge.Dispose();
      ho_RegionLineVOut.Dispose();
      ho_RegionClip.Dispose();
      ho_RegionVV.Dispose();
      ho_RegionRealDianJiOut.Dispose();
      ho_RegionDJMissOut.Dispose();
      ho_RegionDJMoreOut.Dispose();
      ho_RegionDJPianOut.Dispose();
      ho_RegionZhuMissOut.Dispose();
      ho_RegionZhuMoreOut.Dispose();
      ho_RegionStdDianJiOut.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_RegionDJInter.Dispose();
      ho_RegionDJ_Pian.Dispose();
      ho_RegDJMore2.Dispose();
      ho_RegDJPian2.Dispose();
      ho_RegZhuMiss2.Dispose();
      ho_RegionFingerRest.Dispose();
      ho_RegionLineHOut.Dispose();
      ho_RegionHShenSuo.Dispose();
      ho_RegionBusbar.Dispose();
      ho_RegionClipS.Dispose();
      ho_RegionClipD.Dispose();
      ho_RegionSkipDianJi.Dispose();
      ho_RegionDianJiS.Dispose();
      ho_RegionDianJiD.Dispose();
      ho_RegionDianJiDS.Dispose();
      ho_RegionVV3.Dispose();
      ho_RegionVV2.Dispose();
      ho_RegionLineHUnion.Dispose();
      ho_RegionTransLine.Dispose();
      ho_RegionTmp.Dispose();

      // Control tuples are freed the same way. Row, Column, DaoFlag and the two angle copies are
      // not listed here, since they were handed to global setters.
      hv_GaoShuInfo.Dispose();
      hv_GaoShuName.Dispose();
      hv_GaoShuRegionInfo.Dispose();
      hv_GaoShuRegionName.Dispose();
      hv_GaoShuTupleValue.Dispose();
      hv_GaoShuTupleName.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_EdgeInfo.Dispose();
      hv_Angle.Dispose();
      hv_MatchFlag.Dispose();
      hv_ShanXianParam.Dispose();
      hv_SelectedNames.Dispose();
      hv_Indices.Dispose();
      hv_MeanDiameter.Dispose();
      hv_AngleV.Dispose();
      hv_AngleH.Dispose();
      hv_SkipRow.Dispose();
      hv_SkipColumn.Dispose();
      hv_PianJiY.Dispose();
      hv_PianJiX.Dispose();
      hv_Area.Dispose();
      hv_Center_y.Dispose();
      hv_Center_x.Dispose();
      hv_LinesFlag.Dispose();
      hv_NumberHOut.Dispose();
      hv_ImageFlag.Dispose();
      hv_FactorIm2.Dispose();
    }
    catch (HalconException HDevExpDefaultException)
    {
      // The exception path repeats the same local cleanup so that a failing operator does not
      // leave HALCON objects allocated. Out parameters are not disposed here.
      ho_GaoShuImage.Dispose();
      ho_GaoShuRegion.Dispose();
      ho_EmptyObj.Dispose();
      ho_RegionFinger.Dispose();
      ho_RegionEdgeLines.Dispose();
      ho_RegionEdgeBreak.Dispose();
      ho_FilletR1.Dispose();
      ho_FilletR2.Dispose();
      ho_FilletT1.Dispose();
      ho_FilletT2.Dispose();
      ho_FilletB1.Dispose();
      ho_FilletB2.Dispose();
      ho_FilletL1.Dispose();
      ho_FilletL2.Dispose();
      ho_RegionEdgeR.Dispose();
      ho_RegionEdgeT.Dispose();
      ho_RegionEdgeB.Dispose();
      ho_RegionEdgeL.Dispose();
      ho_RegionRealEdgeR.Dispose();
      ho_RegionRealEdgeT.Dispose();
      ho_RegionRealEdgeB.Dispose();
      ho_RegionRealEdgeL.Dispose();
      ho_RegionLines.Dispose();
      ho_RectangleMid1.Dispose();
      ho_RectangleMid2.Dispose();
      ho_RegionMidEdge.Dispose();
      ho_RegionLineVOut.Dispose();
      ho_RegionClip.Dispose();
      ho_RegionVV.Dispose();
      ho_RegionRealDianJiOut.Dispose();
      ho_RegionDJMissOut.Dispose();
      ho_RegionDJMoreOut.Dispose();
      ho_RegionDJPianOut.Dispose();
      ho_RegionZhuMissOut.Dispose();
      ho_RegionZhuMoreOut.Dispose();
      ho_RegionStdDianJiOut.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_RegionDJInter.Dispose();
      ho_RegionDJ_Pian.Dispose();
      ho_RegDJMore2.Dispose();
      ho_RegDJPian2.Dispose();
      ho_RegZhuMiss2.Dispose();
      ho_RegionFingerRest.Dispose();
      ho_RegionLineHOut.Dispose();
      ho_RegionHShenSuo.Dispose();
      ho_RegionBusbar.Dispose();
      ho_RegionClipS.Dispose();
      ho_RegionClipD.Dispose();
      ho_RegionSkipDianJi.Dispose();
      ho_RegionDianJiS.Dispose();
      ho_RegionDianJiD.Dispose();
      ho_RegionDianJiDS.Dispose();
      ho_RegionVV3.Dispose();
      ho_RegionVV2.Dispose();
      ho_RegionLineHUnion.Dispose();
      ho_RegionTransLine.Dispose();
      ho_RegionTmp.Dispose();

      hv_GaoShuInfo.Dispose();
      hv_GaoShuName.Dispose();
      hv_GaoShuRegionInfo.Dispose();
      hv_GaoShuRegionName.Dispose();
      hv_GaoShuTupleValue.Dispose();
      hv_GaoShuTupleName.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_EdgeInfo.Dispose();
      hv_Angle.Dispose();
      hv_MatchFlag.Dispose();
      hv_ShanXianParam.Dispose();
      hv_SelectedNames.Dispose();
      hv_Indices.Dispose();
      hv_MeanDiameter.Dispose();
      hv_AngleV.Dispose();
      hv_AngleH.Dispose();
      hv_SkipRow.Dispose();
      hv_SkipColumn.Dispose();
      hv_PianJiY.Dispose();
      hv_PianJiX.Dispose();
      hv_Area.Dispose();
      hv_Center_y.Dispose();
      hv_Center_x.Dispose();
      hv_LinesFlag.Dispose();
      hv_NumberHOut.Dispose();
      hv_ImageFlag.Dispose();
      hv_FactorIm2.Dispose();

      // The original HalconException is rethrown, so the caller sees the failure after the locals
      // have been freed.
      throw HDevExpDefaultException;
    }
  }
}
