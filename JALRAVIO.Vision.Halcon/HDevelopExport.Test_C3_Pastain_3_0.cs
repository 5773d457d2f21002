/*
 * Pulls named images and reference regions out of two parallel input lists, then runs a series of
 * threshold and morphology stages on them to build an output region and a per-stage flag tuple.
 * Each stage thresholds one or more images, removes or keeps pixels using grown or shrunk
 * reference regions, and filters the connected blobs by width, height or area. A stage that leaves
 * a non-empty result sets its slot in DetectFlag. Stages 0 to 2 gather into o_BondRegion, stages 4
 * and 5 into o_RegionPart, and stage 6 into a freshly emptied o_RegionPart. These are handed to
 * concat_region, whose result becomes o_Region. Every local object is disposed on both the normal
 * and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ImageList is read by position in step with ImageNames, and RegionList in step with
  /// RegionNames, so both pairs must stay aligned. TupleScale supplies per-stage multipliers for
  /// the grey thresholds and also fixes the length of DetectFlag. o_Region and DetectFlag are
  /// created here and belong to the caller, who must dispose them. TupleNames and TupleValue are
  /// not read by this body.
  /// </summary>
  public void Test_C3_Pastain_3_0(HObject ho_ImageList, HObject ho_RegionList, out HObject ho_o_Region,
      HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_TupleNames, HTuple hv_TupleValue,
      HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {



    // Local iconic variables 

    HObject ho_ImaGr4_1x1, ho_ImaLi4_1x1, ho_ImaRedLinH4_1x1;
    HObject ho_ImaRedMeaH4_1x1, ho_ImaRedLinV4_1x1, ho_ImaRedMeaV4_1x1;
    HObject ho_ImaRedV4_1x1, ho_ImaRedOV4_1x1, ho_ImaRedClip4_1x1;
    HObject ho_ImaGr_85x21, ho_ImaGr_15x3, ho_ImaB1_1x1, ho_ImaRSB_1x1;
    HObject ho_ImaC32R_1x1, ho_RegP2Line4, ho_RegP2V4, ho_RegP2CorLin4;
    HObject ho_RegP2Inter4, ho_RegP2LinV4, ho_RegP2Clip4, ho_P2RegDJ4;
    HObject ho_RegC32StdH, ho_o_BondRegion, ho_RegionClosing, ho_RegionOpening;
    HObject ho_RegionDilation, ho_RegionDifference, ho_RegionClosing2;
    HObject ho_ConnectedRegions, ho_SelectedRegions, ho_UnionRegions;
    HObject ho_RegionDifference1, ho_RegionClosing3, ho_ConnectedRegions1;
    HObject ho_ConnectedRegions2, ho_SelectedRegions1, ho_SelectedRegions2;
    HObject ho_RegionIntersection, ho_o_RegionPart, ho_ImageThreshold1;
    HObject ho_ImageThreshold2, ho_ConnectedRegions3, ho_SelectedRegions3;
    HObject ho_SelectedRegions4, ho_RegionUnion, ho_SelectedRegions5;
    HObject ho_RegionUnion1, ho_SelectedRegions6, ho_RegionUnion2;
    HObject ho_RegionUnion3, ho_ConnectedRegions4, ho_SelectedRegions7;
    HObject ho_RegionUnion4, ho_RegionUnion5, ho_RegionThreshold;
    HObject ho_ErosionRectangle, ho_RegionDilation1, ho_RegionUnion6;
    // Local control variables 

    HTuple hv__Idx = new HTuple(), hv_ExpectedWordList = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_Scale = new HTuple();
    HTuple hv_Column1 = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    HOperatorSet.GenEmptyObj(out ho_ImaGr4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaLi4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedLinH4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedMeaH4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedLinV4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedMeaV4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedV4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedOV4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRedClip4_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaGr_85x21);
    HOperatorSet.GenEmptyObj(out ho_ImaGr_15x3);
    HOperatorSet.GenEmptyObj(out ho_ImaB1_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRSB_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaC32R_1x1);
    HOperatorSet.GenEmptyObj(out ho_RegP2Line4);
    HOperatorSet.GenEmptyObj(out ho_RegP2V4);
    HOperatorSet.GenEmptyObj(out ho_RegP2CorLin4);
    HOperatorSet.GenEmptyObj(out ho_RegP2Inter4);
    HOperatorSet.GenEmptyObj(out ho_RegP2LinV4);
    HOperatorSet.GenEmptyObj(out ho_RegP2Clip4);
    HOperatorSet.GenEmptyObj(out ho_P2RegDJ4);
    HOperatorSet.GenEmptyObj(out ho_RegC32StdH);
    HOperatorSet.GenEmptyObj(out ho_o_BondRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_UnionRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_o_RegionPart);
    HOperatorSet.GenEmptyObj(out ho_ImageThreshold1);
    HOperatorSet.GenEmptyObj(out ho_ImageThreshold2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions5);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions6);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions7);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion4);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion5);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_ErosionRectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion6);
    // The out parameter gets a value before the try block, so it is assigned even if the first
    // HALCON call throws.
    hv_DetectFlag = new HTuple();
      //***********************
      //Create&Set  Region
      //***********************
    try
    {
      // HDevDisposeHelper disposes the temporary HTuples built inside the using block, such as the
      // length tuple created here, when the block ends.
      using (new HDevDisposeHelper())
      {
        hv_DetectFlag.Dispose();
        // DetectFlag gets one zero per TupleScale entry. Only indices 0, 1, 2, 4, 5 and 6 are set
        // to 1 below, so a 7-entry scale tuple gives a flag tuple such as [1,0,1,0,0,1,0].
        HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag
            );
      }
      hv__Idx.Dispose();
      // TupleFind yields the 0-based position of the exact name in ImageNames, or -1 when the name
      // is absent. The +1 below converts it to the 1-based index SelectObj expects. An absent name
      // therefore becomes index 0.
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGr4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaGr4_1x1.Dispose();
        // SelectObj picks the object at that 1-based index. An index of 0 from a missing name
        // makes the HALCON call fail, and the catch block disposes everything and rethrows.
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGr4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaLi4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaLi4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLi4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedLinH4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedLinH4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedLinH4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedMeaH4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedMeaH4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedMeaH4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedLinV4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedLinV4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedLinV4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedMeaV4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedMeaV4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedMeaV4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedV4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedV4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedV4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedOV4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedOV4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedOV4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRedClip4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRedClip4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRedClip4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_85x21", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaGr_85x21.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGr_85x21, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_15x3", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaGr_15x3.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGr_15x3, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB1_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaB1_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB1_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRSB_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaRSB_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRSB_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaC32R_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaC32R_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaC32R_1x1, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      // Region lookup differs from image lookup. The name list is first filtered by a regular
      // expression, so any name containing the pattern as a substring matches, not just an exact
      // name.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2Line4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      // The matched names are searched as a sequence in RegionNames. With one match this returns
      // that name's 0-based position, which becomes 1-based below.
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2Line4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2Line4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2V4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2V4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2V4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2CorLin4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2CorLin4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2CorLin4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2Inter4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2Inter4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2Inter4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2LinV4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2LinV4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2LinV4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP2Clip4", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegP2Clip4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegP2Clip4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      // Here the pattern ends in an escaped parenthesis, so only names containing the text
      // P2RegDJ4 directly followed by ")" are selected.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "P2RegDJ4\\)", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_P2RegDJ4.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_P2RegDJ4, hv__Idx+1);
      }
      hv_ExpectedWordList.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegC32StdH", out hv_ExpectedWordList);
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_ExpectedWordList, out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_RegC32StdH.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegC32StdH, hv__Idx+1);
      }
      // Both accumulators are reset to empty objects before stage 0 so that the Union2 calls below
      // always have a valid first operand.
      ho_o_Region.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_Region);
      ho_o_BondRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_BondRegion);
      //找打线区域前段
      ho_RegionClosing.Dispose();
      // Stage 0 starts here. A 1-wide, 4-tall closing bridges vertical gaps of up to 3 rows inside
      // RegP2Line4.
      HOperatorSet.ClosingRectangle1(ho_RegP2Line4, out ho_RegionClosing, 1, 4);
      ho_RegionOpening.Dispose();
      // A 1x8 opening keeps only the parts of the closed region that contain vertical runs at
      // least 8 rows tall.
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 1, 8);
      ho_RegionDilation.Dispose();
      // A 31x7 rectangle grows RegP2V4 by 15 columns on each side and 3 rows above and below, and
      // that margin is removed from the candidate next.
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_RegionDilation, 31, 7);
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_RegionOpening, ho_RegionDilation, out ho_RegionDifference
          );
      ho_RegionClosing2.Dispose();
      // A 3x1 closing rejoins pieces split horizontally by gaps of up to 2 columns, which the
      // subtraction may have created.
      HOperatorSet.ClosingRectangle1(ho_RegionDifference, out ho_RegionClosing2, 3, 
          1);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionClosing2, out ho_ConnectedRegions);
      ho_SelectedRegions.Dispose();
      // Only blobs whose bounding-box width is between 10 and 51 pixels, inclusive, are kept.
      HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width", 
          "and", 10, 51);
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      // Union1 merges the kept blobs into one region, so AreaCenter returns a single area. It is 0
      // when nothing survived.
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column);
      // The stage counts as detected only when the merged area is positive. TupleGreater gives 1
      // or 0, and the cast turns that into the branch condition.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Slot 0 marks stage 0. The slot exists because TupleGenConst sized DetectFlag from
        // TupleScale.
        hv_DetectFlag[0] = 1;
        {
        HObject ExpTmpOutVar_0;
        // The union goes into a temporary because o_BondRegion is still an input to the call. Only
        // after the new object exists is the old one disposed and replaced. This same pattern is
        // used for every in-place update below.
        HOperatorSet.Union2(ho_o_BondRegion, ho_UnionRegions, out ExpTmpOutVar_0);
        ho_o_BondRegion.Dispose();
        ho_o_BondRegion = ExpTmpOutVar_0;
        }
      }
      hv_Scale.Dispose();
      using (new HDevDisposeHelper())
      {
        // Stage 1 uses the scale at index 1 of TupleScale. The scale at index 0 is not read
        // anywhere in this method.
        hv_Scale = hv_TupleScale.TupleSelect(1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionClosing.Dispose();
        // The lower grey bound is 80 times the scale, capped at 255. A scale of 1.5 gives
        // 120..255, while a scale of 4 gives 320, which is capped to 255, so only pixels at
        // exactly 255 pass.
        HOperatorSet.Threshold(ho_ImaRedLinH4_1x1, out ho_RegionClosing, ((new HTuple(80))*hv_Scale).TupleMin2(
            255), 255);
      }
      ho_RegionDifference1.Dispose();
      // Pixels inside RegP2CorLin4 are removed, and then pixels inside RegP2Clip4, before any
      // morphology runs.
      HOperatorSet.Difference(ho_RegionClosing, ho_RegP2CorLin4, out ho_RegionDifference1
          );
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionDifference1, ho_RegP2Clip4, out ExpTmpOutVar_0);
      ho_RegionDifference1.Dispose();
      ho_RegionDifference1 = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // A 1x2 closing fills single-row vertical gaps, then the 1x6 opening keeps only vertical
      // runs of at least 6 rows.
      HOperatorSet.ClosingRectangle1(ho_RegionDifference1, out ho_RegionOpening, 1, 
          2);
      ho_RegionDilation.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionOpening, out ho_RegionDilation, 1, 6);
      using (new HDevDisposeHelper())
      {
        ho_RegionDifference.Dispose();
        // A second threshold on the ImaRedMeaH4_1x1 image uses the same 80 times scale bound, here
        // without the 255 cap. For example, a scale of 1.25 gives 100..255. The intersection below
        // requires a pixel to pass both images.
        HOperatorSet.Threshold(ho_ImaRedMeaH4_1x1, out ho_RegionDifference, (new HTuple(80))*hv_Scale, 
            255);
      }
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      // This is the same 31x7 margin around RegP2V4 as in stage 0, rebuilt into a different
      // variable and removed from the intersection.
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_ConnectedRegions, 31, 7);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions, out ho_SelectedRegions
          );
      ho_RegionClosing3.Dispose();
      // A 5x1 closing rejoins horizontal gaps of up to 4 columns before the blobs are split and
      // filtered.
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions, out ho_RegionClosing3, 5, 
          1);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionClosing3, out ho_ConnectedRegions1);
      ho_RegionDifference1.Dispose();
      // Stage 1 keeps blobs between 7 and 51 pixels wide, a lower minimum than stage 0's 10.
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_RegionDifference1, "width", 
          "and", 7, 51);
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_RegionDifference1, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Slot 1 marks stage 1, and its blobs are added to the same o_BondRegion as stage 0.
        hv_DetectFlag[1] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_BondRegion, ho_UnionRegions, out ExpTmpOutVar_0);
        ho_o_BondRegion.Dispose();
        ho_o_BondRegion = ExpTmpOutVar_0;
        }
      }
      hv_Scale.Dispose();
      using (new HDevDisposeHelper())
      {
        // Stage 2 repeats stage 1's thresholds with the scale at index 2. Unlike stage 1, it does
        // not first remove RegP2CorLin4 and RegP2Clip4.
        hv_Scale = hv_TupleScale.TupleSelect(2);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionClosing.Dispose();
        HOperatorSet.Threshold(ho_ImaRedLinH4_1x1, out ho_RegionClosing, ((new HTuple(80))*hv_Scale).TupleMin2(
            255), 255);
      }
      ho_RegionOpening.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionClosing, out ho_RegionOpening, 1, 2);
      ho_RegionDilation.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionOpening, out ho_RegionDilation, 1, 6);
      using (new HDevDisposeHelper())
      {
        ho_RegionDifference.Dispose();
        HOperatorSet.Threshold(ho_ImaRedMeaH4_1x1, out ho_RegionDifference, (new HTuple(80))*hv_Scale, 
            255);
      }
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_ConnectedRegions, 31, 7);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions, out ho_SelectedRegions
          );
      ho_RegionClosing3.Dispose();
      // Stage 2 then groups nearby pixels into blobs. The 11x11 dilation grows by 5 pixels on
      // every side, and the 21x31 closing bridges gaps of up to 20 columns and 30 rows.
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionClosing3, 11, 
          11);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionClosing3, out ho_ConnectedRegions1, 21, 
          31);
      using (new HDevDisposeHelper())
      {
        ho_RegionDifference1.Dispose();
        // A 5x20 opening removes any part of the grown mask that cannot hold a 5-wide, 20-tall
        // rectangle, dropping thin or short clusters.
        HOperatorSet.OpeningRectangle1(ho_ConnectedRegions1, out ho_RegionDifference1, 
            5, 20);
      }
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions2);
      using (new HDevDisposeHelper())
      {
        ho_SelectedRegions1.Dispose();
        // The grown blobs must be 25 to 251 pixels wide and then 40 to 251 pixels tall. Both
        // filters apply in sequence, so a blob must pass both.
        HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_SelectedRegions1, 
            "width", "and", 25, 251);
      }
      using (new HDevDisposeHelper())
      {
        ho_SelectedRegions2.Dispose();
        HOperatorSet.SelectShape(ho_SelectedRegions1, out ho_SelectedRegions2, 
            "height", "and", 40, 251);
      }
      ho_RegionIntersection.Dispose();
      // Each surviving blob is used as a mask over RegionClosing2, which is the thresholded pixels
      // before the RegP2V4 margin was removed. The stage therefore outputs the original pixels,
      // not the grown blob, and pixels within that margin can reappear if they fall inside a kept
      // blob.
      HOperatorSet.Intersection(ho_SelectedRegions2, ho_RegionClosing2, out ho_RegionIntersection
          );
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_RegionIntersection, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Slot 2 marks stage 2, the last stage that feeds o_BondRegion.
        hv_DetectFlag[2] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_BondRegion, ho_UnionRegions, out ExpTmpOutVar_0);
        ho_o_BondRegion.Dispose();
        ho_o_BondRegion = ExpTmpOutVar_0;
        }
      }
      {
      HObject ExpTmpOutVar_0;
      // The result of concat_region on o_BondRegion and the current o_Region replaces o_Region.
      // o_BondRegion itself is kept and passed to concat_region again near the end.
      concat_region(ho_o_BondRegion, ho_o_Region, out ExpTmpOutVar_0);
      ho_o_Region.Dispose();
      ho_o_Region = ExpTmpOutVar_0;
      }
      ho_o_RegionPart.Dispose();
      // o_RegionPart starts empty here and collects the results of stages 4 and 5.
      HOperatorSet.GenEmptyObj(out ho_o_RegionPart);
      hv_Scale.Dispose();
      using (new HDevDisposeHelper())
      {
        // Stage 4 uses the scale at index 4. Slot 3 of DetectFlag is never set in this method.
        hv_Scale = hv_TupleScale.TupleSelect(4) * 1;
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionClosing.Dispose();
        // Three scaled thresholds are united, so a pixel passes if it is bright in any one of the
        // three images. With a scale of 1, the bounds are 70 on ImaLi4_1x1, 200 on ImaGr4_1x1 and
        // 40 on ImaGr_85x21, each capped at 255.
        HOperatorSet.Threshold(ho_ImaLi4_1x1, out ho_RegionClosing, ((new HTuple(70))*hv_Scale).TupleMin2(
            255), 255);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionOpening.Dispose();
        HOperatorSet.Threshold(ho_ImaGr4_1x1, out ho_RegionOpening, ((new HTuple(200))*hv_Scale).TupleMin2(
            255), 255);
      }
      ho_RegionDilation.Dispose();
      HOperatorSet.Union2(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      using (new HDevDisposeHelper())
      {
        ho_ImageThreshold1.Dispose();
        HOperatorSet.Threshold(ho_ImaGr_85x21, out ho_ImageThreshold1, ((new HTuple(40))*hv_Scale).TupleMin2(
            255), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDilation, ho_ImageThreshold1, out ExpTmpOutVar_0);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_ImageThreshold2.Dispose();
        // The ImaRSB_1x1 band 118..138 is fixed and not scaled. Intersecting with it keeps only
        // the united pixels whose value there lies in that 21-level range.
        HOperatorSet.Threshold(ho_ImaRSB_1x1, out ho_ImageThreshold2, 118, 138);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionDilation, ho_ImageThreshold2, out ExpTmpOutVar_0);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      ho_RegionDifference.Dispose();
      // Eroding RegP2Inter4 by 15x15 pulls its border in by 7 pixels, and only candidates inside
      // that shrunken area are kept.
      HOperatorSet.ErosionRectangle1(ho_RegP2Inter4, out ho_RegionDifference, 15, 15
          );
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      // Several reference regions are then cut out in turn: RegP2Line4 with a margin of 5 columns
      // and 1 row, RegP2CorLin4 grown by 2 pixels, RegP2LinV4 grown by 1 column and 12 rows, and
      // RegP2V4, RegP2Clip4 and P2RegDJ4 without any margin.
      HOperatorSet.DilationRectangle1(ho_RegP2Line4, out ho_ConnectedRegions, 11, 3);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions, out ho_SelectedRegions
          );
      ho_RegionClosing3.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2CorLin4, out ho_RegionClosing3, 5, 5
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions, ho_RegionClosing3, out ho_ConnectedRegions1
          );
      ho_RegionDifference1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2LinV4, out ho_RegionDifference1, 3, 25);
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.Difference(ho_ConnectedRegions1, ho_RegionDifference1, out ho_ConnectedRegions2
          );
      ho_SelectedRegions1.Dispose();
      HOperatorSet.Difference(ho_ConnectedRegions2, ho_RegP2V4, out ho_SelectedRegions1
          );
      ho_RegionIntersection.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions1, ho_RegP2Clip4, out ho_RegionIntersection
          );
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionIntersection, ho_P2RegDJ4, out ExpTmpOutVar_0);
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection = ExpTmpOutVar_0;
      }
      ho_SelectedRegions2.Dispose();
      // A closing with a circle of radius 3.5 joins nearby fragments. The following radius-1.5
      // opening then strips specks and one-pixel spurs.
      HOperatorSet.ClosingCircle(ho_RegionIntersection, out ho_SelectedRegions2, 3.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningCircle(ho_SelectedRegions2, out ExpTmpOutVar_0, 1.5);
      ho_SelectedRegions2.Dispose();
      ho_SelectedRegions2 = ExpTmpOutVar_0;
      }
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions2, out ho_ConnectedRegions3);
      ho_SelectedRegions3.Dispose();
      // Blobs of at least 30 pixels are kept. The upper bound of 999999999 leaves the size
      // effectively open-ended.
      HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions3, "area", 
          "and", 30, 999999999);
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions3, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // The flag depends on a positive area, but the union into o_RegionPart below runs either
        // way. An empty result simply adds nothing.
        hv_DetectFlag[4] = 1;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_o_RegionPart, ho_UnionRegions, out ExpTmpOutVar_0);
      ho_o_RegionPart.Dispose();
      ho_o_RegionPart = ExpTmpOutVar_0;
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGr4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaGr4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGr4_1x1, hv__Idx+1);
      }
      hv__Idx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaLi4_1x1", out hv__Idx);
      using (new HDevDisposeHelper())
      {
        ho_ImaLi4_1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLi4_1x1, hv__Idx+1);
      }
      ho_RegionClosing.Dispose();
      HOperatorSet.Threshold(ho_ImaLi4_1x1, out ho_RegionClosing, 30, 255);
      ho_RegionOpening.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2LinV4, out ho_RegionOpening, 5, 7);
      ho_RegionDilation.Dispose();
      HOperatorSet.Intersection(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      ho_RegionDifference.Dispose();
      HOperatorSet.Threshold(ho_ImaC32R_1x1, out ho_RegionDifference, 90, 255);
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionClosing2, out ho_ConnectedRegions, 
          3, 3);
      ho_SelectedRegions.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ConnectedRegions, out ho_SelectedRegions, 
          1, 7);
      ho_RegionClosing3.Dispose();
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionClosing3, 
          3, 3);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions, ho_RegionClosing3, out ho_ConnectedRegions1
          );
      ho_RegionDifference1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_ConnectedRegions1, out ho_RegionDifference1, 3, 7);
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference1, out ho_ConnectedRegions2, 7, 1);
      ho_SelectedRegions1.Dispose();
      HOperatorSet.DilationRectangle1(ho_ConnectedRegions2, out ho_SelectedRegions1, 
          1, 7);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionDifference1, ho_SelectedRegions1, out ho_RegionIntersection
          );
      ho_SelectedRegions2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionIntersection, out ho_SelectedRegions2, 
          5, 1);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions2, out ho_ConnectedRegions3, 
          3, 6);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.Connection(ho_ConnectedRegions3, out ho_SelectedRegions3);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions4, "height", 
          "and", 22, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions4, out ho_RegionUnion);
      ho_ImageThreshold1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionUnion, out ho_ImageThreshold1, 
          3, 19);
      ho_ImageThreshold2.Dispose();
      HOperatorSet.Connection(ho_ImageThreshold1, out ho_ImageThreshold2);
      ho_SelectedRegions5.Dispose();
      HOperatorSet.SelectShape(ho_ImageThreshold2, out ho_SelectedRegions5, "height", 
          "and", 101, 99999);
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions5, out ho_RegionUnion1);
      ho_SelectedRegions6.Dispose();
      HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions6, "height", 
          "and", 45, 99999);
      ho_RegionUnion2.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions6, out ho_RegionUnion2);
      ho_RegionUnion3.Dispose();
      HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion2, out ho_RegionUnion3
          );
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.Connection(ho_ConnectedRegions2, out ho_ConnectedRegions4);
      ho_SelectedRegions7.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions4, out ho_SelectedRegions7, "height", 
          "and", 20, 99999);
      ho_RegionUnion4.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions7, out ho_RegionUnion4);
      ho_RegionUnion5.Dispose();
      HOperatorSet.Union2(ho_RegionUnion3, ho_RegionUnion4, out ho_RegionUnion5
          );
      ho_RegionClosing.Dispose();
      HOperatorSet.Threshold(ho_ImaLi4_1x1, out ho_RegionClosing, 30, 255);
      ho_RegionOpening.Dispose();
      HOperatorSet.Threshold(ho_ImaC32R_1x1, out ho_RegionOpening, 80, 255);
      ho_RegionDilation.Dispose();
      HOperatorSet.Intersection(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      ho_RegionDifference.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegP2Inter4, out ho_RegionDifference, 41, 
          17);
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_ConnectedRegions, 7, 9);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions, out ho_SelectedRegions
          );
      ho_RegionClosing3.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegC32StdH, out ho_RegionClosing3, 1, 5
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionClosing3, out ho_ConnectedRegions1
          );
      ho_RegionDifference1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_ConnectedRegions1, out ho_RegionDifference1, 
          3, 2);
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.Difference(ho_RegionDifference1, ho_RegP2Clip4, out ho_ConnectedRegions2
          );
      ho_SelectedRegions1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ConnectedRegions2, out ho_SelectedRegions1, 2, 
          7);
      ho_RegionIntersection.Dispose();
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionIntersection, 
          3, 1);
      ho_SelectedRegions2.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_SelectedRegions2);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.SelectShape(ho_SelectedRegions2, out ho_ConnectedRegions3, "width", 
          "and", 20, 99999);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.Union1(ho_ConnectedRegions3, out ho_SelectedRegions3);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ConnectedRegions2, out ho_SelectedRegions4, 
          2, 8);
      ho_RegionUnion.Dispose();
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions4, out ho_RegionUnion, 
          5, 1);
      ho_ImageThreshold1.Dispose();
      HOperatorSet.Connection(ho_RegionUnion, out ho_ImageThreshold1);
      ho_ImageThreshold2.Dispose();
      HOperatorSet.SelectShape(ho_ImageThreshold1, out ho_ImageThreshold2, "width", 
          "and", 10, 99999);
      ho_SelectedRegions5.Dispose();
      HOperatorSet.Union1(ho_ImageThreshold2, out ho_SelectedRegions5);
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union2(ho_SelectedRegions3, ho_SelectedRegions5, out ho_RegionUnion1
          );
      ho_SelectedRegions6.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ConnectedRegions2, out ho_SelectedRegions6, 
          2, 9);
      ho_RegionUnion2.Dispose();
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions6, out ho_RegionUnion2, 
          3, 1);
      ho_RegionUnion3.Dispose();
      HOperatorSet.Connection(ho_RegionUnion2, out ho_RegionUnion3);
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.SelectShape(ho_RegionUnion3, out ho_ConnectedRegions4, "width", 
          "and", 6, 99999);
      ho_SelectedRegions7.Dispose();
      HOperatorSet.Union1(ho_ConnectedRegions4, out ho_SelectedRegions7);
      ho_RegionUnion4.Dispose();
      HOperatorSet.Union2(ho_RegionUnion1, ho_SelectedRegions7, out ho_RegionUnion4
          );
      ho_RegionClosing.Dispose();
      HOperatorSet.Threshold(ho_ImaLi4_1x1, out ho_RegionClosing, 30, 255);
      ho_RegionOpening.Dispose();
      HOperatorSet.Threshold(ho_ImaC32R_1x1, out ho_RegionOpening, 80, 255);
      ho_RegionDilation.Dispose();
      HOperatorSet.Intersection(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      ho_RegionDifference.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegP2Inter4, out ho_RegionDifference, 41, 
          17);
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_ConnectedRegions, 7, 9);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions, out ho_SelectedRegions
          );
      ho_RegionClosing3.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegC32StdH, out ho_RegionClosing3, 1, 3);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Difference(ho_SelectedRegions, ho_RegionClosing3, out ho_ConnectedRegions1
          );
      ho_RegionDifference1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_ConnectedRegions1, out ho_RegionDifference1, 3, 1);
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.Difference(ho_RegionDifference1, ho_RegP2Clip4, out ho_ConnectedRegions2
          );
      ho_SelectedRegions1.Dispose();
      HOperatorSet.OpeningCircle(ho_ConnectedRegions2, out ho_SelectedRegions1, 2);
      ho_RegionIntersection.Dispose();
      HOperatorSet.DilationRectangle1(ho_SelectedRegions1, out ho_RegionIntersection, 3, 
          3);
      ho_SelectedRegions2.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions2, ho_RegionIntersection, out ho_SelectedRegions2
          );
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions2, out ho_ConnectedRegions3);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions3, "area", 
          "and", 12, 99999);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions3, out ho_SelectedRegions4);
      hv_Scale.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_Scale = hv_TupleScale.TupleSelect(5);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionClosing.Dispose();
        // Stage 5 uses the scale at index 5. Here the ImaRedOV4_1x1 bound of 100 times the scale
        // and the ImaGr_85x21 bound of 40 times the scale are intersected rather than united, so a
        // pixel must pass both. For example, a scale of 2 gives 200 and 80.
        HOperatorSet.Threshold(ho_ImaRedOV4_1x1, out ho_RegionClosing, ((new HTuple(100))*hv_Scale).TupleMin2(
            255), 255);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionOpening.Dispose();
        HOperatorSet.Threshold(ho_ImaGr_85x21, out ho_RegionOpening, ((new HTuple(40))*hv_Scale).TupleMin2(
            255), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionClosing, ho_RegionOpening, out ExpTmpOutVar_0);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_ImageThreshold2.Dispose();
        // This is the same fixed 118..138 band on ImaRSB_1x1 as in stage 4, applied to stage 5's
        // intersection.
        HOperatorSet.Threshold(ho_ImaRSB_1x1, out ho_ImageThreshold2, 118, 138);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionClosing, ho_ImageThreshold2, out ExpTmpOutVar_0);
      ho_RegionClosing.Dispose();
      ho_RegionClosing = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Stage 5 removes narrower margins than stage 4. RegP2Line4 is grown by 7 columns and 2
      // rows, and RegP2CorLin4 and RegP2LinV4 are each grown by 1 pixel.
      HOperatorSet.DilationRectangle1(ho_RegP2Line4, out ho_RegionOpening, 15, 5);
      ho_RegionDilation.Dispose();
      HOperatorSet.Difference(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      ho_RegionDifference.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2CorLin4, out ho_RegionDifference, 3, 3);
      ho_RegionClosing2.Dispose();
      HOperatorSet.Difference(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2LinV4, out ho_ConnectedRegions1, 3, 3);
      ho_RegionDifference1.Dispose();
      HOperatorSet.Difference(ho_RegionClosing2, ho_ConnectedRegions1, out ho_RegionDifference1
          );
      ho_ConnectedRegions2.Dispose();
      // Eroding RegP2Inter4 by 31x31 pulls its border in by 15 pixels, so stage 5 only looks
      // deeper inside than stage 4's 7-pixel inset.
      HOperatorSet.ErosionRectangle1(ho_RegP2Inter4, out ho_ConnectedRegions2, 
          31, 31);
      ho_SelectedRegions1.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions2, ho_RegionDifference1, out ho_SelectedRegions1
          );
      ho_ConnectedRegions.Dispose();
      // An opening with a circle of radius 2.5 removes any part narrower than about 5 pixels. The
      // blobs are then split and kept if they have at least 30 pixels.
      HOperatorSet.OpeningCircle(ho_SelectedRegions1, out ho_ConnectedRegions, 2.5);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Connection(ho_ConnectedRegions, out ho_SelectedRegions);
      ho_RegionClosing3.Dispose();
      HOperatorSet.SelectShape(ho_SelectedRegions, out ho_RegionClosing3, "area", 
          "and", 30, 999999999);
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_RegionClosing3, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Unlike stage 4, stage 5's region is added to o_RegionPart only when its area is
        // positive.
        hv_DetectFlag[5] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionPart, ho_UnionRegions, out ExpTmpOutVar_0);
        ho_o_RegionPart.Dispose();
        ho_o_RegionPart = ExpTmpOutVar_0;
        }
      }
      // The regions from flags 4 and 5 are added to o_Region here. o_RegionPart is then cleared,
      // so from here on it gathers only flag 6's region.
      {
      HObject ExpTmpOutVar_0;
      concat_region(ho_o_RegionPart, ho_o_Region, out ExpTmpOutVar_0);
      ho_o_Region.Dispose();
      ho_o_Region = ExpTmpOutVar_0;
      }
      ho_o_RegionPart.Dispose();
      // o_RegionPart restarts as a single empty region for stage 6. Because it is one region
      // object rather than an empty tuple, the later Union2 and concat_region calls always receive
      // exactly one region.
      HOperatorSet.GenEmptyRegion(out ho_o_RegionPart);
      using (new HDevDisposeHelper())
      {
        ho_RegionThreshold.Dispose();
        // Stage 6 starts from a fixed, unscaled bound of 158..255 on ImaGr_15x3.
        HOperatorSet.Threshold(ho_ImaGr_15x3, out ho_RegionThreshold, 158, 255);
      }
      ho_ErosionRectangle.Dispose();
      // The 51x51 erosion keeps only candidates at least 25 pixels inside RegP2Inter4, the deepest
      // inset of any stage.
      HOperatorSet.ErosionRectangle1(ho_RegP2Inter4, out ho_ErosionRectangle, 51, 
          51);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionThreshold, ho_ErosionRectangle, out ExpTmpOutVar_0);
      ho_RegionThreshold.Dispose();
      ho_RegionThreshold = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      // RegP2V4 is removed with a margin of 2 columns and 5 rows, and RegP2Clip4 with a margin of
      // 5 pixels on every side.
      HOperatorSet.DilationRectangle1(ho_RegP2V4, out ho_RegionDilation1, 
          5, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionThreshold, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_RegionThreshold.Dispose();
      ho_RegionThreshold = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegP2Clip4, out ho_RegionDilation1, 11, 11
          );
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionThreshold, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_RegionThreshold.Dispose();
      ho_RegionThreshold = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_ErosionRectangle.Dispose();
        // RegP2Line4 is first eroded by 3x1, which trims one column from each side, so only its
        // inner part is removed from the candidates.
        HOperatorSet.ErosionRectangle1(ho_RegP2Line4, out ho_ErosionRectangle, 3, 1);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionThreshold, ho_ErosionRectangle, out ExpTmpOutVar_0);
      ho_RegionThreshold.Dispose();
      ho_RegionThreshold = ExpTmpOutVar_0;
      }
      ho_RegionClosing.Dispose();
      // The radius-3.5 closing fills small holes. The 2x2 opening then removes one-pixel-thin
      // parts, and the radius-3.5 dilation regrows what survived.
      HOperatorSet.ClosingCircle(ho_RegionThreshold, out ho_RegionClosing, 3.5);
      ho_RegionOpening.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 2, 
          2);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionOpening, out ExpTmpOutVar_0, 3.5);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // Intersecting the closed region with the regrown opening keeps only pixels near a part
      // thick enough to survive the opening. Thin strands far from such parts are dropped, while
      // the closed region's own outline is kept.
      HOperatorSet.Intersection(ho_RegionClosing, ho_RegionOpening, out ho_RegionDilation
          );
      using (new HDevDisposeHelper())
      {
        ho_RegionDifference.Dispose();
        // Pixels of 220 or more in ImaB1_1x1 act as seeds, and only candidate pixels that are also
        // seeds survive the next intersection.
        HOperatorSet.Threshold(ho_ImaB1_1x1, out ho_RegionDifference, 220, 255);
      }
      ho_RegionClosing2.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference, out ho_RegionClosing2
          );
      ho_ConnectedRegions.Dispose();
      // The seeds are grown by a radius of 5.5 and intersected with the candidate. This keeps the
      // candidate pixels within about 5 pixels of a seed, not just the seeds themselves.
      HOperatorSet.DilationCircle(ho_RegionClosing2, out ho_ConnectedRegions, 5.5
          );
      ho_RegionDifference.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions, ho_RegionDilation, out ho_RegionDifference
          );
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
      HObject ExpTmpOutVar_0;
      // The minimum area evaluates to the larger of 0 and 28, plus 9999, which is 10027 pixels.
      // The upper bound is 99999, so blobs from 10027 to 99999 pixels are kept.
      HOperatorSet.SelectShape(ho_RegionDifference, out ExpTmpOutVar_0, "area", 
          "and", (new HTuple(0)).TupleMax2(
          28) + 9999, 99999);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_UnionRegions.Dispose();
      HOperatorSet.Union1(ho_RegionDifference, out ho_UnionRegions);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column1.Dispose();
      HOperatorSet.AreaCenter(ho_UnionRegions, out hv_Area, out hv_Row, out hv_Column1);
      // Stage 6's blobs go into the emptied o_RegionPart, and slot 6 is set only when their merged
      // area is positive.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionPart, ho_UnionRegions, out ExpTmpOutVar_0);
        ho_o_RegionPart.Dispose();
        ho_o_RegionPart = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[6] = 1;
      }
      ho_RegionUnion6.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegionUnion6);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionUnion6, ho_UnionRegions, out ExpTmpOutVar_0);
      ho_RegionUnion6.Dispose();
      ho_RegionUnion6 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_RegionUnion6, out ExpTmpOutVar_0);
      ho_RegionUnion6.Dispose();
      ho_RegionUnion6 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The final o_Region comes from two more concat_region calls. The first passes o_BondRegion
      // again and the second passes o_RegionPart, which now holds stage 6's result.
      concat_region(ho_o_BondRegion, ho_o_Region, out ExpTmpOutVar_0);
      ho_o_Region.Dispose();
      ho_o_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      concat_region(ho_o_RegionPart, ho_o_Region, out ExpTmpOutVar_0);
      ho_o_Region.Dispose();
      ho_o_Region = ExpTmpOutVar_0;
      }
      // All locals are disposed on the normal exit. o_Region and DetectFlag are left alive because
      // the caller receives and owns them.
      ho_ImaGr4_1x1.Dispose();
      ho_ImaLi4_1x1.Dispose();
      ho_ImaRedLinH4_1x1.Dispose();
      ho_ImaRedMeaH4_1x1.Dispose();
      ho_ImaRedLinV4_1x1.Dispose();
      ho_ImaRedMeaV4_1x1.Dispose();
      ho_ImaRedV4_1x1.Dispose();
      ho_ImaRedOV4_1x1.Dispose();
      ho_ImaRedClip4_1x1.Dispose();
      ho_ImaGr_85x21.Dispose();
      ho_ImaGr_15x3.Dispose();
      ho_ImaB1_1x1.Dispose();
      ho_ImaRSB_1x1.Dispose();
      ho_ImaC32R_1x1.Dispose();
      ho_RegP2Line4.Dispose();
      ho_RegP2V4.Dispose();
      ho_RegP2CorLin4.Dispose();
      ho_RegP2Inter4.Dispose();
      ho_RegP2LinV4.Dispose();
      ho_RegP2Clip4.Dispose();
      ho_P2RegDJ4.Dispose();
      ho_RegC32StdH.Dispose();
      ho_o_BondRegion.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionClosing2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_UnionRegions.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionClosing3.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_o_RegionPart.Dispose();
      ho_ImageThreshold1.Dispose();
      ho_ImageThreshold2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_RegionUnion.Dispose();
      ho_SelectedRegions5.Dispose();
      ho_RegionUnion1.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionUnion3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions7.Dispose();
      ho_RegionUnion4.Dispose();
      ho_RegionUnion5.Dispose();
      ho_RegionThreshold.Dispose();
      ho_ErosionRectangle.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionUnion6.Dispose();
      hv__Idx.Dispose();
      hv_ExpectedWordList.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Scale.Dispose();
      hv_Column1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error, the same set of locals is disposed before rethrowing, so a failed
      // lookup or operator does not leave native objects behind.
      ho_ImaGr4_1x1.Dispose();
      ho_ImaLi4_1x1.Dispose();
      ho_ImaRedLinH4_1x1.Dispose();
      ho_ImaRedMeaH4_1x1.Dispose();
      ho_ImaRedLinV4_1x1.Dispose();
      ho_ImaRedMeaV4_1x1.Dispose();
      ho_ImaRedV4_1x1.Dispose();
      ho_ImaRedOV4_1x1.Dispose();
      ho_ImaRedClip4_1x1.Dispose();
      ho_ImaGr_85x21.Dispose();
      ho_ImaGr_15x3.Dispose();
      ho_ImaB1_1x1.Dispose();
      ho_ImaRSB_1x1.Dispose();
      ho_ImaC32R_1x1.Dispose();
      ho_RegP2Line4.Dispose();
      ho_RegP2V4.Dispose();
      ho_RegP2CorLin4.Dispose();
      ho_RegP2Inter4.Dispose();
      ho_RegP2LinV4.Dispose();
      ho_RegP2Clip4.Dispose();
      ho_P2RegDJ4.Dispose();
      ho_RegC32StdH.Dispose();
      ho_o_BondRegion.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionClosing2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_UnionRegions.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionClosing3.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_o_RegionPart.Dispose();
      ho_ImageThreshold1.Dispose();
      ho_ImageThreshold2.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_RegionUnion.Dispose();
      ho_SelectedRegions5.Dispose();
      ho_RegionUnion1.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionUnion3.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions7.Dispose();
      ho_RegionUnion4.Dispose();
      ho_RegionUnion5.Dispose();
      ho_RegionThreshold.Dispose();
      ho_ErosionRectangle.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionUnion6.Dispose();
      hv__Idx.Dispose();
      hv_ExpectedWordList.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Scale.Dispose();
      hv_Column1.Dispose();

      // The original HalconException is rethrown so that the caller sees the HALCON error.
      throw HDevExpDefaultException;
    }
  }
}
