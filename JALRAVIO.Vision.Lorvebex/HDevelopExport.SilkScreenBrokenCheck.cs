/*
 * Finds bright, reddish blobs inside a chip area of a color image and returns them merged as one
 * output region. It first reads shared global settings. If the globally stored belt region is
 * nearly empty, it rebuilds that belt from the image geometry and AOIType, picks edge modes, and
 * saves both to globals and to files; otherwise it clips the stored belt with the TLightRange
 * rectangle. The detect region, image, edge modes and EdgeScaleP feed C1_ChipEdgeLines_Set_COPY_1,
 * whose lines are handled in pairs 1–2 and 3–4 and repaired when a pair is not parallel. The
 * pairs' crossings are cut out of the chip region to form a critical area, where color thresholds,
 * morphology and size filters yield the result, and a HalconException is rethrown after the locals
 * are disposed.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    // Main procedure 
    public void SilkScreenBrokenCheck(HObject ho_Image, out HObject ho_ScreenBrokenRegion)
    {


        // Local iconic variables 

        HObject ho_Line1, ho_Line2, ho_Line3, ho_Line4, ho_ChipRegion;
        HObject ho_RectFirst, ho_RectSecond, ho_RectMiddle, ho_RectBand;
        HObject ho_RegionDiff, ho_ConnectedRegions, ho_BeltPart1, ho_BeltPart2;
        HObject ho_RegionROI, ho_RegionDetect, ho_RegionCritical;
        HObject ho_LineDilation1, ho_LineDilation2, ho_LinesUnion, ho_Corners;
        HObject ho_CornersDilation, ho_GrayImage, ho_ImageR, ho_ImageG, ho_ImageB;
        HObject ho_DifImage, ho_RegionGray, ho_RegionChannel, ho_RegionSlurry;
        HObject ho_RegionErosion, ho_RegionInner, ho_RegionClosing1, ho_RegionOpening;
        HObject ho_RegionClosing2, ho_ConnectedSlurry1, ho_SelectedWidth, ho_UnionWidth;
        HObject ho_RegionClosing3, ho_ConnectedSlurry2, ho_SelectedDiameter;
        HObject ho_Image_COPY_INP_TMP;
        // All later steps work on this separate handle, which ColorMode 1 replaces with a composed
        // image and which the cleanup disposes, while the parameter ho_Image itself is never
        // disposed or reassigned in this method.
        ho_Image_COPY_INP_TMP = new HObject(ho_Image);


        // Local control variables 

        HTuple hv_TLightRange = new HTuple();
        HTuple hv_EdgeModeV = new HTuple(), hv_EdgeModeH = new HTuple();
        HTuple hv_HQiaoQuStart = new HTuple(), hv_HQiaoQuEnd = new HTuple();
        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Length = new HTuple(), hv_VStar = new HTuple();
        HTuple hv_Sigma = new HTuple();
        HTuple hv_Line1Row1 = new HTuple(), hv_Line1Column1 = new HTuple();
        HTuple hv_Line1Row2 = new HTuple(), hv_Line1Column2 = new HTuple(), hv_Line1Angle = new HTuple();
        HTuple hv_Line2Row1 = new HTuple(), hv_Line2Column1 = new HTuple();
        HTuple hv_Line2Row2 = new HTuple(), hv_Line2Column2 = new HTuple(), hv_Line2Angle = new HTuple();
        HTuple hv_Line3Row1 = new HTuple(), hv_Line3Column1 = new HTuple();
        HTuple hv_Line3Row2 = new HTuple(), hv_Line3Column2 = new HTuple(), hv_Line3Angle = new HTuple();
        HTuple hv_Line4Row1 = new HTuple(), hv_Line4Column1 = new HTuple();
        HTuple hv_Line4Row2 = new HTuple(), hv_Line4Column2 = new HTuple(), hv_Line4Angle = new HTuple();
        HTuple hv_Dist1 = new HTuple(), hv_Dist2 = new HTuple();
        HTuple hv_Dist3 = new HTuple(), hv_Dist4 = new HTuple();
        HTuple hv_Dist5 = new HTuple(), hv_Dist6 = new HTuple();
        HTuple hv_Dist7 = new HTuple(), hv_Dist8 = new HTuple();
        HTuple hv_Dlit = new HTuple(), hv_Plit = new HTuple();
        HTuple hv_TBaoBanPar = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_ScreenBrokenRegion);
        HOperatorSet.GenEmptyObj(out ho_Line1);
        HOperatorSet.GenEmptyObj(out ho_Line2);
        HOperatorSet.GenEmptyObj(out ho_Line3);
        HOperatorSet.GenEmptyObj(out ho_Line4);
        HOperatorSet.GenEmptyObj(out ho_ChipRegion);
        HOperatorSet.GenEmptyObj(out ho_RectFirst);
        HOperatorSet.GenEmptyObj(out ho_RectSecond);
        HOperatorSet.GenEmptyObj(out ho_RectMiddle);
        HOperatorSet.GenEmptyObj(out ho_RectBand);
        HOperatorSet.GenEmptyObj(out ho_RegionDiff);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_BeltPart1);
        HOperatorSet.GenEmptyObj(out ho_BeltPart2);
        HOperatorSet.GenEmptyObj(out ho_RegionROI);
        HOperatorSet.GenEmptyObj(out ho_RegionDetect);
        HOperatorSet.GenEmptyObj(out ho_RegionCritical);
        HOperatorSet.GenEmptyObj(out ho_LineDilation1);
        HOperatorSet.GenEmptyObj(out ho_LineDilation2);
        HOperatorSet.GenEmptyObj(out ho_LinesUnion);
        HOperatorSet.GenEmptyObj(out ho_Corners);
        HOperatorSet.GenEmptyObj(out ho_CornersDilation);
        HOperatorSet.GenEmptyObj(out ho_GrayImage);
        HOperatorSet.GenEmptyObj(out ho_ImageR);
        HOperatorSet.GenEmptyObj(out ho_ImageG);
        HOperatorSet.GenEmptyObj(out ho_ImageB);
        HOperatorSet.GenEmptyObj(out ho_DifImage);
        HOperatorSet.GenEmptyObj(out ho_RegionGray);
        HOperatorSet.GenEmptyObj(out ho_RegionChannel);
        HOperatorSet.GenEmptyObj(out ho_RegionSlurry);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionInner);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedSlurry1);
        HOperatorSet.GenEmptyObj(out ho_SelectedWidth);
        HOperatorSet.GenEmptyObj(out ho_UnionWidth);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
        HOperatorSet.GenEmptyObj(out ho_ConnectedSlurry2);
        HOperatorSet.GenEmptyObj(out ho_SelectedDiameter);
        try
        {
            hv_TLightRange.Dispose();
            // TLightRange is used later as a rectangle: its elements 0 to 3 are passed as row1,
            // column1, row2 and column2 when the stored belt region already exists.
            hv_TLightRange = new HTuple(ExpGetGlobalVar_TLightRange());
            hv_HQiaoQuStart.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_HQiaoQuStart = ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(0);
            }
            hv_HQiaoQuEnd.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_HQiaoQuEnd = ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(1);
            }
            // Line1 to Line4 and ChipRegion are reset to empty objects here and disposed again
            // just before the edge-line call, which fills them as out parameters.
            ho_Line1.Dispose();
            HOperatorSet.GenEmptyObj(out ho_Line1);
            ho_Line2.Dispose();
            HOperatorSet.GenEmptyObj(out ho_Line2);
            ho_Line3.Dispose();
            HOperatorSet.GenEmptyObj(out ho_Line3);
            ho_Line4.Dispose();
            HOperatorSet.GenEmptyObj(out ho_Line4);
            ho_ChipRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_ChipRegion);
            //获取图象尺寸
            hv_Width.Dispose();
            hv_Height.Dispose();
            // The image size drives all geometry below: the belt strips and ROI square when the
            // belt is rebuilt, and the fallback critical rectangle.
            HOperatorSet.GetImageSize(ho_Image_COPY_INP_TMP, out hv_Width, out hv_Height);
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            HOperatorSet.AreaCenter(ExpGetGlobalVar_RegionBelt(), out hv_Area, out hv_Row,
            out hv_Column);
            // The area of the stored global belt region picks the branch: below 10 pixels, the
            // belt is built anew from image geometry; otherwise the stored belt is reused and only
            // clipped with TLightRange.
            if ((int)(new HTuple(hv_Area.TupleLess(10))) != 0)
            {

                // AOIType sets two full-width horizontal bands, an outer RectSecond and an inner
                // RectFirst, whose difference later leaves a top strip and a bottom strip. Types
                // 3, 5 and 6 use 0.3–0.7 and 0.15–0.85 of the height. Types 2, 4 and any other
                // type use 0.2–0.8 and 0.1–0.9, which with Height 2000 leaves rows 200–400 and
                // 1600–1800.
                switch (ExpGetGlobalVar_AOIType().I)
                {
                    case 2:
                    case 4:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectFirst.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectFirst, 0.2 * hv_Height, 0,
                            0.8 * hv_Height, hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectSecond.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectSecond, 0.1 * hv_Height, 0,
                            0.9 * hv_Height, hv_Width);
                        }
                        break;
                    case 3:
                    case 5:
                    case 6:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectFirst.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectFirst, 0.3 * hv_Height, 0,
                            0.7 * hv_Height, hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectSecond.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectSecond, 0.15 * hv_Height, 0,
                            0.85 * hv_Height, hv_Width);
                        }
                        break;
                    default:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectFirst.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectFirst, 0.2 * hv_Height, 0, 0.8 * hv_Height,
                            hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectSecond.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectSecond, 0.1 * hv_Height, 0, 0.9 * hv_Height,
                            hv_Width);
                        }
                        break;
                }
                using (new HDevDisposeHelper())
                {
                    ho_RectMiddle.Dispose();
                    // RectMiddle is a full-height column band half the image height wide, centred
                    // horizontally, with columns 1500 to 2500 for Width 4000 and Height 2000; it
                    // is later removed from the vertical belt pieces so only their outer edges
                    // remain.
                    HOperatorSet.GenRectangle1(out ho_RectMiddle, 0, 0.5 * hv_Width - 0.25 * hv_Height,
                    hv_Height, 0.5 * hv_Width + 0.25 * hv_Height);
                }
                hv_Length.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Length is the image height minus twice the largest TCellSize element.
                    // Example: Height 2000 and largest element 600 give Length 800.
                    hv_Length = hv_Height - 2 * ExpGetGlobalVar_TCellSize().TupleMax();
                }
                hv_VStar.Dispose();
                using (new HDevDisposeHelper())
                {
                    // VStar is the left column of a square of side Height centred in the image;
                    // Width 4000 and Height 2000 give 2000 − 1000 = 1000.
                    hv_VStar = hv_Width / 2 - hv_Height / 2;
                }
                using (new HDevDisposeHelper())
                {
                    ho_RectBand.Dispose();
                    // This band is centred horizontally and spans columns VStar + Length + 100 to
                    // Width − VStar − Length − 100, which is 1900 to 2100 in the example. Cutting
                    // it out of RectSecond splits the horizontal band into a left piece and a
                    // right piece.
                    HOperatorSet.GenRectangle1(out ho_RectBand, 0, hv_VStar + hv_Length + 100,
                    hv_Height, hv_Width - hv_VStar - hv_Length - 100);
                }
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_RectSecond, ho_RectBand, out ho_RegionDiff
                );
                ho_ConnectedRegions.Dispose();
                // Connection makes the two sides separate objects, so subtracting RectFirst leaves
                // each side as its own object holding a top strip and a bottom strip; with the
                // default numbers these are rows 200–400 and 1600–1800, left and right of columns
                // 1900–2100.
                HOperatorSet.Connection(ho_RegionDiff, out ho_ConnectedRegions);
                ho_BeltPart1.Dispose();
                HOperatorSet.Difference(ho_ConnectedRegions, ho_RectFirst, out ho_BeltPart1
                    );
                using (new HDevDisposeHelper())
                {
                    ho_RectBand.Dispose();
                    // The second pass builds vertical strips. This full-height band spans
                    // 0.5·Width ± (0.25·Height + 100), columns 1400 to 2600 in the example.
                    HOperatorSet.GenRectangle1(out ho_RectBand, 0, 0.5 * hv_Width - 0.25 * hv_Height - 100,
                    hv_Height, 0.5 * hv_Width + 0.25 * hv_Height + 100);
                }
                using (new HDevDisposeHelper())
                {
                    ho_RectSecond.Dispose();
                    // RectSecond is reused as the horizontal band from row Length + 100 to Height
                    // − Length − 100, which is rows 900 to 1100 in the example; removing it splits
                    // the vertical band into an upper piece and a lower piece.
                    HOperatorSet.GenRectangle1(out ho_RectSecond, 0 + hv_Length + 100, 0,
                    hv_Height - hv_Length - 100, hv_Width);
                }
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_RectBand, ho_RectSecond, out ho_RegionDiff
                    );
                ho_ConnectedRegions.Dispose();
                // After Connection, each piece is its own object; subtracting RectMiddle then
                // keeps two 100-column strips per piece, columns 1400–1500 and 2500–2600 in the
                // example.
                HOperatorSet.Connection(ho_RegionDiff, out ho_ConnectedRegions);
                ho_BeltPart2.Dispose();
                HOperatorSet.Difference(ho_ConnectedRegions, ho_RectMiddle, out ho_BeltPart2
                    );
                HObject ho_RegionBelt;
                // The horizontal-strip objects and the vertical-strip objects are concatenated,
                // not merged, so the new belt holds one object per connected piece, four in the
                // example.
                HOperatorSet.ConcatObj(ho_BeltPart1, ho_BeltPart2, out ho_RegionBelt
                    );
                // Once the belt is stored globally, later calls whose belt area is not below 10
                // take the else branch and only clip this belt with TLightRange.
                ExpSetGlobalVar_RegionBelt(ho_RegionBelt);
                using (new HDevDisposeHelper())
                {
                    ho_RegionROI.Dispose();
                    // The ROI is the square of side Height centred in the image, columns (Width −
                    // Height)/2 to that value plus Height (1000 to 3000 in the example), and the
                    // detect region is the part of the belt inside it.
                    HOperatorSet.GenRectangle1(out ho_RegionROI, 0, 0.5 * (hv_Width - hv_Height),
                    hv_Height, 0.5 * (hv_Width - hv_Height) + hv_Height);
                }
                ho_RegionDetect.Dispose();
                HOperatorSet.Intersection(ExpGetGlobalVar_RegionBelt(), ho_RegionROI, out ho_RegionDetect
                );

                // The edge modes are global strings passed to the edge-line call. For type 2, both
                // stay "M" only when both already are "M"; otherwise, as for types 3 and 4,
                // vertical becomes "T" and horizontal "TM". Types 5 and 6 set both to "T", and any
                // other type leaves the previous globals unchanged.
                switch (ExpGetGlobalVar_AOIType().I)
                {
                    case 2:
                        //中间拍照不进行水平检测
                        if ((int)((new HTuple(ExpGetGlobalVar_EdgeModeV().TupleEqual("M"))).TupleAnd(
                        new HTuple(ExpGetGlobalVar_EdgeModeH().TupleEqual("M")))) != 0)
                        {
                            hv_EdgeModeV = "M";
                            ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                            hv_EdgeModeH = "M";
                            ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                        }
                        else
                        {
                            hv_EdgeModeV = "T";
                            ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                            hv_EdgeModeH = "TM";
                            ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                        }
                        break;
                    case 3:
                    case 4:
                        hv_EdgeModeV = "T";
                        ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                        hv_EdgeModeH = "TM";
                        ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                        break;
                    case 5:
                    case 6:
                        hv_EdgeModeV = "T";
                        ExpSetGlobalVar_EdgeModeV(hv_EdgeModeV);
                        hv_EdgeModeH = "T";
                        ExpSetGlobalVar_EdgeModeH(hv_EdgeModeH);
                        break;
                }
                //保存为普通运行参数
                HOperatorSet.WriteTuple(ExpGetGlobalVar_EdgeModeV(), "EdgeModeV.tup");
                HOperatorSet.WriteTuple(ExpGetGlobalVar_EdgeModeH(), "EdgeModeH.tup");
                HOperatorSet.WriteObject(ExpGetGlobalVar_RegionBelt(), "RegionBelt.hobj");
            }
            else
            {

                using (new HDevDisposeHelper())
                {
                    ho_RegionROI.Dispose();
                    // With an existing belt, the detect region is that belt clipped to the
                    // TLightRange rectangle, and the edge modes stay whatever the globals already
                    // hold.
                    HOperatorSet.GenRectangle1(out ho_RegionROI, hv_TLightRange.TupleSelect(0),
                    hv_TLightRange.TupleSelect(1), hv_TLightRange.TupleSelect(2), hv_TLightRange.TupleSelect(
                    3));
                }
                ho_RegionDetect.Dispose();
                HOperatorSet.Intersection(ExpGetGlobalVar_RegionBelt(), ho_RegionROI, out ho_RegionDetect
                    );
            }
            hv_Sigma.Dispose();
            // EdgeScaleP is handed unchanged to the edge-line call as its Sigma argument.
            hv_Sigma = new HTuple(ExpGetGlobalVar_EdgeScaleP());

            ho_Line1.Dispose();
            ho_Line2.Dispose();
            ho_Line3.Dispose();
            ho_Line4.Dispose();
            ho_ChipRegion.Dispose();
            hv_Line1Row1.Dispose();
            hv_Line1Column1.Dispose();
            hv_Line1Row2.Dispose();
            hv_Line1Column2.Dispose();
            hv_Line1Angle.Dispose();
            hv_Line2Row1.Dispose();
            hv_Line2Column1.Dispose();
            hv_Line2Row2.Dispose();
            hv_Line2Column2.Dispose();
            hv_Line2Angle.Dispose();
            hv_Line3Row1.Dispose();
            hv_Line3Column1.Dispose();
            hv_Line3Row2.Dispose();
            hv_Line3Column2.Dispose();
            hv_Line3Angle.Dispose();
            hv_Line4Row1.Dispose();
            hv_Line4Column1.Dispose();
            hv_Line4Row2.Dispose();
            hv_Line4Column2.Dispose();
            hv_Line4Angle.Dispose();
            C1_ChipEdgeLines_Set_COPY_1(ho_RegionDetect, ho_Image_COPY_INP_TMP,
                out ho_Line1, out ho_Line2, out ho_Line3, out ho_Line4,
                out ho_ChipRegion, ExpGetGlobalVar_EdgeModeH(), ExpGetGlobalVar_EdgeModeV(),
                hv_Sigma, out hv_Line1Row1, out hv_Line1Column1, out hv_Line1Row2, out hv_Line1Column2,
                out hv_Line1Angle, out hv_Line2Row1, out hv_Line2Column1, out hv_Line2Row2,
                out hv_Line2Column2, out hv_Line2Angle, out hv_Line3Row1, out hv_Line3Column1,
                out hv_Line3Row2, out hv_Line3Column2, out hv_Line3Angle, out hv_Line4Row1,
                out hv_Line4Column1, out hv_Line4Row2, out hv_Line4Column2, out hv_Line4Angle);
            //第一边
            if ((int)(new HTuple(((hv_Line1Angle - hv_Line2Angle)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad()))) != 0)
            {
                hv_Dist1.Dispose();
                HOperatorSet.DistancePp(hv_Line1Row1, hv_Line1Column1, hv_Line1Row2, hv_Line1Column2,
                    out hv_Dist1);
                hv_Dist2.Dispose();
                HOperatorSet.DistancePp(hv_Line2Row1, hv_Line2Column1, hv_Line2Row2, hv_Line2Column2,
                    out hv_Dist2);
                hv_Dist3.Dispose();
                HOperatorSet.DistancePp(hv_Line1Row1, hv_Line1Column1, hv_Line2Row1, hv_Line2Column1,
                    out hv_Dist3);
                hv_Dist4.Dispose();
                HOperatorSet.DistancePp(hv_Line1Row2, hv_Line1Column2, hv_Line2Row2, hv_Line2Column2,
                    out hv_Dist4);
                hv_Dlit.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Dlit is 1 when the start-point gap differs from twice TCellSize by more than
                    // 50 pixels, and Plit does the same for the end-point gap; otherwise each is
                    // 0. Example: with TCellSize 300, Dist3 680 gives |680 − 600| = 80 > 50, so
                    // Dlit is 1, while Dist4 620 gives 20, so Plit is 0.
                    hv_Dlit = new HTuple(((hv_Dist3 - (2 * ExpGetGlobalVar_TCellSize()))).TupleAbs()
                        .TupleGreater(50));
                }
                hv_Plit.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Plit = new HTuple(((hv_Dist4 - (2 * ExpGetGlobalVar_TCellSize()))).TupleAbs()
                        .TupleGreater(50));
                }
                if ((int)((new HTuple(hv_Dist2.TupleGreater(hv_Dist1))).TupleAnd(new HTuple(hv_Line1Angle.TupleAbs().TupleLess(
                    (new HTuple(10)).TupleRad())))) != 0)
                {
                    if ((int)(new HTuple((hv_Dlit * hv_Plit).TupleGreater(0))) != 0)
                    {
                        hv_Line2Row1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line2Row1 = hv_Line1Row1 + 0;
                        }
                        hv_Line2Column1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line2Column1 = hv_Line1Column1 + (2 * ExpGetGlobalVar_TCellSize());
                        }
                        hv_Line2Row2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line2Row2 = hv_Line1Row2 + 0;
                        }
                        hv_Line2Column2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line2Column2 = hv_Line1Column2 + (2 * ExpGetGlobalVar_TCellSize());
                        }
                        hv_Line2Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line2Row1, hv_Line2Column1, hv_Line2Row2,
                            hv_Line2Column2, out hv_Line2Angle);
                        ho_Line2.Dispose();
                        // The line region is a rectangle centred on the start point with
                        // half-length 10000 and half-width 0.01, a very thin line running far past
                        // both end points along the angle just computed.
                        HOperatorSet.GenRectangle2(out ho_Line2, hv_Line2Row1, hv_Line2Column1,
                        hv_Line2Angle, 10000, 0.01);
                    }
                    else
                    {
                        if ((int)((new HTuple(hv_Dlit.TupleGreater(0))).TupleAnd(
                            new HTuple(hv_Plit.TupleEqual(0)))) != 0)
                        {
                            hv_Line2Row1.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line2Row1 = hv_Line2Row2 + hv_Line1Row1 - hv_Line1Row2;
                            }
                            hv_Line2Column1.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line2Column1 = hv_Line2Column2 + hv_Line1Column1 - hv_Line1Column2;
                            }
                            hv_Line2Angle.Dispose();
                            HOperatorSet.AngleLx(hv_Line2Row1, hv_Line2Column1, hv_Line2Row2,
                                hv_Line2Column2, out hv_Line2Angle);
                            ho_Line2.Dispose();
                            HOperatorSet.GenRectangle2(out ho_Line2, hv_Line2Row1, hv_Line2Column1,
                            hv_Line2Angle, 10000, 0.01);
                        }
                        if ((int)((new HTuple(hv_Plit.TupleGreater(0))).TupleAnd(new HTuple(hv_Dlit.TupleEqual(
                            0)))) != 0)
                        {
                            hv_Line2Row2.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line2Row2 = hv_Line2Row1 - hv_Line1Row1 + hv_Line1Row2;
                            }
                            hv_Line2Column2.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line2Column2 = hv_Line2Column1 - hv_Line1Column1 + hv_Line1Column2;
                            }
                            hv_Line2Angle.Dispose();
                            HOperatorSet.AngleLx(hv_Line2Row1, hv_Line2Column1, hv_Line2Row2,
                                hv_Line2Column2, out hv_Line2Angle);
                            ho_Line2.Dispose();
                            HOperatorSet.GenRectangle2(out ho_Line2, hv_Line2Row1, hv_Line2Column1,
                            hv_Line2Angle, 10000, 0.01);
                        }
                    }
                }
                else if ((int)(new HTuple((hv_Dlit * hv_Plit).TupleGreater(0))) != 0)
                {
                    // Line 1 becomes line 2 shifted left by twice TCellSize columns.
                    hv_Line1Row1.Dispose();
                    hv_Line1Row1 = new HTuple(hv_Line2Row1);
                    hv_Line1Column1.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Line1Column1 = hv_Line2Column1 - (2 * ExpGetGlobalVar_TCellSize());
                    }
                    hv_Line1Row2.Dispose();
                    hv_Line1Row2 = new HTuple(hv_Line2Row2);
                    hv_Line1Column2.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Line1Column2 = hv_Line2Column2 - (2 * ExpGetGlobalVar_TCellSize());
                    }
                    hv_Line1Angle.Dispose();
                    HOperatorSet.AngleLx(hv_Line1Row1, hv_Line1Column1, hv_Line1Row2,
                        hv_Line1Column2, out hv_Line1Angle);
                    ho_Line1.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Line1, hv_Line1Row1, hv_Line1Column1,
                    hv_Line1Angle, 10000, 0.01);
                }
                else
                {
                    if ((int)((new HTuple(hv_Dlit.TupleGreater(0))).TupleAnd(new HTuple(hv_Plit.TupleEqual(
                        0)))) != 0)
                    {
                        hv_Line1Row1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line1Row1 = hv_Line1Row2 + hv_Line2Row1 - hv_Line2Row2;
                        }
                        hv_Line1Column1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line1Column1 = hv_Line1Column2 + hv_Line2Column1 - hv_Line2Column2;
                        }
                        hv_Line1Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line1Row1, hv_Line1Column1, hv_Line1Row2,
                            hv_Line1Column2, out hv_Line1Angle);
                        ho_Line1.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Line1, hv_Line1Row1, hv_Line1Column1,
                        hv_Line1Angle, 10000, 0.01);
                    }

                    if ((int)((new HTuple(hv_Plit.TupleGreater(0))).TupleAnd(new HTuple(hv_Dlit.TupleEqual(
                        0)))) != 0)
                    {
                        hv_Line1Row2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line1Row2 = hv_Line1Row1 - hv_Line2Row1 + hv_Line2Row2;
                        }
                        hv_Line1Column2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line1Column2 = hv_Line1Column1 - hv_Line2Column1 + hv_Line2Column2;
                        }
                        hv_Line1Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line1Row1, hv_Line1Column1, hv_Line1Row2,
                            hv_Line1Column2, out hv_Line1Angle);
                        ho_Line1.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Line1, hv_Line1Row1, hv_Line1Column1,
                        hv_Line1Angle, 10000, 0.01);
                    }
                }
            }
            //第二边
            if ((int)(new HTuple(((hv_Line3Angle - hv_Line4Angle)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad()))) != 0)
            {
                hv_Dist5.Dispose();
                HOperatorSet.DistancePp(hv_Line3Row1, hv_Line3Column1, hv_Line3Row2, hv_Line3Column2,
                    out hv_Dist5);
                hv_Dist6.Dispose();
                HOperatorSet.DistancePp(hv_Line4Row1, hv_Line4Column1, hv_Line4Row2, hv_Line4Column2,
                    out hv_Dist6);
                hv_Dist7.Dispose();
                HOperatorSet.DistancePp(hv_Line3Row1, hv_Line3Column1, hv_Line4Row1, hv_Line4Column1,
                    out hv_Dist7);
                hv_Dist8.Dispose();
                HOperatorSet.DistancePp(hv_Line3Row2, hv_Line3Column2, hv_Line4Row2, hv_Line4Column2,
                    out hv_Dist8);
                hv_Dlit.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Dlit = new HTuple(((hv_Dist7 - (2 * ExpGetGlobalVar_TCellSize()))).TupleAbs()
                        .TupleGreater(50));
                }
                hv_Plit.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_Plit = new HTuple(((hv_Dist8 - (2 * ExpGetGlobalVar_TCellSize()))).TupleAbs()
                        .TupleGreater(50));
                }
                if ((int)(new HTuple(hv_Dist6.TupleGreater(hv_Dist5))) != 0)
                {
                    if ((int)(new HTuple((hv_Dlit * hv_Plit).TupleGreater(0))) != 0)
                    {
                        hv_Line4Row1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // In the full shift for this pair, the offset of twice TCellSize goes
                            // into the rows and the columns stay unchanged, the transpose of the
                            // first pair's column shift.
                            hv_Line4Row1 = hv_Line3Row1 + (2 * ExpGetGlobalVar_TCellSize());
                        }
                        hv_Line4Column1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line4Column1 = hv_Line3Column1 + 0;
                        }
                        hv_Line4Row2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line4Row2 = hv_Line3Row2 + (2 * ExpGetGlobalVar_TCellSize());
                        }
                        hv_Line4Column2.Dispose();
                        hv_Line4Column2 = new HTuple(hv_Line3Column2);
                        hv_Line4Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line4Row1, hv_Line4Column1, hv_Line4Row2,
                            hv_Line4Column2, out hv_Line4Angle);
                        ho_Line4.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Line4, hv_Line4Row1, hv_Line4Column1,
                        hv_Line3Angle, 10000, 0.01);
                    }
                    else
                    {
                        if ((int)((new HTuple(hv_Dlit.TupleGreater(0))).TupleAnd(
                            new HTuple(hv_Plit.TupleEqual(0)))) != 0)
                        {
                            hv_Line4Row1.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line4Row1 = hv_Line4Row2 + hv_Line3Row1 - hv_Line3Row2;
                            }
                            hv_Line4Column1.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line4Column1 = hv_Line4Column2 + hv_Line3Column1 - hv_Line3Column2;
                            }
                            hv_Line4Angle.Dispose();
                            HOperatorSet.AngleLx(hv_Line4Row1, hv_Line4Column1, hv_Line4Row2,
                                hv_Line4Column2, out hv_Line4Angle);
                            ho_Line4.Dispose();
                            HOperatorSet.GenRectangle2(out ho_Line4, hv_Line4Row1, hv_Line4Column1,
                            hv_Line4Angle, 10000, 0.01);
                        }
                        if ((int)((new HTuple(hv_Plit.TupleGreater(0))).TupleAnd(new HTuple(hv_Dlit.TupleEqual(
                            0)))) != 0)
                        {
                            hv_Line4Row2.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line4Row2 = hv_Line4Row1 - hv_Line3Row1 + hv_Line3Row2;
                            }
                            hv_Line4Column2.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Line4Column2 = hv_Line4Column1 - hv_Line3Column1 + hv_Line3Column2;
                            }
                            hv_Line4Angle.Dispose();
                            HOperatorSet.AngleLx(hv_Line4Row1, hv_Line4Column1, hv_Line4Row2,
                                hv_Line4Column2, out hv_Line4Angle);
                            ho_Line4.Dispose();
                            HOperatorSet.GenRectangle2(out ho_Line4, hv_Line4Row1, hv_Line4Column1,
                            hv_Line3Angle, 10000, 0.01);
                        }
                    }
                }
                else if ((int)(new HTuple((hv_Dlit * hv_Plit).TupleGreater(0))) != 0)
                {
                    hv_Line3Row1.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Line3Row1 = hv_Line4Row1 - (2 * ExpGetGlobalVar_TCellSize());
                    }
                    hv_Line3Column1.Dispose();
                    hv_Line3Column1 = new HTuple(hv_Line4Column1);
                    hv_Line3Row2.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Line3Row2 = hv_Line4Row2 - (2 * ExpGetGlobalVar_TCellSize());
                    }
                    hv_Line3Column2.Dispose();
                    hv_Line3Column2 = new HTuple(hv_Line4Column2);
                    hv_Line3Angle.Dispose();
                    HOperatorSet.AngleLx(hv_Line3Row1, hv_Line3Column1, hv_Line3Row2,
                        hv_Line3Column2, out hv_Line3Angle);
                    ho_Line3.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Line3, hv_Line3Row1, hv_Line3Column1,
                    hv_Line3Angle, 10000, 0.01);
                }
                else
                {
                    if ((int)((new HTuple(hv_Dlit.TupleGreater(0))).TupleAnd(new HTuple(hv_Plit.TupleEqual(
                        0)))) != 0)
                    {
                        hv_Line3Row1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line3Row1 = hv_Line3Row2 + hv_Line4Row1 - hv_Line4Row2;
                        }
                        hv_Line3Column1.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line3Column1 = hv_Line3Column2 + hv_Line4Column1 - hv_Line4Column2;
                        }
                        hv_Line3Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line3Row1, hv_Line3Column1, hv_Line3Row2,
                            hv_Line3Column2, out hv_Line3Angle);
                        ho_Line3.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Line3, hv_Line3Row1, hv_Line3Column1,
                        hv_Line3Angle, 10000, 0.01);
                    }
                    if ((int)((new HTuple(hv_Plit.TupleGreater(0))).TupleAnd(new HTuple(hv_Dlit.TupleEqual(
                        0)))) != 0)
                    {
                        hv_Line3Row2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line3Row2 = hv_Line3Row1 - hv_Line4Row1 + hv_Line4Row2;
                        }
                        hv_Line3Column2.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Line3Column2 = hv_Line3Column1 - hv_Line4Column1 + hv_Line4Column2;
                        }
                        hv_Line3Angle.Dispose();
                        HOperatorSet.AngleLx(hv_Line3Row1, hv_Line3Column1, hv_Line3Row2,
                            hv_Line3Column2, out hv_Line3Angle);
                        ho_Line3.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Line3, hv_Line3Row1, hv_Line3Column1,
                        hv_Line3Angle, 10000, 0.01);
                    }
                }
            }
            // Every repair above gives the rebuilt line its partner's direction, so a pair can
            // still fail this test when neither of its gaps was flagged. In that case a fixed
            // rectangle built from the image size and TCellSize elements 0 and 1 takes the place
            // of the corner-based critical region.
            if ((int)((new HTuple(((hv_Line3Angle - hv_Line4Angle)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad()))).TupleOr(new HTuple(((hv_Line1Angle - hv_Line2Angle)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad())))) != 0)
            {

                using (new HDevDisposeHelper())
                {
                    ho_RegionCritical.Dispose();
                    HOperatorSet.GenRectangle1(out ho_RegionCritical, hv_Height - (2 * ExpGetGlobalVar_TCellSize().TupleSelect(
                        0)), hv_Width - (2 * ExpGetGlobalVar_TCellSize().TupleSelect(1)), 2 * ExpGetGlobalVar_TCellSize().TupleSelect(0),
                    2 * ExpGetGlobalVar_TCellSize().TupleSelect(1));
                }

            }
            else
            {

                ho_LineDilation1.Dispose();
                HOperatorSet.DilationRectangle1(ho_Line1, out ho_LineDilation1, 5, 1);
                ho_LineDilation2.Dispose();
                HOperatorSet.DilationRectangle1(ho_Line2, out ho_LineDilation2, 5, 1);
                ho_LinesUnion.Dispose();
                HOperatorSet.Union2(ho_LineDilation1, ho_LineDilation2, out ho_LinesUnion);
                ho_BeltPart2.Dispose();
                HOperatorSet.Union2(ho_Line3, ho_Line4, out ho_BeltPart2);
                ho_Corners.Dispose();
                HOperatorSet.Intersection(ho_LinesUnion, ho_BeltPart2, out ho_Corners
                    );
                using (new HDevDisposeHelper())
                {
                    ho_CornersDilation.Dispose();
                    // Each corner grows into a disc of radius MeanDiameter + 50; for example,
                    // MeanDiameter 40 gives radius 90.
                    HOperatorSet.DilationCircle(ho_Corners, out ho_CornersDilation, ExpGetGlobalVar_MeanDiameter() + 50);
                }
                ho_RegionCritical.Dispose();
                // The corner discs are cut out of the chip region, and the convex hull of what
                // remains becomes the critical region, which fills the concave notches the
                // cut-outs leave.
                HOperatorSet.Difference(ho_ChipRegion, ho_CornersDilation, out ho_RegionCritical
                );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ShapeTrans(ho_RegionCritical, out ExpTmpOutVar_0, "convex"
                    );
                    ho_RegionCritical.Dispose();
                    ho_RegionCritical = ExpTmpOutVar_0;
                }
            }
            //漏浆
            switch (ExpGetGlobalVar_ColorMode().I)
            {
                case 0:
                    ho_GrayImage.Dispose();
                    HOperatorSet.Rgb1ToGray(ho_Image_COPY_INP_TMP, out ho_GrayImage);
                    break;
                case 1:
                    ho_GrayImage.Dispose();
                    HOperatorSet.AccessChannel(ho_Image_COPY_INP_TMP, out ho_GrayImage, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Compose3(ho_Image_COPY_INP_TMP, ho_Image_COPY_INP_TMP, ho_Image_COPY_INP_TMP,
                            out ExpTmpOutVar_0);
                        ho_Image_COPY_INP_TMP.Dispose();
                        ho_Image_COPY_INP_TMP = ExpTmpOutVar_0;
                    }
                    break;
                case 2:
                    ho_GrayImage.Dispose();
                    HOperatorSet.Rgb1ToGray(ho_Image_COPY_INP_TMP, out ho_GrayImage);
                    break;
            }

            //分成3通道
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            HOperatorSet.Decompose3(ho_Image_COPY_INP_TMP, out ho_ImageR, out ho_ImageG, out ho_ImageB
                );
            ho_DifImage.Dispose();
            // SubImage computes R − B + 128 per pixel, and byte images clip the result to 0–255.
            // Example: R 200 and B 150 give 178, and R 80 and B 120 give 88.
            HOperatorSet.SubImage(ho_ImageR, ho_ImageB, out ho_DifImage, 1,
                128);
            //灰度下限与差值下限
            hv_TBaoBanPar = new HTuple();
            // The thresholds are stored in the global TBaoBanPar and read back from it below: gray
            // at least 100, red channel at least 110, and difference image at least 110, which
            // means R − B of at least −18.
            hv_TBaoBanPar[0] = 100;
            hv_TBaoBanPar[1] = 110;
            hv_TBaoBanPar[2] = 110;
            ExpSetGlobalVar_TBaoBanPar(hv_TBaoBanPar);
            using (new HDevDisposeHelper())
            {
                ho_RegionGray.Dispose();
                HOperatorSet.Threshold(ho_GrayImage, out ho_RegionGray, ExpGetGlobalVar_TBaoBanPar().TupleSelect(
                    0), 255);
            }
            using (new HDevDisposeHelper())
            {
                ho_RegionChannel.Dispose();
                HOperatorSet.Threshold(ho_ImageR, out ho_RegionChannel, ExpGetGlobalVar_TBaoBanPar().TupleSelect(
                    1), 255);
            }
            ho_RegionSlurry.Dispose();
            // A slurry pixel must pass all three thresholds. RegionChannel is reused for the
            // difference threshold before the second intersection narrows the slurry region.
            HOperatorSet.Intersection(ho_RegionGray, ho_RegionChannel, out ho_RegionSlurry);
            using (new HDevDisposeHelper())
            {
                ho_RegionChannel.Dispose();
                HOperatorSet.Threshold(ho_DifImage, out ho_RegionChannel, ExpGetGlobalVar_TBaoBanPar().TupleSelect(
                    2), 255);
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionSlurry, ho_RegionChannel, out ExpTmpOutVar_0);
                ho_RegionSlurry.Dispose();
                ho_RegionSlurry = ExpTmpOutVar_0;
            }
            ho_RegionErosion.Dispose();
            // Eroding the critical region with a 101 × 101 rectangle pulls its border in by 50
            // pixels on every side, so slurry within that margin of the region's edge is not
            // counted.
            HOperatorSet.ErosionRectangle1(ho_RegionCritical, out ho_RegionErosion, 101,
                101);
            ho_RegionInner.Dispose();
            HOperatorSet.Intersection(ho_RegionErosion, ho_RegionSlurry, out ho_RegionInner);
            ho_RegionClosing1.Dispose();
            // The closing with an 11 × 1 rectangle fills horizontal gaps narrower than 11 columns.
            // The 9 × 9 opening then drops every part where a 9 × 9 square does not fit, and the
            // closing with radius 11.5 fills small holes and notches.
            HOperatorSet.ClosingRectangle1(ho_RegionInner, out ho_RegionClosing1, 11, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 9, 9);
            ho_RegionClosing2.Dispose();
            HOperatorSet.ClosingCircle(ho_RegionOpening, out ho_RegionClosing2, 11.5);
            ho_ConnectedSlurry1.Dispose();
            HOperatorSet.Connection(ho_RegionClosing2, out ho_ConnectedSlurry1);
            ho_SelectedWidth.Dispose();
            // Components narrower than 75 columns are dropped. The rest are merged and closed with
            // radius 23.5, so pieces lying close together join before Connection splits them
            // again.
            HOperatorSet.SelectShape(ho_ConnectedSlurry1, out ho_SelectedWidth, "width", "and", 75, 99999);
            ho_UnionWidth.Dispose();
            HOperatorSet.Union1(ho_SelectedWidth, out ho_UnionWidth);
            ho_RegionClosing3.Dispose();
            HOperatorSet.ClosingCircle(ho_UnionWidth, out ho_RegionClosing3, 23.5);
            ho_ConnectedSlurry2.Dispose();
            HOperatorSet.Connection(ho_RegionClosing3, out ho_ConnectedSlurry2);
            ho_SelectedDiameter.Dispose();
            // Only joined components with a maximal diameter of at least 150 pixels remain, and
            // they are merged into the single output region.
            HOperatorSet.SelectShape(ho_ConnectedSlurry2, out ho_SelectedDiameter, "max_diameter", "and",
                150, 99999);
            ho_ScreenBrokenRegion.Dispose();
            HOperatorSet.Union1(ho_SelectedDiameter, out ho_ScreenBrokenRegion);

            // This normal-path cleanup disposes the working image and the iconic locals; the
            // output region is not disposed and goes to the caller.
            ho_Image_COPY_INP_TMP.Dispose();
            ho_Line1.Dispose();
            ho_Line2.Dispose();
            ho_Line3.Dispose();
            ho_Line4.Dispose();
            ho_ChipRegion.Dispose();
            ho_RectFirst.Dispose();
            ho_RectSecond.Dispose();
            ho_RectMiddle.Dispose();
            ho_RectBand.Dispose();
            ho_RegionDiff.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_BeltPart1.Dispose();
            ho_BeltPart2.Dispose();
            ho_RegionROI.Dispose();
            ho_RegionDetect.Dispose();
            ho_RegionCritical.Dispose();
            ho_LineDilation1.Dispose();
            ho_LineDilation2.Dispose();
            ho_LinesUnion.Dispose();
            ho_Corners.Dispose();
            ho_CornersDilation.Dispose();
            ho_GrayImage.Dispose();
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_DifImage.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionChannel.Dispose();
            ho_RegionSlurry.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionInner.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionClosing2.Dispose();
            ho_ConnectedSlurry1.Dispose();
            ho_SelectedWidth.Dispose();
            ho_UnionWidth.Dispose();
            ho_RegionClosing3.Dispose();
            ho_ConnectedSlurry2.Dispose();
            ho_SelectedDiameter.Dispose();

            hv_TLightRange.Dispose();
            hv_HQiaoQuStart.Dispose();
            hv_HQiaoQuEnd.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Length.Dispose();
            hv_VStar.Dispose();
            hv_Sigma.Dispose();
            hv_Line1Row1.Dispose();
            hv_Line1Column1.Dispose();
            hv_Line1Row2.Dispose();
            hv_Line1Column2.Dispose();
            hv_Line1Angle.Dispose();
            hv_Line2Row1.Dispose();
            hv_Line2Column1.Dispose();
            hv_Line2Row2.Dispose();
            hv_Line2Column2.Dispose();
            hv_Line2Angle.Dispose();
            hv_Line3Row1.Dispose();
            hv_Line3Column1.Dispose();
            hv_Line3Row2.Dispose();
            hv_Line3Column2.Dispose();
            hv_Line3Angle.Dispose();
            hv_Line4Row1.Dispose();
            hv_Line4Column1.Dispose();
            hv_Line4Row2.Dispose();
            hv_Line4Column2.Dispose();
            hv_Line4Angle.Dispose();
            hv_Dist1.Dispose();
            hv_Dist2.Dispose();
            hv_Dist3.Dispose();
            hv_Dist4.Dispose();
            hv_Dlit.Dispose();
            hv_Plit.Dispose();
            hv_Dist5.Dispose();
            hv_Dist6.Dispose();
            hv_Dist7.Dispose();
            hv_Dist8.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            ho_Image_COPY_INP_TMP.Dispose();
            ho_Line1.Dispose();
            ho_Line2.Dispose();
            ho_Line3.Dispose();
            ho_Line4.Dispose();
            ho_ChipRegion.Dispose();
            ho_RectFirst.Dispose();
            ho_RectSecond.Dispose();
            ho_RectMiddle.Dispose();
            ho_RectBand.Dispose();
            ho_RegionDiff.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_BeltPart1.Dispose();
            ho_BeltPart2.Dispose();
            ho_RegionROI.Dispose();
            ho_RegionDetect.Dispose();
            ho_RegionCritical.Dispose();
            ho_LineDilation1.Dispose();
            ho_LineDilation2.Dispose();
            ho_LinesUnion.Dispose();
            ho_Corners.Dispose();
            ho_CornersDilation.Dispose();
            ho_GrayImage.Dispose();
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_DifImage.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionChannel.Dispose();
            ho_RegionSlurry.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionInner.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionClosing2.Dispose();
            ho_ConnectedSlurry1.Dispose();
            ho_SelectedWidth.Dispose();
            ho_UnionWidth.Dispose();
            ho_RegionClosing3.Dispose();
            ho_ConnectedSlurry2.Dispose();
            ho_SelectedDiameter.Dispose();

            hv_TLightRange.Dispose();
            hv_HQiaoQuStart.Dispose();
            hv_HQiaoQuEnd.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Length.Dispose();
            hv_VStar.Dispose();
            hv_Sigma.Dispose();
            hv_Line1Row1.Dispose();
            hv_Line1Column1.Dispose();
            hv_Line1Row2.Dispose();
            hv_Line1Column2.Dispose();
            hv_Line1Angle.Dispose();
            hv_Line2Row1.Dispose();
            hv_Line2Column1.Dispose();
            hv_Line2Row2.Dispose();
            hv_Line2Column2.Dispose();
            hv_Line2Angle.Dispose();
            hv_Line3Row1.Dispose();
            hv_Line3Column1.Dispose();
            hv_Line3Row2.Dispose();
            hv_Line3Column2.Dispose();
            hv_Line3Angle.Dispose();
            hv_Line4Row1.Dispose();
            hv_Line4Column1.Dispose();
            hv_Line4Row2.Dispose();
            hv_Line4Column2.Dispose();
            hv_Line4Angle.Dispose();
            hv_Dist1.Dispose();
            hv_Dist2.Dispose();
            hv_Dist3.Dispose();
            hv_Dist4.Dispose();
            hv_Dlit.Dispose();
            hv_Plit.Dispose();
            hv_Dist5.Dispose();
            hv_Dist6.Dispose();
            hv_Dist7.Dispose();
            hv_Dist8.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
