/*
 * Keeps a set of HALCON tuples as private state of HDevelopExport, each behind one getter and one
 * setter. The setters take ownership of the tuple passed in. When the new tuple differs by
 * reference from the one stored, the stored one is disposed first and then replaced; storing the
 * same reference again does nothing. The getters hand back the stored object itself, not a copy,
 * so a caller holding it sees any later disposal by a setter. The two display update methods at
 * the end have empty bodies.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// There are sixty-one tuple fields, each with its own getter and setter below. None is
  /// initialized here, so each stays null until its setter runs, and a getter called before that
  /// returns null. The fields are independent: setting one never disposes or changes another, even
  /// where names pair up, as with MaxWidthJi and MaxWidthJi2.
  /// </summary>
  private HTuple ScaleColumn;
  private HTuple ScaleColumnLineV;
  private HTuple DianJiType;
  private HTuple MaxheightJi;
  private HTuple MaxWholeWidthColumnBusbars;
  private HTuple MaxWholeWidthColumnJi;
  private HTuple MaxWidthJi;
  private HTuple MaxWidthJi2;
  private HTuple MinheightJi;
  private HTuple MinWidthJi;
  private HTuple MinWidthJi2;
  private HTuple RowJi;
  private HTuple MeasureType;
  private HTuple MeasureLength2;
  private HTuple MeasureTrans;
  private HTuple MeasureOrder;
  private HTuple MeanDiameter;
  private HTuple ColorMode;
  private HTuple EdgeModeV;
  private HTuple EdgeModeH;
  private HTuple TScaleRow;
  private HTuple TScaleColumn;
  private HTuple CenterPos;
  private HTuple DianJiHeight;
  private HTuple DianJiWidth;
  private HTuple TBusbarType;
  private HTuple TBusbarHeight;
  private HTuple MarkPosUp;
  private HTuple MarkPosLeft;
  private HTuple TCellSize;
  private HTuple C5_ScaleMeter;
  private HTuple TestMemery;
  private HTuple FingersGap;
  private HTuple TDianJiThr;
  private HTuple TFingersThr;
  private HTuple gLaserType;
  private HTuple C5_SetVNumParam;
  private HTuple MatrixRowl;
  private HTuple MatrixRowr;
  private HTuple MatrixColl;
  private HTuple MatrixColr;
  private HTuple gBasePar;
  private HTuple gParamNames;
  private HTuple TLightRange;
  private HTuple gAngleH;
  private HTuple AddLRow;
  private HTuple IndicesLRow;
  private HTuple AddLCol;
  private HTuple ScaleColL;
  private HTuple AddRRow;
  private HTuple IndicesRRow;
  private HTuple AddRCol;
  private HTuple ScaleColR;
  private HTuple AngleV;
  private HTuple gAngleV;
  private HTuple MatchDataR;
  private HTuple MatchDataC;
  private HTuple DaoFlag;
  private HTuple IsChipMove;
  private HTuple gC32PastainImageName;
  private HTuple gC32PastainRegionName;

  /// <summary>
  /// Returns the field's own reference. If a caller disposes the result, the field points at a
  /// disposed tuple. If a later ExpSetGlobalVar_ScaleColumn call passes a different tuple, it
  /// disposes the object this caller may still be holding.
  /// </summary>
  private HTuple ExpGetGlobalVar_ScaleColumn()
  {
    return ScaleColumn;
  }

  /// <summary>
  /// Replaces the stored tuple and takes over val. After this call, val belongs to the field and is
  /// disposed by the next call that passes a different reference.
  /// </summary>
  private void ExpSetGlobalVar_ScaleColumn(HTuple val)
  {
    // The reference check comes first so that passing the tuple already held is a no-op. Without
    // it, the current tuple would be disposed and then stored again, leaving the field on a
    // disposed object.
    if (!ReferenceEquals(ScaleColumn, val))
    {
      // The old tuple is disposed before the field is overwritten, because after the assignment
      // nothing here refers to it. The null check covers the first call, when the field still
      // holds its default null.
      if (!ReferenceEquals(ScaleColumn, null)) ScaleColumn.Dispose();
      // val may be null. For example, with a tuple stored, passing null disposes that tuple and
      // stores null, and the next getter call returns null.
      ScaleColumn = val;
    }
  }

  private HTuple ExpGetGlobalVar_ScaleColumnLineV()
  {
    return ScaleColumnLineV;
  }

  /// <summary>
  /// Trace: set A, then set A again, and the references are equal, so nothing happens. Set B, and A
  /// is disposed while B is kept. Set B again, and nothing happens. Set null, and B is disposed and
  /// the field becomes null.
  /// </summary>
  private void ExpSetGlobalVar_ScaleColumnLineV(HTuple val)
  {
    if (!ReferenceEquals(ScaleColumnLineV, val))
    {
      if (!ReferenceEquals(ScaleColumnLineV, null)) ScaleColumnLineV.Dispose();
      ScaleColumnLineV = val;
    }
  }

  private HTuple ExpGetGlobalVar_DianJiType()
  {
    return DianJiType;
  }

  private void ExpSetGlobalVar_DianJiType(HTuple val)
  {
    if (!ReferenceEquals(DianJiType, val))
    {
      if (!ReferenceEquals(DianJiType, null)) DianJiType.Dispose();
      DianJiType = val;
    }
  }

  private HTuple ExpGetGlobalVar_MaxheightJi()
  {
    return MaxheightJi;
  }

  /// <summary>
  /// No check is made on length, element type or value. An empty tuple, a string tuple or a numeric
  /// one is stored the same way.
  /// </summary>
  private void ExpSetGlobalVar_MaxheightJi(HTuple val)
  {
    if (!ReferenceEquals(MaxheightJi, val))
    {
      if (!ReferenceEquals(MaxheightJi, null)) MaxheightJi.Dispose();
      MaxheightJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MaxWholeWidthColumnBusbars()
  {
    return MaxWholeWidthColumnBusbars;
  }

  private void ExpSetGlobalVar_MaxWholeWidthColumnBusbars(HTuple val)
  {
    if (!ReferenceEquals(MaxWholeWidthColumnBusbars, val))
    {
      if (!ReferenceEquals(MaxWholeWidthColumnBusbars, null)) MaxWholeWidthColumnBusbars.Dispose();
      MaxWholeWidthColumnBusbars = val;
    }
  }

  private HTuple ExpGetGlobalVar_MaxWholeWidthColumnJi()
  {
    return MaxWholeWidthColumnJi;
  }

  private void ExpSetGlobalVar_MaxWholeWidthColumnJi(HTuple val)
  {
    if (!ReferenceEquals(MaxWholeWidthColumnJi, val))
    {
      if (!ReferenceEquals(MaxWholeWidthColumnJi, null)) MaxWholeWidthColumnJi.Dispose();
      MaxWholeWidthColumnJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MaxWidthJi()
  {
    return MaxWidthJi;
  }

  private void ExpSetGlobalVar_MaxWidthJi(HTuple val)
  {
    if (!ReferenceEquals(MaxWidthJi, val))
    {
      if (!ReferenceEquals(MaxWidthJi, null)) MaxWidthJi.Dispose();
      MaxWidthJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MaxWidthJi2()
  {
    return MaxWidthJi2;
  }

  /// <summary>
  /// Writes only MaxWidthJi2; MaxWidthJi and its tuple are untouched. Replacing one of the pair
  /// therefore never disposes the other, unless both were given the same object.
  /// </summary>
  private void ExpSetGlobalVar_MaxWidthJi2(HTuple val)
  {
    if (!ReferenceEquals(MaxWidthJi2, val))
    {
      if (!ReferenceEquals(MaxWidthJi2, null)) MaxWidthJi2.Dispose();
      MaxWidthJi2 = val;
    }
  }

  private HTuple ExpGetGlobalVar_MinheightJi()
  {
    return MinheightJi;
  }

  private void ExpSetGlobalVar_MinheightJi(HTuple val)
  {
    if (!ReferenceEquals(MinheightJi, val))
    {
      if (!ReferenceEquals(MinheightJi, null)) MinheightJi.Dispose();
      MinheightJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MinWidthJi()
  {
    return MinWidthJi;
  }

  private void ExpSetGlobalVar_MinWidthJi(HTuple val)
  {
    if (!ReferenceEquals(MinWidthJi, val))
    {
      if (!ReferenceEquals(MinWidthJi, null)) MinWidthJi.Dispose();
      MinWidthJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MinWidthJi2()
  {
    return MinWidthJi2;
  }

  private void ExpSetGlobalVar_MinWidthJi2(HTuple val)
  {
    if (!ReferenceEquals(MinWidthJi2, val))
    {
      if (!ReferenceEquals(MinWidthJi2, null)) MinWidthJi2.Dispose();
      MinWidthJi2 = val;
    }
  }

  /// <summary>
  /// Two successive calls return the same object, as long as no setter call with a different
  /// reference ran between them.
  /// </summary>
  private HTuple ExpGetGlobalVar_RowJi()
  {
    return RowJi;
  }

  private void ExpSetGlobalVar_RowJi(HTuple val)
  {
    if (!ReferenceEquals(RowJi, val))
    {
      if (!ReferenceEquals(RowJi, null)) RowJi.Dispose();
      RowJi = val;
    }
  }

  private HTuple ExpGetGlobalVar_MeasureType()
  {
    return MeasureType;
  }

  /// <summary>
  /// Passing back the result of ExpGetGlobalVar_MeasureType is a no-op because the references
  /// match. A read-then-write round trip therefore neither disposes nor replaces the tuple.
  /// </summary>
  private void ExpSetGlobalVar_MeasureType(HTuple val)
  {
    if (!ReferenceEquals(MeasureType, val))
    {
      if (!ReferenceEquals(MeasureType, null)) MeasureType.Dispose();
      MeasureType = val;
    }
  }

  private HTuple ExpGetGlobalVar_MeasureLength2()
  {
    return MeasureLength2;
  }

  private void ExpSetGlobalVar_MeasureLength2(HTuple val)
  {
    if (!ReferenceEquals(MeasureLength2, val))
    {
      if (!ReferenceEquals(MeasureLength2, null)) MeasureLength2.Dispose();
      MeasureLength2 = val;
    }
  }

  private HTuple ExpGetGlobalVar_MeasureTrans()
  {
    return MeasureTrans;
  }

  private void ExpSetGlobalVar_MeasureTrans(HTuple val)
  {
    if (!ReferenceEquals(MeasureTrans, val))
    {
      if (!ReferenceEquals(MeasureTrans, null)) MeasureTrans.Dispose();
      MeasureTrans = val;
    }
  }

  private HTuple ExpGetGlobalVar_MeasureOrder()
  {
    return MeasureOrder;
  }

  private void ExpSetGlobalVar_MeasureOrder(HTuple val)
  {
    if (!ReferenceEquals(MeasureOrder, val))
    {
      if (!ReferenceEquals(MeasureOrder, null)) MeasureOrder.Dispose();
      MeasureOrder = val;
    }
  }

  private HTuple ExpGetGlobalVar_MeanDiameter()
  {
    return MeanDiameter;
  }

  /// <summary>
  /// If one tuple object is handed to two setters, for example MeanDiameter and ColorMode, both
  /// fields share it. Replacing either one then disposes the tuple while the other field still
  /// refers to it.
  /// </summary>
  private void ExpSetGlobalVar_MeanDiameter(HTuple val)
  {
    if (!ReferenceEquals(MeanDiameter, val))
    {
      if (!ReferenceEquals(MeanDiameter, null)) MeanDiameter.Dispose();
      MeanDiameter = val;
    }
  }

  private HTuple ExpGetGlobalVar_ColorMode()
  {
    return ColorMode;
  }

  private void ExpSetGlobalVar_ColorMode(HTuple val)
  {
    if (!ReferenceEquals(ColorMode, val))
    {
      if (!ReferenceEquals(ColorMode, null)) ColorMode.Dispose();
      ColorMode = val;
    }
  }

  private HTuple ExpGetGlobalVar_EdgeModeV()
  {
    return EdgeModeV;
  }

  private void ExpSetGlobalVar_EdgeModeV(HTuple val)
  {
    if (!ReferenceEquals(EdgeModeV, val))
    {
      if (!ReferenceEquals(EdgeModeV, null)) EdgeModeV.Dispose();
      EdgeModeV = val;
    }
  }

  private HTuple ExpGetGlobalVar_EdgeModeH()
  {
    return EdgeModeH;
  }

  private void ExpSetGlobalVar_EdgeModeH(HTuple val)
  {
    if (!ReferenceEquals(EdgeModeH, val))
    {
      if (!ReferenceEquals(EdgeModeH, null)) EdgeModeH.Dispose();
      EdgeModeH = val;
    }
  }

  private HTuple ExpGetGlobalVar_TScaleRow()
  {
    return TScaleRow;
  }

  private void ExpSetGlobalVar_TScaleRow(HTuple val)
  {
    if (!ReferenceEquals(TScaleRow, val))
    {
      if (!ReferenceEquals(TScaleRow, null)) TScaleRow.Dispose();
      TScaleRow = val;
    }
  }

  private HTuple ExpGetGlobalVar_TScaleColumn()
  {
    return TScaleColumn;
  }

  private void ExpSetGlobalVar_TScaleColumn(HTuple val)
  {
    if (!ReferenceEquals(TScaleColumn, val))
    {
      if (!ReferenceEquals(TScaleColumn, null)) TScaleColumn.Dispose();
      TScaleColumn = val;
    }
  }

  private HTuple ExpGetGlobalVar_CenterPos()
  {
    return CenterPos;
  }

  /// <summary>
  /// The new tuple is kept by reference. Changes a caller later makes through its own reference to
  /// val also show up in what ExpGetGlobalVar_CenterPos returns.
  /// </summary>
  private void ExpSetGlobalVar_CenterPos(HTuple val)
  {
    if (!ReferenceEquals(CenterPos, val))
    {
      if (!ReferenceEquals(CenterPos, null)) CenterPos.Dispose();
      CenterPos = val;
    }
  }

  private HTuple ExpGetGlobalVar_DianJiHeight()
  {
    return DianJiHeight;
  }

  private void ExpSetGlobalVar_DianJiHeight(HTuple val)
  {
    if (!ReferenceEquals(DianJiHeight, val))
    {
      if (!ReferenceEquals(DianJiHeight, null)) DianJiHeight.Dispose();
      DianJiHeight = val;
    }
  }

  private HTuple ExpGetGlobalVar_DianJiWidth()
  {
    return DianJiWidth;
  }

  private void ExpSetGlobalVar_DianJiWidth(HTuple val)
  {
    if (!ReferenceEquals(DianJiWidth, val))
    {
      if (!ReferenceEquals(DianJiWidth, null)) DianJiWidth.Dispose();
      DianJiWidth = val;
    }
  }

  private HTuple ExpGetGlobalVar_TBusbarType()
  {
    return TBusbarType;
  }

  private void ExpSetGlobalVar_TBusbarType(HTuple val)
  {
    if (!ReferenceEquals(TBusbarType, val))
    {
      if (!ReferenceEquals(TBusbarType, null)) TBusbarType.Dispose();
      TBusbarType = val;
    }
  }

  private HTuple ExpGetGlobalVar_TBusbarHeight()
  {
    return TBusbarHeight;
  }

  private void ExpSetGlobalVar_TBusbarHeight(HTuple val)
  {
    if (!ReferenceEquals(TBusbarHeight, val))
    {
      if (!ReferenceEquals(TBusbarHeight, null)) TBusbarHeight.Dispose();
      TBusbarHeight = val;
    }
  }

  private HTuple ExpGetGlobalVar_MarkPosUp()
  {
    return MarkPosUp;
  }

  /// <summary>
  /// The order is: check the reference, dispose the old tuple, assign the new one. Assigning first
  /// and then disposing the field would dispose val itself.
  /// </summary>
  private void ExpSetGlobalVar_MarkPosUp(HTuple val)
  {
    if (!ReferenceEquals(MarkPosUp, val))
    {
      if (!ReferenceEquals(MarkPosUp, null)) MarkPosUp.Dispose();
      MarkPosUp = val;
    }
  }

  private HTuple ExpGetGlobalVar_MarkPosLeft()
  {
    return MarkPosLeft;
  }

  private void ExpSetGlobalVar_MarkPosLeft(HTuple val)
  {
    if (!ReferenceEquals(MarkPosLeft, val))
    {
      if (!ReferenceEquals(MarkPosLeft, null)) MarkPosLeft.Dispose();
      MarkPosLeft = val;
    }
  }

  private HTuple ExpGetGlobalVar_TCellSize()
  {
    return TCellSize;
  }

  /// <summary>
  /// The setter returns nothing and reports no change, so a caller cannot tell whether the old
  /// TCellSize tuple was disposed or the call was a same-reference no-op.
  /// </summary>
  private void ExpSetGlobalVar_TCellSize(HTuple val)
  {
    if (!ReferenceEquals(TCellSize, val))
    {
      if (!ReferenceEquals(TCellSize, null)) TCellSize.Dispose();
      TCellSize = val;
    }
  }

  private HTuple ExpGetGlobalVar_C5_ScaleMeter()
  {
    return C5_ScaleMeter;
  }

  private void ExpSetGlobalVar_C5_ScaleMeter(HTuple val)
  {
    if (!ReferenceEquals(C5_ScaleMeter, val))
    {
      if (!ReferenceEquals(C5_ScaleMeter, null)) C5_ScaleMeter.Dispose();
      C5_ScaleMeter = val;
    }
  }

  private HTuple ExpGetGlobalVar_TestMemery()
  {
    return TestMemery;
  }

  private void ExpSetGlobalVar_TestMemery(HTuple val)
  {
    if (!ReferenceEquals(TestMemery, val))
    {
      if (!ReferenceEquals(TestMemery, null)) TestMemery.Dispose();
      TestMemery = val;
    }
  }

  private HTuple ExpGetGlobalVar_FingersGap()
  {
    return FingersGap;
  }

  private void ExpSetGlobalVar_FingersGap(HTuple val)
  {
    if (!ReferenceEquals(FingersGap, val))
    {
      if (!ReferenceEquals(FingersGap, null)) FingersGap.Dispose();
      FingersGap = val;
    }
  }

  private HTuple ExpGetGlobalVar_TDianJiThr()
  {
    return TDianJiThr;
  }

  private void ExpSetGlobalVar_TDianJiThr(HTuple val)
  {
    if (!ReferenceEquals(TDianJiThr, val))
    {
      if (!ReferenceEquals(TDianJiThr, null)) TDianJiThr.Dispose();
      TDianJiThr = val;
    }
  }

  private HTuple ExpGetGlobalVar_TFingersThr()
  {
    return TFingersThr;
  }

  private void ExpSetGlobalVar_TFingersThr(HTuple val)
  {
    if (!ReferenceEquals(TFingersThr, val))
    {
      if (!ReferenceEquals(TFingersThr, null)) TFingersThr.Dispose();
      TFingersThr = val;
    }
  }

  private HTuple ExpGetGlobalVar_gLaserType()
  {
    return gLaserType;
  }

  private void ExpSetGlobalVar_gLaserType(HTuple val)
  {
    if (!ReferenceEquals(gLaserType, val))
    {
      if (!ReferenceEquals(gLaserType, null)) gLaserType.Dispose();
      gLaserType = val;
    }
  }

  private HTuple ExpGetGlobalVar_C5_SetVNumParam()
  {
    return C5_SetVNumParam;
  }

  private void ExpSetGlobalVar_C5_SetVNumParam(HTuple val)
  {
    if (!ReferenceEquals(C5_SetVNumParam, val))
    {
      if (!ReferenceEquals(C5_SetVNumParam, null)) C5_SetVNumParam.Dispose();
      C5_SetVNumParam = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatrixRowl()
  {
    return MatrixRowl;
  }

  /// <summary>
  /// MatrixRowl, MatrixRowr, MatrixColl and MatrixColr are four separate fields with separate
  /// setters. Updating them as a set takes four calls, and after any one call the others still hold
  /// their previous tuples.
  /// </summary>
  private void ExpSetGlobalVar_MatrixRowl(HTuple val)
  {
    if (!ReferenceEquals(MatrixRowl, val))
    {
      if (!ReferenceEquals(MatrixRowl, null)) MatrixRowl.Dispose();
      MatrixRowl = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatrixRowr()
  {
    return MatrixRowr;
  }

  private void ExpSetGlobalVar_MatrixRowr(HTuple val)
  {
    if (!ReferenceEquals(MatrixRowr, val))
    {
      if (!ReferenceEquals(MatrixRowr, null)) MatrixRowr.Dispose();
      MatrixRowr = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatrixColl()
  {
    return MatrixColl;
  }

  private void ExpSetGlobalVar_MatrixColl(HTuple val)
  {
    if (!ReferenceEquals(MatrixColl, val))
    {
      if (!ReferenceEquals(MatrixColl, null)) MatrixColl.Dispose();
      MatrixColl = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatrixColr()
  {
    return MatrixColr;
  }

  private void ExpSetGlobalVar_MatrixColr(HTuple val)
  {
    if (!ReferenceEquals(MatrixColr, val))
    {
      if (!ReferenceEquals(MatrixColr, null)) MatrixColr.Dispose();
      MatrixColr = val;
    }
  }

  private HTuple ExpGetGlobalVar_gBasePar()
  {
    return gBasePar;
  }

  private void ExpSetGlobalVar_gBasePar(HTuple val)
  {
    if (!ReferenceEquals(gBasePar, val))
    {
      if (!ReferenceEquals(gBasePar, null)) gBasePar.Dispose();
      gBasePar = val;
    }
  }

  /// <summary>
  /// Returns null until ExpSetGlobalVar_gParamNames has stored a tuple, so a caller that indexes
  /// the result before then dereferences null.
  /// </summary>
  private HTuple ExpGetGlobalVar_gParamNames()
  {
    return gParamNames;
  }

  private void ExpSetGlobalVar_gParamNames(HTuple val)
  {
    if (!ReferenceEquals(gParamNames, val))
    {
      if (!ReferenceEquals(gParamNames, null)) gParamNames.Dispose();
      gParamNames = val;
    }
  }

  private HTuple ExpGetGlobalVar_TLightRange()
  {
    return TLightRange;
  }

  private void ExpSetGlobalVar_TLightRange(HTuple val)
  {
    if (!ReferenceEquals(TLightRange, val))
    {
      if (!ReferenceEquals(TLightRange, null)) TLightRange.Dispose();
      TLightRange = val;
    }
  }

  private HTuple ExpGetGlobalVar_gAngleH()
  {
    return gAngleH;
  }

  private void ExpSetGlobalVar_gAngleH(HTuple val)
  {
    if (!ReferenceEquals(gAngleH, val))
    {
      if (!ReferenceEquals(gAngleH, null)) gAngleH.Dispose();
      gAngleH = val;
    }
  }

  private HTuple ExpGetGlobalVar_AddLRow()
  {
    return AddLRow;
  }

  private void ExpSetGlobalVar_AddLRow(HTuple val)
  {
    if (!ReferenceEquals(AddLRow, val))
    {
      if (!ReferenceEquals(AddLRow, null)) AddLRow.Dispose();
      AddLRow = val;
    }
  }

  private HTuple ExpGetGlobalVar_IndicesLRow()
  {
    return IndicesLRow;
  }

  private void ExpSetGlobalVar_IndicesLRow(HTuple val)
  {
    if (!ReferenceEquals(IndicesLRow, val))
    {
      if (!ReferenceEquals(IndicesLRow, null)) IndicesLRow.Dispose();
      IndicesLRow = val;
    }
  }

  private HTuple ExpGetGlobalVar_AddLCol()
  {
    return AddLCol;
  }

  private void ExpSetGlobalVar_AddLCol(HTuple val)
  {
    if (!ReferenceEquals(AddLCol, val))
    {
      if (!ReferenceEquals(AddLCol, null)) AddLCol.Dispose();
      AddLCol = val;
    }
  }

  private HTuple ExpGetGlobalVar_ScaleColL()
  {
    return ScaleColL;
  }

  /// <summary>
  /// Left and right variants such as ScaleColL and ScaleColR are kept in separate fields, and this
  /// setter changes only the left one.
  /// </summary>
  private void ExpSetGlobalVar_ScaleColL(HTuple val)
  {
    if (!ReferenceEquals(ScaleColL, val))
    {
      if (!ReferenceEquals(ScaleColL, null)) ScaleColL.Dispose();
      ScaleColL = val;
    }
  }

  private HTuple ExpGetGlobalVar_AddRRow()
  {
    return AddRRow;
  }

  private void ExpSetGlobalVar_AddRRow(HTuple val)
  {
    if (!ReferenceEquals(AddRRow, val))
    {
      if (!ReferenceEquals(AddRRow, null)) AddRRow.Dispose();
      AddRRow = val;
    }
  }

  private HTuple ExpGetGlobalVar_IndicesRRow()
  {
    return IndicesRRow;
  }

  private void ExpSetGlobalVar_IndicesRRow(HTuple val)
  {
    if (!ReferenceEquals(IndicesRRow, val))
    {
      if (!ReferenceEquals(IndicesRRow, null)) IndicesRRow.Dispose();
      IndicesRRow = val;
    }
  }

  private HTuple ExpGetGlobalVar_AddRCol()
  {
    return AddRCol;
  }

  private void ExpSetGlobalVar_AddRCol(HTuple val)
  {
    if (!ReferenceEquals(AddRCol, val))
    {
      if (!ReferenceEquals(AddRCol, null)) AddRCol.Dispose();
      AddRCol = val;
    }
  }

  private HTuple ExpGetGlobalVar_ScaleColR()
  {
    return ScaleColR;
  }

  private void ExpSetGlobalVar_ScaleColR(HTuple val)
  {
    if (!ReferenceEquals(ScaleColR, val))
    {
      if (!ReferenceEquals(ScaleColR, null)) ScaleColR.Dispose();
      ScaleColR = val;
    }
  }

  private HTuple ExpGetGlobalVar_AngleV()
  {
    return AngleV;
  }

  private void ExpSetGlobalVar_AngleV(HTuple val)
  {
    if (!ReferenceEquals(AngleV, val))
    {
      if (!ReferenceEquals(AngleV, null)) AngleV.Dispose();
      AngleV = val;
    }
  }

  private HTuple ExpGetGlobalVar_gAngleV()
  {
    return gAngleV;
  }

  /// <summary>
  /// gAngleV and AngleV are distinct fields despite the similar names. Setting one leaves the
  /// other's tuple and ownership unchanged.
  /// </summary>
  private void ExpSetGlobalVar_gAngleV(HTuple val)
  {
    if (!ReferenceEquals(gAngleV, val))
    {
      if (!ReferenceEquals(gAngleV, null)) gAngleV.Dispose();
      gAngleV = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatchDataR()
  {
    return MatchDataR;
  }

  private void ExpSetGlobalVar_MatchDataR(HTuple val)
  {
    if (!ReferenceEquals(MatchDataR, val))
    {
      if (!ReferenceEquals(MatchDataR, null)) MatchDataR.Dispose();
      MatchDataR = val;
    }
  }

  private HTuple ExpGetGlobalVar_MatchDataC()
  {
    return MatchDataC;
  }

  private void ExpSetGlobalVar_MatchDataC(HTuple val)
  {
    if (!ReferenceEquals(MatchDataC, val))
    {
      if (!ReferenceEquals(MatchDataC, null)) MatchDataC.Dispose();
      MatchDataC = val;
    }
  }

  private HTuple ExpGetGlobalVar_DaoFlag()
  {
    return DaoFlag;
  }

  /// <summary>
  /// Equality here is by reference, not by value. A new tuple holding the same numbers as DaoFlag
  /// still counts as different, so the old one is disposed and replaced.
  /// </summary>
  private void ExpSetGlobalVar_DaoFlag(HTuple val)
  {
    if (!ReferenceEquals(DaoFlag, val))
    {
      if (!ReferenceEquals(DaoFlag, null)) DaoFlag.Dispose();
      DaoFlag = val;
    }
  }

  private HTuple ExpGetGlobalVar_IsChipMove()
  {
    return IsChipMove;
  }

  private void ExpSetGlobalVar_IsChipMove(HTuple val)
  {
    if (!ReferenceEquals(IsChipMove, val))
    {
      if (!ReferenceEquals(IsChipMove, null)) IsChipMove.Dispose();
      IsChipMove = val;
    }
  }

  private HTuple ExpGetGlobalVar_gC32PastainImageName()
  {
    return gC32PastainImageName;
  }

  /// <summary>
  /// Whatever the tuple holds is stored as given; the setter reads none of its elements.
  /// </summary>
  private void ExpSetGlobalVar_gC32PastainImageName(HTuple val)
  {
    if (!ReferenceEquals(gC32PastainImageName, val))
    {
      if (!ReferenceEquals(gC32PastainImageName, null)) gC32PastainImageName.Dispose();
      gC32PastainImageName = val;
    }
  }

  private HTuple ExpGetGlobalVar_gC32PastainRegionName()
  {
    return gC32PastainRegionName;
  }

  private void ExpSetGlobalVar_gC32PastainRegionName(HTuple val)
  {
    if (!ReferenceEquals(gC32PastainRegionName, val))
    {
      // Within these members, a stored tuple is disposed only when its setter replaces it. The
      // last tuple stored in each field stays alive until a different reference arrives.
      if (!ReferenceEquals(gC32PastainRegionName, null)) gC32PastainRegionName.Dispose();
      gC32PastainRegionName = val;
    }
  }

  /// <summary>
  /// The body only returns, so a call changes no field and no display state. It can be called in
  /// any order with dev_update_on.
  /// </summary>
  public void dev_update_off()
  {
    return;
  }

  /// <summary>
  /// Also empty. A call after dev_update_off restores nothing, because nothing was turned off.
  /// </summary>
  public void dev_update_on()
  {
    return;
  }
}
