/*
 * Finds and grades the cell region in a colour image. It reads settings from the parallel global
 * name and value tuples and builds a per-pixel minimum of channels 1 and 3. C1_StdCellRegion turns
 * that image into an inner region, four side object regions and four corner points. If the global
 * RegCellBreak4 region exceeds 20000 pixels, the method records it and returns early. Otherwise it
 * tests the inner region's bounding rectangle for a shift, runs CR_PrcsEdgeImage on each side and
 * CR_PrcsCornerImage on each corner, cutting corner results out of the inner region, and heads the
 * value and name tuples with an IsCellRegionBad code. Results leave through the out parameters and
 * also through ExpSetGlobalVar_* setters and AddObjectToVec.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ho_i_GrayImage4 only reaches the result when the global ColorMode is outside 0 to 2; the
  /// switch below otherwise replaces it with a conversion of ho_i_Image4. hv_o_EdgeImageInfo,
  /// hv_o_EdgeImageName, hv_o_EdgeRegionInfo and hv_o_EdgeRegionName are returned as the empty
  /// tuples set at the start. hv_o_EdgeTupleValue and hv_o_EdgeTupleValueName grow in step as the
  /// side and corner passes append to them.
  /// </summary>
  public void C1_CellRegion(HObject ho_i_Image4, HObject ho_i_GrayImage4, out HObject ho_o_RegionInter4, out HObject ho_o_RegionDiff4,
      out HObject ho_o_EdgeImageList, out HObject ho_o_EdgeRegionList, HTuple hv_i_InPutParam, out HTuple hv_o_EdgeImageInfo,
      out HTuple hv_o_EdgeImageName, out HTuple hv_o_EdgeRegionInfo, out HTuple hv_o_EdgeRegionName, out HTuple hv_o_EdgeTupleValue,
      out HTuple hv_o_EdgeTupleValueName)
  {




    // Local iconic variables 

    HObject ho_i_GrayImage4_COPY_INP_TMP;
    HObject ho_ImageR, ho_ImageB, ho_ImageSub, ho_ImageSub1;
    HObject ho_RegionDiff, ho_RegObjectLeft, ho_RegObjectUpper;
    HObject ho_RegObjectRight, ho_RegObjectBelow, ho_Domain;
    HObject ho_RegionUnion, ho_RegionUnion1, ho_RegRegionFillUp, ho_RegionOpening;
    HObject ho_Rectangle, ho_Rectangle1, ho_RegionMoveBreak;
    HObject ho_PossibleCraftPointU, ho_PossibleCraftPointD, ho_PossibleCraftPointL;
    HObject ho_PossibleCraftPointR, ho_RegBigCraftPoint;
    HObject ho_RegionErosion, ho_RegionDifference, ho_RegionDilation;
    HObject ho_ImageEdge, ho_ImageEdge1;
    HObject ho_ImageEdgeU, ho_RegionEdgeU, ho_RegionDiffU;
    HObject ho_ImageEdgeD, ho_RegionEdgeD, ho_RegionDiffD;
    HObject ho_ImageEdgeL, ho_RegionEdgeL, ho_RegionDiffL;
    HObject ho_ImageEdgeR, ho_RegionEdgeR, ho_RegionDiffR;
    HObject ho_RegionDifference1, ho_RegionDifference2, ho_RegionOpening1;
    HObject ho_RegionDilation1, ho_RegionDilation2, ho_RegionDifference3;
    HObject ho_RegionIntersection, ho_ConnectedRegions;
    HObject ho_RegionErosion1, ho_RegionOpening2, ho_RegionErosion2, ho_RegionDilation3;
    HObject ho_RegTemp, ho_RegTemp2, ho_U2, ho_RegTemp1;
    HObject ho_RegionCornerLU, ho_RegionCornerRU, ho_RegionCornerLD, ho_RegionCornerRD;
    HObject ho_RegionCorner;
    HObject ho_ImageEdgeRecorner_LU, ho_EdgeRegionRecorner_LU, ho_RegionRecorner_LU;
    HObject ho_ImageEdgeRecorner_RU, ho_EdgeRegionRecorner_RU, ho_RegionRecorner_RU;
    HObject ho_ImageEdgeRecorner_LD, ho_EdgeRegionRecorner_LD, ho_RegionRecorner_LD;
    HObject ho_ImageEdgeRecorner_RD, ho_EdgeRegionRecorner_RD, ho_RegionRecorner_RD;
    HObject ho_EmptyObject, ho_RegionGoodCell, ho_RegionBadCell;
    // These five objects are passed to global setters, and none of them is in the disposal lists
    // at the three exits, so the globals keep the objects they were given.
    HObject ho_RegCellBreak4, ho_gRegBigCraftPoint, ho_HSlideRegion;
    HObject ho_RegInter4, ho_RegDiff4;

    // Local control variables 

    HTuple hv_Herrates = new HTuple(), hv_Type = new HTuple();
    HTuple hv_Indices = new HTuple(), hv_BackGround = new HTuple();
    HTuple hv_GrayValueEdge = new HTuple(), hv_logo = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Min = new HTuple(), hv_Max = new HTuple(), hv_Range = new HTuple();
    HTuple hv_FineGridType = new HTuple();
    HTuple hv_CornerRow = new HTuple(), hv_CornerColumn = new HTuple();
    HTuple hv_Area = new HTuple(), hv_RowCenter = new HTuple(), hv_ColumnCenter = new HTuple();
    HTuple hv_IsMove = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
    HTuple hv_Ratio = new HTuple(), hv_CornerIndex = new HTuple(), hv_Offset = new HTuple();
    HTuple hv_EdgeInfo = new HTuple(), hv_EdgeName = new HTuple();
    HTuple hv_EdgeImageInfo_U = new HTuple(), hv_EdgeImageName_U = new HTuple();
    HTuple hv_EdgeRegionInfo_U = new HTuple(), hv_EdgeRegionName_U = new HTuple();
    HTuple hv_EdgeTupleValue_U = new HTuple(), hv_EdgeTupleValueName_U = new HTuple();
    HTuple hv_EdgeImageInfo_D = new HTuple(), hv_EdgeImageName_D = new HTuple();
    HTuple hv_EdgeRegionInfo_D = new HTuple(), hv_EdgeRegionName_D = new HTuple();
    HTuple hv_EdgeTupleValue_D = new HTuple(), hv_EdgeTupleValueName_D = new HTuple();
    HTuple hv_EdgeImageInfo_L = new HTuple(), hv_EdgeImageName_L = new HTuple();
    HTuple hv_EdgeRegionInfo_L = new HTuple(), hv_EdgeRegionName_L = new HTuple();
    HTuple hv_EdgeTupleValue_L = new HTuple(), hv_EdgeTupleValueName_L = new HTuple();
    HTuple hv_EdgeImageInfo_R = new HTuple(), hv_EdgeImageName_R = new HTuple();
    HTuple hv_EdgeRegionInfo_R = new HTuple(), hv_EdgeRegionName_R = new HTuple();
    HTuple hv_EdgeTupleValue_R = new HTuple(), hv_EdgeTupleValueName_R = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_DiameterList = new HTuple(), hv_Diameter = new HTuple();
    HTuple hv_gInPutParam = new HTuple();
    HTuple hv_RowRD = new HTuple(), hv_ColumnRD = new HTuple(), hv_PhiRD = new HTuple();
    HTuple hv_Length1RD = new HTuple(), hv_Length2RD = new HTuple();
    HTuple hv_TempParam = new HTuple();
    HTuple hv_EdgeImageInfo_LU = new HTuple(), hv_EdgeImageName_LU = new HTuple();
    HTuple hv_EdgeRegionInfo_LU = new HTuple(), hv_EdgeRegionName_LU = new HTuple();
    HTuple hv_EdgeTupleValue_LU = new HTuple(), hv_EdgeTupleValueName_LU = new HTuple();
    HTuple hv_EdgeImageInfo_RU = new HTuple(), hv_EdgeImageName_RU = new HTuple();
    HTuple hv_EdgeRegionInfo_RU = new HTuple(), hv_EdgeRegionName_RU = new HTuple();
    HTuple hv_EdgeTupleValue_RU = new HTuple(), hv_EdgeTupleValueName_RU = new HTuple();
    HTuple hv_EdgeImageInfo_LD = new HTuple(), hv_EdgeImageName_LD = new HTuple();
    HTuple hv_EdgeRegionInfo_LD = new HTuple(), hv_EdgeRegionName_LD = new HTuple();
    HTuple hv_EdgeTupleValue_LD = new HTuple(), hv_EdgeTupleValueName_LD = new HTuple();
    HTuple hv_EdgeImageInfo_RD = new HTuple(), hv_EdgeImageName_RD = new HTuple();
    HTuple hv_EdgeRegionInfo_RD = new HTuple(), hv_EdgeRegionName_RD = new HTuple();
    HTuple hv_EdgeTupleValue_RD = new HTuple(), hv_EdgeTupleValueName_RD = new HTuple();
    HTuple hv_AreaInter = new HTuple(), hv_RowInter = new HTuple();
    HTuple hv_ColumnInter = new HTuple(), hv_AreaBreak = new HTuple();
    HTuple hv_CellIsFull = new HTuple(), hv_CellInfo = new HTuple();
    // The method works on this local handle rather than on the parameter. The colour-mode switch
    // may swap in a converted image, and the handle is disposed at each exit.
    ho_i_GrayImage4_COPY_INP_TMP = new HObject(ho_i_GrayImage4);

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_RegionInter4);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDiff4);
    HOperatorSet.GenEmptyObj(out ho_o_EdgeImageList);
    HOperatorSet.GenEmptyObj(out ho_o_EdgeRegionList);
    HOperatorSet.GenEmptyObj(out ho_ImageR);
    HOperatorSet.GenEmptyObj(out ho_ImageB);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_ImageSub1);
    HOperatorSet.GenEmptyObj(out ho_RegionDiff);
    HOperatorSet.GenEmptyObj(out ho_RegObjectLeft);
    HOperatorSet.GenEmptyObj(out ho_RegObjectUpper);
    HOperatorSet.GenEmptyObj(out ho_RegObjectRight);
    HOperatorSet.GenEmptyObj(out ho_RegObjectBelow);
    HOperatorSet.GenEmptyObj(out ho_Domain);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_RegRegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    HOperatorSet.GenEmptyObj(out ho_RegionMoveBreak);
    HOperatorSet.GenEmptyObj(out ho_PossibleCraftPointU);
    HOperatorSet.GenEmptyObj(out ho_PossibleCraftPointD);
    HOperatorSet.GenEmptyObj(out ho_PossibleCraftPointL);
    HOperatorSet.GenEmptyObj(out ho_PossibleCraftPointR);
    HOperatorSet.GenEmptyObj(out ho_RegBigCraftPoint);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_ImageEdge);
    HOperatorSet.GenEmptyObj(out ho_ImageEdge1);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeU);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeU);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffU);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeD);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeD);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffD);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffL);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffR);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegTemp);
    HOperatorSet.GenEmptyObj(out ho_RegTemp2);
    HOperatorSet.GenEmptyObj(out ho_U2);
    HOperatorSet.GenEmptyObj(out ho_RegTemp1);
    HOperatorSet.GenEmptyObj(out ho_RegionCornerLU);
    HOperatorSet.GenEmptyObj(out ho_RegionCornerRU);
    HOperatorSet.GenEmptyObj(out ho_RegionCornerLD);
    HOperatorSet.GenEmptyObj(out ho_RegionCornerRD);
    HOperatorSet.GenEmptyObj(out ho_RegionCorner);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeRecorner_LU);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegionRecorner_LU);
    HOperatorSet.GenEmptyObj(out ho_RegionRecorner_LU);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeRecorner_RU);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegionRecorner_RU);
    HOperatorSet.GenEmptyObj(out ho_RegionRecorner_RU);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeRecorner_LD);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegionRecorner_LD);
    HOperatorSet.GenEmptyObj(out ho_RegionRecorner_LD);
    HOperatorSet.GenEmptyObj(out ho_ImageEdgeRecorner_RD);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegionRecorner_RD);
    HOperatorSet.GenEmptyObj(out ho_RegionRecorner_RD);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_RegionGoodCell);
    HOperatorSet.GenEmptyObj(out ho_RegionBadCell);
    hv_o_EdgeImageInfo = new HTuple();
    hv_o_EdgeImageName = new HTuple();
    hv_o_EdgeRegionInfo = new HTuple();
    hv_o_EdgeRegionName = new HTuple();
    hv_o_EdgeTupleValue = new HTuple();
    hv_o_EdgeTupleValueName = new HTuple();
    try
    {
      // The outputs are reset to fresh empty objects and tuples. From here on the value and name
      // tuples only grow by concatenation: side and corner results are appended, and the status
      // code is prepended.
      ho_o_EdgeImageList.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_EdgeImageList);
      hv_o_EdgeImageInfo.Dispose();
      hv_o_EdgeImageInfo = new HTuple();
      hv_o_EdgeImageName.Dispose();
      hv_o_EdgeImageName = new HTuple();
      ho_o_EdgeRegionList.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_EdgeRegionList);
      hv_o_EdgeRegionName.Dispose();
      hv_o_EdgeRegionName = new HTuple();
      hv_o_EdgeRegionInfo.Dispose();
      hv_o_EdgeRegionInfo = new HTuple();
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = new HTuple();
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = new HTuple();
      //***************皮带方向
      hv_Type.Dispose();
      // Settings are looked up by name prefix. TupleRegexpSelect picks the names in the global
      // gParamNames list that start with the given text, TupleFind returns the position where they
      // occur, and the first position indexes the global gInPutParam tuple. The two global tuples
      // must stay aligned index for index, and a name with this prefix has to exist for
      // TupleSelect(0) to pick a meaningful index.
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^皮带方向", out hv_Type);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Type, out hv_Indices);
      hv_Herrates.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_Herrates = ExpGetGlobalVar_gInPutParam().TupleSelect(
          hv_Indices.TupleSelect(0));
      }
      //***************背景模式
      hv_Type.Dispose();
      // The same prefix lookup reads the value whose name begins with 背景模式.
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^背景模式", out hv_Type);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Type, out hv_Indices);
      hv_BackGround.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_BackGround = ExpGetGlobalVar_gInPutParam().TupleSelect(
          hv_Indices.TupleSelect(0));
      }
      //***************硅片阈值
      hv_Type.Dispose();
      // The same prefix lookup reads the value whose name begins with 硅片阈值.
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^硅片阈值", out hv_Type);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Type, out hv_Indices);
      hv_GrayValueEdge.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_GrayValueEdge = ExpGetGlobalVar_gInPutParam().TupleSelect(
          hv_Indices.TupleSelect(0));
      }
      //
      ho_o_RegionDiff4.Dispose();
      // o_RegionDiff4 stays empty if the early return below is taken, because the per-side
      // difference regions are only unioned into it afterwards.
      HOperatorSet.GenEmptyObj(out ho_o_RegionDiff4);
      //
      ho_o_RegionInter4.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionInter4);
      //
      switch (ExpGetGlobalVar_ColorMode().I)
      {
        case 0:
          ho_i_GrayImage4_COPY_INP_TMP.Dispose();
          HOperatorSet.Rgb1ToGray(ho_i_Image4, out ho_i_GrayImage4_COPY_INP_TMP);
          break;
        case 1:
          ho_i_GrayImage4_COPY_INP_TMP.Dispose();
          HOperatorSet.AccessChannel(ho_i_Image4, out ho_i_GrayImage4_COPY_INP_TMP, 1);
          break;
        case 2:
          ho_i_GrayImage4_COPY_INP_TMP.Dispose();
          HOperatorSet.Rgb1ToGray(ho_i_Image4, out ho_i_GrayImage4_COPY_INP_TMP);
          break;
      }
      //
      hv_logo = 128;
      ExpSetGlobalVar_MeanDiameter(hv_logo);
      //
      hv_Width.Dispose(); hv_Height.Dispose();
      // Width and Height come from the working grey image. The corner search later uses them to
      // split the image into quadrants with a 100-pixel border.
      HOperatorSet.GetImageSize(ho_i_GrayImage4_COPY_INP_TMP, out hv_Width, out hv_Height);
      hv_Min.Dispose(); hv_Max.Dispose(); hv_Range.Dispose();
      // With a percentage of 10, MinMaxGray ignores the darkest and brightest 10 percent of the
      // pixels inside the global belt region when it reports Min and Max; Range is their
      // difference.
      HOperatorSet.MinMaxGray(ExpGetGlobalVar_gBeltRegion(), ho_i_GrayImage4_COPY_INP_TMP, 10, out hv_Min,
          out hv_Max, out hv_Range);
      //***************细栅类型
      hv_Type.Dispose();
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^细栅类型", out hv_Type);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Type, out hv_Indices);
      hv_FineGridType.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // TupleInt converts the parameter to an integer, so the later equality test against 2
      // compares integers even when the stored value is a real or a string-converted number.
      hv_FineGridType = ExpGetGlobalVar_gInPutParam().TupleSelect(
          hv_Indices.TupleSelect(0)).TupleInt();
      }
      //
      ho_ImageR.Dispose();
      // Channels 1 and 3 of the colour image are extracted; C1_StdCellRegion receives a
      // combination of the two, not the grey image.
      HOperatorSet.AccessChannel(ho_i_Image4, out ho_ImageR, 1);
      ho_ImageB.Dispose();
      HOperatorSet.AccessChannel(ho_i_Image4, out ho_ImageB, 3);
      ho_ImageSub.Dispose();
      // SubImage with factor 1 and offset 0 gives channel1 − channel3 for each pixel. On byte
      // images negative results clip to 0. For example, R=200 and B=50 give 150, while R=50 and
      // B=200 give 0.
      HOperatorSet.SubImage(ho_ImageR, ho_ImageB, out ho_ImageSub, 1, 0);
      ho_ImageSub1.Dispose();
      // Subtracting the clipped difference from channel 1 again leaves min(R, B) for byte images.
      // R=200, B=50 gives 200−150=50; R=50, B=200 gives 50−0=50. The darker of the two channels
      // therefore feeds the cell segmentation.
      HOperatorSet.SubImage(ho_ImageR, ho_ImageSub, out ho_ImageSub1, 1, 0);
      //
      ho_o_RegionInter4.Dispose(); ho_RegionDiff.Dispose(); ho_RegObjectLeft.Dispose(); ho_RegObjectUpper.Dispose(); ho_RegObjectRight.Dispose(); ho_RegObjectBelow.Dispose();
      hv_CornerRow.Dispose(); hv_CornerColumn.Dispose();
      // C1_StdCellRegion returns the inner region, a difference region, the break region, four
      // side object regions and the corner coordinates. Corner indices 0 to 3 are later paired as
      // 0/1 for U, 2/3 for D, 0/2 for L and 1/3 for R.
      C1_StdCellRegion(ho_ImageSub1, ExpGetGlobalVar_RegionBelt(), out ho_o_RegionInter4, out ho_RegionDiff,
          out ho_RegCellBreak4, out ho_RegObjectLeft, out ho_RegObjectUpper, out ho_RegObjectRight,
          out ho_RegObjectBelow, ExpGetGlobalVar_MeanDiameter(), ExpGetGlobalVar_ColorMode(),
          ExpGetGlobalVar_EdgeModeV(), ExpGetGlobalVar_EdgeModeH(), ExpGetGlobalVar_TCellSize(),
          out hv_CornerRow, out hv_CornerColumn);
      // The break region is published right away, because the following checks and the early exit
      // read it back through the getter, not through the local.
      ExpSetGlobalVar_RegCellBreak4(ho_RegCellBreak4);
      //
      hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColumnCenter.Dispose();
      HOperatorSet.AreaCenter(ho_o_RegionInter4, out hv_Area, out hv_RowCenter, out hv_ColumnCenter);
      // An inner region with area 0, or one below 1 pixel, means no cell was found. The whole
      // image domain then becomes the break region.
      if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
      {
        ho_Domain.Dispose();
        HOperatorSet.GetDomain(ho_ImageR, out ho_Domain);
        // With the full domain as break region, any image larger than 20000 pixels, for example
        // 2000×2000 = 4,000,000, takes the early return below.
        ho_RegCellBreak4 = new HObject(ho_Domain);
        ExpSetGlobalVar_RegCellBreak4(ho_RegCellBreak4);
      }
      hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColumnCenter.Dispose();
      // The break area is measured from the global, so it reflects either C1_StdCellRegion's
      // result or the domain substituted just above.
      HOperatorSet.AreaCenter(ExpGetGlobalVar_RegCellBreak4(), out hv_Area, out hv_RowCenter,
          out hv_ColumnCenter);
      // A break region larger than 20000 pixels ends processing early. The side, corner and
      // grading steps are skipped, and the outputs keep what they hold at this point.
      if ((int)(new HTuple(hv_Area.TupleGreater(20000))) != 0)
      {
        // AddObjectToVec receives the break region under the name RegCellBreak4, with the same
        // three-value tuple used for the region entries at the end of the method.
        AddObjectToVec(ExpGetGlobalVar_RegCellBreak4(), "region", 1, "RegCellBreak4", new HTuple(0).TupleConcat(
            0).TupleConcat(0.5));
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // On this path only the value tuple gets a leading 1. No name is prepended to
        // hv_o_EdgeTupleValueName here.
        HTuple ExpTmpLocalVar_o_EdgeTupleValue = new HTuple(1).TupleConcat(
            hv_o_EdgeTupleValue);
        hv_o_EdgeTupleValue.Dispose();
        hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
        }
        // The early exit repeats the disposal done at the normal end, so no local Halcon object or
        // tuple handle outlives the call on this path.
        ho_i_GrayImage4_COPY_INP_TMP.Dispose();
        ho_ImageR.Dispose();
        ho_ImageB.Dispose();
        ho_ImageSub.Dispose();
        ho_ImageSub1.Dispose();
        ho_RegionDiff.Dispose();
        ho_RegObjectLeft.Dispose();
        ho_RegObjectUpper.Dispose();
        ho_RegObjectRight.Dispose();
        ho_RegObjectBelow.Dispose();
        ho_Domain.Dispose();
        ho_RegionUnion.Dispose();
        ho_RegionUnion1.Dispose();
        ho_RegRegionFillUp.Dispose();
        ho_RegionOpening.Dispose();
        ho_Rectangle.Dispose();
        ho_Rectangle1.Dispose();
        ho_RegionMoveBreak.Dispose();
        ho_PossibleCraftPointU.Dispose();
        ho_PossibleCraftPointD.Dispose();
        ho_PossibleCraftPointL.Dispose();
        ho_PossibleCraftPointR.Dispose();
        ho_RegBigCraftPoint.Dispose();
        ho_RegionErosion.Dispose();
        ho_RegionDifference.Dispose();
        ho_RegionDilation.Dispose();
        ho_ImageEdge.Dispose();
        ho_ImageEdge1.Dispose();
        ho_ImageEdgeU.Dispose();
        ho_RegionEdgeU.Dispose();
        ho_RegionDiffU.Dispose();
        ho_ImageEdgeD.Dispose();
        ho_RegionEdgeD.Dispose();
        ho_RegionDiffD.Dispose();
        ho_ImageEdgeL.Dispose();
        ho_RegionEdgeL.Dispose();
        ho_RegionDiffL.Dispose();
        ho_ImageEdgeR.Dispose();
        ho_RegionEdgeR.Dispose();
        ho_RegionDiffR.Dispose();
        ho_RegionDifference1.Dispose();
        ho_RegionDifference2.Dispose();
        ho_RegionOpening1.Dispose();
        ho_RegionDilation1.Dispose();
        ho_RegionDilation2.Dispose();
        ho_RegionDifference3.Dispose();
        ho_RegionIntersection.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_RegionErosion1.Dispose();
        ho_RegionOpening2.Dispose();
        ho_RegionErosion2.Dispose();
        ho_RegionDilation3.Dispose();
        ho_RegTemp.Dispose();
        ho_RegTemp2.Dispose();
        ho_U2.Dispose();
        ho_RegTemp1.Dispose();
        ho_RegionCornerLU.Dispose();
        ho_RegionCornerRU.Dispose();
        ho_RegionCornerLD.Dispose();
        ho_RegionCornerRD.Dispose();
        ho_RegionCorner.Dispose();
        ho_ImageEdgeRecorner_LU.Dispose();
        ho_EdgeRegionRecorner_LU.Dispose();
        ho_RegionRecorner_LU.Dispose();
        ho_ImageEdgeRecorner_RU.Dispose();
        ho_EdgeRegionRecorner_RU.Dispose();
        ho_RegionRecorner_RU.Dispose();
        ho_ImageEdgeRecorner_LD.Dispose();
        ho_EdgeRegionRecorner_LD.Dispose();
        ho_RegionRecorner_LD.Dispose();
        ho_ImageEdgeRecorner_RD.Dispose();
        ho_EdgeRegionRecorner_RD.Dispose();
        ho_RegionRecorner_RD.Dispose();
        ho_EmptyObject.Dispose();
        ho_RegionGoodCell.Dispose();
        ho_RegionBadCell.Dispose();

        hv_Herrates.Dispose();
        hv_Type.Dispose();
        hv_Indices.Dispose();
        hv_BackGround.Dispose();
        hv_GrayValueEdge.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_Min.Dispose();
        hv_Max.Dispose();
        hv_Range.Dispose();
        hv_FineGridType.Dispose();
        hv_CornerRow.Dispose();
        hv_CornerColumn.Dispose();
        hv_Area.Dispose();
        hv_RowCenter.Dispose();
        hv_ColumnCenter.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_Length2.Dispose();
        hv_Ratio.Dispose();
        hv_CornerIndex.Dispose();
        hv_Offset.Dispose();
        hv_EdgeInfo.Dispose();
        hv_EdgeName.Dispose();
        hv_EdgeImageInfo_U.Dispose();
        hv_EdgeImageName_U.Dispose();
        hv_EdgeRegionInfo_U.Dispose();
        hv_EdgeRegionName_U.Dispose();
        hv_EdgeTupleValue_U.Dispose();
        hv_EdgeTupleValueName_U.Dispose();
        hv_EdgeImageInfo_D.Dispose();
        hv_EdgeImageName_D.Dispose();
        hv_EdgeRegionInfo_D.Dispose();
        hv_EdgeRegionName_D.Dispose();
        hv_EdgeTupleValue_D.Dispose();
        hv_EdgeTupleValueName_D.Dispose();
        hv_EdgeImageInfo_L.Dispose();
        hv_EdgeImageName_L.Dispose();
        hv_EdgeRegionInfo_L.Dispose();
        hv_EdgeRegionName_L.Dispose();
        hv_EdgeTupleValue_L.Dispose();
        hv_EdgeTupleValueName_L.Dispose();
        hv_EdgeImageInfo_R.Dispose();
        hv_EdgeImageName_R.Dispose();
        hv_EdgeRegionInfo_R.Dispose();
        hv_EdgeRegionName_R.Dispose();
        hv_EdgeTupleValue_R.Dispose();
        hv_EdgeTupleValueName_R.Dispose();
        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Row2.Dispose();
        hv_Column2.Dispose();
        hv_DiameterList.Dispose();
        hv_RowRD.Dispose();
        hv_ColumnRD.Dispose();
        hv_PhiRD.Dispose();
        hv_Length1RD.Dispose();
        hv_Length2RD.Dispose();
        hv_TempParam.Dispose();
        hv_EdgeImageInfo_LU.Dispose();
        hv_EdgeImageName_LU.Dispose();
        hv_EdgeRegionInfo_LU.Dispose();
        hv_EdgeRegionName_LU.Dispose();
        hv_EdgeTupleValue_LU.Dispose();
        hv_EdgeTupleValueName_LU.Dispose();
        hv_EdgeImageInfo_RU.Dispose();
        hv_EdgeImageName_RU.Dispose();
        hv_EdgeRegionInfo_RU.Dispose();
        hv_EdgeRegionName_RU.Dispose();
        hv_EdgeTupleValue_RU.Dispose();
        hv_EdgeTupleValueName_RU.Dispose();
        hv_EdgeImageInfo_LD.Dispose();
        hv_EdgeImageName_LD.Dispose();
        hv_EdgeRegionInfo_LD.Dispose();
        hv_EdgeRegionName_LD.Dispose();
        hv_EdgeTupleValue_LD.Dispose();
        hv_EdgeTupleValueName_LD.Dispose();
        hv_EdgeImageInfo_RD.Dispose();
        hv_EdgeImageName_RD.Dispose();
        hv_EdgeRegionInfo_RD.Dispose();
        hv_EdgeRegionName_RD.Dispose();
        hv_EdgeTupleValue_RD.Dispose();
        hv_EdgeTupleValueName_RD.Dispose();
        hv_AreaInter.Dispose();
        hv_RowInter.Dispose();
        hv_ColumnInter.Dispose();
        hv_AreaBreak.Dispose();
        hv_CellIsFull.Dispose();
        hv_CellInfo.Dispose();

        // The returned o_RegionInter4 is the region C1_StdCellRegion produced, and o_RegionDiff4
        // is still empty.
        return;
      }
      //
      ho_RegionUnion.Dispose();
      // The four side object regions are merged in two steps into one region that encloses the
      // cell.
      HOperatorSet.Union2(ho_RegObjectUpper, ho_RegObjectBelow, out ho_RegionUnion);
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union2(ho_RegObjectLeft, ho_RegObjectRight, out ho_RegionUnion1);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionUnion, ho_RegionUnion1, out ExpTmpOutVar_0);
      ho_RegionUnion.Dispose();
      ho_RegionUnion = ExpTmpOutVar_0;
      }
      ho_RegRegionFillUp.Dispose();
      // FillUp turns the ring of side regions into a solid area. The fine-grid branch later
      // recovers the enclosed holes as FillUp minus the union.
      HOperatorSet.FillUp(ho_RegionUnion, out ho_RegRegionFillUp);
      ho_RegionOpening.Dispose();
      // An opening with a 5×5 rectangle removes parts of the filled area that cannot hold a 5×5
      // square, such as thin spurs. The corner search works on this result.
      HOperatorSet.OpeningRectangle1(ho_RegRegionFillUp, out ho_RegionOpening, 5, 5);
      //
      hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
      // For a single region, SmallestRectangle2 gives half-lengths with Length1 ≥ Length2 and the
      // angle Phi of the longer side.
      HOperatorSet.SmallestRectangle2(ho_o_RegionInter4, out hv_Row, out hv_Column, out hv_Phi,
          out hv_Length1, out hv_Length2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The chip counts as moved when the half-lengths differ by more than 50 but by less than
      // 0.45·Length2, or when Length1 exceeds twice Length2 by more than 50. L1=1100, L2=1000
      // gives 100 > 50 and 100 < 450, so moved. L1=1020 fails both tests. L1=1600 gives 600 ≥ 450
      // and 1600−2000 < 0, so not moved. L1=2100 gives 100 > 50 in the second test, so moved.
      hv_IsMove = new HTuple(new HTuple((hv_Length1 - hv_Length2).TupleGreater(50)).TupleAnd(
          new HTuple((hv_Length1 - hv_Length2).TupleLess(0.45 * hv_Length2)))).TupleOr(
          new HTuple((hv_Length1 - (2 * hv_Length2)).TupleGreater(50)));
      }
      // The flag goes to the global IsChipMove and is read back from there, both here and when the
      // status code is chosen near the end.
      ExpSetGlobalVar_IsChipMove(hv_IsMove);
      if ((int)(new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))) != 0)
      {
        ho_Rectangle.Dispose();
        // Rectangle has the fitted rectangle's own size. Rectangle1 uses Length1 for both
        // half-lengths, making a square with the same centre and angle.
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, hv_Length1,
            hv_Length2);
        ho_Rectangle1.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_Row, hv_Column, hv_Phi, hv_Length1,
            hv_Length1);
        ho_RegionMoveBreak.Dispose();
        // The square minus the fitted rectangle leaves two strips along the long sides, each
        // Length1−Length2 thick. L1=1100 and L2=1000 give strips 100 pixels thick.
        HOperatorSet.Difference(ho_Rectangle1, ho_Rectangle, out ho_RegionMoveBreak);
        {
        HObject ExpTmpOutVar_0;
        // A 21×21 opening drops strips too thin to hold a 21×21 square, so small size differences
        // add nothing to the break region.
        HOperatorSet.OpeningRectangle1(ho_RegionMoveBreak, out ExpTmpOutVar_0, 21, 21);
        ho_RegionMoveBreak.Dispose();
        ho_RegionMoveBreak = ExpTmpOutVar_0;
        }
      }
      else
      {
        ho_RegionMoveBreak.Dispose();
        // Without a detected move the break contribution is an empty region, so the later union
        // with RegCellBreak4 leaves the break region unchanged.
        HOperatorSet.GenEmptyObj(out ho_RegionMoveBreak);
      }
      //
      hv_Ratio.Dispose();
      // All four PossibleCraftPoint calls get the same ratio, 0.25, together with the two corner
      // points of one side.
      hv_Ratio = 0.25;
      hv_CornerIndex.Dispose();
      hv_CornerIndex = new HTuple();
      // Corner indices 0 and 1 select the pair used for the U side. The next pairs are 2/3 for D,
      // 0/2 for L and 1/3 for R, matching the side labels passed to CR_PrcsEdgeImage further down.
      hv_CornerIndex[0] = 0;
      hv_CornerIndex[1] = 1;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_PossibleCraftPointU.Dispose();
      PossibleCraftPoint(out ho_PossibleCraftPointU, hv_CornerRow.TupleSelect(hv_CornerIndex),
          hv_CornerColumn.TupleSelect(hv_CornerIndex), hv_Ratio);
      }
      hv_CornerIndex.Dispose();
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 2;
      hv_CornerIndex[1] = 3;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_PossibleCraftPointD.Dispose();
      PossibleCraftPoint(out ho_PossibleCraftPointD, hv_CornerRow.TupleSelect(hv_CornerIndex),
          hv_CornerColumn.TupleSelect(hv_CornerIndex), hv_Ratio);
      }
      hv_CornerIndex.Dispose();
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 0;
      hv_CornerIndex[1] = 2;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_PossibleCraftPointL.Dispose();
      PossibleCraftPoint(out ho_PossibleCraftPointL, hv_CornerRow.TupleSelect(hv_CornerIndex),
          hv_CornerColumn.TupleSelect(hv_CornerIndex), hv_Ratio);
      }
      hv_CornerIndex.Dispose();
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 1;
      hv_CornerIndex[1] = 3;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_PossibleCraftPointR.Dispose();
      PossibleCraftPoint(out ho_PossibleCraftPointR, hv_CornerRow.TupleSelect(hv_CornerIndex),
          hv_CornerColumn.TupleSelect(hv_CornerIndex), hv_Ratio);
      }
      ho_RegBigCraftPoint.Dispose();
      // The four side candidate regions are combined with the working grey image into one result,
      // RegBigCraftPoint.
      CR_BigCraftPoint(ho_i_GrayImage4_COPY_INP_TMP, ho_PossibleCraftPointU, ho_PossibleCraftPointD,
          ho_PossibleCraftPointL, ho_PossibleCraftPointR, out ho_RegBigCraftPoint);
      // Union1 merges all candidate pieces into a single region before publishing it, so the
      // global holds one region object.
      HOperatorSet.Union1(ho_RegBigCraftPoint, out ho_gRegBigCraftPoint);
      ExpSetGlobalVar_gRegBigCraftPoint(ho_gRegBigCraftPoint);
      ho_RegionErosion.Dispose();
      // Eroding the inner region with a 9×9 rectangle shrinks it by 4 pixels on every side.
      HOperatorSet.ErosionRectangle1(ho_o_RegionInter4, out ho_RegionErosion, 9, 9);
      ho_RegionDifference.Dispose();
      // The candidate pixels that remain after removing the shrunken interior lie on or outside
      // the inner region's border band.
      HOperatorSet.Difference(ExpGetGlobalVar_gRegBigCraftPoint(), ho_RegionErosion, out ho_RegionDifference);
      ho_RegionDilation.Dispose();
      // Growing those outer pixels by a 51×51 rectangle adds 25 pixels in every direction. This
      // creates a neighbourhood around each border crossing.
      HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation, 51, 51);
      ho_RegBigCraftPoint.Dispose();
      // Intersecting with the published candidate region keeps only the candidate pieces that lie
      // within 25 pixels of a border crossing.
      HOperatorSet.Intersection(ExpGetGlobalVar_gRegBigCraftPoint(), ho_RegionDilation, out ho_RegBigCraftPoint);
      ho_o_RegionDiff4.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionDiff4);
      {
      HObject ExpTmpOutVar_0;
      // The kept pieces are grown once more by 25 pixels in every direction.
      HOperatorSet.DilationRectangle1(ho_RegBigCraftPoint, out ExpTmpOutVar_0, 51, 51);
      ho_RegBigCraftPoint.Dispose();
      ho_RegBigCraftPoint = ExpTmpOutVar_0;
      }
      //
      //上边
      hv_CornerIndex.Dispose();
      // The top side uses corners 0 and 1. The four offsets pair with the D pass, whose −30/70
      // entries appear as −70/30; L and R use the same pattern in the first and third slots.
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 0;
      hv_CornerIndex[1] = 1;
      hv_Offset.Dispose();
      hv_Offset = new HTuple();
      hv_Offset[0] = 0;
      hv_Offset[1] = -30;
      hv_Offset[2] = 0;
      hv_Offset[3] = 70;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // All out arguments of CR_PrcsEdgeImage are disposed first, because each pass reuses the
      // shared scratch variables ImageEdge, ImageEdge1, EdgeInfo and EdgeName.
      ho_ImageEdge.Dispose(); ho_ImageEdge1.Dispose(); ho_ImageEdgeU.Dispose(); ho_RegionEdgeU.Dispose(); ho_RegionDiffU.Dispose();
      hv_EdgeInfo.Dispose(); hv_EdgeName.Dispose(); hv_EdgeImageInfo_U.Dispose(); hv_EdgeImageName_U.Dispose(); hv_EdgeRegionInfo_U.Dispose(); hv_EdgeRegionName_U.Dispose(); hv_EdgeTupleValue_U.Dispose(); hv_EdgeTupleValueName_U.Dispose();
      // Each side pass gets the colour and grey images, that side's candidate region, the current
      // inner region, the matching side object region, a side label, the two corner coordinates
      // and the offsets.
      CR_PrcsEdgeImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_PossibleCraftPointU, ho_o_RegionInter4,
          ho_RegObjectUpper, out ho_ImageEdge, out ho_ImageEdge1, out ho_ImageEdgeU, out ho_RegionEdgeU,
          out ho_RegionDiffU, "U", hv_CornerRow.TupleSelect(hv_CornerIndex), hv_CornerColumn.TupleSelect(
          hv_CornerIndex), hv_Offset, out hv_EdgeInfo, out hv_EdgeName, out hv_EdgeImageInfo_U,
          out hv_EdgeImageName_U, out hv_EdgeRegionInfo_U, out hv_EdgeRegionName_U, out hv_EdgeTupleValue_U,
          out hv_EdgeTupleValueName_U);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The side's values and names are appended in the same order, U, D, L, R, and then the four
      // corners. This keeps the value and name tuples aligned element by element.
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_U);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_U);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      {
      HObject ExpTmpOutVar_0;
      // Each side's difference region is merged into o_RegionDiff4, which started empty before the
      // first side.
      HOperatorSet.Union2(ho_o_RegionDiff4, ho_RegionDiffU, out ExpTmpOutVar_0);
      ho_o_RegionDiff4.Dispose();
      ho_o_RegionDiff4 = ExpTmpOutVar_0;
      }
      //下边
      hv_CornerIndex.Dispose();
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 2;
      hv_CornerIndex[1] = 3;
      hv_Offset.Dispose();
      // The bottom side uses corners 2 and 3, with the −30/70 offset pair of the top side reversed
      // to −70/30.
      hv_Offset = new HTuple();
      hv_Offset[0] = 0;
      hv_Offset[1] = -70;
      hv_Offset[2] = 0;
      hv_Offset[3] = 30;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageEdge.Dispose(); ho_ImageEdge1.Dispose(); ho_ImageEdgeD.Dispose(); ho_RegionEdgeD.Dispose(); ho_RegionDiffD.Dispose();
      hv_EdgeInfo.Dispose(); hv_EdgeName.Dispose(); hv_EdgeImageInfo_D.Dispose(); hv_EdgeImageName_D.Dispose(); hv_EdgeRegionInfo_D.Dispose(); hv_EdgeRegionName_D.Dispose(); hv_EdgeTupleValue_D.Dispose(); hv_EdgeTupleValueName_D.Dispose();
      CR_PrcsEdgeImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_PossibleCraftPointD, ho_o_RegionInter4,
          ho_RegObjectBelow, out ho_ImageEdge, out ho_ImageEdge1, out ho_ImageEdgeD, out ho_RegionEdgeD,
          out ho_RegionDiffD, "D", hv_CornerRow.TupleSelect(hv_CornerIndex), hv_CornerColumn.TupleSelect(
          hv_CornerIndex), hv_Offset, out hv_EdgeInfo, out hv_EdgeName, out hv_EdgeImageInfo_D,
          out hv_EdgeImageName_D, out hv_EdgeRegionInfo_D, out hv_EdgeRegionName_D, out hv_EdgeTupleValue_D,
          out hv_EdgeTupleValueName_D);
      }
      {
      HObject ExpTmpOutVar_0;
      // Of the four side passes, the D pass alone appends its edge image and edge region to
      // o_EdgeImageList and o_EdgeRegionList.
      HOperatorSet.ConcatObj(ho_o_EdgeImageList, ho_ImageEdgeD, out ExpTmpOutVar_0);
      ho_o_EdgeImageList.Dispose();
      ho_o_EdgeImageList = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ConcatObj(ho_o_EdgeRegionList, ho_RegionEdgeD, out ExpTmpOutVar_0);
      ho_o_EdgeRegionList.Dispose();
      ho_o_EdgeRegionList = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_D);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_D);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_o_RegionDiff4, ho_RegionDiffD, out ExpTmpOutVar_0);
      ho_o_RegionDiff4.Dispose();
      ho_o_RegionDiff4 = ExpTmpOutVar_0;
      }
      //左边
      hv_CornerIndex.Dispose();
      // The left side uses corners 0 and 2, with the non-zero offsets in the first and third
      // slots.
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 0;
      hv_CornerIndex[1] = 2;
      hv_Offset.Dispose();
      hv_Offset = new HTuple();
      hv_Offset[0] = -30;
      hv_Offset[1] = 0;
      hv_Offset[2] = 70;
      hv_Offset[3] = 0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageEdge.Dispose(); ho_ImageEdge1.Dispose(); ho_ImageEdgeL.Dispose(); ho_RegionEdgeL.Dispose(); ho_RegionDiffL.Dispose();
      hv_EdgeInfo.Dispose(); hv_EdgeName.Dispose(); hv_EdgeImageInfo_L.Dispose(); hv_EdgeImageName_L.Dispose(); hv_EdgeRegionInfo_L.Dispose(); hv_EdgeRegionName_L.Dispose(); hv_EdgeTupleValue_L.Dispose(); hv_EdgeTupleValueName_L.Dispose();
      CR_PrcsEdgeImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_PossibleCraftPointL, ho_o_RegionInter4,
          ho_RegObjectLeft, out ho_ImageEdge, out ho_ImageEdge1, out ho_ImageEdgeL, out ho_RegionEdgeL,
          out ho_RegionDiffL, "L", hv_CornerRow.TupleSelect(hv_CornerIndex), hv_CornerColumn.TupleSelect(
          hv_CornerIndex), hv_Offset, out hv_EdgeInfo, out hv_EdgeName, out hv_EdgeImageInfo_L,
          out hv_EdgeImageName_L, out hv_EdgeRegionInfo_L, out hv_EdgeRegionName_L, out hv_EdgeTupleValue_L,
          out hv_EdgeTupleValueName_L);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_L);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_L);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_o_RegionDiff4, ho_RegionDiffL, out ExpTmpOutVar_0);
      ho_o_RegionDiff4.Dispose();
      ho_o_RegionDiff4 = ExpTmpOutVar_0;
      }
      //右边
      hv_CornerIndex.Dispose();
      // The right side uses corners 1 and 3, mirroring the left offsets as −70 and 30.
      hv_CornerIndex = new HTuple();
      hv_CornerIndex[0] = 1;
      hv_CornerIndex[1] = 3;
      hv_Offset.Dispose();
      hv_Offset = new HTuple();
      hv_Offset[0] = -70;
      hv_Offset[1] = 0;
      hv_Offset[2] = 30;
      hv_Offset[3] = 0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageEdge.Dispose(); ho_ImageEdge1.Dispose(); ho_ImageEdgeR.Dispose(); ho_RegionEdgeR.Dispose(); ho_RegionDiffR.Dispose();
      hv_EdgeInfo.Dispose(); hv_EdgeName.Dispose(); hv_EdgeImageInfo_R.Dispose(); hv_EdgeImageName_R.Dispose(); hv_EdgeRegionInfo_R.Dispose(); hv_EdgeRegionName_R.Dispose(); hv_EdgeTupleValue_R.Dispose(); hv_EdgeTupleValueName_R.Dispose();
      CR_PrcsEdgeImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_PossibleCraftPointR, ho_o_RegionInter4,
          ho_RegObjectRight, out ho_ImageEdge, out ho_ImageEdge1, out ho_ImageEdgeR, out ho_RegionEdgeR,
          out ho_RegionDiffR, "R", hv_CornerRow.TupleSelect(hv_CornerIndex), hv_CornerColumn.TupleSelect(
          hv_CornerIndex), hv_Offset, out hv_EdgeInfo, out hv_EdgeName, out hv_EdgeImageInfo_R,
          out hv_EdgeImageName_R, out hv_EdgeRegionInfo_R, out hv_EdgeRegionName_R, out hv_EdgeTupleValue_R,
          out hv_EdgeTupleValueName_R);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_R);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_R);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_o_RegionDiff4, ho_RegionDiffR, out ExpTmpOutVar_0);
      ho_o_RegionDiff4.Dispose();
      ho_o_RegionDiff4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Union1 collapses the four accumulated side differences into one region object for the
      // output and the global copy.
      HOperatorSet.Union1(ho_o_RegionDiff4, out ExpTmpOutVar_0);
      ho_o_RegionDiff4.Dispose();
      ho_o_RegionDiff4 = ExpTmpOutVar_0;
      }
      //
      if ((int)(new HTuple(hv_FineGridType.TupleEqual(2))) != 0)
      {
        ho_RegionDifference1.Dispose();
        // The filled area minus the union of the side regions gives the holes enclosed by the side
        // regions.
        HOperatorSet.Difference(ho_RegRegionFillUp, ho_RegionUnion, out ho_RegionDifference1);
        ho_RegionDifference2.Dispose();
        // Removing the inner region leaves the hole parts outside the cell's inner area.
        HOperatorSet.Difference(ho_RegionDifference1, ho_o_RegionInter4, out ho_RegionDifference2);
        ho_RegionOpening1.Dispose();
        // An opening with a 3.5-radius circle removes hole pieces too narrow for that circle. A
        // 5.5-radius dilation then widens the survivors into a search zone.
        HOperatorSet.OpeningCircle(ho_RegionDifference2, out ho_RegionOpening1, 3.5);
        ho_RegionDilation1.Dispose();
        HOperatorSet.DilationCircle(ho_RegionOpening1, out ho_RegionDilation1, 5.5);
        ho_RegionDilation2.Dispose();
        // Growing the inner region by 2 pixels on each side keeps pixels right at its border out
        // of the measurement.
        HOperatorSet.DilationRectangle1(ho_o_RegionInter4, out ho_RegionDilation2, 5, 5);
        ho_RegionDifference3.Dispose();
        HOperatorSet.Difference(ho_RegionDifference1, ho_RegionDilation2, out ho_RegionDifference3);
        ho_RegionIntersection.Dispose();
        // The measured pieces are hole pixels away from the inner border that lie near the
        // surviving opened pieces.
        HOperatorSet.Intersection(ho_RegionDifference3, ho_RegionDilation1, out ho_RegionIntersection);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
        hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); hv_DiameterList.Dispose();
        // Connection splits the pieces, and DiameterRegion returns each piece's largest
        // point-to-point distance in DiameterList.
        HOperatorSet.DiameterRegion(ho_ConnectedRegions, out hv_Row1, out hv_Column1, out hv_Row2,
            out hv_Column2, out hv_DiameterList);
        // With more than three pieces, the largest and smallest diameters are dropped before
        // averaging. TupleInt then truncates the result: diameters 10, 20, 30 and 100 give
        // (160−100−10)/2 = 25.
        if ((int)(new HTuple(new HTuple(hv_DiameterList.TupleLength()).TupleGreater(3))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_logo = (((hv_DiameterList.TupleSum() - hv_DiameterList.TupleMax()) - hv_DiameterList.TupleMin()) / (new HTuple(hv_DiameterList.TupleLength()) - 2)).TupleInt();
          }
          ExpSetGlobalVar_MeanDiameter(hv_logo);
        }
        else if ((int)(new HTuple(new HTuple(hv_DiameterList.TupleLength()).TupleGreater(0))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // With one to three pieces the plain mean is used and is not truncated. With no pieces
          // neither branch runs, so the global mean diameter keeps its default of 128.
          hv_logo = hv_DiameterList.TupleMean();
          }
          ExpSetGlobalVar_MeanDiameter(hv_logo);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // gMeanDiameter is MeanDiameter/1.414 + 5, but at least 25. The default 128 gives
          // 128/1.414 + 5 ≈ 95.5, while a mean of 25 gives about 22.7, which is raised to 25.
          hv_Diameter = ((((ExpGetGlobalVar_MeanDiameter()) / 1.414) + 5)).TupleMax2(
              25);
        }
        ExpSetGlobalVar_gMeanDiameter(hv_Diameter);
        // A value above 300 corresponds to a mean diameter above about (300−5)·1.414 ≈ 417.
        if ((int)(new HTuple(ExpGetGlobalVar_gMeanDiameter().TupleGreater(300))) != 0)
        {
          hv_Type.Dispose();
          HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^倒角模式", out hv_Type);
          hv_Indices.Dispose();
          HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Type, out hv_Indices);
          // The global parameter tuple is fetched, the entry whose name starts with 倒角模式 is set to
          // 2, and the tuple is stored back. A null result from the getter is replaced by an empty
          // tuple first.
          hv_gInPutParam = ExpGetGlobalVar_gInPutParam();
          if (hv_gInPutParam == null)
            hv_gInPutParam = new HTuple();
          hv_gInPutParam[hv_Indices.TupleSelect(0)] = 2;
          ExpSetGlobalVar_gInPutParam(hv_gInPutParam);
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionErosion1.Dispose();
      // A vertical erosion of height max(2·gMeanDiameter, 100) − 50 is applied. gMeanDiameter ≈
      // 95.5 gives about 141, and any value up to 50 gives the minimum of 50. It shrinks each
      // column of the opened cell area from the top and the bottom.
      HOperatorSet.ErosionRectangle1(ho_RegionOpening, out ho_RegionErosion1, 1, (2.0 * ExpGetGlobalVar_gMeanDiameter()
          ).TupleMax2(100) - 50);
      }
      ho_RegionDifference3.Dispose();
      // What the vertical erosion removed forms bands along the top and bottom edges of the cell
      // area.
      HOperatorSet.Difference(ho_RegionOpening, ho_RegionErosion1, out ho_RegionDifference3);
      ho_RegionOpening2.Dispose();
      // A 101×1 opening keeps only pixels lying in horizontal runs at least 101 pixels long, which
      // leaves the long top and bottom bands.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpening2, 101, 1);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionErosion2.Dispose();
      // The same size is used for a horizontal erosion here, which trims each band's run from both
      // ends.
      HOperatorSet.ErosionRectangle1(ho_RegionOpening2, out ho_RegionErosion2, (2.0 * ExpGetGlobalVar_gMeanDiameter()
          ).TupleMax2(100) - 50, 1);
      }
      ho_RegionDilation3.Dispose();
      // A 1×101 dilation spreads the trimmed middle vertically, so it covers the full thickness of
      // each band.
      HOperatorSet.DilationRectangle1(ho_RegionErosion2, out ho_RegionDilation3, 1,
          101);
      ho_RegTemp.Dispose();
      // Subtracting the covered middle leaves the band ends, the pieces near the left and right
      // ends of the top and bottom bands.
      HOperatorSet.Difference(ho_RegionOpening2, ho_RegionDilation3, out ho_RegTemp);
      ho_RegTemp2.Dispose();
      // Each end piece is grown by 65 pixels in every direction and split into connected regions.
      // Pieces close enough to merge become one region.
      HOperatorSet.DilationRectangle1(ho_RegTemp, out ho_RegTemp2, 131, 131);
      ho_U2.Dispose();
      HOperatorSet.Connection(ho_RegTemp2, out ho_U2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegTemp1.Dispose();
      // Regions whose centre row lies between 100 and half the height form the upper group, so
      // pieces centred within 100 pixels of the image border are dropped.
      HOperatorSet.SelectShape(ho_U2, out ho_RegTemp1, "row", "and", 100, hv_Height / 2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionCornerLU.Dispose();
      // The upper group is split by centre column into left (100 to half the width) and right
      // (half the width to width−100) pieces. A centre exactly on the midline falls into both.
      HOperatorSet.SelectShape(ho_RegTemp1, out ho_RegionCornerLU, "column", "and", 100,
          hv_Width / 2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionCornerRU.Dispose();
      HOperatorSet.SelectShape(ho_RegTemp1, out ho_RegionCornerRU, "column", "and", hv_Width / 2,
          hv_Width - 100);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegTemp1.Dispose();
      // The same split is repeated for regions centred between half the height and 100 pixels
      // above the bottom.
      HOperatorSet.SelectShape(ho_U2, out ho_RegTemp1, "row", "and", hv_Height / 2, hv_Height -
          100);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionCornerLD.Dispose();
      HOperatorSet.SelectShape(ho_RegTemp1, out ho_RegionCornerLD, "column", "and", 100,
          hv_Width / 2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegionCornerRD.Dispose();
      HOperatorSet.SelectShape(ho_RegTemp1, out ho_RegionCornerRD, "column", "and", hv_Width / 2,
          hv_Width - 100);
      }
      hv_RowRD.Dispose(); hv_ColumnRD.Dispose(); hv_PhiRD.Dispose(); hv_Length1RD.Dispose(); hv_Length2RD.Dispose();
      HOperatorSet.SmallestRectangle2(ho_RegionCornerRD, out hv_RowRD, out hv_ColumnRD, out hv_PhiRD,
          out hv_Length1RD, out hv_Length2RD);
      // A fresh empty region is published as the global HSlideRegion on every call that reaches
      // this point.
      HOperatorSet.GenEmptyObj(out ho_HSlideRegion);
      ExpSetGlobalVar_HSlideRegion(ho_HSlideRegion);
      ho_RegionCorner.Dispose();
      // RegionCorner gathers the four corner results; each pass adds its own.
      HOperatorSet.GenEmptyObj(out ho_RegionCorner);
      //左上角
      hv_TempParam.Dispose();
      // The three-entry parameter is 1,1,1 for LU, 1,−1,1 for RU, −1,1,−1 for LD and −1,−1,−1 for
      // RD. The first and third entries follow upper versus lower, and the second follows left
      // versus right.
      hv_TempParam = new HTuple();
      hv_TempParam[0] = 1;
      hv_TempParam[1] = 1;
      hv_TempParam[2] = 1;
      ho_ImageEdgeRecorner_LU.Dispose(); ho_EdgeRegionRecorner_LU.Dispose(); ho_RegionRecorner_LU.Dispose();
      hv_EdgeImageInfo_LU.Dispose(); hv_EdgeImageName_LU.Dispose(); hv_EdgeRegionInfo_LU.Dispose(); hv_EdgeRegionName_LU.Dispose(); hv_EdgeTupleValue_LU.Dispose(); hv_EdgeTupleValueName_LU.Dispose();
      // Each corner pass gets the current inner region, the two side object regions that meet at
      // that corner, the quadrant's corner pieces and the difference region from C1_StdCellRegion.
      CR_PrcsCornerImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_o_RegionInter4, ho_RegObjectUpper,
          ho_RegObjectLeft, ho_RegionCornerLU, ho_RegionDiff, out ho_ImageEdgeRecorner_LU,
          out ho_EdgeRegionRecorner_LU, out ho_RegionRecorner_LU, hv_TempParam, "LU", out hv_EdgeImageInfo_LU,
          out hv_EdgeImageName_LU, out hv_EdgeRegionInfo_LU, out hv_EdgeRegionName_LU, out hv_EdgeTupleValue_LU,
          out hv_EdgeTupleValueName_LU);
      {
      HObject ExpTmpOutVar_0;
      // The corner result is cut out of the inner region before the next pass runs. RU, LD and RD
      // therefore each see the region already reduced by the corners processed before them, and
      // changing the order changes their input.
      HOperatorSet.Difference(ho_o_RegionInter4, ho_RegionRecorner_LU, out ExpTmpOutVar_0);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionCorner, ho_RegionRecorner_LU, out ExpTmpOutVar_0);
      ho_RegionCorner.Dispose();
      ho_RegionCorner = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_LU);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_LU);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      //右上角
      hv_TempParam.Dispose();
      hv_TempParam = new HTuple();
      hv_TempParam[0] = 1;
      hv_TempParam[1] = -1;
      hv_TempParam[2] = 1;
      ho_ImageEdgeRecorner_RU.Dispose(); ho_EdgeRegionRecorner_RU.Dispose(); ho_RegionRecorner_RU.Dispose();
      hv_EdgeImageInfo_RU.Dispose(); hv_EdgeImageName_RU.Dispose(); hv_EdgeRegionInfo_RU.Dispose(); hv_EdgeRegionName_RU.Dispose(); hv_EdgeTupleValue_RU.Dispose(); hv_EdgeTupleValueName_RU.Dispose();
      // The upper-right pass uses the upper and right side object regions and the RU quadrant
      // pieces.
      CR_PrcsCornerImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_o_RegionInter4, ho_RegObjectUpper,
          ho_RegObjectRight, ho_RegionCornerRU, ho_RegionDiff, out ho_ImageEdgeRecorner_RU,
          out ho_EdgeRegionRecorner_RU, out ho_RegionRecorner_RU, hv_TempParam, "RU", out hv_EdgeImageInfo_RU,
          out hv_EdgeImageName_RU, out hv_EdgeRegionInfo_RU, out hv_EdgeRegionName_RU, out hv_EdgeTupleValue_RU,
          out hv_EdgeTupleValueName_RU);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_o_RegionInter4, ho_RegionRecorner_RU, out ExpTmpOutVar_0);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionCorner, ho_RegionRecorner_RU, out ExpTmpOutVar_0);
      ho_RegionCorner.Dispose();
      ho_RegionCorner = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_RU);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_RU);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      //左下角
      hv_TempParam.Dispose();
      hv_TempParam = new HTuple();
      hv_TempParam[0] = -1;
      hv_TempParam[1] = 1;
      hv_TempParam[2] = -1;
      ho_ImageEdgeRecorner_LD.Dispose(); ho_EdgeRegionRecorner_LD.Dispose(); ho_RegionRecorner_LD.Dispose();
      hv_EdgeImageInfo_LD.Dispose(); hv_EdgeImageName_LD.Dispose(); hv_EdgeRegionInfo_LD.Dispose(); hv_EdgeRegionName_LD.Dispose(); hv_EdgeTupleValue_LD.Dispose(); hv_EdgeTupleValueName_LD.Dispose();
      // The lower-left pass uses the lower and left side object regions and the LD quadrant
      // pieces.
      CR_PrcsCornerImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_o_RegionInter4, ho_RegObjectBelow,
          ho_RegObjectLeft, ho_RegionCornerLD, ho_RegionDiff, out ho_ImageEdgeRecorner_LD,
          out ho_EdgeRegionRecorner_LD, out ho_RegionRecorner_LD, hv_TempParam, "LD", out hv_EdgeImageInfo_LD,
          out hv_EdgeImageName_LD, out hv_EdgeRegionInfo_LD, out hv_EdgeRegionName_LD, out hv_EdgeTupleValue_LD,
          out hv_EdgeTupleValueName_LD);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_o_RegionInter4, ho_RegionRecorner_LD, out ExpTmpOutVar_0);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionCorner, ho_RegionRecorner_LD, out ExpTmpOutVar_0);
      ho_RegionCorner.Dispose();
      ho_RegionCorner = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_LD);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_LD);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      //右下角
      hv_TempParam.Dispose();
      hv_TempParam = new HTuple();
      hv_TempParam[0] = -1;
      hv_TempParam[1] = -1;
      hv_TempParam[2] = -1;
      ho_ImageEdgeRecorner_RD.Dispose(); ho_EdgeRegionRecorner_RD.Dispose(); ho_RegionRecorner_RD.Dispose();
      hv_EdgeImageInfo_RD.Dispose(); hv_EdgeImageName_RD.Dispose(); hv_EdgeRegionInfo_RD.Dispose(); hv_EdgeRegionName_RD.Dispose(); hv_EdgeTupleValue_RD.Dispose(); hv_EdgeTupleValueName_RD.Dispose();
      // The lower-right pass uses the lower and right side object regions and the RD quadrant
      // pieces.
      CR_PrcsCornerImage(ho_i_Image4, ho_i_GrayImage4_COPY_INP_TMP, ho_o_RegionInter4, ho_RegObjectBelow,
          ho_RegObjectRight, ho_RegionCornerRD, ho_RegionDiff, out ho_ImageEdgeRecorner_RD,
          out ho_EdgeRegionRecorner_RD, out ho_RegionRecorner_RD, hv_TempParam, "RD", out hv_EdgeImageInfo_RD,
          out hv_EdgeImageName_RD, out hv_EdgeRegionInfo_RD, out hv_EdgeRegionName_RD, out hv_EdgeTupleValue_RD,
          out hv_EdgeTupleValueName_RD);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_o_RegionInter4, ho_RegionRecorner_RD, out ExpTmpOutVar_0);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // After the last corner cut, the inner region may have fallen into several parts, so it is
      // split into connected components.
      HOperatorSet.Connection(ho_o_RegionInter4, out ExpTmpOutVar_0);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Only the largest connected part is kept, so small fragments left by the corner cuts do not
      // count as cell area.
      HOperatorSet.SelectShapeStd(ho_o_RegionInter4, out ExpTmpOutVar_0, "max_area", 70);
      ho_o_RegionInter4.Dispose();
      ho_o_RegionInter4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The RD result joins RegionCorner after the inner region has been reduced to its largest
      // part. That order does not change the inner region.
      HOperatorSet.Union2(ho_RegionCorner, ho_RegionRecorner_RD, out ExpTmpOutVar_0);
      ho_RegionCorner.Dispose();
      ho_RegionCorner = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValue = hv_o_EdgeTupleValue.TupleConcat(
          hv_EdgeTupleValue_RD);
      hv_o_EdgeTupleValue.Dispose();
      hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = hv_o_EdgeTupleValueName.TupleConcat(
          hv_EdgeTupleValueName_RD);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      //
      HOperatorSet.MoveRegion(ho_o_RegionInter4, out ho_RegInter4, 0, 0);
      ExpSetGlobalVar_RegInter4(ho_RegInter4);
      HOperatorSet.MoveRegion(ho_o_RegionDiff4, out ho_RegDiff4, 0, 0);
      ExpSetGlobalVar_RegDiff4(ho_RegDiff4);
      // The shift strips found earlier are added to the break region, so a detected move shows up
      // in RegCellBreak4.
      HOperatorSet.Union2(ExpGetGlobalVar_RegCellBreak4(), ho_RegionMoveBreak, out ho_RegCellBreak4);
      ExpSetGlobalVar_RegCellBreak4(ho_RegCellBreak4);
      //
      ho_EmptyObject.Dispose();
      // An empty object carries the tuple-type IsCellRegionBad entries for AddObjectToVec.
      HOperatorSet.GenEmptyObj(out ho_EmptyObject);
      hv_AreaInter.Dispose(); hv_RowInter.Dispose(); hv_ColumnInter.Dispose();
      // The status code is 3 for an inner region with no area. A positive area with a non-empty
      // break region gives 2 when IsChipMove is set and 1 otherwise. A positive area with no break
      // gives 0.
      HOperatorSet.AreaCenter(ho_o_RegionInter4, out hv_AreaInter, out hv_RowInter, out hv_ColumnInter);
      if ((int)(new HTuple(hv_AreaInter.TupleGreater(0))) != 0)
      {
        hv_AreaBreak.Dispose(); hv_RowInter.Dispose(); hv_ColumnInter.Dispose();
        // Only the break area is used here. The row and column results overwrite the inner
        // region's centre values, which are not needed afterwards.
        HOperatorSet.AreaCenter(ExpGetGlobalVar_RegCellBreak4(), out hv_AreaBreak, out hv_RowInter,
            out hv_ColumnInter);
        if ((int)(new HTuple(hv_AreaBreak.TupleGreater(0))) != 0)
        {
          if ((int)(new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))) != 0)
          {
            AddObjectToVec(ho_EmptyObject, "tuple", 1, "IsCellRegionBad", 2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // The code is prepended, so it becomes element 0 of the value tuple, ahead of all side
            // and corner values.
            HTuple ExpTmpLocalVar_o_EdgeTupleValue = new HTuple(2).TupleConcat(
                hv_o_EdgeTupleValue);
            hv_o_EdgeTupleValue.Dispose();
            hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
            }
          }
          else
          {
            AddObjectToVec(ho_EmptyObject, "tuple", 1, "IsCellRegionBad", 1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            HTuple ExpTmpLocalVar_o_EdgeTupleValue = new HTuple(1).TupleConcat(
                hv_o_EdgeTupleValue);
            hv_o_EdgeTupleValue.Dispose();
            hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
            }
          }
        }
        else
        {
          AddObjectToVec(ho_EmptyObject, "tuple", 1, "IsCellRegionBad", 0);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          HTuple ExpTmpLocalVar_o_EdgeTupleValue = new HTuple(0).TupleConcat(
              hv_o_EdgeTupleValue);
          hv_o_EdgeTupleValue.Dispose();
          hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
          }
        }
      }
      else
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        HTuple ExpTmpLocalVar_o_EdgeTupleValue = new HTuple(3).TupleConcat(
            hv_o_EdgeTupleValue);
        hv_o_EdgeTupleValue.Dispose();
        hv_o_EdgeTupleValue = ExpTmpLocalVar_o_EdgeTupleValue;
        }
        // The code 3 is both prepended to the value tuple and recorded through AddObjectToVec,
        // like the other three codes.
        AddObjectToVec(ho_EmptyObject, "tuple", 1, "IsCellRegionBad", 3);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The name IsCellRegionBad is prepended, on every branch, so it sits at index 0 next to the
      // code in the value tuple.
      HTuple ExpTmpLocalVar_o_EdgeTupleValueName = new HTuple("IsCellRegionBad").TupleConcat(
          hv_o_EdgeTupleValueName);
      hv_o_EdgeTupleValueName.Dispose();
      hv_o_EdgeTupleValueName = ExpTmpLocalVar_o_EdgeTupleValueName;
      }
      //
      hv_CellIsFull.Dispose(); hv_CellInfo.Dispose();
      // The final inner region is checked against the global TCellSize. Only the CellIsFull flag
      // is used for the decision.
      C1_IsFullCellRegion(ho_o_RegionInter4, ExpGetGlobalVar_TCellSize(), out hv_CellIsFull,
          out hv_CellInfo);
      if ((int)(new HTuple(hv_CellIsFull.TupleGreater(0))) != 0)
      {
        ho_RegionGoodCell.Dispose();
        // A full cell becomes the good region unchanged, again as a new object made by MoveRegion
        // by (0,0).
        HOperatorSet.MoveRegion(ho_o_RegionInter4, out ho_RegionGoodCell, 0, 0);
        ho_RegionBadCell.Dispose();
        // The unused slot gets a one-pixel region at (0,0), not an empty object, so both the good
        // and the bad entry always hold a region.
        HOperatorSet.GenRegionPoints(out ho_RegionBadCell, 0, 0);
      }
      else
      {
        ho_RegionGoodCell.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionGoodCell, 0, 0);
        //
        hv_Width.Dispose(); hv_Height.Dispose();
        // The size is re-read from the colour image, since the centre of the bad rectangle uses
        // Width/2 and Height/2.
        HOperatorSet.GetImageSize(ho_i_Image4, out hv_Width, out hv_Height);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionBadCell.Dispose();
        // With angle 0, the first half-length runs along the columns and the second along the
        // rows. TCellSize values 1000 and 900 give a centred rectangle of about 1300×1100 pixels,
        // from half-lengths 650 and 550.
        HOperatorSet.GenRectangle2(out ho_RegionBadCell, hv_Height / 2, hv_Width / 2, 0, (ExpGetGlobalVar_TCellSize().TupleSelect(
            0)) - 350, (ExpGetGlobalVar_TCellSize().TupleSelect(1)) - 350);
        }
      }
      // The final break region, including any shift strips, is recorded together with the good and
      // bad cell regions under fixed names.
      AddObjectToVec(ExpGetGlobalVar_RegCellBreak4(), "region", 1, "RegCellBreak4", new HTuple(0).TupleConcat(
          0).TupleConcat(0.5));
      AddObjectToVec(ho_RegionGoodCell, "region", 1, "RegGoodCell", new HTuple(0).TupleConcat(0).TupleConcat(
          0.5));
      AddObjectToVec(ho_RegionBadCell, "region", 1, "RegBadCell", new HTuple(0).TupleConcat(0).TupleConcat(
          0.5));
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException, the catch block disposes all locals listed here and rethrows. The
      // outputs are left to the caller, which still holds whatever had been assigned to them when
      // the error occurred.
      ho_i_GrayImage4_COPY_INP_TMP.Dispose();
      ho_ImageR.Dispose();
      ho_ImageB.Dispose();
      ho_ImageSub.Dispose();
      ho_ImageSub1.Dispose();
      ho_RegionDiff.Dispose();
      ho_RegObjectLeft.Dispose();
      ho_RegObjectUpper.Dispose();
      ho_RegObjectRight.Dispose();
      ho_RegObjectBelow.Dispose();
      ho_Domain.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionUnion1.Dispose();
      ho_RegRegionFillUp.Dispose();
      ho_RegionOpening.Dispose();
      ho_Rectangle.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionMoveBreak.Dispose();
      ho_PossibleCraftPointU.Dispose();
      ho_PossibleCraftPointD.Dispose();
      ho_PossibleCraftPointL.Dispose();
      ho_PossibleCraftPointR.Dispose();
      ho_RegBigCraftPoint.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionDilation.Dispose();
      ho_ImageEdge.Dispose();
      ho_ImageEdge1.Dispose();
      ho_ImageEdgeU.Dispose();
      ho_RegionEdgeU.Dispose();
      ho_RegionDiffU.Dispose();
      ho_ImageEdgeD.Dispose();
      ho_RegionEdgeD.Dispose();
      ho_RegionDiffD.Dispose();
      ho_ImageEdgeL.Dispose();
      ho_RegionEdgeL.Dispose();
      ho_RegionDiffL.Dispose();
      ho_ImageEdgeR.Dispose();
      ho_RegionEdgeR.Dispose();
      ho_RegionDiffR.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegTemp.Dispose();
      ho_RegTemp2.Dispose();
      ho_U2.Dispose();
      ho_RegTemp1.Dispose();
      ho_RegionCornerLU.Dispose();
      ho_RegionCornerRU.Dispose();
      ho_RegionCornerLD.Dispose();
      ho_RegionCornerRD.Dispose();
      ho_RegionCorner.Dispose();
      ho_ImageEdgeRecorner_LU.Dispose();
      ho_EdgeRegionRecorner_LU.Dispose();
      ho_RegionRecorner_LU.Dispose();
      ho_ImageEdgeRecorner_RU.Dispose();
      ho_EdgeRegionRecorner_RU.Dispose();
      ho_RegionRecorner_RU.Dispose();
      ho_ImageEdgeRecorner_LD.Dispose();
      ho_EdgeRegionRecorner_LD.Dispose();
      ho_RegionRecorner_LD.Dispose();
      ho_ImageEdgeRecorner_RD.Dispose();
      ho_EdgeRegionRecorner_RD.Dispose();
      ho_RegionRecorner_RD.Dispose();
      ho_EmptyObject.Dispose();
      ho_RegionGoodCell.Dispose();
      ho_RegionBadCell.Dispose();

      hv_Herrates.Dispose();
      hv_Type.Dispose();
      hv_Indices.Dispose();
      hv_BackGround.Dispose();
      hv_GrayValueEdge.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Min.Dispose();
      hv_Max.Dispose();
      hv_Range.Dispose();
      hv_FineGridType.Dispose();
      hv_CornerRow.Dispose();
      hv_CornerColumn.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Ratio.Dispose();
      hv_CornerIndex.Dispose();
      hv_Offset.Dispose();
      hv_EdgeInfo.Dispose();
      hv_EdgeName.Dispose();
      hv_EdgeImageInfo_U.Dispose();
      hv_EdgeImageName_U.Dispose();
      hv_EdgeRegionInfo_U.Dispose();
      hv_EdgeRegionName_U.Dispose();
      hv_EdgeTupleValue_U.Dispose();
      hv_EdgeTupleValueName_U.Dispose();
      hv_EdgeImageInfo_D.Dispose();
      hv_EdgeImageName_D.Dispose();
      hv_EdgeRegionInfo_D.Dispose();
      hv_EdgeRegionName_D.Dispose();
      hv_EdgeTupleValue_D.Dispose();
      hv_EdgeTupleValueName_D.Dispose();
      hv_EdgeImageInfo_L.Dispose();
      hv_EdgeImageName_L.Dispose();
      hv_EdgeRegionInfo_L.Dispose();
      hv_EdgeRegionName_L.Dispose();
      hv_EdgeTupleValue_L.Dispose();
      hv_EdgeTupleValueName_L.Dispose();
      hv_EdgeImageInfo_R.Dispose();
      hv_EdgeImageName_R.Dispose();
      hv_EdgeRegionInfo_R.Dispose();
      hv_EdgeRegionName_R.Dispose();
      hv_EdgeTupleValue_R.Dispose();
      hv_EdgeTupleValueName_R.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_DiameterList.Dispose();
      hv_RowRD.Dispose();
      hv_ColumnRD.Dispose();
      hv_PhiRD.Dispose();
      hv_Length1RD.Dispose();
      hv_Length2RD.Dispose();
      hv_TempParam.Dispose();
      hv_EdgeImageInfo_LU.Dispose();
      hv_EdgeImageName_LU.Dispose();
      hv_EdgeRegionInfo_LU.Dispose();
      hv_EdgeRegionName_LU.Dispose();
      hv_EdgeTupleValue_LU.Dispose();
      hv_EdgeTupleValueName_LU.Dispose();
      hv_EdgeImageInfo_RU.Dispose();
      hv_EdgeImageName_RU.Dispose();
      hv_EdgeRegionInfo_RU.Dispose();
      hv_EdgeRegionName_RU.Dispose();
      hv_EdgeTupleValue_RU.Dispose();
      hv_EdgeTupleValueName_RU.Dispose();
      hv_EdgeImageInfo_LD.Dispose();
      hv_EdgeImageName_LD.Dispose();
      hv_EdgeRegionInfo_LD.Dispose();
      hv_EdgeRegionName_LD.Dispose();
      hv_EdgeTupleValue_LD.Dispose();
      hv_EdgeTupleValueName_LD.Dispose();
      hv_EdgeImageInfo_RD.Dispose();
      hv_EdgeImageName_RD.Dispose();
      hv_EdgeRegionInfo_RD.Dispose();
      hv_EdgeRegionName_RD.Dispose();
      hv_EdgeTupleValue_RD.Dispose();
      hv_EdgeTupleValueName_RD.Dispose();
      hv_AreaInter.Dispose();
      hv_RowInter.Dispose();
      hv_ColumnInter.Dispose();
      hv_AreaBreak.Dispose();
      hv_CellIsFull.Dispose();
      hv_CellInfo.Dispose();

      // The caught exception is thrown again, so callers see the same HalconException after local
      // cleanup.
      throw HDevExpDefaultException;
    }
    // The normal exit disposes the same set of locals as the early return and the catch block.
    // Objects handed to global setters, and the outputs, stay alive.
    ho_i_GrayImage4_COPY_INP_TMP.Dispose();
    ho_ImageR.Dispose();
    ho_ImageB.Dispose();
    ho_ImageSub.Dispose();
    ho_ImageSub1.Dispose();
    ho_RegionDiff.Dispose();
    ho_RegObjectLeft.Dispose();
    ho_RegObjectUpper.Dispose();
    ho_RegObjectRight.Dispose();
    ho_RegObjectBelow.Dispose();
    ho_Domain.Dispose();
    ho_RegionUnion.Dispose();
    ho_RegionUnion1.Dispose();
    ho_RegRegionFillUp.Dispose();
    ho_RegionOpening.Dispose();
    ho_Rectangle.Dispose();
    ho_Rectangle1.Dispose();
    ho_RegionMoveBreak.Dispose();
    ho_PossibleCraftPointU.Dispose();
    ho_PossibleCraftPointD.Dispose();
    ho_PossibleCraftPointL.Dispose();
    ho_PossibleCraftPointR.Dispose();
    ho_RegBigCraftPoint.Dispose();
    ho_RegionErosion.Dispose();
    ho_RegionDifference.Dispose();
    ho_RegionDilation.Dispose();
    ho_ImageEdge.Dispose();
    ho_ImageEdge1.Dispose();
    ho_ImageEdgeU.Dispose();
    ho_RegionEdgeU.Dispose();
    ho_RegionDiffU.Dispose();
    ho_ImageEdgeD.Dispose();
    ho_RegionEdgeD.Dispose();
    ho_RegionDiffD.Dispose();
    ho_ImageEdgeL.Dispose();
    ho_RegionEdgeL.Dispose();
    ho_RegionDiffL.Dispose();
    ho_ImageEdgeR.Dispose();
    ho_RegionEdgeR.Dispose();
    ho_RegionDiffR.Dispose();
    ho_RegionDifference1.Dispose();
    ho_RegionDifference2.Dispose();
    ho_RegionOpening1.Dispose();
    ho_RegionDilation1.Dispose();
    ho_RegionDilation2.Dispose();
    ho_RegionDifference3.Dispose();
    ho_RegionIntersection.Dispose();
    ho_ConnectedRegions.Dispose();
    ho_RegionErosion1.Dispose();
    ho_RegionOpening2.Dispose();
    ho_RegionErosion2.Dispose();
    ho_RegionDilation3.Dispose();
    ho_RegTemp.Dispose();
    ho_RegTemp2.Dispose();
    ho_U2.Dispose();
    ho_RegTemp1.Dispose();
    ho_RegionCornerLU.Dispose();
    ho_RegionCornerRU.Dispose();
    ho_RegionCornerLD.Dispose();
    ho_RegionCornerRD.Dispose();
    ho_RegionCorner.Dispose();
    ho_ImageEdgeRecorner_LU.Dispose();
    ho_EdgeRegionRecorner_LU.Dispose();
    ho_RegionRecorner_LU.Dispose();
    ho_ImageEdgeRecorner_RU.Dispose();
    ho_EdgeRegionRecorner_RU.Dispose();
    ho_RegionRecorner_RU.Dispose();
    ho_ImageEdgeRecorner_LD.Dispose();
    ho_EdgeRegionRecorner_LD.Dispose();
    ho_RegionRecorner_LD.Dispose();
    ho_ImageEdgeRecorner_RD.Dispose();
    ho_EdgeRegionRecorner_RD.Dispose();
    ho_RegionRecorner_RD.Dispose();
    ho_EmptyObject.Dispose();
    ho_RegionGoodCell.Dispose();
    ho_RegionBadCell.Dispose();

    hv_Herrates.Dispose();
    hv_Type.Dispose();
    hv_Indices.Dispose();
    hv_BackGround.Dispose();
    hv_GrayValueEdge.Dispose();
    hv_Width.Dispose();
    hv_Height.Dispose();
    hv_Min.Dispose();
    hv_Max.Dispose();
    hv_Range.Dispose();
    hv_FineGridType.Dispose();
    hv_CornerRow.Dispose();
    hv_CornerColumn.Dispose();
    hv_Area.Dispose();
    hv_RowCenter.Dispose();
    hv_ColumnCenter.Dispose();
    hv_Row.Dispose();
    hv_Column.Dispose();
    hv_Phi.Dispose();
    hv_Length1.Dispose();
    hv_Length2.Dispose();
    hv_Ratio.Dispose();
    hv_CornerIndex.Dispose();
    hv_Offset.Dispose();
    hv_EdgeInfo.Dispose();
    hv_EdgeName.Dispose();
    hv_EdgeImageInfo_U.Dispose();
    hv_EdgeImageName_U.Dispose();
    hv_EdgeRegionInfo_U.Dispose();
    hv_EdgeRegionName_U.Dispose();
    hv_EdgeTupleValue_U.Dispose();
    hv_EdgeTupleValueName_U.Dispose();
    hv_EdgeImageInfo_D.Dispose();
    hv_EdgeImageName_D.Dispose();
    hv_EdgeRegionInfo_D.Dispose();
    hv_EdgeRegionName_D.Dispose();
    hv_EdgeTupleValue_D.Dispose();
    hv_EdgeTupleValueName_D.Dispose();
    hv_EdgeImageInfo_L.Dispose();
    hv_EdgeImageName_L.Dispose();
    hv_EdgeRegionInfo_L.Dispose();
    hv_EdgeRegionName_L.Dispose();
    hv_EdgeTupleValue_L.Dispose();
    hv_EdgeTupleValueName_L.Dispose();
    hv_EdgeImageInfo_R.Dispose();
    hv_EdgeImageName_R.Dispose();
    hv_EdgeRegionInfo_R.Dispose();
    hv_EdgeRegionName_R.Dispose();
    hv_EdgeTupleValue_R.Dispose();
    hv_EdgeTupleValueName_R.Dispose();
    hv_Row1.Dispose();
    hv_Column1.Dispose();
    hv_Row2.Dispose();
    hv_Column2.Dispose();
    hv_DiameterList.Dispose();
    hv_RowRD.Dispose();
    hv_ColumnRD.Dispose();
    hv_PhiRD.Dispose();
    hv_Length1RD.Dispose();
    hv_Length2RD.Dispose();
    hv_TempParam.Dispose();
    hv_EdgeImageInfo_LU.Dispose();
    hv_EdgeImageName_LU.Dispose();
    hv_EdgeRegionInfo_LU.Dispose();
    hv_EdgeRegionName_LU.Dispose();
    hv_EdgeTupleValue_LU.Dispose();
    hv_EdgeTupleValueName_LU.Dispose();
    hv_EdgeImageInfo_RU.Dispose();
    hv_EdgeImageName_RU.Dispose();
    hv_EdgeRegionInfo_RU.Dispose();
    hv_EdgeRegionName_RU.Dispose();
    hv_EdgeTupleValue_RU.Dispose();
    hv_EdgeTupleValueName_RU.Dispose();
    hv_EdgeImageInfo_LD.Dispose();
    hv_EdgeImageName_LD.Dispose();
    hv_EdgeRegionInfo_LD.Dispose();
    hv_EdgeRegionName_LD.Dispose();
    hv_EdgeTupleValue_LD.Dispose();
    hv_EdgeTupleValueName_LD.Dispose();
    hv_EdgeImageInfo_RD.Dispose();
    hv_EdgeImageName_RD.Dispose();
    hv_EdgeRegionInfo_RD.Dispose();
    hv_EdgeRegionName_RD.Dispose();
    hv_EdgeTupleValue_RD.Dispose();
    hv_EdgeTupleValueName_RD.Dispose();
    hv_AreaInter.Dispose();
    hv_RowInter.Dispose();
    hv_ColumnInter.Dispose();
    hv_AreaBreak.Dispose();
    hv_CellIsFull.Dispose();
    hv_CellInfo.Dispose();

    return;
  }
}
