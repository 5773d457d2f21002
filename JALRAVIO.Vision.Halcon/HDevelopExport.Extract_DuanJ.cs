/*
 * Finds places where expected lines are missing or interrupted and returns them as one region in
 * ho_RegionVBreak, with a status in hv_hunflag. Most inputs are class globals read through the
 * ExpGetGlobalVar accessors: line and edge region sets, the corner points RowJ and ColumnJ, four
 * coordinate matrices, the parameter name and value tables, and per-entry tuples such as ZhuType,
 * StartRow and WholeWidth. All of them must be filled before the call. After an input check it
 * picks objects of gRegionLines, builds an outer edge band, reads a type value and adjusts local
 * corner tuples, then branches on that type: type 0 walks the ZhuType entries and looks for
 * crossings, gaps and empty border around lines drawn from the matrices, type 2 combines objects
 * of RegionSegV with a gray threshold, and type 3 returns no objects. TestMemery can stop the
 * method at fixed steps, the only global it writes is gRegionDianJi, and a finally block frees
 * every local on each exit.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Apart from the image and two numbers, every input comes from globals. ho_Image is used as an
  /// image only by the TestMemery 15 steps and by ReduceDomain; elsewhere it acts as a region
  /// through its domain, when the edge band is cut from it. hv_Bthr is the lower gray bound of the
  /// threshold on gImageSubDuanJ, and hv_Bwidth is read only by ZhuType 3 entries under FingerType
  /// 0. On every return ho_RegionVBreak holds either the empty object or a region built by Union2
  /// and Difference steps, and hv_hunflag holds 1, 0 or an empty tuple, depending on where the
  /// method stops.
  /// </summary>
  public void Extract_DuanJ (HObject ho_Image, out HObject ho_RegionVBreak, 
      HTuple hv_Bthr, HTuple hv_Bwidth, out HTuple hv_hunflag)
  {



    // Local iconic variables 

    HObject ho_gRegionDianJi;
    // All iconic locals start as null and are then set to empty objects before the try block. This
    // way every Dispose call, both the one made before each reassignment and the ones in the
    // finally block, acts on a real object even when the method stops early. A new local added
    // here needs the same GenEmptyObj line and a matching Dispose in the finally block, or an
    // early return would leave it unfreed.
    HObject ho_gRegionLinesSelected=null, ho_gRegionLinesExted=null;
    HObject ho_ImageReduced=null, ho_ImageGrayErosion=null, ho_LineStart=null;
    HObject ho_RegionLines1=null, ho_RegionLines3=null, ho_RegionLines4=null;
    HObject ho_RegionLines6=null, ho_RegionZoom=null, ho_RegionEdge=null;
    HObject ho_EdgeLineSelected=null, ho_RegionFrame=null, ho_RegionClosing=null;
    HObject ho_RegionUnion=null, ho_ImageSubDiJiao=null, ho_RegionThreshold=null;
    HObject ho_RegionCross=null, ho_RegionDilationV=null, ho_RegionDilationH=null;
    HObject ho_RegionDifference=null, ho_RegionOpening1=null, ho_RegionFingers=null;
    HObject ho_RegionBand=null, ho_LineEnd=null, ho_LineLeft=null, ho_LineRight=null;
    HObject ho_RegionFillUp=null, ho_LineCenter=null, ho_RegionInner=null;
    HObject ho_LineStartDilated=null, ho_SelectedLines=null, ho_RegionBreak=null;
    HObject ho_RegionBreakInter=null, ho_LineEndConnected=null, ho_RegionBorder=null;
    HObject ho_RegionBorderInter=null, ho_RegionBorderDilation=null, ho_RegionBorderDiff=null;
    HObject ho_LineStartUnion=null, ho_RegionFingersNoMain=null, ho_LineDilated=null;
    HObject ho_RegionLineClosing=null, ho_RegionLineGap=null, ho_LineCenterDilated=null;
    HObject ho_RegionBorderOpening=null, ho_LineDilation10=null, ho_LineErosion65=null;
    HObject ho_LineDilation3=null, ho_RegionCrossDilation=null, ho_RegionCrossErosion=null;
    HObject ho_RegionFillInter=null, ho_RegionFillOpening=null, ho_RegionLineBreak=null;
    HObject ho_EdgeBreakRegion=null, ho_Circle=null, ho_EdgeBreakDiff=null;
    HObject ho_SegV4=null, ho_SegV4Connected=null, ho_SegClosing=null, ho_SegOpening=null;
    HObject ho_SegDilation=null, ho_SegDifference=null, ho_SegIntersection=null;
    HObject ho_SegBreak=null, ho_SegV5=null, ho_SegV5Erosion=null, ho_SegV6=null;

    // Local control variables 

    HTuple hv_LinesCount = new HTuple(), hv_ParamName = new HTuple();
    // Control tuples start as empty HTuple objects for the same reason as the iconic locals: each
    // is disposed right before it is reassigned and once more in the finally block, so none of
    // them may be null at any point.
    HTuple hv_ParamIndex = new HTuple(), hv_FingerType = new HTuple();
    HTuple hv_RowJ = new HTuple(), hv_ColumnJ = new HTuple();
    HTuple hv_RowLT = new HTuple(), hv_ColLT = new HTuple(), hv_IsOverlapping = new HTuple();
    HTuple hv_RowLB = new HTuple(), hv_ColLB = new HTuple();
    HTuple hv_RowRT = new HTuple(), hv_ColRT = new HTuple();
    HTuple hv_RowRB = new HTuple(), hv_ColRB = new HTuple();
    HTuple hv_Dist1 = new HTuple(), hv_Dist2 = new HTuple(), hv_Ratio = new HTuple();
    HTuple hv_HalfCount = new HTuple(), hv_Index = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RowIndices = new HTuple(), hv_ColIndices = new HTuple();
    HTuple hv_StartRowL = new HTuple(), hv_StartColL = new HTuple();
    HTuple hv_StartRowR = new HTuple(), hv_StartColR = new HTuple();
    HTuple hv_EndRowL = new HTuple(), hv_EndColL = new HTuple();
    HTuple hv_EndRowR = new HTuple(), hv_EndColR = new HTuple();
    HTuple hv_WholeWidth = new HTuple(), hv_HoleWidth = new HTuple();
    HTuple hv_RowStart = new HTuple(), hv_ColStartMid = new HTuple();
    HTuple hv_RowEnd = new HTuple(), hv_ColEndMid = new HTuple();
    HTuple hv_ColStart = new HTuple(), hv_ColEnd = new HTuple();
    HTuple hv_RowSel = new HTuple(), hv_ColSel = new HTuple();
    HTuple hv_OpenWidth = new HTuple(), hv_OtherP = new HTuple();
    HTuple hv_Row11 = new HTuple(), hv_Column11 = new HTuple();
    HTuple hv_Row21 = new HTuple(), hv_Column21 = new HTuple();
    HTuple hv_SegArea = new HTuple(), hv_SegRow = new HTuple();
    HTuple hv_SegCol = new HTuple(), hv_SegOpenWidth = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionVBreak);
    HOperatorSet.GenEmptyObj(out ho_gRegionLinesSelected);
    HOperatorSet.GenEmptyObj(out ho_gRegionLinesExted);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_ImageGrayErosion);
    HOperatorSet.GenEmptyObj(out ho_LineStart);
    HOperatorSet.GenEmptyObj(out ho_RegionLines1);
    HOperatorSet.GenEmptyObj(out ho_RegionLines3);
    HOperatorSet.GenEmptyObj(out ho_RegionLines4);
    HOperatorSet.GenEmptyObj(out ho_RegionLines6);
    HOperatorSet.GenEmptyObj(out ho_RegionZoom);
    HOperatorSet.GenEmptyObj(out ho_RegionEdge);
    HOperatorSet.GenEmptyObj(out ho_EdgeLineSelected);
    HOperatorSet.GenEmptyObj(out ho_RegionFrame);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_ImageSubDiJiao);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_RegionCross);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationH);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionFingers);
    HOperatorSet.GenEmptyObj(out ho_RegionBand);
    HOperatorSet.GenEmptyObj(out ho_LineEnd);
    HOperatorSet.GenEmptyObj(out ho_LineLeft);
    HOperatorSet.GenEmptyObj(out ho_LineRight);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_LineCenter);
    HOperatorSet.GenEmptyObj(out ho_RegionInner);
    HOperatorSet.GenEmptyObj(out ho_LineStartDilated);
    HOperatorSet.GenEmptyObj(out ho_SelectedLines);
    HOperatorSet.GenEmptyObj(out ho_RegionBreak);
    HOperatorSet.GenEmptyObj(out ho_RegionBreakInter);
    HOperatorSet.GenEmptyObj(out ho_LineEndConnected);
    HOperatorSet.GenEmptyObj(out ho_RegionBorder);
    HOperatorSet.GenEmptyObj(out ho_RegionBorderInter);
    HOperatorSet.GenEmptyObj(out ho_RegionBorderDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionBorderDiff);
    HOperatorSet.GenEmptyObj(out ho_LineStartUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionFingersNoMain);
    HOperatorSet.GenEmptyObj(out ho_LineDilated);
    HOperatorSet.GenEmptyObj(out ho_RegionLineClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionLineGap);
    HOperatorSet.GenEmptyObj(out ho_LineCenterDilated);
    HOperatorSet.GenEmptyObj(out ho_RegionBorderOpening);
    HOperatorSet.GenEmptyObj(out ho_LineDilation10);
    HOperatorSet.GenEmptyObj(out ho_LineErosion65);
    HOperatorSet.GenEmptyObj(out ho_LineDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionCrossDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionCrossErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionFillInter);
    HOperatorSet.GenEmptyObj(out ho_RegionFillOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionLineBreak);
    HOperatorSet.GenEmptyObj(out ho_EdgeBreakRegion);
    HOperatorSet.GenEmptyObj(out ho_Circle);
    HOperatorSet.GenEmptyObj(out ho_EdgeBreakDiff);
    HOperatorSet.GenEmptyObj(out ho_SegV4);
    HOperatorSet.GenEmptyObj(out ho_SegV4Connected);
    HOperatorSet.GenEmptyObj(out ho_SegClosing);
    HOperatorSet.GenEmptyObj(out ho_SegOpening);
    HOperatorSet.GenEmptyObj(out ho_SegDilation);
    HOperatorSet.GenEmptyObj(out ho_SegDifference);
    HOperatorSet.GenEmptyObj(out ho_SegIntersection);
    HOperatorSet.GenEmptyObj(out ho_SegBreak);
    HOperatorSet.GenEmptyObj(out ho_SegV5);
    HOperatorSet.GenEmptyObj(out ho_SegV5Erosion);
    HOperatorSet.GenEmptyObj(out ho_SegV6);
    // The flag starts as an empty tuple, not 0 or 1. It becomes 1 only on the missing-input return
    // and 0 once the edge band is built, so the empty value is a third state that callers can see.
    hv_hunflag = new HTuple();

    //主、辅栅之间断裂检测
    try
    {
      // Every call resets the global gRegionDianJi to a new empty object.
      HOperatorSet.GenEmptyObj(out ho_gRegionDianJi);
      // The reset happens before any input check, so even the missing-input return leaves the
      // global empty. Nothing later in this method writes it again.
      ExpSetGlobalVar_gRegionDianJi(ho_gRegionDianJi);
      hv_LinesCount.Dispose();
      // LinesCount only feeds the check below. The later SelectObj calls pick objects 1, 3, 4, 6
      // and 7 of gRegionLines, so those calls need at least seven objects, while the check itself
      // only rejects a count of zero.
      HOperatorSet.CountObj(ExpGetGlobalVar_gRegionLines(), out hv_LinesCount);
      // If there are no corner points or no line regions, the flag is 1 and the result is empty.
      // Both outputs are set before the return.
      if ((int)((new HTuple((new HTuple(ExpGetGlobalVar_RowJ().TupleLength())).TupleLess(
          1))).TupleOr(new HTuple(hv_LinesCount.TupleLess(1)))) != 0)
      {
        hv_hunflag.Dispose();
        hv_hunflag = 1;
        ho_RegionVBreak.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionVBreak);
        return;
      }
      // From here on each iconic variable is disposed just before an operator writes a new object
      // into it through out. This frees the old object instead of losing it, and the same pairing
      // appears before every later operator call in the method.
      ho_gRegionLinesSelected.Dispose();
      // SelectObj indices are 1-based, so object 7 must exist. This runs after the line count
      // check above.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_gRegionLinesSelected, 
          7);
      ho_gRegionLinesExted.Dispose();
      // Widens line 7 by 2 columns and 5 rows on each side. It is used only for ZhuType 2, to cut
      // this area out of the fingers.
      HOperatorSet.DilationRectangle1(ho_gRegionLinesSelected, out ho_gRegionLinesExted, 
          5, 11);
      // With TestMemery 15 only the two image steps run, and the finally block frees their
      // results. The method returns with hv_hunflag still an empty tuple and ho_RegionVBreak as
      // the empty object.
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(15))) != 0)
      {
        ho_ImageReduced.Dispose();
        HOperatorSet.CopyImage(ho_Image, out ho_ImageReduced);
        ho_ImageGrayErosion.Dispose();
        HOperatorSet.GrayErosionRect(ho_ImageReduced, out ho_ImageGrayErosion, 5, 1);
        return;
      }
      ho_RegionLines1.Dispose();
      // Each SelectObj passes a single index and returns one object. RegionLines1 joins the edge
      // band, RegionLines3 is the set of detected lines that crossings, break boxes and borders
      // are tested against, RegionLines4 feeds the finger rebuild when ScaleColumn is out of
      // range, and RegionLines6 is only scaled and cut from the result.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines1, 1);
      ho_RegionLines3.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines3, 3);
      ho_RegionLines4.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines4, 4);
      ho_RegionLines6.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines6, 6);
      ho_RegionZoom.Dispose();
      // Scales RegionLines6 by 4 in rows and columns. It is cut out of the result at four times
      // its own coordinates.
      HOperatorSet.ZoomRegion(ho_RegionLines6, out ho_RegionZoom, 4, 4);
      // The same early return for TestMemery 0, also before hv_hunflag is set.
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(0))) != 0)
      {
        return;
      }
      // RegionEdge starts as an empty region, not an empty object, so the first Union2 has a
      // region to merge into and every merge below keeps a single region.
      ho_RegionEdge.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionEdge);
      ho_EdgeLineSelected.Dispose();
      // Edge lines 1 to 4 and 13 to 16 of gHEdgeLines are merged one at a time, so gHEdgeLines
      // must hold at least 16 objects.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 1);
      {
      // The operator writes into a temporary. The old object is disposed only after the call,
      // because it is also the operator's input.
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 2);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 3);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 4);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 13);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 14);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 15);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      ho_EdgeLineSelected.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineSelected, 16);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_EdgeLineSelected, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      {
      // RegionLines1 is merged in before FillUp, so any hole enclosed by it together with the edge
      // lines is filled as well, and that area also counts as inside the band.
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionEdge, ho_RegionLines1, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.FillUp(ho_RegionEdge, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // FillUp comes first so the merged edge lines become solid, because eroding the thin lines
      // first would remove them. The 15x11 erosion pulls the area in by 7 columns and 5 rows.
      // Subtracting it from the image domain makes RegionEdge the outer band that is later cut out
      // of the result.
      HOperatorSet.ErosionRectangle1(ho_RegionEdge, out ExpTmpOutVar_0, 15, 11);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Image, ho_RegionEdge, out ExpTmpOutVar_0);
      ho_RegionEdge.Dispose();
      ho_RegionEdge = ExpTmpOutVar_0;
      }
      // Every return below this line, including the normal end of the method, reports 0. The value
      // 1 is kept for the missing-input return above.
      hv_hunflag.Dispose();
      hv_hunflag = 0;
      ho_RegionFrame.Dispose();
      HOperatorSet.Intersection(ho_RegionLines1, ExpGetGlobalVar_C2_RegionOpening(), 
          out ho_RegionFrame);
      // From here on, each TestMemery value from 5 to 14 ends the method at its own step with
      // hv_hunflag already 0. Values 5 to 8 return the result as the empty object, 9 and higher as
      // an empty region. Value 2 ends after the corner correction; 3 and 4 end the method only
      // when FingerType is 0.
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(5))) != 0)
      {
        return;
      }
      ho_RegionClosing.Dispose();
      // The closing uses a rectangle 10 columns wide and 101 rows tall, so it bridges vertical
      // gaps of up to 100 rows between pieces of RegionLines4. After Connection, SelectShape keeps
      // the pieces at least 150 rows tall.
      HOperatorSet.ClosingRectangle1(ho_RegionLines4, out ho_RegionClosing, 10, 101);
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(6))) != 0)
      {
        return;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_RegionClosing, out ExpTmpOutVar_0);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(7))) != 0)
      {
        return;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_RegionClosing, out ExpTmpOutVar_0, "height", "and", 
          150, 99999);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(8))) != 0)
      {
        return;
      }
      ho_RegionVBreak.Dispose();
      // From here on the result is one empty region, which the branches below extend with Union2.
      HOperatorSet.GenEmptyRegion(out ho_RegionVBreak);
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(9))) != 0)
      {
        return;
      }
      ho_RegionUnion.Dispose();
      // Union1 merges RegionLines4 into one region, and ReduceDomain then limits ho_Image to it.
      // TestMemery values 10 and 11 stop right after these two steps.
      HOperatorSet.Union1(ho_RegionLines4, out ho_RegionUnion);
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(10))) != 0)
      {
        return;
      }
      ho_ImageSubDiJiao.Dispose();
      HOperatorSet.ReduceDomain(ho_Image, ho_RegionUnion, out ho_ImageSubDiJiao);
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(11))) != 0)
      {
        return;
      }
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(12))) != 0)
      {
        return;
      }
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(13))) != 0)
      {
        return;
      }
      ho_RegionThreshold.Dispose();
      // Runs on the global gImageSubDuanJ, not on ho_Image. Pixels from Bthr to 255 are kept, so a
      // Bthr above 255 gives an empty region. The result is used only for FingerType 2.
      HOperatorSet.Threshold(ExpGetGlobalVar_gImageSubDuanJ(), out ho_RegionThreshold, 
          hv_Bthr, 255);
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(14))) != 0)
      {
        return;
      }
      hv_ParamName.Dispose();
      // FingerType is the gInPutParam value at the position of the first name in gParamNames that
      // matches the anchored pattern, so both tuples must be in the same order. TupleInt drops any
      // fraction.
      HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^细栅类型", 
          out hv_ParamName);
      hv_ParamIndex.Dispose();
      // TupleFind gives the position at which the sequence ParamName starts in gParamNames, or -1
      // where it does not occur, and only its first entry is used below. The try block has no
      // catch clause, so an operator error anywhere in the method leaves it as an exception once
      // the finally block has freed the locals.
      HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_ParamName, out hv_ParamIndex);
      hv_FingerType.Dispose();
      // The using block frees the temporary tuples created inside the expression.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_FingerType = ((ExpGetGlobalVar_gInPutParam().TupleSelect(
          hv_ParamIndex.TupleSelect(0)))).TupleInt();
      }
      hv_RowJ.Dispose();
      // The corner corrections below write into these local tuples.
      hv_RowJ = new HTuple(ExpGetGlobalVar_RowJ());
      hv_ColumnJ.Dispose();
      hv_ColumnJ = new HTuple(ExpGetGlobalVar_ColumnJ());
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_RowLT.Dispose();hv_ColLT.Dispose();hv_IsOverlapping.Dispose();
      // Four corners from pairs of lines: the left line through J1 and J0, the right line through
      // J4 and J5, the line through J7 and J6 and the line through J2 and J3. RowJ and ColumnJ
      // need at least eight entries; the check above only rejects an empty RowJ.
      HOperatorSet.IntersectionLines(hv_RowJ.TupleSelect(1), hv_ColumnJ.TupleSelect(
          1), hv_RowJ.TupleSelect(0), hv_ColumnJ.TupleSelect(0), hv_RowJ.TupleSelect(
          7), hv_ColumnJ.TupleSelect(7), hv_RowJ.TupleSelect(6), hv_ColumnJ.TupleSelect(
          6), out hv_RowLT, out hv_ColLT, out hv_IsOverlapping);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_RowLB.Dispose();hv_ColLB.Dispose();hv_IsOverlapping.Dispose();
      HOperatorSet.IntersectionLines(hv_RowJ.TupleSelect(1), hv_ColumnJ.TupleSelect(
          1), hv_RowJ.TupleSelect(0), hv_ColumnJ.TupleSelect(0), hv_RowJ.TupleSelect(
          2), hv_ColumnJ.TupleSelect(2), hv_RowJ.TupleSelect(3), hv_ColumnJ.TupleSelect(
          3), out hv_RowLB, out hv_ColLB, out hv_IsOverlapping);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_RowRT.Dispose();hv_ColRT.Dispose();hv_IsOverlapping.Dispose();
      HOperatorSet.IntersectionLines(hv_RowJ.TupleSelect(4), hv_ColumnJ.TupleSelect(
          4), hv_RowJ.TupleSelect(5), hv_ColumnJ.TupleSelect(5), hv_RowJ.TupleSelect(
          7), hv_ColumnJ.TupleSelect(7), hv_RowJ.TupleSelect(6), hv_ColumnJ.TupleSelect(
          6), out hv_RowRT, out hv_ColRT, out hv_IsOverlapping);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_RowRB.Dispose();hv_ColRB.Dispose();hv_IsOverlapping.Dispose();
      HOperatorSet.IntersectionLines(hv_RowJ.TupleSelect(4), hv_ColumnJ.TupleSelect(
          4), hv_RowJ.TupleSelect(5), hv_ColumnJ.TupleSelect(5), hv_RowJ.TupleSelect(
          2), hv_ColumnJ.TupleSelect(2), hv_RowJ.TupleSelect(3), hv_ColumnJ.TupleSelect(
          3), out hv_RowRB, out hv_ColRB, out hv_IsOverlapping);
      }
      //计算左边两点长度
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_Dist1.Dispose();
      // Left side: Dist1 runs from LT to J0, Dist2 from J1 to LB.
      HOperatorSet.DistancePp(hv_RowLT, hv_ColLT, hv_RowJ.TupleSelect(0), hv_ColumnJ.TupleSelect(
          0), out hv_Dist1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_Dist2.Dispose();
      HOperatorSet.DistancePp(hv_RowJ.TupleSelect(1), hv_ColumnJ.TupleSelect(1), 
          hv_RowLB, hv_ColLB, out hv_Dist2);
      }
      // The correction runs only when the two left distances differ by more than 21 px and their
      // ratio lies outside 0.95..1.05. Dist1 1000 and Dist2 978 differ by 22 but give a ratio of
      // about 1.022, so nothing changes.
      if ((int)(new HTuple(((hv_Dist1-hv_Dist2)).TupleAbs().TupleGreater(21))) != 0)
      {
        //计算比例
        hv_Ratio.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Ratio is Dist1/Dist2. Example: LT at row 0, J0 at row 1000 straight below it, and J1 to
        // LB 800. The difference is 200 and the ratio 1.25, above 1.05, so it is inverted to 0.8,
        // and J0 moves to row 0 + 0.8 × 1000 = 800. LT to J0 now equals J1 to LB. Scaling from LT
        // keeps J0 on the line through LT, so the left line keeps its direction.
        hv_Ratio = hv_Dist1/hv_Dist2;
        }
        if ((int)(new HTuple(hv_Ratio.TupleGreater(1.05))) != 0)
        {
          //计算比例反转
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          HTuple ExpTmpLocalVar_Ratio = 1/hv_Ratio;
          hv_Ratio.Dispose();
          hv_Ratio = ExpTmpLocalVar_Ratio;
          }
          //左上重新计算
          hv_RowJ[0] = hv_RowLT+(hv_Ratio*((hv_RowJ.TupleSelect(0))-hv_RowLT));
          hv_ColumnJ[0] = hv_ColLT+(hv_Ratio*((hv_ColumnJ.TupleSelect(0))-hv_ColLT));
        }
        else if ((int)(new HTuple(hv_Ratio.TupleLess(0.95))) != 0)
        {
          //左下重新计算。
          hv_RowJ[1] = hv_RowLB+(hv_Ratio*((hv_RowJ.TupleSelect(1))-hv_RowLB));
          // Here the first distance is the shorter one, so J1 is pulled toward LB by the ratio
          // itself, without inversion. Dist1 800 and Dist2 1000 give 0.8, and J1 ends up 0.8 ×
          // 1000 = 800 from LB, matching LT to J0. The row was set on the line above with the same
          // formula.
          hv_ColumnJ[1] = hv_ColLB+(hv_Ratio*((hv_ColumnJ.TupleSelect(1))-hv_ColLB));
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_Dist1.Dispose();
      HOperatorSet.DistancePp(hv_RowRT, hv_ColRT, hv_RowJ.TupleSelect(5), hv_ColumnJ.TupleSelect(
          5), out hv_Dist1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_Dist2.Dispose();
      HOperatorSet.DistancePp(hv_RowJ.TupleSelect(4), hv_ColumnJ.TupleSelect(4), 
          hv_RowRB, hv_ColRB, out hv_Dist2);
      }
      // Same correction on the right side, comparing RT to J5 against J4 to RB. J5 is moved when
      // the first distance is the longer one, J4 otherwise.
      if ((int)(new HTuple(((hv_Dist1-hv_Dist2)).TupleAbs().TupleGreater(21))) != 0)
      {
        hv_Ratio.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Example for this side: RT to J5 of 600 and J4 to RB of 500 give a ratio of 1.2. It is
        // inverted to about 0.833, so J5 moves to 0.833 × 600 = 500 from RT, the same length as
        // the other side.
        hv_Ratio = hv_Dist1/hv_Dist2;
        }
        if ((int)(new HTuple(hv_Ratio.TupleGreater(1.05))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          HTuple ExpTmpLocalVar_Ratio = 1/hv_Ratio;
          hv_Ratio.Dispose();
          hv_Ratio = ExpTmpLocalVar_Ratio;
          }
          hv_RowJ[5] = hv_RowRT+(hv_Ratio*((hv_RowJ.TupleSelect(5))-hv_RowRT));
          hv_ColumnJ[5] = hv_ColRT+(hv_Ratio*((hv_ColumnJ.TupleSelect(5))-hv_ColRT));
        }
        else if ((int)(new HTuple(hv_Ratio.TupleLess(0.95))) != 0)
        {
          // J4 is scaled from RB along the right line, so it stays on the line through J4 and J5.
          // The row was set on the line above in the same way.
          hv_RowJ[4] = hv_RowRB+(hv_Ratio*((hv_RowJ.TupleSelect(4))-hv_RowRB));
          hv_ColumnJ[4] = hv_ColRB+(hv_Ratio*((hv_ColumnJ.TupleSelect(4))-hv_ColRB));
        }
      }
      // With TestMemery 2 the method ends after the corner correction. hv_hunflag is 0 and the
      // result is an empty region.
      if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(2))) != 0)
      {
        return;
      }
      // .I needs a single integer value, which TupleInt above provides. FingerType 0, 2 and 3 have
      // branches. Any other value returns the empty region.
      switch (hv_FingerType.I)
      {
        case 0:
          // HalfCount also sets how many matrix columns are read for each entry, and with that how
          // many start, end and center lines each entry draws.
          hv_HalfCount.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // Half the number of ScaleColumn entries, truncated: 13 entries give 6. Found crossings
          // are compared with this count.
          hv_HalfCount = ((new HTuple(ExpGetGlobalVar_ScaleColumn().TupleLength()
              ))/2.0).TupleInt();
          }
          if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(3))) != 0)
          {
            return;
          }
          if ((int)(new HTuple(ExpGetGlobalVar_TestMemery().TupleEqual(4))) != 0)
          {
            return;
          }
          // If any ScaleColumn value lies outside 0..1, the fingers are rebuilt from RegionLines4
          // by morphology. Otherwise the merged RegionLines3 is used as it is, and no band is
          // made.
          if ((int)((new HTuple(ExpGetGlobalVar_ScaleColumn().TupleMin().TupleLess(
              0))).TupleOr(new HTuple(ExpGetGlobalVar_ScaleColumn().TupleMax().TupleGreater(
              1)))) != 0)
          {
            ho_RegionDilationV.Dispose();
            // Grows RegionLines4 by 150 rows up and down, then removes everything within 15
            // columns of RegionLines4. This leaves the vertical extensions that lie away from it.
            HOperatorSet.DilationRectangle1(ho_RegionLines4, out ho_RegionDilationV, 1, 301);
            ho_RegionDilationH.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionLines4, out ho_RegionDilationH, 31, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_RegionDilationV, ho_RegionDilationH, out ho_RegionDifference);
            ho_RegionOpening1.Dispose();
            // Keeps only the horizontal runs of those extensions that are at least 21 px wide,
            // before adding them to RegionLines4.
            HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ho_RegionOpening1, 
                21, 1);
            ho_RegionFingers.Dispose();
            HOperatorSet.Union2(ho_RegionLines4, ho_RegionOpening1, out ho_RegionFingers);
            {
            HObject ExpTmpOutVar_0;
            // Bridges horizontal gaps under 21 px, then vertical gaps under 5 px, in the merged
            // fingers.
            HOperatorSet.ClosingRectangle1(ho_RegionFingers, out ExpTmpOutVar_0, 21, 
                1);
            ho_RegionFingers.Dispose();
            ho_RegionFingers = ExpTmpOutVar_0;
            }
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_RegionFingers, out ExpTmpOutVar_0, 1, 
                5);
            ho_RegionFingers.Dispose();
            ho_RegionFingers = ExpTmpOutVar_0;
            }
            ho_RegionBand.Dispose();
            HOperatorSet.Difference(ho_RegionFingers, ho_RegionLines4, out ho_RegionBand);
          }
          else
          {
            ho_RegionFingers.Dispose();
            // In this path the fingers are all of RegionLines3 merged into one region. The
            // crossing search for ZhuType 1 and 5 then tests the same lines that the break boxes
            // and borders are checked against.
            HOperatorSet.Union1(ho_RegionLines3, out ho_RegionFingers);
            ho_RegionBand.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionBand);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_ColIndices.Dispose();
          // Column indices 0..HalfCount-1, combined with a row tuple of HalfCount copies of one
          // matrix row, read HalfCount entries of that row. HalfCount 6 reads columns 0 to 5.
          HOperatorSet.TupleGenSequence(0, hv_HalfCount-1, 1, out hv_ColIndices);
          }
          // The end value is read once, before the first pass, from the current length of ZhuType.
          // With an empty ZhuType the loop body never runs, and the result is the empty region
          // minus the edge band and RegionZoom.
          HTuple end_val_Index = new HTuple(ExpGetGlobalVar_ZhuType().TupleLength());
          HTuple step_val_Index = 1;
          // Index runs from 1 to the length of ZhuType inclusive. Every per-entry global
          // (StartRow, EndRow, StartRowAdd, EndRowAdd, WholeWidth, HoleWidth, OtherP) is read at
          // Index-1, so each must be at least as long as ZhuType. A break inside the inner switch
          // leaves only that switch, so a skipped entry moves on to the next Index and does not
          // end the loop.
          for (hv_Index = 1; hv_Index.Continue(end_val_Index, step_val_Index); hv_Index = hv_Index.TupleAdd(step_val_Index))
          {
            // ZhuType values 1, 2, 3 and 5 have a branch. Any other value adds nothing for that
            // entry.
            switch (ExpGetGlobalVar_ZhuType().TupleSelect(hv_Index-1).I)
            {
              // Each ZhuType 1 entry draws its own frame and center lines from the matrix rows
              // named by StartRow and EndRow. It checks crossings on the start and end lines,
              // marks missing ones as boxes, and finally tests border strips along the paired
              // center lines. RowStart, RowEnd and RegionInner are rewritten within this case, so
              // what they hold depends on the step.
              case 1:
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                // Pairing a row tuple of HalfCount equal values with ColIndices makes
                // GetValueMatrix read the first HalfCount elements of one matrix row. StartRow
                // holds 0-based row indices into all four matrices, and each matrix needs at least
                // HalfCount columns. Example: a StartRow value of 2 with HalfCount 6 reads
                // elements (2,0) to (2,5).
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_StartRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_StartRowL.Dispose();
                // MatrixRowl and MatrixColl give the first point of each line, and MatrixRowr and
                // MatrixColr the second. The same element position in the four matrices therefore
                // describes one line, which is why all four are read with the same indices.
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowL);
                hv_StartColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColL);
                hv_StartRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowR);
                hv_StartColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColR);
                // When every start coordinate read from the four matrices is below 10, this entry
                // is skipped. Only the start row is tested this way; the end row is not.
                if ((int)(new HTuple(((((hv_StartRowL.TupleConcat(hv_StartColL)).TupleConcat(
                    hv_StartRowR)).TupleConcat(hv_StartColR))).TupleMax().TupleLess(10))) != 0)
                {
                  break;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineStart.Dispose();
                // One line per matrix column from the left point to the right point. Each end is
                // pushed out by one column so the line reaches the side lines, and Union1 then
                // merges the lines into one region.
                HOperatorSet.GenRegionLine(out ho_LineStart, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL-1, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR+1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_LineStart, out ExpTmpOutVar_0);
                ho_LineStart.Dispose();
                ho_LineStart = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                // EndRow picks a second row of the same four matrices. Column k of the start row
                // and column k of the end row belong to the same expected line, which the side
                // lines and center lines below rely on.
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_EndRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_EndRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowL);
                hv_EndColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColL);
                hv_EndRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowR);
                hv_EndColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColR);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineEnd.Dispose();
                // End lines get the same one-column extension at each end as the start lines, and
                // EndRowAdd shifts them by the entry's own row offset.
                HOperatorSet.GenRegionLine(out ho_LineEnd, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL-1, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR+1);
                }
                ho_RegionFrame.Dispose();
                // The frame gathers start, end, left and right lines into one region, and FillUp
                // then fills the area these lines enclose.
                HOperatorSet.Union2(ho_LineStart, ho_LineEnd, out ho_RegionFrame);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineLeft.Dispose();
                // Left side lines join each start-left point to the matching end-left point, and
                // the right side lines below do the same on the right. Unlike the start and end
                // lines, they get no column extension.
                HOperatorSet.GenRegionLine(out ho_LineLeft, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineLeft, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineRight.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineRight, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineRight, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_RegionFrame, out ho_RegionFillUp);
                hv_WholeWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // WholeWidth and HoleWidth are per-entry sizes in columns. WholeWidth sets how
                // wide the band around each center line is, and HoleWidth how much of its middle
                // is eroded out as the core.
                hv_WholeWidth = ExpGetGlobalVar_WholeWidth().TupleSelect(hv_Index-1);
                }
                hv_HoleWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_HoleWidth = ExpGetGlobalVar_HoleWidth().TupleSelect(hv_Index-1);
                }
                hv_RowStart.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // The StartRowAdd offset is added to both start rows before halving, so this is
                // their mean plus the offset. Rows 100 and 104 with offset 3 give 105.
                hv_RowStart = 0.5*(((hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)))+hv_StartRowL)+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColStartMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // The -1 and +1 cancel, so this is the plain mean of the left and right start
                // columns: 200 and 240 give 220.
                hv_ColStartMid = 0.5*(((hv_StartColL-1)+hv_StartColR)+1);
                }
                hv_RowEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEnd = 0.5*(((hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)))+hv_EndRowR)+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColEndMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEndMid = 0.5*(((hv_EndColL-1)+hv_EndColR)+1);
                }
                ho_LineCenter.Dispose();
                // One center line per matrix column runs from the midpoint of the start line to
                // the midpoint of the end line, using the row offsets added above.
                HOperatorSet.GenRegionLine(out ho_LineCenter, hv_RowStart, hv_ColStartMid, 
                    hv_RowEnd, hv_ColEndMid);
                ho_RegionBand.Dispose();
                // The band is WholeWidth columns wide around each center line and one row longer
                // at each end. Example: WholeWidth 41 gives 20 columns on either side of the line.
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_RegionBand, hv_WholeWidth, 
                    3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionInner.Dispose();
                // Inner core of the band. For odd sizes, erosion by HoleWidth+5 removes
                // (HoleWidth+4)/2 columns per side: WholeWidth 41 and HoleWidth 10 give a core 27
                // columns wide. The 1x5 dilation then lets the core stick out 2 rows past the
                // 3-row band, so the ends of the band are not left over as border.
                HOperatorSet.ErosionRectangle1(ho_RegionBand, out ho_RegionInner, hv_HoleWidth+5, 
                    1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionInner, out ExpTmpOutVar_0, 1, 
                    5);
                ho_RegionInner.Dispose();
                ho_RegionInner = ExpTmpOutVar_0;
                }
                ho_LineStartDilated.Dispose();
                // The start lines are widened 2 rows up and down before the intersection, so a
                // small row offset still counts as a crossing.
                HOperatorSet.DilationRectangle1(ho_LineStart, out ho_LineStartDilated, 
                    1, 5);
                ho_RegionCross.Dispose();
                // The intersection keeps only the finger pixels that lie under the widened start
                // lines, which gives one or more pieces wherever a finger crosses a start line.
                HOperatorSet.Intersection(ho_RegionFingers, ho_LineStartDilated, out ho_RegionCross
                    );
                {
                HObject ExpTmpOutVar_0;
                // Union1 first merges the crossing pieces into one region, so the 1x3 dilation and
                // the closing act on all of them together before Connection splits them again.
                HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // Closing with 101 columns joins crossing pieces less than 101 px apart into one
                // blob per line before splitting. Only blobs at least half of WholeWidth wide
                // count as crossings.
                HOperatorSet.ClosingRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 101, 
                    1);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                // Example: with WholeWidth 41 the minimum width is 20.5, so a blob 20 columns wide
                // is dropped and one 21 columns wide is kept.
                HOperatorSet.SelectShape(ho_RegionCross, out ExpTmpOutVar_0, "width", 
                    "and", 0.5*hv_WholeWidth, 99999);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // Sorting by the column of each first point orders the crossings left to right,
                // which is what lets start and end points be paired by position.
                HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                    "true", "column");
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                // AreaCenter gives one area and one center per blob, in left-to-right order. The
                // number of areas is the number of crossings found, which is then compared with
                // HalfCount. RowStart and ColStart now hold these centers instead of the midpoints
                // used for the first center line.
                HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowStart, 
                    out hv_ColStart);
                // Fewer crossings than HalfCount means at least one expected line had none. The
                // missing lines are marked as breaks and then merged into the crossing list, so
                // that RowStart and ColStart again hold one point per expected line and can be
                // paired with the end side.
                if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                {
                  {
                  HObject ExpTmpOutVar_0;
                  // Connection splits the merged start lines back into one region per connected
                  // line, so SelectShapeProto can test each line on its own.
                  HOperatorSet.Connection(ho_LineStart, out ExpTmpOutVar_0);
                  ho_LineStart.Dispose();
                  ho_LineStart = ExpTmpOutVar_0;
                  }
                  ho_SelectedLines.Dispose();
                  // overlaps_abs between 0 and 0 keeps the single start lines that share no pixel
                  // with any crossing found, i.e. the expected lines whose crossing is missing.
                  HOperatorSet.SelectShapeProto(ho_LineStart, ho_RegionCross, out ho_SelectedLines, 
                      "overlaps_abs", 0, 0);
                  hv_Area.Dispose();hv_RowSel.Dispose();hv_ColSel.Dispose();
                  // RowSel and ColSel hold the center of each start line that has no crossing, one
                  // point per missing line.
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowSel, 
                      out hv_ColSel);
                  ho_RegionBreak.Dispose();
                  HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowSel, hv_ColSel);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_WholeWidth, 
                      7);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  hv_OpenWidth.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  // The opening width is 30 % of HoleWidth, capped at 5 and raised to at least 1
                  // where used. HoleWidth 10 gives 3, HoleWidth 30 gives 5.
                  hv_OpenWidth = (new HTuple(5)).TupleMin2(hv_HoleWidth*0.3);
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  // The break box is WholeWidth wide and 7 rows tall around each missing line's
                  // center. First the core is removed, then the parts near a detected line in
                  // RegionLines3, widened 3 columns per side by the 7x1 dilation. What is left is
                  // border area with no line detected.
                  HOperatorSet.Difference(ho_RegionBreak, ho_RegionInner, out ExpTmpOutVar_0);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  ho_RegionBreakInter.Dispose();
                  HOperatorSet.Intersection(ho_RegionBreak, ho_RegionLines3, out ho_RegionBreakInter
                      );
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  HObject ExpTmpOutVar_0;
                  // Line pieces in the box that are narrower than the opening width are dropped
                  // before the dilation, so thin specks of RegionLines3 do not clear part of the
                  // box. With OpenWidth 3, a 2-column sliver is removed.
                  HOperatorSet.OpeningRectangle1(ho_RegionBreakInter, out ExpTmpOutVar_0, 
                      (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                  ho_RegionBreakInter.Dispose();
                  ho_RegionBreakInter = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreakInter, out ExpTmpOutVar_0, 
                      7, 1);
                  ho_RegionBreakInter.Dispose();
                  ho_RegionBreakInter = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Difference(ho_RegionBreak, ho_RegionBreakInter, out ExpTmpOutVar_0
                      );
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  HObject ExpTmpOutVar_0;
                  // After the subtraction, leftovers narrower than the same width are removed.
                  // Only the remaining box parts are merged into the result.
                  HOperatorSet.OpeningRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, (new HTuple(1)).TupleMax2(
                      hv_OpenWidth), 1);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  // The boxes of missing start lines are merged into the result here, before the
                  // end side is checked.
                  HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                  ho_RegionVBreak.Dispose();
                  ho_RegionVBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  // Crossings plus missing lines, merged, split and sorted by column, give one
                  // ordered blob per line. AreaCenter then rewrites RowStart and ColStart in that
                  // order.
                  HOperatorSet.Union2(ho_RegionCross, ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union1(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.SortRegion(ho_SelectedLines, out ExpTmpOutVar_0, "first_point", 
                      "true", "column");
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowStart, 
                      out hv_ColStart);
                }
                ho_RegionCross.Dispose();
                // The end side intersects RegionLines3 with the end lines as drawn, while the
                // start side used RegionFingers and start lines widened to 5 rows.
                HOperatorSet.Intersection(ho_RegionLines3, ho_LineEnd, out ho_RegionCross);
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // The end side runs the same steps as the start side: a 1x3 dilation, a 101-column
                // closing, Connection, the width filter against half of WholeWidth, and a
                // left-to-right sort.
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClosingRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 101, 
                    1);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SelectShape(ho_RegionCross, out ExpTmpOutVar_0, "width", 
                    "and", 0.5*hv_WholeWidth, 99999);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                    "true", "column");
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                hv_Area.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
                // RowEnd and ColEnd now hold the end-side crossing centers and replace the
                // midpoints computed earlier under the same names.
                HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowEnd, out hv_ColEnd);
                if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                {
                  ho_LineEndConnected.Dispose();
                  HOperatorSet.Connection(ho_LineEnd, out ho_LineEndConnected);
                  ho_SelectedLines.Dispose();
                  // Missing end lines are handled like missing start lines. A box WholeWidth wide
                  // and 7 rows tall is made for each one, the core and nearby RegionLines3 pieces
                  // are removed from it, and it is added to the result. The list of end points is
                  // then rebuilt.
                  HOperatorSet.SelectShapeProto(ho_LineEndConnected, ho_RegionCross, out ho_SelectedLines, 
                      "overlaps_abs", 0, 0);
                  hv_Area.Dispose();hv_RowSel.Dispose();hv_ColSel.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowSel, 
                      out hv_ColSel);
                  ho_RegionBreak.Dispose();
                  HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowSel, hv_ColSel);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_WholeWidth, 
                      7);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  hv_OpenWidth.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_OpenWidth = (new HTuple(5)).TupleMin2(hv_HoleWidth*0.3);
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Difference(ho_RegionBreak, ho_RegionInner, out ExpTmpOutVar_0);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  ho_RegionBreakInter.Dispose();
                  HOperatorSet.Intersection(ho_RegionBreak, ho_RegionLines3, out ho_RegionBreakInter
                      );
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.OpeningRectangle1(ho_RegionBreakInter, out ExpTmpOutVar_0, 
                      (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                  ho_RegionBreakInter.Dispose();
                  ho_RegionBreakInter = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreakInter, out ExpTmpOutVar_0, 
                      7, 1);
                  ho_RegionBreakInter.Dispose();
                  ho_RegionBreakInter = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Difference(ho_RegionBreak, ho_RegionBreakInter, out ExpTmpOutVar_0
                      );
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.OpeningRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, (new HTuple(1)).TupleMax2(
                      hv_OpenWidth), 1);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                  ho_RegionVBreak.Dispose();
                  ho_RegionVBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union2(ho_RegionCross, ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union1(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.SortRegion(ho_SelectedLines, out ExpTmpOutVar_0, "first_point", 
                      "true", "column");
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowEnd, 
                      out hv_ColEnd);
                }
                // GenRegionLine below pairs the i-th start point with the i-th end point, so both
                // tuples must have the same length. Otherwise the border check for this entry is
                // skipped.
                if ((int)(new HTuple((new HTuple(hv_RowStart.TupleLength())).TupleNotEqual(
                    new HTuple(hv_RowEnd.TupleLength())))) != 0)
                {
                  break;
                }
                ho_LineCenter.Dispose();
                // The center lines now run between paired crossing centers, or the centers of
                // lines marked missing, instead of between matrix midpoints. The border check
                // therefore follows these points.
                HOperatorSet.GenRegionLine(out ho_LineCenter, hv_RowStart, hv_ColStart, 
                    hv_RowEnd, hv_ColEnd);
                ho_RegionBand.Dispose();
                // The band is rebuilt around the new center lines with the same rectangle,
                // WholeWidth wide and 3 rows tall.
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_RegionBand, hv_WholeWidth, 
                    3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionInner.Dispose();
                // Border check around the paired center lines. Erosion by HoleWidth+3 removes less
                // than the HoleWidth+5 used for the break boxes. WholeWidth 41 and HoleWidth 10
                // give a 29-column core and border strips 6 columns wide on each side.
                HOperatorSet.ErosionRectangle1(ho_RegionBand, out ho_RegionInner, hv_HoleWidth+3, 
                    1);
                }
                {
                HObject ExpTmpOutVar_0;
                // The core is then grown 2 rows up and down, as for the break boxes, so it reaches
                // past the band ends and no end row of the band is left over as border.
                HOperatorSet.DilationRectangle1(ho_RegionInner, out ExpTmpOutVar_0, 1, 
                    5);
                ho_RegionInner.Dispose();
                ho_RegionInner = ExpTmpOutVar_0;
                }
                ho_RegionBorder.Dispose();
                // What remains of the band outside the core is the pair of border strips along
                // each line.
                HOperatorSet.Difference(ho_RegionBand, ho_RegionInner, out ho_RegionBorder);
                {
                HObject ExpTmpOutVar_0;
                // Trims one row from the top and bottom of the border strips.
                HOperatorSet.ErosionRectangle1(ho_RegionBorder, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionBorder.Dispose();
                ho_RegionBorder = ExpTmpOutVar_0;
                }
                ho_RegionBorderInter.Dispose();
                // The intersection finds the pieces of detected line that lie inside the border
                // strips.
                HOperatorSet.Intersection(ho_RegionBorder, ho_RegionLines3, out ho_RegionBorderInter
                    );
                hv_OpenWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_OpenWidth = (new HTuple(5)).TupleMin2(hv_HoleWidth*0.3);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                // Pieces narrower than the opening width, which is at least 1, are dropped before
                // they are allowed to clear border area.
                HOperatorSet.OpeningRectangle1(ho_RegionBorderInter, out ExpTmpOutVar_0, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                ho_RegionBorderInter.Dispose();
                ho_RegionBorderInter = ExpTmpOutVar_0;
                }
                ho_RegionBorderDilation.Dispose();
                // Border pixels within 5 columns of a detected line piece are dropped. The opening
                // then removes leftovers narrower than the opening width, and what remains is
                // border with no line.
                HOperatorSet.DilationRectangle1(ho_RegionBorderInter, out ho_RegionBorderDilation, 
                    11, 1);
                ho_RegionBorderDiff.Dispose();
                HOperatorSet.Difference(ho_RegionBorder, ho_RegionBorderDilation, out ho_RegionBorderDiff
                    );
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionBreak.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionBorderDiff, out ho_RegionBreak, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                }
                {
                HObject ExpTmpOutVar_0;
                // Each entry only adds to the result. Nothing is removed from it until all entries
                // are done.
                HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                ho_RegionVBreak.Dispose();
                ho_RegionVBreak = ExpTmpOutVar_0;
                }
                break;
              // ZhuType 2 builds the same frame and center lines as ZhuType 1, but merges the
              // frame with Union1 and reads OtherP. Along the start and end lines it looks for
              // gaps between finger pieces instead of for crossings.
              case 2:
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_StartRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_StartRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowL);
                hv_StartColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColL);
                hv_StartRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowR);
                hv_StartColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColR);
                if ((int)(new HTuple(((((hv_StartRowL.TupleConcat(hv_StartColL)).TupleConcat(
                    hv_StartRowR)).TupleConcat(hv_StartColR))).TupleMax().TupleLess(10))) != 0)
                {
                  break;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineStartUnion.Dispose();
                // The start lines are kept merged in LineStartUnion. LineStart receives a split
                // version only when fewer gaps than HalfCount are found.
                HOperatorSet.GenRegionLine(out ho_LineStartUnion, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL-1, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR+1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_LineStartUnion, out ExpTmpOutVar_0);
                ho_LineStartUnion.Dispose();
                ho_LineStartUnion = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_EndRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_EndRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowL);
                hv_EndColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColL);
                hv_EndRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowR);
                hv_EndColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColR);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineEnd.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineEnd, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL-1, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR+1);
                }
                ho_RegionFrame.Dispose();
                HOperatorSet.Union2(ho_LineStartUnion, ho_LineEnd, out ho_RegionFrame);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineLeft.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineLeft, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineLeft, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineRight.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineRight, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineRight, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // Union1 makes the frame a single region before FillUp.
                HOperatorSet.Union1(ho_RegionFrame, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_RegionFrame, out ho_RegionFillUp);
                hv_WholeWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_WholeWidth = ExpGetGlobalVar_WholeWidth().TupleSelect(hv_Index-1);
                }
                hv_HoleWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_HoleWidth = ExpGetGlobalVar_HoleWidth().TupleSelect(hv_Index-1);
                }
                hv_OtherP.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_OtherP = ExpGetGlobalVar_OtherP().TupleSelect(hv_Index-1);
                }
                hv_RowStart.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowStart = 0.5*(((hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)))+hv_StartRowL)+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColStartMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColStartMid = 0.5*(((hv_StartColL-1)+hv_StartColR)+1);
                }
                hv_RowEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEnd = 0.5*(((hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)))+hv_EndRowR)+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColEndMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEndMid = 0.5*(((hv_EndColL-1)+hv_EndColR)+1);
                }
                ho_LineCenter.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineCenter, hv_RowStart, hv_ColStartMid, 
                    hv_RowEnd, hv_ColEndMid);
                ho_RegionBand.Dispose();
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_RegionBand, hv_WholeWidth, 
                    3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionInner.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegionBand, out ho_RegionInner, hv_HoleWidth+15, 
                    1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionInner, out ExpTmpOutVar_0, 1, 
                    5);
                ho_RegionInner.Dispose();
                ho_RegionInner = ExpTmpOutVar_0;
                }
                ho_RegionFingersNoMain.Dispose();
                // For ZhuType 2 the fingers lose the area of gRegionLines object 7 as widened at
                // the top of the method, so that area is not taken as finger.
                HOperatorSet.Difference(ho_RegionFingers, ho_gRegionLinesExted, out ho_RegionFingersNoMain
                    );
                ho_LineDilated.Dispose();
                // The start line is widened 4 rows up and down here, against 2 rows for ZhuType 1.
                HOperatorSet.DilationRectangle1(ho_LineStartUnion, out ho_LineDilated, 1, 
                    9);
                ho_RegionCross.Dispose();
                // The intersection keeps the finger pixels under the widened start line. Because
                // the area of gRegionLines object 7 has been removed, those pixels are not counted
                // as finger.
                HOperatorSet.Intersection(ho_LineDilated, ho_RegionFingersNoMain, out ho_RegionCross
                    );
                ho_RegionLineClosing.Dispose();
                // Closing 101 columns wide and subtracting the original gives the gaps under 101
                // px between finger pieces along the start line. The 11x1 opening keeps gaps at
                // least 11 px wide. In this branch RegionCross therefore holds gaps, and these are
                // what is counted against HalfCount.
                HOperatorSet.ClosingRectangle1(ho_RegionCross, out ho_RegionLineClosing, 
                    101, 1);
                ho_RegionLineGap.Dispose();
                HOperatorSet.Difference(ho_RegionLineClosing, ho_RegionCross, out ho_RegionLineGap
                    );
                ho_RegionCross.Dispose();
                // Example: two finger pieces 30 columns apart leave a 30-column gap, which the
                // closing fills and the 11-wide opening keeps. A gap of 8 is dropped by the
                // opening, and one of 120 is never filled by the closing.
                HOperatorSet.OpeningRectangle1(ho_RegionLineGap, out ho_RegionCross, 11, 
                    1);
                {
                HObject ExpTmpOutVar_0;
                // As in ZhuType 1, the gaps are merged, grown one row up and down, split and
                // sorted, so each gap gives one center.
                HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                    "true", "column");
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowStart, 
                    out hv_ColStart);
                if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                {
                  ho_LineStart.Dispose();
                  // Connection of LineStartUnion gives one start line per matrix column for the
                  // overlap test.
                  HOperatorSet.Connection(ho_LineStartUnion, out ho_LineStart);
                  ho_SelectedLines.Dispose();
                  HOperatorSet.SelectShapeProto(ho_LineStart, ho_RegionCross, out ho_SelectedLines, 
                      "overlaps_abs", 0, 0);
                  hv_Area.Dispose();hv_RowSel.Dispose();hv_ColSel.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowSel, 
                      out hv_ColSel);
                  ho_RegionBreak.Dispose();
                  HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowSel, hv_ColSel);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_WholeWidth, 
                      7);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  // As for ZhuType 1, gaps and missing lines are merged and sorted so that the
                  // start and end tuples can be paired by position.
                  HOperatorSet.Union2(ho_RegionCross, ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union1(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.SortRegion(ho_SelectedLines, out ExpTmpOutVar_0, "first_point", 
                      "true", "column");
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowStart, 
                      out hv_ColStart);
                }
                ho_LineDilated.Dispose();
                // The end side repeats the gap search on the end lines, widened 4 rows up and down
                // like the start lines.
                HOperatorSet.DilationRectangle1(ho_LineEnd, out ho_LineDilated, 1, 9);
                ho_RegionCross.Dispose();
                HOperatorSet.Intersection(ho_LineDilated, ho_RegionFingersNoMain, out ho_RegionCross
                    );
                ho_RegionLineClosing.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionCross, out ho_RegionLineClosing, 
                    101, 1);
                ho_RegionLineGap.Dispose();
                HOperatorSet.Difference(ho_RegionLineClosing, ho_RegionCross, out ho_RegionLineGap
                    );
                ho_RegionCross.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionLineGap, out ho_RegionCross, 11, 
                    1);
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                    "true", "column");
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                hv_Area.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
                HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowEnd, out hv_ColEnd);
                if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                {
                  ho_LineEndConnected.Dispose();
                  HOperatorSet.Connection(ho_LineEnd, out ho_LineEndConnected);
                  ho_SelectedLines.Dispose();
                  // Missing end lines are merged with the gaps found, as on the start side, and
                  // RowEnd and ColEnd are rebuilt from that sorted list.
                  HOperatorSet.SelectShapeProto(ho_LineEndConnected, ho_RegionCross, out ho_SelectedLines, 
                      "overlaps_abs", 0, 0);
                  hv_Area.Dispose();hv_RowSel.Dispose();hv_ColSel.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowSel, 
                      out hv_ColSel);
                  ho_RegionBreak.Dispose();
                  HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowSel, hv_ColSel);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_WholeWidth, 
                      7);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union2(ho_RegionCross, ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union1(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_SelectedLines, out ExpTmpOutVar_0);
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.SortRegion(ho_SelectedLines, out ExpTmpOutVar_0, "first_point", 
                      "true", "column");
                  ho_SelectedLines.Dispose();
                  ho_SelectedLines = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
                  HOperatorSet.AreaCenter(ho_SelectedLines, out hv_Area, out hv_RowEnd, 
                      out hv_ColEnd);
                }
                // As in ZhuType 1, start and end lists of different lengths end this entry without
                // a border check.
                if ((int)(new HTuple((new HTuple(hv_RowStart.TupleLength())).TupleNotEqual(
                    new HTuple(hv_RowEnd.TupleLength())))) != 0)
                {
                  break;
                }
                ho_LineCenter.Dispose();
                // Center lines run from each start gap center to the end gap center at the same
                // position in the sorted lists.
                HOperatorSet.GenRegionLine(out ho_LineCenter, hv_RowStart, hv_ColStart, 
                    hv_RowEnd, hv_ColEnd);
                ho_RegionBand.Dispose();
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_RegionBand, hv_WholeWidth, 
                    3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionInner.Dispose();
                // The core is eroded by WholeWidth minus OtherP plus 5, so here OtherP sets the
                // border width. WholeWidth 41 and OtherP 11 give a 35-column erosion, a core 7
                // columns wide and border strips of 17.
                HOperatorSet.ErosionRectangle1(ho_RegionBand, out ho_RegionInner, (hv_WholeWidth-hv_OtherP)+5, 
                    1);
                }
                {
                HObject ExpTmpOutVar_0;
                // The core is grown 2 rows up and down before the subtraction, as in ZhuType 1, so
                // the band ends are not left as border.
                HOperatorSet.DilationRectangle1(ho_RegionInner, out ExpTmpOutVar_0, 1, 
                    5);
                ho_RegionInner.Dispose();
                ho_RegionInner = ExpTmpOutVar_0;
                }
                ho_RegionBorder.Dispose();
                HOperatorSet.Difference(ho_RegionBand, ho_RegionInner, out ho_RegionBorder);
                {
                HObject ExpTmpOutVar_0;
                // Trims 3 rows from each end of the border strips, against 1 row for ZhuType 1.
                HOperatorSet.ErosionRectangle1(ho_RegionBorder, out ExpTmpOutVar_0, 1, 
                    7);
                ho_RegionBorder.Dispose();
                ho_RegionBorder = ExpTmpOutVar_0;
                }
                ho_RegionBorderInter.Dispose();
                // Detected line pieces from RegionLines3 inside the border strips are found here
                // and trimmed by the opening below.
                HOperatorSet.Intersection(ho_RegionBorder, ho_RegionLines3, out ho_RegionBorderInter
                    );
                hv_OpenWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // The opening width is computed from HoleWidth as in ZhuType 1: 30 % of it, at
                // most 5.
                hv_OpenWidth = (new HTuple(5)).TupleMin2(hv_HoleWidth*0.3);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionBorderInter, out ExpTmpOutVar_0, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                ho_RegionBorderInter.Dispose();
                ho_RegionBorderInter = ExpTmpOutVar_0;
                }
                ho_RegionBorderDilation.Dispose();
                // Border within 10 columns of a line piece is dropped. The final opening asks for
                // the opening width and also 4 rows of height.
                HOperatorSet.DilationRectangle1(ho_RegionBorderInter, out ho_RegionBorderDilation, 
                    21, 1);
                ho_RegionBorderDiff.Dispose();
                HOperatorSet.Difference(ho_RegionBorder, ho_RegionBorderDilation, out ho_RegionBorderDiff
                    );
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionBreak.Dispose();
                // Example: with OpenWidth 3, a leftover 3 columns wide and 4 rows tall stays,
                // while one 3 wide and 3 tall is dropped.
                HOperatorSet.OpeningRectangle1(ho_RegionBorderDiff, out ho_RegionBreak, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 4);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                ho_RegionVBreak.Dispose();
                ho_RegionVBreak = ExpTmpOutVar_0;
                }
                break;
              // ZhuType 3 builds the frame, midpoints and band the same way as ZhuType 2,
              // including reading OtherP. It then tests a strip along each center line against
              // RegionLines3 instead of searching for crossings or gaps.
              case 3:
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_StartRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_StartRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowL);
                hv_StartColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColL);
                hv_StartRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowR);
                hv_StartColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColR);
                if ((int)(new HTuple(((((hv_StartRowL.TupleConcat(hv_StartColL)).TupleConcat(
                    hv_StartRowR)).TupleConcat(hv_StartColR))).TupleMax().TupleLess(10))) != 0)
                {
                  break;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineStartUnion.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineStartUnion, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL-1, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR+1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_LineStartUnion, out ExpTmpOutVar_0);
                ho_LineStartUnion.Dispose();
                ho_LineStartUnion = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_EndRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_EndRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowL);
                hv_EndColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColL);
                hv_EndRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowR);
                hv_EndColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColR);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineEnd.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineEnd, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL-1, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR+1);
                }
                ho_RegionFrame.Dispose();
                HOperatorSet.Union2(ho_LineStartUnion, ho_LineEnd, out ho_RegionFrame);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineLeft.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineLeft, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineLeft, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineRight.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineRight, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineRight, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionFrame, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_RegionFrame, out ho_RegionFillUp);
                hv_WholeWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_WholeWidth = ExpGetGlobalVar_WholeWidth().TupleSelect(hv_Index-1);
                }
                hv_HoleWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_HoleWidth = ExpGetGlobalVar_HoleWidth().TupleSelect(hv_Index-1);
                }
                hv_OtherP.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_OtherP = ExpGetGlobalVar_OtherP().TupleSelect(hv_Index-1);
                }
                hv_RowStart.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowStart = 0.5*(((hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)))+hv_StartRowL)+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColStartMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColStartMid = 0.5*(((hv_StartColL-1)+hv_StartColR)+1);
                }
                hv_RowEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEnd = 0.5*(((hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)))+hv_EndRowR)+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)));
                }
                hv_ColEndMid.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEndMid = 0.5*(((hv_EndColL-1)+hv_EndColR)+1);
                }
                ho_LineCenter.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineCenter, hv_RowStart, hv_ColStartMid, 
                    hv_RowEnd, hv_ColEndMid);
                ho_RegionBand.Dispose();
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_RegionBand, hv_WholeWidth, 
                    3);
                ho_LineCenterDilated.Dispose();
                // For ZhuType 3 no crossings are searched. A 7-column strip along the center line,
                // shortened by 2 rows at each end, is tested directly for missing line.
                HOperatorSet.DilationRectangle1(ho_LineCenter, out ho_LineCenterDilated, 
                    7, 1);
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ErosionRectangle1(ho_LineCenterDilated, out ExpTmpOutVar_0, 
                    1, 5);
                ho_LineCenterDilated.Dispose();
                ho_LineCenterDilated = ExpTmpOutVar_0;
                }
                ho_RegionBorderInter.Dispose();
                // Here the whole band is intersected with RegionLines3, not just a border.
                HOperatorSet.Intersection(ho_RegionBand, ho_RegionLines3, out ho_RegionBorderInter
                    );
                hv_OpenWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // WholeWidth minus the larger of Bwidth and a quarter of WholeWidth, capped at 30.
                // WholeWidth 40 and Bwidth 8 give 40 - 10 = 30. WholeWidth 24 and Bwidth 8 give
                // 16. A Bwidth at or above WholeWidth gives zero or less, and the max with 1 below
                // keeps the sizes at least 1.
                hv_OpenWidth = (new HTuple(30)).TupleMin2(hv_WholeWidth-(hv_Bwidth.TupleMax2(
                    hv_WholeWidth*0.25)));
                }
                {
                HObject ExpTmpOutVar_0;
                // Drops line pieces under 3 rows tall. Horizontal gaps narrower than OpenWidth are
                // then closed, and the opening after that keeps only runs at least OpenWidth wide.
                HOperatorSet.OpeningRectangle1(ho_RegionBorderInter, out ExpTmpOutVar_0, 
                    1, 3);
                ho_RegionBorderInter.Dispose();
                ho_RegionBorderInter = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                // Closing with OpenWidth joins line pieces less than OpenWidth apart. With
                // OpenWidth 30, pieces 20 columns apart merge, and pieces 35 apart stay separate.
                HOperatorSet.ClosingRectangle1(ho_RegionBorderInter, out ExpTmpOutVar_0, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                ho_RegionBorderInter.Dispose();
                ho_RegionBorderInter = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_RegionBorderOpening.Dispose();
                // The opening keeps runs at least OpenWidth wide, and the 1x5 dilation then grows
                // them 2 rows up and down before they are removed from the strip.
                HOperatorSet.OpeningRectangle1(ho_RegionBorderInter, out ho_RegionBorderOpening, 
                    (new HTuple(1)).TupleMax2(hv_OpenWidth), 1);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionBorderOpening, out ExpTmpOutVar_0, 
                    1, 5);
                ho_RegionBorderOpening.Dispose();
                ho_RegionBorderOpening = ExpTmpOutVar_0;
                }
                ho_RegionBreak.Dispose();
                // Strip pixels not covered by a wide line run, grown 2 rows up and down, are
                // candidate breaks. The 3x1 opening drops slivers under 3 columns.
                HOperatorSet.Difference(ho_LineCenterDilated, ho_RegionBorderOpening, out ho_RegionBreak
                    );
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, 3, 1);
                ho_RegionBreak.Dispose();
                ho_RegionBreak = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                // Candidates are widened to WholeWidth-7 columns and the closed line pieces are
                // removed. The opening with Bwidth keeps only gaps at least Bwidth wide.
                HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_WholeWidth-7, 
                    1);
                ho_RegionBreak.Dispose();
                ho_RegionBreak = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionBreak, ho_RegionBorderInter, out ExpTmpOutVar_0
                    );
                ho_RegionBreak.Dispose();
                ho_RegionBreak = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // Example: with Bwidth 8, a gap 8 columns wide is kept and one 7 columns wide is
                // dropped.
                HOperatorSet.OpeningRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, hv_Bwidth, 
                    1);
                ho_RegionBreak.Dispose();
                ho_RegionBreak = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                ho_RegionVBreak.Dispose();
                ho_RegionVBreak = ExpTmpOutVar_0;
                }
                break;
              // ZhuType 5 reads the same matrix rows but keeps each start and end line as a
              // separate object, trims the lines and counts crossing pieces of the fingers. Only
              // when both sides reach HalfCount does it join start points to end points and test
              // those lines against the detected lines inside the filled frame.
              case 5:
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_StartRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_StartRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowL);
                hv_StartColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColL);
                hv_StartRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartRowR);
                hv_StartColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_StartColR);
                if ((int)(new HTuple(((((hv_StartRowL.TupleConcat(hv_StartColL)).TupleConcat(
                    hv_StartRowR)).TupleConcat(hv_StartColR))).TupleMax().TupleLess(10))) != 0)
                {
                  break;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineStart.Dispose();
                // The start line is moved one row down and the end line one row up, with no column
                // extension, so both lie just inside the frame.
                HOperatorSet.GenRegionLine(out ho_LineStart, (hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)))+1, hv_StartColL, (hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)))+1, hv_StartColR);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowIndices.Dispose();
                HOperatorSet.TupleGenConst(hv_HalfCount, ExpGetGlobalVar_EndRow().TupleSelect(
                    hv_Index-1), out hv_RowIndices);
                }
                hv_EndRowL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowL);
                hv_EndColL.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColl(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColL);
                hv_EndRowR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixRowr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndRowR);
                hv_EndColR.Dispose();
                HOperatorSet.GetValueMatrix(ExpGetGlobalVar_MatrixColr(), hv_RowIndices, 
                    hv_ColIndices, out hv_EndColR);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineEnd.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineEnd, (hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)))-1, hv_EndColL, (hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)))-1, hv_EndColR);
                }
                ho_RegionFrame.Dispose();
                // Here the frame is made from the row-shifted start and end lines and the
                // unshifted side lines.
                HOperatorSet.Union2(ho_LineStart, ho_LineEnd, out ho_RegionFrame);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineLeft.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineLeft, hv_StartRowL+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColL, hv_EndRowL+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColL);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineLeft, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_LineRight.Dispose();
                HOperatorSet.GenRegionLine(out ho_LineRight, hv_StartRowR+(ExpGetGlobalVar_StartRowAdd().TupleSelect(
                    hv_Index-1)), hv_StartColR, hv_EndRowR+(ExpGetGlobalVar_EndRowAdd().TupleSelect(
                    hv_Index-1)), hv_EndColR);
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionFrame, ho_LineRight, out ExpTmpOutVar_0);
                ho_RegionFrame.Dispose();
                ho_RegionFrame = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                // The filled frame is used only in the complete case, to find the detected line
                // inside it.
                HOperatorSet.FillUp(ho_RegionFrame, out ho_RegionFillUp);
                ho_LineDilation10.Dispose();
                // Trims 32 columns from each end of every start line; lines shorter than 65
                // columns vanish. The 1x10 dilation comes first so that each row of a slanted line
                // holds a run long enough to survive the horizontal erosion.
                HOperatorSet.DilationRectangle1(ho_LineStart, out ho_LineDilation10, 1, 
                    10);
                ho_LineErosion65.Dispose();
                // Example: a horizontal start line covering columns 0 to 199 keeps columns 32 to
                // 167 after the intersection below, 136 columns in all.
                HOperatorSet.ErosionRectangle1(ho_LineDilation10, out ho_LineErosion65, 
                    65, 1);
                {
                HObject ExpTmpOutVar_0;
                // Intersecting with the original line brings the trimmed line back to one pixel of
                // thickness.
                HOperatorSet.Intersection(ho_LineStart, ho_LineErosion65, out ExpTmpOutVar_0
                    );
                ho_LineStart.Dispose();
                ho_LineStart = ExpTmpOutVar_0;
                }
                ho_LineDilation3.Dispose();
                // The trimmed lines are widened one row up and down and intersected with the
                // fingers, which gives the crossing pixels.
                HOperatorSet.DilationRectangle1(ho_LineStart, out ho_LineDilation3, 1, 3);
                ho_RegionCross.Dispose();
                HOperatorSet.Intersection(ho_RegionFingers, ho_LineDilation3, out ho_RegionCross
                    );
                {
                HObject ExpTmpOutVar_0;
                // Keeps crossing parts at least 2 rows tall; the end side asks for 3.
                HOperatorSet.OpeningRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 2);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                    3);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                // Joins crossing pieces less than 45 px apart; the end side uses 51.
                HOperatorSet.ClosingRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 45, 
                    1);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                ho_RegionCrossDilation.Dispose();
                // The dilated crossing region is the region that the run ends are cut from below.
                HOperatorSet.DilationRectangle1(ho_RegionCross, out ho_RegionCrossDilation, 
                    1, 5);
                ho_RegionCrossErosion.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegionCrossDilation, out ho_RegionCrossErosion, 
                    15, 1);
                {
                HObject ExpTmpOutVar_0;
                // The eroded core is grown 2 more rows up and down, so it is taller than
                // RegionCrossDilation. The difference below then removes the core completely
                // instead of leaving its top and bottom rows behind.
                HOperatorSet.DilationRectangle1(ho_RegionCrossErosion, out ExpTmpOutVar_0, 
                    1, 5);
                ho_RegionCrossErosion.Dispose();
                ho_RegionCrossErosion = ExpTmpOutVar_0;
                }
                ho_RegionCross.Dispose();
                // Dilation minus the 15-wide eroded version keeps the outer 7 columns at each end
                // of every run, plus whole runs narrower than 15 columns. These pieces are what
                // get counted against HalfCount.
                HOperatorSet.Difference(ho_RegionCrossDilation, ho_RegionCrossErosion, out ho_RegionCross
                    );
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                    "true", "column");
                ho_RegionCross.Dispose();
                ho_RegionCross = ExpTmpOutVar_0;
                }
                hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowStart, 
                    out hv_ColStart);
                // A run at least 15 columns wide gives two end pieces and a narrower run gives
                // one, so the piece count can be larger than the number of runs. The test fires
                // only when fewer than HalfCount pieces are found.
                if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                {
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_LineStart, out ExpTmpOutVar_0);
                  ho_LineStart.Dispose();
                  ho_LineStart = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  // Keeps only the start lines that touch none of those pieces. A box 5 columns
                  // wide and 21 rows tall around each such line's center is added as a break.
                  HOperatorSet.SelectShapeProto(ho_LineStart, ho_RegionCross, out ExpTmpOutVar_0, 
                      "overlaps_abs", 0, 0);
                  ho_LineStart.Dispose();
                  ho_LineStart = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                  // RowStart and ColStart now hold the centers of the start lines that touch no
                  // piece, not crossing centers, and serve only to place the break boxes.
                  HOperatorSet.AreaCenter(ho_LineStart, out hv_Area, out hv_RowStart, 
                      out hv_ColStart);
                  ho_RegionBreak.Dispose();
                  HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowStart, hv_ColStart);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, 5, 
                      21);
                  ho_RegionBreak.Dispose();
                  ho_RegionBreak = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                  ho_RegionVBreak.Dispose();
                  ho_RegionVBreak = ExpTmpOutVar_0;
                  }
                }
                else
                {
                  // The end lines are checked only when the start check found at least HalfCount
                  // pieces. An entry with a missing start piece never reaches this check.
                  ho_LineDilation10.Dispose();
                  HOperatorSet.DilationRectangle1(ho_LineEnd, out ho_LineDilation10, 1, 
                      10);
                  ho_LineErosion65.Dispose();
                  HOperatorSet.ErosionRectangle1(ho_LineDilation10, out ho_LineErosion65, 
                      65, 1);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Intersection(ho_LineEnd, ho_LineErosion65, out ExpTmpOutVar_0
                      );
                  ho_LineEnd.Dispose();
                  ho_LineEnd = ExpTmpOutVar_0;
                  }
                  ho_LineDilation3.Dispose();
                  HOperatorSet.DilationRectangle1(ho_LineEnd, out ho_LineDilation3, 1, 3);
                  ho_RegionCross.Dispose();
                  HOperatorSet.Intersection(ho_RegionFingers, ho_LineDilation3, out ho_RegionCross
                      );
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.OpeningRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                      3);
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union1(ho_RegionCross, out ExpTmpOutVar_0);
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 1, 
                      3);
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.ClosingRectangle1(ho_RegionCross, out ExpTmpOutVar_0, 51, 
                      1);
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  ho_RegionCrossDilation.Dispose();
                  HOperatorSet.DilationRectangle1(ho_RegionCross, out ho_RegionCrossDilation, 
                      1, 5);
                  ho_RegionCrossErosion.Dispose();
                  HOperatorSet.ErosionRectangle1(ho_RegionCrossDilation, out ho_RegionCrossErosion, 
                      15, 1);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.DilationRectangle1(ho_RegionCrossErosion, out ExpTmpOutVar_0, 
                      1, 5);
                  ho_RegionCrossErosion.Dispose();
                  ho_RegionCrossErosion = ExpTmpOutVar_0;
                  }
                  ho_RegionCross.Dispose();
                  HOperatorSet.Difference(ho_RegionCrossDilation, ho_RegionCrossErosion, 
                      out ho_RegionCross);
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Connection(ho_RegionCross, out ExpTmpOutVar_0);
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.SortRegion(ho_RegionCross, out ExpTmpOutVar_0, "first_point", 
                      "true", "column");
                  ho_RegionCross.Dispose();
                  ho_RegionCross = ExpTmpOutVar_0;
                  }
                  hv_Area.Dispose();hv_RowEnd.Dispose();hv_ColEnd.Dispose();
                  HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_RowEnd, 
                      out hv_ColEnd);
                  if ((int)(new HTuple((new HTuple(hv_Area.TupleLength())).TupleLess(hv_HalfCount))) != 0)
                  {
                    ho_LineStart.Dispose();
                    // LineStart is reused here to hold the end lines, split into one region each.
                    // The overlap test and the 5 by 21 boxes then work as on the start side, and
                    // RowStart and ColStart are overwritten with the centers of the end lines that
                    // touch no piece.
                    HOperatorSet.Connection(ho_LineEnd, out ho_LineStart);
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShapeProto(ho_LineStart, ho_RegionCross, out ExpTmpOutVar_0, 
                        "overlaps_abs", 0, 0);
                    ho_LineStart.Dispose();
                    ho_LineStart = ExpTmpOutVar_0;
                    }
                    hv_Area.Dispose();hv_RowStart.Dispose();hv_ColStart.Dispose();
                    HOperatorSet.AreaCenter(ho_LineStart, out hv_Area, out hv_RowStart, 
                        out hv_ColStart);
                    ho_RegionBreak.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_RegionBreak, hv_RowStart, hv_ColStart);
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_RegionBreak, out ExpTmpOutVar_0, 
                        5, 21);
                    ho_RegionBreak.Dispose();
                    ho_RegionBreak = ExpTmpOutVar_0;
                    }
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionVBreak, ho_RegionBreak, out ExpTmpOutVar_0);
                    ho_RegionVBreak.Dispose();
                    ho_RegionVBreak = ExpTmpOutVar_0;
                    }
                  }
                  else
                  {
                    ho_LineStart.Dispose();
                    // Both sides are complete here. Each start point is joined to its end point,
                    // the line is widened by one column per side and shortened by 4 rows at each
                    // end. Parts not covered by a line found inside the frame, and not in the edge
                    // band, are breaks.
                    HOperatorSet.GenRegionLine(out ho_LineStart, hv_RowStart, hv_ColStart, 
                        hv_RowEnd, hv_ColEnd);
                    ho_RegionFillInter.Dispose();
                    // RegionFillUp is the filled frame of this entry, so the intersection keeps
                    // only the detected lines inside that frame.
                    HOperatorSet.Intersection(ho_RegionFillUp, ho_RegionLines3, out ho_RegionFillInter
                        );
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_RegionFillInter, out ExpTmpOutVar_0, 
                        71, 1);
                    ho_RegionFillInter.Dispose();
                    ho_RegionFillInter = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                    ho_RegionFillOpening.Dispose();
                    // The opening width is 35 % of HoleWidth, at least 1: HoleWidth 20 gives 7.
                    // The 71-column closing before it bridges gaps under 71 px in the line found
                    // inside the filled frame.
                    HOperatorSet.OpeningRectangle1(ho_RegionFillInter, out ho_RegionFillOpening, 
                        (new HTuple(1)).TupleMax2((ExpGetGlobalVar_HoleWidth().TupleSelect(
                        hv_Index-1))*0.35), 1);
                    }
                    {
                    HObject ExpTmpOutVar_0;
                    // The 7x1 dilation widens the kept line runs by 3 columns per side before they
                    // are cut from the joined start-end lines. Parts of those lines within 3
                    // columns of a run are therefore removed as well.
                    HOperatorSet.DilationRectangle1(ho_RegionFillOpening, out ExpTmpOutVar_0, 
                        7, 1);
                    ho_RegionFillOpening.Dispose();
                    ho_RegionFillOpening = ExpTmpOutVar_0;
                    }
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_LineStart, out ExpTmpOutVar_0, 3, 
                        1);
                    ho_LineStart.Dispose();
                    ho_LineStart = ExpTmpOutVar_0;
                    }
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ErosionRectangle1(ho_LineStart, out ExpTmpOutVar_0, 1, 
                        9);
                    ho_LineStart.Dispose();
                    ho_LineStart = ExpTmpOutVar_0;
                    }
                    ho_RegionLineBreak.Dispose();
                    HOperatorSet.Difference(ho_LineStart, ho_RegionFillOpening, out ho_RegionLineBreak
                        );
                    {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionLineBreak, ho_RegionEdge, out ExpTmpOutVar_0
                        );
                    ho_RegionLineBreak.Dispose();
                    ho_RegionLineBreak = ExpTmpOutVar_0;
                    }
                    {
                    HObject ExpTmpOutVar_0;
                    // Only this complete case adds line-shaped breaks. The other ZhuType 5
                    // outcomes add 5 by 21 boxes.
                    HOperatorSet.Union2(ho_RegionVBreak, ho_RegionLineBreak, out ExpTmpOutVar_0
                        );
                    ho_RegionVBreak.Dispose();
                    ho_RegionVBreak = ExpTmpOutVar_0;
                    }
                  }
                }
                break;
            }
          }
          {
          HObject ExpTmpOutVar_0;
          // Results in the edge band and in the scaled RegionLines6 are removed once, after all
          // ZhuType entries are done.
          HOperatorSet.Difference(ho_RegionVBreak, ho_RegionEdge, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionVBreak, ho_RegionZoom, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          // Only FingerType 0 removes the edge band and RegionZoom. FingerType 2 removes only the
          // disc at the origin.
          break;
        case 2:
          ho_RegionVBreak.Dispose();
          // The result is reset to an empty region, so the Union2 calls below build one region
          // from several sources: the edge break object, and then for each of SegV4, SegV5 and
          // SegV6 a morphology part and a threshold part.
          HOperatorSet.GenEmptyRegion(out ho_RegionVBreak);
          ho_EdgeBreakRegion.Dispose();
          // For FingerType 2 the result starts from object 4 of gEdgeBreakRegion, minus the pixels
          // within 5.5 px of row 0, column 0. The same disc is removed again from the final
          // result.
          HOperatorSet.SelectObj(ExpGetGlobalVar_gEdgeBreakRegion(), out ho_EdgeBreakRegion, 
              4);
          ho_Circle.Dispose();
          HOperatorSet.GenCircle(out ho_Circle, 0, 0, 5.5);
          ho_EdgeBreakDiff.Dispose();
          HOperatorSet.Difference(ho_EdgeBreakRegion, ho_Circle, out ho_EdgeBreakDiff);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_EdgeBreakDiff, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegV4.Dispose();
          // Objects 4, 5 and 6 of RegionSegV are selected, so it must hold at least six objects,
          // and gEdgeBreakRegion must hold at least four.
          HOperatorSet.SelectObj(ExpGetGlobalVar_RegionSegV(), out ho_SegV4, 4);
          ho_SegV4Connected.Dispose();
          HOperatorSet.Connection(ho_SegV4, out ho_SegV4Connected);
          hv_Row11.Dispose();hv_Column11.Dispose();hv_Row21.Dispose();hv_Column21.Dispose();
          // SmallestRectangle1 gives the bounding box of each component. Row21 minus Row11 is each
          // component's row span, and area divided by it is the width estimate averaged below.
          HOperatorSet.SmallestRectangle1(ho_SegV4Connected, out hv_Row11, out hv_Column11, 
              out hv_Row21, out hv_Column21);
          hv_SegArea.Dispose();hv_SegRow.Dispose();hv_SegCol.Dispose();
          HOperatorSet.AreaCenter(ho_SegV4Connected, out hv_SegArea, out hv_SegRow, out hv_SegCol);
          // With more than 6 components in SegV4, the opening width is 0.7 times the mean of area
          // divided by row span, at least 2. Example: a component of area 300 spanning rows 10 to
          // 60 gives 300/50 = 6, so the width is 4.2. With 6 components or fewer the width is 2.
          if ((int)(new HTuple((new HTuple(hv_SegRow.TupleLength())).TupleGreater(6))) != 0)
          {
            hv_SegOpenWidth.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_SegOpenWidth = (hv_SegArea/(hv_Row21-hv_Row11)).TupleMean();
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            HTuple ExpTmpLocalVar_SegOpenWidth = (new HTuple(2)).TupleMax2(0.7*hv_SegOpenWidth);
            hv_SegOpenWidth.Dispose();
            hv_SegOpenWidth = ExpTmpLocalVar_SegOpenWidth;
            }
          }
          else
          {
            hv_SegOpenWidth.Dispose();
            hv_SegOpenWidth = 2;
          }
          ho_SegClosing.Dispose();
          // Closing, then opening at 11, then dilating 11 columns. What is left of the closed
          // SegV4 are pieces more than 5 columns from any run at least 11 wide, and these are
          // added as breaks.
          HOperatorSet.ClosingRectangle1(ho_SegV4, out ho_SegClosing, 13, 1);
          ho_SegOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegClosing, out ho_SegOpening, 11, 1);
          ho_SegDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_SegOpening, out ho_SegDilation, 11, 1);
          ho_SegDifference.Dispose();
          HOperatorSet.Difference(ho_SegClosing, ho_SegDilation, out ho_SegDifference);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegDifference, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegIntersection.Dispose();
          // Pixels of SegV4 at or above Bthr in gImageSubDuanJ count as breaks where they are at
          // least SegOpenWidth columns wide.
          HOperatorSet.Intersection(ho_SegV4, ho_RegionThreshold, out ho_SegIntersection);
          ho_SegBreak.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegIntersection, out ho_SegBreak, hv_SegOpenWidth, 
              1);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegBreak, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegV5.Dispose();
          // SegV5 and SegV6 go through the same two tests as SegV4, a morphology part and a
          // threshold part, with their own sizes, and each result is merged into the same region.
          HOperatorSet.SelectObj(ExpGetGlobalVar_RegionSegV(), out ho_SegV5, 5);
          ho_SegClosing.Dispose();
          // SegV5 uses a 71-column closing and a 15-column opening, SegV6 uses 71 and 25. In both,
          // pieces more than 5 columns from those runs become breaks.
          HOperatorSet.ClosingRectangle1(ho_SegV5, out ho_SegClosing, 71, 1);
          ho_SegOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegClosing, out ho_SegOpening, 15, 1);
          ho_SegDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_SegOpening, out ho_SegDilation, 11, 1);
          ho_SegDifference.Dispose();
          HOperatorSet.Difference(ho_SegClosing, ho_SegDilation, out ho_SegDifference);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegDifference, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegV5Erosion.Dispose();
          // SegV5 is trimmed by 1 column per side before the threshold test, and bright runs at
          // least 2 wide count. SegV6 is not trimmed and needs runs at least 3 wide.
          HOperatorSet.ErosionRectangle1(ho_SegV5, out ho_SegV5Erosion, 3, 1);
          ho_SegIntersection.Dispose();
          HOperatorSet.Intersection(ho_SegV5Erosion, ho_RegionThreshold, out ho_SegIntersection);
          ho_SegBreak.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegIntersection, out ho_SegBreak, 2, 1);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegBreak, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegV6.Dispose();
          HOperatorSet.SelectObj(ExpGetGlobalVar_RegionSegV(), out ho_SegV6, 6);
          ho_SegClosing.Dispose();
          HOperatorSet.ClosingRectangle1(ho_SegV6, out ho_SegClosing, 71, 1);
          ho_SegOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegClosing, out ho_SegOpening, 25, 1);
          ho_SegDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_SegOpening, out ho_SegDilation, 11, 1);
          ho_SegDifference.Dispose();
          HOperatorSet.Difference(ho_SegClosing, ho_SegDilation, out ho_SegDifference);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegDifference, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          ho_SegIntersection.Dispose();
          HOperatorSet.Intersection(ho_SegV6, ho_RegionThreshold, out ho_SegIntersection);
          ho_SegBreak.Dispose();
          HOperatorSet.OpeningRectangle1(ho_SegIntersection, out ho_SegBreak, 3, 1);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionVBreak, ho_SegBreak, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionVBreak, ho_Circle, out ExpTmpOutVar_0);
          ho_RegionVBreak.Dispose();
          ho_RegionVBreak = ExpTmpOutVar_0;
          }
          break;
        case 3:
          // FingerType 3 returns a result with no objects.
          ho_RegionVBreak.Dispose();
          HOperatorSet.GenEmptyObj(out ho_RegionVBreak);
          break;
      }
    }
    finally
    {
      // Every local is freed here, including on the early returns. ho_RegionVBreak is not freed
      // because it is returned to the caller.
      ho_gRegionLinesSelected.Dispose();
      ho_gRegionLinesExted.Dispose();
      ho_ImageReduced.Dispose();
      ho_ImageGrayErosion.Dispose();
      ho_LineStart.Dispose();
      ho_RegionLines1.Dispose();
      ho_RegionLines3.Dispose();
      ho_RegionLines4.Dispose();
      ho_RegionLines6.Dispose();
      ho_RegionZoom.Dispose();
      ho_RegionEdge.Dispose();
      ho_EdgeLineSelected.Dispose();
      ho_RegionFrame.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionUnion.Dispose();
      ho_ImageSubDiJiao.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionCross.Dispose();
      ho_RegionDilationV.Dispose();
      ho_RegionDilationH.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionFingers.Dispose();
      ho_RegionBand.Dispose();
      ho_LineEnd.Dispose();
      ho_LineLeft.Dispose();
      ho_LineRight.Dispose();
      ho_RegionFillUp.Dispose();
      ho_LineCenter.Dispose();
      ho_RegionInner.Dispose();
      ho_LineStartDilated.Dispose();
      ho_SelectedLines.Dispose();
      ho_RegionBreak.Dispose();
      ho_RegionBreakInter.Dispose();
      ho_LineEndConnected.Dispose();
      ho_RegionBorder.Dispose();
      ho_RegionBorderInter.Dispose();
      ho_RegionBorderDilation.Dispose();
      ho_RegionBorderDiff.Dispose();
      ho_LineStartUnion.Dispose();
      ho_RegionFingersNoMain.Dispose();
      ho_LineDilated.Dispose();
      ho_RegionLineClosing.Dispose();
      ho_RegionLineGap.Dispose();
      ho_LineCenterDilated.Dispose();
      ho_RegionBorderOpening.Dispose();
      ho_LineDilation10.Dispose();
      ho_LineErosion65.Dispose();
      ho_LineDilation3.Dispose();
      ho_RegionCrossDilation.Dispose();
      ho_RegionCrossErosion.Dispose();
      ho_RegionFillInter.Dispose();
      ho_RegionFillOpening.Dispose();
      ho_RegionLineBreak.Dispose();
      ho_EdgeBreakRegion.Dispose();
      ho_Circle.Dispose();
      ho_EdgeBreakDiff.Dispose();
      ho_SegV4.Dispose();
      ho_SegV4Connected.Dispose();
      ho_SegClosing.Dispose();
      ho_SegOpening.Dispose();
      ho_SegDilation.Dispose();
      ho_SegDifference.Dispose();
      ho_SegIntersection.Dispose();
      ho_SegBreak.Dispose();
      ho_SegV5.Dispose();
      ho_SegV5Erosion.Dispose();
      ho_SegV6.Dispose();
      // Control tuples are freed after the iconic objects. hv_hunflag is not freed because it is
      // an output that goes to the caller.
      hv_LinesCount.Dispose();
      hv_ParamName.Dispose();
      hv_ParamIndex.Dispose();
      hv_FingerType.Dispose();
      hv_RowJ.Dispose();
      hv_ColumnJ.Dispose();
      hv_RowLT.Dispose();
      hv_ColLT.Dispose();
      hv_IsOverlapping.Dispose();
      hv_RowLB.Dispose();
      hv_ColLB.Dispose();
      hv_RowRT.Dispose();
      hv_ColRT.Dispose();
      hv_RowRB.Dispose();
      hv_ColRB.Dispose();
      hv_Dist1.Dispose();
      hv_Dist2.Dispose();
      hv_Ratio.Dispose();
      hv_HalfCount.Dispose();
      hv_Index.Dispose();
      hv_Area.Dispose();
      hv_RowIndices.Dispose();
      hv_ColIndices.Dispose();
      hv_StartRowL.Dispose();
      hv_StartColL.Dispose();
      hv_StartRowR.Dispose();
      hv_StartColR.Dispose();
      hv_EndRowL.Dispose();
      hv_EndColL.Dispose();
      hv_EndRowR.Dispose();
      hv_EndColR.Dispose();
      hv_WholeWidth.Dispose();
      hv_HoleWidth.Dispose();
      hv_RowStart.Dispose();
      hv_ColStartMid.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEndMid.Dispose();
      hv_ColStart.Dispose();
      hv_ColEnd.Dispose();
      hv_RowSel.Dispose();
      hv_ColSel.Dispose();
      hv_OpenWidth.Dispose();
      hv_OtherP.Dispose();
      hv_Row11.Dispose();
      hv_Column11.Dispose();
      hv_Row21.Dispose();
      hv_Column21.Dispose();
      hv_SegArea.Dispose();
      hv_SegRow.Dispose();
      hv_SegCol.Dispose();
      hv_SegOpenWidth.Dispose();
    }
  }
}
