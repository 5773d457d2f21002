/*
 * Finds bright defects in a set of named, pre-filtered images using thresholds and morphology, and
 * reports which checks fired and where. Test_C1_3_0 fetches each image from ImageList by its exact
 * name in ImageNames. It fetches each helper region from RegionOut by a regex over RegionNames,
 * and each offset from TupleValue by a regex over TupleNames. It then runs a fixed sequence of
 * checks over three corner areas and four edges; each check reads its threshold scale from one
 * TupleScale slot and, when it finds pixels, sets the same DetectFlag slot to 1 and merges its
 * shifted defect into an accumulator. A final step runs Test_Baoban on the good-cell and bad-cell
 * regions, and concat_region then combines the accumulators with that result into o_Region.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// Runs every check in a fixed order and returns the combined defect region in o_Region and a
    /// tuple of 0 or 1 values in DetectFlag, with one entry per TupleScale value. The TupleScale
    /// slots read are 0, 1, 2, 5, 6, 7, 15, 16, 17, 20, 21, 23, 24, 26, 27, 29 and 30, so
    /// TupleScale needs at least 31 values, and slots not in that list stay 0. ImageList and
    /// RegionOut are only read. o_Region and DetectFlag are new objects handed to the caller.
    /// </summary>
    public void Test_C1_3_0(HalconDotNet.HObject ho_ImageList, HalconDotNet.HObject ho_RegionOut, out HalconDotNet.HObject ho_o_Region, HalconDotNet.HTuple hv_ImageNames, HalconDotNet.HTuple hv_RegionNames, HalconDotNet.HTuple hv_TupleNames, HalconDotNet.HTuple hv_TupleValue, HalconDotNet.HTuple hv_TupleScale, out HalconDotNet.HTuple hv_DetectFlag)
    {
        // Local iconic variables

        HObject ho_o_RegionTmp1, ho_o_RegionTmp2;
        // Each image handle is named after the exact entry in ImageNames it is fetched by, and
        // each region handle after the pattern used on RegionNames. The prefixes LU, RU, RD, U, D,
        // L and R group them by the area whose checks read them.
        HObject ho_ImaLU_1x1, ho_ImaLU_1x25, ho_ImaLU_1x125, ho_ImaLU_25x1, ho_ImaLU_125x1;
        HObject ho_RegInterLU, ho_RegDiffLU;
        // These working regions are scratch shared by every check, and each check assigns them
        // before reading them. A check that is added or moved must keep that rule, or it will read
        // a region left over from the previous check.
        HObject ho_RegionThres1, ho_RegionDiffDil, ho_RegionTmp, ho_RegionTmpDil, ho_RegionInter;
        HObject ho_RegionThres2, ho_RegionBoth, ho_RegionSel1, ho_RegionSel2, ho_RegionDefect;
        HObject ho_RegionMoved, ho_RegionPart, ho_ConnectedParts, ho_SelectedParts;
        HObject ho_RegionOpening, ho_SelectedRegions;
        HObject ho_ImaRU_1x1, ho_ImaRU_1x25, ho_ImaRU_1x125, ho_ImaRU_25x1, ho_ImaRU_125x1;
        HObject ho_RegInterRU, ho_RegDiffRU, ho_RegEdgeRU;
        HObject ho_ImaRD_1x1, ho_ImaRD_1x25, ho_ImaRD_1x125, ho_ImaRD_25x1, ho_ImaRD_125x1;
        HObject ho_RegInterRD, ho_RegDiffRD, ho_RegEdgeRD;
        HObject ho_ImaU_V151x1, ho_ImaU_V1x21, ho_ImaU_Gr1x1, ho_RegDiffU, ho_RegEdgeU;
        HObject ho_RegionEdgeDil, ho_RegionBright, ho_RegionThin, ho_RegionThinDil;
        HObject ho_ImaD_V151x1, ho_ImaD_V1x21, ho_ImaD_Gr1x1, ho_RegDiffD, ho_RegEdgeD;
        HObject ho_ImaL_V1x151, ho_ImaL_V21x1, ho_ImaL_Gr1x1, ho_ImaL_V1x1;
        HObject ho_ImaL_R11x11, ho_ImaL_B11x11, ho_ImaL_RB11x11, ho_RegDiffL, ho_RegEdgeL;
        HObject ho_ImaR_V1x151, ho_ImaR_V21x1, ho_ImaR_Gr1x1, ho_ImaR_V1x1;
        HObject ho_RegDiffR, ho_RegEdgeR;
        HObject ho_ImaGr_1x1, ho_RegionBad1, ho_RegionGood1;
        HObject ho_RegionBadCell, ho_PremergersBadCell, ho_RegBadCellAll;

        // Local control variables

        HTuple hv_Index = new HTuple(), hv_Substring = new HTuple();
        HTuple hv_CropR = new HTuple(), hv_CropC = new HTuple();
        HTuple hv_Factor = new HTuple(), hv_DAreaA = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Proc = new HTuple();
        HTuple hv_ProcName = new HTuple();
        // Initialize local and output iconic variables
        HOperatorSet.GenEmptyObj(out ho_o_Region);
        HOperatorSet.GenEmptyObj(out ho_o_RegionTmp1);
        HOperatorSet.GenEmptyObj(out ho_o_RegionTmp2);
        HOperatorSet.GenEmptyObj(out ho_ImaLU_1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaLU_1x25);
        HOperatorSet.GenEmptyObj(out ho_ImaLU_1x125);
        HOperatorSet.GenEmptyObj(out ho_ImaLU_25x1);
        HOperatorSet.GenEmptyObj(out ho_ImaLU_125x1);
        HOperatorSet.GenEmptyObj(out ho_RegInterLU);
        HOperatorSet.GenEmptyObj(out ho_RegDiffLU);
        HOperatorSet.GenEmptyObj(out ho_RegionThres1);
        HOperatorSet.GenEmptyObj(out ho_RegionDiffDil);
        HOperatorSet.GenEmptyObj(out ho_RegionTmp);
        HOperatorSet.GenEmptyObj(out ho_RegionTmpDil);
        HOperatorSet.GenEmptyObj(out ho_RegionInter);
        HOperatorSet.GenEmptyObj(out ho_RegionThres2);
        HOperatorSet.GenEmptyObj(out ho_RegionBoth);
        HOperatorSet.GenEmptyObj(out ho_RegionSel1);
        HOperatorSet.GenEmptyObj(out ho_RegionSel2);
        HOperatorSet.GenEmptyObj(out ho_RegionDefect);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_RegionPart);
        HOperatorSet.GenEmptyObj(out ho_ConnectedParts);
        HOperatorSet.GenEmptyObj(out ho_SelectedParts);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_ImaRU_1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaRU_1x25);
        HOperatorSet.GenEmptyObj(out ho_ImaRU_1x125);
        HOperatorSet.GenEmptyObj(out ho_ImaRU_25x1);
        HOperatorSet.GenEmptyObj(out ho_ImaRU_125x1);
        HOperatorSet.GenEmptyObj(out ho_RegInterRU);
        HOperatorSet.GenEmptyObj(out ho_RegDiffRU);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeRU);
        HOperatorSet.GenEmptyObj(out ho_ImaRD_1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaRD_1x25);
        HOperatorSet.GenEmptyObj(out ho_ImaRD_1x125);
        HOperatorSet.GenEmptyObj(out ho_ImaRD_25x1);
        HOperatorSet.GenEmptyObj(out ho_ImaRD_125x1);
        HOperatorSet.GenEmptyObj(out ho_RegInterRD);
        HOperatorSet.GenEmptyObj(out ho_RegDiffRD);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeRD);
        HOperatorSet.GenEmptyObj(out ho_ImaU_V151x1);
        HOperatorSet.GenEmptyObj(out ho_ImaU_V1x21);
        HOperatorSet.GenEmptyObj(out ho_ImaU_Gr1x1);
        HOperatorSet.GenEmptyObj(out ho_RegDiffU);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeU);
        HOperatorSet.GenEmptyObj(out ho_RegionEdgeDil);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        HOperatorSet.GenEmptyObj(out ho_RegionThin);
        HOperatorSet.GenEmptyObj(out ho_RegionThinDil);
        HOperatorSet.GenEmptyObj(out ho_ImaD_V151x1);
        HOperatorSet.GenEmptyObj(out ho_ImaD_V1x21);
        HOperatorSet.GenEmptyObj(out ho_ImaD_Gr1x1);
        HOperatorSet.GenEmptyObj(out ho_RegDiffD);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeD);
        HOperatorSet.GenEmptyObj(out ho_ImaL_V1x151);
        HOperatorSet.GenEmptyObj(out ho_ImaL_V21x1);
        HOperatorSet.GenEmptyObj(out ho_ImaL_Gr1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaL_V1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaL_R11x11);
        HOperatorSet.GenEmptyObj(out ho_ImaL_B11x11);
        HOperatorSet.GenEmptyObj(out ho_ImaL_RB11x11);
        HOperatorSet.GenEmptyObj(out ho_RegDiffL);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeL);
        HOperatorSet.GenEmptyObj(out ho_ImaR_V1x151);
        HOperatorSet.GenEmptyObj(out ho_ImaR_V21x1);
        HOperatorSet.GenEmptyObj(out ho_ImaR_Gr1x1);
        HOperatorSet.GenEmptyObj(out ho_ImaR_V1x1);
        HOperatorSet.GenEmptyObj(out ho_RegDiffR);
        HOperatorSet.GenEmptyObj(out ho_RegEdgeR);
        HOperatorSet.GenEmptyObj(out ho_ImaGr_1x1);
        HOperatorSet.GenEmptyObj(out ho_RegionBad1);
        HOperatorSet.GenEmptyObj(out ho_RegionGood1);
        HOperatorSet.GenEmptyObj(out ho_RegionBadCell);
        HOperatorSet.GenEmptyObj(out ho_PremergersBadCell);
        HOperatorSet.GenEmptyObj(out ho_RegBadCellAll);
        // A placeholder so the out parameter is assigned before the try block; it is replaced by
        // the zero tuple built just inside it.
        hv_DetectFlag = new HalconDotNet.HTuple();
        try
        {
            // HDevDisposeHelper collects the temporary HTuples created by expressions inside its
            // block, such as the result of TupleLength here or Index + 1 further down, and
            // disposes them when the block ends.
            using (new HDevDisposeHelper())
            {
                // The placeholder is disposed before TupleGenConst overwrites the out variable, so
                // its handle is released instead of being left for the garbage collector.
                hv_DetectFlag.Dispose();
                // DetectFlag starts as one zero per TupleScale value; for example, 31 scales give
                // 31 zeros. Each check that finds something writes 1 into the slot whose scale it
                // used, and nothing ever writes a 0 back.
                HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
            }
            // o_Region and both accumulators restart as fresh empty regions. o_RegionTmp1 collects
            // each check's moved defect through Union2, so it must start empty or regions from an
            // earlier call would leak into this result.
            ho_o_Region.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_Region);
            ho_o_RegionTmp1.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_RegionTmp1);
            ho_o_RegionTmp2.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_RegionTmp2);
            //
            //upper left
            hv_Index.Dispose();
            // TupleFind returns the 0-based position of the exact name in ImageNames, while
            // SelectObj counts objects from 1, so the + 1 turns the position into the object
            // number in ImageList. ImageList and ImageNames must therefore be in the same order.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaLU_1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                // Each out call first disposes the handle it is about to overwrite, because the
                // out parameter replaces the reference and the old object would otherwise stay
                // alive until collected. The same pattern appears before every operator in this
                // method.
                ho_ImaLU_1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLU_1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            // All five upper-left images are fetched by the same find-then-select pair. Adding an
            // image therefore takes one such pair, a new handle, its empty initialisation, and its
            // disposal in both cleanup blocks.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaLU_1x25", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaLU_1x25.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLU_1x25, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaLU_1x125", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaLU_1x125.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLU_1x125, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaLU_25x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaLU_25x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLU_25x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaLU_125x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaLU_125x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaLU_125x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // TupleRegexpSelect keeps the names that contain the text RegInterLU followed by a
            // literal closing parenthesis (the parenthesis is escaped in the pattern). TupleFind
            // then locates that name in RegionNames so the region at the same position can be
            // taken from RegionOut.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegInterLU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegInterLU.Dispose();
                // RegionOut and RegionNames must share one order, just as the image tuples do,
                // because the position found among the names selects the object.
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegInterLU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // RegDiffLU is the region that all three upper-left checks measure nearness to.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffLU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffLU.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffLU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The offsets are looked up the same way in TupleNames, using the names matching
            // CLU_CropR12 and CLU_CropC12. TupleSelect indexes tuples from 0, so the found
            // position is used without the + 1 that SelectObj needs.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CLU_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CLU_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            hv_Factor.Dispose();
            // Factor converts a scale value into grey levels for every corner check; edge checks
            // use a literal 50 instead. It is set once here and keeps this value through all the
            // corner checks.
            hv_Factor = 80;
            //
            hv_DAreaA.Dispose();
            // DAreaA is disposed and reloaded before every check, so each check only ever reads
            // its own TupleScale slot.
            using (new HDevDisposeHelper())
            {
                // Slot 0 tunes the first upper-left check, and the DetectFlag slot written below
                // carries the same number.
                hv_DAreaA = hv_TupleScale.TupleSelect(0);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // Threshold keeps pixels from min(128 + scale * 80, 255) up to 255. A scale of 0.5
                // gives a lower bound of 168. A scale of 1.6 gives 256, which TupleMin2 caps at
                // 255, so only pixels of exactly 255 pass. A negative scale pushes the bound below
                // 128.
                HOperatorSet.Threshold(ho_ImaLU_1x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionDiffDil.Dispose();
            // Growing RegDiffLU by a 7 by 7 rectangle adds three pixels on each side. Intersecting
            // it with the bright pixels keeps only bright pixels on or right next to that region,
            // and these serve as seeds.
            HOperatorSet.DilationRectangle1(ho_RegDiffLU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionDiffDil, out ho_RegionTmp);
            ho_RegionTmpDil.Dispose();
            // A 51 by 51 dilation reaches 25 pixels each way. Intersecting it with RegionThres1
            // grows each seed back over bright pixels within that distance, so bright pixels more
            // than 25 pixels from every seed are dropped.
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThres1, out ho_RegionInter);
            ho_RegionThres2.Dispose();
            // Opening with a circle of radius 3.5 removes parts too thin to contain that disk,
            // such as single pixels and thin lines, before the components are measured.
            HOperatorSet.OpeningCircle(ho_RegionInter, out ho_RegionThres2, 3.5);
            ho_RegionBoth.Dispose();
            // Connection splits the union into separate components so that SelectShape can judge
            // each one on its own.
            HOperatorSet.Connection(ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // Keeps components with an area from 500 to 99999 pixels. A component larger than
            // 99999 pixels also fails this test.
            HOperatorSet.SelectShape(ho_RegionBoth, out ho_RegionSel1, "area", "and", 500, 99999);
            ho_RegionSel2.Dispose();
            // The width test runs only on components that passed the area test. Width is the
            // bounding-box width, so a 600-pixel blob spanning 15 columns is dropped here.
            HOperatorSet.SelectShape(ho_RegionSel1, out ho_RegionSel2, "width", "and", 18, 99999);
            ho_RegionDefect.Dispose();
            // Union1 merges the remaining components into one region so that AreaCenter returns a
            // single area. If no component is left, the union is empty and its area is 0.
            HOperatorSet.Union1(ho_RegionSel2, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            // A positive total area means the check fired. DetectFlag slot 0 becomes 1, and the
            // defect is shifted and added to o_RegionTmp1. With area 0, neither happens.
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // The slot written always matches the TupleScale slot read for this check. Once
                // set, a flag stays 1 for the rest of the call.
                hv_DetectFlag[0] = 1;
                ho_RegionMoved.Dispose();
                // MoveRegion shifts the defect down by CropR rows and right by CropC columns. For
                // example, offsets of 100 and 2000 move a pixel at row 10, column 5 to row 110,
                // column 2005.
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    // Union2 writes a new object, which replaces o_RegionTmp1 only after the old
                    // one is disposed. This keeps the operator from reading and writing the same
                    // variable and releases the old accumulator.
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 1 combines the 25x1 and 1x125 upper-left images, using one shared bound
                // taken from this slot.
                hv_DAreaA = hv_TupleScale.TupleSelect(1);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // Both thresholds use the same bound, so with scale 1 a pixel needs at least 208
                // in each image. The intersection below keeps only pixels that pass in both.
                HOperatorSet.Threshold(ho_ImaLU_25x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaLU_1x125, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            // Seeds must again lie within three pixels of RegDiffLU.
            HOperatorSet.DilationRectangle1(ho_RegDiffLU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                // A 3 wide, 2 tall opening drops seed pieces smaller than that rectangle. The
                // result goes to a temporary that replaces RegionTmp after the old object is
                // disposed, the same swap used for every in-place update in this method.
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 2);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            // Seeds are grown 25 pixels each way and clipped to RegionBoth, so only pixels bright
            // in both images around a seed remain.
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            // A 5 by 5 closing bridges gaps a few pixels wide between nearby pieces before the
            // core search.
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            // A 5 by 5 opening keeps only solid cores. A plain speck from the closed region
            // survives only if it is at least 5 by 5.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 5);
            ho_RegionTmp.Dispose();
            // The cores are widened by an 11 wide, 51 tall rectangle: 5 columns and 25 rows each
            // way. Clipping to the closed region recovers the pieces in that vertical band, so
            // spurs lying sideways from every core are cut off.
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 51);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Components need only 50 pixels here, far below the 500-pixel and 18-wide rules of
            // slot 0, and no width test is applied.
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // The slot-1 flag is set from this check's own area, independent of whether slot 0
                // fired.
                hv_DetectFlag[1] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 2 uses the 1x25 and 125x1 images with this slot's scale. Its seed opening
                // is 3 wide and 1 tall, its core opening 5 wide and 7 tall, and its final band 51
                // wide and 11 tall, the horizontal counterpart of slot 1's tall band.
                hv_DAreaA = hv_TupleScale.TupleSelect(2);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaLU_1x25, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaLU_125x1, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffLU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            // Cores here must be at least 7 rows tall, while slot 1 asks only for 5.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 7);
            ho_RegionTmp.Dispose();
            // The band reaches 25 columns and 5 rows around each core, so sideways spurs are kept
            // and vertical ones are cut off.
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 51, 11);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 2's flag and defect follow the same rule as slots 0 and 1, with the
                // upper-left offsets still in CropR and CropC.
                hv_DetectFlag[2] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //upper right
            hv_Index.Dispose();
            // The upper right repeats the upper-left lookups with RU names and its own CRU
            // offsets. Its three checks read and write slots 5, 6 and 7.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRU_1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRU_1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRU_1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRU_1x25", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRU_1x25.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRU_1x25, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRU_1x125", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRU_1x125.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRU_1x125, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRU_25x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRU_25x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRU_25x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRU_125x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRU_125x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRU_125x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // Region names for this area use the same pattern rule, and RegDiffRU becomes the
            // nearness reference for slots 5 to 7.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegInterRU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegInterRU.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegInterRU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffRU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffRU.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffRU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CRU offsets replace the upper-left values in CropR and CropC, so every
            // upper-right defect is shifted by these offsets.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CRU_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CRU_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegEdgeL", out hv_Substring);
            ho_RegEdgeRU.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegEdgeRU);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 5 runs the same steps as slot 0, with the RU image and RegDiffRU and the
                // same 500-pixel and 18-wide limits.
                hv_DAreaA = hv_TupleScale.TupleSelect(5);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaRU_1x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionDiffDil, out ho_RegionTmp);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThres1, out ho_RegionInter);
            ho_RegionThres2.Dispose();
            HOperatorSet.OpeningCircle(ho_RegionInter, out ho_RegionThres2, 3.5);
            ho_RegionBoth.Dispose();
            HOperatorSet.Connection(ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            HOperatorSet.SelectShape(ho_RegionBoth, out ho_RegionSel1, "area", "and", 500, 99999);
            ho_RegionSel2.Dispose();
            HOperatorSet.SelectShape(ho_RegionSel1, out ho_RegionSel2, "width", "and", 18, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_RegionSel2, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            // With a positive area, slot 5 is flagged and the defect is shifted by the CRU offsets
            // before merging.
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                hv_DetectFlag[5] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 6 runs the same steps as slot 1 with RU data, except for its seed opening.
                hv_DAreaA = hv_TupleScale.TupleSelect(6);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaRU_25x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaRU_1x125, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                // The seed opening here is 3 wide and 1 tall, one row lower than slot 1's 3 by 2,
                // so seeds only one row tall survive.
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 5);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 51);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 6 is flagged from its own area and merged with the CRU shift.
                hv_DetectFlag[6] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 7's scale comes from TupleScale index 7, and the two thresholds below share
                // it.
                hv_DAreaA = hv_TupleScale.TupleSelect(7);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // Slot 7 pairs the 1x25 and 125x1 images, the transposed shapes of slot 6, with a
                // different scale and a 51 wide, 11 tall growth.
                HOperatorSet.Threshold(ho_ImaRU_1x25, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaRU_125x1, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRU, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            // Unlike slot 2, the core opening here is a 5 by 5 square, so cores only need to be 5
            // rows tall.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 5);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 51, 11);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 7 is flagged and merged the same way as the other upper-right checks.
                hv_DetectFlag[7] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //lower right
            hv_Index.Dispose();
            // The lower right fetches the same five kinds of image and two regions under RD names
            // and uses CRD offsets. Its checks read and write slots 15, 16 and 17.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRD_1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRD_1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRD_1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRD_1x25", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRD_1x25.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRD_1x25, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRD_1x125", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRD_1x125.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRD_1x125, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRD_25x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRD_25x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRD_25x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaRD_125x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaRD_125x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRD_125x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegInterRD\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegInterRD.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegInterRD, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffRD\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffRD.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffRD, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CRD offsets now hold for every lower-right defect.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CRD_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CRD_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            ho_RegEdgeRD.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegEdgeRD);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 15 follows slot 5 on the RD image with one extra step before growing.
                hv_DAreaA = hv_TupleScale.TupleSelect(15);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaRD_1x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRD, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                // A 3 wide, 1 tall opening of the seeds removes seed pieces narrower than three
                // columns, a step that slots 0 and 5 skip.
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThres1, out ho_RegionInter);
            ho_RegionThres2.Dispose();
            HOperatorSet.OpeningCircle(ho_RegionInter, out ho_RegionThres2, 3.5);
            ho_RegionBoth.Dispose();
            HOperatorSet.Connection(ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // The 500-pixel area and 18-column width limits match the other single-image corner
            // checks.
            HOperatorSet.SelectShape(ho_RegionBoth, out ho_RegionSel1, "area", "and", 500, 99999);
            ho_RegionSel2.Dispose();
            HOperatorSet.SelectShape(ho_RegionSel1, out ho_RegionSel2, "width", "and", 18, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_RegionSel2, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 15 is flagged, and the defect is shifted by the CRD offsets before merging.
                hv_DetectFlag[15] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 16 follows slot 6 with RD data: a 3 by 1 seed opening, a 5 by 5 core
                // opening and an 11 wide, 51 tall band.
                hv_DAreaA = hv_TupleScale.TupleSelect(16);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaRD_25x1, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaRD_1x125, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRD, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 5);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 51);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 16 is flagged and merged like its upper-right counterpart.
                hv_DetectFlag[16] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 17 follows slot 7 with RD data: a 3 by 1 seed opening, a 5 by 5 core
                // opening and a 51 wide, 11 tall band.
                hv_DAreaA = hv_TupleScale.TupleSelect(17);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaRD_1x25, out ho_RegionThres1, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaRD_125x1, out ho_RegionThres2, (128 + (hv_DAreaA * hv_Factor)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionDiffDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffRD, out ho_RegionDiffDil, 7, 7);
            ho_RegionTmp.Dispose();
            HOperatorSet.Intersection(ho_RegionBoth, ho_RegionDiffDil, out ho_RegionTmp);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionTmp, out ExpTmpOutVar_0, 3, 1);
                ho_RegionTmp.Dispose();
                ho_RegionTmp = ExpTmpOutVar_0;
            }
            ho_RegionTmpDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionTmp, out ho_RegionTmpDil, 51, 51);
            ho_RegionSel1.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBoth, out ho_RegionSel1);
            ho_RegionSel2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionSel1, out ho_RegionSel2, 5, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 5, 5);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 51, 11);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "area", "and", 50, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // The last lower-right check flags slot 17. CropR and CropC are reloaded for the
                // upper edge next.
                hv_DetectFlag[17] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //upper edge
            hv_Index.Dispose();
            // The upper edge uses three images, RegDiffU, RegEdgeU and CU offsets. Its checks read
            // and write slots 23 and 24, and their thresholds use 50 in place of Factor.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaU_V151x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaU_V151x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaU_V151x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaU_V1x21", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaU_V1x21.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaU_V1x21, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaU_Gr1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaU_Gr1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaU_Gr1x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // RegEdgeU is the region that the upper-edge seeds and contact tests are measured
            // against.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffU.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegEdgeU\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegEdgeU.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeU, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CU offsets replace the lower-right ones and shift both upper-edge defects.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CU_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CU_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 23 tunes the first upper-edge check.
                hv_DAreaA = hv_TupleScale.TupleSelect(23);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // With a multiplier of 50, a scale of 1 gives a lower bound of 178, while 2.6
                // gives 258, which is capped at 255.
                HOperatorSet.Threshold(ho_ImaU_V151x1, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaU_V1x21, out ho_RegionThres2, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            // A pixel must pass the bound in both V151x1 and V1x21 to stay in RegionBoth.
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // Unlike the corners, the grown diff region is removed here. Pixels within 15 columns
            // and 5 rows of RegDiffU are subtracted, so only bright pixels away from it remain.
            HOperatorSet.DilationRectangle1(ho_RegDiffU, out ho_RegionSel1, 31, 11);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionEdgeDil.Dispose();
            // RegEdgeU grown by one row up and down forms the seed band, and only remaining pixels
            // touching it start a defect.
            HOperatorSet.DilationRectangle1(ho_RegEdgeU, out ho_RegionEdgeDil, 1, 3);
            ho_RegionOpening.Dispose();
            HOperatorSet.Intersection(ho_RegionSel2, ho_RegionEdgeDil, out ho_RegionOpening);
            ho_RegionTmp.Dispose();
            // Seeds are grown 15 pixels each way and clipped to the remaining pixels, so only
            // nearby pieces join a seed.
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 31, 31);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionBright.Dispose();
            // Pixels must also reach 200 in Gr1x1. This fixed bound does not depend on the scale.
            HOperatorSet.Threshold(ho_ImaU_Gr1x1, out ho_RegionBright, 200, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBright, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionThin.Dispose();
            // A 1 wide, 2 tall opening keeps pixels that sit in vertical runs of at least two.
            // These are grown 5 pixels each way, and the intersection below drops bright pixels
            // farther than that from any such run.
            HOperatorSet.OpeningRectangle1(ho_RegionTmpDil, out ho_RegionThin, 1, 2);
            ho_RegionThinDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_RegionThinDil, 11, 11);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThinDil, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Components at least 3 rows tall count, so a long streak one or two rows high is
            // dropped.
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "height", "and", 3, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 23 is flagged, and the defect is shifted by the CU offsets before merging.
                hv_DetectFlag[23] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 24 scales only V151x1; its second threshold is fixed.
                hv_DAreaA = hv_TupleScale.TupleSelect(24);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaU_V151x1, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionThres2.Dispose();
            // Gr1x1 at 200 or more replaces the V1x21 threshold used by slot 23.
            HOperatorSet.Threshold(ho_ImaU_Gr1x1, out ho_RegionThres2, 200, 255);
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffU, out ho_RegionSel1, 31, 11);
            ho_RegionSel2.Dispose();
            // The same 31 by 11 grown diff region is subtracted as in slot 23.
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionOpening.Dispose();
            // A 1 wide, 21 tall opening keeps only vertical runs of at least 21 pixels, so short
            // bright patches disappear.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 1, 21);
            ho_RegionTmp.Dispose();
            // The runs are widened 20 columns each way and 5 rows up and down. Clipping to the
            // remaining pixels recovers the shape around them.
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 41, 11);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionInter.Dispose();
            // Contact points are pixels lying on RegEdgeU itself, not on a grown copy as in slot
            // 23.
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegEdgeU, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Contacts are grown 20 columns and 25 rows each way and clipped to the recovered
            // region, so parts far from every edge contact are removed.
            HOperatorSet.DilationRectangle1(ho_RegionInter, out ho_SelectedRegions, 41, 51);
            ho_RegionPart.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionTmpDil, out ho_RegionPart);
            ho_ConnectedParts.Dispose();
            HOperatorSet.Connection(ho_RegionPart, out ho_ConnectedParts);
            ho_SelectedParts.Dispose();
            // Only components at least 20 rows tall count, a stricter height rule than slot 23's
            // limit of 3.
            HOperatorSet.SelectShape(ho_ConnectedParts, out ho_SelectedParts, "height", "and", 20, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedParts, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 24 is flagged and merged with the CU shift.
                hv_DetectFlag[24] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //lower edge
            hv_Index.Dispose();
            // The lower edge repeats the upper-edge logic with D images and regions and CD
            // offsets. Its checks read and write slots 29 and 30.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaD_V151x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaD_V151x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaD_V151x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaD_V1x21", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaD_V1x21.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaD_V1x21, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaD_Gr1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaD_Gr1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaD_Gr1x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // This pattern has no escaped parenthesis, so any region name containing RegDiffD
            // matches.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffD", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffD.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffD, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegEdgeD\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegEdgeD.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeD, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CD offsets shift every lower-edge defect.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CD_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CD_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 29 runs the same steps as slot 23 on the D images and regions.
                hv_DAreaA = hv_TupleScale.TupleSelect(29);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaD_V151x1, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaD_V1x21, out ho_RegionThres2, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffD, out ho_RegionSel1, 31, 11);
            ho_RegionSel2.Dispose();
            // As on the upper edge, pixels within 15 columns and 5 rows of RegDiffD are removed
            // before seeding.
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionEdgeDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegEdgeD, out ho_RegionEdgeDil, 1, 3);
            ho_RegionOpening.Dispose();
            HOperatorSet.Intersection(ho_RegionSel2, ho_RegionEdgeDil, out ho_RegionOpening);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 31, 31);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionBright.Dispose();
            HOperatorSet.Threshold(ho_ImaD_Gr1x1, out ho_RegionBright, 200, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBright, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionThin.Dispose();
            // The 1 by 2 opening and the 3-row height rule match slot 23.
            HOperatorSet.OpeningRectangle1(ho_RegionTmpDil, out ho_RegionThin, 1, 2);
            ho_RegionThinDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_RegionThinDil, 11, 11);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThinDil, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "height", "and", 3, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 29 is flagged and merged with the CD shift.
                hv_DetectFlag[29] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 30 mirrors slot 24 except for the contact step.
                hv_DAreaA = hv_TupleScale.TupleSelect(30);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaD_V151x1, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionThres2.Dispose();
            HOperatorSet.Threshold(ho_ImaD_Gr1x1, out ho_RegionThres2, 200, 255);
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffD, out ho_RegionSel1, 31, 11);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 1, 21);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 41, 11);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionEdgeDil.Dispose();
            // Here contacts are found against RegEdgeD grown by one row up and down, not against
            // the bare edge region as in slot 24.
            HOperatorSet.DilationRectangle1(ho_RegEdgeD, out ho_RegionEdgeDil, 1, 3);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionEdgeDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionInter, out ho_SelectedRegions, 41, 51);
            ho_RegionPart.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionTmpDil, out ho_RegionPart);
            ho_ConnectedParts.Dispose();
            HOperatorSet.Connection(ho_RegionPart, out ho_ConnectedParts);
            ho_SelectedParts.Dispose();
            // Components must be at least 20 rows tall, as in slot 24.
            HOperatorSet.SelectShape(ho_ConnectedParts, out ho_SelectedParts, "height", "and", 20, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedParts, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 30 is flagged and merged. The left-edge lookups then replace CropR and
                // CropC.
                hv_DetectFlag[30] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //left edge
            hv_Index.Dispose();
            // The left edge fetches its images, RegDiffL, RegEdgeL and CL offsets. Its checks read
            // and write slots 20 and 21, and the runs they look for are horizontal instead of
            // vertical.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_V1x151", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_V1x151.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_V1x151, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_V21x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_V21x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_V21x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_Gr1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_Gr1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_Gr1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_V1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_V1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_V1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_R11x11", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_R11x11.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_R11x11, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_B11x11", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_B11x11.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_B11x11, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaL_RB11x11", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaL_RB11x11.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaL_RB11x11, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // These patterns also escape an opening parenthesis, so only names containing the
            // exact text (RegDiffL) match. A name such as (XRegDiffL) is not picked.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "\\(RegDiffL\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffL.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffL, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "\\(RegEdgeL\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegEdgeL.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeL, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CL offsets shift both left-edge defects.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CL_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CL_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 20 tunes the first left-edge check.
                hv_DAreaA = hv_TupleScale.TupleSelect(20);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // The left edge uses V1x151 and V21x1, the transposed shapes of the upper-edge
                // images, with the same multiplier of 50.
                HOperatorSet.Threshold(ho_ImaL_V1x151, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaL_V21x1, out ho_RegionThres2, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // The diff region is grown 31 wide and 11 tall, the same shape as on the upper edge,
            // before it is subtracted.
            HOperatorSet.DilationRectangle1(ho_RegDiffL, out ho_RegionSel1, 31, 11);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionEdgeDil.Dispose();
            // The seed band is RegEdgeL grown one column left and right, which fits a vertical
            // edge.
            HOperatorSet.DilationRectangle1(ho_RegEdgeL, out ho_RegionEdgeDil, 3, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.Intersection(ho_RegionSel2, ho_RegionEdgeDil, out ho_RegionOpening);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 31, 31);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionBright.Dispose();
            // The Gr1x1 bound of 200 applies here as on the upper and lower edges.
            HOperatorSet.Threshold(ho_ImaL_Gr1x1, out ho_RegionBright, 200, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBright, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionThin.Dispose();
            // A 2 wide, 1 tall opening keeps horizontal runs of at least two pixels, and the
            // region is then limited to within 5 pixels of them.
            HOperatorSet.OpeningRectangle1(ho_RegionTmpDil, out ho_RegionThin, 2, 1);
            ho_RegionThinDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_RegionThinDil, 11, 11);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThinDil, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Components need a width of at least 3 columns, the left-edge counterpart of slot
            // 23's height rule.
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "width", "and", 3, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 20 is flagged and merged with the CL shift.
                hv_DetectFlag[20] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 21 is the left-edge counterpart of slot 24.
                hv_DAreaA = hv_TupleScale.TupleSelect(21);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaL_V1x151, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionThres2.Dispose();
            HOperatorSet.Threshold(ho_ImaL_Gr1x1, out ho_RegionThres2, 200, 255);
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // RegDiffL is grown 5 columns and 15 rows each way before it is subtracted, the
            // transpose of the shape used in slot 20.
            HOperatorSet.DilationRectangle1(ho_RegDiffL, out ho_RegionSel1, 11, 31);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionOpening.Dispose();
            // A 21 wide, 1 tall opening keeps horizontal runs at least 21 pixels long. They are
            // regrown 5 columns and 20 rows each way before clipping.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 21, 1);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 41);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionEdgeDil.Dispose();
            // Contacts are measured against RegEdgeL grown one column each side.
            HOperatorSet.DilationRectangle1(ho_RegEdgeL, out ho_RegionEdgeDil, 3, 1);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionEdgeDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Contacts are grown 25 columns and 20 rows each way. Components at least 20 columns
            // wide remain.
            HOperatorSet.DilationRectangle1(ho_RegionInter, out ho_SelectedRegions, 51, 41);
            ho_RegionPart.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionTmpDil, out ho_RegionPart);
            ho_ConnectedParts.Dispose();
            HOperatorSet.Connection(ho_RegionPart, out ho_ConnectedParts);
            ho_SelectedParts.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedParts, out ho_SelectedParts, "width", "and", 20, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedParts, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 21 is flagged and merged. The right-edge data is loaded next.
                hv_DetectFlag[21] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //right edge
            hv_Index.Dispose();
            // The right edge uses V1x151, V21x1, Gr1x1 and V1x1 with RegDiffR, RegEdgeR and CR
            // offsets. Its first check writes slot 26, and both later checks write slot 27.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaR_V1x151", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaR_V1x151.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_V1x151, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaR_V21x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaR_V21x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_V21x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaR_Gr1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaR_Gr1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_Gr1x1, hv_Index + 1);
            }
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ImageNames, "ImaR_V1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaR_V1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_V1x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // RegDiffR is the region subtracted in all three right-edge checks.
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegDiffR\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegDiffR.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDiffR, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegEdgeR\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegEdgeR.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeR, hv_Index + 1);
            }
            hv_Substring.Dispose();
            // The CR offsets shift every right-edge defect, and they stay in CropR and CropC for
            // the rest of the method.
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CR_CropR12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropR.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropR);
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_TupleNames, "CR_CropC12\\)", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_TupleNames, hv_Substring, out hv_Index);
            hv_CropC.Dispose();
            HOperatorSet.TupleSelect(hv_TupleValue, hv_Index, out hv_CropC);
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 26 tunes the first right-edge check.
                hv_DAreaA = hv_TupleScale.TupleSelect(26);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaR_V1x151, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres2.Dispose();
                HOperatorSet.Threshold(ho_ImaR_V21x1, out ho_RegionThres2, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // Unlike slot 20, the diff region here grows 5 columns and 15 rows each way before it
            // is subtracted.
            HOperatorSet.DilationRectangle1(ho_RegDiffR, out ho_RegionSel1, 11, 31);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionPart.Dispose();
            // The grown edge band is kept in RegionPart, a scratch handle the other checks use for
            // a different step.
            HOperatorSet.DilationRectangle1(ho_RegEdgeR, out ho_RegionPart, 3, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.Intersection(ho_RegionSel2, ho_RegionPart, out ho_RegionOpening);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 31, 31);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionBright.Dispose();
            // The Gr1x1 bound of 200 again narrows the grown region.
            HOperatorSet.Threshold(ho_ImaR_Gr1x1, out ho_RegionBright, 200, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionBright, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionThin.Dispose();
            // A 3 wide, 1 tall opening, one column wider than slot 20's, keeps horizontal runs of
            // at least three pixels.
            HOperatorSet.OpeningRectangle1(ho_RegionTmpDil, out ho_RegionThin, 3, 1);
            ho_RegionThinDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_RegionThinDil, 11, 11);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegionThinDil, out ExpTmpOutVar_0);
                ho_RegionTmpDil.Dispose();
                ho_RegionTmpDil = ExpTmpOutVar_0;
            }
            ho_RegionInter.Dispose();
            HOperatorSet.Connection(ho_RegionTmpDil, out ho_RegionInter);
            ho_SelectedRegions.Dispose();
            // Components need at least 3 columns of width.
            HOperatorSet.SelectShape(ho_RegionInter, out ho_SelectedRegions, "width", "and", 3, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 26 is flagged and merged with the CR shift.
                hv_DetectFlag[26] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // Slot 27 follows slot 21 except for the contact step and its growth size.
                hv_DAreaA = hv_TupleScale.TupleSelect(27);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                HOperatorSet.Threshold(ho_ImaR_V1x151, out ho_RegionThres1, (128 + (hv_DAreaA * 50)).TupleMin2(255), 255);
            }
            ho_RegionThres2.Dispose();
            HOperatorSet.Threshold(ho_ImaR_Gr1x1, out ho_RegionThres2, 200, 255);
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegDiffR, out ho_RegionSel1, 11, 31);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionOpening.Dispose();
            // A 21 wide, 1 tall opening keeps horizontal runs at least 21 pixels long, as in slot
            // 21.
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 21, 1);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 41);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionEdgeDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegEdgeR, out ho_RegionEdgeDil, 3, 1);
            ho_RegionInter.Dispose();
            // Contacts are pixels lying on the bare RegEdgeR.
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegEdgeR, out ho_RegionInter);
            using (new HDevDisposeHelper())
            {
                ho_SelectedRegions.Dispose();
                // Contacts are grown by a 102 wide, 123 tall rectangle, far larger than the left
                // edge's 51 by 41. This lets pieces well away from the edge still count.
                HOperatorSet.DilationRectangle1(ho_RegionInter, out ho_SelectedRegions, 102, 123);
            }
            ho_RegionPart.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionTmpDil, out ho_RegionPart);
            ho_ConnectedParts.Dispose();
            HOperatorSet.Connection(ho_RegionPart, out ho_ConnectedParts);
            ho_SelectedParts.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedParts, out ho_SelectedParts, "width", "and", 20, 99999);
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedParts, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Slot 27 is flagged and merged with the CR shift.
                hv_DetectFlag[27] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            hv_DAreaA.Dispose();
            using (new HDevDisposeHelper())
            {
                // The third right-edge check loads slot 27 again and reports into the same
                // DetectFlag slot.
                hv_DAreaA = hv_TupleScale.TupleSelect(27);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionThres1.Dispose();
                // The lower bound on V1x1 is a fixed 200, since min(200, 255) is 200, so this
                // threshold does not change with the scale.
                HOperatorSet.Threshold(ho_ImaR_V1x1, out ho_RegionThres1, (new HTuple(200)).TupleMin2(255), 255);
            }
            ho_RegionThres2.Dispose();
            HOperatorSet.Threshold(ho_ImaR_Gr1x1, out ho_RegionThres2, 200, 255);
            ho_RegionBoth.Dispose();
            HOperatorSet.Intersection(ho_RegionThres1, ho_RegionThres2, out ho_RegionBoth);
            ho_RegionSel1.Dispose();
            // The diff subtraction, 21-wide run opening and 11 by 41 regrowth repeat the steps of
            // slot 27.
            HOperatorSet.DilationRectangle1(ho_RegDiffR, out ho_RegionSel1, 11, 31);
            ho_RegionSel2.Dispose();
            HOperatorSet.Difference(ho_RegionBoth, ho_RegionSel1, out ho_RegionSel2);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionSel2, out ho_RegionOpening, 21, 1);
            ho_RegionTmp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RegionTmp, 11, 41);
            ho_RegionTmpDil.Dispose();
            HOperatorSet.Intersection(ho_RegionTmp, ho_RegionSel2, out ho_RegionTmpDil);
            ho_RegionEdgeDil.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegEdgeR, out ho_RegionEdgeDil, 3, 1);
            ho_RegionInter.Dispose();
            HOperatorSet.Intersection(ho_RegionTmpDil, ho_RegEdgeR, out ho_RegionInter);
            using (new HDevDisposeHelper())
            {
                ho_SelectedRegions.Dispose();
                // Contacts on RegEdgeR grow by a 255 wide, 205 tall rectangle, the widest reach of
                // any check.
                HOperatorSet.DilationRectangle1(ho_RegionInter, out ho_SelectedRegions, 255, 205);
            }
            ho_RegionPart.Dispose();
            HOperatorSet.Intersection(ho_SelectedRegions, ho_RegionTmpDil, out ho_RegionPart);
            ho_ConnectedParts.Dispose();
            HOperatorSet.Connection(ho_RegionPart, out ho_ConnectedParts);
            ho_SelectedParts.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedParts, out ho_SelectedParts, "width", "and", 20, 99999);
            {
                HObject ExpTmpOutVar_0;
                // Beyond the 20-column width rule, a component must also be at least 151 rows tall
                // to count.
                HOperatorSet.SelectShape(ho_SelectedParts, out ExpTmpOutVar_0, "height", "and", 151, 99999);
                ho_SelectedParts.Dispose();
                ho_SelectedParts = ExpTmpOutVar_0;
            }
            ho_RegionDefect.Dispose();
            HOperatorSet.Union1(ho_SelectedParts, out ho_RegionDefect);
            hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionDefect, out hv_Area, out hv_Row1, out hv_Column1);
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                if (hv_DetectFlag == null)
                    hv_DetectFlag = new HTuple();
                // Writing slot 27 again means the slot is 1 if either of the last two checks
                // fires.
                hv_DetectFlag[27] = 1;
                ho_RegionMoved.Dispose();
                HOperatorSet.MoveRegion(ho_RegionDefect, out ho_RegionMoved, hv_CropR, hv_CropC);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_RegionTmp1, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_o_RegionTmp1.Dispose();
                    ho_o_RegionTmp1 = ExpTmpOutVar_0;
                }
            }
            //
            //bad cells
            hv_Index.Dispose();
            // The final step fetches ImaGr_1x1 and the regions whose names contain RegBadCell and
            // RegGoodCell. These patterns have no parenthesis, so any name containing the text
            // matches.
            HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_1x1", out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_ImaGr_1x1.Dispose();
                HOperatorSet.SelectObj(ho_ImageList, out ho_ImaGr_1x1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegBadCell", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegionBad1.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegionBad1, hv_Index + 1);
            }
            hv_Substring.Dispose();
            HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegGoodCell", out hv_Substring);
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_RegionNames, hv_Substring, out hv_Index);
            using (new HDevDisposeHelper())
            {
                ho_RegionGood1.Dispose();
                HOperatorSet.SelectObj(ho_RegionOut, out ho_RegionGood1, hv_Index + 1);
            }
            hv_Proc.Dispose();
            // Proc is 1 for both Test_Baoban calls below.
            hv_Proc = 1;
            ho_RegionBadCell.Dispose();
            hv_ProcName.Dispose();
            // Test_Baoban runs first on the good-cell region and then on the bad-cell region, each
            // time with the same image and Proc. ProcName is disposed before each call because the
            // out parameter replaces it.
            Test_Baoban(ho_ImaGr_1x1, ho_RegionGood1, out ho_RegionBadCell, hv_Proc, out hv_ProcName);
            ho_PremergersBadCell.Dispose();
            hv_ProcName.Dispose();
            Test_Baoban(ho_ImaGr_1x1, ho_RegionBad1, out ho_PremergersBadCell, hv_Proc, out hv_ProcName);
            ho_RegBadCellAll.Dispose();
            // The two Test_Baoban outputs are joined into one region. Unlike the check results,
            // they are not shifted by any offset and set no DetectFlag slot.
            HOperatorSet.Union2(ho_RegionBadCell, ho_PremergersBadCell, out ho_RegBadCellAll);
            //
            ho_o_Region.Dispose();
            // o_Region restarts empty so that only this call's pieces reach concat_region.
            HOperatorSet.GenEmptyObj(out ho_o_Region);
            {
                HObject ExpTmpOutVar_0;
                // o_RegionTmp1 goes to concat_region first, then o_RegionTmp2, then the bad-cell
                // union. Each output replaces o_Region after the previous object is disposed, so
                // o_Region always holds the latest result.
                concat_region(ho_o_RegionTmp1, ho_o_Region, out ExpTmpOutVar_0);
                ho_o_Region.Dispose();
                ho_o_Region = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                concat_region(ho_o_RegionTmp2, ho_o_Region, out ExpTmpOutVar_0);
                ho_o_Region.Dispose();
                ho_o_Region = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                concat_region(ho_RegBadCellAll, ho_o_Region, out ExpTmpOutVar_0);
                ho_o_Region.Dispose();
                ho_o_Region = ExpTmpOutVar_0;
            }
            // Every local region and image is released once the result is built. o_Region and
            // DetectFlag are left alone because they go back to the caller.
            ho_o_RegionTmp1.Dispose();
            ho_o_RegionTmp2.Dispose();
            ho_ImaLU_1x1.Dispose();
            ho_ImaLU_1x25.Dispose();
            ho_ImaLU_1x125.Dispose();
            ho_ImaLU_25x1.Dispose();
            ho_ImaLU_125x1.Dispose();
            ho_RegInterLU.Dispose();
            ho_RegDiffLU.Dispose();
            ho_RegionThres1.Dispose();
            ho_RegionDiffDil.Dispose();
            ho_RegionTmp.Dispose();
            ho_RegionTmpDil.Dispose();
            ho_RegionInter.Dispose();
            ho_RegionThres2.Dispose();
            ho_RegionBoth.Dispose();
            ho_RegionSel1.Dispose();
            ho_RegionSel2.Dispose();
            ho_RegionDefect.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionPart.Dispose();
            ho_ConnectedParts.Dispose();
            ho_SelectedParts.Dispose();
            ho_RegionOpening.Dispose();
            ho_SelectedRegions.Dispose();
            ho_ImaRU_1x1.Dispose();
            ho_ImaRU_1x25.Dispose();
            ho_ImaRU_1x125.Dispose();
            ho_ImaRU_25x1.Dispose();
            ho_ImaRU_125x1.Dispose();
            ho_RegInterRU.Dispose();
            ho_RegDiffRU.Dispose();
            ho_RegEdgeRU.Dispose();
            ho_ImaRD_1x1.Dispose();
            ho_ImaRD_1x25.Dispose();
            ho_ImaRD_1x125.Dispose();
            ho_ImaRD_25x1.Dispose();
            ho_ImaRD_125x1.Dispose();
            ho_RegInterRD.Dispose();
            ho_RegDiffRD.Dispose();
            ho_RegEdgeRD.Dispose();
            ho_ImaU_V151x1.Dispose();
            ho_ImaU_V1x21.Dispose();
            ho_ImaU_Gr1x1.Dispose();
            ho_RegDiffU.Dispose();
            ho_RegEdgeU.Dispose();
            ho_RegionEdgeDil.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionThin.Dispose();
            ho_RegionThinDil.Dispose();
            ho_ImaD_V151x1.Dispose();
            ho_ImaD_V1x21.Dispose();
            ho_ImaD_Gr1x1.Dispose();
            ho_RegDiffD.Dispose();
            ho_RegEdgeD.Dispose();
            ho_ImaL_V1x151.Dispose();
            ho_ImaL_V21x1.Dispose();
            ho_ImaL_Gr1x1.Dispose();
            ho_ImaL_V1x1.Dispose();
            ho_ImaL_R11x11.Dispose();
            ho_ImaL_B11x11.Dispose();
            ho_ImaL_RB11x11.Dispose();
            ho_RegDiffL.Dispose();
            ho_RegEdgeL.Dispose();
            ho_ImaR_V1x151.Dispose();
            ho_ImaR_V21x1.Dispose();
            ho_ImaR_Gr1x1.Dispose();
            ho_ImaR_V1x1.Dispose();
            ho_RegDiffR.Dispose();
            ho_RegEdgeR.Dispose();
            ho_ImaGr_1x1.Dispose();
            ho_RegionBad1.Dispose();
            ho_RegionGood1.Dispose();
            ho_RegionBadCell.Dispose();
            ho_PremergersBadCell.Dispose();
            ho_RegBadCellAll.Dispose();

            // The control tuples are disposed as well. DetectFlag is excluded because it is an
            // output.
            hv_Index.Dispose();
            hv_Substring.Dispose();
            hv_CropR.Dispose();
            hv_CropC.Dispose();
            hv_Factor.Dispose();
            hv_DAreaA.Dispose();
            hv_Area.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Proc.Dispose();
            hv_ProcName.Dispose();
        }
        catch (HalconDotNet.HalconException HDevExpDefaultException)
        {
            // On a HalconException from any operator or helper call, the locals are disposed in
            // the same order as on success, so no image or region handle outlives the call.
            ho_o_RegionTmp1.Dispose();
            ho_o_RegionTmp2.Dispose();
            ho_ImaLU_1x1.Dispose();
            ho_ImaLU_1x25.Dispose();
            ho_ImaLU_1x125.Dispose();
            ho_ImaLU_25x1.Dispose();
            ho_ImaLU_125x1.Dispose();
            ho_RegInterLU.Dispose();
            ho_RegDiffLU.Dispose();
            ho_RegionThres1.Dispose();
            ho_RegionDiffDil.Dispose();
            ho_RegionTmp.Dispose();
            ho_RegionTmpDil.Dispose();
            ho_RegionInter.Dispose();
            ho_RegionThres2.Dispose();
            ho_RegionBoth.Dispose();
            ho_RegionSel1.Dispose();
            ho_RegionSel2.Dispose();
            ho_RegionDefect.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionPart.Dispose();
            ho_ConnectedParts.Dispose();
            ho_SelectedParts.Dispose();
            ho_RegionOpening.Dispose();
            ho_SelectedRegions.Dispose();
            ho_ImaRU_1x1.Dispose();
            ho_ImaRU_1x25.Dispose();
            ho_ImaRU_1x125.Dispose();
            ho_ImaRU_25x1.Dispose();
            ho_ImaRU_125x1.Dispose();
            ho_RegInterRU.Dispose();
            ho_RegDiffRU.Dispose();
            ho_RegEdgeRU.Dispose();
            ho_ImaRD_1x1.Dispose();
            ho_ImaRD_1x25.Dispose();
            ho_ImaRD_1x125.Dispose();
            ho_ImaRD_25x1.Dispose();
            ho_ImaRD_125x1.Dispose();
            ho_RegInterRD.Dispose();
            ho_RegDiffRD.Dispose();
            ho_RegEdgeRD.Dispose();
            ho_ImaU_V151x1.Dispose();
            ho_ImaU_V1x21.Dispose();
            ho_ImaU_Gr1x1.Dispose();
            ho_RegDiffU.Dispose();
            ho_RegEdgeU.Dispose();
            ho_RegionEdgeDil.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionThin.Dispose();
            ho_RegionThinDil.Dispose();
            ho_ImaD_V151x1.Dispose();
            ho_ImaD_V1x21.Dispose();
            ho_ImaD_Gr1x1.Dispose();
            ho_RegDiffD.Dispose();
            ho_RegEdgeD.Dispose();
            ho_ImaL_V1x151.Dispose();
            ho_ImaL_V21x1.Dispose();
            ho_ImaL_Gr1x1.Dispose();
            ho_ImaL_V1x1.Dispose();
            ho_ImaL_R11x11.Dispose();
            ho_ImaL_B11x11.Dispose();
            ho_ImaL_RB11x11.Dispose();
            ho_RegDiffL.Dispose();
            ho_RegEdgeL.Dispose();
            ho_ImaR_V1x151.Dispose();
            ho_ImaR_V21x1.Dispose();
            ho_ImaR_Gr1x1.Dispose();
            ho_ImaR_V1x1.Dispose();
            ho_RegDiffR.Dispose();
            ho_RegEdgeR.Dispose();
            ho_ImaGr_1x1.Dispose();
            ho_RegionBad1.Dispose();
            ho_RegionGood1.Dispose();
            ho_RegionBadCell.Dispose();
            ho_PremergersBadCell.Dispose();
            ho_RegBadCellAll.Dispose();

            // The control tuples are released before the exception leaves the method.
            hv_Index.Dispose();
            hv_Substring.Dispose();
            hv_CropR.Dispose();
            hv_CropC.Dispose();
            hv_Factor.Dispose();
            hv_DAreaA.Dispose();
            hv_Area.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Proc.Dispose();
            hv_ProcName.Dispose();

            // The original HalconException goes back to the caller unchanged in type and message.
            throw HDevExpDefaultException;
        }
    }
}
