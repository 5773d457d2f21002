/*
 * Runs nine threshold-and-morphology checks over images and one inspection region, all looked up
 * by name, and reports which checks found something. Images, regions and scalar statistics come
 * from parallel name/value inputs. hv_TupleScale gives the factor each check reads by position 0
 * to 8, and hv_DetectFlag gets a 0/1 flag at the same positions. The checks run one after another
 * on shared scratch regions, in the order 0, 1, 2, 3, 8, 4, 5, 6, 7, and each one sets its flag
 * when its surviving area is positive. Checks 0, 1, 2, 8, 5 and 6 also merge their region into
 * ho_o_Region, which is finally scaled by 4. Every HALCON object is freed on both the normal path
 * and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  // Procedures => Can be called from IL directly

  // Main procedure of the action
  public void Test_C4_Secha_3_0 (HObject ho_ImageList, HObject ho_RegionList, out HObject ho_o_Region, 
      HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_TupleNames, HTuple hv_TupleValue, 
      HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {



    // Local iconic variables 

    HObject ho_ImaB_1x1, ho_ImaR_1x1, ho_ImaG_1x1, ho_ImaS_1x1;
    HObject ho_ImaH_1x1, ho_ImaV_1x1, ho_ImaRB_1x1, ho_ImaS_19x19;
    HObject ho_ImaS_31x31, ho_ImaS_51x51, ho_ImaS_101x101;
    HObject ho_ImaR_5x5, ho_ImaR_19x19, ho_ImaR_31x31, ho_ImaR_51x51;
    HObject ho_ImaR_101x101, ho_ImaG_5x5, ho_ImaG_19x19, ho_ImaG_31x31;
    HObject ho_ImaG_80x1, ho_ImaG_1x80, ho_ImaG_51x51, ho_ImaG_101x101;
    HObject ho_ImaG_201x1, ho_ImaG_1x201, ho_ImaB_5x5, ho_ImaB_19x19;
    HObject ho_ImaB_19x19xF, ho_ImaB_31x31, ho_ImaB_31x31xF;
    HObject ho_ImaB_35x35D, ho_ImaB_61x61xF, ho_ImaB_80x1, ho_ImaB_1x80;
    HObject ho_ImaB_51x51, ho_ImaB_101x101, ho_ImaB_85x85D, ho_ImaB_21x21D;
    HObject ho_ImaB_1x201, ho_ImaB_201x1, ho_ImaB_201x201, ho_ImaB_201x201xF;
    HObject ho_ImaB_501x501xF, ho_ImaG_3x3, ho_RegInter, ho_RegClip;
    HObject ho_RegDiff, ho_RegV, ho_RegLineV, ho_RegLineH, ho_Region;
    // ho_RegionErosion always holds an eroded copy of ho_RegInter, rebuilt with a different
    // rectangle size in each check. ho_RegionDilation is a general scratch region despite its
    // name: depending on the check it holds a second threshold mask or a widened core, and each
    // check overwrites it before use.
    HObject ho_RegionErosion, ho_RegionDilation;

    // Local control variables 

    HTuple hv_Index = new HTuple(), hv_RegionName = new HTuple();
    HTuple hv_MeanH = new HTuple(), hv_MeanS = new HTuple();
    HTuple hv_MeanV = new HTuple(), hv_MeanR = new HTuple();
    HTuple hv_MeanG = new HTuple(), hv_MeanB = new HTuple();
    // hv_Scale is reloaded from hv_TupleScale at the start of each check, so no check sees another
    // check's factor. hv_Area, filled by AreaCenter, decides whether a check fires.
    HTuple hv_MeanRB = new HTuple(), hv_Scale = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_ZoomFactor = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    HOperatorSet.GenEmptyObj(out ho_ImaB_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaR_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaG_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaS_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaH_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaV_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaRB_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaS_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImaS_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImaS_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImaS_101x101);
    HOperatorSet.GenEmptyObj(out ho_ImaR_5x5);
    HOperatorSet.GenEmptyObj(out ho_ImaR_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImaR_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImaR_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImaR_101x101);
    HOperatorSet.GenEmptyObj(out ho_ImaG_5x5);
    HOperatorSet.GenEmptyObj(out ho_ImaG_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImaG_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImaG_80x1);
    HOperatorSet.GenEmptyObj(out ho_ImaG_1x80);
    HOperatorSet.GenEmptyObj(out ho_ImaG_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImaG_101x101);
    HOperatorSet.GenEmptyObj(out ho_ImaG_201x1);
    HOperatorSet.GenEmptyObj(out ho_ImaG_1x201);
    HOperatorSet.GenEmptyObj(out ho_ImaB_5x5);
    HOperatorSet.GenEmptyObj(out ho_ImaB_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImaB_19x19xF);
    HOperatorSet.GenEmptyObj(out ho_ImaB_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImaB_31x31xF);
    HOperatorSet.GenEmptyObj(out ho_ImaB_35x35D);
    HOperatorSet.GenEmptyObj(out ho_ImaB_61x61xF);
    HOperatorSet.GenEmptyObj(out ho_ImaB_80x1);
    HOperatorSet.GenEmptyObj(out ho_ImaB_1x80);
    HOperatorSet.GenEmptyObj(out ho_ImaB_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImaB_101x101);
    HOperatorSet.GenEmptyObj(out ho_ImaB_85x85D);
    HOperatorSet.GenEmptyObj(out ho_ImaB_21x21D);
    HOperatorSet.GenEmptyObj(out ho_ImaB_1x201);
    HOperatorSet.GenEmptyObj(out ho_ImaB_201x1);
    HOperatorSet.GenEmptyObj(out ho_ImaB_201x201);
    HOperatorSet.GenEmptyObj(out ho_ImaB_201x201xF);
    HOperatorSet.GenEmptyObj(out ho_ImaB_501x501xF);
    HOperatorSet.GenEmptyObj(out ho_ImaG_3x3);
    HOperatorSet.GenEmptyObj(out ho_RegInter);
    HOperatorSet.GenEmptyObj(out ho_RegClip);
    HOperatorSet.GenEmptyObj(out ho_RegDiff);
    HOperatorSet.GenEmptyObj(out ho_RegV);
    HOperatorSet.GenEmptyObj(out ho_RegLineV);
    HOperatorSet.GenEmptyObj(out ho_RegLineH);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    // The flag output stays an empty tuple until TupleGenConst sizes it further down. If a lookup
    // fails before then, the exception leaves the method and the caller receives no outputs.
    hv_DetectFlag = new HTuple();
    try
    {
      // Each image is found by name. TupleFind gives the 0-based position of the name in
      // hv_ImageNames, or -1 when it is absent, and SelectObj counts from 1, hence the +1. A
      // missing name therefore yields index 0, outside SelectObj's range, so the call fails and
      // the catch block runs. If a name occurs twice, both positions are found and SelectObj
      // returns both images as one object tuple.
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x1", out hv_Index);
      // The out parameter replaces the reference, so the native object the variable held must be
      // released first. Without this Dispose it would no longer be reachable for explicit release.
      ho_ImaB_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_1x1", out hv_Index);
      ho_ImaR_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x1", out hv_Index);
      ho_ImaG_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_1x1", out hv_Index);
      ho_ImaS_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaH_1x1", out hv_Index);
      ho_ImaH_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaH_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaV_1x1", out hv_Index);
      ho_ImaV_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaV_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRB_1x1", out hv_Index);
      ho_ImaRB_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRB_1x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_19x19", out hv_Index);
      ho_ImaS_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_19x19, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_31x31", out hv_Index);
      ho_ImaS_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_31x31, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_51x51", out hv_Index);
      ho_ImaS_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_51x51, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_101x101", out hv_Index);
      ho_ImaS_101x101.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_101x101, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_5x5", out hv_Index);
      ho_ImaR_5x5.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_5x5, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_19x19", out hv_Index);
      ho_ImaR_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_19x19, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_31x31", out hv_Index);
      ho_ImaR_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_31x31, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_51x51", out hv_Index);
      ho_ImaR_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_51x51, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_101x101", out hv_Index);
      ho_ImaR_101x101.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_101x101, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_5x5", out hv_Index);
      ho_ImaG_5x5.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_5x5, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_19x19", out hv_Index);
      ho_ImaG_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_19x19, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_31x31", out hv_Index);
      ho_ImaG_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_31x31, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_80x1", out hv_Index);
      ho_ImaG_80x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_80x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x80", out hv_Index);
      ho_ImaG_1x80.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x80, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_51x51", out hv_Index);
      ho_ImaG_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_51x51, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_101x101", out hv_Index);
      ho_ImaG_101x101.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_101x101, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_201x1", out hv_Index);
      ho_ImaG_201x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_201x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x201", out hv_Index);
      ho_ImaG_1x201.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x201, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_5x5", out hv_Index);
      ho_ImaB_5x5.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_5x5, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19", out hv_Index);
      ho_ImaB_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_19x19, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19xF", out hv_Index);
      ho_ImaB_19x19xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_19x19xF, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_31x31", out hv_Index);
      ho_ImaB_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_31x31, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_31x31xF", out hv_Index);
      ho_ImaB_31x31xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_31x31xF, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_35x35D", out hv_Index);
      ho_ImaB_35x35D.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_35x35D, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_61x61xF", out hv_Index);
      ho_ImaB_61x61xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_61x61xF, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_80x1", out hv_Index);
      ho_ImaB_80x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_80x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x80", out hv_Index);
      ho_ImaB_1x80.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x80, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_51x51", out hv_Index);
      ho_ImaB_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_51x51, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_101x101", out hv_Index);
      ho_ImaB_101x101.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_101x101, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_85x85D", out hv_Index);
      ho_ImaB_85x85D.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_85x85D, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_21x21D", out hv_Index);
      ho_ImaB_21x21D.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_21x21D, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x201", out hv_Index);
      ho_ImaB_1x201.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x201, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x1", out hv_Index);
      ho_ImaB_201x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x1, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x201", out hv_Index);
      ho_ImaB_201x201.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x201, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x201xF", out hv_Index);
      ho_ImaB_201x201xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x201xF, hv_Index+1);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_501x501xF", out hv_Index);
      ho_ImaB_501x501xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_501x501xF, hv_Index+1);
      hv_Index.Dispose();
      // Each lookup searches the names independently. hv_ImageNames and hv_ImageList therefore
      // only have to agree with each other position by position; their order need not follow the
      // order of the lookups here.
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_3x3", out hv_Index);
      ho_ImaG_3x3.Dispose();
      HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_3x3, hv_Index+1);
      // TupleRegexpSelect keeps every entry of hv_RegionNames that the pattern matches anywhere
      // inside it, rather than requiring an exact name. TupleFind then locates the selected name
      // in the same tuple. None of the patterns contains a regex metacharacter, so each acts as a
      // literal substring.
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "检测区域Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegInter.Dispose();
      // ho_RegInter bounds every check. Each one intersects its candidate pixels with an eroded
      // copy of this region, so nothing outside it, or too close to its edge, can set a flag.
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegInter, hv_Index+1);
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "剔除区域Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegClip.Dispose();
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegClip, hv_Index+1);
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "工艺点Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegDiff.Dispose();
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegDiff, hv_Index+1);
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "主栅Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegV.Dispose();
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegV, hv_Index+1);
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "细主栅Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegLineV.Dispose();
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegLineV, hv_Index+1);
      hv_RegionName.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "细栅Z4", out hv_RegionName);
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_RegionName, out hv_Index);
      ho_RegLineH.Dispose();
      HOperatorSet.SelectObj(ho_RegionList, out ho_RegLineH, hv_Index+1);
      // Scalar statistics come from the parallel tuples hv_TupleNames and hv_TupleValue. Only the
      // first matching position is used, so a duplicate name resolves to its earliest value. An
      // absent name gives -1, and selecting position -1 fails, which sends control to the catch
      // block.
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanH", out hv_Index);
      hv_MeanH.Dispose();
      hv_MeanH = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanS", out hv_Index);
      hv_MeanS.Dispose();
      hv_MeanS = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanV", out hv_Index);
      hv_MeanV.Dispose();
      hv_MeanV = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanR", out hv_Index);
      hv_MeanR.Dispose();
      hv_MeanR = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanG", out hv_Index);
      hv_MeanG.Dispose();
      hv_MeanG = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanB", out hv_Index);
      hv_MeanB.Dispose();
      hv_MeanB = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      hv_Index.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, "MeanRB", out hv_Index);
      hv_MeanRB.Dispose();
      hv_MeanRB = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(0));
      // There is one flag per entry of hv_TupleScale, all starting at 0, and each check writes 1
      // at the same position as the scale factor it reads. Positions up to 8 are read from
      // hv_TupleScale, so it needs at least nine entries. With exactly nine entries, the flags
      // start as nine zeros.
      hv_DetectFlag.Dispose();
      HOperatorSet.TupleGenConst(hv_TupleScale.TupleLength(), 0, out hv_DetectFlag);
      // The output is reset to empty so that the Union2 calls below accumulate only regions found
      // in this call.
      ho_o_Region.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_Region);
      // Check 0 finds bright spots in ho_ImaB_35x35D and then keeps dark pixels of ho_ImaB_1x1
      // around them.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(0);
      // The lower bound is 128 plus at least 8, capped at 255. With MeanB = 40 and Scale = 1: 40 *
      // 0.7 = 28 and max(8, 28) = 28, so pixels 156..255 are kept. With MeanB = 5 the floor of 8
      // applies and the bound is 136.
      ho_Region.Dispose();
      HOperatorSet.Threshold(ho_ImaB_35x35D, out ho_Region, (new HTuple(255)).TupleMin2(128+((new HTuple(8)).TupleMax2(hv_MeanB*0.7*hv_Scale))), 
          255);
      // A 65 x 65 erosion pulls the inspection region in by about 32 pixels on every side, so
      // bright pixels near its border are discarded.
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 65, 65);
      {
      // HALCON operators write to a new output object, so each in-place step goes through a
      // temporary: the result is stored, the old region is disposed, and the variable takes the
      // result. Disposing the input before the operator runs would hand the operator a freed
      // object.
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // A radius-2.5 closing joins bright pixels separated by gaps of a few pixels before they are
      // split into components.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Components under 100 pixels are dropped. The rest are merged back into one region so that
      // the dilation below treats them together.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The 55 x 55 dilation grows each kept spot by about 27 pixels per side, turning it into a
      // search window for the next threshold.
      HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 55, 55);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // This builds the dark-pixel mask. Its upper bound is 255 - MeanB - max(15, MeanB), clamped
      // at 0. MeanB = 40 gives 255 - 40 - 40 = 175, and MeanB = 10 gives 255 - 10 - 15 = 230.
      // MeanB = 130 gives a raw -5, which the clamp turns into 0, so only pixels of value 0
      // remain.
      HOperatorSet.Threshold(ho_ImaB_1x1, out ho_RegionDilation, 0, (new HTuple(0)).TupleMax2(255-hv_MeanB-((new HTuple(15)).TupleMax2(hv_MeanB))));
      {
      HObject ExpTmpOutVar_0;
      // Only dark pixels inside the grown windows survive, so this check needs both a bright spot
      // and dark pixels near it.
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // A smaller erosion, about 13 pixels per side, trims the result again. The 55 x 55 dilation
      // can push the windows back to within about 5 pixels of the border.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 27, 27);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // A radius-3.5 closing joins pieces of the dark area that are a few pixels apart.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // This is a core-and-neighbourhood filter. The opening keeps only parts wide enough to hold
      // a disc of radius 9.5, the dilation widens that core by 90.5, and the intersection below
      // keeps the pixels of ho_Region within about 90 pixels of such a core. Thin strands far from
      // any thick part are removed, while thin parts near a core stay.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 9.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 90.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // A radius-6.5 closing joins pieces less than about 13 pixels apart before the components
      // are measured.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 6.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Both shape filters must pass, since the second works on the output of the first: a
      // component needs at least 10000 pixels and a maximum diameter of at least 400 pixels.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 10000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "max_diameter", "and", 
          400, 9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Union1 merges all survivors into one region, so a single AreaCenter call gives their total
      // area. When nothing survived, the area is 0.
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // A positive total area sets this check's flag to 1 and adds its region to ho_o_Region.
      // Otherwise the flag stays 0 and the output is unchanged.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[0] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // Check 1 uses only dark pixels in ho_ImaB_1x1, with larger size limits than check 0.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(1);
      ho_Region.Dispose();
      // Here hv_Scale multiplies the whole upper bound. With MeanB = 40: max(15, 40 * 1.4) = 56
      // and 255 - 40 - 56 = 159. Scale = 1.2 raises it to 190.8, admitting brighter pixels. The
      // outer max with 0 stops the bound from going negative once MeanB exceeds about 106, where
      // 255 - 2.4 * MeanB drops below 0.
      HOperatorSet.Threshold(ho_ImaB_1x1, out ho_Region, 0, (new HTuple(0)).TupleMax2((255-hv_MeanB-((new HTuple(15)).TupleMax2(hv_MeanB*1.4)))*hv_Scale));
      ho_RegionErosion.Dispose();
      // The 27 x 27 erosion keeps about 13 pixels away from every edge of the inspection region.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 27, 27);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // The core opening here uses radius 23.5, so only parts at least about 47 pixels wide seed
      // the 90.5 neighbourhood. Narrower dark areas survive only within about 90 pixels of such a
      // part.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 23.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 90.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 6.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // These limits are stricter than in check 0: at least 20000 pixels and a maximum diameter of
      // at least 500.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 20000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "max_diameter", "and", 
          500, 9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // As in check 0, a positive area sets flag 1 and merges the region into the output.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[1] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // Check 2 combines low hue in ho_ImaH_1x1 with low values in ho_ImaR_1x1.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(2);
      ho_Region.Dispose();
      // The hue bound is MeanH - 25, capped at 80 and clamped at 0. MeanH = 60 gives 35, MeanH =
      // 120 gives 80, and MeanH = 20 gives 0.
      HOperatorSet.Threshold(ho_ImaH_1x1, out ho_Region, 0, (new HTuple(0)).TupleMax2((hv_MeanH-25).TupleMin2(80)));
      {
      HObject ExpTmpOutVar_0;
      // The 3 x 3 closing fills one-pixel gaps before the 9 x 9 opening removes every part too
      // small to hold a 9 x 9 rectangle.
      HOperatorSet.ClosingRectangle1(ho_Region, out ExpTmpOutVar_0, 3, 3);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningRectangle1(ho_Region, out ExpTmpOutVar_0, 9, 9);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // The red bound is 255 - 2.5 * MeanR * Scale - 25, clamped at 0. MeanR = 40 and Scale = 1
      // give 255 - 100 - 25 = 130. The bound reaches 0 once 2.5 * MeanR * Scale is at least 230,
      // for example MeanR = 92 at Scale = 1, and then only pixels of value 0 pass.
      HOperatorSet.Threshold(ho_ImaR_1x1, out ho_RegionDilation, 0, (new HTuple(0)).TupleMax2(255-hv_MeanR*2.5*hv_Scale-25));
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // A 2 x 2 erosion removes only about one pixel at the border, so this check reaches almost
      // to the edge of the inspection region.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 2, 2);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // The core (radius 5.5) and neighbourhood (30.5) are smaller than in checks 0 and 1, so
      // compact areas about 11 pixels wide already seed a neighbourhood.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 5.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 30.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // No closing follows the intersection here. Pieces it split apart are measured as separate
      // components against the 1500-pixel limit.
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 1500, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // A positive area sets flag 2 and merges the region into the output.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[2] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // Check 3 follows the same hue and red pattern as check 2, but with a fixed hue bound of 80,
      // a stricter red bound and a very large core.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(3);
      ho_Region.Dispose();
      HOperatorSet.Threshold(ho_ImaH_1x1, out ho_Region, 0, 80);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingRectangle1(ho_Region, out ExpTmpOutVar_0, 3, 3);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningRectangle1(ho_Region, out ExpTmpOutVar_0, 9, 9);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // With MeanR = 40 and Scale = 1 the bound is 255 - 80 - 80 = 95. It is clamped at 0 once 2 *
      // MeanR * Scale reaches 175.
      HOperatorSet.Threshold(ho_ImaR_1x1, out ho_RegionDilation, 0, (new HTuple(0)).TupleMax2(255-hv_MeanR*2*hv_Scale-80));
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 3, 3);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The radius-1.5 opening strips parts about three pixels wide or less from the region
      // itself, not only from the core.
      HOperatorSet.OpeningCircle(ho_Region, out ExpTmpOutVar_0, 1.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // The core opening uses radius 1003.5, so only parts holding a disc roughly 2000 pixels
      // across seed the 20.5-pixel neighbourhood. When no part is that large, the core is empty,
      // the intersection below empties the region, and the flag stays 0.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 1003.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 20.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 500, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // This check only sets its flag; its region is not merged into ho_o_Region.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[3] = 1;
      }
      // The check that reads position 8 runs here, between positions 3 and 4, and writes its flag
      // at position 8.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(8);
      ho_Region.Dispose();
      // Hue 0..80 is combined with ho_ImaRB_1x1 at or below 128. Both bounds are fixed and do not
      // depend on the statistics.
      HOperatorSet.Threshold(ho_ImaH_1x1, out ho_Region, 0, 80);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingRectangle1(ho_Region, out ExpTmpOutVar_0, 3, 3);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The 15 x 15 opening is larger than the 9 x 9 used in checks 2 and 3, so only broader
      // low-hue areas survive.
      HOperatorSet.OpeningRectangle1(ho_Region, out ExpTmpOutVar_0, 15, 15);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      HOperatorSet.Threshold(ho_ImaRB_1x1, out ho_RegionDilation, 0, 128);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 51 x 51 erosion keeps about 25 pixels away from every edge of the inspection region.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 51, 51);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The radius-10.5 opening acts on the region itself, so any part narrower than about 21
      // pixels is removed outright rather than kept near a core.
      HOperatorSet.OpeningCircle(ho_Region, out ExpTmpOutVar_0, 10.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Components need at least 5000 pixels; this check has no diameter limit.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 5000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // A positive area sets flag 8 and merges the region into the output.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[8] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // Check 4 finds bright pixels in ho_ImaB_85x85D far from the region border and filters them
      // in two component passes.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(4);
      ho_Region.Dispose();
      // The lower bound is 128 + 5 * Scale, capped at 255. Scale = 1 gives 133 and Scale = 2 gives
      // 138. From Scale = 25.4 on, the range narrows to 255..255.
      HOperatorSet.Threshold(ho_ImaB_85x85D, out ho_Region, (new HTuple(255)).TupleMin2(128+(5*hv_Scale)), 
          255);
      ho_RegionErosion.Dispose();
      // A 295 x 295 erosion keeps about 147 pixels away from every edge of the inspection region.
      // Checks 4 and 5 use this widest margin.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 295, 295);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 3.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The first pass drops components under 2000 pixels before nearby survivors are fused.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 2000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // A radius-10.5 closing on the merged survivors joins spots less than about 21 pixels apart.
      // The second Connection splits the result again, so the 15000-pixel and 600-pixel-diameter
      // limits apply to the joined groups.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 10.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 15000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "max_diameter", "and", 
          600, 9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // This check only sets flag 4; its region is not merged into ho_o_Region.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[4] = 1;
      }
      // Check 5 finds bright pixels in ho_ImaB_501x501xF, with a bound tied to MeanB.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(5);
      ho_Region.Dispose();
      // The lower bound is 131 + 0.12 * MeanB * Scale, capped at 255. MeanB = 40 and Scale = 1
      // give 131 + 4.8 = 135.8.
      HOperatorSet.Threshold(ho_ImaB_501x501xF, out ho_Region, (new HTuple(255)).TupleMin2(131+hv_MeanB*0.12*hv_Scale), 
          255);
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 295, 295);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The radius-10.5 closing merges nearby pixels. The radius-55.5 core then needs parts about
      // 111 pixels wide, and only pixels within about 50 pixels of them stay.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 10.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 55.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 50.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Components need at least 20000 pixels; there is no diameter limit in this check.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 20000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // A positive area sets flag 5 and merges the region into the output.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[5] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // In check 6 both thresholds scale with MeanB and hv_Scale, one on ho_ImaB_501x501xF and one
      // on ho_ImaB_1x1, and a pixel must pass both.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(6);
      ho_Region.Dispose();
      // The lower bound is 132 + 0.3 * MeanB * Scale, capped at 255. MeanB = 40 and Scale = 1 give
      // 144.
      HOperatorSet.Threshold(ho_ImaB_501x501xF, out ho_Region, (new HTuple(255)).TupleMin2(132+hv_MeanB*0.3*hv_Scale), 
          255);
      ho_RegionDilation.Dispose();
      // The lower bound is 255 - MeanB + min(MeanB, 3 + 0.3 * MeanB * Scale). The inner min keeps
      // it at most 255, so the range is never inverted. With MeanB = 40 and Scale = 1: 3 + 12 = 15
      // and min(40, 15) = 15, giving 230..255.
      HOperatorSet.Threshold(ho_ImaB_1x1, out ho_RegionDilation, 255-hv_MeanB+(hv_MeanB.TupleMin2(3+hv_MeanB*0.3*hv_Scale)), 
          255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 55 x 55 erosion keeps about 27 pixels away from every edge of the inspection region.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 55, 55);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 10.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation.Dispose();
      // The core needs parts about 121 pixels wide (radius 60.5), and pixels within about 50
      // pixels of such a core are kept.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionDilation, 60.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_RegionDilation, out ExpTmpOutVar_0, 50.5);
      ho_RegionDilation.Dispose();
      ho_RegionDilation = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // At 25000 pixels this is the largest area limit of any check.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 25000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // A positive area sets flag 6 and merges the region into the output.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[6] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_Region, ho_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
      }
      // Check 7 finds bright pixels in ho_ImaB_21x21D, with a low floor on the bound and a
      // grow-then-merge step before the final size test.
      hv_Scale.Dispose();
      hv_Scale = hv_TupleScale.TupleSelect(7);
      ho_Region.Dispose();
      // The lower bound is 128 + max(3, 0.12 * MeanB * Scale), capped at 255. MeanB = 40 gives 128
      // + 4.8 = 132.8. MeanB = 10 gives 1.2, which is raised to the floor of 3, so the bound is
      // 131.
      HOperatorSet.Threshold(ho_ImaB_21x21D, out ho_Region, (new HTuple(255)).TupleMin2(128+((new HTuple(3)).TupleMax2(hv_MeanB*0.12*hv_Scale))), 
          255);
      ho_RegionErosion.Dispose();
      // The 135 x 135 erosion keeps about 67 pixels away from every edge of the inspection region.
      HOperatorSet.ErosionRectangle1(ho_RegInter, out ho_RegionErosion, 135, 135);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 5.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Specks under 100 pixels are dropped before the remaining spots are grown.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Each surviving spot grows by 6.5 pixels, and the radius-15.5 closing then fuses spots
      // whose grown outlines lie within about 31 pixels. Clusters of small spots can thus meet the
      // 6000-pixel and 200-pixel-diameter limits together, with the grown pixels counted.
      HOperatorSet.DilationCircle(ho_Region, out ExpTmpOutVar_0, 6.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 15.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 6000, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "max_diameter", "and", 
          200, 9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // This check only sets flag 7; its region is not merged into ho_o_Region.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[7] = 1;
      }
      // ho_o_Region holds only the merged regions of checks 0, 1, 2, 8, 5 and 6. ZoomRegion
      // multiplies its coordinates by 4 in rows and columns, so a pixel at row 100, column 50 maps
      // to row 400, column 200, and areas grow about 16 times. The area and diameter limits above
      // were applied before this scaling.
      hv_ZoomFactor.Dispose();
      hv_ZoomFactor = 4;
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ZoomRegion(ho_o_Region, out ExpTmpOutVar_0, hv_ZoomFactor, hv_ZoomFactor);
      ho_o_Region.Dispose();
      ho_o_Region = ExpTmpOutVar_0;
      }
      // On normal exit every local object is freed. ho_o_Region and hv_DetectFlag are not
      // disposed, since they pass to the caller, who then owns them.
      ho_ImaB_1x1.Dispose();
      ho_ImaR_1x1.Dispose();
      ho_ImaG_1x1.Dispose();
      ho_ImaS_1x1.Dispose();
      ho_ImaH_1x1.Dispose();
      ho_ImaV_1x1.Dispose();
      ho_ImaRB_1x1.Dispose();
      ho_ImaS_19x19.Dispose();
      ho_ImaS_31x31.Dispose();
      ho_ImaS_51x51.Dispose();
      ho_ImaS_101x101.Dispose();
      ho_ImaR_5x5.Dispose();
      ho_ImaR_19x19.Dispose();
      ho_ImaR_31x31.Dispose();
      ho_ImaR_51x51.Dispose();
      ho_ImaR_101x101.Dispose();
      ho_ImaG_5x5.Dispose();
      ho_ImaG_19x19.Dispose();
      ho_ImaG_31x31.Dispose();
      ho_ImaG_80x1.Dispose();
      ho_ImaG_1x80.Dispose();
      ho_ImaG_51x51.Dispose();
      ho_ImaG_101x101.Dispose();
      ho_ImaG_201x1.Dispose();
      ho_ImaG_1x201.Dispose();
      ho_ImaB_5x5.Dispose();
      ho_ImaB_19x19.Dispose();
      ho_ImaB_19x19xF.Dispose();
      ho_ImaB_31x31.Dispose();
      ho_ImaB_31x31xF.Dispose();
      ho_ImaB_35x35D.Dispose();
      ho_ImaB_61x61xF.Dispose();
      ho_ImaB_80x1.Dispose();
      ho_ImaB_1x80.Dispose();
      ho_ImaB_51x51.Dispose();
      ho_ImaB_101x101.Dispose();
      ho_ImaB_85x85D.Dispose();
      ho_ImaB_21x21D.Dispose();
      ho_ImaB_1x201.Dispose();
      ho_ImaB_201x1.Dispose();
      ho_ImaB_201x201.Dispose();
      ho_ImaB_201x201xF.Dispose();
      ho_ImaB_501x501xF.Dispose();
      ho_ImaG_3x3.Dispose();
      ho_RegInter.Dispose();
      ho_RegClip.Dispose();
      ho_RegDiff.Dispose();
      ho_RegV.Dispose();
      ho_RegLineV.Dispose();
      ho_RegLineH.Dispose();
      ho_Region.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDilation.Dispose();

      // Control tuples also hold native data, so they are released alongside the iconic objects.
      hv_Index.Dispose();
      hv_RegionName.Dispose();
      hv_MeanH.Dispose();
      hv_MeanS.Dispose();
      hv_MeanV.Dispose();
      hv_MeanR.Dispose();
      hv_MeanG.Dispose();
      hv_MeanB.Dispose();
      hv_MeanRB.Dispose();
      hv_Scale.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_ZoomFactor.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)

    {
      // Any HalconException from a lookup or operator lands here. The same locals are freed and
      // the exception is thrown again, so the caller sees the failure and receives no outputs.
      ho_ImaB_1x1.Dispose();
      ho_ImaR_1x1.Dispose();
      ho_ImaG_1x1.Dispose();
      ho_ImaS_1x1.Dispose();
      ho_ImaH_1x1.Dispose();
      ho_ImaV_1x1.Dispose();
      ho_ImaRB_1x1.Dispose();
      ho_ImaS_19x19.Dispose();
      ho_ImaS_31x31.Dispose();
      ho_ImaS_51x51.Dispose();
      ho_ImaS_101x101.Dispose();
      ho_ImaR_5x5.Dispose();
      ho_ImaR_19x19.Dispose();
      ho_ImaR_31x31.Dispose();
      ho_ImaR_51x51.Dispose();
      ho_ImaR_101x101.Dispose();
      ho_ImaG_5x5.Dispose();
      ho_ImaG_19x19.Dispose();
      ho_ImaG_31x31.Dispose();
      ho_ImaG_80x1.Dispose();
      ho_ImaG_1x80.Dispose();
      ho_ImaG_51x51.Dispose();
      ho_ImaG_101x101.Dispose();
      ho_ImaG_201x1.Dispose();
      ho_ImaG_1x201.Dispose();
      ho_ImaB_5x5.Dispose();
      ho_ImaB_19x19.Dispose();
      ho_ImaB_19x19xF.Dispose();
      ho_ImaB_31x31.Dispose();
      ho_ImaB_31x31xF.Dispose();
      ho_ImaB_35x35D.Dispose();
      ho_ImaB_61x61xF.Dispose();
      ho_ImaB_80x1.Dispose();
      ho_ImaB_1x80.Dispose();
      ho_ImaB_51x51.Dispose();
      ho_ImaB_101x101.Dispose();
      ho_ImaB_85x85D.Dispose();
      ho_ImaB_21x21D.Dispose();
      ho_ImaB_1x201.Dispose();
      ho_ImaB_201x1.Dispose();
      ho_ImaB_201x201.Dispose();
      ho_ImaB_201x201xF.Dispose();
      ho_ImaB_501x501xF.Dispose();
      ho_ImaG_3x3.Dispose();
      ho_RegInter.Dispose();
      ho_RegClip.Dispose();
      ho_RegDiff.Dispose();
      ho_RegV.Dispose();
      ho_RegLineV.Dispose();
      ho_RegLineH.Dispose();
      ho_Region.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDilation.Dispose();

      hv_Index.Dispose();
      hv_RegionName.Dispose();
      hv_MeanH.Dispose();
      hv_MeanS.Dispose();
      hv_MeanV.Dispose();
      hv_MeanR.Dispose();
      hv_MeanG.Dispose();
      hv_MeanB.Dispose();
      hv_MeanRB.Dispose();
      hv_Scale.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_ZoomFactor.Dispose();

      throw HDevExpDefaultException;
    }
  }


}
