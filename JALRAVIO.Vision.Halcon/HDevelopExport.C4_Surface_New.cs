/*
 * Builds a set of quarter-scale surface contrast images and regions from a three-channel image and
 * its mask regions, and returns a tuple of colour statistics. The input regions are rescaled
 * first, and several are kept in shared state through the ExpSetGlobalVar_/ExpGetGlobalVar_ pairs.
 * HSV and RGB means are measured inside and around the inspected area, and inverted or ratio
 * channel images pass through Detection_3CheckSurface_CreateNoLine. All shared regions and surface
 * images are then halved once more; the method smooths them inside the difference region, searches
 * the green channel for scratch candidates and derives many morphological contrast images per
 * channel. Every result goes to AddObjectToVec, and of the out parameters only
 * hv_o_AppearanceTupleValue and hv_o_AppearanceTupleName receive data.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// The inputs arrive at different scales, and each one is rescaled below by a fixed factor
    /// before use. ho_i_Image4 must have at least three channels, because Decompose3 and
    /// AccessChannel with channel 2 are applied to it. The region outputs and image outputs are
    /// created empty and stay empty. The results reach the caller through
    /// hv_o_AppearanceTupleValue/Name and through the AddObjectToVec calls at the end.
    /// </summary>
    public void C4_Surface_New(HObject ho_i_Image4, HObject ho_i_RegInter4,
        HObject ho_i_RegDiff, HObject ho_i_RegV1, HObject ho_i_RegV, HObject ho_i_RegLineV,
        HObject ho_i_RegLineH, HObject ho_i_TransClip2, HObject ho_i_RegCornerLine,
        HObject ho_i_RegDianJi, out HObject ho_o_AppearanceImageOut, out HObject ho_o_AppearanceRegionOut,
        out HTuple hv_o_AppearanceImageInfo, out HTuple hv_o_AppearanceImageName,
        out HTuple hv_o_AppearanceRegionInfo, out HTuple hv_o_AppearanceRegionName,
        out HTuple hv_o_AppearanceTupleValue, out HTuple hv_o_AppearanceTupleName)
    {
        // The thread context wraps the whole body, and the try/finally inside it releases every
        // HALCON handle created here, whether the method returns normally or throws.
        using (HDevThreadContext context = new HDevThreadContext())
        {
            // Local iconic variables 

            HObject ho_AppearanceImage, ho_AppearanceRegion, ho_RegInterErosion;
            HObject ho_RegionDiff, ho_RegionOpening1, ho_RegionOpening2, ho_RegInterCore;
            HObject ho_RegInterNoCorner, ho_RegCornerLine, ho_RegDiffR, ho_RegV1;
            HObject ho_RegDianJi, ho_Image04, ho_ImageG2, ho_ImageR, ho_ImageG, ho_ImageB;
            HObject ho_ImageR1, ho_ImageG1, ho_ImageB1, ho_ImageH, ho_ImageS, ho_ImageV;
            HObject ho_RegionOutside, ho_RegionInner, ho_RegionEdge, ho_RegionLowH;
            HObject ho_RegionDark, ho_ImageHPaint, ho_ImageR2, ho_ImageB2, ho_ImageDiv;
            HObject ho_ImageDivInv, ho_ImageRInv, ho_ImageGInv, ho_ImageBInv;
            HObject ho_SurfaceImageRB, ho_SurfaceImageR, ho_SurfaceImageG, ho_SurfaceImageB;
            HObject ho_SurfaceImageS, ho_ImageBackground, ho_RegC04Clip, ho_RegC04Inter;
            HObject ho_RegC04Diff, ho_RegC04V, ho_RegC04LineV, ho_RegC04LineH;
            HObject ho_ImageWork, ho_RegDiffDilation, ho_ImageReduced, ho_ImageChannel;
            HObject ho_ImageGZoom, ho_ImageGOpening, ho_ImageGZoom2, ho_ImageGZoom4;
            HObject ho_ImageGSub, ho_RegionScratch, ho_RegInterErosion31, ho_RegionScratchH;
            HObject ho_RegionScratchRest, ho_RegionBright, ho_RegionBrightDilation;
            HObject ho_RegionScratchCand, ho_RegionScratchDilation, ho_RegionScratchOpening;
            HObject ho_RegionScratchNear, ho_RegionScratchSel, ho_ScratchConnected;
            HObject ho_ScratchSelected, ho_ScratchUnion, ho_RegC04Scratch, ho_RegInterQuarter;
            HObject ho_SurfaceImageRBHalf, ho_SurfaceImageRBQuarter, ho_ImageMean, ho_ImageMorph;
            HObject ho_ImaS_7x1, ho_ImaS_9x9, ho_ImageHalf, ho_ImageSub, ho_ImaS_19x19;
            HObject ho_ImaS_31x31, ho_ImageMeanHalf, ho_ImaS_51x51, ho_ImaS_101x101;
            HObject ho_RegionBorderZoom, ho_ImageCopy, ho_ImageClosing, ho_ImageOpening;
            HObject ho_ImaS_101x101xF, ho_ImaR_5x1, ho_ImaR_5x5, ho_ImaR_19x19;
            HObject ho_ImageOpeningR, ho_ImaR_31x31, ho_ImaR_31x31xF, ho_ImaR_51x51;
            HObject ho_ImagePaint, ho_ImaR_101x101, ho_ImaR_101x101_2, ho_ImagePaintBlack;
            HObject ho_ImaR_101x101xF, ho_ImaR_101x101xF_2, ho_ImaG_5x5, ho_ImaG_19x19;
            HObject ho_ImaG_31x31, ho_ImaG_31x31xF, ho_ImaG_80x1, ho_ImaG_1x80;
            HObject ho_ImaG_51x51, ho_ImaG_101x101, ho_ImaG_101x101xF, ho_ImaG_201x1;
            HObject ho_ImaG_1x201, ho_ImaB_5x5, ho_ImageOpeningB, ho_ImaB_5x5xF;
            HObject ho_ImaB_11x11xF, ho_ImaB_19x19, ho_RegionBorderZoomB, ho_ImaB_19x19xF;
            HObject ho_ImaB_31x31, ho_ImaB_31x31xF, ho_ImageGrayMorph, ho_ImaB_35x35D;
            HObject ho_ImageClosingB, ho_ImaB_61x61xF, ho_ImaB_80x1, ho_ImaB_1x80;
            HObject ho_ImaB_51x51, ho_ImageOpeningQuarter, ho_ImageMeanQuarter;
            HObject ho_ImagePaintMean, ho_ImaB_101x101, ho_ImaB_101x101xF, ho_ImageDivNorm;
            HObject ho_ImaB_85x85D, ho_ImaB_21x21D, ho_RegionDilationH, ho_RegionDilationV;
            HObject ho_RegionFrame, ho_ImageMorph2, ho_ImaB_1x201, ho_ImaB_201x1;
            HObject ho_ImaB_201x201, ho_ImaB_201x201xF, ho_ImageSubH, ho_ImaB_501x501xF;
            HObject ho_ImaG_3x3;

            // Local control variables 

            HTuple hv_AppearanceTupleNameTemp = new HTuple(), hv_AppearanceTupleValueTemp = new HTuple();
            HTuple hv_OriImageWidth = new HTuple(), hv_ModeHalconSurface = new HTuple();
            HTuple hv_Factor = new HTuple(), hv_MinH25 = new HTuple(), hv_MaxGray = new HTuple();
            HTuple hv_RangeGray = new HTuple(), hv_MinH2 = new HTuple(), hv_MeanHOut = new HTuple();
            HTuple hv_Deviation = new HTuple(), hv_MeanVOut = new HTuple(), hv_MeanROut = new HTuple();
            HTuple hv_MeanBOut = new HTuple(), hv_MeanH = new HTuple(), hv_MeanS = new HTuple();
            HTuple hv_MeanV = new HTuple(), hv_MeanR = new HTuple(), hv_MeanG = new HTuple();
            HTuple hv_MeanB = new HTuple(), hv_Mean1 = new HTuple(), hv_Mean2 = new HTuple();
            HTuple hv_Mean3 = new HTuple(), hv_Mean4 = new HTuple(), hv_Mean5 = new HTuple();
            HTuple hv_Mean6 = new HTuple(), hv_GrayTypeRange = new HTuple(), hv_PolarityTrait = new HTuple();
            HTuple hv_DarkenHotOrCold = new HTuple(), hv_MappingThreshold = new HTuple();
            HTuple hv_MaxImageSize = new HTuple(), hv_ZoomScale = new HTuple(), hv_MeanRB = new HTuple();
            HTuple hv_RegionVecInfo = new HTuple(), hv_ImageVecInfo = new HTuple();
            // Initialize local and output iconic variables 
            HOperatorSet.GenEmptyObj(out ho_o_AppearanceImageOut);
            HOperatorSet.GenEmptyObj(out ho_o_AppearanceRegionOut);
            HOperatorSet.GenEmptyObj(out ho_AppearanceImage);
            HOperatorSet.GenEmptyObj(out ho_AppearanceRegion);
            HOperatorSet.GenEmptyObj(out ho_RegInterErosion);
            HOperatorSet.GenEmptyObj(out ho_RegionDiff);
            HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
            HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
            HOperatorSet.GenEmptyObj(out ho_RegInterCore);
            HOperatorSet.GenEmptyObj(out ho_RegInterNoCorner);
            HOperatorSet.GenEmptyObj(out ho_RegCornerLine);
            HOperatorSet.GenEmptyObj(out ho_RegDiffR);
            HOperatorSet.GenEmptyObj(out ho_RegV1);
            HOperatorSet.GenEmptyObj(out ho_RegDianJi);
            HOperatorSet.GenEmptyObj(out ho_Image04);
            HOperatorSet.GenEmptyObj(out ho_ImageG2);
            HOperatorSet.GenEmptyObj(out ho_ImageR);
            HOperatorSet.GenEmptyObj(out ho_ImageG);
            HOperatorSet.GenEmptyObj(out ho_ImageB);
            HOperatorSet.GenEmptyObj(out ho_ImageR1);
            HOperatorSet.GenEmptyObj(out ho_ImageG1);
            HOperatorSet.GenEmptyObj(out ho_ImageB1);
            HOperatorSet.GenEmptyObj(out ho_ImageH);
            HOperatorSet.GenEmptyObj(out ho_ImageS);
            HOperatorSet.GenEmptyObj(out ho_ImageV);
            HOperatorSet.GenEmptyObj(out ho_RegionOutside);
            HOperatorSet.GenEmptyObj(out ho_RegionInner);
            HOperatorSet.GenEmptyObj(out ho_RegionEdge);
            HOperatorSet.GenEmptyObj(out ho_RegionLowH);
            HOperatorSet.GenEmptyObj(out ho_RegionDark);
            HOperatorSet.GenEmptyObj(out ho_ImageHPaint);
            HOperatorSet.GenEmptyObj(out ho_ImageR2);
            HOperatorSet.GenEmptyObj(out ho_ImageB2);
            HOperatorSet.GenEmptyObj(out ho_ImageDiv);
            HOperatorSet.GenEmptyObj(out ho_ImageDivInv);
            HOperatorSet.GenEmptyObj(out ho_ImageRInv);
            HOperatorSet.GenEmptyObj(out ho_ImageGInv);
            HOperatorSet.GenEmptyObj(out ho_ImageBInv);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageRB);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageR);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageG);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageB);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageS);
            HOperatorSet.GenEmptyObj(out ho_ImageBackground);
            HOperatorSet.GenEmptyObj(out ho_RegC04Clip);
            HOperatorSet.GenEmptyObj(out ho_RegC04Inter);
            HOperatorSet.GenEmptyObj(out ho_RegC04Diff);
            HOperatorSet.GenEmptyObj(out ho_RegC04V);
            HOperatorSet.GenEmptyObj(out ho_RegC04LineV);
            HOperatorSet.GenEmptyObj(out ho_RegC04LineH);
            HOperatorSet.GenEmptyObj(out ho_ImageWork);
            HOperatorSet.GenEmptyObj(out ho_RegDiffDilation);
            HOperatorSet.GenEmptyObj(out ho_ImageReduced);
            HOperatorSet.GenEmptyObj(out ho_ImageChannel);
            HOperatorSet.GenEmptyObj(out ho_ImageGZoom);
            HOperatorSet.GenEmptyObj(out ho_ImageGOpening);
            HOperatorSet.GenEmptyObj(out ho_ImageGZoom2);
            HOperatorSet.GenEmptyObj(out ho_ImageGZoom4);
            HOperatorSet.GenEmptyObj(out ho_ImageGSub);
            HOperatorSet.GenEmptyObj(out ho_RegionScratch);
            HOperatorSet.GenEmptyObj(out ho_RegInterErosion31);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchH);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchRest);
            HOperatorSet.GenEmptyObj(out ho_RegionBright);
            HOperatorSet.GenEmptyObj(out ho_RegionBrightDilation);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchCand);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchDilation);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchOpening);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchNear);
            HOperatorSet.GenEmptyObj(out ho_RegionScratchSel);
            HOperatorSet.GenEmptyObj(out ho_ScratchConnected);
            HOperatorSet.GenEmptyObj(out ho_ScratchSelected);
            HOperatorSet.GenEmptyObj(out ho_ScratchUnion);
            HOperatorSet.GenEmptyObj(out ho_RegC04Scratch);
            HOperatorSet.GenEmptyObj(out ho_RegInterQuarter);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageRBHalf);
            HOperatorSet.GenEmptyObj(out ho_SurfaceImageRBQuarter);
            HOperatorSet.GenEmptyObj(out ho_ImageMean);
            HOperatorSet.GenEmptyObj(out ho_ImageMorph);
            HOperatorSet.GenEmptyObj(out ho_ImaS_7x1);
            HOperatorSet.GenEmptyObj(out ho_ImaS_9x9);
            HOperatorSet.GenEmptyObj(out ho_ImageHalf);
            HOperatorSet.GenEmptyObj(out ho_ImageSub);
            HOperatorSet.GenEmptyObj(out ho_ImaS_19x19);
            HOperatorSet.GenEmptyObj(out ho_ImaS_31x31);
            HOperatorSet.GenEmptyObj(out ho_ImageMeanHalf);
            HOperatorSet.GenEmptyObj(out ho_ImaS_51x51);
            HOperatorSet.GenEmptyObj(out ho_ImaS_101x101);
            HOperatorSet.GenEmptyObj(out ho_RegionBorderZoom);
            HOperatorSet.GenEmptyObj(out ho_ImageCopy);
            HOperatorSet.GenEmptyObj(out ho_ImageClosing);
            HOperatorSet.GenEmptyObj(out ho_ImageOpening);
            HOperatorSet.GenEmptyObj(out ho_ImaS_101x101xF);
            HOperatorSet.GenEmptyObj(out ho_ImaR_5x1);
            HOperatorSet.GenEmptyObj(out ho_ImaR_5x5);
            HOperatorSet.GenEmptyObj(out ho_ImaR_19x19);
            HOperatorSet.GenEmptyObj(out ho_ImageOpeningR);
            HOperatorSet.GenEmptyObj(out ho_ImaR_31x31);
            HOperatorSet.GenEmptyObj(out ho_ImaR_31x31xF);
            HOperatorSet.GenEmptyObj(out ho_ImaR_51x51);
            HOperatorSet.GenEmptyObj(out ho_ImagePaint);
            HOperatorSet.GenEmptyObj(out ho_ImaR_101x101);
            HOperatorSet.GenEmptyObj(out ho_ImaR_101x101_2);
            HOperatorSet.GenEmptyObj(out ho_ImagePaintBlack);
            HOperatorSet.GenEmptyObj(out ho_ImaR_101x101xF);
            HOperatorSet.GenEmptyObj(out ho_ImaR_101x101xF_2);
            HOperatorSet.GenEmptyObj(out ho_ImaG_5x5);
            HOperatorSet.GenEmptyObj(out ho_ImaG_19x19);
            HOperatorSet.GenEmptyObj(out ho_ImaG_31x31);
            HOperatorSet.GenEmptyObj(out ho_ImaG_31x31xF);
            HOperatorSet.GenEmptyObj(out ho_ImaG_80x1);
            HOperatorSet.GenEmptyObj(out ho_ImaG_1x80);
            HOperatorSet.GenEmptyObj(out ho_ImaG_51x51);
            HOperatorSet.GenEmptyObj(out ho_ImaG_101x101);
            HOperatorSet.GenEmptyObj(out ho_ImaG_101x101xF);
            HOperatorSet.GenEmptyObj(out ho_ImaG_201x1);
            HOperatorSet.GenEmptyObj(out ho_ImaG_1x201);
            HOperatorSet.GenEmptyObj(out ho_ImaB_5x5);
            HOperatorSet.GenEmptyObj(out ho_ImageOpeningB);
            HOperatorSet.GenEmptyObj(out ho_ImaB_5x5xF);
            HOperatorSet.GenEmptyObj(out ho_ImaB_11x11xF);
            HOperatorSet.GenEmptyObj(out ho_ImaB_19x19);
            HOperatorSet.GenEmptyObj(out ho_RegionBorderZoomB);
            HOperatorSet.GenEmptyObj(out ho_ImaB_19x19xF);
            HOperatorSet.GenEmptyObj(out ho_ImaB_31x31);
            HOperatorSet.GenEmptyObj(out ho_ImaB_31x31xF);
            HOperatorSet.GenEmptyObj(out ho_ImageGrayMorph);
            HOperatorSet.GenEmptyObj(out ho_ImaB_35x35D);
            HOperatorSet.GenEmptyObj(out ho_ImageClosingB);
            HOperatorSet.GenEmptyObj(out ho_ImaB_61x61xF);
            HOperatorSet.GenEmptyObj(out ho_ImaB_80x1);
            HOperatorSet.GenEmptyObj(out ho_ImaB_1x80);
            HOperatorSet.GenEmptyObj(out ho_ImaB_51x51);
            HOperatorSet.GenEmptyObj(out ho_ImageOpeningQuarter);
            HOperatorSet.GenEmptyObj(out ho_ImageMeanQuarter);
            HOperatorSet.GenEmptyObj(out ho_ImagePaintMean);
            HOperatorSet.GenEmptyObj(out ho_ImaB_101x101);
            HOperatorSet.GenEmptyObj(out ho_ImaB_101x101xF);
            HOperatorSet.GenEmptyObj(out ho_ImageDivNorm);
            HOperatorSet.GenEmptyObj(out ho_ImaB_85x85D);
            HOperatorSet.GenEmptyObj(out ho_ImaB_21x21D);
            HOperatorSet.GenEmptyObj(out ho_RegionDilationH);
            HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
            HOperatorSet.GenEmptyObj(out ho_RegionFrame);
            HOperatorSet.GenEmptyObj(out ho_ImageMorph2);
            HOperatorSet.GenEmptyObj(out ho_ImaB_1x201);
            HOperatorSet.GenEmptyObj(out ho_ImaB_201x1);
            HOperatorSet.GenEmptyObj(out ho_ImaB_201x201);
            HOperatorSet.GenEmptyObj(out ho_ImaB_201x201xF);
            HOperatorSet.GenEmptyObj(out ho_ImageSubH);
            HOperatorSet.GenEmptyObj(out ho_ImaB_501x501xF);
            HOperatorSet.GenEmptyObj(out ho_ImaG_3x3);
            // The info and name outputs start as empty tuples. The value and name tuples are the
            // only ones filled later.
            hv_o_AppearanceImageInfo = new HTuple();
            hv_o_AppearanceImageName = new HTuple();
            hv_o_AppearanceRegionInfo = new HTuple();
            hv_o_AppearanceRegionName = new HTuple();
            hv_o_AppearanceTupleValue = new HTuple();
            hv_o_AppearanceTupleName = new HTuple();
            try
            {
                // This is the reset pattern used throughout the method: Dispose is called on the
                // old handle right before reassignment, so a replaced image, region or tuple does
                // not leak.
                ho_AppearanceImage.Dispose();
                HOperatorSet.GenEmptyObj(out ho_AppearanceImage);
                hv_o_AppearanceImageInfo.Dispose();
                hv_o_AppearanceImageInfo = new HTuple();
                hv_o_AppearanceImageName.Dispose();
                hv_o_AppearanceImageName = new HTuple();
                ho_AppearanceRegion.Dispose();
                HOperatorSet.GenEmptyObj(out ho_AppearanceRegion);
                hv_o_AppearanceRegionName.Dispose();
                hv_o_AppearanceRegionName = new HTuple();
                hv_o_AppearanceRegionInfo.Dispose();
                hv_o_AppearanceRegionInfo = new HTuple();
                hv_AppearanceTupleNameTemp.Dispose();
                hv_AppearanceTupleNameTemp = new HTuple();
                hv_AppearanceTupleValueTemp.Dispose();
                hv_AppearanceTupleValueTemp = new HTuple();

                hv_OriImageWidth.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Takes the largest entry of the WholeWidth tuple and scales it by 0.4, so
                    // 5000 gives 2000. Its first element is the width limit passed to every
                    // Detection_3CheckSurface_CreateNoLine call.
                    hv_OriImageWidth = ExpGetGlobalVar_WholeWidth().TupleMax()*0.4;
                }
                ho_o_AppearanceImageOut.Dispose();
                HOperatorSet.GenEmptyObj(out ho_o_AppearanceImageOut);
                hv_o_AppearanceImageInfo.Dispose();
                hv_o_AppearanceImageInfo = new HTuple();
                hv_o_AppearanceImageName.Dispose();
                hv_o_AppearanceImageName = new HTuple();
                ho_o_AppearanceRegionOut.Dispose();
                HOperatorSet.GenEmptyObj(out ho_o_AppearanceRegionOut);
                hv_o_AppearanceRegionInfo.Dispose();
                hv_o_AppearanceRegionInfo = new HTuple();
                hv_o_AppearanceRegionName.Dispose();
                hv_o_AppearanceRegionName = new HTuple();
                hv_o_AppearanceTupleValue.Dispose();
                hv_o_AppearanceTupleValue = new HTuple();
                hv_o_AppearanceTupleName.Dispose();
                hv_o_AppearanceTupleName = new HTuple();
                dev_update_on();
                hv_ModeHalconSurface.Dispose();
                // Mode 0 selects the first surface branch below, which builds the ratio, R, G, B
                // and S surface images. Modes 1 and 3 build only ho_SurfaceImageRB.
                hv_ModeHalconSurface = 0;
                hv_Factor.Dispose();
                // With Factor 2, the scale expressions below evaluate as 0.25*2 = 0.5 and 0.5*2 =
                // 1.0. The Factor > 1 branches are the ones taken.
                hv_Factor = 2;
                ho_o_AppearanceRegionOut.Dispose();
                HOperatorSet.GenEmptyObj(out ho_o_AppearanceRegionOut);
                hv_o_AppearanceRegionInfo.Dispose();
                hv_o_AppearanceRegionInfo = new HTuple();
                hv_o_AppearanceRegionName.Dispose();
                hv_o_AppearanceRegionName = new HTuple();

                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    // Halves the inspection region so it lines up with ho_Image04, which is
                    // ho_i_Image4 zoomed by 0.5 below. The zoomed region becomes the shared
                    // RegInter value read by the ExpGetGlobalVar_RegInter calls until the
                    // ZoomScale step halves it again.
                    HOperatorSet.ZoomRegion(ho_i_RegInter4, out ExpTmpOutVar_0, 0.25*hv_Factor, 0.25*hv_Factor);
                    ExpSetGlobalVar_RegInter(ExpTmpOutVar_0);
                }
                ho_RegInterErosion.Dispose();
                // A 7x7 erosion removes 3 pixels on every side. The difference on the next line is
                // therefore a band about 3 pixels wide along the outline of RegInter.
                HOperatorSet.ErosionRectangle1(ExpGetGlobalVar_RegInter(), out ho_RegInterErosion, 7, 7);
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ExpGetGlobalVar_RegInter(), ho_RegInterErosion, out ho_RegionDiff);
                ho_RegionOpening1.Dispose();
                // The 5x1 opening keeps only band pieces that are at least 5 pixels wide, and the
                // 1x5 opening keeps only pieces at least 5 pixels tall. A straight side of the
                // 3-pixel band passes one of these openings but not the other.
                HOperatorSet.OpeningRectangle1(ho_RegionDiff, out ho_RegionOpening1, 5, 1);
                ho_RegionOpening2.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDiff, out ho_RegionOpening2, 1, 5);
                {
                    HObject ExpTmpOutVar_0;
                    // The intersection keeps band pixels that passed both openings. For a
                    // rectangular region, these are the corner blocks where a horizontal side
                    // meets a vertical one.
                    HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionOpening2, out ExpTmpOutVar_0);
                    ho_RegionOpening1.Dispose();
                    ho_RegionOpening1 = ExpTmpOutVar_0;
                }
                ho_RegionOpening2.Dispose();
                // A 13x13 dilation extends each corner block by 6 pixels in every direction. From
                // here on, RegionOpening2 holds these corner zones.
                HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ho_RegionOpening2, 13, 13);
                ho_RegInterCore.Dispose();
                // The 3-pixel-eroded interior of RegInter with the corner zones cut out.
                HOperatorSet.Difference(ho_RegInterErosion, ho_RegionOpening2, out ho_RegInterCore);
                ho_RegInterNoCorner.Dispose();
                // A 3x3 erosion trims only one pixel from the outline before the corner zones are
                // removed, so this interior is slightly larger than RegInterCore.
                HOperatorSet.ErosionRectangle1(ExpGetGlobalVar_RegInter(), out ho_RegInterNoCorner, 3, 3);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegInterNoCorner, ho_RegionOpening2, out ExpTmpOutVar_0);
                    ho_RegInterNoCorner.Dispose();
                    ho_RegInterNoCorner = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    // With Factor 2 the clip region is zoomed by 1.0, so it keeps its input scale
                    // as it goes into shared state.
                    HOperatorSet.ZoomRegion(ho_i_TransClip2, out ExpTmpOutVar_0, 0.5*hv_Factor, 0.5*hv_Factor);
                    ExpSetGlobalVar_RegClip(ExpTmpOutVar_0);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegCornerLine.Dispose();
                    // The corner-line region is halved, just like RegInter.
                    HOperatorSet.ZoomRegion(ho_i_RegCornerLine, out ho_RegCornerLine, 0.25*hv_Factor, 0.25*hv_Factor);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The difference region is widened by 31x31 (15 pixels per side) at its input
                    // scale before it is stored as shared state. It is halved only later, at the
                    // ZoomScale step.
                    HOperatorSet.DilationRectangle1(ho_i_RegDiff, out ExpTmpOutVar_0, 31, 31);
                    ExpSetGlobalVar_RegDiff(ExpTmpOutVar_0);
                }
                ho_RegDiffR.Dispose();
                // This quarter-scale copy is also widened by 31x31. At this scale, a 15-pixel
                // margin per side corresponds to about 60 input pixels.
                HOperatorSet.ZoomRegion(ho_i_RegDiff, out ho_RegDiffR, 0.25, 0.25);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_RegDiffR, out ExpTmpOutVar_0, 31, 31);
                    ho_RegDiffR.Dispose();
                    ho_RegDiffR = ExpTmpOutVar_0;
                }
                ho_RegV1.Dispose();
                // Zooming by 1 leaves the region as it is. The same holds for RegV, RegLineV and
                // RegLineH stored next. These regions are subtracted from half-scale regions
                // further down, so they are expected at that scale.
                HOperatorSet.ZoomRegion(ho_i_RegV1, out ho_RegV1, 1, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ho_i_RegV, out ExpTmpOutVar_0, 1, 1);
                    ExpSetGlobalVar_RegV(ExpTmpOutVar_0);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ho_i_RegLineV, out ExpTmpOutVar_0, 1, 1);
                    ExpSetGlobalVar_RegLineV(ExpTmpOutVar_0);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ho_i_RegLineH, out ExpTmpOutVar_0, 1, 1);
                    ExpSetGlobalVar_RegLineH(ExpTmpOutVar_0);
                }
                ho_RegDianJi.Dispose();
                // The DianJi region is halved to the same scale as RegInter and RegCornerLine.
                HOperatorSet.ZoomRegion(ho_i_RegDianJi, out ho_RegDianJi, 0.5, 0.5);

                // With Factor 2 this branch halves ho_i_Image4 once. The else branch would halve
                // it and then zoom again by 0.5*Factor.
                if ((int)(new HTuple(hv_Factor.TupleGreater(1))) != 0)
                {
                    ho_Image04.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_i_Image4, out ho_Image04, 0.5, 0.5, "constant");
                }
                else
                {
                    ho_ImageG2.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_i_Image4, out ho_ImageG2, 0.5, 0.5, "constant");
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Image04.Dispose();
                        HOperatorSet.ZoomImageFactor(ho_ImageG2, out ho_Image04, 0.5*hv_Factor, 0.5*hv_Factor, "constant");
                    }
                }
                ho_ImageR.Dispose();
                ho_ImageG.Dispose();
                ho_ImageB.Dispose();
                // Splits the half-scale image into its three channels. These plain channel images
                // feed the statistics, the ratio image and the scratch background.
                HOperatorSet.Decompose3(ho_Image04, out ho_ImageR, out ho_ImageG, out ho_ImageB);
                ho_ImageR1.Dispose();
                ho_ImageR1 = new HObject(ho_ImageR);
                ho_ImageG1.Dispose();
                ho_ImageG1 = new HObject(ho_ImageG);
                ho_ImageB1.Dispose();
                ho_ImageB1 = new HObject(ho_ImageB);
                ho_ImageH.Dispose();
                ho_ImageS.Dispose();
                ho_ImageV.Dispose();
                // H, S and V are computed before the overpaint below writes 255 outside RegInter
                // into the R1/G1/B1 handles. Because of this order, the HSV images are built from
                // the pixel values as they are at this point.
                HOperatorSet.TransFromRgb(ho_ImageR1, ho_ImageG1, ho_ImageB1, out ho_ImageH, out ho_ImageS, out ho_ImageV, "hsv");
                ho_RegionOutside.Dispose();
                // Passing the image as the first argument makes Difference use the image's full
                // domain. The result is every pixel of the image that lies outside RegInter.
                HOperatorSet.Difference(ho_Image04, ExpGetGlobalVar_RegInter(), out ho_RegionOutside);
                // Writes 255 into these outside pixels, in place, in each of the three channel
                // handles.
                HOperatorSet.OverpaintRegion(ho_ImageR1, ho_RegionOutside, 255, "fill");
                HOperatorSet.OverpaintRegion(ho_ImageG1, ho_RegionOutside, 255, "fill");
                HOperatorSet.OverpaintRegion(ho_ImageB1, ho_RegionOutside, 255, "fill");

                ho_RegionInner.Dispose();
                // A 236x236 erosion removes 118 pixels from each side of RegInter, leaving only
                // the inner part of the inspected area.
                HOperatorSet.ErosionRectangle1(ExpGetGlobalVar_RegInter(), out ho_RegionInner, 236, 236);
                ho_RegionDiff.Dispose();
                // The V region and the two line regions are removed, so their pixels do not enter
                // the inner colour statistics.
                HOperatorSet.Difference(ho_RegionInner, ExpGetGlobalVar_RegV(), out ho_RegionDiff);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionDiff, ExpGetGlobalVar_RegLineV(), out ExpTmpOutVar_0);
                    ho_RegionDiff.Dispose();
                    ho_RegionDiff = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionDiff, ExpGetGlobalVar_RegLineH(), out ExpTmpOutVar_0);
                    ho_RegionDiff.Dispose();
                    ho_RegionDiff = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    // A 2x1 erosion narrows what remains horizontally by about one pixel before
                    // any means are taken.
                    HOperatorSet.ErosionRectangle1(ho_RegionDiff, out ExpTmpOutVar_0, 2, 1);
                    ho_RegionDiff.Dispose();
                    ho_RegionDiff = ExpTmpOutVar_0;
                }
                hv_MinH25.Dispose();
                hv_MaxGray.Dispose();
                hv_RangeGray.Dispose();
                // With percent 25, the minimum skips the lowest quarter of the H values inside
                // RegionDiff, so it is roughly the 25th-percentile hue. MaxGray and RangeGray are
                // overwritten by the next call.
                HOperatorSet.MinMaxGray(ho_RegionDiff, ho_ImageH, 25, out hv_MinH25, out hv_MaxGray, out hv_RangeGray);
                hv_MinH2.Dispose();
                hv_MaxGray.Dispose();
                hv_RangeGray.Dispose();
                // With percent 2, only the lowest 2 percent of hue values are skipped, which gives
                // a near-minimum hue.
                HOperatorSet.MinMaxGray(ho_RegionDiff, ho_ImageH, 2, out hv_MinH2, out hv_MaxGray, out hv_RangeGray);

                ho_RegionEdge.Dispose();
                // The frame between RegInter and its 118-pixel erosion, minus the same V and line
                // regions. The ...Out means are measured over this border zone.
                HOperatorSet.Difference(ExpGetGlobalVar_RegInter(), ho_RegionInner, out ho_RegionEdge);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionEdge, ExpGetGlobalVar_RegV(), out ExpTmpOutVar_0);
                    ho_RegionEdge.Dispose();
                    ho_RegionEdge = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionEdge, ExpGetGlobalVar_RegLineV(), out ExpTmpOutVar_0);
                    ho_RegionEdge.Dispose();
                    ho_RegionEdge = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionEdge, ExpGetGlobalVar_RegLineH(), out ExpTmpOutVar_0);
                    ho_RegionEdge.Dispose();
                    ho_RegionEdge = ExpTmpOutVar_0;
                }
                hv_MeanHOut.Dispose();
                hv_Deviation.Dispose();
                // Computes the mean H, V, R and B over the border frame. Each Intensity call
                // overwrites hv_Deviation, which is not kept.
                HOperatorSet.Intensity(ho_RegionEdge, ho_ImageH, out hv_MeanHOut, out hv_Deviation);
                hv_MeanVOut.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionEdge, ho_ImageV, out hv_MeanVOut, out hv_Deviation);
                hv_MeanROut.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionEdge, ho_ImageR, out hv_MeanROut, out hv_Deviation);
                hv_MeanBOut.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionEdge, ho_ImageB, out hv_MeanBOut, out hv_Deviation);

                ho_RegionLowH.Dispose();
                // Hue 0 to 100 combined with value 0 to 20 (from the intersection below) marks the
                // very dark pixels of the image.
                HOperatorSet.Threshold(ho_ImageH, out ho_RegionLowH, 0, 100);
                ho_RegionDark.Dispose();
                HOperatorSet.Threshold(ho_ImageV, out ho_RegionDark, 0, 20);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionLowH, ho_RegionDark, out ExpTmpOutVar_0);
                    ho_RegionDark.Dispose();
                    ho_RegionDark = ExpTmpOutVar_0;
                }
                ho_ImageHPaint.Dispose();
                // Those dark pixels are painted 255 in a new H image, so MeanH counts them at the
                // top of the range rather than at their own hue. ho_ImageH itself keeps the
                // unpainted hue values.
                HOperatorSet.PaintRegion(ho_RegionDark, ho_ImageH, out ho_ImageHPaint, 255, "fill");
                hv_MeanH.Dispose();
                hv_Deviation.Dispose();
                // Computes the means over the inner region: H from the painted copy, then S, V, R,
                // G and B from their own images.
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageHPaint, out hv_MeanH, out hv_Deviation);
                hv_MeanS.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageS, out hv_MeanS, out hv_Deviation);
                hv_MeanV.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageV, out hv_MeanV, out hv_Deviation);
                hv_MeanR.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageR, out hv_MeanR, out hv_Deviation);
                hv_MeanG.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageG, out hv_MeanG, out hv_Deviation);
                hv_MeanB.Dispose();
                hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_RegionDiff, ho_ImageB, out hv_MeanB, out hv_Deviation);

                hv_o_AppearanceTupleValue.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_o_AppearanceTupleValue = new HTuple();
                    // Fixes the value order: inner H, S, V, R, G and B at indices 0 to 5, then
                    // border H, V, R and B at indices 6 to 9. The name tuple below must follow the
                    // same order, and MeanRB is appended later as index 10.
                    hv_o_AppearanceTupleValue = hv_o_AppearanceTupleValue.TupleConcat(hv_MeanH, hv_MeanS, hv_MeanV, hv_MeanR, hv_MeanG, hv_MeanB, hv_MeanHOut, hv_MeanVOut, hv_MeanROut, hv_MeanBOut);
                }
                hv_o_AppearanceTupleName.Dispose();
                hv_o_AppearanceTupleName = new HTuple();
                hv_o_AppearanceTupleName[0] = "MeanH";
                hv_o_AppearanceTupleName[1] = "MeanS";
                hv_o_AppearanceTupleName[2] = "MeanV";
                hv_o_AppearanceTupleName[3] = "MeanR";
                hv_o_AppearanceTupleName[4] = "MeanG";
                hv_o_AppearanceTupleName[5] = "MeanB";
                hv_o_AppearanceTupleName[6] = "MeanHOut";
                hv_o_AppearanceTupleName[7] = "MeanVOut";
                hv_o_AppearanceTupleName[8] = "MeanROut";
                hv_o_AppearanceTupleName[9] = "MeanBOut";
                hv_Mean1.Dispose();
                // Keeps copies of the inner means. Mean5, the inner green mean, sets the scratch
                // threshold further down.
                hv_Mean1 = new HTuple(hv_MeanH);
                hv_Mean2.Dispose();
                hv_Mean2 = new HTuple(hv_MeanS);
                hv_Mean3.Dispose();
                hv_Mean3 = new HTuple(hv_MeanV);
                hv_Mean4.Dispose();
                hv_Mean4 = new HTuple(hv_MeanR);
                hv_Mean5.Dispose();
                hv_Mean5 = new HTuple(hv_MeanG);
                hv_Mean6.Dispose();
                hv_Mean6 = new HTuple(hv_MeanB);

                ho_ImageR2.Dispose();
                ho_ImageR2 = new HObject(ho_ImageR);
                ho_ImageG2.Dispose();
                ho_ImageG2 = new HObject(ho_ImageG);
                ho_ImageB2.Dispose();
                ho_ImageB2 = new HObject(ho_ImageB);
                ho_ImageDiv.Dispose();
                // Pixelwise R/B ratio times 100; for example, R 60 and B 120 give 50. On byte
                // images the result is clipped at 255, so the ratio saturates once R exceeds 2.55
                // times B.
                HOperatorSet.DivImage(ho_ImageR2, ho_ImageB2, out ho_ImageDiv, 100, 0);
                ho_ImageDivInv.Dispose();
                // Inversion makes a low R/B ratio bright in the image fed to the surface builder.
                HOperatorSet.InvertImage(ho_ImageDiv, out ho_ImageDivInv);
                {
                    HObject ExpTmpOutVar_0;
                    // R is multiplied by 1.2 and clipped: 200 becomes 240 and 220 saturates at
                    // 255. It is then inverted. G gets the same treatment, while B is inverted
                    // without scaling.
                    HOperatorSet.ScaleImage(ho_ImageR2, out ExpTmpOutVar_0, 1.2, 0);
                    ho_ImageR2.Dispose();
                    ho_ImageR2 = ExpTmpOutVar_0;
                }
                ho_ImageRInv.Dispose();
                HOperatorSet.InvertImage(ho_ImageR2, out ho_ImageRInv);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ScaleImage(ho_ImageG2, out ExpTmpOutVar_0, 1.2, 0);
                    ho_ImageG2.Dispose();
                    ho_ImageG2 = ExpTmpOutVar_0;
                }
                ho_ImageGInv.Dispose();
                HOperatorSet.InvertImage(ho_ImageG2, out ho_ImageGInv);
                ho_ImageBInv.Dispose();
                HOperatorSet.InvertImage(ho_ImageB2, out ho_ImageBInv);

                // The mode is 0 here, so this branch runs and all five surface images exist for
                // the smoothing and contrast steps below.
                if ((int)((new HTuple(hv_ModeHalconSurface.TupleEqual(0))).TupleOr(new HTuple(hv_ModeHalconSurface.TupleEqual(2)))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageRB.Dispose();
                        // Every call here receives the same half-scale shared regions. Those
                        // regions must not be rescaled until all five calls have finished, because
                        // the ZoomScale step right after this block halves them.
                        Detection_3CheckSurface_CreateNoLine(ho_ImageDivInv, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageRB, hv_OriImageWidth.TupleSelect(0));
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageR.Dispose();
                        Detection_3CheckSurface_CreateNoLine(ho_ImageRInv, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageR, hv_OriImageWidth.TupleSelect(0));
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageG.Dispose();
                        Detection_3CheckSurface_CreateNoLine(ho_ImageGInv, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageG, hv_OriImageWidth.TupleSelect(0));
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageB.Dispose();
                        Detection_3CheckSurface_CreateNoLine(ho_ImageBInv, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageB, hv_OriImageWidth.TupleSelect(0));
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageS.Dispose();
                        // The S image gets twice the width limit that the colour channels get.
                        Detection_3CheckSurface_CreateNoLine(ho_ImageS, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageS, hv_OriImageWidth.TupleSelect(0)*2);
                    }
                }
                else if ((int)(new HTuple(hv_ModeHalconSurface.TupleEqual(1))) != 0)
                {
                    ho_SurfaceImageRB.Dispose();
                    // In this mode only ho_SurfaceImageRB is built, and the R, G, B and S surface
                    // images used later stay empty.
                    Detection_3CheckSurface_CreateNoLine_MWT(ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ho_ImageBackground, ExpGetGlobalVar_RegV(), out ho_SurfaceImageRB);
                }
                else if ((int)(new HTuple(hv_ModeHalconSurface.TupleEqual(3))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SurfaceImageRB.Dispose();
                        // Like mode 1, this mode builds only the ratio surface image, but it uses
                        // the same region arguments as mode 0.
                        Detection_3CheckSurface_CreateNoLine(ho_ImageBackground, ExpGetGlobalVar_RegLineV(), ExpGetGlobalVar_RegLineH(), ExpGetGlobalVar_RegV(), ExpGetGlobalVar_RegInter(), ExpGetGlobalVar_RegClip(), ho_RegCornerLine, ho_RegDianJi, out ho_SurfaceImageRB, hv_OriImageWidth.TupleSelect(0));
                    }
                }

                hv_ZoomScale.Dispose();
                // ZoomScale 0.5 halves every shared region and surface image once more. RegInter,
                // for example, goes from 0.5 to 0.25 of the ho_i_RegInter4 scale.
                hv_ZoomScale = 0.5;
                {
                    HObject ExpTmpOutVar_0;
                    // Each shared region is zoomed and written back, and then a RegC04 snapshot of
                    // it is taken for hand-over. The later ExpGetGlobalVar_ reads in this method
                    // see the zoomed versions.
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegClip(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegClip(ExpTmpOutVar_0);
                }
                ho_RegC04Clip.Dispose();
                ho_RegC04Clip = new HObject(ExpGetGlobalVar_RegClip());
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegInter(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegInter(ExpTmpOutVar_0);
                }
                ho_RegC04Inter.Dispose();
                ho_RegC04Inter = new HObject(ExpGetGlobalVar_RegInter());
                {
                    HObject ExpTmpOutVar_0;
                    // The shared difference region had not been zoomed before this step. After it,
                    // the region is the 31x31-widened input region at half its input scale.
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegDiff(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegDiff(ExpTmpOutVar_0);
                }
                ho_RegC04Diff.Dispose();
                ho_RegC04Diff = new HObject(ExpGetGlobalVar_RegDiff());
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegV(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegV(ExpTmpOutVar_0);
                }
                ho_RegC04V.Dispose();
                ho_RegC04V = new HObject(ExpGetGlobalVar_RegV());
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegLineV(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegLineV(ExpTmpOutVar_0);
                }
                ho_RegC04LineV.Dispose();
                ho_RegC04LineV = new HObject(ExpGetGlobalVar_RegLineV());
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegLineH(), out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale);
                    ExpSetGlobalVar_RegLineH(ExpTmpOutVar_0);
                }
                ho_RegC04LineH.Dispose();
                ho_RegC04LineH = new HObject(ExpGetGlobalVar_RegLineH());
                {
                    HObject ExpTmpOutVar_0;
                    // The surface images are halved so they follow the regions. H and V from the
                    // HSV split are halved along with them.
                    HOperatorSet.ZoomImageFactor(ho_SurfaceImageB, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_SurfaceImageB.Dispose();
                    ho_SurfaceImageB = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_SurfaceImageR, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_SurfaceImageR.Dispose();
                    ho_SurfaceImageR = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_SurfaceImageG, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_SurfaceImageG.Dispose();
                    ho_SurfaceImageG = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_SurfaceImageS, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_SurfaceImageS.Dispose();
                    ho_SurfaceImageS = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageH, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_ImageH.Dispose();
                    ho_ImageH = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageV, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_ImageV.Dispose();
                    ho_ImageV = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_SurfaceImageRB, out ExpTmpOutVar_0, hv_ZoomScale, hv_ZoomScale, "constant");
                    ho_SurfaceImageRB.Dispose();
                    ho_SurfaceImageRB = ExpTmpOutVar_0;
                }

                // Smooth the blue surface image inside the difference region
                ho_ImageWork.Dispose();
                // The blue surface is halved and given a 16x16 gray opening, which flattens bright
                // structures smaller than the mask. It is then zoomed back up by 2.
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageB, out ho_ImageWork, 0.5, 0.5, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageWork, out ExpTmpOutVar_0, 16, 16);
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageWork, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegDiffDilation.Dispose();
                    // A 1x1 dilation leaves the region's shape unchanged. The result is the domain
                    // used for all three smoothing overpaints.
                    HOperatorSet.DilationRectangle1(ExpGetGlobalVar_RegDiff(), out ho_RegDiffDilation, 1, 1);
                }
                ho_ImageReduced.Dispose();
                // Restricting the smoothed image to the difference region and overpainting writes
                // it into ho_SurfaceImageB in place. Pixels outside that region keep their
                // unsmoothed values.
                HOperatorSet.ReduceDomain(ho_ImageWork, ho_RegDiffDilation, out ho_ImageReduced);
                HOperatorSet.OverpaintGray(ho_SurfaceImageB, ho_ImageReduced);

                // Smooth the red surface image inside the difference region
                ho_ImageWork.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageR, out ho_ImageWork, 0.5, 0.5, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageWork, out ExpTmpOutVar_0, 16, 16);
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Red and green also get a 16x16 closing after the opening, so small dark
                    // structures inside the difference region are flattened as well as bright
                    // ones.
                    HOperatorSet.GrayClosingRect(ho_ImageWork, out ExpTmpOutVar_0, 16, 16);
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageWork, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                ho_ImageReduced.Dispose();
                HOperatorSet.ReduceDomain(ho_ImageWork, ho_RegDiffDilation, out ho_ImageReduced);
                HOperatorSet.OverpaintGray(ho_SurfaceImageR, ho_ImageReduced);

                // Scratch detection on the green channel
                ho_ImageChannel.Dispose();
                // Channel 2 of the full-resolution input is its green channel. The scratch search
                // therefore runs at the input scale.
                HOperatorSet.AccessChannel(ho_i_Image4, out ho_ImageChannel, 2);
                // ho_ImageG is at half scale. Halving it again, opening it and zooming up twice by
                // 2 brings the background back to input scale. The opening mask is 5 rows by 1
                // column, so it flattens bright details shorter than 5 quarter-scale rows.
                if ((int)(new HTuple(hv_Factor.TupleGreater(1))) != 0)
                {
                    ho_ImageGZoom.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_ImageG, out ho_ImageGZoom, 0.5, 0.5, "constant");
                    ho_ImageGOpening.Dispose();
                    HOperatorSet.GrayOpeningRect(ho_ImageGZoom, out ho_ImageGOpening, 5, 1);
                    ho_ImageGZoom2.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_ImageGOpening, out ho_ImageGZoom2, 2, 2, "constant");
                    ho_ImageGZoom4.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_ImageGZoom2, out ho_ImageGZoom4, 2, 2, "constant");
                }
                else
                {
                    ho_ImageGOpening.Dispose();
                    HOperatorSet.GrayOpeningRect(ho_ImageG, out ho_ImageGOpening, 5, 1);
                    ho_ImageGZoom2.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_ImageGOpening, out ho_ImageGZoom2, 2, 2, "constant");
                    ho_ImageGZoom4.Dispose();
                    HOperatorSet.ZoomImageFactor(ho_ImageGZoom2, out ho_ImageGZoom4, 2, 2, "constant");
                }
                ho_ImageGSub.Dispose();
                // Subtracts the opened background from the green channel with offset 128. A pixel
                // 10 levels brighter than its background gives 138, an unchanged pixel gives 128,
                // and darker pixels fall below 128.
                HOperatorSet.SubImage(ho_ImageChannel, ho_ImageGZoom4, out ho_ImageGSub, 1, 128);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionScratch.Dispose();
                    // The threshold is 132 plus 5 percent of the inner green mean clamped to
                    // 60..120, so it lies between 135 and 138. A mean of 100 gives 137, which
                    // keeps pixels at least 9 levels above background; a mean of 40 is clamped to
                    // 60 and gives 135.
                    HOperatorSet.Threshold(ho_ImageGSub, out ho_RegionScratch, 132+(((new HTuple(60)).TupleMax2(hv_Mean5)).TupleMin2(120))*0.05, 255);
                }
                ho_RegInterErosion31.Dispose();
                // A 31x31 erosion of the full-scale inspection region keeps detections at least 15
                // pixels from its border.
                HOperatorSet.ErosionRectangle1(ho_i_RegInter4, out ho_RegInterErosion31, 31, 31);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionScratch, ho_RegInterErosion31, out ExpTmpOutVar_0);
                    ho_RegionScratch.Dispose();
                    ho_RegionScratch = ExpTmpOutVar_0;
                }
                ho_RegionScratchH.Dispose();
                // A 15x1 opening keeps horizontal runs that are at least 15 pixels wide. Dilating
                // them by 1x3 adds one row above and below, so the difference on the next step
                // removes these runs completely.
                HOperatorSet.OpeningRectangle1(ho_RegionScratch, out ho_RegionScratchH, 15, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_RegionScratchH, out ExpTmpOutVar_0, 1, 3);
                    ho_RegionScratchH.Dispose();
                    ho_RegionScratchH = ExpTmpOutVar_0;
                }
                ho_RegionScratchRest.Dispose();
                HOperatorSet.Difference(ho_RegionScratch, ho_RegionScratchH, out ho_RegionScratchRest);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionBright.Dispose();
                    // Pixels whose background is 113 or brighter are collected and widened by 5
                    // pixels to the left and right. The difference after that removes them from
                    // the candidates.
                    HOperatorSet.Threshold(ho_ImageGZoom4, out ho_RegionBright, 113, 255);
                }
                ho_RegionBrightDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionBrightDilation, 11, 1);
                ho_RegionScratchCand.Dispose();
                HOperatorSet.Difference(ho_RegionScratchRest, ho_RegionBrightDilation, out ho_RegionScratchCand);
                ho_RegionScratchDilation.Dispose();
                // The candidates are widened by 2 pixels horizontally, and then a 1x3 opening
                // keeps only parts that are at least 3 rows tall. These parts serve as seeds.
                HOperatorSet.DilationRectangle1(ho_RegionScratchCand, out ho_RegionScratchDilation, 5, 1);
                ho_RegionScratchOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionScratchDilation, out ho_RegionScratchOpening, 1, 3);
                ho_RegionScratchNear.Dispose();
                // The seeds grow by 5 pixels on each side. The intersection then keeps the
                // original candidate pixels that lie within that reach of a seed.
                HOperatorSet.DilationRectangle1(ho_RegionScratchOpening, out ho_RegionScratchNear, 11, 11);
                ho_RegionScratchSel.Dispose();
                HOperatorSet.Intersection(ho_RegionScratchNear, ho_RegionScratchCand, out ho_RegionScratchSel);
                {
                    HObject ExpTmpOutVar_0;
                    // A circular closing with radius 3.5 bridges small gaps before the pieces are
                    // split into connected components.
                    HOperatorSet.ClosingCircle(ho_RegionScratchSel, out ExpTmpOutVar_0, 3.5);
                    ho_RegionScratchSel.Dispose();
                    ho_RegionScratchSel = ExpTmpOutVar_0;
                }
                ho_ScratchConnected.Dispose();
                HOperatorSet.Connection(ho_RegionScratchSel, out ho_ScratchConnected);
                ho_ScratchSelected.Dispose();
                // Keeps components with an area of 10 to 99999 pixels; smaller specks are dropped.
                HOperatorSet.SelectShape(ho_ScratchConnected, out ho_ScratchSelected, "area", "and", 10, 99999);
                ho_ScratchUnion.Dispose();
                HOperatorSet.Union1(ho_ScratchSelected, out ho_ScratchUnion);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegC04Scratch.Dispose();
                    // The scale (0.25*Factor)*ZoomScale = 0.5*0.5 = 0.25 brings the input-scale
                    // scratch region to the quarter scale of the other handed-over regions.
                    HOperatorSet.ZoomRegion(ho_ScratchUnion, out ho_RegC04Scratch, (0.25*hv_Factor)*hv_ZoomScale, (0.25*hv_Factor)*hv_ZoomScale);
                }

                // Smooth the green surface image inside the difference region
                ho_ImageWork.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageG, out ho_ImageWork, 0.5, 0.5, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageWork, out ExpTmpOutVar_0, 16, 16);
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageWork, out ExpTmpOutVar_0, 16, 16);
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageWork, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageWork.Dispose();
                    ho_ImageWork = ExpTmpOutVar_0;
                }
                ho_ImageReduced.Dispose();
                HOperatorSet.ReduceDomain(ho_ImageWork, ho_RegDiffDilation, out ho_ImageReduced);
                // Uses the same opening, closing and region-limited overpaint as red, this time
                // written into the green surface image.
                HOperatorSet.OverpaintGray(ho_SurfaceImageG, ho_ImageReduced);

                ho_RegInterQuarter.Dispose();
                // The shared RegInter is now a quarter of ho_i_RegInter4. Zooming it by 0.25 again
                // matches the two 0.5 zooms applied to ho_SurfaceImageRB next.
                HOperatorSet.ZoomRegion(ExpGetGlobalVar_RegInter(), out ho_RegInterQuarter, 0.25, 0.25);
                ho_RegionInner.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionInner, 51, 51);
                ho_SurfaceImageRBHalf.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageRB, out ho_SurfaceImageRBHalf, 0.5, 0.5, "constant");
                ho_SurfaceImageRBQuarter.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageRBHalf, out ho_SurfaceImageRBQuarter, 0.5, 0.5, "constant");
                hv_MeanRB.Dispose();
                hv_Deviation.Dispose();
                // Computes the mean of the twice-halved ratio surface over RegInterQuarter after a
                // 51x51 erosion, which trims 25 pixels per side.
                HOperatorSet.Intensity(ho_RegionInner, ho_SurfaceImageRBQuarter, out hv_MeanRB, out hv_Deviation);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // MeanRB is appended as value index 10, and its name is appended in the next
                    // block, so the value and name tuples stay aligned.
                    HTuple ExpTmpLocalVar_AppearanceTupleValue = hv_o_AppearanceTupleValue.TupleConcat(hv_MeanRB);
                    hv_o_AppearanceTupleValue.Dispose();
                    hv_o_AppearanceTupleValue = ExpTmpLocalVar_AppearanceTupleValue;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_AppearanceTupleName = hv_o_AppearanceTupleName.TupleConcat("MeanRB");
                    hv_o_AppearanceTupleName.Dispose();
                    hv_o_AppearanceTupleName = ExpTmpLocalVar_AppearanceTupleName;
                }

                // Saturation images
                ho_ImageMean.Dispose();
                // Each saturation image subtracts an image from its gray closing with offset 128.
                // Because a closing never falls below its input, results are at least 128, and
                // dark features narrower than the mask stand out above it. Here the mean mask is 3
                // columns by 9 rows, and the closing is 1 row by 7 columns.
                HOperatorSet.MeanImage(ho_SurfaceImageS, out ho_ImageMean, 3, 9);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMean, out ho_ImageMorph, 1, 7);
                ho_ImaS_7x1.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMean, out ho_ImaS_7x1, 1, 128);
                ho_ImageMorph.Dispose();
                // The 9x9 closing works directly on the full surface image, without smoothing.
                HOperatorSet.GrayClosingRect(ho_SurfaceImageS, out ho_ImageMorph, 9, 9);
                ho_ImaS_9x9.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_SurfaceImageS, out ho_ImaS_9x9, 1, 128);
                ho_ImageMean.Dispose();
                HOperatorSet.MeanImage(ho_SurfaceImageS, out ho_ImageMean, 5, 5);
                ho_ImageHalf.Dispose();
                // Working copy at half scale. A mask applied here covers about twice as many
                // surface pixels, so a 9x9 closing spans about 18 and a 15x15 closing about 30.
                // Each result is zoomed by 2 back to surface size.
                HOperatorSet.ZoomImageFactor(ho_ImageMean, out ho_ImageHalf, 0.5, 0.5, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 9, 9);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaS_19x19.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaS_19x19, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaS_31x31.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaS_31x31, 2, 2, "constant");
                ho_ImageMeanHalf.Dispose();
                // An extra 7x7 mean comes before the 25x25 closing, and at half scale that closing
                // spans about 50 surface pixels.
                HOperatorSet.MeanImage(ho_ImageHalf, out ho_ImageMeanHalf, 7, 7);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMeanHalf, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMeanHalf, out ho_ImageSub, 1, 128);
                ho_ImaS_51x51.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaS_51x51, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    // ImageHalf is halved again to a quarter and smoothed 5x5. A 25x25 closing
                    // there spans about 100 surface pixels, so the result needs two zooms by 2 to
                    // return to full size.
                    HOperatorSet.ZoomImageFactor(ho_ImageHalf, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.MeanImage(ho_ImageHalf, out ExpTmpOutVar_0, 5, 5);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaS_101x101.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaS_101x101, 2, 2, "constant");
                ho_RegionInner.Dispose();
                // RegionInner and RegionDiff are reused here with new meanings. RegionInner
                // becomes RegInterQuarter eroded by one pixel per side, and RegionDiff becomes
                // everything in the quarter image's domain outside that region.
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionInner, 3, 3);
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_ImageHalf, ho_RegionInner, out ho_RegionDiff);
                ho_RegionBorderZoom.Dispose();
                // Doubled to half scale, this border region is also used to paint the red and
                // green half images below.
                HOperatorSet.ZoomRegion(ho_RegionDiff, out ho_RegionBorderZoom, 2, 2);
                ho_ImageCopy.Dispose();
                HOperatorSet.CopyImage(ho_ImageHalf, out ho_ImageCopy);
                // Writes 255 into the border of a copy, so the area outside the inspected region
                // becomes a uniform bright plateau.
                HOperatorSet.OverpaintRegion(ho_ImageCopy, ho_RegionDiff, 255, "fill");
                ho_ImageClosing.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageCopy, out ho_ImageClosing, 5, 5);
                ho_ImageOpening.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageClosing, out ho_ImageOpening, 25, 25);
                ho_ImageSub.Dispose();
                // The 5x5 closing fills small dark specks. Subtracting the 25x25 opening leaves
                // bright structures narrower than 25 quarter-scale pixels above 128, while a
                // bright plateau wider than the mask survives the opening and stays at 128.
                HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaS_101x101xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaS_101x101xF, 2, 2, "constant");

                // Red images
                ho_ImageMean.Dispose();
                // Red images use a 1-column by 9-row mean and a 1-row by 5-column closing,
                // followed by a 5x5 closing on the full surface image.
                HOperatorSet.MeanImage(ho_SurfaceImageR, out ho_ImageMean, 1, 9);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMean, out ho_ImageMorph, 1, 5);
                ho_ImaR_5x1.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMean, out ho_ImaR_5x1, 1, 128);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_SurfaceImageR, out ho_ImageMorph, 5, 5);
                ho_ImaR_5x5.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_SurfaceImageR, out ho_ImaR_5x5, 1, 128);
                ho_ImageHalf.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageR, out ho_ImageHalf, 0.5, 0.5, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 9, 9);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaR_19x19.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_19x19, 2, 2, "constant");
                ho_ImageOpeningR.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ho_ImageOpeningR, 5, 5);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaR_31x31.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_31x31, 2, 2, "constant");
                ho_ImageCopy.Dispose();
                HOperatorSet.CopyImage(ho_ImageHalf, out ho_ImageCopy);
                // Paints the half-scale border white and closes the copy 5x5 to fill small dark
                // specks.
                HOperatorSet.OverpaintRegion(ho_ImageCopy, ho_RegionBorderZoom, 255, "fill");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageCopy, out ExpTmpOutVar_0, 5, 5);
                    ho_ImageCopy.Dispose();
                    ho_ImageCopy = ExpTmpOutVar_0;
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageCopy, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                // Multiplier -1 turns opening minus image into image minus opening. Bright
                // features narrower than 15 half-scale pixels rise above 128, and because the
                // opening never exceeds its input, the result never falls below 128.
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageCopy, out ho_ImageSub, -1, 128);
                ho_ImaR_31x31xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_31x31xF, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    // A 3x3 opening removes isolated bright pixels, and it changes ImageHalf for
                    // all later red steps.
                    HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ExpTmpOutVar_0, 3, 3);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_ImageMeanHalf.Dispose();
                HOperatorSet.MeanImage(ho_ImageHalf, out ho_ImageMeanHalf, 5, 5);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMeanHalf, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMeanHalf, out ho_ImageSub, 1, 128);
                ho_ImaR_51x51.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_51x51, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageHalf, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.MeanImage(ho_ImageHalf, out ExpTmpOutVar_0, 5, 5);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_RegionInner.Dispose();
                // The border region is recomputed for the quarter-scale ImageHalf produced just
                // above.
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionInner, 3, 3);
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_ImageHalf, ho_RegionInner, out ho_RegionDiff);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImagePaint.Dispose();
                    // The border is painted 255 before a 25x25 closing. A dark area that touches
                    // the border is then bounded by bright pixels on that side, so the closing can
                    // fill it and it shows above 128.
                    HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaint, 255, "fill");
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaint, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImagePaint, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaR_101x101.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_101x101, 2, 2, "constant");
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImagePaint.Dispose();
                    // The border is painted 0 for the opposite polarity. The image minus its 25x25
                    // opening then lifts bright features narrower than the mask above 128.
                    HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaint, 0, "fill");
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImagePaint, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImagePaint, ho_ImageMorph, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaR_101x101_2.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_101x101_2, 2, 2, "constant");
                ho_ImagePaintBlack.Dispose();
                // The image is painted black and closed 7x7 to fill small dark gaps. The closing
                // minus its 25x25 opening then isolates bright structures narrower than 25
                // quarter-scale pixels.
                HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaintBlack, 0, "fill");
                ho_ImageClosing.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaintBlack, out ho_ImageClosing, 7, 7);
                ho_ImageOpening.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageClosing, out ho_ImageOpening, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaR_101x101xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_101x101xF, 2, 2, "constant");
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImagePaint.Dispose();
                    // Applies the same 255 paint and 25x25 closing as ImaR_101x101, on the same
                    // ImageHalf and RegionDiff.
                    HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaint, 255, "fill");
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaint, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImagePaint, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaR_101x101xF_2.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaR_101x101xF_2, 2, 2, "constant");

                // Green images
                ho_ImageMorph.Dispose();
                // Green images follow the red pattern: a 5x5 closing at surface scale, then 9x9
                // and 15x15 closings at half scale.
                HOperatorSet.GrayClosingRect(ho_SurfaceImageG, out ho_ImageMorph, 5, 5);
                ho_ImaG_5x5.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_SurfaceImageG, out ho_ImaG_5x5, 1, 128);
                ho_ImageHalf.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageG, out ho_ImageHalf, 0.5, 0.5, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 9, 9);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaG_19x19.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_19x19, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaG_31x31.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_31x31, 2, 2, "constant");
                ho_ImageCopy.Dispose();
                HOperatorSet.CopyImage(ho_ImageHalf, out ho_ImageCopy);
                // The border painting, 5x5 closing and 15x15 opening with multiplier -1 mirror the
                // ImaR_31x31xF steps.
                HOperatorSet.OverpaintRegion(ho_ImageCopy, ho_RegionBorderZoom, 255, "fill");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageCopy, out ExpTmpOutVar_0, 5, 5);
                    ho_ImageCopy.Dispose();
                    ho_ImageCopy = ExpTmpOutVar_0;
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageCopy, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageCopy, out ho_ImageSub, -1, 128);
                ho_ImaG_31x31xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_31x31xF, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ExpTmpOutVar_0, 3, 3);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_ImageMorph.Dispose();
                // A closing 1 row by 41 columns fills dark features narrower than 41 columns, so
                // thin dark structures running vertically respond.
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 1, 41);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaG_80x1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_80x1, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                // A closing 41 rows by 1 column responds the same way to thin dark structures
                // running horizontally.
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 41, 1);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaG_1x80.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_1x80, 2, 2, "constant");
                ho_ImageMeanHalf.Dispose();
                HOperatorSet.MeanImage(ho_ImageHalf, out ho_ImageMeanHalf, 5, 5);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMeanHalf, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMeanHalf, out ho_ImageSub, 1, 128);
                ho_ImaG_51x51.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_51x51, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    // Quarter scale and a 5x5 mean, followed by the same border repaint and 25x25
                    // closing as the red quarter-scale steps.
                    HOperatorSet.ZoomImageFactor(ho_ImageHalf, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.MeanImage(ho_ImageHalf, out ExpTmpOutVar_0, 5, 5);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_RegionInner.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionInner, 3, 3);
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_ImageHalf, ho_RegionInner, out ho_RegionDiff);
                ho_ImagePaint.Dispose();
                HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaint, 255, "fill");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaint, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImagePaint, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaG_101x101.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_101x101, 2, 2, "constant");
                ho_RegionInner.Dispose();
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionInner, 3, 3);
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_ImageHalf, ho_RegionInner, out ho_RegionDiff);
                ho_ImagePaintBlack.Dispose();
                HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaintBlack, 0, "fill");
                ho_ImageClosing.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaintBlack, out ho_ImageClosing, 7, 7);
                ho_ImageOpening.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageClosing, out ho_ImageOpening, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaG_101x101xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_101x101xF, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                // At quarter scale, a 51-column closing spans about 200 surface pixels
                // horizontally; the 51-row closing after it does the same vertically.
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 1, 51);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaG_201x1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_201x1, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 51, 1);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaG_1x201.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaG_1x201, 2, 2, "constant");

                // Blue images
                ho_ImageMorph.Dispose();
                // Blue images at surface scale: a 5x5 closing picks out dark detail, and image
                // minus its 5x5 or 11x11 opening picks out bright detail, each offset to 128.
                HOperatorSet.GrayClosingRect(ho_SurfaceImageB, out ho_ImageMorph, 5, 5);
                ho_ImaB_5x5.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_SurfaceImageB, out ho_ImaB_5x5, 1, 128);
                ho_ImageOpeningB.Dispose();
                HOperatorSet.GrayOpeningRect(ho_SurfaceImageB, out ho_ImageOpeningB, 5, 5);
                ho_ImaB_5x5xF.Dispose();
                // The image minus its opening is never negative, so bright features narrower than
                // the mask come out above 128.
                HOperatorSet.SubImage(ho_SurfaceImageB, ho_ImageOpeningB, out ho_ImaB_5x5xF, 1, 128);
                ho_ImageOpeningB.Dispose();
                HOperatorSet.GrayOpeningRect(ho_SurfaceImageB, out ho_ImageOpeningB, 11, 11);
                ho_ImaB_11x11xF.Dispose();
                HOperatorSet.SubImage(ho_SurfaceImageB, ho_ImageOpeningB, out ho_ImaB_11x11xF, 1, 128);
                ho_ImageHalf.Dispose();
                HOperatorSet.ZoomImageFactor(ho_SurfaceImageB, out ho_ImageHalf, 0.5, 0.5, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 9, 9);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_19x19.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_19x19, 2, 2, "constant");
                ho_ImageCopy.Dispose();
                HOperatorSet.CopyImage(ho_ImageHalf, out ho_ImageCopy);
                ho_RegionBorderZoomB.Dispose();
                // RegionDiff here is still the quarter-scale border from the green section. Zoomed
                // by 2, it covers the border of the half-scale blue copy.
                HOperatorSet.ZoomRegion(ho_RegionDiff, out ho_RegionBorderZoomB, 2, 2);
                HOperatorSet.OverpaintRegion(ho_ImageCopy, ho_RegionBorderZoomB, 255, "fill");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageCopy, out ho_ImageMorph, 9, 9);
                ho_ImageSub.Dispose();
                // The copy minus its 9x9 opening, obtained through multiplier -1, marks bright
                // features above 128.
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageCopy, out ho_ImageSub, -1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    // The binomial mask is 21 columns by 1 row, so the contrast is smoothed only
                    // horizontally.
                    HOperatorSet.BinomialFilter(ho_ImageSub, out ExpTmpOutVar_0, 21, 1);
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_19x19xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_19x19xF, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_31x31.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_31x31, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageCopy, out ho_ImageMorph, 15, 15);
                ho_ImageSub.Dispose();
                // The result is ImageHalf minus the 15x15 opening of the painted copy, plus 128.
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, -1, 128);
                ho_ImaB_31x31xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_31x31xF, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ExpTmpOutVar_0, 3, 3);
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_ImageGrayMorph.Dispose();
                // Gray dilation minus the image is high wherever a pixel is darker than the
                // brightest pixel in its 21x21 window. For example, 80 next to 120 gives 168.
                HOperatorSet.GrayDilationRect(ho_ImageHalf, out ho_ImageGrayMorph, 21, 21);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageGrayMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_35x35D.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_35x35D, 2, 2, "constant");
                ho_ImageClosingB.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageClosingB, 3, 3);
                ho_ImageMorph.Dispose();
                // A 3x3 closing is followed by a 31x31 opening. With multiplier -1, the result is
                // ImageHalf minus that opening, plus 128.
                HOperatorSet.GrayOpeningRect(ho_ImageClosingB, out ho_ImageMorph, 31, 31);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, -1, 128);
                ho_ImaB_61x61xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_61x61xF, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 1, 41);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_80x1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_80x1, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 41, 1);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_1x80.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_1x80, 2, 2, "constant");
                ho_ImageMeanHalf.Dispose();
                HOperatorSet.MeanImage(ho_ImageHalf, out ho_ImageMeanHalf, 5, 5);
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageMeanHalf, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMeanHalf, out ho_ImageSub, 1, 128);
                ho_ImaB_51x51.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_51x51, 2, 2, "constant");
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageHalf, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
                    ho_ImageHalf.Dispose();
                    ho_ImageHalf = ExpTmpOutVar_0;
                }
                ho_ImageOpeningQuarter.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ho_ImageOpeningQuarter, 5, 5);
                ho_ImageMeanQuarter.Dispose();
                HOperatorSet.MeanImage(ho_ImageHalf, out ho_ImageMeanQuarter, 5, 5);
                ho_RegionDiff.Dispose();
                // RegionInner still holds RegInterQuarter eroded 3x3 from the green section. The
                // border is cut against the quarter-scale blue image.
                HOperatorSet.Difference(ho_ImageHalf, ho_RegionInner, out ho_RegionDiff);
                ho_ImagePaintMean.Dispose();
                // This time the 5x5 mean is painted, so the 25x25 closing works on smoothed
                // values.
                HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageMeanQuarter, out ho_ImagePaintMean, 255, "fill");
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaintMean, out ho_ImageMorph, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImagePaintMean, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_101x101.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_101x101, 2, 2, "constant");
                ho_ImagePaintBlack.Dispose();
                HOperatorSet.PaintRegion(ho_RegionDiff, ho_ImageHalf, out ho_ImagePaintBlack, 0, "fill");
                ho_ImageClosing.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImagePaintBlack, out ho_ImageClosing, 7, 7);
                ho_ImageOpening.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageClosing, out ho_ImageOpening, 25, 25);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_101x101xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_101x101xF, 2, 2, "constant");
                ho_ImageWork.Dispose();
                // ImageMorph still holds the 25x25 closing of the mean-painted image. Opening it
                // 11x11 and then dilating 21x21 gives a local-maximum background.
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageWork, 11, 11);
                ho_ImageGrayMorph.Dispose();
                HOperatorSet.GrayDilationRect(ho_ImageWork, out ho_ImageGrayMorph, 21, 21);
                ho_ImageSub.Dispose();
                // Offset 0 keeps the raw difference, which is never negative because the dilation
                // never falls below its input.
                HOperatorSet.SubImage(ho_ImageGrayMorph, ho_ImageWork, out ho_ImageSub, 1, 0);
                ho_ImageBackground.Dispose();
                // Inverts the background to 255 minus the local maximum, so 250 becomes 5.
                HOperatorSet.InvertImage(ho_ImageGrayMorph, out ho_ImageBackground);
                ho_RegionLowH.Dispose();
                HOperatorSet.Threshold(ho_ImageBackground, out ho_RegionLowH, 0, 7);
                // Values from 0 to 7 are raised to 7, so the division below never divides by less
                // than 7.
                HOperatorSet.OverpaintRegion(ho_ImageBackground, ho_RegionLowH, 7, "fill");
                ho_ImageDivNorm.Dispose();
                // Contrast normalised by the inverted background: difference divided by
                // background, times 20, plus 128. A difference of 14 over 70 gives 132, and the
                // same difference over 7 gives 168.
                HOperatorSet.DivImage(ho_ImageSub, ho_ImageBackground, out ho_ImageDivNorm, 20, 128);
                ho_ImageSub.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageDivNorm, out ho_ImageSub, 2, 2, "constant");
                ho_ImaB_85x85D.Dispose();
                // Two zooms by 2 return the quarter-scale result to surface size.
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_85x85D, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                // A 13x13 closing followed by a 13x13 opening smooths ImageHalf in both polarities
                // before the 9x9 dilation contrast is taken.
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 13, 13);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ExpTmpOutVar_0, 13, 13);
                    ho_ImageMorph.Dispose();
                    ho_ImageMorph = ExpTmpOutVar_0;
                }
                ho_ImageGrayMorph.Dispose();
                HOperatorSet.GrayDilationRect(ho_ImageMorph, out ho_ImageGrayMorph, 9, 9);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageGrayMorph, ho_ImageMorph, out ho_ImageSub, 1, 128);
                ho_ImageMorph.Dispose();
                // Subtracting its own 7x7 opening from the dilation contrast keeps only narrow
                // peaks above 128 and drops broad raised areas to 128.
                HOperatorSet.GrayOpeningRect(ho_ImageSub, out ho_ImageMorph, 7, 7);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SubImage(ho_ImageSub, ho_ImageMorph, out ExpTmpOutVar_0, 1, 128);
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_21x21D.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_21x21D, 2, 2, "constant");
                ho_RegionDilationH.Dispose();
                // The intersection holds pixels that lie within 12 columns and also within 12 rows
                // of RegInterQuarter. For an axis-aligned rectangle this is the rectangle itself,
                // so the frame left after the difference covers only notches and concave steps in
                // the outline.
                HOperatorSet.DilationRectangle1(ho_RegInterQuarter, out ho_RegionDilationH, 25, 1);
                ho_RegionDilationV.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegInterQuarter, out ho_RegionDilationV, 1, 25);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionDilationH, ho_RegionDilationV, out ExpTmpOutVar_0);
                    ho_RegionDilationH.Dispose();
                    ho_RegionDilationH = ExpTmpOutVar_0;
                }
                ho_RegionFrame.Dispose();
                HOperatorSet.Difference(ho_RegionDilationH, ho_RegInterQuarter, out ho_RegionFrame);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Paints the frame with 255 minus twice the inner blue mean, in place in
                    // ImageHalf; a mean of 60 gives 135. Every later blue step reads this painted
                    // ImageHalf.
                    HOperatorSet.OverpaintRegion(ho_ImageHalf, ho_RegionFrame, 255-(2*hv_MeanB), "fill");
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 3, 3);
                ho_ImageMorph2.Dispose();
                // A 1-row by 11-column opening and then a 1-row by 75-column closing. Compared
                // with the 3x3-closed image, the result rises above 128 where dark horizontal gaps
                // are filled and falls below 128 where narrow bright peaks are removed.
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 1, 11);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageMorph2, out ExpTmpOutVar_0, 1, 75);
                    ho_ImageMorph2.Dispose();
                    ho_ImageMorph2 = ExpTmpOutVar_0;
                }
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph2, ho_ImageMorph, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_1x201.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_1x201, 2, 2, "constant");
                ho_ImageMorph2.Dispose();
                // The same comparison with vertical masks of 11 and 75 rows.
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 11, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageMorph2, out ExpTmpOutVar_0, 75, 1);
                    ho_ImageMorph2.Dispose();
                    ho_ImageMorph2 = ExpTmpOutVar_0;
                }
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph2, ho_ImageMorph, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_201x1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_201x1, 2, 2, "constant");
                ho_ImageMorph2.Dispose();
                // A 7x7 opening and a 51x51 closing give the same two-polarity comparison for
                // compact features.
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 7, 7);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayClosingRect(ho_ImageMorph2, out ExpTmpOutVar_0, 51, 51);
                    ho_ImageMorph2.Dispose();
                    ho_ImageMorph2 = ExpTmpOutVar_0;
                }
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph2, ho_ImageMorph, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_201x201.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_201x201, 2, 2, "constant");
                ho_RegionFrame.Dispose();
                // The frame now covers everything in ImageHalf's domain outside RegInterQuarter
                // eroded 5x5: the outside plus a rim about two pixels deep.
                HOperatorSet.ErosionRectangle1(ho_RegInterQuarter, out ho_RegionFrame, 5, 5);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_ImageHalf, ho_RegionFrame, out ExpTmpOutVar_0);
                    ho_RegionFrame.Dispose();
                    ho_RegionFrame = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Paints 255 minus the inner blue mean, in place; 60 gives 195.
                    HOperatorSet.OverpaintRegion(ho_ImageHalf, ho_RegionFrame, 255-hv_MeanB, "fill");
                }
                ho_ImageMorph.Dispose();
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 7, 7);
                ho_ImageMorph2.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 51, 51);
                ho_ImageSub.Dispose();
                // A 7x7 closing minus its 51x51 opening lifts bright structures narrower than 51
                // quarter-scale pixels above 128.
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMorph2, out ho_ImageSub, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_201x201xF.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_201x201xF, 2, 2, "constant");
                ho_ImageMorph.Dispose();
                // A 21x21 closing and opening remove features smaller than the mask before the
                // long directional openings.
                HOperatorSet.GrayClosingRect(ho_ImageHalf, out ho_ImageMorph, 21, 21);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ExpTmpOutVar_0, 21, 21);
                    ho_ImageMorph.Dispose();
                    ho_ImageMorph = ExpTmpOutVar_0;
                }
                ho_ImageMorph2.Dispose();
                // A 1-row by 125-column opening removes bright structures shorter than 125
                // columns, and the difference keeps them. The 125-row by 1-column opening next
                // does the same vertically.
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 1, 125);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMorph2, out ho_ImageSub, 1, 128);
                ho_ImageMorph2.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageMorph, out ho_ImageMorph2, 125, 1);
                ho_ImageSubH.Dispose();
                HOperatorSet.SubImage(ho_ImageMorph, ho_ImageMorph2, out ho_ImageSubH, 1, 128);
                {
                    HObject ExpTmpOutVar_0;
                    // The pixelwise minimum keeps a response only where both directional
                    // differences are high. A blob short in both directions remains, while a long
                    // line survives one of the openings and drops to 128.
                    HOperatorSet.MinImage(ho_ImageSub, ho_ImageSubH, out ExpTmpOutVar_0);
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ZoomImageFactor(ho_ImageSub, out ExpTmpOutVar_0, 2, 2, "constant");
                    ho_ImageSub.Dispose();
                    ho_ImageSub = ExpTmpOutVar_0;
                }
                ho_ImaB_501x501xF.Dispose();
                // Two zooms by 2 return this quarter-scale result to surface size, as with the
                // other 101- and 201-sized images.
                HOperatorSet.ZoomImageFactor(ho_ImageSub, out ho_ImaB_501x501xF, 2, 2, "constant");

                // Fine green texture from the full image
                ho_ImageR2.Dispose();
                ho_ImageG2.Dispose();
                ho_ImageB2.Dispose();
                // Splits the full-resolution input again, so ImageG2 now holds the green channel
                // at input scale.
                HOperatorSet.Decompose3(ho_i_Image4, out ho_ImageR2, out ho_ImageG2, out ho_ImageB2);
                ho_ImageHalf.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageG2, out ho_ImageHalf, 0.5, 0.5, "constant");
                ho_ImageWork.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageHalf, out ho_ImageWork, 3, 3);
                ho_ImageSub.Dispose();
                // Multiplier -1 and offset 255 give 255 minus the difference between the image and
                // its 3x3 opening, so small bright details turn darker than 255. For example, 140
                // over a 120 opening gives 235.
                HOperatorSet.SubImage(ho_ImageHalf, ho_ImageWork, out ho_ImageSub, -1, 255);
                ho_ImageGrayMorph.Dispose();
                // A 3x3 gray erosion spreads each such minimum to its neighbours.
                HOperatorSet.GrayErosionRect(ho_ImageSub, out ho_ImageGrayMorph, 3, 3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImaG_3x3.Dispose();
                    // (0.5*Factor)*ZoomScale = 0.5 brings the half-scale result to a quarter of
                    // the input, the scale of the other handed-over objects.
                    HOperatorSet.ZoomImageFactor(ho_ImageGrayMorph, out ho_ImaG_3x3, (0.5*hv_Factor)*hv_ZoomScale, (0.5*hv_Factor)*hv_ZoomScale, "constant");
                }

                // Hand over regions and images
                hv_RegionVecInfo.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Gives [0, 0, 0.25]. The last entry is the same (0.25*Factor)*ZoomScale scale
                    // that was applied to the scratch region.
                    hv_RegionVecInfo = ((new HTuple(0)).TupleConcat(0)).TupleConcat((0.25*hv_Factor)*hv_ZoomScale);
                }
                hv_ImageVecInfo.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Image info repeats the region info and appends -1, -1, -1.
                    hv_ImageVecInfo = hv_RegionVecInfo.TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1));
                }
                // Each object is passed with a type string, the flag 1, a name and the matching
                // info tuple. Regions use RegionVecInfo and images use ImageVecInfo.
                AddObjectToVec(ho_RegC04Clip, "region", 1, "RegC04Clip", hv_RegionVecInfo);
                AddObjectToVec(ho_RegC04Inter, "region", 1, "RegC04Inter", hv_RegionVecInfo);
                AddObjectToVec(ho_RegC04Diff, "region", 1, "RegC04Diff", hv_RegionVecInfo);
                AddObjectToVec(ho_RegC04V, "region", 1, "RegC04V", hv_RegionVecInfo);
                AddObjectToVec(ho_RegC04LineV, "region", 1, "RegC04LineV", hv_RegionVecInfo);
                AddObjectToVec(ho_RegC04LineH, "region", 1, "RegC04LineH", hv_RegionVecInfo);
                // The surface images are handed over under _1x1 names after their last smoothing
                // overpaint, so the smoothed values inside the difference region are what
                // AddObjectToVec receives.
                AddObjectToVec(ho_SurfaceImageB, "image", 1, "ImaB_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_SurfaceImageR, "image", 1, "ImaR_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_RegC04Scratch, "region", 1, "RegC04Scratch", hv_RegionVecInfo);
                AddObjectToVec(ho_SurfaceImageG, "image", 1, "ImaG_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_SurfaceImageS, "image", 1, "ImaS_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImageH, "image", 1, "ImaH_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImageV, "image", 1, "ImaV_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_SurfaceImageRB, "image", 1, "ImaRB_1x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_7x1, "image", 1, "ImaS_7x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_9x9, "image", 1, "ImaS_9x9", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_19x19, "image", 1, "ImaS_19x19", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_31x31, "image", 1, "ImaS_31x31", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_51x51, "image", 1, "ImaS_51x51", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_101x101, "image", 1, "ImaS_101x101", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaS_101x101xF, "image", 1, "ImaS_101x101xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_5x1, "image", 1, "ImaR_5x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_5x5, "image", 1, "ImaR_5x5", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_19x19, "image", 1, "ImaR_19x19", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_31x31, "image", 1, "ImaR_31x31", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_31x31xF, "image", 1, "ImaR_31x31xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_51x51, "image", 1, "ImaR_51x51", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_101x101, "image", 1, "ImaR_101x101", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_101x101_2, "image", 1, "ImaR_101x101_2", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_101x101xF, "image", 1, "ImaR_101x101xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaR_101x101xF_2, "image", 1, "ImaR_101x101xF_2", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_5x5, "image", 1, "ImaG_5x5", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_19x19, "image", 1, "ImaG_19x19", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_31x31, "image", 1, "ImaG_31x31", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_31x31xF, "image", 1, "ImaG_31x31xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_80x1, "image", 1, "ImaG_80x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_1x80, "image", 1, "ImaG_1x80", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_51x51, "image", 1, "ImaG_51x51", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_101x101, "image", 1, "ImaG_101x101", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_101x101xF, "image", 1, "ImaG_101x101xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_201x1, "image", 1, "ImaG_201x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_1x201, "image", 1, "ImaG_1x201", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_5x5, "image", 1, "ImaB_5x5", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_5x5xF, "image", 1, "ImaB_5x5xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_11x11xF, "image", 1, "ImaB_11x11xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_19x19, "image", 1, "ImaB_19x19", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_19x19xF, "image", 1, "ImaB_19x19xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_31x31, "image", 1, "ImaB_31x31", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_31x31xF, "image", 1, "ImaB_31x31xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_35x35D, "image", 1, "ImaB_35x35D", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_61x61xF, "image", 1, "ImaB_61x61xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_80x1, "image", 1, "ImaB_80x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_1x80, "image", 1, "ImaB_1x80", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_51x51, "image", 1, "ImaB_51x51", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_101x101, "image", 1, "ImaB_101x101", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_101x101xF, "image", 1, "ImaB_101x101xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_85x85D, "image", 1, "ImaB_85x85D", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_21x21D, "image", 1, "ImaB_21x21D", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_1x201, "image", 1, "ImaB_1x201", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_201x1, "image", 1, "ImaB_201x1", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_201x201, "image", 1, "ImaB_201x201", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_201x201xF, "image", 1, "ImaB_201x201xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaB_501x501xF, "image", 1, "ImaB_501x501xF", hv_ImageVecInfo);
                AddObjectToVec(ho_ImaG_3x3, "image", 1, "ImaG_3x3", hv_ImageVecInfo);
            }
            finally
            {
                // Releases every local handle, including those already passed to AddObjectToVec.
                // The ho_o_ outputs are not disposed here and stay with the caller.
                ho_AppearanceImage.Dispose();
                ho_AppearanceRegion.Dispose();
                ho_RegInterErosion.Dispose();
                ho_RegionDiff.Dispose();
                ho_RegionOpening1.Dispose();
                ho_RegionOpening2.Dispose();
                ho_RegInterCore.Dispose();
                ho_RegInterNoCorner.Dispose();
                ho_RegCornerLine.Dispose();
                ho_RegDiffR.Dispose();
                ho_RegV1.Dispose();
                ho_RegDianJi.Dispose();
                ho_Image04.Dispose();
                ho_ImageG2.Dispose();
                ho_ImageR.Dispose();
                ho_ImageG.Dispose();
                ho_ImageB.Dispose();
                ho_ImageR1.Dispose();
                ho_ImageG1.Dispose();
                ho_ImageB1.Dispose();
                ho_ImageH.Dispose();
                ho_ImageS.Dispose();
                ho_ImageV.Dispose();
                ho_RegionOutside.Dispose();
                ho_RegionInner.Dispose();
                ho_RegionEdge.Dispose();
                ho_RegionLowH.Dispose();
                ho_RegionDark.Dispose();
                ho_ImageHPaint.Dispose();
                ho_ImageR2.Dispose();
                ho_ImageB2.Dispose();
                ho_ImageDiv.Dispose();
                ho_ImageDivInv.Dispose();
                ho_ImageRInv.Dispose();
                ho_ImageGInv.Dispose();
                ho_ImageBInv.Dispose();
                ho_SurfaceImageRB.Dispose();
                ho_SurfaceImageR.Dispose();
                ho_SurfaceImageG.Dispose();
                ho_SurfaceImageB.Dispose();
                ho_SurfaceImageS.Dispose();
                ho_ImageBackground.Dispose();
                ho_RegC04Clip.Dispose();
                ho_RegC04Inter.Dispose();
                ho_RegC04Diff.Dispose();
                ho_RegC04V.Dispose();
                ho_RegC04LineV.Dispose();
                ho_RegC04LineH.Dispose();
                ho_ImageWork.Dispose();
                ho_RegDiffDilation.Dispose();
                ho_ImageReduced.Dispose();
                ho_ImageChannel.Dispose();
                ho_ImageGZoom.Dispose();
                ho_ImageGOpening.Dispose();
                ho_ImageGZoom2.Dispose();
                ho_ImageGZoom4.Dispose();
                ho_ImageGSub.Dispose();
                ho_RegionScratch.Dispose();
                ho_RegInterErosion31.Dispose();
                ho_RegionScratchH.Dispose();
                ho_RegionScratchRest.Dispose();
                ho_RegionBright.Dispose();
                ho_RegionBrightDilation.Dispose();
                ho_RegionScratchCand.Dispose();
                ho_RegionScratchDilation.Dispose();
                ho_RegionScratchOpening.Dispose();
                ho_RegionScratchNear.Dispose();
                ho_RegionScratchSel.Dispose();
                ho_ScratchConnected.Dispose();
                ho_ScratchSelected.Dispose();
                ho_ScratchUnion.Dispose();
                ho_RegC04Scratch.Dispose();
                ho_RegInterQuarter.Dispose();
                ho_SurfaceImageRBHalf.Dispose();
                ho_SurfaceImageRBQuarter.Dispose();
                ho_ImageMean.Dispose();
                ho_ImageMorph.Dispose();
                ho_ImaS_7x1.Dispose();
                ho_ImaS_9x9.Dispose();
                ho_ImageHalf.Dispose();
                ho_ImageSub.Dispose();
                ho_ImaS_19x19.Dispose();
                ho_ImaS_31x31.Dispose();
                ho_ImageMeanHalf.Dispose();
                ho_ImaS_51x51.Dispose();
                ho_ImaS_101x101.Dispose();
                ho_RegionBorderZoom.Dispose();
                ho_ImageCopy.Dispose();
                ho_ImageClosing.Dispose();
                ho_ImageOpening.Dispose();
                ho_ImaS_101x101xF.Dispose();
                ho_ImaR_5x1.Dispose();
                ho_ImaR_5x5.Dispose();
                ho_ImaR_19x19.Dispose();
                ho_ImageOpeningR.Dispose();
                ho_ImaR_31x31.Dispose();
                ho_ImaR_31x31xF.Dispose();
                ho_ImaR_51x51.Dispose();
                ho_ImagePaint.Dispose();
                ho_ImaR_101x101.Dispose();
                ho_ImaR_101x101_2.Dispose();
                ho_ImagePaintBlack.Dispose();
                ho_ImaR_101x101xF.Dispose();
                ho_ImaR_101x101xF_2.Dispose();
                ho_ImaG_5x5.Dispose();
                ho_ImaG_19x19.Dispose();
                ho_ImaG_31x31.Dispose();
                ho_ImaG_31x31xF.Dispose();
                ho_ImaG_80x1.Dispose();
                ho_ImaG_1x80.Dispose();
                ho_ImaG_51x51.Dispose();
                ho_ImaG_101x101.Dispose();
                ho_ImaG_101x101xF.Dispose();
                ho_ImaG_201x1.Dispose();
                ho_ImaG_1x201.Dispose();
                ho_ImaB_5x5.Dispose();
                ho_ImageOpeningB.Dispose();
                ho_ImaB_5x5xF.Dispose();
                ho_ImaB_11x11xF.Dispose();
                ho_ImaB_19x19.Dispose();
                ho_RegionBorderZoomB.Dispose();
                ho_ImaB_19x19xF.Dispose();
                ho_ImaB_31x31.Dispose();
                ho_ImaB_31x31xF.Dispose();
                ho_ImageGrayMorph.Dispose();
                ho_ImaB_35x35D.Dispose();
                ho_ImageClosingB.Dispose();
                ho_ImaB_61x61xF.Dispose();
                ho_ImaB_80x1.Dispose();
                ho_ImaB_1x80.Dispose();
                ho_ImaB_51x51.Dispose();
                ho_ImageOpeningQuarter.Dispose();
                ho_ImageMeanQuarter.Dispose();
                ho_ImagePaintMean.Dispose();
                ho_ImaB_101x101.Dispose();
                ho_ImaB_101x101xF.Dispose();
                ho_ImageDivNorm.Dispose();
                ho_ImaB_85x85D.Dispose();
                ho_ImaB_21x21D.Dispose();
                ho_RegionDilationH.Dispose();
                ho_RegionDilationV.Dispose();
                ho_RegionFrame.Dispose();
                ho_ImageMorph2.Dispose();
                ho_ImaB_1x201.Dispose();
                ho_ImaB_201x1.Dispose();
                ho_ImaB_201x201.Dispose();
                ho_ImaB_201x201xF.Dispose();
                ho_ImageSubH.Dispose();
                ho_ImaB_501x501xF.Dispose();
                ho_ImaG_3x3.Dispose();

                // Control tuples are released the same way. The hv_o_ tuples are out parameters
                // and are left alive for the caller.
                hv_AppearanceTupleNameTemp.Dispose();
                hv_AppearanceTupleValueTemp.Dispose();
                hv_OriImageWidth.Dispose();
                hv_ModeHalconSurface.Dispose();
                hv_Factor.Dispose();
                hv_MinH25.Dispose();
                hv_MaxGray.Dispose();
                hv_RangeGray.Dispose();
                hv_MinH2.Dispose();
                hv_MeanHOut.Dispose();
                hv_Deviation.Dispose();
                hv_MeanVOut.Dispose();
                hv_MeanROut.Dispose();
                hv_MeanBOut.Dispose();
                hv_MeanH.Dispose();
                hv_MeanS.Dispose();
                hv_MeanV.Dispose();
                hv_MeanR.Dispose();
                hv_MeanG.Dispose();
                hv_MeanB.Dispose();
                hv_Mean1.Dispose();
                hv_Mean2.Dispose();
                hv_Mean3.Dispose();
                hv_Mean4.Dispose();
                hv_Mean5.Dispose();
                hv_Mean6.Dispose();
                hv_GrayTypeRange.Dispose();
                hv_PolarityTrait.Dispose();
                hv_DarkenHotOrCold.Dispose();
                hv_MappingThreshold.Dispose();
                hv_MaxImageSize.Dispose();
                hv_ZoomScale.Dispose();
                hv_MeanRB.Dispose();
                hv_RegionVecInfo.Dispose();
                hv_ImageVecInfo.Dispose();
            }
        }
    }
}
