using HalconDotNet;

// The procedures the host calls by name (HalconEx) that the exported programs do not hold.
// This file is compiled into both plug-ins, so it only uses globals both of them declare.
public partial class HDevelopExport
{
  // The image-use flags the host hands over with SetImageUse.
  private HTuple gImageUse;

  // Chapter: File / Misc
  // Short Description: Writes the cell type's image into the folder Path. 
  public void SaveCellType(HObject ho_Image, HTuple hv_Path)
  {
    //Path is a folder ending with a separator
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteObject(ho_Image, hv_Path + "CellType.hobj");
    }

    return;
  }

  // Chapter: File / Misc
  // Short Description: Writes the measure regions with their names, types and offsets into the folder Path. 
  /// <summary>
  /// Region i of Regions belongs to entry i of Names, Type, MTransOffSet and MOrderOffSet (see
  /// C5_MeasuringTool for their meaning). The files are named after the globals that hold these
  /// values.
  /// </summary>
  public void SaveMeasurParam(HObject ho_Image, HObject ho_Regions, HTuple hv_Names,
      HTuple hv_Path, HTuple hv_Type, HTuple hv_MTransOffSet, HTuple hv_MOrderOffSet)
  {
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteRegion(ho_Regions, hv_Path + "MeasureRegions.hobj");
    }
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteTuple(hv_Names, hv_Path + "C5_Names.tup");
    }
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteTuple(hv_Type, hv_Path + "MeasureType.tup");
    }
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteTuple(hv_MTransOffSet, hv_Path + "MeasureTrans.tup");
    }
    using (new HDevDisposeHelper())
    {
      HOperatorSet.WriteTuple(hv_MOrderOffSet, hv_Path + "MeasureOrder.tup");
    }

    return;
  }

  // Chapter: 1D Measuring
  // Short Description: Measures the distance between two edges across a region. 
  /// <summary>
  /// The profile runs along the long axis of the region's smallest surrounding rectangle, over
  /// its whole length and width. The values are offsets into the tables below, as in the
  /// general purpose distancer of the exported programs:
  /// MTransOffSet (the item's direction): 0 = the first edge goes dark to bright ("positive") and
  ///   the second bright to dark ("negative"); 1 = the first negative, the second positive.
  /// MOrderOffSet (the item's order): 0 = the first edge is the first of its kind along the
  ///   profile and the second the last of its kind; 1 = the first edge the last, the second the
  ///   first.
  /// Type: 0 and 1 = both edges and the distance between them; 2 = the first edge only.
  /// An edge not found (or not looked for) gives -1 for its row and column, and Distance is -1
  /// unless both edges were found. Cross holds a cross at each edge found.
  /// </summary>
  public void C5_MeasuringTool(HObject ho_Image, HObject ho_Region, out HObject ho_Cross,
      HTuple hv_MTransOffSet, HTuple hv_MOrderOffSet, HTuple hv_Type, out HTuple hv_Row1,
      out HTuple hv_Colum1, out HTuple hv_Row2, out HTuple hv_Colum2, out HTuple hv_Distance)
  {
    // Local control variables

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_MeasureHandle = new HTuple();
    HTuple hv_t_Param = new HTuple(), hv_t_Value = new HTuple();
    HTuple hv_RowEdge = new HTuple(), hv_ColumnEdge = new HTuple();
    HTuple hv_Amplitude = new HTuple(), hv_EdgeDistance = new HTuple();
    HTuple hv_CrossRows = new HTuple(), hv_CrossCols = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Cross);
    hv_Row1 = new HTuple();
    hv_Colum1 = new HTuple();
    hv_Row2 = new HTuple();
    hv_Colum2 = new HTuple();
    hv_Distance = new HTuple();
    try
    {
      hv_t_Param.Dispose();
      hv_t_Param = new HTuple();
      hv_t_Param[0] = "positive";
      hv_t_Param[1] = "negative";
      hv_t_Param[2] = "positive";
      hv_t_Param[3] = "negative";
      hv_t_Value.Dispose();
      hv_t_Value = new HTuple();
      hv_t_Value[0] = "first";
      hv_t_Value[1] = "last";
      hv_t_Value[2] = "first";
      hv_t_Value[3] = "last";
      hv_Row1.Dispose();
      hv_Row1 = -1;
      hv_Colum1.Dispose();
      hv_Colum1 = -1;
      hv_Row2.Dispose();
      hv_Row2 = -1;
      hv_Colum2.Dispose();
      hv_Colum2 = -1;
      hv_Distance.Dispose();
      hv_Distance = -1;
      //measure rectangle over the region
      hv_Width.Dispose();
      hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      HOperatorSet.SmallestRectangle2(ho_Region, out hv_Row, out hv_Column, out hv_Phi,
          out hv_Length1, out hv_Length2);
      hv_MeasureHandle.Dispose();
      HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column, hv_Phi, hv_Length1, hv_Length2,
          hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
      //first edge
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_EdgeDistance.Dispose();
      using (new HDevDisposeHelper())
      {
        HOperatorSet.MeasurePos(ho_Image, hv_MeasureHandle, 1, 20, hv_t_Param.TupleSelect(
            0 + hv_MTransOffSet), hv_t_Value.TupleSelect(0 + hv_MOrderOffSet), out hv_RowEdge,
            out hv_ColumnEdge, out hv_Amplitude, out hv_EdgeDistance);
      }
      if ((int)(new HTuple((new HTuple(hv_RowEdge.TupleLength())).TupleGreater(0))) != 0)
      {
        hv_Row1.Dispose();
        hv_Row1 = new HTuple(hv_RowEdge);
        hv_Colum1.Dispose();
        hv_Colum1 = new HTuple(hv_ColumnEdge);
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_CrossRows = hv_CrossRows.TupleConcat(hv_Row1);
          hv_CrossRows.Dispose();
          hv_CrossRows = ExpTmpLocalVar_CrossRows;
        }
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_CrossCols = hv_CrossCols.TupleConcat(hv_Colum1);
          hv_CrossCols.Dispose();
          hv_CrossCols = ExpTmpLocalVar_CrossCols;
        }
      }
      //second edge, one place further on in both tables
      if ((int)(new HTuple(hv_Type.TupleLess(2))) != 0)
      {
        hv_RowEdge.Dispose();
        hv_ColumnEdge.Dispose();
        hv_Amplitude.Dispose();
        hv_EdgeDistance.Dispose();
        using (new HDevDisposeHelper())
        {
          HOperatorSet.MeasurePos(ho_Image, hv_MeasureHandle, 1, 20, hv_t_Param.TupleSelect(
              1 + hv_MTransOffSet), hv_t_Value.TupleSelect(1 + hv_MOrderOffSet), out hv_RowEdge,
              out hv_ColumnEdge, out hv_Amplitude, out hv_EdgeDistance);
        }
        if ((int)(new HTuple((new HTuple(hv_RowEdge.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row2.Dispose();
          hv_Row2 = new HTuple(hv_RowEdge);
          hv_Colum2.Dispose();
          hv_Colum2 = new HTuple(hv_ColumnEdge);
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_CrossRows = hv_CrossRows.TupleConcat(hv_Row2);
            hv_CrossRows.Dispose();
            hv_CrossRows = ExpTmpLocalVar_CrossRows;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_CrossCols = hv_CrossCols.TupleConcat(hv_Colum2);
            hv_CrossCols.Dispose();
            hv_CrossCols = ExpTmpLocalVar_CrossCols;
          }
        }
      }
      HOperatorSet.CloseMeasure(hv_MeasureHandle);
      if ((int)(new HTuple((new HTuple(hv_CrossRows.TupleLength())).TupleEqual(2))) != 0)
      {
        hv_Distance.Dispose();
        HOperatorSet.DistancePp(hv_Row1, hv_Colum1, hv_Row2, hv_Colum2, out hv_Distance);
      }
      ho_Cross.Dispose();
      HOperatorSet.GenCrossContourXld(out ho_Cross, hv_CrossRows, hv_CrossCols, 6, 0.785398);

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_t_Param.Dispose();
      hv_t_Value.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_EdgeDistance.Dispose();
      hv_CrossRows.Dispose();
      hv_CrossCols.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_t_Param.Dispose();
      hv_t_Value.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_EdgeDistance.Dispose();
      hv_CrossRows.Dispose();
      hv_CrossCols.Dispose();

      throw HDevExpDefaultException;
    }
  }

  // Chapter: Tuple / Misc
  // Short Description: Stores each path's value in the edit parameters and suggests back the value stored for it. 
  /// <summary>
  /// Path i names an entry of the edit parameter names (gEditParamNames) and Value i is stored
  /// at the same position of the edit input parameters (gEditInPutParam); a path not yet named
  /// is added at the end of the names. Suggest i is the value then stored for path i. Group is
  /// not used. Result is an empty object.
  /// </summary>
  public void Action(out HObject ho_Result, HTuple hv_Path, HTuple hv_Value, HTuple hv_Group,
      out HTuple hv_Suggest)
  {
    // Local control variables

    HTuple hv_Names = new HTuple(), hv_Params = new HTuple();
    HTuple hv_I = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_Index = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Result);
    hv_Suggest = new HTuple();
    try
    {
      //copies of the globals, which are set again at the end
      hv_Names.Dispose();
      if (ExpGetGlobalVar_gEditParamNames() != null)
      {
        hv_Names = new HTuple(ExpGetGlobalVar_gEditParamNames());
      }
      else
      {
        hv_Names = new HTuple();
      }
      hv_Params.Dispose();
      if (ExpGetGlobalVar_gEditInPutParam() != null)
      {
        hv_Params = new HTuple(ExpGetGlobalVar_gEditInPutParam());
      }
      else
      {
        hv_Params = new HTuple();
      }
      for (hv_I = 0; (int)hv_I <= (int)((new HTuple(hv_Path.TupleLength())) - 1); hv_I = (int)hv_I + 1)
      {
        using (new HDevDisposeHelper())
        {
          hv_Indices.Dispose();
          HOperatorSet.TupleFind(hv_Names, hv_Path.TupleSelect(hv_I), out hv_Indices);
        }
        hv_Index.Dispose();
        hv_Index = hv_Indices.TupleSelect(0);
        //a new path is added at the end
        if ((int)(new HTuple(hv_Index.TupleLess(0))) != 0)
        {
          hv_Index.Dispose();
          hv_Index = new HTuple(hv_Names.TupleLength());
          using (new HDevDisposeHelper())
          {
            hv_Names[hv_Index] = hv_Path.TupleSelect(hv_I);
          }
        }
        using (new HDevDisposeHelper())
        {
          hv_Params[hv_Index] = hv_Value.TupleSelect(hv_I);
        }
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Suggest = hv_Suggest.TupleConcat(hv_Params.TupleSelect(
              hv_Index));
          hv_Suggest.Dispose();
          hv_Suggest = ExpTmpLocalVar_Suggest;
        }
      }
      ExpSetGlobalVar_gEditParamNames(hv_Names);
      ExpSetGlobalVar_gEditInPutParam(hv_Params);

      hv_I.Dispose();
      hv_Indices.Dispose();
      hv_Index.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_Names.Dispose();
      hv_Params.Dispose();
      hv_I.Dispose();
      hv_Indices.Dispose();
      hv_Index.Dispose();

      throw HDevExpDefaultException;
    }
  }

  // Chapter: Tuple / Misc
  // Short Description: Keeps the image-use flags. 
  public void SetImageUse(HTuple hv_ImageUse)
  {
    if (gImageUse != null)
    {
      gImageUse.Dispose();
    }
    gImageUse = new HTuple(hv_ImageUse);

    return;
  }
}
