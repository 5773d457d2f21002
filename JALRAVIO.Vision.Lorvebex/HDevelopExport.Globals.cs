/*
 * Holds a set of HALCON region objects and HALCON tuples as instance fields of the partial
 * HDevelopExport class. Each field has a get/set method pair, so other code in the class can read
 * and replace it as shared state. Each getter returns the stored reference itself, so callers work
 * on the same object the field holds. Each setter takes ownership of the value passed in: when
 * that value passes the != test against the stored one, the old value is disposed and the new
 * reference is stored. A caller must therefore not keep using an object it fetched earlier once
 * that field has been set again.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// These region fields hold null, the C# default, until first assigned. That is why each setter
  /// checks for null before disposing the old value.
  /// </summary>
  private HalconDotNet.HObject StandRegionV;
  private HalconDotNet.HObject StandRegionDV;
  private HalconDotNet.HObject StandRegionDuo;
  private HalconDotNet.HObject StandSkip;
  private HalconDotNet.HObject StandDianJi;
  /// <summary>
  /// RegionBelt follows the same ownership rule as the regions above: the stored object stays alive
  /// until a later setter call disposes it.
  /// </summary>
  private HalconDotNet.HObject RegionBelt;
  /// <summary>
  /// Tuple fields also start as null by default, and their setters dispose a replaced tuple in the
  /// same way the region setters do.
  /// </summary>
  private HalconDotNet.HTuple g_TupleScale;
  private HalconDotNet.HTuple gInPutParam;
  private HalconDotNet.HTuple ImageNames;
  private HalconDotNet.HTuple RegionNames;
  private HalconDotNet.HTuple ColorValueNames;
  private HalconDotNet.HTuple AOIType;
  private HalconDotNet.HTuple gImageNames;
  private HalconDotNet.HTuple gRegionNames;
  private HalconDotNet.HTuple gColorValueNames;
  private HalconDotNet.HTuple TupleR;
  private HalconDotNet.HTuple TupleC;
  private HalconDotNet.HTuple StartRow;
  private HalconDotNet.HTuple StartRowAdd;
  private HalconDotNet.HTuple EndRow;
  private HalconDotNet.HTuple EndRowAdd;
  private HalconDotNet.HTuple ZhuType;
  private HalconDotNet.HTuple WholeWidth;
  private HalconDotNet.HTuple HoleWidth;
  private HalconDotNet.HTuple OtherP;
  private HalconDotNet.HTuple NumberH;
  private HalconDotNet.HTuple ScaleColumn;
  private HalconDotNet.HTuple CheckColumnV;
  private HalconDotNet.HTuple AddLRows;
  private HalconDotNet.HTuple AddRRows;
  private HalconDotNet.HTuple IndicesLRows;
  private HalconDotNet.HTuple IndicesRRows;
  private HalconDotNet.HTuple AddLCols;
  private HalconDotNet.HTuple AddRCols;
  private HalconDotNet.HTuple ScaleColLs;
  private HalconDotNet.HTuple ScaleColRs;
  private HalconDotNet.HTuple MeasureType;
  private HalconDotNet.HTuple MeasureLength2;
  private HalconDotNet.HTuple MeasureTrans;
  private HalconDotNet.HTuple MeasureOrder;
  private HalconDotNet.HTuple MeasureAngle;
  private HalconDotNet.HTuple C5_Names;
  private HalconDotNet.HTuple gParamPath;
  private HalconDotNet.HTuple MeanDiameter;
  private HalconDotNet.HTuple ColorMode;
  private HalconDotNet.HTuple EdgeModeV;
  private HalconDotNet.HTuple EdgeModeH;
  private HalconDotNet.HTuple TScaleRow;
  private HalconDotNet.HTuple TScaleColumn;
  private HalconDotNet.HTuple CenterPos;
  private HalconDotNet.HTuple DianJiHeight;
  private HalconDotNet.HTuple DianJiWidth;
  private HalconDotNet.HTuple TBusbarType;
  private HalconDotNet.HTuple TBusbarHeight;
  private HalconDotNet.HTuple MarkPosUp;
  private HalconDotNet.HTuple MarkPosLeft;
  private HalconDotNet.HTuple TCellSize;
  private HalconDotNet.HTuple TSkipPos;
  private HalconDotNet.HTuple TCellHeight;
  private HalconDotNet.HTuple gRegionBeltPar;
  private HalconDotNet.HTuple TLightRange;
  private HalconDotNet.HTuple EdgeThrV;
  private HalconDotNet.HTuple EdgeThrH;
  private HalconDotNet.HTuple TDetectQiaoQu;
  private HalconDotNet.HTuple EdgeModeS;
  private HalconDotNet.HTuple EdgeThrS;
  private HalconDotNet.HTuple gEdgeParam;
  private HalconDotNet.HTuple gEdgeParamTxt;
  private HalconDotNet.HTuple EdgeDetectAuto;
  private HalconDotNet.HTuple EdgeScaleP;
  private HalconDotNet.HTuple EdgeMeasureThr;
  private HalconDotNet.HTuple TBaoBanPar;
  private HalconDotNet.HTuple C01Param;
  private HalconDotNet.HTuple gEditParamNames;
  private HalconDotNet.HTuple gEditInPutParam;

  /// <summary>
  /// Returns the field's own reference, not a copy. Disposing the returned object would therefore
  /// also invalidate the region still stored in StandRegionV.
  /// </summary>
  HalconDotNet.HObject ExpGetGlobalVar_StandRegionV()
  {
    return StandRegionV;
  }

  /// <summary>
  /// Replaces StandRegionV and releases the region it held. The method first checks that val
  /// differs from the stored object, then disposes the old one if there is one, and stores val
  /// without copying it.
  /// </summary>
  void ExpSetGlobalVar_StandRegionV(HalconDotNet.HObject val)
  {
    // This guard matters when the caller passes back the very object already stored. Without it,
    // that object would be disposed and then stored again, leaving the field pointing at a
    // disposed region.
    if (StandRegionV != val)
    {
      // The stored value is null before the first assignment, or after null was passed in. Calling
      // Dispose on null would throw a NullReferenceException.
      if (StandRegionV != null)
      {
        // Frees the HALCON object behind the old region before its reference is dropped, rather
        // than leaving it for the garbage collector to finalize.
        StandRegionV.Dispose();
      }
      // From here on the field owns val. If the caller later disposes val, the stored region is
      // disposed too.
      StandRegionV = val;
    }
  }

  /// <summary>
  /// Hands out the stored object itself. A caller that needs the region after the next
  /// ExpSetGlobalVar_StandRegionDV call must make its own copy first.
  /// </summary>
  HalconDotNet.HObject ExpGetGlobalVar_StandRegionDV()
  {
    return StandRegionDV;
  }

  /// <summary>
  /// Same replace-and-dispose sequence as ExpSetGlobalVar_StandRegionV. Example: set region A, then
  /// region B, and A is disposed; setting B again then fails the != test and changes nothing.
  /// </summary>
  void ExpSetGlobalVar_StandRegionDV(HalconDotNet.HObject val)
  {
    if (StandRegionDV != val)
    {
      if (StandRegionDV != null)
      {
        StandRegionDV.Dispose();
      }
      StandRegionDV = val;
    }
  }

  HalconDotNet.HObject ExpGetGlobalVar_StandRegionDuo()
  {
    return StandRegionDuo;
  }

  /// <summary>
  /// Passing null disposes the current region and leaves the field null.
  /// ExpGetGlobalVar_StandRegionDuo then returns null until another region is set.
  /// </summary>
  void ExpSetGlobalVar_StandRegionDuo(HalconDotNet.HObject val)
  {
    if (StandRegionDuo != val)
    {
      if (StandRegionDuo != null)
      {
        StandRegionDuo.Dispose();
      }
      StandRegionDuo = val;
    }
  }

  HalconDotNet.HObject ExpGetGlobalVar_StandSkip()
  {
    return StandSkip;
  }

  /// <summary>
  /// Passing the object already stored fails the != test, so nothing is disposed and the call has
  /// no effect.
  /// </summary>
  void ExpSetGlobalVar_StandSkip(HalconDotNet.HObject val)
  {
    if (StandSkip != val)
    {
      if (StandSkip != null)
      {
        StandSkip.Dispose();
      }
      StandSkip = val;
    }
  }

  HalconDotNet.HObject ExpGetGlobalVar_StandDianJi()
  {
    return StandDianJi;
  }

  /// <summary>
  /// Any reference to the previous StandDianJi region obtained through the getter is disposed by
  /// this call and must not be used afterwards.
  /// </summary>
  void ExpSetGlobalVar_StandDianJi(HalconDotNet.HObject val)
  {
    if (StandDianJi != val)
    {
      if (StandDianJi != null)
      {
        StandDianJi.Dispose();
      }
      StandDianJi = val;
    }
  }

  /// <summary>
  /// Returns whatever region the last ExpSetGlobalVar_RegionBelt call stored, or null if no region
  /// was ever assigned.
  /// </summary>
  HalconDotNet.HObject ExpGetGlobalVar_RegionBelt()
  {
    return RegionBelt;
  }

  /// <summary>
  /// The old belt region is disposed before the new reference is stored, so the field is never left
  /// holding the replaced region.
  /// </summary>
  void ExpSetGlobalVar_RegionBelt(HalconDotNet.HObject val)
  {
    if (RegionBelt != val)
    {
      if (RegionBelt != null)
      {
        RegionBelt.Dispose();
      }
      RegionBelt = val;
    }
  }

  /// <summary>
  /// Returns the stored tuple reference. Values read from it are valid only until
  /// ExpSetGlobalVar_g_TupleScale replaces and disposes that tuple.
  /// </summary>
  HalconDotNet.HTuple ExpGetGlobalVar_g_TupleScale()
  {
    return g_TupleScale;
  }

  /// <summary>
  /// A tuple that passes the != test is treated as a new value: the previous scale tuple is
  /// disposed first and the new one is stored as given.
  /// </summary>
  void ExpSetGlobalVar_g_TupleScale(HalconDotNet.HTuple val)
  {
    if (g_TupleScale != val)
    {
      if (g_TupleScale != null)
      {
        g_TupleScale.Dispose();
      }
      g_TupleScale = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gInPutParam()
  {
    return gInPutParam;
  }

  /// <summary>
  /// Replacing gInPutParam disposes the previous parameter tuple. Code that read it earlier through
  /// ExpGetGlobalVar_gInPutParam must fetch the new one.
  /// </summary>
  void ExpSetGlobalVar_gInPutParam(HalconDotNet.HTuple val)
  {
    if (gInPutParam != val)
    {
      if (gInPutParam != null)
      {
        gInPutParam.Dispose();
      }
      gInPutParam = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ImageNames()
  {
    return ImageNames;
  }

  /// <summary>
  /// The setter stores the tuple passed in, not a copy of it. Later changes the caller makes to val
  /// also show up through ExpGetGlobalVar_ImageNames.
  /// </summary>
  void ExpSetGlobalVar_ImageNames(HalconDotNet.HTuple val)
  {
    if (ImageNames != val)
    {
      if (ImageNames != null)
      {
        ImageNames.Dispose();
      }
      ImageNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_RegionNames()
  {
    return RegionNames;
  }

  void ExpSetGlobalVar_RegionNames(HalconDotNet.HTuple val)
  {
    if (RegionNames != val)
    {
      if (RegionNames != null)
      {
        RegionNames.Dispose();
      }
      RegionNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ColorValueNames()
  {
    return ColorValueNames;
  }

  /// <summary>
  /// Passing null disposes the current ColorValueNames tuple and leaves the field null until it is
  /// set again.
  /// </summary>
  void ExpSetGlobalVar_ColorValueNames(HalconDotNet.HTuple val)
  {
    if (ColorValueNames != val)
    {
      if (ColorValueNames != null)
      {
        ColorValueNames.Dispose();
      }
      ColorValueNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_AOIType()
  {
    return AOIType;
  }

  /// <summary>
  /// As with the other setters, the caller gives up ownership of val. Disposing it afterwards would
  /// leave AOIType holding a disposed tuple.
  /// </summary>
  void ExpSetGlobalVar_AOIType(HalconDotNet.HTuple val)
  {
    if (AOIType != val)
    {
      if (AOIType != null)
      {
        AOIType.Dispose();
      }
      AOIType = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gImageNames()
  {
    return gImageNames;
  }

  /// <summary>
  /// gImageNames, gRegionNames and gColorValueNames are stored separately from ImageNames,
  /// RegionNames and ColorValueNames. Setting one of them leaves its counterpart untouched.
  /// </summary>
  void ExpSetGlobalVar_gImageNames(HalconDotNet.HTuple val)
  {
    if (gImageNames != val)
    {
      if (gImageNames != null)
      {
        gImageNames.Dispose();
      }
      gImageNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gRegionNames()
  {
    return gRegionNames;
  }

  void ExpSetGlobalVar_gRegionNames(HalconDotNet.HTuple val)
  {
    if (gRegionNames != val)
    {
      if (gRegionNames != null)
      {
        gRegionNames.Dispose();
      }
      gRegionNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gColorValueNames()
  {
    return gColorValueNames;
  }

  void ExpSetGlobalVar_gColorValueNames(HalconDotNet.HTuple val)
  {
    if (gColorValueNames != val)
    {
      if (gColorValueNames != null)
      {
        gColorValueNames.Dispose();
      }
      gColorValueNames = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TupleR()
  {
    return TupleR;
  }

  /// <summary>
  /// TupleR and TupleC are replaced by separate calls. Between those two calls, one may already
  /// hold a new tuple while the other still holds the old one.
  /// </summary>
  void ExpSetGlobalVar_TupleR(HalconDotNet.HTuple val)
  {
    if (TupleR != val)
    {
      if (TupleR != null)
      {
        TupleR.Dispose();
      }
      TupleR = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TupleC()
  {
    return TupleC;
  }

  void ExpSetGlobalVar_TupleC(HalconDotNet.HTuple val)
  {
    if (TupleC != val)
    {
      if (TupleC != null)
      {
        TupleC.Dispose();
      }
      TupleC = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_StartRow()
  {
    return StartRow;
  }

  /// <summary>
  /// StartRow, StartRowAdd, EndRow and EndRowAdd are each replaced on their own. None of these
  /// setters checks its value against the others.
  /// </summary>
  void ExpSetGlobalVar_StartRow(HalconDotNet.HTuple val)
  {
    if (StartRow != val)
    {
      if (StartRow != null)
      {
        StartRow.Dispose();
      }
      StartRow = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_StartRowAdd()
  {
    return StartRowAdd;
  }

  void ExpSetGlobalVar_StartRowAdd(HalconDotNet.HTuple val)
  {
    if (StartRowAdd != val)
    {
      if (StartRowAdd != null)
      {
        StartRowAdd.Dispose();
      }
      StartRowAdd = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EndRow()
  {
    return EndRow;
  }

  /// <summary>
  /// Example: storing tuple T1 and then T2 disposes T1. A reference to T1 kept from
  /// ExpGetGlobalVar_EndRow then points to a disposed tuple.
  /// </summary>
  void ExpSetGlobalVar_EndRow(HalconDotNet.HTuple val)
  {
    if (EndRow != val)
    {
      if (EndRow != null)
      {
        EndRow.Dispose();
      }
      EndRow = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EndRowAdd()
  {
    return EndRowAdd;
  }

  void ExpSetGlobalVar_EndRowAdd(HalconDotNet.HTuple val)
  {
    if (EndRowAdd != val)
    {
      if (EndRowAdd != null)
      {
        EndRowAdd.Dispose();
      }
      EndRowAdd = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ZhuType()
  {
    return ZhuType;
  }

  void ExpSetGlobalVar_ZhuType(HalconDotNet.HTuple val)
  {
    if (ZhuType != val)
    {
      if (ZhuType != null)
      {
        ZhuType.Dispose();
      }
      ZhuType = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_WholeWidth()
  {
    return WholeWidth;
  }

  /// <summary>
  /// Stores the new WholeWidth tuple after disposing the previous one. No range or content check is
  /// made on val.
  /// </summary>
  void ExpSetGlobalVar_WholeWidth(HalconDotNet.HTuple val)
  {
    if (WholeWidth != val)
    {
      if (WholeWidth != null)
      {
        WholeWidth.Dispose();
      }
      WholeWidth = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_HoleWidth()
  {
    return HoleWidth;
  }

  void ExpSetGlobalVar_HoleWidth(HalconDotNet.HTuple val)
  {
    if (HoleWidth != val)
    {
      if (HoleWidth != null)
      {
        HoleWidth.Dispose();
      }
      HoleWidth = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_OtherP()
  {
    return OtherP;
  }

  void ExpSetGlobalVar_OtherP(HalconDotNet.HTuple val)
  {
    if (OtherP != val)
    {
      if (OtherP != null)
      {
        OtherP.Dispose();
      }
      OtherP = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_NumberH()
  {
    return NumberH;
  }

  void ExpSetGlobalVar_NumberH(HalconDotNet.HTuple val)
  {
    if (NumberH != val)
    {
      if (NumberH != null)
      {
        NumberH.Dispose();
      }
      NumberH = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ScaleColumn()
  {
    return ScaleColumn;
  }

  /// <summary>
  /// Same ownership rule: once the new tuple is stored, the ScaleColumn tuple held before this call
  /// is already disposed.
  /// </summary>
  void ExpSetGlobalVar_ScaleColumn(HalconDotNet.HTuple val)
  {
    if (ScaleColumn != val)
    {
      if (ScaleColumn != null)
      {
        ScaleColumn.Dispose();
      }
      ScaleColumn = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_CheckColumnV()
  {
    return CheckColumnV;
  }

  void ExpSetGlobalVar_CheckColumnV(HalconDotNet.HTuple val)
  {
    if (CheckColumnV != val)
    {
      if (CheckColumnV != null)
      {
        CheckColumnV.Dispose();
      }
      CheckColumnV = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_AddLRows()
  {
    return AddLRows;
  }

  /// <summary>
  /// AddLRows and AddRRows are independent fields. Replacing one does not dispose or change the
  /// other.
  /// </summary>
  void ExpSetGlobalVar_AddLRows(HalconDotNet.HTuple val)
  {
    if (AddLRows != val)
    {
      if (AddLRows != null)
      {
        AddLRows.Dispose();
      }
      AddLRows = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_AddRRows()
  {
    return AddRRows;
  }

  void ExpSetGlobalVar_AddRRows(HalconDotNet.HTuple val)
  {
    if (AddRRows != val)
    {
      if (AddRRows != null)
      {
        AddRRows.Dispose();
      }
      AddRRows = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_IndicesLRows()
  {
    return IndicesLRows;
  }

  /// <summary>
  /// IndicesLRows is replaced and its old tuple disposed exactly as for the other tuple fields.
  /// Passing the stored tuple again does nothing.
  /// </summary>
  void ExpSetGlobalVar_IndicesLRows(HalconDotNet.HTuple val)
  {
    if (IndicesLRows != val)
    {
      if (IndicesLRows != null)
      {
        IndicesLRows.Dispose();
      }
      IndicesLRows = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_IndicesRRows()
  {
    return IndicesRRows;
  }

  void ExpSetGlobalVar_IndicesRRows(HalconDotNet.HTuple val)
  {
    if (IndicesRRows != val)
    {
      if (IndicesRRows != null)
      {
        IndicesRRows.Dispose();
      }
      IndicesRRows = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_AddLCols()
  {
    return AddLCols;
  }

  void ExpSetGlobalVar_AddLCols(HalconDotNet.HTuple val)
  {
    if (AddLCols != val)
    {
      if (AddLCols != null)
      {
        AddLCols.Dispose();
      }
      AddLCols = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_AddRCols()
  {
    return AddRCols;
  }

  void ExpSetGlobalVar_AddRCols(HalconDotNet.HTuple val)
  {
    if (AddRCols != val)
    {
      if (AddRCols != null)
      {
        AddRCols.Dispose();
      }
      AddRCols = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ScaleColLs()
  {
    return ScaleColLs;
  }

  /// <summary>
  /// ScaleColLs and ScaleColRs each keep their own tuple. Only the field named by the setter is
  /// disposed and replaced.
  /// </summary>
  void ExpSetGlobalVar_ScaleColLs(HalconDotNet.HTuple val)
  {
    if (ScaleColLs != val)
    {
      if (ScaleColLs != null)
      {
        ScaleColLs.Dispose();
      }
      ScaleColLs = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ScaleColRs()
  {
    return ScaleColRs;
  }

  void ExpSetGlobalVar_ScaleColRs(HalconDotNet.HTuple val)
  {
    if (ScaleColRs != val)
    {
      if (ScaleColRs != null)
      {
        ScaleColRs.Dispose();
      }
      ScaleColRs = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeasureType()
  {
    return MeasureType;
  }

  /// <summary>
  /// The measure tuples (MeasureType through MeasureAngle) are set one at a time. Each call
  /// disposes only the tuple it replaces.
  /// </summary>
  void ExpSetGlobalVar_MeasureType(HalconDotNet.HTuple val)
  {
    if (MeasureType != val)
    {
      if (MeasureType != null)
      {
        MeasureType.Dispose();
      }
      MeasureType = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeasureLength2()
  {
    return MeasureLength2;
  }

  void ExpSetGlobalVar_MeasureLength2(HalconDotNet.HTuple val)
  {
    if (MeasureLength2 != val)
    {
      if (MeasureLength2 != null)
      {
        MeasureLength2.Dispose();
      }
      MeasureLength2 = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeasureTrans()
  {
    return MeasureTrans;
  }

  void ExpSetGlobalVar_MeasureTrans(HalconDotNet.HTuple val)
  {
    if (MeasureTrans != val)
    {
      if (MeasureTrans != null)
      {
        MeasureTrans.Dispose();
      }
      MeasureTrans = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeasureOrder()
  {
    return MeasureOrder;
  }

  void ExpSetGlobalVar_MeasureOrder(HalconDotNet.HTuple val)
  {
    if (MeasureOrder != val)
    {
      if (MeasureOrder != null)
      {
        MeasureOrder.Dispose();
      }
      MeasureOrder = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeasureAngle()
  {
    return MeasureAngle;
  }

  void ExpSetGlobalVar_MeasureAngle(HalconDotNet.HTuple val)
  {
    if (MeasureAngle != val)
    {
      if (MeasureAngle != null)
      {
        MeasureAngle.Dispose();
      }
      MeasureAngle = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_C5_Names()
  {
    return C5_Names;
  }

  /// <summary>
  /// C5_Names is stored by reference after the previous tuple is disposed, matching every other
  /// setter here.
  /// </summary>
  void ExpSetGlobalVar_C5_Names(HalconDotNet.HTuple val)
  {
    if (C5_Names != val)
    {
      if (C5_Names != null)
      {
        C5_Names.Dispose();
      }
      C5_Names = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gParamPath()
  {
    return gParamPath;
  }

  /// <summary>
  /// The previous gParamPath tuple is disposed when a different tuple is stored. Passing the same
  /// tuple back leaves it in place.
  /// </summary>
  void ExpSetGlobalVar_gParamPath(HalconDotNet.HTuple val)
  {
    if (gParamPath != val)
    {
      if (gParamPath != null)
      {
        gParamPath.Dispose();
      }
      gParamPath = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MeanDiameter()
  {
    return MeanDiameter;
  }

  /// <summary>
  /// Passing null disposes the stored MeanDiameter tuple and leaves the getter returning null.
  /// </summary>
  void ExpSetGlobalVar_MeanDiameter(HalconDotNet.HTuple val)
  {
    if (MeanDiameter != val)
    {
      if (MeanDiameter != null)
      {
        MeanDiameter.Dispose();
      }
      MeanDiameter = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_ColorMode()
  {
    return ColorMode;
  }

  void ExpSetGlobalVar_ColorMode(HalconDotNet.HTuple val)
  {
    if (ColorMode != val)
    {
      if (ColorMode != null)
      {
        ColorMode.Dispose();
      }
      ColorMode = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeModeV()
  {
    return EdgeModeV;
  }

  void ExpSetGlobalVar_EdgeModeV(HalconDotNet.HTuple val)
  {
    if (EdgeModeV != val)
    {
      if (EdgeModeV != null)
      {
        EdgeModeV.Dispose();
      }
      EdgeModeV = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeModeH()
  {
    return EdgeModeH;
  }

  void ExpSetGlobalVar_EdgeModeH(HalconDotNet.HTuple val)
  {
    if (EdgeModeH != val)
    {
      if (EdgeModeH != null)
      {
        EdgeModeH.Dispose();
      }
      EdgeModeH = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TScaleRow()
  {
    return TScaleRow;
  }

  /// <summary>
  /// TScaleRow and TScaleColumn are replaced separately. Each setter disposes only its own previous
  /// tuple.
  /// </summary>
  void ExpSetGlobalVar_TScaleRow(HalconDotNet.HTuple val)
  {
    if (TScaleRow != val)
    {
      if (TScaleRow != null)
      {
        TScaleRow.Dispose();
      }
      TScaleRow = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TScaleColumn()
  {
    return TScaleColumn;
  }

  void ExpSetGlobalVar_TScaleColumn(HalconDotNet.HTuple val)
  {
    if (TScaleColumn != val)
    {
      if (TScaleColumn != null)
      {
        TScaleColumn.Dispose();
      }
      TScaleColumn = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_CenterPos()
  {
    return CenterPos;
  }

  void ExpSetGlobalVar_CenterPos(HalconDotNet.HTuple val)
  {
    if (CenterPos != val)
    {
      if (CenterPos != null)
      {
        CenterPos.Dispose();
      }
      CenterPos = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_DianJiHeight()
  {
    return DianJiHeight;
  }

  /// <summary>
  /// DianJiHeight and DianJiWidth are stored in separate fields, and setting one does not affect
  /// the other.
  /// </summary>
  void ExpSetGlobalVar_DianJiHeight(HalconDotNet.HTuple val)
  {
    if (DianJiHeight != val)
    {
      if (DianJiHeight != null)
      {
        DianJiHeight.Dispose();
      }
      DianJiHeight = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_DianJiWidth()
  {
    return DianJiWidth;
  }

  void ExpSetGlobalVar_DianJiWidth(HalconDotNet.HTuple val)
  {
    if (DianJiWidth != val)
    {
      if (DianJiWidth != null)
      {
        DianJiWidth.Dispose();
      }
      DianJiWidth = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TBusbarType()
  {
    return TBusbarType;
  }

  /// <summary>
  /// Replacing TBusbarType disposes the earlier tuple. The new one is kept as the caller passed it.
  /// </summary>
  void ExpSetGlobalVar_TBusbarType(HalconDotNet.HTuple val)
  {
    if (TBusbarType != val)
    {
      if (TBusbarType != null)
      {
        TBusbarType.Dispose();
      }
      TBusbarType = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TBusbarHeight()
  {
    return TBusbarHeight;
  }

  void ExpSetGlobalVar_TBusbarHeight(HalconDotNet.HTuple val)
  {
    if (TBusbarHeight != val)
    {
      if (TBusbarHeight != null)
      {
        TBusbarHeight.Dispose();
      }
      TBusbarHeight = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MarkPosUp()
  {
    return MarkPosUp;
  }

  /// <summary>
  /// MarkPosUp and MarkPosLeft each own one tuple, which is disposed only by their own setter.
  /// </summary>
  void ExpSetGlobalVar_MarkPosUp(HalconDotNet.HTuple val)
  {
    if (MarkPosUp != val)
    {
      if (MarkPosUp != null)
      {
        MarkPosUp.Dispose();
      }
      MarkPosUp = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_MarkPosLeft()
  {
    return MarkPosLeft;
  }

  void ExpSetGlobalVar_MarkPosLeft(HalconDotNet.HTuple val)
  {
    if (MarkPosLeft != val)
    {
      if (MarkPosLeft != null)
      {
        MarkPosLeft.Dispose();
      }
      MarkPosLeft = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TCellSize()
  {
    return TCellSize;
  }

  /// <summary>
  /// The caller's tuple becomes the stored TCellSize value. The previous one is disposed first
  /// unless it is the same tuple.
  /// </summary>
  void ExpSetGlobalVar_TCellSize(HalconDotNet.HTuple val)
  {
    if (TCellSize != val)
    {
      if (TCellSize != null)
      {
        TCellSize.Dispose();
      }
      TCellSize = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TSkipPos()
  {
    return TSkipPos;
  }

  void ExpSetGlobalVar_TSkipPos(HalconDotNet.HTuple val)
  {
    if (TSkipPos != val)
    {
      if (TSkipPos != null)
      {
        TSkipPos.Dispose();
      }
      TSkipPos = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TCellHeight()
  {
    return TCellHeight;
  }

  void ExpSetGlobalVar_TCellHeight(HalconDotNet.HTuple val)
  {
    if (TCellHeight != val)
    {
      if (TCellHeight != null)
      {
        TCellHeight.Dispose();
      }
      TCellHeight = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gRegionBeltPar()
  {
    return gRegionBeltPar;
  }

  /// <summary>
  /// gRegionBeltPar is a tuple field and is separate from the RegionBelt region object. Setting one
  /// does not dispose the other.
  /// </summary>
  void ExpSetGlobalVar_gRegionBeltPar(HalconDotNet.HTuple val)
  {
    if (gRegionBeltPar != val)
    {
      if (gRegionBeltPar != null)
      {
        gRegionBeltPar.Dispose();
      }
      gRegionBeltPar = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TLightRange()
  {
    return TLightRange;
  }

  void ExpSetGlobalVar_TLightRange(HalconDotNet.HTuple val)
  {
    if (TLightRange != val)
    {
      if (TLightRange != null)
      {
        TLightRange.Dispose();
      }
      TLightRange = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeThrV()
  {
    return EdgeThrV;
  }

  /// <summary>
  /// EdgeThrV, EdgeThrH and EdgeThrS are each replaced through their own setter, with the same
  /// dispose-then-store order.
  /// </summary>
  void ExpSetGlobalVar_EdgeThrV(HalconDotNet.HTuple val)
  {
    if (EdgeThrV != val)
    {
      if (EdgeThrV != null)
      {
        EdgeThrV.Dispose();
      }
      EdgeThrV = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeThrH()
  {
    return EdgeThrH;
  }

  void ExpSetGlobalVar_EdgeThrH(HalconDotNet.HTuple val)
  {
    if (EdgeThrH != val)
    {
      if (EdgeThrH != null)
      {
        EdgeThrH.Dispose();
      }
      EdgeThrH = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TDetectQiaoQu()
  {
    return TDetectQiaoQu;
  }

  /// <summary>
  /// A null TDetectQiaoQu disposes nothing, so the first call only stores val.
  /// </summary>
  void ExpSetGlobalVar_TDetectQiaoQu(HalconDotNet.HTuple val)
  {
    if (TDetectQiaoQu != val)
    {
      if (TDetectQiaoQu != null)
      {
        TDetectQiaoQu.Dispose();
      }
      TDetectQiaoQu = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeModeS()
  {
    return EdgeModeS;
  }

  void ExpSetGlobalVar_EdgeModeS(HalconDotNet.HTuple val)
  {
    if (EdgeModeS != val)
    {
      if (EdgeModeS != null)
      {
        EdgeModeS.Dispose();
      }
      EdgeModeS = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeThrS()
  {
    return EdgeThrS;
  }

  void ExpSetGlobalVar_EdgeThrS(HalconDotNet.HTuple val)
  {
    if (EdgeThrS != val)
    {
      if (EdgeThrS != null)
      {
        EdgeThrS.Dispose();
      }
      EdgeThrS = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gEdgeParam()
  {
    return gEdgeParam;
  }

  /// <summary>
  /// gEdgeParam and gEdgeParamTxt are separate fields. Replacing one leaves the other tuple alive
  /// and unchanged.
  /// </summary>
  void ExpSetGlobalVar_gEdgeParam(HalconDotNet.HTuple val)
  {
    if (gEdgeParam != val)
    {
      if (gEdgeParam != null)
      {
        gEdgeParam.Dispose();
      }
      gEdgeParam = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_gEdgeParamTxt()
  {
    return gEdgeParamTxt;
  }

  void ExpSetGlobalVar_gEdgeParamTxt(HalconDotNet.HTuple val)
  {
    if (gEdgeParamTxt != val)
    {
      if (gEdgeParamTxt != null)
      {
        gEdgeParamTxt.Dispose();
      }
      gEdgeParamTxt = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeDetectAuto()
  {
    return EdgeDetectAuto;
  }

  /// <summary>
  /// EdgeDetectAuto follows the same rule: once a different tuple is stored, any earlier reference
  /// obtained through the getter is disposed.
  /// </summary>
  void ExpSetGlobalVar_EdgeDetectAuto(HalconDotNet.HTuple val)
  {
    if (EdgeDetectAuto != val)
    {
      if (EdgeDetectAuto != null)
      {
        EdgeDetectAuto.Dispose();
      }
      EdgeDetectAuto = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeScaleP()
  {
    return EdgeScaleP;
  }

  void ExpSetGlobalVar_EdgeScaleP(HalconDotNet.HTuple val)
  {
    if (EdgeScaleP != val)
    {
      if (EdgeScaleP != null)
      {
        EdgeScaleP.Dispose();
      }
      EdgeScaleP = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_EdgeMeasureThr()
  {
    return EdgeMeasureThr;
  }

  void ExpSetGlobalVar_EdgeMeasureThr(HalconDotNet.HTuple val)
  {
    if (EdgeMeasureThr != val)
    {
      if (EdgeMeasureThr != null)
      {
        EdgeMeasureThr.Dispose();
      }
      EdgeMeasureThr = val;
    }
  }

  HalconDotNet.HTuple ExpGetGlobalVar_TBaoBanPar()
  {
    return TBaoBanPar;
  }

  /// <summary>
  /// Last setter of the set. It disposes the previous TBaoBanPar tuple before storing val, like
  /// every setter above.
  /// </summary>
  void ExpSetGlobalVar_TBaoBanPar(HalconDotNet.HTuple val)
  {
    if (TBaoBanPar != val)
    {
      if (TBaoBanPar != null)
      {
        TBaoBanPar.Dispose();
      }
      TBaoBanPar = val;
    }
  }
}
