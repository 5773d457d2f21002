/*
 * Keeps the cell type's parameters in shared globals. GetParamDef declares the one user-editable
 * parameter as a "Label;Key=Value..." string, returns it with its label and group, and also stores
 * the definitions in gEditParamNames. SetParamDef stores whatever values it is given in
 * gEditInPutParam. SetParam takes one or two folder paths, makes each end with "/", records both
 * in gParamPath, then fills a long run of globals one by one from tuple and region files named
 * after them. If any of those reads fails, the exception is written to SetParamErrorInfo.tup and
 * rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Main procedure 
    /// <summary>
    /// Defines the parameters the user edits. Each name is "Label;Name=Text...": the procedures
    /// find a parameter by "^Label" in gEditParamNames, and SetParamDef hands the edited values
    /// back in the same order into gEditInPutParam.
    /// </summary>
    public void GetParamDef(out HTuple hv_ParamName, out HTuple hv_ParamValueNames,
        out HTuple hv_GroupName)
    {


        // Local control variables 
        HTuple hv_Basic = new HTuple(), hv_Names = new HTuple();
        // Initialize local and output iconic variables 
        hv_ParamName = new HTuple();
        hv_ParamValueNames = new HTuple();
        hv_GroupName = new HTuple();
        try
        {
            hv_Basic.Dispose();
            // The same label appears literally as the Group= field of the definition string below
            // and also becomes the GroupName output, so renaming the group means changing both
            // places.
            hv_Basic = "基础参数";
            //栅线阈值：C2_Extraction 按名称读取
            hv_ParamName.Dispose();
            hv_ParamName = new HTuple();
            // Element 0 is the only parameter. It starts with its label, the part before the first
            // ';', followed by key=value fields for its group, its tooltip, its default of 35 and
            // its allowed range of 0 to 255. A new parameter goes at the next index here, with its
            // label at the same index in hv_ParamValueNames.
            hv_ParamName[0] = "栅线阈值;Group=基础参数;Tip=提取栅线的灰度阈值;Value=35;Min=0;Max=255";
            hv_ParamValueNames.Dispose();
            hv_ParamValueNames = new HTuple();
            // The value name is the bare label, without the key=value fields.
            hv_ParamValueNames[0] = "栅线阈值";
            hv_GroupName.Dispose();
            hv_GroupName = new HTuple(hv_Basic);
            hv_Names.Dispose();
            // The global receives hv_Names, a separate HTuple built from the definitions, rather
            // than the out parameter handed back to the caller.
            hv_Names = new HTuple(hv_ParamName);
            ExpSetGlobalVar_gEditParamNames(hv_Names);

            // hv_GroupName was built from hv_Basic before this point, so disposing hv_Basic here
            // leaves the returned group name in place.
            hv_Basic.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_Basic.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Main procedure 
    /// <summary>
    /// Reads the cell type's parameters from the plug-in folder: element 0 of Path is the target
    /// camera folder, element 1 the reference folder (a single path serves as both). Each global
    /// comes from the file of its name, a tuple from "Name.tup", a region from "Name.hobj".
    /// </summary>
    public void SetParam(HTuple hv_Path)
    {
        // Local iconic variables 

        HObject ho_Region = null;

        // Local control variables 

        HTuple hv_PathCheck = new HTuple(), hv_FilePath = new HTuple();
        HTuple hv_PathTest = new HTuple(), hv_Length2 = new HTuple();
        HTuple hv_LastChar2 = new HTuple(), hv_Length1 = new HTuple();
        HTuple hv_LastChar1 = new HTuple(), hv_FileExists = new HTuple();
        HTuple hv_Tuple = new HTuple(), hv_Exception = new HTuple();
        // Initialize local and output iconic variables 
        try
        {
            //支持双相机或者单相机的时候使用相同参数集合的方法
            if ((int)new HTuple((new HTuple(hv_Path.TupleLength())).TupleGreater(1)) != 0)
            {
                // With two or more paths only the first two are used: element 0 becomes
                // hv_FilePath and element 1 becomes hv_PathTest. Any further elements are ignored.
                hv_FilePath.Dispose();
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
                // With a single path both folders are the same, so every file below is read from
                // that one folder.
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
            hv_Length2.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Length2 = hv_FilePath.TupleStrlen();
            }
            hv_LastChar2.Dispose();
            using (new HDevDisposeHelper())
            {
                // This selects the last character, at index length - 1. For "D:/cfg" the length is
                // 6, index 5 holds 'g', and the path becomes "D:/cfg/". A path already ending in
                // "/" is left unchanged, so the file names below can be appended directly.
                HOperatorSet.TupleStrBitSelect(hv_FilePath, hv_Length2-1, out hv_LastChar2);
            }
            if ((int)new HTuple(hv_LastChar2.TupleNotEqual("/")) != 0)
            {
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_FilePath = hv_FilePath + "/";
                    hv_FilePath.Dispose();
                    hv_FilePath = ExpTmpLocalVar_FilePath;
                }
            }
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
                hv_PathCheck = new HTuple();
                // gParamPath always receives two elements, the normalized hv_FilePath and
                // hv_PathTest, even when a single path was passed in and both are the same.
                hv_PathCheck = hv_PathCheck.TupleConcat(hv_FilePath, hv_PathTest);
            }
            ExpSetGlobalVar_gParamPath(hv_PathCheck);
            // Globals are set one after another as each file is read. A failure part way through
            // therefore leaves the earlier globals updated and the later ones still holding their
            // previous values.
            try
            {
                //
                //输入参数：名称与数值一一对应，按名称前缀查找
                //
                using (new HDevDisposeHelper())
                {
                    // Every file below is read from hv_PathTest, the second path, except
                    // AOIType.tup. hv_Tuple is reused for each file and is overwritten by every
                    // read.
                    HOperatorSet.ReadTuple(hv_PathTest + "gParamNames.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_gParamNames(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "gInPutParam.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_gInPutParam(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "gBasePar.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_gBasePar(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "bDbg.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_bDbg(hv_Tuple);
                //
                //第一个相机目标图像区域缺省参数
                //
                using (new HDevDisposeHelper())
                {
                    hv_FileExists.Dispose();
                    // RegionBelt is the only optional file here. When it is absent, a single-point
                    // region at (0,0) is stored instead, so later code still finds an object in
                    // the global.
                    HOperatorSet.FileExists(hv_PathTest + "RegionBelt.hobj", out hv_FileExists);
                }
                if ((int)new HTuple(hv_FileExists.TupleGreater(0)) != 0)
                {
                    using (new HDevDisposeHelper())
                    {
                        HOperatorSet.ReadObject(out ho_Region, hv_PathTest + "RegionBelt.hobj");
                    }
                }
                else
                {
                    HOperatorSet.GenRegionPoints(out ho_Region, 0, 0);
                }
                ExpSetGlobalVar_RegionBelt(ho_Region);
                using (new HDevDisposeHelper())
                {
                    // gBeltRegion has no existence check, so a missing file makes the read fail
                    // and the catch below takes over.
                    HOperatorSet.ReadObject(out ho_Region, hv_PathTest + "gBeltRegion.hobj");
                }
                ExpSetGlobalVar_gBeltRegion(ho_Region);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TCellSize.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_TCellSize(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "ColorMode.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_ColorMode(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeV.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_EdgeModeV(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "EdgeModeH.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_EdgeModeH(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    // AOIType is the one value read from hv_FilePath, the first path. With two
                    // paths it therefore comes from a different folder than everything else.
                    HOperatorSet.ReadTuple(hv_FilePath + "AOIType.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_AOIType(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "gLaserType.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_gLaserType(hv_Tuple);
                //
                //#####点极与主栅参数#####
                //
                using (new HDevDisposeHelper())
                {
                    // This group holds the point-electrode and busbar limits: minimum and maximum
                    // heights and widths, two width variants, the whole-width columns, and the
                    // horizontal count.
                    HOperatorSet.ReadTuple(hv_PathTest + "DianJiType.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_DianJiType(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "RowJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_RowJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "ScaleColumn.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_ScaleColumn(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MaxheightJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MaxheightJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MinheightJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MinheightJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MaxWidthJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MaxWidthJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MaxWidthJi2.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MaxWidthJi2(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MinWidthJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MinWidthJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MinWidthJi2.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MinWidthJi2(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MaxWholeWidthColumnJi.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MaxWholeWidthColumnJi(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "MaxWholeWidthColumnBusbars.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_MaxWholeWidthColumnBusbars(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "NumberH.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_NumberH(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "WholeWidth.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_WholeWidth(hv_Tuple);
                //
                //#####标准跳线、夹线与断栅区域及其匹配点#####
                //
                using (new HDevDisposeHelper())
                {
                    // Separate tuples are read for TupleR and TupleC, followed by the three
                    // standard regions. Each region read goes into ho_Region before it is stored
                    // in its global.
                    HOperatorSet.ReadTuple(hv_PathTest + "TupleR.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_TupleR(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadTuple(hv_PathTest + "TupleC.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_TupleC(hv_Tuple);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadObject(out ho_Region, hv_PathTest + "StandRegionDV.hobj");
                }
                ExpSetGlobalVar_StandRegionDV(ho_Region);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadObject(out ho_Region, hv_PathTest + "StandRegionDuo.hobj");
                }
                ExpSetGlobalVar_StandRegionDuo(ho_Region);
                using (new HDevDisposeHelper())
                {
                    HOperatorSet.ReadObject(out ho_Region, hv_PathTest + "StandSkip.hobj");
                }
                ExpSetGlobalVar_StandSkip(ho_Region);
                //
                //#####测量项名称#####
                //
                using (new HDevDisposeHelper())
                {
                    // C5_Names is read last, so a successful read here means every earlier file
                    // loaded.
                    HOperatorSet.ReadTuple(hv_PathTest + "C5_Names.tup", out hv_Tuple);
                }
                ExpSetGlobalVar_C5_Names(hv_Tuple);
            }
            catch (HalconException HDevExpDefaultException1)
            {
                // The exception goes to SetParamErrorInfo.tup as a relative path, so the file
                // lands in the process working directory and a later failure overwrites it. The
                // bare throw then passes the original exception on to the outer catch, which frees
                // the locals and throws it again.
                HDevExpDefaultException1.ToHTuple(out hv_Exception);
                HOperatorSet.WriteTuple(hv_Exception, "SetParamErrorInfo.tup");
                throw;
            }

            // These are the locals freed on the success path; the outer catch frees the same set
            // before rethrowing.
            hv_FilePath.Dispose();
            hv_PathTest.Dispose();
            hv_Length2.Dispose();
            hv_LastChar2.Dispose();
            hv_Length1.Dispose();
            hv_LastChar1.Dispose();
            hv_FileExists.Dispose();
            hv_Exception.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_FilePath.Dispose();
            hv_PathTest.Dispose();
            hv_Length2.Dispose();
            hv_LastChar2.Dispose();
            hv_Length1.Dispose();
            hv_LastChar1.Dispose();
            hv_FileExists.Dispose();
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

        // The values are stored exactly as handed in, with no check against the count, default or
        // range declared in GetParamDef.
        return;
    }
}
