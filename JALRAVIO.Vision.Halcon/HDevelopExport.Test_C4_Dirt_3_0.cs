/*
 * Runs a chain of threshold-and-morphology passes over pre-filtered images and mask regions, which
 * arrive as name-tagged object tuples. It sets DetectFlag entries for channels that find something
 * and gathers some of the hits into o_RegionDirt. Images, masks and mean values are looked up by
 * name first. Each pass then thresholds one to four images with limits built from those means and
 * a TupleScale multiplier, clips the result to the masks, cleans it with morphology and drops
 * small blobs. A pass left with any area zooms its region by 4 and sets its flag; only some passes
 * also merge it into o_RegionDirt.
 */
using HalconDotNet;

public partial class HDevelopExport {

  /// <summary>
  /// ImageOut and ImageNames are parallel: the image named at 0-based position i of ImageNames is
  /// object i+1 of ImageOut. RegionOut and RegionNames pair the same way. TupleNames and TupleValue
  /// pair each name with the value at the same 0-based index. TupleScale supplies one multiplier
  /// per detection channel and must hold at least 11 entries, because index 10 is read. DetectFlag
  /// ends with one 0-or-1 entry per TupleScale element.
  /// </summary>
  public void Test_C4_Dirt_3_0 (HObject ho_ImageOut, HObject ho_RegionOut, 
      out HObject ho_o_RegionDirt, HTuple hv_ImageNames, HTuple hv_RegionNames, 
      HTuple hv_TupleNames, HTuple hv_TupleValue, HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {

    // Local iconic variables
    HObject ho_ImageS_7x1, ho_ImageS_1x1, ho_ImageS_9x9;
    HObject ho_ImageS_19x19, ho_ImageS_31x31, ho_ImageS_51x51;
    HObject ho_ImageR_1x1, ho_ImageR_5x1, ho_ImageR_5x5;
    HObject ho_ImageR_19x19, ho_ImageR_31x31, ho_ImageR_51x51;
    HObject ho_ImageB_1x1, ho_ImageB_5x5xF, ho_ImageB_11x11xF;
    HObject ho_ImageB_19x19, ho_ImageB_19x19xF, ho_ImageB_31x31xF;
    HObject ho_ImageB_51x51, ho_ImageG_3x3, ho_ImageG_31x31;
    // ho_RegIntmp through ho_RegZ4 hold masks taken from RegionOut and are read by many passes.
    // The other ho_Region variables are scratch and are overwritten from pass to pass.
    HObject ho_ImageV_1x1, ho_ImageRB_1x1, ho_RegIntmp;
    HObject ho_RegDifftmp, ho_RegVtmp, ho_RegLineH, ho_RegZ4;
    HObject ho_Region, ho_Region1, ho_Region2, ho_RegionErosion;
    HObject ho_RegionMask, ho_RegionDilation, ho_RegionDilation1;
    HObject ho_RegionOpening, ho_RegionOpening1, ho_RegionOpening2;
    HObject ho_RegionDilation2;

    // Local control variables
    HTuple hv_Tupleidx = new HTuple(), hv_Selected = new HTuple();
    HTuple hv_Mean_s = new HTuple(), hv_Mean_r = new HTuple();
    HTuple hv_Mean_b = new HTuple(), hv_Mean_v = new HTuple();
    // hv_s holds the TupleScale multiplier of the current pass and is reloaded before each pass.
    HTuple hv_Zoom1 = new HTuple(), hv_s = new HTuple();
    // Area is what decides whether a pass found anything; it is refreshed by AreaCenter at the end
    // of each pass.
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_Zoom = new HTuple();
    HTuple hv_Value1 = new HTuple(), hv_Value2 = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_RegionDirt);
    HOperatorSet.GenEmptyObj(out ho_ImageS_7x1);
    HOperatorSet.GenEmptyObj(out ho_ImageS_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImageS_9x9);
    HOperatorSet.GenEmptyObj(out ho_ImageS_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImageS_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImageS_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImageR_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImageR_5x1);
    HOperatorSet.GenEmptyObj(out ho_ImageR_5x5);
    HOperatorSet.GenEmptyObj(out ho_ImageR_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImageR_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImageR_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImageB_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImageB_5x5xF);
    HOperatorSet.GenEmptyObj(out ho_ImageB_11x11xF);
    HOperatorSet.GenEmptyObj(out ho_ImageB_19x19);
    HOperatorSet.GenEmptyObj(out ho_ImageB_19x19xF);
    HOperatorSet.GenEmptyObj(out ho_ImageB_31x31xF);
    HOperatorSet.GenEmptyObj(out ho_ImageB_51x51);
    HOperatorSet.GenEmptyObj(out ho_ImageG_3x3);
    HOperatorSet.GenEmptyObj(out ho_ImageG_31x31);
    HOperatorSet.GenEmptyObj(out ho_ImageV_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImageRB_1x1);
    HOperatorSet.GenEmptyObj(out ho_RegIntmp);
    HOperatorSet.GenEmptyObj(out ho_RegDifftmp);
    HOperatorSet.GenEmptyObj(out ho_RegVtmp);
    HOperatorSet.GenEmptyObj(out ho_RegLineH);
    HOperatorSet.GenEmptyObj(out ho_RegZ4);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_Region2);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionMask);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    // DetectFlag stays an empty tuple until it is sized from TupleScale after the name lookups.
    hv_DetectFlag = new HTuple();
    try
    {
      //Get image data
      hv_Tupleidx.Dispose();
      // Lookup pattern repeated for every image: TupleFind returns the 0-based position of the
      // name in ImageNames, or -1 when the name is absent. If a name occurs twice, both positions
      // come back, and the variable ends up holding two images.
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_7x1", out hv_Tupleidx);
      // HDevDisposeHelper releases the temporary HTuple created by hv_Tupleidx+1 when the using
      // block ends.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The placeholder is disposed before SelectObj writes a new handle into the variable, so its
      // HALCON memory is freed. The same Dispose-then-assign order is used for every output below,
      // and the ExpTmpOutVar_0 blocks apply it to in-place updates.
      ho_ImageS_7x1.Dispose();
      // SelectObj counts objects from 1, hence the +1: a name at position 2 of ImageNames selects
      // object 3. A missing name gives -1 + 1 = 0, which lies outside the object range. HALCON
      // then raises a HalconException and the catch block runs.
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_7x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_1x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageS_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_1x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_9x9", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageS_9x9.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_9x9, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_19x19", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageS_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_19x19, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_31x31", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageS_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_31x31, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaS_51x51", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageS_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageS_51x51, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_1x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_1x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_5x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_5x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_5x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_5x5", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_5x5.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_5x5, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_19x19", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_19x19, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_31x31", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_31x31, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaR_51x51", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageR_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageR_51x51, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_1x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_5x5xF", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_5x5xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_5x5xF, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_11x11xF", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_11x11xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_11x11xF, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_19x19.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_19x19, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19xF", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_19x19xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_19x19xF, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_31x31xF", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_31x31xF.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_31x31xF, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaB_51x51", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageB_51x51.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageB_51x51, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_3x3", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageG_3x3.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageG_3x3, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaG_31x31", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageG_31x31.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageG_31x31, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaV_1x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageV_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageV_1x1, hv_Tupleidx+1);
      }
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaRB_1x1", out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageRB_1x1.Dispose();
      HOperatorSet.SelectObj(ho_ImageOut, out ho_ImageRB_1x1, hv_Tupleidx+1);
      }
      //
      //Get region data
      hv_Selected.Dispose();
      // Region names are matched by regular expression, with the parentheses escaped so they match
      // literally. Any name containing 4(RegInter) is selected, wherever that text sits in the
      // name.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegInter\\)", out hv_Selected);
      hv_Tupleidx.Dispose();
      // TupleFind turns the matched name back into its position so SelectObj can pick the region.
      // The pattern is expected to match exactly one name.
      HOperatorSet.TupleFind(hv_RegionNames, hv_Selected, out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegIntmp.Dispose();
      HOperatorSet.SelectObj(ho_RegionOut, out ho_RegIntmp, hv_Tupleidx+1);
      }
      hv_Selected.Dispose();
      // The RegDiff mask is later grown by 5 or 7 pixels and subtracted from the candidates of
      // most passes.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegDiff\\)", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Selected, out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegDifftmp.Dispose();
      HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDifftmp, hv_Tupleidx+1);
      }
      hv_Selected.Dispose();
      // The RegV mask is read only by the two final passes, which keep candidates inside it.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegV\\)", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Selected, out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegVtmp.Dispose();
      HOperatorSet.SelectObj(ho_RegionOut, out ho_RegVtmp, hv_Tupleidx+1);
      }
      hv_Selected.Dispose();
      // The RegLineH mask is removed from the bright G-image mask in the two passes that build
      // one.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegLineH\\)", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Selected, out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegLineH.Dispose();
      HOperatorSet.SelectObj(ho_RegionOut, out ho_RegLineH, hv_Tupleidx+1);
      }
      hv_Selected.Dispose();
      // This pattern has no escaped parentheses. It selects the region stored in RegZ4, which is
      // subtracted from candidates in the second, third and fourth flag-0 passes.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "剔除区域Z4", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Selected, out hv_Tupleidx);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_RegZ4.Dispose();
      HOperatorSet.SelectObj(ho_RegionOut, out ho_RegZ4, hv_Tupleidx+1);
      }
      //
      hv_Selected.Dispose();
      // Mean values come from TupleValue at the position of the matching name. MeanS has no $
      // anchor, so it matches a name containing MeanS anywhere, while the three patterns below
      // must end the name.
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanS", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Selected, out hv_Tupleidx);
      hv_Mean_s.Dispose();
      // TupleSelect is 0-based, so the index from TupleFind is used unchanged, unlike the +1
      // needed for SelectObj.
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Tupleidx, out hv_Mean_s);
      hv_Selected.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanR$", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Selected, out hv_Tupleidx);
      hv_Mean_r.Dispose();
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Tupleidx, out hv_Mean_r);
      hv_Selected.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanB$", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Selected, out hv_Tupleidx);
      hv_Mean_b.Dispose();
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Tupleidx, out hv_Mean_b);
      hv_Selected.Dispose();
      // Mean_v feeds only the upper limits on ImageV_1x1 in the second and third flag-0 passes.
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanV$", out hv_Selected);
      hv_Tupleidx.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Selected, out hv_Tupleidx);
      hv_Mean_v.Dispose();
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Tupleidx, out hv_Mean_v);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_DetectFlag.Dispose();
      // DetectFlag gets one 0 per TupleScale entry, and each pass later sets its own slot to 1. No
      // pass writes slot 4, so that slot stays 0.
      HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
      }
      //
      hv_Zoom1.Dispose();
      // This zoom factor serves only the first pass; later passes use hv_Zoom, which is also 4.
      hv_Zoom1 = 4;
      ho_o_RegionDirt.Dispose();
      // The output starts empty and grows only through Union2 in the passes that merge their hits.
      HOperatorSet.GenEmptyRegion(out ho_o_RegionDirt);
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-0 multiplier scales how far the thresholds of the next four passes rise above
      // their base values.
      hv_s = hv_TupleScale.TupleSelect(0);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // Keeps R_19x19 pixels from a lower limit up to 255. The limit is 148 plus the mean R,
      // capped at 30, times 0.15 times s. Mean_r = 20 with s = 1 gives 151; Mean_r = 50 is capped
      // to 30 and gives 152.5. TupleMin2 with 255 holds the limit inside the 8-bit range when s is
      // large.
      HOperatorSet.Threshold(ho_ImageR_19x19, out ho_Region, (new HTuple(255)).TupleMin2(
          148+((new HTuple(30)).TupleMin2(hv_Mean_r))*0.15*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S_19x19 limit grows with 255 - Mean_s, capped at 30. Mean_s = 240 with s = 1 gives 141
      // + 15 * 0.3 = 145.5; Mean_s = 100 is capped and gives 150.
      HOperatorSet.Threshold(ho_ImageS_19x19, out ho_Region1, (new HTuple(255)).TupleMin2(
          141+((new HTuple(30)).TupleMin2(255-hv_Mean_s))*0.3*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      // Only pixels that pass both the R test and the S test stay candidates.
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region2.Dispose();
      // Very dark pixels of ImageR_1x1, gray values 0 to 30, form a mask of areas that candidates
      // must keep away from.
      HOperatorSet.Threshold(ho_ImageR_1x1, out ho_Region2, 0, 30);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region2, out ExpTmpOutVar_0);
      ho_Region2.Dispose();
      ho_Region2 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Only dark components of at least 300 pixels count, so isolated dark specks mask nothing.
      HOperatorSet.SelectShape(ho_Region2, out ExpTmpOutVar_0, "area", "and", 300, 
          999999999);
      ho_Region2.Dispose();
      ho_Region2 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region2, out ExpTmpOutVar_0);
      ho_Region2.Dispose();
      ho_Region2 = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // An 11x11 erosion pulls the RegInter mask in by 5 pixels on every side.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
      ho_RegionMask.Dispose();
      // Only the large dark areas that lie inside the shrunken RegInter mask are used.
      HOperatorSet.Intersection(ho_Region2, ho_RegionErosion, out ho_RegionMask);
      ho_RegionDilation.Dispose();
      // These dark areas are grown back by 5 pixels and subtracted, so candidates within about 5
      // pixels of a large dark area are dropped.
      HOperatorSet.DilationRectangle1(ho_RegionMask, out ho_RegionDilation, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The same 11x11 erosion is built again, and candidates are clipped to it, keeping them at
      // least 5 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      // RegDiff grown by 5 pixels is subtracted, so candidates on or near it are dropped.
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Closing with radius 2 joins candidate pixels separated by small gaps before the size
      // filters.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      // Opening with radius 1.5 keeps only parts wide enough to hold that disc. Dilating these
      // cores by 3.5 and intersecting with the region restores the outline near the cores. Strands
      // farther than 3.5 pixels from any core are dropped.
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 1.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 3.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
      // Components under 10 pixels are discarded; the limit applies before zooming.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 10, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Union1 merges the survivors into one region so AreaCenter yields a single Area. With no
      // survivors the region is empty and Area is 0.
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // TupleGreater gives 1 or 0, so the pass counts as a hit only when some pixel survived.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        // ZoomRegion multiplies coordinates by 4 in both directions. A blob at row 10, column 20
        // lands near row 40, column 80, and its area grows about 16 times.
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom1, hv_Zoom1);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // The zoomed hits are added to the output, and earlier content of o_RegionDirt is kept.
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Sets the flag-0 slot; later flag-0 hits set the same slot again.
        hv_DetectFlag[0] = 1;
      }
      //
      hv_Zoom.Dispose();
      // hv_Zoom, set to 4, is the zoom factor for every remaining pass. It also divides some area
      // limits; for example, 100/hv_Zoom = 25.
      hv_Zoom = 4;
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_s = hv_TupleScale.TupleSelect(0);
      }
      hv_Value1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Value1 = 134 + min(100, Mean_b) * 0.1 * s, capped at 255. Mean_b = 60 with s = 1 gives
      // 140; Mean_b = 150 is capped to 100 and gives 144.
      hv_Value1 = (new HTuple(255)).TupleMin2(134+((new HTuple(100)).TupleMin2(hv_Mean_b))*0.1*hv_s);
      }
      ho_Region.Dispose();
      // Keeps bright pixels of ImageB_31x31xF, from Value1 up to 255.
      HOperatorSet.Threshold(ho_ImageB_31x31xF, out ho_Region, hv_Value1, 255);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The upper limit on ImageV_1x1 is Mean_v - 20 + 10, that is Mean_v - 10, and never below 0.
      // Mean_v = 50 keeps values 0 to 40; Mean_v = 8 keeps only 0.
      HOperatorSet.Threshold(ho_ImageV_1x1, out ho_Region1, 0, (new HTuple(0)).TupleMax2(
          hv_Mean_v-20+10));
      }
      {
      HObject ExpTmpOutVar_0;
      // Candidates must be both bright in B and within the V limit.
      HOperatorSet.Intersection(ho_Region1, ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 31x31 erosion keeps candidates at least 15 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 31, 31);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      // RegDiff grown by 7 pixels (15x15) is removed.
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 15, 15);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Pixels inside RegZ4 are removed as well.
      HOperatorSet.Difference(ho_Region, ho_RegZ4, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Closing with radius 2.5 bridges small gaps before the region is split into components.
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
      // Components below 50 pixels are dropped.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 50, 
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
      ho_RegionOpening.Dispose();
      // Opening with radius 3.5 finds the cores. Dilating them by 7.5 and intersecting keeps
      // candidate pixels within 7.5 pixels of a core, and drops components with no part thick
      // enough for a 3.5 disc.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionOpening, 3.5);
      ho_Region1.Dispose();
      HOperatorSet.DilationCircle(ho_RegionOpening, out ho_Region1, 7.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // A final closing with radius 5.5 smooths the kept region and can add pixels between nearby
      // parts. The area test below sees the closed region.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 5.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        // In this pass the flag is set before zooming; the order does not change the result.
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[0] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_s = hv_TupleScale.TupleSelect(0);
      }
      hv_Value2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Value2 caps Mean_b at 90 instead of 100. Mean_b = 60 with s = 1 gives 140; Mean_b = 120 is
      // capped to 90 and gives 143.
      hv_Value2 = (new HTuple(255)).TupleMin2(134+((new HTuple(90)).TupleMin2(hv_Mean_b))*0.1*hv_s);
      }
      ho_Region.Dispose();
      // Here the bright test runs on ImageB_5x5xF.
      HOperatorSet.Threshold(ho_ImageB_5x5xF, out ho_Region, hv_Value2, 255);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The V upper limit is Mean_v - 20, which is 10 lower than in the previous pass; Mean_v = 50
      // keeps values 0 to 30.
      HOperatorSet.Threshold(ho_ImageV_1x1, out ho_Region1, 0, (new HTuple(0)).TupleMax2(
          hv_Mean_v-20));
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region1, ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 11x11 erosion lets candidates come as close as 5 pixels to the RegInter edge, against
      // 15 pixels in the previous pass.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 15, 15);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegZ4, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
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
      // Components of 5 pixels or more are kept, far below the 50-pixel limit of the previous
      // pass.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 5, 
          9999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // No core filter follows in this pass; the area test works on the union of the kept
      // components.
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[0] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_s = hv_TupleScale.TupleSelect(0);
      }
      hv_Value1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Same Value1 formula as in the second flag-0 pass.
      hv_Value1 = (new HTuple(255)).TupleMin2(134+((new HTuple(100)).TupleMin2(hv_Mean_b))*0.1*hv_s);
      }
      ho_Region.Dispose();
      HOperatorSet.Threshold(ho_ImageB_31x31xF, out ho_Region, hv_Value1, 255);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The R_31x31 lower limit is 148 + Mean_r * 0.2, with no cap on Mean_r and no s factor;
      // Mean_r = 40 gives 156.
      HOperatorSet.Threshold(ho_ImageR_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          148+hv_Mean_r*0.2), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      // Candidates must be bright in both the B image and the R image.
      HOperatorSet.Intersection(ho_Region1, ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 31, 31);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 15, 15);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegZ4, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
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
      // Components of at least 15 pixels are kept.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 15, 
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
      ho_RegionOpening.Dispose();
      // The opening radius here is 1.5, smaller than the 3.5 of the second pass, so thinner blobs
      // keep their cores.
      HOperatorSet.OpeningCircle(ho_Region, out ho_RegionOpening, 1.5);
      ho_Region1.Dispose();
      HOperatorSet.DilationCircle(ho_RegionOpening, out ho_Region1, 7.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 5.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[0] = 1;
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The two flag-1 passes use TupleScale[1].
      hv_s = hv_TupleScale.TupleSelect(1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // The R_31x31 lower limit is 132 + min(50, Mean_r) * 0.3 * s; Mean_r = 20 with s = 1 gives
      // 138.
      HOperatorSet.Threshold(ho_ImageR_31x31, out ho_Region, (new HTuple(255)).TupleMin2(
          132+((new HTuple(50)).TupleMin2(hv_Mean_r))*0.3*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S_31x31 lower limit is 132 + min(150, 255 - Mean_s) * 0.25 * s; Mean_s = 200 with s =
      // 1 gives 132 + 55 * 0.25 = 145.75.
      HOperatorSet.Threshold(ho_ImageS_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          132+((new HTuple(150)).TupleMin2(255-hv_Mean_s))*0.25*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // ImageB_51x51 must stay at or below 130 + min(50, Mean_b) * 0.2, with no s factor; Mean_b =
      // 40 gives 138.
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region1, 0, 130+((new HTuple(50)).TupleMin2(
          hv_Mean_b))*0.2);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Pixels of ImageG_3x3 between 200 and 250, outside RegLineH, are closed and then opened
      // with radius 2.5 to form a mask.
      HOperatorSet.Threshold(ho_ImageG_3x3, out ho_RegionOpening, 200, 250);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionOpening, ho_RegLineH, out ExpTmpOutVar_0);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_RegionOpening, out ExpTmpOutVar_0, 2.5);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningCircle(ho_RegionOpening, out ExpTmpOutVar_0, 2.5);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // That mask is subtracted from the candidates, so only its solid parts, at least a 2.5 disc
      // wide, remove anything.
      HOperatorSet.Difference(ho_Region, ho_RegionOpening, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 31x31 erosion keeps candidates at least 15 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 31, 31);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      // RegDiff grown by 5 pixels is removed.
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      // Core filter: opening 3.5, dilation of the cores by 5.5, then intersection with the region.
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 3.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 5.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HObject ExpTmpOutVar_0;
      // The minimum area is 100/hv_Zoom = 25 pixels, from integer division of 100 by 4.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100/hv_Zoom, 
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
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Hits of this pass set flag 1 and are zoomed, but they are not added to o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[1] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_s = hv_TupleScale.TupleSelect(1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      HOperatorSet.Threshold(ho_ImageR_31x31, out ho_Region, (new HTuple(255)).TupleMin2(
          132+((new HTuple(50)).TupleMin2(hv_Mean_r))*0.3*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S lower limit here is 136 + min(100, 255 - Mean_s) * 0.1 * s; Mean_s = 200 with s = 1
      // gives 141.5. This pass subtracts no G mask.
      HOperatorSet.Threshold(ho_ImageS_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          136+((new HTuple(100)).TupleMin2(255-hv_Mean_s))*0.1*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region1, 0, 130+((new HTuple(50)).TupleMin2(
          hv_Mean_b))*0.2);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 31, 31);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      // The opening radius is 4.5, larger than the 3.5 of the previous pass, so only thicker blobs
      // keep cores.
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 4.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 5.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
      // A fixed 100-pixel minimum, four times the 25 of the first flag-1 pass.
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
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Unlike the first flag-1 pass, this pass merges its hits into o_RegionDirt.
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[1] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The two flag-2 passes use TupleScale[2].
      hv_s = hv_TupleScale.TupleSelect(2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // The R lower limit is 144 + min(30, Mean_r) * 0.3 * s; Mean_r = 20 with s = 1 gives 150.
      HOperatorSet.Threshold(ho_ImageR_31x31, out ho_Region, (new HTuple(255)).TupleMin2(
          144+((new HTuple(30)).TupleMin2(hv_Mean_r))*0.3*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S lower limit is 136 + min(150, 255 - Mean_s) * 0.25 * s.
      HOperatorSet.Threshold(ho_ImageS_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          136+((new HTuple(150)).TupleMin2(255-hv_Mean_s))*0.25*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The B upper limit is 133 + min(30, Mean_b) * 0.2; Mean_b = 40 is capped to 30 and gives
      // 139.
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region1, 0, 133+((new HTuple(30)).TupleMin2(
          hv_Mean_b))*0.2);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 31, 31);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 3.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 5.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HObject ExpTmpOutVar_0;
      // The minimum area is again 100/hv_Zoom = 25 pixels.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100/hv_Zoom, 
          999999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Flag 2 is set; the region is zoomed but not merged into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[2] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_s = hv_TupleScale.TupleSelect(2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // The R_31x31 lower limit here is built from Mean_b: 144 + min(30, Mean_b) * 0.15 * s.
      // Mean_b = 20 with s = 1 gives 147.
      HOperatorSet.Threshold(ho_ImageR_31x31, out ho_Region, (new HTuple(255)).TupleMin2(
          144+((new HTuple(30)).TupleMin2(hv_Mean_b))*0.15*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S lower limit is 136 + min(40, 255 - Mean_s) * 0.5 * s; Mean_s = 230 with s = 1 gives
      // 148.5.
      HOperatorSet.Threshold(ho_ImageS_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          136+((new HTuple(40)).TupleMin2(255-hv_Mean_s))*0.5*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The B upper limit uses factor 0.5; Mean_b = 20 gives 143.
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region1, 0, 133+((new HTuple(30)).TupleMin2(
          hv_Mean_b))*0.5);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // RegInter minus its 41x41 erosion is a band about 20 pixels wide along the inside of the
      // RegInter edge. This pass searches only that band, while the other passes keep their
      // candidates away from the edge.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 41, 41);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegIntmp, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_RegionErosion.Dispose();
      ho_RegionErosion = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      // Opening with radius 2.5 before the 5.5 regrowth.
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 2.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 5.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100/hv_Zoom, 
          999999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // The second flag-2 pass also sets the flag without merging into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[2] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-3 pass uses TupleScale[3].
      hv_s = hv_TupleScale.TupleSelect(3);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // The R_51x51 lower limit is 132 + min(30, Mean_r) * 0.2 * s.
      HOperatorSet.Threshold(ho_ImageR_51x51, out ho_Region, (new HTuple(255)).TupleMin2(
          132+((new HTuple(30)).TupleMin2(hv_Mean_r))*0.2*hv_s), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S_51x51 lower limit is 132 + min(100, 255 - Mean_s) * 0.1 * s.
      HOperatorSet.Threshold(ho_ImageS_51x51, out ho_Region1, (new HTuple(255)).TupleMin2(
          132+((new HTuple(100)).TupleMin2(255-hv_Mean_s))*0.1*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The B upper limit is 131 + min(30, Mean_b) * 0.25; Mean_b = 20 gives 136.
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region1, 0, 131+((new HTuple(30)).TupleMin2(
          hv_Mean_b))*0.25);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Same G-based subtraction mask as in the first flag-1 pass.
      HOperatorSet.Threshold(ho_ImageG_3x3, out ho_RegionOpening, 200, 250);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionOpening, ho_RegLineH, out ExpTmpOutVar_0);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_RegionOpening, out ExpTmpOutVar_0, 2.5);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.OpeningCircle(ho_RegionOpening, out ExpTmpOutVar_0, 2.5);
      ho_RegionOpening.Dispose();
      ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionOpening, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 21x21 erosion keeps candidates at least 10 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 21, 21);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Opening with radius 5 and no dilate-back step removes every part too narrow to hold a
      // radius-5 disc.
      HOperatorSet.OpeningCircle(ho_Region, out ExpTmpOutVar_0, 5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Connection(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      HObject ExpTmpOutVar_0;
      // The minimum area is 200/hv_Zoom = 50 pixels.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 200/hv_Zoom, 
          999999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Flag 3 is set; the region is zoomed but not merged into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[3] = 1;
      }
      //
      //击穿
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // This channel reads TupleScale[5]; no pass reads TupleScale[4].
      hv_s = hv_TupleScale.TupleSelect(5);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // R_19x19 is kept from 134 + min(30, Mean_b) * 0.15 * s up to 200. If s pushes the lower
      // limit above 200, the band is empty and the pass finds nothing; for example, s = 15 with
      // Mean_b >= 30 gives 201.5.
      HOperatorSet.Threshold(ho_ImageR_19x19, out ho_Region, (new HTuple(255)).TupleMin2(
          134+((new HTuple(30)).TupleMin2(hv_Mean_b))*0.15*hv_s), 200);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // The S lower limit uses factor 0.7; Mean_s = 240 with s = 1 gives 141 + 15 * 0.7 = 151.5.
      HOperatorSet.Threshold(ho_ImageS_19x19, out ho_Region1, (new HTuple(255)).TupleMin2(
          141+((new HTuple(30)).TupleMin2(255-hv_Mean_s))*0.7*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      HOperatorSet.Threshold(ho_ImageB_19x19, out ho_Region1, (new HTuple(180)).TupleMin2(
          130+((new HTuple(30)).TupleMin2(hv_Mean_b))*0.05), 180);
      }
      {
      HObject ExpTmpOutVar_0;
      // Eroding the B band by radius 1.5 trims its edges, so only pixels well inside it remain.
      HOperatorSet.ErosionCircle(ho_Region1, out ExpTmpOutVar_0, 1.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 21x21 erosion keeps candidates 10 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 21, 21);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Closing and opening both use radius 2 here, and the cores are regrown by 3.5.
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 2);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 2);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 3.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
      // Components need at least 150 pixels.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 150, 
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
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Flag 5 is set; the region is zoomed but not merged into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[5] = 1;
      }
      //
      //亮点
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-6 pass uses TupleScale[6].
      hv_s = hv_TupleScale.TupleSelect(6);
      }
      // This pass runs only when Mean_r is below 5, and the next one only when it is above 5. At
      // exactly 5 neither runs, and flags 6 and 7 stay 0.
      if ((int)(new HTuple(hv_Mean_r.TupleLess(5))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_Region.Dispose();
        HOperatorSet.Threshold(ho_ImageR_5x5, out ho_Region, (new HTuple(255)).TupleMin2(
            132+((new HTuple(30)).TupleMin2((new HTuple(7)).TupleMax2(hv_Mean_b)))*0.15*hv_s), 200);
        }
        ho_RegionErosion.Dispose();
        // The 11x11 erosion keeps candidates 5 pixels inside RegInter. This pass does not subtract
        // the grown RegDiff mask.
        HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Closing with radius 5.5 before the first split into components.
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
        // The first size filter keeps components of 100 pixels or more.
        HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
            999999999);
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
        // After the merge, closing with radius 15.5 joins blobs separated by gaps of up to roughly
        // 31 pixels.
        HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 15.5);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        // Opening with radius 10.5 keeps cores at least 21 pixels across. Dilating them by 30.5
        // and intersecting keeps pixels within 30.5 of such a core.
        HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 10.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 30.5);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
        // The final size test needs 1500 pixels.
        HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 1500, 
            99999999);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
        // Flag 6 is set; the region is zoomed but not merged into o_RegionDirt.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
          ho_Region.Dispose();
          ho_Region = ExpTmpOutVar_0;
          }
          if (hv_DetectFlag == null)
            hv_DetectFlag = new HTuple();
          hv_DetectFlag[6] = 1;
        }
      }
      //
      //亮点
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-7 pass uses TupleScale[7].
      hv_s = hv_TupleScale.TupleSelect(7);
      }
      if ((int)(new HTuple(hv_Mean_r.TupleGreater(5))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_Region.Dispose();
        // R_5x5 is kept from 132 + min(30, Mean_r) * 0.6 * s up to 200; Mean_r = 20 with s = 1
        // gives 144.
        HOperatorSet.Threshold(ho_ImageR_5x5, out ho_Region, (new HTuple(255)).TupleMin2(
            132+((new HTuple(30)).TupleMin2(hv_Mean_r))*0.6*hv_s), 200);
        }
        ho_RegionErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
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
        HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
            999999999);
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
        HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 15.5);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 10.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 30.5);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
        // The final limit here is 1000 pixels, against 1500 in the Mean_r < 5 pass.
        HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 1000, 
            99999999);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
        // Flag 7 is set; the region is zoomed but not merged into o_RegionDirt.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
          ho_Region.Dispose();
          ho_Region = ExpTmpOutVar_0;
          }
          if (hv_DetectFlag == null)
            hv_DetectFlag = new HTuple();
          hv_DetectFlag[7] = 1;
        }
      }
      //
      //亮点
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-8 pass uses TupleScale[8].
      hv_s = hv_TupleScale.TupleSelect(8);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // ImageG_31x31 is kept from 132 + Mean_b limited to 7..30, times 0.15 * s, up to 200. Mean_b
      // = 50 with s = 1 gives 136.5.
      HOperatorSet.Threshold(ho_ImageG_31x31, out ho_Region, (new HTuple(255)).TupleMin2(
          132+((new HTuple(30)).TupleMin2((new HTuple(7)).TupleMax2(hv_Mean_b)))*0.15*hv_s), 200);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // Same S limit as in the flag-5 pass, here on the 31x31 image.
      HOperatorSet.Threshold(ho_ImageS_31x31, out ho_Region1, (new HTuple(255)).TupleMin2(
          141+((new HTuple(30)).TupleMin2(255-hv_Mean_s))*0.7*hv_s), 255);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegDifftmp, out ho_RegionDilation1, 11, 11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ExpTmpOutVar_0);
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
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
          999999999);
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
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 15.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      // The opening radius is 7.5 here, instead of 10.5.
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 7.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 30.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 1500, 
          99999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Flag 8 is set; the region is zoomed but not merged into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[8] = 1;
      }
      //
      //亮点
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The flag-9 pass uses TupleScale[9].
      hv_s = hv_TupleScale.TupleSelect(9);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region.Dispose();
      // Mean_b is limited to 7..80 here; Mean_b = 50 with s = 1 gives 132 + 7.5 = 139.5.
      HOperatorSet.Threshold(ho_ImageR_5x5, out ho_Region, (new HTuple(255)).TupleMin2(
          132+((new HTuple(80)).TupleMin2((new HTuple(7)).TupleMax2(hv_Mean_b)))*0.15*hv_s), 200);
      }
      ho_RegionErosion.Dispose();
      // The 21x21 erosion keeps candidates 10 pixels inside RegInter; this pass does not subtract
      // RegDiff.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 21, 21);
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
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 100, 
          999999999);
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
      HOperatorSet.ClosingCircle(ho_Region, out ExpTmpOutVar_0, 15.5);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region1.Dispose();
      HOperatorSet.OpeningCircle(ho_Region, out ho_Region1, 10.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.DilationCircle(ho_Region1, out ExpTmpOutVar_0, 30.5);
      ho_Region1.Dispose();
      ho_Region1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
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
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 1500, 
          99999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Flag 9 is set; the region is zoomed but not merged into o_RegionDirt.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[9] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Both final passes use TupleScale[10] and share flag 10.
      hv_s = hv_TupleScale.TupleSelect(10);
      }
      hv_Value1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Value1 = 131 + Mean_b limited to 60..100, times 0.05 * s. Mean_b = 40 is raised to 60 and
      // gives 134 with s = 1.
      hv_Value1 = (new HTuple(255)).TupleMin2(131+((new HTuple(100)).TupleMin2((new HTuple(60)).TupleMax2(
          hv_Mean_b)))*0.05*hv_s);
      }
      ho_Region.Dispose();
      // ImageB_11x11xF is kept from Value1 up to 200.
      HOperatorSet.Threshold(ho_ImageB_11x11xF, out ho_Region, hv_Value1, 200);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      // ImageB_1x1 must be at least Mean_b + 20, so Mean_b = 50 keeps 70 to 255. A Mean_b above
      // 235 pushes the lower limit past 255, and the region is empty.
      HOperatorSet.Threshold(ho_ImageB_1x1, out ho_Region1, hv_Mean_b+20, 255);
      }
      ho_RegionOpening1.Dispose();
      // Opening with radius 7.5 keeps only the parts of that bright set wide enough for the disc,
      // and candidates must lie inside them.
      HOperatorSet.OpeningCircle(ho_Region1, out ho_RegionOpening1, 7.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionOpening1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region2.Dispose();
      // ImageB_51x51 pixels of 133 or more, grown by 1.5, are removed from the candidates.
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region2, 133, 255);
      ho_RegionMask.Dispose();
      HOperatorSet.DilationCircle(ho_Region2, out ho_RegionMask, 1.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionMask, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      // The 21x21 erosion keeps candidates 10 pixels inside RegInter.
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 21, 21);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Candidates must also lie inside RegV.
      HOperatorSet.Intersection(ho_Region, ho_RegVtmp, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening2.Dispose();
      // A 2x2 opening removes one-pixel-wide strands. Regrowing the rest by 5 pixels (11x11) and
      // intersecting keeps candidate pixels near a solid core.
      HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening2, 2, 2);
      ho_RegionDilation2.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation2, 11, 
          11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionDilation2, ho_Region, out ExpTmpOutVar_0);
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
      // Components need at least 30 pixels.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 30, 
          99999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Hits here are zoomed and merged into o_RegionDirt before flag 10 is set.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[10] = 1;
      }
      //
      hv_s.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The second flag-10 pass reads the same TupleScale[10].
      hv_s = hv_TupleScale.TupleSelect(10);
      }
      hv_Value1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Same form with base 138; Mean_b = 40 is raised to 60 and gives 141 with s = 1.
      hv_Value1 = (new HTuple(255)).TupleMin2(138+((new HTuple(100)).TupleMin2((new HTuple(60)).TupleMax2(
          hv_Mean_b)))*0.05*hv_s);
      }
      ho_Region.Dispose();
      // Here the band comes from ImageR_19x19, up to 200. The remaining steps repeat the previous
      // pass.
      HOperatorSet.Threshold(ho_ImageR_19x19, out ho_Region, hv_Value1, 200);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_Region1.Dispose();
      HOperatorSet.Threshold(ho_ImageB_1x1, out ho_Region1, hv_Mean_b+20, 255);
      }
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningCircle(ho_Region1, out ho_RegionOpening1, 7.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionOpening1, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_Region2.Dispose();
      HOperatorSet.Threshold(ho_ImageB_51x51, out ho_Region2, 133, 255);
      ho_RegionMask.Dispose();
      HOperatorSet.DilationCircle(ho_Region2, out ho_RegionMask, 1.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_Region, ho_RegionMask, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegIntmp, out ho_RegionErosion, 21, 21);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_Region, ho_RegVtmp, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionOpening2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening2, 2, 2);
      ho_RegionDilation2.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation2, 11, 
          11);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionDilation2, ho_Region, out ExpTmpOutVar_0);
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
      // Only 5 pixels are needed here, against 30 in the previous pass.
      HOperatorSet.SelectShape(ho_Region, out ExpTmpOutVar_0, "area", "and", 5, 
          99999999);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union1(ho_Region, out ExpTmpOutVar_0);
      ho_Region.Dispose();
      ho_Region = ExpTmpOutVar_0;
      }
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
      // Both final passes write the same slot, so flag 10 is 1 if either of them finds anything.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ZoomRegion(ho_Region, out ExpTmpOutVar_0, hv_Zoom, hv_Zoom);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_o_RegionDirt, ho_Region, out ExpTmpOutVar_0);
        ho_o_RegionDirt.Dispose();
        ho_o_RegionDirt = ExpTmpOutVar_0;
        }
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[10] = 1;
      }
      // Locals are released on the success path. o_RegionDirt and DetectFlag are not disposed and
      // pass to the caller, who then owns them.
      ho_ImageS_7x1.Dispose();
      ho_ImageS_1x1.Dispose();
      ho_ImageS_9x9.Dispose();
      ho_ImageS_19x19.Dispose();
      ho_ImageS_31x31.Dispose();
      ho_ImageS_51x51.Dispose();
      ho_ImageR_1x1.Dispose();
      ho_ImageR_5x1.Dispose();
      ho_ImageR_5x5.Dispose();
      ho_ImageR_19x19.Dispose();
      ho_ImageR_31x31.Dispose();
      ho_ImageR_51x51.Dispose();
      ho_ImageB_1x1.Dispose();
      ho_ImageB_5x5xF.Dispose();
      ho_ImageB_11x11xF.Dispose();
      ho_ImageB_19x19.Dispose();
      ho_ImageB_19x19xF.Dispose();
      ho_ImageB_31x31xF.Dispose();
      ho_ImageB_51x51.Dispose();
      ho_ImageG_3x3.Dispose();
      ho_ImageG_31x31.Dispose();
      ho_ImageV_1x1.Dispose();
      ho_ImageRB_1x1.Dispose();
      ho_RegIntmp.Dispose();
      ho_RegDifftmp.Dispose();
      ho_RegVtmp.Dispose();
      ho_RegLineH.Dispose();
      ho_RegZ4.Dispose();
      ho_Region.Dispose();
      ho_Region1.Dispose();
      ho_Region2.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionMask.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation2.Dispose();

      // The control tuples are released the same way.
      hv_Tupleidx.Dispose();
      hv_Selected.Dispose();
      hv_Mean_s.Dispose();
      hv_Mean_r.Dispose();
      hv_Mean_b.Dispose();
      hv_Mean_v.Dispose();
      hv_Zoom1.Dispose();
      hv_s.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Zoom.Dispose();
      hv_Value1.Dispose();
      hv_Value2.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error, every local is released the same way before the exception is rethrown.
      // The out parameters are not disposed here.
      ho_ImageS_7x1.Dispose();
      ho_ImageS_1x1.Dispose();
      ho_ImageS_9x9.Dispose();
      ho_ImageS_19x19.Dispose();
      ho_ImageS_31x31.Dispose();
      ho_ImageS_51x51.Dispose();
      ho_ImageR_1x1.Dispose();
      ho_ImageR_5x1.Dispose();
      ho_ImageR_5x5.Dispose();
      ho_ImageR_19x19.Dispose();
      ho_ImageR_31x31.Dispose();
      ho_ImageR_51x51.Dispose();
      ho_ImageB_1x1.Dispose();
      ho_ImageB_5x5xF.Dispose();
      ho_ImageB_11x11xF.Dispose();
      ho_ImageB_19x19.Dispose();
      ho_ImageB_19x19xF.Dispose();
      ho_ImageB_31x31xF.Dispose();
      ho_ImageB_51x51.Dispose();
      ho_ImageG_3x3.Dispose();
      ho_ImageG_31x31.Dispose();
      ho_ImageV_1x1.Dispose();
      ho_ImageRB_1x1.Dispose();
      ho_RegIntmp.Dispose();
      ho_RegDifftmp.Dispose();
      ho_RegVtmp.Dispose();
      ho_RegLineH.Dispose();
      ho_RegZ4.Dispose();
      ho_Region.Dispose();
      ho_Region1.Dispose();
      ho_Region2.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionMask.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation2.Dispose();

      hv_Tupleidx.Dispose();
      hv_Selected.Dispose();
      hv_Mean_s.Dispose();
      hv_Mean_r.Dispose();
      hv_Mean_b.Dispose();
      hv_Mean_v.Dispose();
      hv_Zoom1.Dispose();
      hv_s.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Zoom.Dispose();
      hv_Value1.Dispose();
      hv_Value2.Dispose();

      // The caller receives the same HalconException object that was caught.
      throw HDevExpDefaultException;
    }
  }
}
