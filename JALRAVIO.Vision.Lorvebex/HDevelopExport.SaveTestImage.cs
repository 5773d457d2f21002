/*
 * Reads HALCON regions and tuples from files, falling back to defaults when a file is missing, and
 * renders an inspection result. read_region_default and read_tuple_default each check the file
 * first and choose between reading it and building a fallback value; read_tuple_default also pads
 * a short stored tuple and writes it back. SaveTestImage opens a temporary window and pushes it on
 * HDevWindowStack. It draws the image, the regions and a text line per detection-flag block, then
 * optionally writes a screenshot and per-region crops under "TestImage/". It then restores the
 * line width and pops and closes the window.
 */
using System.ComponentModel;
using System.IO;
using System.Web;
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// Returns the region stored at FilePath if that file exists. Otherwise it returns a one-pixel
  /// region at row 0, column 0 when Null2Point is greater than 0, or an empty region when it is
  /// not. For example, a missing file with Null2Point = 1 gives the single point (0,0), and with
  /// Null2Point = 0 or empty it gives an empty region.
  /// </summary>
  public void read_region_default(out HObject ho_Region, HTuple hv_FilePath, HTuple hv_Null2Point)
  {
    // Local control variables

    HTuple hv_FileExists = new HTuple();
    // Works on a local tuple, so the reassignment and Dispose calls below act on this local and
    // not on the caller's variable.
    HTuple hv_Null2Point_COPY_INP_TMP = new HTuple(hv_Null2Point);

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    try
    {
      //根据不同条件初始缺省值
      if ((int)(new HTuple(new HTuple(hv_Null2Point_COPY_INP_TMP.TupleLength()).TupleEqual(
          0))) != 0)
      {
        hv_Null2Point_COPY_INP_TMP.Dispose();
        // An empty Null2Point counts as 0, so the comparison below has a scalar and a missing file
        // yields an empty region.
        hv_Null2Point_COPY_INP_TMP = 0;
      }
      hv_FileExists.Dispose();
      HOperatorSet.FileExists(hv_FilePath, out hv_FileExists);
      // FileExists returns 1 or 0, so only an existing file takes the ReadRegion branch.
      if ((int)(new HTuple(hv_FileExists.TupleGreater(0))) != 0)
      {
        ho_Region.Dispose();
        // A file that exists but cannot be read as a region raises a HalconException, which the
        // catch block passes on after disposing the locals.
        HOperatorSet.ReadRegion(out ho_Region, hv_FilePath);
      }
      else if ((int)(new HTuple(hv_Null2Point_COPY_INP_TMP.TupleGreater(0))) != 0)
      {
        ho_Region.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region, 0, 0);
      }
      else
      {
        ho_Region.Dispose();
        HOperatorSet.GenEmptyRegion(out ho_Region);
      }

      hv_Null2Point_COPY_INP_TMP.Dispose();
      hv_FileExists.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_Null2Point_COPY_INP_TMP.Dispose();
      hv_FileExists.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Returns the tuple stored at FilePath, padded with the tail of DefaultValue when the stored
  /// tuple is shorter, and writes the padded result back. For example, a file holding [5,6] with
  /// default [1,2,3,4] returns [5,6,3,4] and rewrites the file. If the file is missing, a copy of
  /// DefaultValue is returned and also written when it is not empty.
  /// </summary>
  public void read_tuple_default(HTuple hv_FilePath, HTuple hv_DefaultValue, out HTuple hv_Tuple)
  {
    // Local control variables

    HTuple hv_FileExists = new HTuple(), hv_DefaultValueExt = new HTuple();

    // Initialize local and output iconic variables 
    hv_Tuple = new HTuple();
    try
    {
      hv_FileExists.Dispose();
      HOperatorSet.FileExists(hv_FilePath, out hv_FileExists);
      if ((int)(new HTuple(hv_FileExists.TupleGreater(0))) != 0)
      {
        hv_Tuple.Dispose();
        HOperatorSet.ReadTuple(hv_FilePath, out hv_Tuple);
        // Only a stored tuple shorter than the default is padded; one of equal or greater length
        // is returned as read and the file is left untouched.
        if ((int)(new HTuple(new HTuple(hv_Tuple.TupleLength()).TupleLess(new HTuple(hv_DefaultValue.TupleLength())))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            hv_DefaultValueExt.Dispose();
            // Takes the default's elements from index len(Tuple) to len(DefaultValue)-1, that is,
            // exactly the positions the stored tuple lacks.
            HOperatorSet.TupleSelectRange(hv_DefaultValue, new HTuple(hv_Tuple.TupleLength()), new HTuple(hv_DefaultValue.TupleLength()) - 1, out hv_DefaultValueExt);
          }
          //append value
          using (new HDevDisposeHelper())
          {
            { HTuple ExpTmpOutVar_0 = hv_Tuple.TupleConcat(hv_DefaultValueExt);
              hv_Tuple.Dispose();
              hv_Tuple = ExpTmpOutVar_0;
            }
          }
          // Rewriting the file means the next call reads the full length and skips padding.
          HOperatorSet.WriteTuple(hv_Tuple, hv_FilePath);
        }
      }
      else
      {
        hv_Tuple.Dispose();
        // With an empty DefaultValue an empty tuple is returned and no file is created, because
        // WriteTuple below runs only for a non-empty tuple.
        hv_Tuple = new HTuple(hv_DefaultValue);
        if ((int)(new HTuple(new HTuple(hv_Tuple.TupleLength()).TupleGreater(0))) != 0)
        {
          HOperatorSet.WriteTuple(hv_Tuple, hv_FilePath);
        }
      }

      hv_FileExists.Dispose();
      hv_DefaultValueExt.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_FileExists.Dispose();
      hv_DefaultValueExt.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Carries the same steps as read_tuple_default. The two bodies are identical, so editing one
  /// leaves the other's behaviour unchanged.
  /// </summary>
  public void read_tuple_default_COPY_1(HTuple hv_FilePath, HTuple hv_DefaultValue, out HTuple hv_Tuple)
  {
    // Local control variables

    HTuple hv_FileExists = new HTuple(), hv_DefaultValueExt = new HTuple();

    // Initialize local and output iconic variables 
    hv_Tuple = new HTuple();
    try
    {
      hv_FileExists.Dispose();
      HOperatorSet.FileExists(hv_FilePath, out hv_FileExists);
      if ((int)(new HTuple(hv_FileExists.TupleGreater(0))) != 0)
      {
        hv_Tuple.Dispose();
        HOperatorSet.ReadTuple(hv_FilePath, out hv_Tuple);
        if ((int)(new HTuple(new HTuple(hv_Tuple.TupleLength()).TupleLess(new HTuple(hv_DefaultValue.TupleLength())))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            hv_DefaultValueExt.Dispose();
            HOperatorSet.TupleSelectRange(hv_DefaultValue, new HTuple(hv_Tuple.TupleLength()), new HTuple(hv_DefaultValue.TupleLength()) - 1, out hv_DefaultValueExt);
          }
          //append value
          using (new HDevDisposeHelper())
          {
            { HTuple ExpTmpOutVar_0 = hv_Tuple.TupleConcat(hv_DefaultValueExt);
              hv_Tuple.Dispose();
              hv_Tuple = ExpTmpOutVar_0;
            }
          }
          HOperatorSet.WriteTuple(hv_Tuple, hv_FilePath);
        }
      }
      else
      {
        hv_Tuple.Dispose();
        hv_Tuple = new HTuple(hv_DefaultValue);
        if ((int)(new HTuple(new HTuple(hv_Tuple.TupleLength()).TupleGreater(0))) != 0)
        {
          HOperatorSet.WriteTuple(hv_Tuple, hv_FilePath);
        }
      }

      hv_FileExists.Dispose();
      hv_DefaultValueExt.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_FileExists.Dispose();
      hv_DefaultValueExt.Dispose();

      throw HDevExpDefaultException;
    }
  }

  // Chapter: File / Misc
  // Short Description: 将测试过程图片保存到对应的测试文件夹下 
  public void SaveTestImage(HObject ho_Image, HObject ho_ShowRegion, HTuple hv_SaveImagePath, HTuple hv_ImgFileName, HTuple hv_ImageIndex, HTuple hv_DetectFlag, HTuple hv_WindowWidth, HTuple hv_WindowHeight, HTuple hv_LineWidth)
  {
    // Local iconic variables

    HObject ho_Region, ho_RegionDilation=null, ho_TestImage = new HObject(ho_Image);
    HObject ho_RegionDifference=null, ho_ConnectedRegions=null;
    HObject ho_UnionRegions=null, ho_IndiReg=null, ho_SingleRegDilation=null;
    HObject ho_ImageReduceSelect=null, ho_ImageCropSelect=null;
    HObject ho_Image1;

    // Local control variables

    HTuple hv_WindowHandle = new HTuple(), hv_LineWidthTemp = new HTuple();
    HTuple hv_CharstarNum = new HTuple(), hv_AllNGFlag = new HTuple(), hv_Index = new HTuple();
    HTuple hv_Indextemp = new HTuple(), hv_LittleStr = new HTuple(), hv_TotalStr = new HTuple();
    HTuple hv_TempNum = new HTuple(), hv_NGFlag = new HTuple(), hv_Number1 = new HTuple();
    HTuple hv_Index1 = new HTuple(), hv_Color = new HTuple(), hv_ColorIndex = new HTuple();
    HTuple hv_Name = new HTuple(), hv_Number = new HTuple(), hv_Ext = new HTuple(), hv_Index2 = new HTuple();
    HTuple hv_Remainder = new HTuple(), hv_SaveImageFullPath = new HTuple();
    HTuple hv_Number2 = new HTuple(), hv_Index3 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RowCenter = new HTuple(), hv_ColumnCenter = new HTuple(), hv_Number3 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_UnionRegions);
    HOperatorSet.GenEmptyObj(out ho_IndiReg);
    HOperatorSet.GenEmptyObj(out ho_SingleRegDilation);
    HOperatorSet.GenEmptyObj(out ho_ImageReduceSelect);
    HOperatorSet.GenEmptyObj(out ho_ImageCropSelect);
    HOperatorSet.GenEmptyObj(out ho_Image1);
    // Callers get a window opened and closed within this call. HDevWindowStack holds it as the
    // active window for every DispObj, SetColor and SetLineWidth call below.
    try
    {
      //本地函数不用担心图片粘连问题，所以选择了膨胀操作示出绿框线宽；高分辨环境下，用不着膨胀也能显示绿框
      //create window to show result
      HOperatorSet.SetWindowAttr("background_color", "black");
      hv_WindowHandle.Dispose();
      // The window is placed at row 0, column 0 with the caller's size and is pushed so that
      // GetActive refers to it; it is popped and closed at the end.
      HOperatorSet.OpenWindow(0, 0, hv_WindowWidth, hv_WindowHeight, 0, "visible", "", out hv_WindowHandle);
      HDevWindowStack.Push(hv_WindowHandle);
      hv_LineWidthTemp.Dispose();
      // The window's current line width is kept so it can be restored before the window is closed.
      HOperatorSet.GetLineWidth(hv_WindowHandle, out hv_LineWidthTemp);
      if ((int)(HDevWindowStack.IsOpen()) != 0)
      {
        HOperatorSet.SetLineWidth(HDevWindowStack.GetActive(), hv_LineWidth);
      }
      hv_CharstarNum.Dispose();
      hv_CharstarNum = new HTuple();
      hv_AllNGFlag.Dispose();
      hv_AllNGFlag = new HTuple();
      //solve the packing object to single object
      hv_Index.Dispose();
      using (new HDevDisposeHelper())
      {
        // Integer tuple division gives the number of whole 48-element blocks. For example, 200
        // flags give 4 blocks, and the trailing 8 elements are never read.
        hv_Index = new HTuple(hv_DetectFlag.TupleLength()) / 48;
      }
      HTuple end_val25 = hv_Index - 1;
      HTuple step_val25 = 1;
      for (hv_Indextemp = 0; hv_Indextemp.Continue(end_val25, step_val25); hv_Indextemp = hv_Indextemp.TupleAdd(step_val25))
      {
        hv_LittleStr.Dispose();
        using (new HDevDisposeHelper())
        {
          // Block i covers elements 48·i to 48·i+47 of DetectFlag.
          HOperatorSet.TupleSelectRange(hv_DetectFlag, hv_Indextemp * 48, (hv_Indextemp + 1) * 48 - 1,
            out hv_LittleStr);
        }
        hv_TotalStr.Dispose();
        // The display loop below reads CharstarNum and AllNGFlag with the same index, so each
        // block is expected to add one text entry here, in step with its flag.
        write_string_detectflag(hv_LittleStr, out hv_TotalStr);
        using (new HDevDisposeHelper())
        {
          { HTuple ExpTmpOutVar_0 = hv_CharstarNum.TupleConcat(hv_TotalStr);
            hv_CharstarNum.Dispose();
            hv_CharstarNum = ExpTmpOutVar_0;
          }
        }
        hv_TempNum.Dispose();
        // A block whose flag values sum above 0 is marked 1 (NG) in AllNGFlag; otherwise it is
        // marked 0.
        HOperatorSet.TupleSum(hv_LittleStr, out hv_TempNum);
        if ((int)(new HTuple(hv_TempNum.TupleGreater(0))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            { HTuple ExpTmpOutVar_0 = hv_AllNGFlag.TupleConcat(1);
              hv_AllNGFlag.Dispose();
              hv_AllNGFlag = ExpTmpOutVar_0;
            }
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            { HTuple ExpTmpOutVar_0 = hv_AllNGFlag.TupleConcat(0);
              hv_AllNGFlag.Dispose();
              hv_AllNGFlag = ExpTmpOutVar_0;
            }
          }
        }
      }
      hv_NGFlag.Dispose();
      using (new HDevDisposeHelper())
      {
        // Only the flags from block index 4 onward go into NGFlag, so blocks 0 to 3 do not affect
        // the brightness choice below.
        HOperatorSet.TupleSelectRange(hv_AllNGFlag, 4, hv_Index - 1, out hv_NGFlag);
      }
      //show test result
      hv_Number1.Dispose();
      HOperatorSet.TupleSum(hv_NGFlag, out hv_Number1);
      // ScaleImage computes gray·3+0 when any of those blocks is NG. Otherwise it uses factor 1,
      // which leaves the gray values as they are. The crops saved later come from this scaled
      // image.
      if ((int)(new HTuple(hv_Number1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ScaleImage(ho_TestImage, out ExpTmpOutVar_0, 3, 0);
          ho_TestImage.Dispose();
          ho_TestImage = ExpTmpOutVar_0;
        }
      }
      else
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ScaleImage(ho_TestImage, out ExpTmpOutVar_0, 1, 0);
          ho_TestImage.Dispose();
          ho_TestImage = ExpTmpOutVar_0;
        }
      }
      if ((int)(HDevWindowStack.IsOpen()) != 0)
      {
        HOperatorSet.DispObj(ho_TestImage, HDevWindowStack.GetActive());
      }
      hv_Index1.Dispose();
      // Each region in ShowRegion is drawn separately, with a color taken from the window's color
      // list.
      HOperatorSet.CountObj(ho_ShowRegion, out hv_Index1);
      hv_Color.Dispose();
      HOperatorSet.QueryColor(hv_WindowHandle, out hv_Color);
      HTuple end_val76 = hv_Index1;
      HTuple step_val76 = 1;
      for (hv_Index = 1; hv_Index.Continue(end_val76, step_val76); hv_Index = hv_Index.TupleAdd(step_val76))
      {
        ho_Region.Dispose();
        HOperatorSet.SelectObj(ho_ShowRegion, out ho_Region, hv_Index);
        hv_ColorIndex.Dispose();
        using (new HDevDisposeHelper())
        {
          // The color index is (Index+8) mod the number of colors. With 12 colors, region 1 uses
          // entry 9 and region 4 uses entry 0.
          HOperatorSet.TupleMod(hv_Index + 8, new HTuple(hv_Color.TupleLength()), out hv_ColorIndex);
        }
        if ((int)(HDevWindowStack.IsOpen()) != 0)
        {
          using (new HDevDisposeHelper())
          {
            HOperatorSet.SetColor(HDevWindowStack.GetActive(), hv_Color.TupleSelect(hv_ColorIndex));
          }
        }
        ho_RegionDilation.Dispose();
        // The region and its dilation by a 35.5-radius circle are both drawn in the same color.
        HOperatorSet.DilationCircle(ho_Region, out ho_RegionDilation, 35.5);
        if ((int)(HDevWindowStack.IsOpen()) != 0)
        {
          HOperatorSet.DispObj(ho_Region, HDevWindowStack.GetActive());
        }
        if ((int)(HDevWindowStack.IsOpen()) != 0)
        {
          HOperatorSet.DispObj(ho_RegionDilation, HDevWindowStack.GetActive());
        }
      }
      hv_Name.Dispose();
      hv_Number.Dispose();
      hv_Ext.Dispose();
      // Only Name is used below; Number and Ext are not read.
      ParseFileName(hv_ImgFileName, out hv_Name, out hv_Number, out hv_Ext);
      using (new HDevDisposeHelper())
      {
        // The name goes at the top-left corner in black with a box.
        DispMessage(hv_WindowHandle, hv_Name, "window", 0, 0, "black", "true");
      }
      HTuple end_val105 = new HTuple(hv_CharstarNum.TupleLength()) - 1;
      HTuple step_val105 = 1;
      // Odd-indexed entries go in a column at x = 640 and even ones at x = 0, shifted 12 pixels
      // lower, so entries pair up across the two columns. For example, i=0 goes to row 24 at
      // column 0, i=1 to row 24 at column 640, i=2 to row 48 at column 0, and i=3 to row 48 at
      // column 640. NG entries are red with a box; the others are green without one.
      for (hv_Index2 = 0; hv_Index2.Continue(end_val105, step_val105); hv_Index2 = hv_Index2.TupleAdd(step_val105))
      {
        hv_Remainder.Dispose();
        HOperatorSet.TupleMod(hv_Index2, 2, out hv_Remainder);
        if ((int)(new HTuple(hv_Remainder.TupleGreater(0))) != 0)
        {
          if ((int)(new HTuple(((hv_AllNGFlag.TupleSelect(hv_Index2))).TupleGreater(0))) != 0)
          {
            using (new HDevDisposeHelper())
            {
              DispMessage(hv_WindowHandle, hv_CharstarNum.TupleSelect(hv_Index2),
                "window", 12 * hv_Index2 + 12, 640, "red", "true");
            }
          }
          else
          {
            using (new HDevDisposeHelper())
            {
              DispMessage(hv_WindowHandle, hv_CharstarNum.TupleSelect(hv_Index2),
                "window", 12 * hv_Index2 + 12, 640, "green", "false");
            }
          }
        }
        else if ((int)(new HTuple(((hv_AllNGFlag.TupleSelect(hv_Index2))).TupleGreater(0))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            DispMessage(hv_WindowHandle, hv_CharstarNum.TupleSelect(hv_Index2),
              "window", 12 * hv_Index2 + 24, 0, "red", "true");
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            DispMessage(hv_WindowHandle, hv_CharstarNum.TupleSelect(hv_Index2),
              "window", 12 * hv_Index2 + 24, 0, "green", "false");
          }
        }
      }
      //save image
      if ((int)(new HTuple(hv_SaveImagePath.TupleNotEqual(""))) != 0)
      {
        {
          hv_SaveImageFullPath.Dispose();
          using (new HDevDisposeHelper())
          {
            // The path is concatenated as is, so SaveImagePath must already end with a separator.
            // For example, "out/" becomes "out/TestImage/".
            hv_SaveImageFullPath = hv_SaveImagePath +
              "TestImage/";
          }
          create_dir(hv_SaveImageFullPath);
          //write show result information into the show image
          if ((int)(new HTuple(((hv_AllNGFlag.TupleSum())).TupleGreater(0))) != 0)
          {
            ho_Image1.Dispose();
            HOperatorSet.DumpWindowImage(out ho_Image1, hv_WindowHandle);
            using (new HDevDisposeHelper())
            {
              // ImageIndex is zero-padded to four digits. For example, index 7 and name "abc" give
              // "0007-abc.png".
              HOperatorSet.WriteImage(ho_Image1, "png", 0, hv_SaveImageFullPath + (hv_ImageIndex.TupleString(
                "04")) + "-" + hv_Name + ".png");
            }
            //不再考虑文件名超长问题，合法的 Windows 文件路径名长度为 32 767 个字符
          }
          hv_Number2.Dispose();
          HOperatorSet.CountObj(ho_ShowRegion, out hv_Number2);
          HTuple end_val168 = hv_Number2;
          HTuple step_val168 = 1;
          // Crops are produced for every region, whether or not any block is NG.
          for (hv_Index = 1; hv_Index.Continue(end_val168, step_val168); hv_Index = hv_Index.TupleAdd(step_val168))
          {
            ho_Region.Dispose();
            HOperatorSet.SelectObj(ho_ShowRegion, out ho_Region, hv_Index);
            ho_RegionDilation.Dispose();
            // A 15.5-radius circle at the origin is removed from each region. A region that is
            // only the (0,0) point made by read_region_default therefore becomes empty and is
            // skipped by the area test.
            HOperatorSet.GenCircle(out ho_RegionDilation, 0, 0, 15.5);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Region, ho_RegionDilation, out ho_RegionDifference);
            ho_Region.Dispose();
            ho_Region = ho_RegionDifference;
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions);
            ho_UnionRegions.Dispose();
            HOperatorSet.Union1(ho_ConnectedRegions, out ho_UnionRegions);
            hv_Area.Dispose();
            hv_RowCenter.Dispose();
            hv_ColumnCenter.Dispose();
            // Union1 merges the components into one region, so AreaCenter returns a single area,
            // which is above 0 only if something remains after the subtraction.
            HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_RowCenter, out hv_ColumnCenter);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
              hv_Number3.Dispose();
              HOperatorSet.CountObj(ho_ConnectedRegions, out hv_Number3);
              // At most the first four connected components of a region are cropped; a region with
              // 7 components yields 4 files.
              HTuple end_val180 = (new HTuple(4)).TupleMin2(hv_Number3);
              HTuple step_val180 = 1;
              for (hv_Index3 = 1; hv_Index3.Continue(end_val180, step_val180); hv_Index3 = hv_Index3.TupleAdd(step_val180))
              {
                ho_IndiReg.Dispose();
                HOperatorSet.SelectObj(ho_ConnectedRegions, out ho_IndiReg, hv_Index3);
                ho_Region.Dispose();
                // Each component is replaced by its bounding rectangle. The 101×101 dilation then
                // widens it by 50 pixels on every side, so rows 100–120 become rows 50–170.
                HOperatorSet.ShapeTrans(ho_IndiReg, out ho_Region, "rectangle1");
                ho_IndiReg.Dispose();
                ho_IndiReg = ho_Region;
                ho_SingleRegDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_IndiReg, out ho_SingleRegDilation, 101,
                  101);
                ho_ImageReduceSelect.Dispose();
                // ReduceDomain and CropDomain cut the scaled test image down to that enlarged
                // rectangle.
                HOperatorSet.ReduceDomain(ho_TestImage, ho_SingleRegDilation, out ho_ImageReduceSelect
                  );
                ho_ImageCropSelect.Dispose();
                HOperatorSet.CropDomain(ho_ImageReduceSelect, out ho_ImageCropSelect);
                using (new HDevDisposeHelper())
                {
                  // The file name joins the image index (4 digits), the region index (3 digits)
                  // and the component index (2 digits). For example, 7, 2 and 1 with name "abc"
                  // give "0007-002-01-abc-.png".
                  HOperatorSet.WriteImage(ho_ImageCropSelect, "png", 0, hv_SaveImageFullPath + (hv_ImageIndex.TupleString(
                    "04")) + "-" + (hv_Index.TupleString("03")) + "-" + (hv_Index3.TupleString(
                    "02")) + "-" + hv_Name + "-" + ".png");
                }
                //不再考虑文件名超长问题
              }
            }
          }
        }
      }

      //reset genearated information
      if ((int)(HDevWindowStack.IsOpen()) != 0)
      {
        // The line width is restored through GetActive, so this has to run before the window is
        // popped and closed.
        HOperatorSet.SetLineWidth(HDevWindowStack.GetActive(), hv_LineWidthTemp);
      }
      if ((int)(HDevWindowStack.IsOpen()) != 0)
      {
        // Pop removes the window from HDevWindowStack, so later users of the stack see the
        // previously active window.
        HOperatorSet.CloseWindow(HDevWindowStack.Pop());
      }
      ho_Region.Dispose();
      ho_RegionDilation.Dispose();
      ho_TestImage.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_UnionRegions.Dispose();
      ho_IndiReg.Dispose();
      ho_SingleRegDilation.Dispose();
      ho_ImageReduceSelect.Dispose();
      ho_ImageCropSelect.Dispose();
      ho_Image1.Dispose();

      hv_WindowHandle.Dispose();
      hv_LineWidthTemp.Dispose();
      hv_CharstarNum.Dispose();
      hv_AllNGFlag.Dispose();
      hv_Index.Dispose();
      hv_Indextemp.Dispose();
      hv_LittleStr.Dispose();
      hv_TotalStr.Dispose();
      hv_TempNum.Dispose();
      hv_NGFlag.Dispose();
      hv_Number1.Dispose();
      hv_Index1.Dispose();
      hv_Color.Dispose();
      hv_ColorIndex.Dispose();
      hv_Name.Dispose();
      hv_Number.Dispose();
      hv_Ext.Dispose();
      hv_Index2.Dispose();
      hv_Remainder.Dispose();
      hv_SaveImageFullPath.Dispose();
      hv_Number2.Dispose();
      hv_Index3.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Number3.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException every iconic and control object is released before the exception is
      // thrown again.
      ho_Region.Dispose();
      ho_RegionDilation.Dispose();
      ho_TestImage.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_UnionRegions.Dispose();
      ho_IndiReg.Dispose();
      ho_SingleRegDilation.Dispose();
      ho_ImageReduceSelect.Dispose();
      ho_ImageCropSelect.Dispose();
      ho_Image1.Dispose();
      hv_WindowHandle.Dispose();
      hv_LineWidthTemp.Dispose();
      hv_CharstarNum.Dispose();
      hv_AllNGFlag.Dispose();
      hv_Index.Dispose();
      hv_Indextemp.Dispose();
      hv_LittleStr.Dispose();
      hv_TotalStr.Dispose();
      hv_TempNum.Dispose();
      hv_NGFlag.Dispose();
      hv_Number1.Dispose();
      hv_Index1.Dispose();
      hv_Color.Dispose();
      hv_ColorIndex.Dispose();
      hv_Name.Dispose();
      hv_Number.Dispose();
      hv_Ext.Dispose();
      hv_Index2.Dispose();
      hv_Remainder.Dispose();
      hv_SaveImageFullPath.Dispose();
      hv_Number2.Dispose();
      hv_Index3.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Number3.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
