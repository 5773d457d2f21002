using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Builds a surface image without the print: on the printed lines, busbars, clips, corner lines
  /// and pads (all grown by 5x5) the image is replaced by its grey closing with a square mask of
  /// hv_MaskWidth (at least 3), which fills the dark lines of the inverted channel images, and
  /// everything off the cell takes the cell's mean. The result has the size of ho_Image.
  /// </summary>
  public void Detection_3CheckSurface_CreateNoLine (HObject ho_Image, HObject ho_RegLineV, 
      HObject ho_RegLineH, HObject ho_RegV, HObject ho_RegInter, HObject ho_RegClip, HObject ho_RegCornerLine, 
      HObject ho_RegDianJi, out HObject ho_SurfaceImage, HTuple hv_MaskWidth)
  {
    // Local iconic variables 

    HObject ho_RegionLines, ho_ImageClosing, ho_ImageReduced, ho_RegionOutside;

    // Local control variables 

    HTuple hv_Mask = new HTuple(), hv_Mean = new HTuple();
    HTuple hv_Deviation = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_SurfaceImage);
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_ImageClosing);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionOutside);
    try
    {
      ho_RegionLines.Dispose();
      HOperatorSet.Union2(ho_RegLineV, ho_RegLineH, out ho_RegionLines);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionLines, ho_RegV, out ExpTmpOutVar_0);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionLines, ho_RegClip, out ExpTmpOutVar_0);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionLines, ho_RegCornerLine, out ExpTmpOutVar_0);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionLines, ho_RegDianJi, out ExpTmpOutVar_0);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionLines, out ExpTmpOutVar_0, 5, 5);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      hv_Mask.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Mask = (hv_MaskWidth.TupleInt()).TupleMax2(3);
      }
      ho_ImageClosing.Dispose();
      HOperatorSet.GrayClosingRect(ho_Image, out ho_ImageClosing, hv_Mask, hv_Mask);
      ho_ImageReduced.Dispose();
      HOperatorSet.ReduceDomain(ho_ImageClosing, ho_RegionLines, out ho_ImageReduced);
      ho_SurfaceImage.Dispose();
      HOperatorSet.CopyImage(ho_Image, out ho_SurfaceImage);
      HOperatorSet.OverpaintGray(ho_SurfaceImage, ho_ImageReduced);
      hv_Mean.Dispose(); hv_Deviation.Dispose();
      HOperatorSet.Intensity(ho_RegInter, ho_SurfaceImage, out hv_Mean, out hv_Deviation);
      ho_RegionOutside.Dispose();
      HOperatorSet.Difference(ho_SurfaceImage, ho_RegInter, out ho_RegionOutside);
      HOperatorSet.OverpaintRegion(ho_SurfaceImage, ho_RegionOutside, hv_Mean, "fill");
      ho_RegionLines.Dispose();
      ho_ImageClosing.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionOutside.Dispose();

      hv_Mask.Dispose();
      hv_Mean.Dispose();
      hv_Deviation.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_RegionLines.Dispose();
      ho_ImageClosing.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionOutside.Dispose();

      hv_Mask.Dispose();
      hv_Mean.Dispose();
      hv_Deviation.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// The surface image for a background image (surface mode 1): a copy of ho_ImageBackground in
  /// which the printed lines and busbars (grown by 5x5) take the mean of the rest of the image.
  /// </summary>
  public void Detection_3CheckSurface_CreateNoLine_MWT (HObject ho_RegLineV, HObject ho_RegLineH, 
      HObject ho_ImageBackground, HObject ho_RegV, out HObject ho_SurfaceImage)
  {
    // Local iconic variables 

    HObject ho_RegionLines, ho_RegionRest;

    // Local control variables 

    HTuple hv_Mean = new HTuple(), hv_Deviation = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_SurfaceImage);
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_RegionRest);
    try
    {
      ho_RegionLines.Dispose();
      HOperatorSet.Union2(ho_RegLineV, ho_RegLineH, out ho_RegionLines);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionLines, ho_RegV, out ExpTmpOutVar_0);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionLines, out ExpTmpOutVar_0, 5, 5);
        ho_RegionLines.Dispose();
        ho_RegionLines = ExpTmpOutVar_0;
      }
      ho_SurfaceImage.Dispose();
      HOperatorSet.CopyImage(ho_ImageBackground, out ho_SurfaceImage);
      ho_RegionRest.Dispose();
      HOperatorSet.Difference(ho_SurfaceImage, ho_RegionLines, out ho_RegionRest);
      hv_Mean.Dispose(); hv_Deviation.Dispose();
      HOperatorSet.Intensity(ho_RegionRest, ho_SurfaceImage, out hv_Mean, out hv_Deviation);
      HOperatorSet.OverpaintRegion(ho_SurfaceImage, ho_RegionLines, hv_Mean, "fill");
      ho_RegionLines.Dispose();
      ho_RegionRest.Dispose();

      hv_Mean.Dispose();
      hv_Deviation.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_RegionLines.Dispose();
      ho_RegionRest.Dispose();

      hv_Mean.Dispose();
      hv_Deviation.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// The interruption check of DetectionTest. From the published objects it takes the busbar
  /// images ImaBus1R/B_1x1 and ImaBus2R/B_1x1, ImaOriR_1x1 and the regions RegBarbusClose (the
  /// closed busbar), RegStdDianJi and RegLY, and runs the paste check Test_C2_3_0_LouJ_0 (slot 0
  /// of hv_TupleScale) and the missing-print check Test_C2_3_0_LouYin_3 (slot 1). A check that
  /// finds something sets its slot of hv_DetectFlag to 1 and adds its region to ho_o_Region. The
  /// objects are full-frame, so no crop offset applies.
  /// </summary>
  public void Test_C2_InterRuption_3_0 (HObject ho_ImageOut, HObject ho_RegionOut, out HObject ho_o_Region, 
      HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_TupleNames, HTuple hv_TupleValue, 
      HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {
    // Local iconic variables 

    HObject ho_ImaBus1R_1x1, ho_ImaBus1B_1x1, ho_ImaBus2R_1x1, ho_ImaBus2B_1x1;
    HObject ho_ImaOriR_1x1, ho_RegV4, ho_RegStdDianJi, ho_RegLY, ho_RegionDefect;

    // Local control variables 

    HTuple hv_Index = new HTuple(), hv_Substring = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    HOperatorSet.GenEmptyObj(out ho_ImaBus1R_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaBus1B_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaBus2R_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaBus2B_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaOriR_1x1);
    HOperatorSet.GenEmptyObj(out ho_RegV4);
    HOperatorSet.GenEmptyObj(out ho_RegStdDianJi);
    HOperatorSet.GenEmptyObj(out ho_RegLY);
    HOperatorSet.GenEmptyObj(out ho_RegionDefect);
    hv_DetectFlag = new HTuple();
    try
    {
      hv_DetectFlag.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
      }
      ho_o_Region.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_o_Region);
      // As in the other checks, a name that is missing makes SelectObj fail.
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBus1R_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaBus1R_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaBus1R_1x1, hv_Index + 1);
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBus1B_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaBus1B_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaBus1B_1x1, hv_Index + 1);
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBus2R_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaBus2R_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaBus2R_1x1, hv_Index + 1);
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBus2B_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaBus2B_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaBus2B_1x1, hv_Index + 1);
      }
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaOriR_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaOriR_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaOriR_1x1, hv_Index + 1);
      }
      hv_Substring.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegBarbusClose", out hv_Substring);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegV4.Dispose();
        HOperatorSet.SelectObj(ho_RegionOut, out ho_RegV4, hv_Index + 1);
      }
      hv_Substring.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegStdDianJi", out hv_Substring);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegStdDianJi.Dispose();
        HOperatorSet.SelectObj(ho_RegionOut, out ho_RegStdDianJi, hv_Index + 1);
      }
      hv_Substring.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegLY", out hv_Substring);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegLY.Dispose();
        HOperatorSet.SelectObj(ho_RegionOut, out ho_RegLY, hv_Index + 1);
      }
      //漏浆
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDefect.Dispose();
        Test_C2_3_0_LouJ_0(ho_ImaBus2B_1x1, ho_ImaBus1B_1x1, ho_ImaBus2R_1x1, ho_ImaBus1R_1x1, 
            ho_ImaOriR_1x1, ho_RegV4, ho_RegStdDianJi, ho_RegLY, out ho_RegionDefect, hv_TupleScale.TupleSelect(
            0));
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[0] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_o_Region, ho_RegionDefect, out ExpTmpOutVar_0);
          ho_o_Region.Dispose();
          ho_o_Region = ExpTmpOutVar_0;
        }
      }
      //漏印
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDefect.Dispose();
        Test_C2_3_0_LouYin_3(ho_ImaBus1R_1x1, ho_ImaBus2R_1x1, ho_ImaOriR_1x1, ho_RegV4, 
            ho_RegStdDianJi, ho_RegLY, out ho_RegionDefect, hv_TupleScale.TupleSelect(1));
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[1] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_o_Region, ho_RegionDefect, out ExpTmpOutVar_0);
          ho_o_Region.Dispose();
          ho_o_Region = ExpTmpOutVar_0;
        }
      }
      ho_ImaBus1R_1x1.Dispose();
      ho_ImaBus1B_1x1.Dispose();
      ho_ImaBus2R_1x1.Dispose();
      ho_ImaBus2B_1x1.Dispose();
      ho_ImaOriR_1x1.Dispose();
      ho_RegV4.Dispose();
      ho_RegStdDianJi.Dispose();
      ho_RegLY.Dispose();
      ho_RegionDefect.Dispose();

      hv_Index.Dispose();
      hv_Substring.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_ImaBus1R_1x1.Dispose();
      ho_ImaBus1B_1x1.Dispose();
      ho_ImaBus2R_1x1.Dispose();
      ho_ImaBus2B_1x1.Dispose();
      ho_ImaOriR_1x1.Dispose();
      ho_RegV4.Dispose();
      ho_RegStdDianJi.Dispose();
      ho_RegLY.Dispose();
      ho_RegionDefect.Dispose();

      hv_Index.Dispose();
      hv_Substring.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// The measurement step of DetectionTest: measures the finger widths with Cal_WidthLine on the
  /// published ImaGr_1x1 image and the closed busbar region RegBarbusClose, and shows the edge
  /// crosses when a window is open. It returns nothing.
  /// </summary>
  public void Test_C5_Measure (HObject ho_ImageOut, HObject ho_RegionOut, HTuple hv_ImageNames, 
      HTuple hv_RegionNames, HTuple hv_ColorNames)
  {
    // Local iconic variables 

    HObject ho_ImaGr_1x1, ho_RegV4, ho_MeasureCross;

    // Local control variables 

    HTuple hv_Index = new HTuple(), hv_Substring = new HTuple();
    HTuple hv_WidthLine = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImaGr_1x1);
    HOperatorSet.GenEmptyObj(out ho_RegV4);
    HOperatorSet.GenEmptyObj(out ho_MeasureCross);
    try
    {
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_1x1", out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaGr_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGr_1x1, hv_Index + 1);
      }
      hv_Substring.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegBarbusClose", out hv_Substring);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegV4.Dispose();
        HOperatorSet.SelectObj(ho_RegionOut, out ho_RegV4, hv_Index + 1);
      }
      ho_MeasureCross.Dispose(); hv_WidthLine.Dispose();
      Cal_WidthLine(ho_ImaGr_1x1, ho_RegV4, out ho_MeasureCross, out hv_WidthLine);
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ho_MeasureCross, HDevWindowStack.GetActive());
      }
      ho_ImaGr_1x1.Dispose();
      ho_RegV4.Dispose();
      ho_MeasureCross.Dispose();

      hv_Index.Dispose();
      hv_Substring.Dispose();
      hv_WidthLine.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_ImaGr_1x1.Dispose();
      ho_RegV4.Dispose();
      ho_MeasureCross.Dispose();

      hv_Index.Dispose();
      hv_Substring.Dispose();
      hv_WidthLine.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// The measuring rectangle of measure item hv_ItemNumber (1-based), the counterpart of GetInfo
  /// for one item: the item's horizontal line is the hv_ItemNumber-th region of
  /// ho_ConnectedRegionsH from the top, and the rectangle is centred where that line crosses the
  /// middle line of the cell (from the midpoint of corner points 0 and 1 to that of 5 and 4),
  /// turned across the line (AngleH + 90 degrees) and, as hv_Length1, 10 rows longer than the
  /// line is thick there. Row and column stay 0 when the item has no line or no crossing.
  /// </summary>
  public void Get_MeasureInfo (HObject ho_GrayImage, HObject ho_ConnectedRegionsH, HObject ho_ConnectedRegions, 
      HObject ho_RegionUnionV, HTuple hv_ItemNumber, HTuple hv_RowJ, HTuple hv_ColumnJ, 
      HTuple hv_AngleH, out HTuple hv_Row, out HTuple hv_Column, out HTuple hv_Phi, out HTuple hv_Length1)
  {
    // Local iconic variables 

    HObject ho_MiddleLine, ho_SortedRegions, ho_RegionLine, ho_RegionCross;

    // Local control variables 

    HTuple hv_Number = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_MiddleLine);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionLine);
    HOperatorSet.GenEmptyObj(out ho_RegionCross);
    hv_Row = new HTuple();
    hv_Column = new HTuple();
    hv_Phi = new HTuple();
    hv_Length1 = new HTuple();
    try
    {
      hv_Row.Dispose();
      hv_Row = 0;
      hv_Column.Dispose();
      hv_Column = 0;
      hv_Phi.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Phi = (hv_AngleH + 90).TupleRad();
      }
      hv_Length1.Dispose();
      hv_Length1 = 0;
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegionsH, out ho_SortedRegions, "first_point", 
          "true", "row");
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_SortedRegions, out hv_Number);
      if ((int)((new HTuple(hv_ItemNumber.TupleGreater(0))).TupleAnd(new HTuple(hv_Number.TupleGreaterEqual(
          hv_ItemNumber)))) != 0)
      {
        ho_RegionLine.Dispose();
        HOperatorSet.SelectObj(ho_SortedRegions, out ho_RegionLine, hv_ItemNumber);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_MiddleLine.Dispose();
          HOperatorSet.GenRegionLine(out ho_MiddleLine, ((hv_RowJ.TupleSelect(0)) + (hv_RowJ.TupleSelect(
              1))) / 2.0, ((hv_ColumnJ.TupleSelect(0)) + (hv_ColumnJ.TupleSelect(1))) / 2.0, ((hv_RowJ.TupleSelect(
              5)) + (hv_RowJ.TupleSelect(4))) / 2.0, ((hv_ColumnJ.TupleSelect(5)) + (hv_ColumnJ.TupleSelect(
              4))) / 2.0);
        }
        ho_RegionCross.Dispose();
        HOperatorSet.Intersection(ho_RegionLine, ho_MiddleLine, out ho_RegionCross);
        hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_Row1, out hv_Column1);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_Row.Dispose();
          hv_Row = new HTuple(hv_Row1);
          hv_Column.Dispose();
          hv_Column = new HTuple(hv_Column1);
          hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionCross, out hv_Row1, out hv_Column1, 
              out hv_Row2, out hv_Column2);
          hv_Length1.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Length1 = ((hv_Row2 - hv_Row1) + 1) + 10;
          }
        }
      }
      ho_MiddleLine.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionLine.Dispose();
      ho_RegionCross.Dispose();

      hv_Number.Dispose();
      hv_Area.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_MiddleLine.Dispose();
      ho_SortedRegions.Dispose();
      ho_RegionLine.Dispose();
      ho_RegionCross.Dispose();

      hv_Number.Dispose();
      hv_Area.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
