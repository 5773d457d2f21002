/*
 * Finds three kinds of candidate defect regions in a set of named input images and regions, and
 * merges each kind into one output region. It picks its inputs by name: images from ImageOut via
 * ImageNames, regions from RegionOut via regular expressions on RegionNames, and the MeanR and
 * MeanS values from TupleValue via TupleNames. Three stages then run in order, each ending in a
 * single merged region. Any non-empty result is zoomed by 4 in both axes, added to o_Region, and
 * marks its stage's slot in DetectFlag. The second stage runs only when MeanS exceeds 254, and
 * every intermediate object is released on both the normal and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  // Local procedures 
  public void Test_C4_Scratch_3_0(HObject ho_ImageOut, HObject ho_RegionOut, 
      out HObject ho_o_Region, HTuple hv_ImageNames, HTuple hv_RegionNames, 
      HTuple hv_TupleNames, HTuple hv_TupleValue, HTuple hv_TupleScale, out HTuple hv_DetectFlag)
  {




    // Local iconic variables 

    HObject ho_ImaS_7x1, ho_ImaR_5x1, ho_ImaS_1x1;
    HObject ho_ImaS_9x9, ho_RegI, ho_RegD, ho_RegV_0, ho_RegS;
    HObject ho_RegionClosing, ho_ConnectedRegions, ho_SelectedRegions;
    HObject ho_RegionUnion, ho_RegionDilation, ho_RegionClosing1;
    HObject ho_ConnectedRegions1, ho_SelectedRegions1, ho_RegionUnion1;
    HObject ho_ZoomedRegion, ho_RegionUnion8, ho_RegionClosing5;
    HObject ho_RegionOpening4, ho_RegionDilation4, ho_RegionDifference6;
    HObject ho_RegionOpening3, ho_RegionClosing2, ho_RegionDilation3 = null;
    HObject ho_RegionClosing3 = null, ho_RegionOpening = null, ho_ConnectedRegions3 = null;
    HObject ho_SelectedRegions4 = null, ho_RegionUnion3 = null, ho_RegionDilation2 = null;
    HObject ho_RegionClosing4 = null, ho_ConnectedRegions2 = null, ho_SelectedRegions3 = null;
    HObject ho_RegionUnion4 = null, ho_ZoomedRegion1 = null, ho_RegionUnion5 = null;
    HObject ho_RegionOpening2;

    // Local control variables 

    HTuple hv_Index = new HTuple(), hv_Index1 = new HTuple();
    HTuple hv_MeanR = new HTuple(), hv_MeanS = new HTuple();
    HTuple hv_Scale = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    HOperatorSet.GenEmptyObj(out ho_ImaS_7x1);
    HOperatorSet.GenEmptyObj(out ho_ImaR_5x1);
    HOperatorSet.GenEmptyObj(out ho_ImaS_1x1);
    HOperatorSet.GenEmptyObj(out ho_ImaS_9x9);
    HOperatorSet.GenEmptyObj(out ho_RegI);
    HOperatorSet.GenEmptyObj(out ho_RegD);
    HOperatorSet.GenEmptyObj(out ho_RegV_0);
    HOperatorSet.GenEmptyObj(out ho_RegS);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_ZoomedRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion8);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing5);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference6);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion4);
    HOperatorSet.GenEmptyObj(out ho_ZoomedRegion1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion5);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    hv_DetectFlag = new HTuple();
    try
    {
        hv_Index.Dispose();
        // TupleFind gives the 0-based position of the name in ImageNames, and SelectObj counts
        // objects from 1, so every lookup below adds 1 to the position.
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_7x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_7x1.Dispose();
            // Each image object is disposed before SelectObj overwrites it, so the empty object
            // made during setup is not leaked.
            HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaS_7x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_5x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_5x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaR_5x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaS_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_9x9", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_9x9.Dispose();
            HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaS_9x9, hv_Index + 1);
        }
        hv_Index1.Dispose();
        // Region names are matched by regular expression rather than exact text, so any name
        // containing "4(RegInter)" qualifies. TupleFind then turns the matched names back into
        // positions. If several names match, several regions are selected together.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegInter\\)", out hv_Index1
            );
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_Index1, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegI.Dispose();
            HOperatorSet.SelectObj(ho_RegionOut, out ho_RegI, hv_Index + 1);
        }
        hv_Index1.Dispose();
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegDiff\\)", out hv_Index1
            );
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_Index1, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegD.Dispose();
            HOperatorSet.SelectObj(ho_RegionOut, out ho_RegD, hv_Index + 1);
        }
        hv_Index1.Dispose();
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "4\\(RegV\\)", out hv_Index1);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_Index1, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegV_0.Dispose();
            HOperatorSet.SelectObj(ho_RegionOut, out ho_RegV_0, hv_Index + 1);
        }
        hv_Index1.Dispose();
        // This pattern has no leading "4", unlike the three above, so any name containing
        // "(RegScratch)" matches.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "\\(RegScratch\\)", out hv_Index1
            );
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_Index1, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegS.Dispose();
            HOperatorSet.SelectObj(ho_RegionOut, out ho_RegS, hv_Index + 1);
        }
        hv_Index1.Dispose();
        // "MeanR$" is anchored to the end of the name, while "MeanS" below is not, so any name
        // that merely contains "MeanS" also matches and can add extra values to MeanS.
        HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanR$", out hv_Index1);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, hv_Index1, out hv_Index);
        hv_MeanR.Dispose();
        HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_MeanR);
        hv_Index1.Dispose();
        HOperatorSet.TupleRegexpSelect(hv_TupleNames, "MeanS", out hv_Index1);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, hv_Index1, out hv_Index);
        hv_MeanS.Dispose();
        HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_MeanS);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DetectFlag.Dispose();
            // DetectFlag gets one zero per entry of TupleScale. Stages that find something
            // overwrite slots 0, 1 and 2 with 1.
            HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
        }
        ho_o_Region.Dispose();
        // o_Region is rebuilt empty here so that the stages below can only add to it with Union2.
        HOperatorSet.GenEmptyObj(out ho_o_Region);
        hv_Scale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // The first stage scales its threshold offsets by TupleScale[0], and the second stage
            // uses TupleScale[1].
            hv_Scale = hv_TupleScale.TupleSelect(0);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegionClosing.Dispose();
            // Lower bound = min(255, 128 + 5 + min(100, 2·MeanR)·0.3·Scale). Example: MeanR = 40
            // and Scale = 1 give min(100, 80) = 80, then 80·0.3 = 24, then 128 + 5 + 24 = 157, so
            // pixels from 157 to 255 are kept. Because the inner min caps the term at 100, the
            // bound cannot exceed 163 while Scale ≤ 1.
            HOperatorSet.Threshold(ho_ImaR_5x1, out ho_RegionClosing, ((new HTuple(255)).TupleMin2(128 + (5 + ((((new HTuple(100)).TupleMin2(hv_MeanR * 2)) * 0.3) * hv_Scale)))), 
                255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ConnectedRegions.Dispose();
            // Lower bound = min(255, 128 + 5 + min(100, 255 − MeanS)·0.2·Scale). Example: MeanS =
            // 200 and Scale = 1 give 255 − 200 = 55, then 55·0.2 = 11, so the bound is 144.
            HOperatorSet.Threshold(ho_ImaS_7x1, out ho_ConnectedRegions, ((new HTuple(255)).TupleMin2(128 + (5 + ((((new HTuple(100)).TupleMin2(255 - hv_MeanS)) * 0.2) * hv_Scale)))), 
                255);
        }
        ho_SelectedRegions.Dispose();
        // Despite its name, RegionClosing holds the ImaR_5x1 threshold result and ConnectedRegions
        // holds the ImaS_7x1 one. A pixel survives only if it passes both thresholds.
        HOperatorSet.Intersection(ho_RegionClosing, ho_ConnectedRegions, out ho_SelectedRegions
            );
        ho_RegionUnion.Dispose();
        // Eroding RegI by a 31×31 rectangle drops candidates within about 15 pixels of RegI's
        // border.
        HOperatorSet.ErosionRectangle1(ho_RegI, out ho_RegionUnion, 31, 31);
        ho_RegionDilation.Dispose();
        HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionUnion, out ho_RegionDilation
            );
        ho_RegionClosing1.Dispose();
        // RegD grown by 21×21 is removed, which clears candidates within about 10 pixels of it.
        HOperatorSet.DilationRectangle1(ho_RegD, out ho_RegionClosing1, 21, 21);
        ho_ConnectedRegions1.Dispose();
        HOperatorSet.Difference(ho_RegionDilation, ho_RegionClosing1, out ho_ConnectedRegions1
            );
        ho_SelectedRegions1.Dispose();
        // Widening by 3×1 and then closing with 3×5 joins fragments that lie side by side or are
        // separated by short vertical gaps, before components are measured.
        HOperatorSet.DilationRectangle1(ho_ConnectedRegions1, out ho_SelectedRegions1, 
            3, 1);
        ho_RegionUnion1.Dispose();
        HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionUnion1, 3, 5);
        ho_ZoomedRegion.Dispose();
        HOperatorSet.Connection(ho_RegionUnion1, out ho_ZoomedRegion);
        ho_RegionUnion8.Dispose();
        // Only components at least 25 pixels tall are kept, so short, isolated blobs are dropped.
        HOperatorSet.SelectShape(ho_ZoomedRegion, out ho_RegionUnion8, "height", "and", 
            25, 99999);
        ho_RegionClosing5.Dispose();
        HOperatorSet.Union1(ho_RegionUnion8, out ho_RegionClosing5);
        ho_RegionOpening4.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionClosing5, out ho_RegionOpening4, 7, 1);
        ho_RegionDilation4.Dispose();
        // The tall 3×21 closing bridges vertical gaps between the surviving pieces. The second
        // height filter (50 and more) then requires the joined result to be longer than the first
        // filter did.
        HOperatorSet.ClosingRectangle1(ho_RegionOpening4, out ho_RegionDilation4, 3, 21);
        ho_RegionDifference6.Dispose();
        HOperatorSet.Connection(ho_RegionDilation4, out ho_RegionDifference6);
        ho_RegionOpening3.Dispose();
        HOperatorSet.SelectShape(ho_RegionDifference6, out ho_RegionOpening3, "height", 
            "and", 50, 99999);
        ho_RegionClosing2.Dispose();
        HOperatorSet.Union1(ho_RegionOpening3, out ho_RegionClosing2);
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        // AreaCenter of a single unioned region yields one area. It is 0 when nothing survived,
        // which skips the branch.
        HOperatorSet.AreaCenter(ho_RegionClosing2, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            ho_RegionDilation3.Dispose();
            // The result is zoomed by 4 in both axes before being merged, so the detection regions
            // are returned at four times the coordinates used in these operations.
            HOperatorSet.ZoomRegion(ho_RegionClosing2, out ho_RegionDilation3, 4, 4);
            {
            HObject ExpTmpOutVar_0;
            // Union2 writes to a temporary first because o_Region is both input and output.
            // Disposing o_Region before the call would destroy the input.
            HOperatorSet.Union2(ho_o_Region, ho_RegionDilation3, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            // Slot 0 of DetectFlag records a hit from the first stage.
            hv_DetectFlag[0] = 1;
        }
        hv_Scale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // The second stage reads TupleScale[1], so TupleScale is expected to hold at least two
            // entries.
            hv_Scale = hv_TupleScale.TupleSelect(1);
        }
        // The whole second stage is skipped unless MeanS is above 254. In that case DetectFlag[1]
        // stays 0 and the stage's variables keep their earlier contents until cleanup.
        if ((int)(new HTuple(hv_MeanS.TupleGreater(254))) != 0)
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_RegionClosing.Dispose();
                // Lower bound = min(255, 150 + (255 − MeanS)·0.25·Scale). Inside this branch MeanS
                // > 254, so for MeanS ≤ 255 the offset is at most 0.25·Scale. For example, MeanS =
                // 255 gives exactly 150.
                HOperatorSet.Threshold(ho_ImaS_9x9, out ho_RegionClosing, ((150 + (((255 - hv_MeanS) * 0.25) * hv_Scale))).TupleMin2(
                    255), 255);
            }
            ho_ConnectedRegions.Dispose();
            // The pixels that are exactly 255 are grown by 11×11 and then subtracted from the
            // threshold result, which removes candidates lying within about 5 pixels of a fully
            // saturated pixel.
            HOperatorSet.Threshold(ho_ImaS_9x9, out ho_ConnectedRegions, 255, 255);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.DilationRectangle1(ho_ConnectedRegions, out ExpTmpOutVar_0, 
                11, 11);
            ho_ConnectedRegions.Dispose();
            ho_ConnectedRegions = ExpTmpOutVar_0;
            }
            ho_SelectedRegions.Dispose();
            HOperatorSet.Difference(ho_RegionClosing, ho_ConnectedRegions, out ho_SelectedRegions
                );
            ho_RegionUnion.Dispose();
            // A much larger 101×101 erosion of RegI is used here, so this stage ignores roughly 50
            // pixels inside RegI's border.
            HOperatorSet.ErosionRectangle1(ho_RegI, out ho_RegionUnion, 101, 101);
            ho_RegionDilation.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionUnion, out ho_RegionDilation
                );
            ho_RegionClosing3.Dispose();
            // RegV_0 is grown by 17 in width and 11 in height, and that area is excluded.
            HOperatorSet.DilationRectangle1(ho_RegV_0, out ho_RegionClosing3, 17, 11);
            ho_RegionOpening.Dispose();
            HOperatorSet.Difference(ho_RegionDilation, ho_RegionClosing3, out ho_RegionOpening
                );
            ho_RegionClosing1.Dispose();
            // Dark pixels of ImaS_1x1 (0 to 230) are smoothed by a closing and then an opening
            // with radius 3.5. The result is subtracted, so candidates on dark areas are removed.
            // RegionUnion1 keeps the remaining pixels for reuse below.
            HOperatorSet.Threshold(ho_ImaS_1x1, out ho_RegionClosing1, 0, 230);
            ho_ConnectedRegions1.Dispose();
            HOperatorSet.ClosingCircle(ho_RegionClosing1, out ho_ConnectedRegions1, 3.5);
            ho_SelectedRegions1.Dispose();
            HOperatorSet.OpeningCircle(ho_ConnectedRegions1, out ho_SelectedRegions1, 3.5);
            ho_RegionUnion1.Dispose();
            HOperatorSet.Difference(ho_RegionOpening, ho_SelectedRegions1, out ho_RegionUnion1
                );
            ho_ZoomedRegion.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionUnion1, out ho_ZoomedRegion, 7, 
                3);
            ho_RegionUnion8.Dispose();
            HOperatorSet.ClosingRectangle1(ho_ZoomedRegion, out ho_RegionUnion8, 5, 9);
            ho_RegionClosing5.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionUnion8, out ho_RegionClosing5, 1, 3);
            ho_RegionOpening4.Dispose();
            HOperatorSet.Connection(ho_RegionClosing5, out ho_RegionOpening4);
            ho_RegionDilation4.Dispose();
            HOperatorSet.SelectShape(ho_RegionOpening4, out ho_RegionDilation4, "height", 
                "and", 10, 99999);
            ho_RegionDifference6.Dispose();
            HOperatorSet.Union1(ho_RegionDilation4, out ho_RegionDifference6);
            ho_RegionOpening3.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionDifference6, out ho_RegionOpening3, 5, 7
                );
            ho_RegionClosing2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionOpening3, out ho_RegionClosing2, 7, 11);
            ho_ConnectedRegions3.Dispose();
            HOperatorSet.Connection(ho_RegionClosing2, out ho_ConnectedRegions3);
            ho_SelectedRegions4.Dispose();
            // The dilated and closed clusters are used only as a mask. Clusters spanning 40 or
            // more pixels are kept, then intersected with RegionUnion1, so only original pixels
            // belonging to large clusters pass on.
            HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions4, "max_diameter", 
                "and", 40, 99999);
            ho_RegionUnion3.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions4, ho_RegionUnion1, out ho_RegionUnion3
                );
            ho_RegionDilation2.Dispose();
            // After a large circular closing, the 5×3 opening keeps only the parts wide enough to
            // hold that rectangle. Those thick parts, grown by 11×11, are subtracted next, leaving
            // mostly thin structures.
            HOperatorSet.ClosingCircle(ho_RegionUnion3, out ho_RegionDilation2, 20.5);
            ho_RegionClosing4.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation2, out ho_RegionClosing4, 5, 
                3);
            ho_ConnectedRegions2.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionClosing4, out ho_ConnectedRegions2, 11, 
                11);
            ho_SelectedRegions3.Dispose();
            // Subtracting the grown thick parts from the closed region leaves only the thin
            // pieces, which are then joined again by a small dilation and an 11×5 closing.
            HOperatorSet.Difference(ho_RegionDilation2, ho_ConnectedRegions2, out ho_SelectedRegions3
                );
            ho_RegionUnion4.Dispose();
            HOperatorSet.DilationRectangle1(ho_SelectedRegions3, out ho_RegionUnion4, 3, 
                2);
            ho_ZoomedRegion1.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionUnion4, out ho_ZoomedRegion1, 11, 
                5);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_ZoomedRegion1, out ExpTmpOutVar_0);
            ho_ZoomedRegion1.Dispose();
            ho_ZoomedRegion1 = ExpTmpOutVar_0;
            }
            ho_RegionClosing3.Dispose();
            // The connected pieces must again reach a maximum diameter of 40. The in-place
            // Connection above uses a temporary for the same reason as Union2.
            HOperatorSet.SelectShape(ho_ZoomedRegion1, out ho_RegionClosing3, "max_diameter", 
                "and", 40, 99999);
            ho_RegionDilation3.Dispose();
            HOperatorSet.Union1(ho_RegionClosing3, out ho_RegionDilation3);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDilation3, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                ho_RegionUnion5.Dispose();
                HOperatorSet.ZoomRegion(ho_RegionDilation3, out ho_RegionUnion5, 4, 4);
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_o_Region, ho_RegionUnion5, out ExpTmpOutVar_0);
                ho_o_Region.Dispose();
                ho_o_Region = ExpTmpOutVar_0;
                }
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 1 of DetectFlag records a hit from the second stage.
                hv_DetectFlag[1] = 1;
            }
        }
        ho_RegionOpening2.Dispose();
        // The third stage has no threshold or scale. It starts from RegS restricted to RegI eroded
        // by 41×41, about 20 pixels inside RegI's border. It reuses the first stage's variables,
        // and each one is disposed before it is overwritten.
        HOperatorSet.ErosionRectangle1(ho_RegI, out ho_RegionOpening2, 41, 41);
        ho_RegionClosing.Dispose();
        HOperatorSet.Intersection(ho_RegS, ho_RegionOpening2, out ho_RegionClosing
            );
        ho_ConnectedRegions.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_ConnectedRegions, 3, 
            2);
        ho_SelectedRegions.Dispose();
        HOperatorSet.ClosingCircle(ho_ConnectedRegions, out ho_SelectedRegions, 4.5);
        ho_RegionUnion.Dispose();
        HOperatorSet.Connection(ho_SelectedRegions, out ho_RegionUnion);
        ho_RegionDilation.Dispose();
        // Pieces joined by a small dilation and a circular closing must span at least 15 pixels.
        // The survivors are then joined by a wider 11×6 closing and must span at least 45.
        HOperatorSet.SelectShape(ho_RegionUnion, out ho_RegionDilation, "max_diameter", 
            "and", 15, 99999);
        ho_RegionClosing1.Dispose();
        HOperatorSet.Union1(ho_RegionDilation, out ho_RegionClosing1);
        ho_ConnectedRegions1.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionClosing1, out ho_ConnectedRegions1, 5, 3
            );
        ho_SelectedRegions1.Dispose();
        HOperatorSet.ClosingRectangle1(ho_ConnectedRegions1, out ho_SelectedRegions1, 11, 
            6);
        ho_RegionUnion1.Dispose();
        HOperatorSet.Connection(ho_SelectedRegions1, out ho_RegionUnion1);
        ho_ZoomedRegion.Dispose();
        HOperatorSet.SelectShape(ho_RegionUnion1, out ho_ZoomedRegion, "max_diameter", 
            "and", 45, 99999);
        ho_RegionDilation3.Dispose();
        HOperatorSet.Union1(ho_ZoomedRegion, out ho_RegionDilation3);
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionDilation3, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            ho_RegionUnion5.Dispose();
            HOperatorSet.ZoomRegion(ho_RegionDilation3, out ho_RegionUnion5, 4, 4);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_RegionUnion5, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            // Slot 2 of DetectFlag records a hit from the third stage.
            hv_DetectFlag[2] = 1;
        }

        // Every local object and tuple is disposed before returning. o_Region and DetectFlag are
        // outputs, so they are left for the caller to release.
        ho_ImaS_7x1.Dispose();
        ho_ImaR_5x1.Dispose();
        ho_ImaS_1x1.Dispose();
        ho_ImaS_9x9.Dispose();
        ho_RegI.Dispose();
        ho_RegD.Dispose();
        ho_RegV_0.Dispose();
        ho_RegS.Dispose();
        ho_RegionClosing.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_SelectedRegions.Dispose();
        ho_RegionUnion.Dispose();
        ho_RegionDilation.Dispose();
        ho_RegionClosing1.Dispose();
        ho_ConnectedRegions1.Dispose();
        ho_SelectedRegions1.Dispose();
        ho_RegionUnion1.Dispose();
        ho_ZoomedRegion.Dispose();
        ho_RegionUnion8.Dispose();
        ho_RegionClosing5.Dispose();
        ho_RegionOpening4.Dispose();
        ho_RegionDilation4.Dispose();
        ho_RegionDifference6.Dispose();
        ho_RegionOpening3.Dispose();
        ho_RegionClosing2.Dispose();
        ho_RegionDilation3.Dispose();
        ho_RegionClosing3.Dispose();
        ho_RegionOpening.Dispose();
        ho_ConnectedRegions3.Dispose();
        ho_SelectedRegions4.Dispose();
        ho_RegionUnion3.Dispose();
        ho_RegionDilation2.Dispose();
        ho_RegionClosing4.Dispose();
        ho_ConnectedRegions2.Dispose();
        ho_SelectedRegions3.Dispose();
        ho_RegionUnion4.Dispose();
        ho_ZoomedRegion1.Dispose();
        ho_RegionUnion5.Dispose();
        ho_RegionOpening2.Dispose();

        hv_Index.Dispose();
        hv_Index1.Dispose();
        hv_MeanR.Dispose();
        hv_MeanS.Dispose();
        hv_Scale.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();

        return;
    }
    catch (HalconException HDevExpDefaultException)
    {
        // On a HALCON error the same locals are released before the exception is rethrown.
        // o_Region and DetectFlag are not disposed here either.
        ho_ImaS_7x1.Dispose();
        ho_ImaR_5x1.Dispose();
        ho_ImaS_1x1.Dispose();
        ho_ImaS_9x9.Dispose();
        ho_RegI.Dispose();
        ho_RegD.Dispose();
        ho_RegV_0.Dispose();
        ho_RegS.Dispose();
        ho_RegionClosing.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_SelectedRegions.Dispose();
        ho_RegionUnion.Dispose();
        ho_RegionDilation.Dispose();
        ho_RegionClosing1.Dispose();
        ho_ConnectedRegions1.Dispose();
        ho_SelectedRegions1.Dispose();
        ho_RegionUnion1.Dispose();
        ho_ZoomedRegion.Dispose();
        ho_RegionUnion8.Dispose();
        ho_RegionClosing5.Dispose();
        ho_RegionOpening4.Dispose();
        ho_RegionDilation4.Dispose();
        ho_RegionDifference6.Dispose();
        ho_RegionOpening3.Dispose();
        ho_RegionClosing2.Dispose();
        ho_RegionDilation3.Dispose();
        ho_RegionClosing3.Dispose();
        ho_RegionOpening.Dispose();
        ho_ConnectedRegions3.Dispose();
        ho_SelectedRegions4.Dispose();
        ho_RegionUnion3.Dispose();
        ho_RegionDilation2.Dispose();
        ho_RegionClosing4.Dispose();
        ho_ConnectedRegions2.Dispose();
        ho_SelectedRegions3.Dispose();
        ho_RegionUnion4.Dispose();
        ho_ZoomedRegion1.Dispose();
        ho_RegionUnion5.Dispose();
        ho_RegionOpening2.Dispose();

        hv_Index.Dispose();
        hv_Index1.Dispose();
        hv_MeanR.Dispose();
        hv_MeanS.Dispose();
        hv_Scale.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();

        throw HDevExpDefaultException;
    }
  }
}
