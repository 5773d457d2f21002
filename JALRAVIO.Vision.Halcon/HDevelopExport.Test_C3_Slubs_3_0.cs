/*
 * Detects defect regions in one set of pre-filtered images and marks which of the configured scale
 * checks fired. It finds the named images, the named regions and the MeanCu and MeanXu values in
 * the parallel name lists, then runs a fixed series of threshold and morphology blocks. Each block
 * reads one entry of hv_TupleScale to shift its gray limits, reduces its candidates to one region,
 * sets its slot in hv_DetectFlag when that region is not empty, zooms it by 4 and merges it into
 * one of four group accumulators. At the end the four groups are passed in order to concat_region
 * to build ho_o_Region, and every local object and tuple is disposed on both the normal and the
 * exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ho_ImageList must match hv_ImageNames entry for entry, ho_RegionList must match
  /// hv_RegionNames, and hv_TupleValue must match hv_TupleNames, because every lookup finds a
  /// name's position and uses that position in the paired list. hv_TupleScale is read at positions
  /// 0 to 12 and 16 to 17, so it needs at least 18 entries. hv_DetectFlag comes back the same
  /// length as hv_TupleScale with 1 in each slot whose check found pixels and 0 elsewhere.
  /// </summary>
  public void Test_C3_Slubs_3_0(
      HObject ho_ImageList, HObject ho_RegionList, out HObject ho_o_Region,
      HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_TupleNames,
      HTuple hv_TupleValue, HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {
    // Local iconic variables 
    HObject ho_P1Ima45x45, ho_P1Ima1x1, ho_P2Ima45x45;
    HObject ho_P2Ima1x1, ho_P2Ima5x1, ho_RegBorder, ho_RegBackground;
    HObject ho_RegBackgroundX, ho_RegBackgroundY, ho_RegBorderX;
    HObject ho_RegBorderY, ho_ImaGry1x1, ho_RegionFill, ho_RegionDiff;
    HObject ho_RegionErosion2, ho_RegionUnion1, ho_Regions, ho_ImaThresh2;
    HObject ho_RegionIntersection4, ho_ErosionRectangle1, ho_RegionIntersection5;
    HObject ho_ImaThresh4, ho_RegionOpening, ho_RegionClosing, ho_RegionOpening1;
    HObject ho_RegionUnion, ho_SelectedRegions, ho_ErosionRectangle2;
    HObject ho_RegionIntersection6, ho_RegionClosing1, ho_ConnectedRegions1;
    HObject ho_SelectedRegions1, ho_RegionOpening2, ho_RegionDilation1;
    HObject ho_ImaThresh3, ho_RegionClosing2, ho_RegionOpening3, ho_RegionDilation2;
    HObject ho_RegionIntersection3, ho_ImaThresh5, ho_ImaThresh6, ho_RegionUnion2;
    HObject ho_RegionClosing3, ho_RegionOpening4, ho_RegionDilation3;
    HObject ho_RegionIntersection7, ho_RegionClosing4, ho_ConnectedRegions2;
    HObject ho_SelectedRegions2, ho_ZoomRegion1, ho_RegionIntersection8;
    HObject ho_ConnectedRegions3, ho_SelectedRegions3, ho_RegionClosing5;
    HObject ho_ConnectedRegions4, ho_SelectedRegions4, ho_SelectedRegions5;
    HObject ho_ZoomRegion2, ho_ConnectedRegions5, ho_SelectedRegions6;
    HObject ho_RegionIntersection9, ho_RegionDilation5, ho_RegionOpening5;
    HObject ho_RegionDilation6, ho_RegionIntersection10, ho_ConnectedRegions6;
    HObject ho_SelectedRegions7, ho_ZoomRegion3 = null, ho_ImaBai401x401;

    // Local control variables 
    HTuple hv_Indices = new HTuple(), hv_Indices1 = new HTuple();
    HTuple hv_MeanCu = new HTuple(), hv_MeanXu = new HTuple();
    // hv_P1RegLineV holds the scale factor for the first group of blocks and hv_P1RegP1V holds it
    // for the other groups. Each block reloads the one it uses before any threshold depends on it,
    // and hv_Area, hv_Row and hv_Column are reused by every block's emptiness test.
    HTuple hv_P1RegLineV = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_P1RegP1V = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    // Every iconic variable starts as an empty object. This makes each later Dispose before a
    // reassignment valid, and lets the shared cleanup in both the normal and the catch path
    // dispose all variables even when an exception stops the method before some of them are
    // assigned.
    HOperatorSet.GenEmptyObj(out ho_P1Ima45x45);
    HOperatorSet.GenEmptyObj(out ho_P1Ima1x1);
    HOperatorSet.GenEmptyObj(out ho_P2Ima45x45);
    HOperatorSet.GenEmptyObj(out ho_P2Ima1x1);
    HOperatorSet.GenEmptyObj(out ho_P2Ima5x1);
    HOperatorSet.GenEmptyObj(out ho_RegBorder);
    HOperatorSet.GenEmptyObj(out ho_RegBackground);
    HOperatorSet.GenEmptyObj(out ho_RegBackgroundX);
    HOperatorSet.GenEmptyObj(out ho_RegBackgroundY);
    HOperatorSet.GenEmptyObj(out ho_RegBorderX);
    HOperatorSet.GenEmptyObj(out ho_RegBorderY);
    HOperatorSet.GenEmptyObj(out ho_ImaGry1x1);
    HOperatorSet.GenEmptyObj(out ho_RegionFill);
    HOperatorSet.GenEmptyObj(out ho_RegionDiff);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_Regions);
    HOperatorSet.GenEmptyObj(out ho_ImaThresh2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
    HOperatorSet.GenEmptyObj(out ho_ErosionRectangle1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection5);
    HOperatorSet.GenEmptyObj(out ho_ImaThresh4);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_ErosionRectangle2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection6);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_ImaThresh3);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    HOperatorSet.GenEmptyObj(out ho_ImaThresh5);
    HOperatorSet.GenEmptyObj(out ho_ImaThresh6);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection7);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_ZoomRegion1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection8);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing5);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions5);
    HOperatorSet.GenEmptyObj(out ho_ZoomRegion2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions5);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions6);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection9);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection10);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions6);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions7);
    HOperatorSet.GenEmptyObj(out ho_ZoomRegion3);
    HOperatorSet.GenEmptyObj(out ho_ImaBai401x401);
    // The flag tuple is created before the try block so the Dispose inside the first using block
    // always acts on an existing object.
    hv_DetectFlag = new HTuple();
    try
    {
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_DetectFlag.Dispose();
        // One zero per entry of hv_TupleScale. For example, 18 scale entries give 18 zero flags,
        // and the blocks below switch single positions to 1. Positions 2, 13, 14 and 15 are not
        // written by this method, so they keep 0.
        HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
      }
      hv_Indices.Dispose();
      // TupleFind returns the 0-based position of the name in hv_ImageNames, or -1 when the name
      // is absent. SelectObj counts from 1, which is why every selection adds 1. A name at
      // position 3 selects object 4, and a missing name becomes index 0.
      HOperatorSet.TupleFind(hv_ImageNames, "ImaXu_1x45", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_P1Ima45x45.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_P1Ima45x45, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaXu_1x1", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_P1Ima1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_P1Ima1x1, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaXu_45x45", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_P2Ima45x45.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_P2Ima45x45, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaCu_1x1", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_P2Ima1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_P2Ima1x1, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaCu_1x17", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_P2Ima5x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_P2Ima5x1, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaCu_1x39", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBorder.Dispose();
        // ho_RegBorder, despite its name, receives the image listed as ImaCu_1x39. Scales 7 and 8
        // threshold it as a gray image.
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBorder, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaXu_11x11", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBackground.Dispose();
        // ho_RegBackground, ho_RegBackgroundX and ho_RegBackgroundY receive the images
        // ImaXu_11x11, ImaLine_11x1 and ImaCu_31x1. All later steps threshold them as gray images,
        // not use them as masks.
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBackground, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaLine_11x1", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBackgroundX.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBackgroundX, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaCu_31x1", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBackgroundY.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBackgroundY, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBai_201x201", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBorderX.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBorderX, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBai_1x201", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegBorderY.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_RegBorderY, hv_Indices + 1);
      }
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_ImageNames, "ImaGry_1x1", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaGry1x1.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGry1x1, hv_Indices + 1);
      }
      hv_Indices1.Dispose();
      // Region names are matched by regular expression rather than exact text. The backslash
      // escapes the parenthesis, so this pattern matches names that contain P1RegLineV followed by
      // a closing parenthesis. The matched names are then turned back into positions by TupleFind.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "P1RegLineV\\)", out hv_Indices1);
      hv_Indices.Dispose();
      // Searching the full name list for the matched names gives the position that selects the
      // object from ho_RegionList. ho_RegionFill, filled here, is later dilated and subtracted
      // from candidates in scales 4, 11 and 16.
      HOperatorSet.TupleFind(hv_RegionNames, hv_Indices1, out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionFill.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegionFill, hv_Indices + 1);
      }
      hv_Indices1.Dispose();
      // Names containing RegP1V select ho_RegionDiff. Dilated copies of it are subtracted from
      // candidates in scales 4, 8, 11, 16 and 17 so pixels near it are not reported.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP1V", out hv_Indices1);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Indices1, out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDiff.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegionDiff, hv_Indices + 1);
      }
      hv_Indices1.Dispose();
      // Names containing RegP1Inter select ho_RegionErosion2, the base mask. Nearly every block
      // erodes it by a block-specific rectangle and keeps only candidates inside, which removes
      // detections close to the mask's edge.
      HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegP1Inter", out hv_Indices1);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_RegionNames, hv_Indices1, out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionErosion2.Dispose();
        HOperatorSet.SelectObj(ho_RegionList, out ho_RegionErosion2, hv_Indices + 1);
      }
      hv_Indices1.Dispose();
      // MeanCu and MeanXu are looked up by name in hv_TupleNames and read from hv_TupleValue at
      // the same position. They set the data-dependent gray limits below: MeanXu for the dark
      // tests on ho_P1Ima1x1, and MeanCu for the bright tests on ho_P2Ima1x1.
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanCu", out hv_Indices1);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Indices1, out hv_Indices);
      hv_MeanCu.Dispose();
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Indices, out hv_MeanCu);
      hv_Indices1.Dispose();
      HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanXu", out hv_Indices1);
      hv_Indices.Dispose();
      HOperatorSet.TupleFind(hv_TupleNames, hv_Indices1, out hv_Indices);
      hv_MeanXu.Dispose();
      HOperatorSet.TupleSelect(hv_TupleValue, hv_Indices, out hv_MeanXu);
      // The output is reset to an empty object, because concat_region at the end builds
      // ho_o_Region from this running value.
      ho_o_Region.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_Region);
      ho_RegionUnion1.Dispose();
      // ho_RegionUnion1 collects the first group: scales 0, 1 and 2, the second scale 2 pass, and
      // the dark and bright area checks.
      HOperatorSet.GenEmptyObj(out ho_RegionUnion1);

      //Scale 0
      hv_P1RegLineV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 0: hv_TupleScale[0] multiplies the upper gray limit of the dark threshold below. A
        // larger value accepts brighter pixels as dark.
        hv_P1RegLineV = hv_TupleScale.TupleSelect(0);
      }
      ho_Regions.Dispose();
      // Candidates must be at least 158 in ho_P1Ima45x45, a fixed limit that does not depend on
      // the scale value.
      HOperatorSet.Threshold(ho_P1Ima45x45, out ho_Regions, 158, 255);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        // The upper limit is MeanXu * 0.7 * scale, clamped to the range 35 to 100. Example: MeanXu
        // 100 and scale 1 give 70, so pixels 0 to 70 pass. Scale 2 gives 140, which is capped to
        // 100. MeanXu 40 and scale 1 give 28, which is raised to 35.
        HOperatorSet.Threshold(ho_P1Ima1x1, out ho_ImaThresh2, 0, new HTuple(35).TupleMax2(
            hv_MeanXu * 0.7 * hv_P1RegLineV).TupleMin2(100));
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      // Eroding the mask with a 25 by 25 rectangle pulls its border in by 12 pixels on every side.
      // Only candidates at least that far inside the mask survive the next intersection.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 25, 25);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_ImaThresh4.Dispose();
      // Pixels of ho_ImaGry1x1 at 60 or above are removed from the candidates by the following
      // Difference. Only candidates that are darker than 60 in that image remain.
      HOperatorSet.Threshold(ho_ImaGry1x1, out ho_ImaThresh4, 60, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionIntersection5, ho_ImaThresh4, out ExpTmpOutVar_0);
        ho_RegionIntersection5.Dispose();
        ho_RegionIntersection5 = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // Opening with a 7 by 1 rectangle keeps only parts where 7 pixels in a row fit horizontally.
      // Closing with 5 by 5 then bridges small gaps. The final 21 by 1 opening keeps only
      // horizontal runs at least 21 pixels long.
      HOperatorSet.OpeningRectangle1(ho_RegionIntersection5, out ho_RegionOpening,
          7, 1);
      ho_RegionClosing.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 5, 5);
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 21,
          1);
      ho_RegionUnion.Dispose();
      // Merging all pieces into one region makes AreaCenter return a single area. The emptiness
      // test below therefore compares one number instead of a tuple.
      HOperatorSet.Union1(ho_RegionOpening1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      // The block counts as a hit only when the merged region has at least one pixel. An empty
      // result leaves the flag at 0 and is merged unchanged.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Marks slot 0, the slot of hv_TupleScale[0], as a hit.
        hv_DetectFlag[0] = 1;
        {
          HObject ExpTmpOutVar_0;
          // ZoomRegion with factors 4 and 4 scales the region's coordinates by 4 in both
          // directions. A pixel near row 10 and column 20 lands near row 40 and column 80, so all
          // reported regions share a frame four times the size of the input images. Only non-empty
          // results are zoomed.
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        // The block's result is added to the first-group accumulator. This step runs whether or
        // not anything was found, and an empty result adds nothing.
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Scale 1
      hv_P1RegLineV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 1 reloads the shared factor variable with hv_TupleScale[1] before any threshold
        // uses it.
        hv_P1RegLineV = hv_TupleScale.TupleSelect(1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // The lower limit is 128 + 34 * scale, capped at 255 and never below 134. Scale 0 gives
        // 128, which is raised to 134. Scale 1 gives 162. Scale 4 gives 264, which is capped to
        // 255, so only pixels of exactly 255 pass.
        HOperatorSet.Threshold(ho_P2Ima45x45, out ho_Regions, new HTuple(134).TupleMax2(
            (128 + (34 * hv_P1RegLineV)).TupleMin2(255)), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P1Ima1x1, out ho_ImaThresh2, 0, new HTuple(35).TupleMax2(
            hv_MeanXu * 0.7 * hv_P1RegLineV).TupleMin2(100));
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ImaThresh4.Dispose();
      HOperatorSet.Threshold(ho_ImaGry1x1, out ho_ImaThresh4, 60, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionIntersection4, ho_ImaThresh4, out ExpTmpOutVar_0);
        ho_RegionIntersection4.Dispose();
        ho_RegionIntersection4 = ExpTmpOutVar_0;
      }
      ho_ErosionRectangle1.Dispose();
      // This block uses a smaller 17 by 17 erosion, a margin of 8 pixels, and it subtracts the
      // gray mask before intersecting. Because both steps only remove pixels, their order does not
      // change the result.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 17,
          17);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionIntersection5, out ho_RegionOpening,
          7, 1);
      ho_RegionClosing.Dispose();
      // A 13 by 13 closing merges nearby fragments before they are split into separate components.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 13,
          13);
      ho_RegionOpening1.Dispose();
      // ho_RegionOpening1 here holds connected components, not an opening result. SelectShape
      // needs separate components to judge each one's area.
      HOperatorSet.Connection(ho_RegionClosing, out ho_RegionOpening1);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_SelectedRegions.Dispose();
        // Keeps components with an area of at least 266 pixels. The upper bound is high enough
        // that in practice it does not limit the selection.
        HOperatorSet.SelectShape(ho_RegionOpening1, out ho_SelectedRegions, "area",
            "and", 266, 999999999);
      }
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[1] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Scale 2
      hv_P1RegLineV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 2 uses hv_TupleScale[2]. Its result sets flag slot 3, not slot 2.
        hv_P1RegLineV = hv_TupleScale.TupleSelect(2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // The lower limit on ho_RegBackground is 128 + 12 * scale, capped at 255. Example: scale 3
        // gives 164.
        HOperatorSet.Threshold(ho_RegBackground, out ho_Regions, (128 + (12 * hv_P1RegLineV)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        // The upper limit on ho_P1Ima1x1 is MeanXu - 10 * scale, never below 10. Example: MeanXu
        // 90 and scale 3 give 60. MeanXu 30 and scale 3 give 0, which is raised to 10.
        HOperatorSet.Threshold(ho_P1Ima1x1, out ho_ImaThresh2, 0, (hv_MeanXu - (10 * hv_P1RegLineV)).TupleMax2(
            10));
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle2.Dispose();
      // The 21 by 11 erosion keeps candidates at least 10 columns and 5 rows inside the mask.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle2, 21,
          11);
      ho_RegionIntersection6.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle2, out ho_RegionIntersection6
          );
      {
        HObject ExpTmpOutVar_0;
        // Dilating by 3 by 5 grows each candidate by 1 column and 2 rows on each side, so the 7 by
        // 7 closing can join pieces that were almost touching.
        HOperatorSet.DilationRectangle1(ho_RegionIntersection6, out ExpTmpOutVar_0, 3, 5);
        ho_RegionIntersection6.Dispose();
        ho_RegionIntersection6 = ExpTmpOutVar_0;
      }
      ho_RegionClosing1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection6, out ho_RegionClosing1,
          7, 7);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionClosing1, out ho_ConnectedRegions1);
      ho_SelectedRegions1.Dispose();
      // Keeps components whose max_diameter, the largest distance between two of their points, is
      // between 30 and 99999.
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions1, "max_diameter",
          "and", 30, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        // Flag slot 3 is shared. This block and the second scale 2 pass, the dark check and the
        // bright check all write 1 there, so slot 3 is 1 if any of the four found pixels.
        hv_DetectFlag[3] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Union1 folds the accumulator into a single region after each addition, so the collected
        // group stays one region.
        HOperatorSet.Union1(ho_RegionUnion1, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Scale 2, second pass
      hv_P1RegLineV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Second pass over scale 2: the same hv_TupleScale[2] value is read again, this time for
        // ho_P2Ima45x45 and a reconstruction step.
        hv_P1RegLineV = hv_TupleScale.TupleSelect(2);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // The lower limit is 128 + 15 * scale, capped at 255. Example: scale 2 gives 158.
        HOperatorSet.Threshold(ho_P2Ima45x45, out ho_Regions, (128 + (15 * hv_P1RegLineV)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P1Ima1x1, out ho_ImaThresh2, 0, (hv_MeanXu - (10 * hv_P1RegLineV)).TupleMax2(
            10));
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle2.Dispose();
      // The mask is eroded by 21 by 21, a 10-pixel margin on every side.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle2, 21,
          21);
      ho_RegionIntersection6.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle2, out ho_RegionIntersection6
          );
      ho_RegionClosing1.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection6, out ho_RegionClosing1,
          7, 7);
      ho_RegionOpening2.Dispose();
      // The 4 by 5 opening removes thin parts and leaves solid cores. The cores are then dilated
      // by 21 by 21, reaching 10 pixels out.
      HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 4,
          5);
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation1,
          21, 21);
      ho_RegionClosing1.Dispose();
      // ho_RegionClosing1 is reused for an intersection. It keeps the pixels of
      // ho_RegionIntersection4, the candidates from before the erosion and closing, that lie
      // within 10 pixels of a core. Whole shapes are kept around the cores, and isolated pixels
      // without a core are dropped.
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_RegionDilation1, out ho_RegionClosing1
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionClosing1, out ho_ConnectedRegions1);
      ho_SelectedRegions1.Dispose();
      // Keeps components with an area between 50 and 99999 pixels.
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions1, "area",
          "and", 50, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[3] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionUnion1, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Dark area check
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh3.Dispose();
        // The dark check has no scale read of its own. It reuses hv_P1RegLineV, still holding
        // hv_TupleScale[2], with a gentler slope. The upper limit is MeanXu - 5 * scale, never
        // below 10. Example: MeanXu 90 and scale 3 give 75.
        HOperatorSet.Threshold(ho_P1Ima1x1, out ho_ImaThresh3, 0, (hv_MeanXu - (5 * hv_P1RegLineV)).TupleMax2(
            10));
      }
      ho_RegionClosing2.Dispose();
      HOperatorSet.ClosingCircle(ho_ImaThresh3, out ho_RegionClosing2, 3.5);
      ho_RegionOpening3.Dispose();
      // Opening with a disc of radius 15.5 keeps only parts wide enough to hold that disc.
      // Dilating by 25.5 and intersecting with the closed region then brings back the surrounding
      // closed pixels within that distance of such a thick part.
      HOperatorSet.OpeningCircle(ho_RegionClosing2, out ho_RegionOpening3, 15.5);
      ho_RegionDilation2.Dispose();
      HOperatorSet.DilationCircle(ho_RegionOpening3, out ho_RegionDilation2, 25.5);
      ho_RegionIntersection3.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionClosing2, out ho_RegionIntersection3
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions1);
      ho_SelectedRegions1.Dispose();
      // Only dark areas of 2000 to 99999 pixels count. A component larger than 99999 pixels is
      // dropped, just like a small one.
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions1, "area",
          "and", 2000, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[3] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionUnion1, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Bright area check
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh5.Dispose();
        // The bright check takes pixels of ho_P2Ima1x1 at or above MeanXu + 15 * scale, capped at
        // 255, with scale still hv_TupleScale[2]. It compares this image against MeanXu, not
        // MeanCu. Example: MeanXu 100 and scale 2 give 130.
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh5, (hv_MeanXu + (15 * hv_P1RegLineV)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh6.Dispose();
        // A second bright test on ho_RegBackground uses 128 + 10 * scale. The two results are
        // united, so a pixel passing either test is a candidate.
        HOperatorSet.Threshold(ho_RegBackground, out ho_ImaThresh6, (128 + (10 * hv_P1RegLineV)).TupleMin2(
            255), 255);
      }
      ho_RegionUnion2.Dispose();
      HOperatorSet.Union2(ho_ImaThresh5, ho_ImaThresh6, out ho_RegionUnion2);
      ho_RegionClosing3.Dispose();
      HOperatorSet.ClosingCircle(ho_RegionUnion2, out ho_RegionClosing3, 3.5);
      ho_RegionOpening4.Dispose();
      HOperatorSet.OpeningCircle(ho_RegionClosing3, out ho_RegionOpening4, 5.5);
      ho_RegionDilation3.Dispose();
      // Same core-and-grow pattern as the dark check, with smaller discs. The opening radius is
      // 5.5 and the regrowth radius is 13.5. The extra 7.5 closing afterwards joins fragments
      // before the components are measured.
      HOperatorSet.DilationCircle(ho_RegionOpening4, out ho_RegionDilation3, 13.5);
      ho_RegionIntersection7.Dispose();
      HOperatorSet.Intersection(ho_RegionDilation3, ho_RegionClosing3, out ho_RegionIntersection7
          );
      ho_RegionClosing4.Dispose();
      HOperatorSet.ClosingCircle(ho_RegionIntersection7, out ho_RegionClosing4, 7.5);
      ho_ConnectedRegions2.Dispose();
      HOperatorSet.Connection(ho_RegionClosing4, out ho_ConnectedRegions2);
      ho_SelectedRegions2.Dispose();
      // Bright areas count from 800 to 99999 pixels.
      HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_SelectedRegions2, "area",
          "and", 800, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions2, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[3] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionUnion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionUnion1, out ExpTmpOutVar_0);
        ho_RegionUnion1.Dispose();
        ho_RegionUnion1 = ExpTmpOutVar_0;
      }

      //Second group, scale 4
      ho_ZoomRegion1.Dispose();
      // ho_ZoomRegion1 starts empty and collects the second group, scales 4 to 10.
      HOperatorSet.GenEmptyObj(out ho_ZoomRegion1);
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 4 keeps pixels of ho_P2Ima1x1 at or above MeanCu + 50 * scale, capped at 255.
        // Example: MeanCu 100 and scale 2 give 200. Scale 4 gives 300, which is capped to 255.
        hv_P1RegP1V = hv_TupleScale.TupleSelect(4);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_Regions, (hv_MeanCu + (50 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      ho_ImaThresh2.Dispose();
      // ho_ImaThresh2 holds the mask eroded by 11 by 11 here, a 5-pixel margin, not a threshold
      // result.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ImaThresh2, 11, 11);
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      // Pixels within 2 pixels of ho_RegionFill, then within 5 pixels of ho_RegionDiff, are
      // removed from the candidates.
      HOperatorSet.DilationRectangle1(ho_RegionFill, out ho_ErosionRectangle1, 5, 5);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDiff, out ho_RegionOpening, 11, 11);
      ho_RegionClosing.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection5, ho_RegionOpening, out ho_RegionClosing
          );
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 5,
          1);
      ho_SelectedRegions.Dispose();
      // The pieces that survive a 5 by 1 opening, meaning at least 5 columns wide, are grown by 10
      // pixels. Intersecting them with ho_RegionClosing restores the nearby pixels of the unopened
      // candidates around those pieces.
      HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ho_SelectedRegions,
          21, 21);
      ho_RegionIntersection8.Dispose();
      HOperatorSet.Intersection(ho_RegionClosing, ho_SelectedRegions, out ho_RegionIntersection8
          );
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection8, out ho_ConnectedRegions3);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_SelectedRegions3.Dispose();
        // Each component must span at least 6 columns of bounding-box width.
        HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions3, "width",
            "and", 6, 99999);
      }
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[4] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 5
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(5);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Two limits on ho_P2Ima5x1: a stricter one, 128 + 60 * scale, and a looser one, 128 + 55
        // * scale. Example: scale 1 gives 188 and 183.
        HOperatorSet.Threshold(ho_P2Ima5x1, out ho_Regions, (128 + (60 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P2Ima5x1, out ho_ImaThresh2, (128 + (55 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      // Strict pixels are grown by 4 columns and 1 row, then intersected with the loose pixels. A
      // loose pixel counts only when it sits next to a strict one.
      HOperatorSet.DilationRectangle1(ho_Regions, out ho_RegionIntersection4, 9, 3);
      ho_ErosionRectangle1.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ImaThresh2, out ho_ErosionRectangle1
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionIntersection5.Dispose();
        // Two more limits on ho_P2Ima1x1, MeanCu + 20 and MeanCu + 55, each capped at 255. The
        // candidates are intersected with both.
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_RegionIntersection5, (hv_MeanCu + 20).TupleMin2(
            255), 255);
      }
      ho_RegionOpening.Dispose();
      HOperatorSet.Intersection(ho_ErosionRectangle1, ho_RegionIntersection5, out ho_RegionOpening
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionClosing.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_RegionClosing, (hv_MeanCu + 55).TupleMin2(
            255), 255);
      }
      ho_RegionOpening1.Dispose();
      HOperatorSet.Intersection(ho_RegionOpening, ho_RegionClosing, out ho_RegionOpening1
          );
      ho_SelectedRegions.Dispose();
      // The candidates are clipped to the full mask and to the mask eroded by 11 by 15, a margin
      // of 5 columns and 7 rows. The two results are then united again.
      HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionErosion2, out ho_SelectedRegions
          );
      ho_RegionIntersection8.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_RegionIntersection8, 11,
          15);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionIntersection8, out ho_ConnectedRegions3
          );
      ho_SelectedRegions3.Dispose();
      HOperatorSet.Union2(ho_ConnectedRegions3, ho_SelectedRegions, out ho_SelectedRegions3
          );
      ho_RegionClosing5.Dispose();
      // A 5 by 1 closing joins pieces separated by small horizontal gaps. Only components at least
      // 15 columns wide are then kept.
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions3, out ho_RegionClosing5,
          5, 1);
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.Connection(ho_RegionClosing5, out ho_ConnectedRegions4);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions4, out ho_SelectedRegions4, "width",
          "and", 15, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions4, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[5] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 6
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(6);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // The lower limit here is the constant 158, since min(158, 255) is 158. The
        // hv_TupleScale[6] value loaded above does not enter this block's arithmetic.
        HOperatorSet.Threshold(ho_P2Ima5x1, out ho_Regions, new HTuple(158).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh2, (hv_MeanCu + 20).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      // Eroding by 11 by 23 gives a margin of 5 columns and 11 rows, stricter at the top and
      // bottom of the mask.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 11, 23);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection5, out ho_RegionOpening,
          5, 1);
      ho_RegionClosing.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_RegionClosing);
      ho_RegionOpening1.Dispose();
      // Only components at least 100 columns wide count, so this block reports long horizontal
      // structures only.
      HOperatorSet.SelectShape(ho_RegionClosing, out ho_RegionOpening1, "width",
          "and", 100, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_RegionOpening1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[6] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 7
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(7);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Scale 7 thresholds the image in ho_RegBorder at 128 + 60 * scale and ho_P2Ima1x1 at
        // MeanCu + 25. Example: scale 1 and MeanCu 100 give 188 and 125.
        HOperatorSet.Threshold(ho_RegBorder, out ho_Regions, (128 + (60 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh2, (hv_MeanCu + 25).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 11, 23);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection5, out ho_RegionOpening,
          5, 1);
      ho_RegionClosing.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_RegionClosing);
      ho_RegionOpening1.Dispose();
      // Same chain as scale 6, with a much lower width minimum of 13 columns.
      HOperatorSet.SelectShape(ho_RegionClosing, out ho_RegionOpening1, "width",
          "and", 13, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_RegionOpening1, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[7] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 8
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(8);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Scale 8 uses a lower slope on the same image, 128 + 20 * scale. Example: scale 2 gives
        // 168.
        HOperatorSet.Threshold(ho_RegBorder, out ho_Regions, (128 + (20 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh2, (hv_MeanCu + 20).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 21, 21);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      // Candidates that overlap ho_RegionDiff are removed. Here the region is not dilated, unlike
      // in scales 4 and 11.
      HOperatorSet.Difference(ho_RegionIntersection5, ho_RegionDiff, out ho_RegionOpening
          );
      ho_RegionClosing.Dispose();
      // A 7 by 1 closing bridges short horizontal gaps. The 7 by 7 opening keeps only parts at
      // least 7 by 7 in size, and the 11 by 1 closing reconnects them horizontally.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 7,
          1);
      ho_RegionOpening1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 7,
          7);
      ho_SelectedRegions.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_SelectedRegions, 11,
          1);
      ho_RegionIntersection8.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions, out ho_RegionIntersection8);
      ho_ConnectedRegions3.Dispose();
      // Each component must be at least 20 columns wide.
      HOperatorSet.SelectShape(ho_RegionIntersection8, out ho_ConnectedRegions3, "width",
          "and", 20, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_ConnectedRegions3, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[8] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 9
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(9);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Scale 9 thresholds ho_RegBackgroundY at 128 + 30 * scale and ho_P2Ima1x1 at MeanCu + 20,
        // inside a 5-pixel mask margin.
        HOperatorSet.Threshold(ho_RegBackgroundY, out ho_Regions, (128 + (30 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh2, (hv_MeanCu + 20).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 11, 11);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      // A 1 by 7 closing bridges vertical gaps of up to 6 rows. Components at least 50 rows tall
      // are kept.
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection5, out ho_RegionOpening,
          1, 7);
      ho_RegionClosing.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_RegionClosing);
      ho_RegionOpening1.Dispose();
      HOperatorSet.SelectShape(ho_RegionClosing, out ho_RegionOpening1, "height",
          "and", 50, 99999);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Union1(ho_RegionOpening1, out ho_SelectedRegions);
      ho_RegionIntersection8.Dispose();
      // After merging, a 1 by 51 closing joins the kept pieces across vertical gaps of up to 50
      // rows. Only joined components at least 400 rows tall count.
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions, out ho_RegionIntersection8, 1,
          51);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection8, out ho_ConnectedRegions3);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions3, "height",
          "and", 400, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[9] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Scale 10
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(10);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Scale 10 uses low limits: 128 + 10 * scale on ho_RegBackgroundY and MeanCu + 8 on
        // ho_P2Ima1x1. Example: scale 2 and MeanCu 100 give 148 and 108.
        HOperatorSet.Threshold(ho_RegBackgroundY, out ho_Regions, (128 + (10 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ErosionRectangle1.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ErosionRectangle1, (hv_MeanCu + 8).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      // Eroding by 11 by 31 gives a margin of 5 columns and 15 rows.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_RegionOpening, 11, 31);
      ho_RegionClosing.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection5, ho_RegionOpening, out ho_RegionClosing
          );
      ho_RegionOpening1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionOpening1, 11,
          11);
      ho_SelectedRegions.Dispose();
      // After growing by 5 pixels, a 1 by 15 closing links pieces vertically. Components with a
      // max_diameter of at least 50 are kept.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_SelectedRegions, 1,
          15);
      ho_RegionIntersection8.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions, out ho_RegionIntersection8);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.SelectShape(ho_RegionIntersection8, out ho_ConnectedRegions3, "max_diameter",
          "and", 50, 99999);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.Union1(ho_ConnectedRegions3, out ho_SelectedRegions3);
      ho_RegionClosing5.Dispose();
      // The kept pieces are grown again. An 11 by 61 closing bridges gaps up to 60 rows tall, and
      // only results with a max_diameter of at least 400 count. The reported region includes the
      // pixels added by these dilations.
      HOperatorSet.DilationRectangle1(ho_SelectedRegions3, out ho_RegionClosing5, 11,
          11);
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionClosing5, out ho_ConnectedRegions4, 11,
          61);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.Connection(ho_ConnectedRegions4, out ho_SelectedRegions4);
      ho_SelectedRegions5.Dispose();
      HOperatorSet.SelectShape(ho_SelectedRegions4, out ho_SelectedRegions5, "max_diameter",
          "and", 400, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions5, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[10] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion1, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The second group is folded into a single region before it is passed on.
        HOperatorSet.Union1(ho_ZoomRegion1, out ExpTmpOutVar_0);
        ho_ZoomRegion1.Dispose();
        ho_ZoomRegion1 = ExpTmpOutVar_0;
      }

      //Third group, scale 11
      ho_ZoomRegion2.Dispose();
      // ho_ZoomRegion2 starts empty and collects the third group: scales 11, 16 and 17.
      HOperatorSet.GenEmptyObj(out ho_ZoomRegion2);
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 11 damps its factor to 60 percent. Example: hv_TupleScale[11] = 5 gives 3, so the
        // limit on ho_RegBackgroundX is 128 + 25 * 3 = 203.
        hv_P1RegP1V = hv_TupleScale.TupleSelect(11) * 0.6;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        HOperatorSet.Threshold(ho_RegBackgroundX, out ho_Regions, (128 + (25 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        // ho_P2Ima1x1 must also reach MeanCu + 27, capped at 255.
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_ImaThresh2, (hv_MeanCu + 27).TupleMin2(
            255), 255);
      }
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ImaThresh2, out ho_RegionIntersection4
          );
      ho_ErosionRectangle1.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 15, 15);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      // Pixels near ho_RegionDiff (dilated by 17 by 5) and near ho_RegionFill (dilated by 11 by 5)
      // are removed. ho_SelectedRegions keeps the cleaned candidates for later intersections.
      HOperatorSet.DilationRectangle1(ho_RegionDiff, out ho_RegionOpening, 17, 5);
      ho_RegionClosing.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection5, ho_RegionOpening, out ho_RegionClosing
          );
      ho_RegionOpening1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionFill, out ho_RegionOpening1, 11, 5);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing, ho_RegionOpening1, out ho_SelectedRegions
          );
      ho_RegionIntersection8.Dispose();
      // The candidates are grown, closed by 11 by 11 and grown by 10 pixels. Only clusters of at
      // least 1500 pixels survive, which serves as a test of how dense the surrounding area is.
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionIntersection8,
          3, 5);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection8, out ho_ConnectedRegions3,
          11, 11);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.DilationRectangle1(ho_ConnectedRegions3, out ho_SelectedRegions3,
          21, 21);
      ho_RegionClosing5.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions3, out ho_RegionClosing5);
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.SelectShape(ho_RegionClosing5, out ho_ConnectedRegions4, "area",
          "and", 1500, 999999999);
      ho_SelectedRegions4.Dispose();
      // Intersecting each kept cluster with the cleaned candidates brings the result back to real
      // candidate pixels, split by cluster.
      HOperatorSet.Intersection(ho_ConnectedRegions4, ho_SelectedRegions, out ho_SelectedRegions4
          );
      ho_SelectedRegions5.Dispose();
      // These pixels are closed again. Components of 451 to 99999 pixels are kept and clipped back
      // to the per-cluster candidate pixels, so the reported region holds no pixels added by the
      // closing.
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions4, out ho_SelectedRegions5,
          11, 11);
      ho_ConnectedRegions5.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions5, out ho_ConnectedRegions5);
      ho_SelectedRegions6.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions5, out ho_SelectedRegions6, "area",
          "and", 451, 99999);
      ho_RegionIntersection9.Dispose();
      HOperatorSet.Intersection(ho_SelectedRegions6, ho_SelectedRegions4, out ho_RegionIntersection9
          );
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_RegionIntersection9, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[11] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion2, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_ZoomRegion2, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }

      //Scale 16
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Scale 16 uses hv_TupleScale[16] without damping and has no threshold on ho_P2Ima1x1.
        hv_P1RegP1V = hv_TupleScale.TupleSelect(16);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        HOperatorSet.Threshold(ho_RegBackgroundX, out ho_Regions, (128 + (25 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      {
        HObject ExpTmpOutVar_0;
        // A 1 by 2 opening removes parts that are only one row tall.
        HOperatorSet.OpeningRectangle1(ho_Regions, out ExpTmpOutVar_0, 1, 2);
        ho_Regions.Dispose();
        ho_Regions = ExpTmpOutVar_0;
      }
      ho_ErosionRectangle1.Dispose();
      // The mask is eroded by 21 by 21, a 10-pixel margin.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_ErosionRectangle1, 21, 21);
      ho_RegionIntersection5.Dispose();
      HOperatorSet.Intersection(ho_Regions, ho_ErosionRectangle1, out ho_RegionIntersection5
          );
      ho_RegionOpening.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionDiff, out ho_RegionOpening, 17, 5);
      ho_RegionClosing.Dispose();
      HOperatorSet.Difference(ho_RegionIntersection5, ho_RegionOpening, out ho_RegionClosing
          );
      ho_RegionOpening1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionFill, out ho_RegionOpening1, 11, 5);
      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionClosing, ho_RegionOpening1, out ho_SelectedRegions
          );
      ho_RegionIntersection8.Dispose();
      // Unlike scale 11, the dense clusters here are intersected with the closed candidates in
      // ho_ConnectedRegions3. Pixels filled in by the 9 by 11 closing stay in the result.
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionIntersection8,
          3, 3);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection8, out ho_ConnectedRegions3,
          9, 11);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.DilationRectangle1(ho_ConnectedRegions3, out ho_SelectedRegions3,
          21, 21);
      ho_RegionClosing5.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions3, out ho_RegionClosing5);
      ho_ConnectedRegions4.Dispose();
      HOperatorSet.SelectShape(ho_RegionClosing5, out ho_ConnectedRegions4, "area",
          "and", 1500, 999999999);
      ho_SelectedRegions4.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions4, ho_ConnectedRegions3, out ho_SelectedRegions4
          );
      ho_SelectedRegions5.Dispose();
      HOperatorSet.ClosingRectangle1(ho_SelectedRegions4, out ho_SelectedRegions5,
          9, 11);
      ho_ConnectedRegions5.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions5, out ho_ConnectedRegions5);
      ho_SelectedRegions6.Dispose();
      // Components with a max_diameter of at least 31 are kept and clipped back to the cluster
      // pieces.
      HOperatorSet.SelectShape(ho_ConnectedRegions5, out ho_SelectedRegions6, "max_diameter",
          "and", 31, 99999);
      ho_RegionIntersection9.Dispose();
      HOperatorSet.Intersection(ho_SelectedRegions6, ho_SelectedRegions4, out ho_RegionIntersection9
          );
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_RegionIntersection9, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[16] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion2, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_ZoomRegion2, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }

      //Scale 17
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(17);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Regions.Dispose();
        // Scale 17 uses two limits on ho_RegBackgroundX: a strong one, 128 + 12 * scale, and a
        // weak one, 128 + 5 * scale. Example: scale 2 gives 152 and 138.
        HOperatorSet.Threshold(ho_RegBackgroundX, out ho_Regions, (128 + (12 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      ho_RegionDilation5.Dispose();
      // ho_RegionDilation5 is ho_RegionDiff grown by 2 columns. It is subtracted from both the
      // strong and the weak pixels.
      HOperatorSet.DilationRectangle1(ho_RegionDiff, out ho_RegionDilation5, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Regions, ho_RegionDilation5, out ExpTmpOutVar_0);
        ho_Regions.Dispose();
        ho_Regions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Regions, out ExpTmpOutVar_0, 3.5);
        ho_Regions.Dispose();
        ho_Regions = ExpTmpOutVar_0;
      }
      ho_RegionOpening5.Dispose();
      // Strong pixels are closed, then opened with radius 2.5 to keep solid cores. The cores are
      // grown by 5 pixels.
      HOperatorSet.OpeningCircle(ho_Regions, out ho_RegionOpening5, 2.5);
      ho_RegionDilation6.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening5, out ho_RegionDilation6, 11,
          11);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        HOperatorSet.Threshold(ho_RegBackgroundX, out ho_ImaThresh2, (128 + (5 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_ImaThresh2, ho_RegionDilation5, out ExpTmpOutVar_0);
        ho_ImaThresh2.Dispose();
        ho_ImaThresh2 = ExpTmpOutVar_0;
      }
      ho_RegionIntersection10.Dispose();
      // Weak pixels are kept only within 5 pixels of a strong core, then closed with radius 3.5 to
      // join fragments.
      HOperatorSet.Intersection(ho_RegionDilation6, ho_ImaThresh2, out ho_RegionIntersection10
          );
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_RegionIntersection10, out ExpTmpOutVar_0, 3.5);
        ho_RegionIntersection10.Dispose();
        ho_RegionIntersection10 = ExpTmpOutVar_0;
      }
      ho_ConnectedRegions6.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection10, out ho_ConnectedRegions6);
      ho_SelectedRegions7.Dispose();
      // Components of 50 to 99999 pixels count for slot 17.
      HOperatorSet.SelectShape(ho_ConnectedRegions6, out ho_SelectedRegions7, "area",
          "and", 50, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions7, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[17] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion2, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_ZoomRegion2, out ExpTmpOutVar_0);
        ho_ZoomRegion2.Dispose();
        ho_ZoomRegion2 = ExpTmpOutVar_0;
      }

      //Fourth group, scale 12
      hv_Indices.Dispose();
      // The ImaBai_401x401 image is looked up here, not with the other images, using the same
      // position-plus-1 selection.
      HOperatorSet.TupleFind(hv_ImageNames, "ImaBai_401x401", out hv_Indices);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaBai401x401.Dispose();
        HOperatorSet.SelectObj(ho_ImageList, out ho_ImaBai401x401, hv_Indices + 1);
      }
      ho_ZoomRegion3.Dispose();
      // ho_ZoomRegion3 starts empty and holds the single scale 12 result.
      HOperatorSet.GenEmptyObj(out ho_ZoomRegion3);
      hv_P1RegP1V.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_P1RegP1V = hv_TupleScale.TupleSelect(12);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImaThresh2.Dispose();
        // Limits are 128 + 15 * hv_TupleScale[12] on the 401x401 image and MeanCu + 11 on
        // ho_P2Ima1x1. Example: scale 2 and MeanCu 100 give 158 and 111.
        HOperatorSet.Threshold(ho_ImaBai401x401, out ho_ImaThresh2, (128 + (15 * hv_P1RegP1V)).TupleMin2(
            255), 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionIntersection5.Dispose();
        HOperatorSet.Threshold(ho_P2Ima1x1, out ho_RegionIntersection5, (hv_MeanCu + 11).TupleMin2(
            255), 255);
      }
      ho_RegionOpening.Dispose();
      HOperatorSet.Intersection(ho_ImaThresh2, ho_RegionIntersection5, out ho_RegionOpening
          );
      ho_RegionClosing.Dispose();
      // ho_RegionClosing holds the mask eroded by 11 by 11, a 5-pixel margin, not a closing
      // result.
      HOperatorSet.ErosionRectangle1(ho_RegionErosion2, out ho_RegionClosing, 11, 11);
      ho_RegionOpening1.Dispose();
      HOperatorSet.Intersection(ho_RegionOpening, ho_RegionClosing, out ho_RegionOpening1
          );
      ho_SelectedRegions.Dispose();
      HOperatorSet.ClosingCircle(ho_RegionOpening1, out ho_SelectedRegions, 3.5);
      ho_RegionIntersection8.Dispose();
      // Opening with radius 12.5 keeps thick cores. Dilating by 10.5 and intersecting with the
      // closed candidates restores nearby candidate pixels around each core.
      HOperatorSet.OpeningCircle(ho_SelectedRegions, out ho_RegionIntersection8, 12.5);
      ho_ConnectedRegions3.Dispose();
      HOperatorSet.DilationCircle(ho_RegionIntersection8, out ho_ConnectedRegions3, 10.5);
      ho_SelectedRegions3.Dispose();
      HOperatorSet.Intersection(ho_SelectedRegions, ho_ConnectedRegions3, out ho_SelectedRegions3
          );
      ho_RegionClosing5.Dispose();
      HOperatorSet.Connection(ho_SelectedRegions3, out ho_RegionClosing5);
      ho_ConnectedRegions4.Dispose();
      // Scale 12 areas count from 2000 to 99999 pixels. Only this group's accumulator is not
      // folded by Union1 afterwards.
      HOperatorSet.SelectShape(ho_RegionClosing5, out ho_ConnectedRegions4, "area",
          "and", 2000, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_ConnectedRegions4, out ho_RegionUnion);
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        if (hv_DetectFlag == null)
          hv_DetectFlag = new HTuple();
        hv_DetectFlag[12] = 1;
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ZoomRegion(ho_RegionUnion, out ExpTmpOutVar_0, 4, 4);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_ZoomRegion3, ho_RegionUnion, out ExpTmpOutVar_0);
        ho_ZoomRegion3.Dispose();
        ho_ZoomRegion3 = ExpTmpOutVar_0;
      }

      //Collect the result groups
      {
        HObject ExpTmpOutVar_0;
        // The four groups are passed to concat_region in a fixed order: the first group, then
        // scales 4 to 10, then 11, 16 and 17, then 12. Each call's result replaces ho_o_Region,
        // and the next call receives it.
        concat_region(ho_RegionUnion1, ho_o_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        concat_region(ho_ZoomRegion1, ho_o_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        concat_region(ho_ZoomRegion2, ho_o_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        concat_region(ho_ZoomRegion3, ho_o_Region, out ExpTmpOutVar_0);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
      }
      // Every local iconic object is released before returning. Only ho_o_Region survives, and it
      // passes ownership to the caller.
      ho_P1Ima45x45.Dispose();
      ho_P1Ima1x1.Dispose();
      ho_P2Ima45x45.Dispose();
      ho_P2Ima1x1.Dispose();
      ho_P2Ima5x1.Dispose();
      ho_RegBorder.Dispose();
      ho_RegBackground.Dispose();
      ho_RegBackgroundX.Dispose();
      ho_RegBackgroundY.Dispose();
      ho_RegBorderX.Dispose();
      ho_RegBorderY.Dispose();
      ho_ImaGry1x1.Dispose();
      ho_RegionFill.Dispose();
      ho_RegionDiff.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionUnion1.Dispose();
      ho_Regions.Dispose();
      ho_ImaThresh2.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_ErosionRectangle1.Dispose();
      ho_RegionIntersection5.Dispose();
      ho_ImaThresh4.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionUnion.Dispose();
      ho_SelectedRegions.Dispose();
      ho_ErosionRectangle2.Dispose();
      ho_RegionIntersection6.Dispose();
      ho_RegionClosing1.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation1.Dispose();
      ho_ImaThresh3.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ImaThresh5.Dispose();
      ho_ImaThresh6.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionClosing3.Dispose();
      ho_RegionOpening4.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionIntersection7.Dispose();
      ho_RegionClosing4.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_ZoomRegion1.Dispose();
      ho_RegionIntersection8.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_RegionClosing5.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_SelectedRegions5.Dispose();
      ho_ZoomRegion2.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionIntersection9.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionIntersection10.Dispose();
      ho_ConnectedRegions6.Dispose();
      ho_SelectedRegions7.Dispose();
      ho_ZoomRegion3.Dispose();
      ho_ImaBai401x401.Dispose();

      // Local control tuples are released too. hv_DetectFlag is an output and stays alive for the
      // caller.
      hv_Indices.Dispose();
      hv_Indices1.Dispose();
      hv_MeanCu.Dispose();
      hv_MeanXu.Dispose();
      hv_P1RegLineV.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_P1RegP1V.Dispose();

      // A normal return leaves ho_o_Region and hv_DetectFlag holding the results.
      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On any HalconException the same locals are disposed so no native memory is held. The
      // partly built ho_o_Region and hv_DetectFlag are not released here.
      ho_P1Ima45x45.Dispose();
      ho_P1Ima1x1.Dispose();
      ho_P2Ima45x45.Dispose();
      ho_P2Ima1x1.Dispose();
      ho_P2Ima5x1.Dispose();
      ho_RegBorder.Dispose();
      ho_RegBackground.Dispose();
      ho_RegBackgroundX.Dispose();
      ho_RegBackgroundY.Dispose();
      ho_RegBorderX.Dispose();
      ho_RegBorderY.Dispose();
      ho_ImaGry1x1.Dispose();
      ho_RegionFill.Dispose();
      ho_RegionDiff.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionUnion1.Dispose();
      ho_Regions.Dispose();
      ho_ImaThresh2.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_ErosionRectangle1.Dispose();
      ho_RegionIntersection5.Dispose();
      ho_ImaThresh4.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionUnion.Dispose();
      ho_SelectedRegions.Dispose();
      ho_ErosionRectangle2.Dispose();
      ho_RegionIntersection6.Dispose();
      ho_RegionClosing1.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionDilation1.Dispose();
      ho_ImaThresh3.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening3.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ImaThresh5.Dispose();
      ho_ImaThresh6.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionClosing3.Dispose();
      ho_RegionOpening4.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionIntersection7.Dispose();
      ho_RegionClosing4.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_ZoomRegion1.Dispose();
      ho_RegionIntersection8.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions3.Dispose();
      ho_RegionClosing5.Dispose();
      ho_ConnectedRegions4.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_SelectedRegions5.Dispose();
      ho_ZoomRegion2.Dispose();
      ho_ConnectedRegions5.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionIntersection9.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionIntersection10.Dispose();
      ho_ConnectedRegions6.Dispose();
      ho_SelectedRegions7.Dispose();
      ho_ZoomRegion3.Dispose();
      ho_ImaBai401x401.Dispose();

      hv_Indices.Dispose();
      hv_Indices1.Dispose();
      hv_MeanCu.Dispose();
      hv_MeanXu.Dispose();
      hv_P1RegLineV.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_P1RegP1V.Dispose();

      // The original exception is rethrown after cleanup, so the caller sees the HALCON error and
      // gets no usable result.
      throw HDevExpDefaultException;
    }
  }
}
