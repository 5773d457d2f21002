/*
 * Builds a set of derived regions, filtered images and gray-value statistics from the incoming
 * regions and from images held in global variables, handing each result to AddObjectToVec under a
 * fixed name. Work runs in stages: the output containers are reset, input regions are copied or
 * shrunk to half and quarter scale, a horizontal-line region is built by one of two branches
 * chosen by a type parameter, and several morphological top-hat images are made from the gray and
 * Cu images. ImageZoomCu is changed in place by overpaint steps, so every later Cu, Bai and Xu
 * image depends on that order. P2RegInter4 is stored as a global here and read back twice. The
 * image and region out lists return empty; only the value-name tuple gets entries. A
 * HalconException disposes every local and is rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Main procedure 
    public void C3_Print(HObject ho_i_Image4, HObject ho_i_Image4Gray, HObject ho_i_ImageLine4, 
        HObject ho_i_RegionInter4, HObject ho_i_RegionDiff4, HObject ho_i_RegionH4, 
        HObject ho_i_RegionV4, HObject ho_i_RegionLineV4, HObject ho_i_RegionClip, 
        HObject ho_i_RegionCornerLine, out HObject ho_o_PrintImageList, out HObject ho_o_PrintRegionList, 
        out HTuple hv_o_PrintImageInfo, out HTuple hv_o_PrintImageName, out HTuple hv_o_PrintRegionInfo, 
        out HTuple hv_o_PrintRegionName, out HTuple hv_o_TupleValue, out HTuple hv_o_TupleValueName)
    {
        // Local iconic variables 
        HObject ho_P1Reg, ho_Reg1, ho_P2RegInter4, ho_ImageZoom0;
        HObject ho_P1RegZoom, ho_P1RegZoomRed, ho_P2Reg, ho_P2RegZoomRed;
        HObject ho_RegDiffCu = null;
        HObject ho_RegVerZoom, ho_RegVerZoom0, ho_RegLineV4Zoom, ho_RegLineV4Zoom0;
        HObject ho_RegHor4Zoom, ho_RegHor4Zoom0, ho_RegLineV4Zoom2, ho_RegVerZoom2;
        HObject ho_Reg = null;
        HObject ho_RegionDilation = null;
        HObject ho_RegionClosing = null;
        HObject ho_RegionOpening2 = null;
        HObject ho_RegionMoveLeftTopPoint = null;
        HObject ho_RegClip, ho_RegionLines, ho_RegionCornerLine0Zoom, ho_ImageMean;
        HObject ho_ImaGrZoom, ho_ImageClosingZoom, ho_ImageOpening1, ho_ImageSubGr;
        HObject ho_ImageZoomTemp, ho_RegInter4Zoom, ho_RegionDifference, ho_ImagePaint;
        HObject ho_ImageOpeningRect, ho_ImageSubGr85, ho_ImageAccessChannel, ho_ImageZoomCu;
        HObject ho_RegionDilationV, ho_ReducedRegion, ho_RegionDilation2, ho_ReducedImage;
        HObject ho_RegionDilation1, ho_RegionErosion, ho_RegionDifference1, ho_ImageMean1;
        HObject ho_ImageClosingRect, ho_ImageDilateZoom, ho_ImageSubCu, ho_ImageCu1x17;
        HObject ho_ImageCu1x39, ho_ImageCu2x39, ho_ImageCu31x1, ho_ImageMean2;
        HObject ho_ImageOpening2, ho_ImageCu21x3, ho_ImageZoomBai, ho_ImageOpening3;
        HObject ho_ImageMeanBai, ho_ImageBai1x1, ho_ImageClosingBai1, ho_ImageBai1x201;
        HObject ho_ImageBai201x201, ho_ImageBai401x401, ho_ImageXu, ho_ImageZoomXu;
        HObject ho_ImageClosingXu, ho_ImageXu11x11, ho_ImageClosingLine, ho_ImageXu1x45;
        HObject ho_ImageXu45x45, ho_ImageXu201x201, ho_ImageMean3, ho_ImageRedLine;
        HObject ho_ImageRedMean;
        HObject ho_RegionErosion1 = null;
        HObject ho_ImageReduced = null;
        HObject ho_ImageREdge = null;
        HObject ho_RegionErosion2 = null;
        HObject ho_RegionDilationInter = null;
        HObject ho_RegionEdge = null;
        HObject ho_ImageClosingEdge = null;
        HObject ho_RegionDilationH = null;
        HObject ho_RegionLineCross = null;
        HObject ho_RegionErosion3 = null;
        HObject ho_RegionEdgeInner = null;
        HObject ho_ImageEdgeSub = null;
        HObject ho_ImageCuEdge = null;
        HObject ho_ImageGrEdge = null;
        HObject ho_RegionErosion4 = null;
        HObject ho_ClipRegionV4 = null;
        HObject ho_ClipRegionV42 = null;
        HObject ho_EmptyObj = null;
        HObject ho_RegionDilationV4, ho_ImaRed, ho_RegionRedOut, ho_ReduceImaRed;
        HObject ho_ReduceImaZero = null;

        // Local control variables 
        HTuple hv_P1Row, hv_P1Column, hv_Reg1Row, hv_Reg1Column;
        HTuple hv_ParamNameSel, hv_ParamIndex, hv_DianJiTypeX;
        HTuple hv_Width, hv_Height, hv_MeanEdgeCuL, hv_Deviation;
        HTuple hv_MeanEdgeCuR, hv_Area, hv_Row, hv_Column;
        HTuple hv_MeanXu, hv_Deviation1, hv_MeanCu;
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_PrintImageList);
        HOperatorSet.GenEmptyObj(out ho_o_PrintRegionList);
        HOperatorSet.GenEmptyObj(out ho_P1Reg);
        HOperatorSet.GenEmptyObj(out ho_Reg1);
        HOperatorSet.GenEmptyObj(out ho_ImageZoom0);
        HOperatorSet.GenEmptyObj(out ho_P1RegZoom);
        HOperatorSet.GenEmptyObj(out ho_P1RegZoomRed);
        HOperatorSet.GenEmptyObj(out ho_P2Reg);
        HOperatorSet.GenEmptyObj(out ho_P2RegZoomRed);
        HOperatorSet.GenEmptyObj(out ho_RegDiffCu);
        HOperatorSet.GenEmptyObj(out ho_RegVerZoom);
        HOperatorSet.GenEmptyObj(out ho_RegVerZoom0);
        HOperatorSet.GenEmptyObj(out ho_RegLineV4Zoom);
        HOperatorSet.GenEmptyObj(out ho_RegLineV4Zoom0);
        HOperatorSet.GenEmptyObj(out ho_RegHor4Zoom);
        HOperatorSet.GenEmptyObj(out ho_RegHor4Zoom0);
        HOperatorSet.GenEmptyObj(out ho_RegLineV4Zoom2);
        HOperatorSet.GenEmptyObj(out ho_RegVerZoom2);
        HOperatorSet.GenEmptyObj(out ho_Reg);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_RegionMoveLeftTopPoint);
        HOperatorSet.GenEmptyObj(out ho_RegClip);
        HOperatorSet.GenEmptyObj(out ho_RegionLines);
        HOperatorSet.GenEmptyObj(out ho_RegionCornerLine0Zoom);
        HOperatorSet.GenEmptyObj(out ho_ImageMean);
        HOperatorSet.GenEmptyObj(out ho_ImaGrZoom);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingZoom);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening1);
        HOperatorSet.GenEmptyObj(out ho_ImageSubGr);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomTemp);
        HOperatorSet.GenEmptyObj(out ho_RegInter4Zoom);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_ImagePaint);
        HOperatorSet.GenEmptyObj(out ho_ImageOpeningRect);
        HOperatorSet.GenEmptyObj(out ho_ImageSubGr85);
        HOperatorSet.GenEmptyObj(out ho_ImageAccessChannel);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomCu);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
        HOperatorSet.GenEmptyObj(out ho_ReducedRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_ReducedImage);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_ImageMean1);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingRect);
        HOperatorSet.GenEmptyObj(out ho_ImageDilateZoom);
        HOperatorSet.GenEmptyObj(out ho_ImageSubCu);
        HOperatorSet.GenEmptyObj(out ho_ImageCu1x17);
        HOperatorSet.GenEmptyObj(out ho_ImageCu1x39);
        HOperatorSet.GenEmptyObj(out ho_ImageCu2x39);
        HOperatorSet.GenEmptyObj(out ho_ImageCu31x1);
        HOperatorSet.GenEmptyObj(out ho_ImageMean2);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening2);
        HOperatorSet.GenEmptyObj(out ho_ImageCu21x3);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomBai);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening3);
        HOperatorSet.GenEmptyObj(out ho_ImageMeanBai);
        HOperatorSet.GenEmptyObj(out ho_ImageBai1x1);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingBai1);
        HOperatorSet.GenEmptyObj(out ho_ImageBai1x201);
        HOperatorSet.GenEmptyObj(out ho_ImageBai201x201);
        HOperatorSet.GenEmptyObj(out ho_ImageBai401x401);
        HOperatorSet.GenEmptyObj(out ho_ImageXu);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomXu);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingXu);
        HOperatorSet.GenEmptyObj(out ho_ImageXu11x11);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingLine);
        HOperatorSet.GenEmptyObj(out ho_ImageXu1x45);
        HOperatorSet.GenEmptyObj(out ho_ImageXu45x45);
        HOperatorSet.GenEmptyObj(out ho_ImageXu201x201);
        HOperatorSet.GenEmptyObj(out ho_ImageMean3);
        HOperatorSet.GenEmptyObj(out ho_ImageRedLine);
        HOperatorSet.GenEmptyObj(out ho_ImageRedMean);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced);
        HOperatorSet.GenEmptyObj(out ho_ImageREdge);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationInter);
        HOperatorSet.GenEmptyObj(out ho_RegionEdge);
        HOperatorSet.GenEmptyObj(out ho_ImageClosingEdge);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationH);
        HOperatorSet.GenEmptyObj(out ho_RegionLineCross);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
        HOperatorSet.GenEmptyObj(out ho_RegionEdgeInner);
        HOperatorSet.GenEmptyObj(out ho_ImageEdgeSub);
        HOperatorSet.GenEmptyObj(out ho_ImageCuEdge);
        HOperatorSet.GenEmptyObj(out ho_ImageGrEdge);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion4);
        HOperatorSet.GenEmptyObj(out ho_ClipRegionV4);
        HOperatorSet.GenEmptyObj(out ho_ClipRegionV42);
        HOperatorSet.GenEmptyObj(out ho_EmptyObj);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationV4);
        HOperatorSet.GenEmptyObj(out ho_ImaRed);
        HOperatorSet.GenEmptyObj(out ho_RegionRedOut);
        HOperatorSet.GenEmptyObj(out ho_ReduceImaRed);
        HOperatorSet.GenEmptyObj(out ho_ReduceImaZero);

        // Initialize local and output control variables 
        hv_o_PrintImageInfo = new HTuple();
        hv_o_PrintImageName = new HTuple();
        hv_o_PrintRegionInfo = new HTuple();
        hv_o_PrintRegionName = new HTuple();
        hv_o_TupleValue = new HTuple();
        hv_o_TupleValueName = new HTuple();
        hv_P1Row = new HTuple();
        hv_P1Column = new HTuple();
        hv_Reg1Row = new HTuple();
        hv_Reg1Column = new HTuple();
        hv_ParamNameSel = new HTuple();
        hv_ParamIndex = new HTuple();
        hv_DianJiTypeX = new HTuple();
        hv_Width = new HTuple();
        hv_Height = new HTuple();
        hv_MeanEdgeCuL = new HTuple();
        hv_Deviation = new HTuple();
        hv_MeanEdgeCuR = new HTuple();
        hv_Area = new HTuple();
        hv_Row = new HTuple();
        hv_Column = new HTuple();
        hv_MeanXu = new HTuple();
        hv_Deviation1 = new HTuple();
        hv_MeanCu = new HTuple();
        // Only HalconException is caught. The catch block disposes the same locals as the normal
        // path and rethrows. Any other exception type leaves the method without that disposal.
        try
        {
            // The outputs were created empty just above and are rebuilt empty here. The image
            // lists are cleared once more after the image registrations, and the region lists
            // after the first four images are passed on.
            ho_o_PrintImageList.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_PrintImageList);
            hv_o_PrintImageInfo.Dispose();
            hv_o_PrintImageInfo = new HTuple();
            hv_o_PrintImageName.Dispose();
            hv_o_PrintImageName = new HTuple();

            //输出区域
            ho_o_PrintRegionList.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_PrintRegionList);
            hv_o_PrintRegionName.Dispose();
            hv_o_PrintRegionName = new HTuple();
            hv_o_PrintRegionInfo.Dispose();
            hv_o_PrintRegionInfo = new HTuple();
            //输出参数
            hv_o_TupleValueName.Dispose();
            hv_o_TupleValueName = new HTuple();
            hv_o_TupleValue.Dispose();
            hv_o_TupleValue = new HTuple();
            //交叉点1的匹配模板
            ho_P1Reg.Dispose();
            HOperatorSet.GenEmptyObj(out ho_P1Reg);
            hv_P1Row.Dispose();
            hv_P1Row = new HTuple();
            hv_P1Column.Dispose();
            hv_P1Column = new HTuple();
            //Reg1赋值
            ho_Reg1.Dispose();
            HOperatorSet.GenEmptyObj(out ho_Reg1);
            hv_Reg1Row.Dispose();
            hv_Reg1Row = new HTuple();
            hv_Reg1Column.Dispose();
            hv_Reg1Column = new HTuple();
            C3_GenEmptyObj();

            // Each registration passes an object, a kind tag, the count 1, a name and a parameter
            // tuple. For images, the tuple is built by concatenation: [0,0,0.5] joined with
            // [-1,-1,-1] gives the six values [0,0,0.5,-1,-1,-1].
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_Image1Sub3(), "image", 1, "ImaRSB_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_ImaYellowEdge(), "image", 1, "ImaYellowEdge_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The same global image is registered a second time under another name. Both names are
            // therefore tied to one image object, not to two copies made here.
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_ImaYellowEdge(), "image", 1, "ImaC32YellowEdge_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_ImaGSRB_1x1(), "image", 1, "ImaGSRB_1x1_C32", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Region outputs are cleared again before any region is produced. The method never
            // fills them afterwards, so callers receive them empty.
            ho_o_PrintRegionList.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_PrintRegionList);
            hv_o_PrintRegionInfo.Dispose();
            hv_o_PrintRegionInfo = new HTuple();
            hv_o_PrintRegionName.Dispose();
            hv_o_PrintRegionName = new HTuple();

            // The regular expression selects parameter names that begin with the given prefix.
            // TupleFind returns the position of that selection in the global name list, and the
            // first position indexes the parallel value tuple gInPutParam.
            hv_ParamNameSel.Dispose();
            HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^细栅类型", out hv_ParamNameSel);
            hv_ParamIndex.Dispose();
            HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_ParamNameSel, out hv_ParamIndex);
            hv_DianJiTypeX.Dispose();
            // TupleInt truncates the selected value to an integer; a stored 2.7 becomes 2. The
            // result decides the line-region branch below. It is not the source of the DianJiTypeX
            // value registered at the end.
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_DianJiTypeX = ExpGetGlobalVar_gInPutParam().TupleSelect(hv_ParamIndex.TupleSelect(
                    0)).TupleInt();
            }
            // This half-scale gray image is only used later as the start of the quarter-scale
            // background built for ImaGr_85x21.
            ho_ImageZoom0.Dispose();
            HOperatorSet.ZoomImageFactor(ExpGetGlobalVar_ImaGr_1x1(), out ho_ImageZoom0, 0.5, 0.5, "constant");
            // Two successive 0.5 zooms give quarter scale. A region spanning rows 0 to 3999 ends
            // up spanning about rows 0 to 999. The quarter copy is reused below for the Cu masks
            // and for the MeanXu and MeanCu statistics.
            ho_P1RegZoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionInter4, out ho_P1RegZoom, 0.5, 0.5);
            ho_P1RegZoomRed.Dispose();
            HOperatorSet.ZoomRegion(ho_P1RegZoom, out ho_P1RegZoomRed, 0.5, 0.5);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_P1RegZoomRed, "region", 1, "RegP1Inter", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.125));
            }
            // The difference region goes through the same two half-scale steps and is registered
            // at quarter scale. A full-scale copy follows under another name.
            ho_P2Reg.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionDiff4, out ho_P2Reg, 0.5, 0.5);
            ho_P2RegZoomRed.Dispose();
            HOperatorSet.ZoomRegion(ho_P2Reg, out ho_P2RegZoomRed, 0.5, 0.5);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_P2RegZoomRed, "region", 1, "RegP1Diff", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.125));
            }
            // A new HObject around the input keeps the registered object separate from the
            // caller's variable. This local is disposed at the end while the caller's region stays
            // untouched.
            ho_RegDiffCu.Dispose();
            ho_RegDiffCu = new HObject(ho_i_RegionDiff4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegDiffCu, "region", 1, "RegP2Diff4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // The quarter-scale vertical region becomes the mask base for the Cu overpaint steps,
            // where it is dilated by several rectangle sizes.
            ho_RegVerZoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionV4, out ho_RegVerZoom, 0.5, 0.5);
            ho_RegVerZoom0.Dispose();
            HOperatorSet.ZoomRegion(ho_RegVerZoom, out ho_RegVerZoom0, 0.5, 0.5);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegVerZoom0, "region", 1, "RegP1V", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.125));
            }
            // The quarter-scale vertical-line region is used below, together with the vertical
            // region, to choose which Cu pixels are replaced by the opened and closed image.
            ho_RegLineV4Zoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionLineV4, out ho_RegLineV4Zoom, 0.5, 0.5);
            ho_RegLineV4Zoom0.Dispose();
            HOperatorSet.ZoomRegion(ho_RegLineV4Zoom, out ho_RegLineV4Zoom0, 0.5, 0.5);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegLineV4Zoom0, "region", 1, "RegP1LineV", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.125));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_i_RegionLineV4, "region", 1, "RegP1LineV4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(1));
            }
            ho_RegHor4Zoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionH4, out ho_RegHor4Zoom, 0.5, 0.5);
            ho_RegHor4Zoom0.Dispose();
            HOperatorSet.ZoomRegion(ho_RegHor4Zoom, out ho_RegHor4Zoom0, 0.5, 0.5);
            // A factor of 1 leaves the geometry unchanged but yields a separate object. That
            // object is stored through the global setter and then read back through the getter,
            // here for registration and later for the red-out region.
            HOperatorSet.ZoomRegion(ho_i_RegionInter4, out ho_P2RegInter4, 1, 1);
            ExpSetGlobalVar_P2RegInter4(ho_P2RegInter4);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_P2RegInter4(), "region", 1, "RegP2Inter4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // This full-scale copy of the vertical-line region drives the edge sampling windows
            // and the left and right intensity masks further down.
            ho_RegLineV4Zoom2.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionLineV4, out ho_RegLineV4Zoom2, 1, 1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegLineV4Zoom2, "region", 1, "RegP2LineV4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // A shift of 0,0 yields an unchanged full-scale copy. It is dilated later to mask
            // ImaRedV4_1x1.
            ho_RegVerZoom2.Dispose();
            HOperatorSet.MoveRegion(ho_i_RegionV4, out ho_RegVerZoom2, 0, 0);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegVerZoom2, "region", 1, "RegP2V4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // Any type value other than 1 builds the horizontal-line region morphologically from
            // the gray image. A value of 1 simply merges the input horizontal regions.
            if ((int)(new HTuple(hv_DianJiTypeX.TupleNotEqual(1))) != 0)
            {
                // The horizontal region is first stripped of the vertical region and of the
                // vertical lines widened to 21 rows, i.e. 10 rows above and below each line pixel.
                // Only stretches away from the crossings remain.
                ho_Reg.Dispose();
                HOperatorSet.Difference(ho_i_RegionH4, ho_i_RegionV4, out ho_Reg);
                ho_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_i_RegionLineV4, out ho_RegionDilation, 1, 
                    21);
                {
                    // The operator writes into a temporary so the old region is still valid while
                    // it is read. Only then is the old object disposed and the variable rebound.
                    // The same pattern is used for every in-place step in this method.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_Reg, ho_RegionDilation, out ExpTmpOutVar_0);
                    ho_Reg.Dispose();
                    ho_Reg = ExpTmpOutVar_0;
                }
                // This is a threshold, not a closing: pixels of the 13x13 gray image with values
                // 10 to 255 form the region. It is also intersected again further down.
                ho_RegionClosing.Dispose();
                HOperatorSet.Threshold(ExpGetGlobalVar_ImaGr_13x13(), out ho_RegionClosing, 10, 255);
                ho_RegionOpening2.Dispose();
                // Closing with a 7-wide, 1-tall rectangle bridges horizontal gaps of up to 6
                // pixels. The following 11-wide opening then drops horizontal runs shorter than 11
                // pixels.
                HOperatorSet.ClosingRectangle1(ho_RegionClosing, out ho_RegionOpening2, 7, 
                    1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.OpeningRectangle1(ho_RegionOpening2, out ExpTmpOutVar_0, 11, 1);
                    ho_RegionOpening2.Dispose();
                    ho_RegionOpening2 = ExpTmpOutVar_0;
                }
                {
                    // Both intersections keep the runs inside the horizontal region and away from
                    // the vertical region and the widened vertical lines. This gives the first
                    // part of the line result.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionOpening2, ho_i_RegionH4, out ExpTmpOutVar_0);
                    ho_RegionOpening2.Dispose();
                    ho_RegionOpening2 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionOpening2, ho_Reg, out ExpTmpOutVar_0);
                    ho_RegionOpening2.Dispose();
                    ho_RegionOpening2 = ExpTmpOutVar_0;
                }
                // The found runs are grown by 15 rows up and down (height 31). The remainder of
                // the stripped horizontal region outside those bands is then handled separately.
                ho_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation, 1, 
                    31);
                ho_RegionMoveLeftTopPoint.Dispose();
                HOperatorSet.Difference(ho_Reg, ho_RegionDilation, out ho_RegionMoveLeftTopPoint);
                {
                    // Opening with 7 wide by 12 tall keeps only leftover parts at least that large
                    // in both directions. Thin slivers next to the removed bands disappear.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.OpeningRectangle1(ho_RegionMoveLeftTopPoint, out ExpTmpOutVar_0, 
                        7, 12);
                    ho_RegionMoveLeftTopPoint.Dispose();
                    ho_RegionMoveLeftTopPoint = ExpTmpOutVar_0;
                }
                // The leftover area is intersected with the threshold and opened 5 wide, so only
                // bright runs of at least 5 columns survive. These are added to the runs found
                // first.
                ho_Reg.Dispose();
                HOperatorSet.Intersection(ho_RegionClosing, ho_RegionMoveLeftTopPoint, out ho_Reg);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.OpeningRectangle1(ho_Reg, out ExpTmpOutVar_0, 5, 1);
                    ho_Reg.Dispose();
                    ho_Reg = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionOpening2, ho_Reg, out ExpTmpOutVar_0);
                    ho_RegionOpening2.Dispose();
                    ho_RegionOpening2 = ExpTmpOutVar_0;
                }
            }
            else
            {
                // Union1 merges all incoming horizontal regions into one region, so the registered
                // line result is a single object in this branch too.
                ho_RegionOpening2.Dispose();
                HOperatorSet.Union1(ho_i_RegionH4, out ho_RegionOpening2);
            }

            //取两线白色
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegionOpening2, "region", 1, "RegP2Line4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // The clip region is copied at full scale. The copy is subtracted from the red-out
            // region and decides whether ImaRedClip4_1x1 is a reduced gray image or a constant
            // image.
            ho_RegClip.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionClip, out ho_RegClip, 1, 1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegClip, "region", 1, "RegP2Clip4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // SelectObj counts objects from 1, so this takes the seventh object of the global
            // line-region tuple.
            ho_RegionLines.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLines, 7);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegionLines, "region", 1, "RegP2DJ4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            ho_RegionCornerLine0Zoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionCornerLine, out ho_RegionCornerLine0Zoom, 1, 1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegionCornerLine0Zoom, "region", 1, "RegP2CorLinV4", 
                    (new HTuple(0)).TupleConcat(0).TupleConcat(0.5));
            }
            // Fine detail is compared against a smoothed background. A 3x3 mean at full scale is
            // set against the half-scale image closed 3x3, opened 1 row by 7 columns and zoomed
            // back by 2.
            ho_ImageMean.Dispose();
            HOperatorSet.MeanImage(ExpGetGlobalVar_ImaGr_1x1(), out ho_ImageMean, 3, 3);
            ho_ImaGrZoom.Dispose();
            HOperatorSet.ZoomImageFactor(ExpGetGlobalVar_ImaGr_1x1(), out ho_ImaGrZoom, 0.5, 0.5, "constant");
            ho_ImageClosingZoom.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImaGrZoom, out ho_ImageClosingZoom, 3, 3);
            ho_ImageOpening1.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageClosingZoom, out ho_ImageOpening1, 1, 7);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageOpening1, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageOpening1.Dispose();
                ho_ImageOpening1 = ExpTmpOutVar_0;
            }
            ho_ImageSubGr.Dispose();
            // The difference is offset by 128, so equal pixels map to 128. A mean of 150 over a
            // background of 120 gives 158.
            HOperatorSet.SubImage(ho_ImageMean, ho_ImageOpening1, out ho_ImageSubGr, 1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageSubGr, "image", 1, "ImaGr_15x3", 
                    ((new HTuple(-1)).TupleConcat(-1).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Another half zoom brings the gray image to quarter scale, and the intersection
            // region is zoomed by 0.25 to match it.
            ho_ImageZoomTemp.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageZoom0, out ho_ImageZoomTemp, 0.5, 0.5, "constant");
            ho_RegInter4Zoom.Dispose();
            HOperatorSet.ZoomRegion(ho_i_RegionInter4, out ho_RegInter4Zoom, 0.25, 0.25);
            // The image is used as its domain here. Removing the quarter-scale intersection region
            // leaves the surrounding area, which is painted 255 so the closing and opening below
            // see it as bright.
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_ImageZoomTemp, ho_RegInter4Zoom, out ho_RegionDifference);
            ho_ImagePaint.Dispose();
            HOperatorSet.PaintRegion(ho_RegionDifference, ho_ImageZoomTemp, out ho_ImagePaint, 
                255, "fill");
            ho_ImageZoomTemp.Dispose();
            // Closing over 3 rows and 1 column, then opening over 5 rows and 21 columns, gives the
            // background. Two doublings bring it back to full scale; a width of 4096 goes 2048,
            // 1024, 2048, 4096.
            HOperatorSet.GrayClosingRect(ho_ImagePaint, out ho_ImageZoomTemp, 3, 1);
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomTemp, out ho_ImageOpeningRect, 5, 21);
            ho_ImageZoomTemp.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningRect, out ho_ImageZoomTemp, 2, 2, "constant");
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageZoomTemp, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageZoomTemp.Dispose();
                ho_ImageZoomTemp = ExpTmpOutVar_0;
            }
            // Here the difference is scaled by 1.5 with no offset. For a byte image, 200 against
            // 160 gives 60, and any pixel darker than the background is clipped to 0.
            ho_ImageSubGr85.Dispose();
            HOperatorSet.SubImage(ExpGetGlobalVar_ImaGr_1x1(), ho_ImageZoomTemp, out ho_ImageSubGr85, 
                1.5, 0);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageSubGr85, "image", 1, "ImaGr_85x21", 
                    ((new HTuple(-1)).TupleConcat(-1).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Channel indices start at 1, so this takes the third channel of the four-channel
            // input.
            ho_ImageAccessChannel.Dispose();
            HOperatorSet.AccessChannel(ho_i_Image4, out ho_ImageAccessChannel, 3);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageAccessChannel, "image", 1, "ImaB1_1x1", 
                    ((new HTuple(-1)).TupleConcat(-1).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            ho_o_PrintImageList.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_PrintImageList);
            hv_o_PrintImageInfo.Dispose();
            hv_o_PrintImageInfo = new HTuple();
            hv_o_PrintImageName.Dispose();
            hv_o_PrintImageName = new HTuple();
            // ImageZoomCu is the half-scale Cu image. It is then changed in place three times by
            // OverpaintGray and once by OverpaintRegion. Every Cu, Bai and Xu product below is
            // derived from the result, so reordering these steps changes all of them.
            ho_ImageZoomCu.Dispose();
            HOperatorSet.ZoomImageFactor(ExpGetGlobalVar_ImageCu(), out ho_ImageZoomCu, 0.5, 0.5, "constant");
            // A closing over 1 row by 21 columns is copied back only inside the quarter-scale
            // vertical region widened by 3 columns and 7 rows. The masks line up with this image
            // only if ImageCu sits at half the scale of the input regions.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 1, 21);
            ho_RegionDilationV.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegVerZoom0, out ho_RegionDilationV, 3, 7);
            ho_ReducedRegion.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageOpeningRect, ho_RegionDilationV, out ho_ReducedRegion);
            HOperatorSet.OverpaintGray(ho_ImageZoomCu, ho_ReducedRegion);
            // The second pass opens the already changed image over 3 rows by 1 column and copies
            // the result into the vertical region widened 9 by 9. The first overpaint has
            // therefore already shaped these values.
            ho_RegionDilation2.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegVerZoom0, out ho_RegionDilation2, 9, 9);
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 3, 1);
            ho_ReducedImage.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageOpeningRect, ho_RegionDilation2, out ho_ReducedImage);
            HOperatorSet.OverpaintGray(ho_ImageZoomCu, ho_ReducedImage);
            // The third pass opens over 3 rows by 25 columns, then closes over 3 rows by 21
            // columns. It writes only into the union of the vertical region widened 11 by 9 and
            // the vertical-line region widened 5 by 5.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 3, 25);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayClosingRect(ho_ImageOpeningRect, out ExpTmpOutVar_0, 3, 21);
                ho_ImageOpeningRect.Dispose();
                ho_ImageOpeningRect = ExpTmpOutVar_0;
            }
            ho_RegionDilation2.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegVerZoom0, out ho_RegionDilation2, 11, 9);
            ho_RegionDilation1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegLineV4Zoom0, out ho_RegionDilation1, 5, 5);
            ho_RegionDilation.Dispose();
            HOperatorSet.Union2(ho_RegionDilation2, ho_RegionDilation1, out ho_RegionDilation);
            ho_ReducedImage.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageOpeningRect, ho_RegionDilation, out ho_ReducedImage);
            HOperatorSet.OverpaintGray(ho_ImageZoomCu, ho_ReducedImage);
            // The quarter-scale intersection region is shrunk 5 columns and 2 rows on each side
            // (11 by 5). Every pixel of the image domain outside it is set to 0 in place, so later
            // images see zeros there.
            ho_RegionErosion.Dispose();
            HOperatorSet.ErosionRectangle1(ho_P1RegZoomRed, out ho_RegionErosion, 11, 5);
            ho_RegionDifference1.Dispose();
            HOperatorSet.Difference(ho_ImageZoomCu, ho_RegionErosion, out ho_RegionDifference1);
            HOperatorSet.OverpaintRegion(ho_ImageZoomCu, ho_RegionDifference1, 0, "fill");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageZoomCu, "image", 1, "ImaCu_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // A mean over 11 columns by 3 rows of the masked Cu image is registered, and it also
            // serves as input to the 2x39 top-hat.
            ho_ImageMean1.Dispose();
            HOperatorSet.MeanImage(ho_ImageZoomCu, out ho_ImageMean1, 11, 3);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageMean1, "image", 1, "ImaCu_2x2", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // A 5 by 5 closing followed by a 5 by 5 opening removes small bright and dark specks.
            // The 3 by 3 gray dilation minus that smoothed image, offset by 128, is a gradient:
            // flat areas give 128 and edges give more.
            ho_ImageClosingRect.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomCu, out ho_ImageClosingRect, 5, 5);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayOpeningRect(ho_ImageClosingRect, out ExpTmpOutVar_0, 5, 5);
                ho_ImageClosingRect.Dispose();
                ho_ImageClosingRect = ExpTmpOutVar_0;
            }
            ho_ImageDilateZoom.Dispose();
            HOperatorSet.GrayDilationRect(ho_ImageClosingRect, out ho_ImageDilateZoom, 3, 3);
            ho_ImageSubCu.Dispose();
            HOperatorSet.SubImage(ho_ImageDilateZoom, ho_ImageClosingRect, out ho_ImageSubCu, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageSubCu, "image", 1, "ImaCu_D_3x3", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The image minus its opening over 17 rows by 1 column keeps bright details shorter
            // than 17 rows vertically. A pixel of 180 over an opened value of 150 becomes 158.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 17, 1);
            ho_ImageCu1x17.Dispose();
            HOperatorSet.SubImage(ho_ImageZoomCu, ho_ImageOpeningRect, out ho_ImageCu1x17, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCu1x17, "image", 1, "ImaCu_1x17", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The same top-hat with a 39-row opening keeps bright vertical details shorter than 39
            // rows, so it responds to longer structures than the 17-row version.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 39, 1);
            ho_ImageCu1x39.Dispose();
            HOperatorSet.SubImage(ho_ImageZoomCu, ho_ImageOpeningRect, out ho_ImageCu1x39, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCu1x39, "image", 1, "ImaCu_1x39", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // This variant uses the 11 by 3 mean image as its base, so the 39-row top-hat is taken
            // after horizontal smoothing.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageMean1, out ho_ImageOpeningRect, 39, 1);
            ho_ImageCu2x39.Dispose();
            HOperatorSet.SubImage(ho_ImageMean1, ho_ImageOpeningRect, out ho_ImageCu2x39, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCu2x39, "image", 1, "ImaCu_2x39", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // A closing over 7 columns followed by an opening over 31 columns builds a horizontal
            // background. Subtracting it leaves bright details narrower than 31 columns.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomCu, out ho_ImageOpeningRect, 1, 7);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayOpeningRect(ho_ImageOpeningRect, out ExpTmpOutVar_0, 1, 31);
                ho_ImageOpeningRect.Dispose();
                ho_ImageOpeningRect = ExpTmpOutVar_0;
            }
            ho_ImageCu31x1.Dispose();
            HOperatorSet.SubImage(ho_ImageZoomCu, ho_ImageOpeningRect, out ho_ImageCu31x1, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCu31x1, "image", 1, "ImaCu_31x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The 3 by 7 mean image minus its opening over 21 rows by 3 columns, offset by 128,
            // gives ImaCu_21x3.
            ho_ImageMean2.Dispose();
            HOperatorSet.MeanImage(ho_ImageZoomCu, out ho_ImageMean2, 3, 7);
            ho_ImageOpening2.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageMean2, out ho_ImageOpening2, 3, 21);
            ho_ImageCu21x3.Dispose();
            HOperatorSet.SubImage(ho_ImageMean2, ho_ImageOpening2, out ho_ImageCu21x3, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCu21x3, "image", 1, "ImaCu_21x3", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Two half zooms bring the masked Cu image to a quarter of ImageZoomCu's size. Masks
            // at this scale cover about four times as many pixels once results are zoomed back.
            ho_ImageZoomBai.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageZoomCu, out ho_ImageZoomBai, 0.5, 0.5, "constant");
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageZoomBai, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
                ho_ImageZoomBai.Dispose();
                ho_ImageZoomBai = ExpTmpOutVar_0;
            }
            // Opening over 5 columns, then closing over 7 columns, and a 7 by 7 mean smooth the
            // reduced image. Two doublings return it to ImageZoomCu's scale as ImaBai_1x1, with
            // ImageSubCu holding the intermediate step.
            ho_ImageOpening3.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageZoomBai, out ho_ImageOpening3, 1, 5);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayClosingRect(ho_ImageOpening3, out ExpTmpOutVar_0, 1, 7);
                ho_ImageOpening3.Dispose();
                ho_ImageOpening3 = ExpTmpOutVar_0;
            }
            ho_ImageMeanBai.Dispose();
            HOperatorSet.MeanImage(ho_ImageOpening3, out ho_ImageMeanBai, 7, 7);
            ho_ImageSubCu.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageMeanBai, out ho_ImageSubCu, 2, 2, "constant");
            ho_ImageBai1x1.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ho_ImageBai1x1, 2, 2, "constant");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageBai1x1, "image", 1, "ImaBai_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The closing over 21 rows by 11 columns is the common base for the three openings
            // below. Each difference is taken at quarter scale, offset by 128, and then zoomed by
            // 4.
            ho_ImageClosingBai1.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageMeanBai, out ho_ImageClosingBai1, 21, 11);
            // An opening 51 rows tall at quarter scale spans about 204 rows of ImageZoomCu. A 101
            // opening spans about 404, which the next two names approximate.
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageClosingBai1, out ho_ImageOpeningRect, 51, 1);
            ho_ImageSubCu.Dispose();
            HOperatorSet.SubImage(ho_ImageMeanBai, ho_ImageOpeningRect, out ho_ImageSubCu, 
                1, 128);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageSubCu.Dispose();
                ho_ImageSubCu = ExpTmpOutVar_0;
            }
            ho_ImageBai1x201.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ho_ImageBai1x201, 2, 2, "constant");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageBai1x201, "image", 1, "ImaBai_1x201", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageClosingBai1, out ho_ImageOpeningRect, 51, 51);
            ho_ImageSubCu.Dispose();
            HOperatorSet.SubImage(ho_ImageMeanBai, ho_ImageOpeningRect, out ho_ImageSubCu, 
                1, 128);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageSubCu.Dispose();
                ho_ImageSubCu = ExpTmpOutVar_0;
            }
            ho_ImageBai201x201.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ho_ImageBai201x201, 2, 2, "constant");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageBai201x201, "image", 1, "ImaBai_201x201", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            ho_ImageOpeningRect.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageClosingBai1, out ho_ImageOpeningRect, 101, 
                101);
            ho_ImageSubCu.Dispose();
            HOperatorSet.SubImage(ho_ImageMeanBai, ho_ImageOpeningRect, out ho_ImageSubCu, 
                1, 128);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageSubCu.Dispose();
                ho_ImageSubCu = ExpTmpOutVar_0;
            }
            ho_ImageBai401x401.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageSubCu, out ho_ImageBai401x401, 2, 2, "constant");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageBai401x401, "image", 1, "ImaBai_401x401", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageMeanBai, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageMeanBai.Dispose();
                ho_ImageMeanBai = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageMeanBai, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageMeanBai.Dispose();
                ho_ImageMeanBai = ExpTmpOutVar_0;
            }
            // This copies ImageZoomCu after its outside was set to 0 and paints that same outside
            // 255. The Xu images therefore treat the masked-off area as bright rather than dark.
            ho_ImageXu.Dispose();
            HOperatorSet.PaintRegion(ho_RegionDifference1, ho_ImageZoomCu, out ho_ImageXu, 
                255, "fill");
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageXu, "image", 1, "ImaXu_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Closing at half scale with a 5 by 5 mask acts like about 10 by 10 at ImageXu's
            // scale. Closing minus image, offset by 128, lifts dark spots smaller than that mask
            // above 128.
            ho_ImageZoomXu.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageXu, out ho_ImageZoomXu, 0.5, 0.5, "constant");
            ho_ImageClosingXu.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomXu, out ho_ImageClosingXu, 5, 5);
            ho_ImageZoomTemp.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageClosingXu, out ho_ImageZoomTemp, 2, 2, "constant");
            ho_ImageXu11x11.Dispose();
            HOperatorSet.SubImage(ho_ImageZoomTemp, ho_ImageXu, out ho_ImageXu11x11, 1, 
                128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageXu11x11, "image", 1, "ImaXu_11x11", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            {
                // The half-scale Xu image is opened 5 by 5 in place. The 23-row closing, the 23 by
                // 23 closing and the 9 by 9 mean below all start from this opened version.
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayOpeningRect(ho_ImageZoomXu, out ExpTmpOutVar_0, 5, 5);
                ho_ImageZoomXu.Dispose();
                ho_ImageZoomXu = ExpTmpOutVar_0;
            }
            // Closing over 23 rows by 1 column fills dark vertical gaps shorter than 23 rows.
            // After doubling, its difference from ImageXu marks those gaps around 46 rows tall at
            // full Xu scale.
            ho_ImageClosingLine.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomXu, out ho_ImageClosingLine, 23, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageClosingLine, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageClosingLine.Dispose();
                ho_ImageClosingLine = ExpTmpOutVar_0;
            }
            ho_ImageXu1x45.Dispose();
            HOperatorSet.SubImage(ho_ImageClosingLine, ho_ImageXu, out ho_ImageXu1x45, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageXu1x45, "image", 1, "ImaXu_1x45", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // A square 23 by 23 closing fills dark areas in both directions. Its doubled
            // difference from ImageXu gives ImaXu_45x45.
            ho_ImageClosingLine.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomXu, out ho_ImageClosingLine, 23, 23);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageClosingLine, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageClosingLine.Dispose();
                ho_ImageClosingLine = ExpTmpOutVar_0;
            }
            ho_ImageXu45x45.Dispose();
            HOperatorSet.SubImage(ho_ImageClosingLine, ho_ImageXu, out ho_ImageXu45x45, 
                1, 128);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageXu45x45, "image", 1, "ImaXu_45x45", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Here the subtraction happens at half scale before the zoom. The 9 by 9 mean is
            // opened 21 by 21 and then closed 101 by 101, and the closed background minus the
            // mean, offset by 128, is doubled into ImaXu_201x201.
            ho_ImageMean.Dispose();
            HOperatorSet.MeanImage(ho_ImageZoomXu, out ho_ImageMean, 9, 9);
            ho_ImageClosingLine.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageMean, out ho_ImageClosingLine, 21, 21);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayClosingRect(ho_ImageClosingLine, out ExpTmpOutVar_0, 101, 101);
                ho_ImageClosingLine.Dispose();
                ho_ImageClosingLine = ExpTmpOutVar_0;
            }
            ho_ImageXu201x201.Dispose();
            HOperatorSet.SubImage(ho_ImageClosingLine, ho_ImageMean, out ho_ImageXu201x201, 
                1, 128);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ZoomImageFactor(ho_ImageXu201x201, out ExpTmpOutVar_0, 2, 2, "constant");
                ho_ImageXu201x201.Dispose();
                ho_ImageXu201x201 = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageXu201x201, "image", 1, "ImaXu_201x201", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.125)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The horizontal-line result is grown 3 rows up and down (height 7). Both the 13x13
            // gray image and its 3 by 7 mean are reduced to that band.
            ho_ImageMean3.Dispose();
            HOperatorSet.MeanImage(ExpGetGlobalVar_ImaGr_13x13(), out ho_ImageMean3, 3, 7);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation, 
                1, 7);
            ho_ImageRedLine.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_13x13(), ho_RegionDilation, out ho_ImageRedLine);
            // These two registrations pass a six-value tuple built as one chain, [0,0,1,-1,-1,-1],
            // instead of joining two three-value tuples.
            AddObjectToVec(ho_ImageRedLine, "image", 1, "ImaRedLinH4_1x1", 
                (new HTuple(0)).TupleConcat(0).TupleConcat(1).TupleConcat(-1).TupleConcat(-1).TupleConcat(
                -1));
            ho_ImageRedMean.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageMean3, ho_RegionDilation, out ho_ImageRedMean);
            AddObjectToVec(ho_ImageRedMean, "image", 1, "ImaRedMeaH4_1x1", 
                (new HTuple(0)).TupleConcat(0).TupleConcat(1).TupleConcat(-1).TupleConcat(-1).TupleConcat(
                -1));
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_ImaGr_1x1(), "image", 1, "ImaGr4_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ExpGetGlobalVar_ImaGr_13x13(), "image", 1, "ImaLi4_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The full-scale vertical lines widened 15 columns each side are intersected with the
            // intersection region shrunk 2 columns and 5 rows. The gray image is sampled only
            // there.
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegLineV4Zoom2, out ho_RegionDilation, 31, 1);
            ho_RegionErosion1.Dispose();
            HOperatorSet.ErosionRectangle1(ho_i_RegionInter4, out ho_RegionErosion1, 5, 11);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionDilation, ho_RegionErosion1, out ExpTmpOutVar_0);
                ho_RegionDilation.Dispose();
                ho_RegionDilation = ExpTmpOutVar_0;
            }
            ho_ImageReduced.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_1x1(), ho_RegionDilation, out ho_ImageReduced);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageReduced, "image", 1, "ImaGry_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Widening the vertical lines by 45 columns each side (width 91) gives the window in
            // which two global images are reduced for the edge registrations.
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegLineV4Zoom2, out ho_RegionDilation, 91, 1);
            ho_ImageREdge.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_gImage1(), ho_RegionDilation, out ho_ImageREdge);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageREdge, "image", 1, "ImaREdge_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            ho_ImageReduced.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_gImage3(), ho_RegionDilation, out ho_ImageReduced);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageReduced, "image", 1, "ImaBEdge_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Dilating by 45 columns adds 22 on each side and eroding by 57 removes 28. The
            // difference is a band at each horizontal end of the intersection region: 22 columns
            // outside and 28 inside. Rows are not affected, since both masks are 1 tall.
            ho_RegionErosion2.Dispose();
            HOperatorSet.ErosionRectangle1(ho_i_RegionInter4, out ho_RegionErosion2, 57, 1);
            ho_RegionDilationInter.Dispose();
            HOperatorSet.DilationRectangle1(ho_i_RegionInter4, out ho_RegionDilationInter, 45, 1);
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionDilationInter, ho_RegionErosion2, out ho_RegionEdge);
            ho_ReducedImage.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_1x1(), ho_RegionEdge, out ho_ReducedImage);
            // RegionErosion2 now holds the 3-column erosion, which removes 1 column on each side.
            // It is reused for the inner band further down.
            ho_RegionErosion2.Dispose();
            HOperatorSet.ErosionRectangle1(ho_i_RegionInter4, out ho_RegionErosion2, 3, 1);
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionDilationInter, ho_RegionErosion2, out ho_RegionEdge);
            // Painting 140 over the outer 22 columns and the 1-column rim leaves the original gray
            // only in the 27 inner columns of each band. PaintRegion keeps the reduced image's
            // domain.
            ho_ImagePaint.Dispose();
            HOperatorSet.PaintRegion(ho_RegionEdge, ho_ReducedImage, out ho_ImagePaint, 
                140, "fill");
            // Opening and then closing over 9 rows by 1 column smooth each column vertically. The
            // closed version is kept aside for patching the line crossings.
            ho_ImageOpening1.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImagePaint, out ho_ImageOpening1, 9, 1);
            ho_ImageClosingEdge.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageOpening1, out ho_ImageClosingEdge, 9, 1);
            // The horizontal region is widened 7 columns each side and intersected with the
            // vertical lines. The crossings are then grown 1 pixel in all directions (3 by 3).
            ho_RegionDilationH.Dispose();
            HOperatorSet.DilationRectangle1(ho_i_RegionH4, out ho_RegionDilationH, 15, 1);
            ho_RegionLineCross.Dispose();
            HOperatorSet.Intersection(ho_i_RegionLineV4, ho_RegionDilationH, out ho_RegionLineCross);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionLineCross, out ExpTmpOutVar_0, 3, 3);
                ho_RegionLineCross.Dispose();
                ho_RegionLineCross = ExpTmpOutVar_0;
            }
            // In-place overpaint copies the closed values into the crossing pixels of the opened
            // image. Those pixels are then closed over 3 rows and opened over 3 columns.
            ho_ReducedImage.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageClosingEdge, ho_RegionLineCross, out ho_ReducedImage);
            HOperatorSet.OverpaintGray(ho_ImageOpening1, ho_ReducedImage);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.GrayClosingRect(ho_ImageOpening1, out ExpTmpOutVar_0, 3, 1);
                ho_ImageOpening1.Dispose();
                ho_ImageOpening1 = ExpTmpOutVar_0;
            }
            ho_ImageOpening3.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageOpening1, out ho_ImageOpening3, 1, 3);
            // Erosion by 3 columns removes 1 column per side and by 7 removes 3. Their difference
            // is the band 2 columns wide lying 1 to 2 columns inside each border, which gets the
            // smoothed values.
            ho_RegionErosion3.Dispose();
            HOperatorSet.ErosionRectangle1(ho_i_RegionInter4, out ho_RegionErosion3, 7, 1);
            ho_RegionEdgeInner.Dispose();
            HOperatorSet.Difference(ho_RegionErosion2, ho_RegionErosion3, out ho_RegionEdgeInner);
            ho_ReducedImage.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageOpening3, ho_RegionEdgeInner, out ho_ReducedImage);
            HOperatorSet.OverpaintGray(ho_ImageOpening1, ho_ReducedImage);
            // The edge image minus its opening over 21 columns, offset by 128, keeps bright
            // details narrower than 21 columns. Both it and the edge image are then averaged over
            // 7 columns.
            ho_ImageOpening3.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageOpening1, out ho_ImageOpening3, 1, 21);
            ho_ImageEdgeSub.Dispose();
            HOperatorSet.SubImage(ho_ImageOpening1, ho_ImageOpening3, out ho_ImageEdgeSub, 
                1, 128);
            ho_ImageCuEdge.Dispose();
            HOperatorSet.MeanImage(ho_ImageEdgeSub, out ho_ImageCuEdge, 7, 1);
            ho_ImageGrEdge.Dispose();
            HOperatorSet.MeanImage(ho_ImageOpening1, out ho_ImageGrEdge, 7, 1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageOpening1, "image", 1, "ImaGrEdge_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageGrEdge, "image", 1, "ImaGrEdge_11x21", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImageCuEdge, "image", 1, "ImaCuEdge_15x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // Eroding by 41 columns removes 20 per side, so the clip band is the outer 20 columns
            // at each horizontal end of the intersection region.
            ho_RegionErosion4.Dispose();
            HOperatorSet.ErosionRectangle1(ho_i_RegionInter4, out ho_RegionErosion4, 41, 1);
            ho_ClipRegionV4.Dispose();
            HOperatorSet.Difference(ho_i_RegionInter4, ho_RegionErosion4, out ho_ClipRegionV4);
            hv_Width.Dispose();
            hv_Height.Dispose();
            // The size of gImage1 splits the band at the middle column. For a width of 4096, the
            // left clip spans columns 0 to 2048 and the right one spans 2048 to 4096. Because
            // ClipRegion bounds are inclusive, column 2048 belongs to both.
            HOperatorSet.GetImageSize(ExpGetGlobalVar_gImage1(), out hv_Width, out hv_Height);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_ClipRegionV42.Dispose();
                HOperatorSet.ClipRegion(ho_ClipRegionV4, out ho_ClipRegionV42, 0, 0, hv_Height, 
                    hv_Width / 2);
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_ClipRegionV42, ho_RegLineV4Zoom2, out ExpTmpOutVar_0);
                ho_ClipRegionV42.Dispose();
                ho_ClipRegionV42 = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ErosionRectangle1(ho_ClipRegionV42, out ExpTmpOutVar_0, 3, 1);
                ho_ClipRegionV42.Dispose();
                ho_ClipRegionV42 = ExpTmpOutVar_0;
            }
            hv_MeanEdgeCuL.Dispose();
            hv_Deviation.Dispose();
            HOperatorSet.Intensity(ho_ClipRegionV42, ho_ImageCuEdge, out hv_MeanEdgeCuL, 
                out hv_Deviation);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_ClipRegionV42.Dispose();
                HOperatorSet.ClipRegion(ho_ClipRegionV4, out ho_ClipRegionV42, 0, hv_Width / 2, 
                    hv_Height, hv_Width);
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_ClipRegionV42, ho_RegLineV4Zoom2, out ExpTmpOutVar_0);
                ho_ClipRegionV42.Dispose();
                ho_ClipRegionV42 = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ErosionRectangle1(ho_ClipRegionV42, out ExpTmpOutVar_0, 3, 1);
                ho_ClipRegionV42.Dispose();
                ho_ClipRegionV42 = ExpTmpOutVar_0;
            }
            hv_MeanEdgeCuR.Dispose();
            hv_Deviation.Dispose();
            HOperatorSet.Intensity(ho_ClipRegionV42, ho_ImageCuEdge, out hv_MeanEdgeCuR, 
                out hv_Deviation);
            // Tuple results are passed with an empty iconic object and the kind tag "tuple". The
            // value itself goes in the last argument.
            ho_EmptyObj.Dispose();
            HOperatorSet.GenEmptyObj(out ho_EmptyObj);
            AddObjectToVec(ho_EmptyObj, "tuple", 1, "MeanEdgeCuL", hv_MeanEdgeCuL);
            AddObjectToVec(ho_EmptyObj, "tuple", 1, "MeanEdgeCuR", hv_MeanEdgeCuR);
            // The full-scale vertical region widened 5 columns each side defines ImaRedV4_1x1. It
            // is also removed from the stored intersection region.
            ho_RegionDilationV4.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegVerZoom2, out ho_RegionDilationV4, 11, 1);
            ho_ImaRed.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_1x1(), ho_RegionDilationV4, out ho_ImaRed);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ImaRed, "image", 1, "ImaRedV4_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }
            // The red-out area is the stored intersection region minus the widened vertical region
            // and minus the clip region. The gray image is reduced to what remains.
            ho_RegionRedOut.Dispose();
            HOperatorSet.Difference(ExpGetGlobalVar_P2RegInter4(), ho_RegionDilationV4, out ho_RegionRedOut);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionRedOut, ho_RegClip, out ExpTmpOutVar_0);
                ho_RegionRedOut.Dispose();
                ho_RegionRedOut = ExpTmpOutVar_0;
            }
            ho_ReduceImaRed.Dispose();
            HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_1x1(), ho_RegionRedOut, out ho_ReduceImaRed);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ReduceImaRed, "image", 1, "ImaRedOV4_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }

            //输出红色矩形
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RegClip, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleGreater(1))) != 0)
            {
                ho_ReduceImaZero.Dispose();
                HOperatorSet.ReduceDomain(ExpGetGlobalVar_ImaGr_1x1(), ho_RegClip, out ho_ReduceImaZero);
            }
            else
            {
                ho_ReduceImaZero.Dispose();
                HOperatorSet.GenImageConst(out ho_ReduceImaZero, "byte", 5120, 5120);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ReduceImaZero, "image", 1, "ImaRedClip4_1x1", 
                    ((new HTuple(0)).TupleConcat(0).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(
                    -1)).TupleConcat(-1)));
            }

            //获取电极形状参数特征
            hv_o_TupleValue.Dispose();
            hv_o_TupleValue = new HTuple();
            hv_o_TupleValueName.Dispose();
            hv_o_TupleValueName = new HTuple();
            // The quarter-scale intersection region shrunk 15 pixels per side (31 by 31) sets the
            // area for both means. One is taken on ImageXu, where the outside is 255, and one on
            // ImageZoomCu, where it is 0.
            ho_RegionErosion2.Dispose();
            HOperatorSet.ErosionRectangle1(ho_P1RegZoomRed, out ho_RegionErosion2, 31, 31);
            hv_MeanXu.Dispose();
            hv_Deviation1.Dispose();
            HOperatorSet.Intensity(ho_RegionErosion2, ho_ImageXu, out hv_MeanXu, out hv_Deviation1);
            hv_MeanCu.Dispose();
            hv_Deviation1.Dispose();
            HOperatorSet.Intensity(ho_RegionErosion2, ho_ImageZoomCu, out hv_MeanCu, out hv_Deviation1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Names are appended in a fixed order: MeanXu, MeanCu, DianJiTypeX, DianJiTypeY.
                // Callers that pair them by position rely on this order.
                HTuple ExpTmpLocalVar_o_TupleValueName = hv_o_TupleValueName.TupleConcat("MeanXu");
                hv_o_TupleValueName.Dispose();
                hv_o_TupleValueName = ExpTmpLocalVar_o_TupleValueName;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_o_TupleValueName = hv_o_TupleValueName.TupleConcat("MeanCu");
                hv_o_TupleValueName.Dispose();
                hv_o_TupleValueName = ExpTmpLocalVar_o_TupleValueName;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_o_TupleValueName = hv_o_TupleValueName.TupleConcat("DianJiTypeX");
                hv_o_TupleValueName.Dispose();
                hv_o_TupleValueName = ExpTmpLocalVar_o_TupleValueName;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_o_TupleValueName = hv_o_TupleValueName.TupleConcat("DianJiTypeY");
                hv_o_TupleValueName.Dispose();
                hv_o_TupleValueName = ExpTmpLocalVar_o_TupleValueName;
            }
            // These tuple registrations carry ReduceImaZero as the iconic argument instead of the
            // empty object used for the edge means.
            AddObjectToVec(ho_ReduceImaZero, "tuple", 1, "MeanXu", hv_MeanXu);
            AddObjectToVec(ho_ReduceImaZero, "tuple", 1, "MeanCu", hv_MeanCu);
            // Both type values come from elements 0 and 1 of the global DianJiType tuple. The
            // value read from the parameter list above is not used for them.
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ReduceImaZero, "tuple", 1, "DianJiTypeX", 
                    ExpGetGlobalVar_DianJiType().TupleSelect(0));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                AddObjectToVec(ho_ReduceImaZero, "tuple", 1, "DianJiTypeY", 
                    ExpGetGlobalVar_DianJiType().TupleSelect(1));
            }
            // Every local iconic object is disposed on the normal path. The out parameters are
            // left alone because they are returned to the caller.
            ho_P1Reg.Dispose();
            ho_Reg1.Dispose();
            ho_ImageZoom0.Dispose();
            ho_P1RegZoom.Dispose();
            ho_P1RegZoomRed.Dispose();
            ho_P2Reg.Dispose();
            ho_P2RegZoomRed.Dispose();
            ho_RegDiffCu.Dispose();
            ho_RegVerZoom.Dispose();
            ho_RegVerZoom0.Dispose();
            ho_RegLineV4Zoom.Dispose();
            ho_RegLineV4Zoom0.Dispose();
            ho_RegHor4Zoom.Dispose();
            ho_RegHor4Zoom0.Dispose();
            ho_RegLineV4Zoom2.Dispose();
            ho_RegVerZoom2.Dispose();
            ho_Reg.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionMoveLeftTopPoint.Dispose();
            ho_RegClip.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionCornerLine0Zoom.Dispose();
            ho_ImageMean.Dispose();
            ho_ImaGrZoom.Dispose();
            ho_ImageClosingZoom.Dispose();
            ho_ImageOpening1.Dispose();
            ho_ImageSubGr.Dispose();
            ho_ImageZoomTemp.Dispose();
            ho_RegInter4Zoom.Dispose();
            ho_RegionDifference.Dispose();
            ho_ImagePaint.Dispose();
            ho_ImageOpeningRect.Dispose();
            ho_ImageSubGr85.Dispose();
            ho_ImageAccessChannel.Dispose();
            ho_ImageZoomCu.Dispose();
            ho_RegionDilationV.Dispose();
            ho_ReducedRegion.Dispose();
            ho_RegionDilation2.Dispose();
            ho_ReducedImage.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionDifference1.Dispose();
            ho_ImageMean1.Dispose();
            ho_ImageClosingRect.Dispose();
            ho_ImageDilateZoom.Dispose();
            ho_ImageSubCu.Dispose();
            ho_ImageCu1x17.Dispose();
            ho_ImageCu1x39.Dispose();
            ho_ImageCu2x39.Dispose();
            ho_ImageCu31x1.Dispose();
            ho_ImageMean2.Dispose();
            ho_ImageOpening2.Dispose();
            ho_ImageCu21x3.Dispose();
            ho_ImageZoomBai.Dispose();
            ho_ImageOpening3.Dispose();
            ho_ImageMeanBai.Dispose();
            ho_ImageBai1x1.Dispose();
            ho_ImageClosingBai1.Dispose();
            ho_ImageBai1x201.Dispose();
            ho_ImageBai201x201.Dispose();
            ho_ImageBai401x401.Dispose();
            ho_ImageXu.Dispose();
            ho_ImageZoomXu.Dispose();
            ho_ImageClosingXu.Dispose();
            ho_ImageXu11x11.Dispose();
            ho_ImageClosingLine.Dispose();
            ho_ImageXu1x45.Dispose();
            ho_ImageXu45x45.Dispose();
            ho_ImageXu201x201.Dispose();
            ho_ImageMean3.Dispose();
            ho_ImageRedLine.Dispose();
            ho_ImageRedMean.Dispose();
            ho_RegionErosion1.Dispose();
            ho_ImageReduced.Dispose();
            ho_ImageREdge.Dispose();
            ho_RegionErosion2.Dispose();
            ho_RegionDilationInter.Dispose();
            ho_RegionEdge.Dispose();
            ho_ImageClosingEdge.Dispose();
            ho_RegionDilationH.Dispose();
            ho_RegionLineCross.Dispose();
            ho_RegionErosion3.Dispose();
            ho_RegionEdgeInner.Dispose();
            ho_ImageEdgeSub.Dispose();
            ho_ImageCuEdge.Dispose();
            ho_ImageGrEdge.Dispose();
            ho_RegionErosion4.Dispose();
            ho_ClipRegionV4.Dispose();
            ho_ClipRegionV42.Dispose();
            ho_EmptyObj.Dispose();
            ho_RegionDilationV4.Dispose();
            ho_ImaRed.Dispose();
            ho_RegionRedOut.Dispose();
            ho_ReduceImaRed.Dispose();
            ho_ReduceImaZero.Dispose();

            // Control tuples are disposed in the same way. The six output tuples are returned as
            // last assigned.
            hv_P1Row.Dispose();
            hv_P1Column.Dispose();
            hv_Reg1Row.Dispose();
            hv_Reg1Column.Dispose();
            hv_ParamNameSel.Dispose();
            hv_ParamIndex.Dispose();
            hv_DianJiTypeX.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_MeanEdgeCuL.Dispose();
            hv_Deviation.Dispose();
            hv_MeanEdgeCuR.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_MeanXu.Dispose();
            hv_Deviation1.Dispose();
            hv_MeanCu.Dispose();
        }
        // catch (Exception) 
        catch (HalconException HDevExpDefaultException)
        {
            // On a HalconException the same set of locals is disposed as on the normal path. The
            // out parameters keep whatever they held when the failure happened.
            ho_P1Reg.Dispose();
            ho_Reg1.Dispose();
            ho_ImageZoom0.Dispose();
            ho_P1RegZoom.Dispose();
            ho_P1RegZoomRed.Dispose();
            ho_P2Reg.Dispose();
            ho_P2RegZoomRed.Dispose();
            ho_RegDiffCu.Dispose();
            ho_RegVerZoom.Dispose();
            ho_RegVerZoom0.Dispose();
            ho_RegLineV4Zoom.Dispose();
            ho_RegLineV4Zoom0.Dispose();
            ho_RegHor4Zoom.Dispose();
            ho_RegHor4Zoom0.Dispose();
            ho_RegLineV4Zoom2.Dispose();
            ho_RegVerZoom2.Dispose();
            ho_Reg.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionMoveLeftTopPoint.Dispose();
            ho_RegClip.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionCornerLine0Zoom.Dispose();
            ho_ImageMean.Dispose();
            ho_ImaGrZoom.Dispose();
            ho_ImageClosingZoom.Dispose();
            ho_ImageOpening1.Dispose();
            ho_ImageSubGr.Dispose();
            ho_ImageZoomTemp.Dispose();
            ho_RegInter4Zoom.Dispose();
            ho_RegionDifference.Dispose();
            ho_ImagePaint.Dispose();
            ho_ImageOpeningRect.Dispose();
            ho_ImageSubGr85.Dispose();
            ho_ImageAccessChannel.Dispose();
            ho_ImageZoomCu.Dispose();
            ho_RegionDilationV.Dispose();
            ho_ReducedRegion.Dispose();
            ho_RegionDilation2.Dispose();
            ho_ReducedImage.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionDifference1.Dispose();
            ho_ImageMean1.Dispose();
            ho_ImageClosingRect.Dispose();
            ho_ImageDilateZoom.Dispose();
            ho_ImageSubCu.Dispose();
            ho_ImageCu1x17.Dispose();
            ho_ImageCu1x39.Dispose();
            ho_ImageCu2x39.Dispose();
            ho_ImageCu31x1.Dispose();
            ho_ImageMean2.Dispose();
            ho_ImageOpening2.Dispose();
            ho_ImageCu21x3.Dispose();
            ho_ImageZoomBai.Dispose();
            ho_ImageOpening3.Dispose();
            ho_ImageMeanBai.Dispose();
            ho_ImageBai1x1.Dispose();
            ho_ImageClosingBai1.Dispose();
            ho_ImageBai1x201.Dispose();
            ho_ImageBai201x201.Dispose();
            ho_ImageBai401x401.Dispose();
            ho_ImageXu.Dispose();
            ho_ImageZoomXu.Dispose();
            ho_ImageClosingXu.Dispose();
            ho_ImageXu11x11.Dispose();
            ho_ImageClosingLine.Dispose();
            ho_ImageXu1x45.Dispose();
            ho_ImageXu45x45.Dispose();
            ho_ImageXu201x201.Dispose();
            ho_ImageMean3.Dispose();
            ho_ImageRedLine.Dispose();
            ho_ImageRedMean.Dispose();
            ho_RegionErosion1.Dispose();
            ho_ImageReduced.Dispose();
            ho_ImageREdge.Dispose();
            ho_RegionErosion2.Dispose();
            ho_RegionDilationInter.Dispose();
            ho_RegionEdge.Dispose();
            ho_ImageClosingEdge.Dispose();
            ho_RegionDilationH.Dispose();
            ho_RegionLineCross.Dispose();
            ho_RegionErosion3.Dispose();
            ho_RegionEdgeInner.Dispose();
            ho_ImageEdgeSub.Dispose();
            ho_ImageCuEdge.Dispose();
            ho_ImageGrEdge.Dispose();
            ho_RegionErosion4.Dispose();
            ho_ClipRegionV4.Dispose();
            ho_ClipRegionV42.Dispose();
            ho_EmptyObj.Dispose();
            ho_RegionDilationV4.Dispose();
            ho_ImaRed.Dispose();
            ho_RegionRedOut.Dispose();
            ho_ReduceImaRed.Dispose();
            ho_ReduceImaZero.Dispose();

            hv_P1Row.Dispose();
            hv_P1Column.Dispose();
            hv_Reg1Row.Dispose();
            hv_Reg1Column.Dispose();
            hv_ParamNameSel.Dispose();
            hv_ParamIndex.Dispose();
            hv_DianJiTypeX.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_MeanEdgeCuL.Dispose();
            hv_Deviation.Dispose();
            hv_MeanEdgeCuR.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_MeanXu.Dispose();
            hv_Deviation1.Dispose();
            hv_MeanCu.Dispose();

            // The caught exception is rethrown after cleanup, so the caller still sees the HALCON
            // failure.
            throw HDevExpDefaultException;
        }
    }
}
