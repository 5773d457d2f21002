/*
 * Loads a vision parameter set from one or two directories into global variables, and also
 * provides two small helpers: one stores caller input, the other builds a table of exposure
 * coefficients. SetParam first tidies the directory paths. It then reads a region object and a run
 * of .tup files through HALCON and hands each value to an ExpSetGlobalVar_ setter. Later steps
 * read those globals back through ExpGetGlobalVar_ getters, so the file reads must come first. It
 * then rebuilds the gEdgeParam/gEdgeParamTxt pair with AddParam, reads further parameters through
 * read_tuple_default with built-in defaults, and writes explanatory *Txt.tup files beside them.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Main procedure 
    public void SetParam(HTuple hv_Path)
    {
        // Local iconic variables 

        HObject ho_RegionBelt = null, ho_Image = null;

        // Local control variables 

        HTuple hv_PathCheck = new HTuple(), hv_FilePath = new HTuple();
        HTuple hv_PathTest = new HTuple(), hv_Length2 = new HTuple();
        HTuple hv_LastChar2 = new HTuple(), hv_Length1 = new HTuple();
        HTuple hv_LastChar1 = new HTuple(), hv_MeanDiameter = new HTuple();
        HTuple hv_ColorMode = new HTuple(), hv_EdgeModeV = new HTuple();
        HTuple hv_EdgeModeH = new HTuple(), hv_TScaleRow = new HTuple();
        HTuple hv_TScaleColumn = new HTuple(), hv_CenterPos = new HTuple();
        HTuple hv_DianJiHeight = new HTuple(), hv_DianJiWidth = new HTuple();
        HTuple hv_TBusbarType = new HTuple(), hv_TBusbarHeight = new HTuple();
        HTuple hv_MarkPosUp = new HTuple(), hv_MarkPosLeft = new HTuple();
        HTuple hv_TCellSize = new HTuple(), hv_TSkipPos = new HTuple();
        HTuple hv_FilePathCheck = new HTuple(), hv_FileExists = new HTuple();
        HTuple hv_TCellHeight = new HTuple(), hv_gRegionBeltPar = new HTuple();
        HTuple hv_TLightRange = new HTuple(), hv_EdgeThrV = new HTuple();
        HTuple hv_EdgeThrH = new HTuple(), hv_TDetectQiaoQu = new HTuple();
        HTuple hv_TDetectQiaoQuTxt = new HTuple(), hv_EdgeModeS = new HTuple();
        HTuple hv_EdgeThrS = new HTuple(), hv_gEdgeParam = new HTuple();
        HTuple hv_gEdgeParamTxt = new HTuple(), hv_EdgeDetectAuto = new HTuple();
        HTuple hv_EdgeDetectAutoDef = new HTuple(), hv_EdgeDetectAutoTxt = new HTuple();
        HTuple hv_EdgeScaleP = new HTuple(), hv_EdgeScalePDef = new HTuple();
        HTuple hv_EdgeScalePTxt = new HTuple(), hv_EdgeMeasureThr = new HTuple();
        HTuple hv_EdgeMeasureThrDef = new HTuple(), hv_EdgeMeasureThrTxt = new HTuple();
        HTuple hv_TBaoBanPar = new HTuple(), hv_TBaoBanParDef = new HTuple();
        HTuple hv_TBaoBanParTxt = new HTuple(), hv_AOIType = new HTuple();
        HTuple hv_AOITypeDef = new HTuple(), hv_AOITypeTxt = new HTuple();
        HTuple hv_C01Param = new HTuple(), hv_C01ParamDef = new HTuple();
        HTuple hv_C01ParamTxt = new HTuple(), hv_Exception = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Image);
        // Inner HalconException from a parameter read is caught lower down, logged and rethrown.
        // This outer catch sees path handling failures, those rethrown read failures and anything
        // thrown from the error logging, and it rethrows after releasing locals.
        try
        {
            //支持双相机或者单相机的时候使用相同参数集合的方法，两个相机，第一个相机为目标相机，第二个相机为参考相机的方法
            if ((int)new HTuple((new HTuple(hv_Path.TupleLength())).TupleGreater(1)) != 0)
            {
                // With two or more paths, index 0 becomes FilePath and index 1 becomes PathTest;
                // entries beyond index 1 are never read.
                hv_FilePath.Dispose();
                // HDevDisposeHelper scopes the temporary tuples created inside the using block, so
                // they are released when the block ends.
                using (new HDevDisposeHelper())
                {
                    hv_FilePath = hv_Path.TupleSelect(0);
                }
                hv_PathTest.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_PathTest = hv_Path.TupleSelect(1);
                }
            }
            else
            {
                // With a single path, FilePath and PathTest name the same directory, so every read
                // and write below, including AOIType, uses one folder.
                hv_FilePath.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_FilePath = hv_Path.TupleSelect(0);
                }
                hv_PathTest.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_PathTest = hv_Path.TupleSelect(0);
                }
            }
            // Takes the last character of FilePath to decide whether to append a separator. For
            // "D:/Par" the length is 6 and index 5 is "r", so the path becomes "D:/Par/";
            // "D:/Par/" is left unchanged. Only "/" counts, so a path ending in a backslash still
            // gains a "/".
            hv_Length2.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Length2 = hv_FilePath.TupleStrlen();
            }
            hv_LastChar2.Dispose();
            using (new HDevDisposeHelper())
            {
                HOperatorSet.TupleStrBitSelect(hv_FilePath, hv_Length2-1, out hv_LastChar2);
            }
            if ((int)new HTuple(hv_LastChar2.TupleNotEqual("/")) != 0)
            {
                using (new HDevDisposeHelper())
                {
                    // The longer string is built into a temporary first because it is computed
                    // from FilePath, which must stay alive until the new value exists and is only
                    // disposed afterwards.
                    HTuple ExpTmpLocalVar_FilePath = hv_FilePath + "/";
                    hv_FilePath.Dispose();
                    hv_FilePath = ExpTmpLocalVar_FilePath;
                }
            }
            // PathTest gets the same trailing-slash treatment. File names below are appended
            // directly to these strings, so without it "D:/Par" plus "ColorMode.tup" would give
            // "D:/ParColorMode.tup".
            hv_Length1.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Length1 = hv_PathTest.TupleStrlen();
            }
            hv_LastChar1.Dispose();
            using (new HDevDisposeHelper())
            {
                HOperatorSet.TupleStrBitSelect(hv_PathTest, hv_Length1-1, out hv_LastChar1);
            }
            if ((int)new HTuple(hv_LastChar1.TupleNotEqual("/")) != 0)
            {
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_PathTest = hv_PathTest + "/";
                    hv_PathTest.Dispose();
                    hv_PathTest = ExpTmpLocalVar_PathTest;
                }
            }
            using (new HDevDisposeHelper())
            {
                // gParamPath holds both normalised directories, FilePath first and PathTest
                // second; in the single-path case the same directory appears twice.
                hv_PathCheck = new HTuple();
                hv_PathCheck = hv_PathCheck.TupleConcat(hv_FilePath, hv_PathTest);
            }
            // gParamPath is published before any file is read, so it is already updated even when
            // a later read throws.
            ExpSetGlobalVar_gParamPath(hv_PathCheck);
            try
            {
                hv_FilePathCheck.Dispose();
                // FilePathCheck holds the PathTest value and is used only to build the TSkipPos
                // path, so TSkipPos comes from the same directory as the other PathTest reads.
                hv_FilePathCheck = new HTuple(hv_PathTest);
                //
                //第一个相机目标图像区域缺省参数
                //
                ho_Image.Dispose();
                HOperatorSet.GenImageConst(out ho_Image, "byte", 5120, 5120);
                //生成一个默认区域布带区域
                using (new HDevDisposeHelper())
                {
                    hv_FileExists.Dispose();
                    // RegionBelt.hobj is optional. If FileExists reports it, the stored region is
                    // read; otherwise a one-point region at row 0, column 0 is made. Either way
                    // the RegionBelt global is set after this step.
                    HOperatorSet.FileExists(hv_PathTest + "RegionBelt.hobj", out hv_FileExists);
                }
                if ((int)new HTuple(hv_FileExists.TupleGreater(0)) != 0)
                {
                    using (new HDevDisposeHelper())
                    {
                        HOperatorSet.ReadObject(out ho_RegionBelt, hv_PathTest + "RegionBelt.hobj");
                    }
                }
                else
                {
                    HOperatorSet.GenRegionPoints(out ho_RegionBelt, 0, 0);
                }
                ExpSetGlobalVar_RegionBelt(ho_RegionBelt);
                using (new HDevDisposeHelper())
                {
                    // From here on, each ReadTuple needs its file to exist in PathTest. A missing
                    // or unreadable file raises a HalconException. Globals already set above keep
                    // their new values, and the remaining ones keep whatever they held before.
                    HOperatorSet.ReadTuple(hv_PathTest + "MeanDiameter.tup", out hv_MeanDiameter);
                }
                ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "ColorMode.tup", out hv_ColorMode);
                }
                ExpSetGlobalVar_ColorMode(hv_ColorMode);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeV.tup", out hv_EdgeModeV);
                }
                ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeH.tup", out hv_EdgeModeH);
                }
                ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TScaleRow.tup", out hv_TScaleRow);
                }
                ExpSetGlobalVar_TScaleRow(hv_TScaleRow);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TScaleColumn.tup", out hv_TScaleColumn);
                }
                ExpSetGlobalVar_TScaleColumn(hv_TScaleColumn);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "CenterPos.tup", out hv_CenterPos);
                }
                ExpSetGlobalVar_CenterPos(hv_CenterPos);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "DianJiHeight.tup", out hv_DianJiHeight);
                }
                ExpSetGlobalVar_DianJiHeight(hv_DianJiHeight);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "DianJiWidth.tup", out hv_DianJiWidth);
                }
                ExpSetGlobalVar_DianJiWidth(hv_DianJiWidth);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TBusbarType.tup", out hv_TBusbarType);
                }
                ExpSetGlobalVar_TBusbarType(hv_TBusbarType);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TBusbarHeight.tup", out hv_TBusbarHeight);
                }
                ExpSetGlobalVar_TBusbarHeight(hv_TBusbarHeight);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MarkPosUp.tup", out hv_MarkPosUp);
                }
                ExpSetGlobalVar_MarkPosUp(hv_MarkPosUp);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MarkPosLeft.tup", out hv_MarkPosLeft);
                }
                ExpSetGlobalVar_MarkPosLeft(hv_MarkPosLeft);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TCellSize.tup", out hv_TCellSize);
                }
                ExpSetGlobalVar_TCellSize(hv_TCellSize);
                using (new HDevDisposeHelper())
                {
                    hv_FileExists.Dispose();
                    // RegionBelt is checked and loaded a second time from the same path with the
                    // same one-point fallback, and the global is replaced with this second result.
                    HOperatorSet.FileExists(hv_PathTest + "RegionBelt.hobj", out hv_FileExists);
                }
                if ((int)new HTuple(hv_FileExists.TupleGreater(0)) != 0)
                {
                    using (new HDevDisposeHelper())
                    {
                        HOperatorSet.ReadObject(out ho_RegionBelt, hv_PathTest + "RegionBelt.hobj");
                    }
                }
                else
                {
                    HOperatorSet.GenRegionPoints(out ho_RegionBelt, 0, 0);
                }
                ExpSetGlobalVar_RegionBelt(ho_RegionBelt);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TCellHeight.tup", out hv_TCellHeight);
                }
                ExpSetGlobalVar_TCellHeight(hv_TCellHeight);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "gRegionBeltPar.tup", out hv_gRegionBeltPar);
                }
                ExpSetGlobalVar_gRegionBeltPar(hv_gRegionBeltPar);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TLightRange.tup", out hv_TLightRange);
                }
                ExpSetGlobalVar_TLightRange(hv_TLightRange);
                using (new HDevDisposeHelper())
                {
                    // EdgeModeV and EdgeModeH are read again from the same files as earlier and
                    // stored again, so their globals end with those files' contents at this
                    // moment.
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeV.tup", out hv_EdgeModeV);
                }
                ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeThrV.tup", out hv_EdgeThrV);
                }
                ExpSetGlobalVar_EdgeThrV(hv_EdgeThrV);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeH.tup", out hv_EdgeModeH);
                }
                ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeThrH.tup", out hv_EdgeThrH);
                }
                ExpSetGlobalVar_EdgeThrH(hv_EdgeThrH);
                hv_TDetectQiaoQuTxt.Dispose();
                hv_TDetectQiaoQuTxt = "边缘是否翘曲参数选择，第一个参数为左右是否翘曲处理，第二个为上下是否翘曲处理。";
                using (new HDevDisposeHelper())
                {
                    // TDetectQiaoQu.tup must hold at least two values, because elements 0 and 1
                    // are both selected when gEdgeParam is built below.
                    HOperatorSet.ReadTuple(hv_PathTest + "TDetectQiaoQu.tup", out hv_TDetectQiaoQu);
                }
                ExpSetGlobalVar_TDetectQiaoQu(hv_TDetectQiaoQu);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeS.tup", out hv_EdgeModeS);
                }
                ExpSetGlobalVar_EdgeModeS(hv_EdgeModeS);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeThrS.tup", out hv_EdgeThrS);
                }
                ExpSetGlobalVar_EdgeThrS(hv_EdgeThrS);
                using (new HDevDisposeHelper())
                {
                    // MeanDiameter is set again here. The AddParam chain and the C01Param default
                    // further down both read this global back.
                    HOperatorSet.ReadTuple(hv_PathTest + "MeanDiameter.tup", out hv_MeanDiameter);
                }
                ExpSetGlobalVar_MeanDiameter(hv_MeanDiameter);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_FilePathCheck + "TSkipPos.tup", out hv_TSkipPos);
                }
                ExpSetGlobalVar_TSkipPos(hv_TSkipPos);
                //
                //#####提取栅线参数#####
                //
                hv_gEdgeParam = new HTuple();
                // Both edge-parameter globals are reset to empty tuples before the AddParam chain,
                // so entries from an earlier SetParam call are not carried into it.
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                hv_gEdgeParamTxt = new HTuple();
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                // Each AddParam call takes the current gEdgeParam and gEdgeParamTxt globals plus
                // one value and its name. Its two outputs are written back at once, so the next
                // getter call starts from this result. Calls run in the order TCellHeight,
                // EdgeModeH, EdgeThrH, TDetectQiaoQuH, EdgeModeV, EdgeThrV, TDetectQiaoQuV,
                // EdgeModeS, EdgeThrS, MeanDiameter.
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_TCellHeight(), "TCellHeight", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeModeH(), "EdgeModeH", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeThrH(), "EdgeThrH", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                using (new HDevDisposeHelper())
                {
                    // Element 0 of TDetectQiaoQu is registered under the name TDetectQiaoQuH;
                    // element 1 is registered below as TDetectQiaoQuV.
                    AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(
                        0), "TDetectQiaoQuH", out hv_gEdgeParam, out hv_gEdgeParamTxt);
                    ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                    ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                }
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeModeV(), "EdgeModeV", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeThrV(), "EdgeThrV", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                using (new HDevDisposeHelper())
                {
                    AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(
                        1), "TDetectQiaoQuV", out hv_gEdgeParam, out hv_gEdgeParamTxt);
                    ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                    ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                }
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeModeS(), "EdgeModeS", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_EdgeThrS(), "EdgeThrS", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                AddParam(ExpGetGlobalVar_gEdgeParam(), ExpGetGlobalVar_gEdgeParamTxt(), ExpGetGlobalVar_MeanDiameter(), "MeanDiameter", out hv_gEdgeParam, 
                    out hv_gEdgeParamTxt);
                ExpSetGlobalVar_gEdgeParam(hv_gEdgeParam);
                ExpSetGlobalVar_gEdgeParamTxt(hv_gEdgeParamTxt);
                // read_tuple_default is given the file path and a fallback of 1 for
                // EdgeDetectAuto. The description is then written to EdgeDetectAutoTxt.tup in the
                // same directory, replacing that file each time SetParam runs, so the directory
                // must be writable.
                hv_EdgeDetectAutoDef.Dispose();
                hv_EdgeDetectAutoDef = 1;
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_PathTest + "EdgeDetectAuto.tup", hv_EdgeDetectAutoDef, out hv_EdgeDetectAuto);
                }
                ExpSetGlobalVar_EdgeDetectAuto(hv_EdgeDetectAuto);
                hv_EdgeDetectAutoTxt.Dispose();
                hv_EdgeDetectAutoTxt = "是否自动检测边缘，0 不自动检测，需要在提取栅线参数时，设置边缘参数；1 自动检测，不需要提供边缘参数。默认方法。";
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_EdgeDetectAutoTxt, hv_PathTest + "EdgeDetectAutoTxt.tup");
                }
                // The EdgeScaleP default has eight values of 1.0, one per edge sample point. The
                // text tuple written below has nine entries: the eight point descriptions plus a
                // general note at index 8, one more than the values.
                hv_EdgeScalePDef.Dispose();
                hv_EdgeScalePDef = new HTuple();
                hv_EdgeScalePDef[0] = 1.0;
                hv_EdgeScalePDef[1] = 1.0;
                hv_EdgeScalePDef[2] = 1.0;
                hv_EdgeScalePDef[3] = 1.0;
                hv_EdgeScalePDef[4] = 1.0;
                hv_EdgeScalePDef[5] = 1.0;
                hv_EdgeScalePDef[6] = 1.0;
                hv_EdgeScalePDef[7] = 1.0;
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_PathTest + "EdgeScaleP.tup", hv_EdgeScalePDef, out hv_EdgeScaleP);
                }
                ExpSetGlobalVar_EdgeScaleP(hv_EdgeScaleP);
                hv_EdgeScalePTxt.Dispose();
                hv_EdgeScalePTxt = new HTuple();
                hv_EdgeScalePTxt[0] = "左垂直边缘上取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[1] = "左垂直边缘下取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[2] = "右垂直边缘上取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[3] = "右垂直边缘下取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[4] = "上水平边缘左取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[5] = "上水平边缘右取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[6] = "下水平边缘左取样点图像增强系数，默认为1.0";
                hv_EdgeScalePTxt[7] = "下水平边缘右取样点图像增强系数,默认为1.0";
                hv_EdgeScalePTxt[8] = "此参数针对背光不够亮，同时又需要使用交叉模式时，可以通过此系数调整背光板的亮度";
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_EdgeScalePTxt, hv_PathTest + "EdgeScalePTxt.tup");
                }
                // EdgeMeasureThr defaults to eight thresholds of 240, matching the eight sample
                // points of EdgeScaleP. Its text tuple again carries a ninth, general entry.
                hv_EdgeMeasureThrDef.Dispose();
                hv_EdgeMeasureThrDef = new HTuple();
                hv_EdgeMeasureThrDef[0] = 240;
                hv_EdgeMeasureThrDef[1] = 240;
                hv_EdgeMeasureThrDef[2] = 240;
                hv_EdgeMeasureThrDef[3] = 240;
                hv_EdgeMeasureThrDef[4] = 240;
                hv_EdgeMeasureThrDef[5] = 240;
                hv_EdgeMeasureThrDef[6] = 240;
                hv_EdgeMeasureThrDef[7] = 240;
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_PathTest + "EdgeMeasureThr.tup", hv_EdgeMeasureThrDef, out hv_EdgeMeasureThr);
                }
                ExpSetGlobalVar_EdgeMeasureThr(hv_EdgeMeasureThr);
                hv_EdgeMeasureThrTxt.Dispose();
                hv_EdgeMeasureThrTxt = new HTuple();
                hv_EdgeMeasureThrTxt[0] = "左垂直边缘上取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[1] = "左垂直边缘下取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[2] = "右垂直边缘上取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[3] = "右垂直边缘下取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[4] = "上水平边缘左取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[5] = "上水平边缘右取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[6] = "下水平边缘左取样点边缘阈值，默认为240";
                hv_EdgeMeasureThrTxt[7] = "下水平边缘右取样点边缘阈值,默认为240";
                hv_EdgeMeasureThrTxt[8] = "此参数针对背光不够亮，会影响测量硅片边缘提取。背光不够亮时，此值调小。";
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_EdgeMeasureThrTxt, hv_PathTest + "EdgeMeasureThrTxt.tup");
                }
                // TBaoBanPar defaults to three values, 100, 110 and 110, with one text entry per
                // value. Here the text is built before the read and written only after the global
                // is set.
                hv_TBaoBanParDef.Dispose();
                hv_TBaoBanParDef = new HTuple();
                hv_TBaoBanParDef[0] = 100;
                hv_TBaoBanParDef[1] = 110;
                hv_TBaoBanParDef[2] = 110;
                hv_TBaoBanParTxt.Dispose();
                hv_TBaoBanParTxt = new HTuple();
                hv_TBaoBanParTxt[0] = "浆料的灰度值下限，小于此下限的不认为是漏浆";
                hv_TBaoBanParTxt[1] = "浆料的红色通道灰度值下限，小于此下限的不认为是漏浆";
                hv_TBaoBanParTxt[2] = "浆料的红蓝差值通道灰度值下限，小于此下限的不认为是漏浆";
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_PathTest + "TBaoBanPar.tup", hv_TBaoBanParDef, out hv_TBaoBanPar);
                }
                ExpSetGlobalVar_TBaoBanPar(hv_TBaoBanPar);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_TBaoBanParTxt, hv_PathTest + "TBaoBanParTxt.tup");
                }
                // AOIType is read from FilePath, not PathTest, with a fallback of 3, and its text
                // is written to FilePath too. With two input paths, this is the only parameter
                // handled in the first directory.
                hv_AOITypeDef.Dispose();
                hv_AOITypeDef = 3;
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_FilePath + "AOIType.tup", hv_AOITypeDef, out hv_AOIType);
                }
                ExpSetGlobalVar_AOIType(hv_AOIType);
                hv_AOITypeTxt.Dispose();
                hv_AOITypeTxt = "AOI工序，2为2道，3为3道丝印正面，丝印端不检测底纹类";
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_AOITypeTxt, hv_FilePath + "AOITypeTxt.tup");
                }
                hv_C01ParamDef.Dispose();
                using (new HDevDisposeHelper())
                {
                    // The C01Param default is 0, 1, 0, 0 followed by the whole MeanDiameter global
                    // set above, so MeanDiameter.tup must have been read first. For example, a
                    // MeanDiameter of 210 gives 0, 1, 0, 0, 210: five values, matching the five
                    // items listed in C01ParamTxt.
                    hv_C01ParamDef = new HTuple();
                    hv_C01ParamDef[0] = 0;
                    hv_C01ParamDef[1] = 1;
                    hv_C01ParamDef[2] = 0;
                    hv_C01ParamDef[3] = 0;
                    hv_C01ParamDef = hv_C01ParamDef.TupleConcat(ExpGetGlobalVar_MeanDiameter());
                }
                using (new HDevDisposeHelper())
                {
                    read_tuple_default(hv_PathTest + "C01Param.tup", hv_C01ParamDef, out hv_C01Param);
                }
                ExpSetGlobalVar_C01Param(hv_C01Param);
                hv_C01ParamTxt.Dispose();
                hv_C01ParamTxt = "0：背光板型号，1：背景对比度，2：走位居中参数，3：直边边缘是否翘曲，4：半自动倒角";
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.WriteTuple(hv_C01ParamTxt, hv_PathTest + "C01ParamTxt.tup");
                }
            }
            catch (HalconException HDevExpDefaultException1)
            {
                // The error information goes to SetParamErrorInfo.tup as a relative path, so it
                // lands in the process working directory rather than in either parameter
                // directory.
                HDevExpDefaultException1.ToHTuple(out hv_Exception);
                HOperatorSet.WriteTuple(hv_Exception, "SetParamErrorInfo.tup");
                throw;
            }
            ho_Image.Dispose();

            // Only locals that were never passed to an ExpSetGlobalVar_ setter are disposed here;
            // every tuple and object handed to a setter is left alive.
            hv_FilePath.Dispose();
            hv_PathTest.Dispose();
            hv_Length2.Dispose();
            hv_LastChar2.Dispose();
            hv_Length1.Dispose();
            hv_LastChar1.Dispose();
            hv_FilePathCheck.Dispose();
            hv_FileExists.Dispose();
            hv_TDetectQiaoQuTxt.Dispose();
            hv_EdgeDetectAutoDef.Dispose();
            hv_EdgeDetectAutoTxt.Dispose();
            hv_EdgeScalePDef.Dispose();
            hv_EdgeScalePTxt.Dispose();
            hv_EdgeMeasureThrDef.Dispose();
            hv_EdgeMeasureThrTxt.Dispose();
            hv_TBaoBanParDef.Dispose();
            hv_TBaoBanParTxt.Dispose();
            hv_AOITypeDef.Dispose();
            hv_AOITypeTxt.Dispose();
            hv_C01ParamDef.Dispose();
            hv_C01ParamTxt.Dispose();
            hv_Exception.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // The error path releases the same set of locals as the success path before the
            // exception leaves the method.
            ho_Image.Dispose();

            hv_FilePath.Dispose();
            hv_PathTest.Dispose();
            hv_Length2.Dispose();
            hv_LastChar2.Dispose();
            hv_Length1.Dispose();
            hv_LastChar1.Dispose();
            hv_FilePathCheck.Dispose();
            hv_FileExists.Dispose();
            hv_TDetectQiaoQuTxt.Dispose();
            hv_EdgeDetectAutoDef.Dispose();
            hv_EdgeDetectAutoTxt.Dispose();
            hv_EdgeScalePDef.Dispose();
            hv_EdgeScalePTxt.Dispose();
            hv_EdgeMeasureThrDef.Dispose();
            hv_EdgeMeasureThrTxt.Dispose();
            hv_TBaoBanParDef.Dispose();
            hv_TBaoBanParTxt.Dispose();
            hv_AOITypeDef.Dispose();
            hv_AOITypeTxt.Dispose();
            hv_C01ParamDef.Dispose();
            hv_C01ParamTxt.Dispose();
            hv_Exception.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Main procedure 
    public void SetParamDef(HTuple hv_Param)
    {


        // Initialize local and output iconic variables 
        //设置输入的缺省参数为全局变量
        ExpSetGlobalVar_gEditInPutParam(new HTuple(hv_Param));

        // The input is stored as gEditInPutParam through a new HTuple built from it, with no check
        // on its length or values, and no file is read or written.
        return;
    }

    // Main procedure 
    public void SetSensitivty(out HTuple hv_Sensitivty)
    {

        // Local control variables 

        HTuple hv_MaxCam1 = new HTuple(), hv_NumCam = new HTuple();
        // Initialize local and output iconic variables 
        hv_Sensitivty = new HTuple();
        //*相机灵敏度曝光系数定义
        try
        {
            //曝光选择等级为48个等级
            //一相机定义
            hv_Sensitivty.Dispose();
            // The result starts empty and each block of constants is appended in turn, so a
            // value's position alone decides its coefficient.
            hv_Sensitivty = new HTuple();
            hv_MaxCam1.Dispose();
            hv_MaxCam1 = 48;
            hv_NumCam.Dispose();
            // TupleGenConst makes MaxCam1 = 48 copies of 1.0, filling indices 0 to 47.
            HOperatorSet.TupleGenConst(hv_MaxCam1, 1.0, out hv_NumCam);
            {
            HTuple
              ExpTmpLocalVar_Sensitivty = hv_Sensitivty.TupleConcat(hv_NumCam);
            hv_Sensitivty.Dispose();
            hv_Sensitivty = ExpTmpLocalVar_Sensitivty;
            }
            hv_NumCam.Dispose();
            // Further blocks of 48 follow for 1.00001 (indices 48 to 95), 1.00002 (96 to 143) and
            // 1.00003 (144 to 191).
            HOperatorSet.TupleGenConst(hv_MaxCam1, 1.00001, out hv_NumCam);
            {
            HTuple
              ExpTmpLocalVar_Sensitivty = hv_Sensitivty.TupleConcat(hv_NumCam);
            hv_Sensitivty.Dispose();
            hv_Sensitivty = ExpTmpLocalVar_Sensitivty;
            }
            hv_NumCam.Dispose();
            HOperatorSet.TupleGenConst(hv_MaxCam1, 1.00002, out hv_NumCam);
            {
            HTuple
              ExpTmpLocalVar_Sensitivty = hv_Sensitivty.TupleConcat(hv_NumCam);
            hv_Sensitivty.Dispose();
            hv_Sensitivty = ExpTmpLocalVar_Sensitivty;
            }
            hv_NumCam.Dispose();
            HOperatorSet.TupleGenConst(hv_MaxCam1, 1.00003, out hv_NumCam);
            {
            HTuple
              ExpTmpLocalVar_Sensitivty = hv_Sensitivty.TupleConcat(hv_NumCam);
            hv_Sensitivty.Dispose();
            hv_Sensitivty = ExpTmpLocalVar_Sensitivty;
            }
            using (new HDevDisposeHelper())
            {
                hv_NumCam.Dispose();
                // The last block is MaxCam1 * 4 = 192 copies of 1.00004 at indices 192 to 383, so
                // the returned tuple holds 384 values. For example, index 100 yields 1.00002 and
                // index 300 yields 1.00004.
                HOperatorSet.TupleGenConst(hv_MaxCam1*4, 1.00004, out hv_NumCam);
            }
            {
            HTuple
              ExpTmpLocalVar_Sensitivty = hv_Sensitivty.TupleConcat(hv_NumCam);
            hv_Sensitivty.Dispose();
            hv_Sensitivty = ExpTmpLocalVar_Sensitivty;
            }

            hv_MaxCam1.Dispose();
            hv_NumCam.Dispose();

            return;

        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_MaxCam1.Dispose();
            hv_NumCam.Dispose();

            throw HDevExpDefaultException;
        }
    }


}
