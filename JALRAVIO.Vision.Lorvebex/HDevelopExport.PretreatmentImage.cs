/*
 * Prepares one camera frame for the later inspection steps. It turns the input into one gray
 * channel and finds the standard cell region, using one of several generators picked from global
 * settings. From that it builds filtered images, border, electrode, busbar, mark and edge-break
 * regions, and angle, offset and distance values. Results go into the shared VecImage,
 * VecImageInfo, VecRegion, VecRegionInfo and VecTuple slots, and each slot is found by the
 * position of its name in gImageNames, gRegionNames or gColorValueNames. The vectors are cleared
 * and refilled with defaults first, so any slot not written later keeps its default. Finally the
 * vectors are flattened into the out parameters.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// Takes a frame in ho_Image and returns, in slot order, every image slot concatenated into
  /// ho_o_ImageOut and every region slot into ho_o_RegionOut. The matching info tuples are joined
  /// into hv_o_TupImageInfo (six values per image) and hv_o_TupRegionInfo (three values per
  /// region), and every value slot is joined into hv_o_TupValue. hv_o_TupDetectFlag is 0 on every
  /// normal exit. If no full cell is found, only the bad-cell region slot is updated and the image,
  /// region and info outputs stay empty.
  /// </summary>
  public void PretreatmentImage(HObject ho_Image, out HObject ho_o_ImageOut, 
      out HObject ho_o_RegionOut, out HTuple hv_o_TupDetectFlag, out HTuple hv_o_TupImageInfo, 
      out HTuple hv_o_TupRegionInfo, out HTuple hv_o_TupValue)
  {
    // Local iconic variables 

    HObject ho_ImageDefault, ho_RegionDefault;
    // ho_ImageC01 is the single-channel gray working image that almost every filter below reads,
    // and it is also published as the ImaGr_1x1 slot.
    HObject ho_ImageC01=null, ho_RegionStdCell=null, ho_RegionBelt=null;
    HObject ho_ImageChannel=null, ho_RegionStdDianJi=null, ho_RegionMarkArea=null;
    HObject ho_RegionStdCellEdgeWhite=null, ho_RegionStdCellEdgeBlack=null;
    HObject ho_RegionStdCellEdgeWhiteHeng=null, ho_RegionStdCellEdgeBlackHeng=null;
    HObject ho_RegionStdDianJiMiss=null, ho_RegionTemp=null, ho_RegionTemp1=null;
    // ho_RegionStdCell is the located cell region; the border strips, the eroded interior, the
    // reduced images and the RegStdCell slot are all derived from it.
    HObject ho_RegionStdCellBad, ho_RegionBadCell=null;
    HObject ho_ImageAmp, ho_HalfImage, ho_HalfX2Image, ho_CornerRegion;
    HObject ho_ImageU, ho_RegionUTemp, ho_ImageOpenV, ho_ImageV1, ho_ImageV2;
    HObject ho_ImageOpenHGray, ho_ImageV3;
    HObject ho_RegionCellErosion=null, ho_ImageReduced=null, ho_RegionErosionTemp=null;
    HObject ho_RegionLROuter=null, ho_RegionUDOuter=null, ho_RegionInner=null;
    HObject ho_RegionBlackIn=null, ho_RegionDianJi=null, ho_RegionBusBar1=null;
    HObject ho_RegionBusBar2=null, ho_RegionDianJiLJ=null, ho_RegionDianJiMiss=null;
    HObject ho_RegionMark=null, ho_RegionSkip=null, ho_ImageMark=null;
    HObject ho_RegionHalf=null, ho_RegionFinger=null, ho_RegionStdCellReplace=null;
    HObject ho_RegionBadStdCell=null;
    // Holds the extra region outputs of MarkDistCircle and the two edge-break results; only the
    // break regions are published to slots.
    HObject ho_BusbarLUDist, ho_BusbarLDDist, ho_RegionWhiteBreak, ho_RegionBlackBreak;
    HObject ho_ImageXSE, ho_RegionBeltUnion;

    // Local control variables 

    HTuple hv_TupIL_ = new HTuple(), hv_I = new HTuple();
    // hv_TupRL_ and hv_TupValue_ hold the default info tuple for a region slot and the default
    // value for a value slot, used while the vectors are rebuilt.
    HTuple hv_TupRL_ = new HTuple(), hv_TupValue_ = new HTuple();
    HTuple hv_MeanDiameter = new HTuple(), hv_ColorMode = new HTuple();
    HTuple hv_ChannelCount = new HTuple(), hv_TCellRow = new HTuple();
    HTuple hv_TCellColumn = new HTuple(), hv_Params = new HTuple();
    HTuple hv_ParamNames = new HTuple(), hv_TCellHeight = new HTuple();
    HTuple hv_EdgeParamH = new HTuple(), hv_EdgeParamV = new HTuple();
    HTuple hv_MeanDiameterParam = new HTuple(), hv_C01ParamStrType = new HTuple();
    HTuple hv_TCellParam = new HTuple(), hv_TCellSize = new HTuple();
    HTuple hv_StdCellSize = new HTuple(), hv_WeakWhiteType = new HTuple();
    HTuple hv_TCellSizeBad = new HTuple(), hv_Width = new HTuple();
    HTuple hv_Height = new HTuple(), hv_Number = new HTuple();
    HTuple hv_DetectAutoRegion = new HTuple(), hv_Index = new HTuple();
    HTuple hv_MarkDistLB_X = new HTuple(), hv_MarkDistLB_Y = new HTuple();
    HTuple hv_MarkDistRU_X = new HTuple(), hv_MarkDistRU_Y = new HTuple();
    // These twelve tuples receive the outputs of MarkPosDist and are written unchanged into value
    // slots, each under its own name.
    HTuple hv_LC = new HTuple(), hv_LM = new HTuple(), hv_RC = new HTuple();
    HTuple hv_RM = new HTuple(), hv_OffsetX = new HTuple(), hv_OffsetY = new HTuple();
    HTuple hv_AngleLU = new HTuple(), hv_AngleLD = new HTuple();
    HTuple hv_AngleRU = new HTuple(), hv_AngleRD = new HTuple();
    HTuple hv_LO = new HTuple(), hv_RO = new HTuple();
    HTuple hv_BusbarLUDist_Y = new HTuple(), hv_BusbarLDDist_Y = new HTuple();
    HTuple hv_BusbarRUDist_Y = new HTuple(), hv_BusbarRDDist_Y = new HTuple();
    HTuple hv_BusbarLUDist_X = new HTuple(), hv_BusbarRUDist_X = new HTuple();
    HTuple hv_BusbarLDDist_X = new HTuple(), hv_BusbarRDDist_X = new HTuple();
    HTuple hv_TupValueTemp = new HTuple(), hv_TupXSEName = new HTuple();
    HTuple hv_TupYSEName = new HTuple(), hv_TupSEName = new HTuple();
    HTuple hv_J = new HTuple(), hv_TupLen = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
    HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
    HOperatorSet.GenEmptyObj(out ho_ImageDefault);
    HOperatorSet.GenEmptyObj(out ho_RegionDefault);
    HOperatorSet.GenEmptyObj(out ho_ImageC01);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCell);
    HOperatorSet.GenEmptyObj(out ho_RegionBelt);
    HOperatorSet.GenEmptyObj(out ho_ImageChannel);
    HOperatorSet.GenEmptyObj(out ho_RegionStdDianJi);
    HOperatorSet.GenEmptyObj(out ho_RegionMarkArea);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellEdgeWhite);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellEdgeBlack);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellEdgeWhiteHeng);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellEdgeBlackHeng);
    HOperatorSet.GenEmptyObj(out ho_RegionStdDianJiMiss);
    HOperatorSet.GenEmptyObj(out ho_RegionTemp);
    HOperatorSet.GenEmptyObj(out ho_RegionTemp1);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellBad);
    HOperatorSet.GenEmptyObj(out ho_RegionBadCell);
    HOperatorSet.GenEmptyObj(out ho_ImageAmp);
    HOperatorSet.GenEmptyObj(out ho_HalfImage);
    HOperatorSet.GenEmptyObj(out ho_HalfX2Image);
    HOperatorSet.GenEmptyObj(out ho_CornerRegion);
    HOperatorSet.GenEmptyObj(out ho_ImageU);
    HOperatorSet.GenEmptyObj(out ho_RegionUTemp);
    HOperatorSet.GenEmptyObj(out ho_ImageOpenV);
    HOperatorSet.GenEmptyObj(out ho_ImageV1);
    HOperatorSet.GenEmptyObj(out ho_ImageV2);
    HOperatorSet.GenEmptyObj(out ho_ImageOpenHGray);
    HOperatorSet.GenEmptyObj(out ho_ImageV3);
    HOperatorSet.GenEmptyObj(out ho_RegionCellErosion);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionErosionTemp);
    HOperatorSet.GenEmptyObj(out ho_RegionLROuter);
    HOperatorSet.GenEmptyObj(out ho_RegionUDOuter);
    HOperatorSet.GenEmptyObj(out ho_RegionInner);
    HOperatorSet.GenEmptyObj(out ho_RegionBlackIn);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJi);
    HOperatorSet.GenEmptyObj(out ho_RegionBusBar1);
    HOperatorSet.GenEmptyObj(out ho_RegionBusBar2);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiLJ);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJiMiss);
    HOperatorSet.GenEmptyObj(out ho_RegionMark);
    HOperatorSet.GenEmptyObj(out ho_RegionSkip);
    HOperatorSet.GenEmptyObj(out ho_ImageMark);
    HOperatorSet.GenEmptyObj(out ho_RegionHalf);
    HOperatorSet.GenEmptyObj(out ho_RegionFinger);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCellReplace);
    HOperatorSet.GenEmptyObj(out ho_RegionBadStdCell);
    HOperatorSet.GenEmptyObj(out ho_BusbarLUDist);
    HOperatorSet.GenEmptyObj(out ho_BusbarLDDist);
    HOperatorSet.GenEmptyObj(out ho_RegionWhiteBreak);
    HOperatorSet.GenEmptyObj(out ho_RegionBlackBreak);
    HOperatorSet.GenEmptyObj(out ho_ImageXSE);
    HOperatorSet.GenEmptyObj(out ho_RegionBeltUnion);
    // The four control outputs also start as empty tuples, so they are defined even if an operator
    // throws before the try block resets them.
    hv_o_TupDetectFlag = new HTuple();
    hv_o_TupImageInfo = new HTuple();
    hv_o_TupRegionInfo = new HTuple();
    hv_o_TupValue = new HTuple();
    try
    {
      // Resets the out parameters to an empty image object, an empty region object, empty info
      // tuples and a detect flag of 0. The early return for a missing cell and the catch path both
      // leave the outputs in this state unless later code has already replaced them.
      ho_o_ImageOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
      ho_o_RegionOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
      hv_o_TupDetectFlag.Dispose();
      hv_o_TupDetectFlag = 0;
      hv_o_TupImageInfo.Dispose();
      hv_o_TupImageInfo = new HTuple();
      hv_o_TupRegionInfo.Dispose();
      hv_o_TupRegionInfo = new HTuple();
      hv_o_TupValue.Dispose();
      hv_o_TupValue = new HTuple();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // VecImage is shared state that lives beyond this call, so it is emptied first; the insert
      // loop below then rebuilds it so that slot i lines up with gImageNames[i].
      VecImage.Clear();
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Clears the per-image info vector; it is rebuilt in the same loop as VecImage so both
      // vectors have the same length and index meaning.
      VecImageInfo.Clear();
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      VecRegion.Clear();
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Clears the per-region info vector before the region default loop refills it next to
      // VecRegion.
      VecRegionInfo.Clear();
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Clears the value vector; the gColorValueNames loop below writes a default into every
      // index.
      VecTuple.Clear();
      }
      ho_ImageDefault.Dispose();
      // Builds the fallback image: a 128x128 byte image. OverpaintRegion uses the image itself as
      // the region, which is its full domain, so every pixel becomes 88. This image fills every
      // image slot at first, and it is used again at the end for any slot that holds no object.
      HOperatorSet.GenImageConst(out ho_ImageDefault, "byte", 128, 128);
      HOperatorSet.OverpaintRegion(ho_ImageDefault, ho_ImageDefault, 88, "fill");
      // Default info tuple for an image slot, six values (0, 0, 1, -1, -1, -1); every image slot
      // written later gets the same six values, so the output info tuple always grows by six per
      // slot.
      hv_TupIL_.Dispose();
      hv_TupIL_ = new HTuple();
      hv_TupIL_[0] = 0;
      hv_TupIL_[1] = 0;
      hv_TupIL_[2] = 1;
      hv_TupIL_[3] = -1;
      hv_TupIL_[4] = -1;
      hv_TupIL_[5] = -1;
      hv_I = 0;
      // Gives every name in gImageNames a slot holding the default image and default info. For
      // example, five names produce slots 0 to 4, and any slot this method never overwrites keeps
      // the 88-gray image.
      for (; (int)hv_I <= (int)(((new HTuple(ExpGetGlobalVar_gImageNames().TupleLength()))) - 1); hv_I = (int)hv_I + 1)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_I, dh.Add(new HObjectVector(ho_ImageDefault)));
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImageInfo[(int)hv_I] = dh.Add(new HTupleVector(hv_TupIL_));
        }
      }
      ho_RegionDefault.Dispose();
      // Fallback region: a single pixel at row 1, column 1, with info (0, 0, 1). The loop below
      // gives every gRegionNames entry this region, and the flattening step reuses it for any slot
      // that holds no object.
      HOperatorSet.GenRegionPoints(out ho_RegionDefault, 1, 1);
      hv_TupRL_.Dispose();
      hv_TupRL_ = new HTuple();
      hv_TupRL_[0] = 0;
      hv_TupRL_[1] = 0;
      hv_TupRL_[2] = 1;
      hv_I = 0;
      // One default region slot per gRegionNames entry, so the later TupleFind lookups can replace
      // any of them by index without shifting the others.
      for (; (int)hv_I <= (int)(((new HTuple(ExpGetGlobalVar_gRegionNames().TupleLength()))) - 1); hv_I = (int)hv_I + 1)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_I, dh.Add(new HObjectVector(ho_RegionDefault)));
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegionInfo[(int)hv_I] = dh.Add(new HTupleVector(hv_TupRL_));
        }
      }
      hv_TupValue_.Dispose();
      // Every value slot starts as the single value 0, so a value with no matching computation
      // below still reports 0 instead of being absent.
      hv_TupValue_ = 0;
      hv_I = 0;
      for (; (int)hv_I <= (int)(((new HTuple(ExpGetGlobalVar_gColorValueNames().TupleLength()))) - 1); hv_I = (int)hv_I + 1)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_I] = dh.Add(new HTupleVector(hv_TupValue_));
        }
      }
      hv_ChannelCount.Dispose();
      // The channel count selects the gray conversion. More than two channels, for example a
      // three-channel color frame, gives ColorMode 2; one or two channels give ColorMode 1. The
      // mode is also stored globally for other procedures.
      HOperatorSet.CountChannels(ho_Image, out hv_ChannelCount);
      if ((int)(new HTuple(hv_ChannelCount.TupleGreater(2))) != 0)
      {
        hv_ColorMode = 2;
        ExpSetGlobalVar_ColorMode(hv_ColorMode);
      }
      else
      {
        hv_ColorMode = 1;
        ExpSetGlobalVar_ColorMode(hv_ColorMode);
      }
      // Mode 1 takes channel 1 as the gray image and mode 2 converts the color image with
      // Rgb1ToGray. Case 0 also uses Rgb1ToGray, but the two assignments just above only ever
      // store 1 or 2.
      switch (ExpGetGlobalVar_ColorMode().I)
      {
        case 0:
          ho_ImageC01.Dispose();
          HOperatorSet.Rgb1ToGray(ho_Image, out ho_ImageC01);
          break;
        case 1:
          ho_ImageC01.Dispose();
          HOperatorSet.AccessChannel(ho_Image, out ho_ImageC01, 1);
          break;
        case 2:
          ho_ImageC01.Dispose();
          HOperatorSet.Rgb1ToGray(ho_Image, out ho_ImageC01);
          break;
      }
      hv_Params.Dispose();
      // The edge parameter values and their names are two parallel global tuples. GetParamByName
      // picks values by name, here the cell height and three groups of three, which are later read
      // by position.
      hv_Params = new HTuple(ExpGetGlobalVar_gEdgeParam());
      hv_ParamNames.Dispose();
      hv_ParamNames = new HTuple(ExpGetGlobalVar_gEdgeParamTxt());
      hv_TCellHeight.Dispose();
      GetParamByName(hv_Params, hv_ParamNames, "TCellHeight", out hv_TCellHeight);
      hv_EdgeParamH.Dispose();
      // Requests EdgeModeH, EdgeThrH and TDetectQiaoQuH in this order; ChipIntegrity receives the
      // whole tuple.
      GetParamByName(hv_Params, hv_ParamNames, ((new HTuple("EdgeModeH")).TupleConcat("EdgeThrH")).TupleConcat(
          "TDetectQiaoQuH"), out hv_EdgeParamH);
      hv_EdgeParamV.Dispose();
      GetParamByName(hv_Params, hv_ParamNames, ((new HTuple("EdgeModeV")).TupleConcat("EdgeThrV")).TupleConcat(
          "TDetectQiaoQuV"), out hv_EdgeParamV);
      hv_MeanDiameterParam.Dispose();
      // The third requested name, MeanDiameter, sits at index 2, and the two non-automatic
      // branches below read it from there.
      GetParamByName(hv_Params, hv_ParamNames, ((new HTuple("EdgeModeS")).TupleConcat("EdgeThrS")).TupleConcat(
          "MeanDiameter"), out hv_MeanDiameterParam);
      // EdgeDetectAuto selects how the cell is found. Values above 1.5 (for example 2) use the
      // C01Param generators, values above 0.5 (for example 1) use ChipIntegrity, and anything else
      // (for example 0) uses GenStdCellRegion with the configured diameter.
      if ((int)(new HTuple(ExpGetGlobalVar_EdgeDetectAuto().TupleGreater(1.5))) != 0)
      {
        ho_ImageChannel.Dispose();
        // The generators in this branch work on channel 1 of the raw input in addition to the full
        // image, whatever the color mode chose for ho_ImageC01.
        HOperatorSet.AccessChannel(ho_Image, out ho_ImageChannel, 1);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // C01Param is read by position: index 0 picks the generator, index 1 the brightness type
        // string, index 3 the weak-white subtype and index 4 the mean diameter stored here.
        hv_MeanDiameter = ExpGetGlobalVar_C01Param().TupleSelect(4);
        }
        ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
        // Dispatches on C01Param[0] truncated to an integer: 0 calls the white generator, 1 the
        // weak-white one, 2 the black one and 3 the scan-dark one. Any other value calls none of
        // them, so the cell regions stay the empty objects made at the start.
        switch ((ExpGetGlobalVar_C01Param().TupleSelect(0)).TupleInt().I)
        {
          case 0:
            // Maps C01Param[1] to the type string the white generator expects: 0 gives
            // StrongWhite, 1 gives NormalWhite, and 2 or any other value gives WeakWhite.
            if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(1)).TupleInt()).TupleEqual(0))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "StrongWhite";
            }
            else if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(
                    1)).TupleInt()).TupleEqual(1))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "NormalWhite";
            }
            else if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(1)).TupleInt()).TupleEqual(
                2))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "WeakWhite";
            }
            else
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "WeakWhite";
            }
            // The HALCON out parameters overwrite these handles, so the objects and tuples from
            // earlier assignments are disposed first and not leaked.
            ho_RegionStdCell.Dispose();
            ho_RegionStdDianJi.Dispose();
            ho_RegionBelt.Dispose();
            ho_RegionMarkArea.Dispose();
            ho_RegionStdCellEdgeWhite.Dispose();
            ho_RegionStdCellEdgeBlack.Dispose();
            ho_RegionStdCellEdgeWhiteHeng.Dispose();
            ho_RegionStdCellEdgeBlackHeng.Dispose();
            ho_RegionStdDianJiMiss.Dispose();
            hv_TCellParam.Dispose();
            hv_TCellSize.Dispose();
            hv_TCellRow.Dispose();
            hv_TCellColumn.Dispose();
            hv_StdCellSize.Dispose();
            // Produces the cell region, the electrode regions, the belt and mark areas and the
            // four edge regions, plus the cell parameter tuple, the cell centre rows and columns
            // and the measured cell size. It uses the current global mean diameter and the type
            // string.
            GenStdCellRegionWhite(ho_Image, ho_ImageChannel, out ho_RegionStdCell, out ho_RegionStdDianJi, 
                out ho_RegionBelt, out ho_RegionMarkArea, out ho_RegionStdCellEdgeWhite, 
                out ho_RegionStdCellEdgeBlack, out ho_RegionStdCellEdgeWhiteHeng, out ho_RegionStdCellEdgeBlackHeng, 
                out ho_RegionStdDianJiMiss, ExpGetGlobalVar_MeanDiameter(), hv_C01ParamStrType, 
                out hv_TCellParam, out hv_TCellSize, out hv_TCellRow, out hv_TCellColumn, 
                out hv_StdCellSize);
            break;
          case 1:
            // Same mapping of C01Param[1] as the white case: 0 gives StrongWhite, 1 gives
            // NormalWhite, and any other value gives WeakWhite.
            if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(1)).TupleInt()).TupleEqual(0))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "StrongWhite";
            }
            else if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(
                    1)).TupleInt()).TupleEqual(1))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "NormalWhite";
            }
            else if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(1)).TupleInt()).TupleEqual(
                2))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "WeakWhite";
            }
            else
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "WeakWhite";
            }
            hv_WeakWhiteType.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // Only the weak-white generator receives this subtype, taken from C01Param[3] as an
            // integer.
            hv_WeakWhiteType = (ExpGetGlobalVar_C01Param().TupleSelect(
                3)).TupleInt();
            }
            ho_RegionStdCell.Dispose();
            ho_RegionStdDianJi.Dispose();
            ho_RegionBelt.Dispose();
            ho_RegionMarkArea.Dispose();
            ho_RegionStdCellEdgeWhite.Dispose();
            ho_RegionStdCellEdgeBlack.Dispose();
            ho_RegionStdCellEdgeWhiteHeng.Dispose();
            ho_RegionStdCellEdgeBlackHeng.Dispose();
            ho_RegionStdDianJiMiss.Dispose();
            hv_TCellParam.Dispose();
            hv_TCellSize.Dispose();
            hv_TCellRow.Dispose();
            hv_TCellColumn.Dispose();
            hv_StdCellSize.Dispose();
            GenStdCellRegionWeakWhite(ho_Image, ho_ImageChannel, out ho_RegionStdCell, out ho_RegionStdDianJi, 
                out ho_RegionBelt, out ho_RegionMarkArea, out ho_RegionStdCellEdgeWhite, 
                out ho_RegionStdCellEdgeBlack, out ho_RegionStdCellEdgeWhiteHeng, out ho_RegionStdCellEdgeBlackHeng, 
                out ho_RegionStdDianJiMiss, ExpGetGlobalVar_MeanDiameter(), hv_C01ParamStrType, 
                hv_WeakWhiteType, out hv_TCellParam, out hv_TCellSize, out hv_TCellRow, 
                out hv_TCellColumn, out hv_StdCellSize);
            break;
          case 2:
            // The black generator gets Dark when C01Param[1] is 3, and VaryDark when it is 4 or
            // any other value. The subtype is fixed at 0.
            if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(1)).TupleInt()).TupleEqual(3))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "Dark";
            }
            else if ((int)(new HTuple(((ExpGetGlobalVar_C01Param().TupleSelect(
                    1)).TupleInt()).TupleEqual(4))) != 0)
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "VaryDark";
            }
            else
            {
              hv_C01ParamStrType.Dispose();
              hv_C01ParamStrType = "VaryDark";
            }
            hv_WeakWhiteType.Dispose();
            hv_WeakWhiteType = 0;
            ho_RegionStdCell.Dispose();
            ho_RegionStdDianJi.Dispose();
            ho_RegionBelt.Dispose();
            ho_RegionMarkArea.Dispose();
            ho_RegionStdCellEdgeWhite.Dispose();
            ho_RegionStdCellEdgeBlack.Dispose();
            ho_RegionStdCellEdgeWhiteHeng.Dispose();
            ho_RegionStdCellEdgeBlackHeng.Dispose();
            ho_RegionStdDianJiMiss.Dispose();
            hv_TCellParam.Dispose();
            hv_TCellSize.Dispose();
            hv_TCellRow.Dispose();
            hv_TCellColumn.Dispose();
            hv_StdCellSize.Dispose();
            GenStdCellRegionBlack(ho_Image, ho_ImageChannel, out ho_RegionStdCell, out ho_RegionStdDianJi, 
                out ho_RegionBelt, out ho_RegionMarkArea, out ho_RegionStdCellEdgeWhite, 
                out ho_RegionStdCellEdgeBlack, out ho_RegionStdCellEdgeWhiteHeng, out ho_RegionStdCellEdgeBlackHeng, 
                out ho_RegionStdDianJiMiss, ExpGetGlobalVar_MeanDiameter(), hv_C01ParamStrType, 
                hv_WeakWhiteType, out hv_TCellParam, out hv_TCellSize, out hv_TCellRow, 
                out hv_TCellColumn, out hv_StdCellSize);
            break;
          case 3:
            // The scan-dark generator always gets the type grad. Its out parameters come in a
            // different order, with the belt after the four edge regions. It does not produce a
            // mark area, so ho_RegionMarkArea keeps its earlier object.
            hv_C01ParamStrType.Dispose();
            hv_C01ParamStrType = "grad";
            ho_RegionStdCell.Dispose();
            ho_RegionStdDianJi.Dispose();
            ho_RegionStdCellEdgeWhite.Dispose();
            ho_RegionStdCellEdgeBlack.Dispose();
            ho_RegionStdCellEdgeWhiteHeng.Dispose();
            ho_RegionStdCellEdgeBlackHeng.Dispose();
            ho_RegionBelt.Dispose();
            ho_RegionStdDianJiMiss.Dispose();
            hv_TCellParam.Dispose();
            hv_TCellSize.Dispose();
            hv_TCellRow.Dispose();
            hv_TCellColumn.Dispose();
            hv_StdCellSize.Dispose();
            GenStdCellRegionScanDark(ho_Image, ho_ImageChannel, out ho_RegionStdCell, 
                out ho_RegionStdDianJi, out ho_RegionStdCellEdgeWhite, out ho_RegionStdCellEdgeBlack, 
                out ho_RegionStdCellEdgeWhiteHeng, out ho_RegionStdCellEdgeBlackHeng, out ho_RegionBelt, 
                out ho_RegionStdDianJiMiss, ExpGetGlobalVar_MeanDiameter(), hv_C01ParamStrType, 
                out hv_TCellParam, out hv_TCellSize, out hv_TCellRow, out hv_TCellColumn, 
                out hv_StdCellSize);
            break;
        }
        // A configured diameter below 1, for example 0, is replaced by the cell size measured by
        // the generator. That size becomes the global mean diameter used by the later steps.
        if ((int)(new HTuple(ExpGetGlobalVar_MeanDiameter().TupleLess(1))) != 0)
        {
          hv_MeanDiameter = new HTuple(hv_StdCellSize);
          ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
        }
      }
      else if ((int)(new HTuple(ExpGetGlobalVar_EdgeDetectAuto().TupleGreater(0.5))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // In the ChipIntegrity branch the diameter comes from the edge parameters and not from
        // C01Param.
        hv_MeanDiameter = hv_MeanDiameterParam.TupleSelect(2);
        }
        ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionStdCell.Dispose();
        ho_RegionMarkArea.Dispose();
        ho_RegionBelt.Dispose();
        ho_RegionStdDianJi.Dispose();
        ho_RegionStdCellEdgeWhite.Dispose();
        ho_RegionStdCellEdgeBlack.Dispose();
        ho_RegionStdCellEdgeWhiteHeng.Dispose();
        ho_RegionStdCellEdgeBlackHeng.Dispose();
        ho_RegionStdDianJiMiss.Dispose();
        hv_TCellParam.Dispose();
        hv_TCellRow.Dispose();
        hv_TCellColumn.Dispose();
        // ChipIntegrity takes the globally stored belt region and half the configured cell height,
        // for example 300 for a height of 600. It returns the same set of cell, mark, belt,
        // electrode and edge regions, but no size tuple.
        ChipIntegrity(ho_Image, ExpGetGlobalVar_RegionBelt(), out ho_RegionStdCell, 
            out ho_RegionMarkArea, out ho_RegionBelt, out ho_RegionStdDianJi, out ho_RegionStdCellEdgeWhite, 
            out ho_RegionStdCellEdgeBlack, out ho_RegionStdCellEdgeWhiteHeng, out ho_RegionStdCellEdgeBlackHeng, 
            out ho_RegionStdDianJiMiss, hv_TCellHeight / 2, hv_EdgeParamH, hv_EdgeParamV, 
            hv_MeanDiameterParam, out hv_TCellParam, out hv_TCellRow, out hv_TCellColumn);
        }
        hv_TCellSize.Dispose();
        // ChipIntegrity gives no cell size, so four zeros stand in for it. They keep the tuple's
        // usual shape, but nothing in this method reads it afterwards.
        hv_TCellSize = new HTuple();
        hv_TCellSize[0] = 0;
        hv_TCellSize[1] = 0;
        hv_TCellSize[2] = 0;
        hv_TCellSize[3] = 0;
      }
      else
      {
        ho_ImageChannel.Dispose();
        // The manual branch also works on channel 1 and on the diameter set in the edge
        // parameters.
        HOperatorSet.AccessChannel(ho_Image, out ho_ImageChannel, 1);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_MeanDiameter = hv_MeanDiameterParam.TupleSelect(2);
        }
        ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
        ho_RegionStdCell.Dispose();
        ho_RegionStdDianJi.Dispose();
        ho_RegionStdCellEdgeWhite.Dispose();
        ho_RegionStdCellEdgeBlack.Dispose();
        ho_RegionStdCellEdgeWhiteHeng.Dispose();
        ho_RegionStdCellEdgeBlackHeng.Dispose();
        ho_RegionBelt.Dispose();
        ho_RegionStdDianJiMiss.Dispose();
        hv_TCellParam.Dispose();
        hv_TCellSize.Dispose();
        hv_TCellRow.Dispose();
        hv_TCellColumn.Dispose();
        GenStdCellRegion(ho_Image, ho_ImageChannel, out ho_RegionStdCell, out ho_RegionStdDianJi, 
            out ho_RegionStdCellEdgeWhite, out ho_RegionStdCellEdgeBlack, out ho_RegionStdCellEdgeWhiteHeng, 
            out ho_RegionStdCellEdgeBlackHeng, out ho_RegionBelt, out ho_RegionStdDianJiMiss, 
            ExpGetGlobalVar_MeanDiameter(), out hv_TCellParam, out hv_TCellSize, out hv_TCellRow, 
            out hv_TCellColumn);
        ho_RegionTemp.Dispose();
        // Places one point at each cell centre and grows it into a square. The side is 2 ×
        // max(MeanDiameter + 100, 101): a diameter of 20 gives 240 pixels, and a diameter of 0
        // gives the minimum of 202. The mark area is that square minus the cell region.
        HOperatorSet.GenRegionPoints(out ho_RegionTemp, hv_TCellRow, hv_TCellColumn);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionTemp1.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionTemp, out ho_RegionTemp1, 2 * (((ExpGetGlobalVar_MeanDiameter()+100)).TupleMax2(
            101)), 2 * (((ExpGetGlobalVar_MeanDiameter()+100)).TupleMax2(101)));
        }
        ho_RegionMarkArea.Dispose();
        HOperatorSet.Difference(ho_RegionTemp1, ho_RegionStdCell, out ho_RegionMarkArea);
      }
      ho_RegionStdCellBad.Dispose();
      hv_TCellSizeBad.Dispose();
      // CheckCellSize looks only at the cell centre rows and columns. It returns a region and a
      // badness value; the value is one input to the branch condition below, and the region is not
      // used further.
      CheckCellSize(out ho_RegionStdCellBad, hv_TCellRow, hv_TCellColumn, out hv_TCellSizeBad);
      hv_Width.Dispose();
      hv_Height.Dispose();
      // The image size comes from the gray image and is used only to centre the fallback
      // rectangles at half height and half width.
      HOperatorSet.GetImageSize(ho_ImageC01, out hv_Width, out hv_Height);
      hv_Number.Dispose();
      hv_DetectAutoRegion.Dispose();
      // Checks the cell region against the global cell size. A Number below 1 means no full cell
      // was found, and the method stops right after writing the bad-cell slot.
      C1_IsFullCellRegion(ho_RegionStdCell, ExpGetGlobalVar_TCellSize(), out hv_Number, 
          out hv_DetectAutoRegion);
      if ((int)(new HTuple(hv_Number.TupleLess(1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionBadCell.Dispose();
        // Builds an axis-parallel rectangle centred in the image. Its half-lengths are the global
        // cell size values minus 150, so a size of (1000, 900) gives half-lengths 850 and 750.
        HOperatorSet.GenRectangle2(out ho_RegionBadCell, hv_Height / 2, hv_Width / 2, 
            0, ExpGetGlobalVar_TCellSize().TupleSelect(0) - 150, ExpGetGlobalVar_TCellSize().TupleSelect(1) - 150);
        }
        hv_Index.Dispose();
        // TupleFind returns -1 when the name is missing, and then the slot is left alone.
        // Otherwise the slot is removed and a new one inserted at the same index, so it is
        // replaced and the other slots keep their positions.
        HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "RegBadCell", out hv_Index);
        if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          VecRegion.Remove((int)hv_Index);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBadCell)));
          }
          VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
        }
        // Frees every local before the early return. At that point the image, region and info
        // outputs are still the empty values set at the start and the flag is 0, while the shared
        // vectors hold the defaults plus the bad-cell region.
        ho_ImageDefault.Dispose();
        ho_RegionDefault.Dispose();
        ho_ImageC01.Dispose();
        ho_RegionStdCell.Dispose();
        ho_RegionBelt.Dispose();
        ho_ImageChannel.Dispose();
        ho_RegionStdDianJi.Dispose();
        ho_RegionMarkArea.Dispose();
        ho_RegionStdCellEdgeWhite.Dispose();
        ho_RegionStdCellEdgeBlack.Dispose();
        ho_RegionStdCellEdgeWhiteHeng.Dispose();
        ho_RegionStdCellEdgeBlackHeng.Dispose();
        ho_RegionStdDianJiMiss.Dispose();
        ho_RegionTemp.Dispose();
        ho_RegionTemp1.Dispose();
        ho_RegionStdCellBad.Dispose();
        ho_RegionBadCell.Dispose();
        ho_ImageAmp.Dispose();
        ho_HalfImage.Dispose();
        ho_HalfX2Image.Dispose();
        ho_CornerRegion.Dispose();
        ho_ImageU.Dispose();
        ho_RegionUTemp.Dispose();
        ho_ImageOpenV.Dispose();
        ho_ImageV1.Dispose();
        ho_ImageV2.Dispose();
        ho_ImageOpenHGray.Dispose();
        ho_ImageV3.Dispose();
        ho_RegionCellErosion.Dispose();
        ho_ImageReduced.Dispose();
        ho_RegionErosionTemp.Dispose();
        ho_RegionLROuter.Dispose();
        ho_RegionUDOuter.Dispose();
        ho_RegionInner.Dispose();
        ho_RegionBlackIn.Dispose();
        ho_RegionDianJi.Dispose();
        ho_RegionBusBar1.Dispose();
        ho_RegionBusBar2.Dispose();
        ho_RegionDianJiLJ.Dispose();
        ho_RegionDianJiMiss.Dispose();
        ho_RegionMark.Dispose();
        ho_RegionSkip.Dispose();
        ho_ImageMark.Dispose();
        ho_RegionHalf.Dispose();
        ho_RegionFinger.Dispose();
        ho_RegionStdCellReplace.Dispose();
        ho_RegionBadStdCell.Dispose();
        ho_BusbarLUDist.Dispose();
        ho_BusbarLDDist.Dispose();
        ho_RegionWhiteBreak.Dispose();
        ho_RegionBlackBreak.Dispose();
        ho_ImageXSE.Dispose();
        ho_RegionBeltUnion.Dispose();

        hv_TupIL_.Dispose();
        hv_I.Dispose();
        hv_TupRL_.Dispose();
        hv_TupValue_.Dispose();
        hv_ChannelCount.Dispose();
        hv_TCellRow.Dispose();
        hv_TCellColumn.Dispose();
        hv_Params.Dispose();
        hv_ParamNames.Dispose();
        hv_TCellHeight.Dispose();
        hv_EdgeParamH.Dispose();
        hv_EdgeParamV.Dispose();
        hv_MeanDiameterParam.Dispose();
        hv_C01ParamStrType.Dispose();
        hv_TCellParam.Dispose();
        hv_TCellSize.Dispose();
        hv_StdCellSize.Dispose();
        hv_WeakWhiteType.Dispose();
        hv_TCellSizeBad.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_Number.Dispose();
        hv_DetectAutoRegion.Dispose();
        hv_Index.Dispose();
        hv_MarkDistLB_X.Dispose();
        hv_MarkDistLB_Y.Dispose();
        hv_MarkDistRU_X.Dispose();
        hv_MarkDistRU_Y.Dispose();
        hv_LC.Dispose();
        hv_LM.Dispose();
        hv_RC.Dispose();
        hv_RM.Dispose();
        hv_OffsetX.Dispose();
        hv_OffsetY.Dispose();
        hv_AngleLU.Dispose();
        hv_AngleLD.Dispose();
        hv_AngleRU.Dispose();
        hv_AngleRD.Dispose();
        hv_LO.Dispose();
        hv_RO.Dispose();
        hv_BusbarLUDist_Y.Dispose();
        hv_BusbarLDDist_Y.Dispose();
        hv_BusbarRUDist_Y.Dispose();
        hv_BusbarRDDist_Y.Dispose();
        hv_BusbarLUDist_X.Dispose();
        hv_BusbarRUDist_X.Dispose();
        hv_BusbarLDDist_X.Dispose();
        hv_BusbarRDDist_X.Dispose();
        hv_TupValueTemp.Dispose();
        hv_TupXSEName.Dispose();
        hv_TupYSEName.Dispose();
        hv_TupSEName.Dispose();
        hv_J.Dispose();
        hv_TupLen.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();

        return;
      }
      ho_ImageAmp.Dispose();
      // Sum of absolute Sobel gradients with a 3x3 mask. It is published as ImaGrAmp_1x1 and
      // passed to both edge-break procedures.
      HOperatorSet.SobelAmp(ho_ImageC01, out ho_ImageAmp, "sum_abs", 3);
      ho_HalfImage.Dispose();
      // Shrinks the gray image twice by half, to a quarter of its size in each direction, before a
      // gray opening 1 row high and 15 columns wide. At full scale this corresponds to about 60
      // columns, at much lower cost.
      HOperatorSet.ZoomImageFactor(ho_ImageC01, out ho_HalfImage, 0.5, 0.5, "constant");
      ho_HalfX2Image.Dispose();
      HOperatorSet.ZoomImageFactor(ho_HalfImage, out ho_HalfX2Image, 0.5, 0.5, "constant");
      ho_CornerRegion.Dispose();
      HOperatorSet.GrayOpeningRect(ho_HalfX2Image, out ho_CornerRegion, 1, 15);
      {
      HObject ExpTmpOutVar_0;
      // Two doublings bring the opened image back to the original scale so that SubImage can
      // combine it with ho_ImageC01 pixel by pixel.
      HOperatorSet.ZoomImageFactor(ho_CornerRegion, out ExpTmpOutVar_0, 2, 2, "constant");
      ho_CornerRegion.Dispose();
      ho_CornerRegion = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ZoomImageFactor(ho_CornerRegion, out ExpTmpOutVar_0, 2, 2, "constant");
      ho_CornerRegion.Dispose();
      ho_CornerRegion = ExpTmpOutVar_0;
      }
      ho_ImageU.Dispose();
      // The original minus its horizontal opening, offset by 128, highlights bright detail
      // narrower than the opening. For example, a pixel of 200 over an opened value of 150 gives
      // 200 − 150 + 128 = 178, and a flat area stays at 128.
      HOperatorSet.SubImage(ho_ImageC01, ho_CornerRegion, out ho_ImageU, 1, 128);
      ho_RegionUTemp.Dispose();
      // Despite its name, ho_RegionUTemp is an image: the highlight image limited to the cell
      // region. It is thresholded for the busbar search and published as ImaGr_31x1.
      HOperatorSet.ReduceDomain(ho_ImageU, ho_RegionStdCell, out ho_RegionUTemp);
      ho_ImageOpenV.Dispose();
      // An 11x11 gray closing minus the original, plus 128, makes dark detail smaller than the
      // mask bright. For example, a pixel of 100 inside a closed value of 140 gives 168.
      HOperatorSet.GrayClosingRect(ho_ImageC01, out ho_ImageOpenV, 11, 11);
      ho_ImageV1.Dispose();
      HOperatorSet.SubImage(ho_ImageOpenV, ho_ImageC01, out ho_ImageV1, 1, 128);
      ho_ImageOpenV.Dispose();
      // The same dark-detail image with a smaller 5x5 closing; it is only published, as ImaGr_5x1.
      HOperatorSet.GrayClosingRect(ho_ImageC01, out ho_ImageOpenV, 5, 5);
      ho_ImageV2.Dispose();
      HOperatorSet.SubImage(ho_ImageOpenV, ho_ImageC01, out ho_ImageV2, 1, 128);
      ho_ImageOpenHGray.Dispose();
      // Opens with a mask 5 rows high and 1 column wide, which removes bright detail shorter than
      // 5 rows, then closes that result with 5x5. The difference plus 128 highlights dark detail
      // of the opened image.
      HOperatorSet.GrayOpeningRect(ho_ImageC01, out ho_ImageOpenHGray, 5, 1);
      ho_ImageOpenV.Dispose();
      HOperatorSet.GrayClosingRect(ho_ImageOpenHGray, out ho_ImageOpenV, 5, 5);
      ho_ImageV3.Dispose();
      HOperatorSet.SubImage(ho_ImageOpenV, ho_ImageOpenHGray, out ho_ImageV3, 
          1, 128);
      {
      HObject ExpTmpOutVar_0;
      // Smooths ho_ImageV3 with a mask 5 columns wide and 1 row high before it is published as
      // ImaGr_1x5.
      HOperatorSet.MeanImage(ho_ImageV3, out ExpTmpOutVar_0, 5, 1);
      ho_ImageV3.Dispose();
      ho_ImageV3 = ExpTmpOutVar_0;
      }

      // The full region analysis runs when the cell check counted at least one cell, or when the
      // size check returned a value below 2. Otherwise the else branch fills every derived region
      // with placeholders.
      if ((int)((new HTuple(hv_Number.TupleGreater(0))).TupleOr(new HTuple(hv_TCellSizeBad.TupleLess(
          2)))) != 0)
      {
        ho_RegionCellErosion.Dispose();
        // Erodes 11x11 to remove about 5 pixels from each side of the cell. ho_ImageReduced is the
        // gray image on that interior and feeds mark position, mark distance and the ImaRedGr_1x1
        // slot.
        HOperatorSet.ErosionRectangle1(ho_RegionStdCell, out ho_RegionCellErosion, 
            11, 11);
        ho_ImageReduced.Dispose();
        HOperatorSet.ReduceDomain(ho_ImageC01, ho_RegionCellErosion, out ho_ImageReduced);
        ho_RegionErosionTemp.Dispose();
        // A 5-wide, 1-high erosion removes 2 columns on each side. Subtracting it from the cell
        // leaves 2-pixel strips along the left and right edges only.
        HOperatorSet.ErosionRectangle1(ho_RegionStdCell, out ho_RegionErosionTemp, 
            5, 1);
        ho_RegionLROuter.Dispose();
        HOperatorSet.Difference(ho_RegionStdCell, ho_RegionErosionTemp, out ho_RegionLROuter);
        ho_RegionErosionTemp.Dispose();
        // The same trick with a 1-wide, 5-high erosion leaves 2-pixel strips along the top and
        // bottom edges.
        HOperatorSet.ErosionRectangle1(ho_RegionStdCell, out ho_RegionErosionTemp, 
            1, 5);
        ho_RegionUDOuter.Dispose();
        HOperatorSet.Difference(ho_RegionStdCell, ho_RegionErosionTemp, out ho_RegionUDOuter);
        ho_RegionInner.Dispose();
        // The inner region lies 65 columns and 75 rows inside each cell edge; a cell 2000 pixels
        // wide keeps 1870 columns.
        HOperatorSet.ErosionRectangle1(ho_RegionStdCell, out ho_RegionInner, 131, 
            151);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionTemp.Dispose();
        // With the +128 offset, 158 means at least 30 gray levels brighter than the horizontal
        // opening, which marks narrow bright structures inside the cell.
        HOperatorSet.Threshold(ho_RegionUTemp, out ho_RegionTemp, 158, 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionBlackIn.Dispose();
        // Pixels at least 30 levels darker than their 11x11 closing are collected so that they can
        // be removed from the bright structures.
        HOperatorSet.Threshold(ho_ImageV1, out ho_RegionBlackIn, 158, 255);
        }
        {
        HObject ExpTmpOutVar_0;
        // Drops dark-detail pixels from the bright set before the busbar search, so a pixel that
        // is both does not count as bright.
        HOperatorSet.Difference(ho_RegionTemp, ho_RegionBlackIn, out ExpTmpOutVar_0);
        ho_RegionTemp.Dispose();
        ho_RegionTemp = ExpTmpOutVar_0;
        }
        ho_RegionDianJi.Dispose();
        ho_RegionBusBar1.Dispose();
        ho_RegionBusBar2.Dispose();
        ho_RegionDianJiLJ.Dispose();
        ho_RegionDianJiMiss.Dispose();
        ho_RegionMark.Dispose();
        ho_RegionSkip.Dispose();
        // Splits the bright structures into electrode, two busbar, DianJiLJ, DianJiMiss, mark and
        // skip regions. The split uses the cell centres and the global scale, centre, electrode
        // size, busbar type, mark and skip positions.
        C2_StdBusbarRegion_COPY_1(ho_RegionTemp, ho_RegionStdCell, out ho_RegionDianJi, 
            out ho_RegionBusBar1, out ho_RegionBusBar2, out ho_RegionDianJiLJ, out ho_RegionDianJiMiss, 
            out ho_RegionMark, out ho_RegionSkip, hv_TCellRow, hv_TCellColumn, ExpGetGlobalVar_TScaleColumn(), 
            ExpGetGlobalVar_TScaleRow(), ExpGetGlobalVar_CenterPos(), ExpGetGlobalVar_DianJiWidth(), 
            ExpGetGlobalVar_DianJiHeight(), ExpGetGlobalVar_TBusbarType(), ExpGetGlobalVar_MarkPosLeft(), 
            ExpGetGlobalVar_MarkPosUp(), ExpGetGlobalVar_TSkipPos());
        ho_ImageMark.Dispose();
        // Limits the highlight image to the mark region for the mark position step and for the
        // ImaMark_1x1 slot.
        HOperatorSet.ReduceDomain(ho_RegionUTemp, ho_RegionMark, out ho_ImageMark);
        hv_MarkDistLB_X.Dispose();
        hv_MarkDistLB_Y.Dispose();
        hv_MarkDistRU_X.Dispose();
        hv_MarkDistRU_Y.Dispose();
        // The four mark distance tuples returned here feed MarkPosDist. Only the RU pair also
        // feeds MarkDistCircle.
        MarkPointsPos(ho_ImageMark, ho_RegionMark, ho_ImageReduced, ho_RegionDianJi, 
            out hv_MarkDistLB_X, out hv_MarkDistLB_Y, out hv_MarkDistRU_X, out hv_MarkDistRU_Y);
        ho_RegionHalf.Dispose();
        // The finger search runs on a half-size copy of the bright structures, and the result is
        // zoomed by 2 back to image scale.
        HOperatorSet.ZoomRegion(ho_RegionTemp, out ho_RegionHalf, 0.5, 0.5);
        ho_RegionFinger.Dispose();
        Test_GetRegionWugongjiao(ho_RegionHalf, out ho_RegionFinger);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_RegionFinger, out ExpTmpOutVar_0, 2, 2);
        ho_RegionFinger.Dispose();
        ho_RegionFinger = ExpTmpOutVar_0;
        }
        ho_RegionStdCellReplace.Dispose();
        // In this branch there is no replacement and no bad region, so both slots get a single
        // pixel at row 0, column 0.
        HOperatorSet.GenRegionPoints(out ho_RegionStdCellReplace, 0, 0);
        ho_RegionBadStdCell.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionBadStdCell, 0, 0);
      }
      else
      {
        ho_RegionBadStdCell.Dispose();
        // Moving by (0, 0) gives an unshifted region equal to the cell region, which becomes the
        // content of the bad-cell slot.
        HOperatorSet.MoveRegion(ho_RegionStdCell, out ho_RegionBadStdCell, 0, 0);
        ho_RegionDianJi.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionDianJi, 0, 0);
        ho_RegionBusBar1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionBusBar1, 0, 0);
        ho_RegionBusBar2.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionBusBar2, 0, 0);
        ho_RegionDianJiLJ.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionDianJiLJ, 0, 0);
        ho_RegionDianJiMiss.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionDianJiMiss, 0, 0);
        ho_RegionMark.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionMark, 0, 0);
        ho_RegionSkip.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionSkip, 0, 0);
        ho_RegionFinger.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionFinger, 0, 0);
        hv_MarkDistLB_X.Dispose();
        // Each mark distance becomes four zeros, giving MarkPosDist and MarkDistCircle inputs of
        // the shape they take in the other branch.
        HOperatorSet.TupleGenConst(4, 0, out hv_MarkDistLB_X);
        hv_MarkDistLB_Y.Dispose();
        HOperatorSet.TupleGenConst(4, 0, out hv_MarkDistLB_Y);
        hv_MarkDistRU_X.Dispose();
        HOperatorSet.TupleGenConst(4, 0, out hv_MarkDistRU_X);
        hv_MarkDistRU_Y.Dispose();
        HOperatorSet.TupleGenConst(4, 0, out hv_MarkDistRU_Y);
        ho_RegionTemp.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionTemp);
        ho_RegionLROuter.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionLROuter, 0, 0);
        ho_RegionUDOuter.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionUDOuter, 0, 0);
        ho_RegionInner.Dispose();
        HOperatorSet.GenRegionPoints(out ho_RegionInner, 0, 0);
        ho_RegionStdCell.Dispose();
        // The cell region is reduced to the point (0, 0). An 11x11 erosion of one pixel is empty,
        // so ho_ImageReduced has an empty domain on this path.
        HOperatorSet.GenRegionPoints(out ho_RegionStdCell, 0, 0);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionStdCellReplace.Dispose();
        // The replacement rectangle is centred in the image with half-lengths equal to the global
        // cell size minus 100, for example 900 and 800 for a size of (1000, 900).
        HOperatorSet.GenRectangle2(out ho_RegionStdCellReplace, hv_Height / 2, hv_Width / 2, 
            0, ExpGetGlobalVar_TCellSize().TupleSelect(0) - 100, ExpGetGlobalVar_TCellSize().TupleSelect(1) - 100);
        }
        ho_RegionCellErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegionStdCell, out ho_RegionCellErosion, 
            11, 11);
        ho_ImageReduced.Dispose();
        HOperatorSet.ReduceDomain(ho_ImageC01, ho_RegionCellErosion, out ho_ImageReduced);
        ho_ImageMark.Dispose();
        HOperatorSet.ReduceDomain(ho_RegionUTemp, ho_RegionMark, out ho_ImageMark);
      }
      hv_LC.Dispose();
      hv_LM.Dispose();
      hv_RC.Dispose();
      hv_RM.Dispose();
      hv_OffsetX.Dispose();
      hv_OffsetY.Dispose();
      hv_AngleLU.Dispose();
      hv_AngleLD.Dispose();
      hv_AngleRU.Dispose();
      hv_AngleRD.Dispose();
      hv_LO.Dispose();
      hv_RO.Dispose();
      // MarkPosDist combines the reduced interior image, the electrode and busbar regions and the
      // four mark distances. It returns the angle, offset and paired values that are written into
      // value slots below.
      MarkPosDist(ho_ImageReduced, ho_RegionDianJi, ho_RegionBusBar1, ho_RegionBusBar2, 
          hv_MarkDistLB_X, hv_MarkDistRU_X, hv_MarkDistLB_Y, hv_MarkDistRU_Y, out hv_LC, 
          out hv_LM, out hv_RC, out hv_RM, out hv_OffsetX, out hv_OffsetY, out hv_AngleLU, 
          out hv_AngleLD, out hv_AngleRU, out hv_AngleRD, out hv_LO, out hv_RO);
      ho_BusbarLUDist.Dispose();
      ho_BusbarLDDist.Dispose();
      hv_BusbarLUDist_Y.Dispose();
      hv_BusbarLDDist_Y.Dispose();
      hv_BusbarRUDist_Y.Dispose();
      hv_BusbarRDDist_Y.Dispose();
      hv_BusbarLUDist_X.Dispose();
      hv_BusbarRUDist_X.Dispose();
      hv_BusbarLDDist_X.Dispose();
      hv_BusbarRDDist_X.Dispose();
      // Measures busbar distances in X and Y for the four corners from the cell and edge regions,
      // using only the RU mark distances. Its two region outputs are not published.
      MarkDistCircle(ho_ImageC01, ho_RegionStdCell, ho_RegionStdCellEdgeWhite, ho_RegionStdCellEdgeBlack, 
          ho_RegionStdCellEdgeWhiteHeng, ho_RegionStdCellEdgeBlackHeng, out ho_BusbarLUDist, 
          out ho_BusbarLDDist, hv_MarkDistRU_X, hv_MarkDistRU_Y, out hv_BusbarLUDist_Y, 
          out hv_BusbarLDDist_Y, out hv_BusbarRUDist_Y, out hv_BusbarRDDist_Y, out hv_BusbarLUDist_X, 
          out hv_BusbarRUDist_X, out hv_BusbarLDDist_X, out hv_BusbarRDDist_X);
      ho_RegionWhiteBreak.Dispose();
      // Both edge-break steps get the same gray image, cell region, gradient image and border
      // strips. White and black breaks land in separate region slots.
      EdgeBreakWhite(ho_ImageC01, ho_RegionStdCell, ho_ImageAmp, ho_RegionLROuter, 
          ho_RegionInner, ho_RegionUDOuter, out ho_RegionWhiteBreak);
      ho_RegionBlackBreak.Dispose();
      EdgeBreakBlack(ho_ImageC01, ho_RegionStdCell, ho_ImageAmp, ho_RegionLROuter, 
          ho_RegionInner, ho_RegionUDOuter, out ho_RegionBlackBreak);
      hv_TupValueTemp.Dispose();
      // MeasureSE reads the raw input inside the DianJiMiss region from the cell generator, not
      // the one from the busbar split.
      MeasureSE(ho_Image, ho_RegionStdDianJiMiss, out hv_TupValueTemp);
      ho_ImageXSE.Dispose();
      HOperatorSet.GenEmptyObj(out ho_ImageXSE);
      hv_TupXSEName.Dispose();
      // Builds the value names from the prefix TupMeasureXSE (and TupMeasureYSE below) and the
      // corner suffixes LU, RU, LD, RD. X names come first, so value J of MeasureSE pairs with
      // name J.
      GenSeqName("TupMeasureXSE", (new HTuple("LU")).TupleConcat("RU").TupleConcat(
          "LD").TupleConcat("RD"), "", out hv_TupXSEName);
      hv_TupYSEName.Dispose();
      GenSeqName("TupMeasureYSE", (new HTuple("LU")).TupleConcat("RU").TupleConcat(
          "LD").TupleConcat("RD"), "", out hv_TupYSEName);
      hv_TupSEName.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_TupSEName = new HTuple();
      hv_TupSEName = hv_TupSEName.TupleConcat(hv_TupXSEName, hv_TupYSEName);
      }
      hv_J = 0;
      // Adds one tuple entry per generated name with the matching value. TupleSelect fails on an
      // index out of range, so MeasureSE must return at least as many values as there are names.
      for (; (int)hv_J <= (int)(((new HTuple(hv_TupSEName.TupleLength()))) - 1); hv_J = (int)hv_J + 1)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        AddObjectToVec(ho_ImageXSE, "tuple", 1, hv_TupSEName.TupleSelect(hv_J), hv_TupValueTemp.TupleSelect(
            hv_J));
        }
      }
      hv_Index.Dispose();
      // Each MarkPosDist output is stored under its own name in gColorValueNames. A missing name
      // gives -1 and the value is skipped, so a name must match exactly, character for character.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "左上角度", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_AngleLU));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "左下角度", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_AngleLD));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "右上角度", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_AngleRU));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "右下角度", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_AngleRD));
        }
      }
      hv_Index.Dispose();
      // The paired outputs LC, RC, LM and RM follow the same find-and-store pattern, each
      // replacing the default 0 in its slot.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "左C差值", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_LC));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "右C差值", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_RC));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "左M差值", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_LM));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "右M差值", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_RM));
        }
      }
      hv_Index.Dispose();
      // LO and RO are stored the same way under their own names.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "左角差", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_LO));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "右角差", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_RO));
        }
      }
      hv_Index.Dispose();
      // OffsetX and OffsetY from MarkPosDist go into their value slots.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "X偏差", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_OffsetX));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "Y偏差", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_OffsetY));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "硅片宽", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // The stored width is twice TCellSize[1] and the stored height twice TCellSize[0]. Here
        // the global size is used as half-extents, so a value of 900 reports 1800.
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(2 * ExpGetGlobalVar_TCellSize().TupleSelect(
            1)));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "硅片高", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(2 * ExpGetGlobalVar_TCellSize().TupleSelect(
            0)));
        }
      }
      hv_Index.Dispose();
      // The eight busbar distances from MarkDistCircle are stored under DistLUY to DistRDX. Y
      // comes before X, but each value is found by its own name.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistLUY", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarLUDist_Y));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistLDY", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarLDDist_Y));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistRUY", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarRUDist_Y));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistRDY", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarRDDist_Y));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistLUX", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarLUDist_X));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistRUX", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarRUDist_X));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistLDX", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarLDDist_X));
        }
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), "DistRDX", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_BusbarRDDist_X));
        }
      }
      ho_RegionBeltUnion.Dispose();
      // Merges all global belt regions into one region so the belt slot holds a single object.
      HOperatorSet.Union1(ExpGetGlobalVar_RegionBelt(), out ho_RegionBeltUnion);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "RegBelt", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBeltUnion)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // Region slots are found by their full names, including the text in brackets. A renamed
      // entry in gRegionNames makes the slot keep its default pixel without any error.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "走位不准替换区域(RegStdCellBad)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionStdCellReplace)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // On the else path this slot receives the copy of the cell region. On the main path it
      // receives the single pixel at (0, 0).
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "异常区域(RegBadStdCell)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBadStdCell)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "左右外轮廓(RegLROuter)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionLROuter)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "上下外轮廓(RegUDOuter)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionUDOuter)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // On the main path the inner region is the deep erosion of the cell. On the else path it is
      // the placeholder pixel.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "内轮廓(RegInner)", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionInner)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "标准电极(RegDianJi)", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionDianJi)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "标准单主栅(RegBusbarT1)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBusBar1)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "标准单主栅2(RegBusbarT2)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBusBar2)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "Mark点(RegMark)", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionMark)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "主栅跳过区域(RegSkip)", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionSkip)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "电极漏浆区域(RegDianJiLJ)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionDianJiLJ)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // Stores the fingers found on the half-size copy after zooming back, or the placeholder
      // pixel.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "短细栅区域(RegFingers)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionFinger)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "亮场缺角区(RegEdgeBreakWhite)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionWhiteBreak)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "暗场缺角区(RegEdgeBreakBlack)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionBlackBreak)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // This slot receives whatever ho_RegionStdCell holds now, which is the point (0, 0) on the
      // else path, not the located cell.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "标准硅片区域(RegStdCell)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionStdCell)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }
      hv_Index.Dispose();
      // The region in this slot comes from the busbar split, not from the generator's DianJiMiss
      // region that MeasureSE used.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), "电极缺失区域(RegDianJiMiss)", 
          out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionDianJiMiss)));
        }
        VecRegionInfo[(int)hv_Index] = new HTupleVector(((new HTuple(0)).TupleConcat(0)).TupleConcat(1));
      }

      //添加图像Mark1x1
      hv_Index.Dispose();
      // Image slots get the same six-value info tuple as the defaults, so replacing a slot never
      // changes the layout of hv_o_TupImageInfo.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaMark_1x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageMark)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      // Slot name and content: ImaGr_1x5 receives the horizontally smoothed ho_ImageV3.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGr_1x5", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageV3)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGr_1x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageC01)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      // Gets the gray image on the 11-pixel-eroded cell, which has an empty domain on the else
      // path.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaRedGr_1x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageReduced)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGrAmp_1x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageAmp)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      // ImaGrC_11x1 receives the 11x11 closing difference.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGrC_11x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageV1)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGr_31x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Stores the highlight image limited to the cell region in the ImaGr_31x1 slot.
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionUTemp)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      hv_Index.Dispose();
      // ImaGr_5x1 receives the 5x5 closing difference.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), "ImaGr_5x1", out hv_Index);
      if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Remove((int)hv_Index);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageV2)));
        }
        VecImageInfo[(int)hv_Index] = new HTupleVector((((((new HTuple(0)).TupleConcat(0)).TupleConcat(
            1)).TupleConcat(-1)).TupleConcat(-1)).TupleConcat(-1));
      }
      // The outputs are rebuilt from scratch so that repeated concatenation starts from empty
      // objects and tuples.
      ho_o_ImageOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
      ho_o_RegionOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
      hv_o_TupImageInfo.Dispose();
      hv_o_TupImageInfo = new HTuple();
      hv_o_TupRegionInfo.Dispose();
      hv_o_TupRegionInfo = new HTuple();
      hv_TupLen.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The loop runs over the current slot count, which can differ from gImageNames if a Remove
      // and Insert pair ever failed halfway. With zero slots the end value is -1 and the loop body
      // never runs.
      hv_TupLen = new HTuple(((HObjectVector)VecImage).Length);
      }
      HTuple end_val247 = hv_TupLen - 1;
      HTuple step_val247 = 1;
      for (hv_I=0; hv_I.Continue(end_val247, step_val247); hv_I = hv_I.TupleAdd(step_val247))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        // AreaCenter returns one area per object in the slot. An empty result therefore means the
        // slot holds no object, and the default image is concatenated instead, so output image i
        // still lines up with slot i.
        HOperatorSet.AreaCenter(VecImage[(int)hv_I].O, out hv_Area, out hv_Row, out hv_Column);
        }
        if ((int)(new HTuple(((hv_Area.TupleLength())).TupleLess(1))) != 0)
        {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_o_ImageOut, ho_ImageDefault, out ExpTmpOutVar_0);
          ho_o_ImageOut.Dispose();
          ho_o_ImageOut = ExpTmpOutVar_0;
          }
        }
        else
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_o_ImageOut, VecImage[(int)hv_I].O, out ExpTmpOutVar_0);
          ho_o_ImageOut.Dispose();
          ho_o_ImageOut = ExpTmpOutVar_0;
          }
          }
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        {
        HTuple ExpTmpOutVar_0;
        // Adds this slot's six info values, so the info for image i starts at index 6·i.
        HOperatorSet.TupleConcat(hv_o_TupImageInfo, VecImageInfo[(int)hv_I].T, 
            out ExpTmpOutVar_0);
        hv_o_TupImageInfo.Dispose();
        hv_o_TupImageInfo = ExpTmpOutVar_0;
        }
        }
      }
      hv_TupLen.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_TupLen = new HTuple(((HObjectVector)VecRegion).Length);
      }
      HTuple end_val263 = hv_TupLen - 1;
      HTuple step_val263 = 1;
      for (hv_I=0; hv_I.Continue(end_val263, step_val263); hv_I = hv_I.TupleAdd(step_val263))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        // Same check for regions: a slot without an object gets the default pixel so the output
        // region count equals the slot count.
        HOperatorSet.AreaCenter(VecRegion[(int)hv_I].O, out hv_Area, out hv_Row, 
            out hv_Column);
        }
        if ((int)(new HTuple(((hv_Area.TupleLength())).TupleLess(1))) != 0)
        {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_o_RegionOut, ho_RegionDefault, out ExpTmpOutVar_0);
          ho_o_RegionOut.Dispose();
          ho_o_RegionOut = ExpTmpOutVar_0;
          }
        }
        else
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_o_RegionOut, VecRegion[(int)hv_I].O, out ExpTmpOutVar_0);
          ho_o_RegionOut.Dispose();
          ho_o_RegionOut = ExpTmpOutVar_0;
          }
          }
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        {
        HTuple ExpTmpOutVar_0;
        // Adds the slot's three region info values, so the info for region i starts at index 3·i.
        HOperatorSet.TupleConcat(hv_o_TupRegionInfo, VecRegionInfo[(int)hv_I].T, 
            out ExpTmpOutVar_0);
        hv_o_TupRegionInfo.Dispose();
        hv_o_TupRegionInfo = ExpTmpOutVar_0;
        }
        }
      }
      hv_TupLen.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_TupLen = new HTuple(((HTupleVector)VecTuple).Length);
      }
      HTuple end_val280 = hv_TupLen - 1;
      HTuple step_val280 = 1;
      // Joins all value slots in order. A slot holding several values adds all of them, so a
      // position in hv_o_TupValue equals the slot index only while every earlier slot holds
      // exactly one value.
      for (hv_I=0; hv_I.Continue(end_val280, step_val280); hv_I = hv_I.TupleAdd(step_val280))
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        {
        HTuple 
          ExpTmpLocalVar_o_TupValue = hv_o_TupValue.TupleConcat(VecTuple[(int)hv_I].T);
        hv_o_TupValue.Dispose();
        hv_o_TupValue = ExpTmpLocalVar_o_TupValue;
        }
        }
      }
      hv_o_TupDetectFlag.Dispose();
      // The detect flag is reported as 0 on the normal path as well.
      hv_o_TupDetectFlag = 0;
      // Frees every local object and tuple. The out parameters are not disposed, because they now
      // belong to the caller.
      ho_ImageDefault.Dispose();
      ho_RegionDefault.Dispose();
      ho_ImageC01.Dispose();
      ho_RegionStdCell.Dispose();
      ho_RegionBelt.Dispose();
      ho_ImageChannel.Dispose();
      ho_RegionStdDianJi.Dispose();
      ho_RegionMarkArea.Dispose();
      ho_RegionStdCellEdgeWhite.Dispose();
      ho_RegionStdCellEdgeBlack.Dispose();
      ho_RegionStdCellEdgeWhiteHeng.Dispose();
      ho_RegionStdCellEdgeBlackHeng.Dispose();
      ho_RegionStdDianJiMiss.Dispose();
      ho_RegionTemp.Dispose();
      ho_RegionTemp1.Dispose();
      ho_RegionStdCellBad.Dispose();
      ho_RegionBadCell.Dispose();
      ho_ImageAmp.Dispose();
      ho_HalfImage.Dispose();
      ho_HalfX2Image.Dispose();
      ho_CornerRegion.Dispose();
      ho_ImageU.Dispose();
      ho_RegionUTemp.Dispose();
      ho_ImageOpenV.Dispose();
      ho_ImageV1.Dispose();
      ho_ImageV2.Dispose();
      ho_ImageOpenHGray.Dispose();
      ho_ImageV3.Dispose();
      ho_RegionCellErosion.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionErosionTemp.Dispose();
      ho_RegionLROuter.Dispose();
      ho_RegionUDOuter.Dispose();
      ho_RegionInner.Dispose();
      ho_RegionBlackIn.Dispose();
      ho_RegionDianJi.Dispose();
      ho_RegionBusBar1.Dispose();
      ho_RegionBusBar2.Dispose();
      ho_RegionDianJiLJ.Dispose();
      ho_RegionDianJiMiss.Dispose();
      ho_RegionMark.Dispose();
      ho_RegionSkip.Dispose();
      ho_ImageMark.Dispose();
      ho_RegionHalf.Dispose();
      ho_RegionFinger.Dispose();
      ho_RegionStdCellReplace.Dispose();
      ho_RegionBadStdCell.Dispose();
      ho_BusbarLUDist.Dispose();
      ho_BusbarLDDist.Dispose();
      ho_RegionWhiteBreak.Dispose();
      ho_RegionBlackBreak.Dispose();
      ho_ImageXSE.Dispose();
      ho_RegionBeltUnion.Dispose();

      hv_TupIL_.Dispose();
      hv_I.Dispose();
      hv_TupRL_.Dispose();
      hv_TupValue_.Dispose();
      hv_ChannelCount.Dispose();
      hv_TCellRow.Dispose();
      hv_TCellColumn.Dispose();
      hv_Params.Dispose();
      hv_ParamNames.Dispose();
      hv_TCellHeight.Dispose();
      hv_EdgeParamH.Dispose();
      hv_EdgeParamV.Dispose();
      hv_MeanDiameterParam.Dispose();
      hv_C01ParamStrType.Dispose();
      hv_TCellParam.Dispose();
      hv_TCellSize.Dispose();
      hv_StdCellSize.Dispose();
      hv_WeakWhiteType.Dispose();
      hv_TCellSizeBad.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Number.Dispose();
      hv_DetectAutoRegion.Dispose();
      hv_Index.Dispose();
      hv_MarkDistLB_X.Dispose();
      hv_MarkDistLB_Y.Dispose();
      hv_MarkDistRU_X.Dispose();
      hv_MarkDistRU_Y.Dispose();
      hv_LC.Dispose();
      hv_LM.Dispose();
      hv_RC.Dispose();
      hv_RM.Dispose();
      hv_OffsetX.Dispose();
      hv_OffsetY.Dispose();
      hv_AngleLU.Dispose();
      hv_AngleLD.Dispose();
      hv_AngleRU.Dispose();
      hv_AngleRD.Dispose();
      hv_LO.Dispose();
      hv_RO.Dispose();
      hv_BusbarLUDist_Y.Dispose();
      hv_BusbarLDDist_Y.Dispose();
      hv_BusbarRUDist_Y.Dispose();
      hv_BusbarRDDist_Y.Dispose();
      hv_BusbarLUDist_X.Dispose();
      hv_BusbarRUDist_X.Dispose();
      hv_BusbarLDDist_X.Dispose();
      hv_BusbarRDDist_X.Dispose();
      hv_TupValueTemp.Dispose();
      hv_TupXSEName.Dispose();
      hv_TupYSEName.Dispose();
      hv_TupSEName.Dispose();
      hv_J.Dispose();
      hv_TupLen.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On any HALCON error the locals are freed and the exception goes to the caller. The outputs
      // and shared vectors keep whatever state they had reached when the error occurred.
      ho_ImageDefault.Dispose();
      ho_RegionDefault.Dispose();
      ho_ImageC01.Dispose();
      ho_RegionStdCell.Dispose();
      ho_RegionBelt.Dispose();
      ho_ImageChannel.Dispose();
      ho_RegionStdDianJi.Dispose();
      ho_RegionMarkArea.Dispose();
      ho_RegionStdCellEdgeWhite.Dispose();
      ho_RegionStdCellEdgeBlack.Dispose();
      ho_RegionStdCellEdgeWhiteHeng.Dispose();
      ho_RegionStdCellEdgeBlackHeng.Dispose();
      ho_RegionStdDianJiMiss.Dispose();
      ho_RegionTemp.Dispose();
      ho_RegionTemp1.Dispose();
      ho_RegionStdCellBad.Dispose();
      ho_RegionBadCell.Dispose();
      ho_ImageAmp.Dispose();
      ho_HalfImage.Dispose();
      ho_HalfX2Image.Dispose();
      ho_CornerRegion.Dispose();
      ho_ImageU.Dispose();
      ho_RegionUTemp.Dispose();
      ho_ImageOpenV.Dispose();
      ho_ImageV1.Dispose();
      ho_ImageV2.Dispose();
      ho_ImageOpenHGray.Dispose();
      ho_ImageV3.Dispose();
      ho_RegionCellErosion.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionErosionTemp.Dispose();
      ho_RegionLROuter.Dispose();
      ho_RegionUDOuter.Dispose();
      ho_RegionInner.Dispose();
      ho_RegionBlackIn.Dispose();
      ho_RegionDianJi.Dispose();
      ho_RegionBusBar1.Dispose();
      ho_RegionBusBar2.Dispose();
      ho_RegionDianJiLJ.Dispose();
      ho_RegionDianJiMiss.Dispose();
      ho_RegionMark.Dispose();
      ho_RegionSkip.Dispose();
      ho_ImageMark.Dispose();
      ho_RegionHalf.Dispose();
      ho_RegionFinger.Dispose();
      ho_RegionStdCellReplace.Dispose();
      ho_RegionBadStdCell.Dispose();
      ho_BusbarLUDist.Dispose();
      ho_BusbarLDDist.Dispose();
      ho_RegionWhiteBreak.Dispose();
      ho_RegionBlackBreak.Dispose();
      ho_ImageXSE.Dispose();
      ho_RegionBeltUnion.Dispose();

      hv_TupIL_.Dispose();
      hv_I.Dispose();
      hv_TupRL_.Dispose();
      hv_TupValue_.Dispose();
      hv_ChannelCount.Dispose();
      hv_TCellRow.Dispose();
      hv_TCellColumn.Dispose();
      hv_Params.Dispose();
      hv_ParamNames.Dispose();
      hv_TCellHeight.Dispose();
      hv_EdgeParamH.Dispose();
      hv_EdgeParamV.Dispose();
      hv_MeanDiameterParam.Dispose();
      hv_C01ParamStrType.Dispose();
      hv_TCellParam.Dispose();
      hv_TCellSize.Dispose();
      hv_StdCellSize.Dispose();
      hv_WeakWhiteType.Dispose();
      hv_TCellSizeBad.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Number.Dispose();
      hv_DetectAutoRegion.Dispose();
      hv_Index.Dispose();
      hv_MarkDistLB_X.Dispose();
      hv_MarkDistLB_Y.Dispose();
      hv_MarkDistRU_X.Dispose();
      hv_MarkDistRU_Y.Dispose();
      hv_LC.Dispose();
      hv_LM.Dispose();
      hv_RC.Dispose();
      hv_RM.Dispose();
      hv_OffsetX.Dispose();
      hv_OffsetY.Dispose();
      hv_AngleLU.Dispose();
      hv_AngleLD.Dispose();
      hv_AngleRU.Dispose();
      hv_AngleRD.Dispose();
      hv_LO.Dispose();
      hv_RO.Dispose();
      hv_BusbarLUDist_Y.Dispose();
      hv_BusbarLDDist_Y.Dispose();
      hv_BusbarRUDist_Y.Dispose();
      hv_BusbarRDDist_Y.Dispose();
      hv_BusbarLUDist_X.Dispose();
      hv_BusbarRUDist_X.Dispose();
      hv_BusbarLDDist_X.Dispose();
      hv_BusbarRDDist_X.Dispose();
      hv_TupValueTemp.Dispose();
      hv_TupXSEName.Dispose();
      hv_TupYSEName.Dispose();
      hv_TupSEName.Dispose();
      hv_J.Dispose();
      hv_TupLen.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      // Hands the caught HalconException to the caller after the cleanup above.
      throw HDevExpDefaultException;
    }
  }

}
