using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// ImageColor is read only outside the gradient mode: by Decompose3 on the black path and by
    /// the channel-based background step that follows the grey thresholds. All sizes come from
    /// Image. MeanDiameterD below 1 asks for the corner size to be measured, and any other value is
    /// used as given. The eight out objects and five out tuples are not disposed on return, so the
    /// caller owns them. RegionOpening8 is the filled area bounded by the four lines before the
    /// corner error region is removed, and StdCellRegion is the area after that cut.
    /// </summary>
    public void GenStdCellRegionScanDark(HObject ho_ImageColor, HObject ho_Image, out HObject ho_StdCellRegion,
    out HObject ho_BadCellRegion, out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR,
    out HObject ho_o_LineD, out HObject ho_RegionCellBreak, out HObject ho_RegionOpening8,
    HTuple hv_MeanDiameterD, HTuple hv_BackColor, out HTuple hv_CellStatus, out HTuple hv_SlideLength,
    out HTuple hv_RowCorner, out HTuple hv_ColCorner, out HTuple hv_o_MeanDiameter)
    {

        // Local iconic variables 

        HObject ho_ImageGrayOpening = null, ho_ImageMean = null, ho_ImageSobelAmp = null;
        // These iconic locals start as null and receive empty objects further down. Several serve
        // only the gradient route or only the threshold route, but the shared cleanup lists
        // dispose all of them on every exit, whichever branches ran.
        HObject ho_ImageAbs = null, ho_ImageGrayOpeningAbs = null, ho_ImageSub = null;
        HObject ho_RegionColBig = null, ho_ImageSub1 = null, ho_RegionRowBig = null;
        HObject ho_ImageThreshold = null, ho_ImageSubH = null, ho_RegionBright = null;
        HObject ho_RegionBrightCol = null, ho_RegionBrightRow = null, ho_RegionClosing = null;
        HObject ho_RegionFillUp = null, ho_RegionRowDilation = null, ho_RegionColDilation = null;
        HObject ho_RegionIntersection = null, ho_RegionDilation = null, ho_RegionClosing1 = null;
        HObject ho_RegionOpening7 = null, ho_RegionUnion = null, ho_RegionDilation1 = null;
        HObject ho_RegionDifference = null, ho_RegionDilation2 = null, ho_ConnectedRegions = null;
        HObject ho_SelectedRegions = null, ho_ConnectedRegions1 = null, ho_RegionBottom = null;
        HObject ho_RegionSort = null, ho_RegionHline = null, ho_RegionClosing2 = null;
        HObject ho_RegionMoved = null, ho_regionBig = null, ho_Rectangle = null;
        HObject ho_RegionIntersection1 = null, ho_ObjectSelected = null, ho_RegionLines = null;
        HObject ho_RegionCorner = null, ho_RegionIntersection2 = null, ho_ConnectedRegions2 = null;
        HObject ho_RegionCorner1 = null, ho_RegionLinesLR = null, ho_RegionFillUp1 = null;
        HObject ho_ImageSobelAmp1 = null, ho_ImageThreshold1 = null, ho_Region0 = null;
        HObject ho_RegionBorder = null, ho_RegionOpening9 = null, ho_RegionDilation3 = null;
        HObject ho_RegionDifference3 = null, ho_RegionCornerPoints = null, ho_RegionCircles = null;
        HObject ho_ConnectedRegions4 = null, ho_RegionIntersection3 = null, ho_ConnectedRegions5 = null;
        HObject ho_SelectedRegions1 = null, ho_RegionUnion1 = null, ho_RegHD = null;
        HObject ho_ErrorRegion = null, ho_RegionDifference4 = null, ho_ImageR = null;
        HObject ho_ImageG = null, ho_ImageB = null, ho_ImageSubBR = null;
        HObject ho_ImageDiv = null, ho_RegionBlue = null, ho_RegionBright1 = null;
        HObject ho_RegionRed = null, ho_RegionBack = null, ho_RegionBackOpening = null;
        HObject ho_ConnectedRegions3 = null, ho_RegionArea = null, ho_RegionGray = null;
        HObject ho_RegionBright2 = null, ho_RegionOpening1 = null, ho_RegionClosing3 = null;
        HObject ho_ConnectedRegions6 = null, ho_SelectedRegions2 = null, ho_RegionWhite = null;
        HObject ho_RegionBright3 = null, ho_RegionDifference5 = null, ho_RegionHlines = null;
        HObject ho_RegionScan = null, ho_RegionErosion2 = null, ho_Rectangle1 = null;
        HObject ho_ConnectedRegions7 = null, ho_RegionMax = null, ho_StructElement = null;
        HObject ho_RegionOpening2 = null, ho_RegionClosing4 = null, ho_SelectedRegions3 = null;
        HObject ho_SelectedRegions4 = null, ho_RegionClosing5 = null, ho_RegionOpening3 = null;
        HObject ho_RegionMoved1 = null, ho_EdgePoints = null, ho_RegionErosion3 = null;
        HObject ho_RegionBorder1 = null, ho_RegionDilation4 = null, ho_RegionOpening4 = null;
        HObject ho_RegionDilation5 = null, ho_RegionUnion2 = null, ho_RegionClosing6 = null;
        HObject ho_ConnectedRegions8 = null, ho_Contour = null, ho_RegionFitLine = null;
        HObject ho_RegionLineBand = null, ho_RegionPoints = null, ho_RegionDilation6 = null;
        HObject ho_RegionClosing7 = null, ho_RegionOpening5 = null, ho_ConnectedRegions9 = null;
        HObject ho_RegionIntersection4 = null, ho_SelectedRegions5 = null, ho_RegionIntersection5 = null;
        HObject ho_SortedRegions = null, ho_EdgeLines = null, ho_RegionOpening6 = null;
        HObject ho_RegionMoved2 = null, ho_RegionDifference6 = null, ho_ConnectedRegions10 = null;
        HObject ho_SelectedRegions6 = null, ho_RegionDifference7 = null, ho_RegionOpening10 = null;
        HObject ho_ConnectedRegions11 = null, ho_RegionTop = null, ho_RegionLeft = null;
        HObject ho_RegionOpening11 = null, ho_ImageZoomed = null, ho_ImageZoomed1 = null;
        HObject ho_ImageGrayOpening1 = null, ho_ImageSub2 = null, ho_RegionBad = null;
        HObject ho_RegionClosing8 = null, ho_RegionOpening12 = null, ho_ConnectedRegions12 = null;
        HObject ho_RegionOutside = null, ho_RegionUnion3 = null, ho_SelectedRegions7 = null;
        HObject ho_RegionDifference8 = null, ho_RegionOpening13 = null, ho_RegionDilation7 = null;
        HObject ho_RegionBrightest = null;

        // Local control variables 

        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Phi = new HTuple();
        HTuple hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
        HTuple hv_RectLength1 = new HTuple(), hv_RectLength2 = new HTuple();
        HTuple hv_Area2 = new HTuple(), hv_Row2 = new HTuple();
        HTuple hv_Column2 = new HTuple(), hv_Indices = new HTuple();
        HTuple hv_AreaCorner = new HTuple(), hv_RowCornerL = new HTuple();
        HTuple hv_ColCornerL = new HTuple(), hv_RowCornerR = new HTuple();
        HTuple hv_ColCornerR = new HTuple(), hv_DiaRow1 = new HTuple();
        HTuple hv_DiaColumn1 = new HTuple(), hv_DiaRow2 = new HTuple();
        HTuple hv_DiaColumn2 = new HTuple(), hv_Diameter = new HTuple();
        HTuple hv_SortedDiameter = new HTuple(), hv_SelectedDiameter = new HTuple();
        HTuple hv_AngleL = new HTuple(), hv_AngleR = new HTuple();
        HTuple hv_AngleDiff = new HTuple(), hv_MinIndex = new HTuple();
        HTuple hv_AngleStart = new HTuple(), hv_AngleEnd = new HTuple();
        HTuple hv_CornerAngles = new HTuple(), hv_AngleSign = new HTuple();
        HTuple hv_Area1 = new HTuple(), hv_RowCenter1 = new HTuple();
        HTuple hv_ColCenter1 = new HTuple(), hv_Channels = new HTuple();
        HTuple hv_Distances = new HTuple(), hv_Orientations = new HTuple();
        HTuple hv_MaxRow = new HTuple(), hv_MaxColumn = new HTuple();
        HTuple hv_MaxPhi = new HTuple(), hv_MaxLength1 = new HTuple();
        HTuple hv_MaxLength2 = new HTuple(), hv_FlagLR = new HTuple();
        HTuple hv_AreaSel = new HTuple(), hv_RowSel = new HTuple();
        HTuple hv_ColSel = new HTuple(), hv_AreaOpen = new HTuple();
        HTuple hv_RowOpen = new HTuple(), hv_ColOpen = new HTuple();
        HTuple hv_AreaPts = new HTuple(), hv_RowPts = new HTuple();
        HTuple hv_ColPts = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple();
        HTuple hv_ColEnd = new HTuple(), hv_Nr = new HTuple();
        HTuple hv_Nc = new HTuple(), hv_Dist = new HTuple();
        HTuple hv_AreaSub = new HTuple(), hv_RowSub = new HTuple();
        HTuple hv_ColSub = new HTuple(), hv_AreaSorted = new HTuple();
        HTuple hv_RowSorted = new HTuple(), hv_ColSorted = new HTuple();
        HTuple hv_Length = new HTuple(), hv_Distance = new HTuple();
        HTuple hv_Ratio = new HTuple(), hv_RowStart = new HTuple();
        HTuple hv_ColStart = new HTuple(), hv_RowStop = new HTuple();
        HTuple hv_ColStop = new HTuple(), hv_RectRow1 = new HTuple();
        HTuple hv_RectCol1 = new HTuple(), hv_RectRow2 = new HTuple();
        HTuple hv_RectCol2 = new HTuple(), hv_FlagUD = new HTuple();
        HTuple hv_BadArea = new HTuple(), hv_BadRow = new HTuple();
        HTuple hv_BadColumn = new HTuple();
        // Local copy input parameter variables 
        HTuple hv_MeanDiameter = new HTuple(hv_MeanDiameterD);
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
        HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_RegionCellBreak);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
        // Creating every local as an empty object lets any branch skip a variable without leaving
        // it null. The cleanup code can then dispose each of them unconditionally.
        HOperatorSet.GenEmptyObj(out ho_ImageGrayOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageMean);
        HOperatorSet.GenEmptyObj(out ho_ImageSobelAmp);
        HOperatorSet.GenEmptyObj(out ho_ImageAbs);
        HOperatorSet.GenEmptyObj(out ho_ImageGrayOpeningAbs);
        HOperatorSet.GenEmptyObj(out ho_ImageSub);
        HOperatorSet.GenEmptyObj(out ho_RegionColBig);
        HOperatorSet.GenEmptyObj(out ho_ImageSub1);
        HOperatorSet.GenEmptyObj(out ho_RegionRowBig);
        HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
        HOperatorSet.GenEmptyObj(out ho_ImageSubH);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        HOperatorSet.GenEmptyObj(out ho_RegionBrightCol);
        HOperatorSet.GenEmptyObj(out ho_RegionBrightRow);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        HOperatorSet.GenEmptyObj(out ho_RegionRowDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionColDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening7);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionBottom);
        HOperatorSet.GenEmptyObj(out ho_RegionSort);
        HOperatorSet.GenEmptyObj(out ho_RegionHline);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_regionBig);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
        HOperatorSet.GenEmptyObj(out ho_RegionLines);
        HOperatorSet.GenEmptyObj(out ho_RegionCorner);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_RegionCorner1);
        HOperatorSet.GenEmptyObj(out ho_RegionLinesLR);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp1);
        HOperatorSet.GenEmptyObj(out ho_ImageSobelAmp1);
        HOperatorSet.GenEmptyObj(out ho_ImageThreshold1);
        HOperatorSet.GenEmptyObj(out ho_Region0);
        HOperatorSet.GenEmptyObj(out ho_RegionBorder);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening9);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
        HOperatorSet.GenEmptyObj(out ho_RegionCornerPoints);
        HOperatorSet.GenEmptyObj(out ho_RegionCircles);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions5);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
        HOperatorSet.GenEmptyObj(out ho_RegHD);
        HOperatorSet.GenEmptyObj(out ho_ErrorRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
        HOperatorSet.GenEmptyObj(out ho_ImageR);
        HOperatorSet.GenEmptyObj(out ho_ImageG);
        HOperatorSet.GenEmptyObj(out ho_ImageB);
        HOperatorSet.GenEmptyObj(out ho_ImageSubBR);
        HOperatorSet.GenEmptyObj(out ho_ImageDiv);
        HOperatorSet.GenEmptyObj(out ho_RegionBlue);
        HOperatorSet.GenEmptyObj(out ho_RegionBright1);
        HOperatorSet.GenEmptyObj(out ho_RegionRed);
        HOperatorSet.GenEmptyObj(out ho_RegionBack);
        HOperatorSet.GenEmptyObj(out ho_RegionBackOpening);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
        HOperatorSet.GenEmptyObj(out ho_RegionArea);
        HOperatorSet.GenEmptyObj(out ho_RegionGray);
        HOperatorSet.GenEmptyObj(out ho_RegionBright2);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions6);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_RegionWhite);
        HOperatorSet.GenEmptyObj(out ho_RegionBright3);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
        HOperatorSet.GenEmptyObj(out ho_RegionHlines);
        HOperatorSet.GenEmptyObj(out ho_RegionScan);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
        HOperatorSet.GenEmptyObj(out ho_Rectangle1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions7);
        HOperatorSet.GenEmptyObj(out ho_RegionMax);
        HOperatorSet.GenEmptyObj(out ho_StructElement);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing4);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing5);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved1);
        HOperatorSet.GenEmptyObj(out ho_EdgePoints);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
        HOperatorSet.GenEmptyObj(out ho_RegionBorder1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing6);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions8);
        HOperatorSet.GenEmptyObj(out ho_Contour);
        HOperatorSet.GenEmptyObj(out ho_RegionFitLine);
        HOperatorSet.GenEmptyObj(out ho_RegionLineBand);
        HOperatorSet.GenEmptyObj(out ho_RegionPoints);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing7);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions9);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions5);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection5);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_EdgeLines);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference6);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions10);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions6);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference7);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening10);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions11);
        HOperatorSet.GenEmptyObj(out ho_RegionTop);
        HOperatorSet.GenEmptyObj(out ho_RegionLeft);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening11);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomed);
        HOperatorSet.GenEmptyObj(out ho_ImageZoomed1);
        HOperatorSet.GenEmptyObj(out ho_ImageGrayOpening1);
        HOperatorSet.GenEmptyObj(out ho_ImageSub2);
        HOperatorSet.GenEmptyObj(out ho_RegionBad);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing8);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening12);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions12);
        HOperatorSet.GenEmptyObj(out ho_RegionOutside);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions7);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference8);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening13);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation7);
        HOperatorSet.GenEmptyObj(out ho_RegionBrightest);
        // All out tuples start empty so that early exceptions still leave valid objects.
        hv_CellStatus = new HTuple();
        hv_SlideLength = new HTuple();
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();
        hv_o_MeanDiameter = new HTuple();

        try
        {
            // Throughout the method, a Dispose directly before an assignment or an out call frees
            // the previous value. HALCON objects and tuples hold native resources that this code
            // releases explicitly rather than leaving them to the garbage collector.
            hv_CellStatus.Dispose();
            // 0 is the status when four corners are found. The else branch near the end sets 1 or
            // 3.
            hv_CellStatus = 0;
            hv_SlideLength.Dispose();
            // SlideLength is rebuilt as a four-entry tuple by index assignment. Assigning an index
            // past the end of an HTuple extends the tuple.
            hv_SlideLength = new HTuple();
            // Four zero slide lengths are returned when the small-chamfer routine or the no-corner
            // path is used.
            hv_SlideLength[0] = 0;
            hv_SlideLength[1] = 0;
            hv_SlideLength[2] = 0;
            hv_SlideLength[3] = 0;
            ho_StdCellRegion.Dispose();
            // StdCellRegion stays this empty object on every path that never reaches the final
            // Difference or SelectShapeStd into it. Fewer than four corners is one such path.
            HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
            ho_BadCellRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
            hv_Width.Dispose(); hv_Height.Dispose();
            // Width and Height come from the grey image. The colour image is assumed to have the
            // same size.
            HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
            // The gradient background uses its own edge search based on Sobel gradients along
            // columns and rows. It returns before the colour and threshold paths, always with
            // empty BadCellRegion and RegionCellBreak.
            if ((int)(new HTuple(hv_BackColor.TupleEqual("Grad")).TupleOr(new HTuple(hv_BackColor.TupleEqual(
                "grad")))) != 0)
            {
                // ImageGrayOpening is the shared base for both directional means, the sum_abs
                // gradient and the bright top-hat in this block, so it has to exist before any of
                // them.
                ho_ImageGrayOpening.Dispose();
                // A 21x21 grey opening removes small bright detail. It runs before the directional
                // means so thin bright lines do not show up as edges.
                HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageGrayOpening, 21, 21);
                ho_ImageMean.Dispose();
                // A 1x101 mean smooths along one axis only, so that the following "x" Sobel
                // response comes from long edges in that direction.
                HOperatorSet.MeanImage(ho_ImageGrayOpening, out ho_ImageMean, 1, 101);
                ho_ImageSobelAmp.Dispose();
                // Sobel "x" runs on the column-smoothed image. Its output, after the top-hat and
                // threshold, becomes RegionColBig, the candidate set for the left and right edges.
                HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageSobelAmp, "x", 3);
                ho_ImageAbs.Dispose();
                // AbsImage folds negative filter responses onto positive ones, so edges of either
                // polarity count alike in the threshold.
                HOperatorSet.AbsImage(ho_ImageSobelAmp, out ho_ImageAbs);
                ho_ImageGrayOpeningAbs.Dispose();
                // A 5x5 grey opening of the gradient image estimates its local background level.
                // Subtracting it keeps narrow gradient ridges, while broad plateaus of gradient
                // cancel out.
                HOperatorSet.GrayOpeningRect(ho_ImageAbs, out ho_ImageGrayOpeningAbs, 5, 5
                    );
                ho_ImageSub.Dispose();
                // The opened gradient is subtracted and scaled by 1.5. A threshold of 15 therefore
                // keeps pixels at least 10 above the local 5x5 opening.
                HOperatorSet.SubImage(ho_ImageAbs, ho_ImageGrayOpeningAbs, out ho_ImageSub,
                    1.5, 0);
                ho_RegionColBig.Dispose();
                HOperatorSet.Threshold(ho_ImageSub, out ho_RegionColBig, 15, 255);
                ho_ImageMean.Dispose();
                // The same chain repeats with a 101-wide, 1-tall mean and Sobel "y". It yields
                // RegionRowBig, the candidate set for the top and bottom edges.
                HOperatorSet.MeanImage(ho_ImageGrayOpening, out ho_ImageMean, 101, 1);
                ho_ImageSobelAmp.Dispose();
                HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageSobelAmp, "y", 3);
                ho_ImageAbs.Dispose();
                HOperatorSet.AbsImage(ho_ImageSobelAmp, out ho_ImageAbs);
                ho_ImageGrayOpeningAbs.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageAbs, out ho_ImageGrayOpeningAbs, 5, 5
                    );
                ho_ImageSub1.Dispose();
                HOperatorSet.SubImage(ho_ImageAbs, ho_ImageGrayOpeningAbs, out ho_ImageSub1,
                    1.5, 0);
                ho_RegionRowBig.Dispose();
                HOperatorSet.Threshold(ho_ImageSub1, out ho_RegionRowBig, 15, 255);
                ho_ImageSobelAmp.Dispose();
                HOperatorSet.SobelAmp(ho_ImageGrayOpening, out ho_ImageSobelAmp, "sum_abs",
                    3);
                ho_ImageGrayOpeningAbs.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageSobelAmp, out ho_ImageGrayOpeningAbs,
                    5, 5);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SubImage(ho_ImageSobelAmp, ho_ImageGrayOpeningAbs, out ExpTmpOutVar_0,
                        1.5, 0);
                    ho_ImageSobelAmp.Dispose();
                    ho_ImageSobelAmp = ExpTmpOutVar_0;
                }
                ho_ImageThreshold.Dispose();
                HOperatorSet.Threshold(ho_ImageSobelAmp, out ho_ImageThreshold, 15, 255);
                ho_ImageSubH.Dispose();
                // A grey opening never exceeds the image, so the difference is zero or positive.
                // With the offset 128, a flat area maps to 128 and a bright detail to more than
                // that.
                HOperatorSet.SubImage(ho_Image, ho_ImageGrayOpening, out ho_ImageSubH, 1,
                    128);
                ho_RegionBright.Dispose();
                // The image minus its opening, offset by 128, must be at least 178, so the pixel
                // is 50 or more brighter than its surroundings. These bright areas are removed
                // from the edge candidates.
                HOperatorSet.Threshold(ho_ImageSubH, out ho_RegionBright, 178, 255);
                ho_RegionBrightCol.Dispose();
                // RegionBrightCol stretches each bright spot 51 rows tall and 1 column wide before
                // it is taken out of the column edges. A bright spot therefore cuts a 51-row
                // stretch out of any column edge passing through it.
                HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionBrightCol, 1,
                    51);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_ImageThreshold, ho_RegionBrightCol, out ExpTmpOutVar_0
                        );
                    ho_ImageThreshold.Dispose();
                    ho_ImageThreshold = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // A 201x1 closing joins the bright stripes, so whole bright bands are
                    // subtracted from the column edges rather than isolated spots.
                    HOperatorSet.ClosingRectangle1(ho_RegionBrightCol, out ExpTmpOutVar_0,
                        201, 1);
                    ho_RegionBrightCol.Dispose();
                    ho_RegionBrightCol = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionColBig, ho_RegionBrightCol, out ExpTmpOutVar_0
                        );
                    ho_RegionColBig.Dispose();
                    ho_RegionColBig = ExpTmpOutVar_0;
                }
                ho_RegionBrightRow.Dispose();
                // For the row edges the bright spots grow 51 columns wide and 5 rows tall. A spot
                // then removes a short horizontal stretch of any top or bottom edge it touches,
                // and no 201-wide closing is applied on this side.
                HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionBrightRow, 51, 5);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionRowBig, ho_RegionBrightRow, out ExpTmpOutVar_0
                        );
                    ho_RegionRowBig.Dispose();
                    ho_RegionRowBig = ExpTmpOutVar_0;
                }
                ho_RegionClosing.Dispose();
                // The 51x51 closing and the hole fill turn the bright spots into solid blobs. This
                // RegionFillUp is used to drop column edge pieces that lie inside such blobs.
                HOperatorSet.ClosingRectangle1(ho_RegionBright, out ho_RegionClosing, 51, 51);
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_RegionClosing, out ho_RegionFillUp);
                ho_RegionRowDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionRowBig, out ho_RegionRowDilation,
                    51, 1);
                ho_RegionColDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionColBig, out ho_RegionColDilation,
                    1, 11);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_RegionRowDilation, ho_RegionColDilation, out ho_RegionIntersection
                    );
                ho_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionDilation,
                    41, 1);
                ho_RegionClosing1.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionDilation, out ho_RegionClosing1,
                    1, 401);
                ho_RegionOpening7.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening7,
                    1, 11);
                ho_RegionUnion.Dispose();
                HOperatorSet.Union2(ho_RegionColBig, ho_RegionRowBig, out ho_RegionUnion
                    );
                ho_RegionDilation1.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionUnion, out ho_RegionDilation1,
                    11, 11);
                ho_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_ImageThreshold, ho_RegionDilation1, out ho_RegionDifference
                    );
                ho_RegionDilation2.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation2,
                    21, 21);
                ho_RegionDifference.Dispose();
                HOperatorSet.Intersection(ho_RegionDilation2, ho_ImageThreshold, out ho_RegionDifference);
                {
                    HObject ExpTmpOutVar_0;
                    // Column edge pieces inside the filled bright region are dropped before the
                    // left and right sides are chosen.
                    HOperatorSet.Difference(ho_RegionColBig, ho_RegionFillUp, out ExpTmpOutVar_0);
                    ho_RegionColBig.Dispose();
                    ho_RegionColBig = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions.Dispose();
                // Each connected column edge piece becomes one candidate. The selections that
                // follow work on these pieces, not on single pixels.
                HOperatorSet.Connection(ho_RegionColBig, out ho_ConnectedRegions);
                ho_SelectedRegions.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Left-side candidates are pieces whose centre column lies from 10 to half the
                    // width.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column", "and",
                        10, hv_Width / 2);
                }
                ho_ConnectedRegions1.Dispose();
                // Pieces that start within the top 10 rows or end within the bottom 10 rows, plus
                // a one-pixel line at the origin, are merged with all candidates. The merged set
                // is closed 1001 wide.
                HOperatorSet.SelectShape(ho_SelectedRegions, out ho_ConnectedRegions1, "row1", "and",
                    0, 10);
                ho_RegionBottom.Dispose();
                using (new HDevDisposeHelper())
                {
                    // RegionBottom holds pieces whose last row lies within 10 rows of the bottom
                    // border. It is the counterpart of the row1 test just before it.
                    HOperatorSet.SelectShape(ho_SelectedRegions, out ho_RegionBottom, "row2",
                        "and", hv_Height - 10, hv_Height);
                }
                ho_RegionSort.Dispose();
                HOperatorSet.Union2(ho_ConnectedRegions1, ho_RegionBottom, out ho_RegionSort
                    );
                ho_RegionHline.Dispose();
                HOperatorSet.GenRegionHline(out ho_RegionHline, 0, 0);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionSort, ho_RegionHline, out ExpTmpOutVar_0);
                    ho_RegionSort.Dispose();
                    ho_RegionSort = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Union1 merges the border-touching pieces and the origin line into one
                    // region. The next Union2 then adds every candidate to that single combined
                    // region.
                    HOperatorSet.Union1(ho_RegionSort, out ExpTmpOutVar_0);
                    ho_RegionSort.Dispose();
                    ho_RegionSort = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionSort, ho_SelectedRegions, out ExpTmpOutVar_0);
                    ho_RegionSort.Dispose();
                    ho_RegionSort = ExpTmpOutVar_0;
                }
                ho_RegionClosing2.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionSort, out ho_RegionClosing2, 1001,
                    1);
                ho_RegionMoved.Dispose();
                // The closed set is shifted 9 columns left and removed from the candidates. This
                // removes pieces that the closing joined to the right of another piece.
                HOperatorSet.MoveRegion(ho_RegionClosing2, out ho_RegionMoved, 0, -9);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_SelectedRegions, ho_RegionMoved, out ExpTmpOutVar_0);
                    ho_SelectedRegions.Dispose();
                    ho_SelectedRegions = ExpTmpOutVar_0;
                }
                ho_regionBig.Dispose();
                // regionBig is the union of the remaining left candidates. Its area tells whether
                // any candidate is left, and it is the support region that each band is
                // intersected with.
                HOperatorSet.Union1(ho_SelectedRegions, out ho_regionBig);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_Area, out hv_Row, out hv_Column);
                // When there are no left candidates the left line keeps the state it was given at
                // initialisation or by its last earlier assignment.
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    // SmallestRectangle2 returns one entry per candidate piece. Row1, Column1, Phi
                    // and both lengths are therefore tuples with one value per piece.
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        // A band half the image width long and 10 wide is built around each
                        // candidate's own smallest rectangle. Its overlap with all candidates
                        // picks the single piece with the most support.
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        // TupleGenConst repeats the half-width 10 once per candidate.
                        // GenRectangle2 then receives tuples of equal length and builds one band
                        // per piece.
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    // GenRectangle2 takes half-lengths. Each band reaches 0.5*Width from its
                    // piece's centre along Phi in both directions and 10 pixels to either side of
                    // its axis.
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    // Each band is intersected with the union of all candidates. This gives one
                    // region per band, whose area measures how many candidate pixels lie along
                    // that piece's direction.
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1
                        );
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    // Example: for three candidates with supported areas 900, 2500 and 2500,
                    // TupleFind yields indices 1 and 2. Index 1 is taken, and SelectObj picks
                    // object 2.
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        // TupleFind returns every index holding the maximum area, and the first
                        // one is used. SelectObj counts from 1, hence the +1.
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        // The chosen object is the band's overlap with all candidates, not the
                        // candidate piece alone. Collinear pieces from other candidates therefore
                        // go to GenStdEdgeLine together with it.
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_o_LineL.Dispose();
                    // The line is sampled over a fixed length of 5120, the same for all four
                    // edges.
                    this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineL, "row", 5120);
                }
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions.Dispose();
                    // Right-side candidates come straight from the connected column pieces, with a
                    // centre column from Width/2 upward. They skip the shifted-closing filter
                    // applied to the left side. Example: for Width 5000, a piece centred on column
                    // 2500 qualifies for both sides.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column", "and",
                        hv_Width / 2, 99999);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions, out ho_regionBig);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1
                        );
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_o_LineR.Dispose();
                    // Both side lines use the "row" mode of GenStdEdgeLine, and the top and bottom
                    // lines use "column".
                    this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineR, "row", 5120);
                }
                ho_ConnectedRegions.Dispose();
                // Row edge pieces are split into connected parts. Unlike the column pieces, they
                // are not filtered against the filled bright blobs.
                HOperatorSet.Connection(ho_RegionRowBig, out ho_ConnectedRegions);
                {
                    HObject ExpTmpOutVar_0;
                    // Row edge pieces must be between 70 and 5000 wide to count for the top and
                    // bottom lines.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ExpTmpOutVar_0, "width", "and",
                        70, 5000);
                    ho_ConnectedRegions.Dispose();
                    ho_ConnectedRegions = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions.Dispose();
                    // Top candidates have a centre row from 10 to Height/2. Bottom candidates run
                    // from Height/2 upward, so a piece centred exactly on Height/2 qualifies for
                    // both.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "row", "and",
                        10, hv_Height / 2);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions, out ho_regionBig);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1
                        );
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_o_LineU.Dispose();
                    this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineU, "column", 5120);
                }
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions.Dispose();
                    // If no piece lies in the lower half, o_LineD stays empty. The corner step
                    // then has only the top line to cross.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "row", "and",
                        hv_Height / 2, 99999);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions, out ho_regionBig);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1
                        );
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_o_LineD.Dispose();
                    this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineD, "column", 5120);
                }
                ho_RegionLines.Dispose();
                // RegionLines first holds only the top and bottom lines. Crossings are measured
                // against these before the side lines are added.
                HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionLines);
                ho_RegionCorner.Dispose();
                // Widening the side line by 3 columns makes it cross the one-pixel top and bottom
                // lines, so the crossings become small regions. Their centres are the corner
                // points.
                HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionCorner, 3, 1);
                ho_RegionIntersection2.Dispose();
                HOperatorSet.Intersection(ho_RegionCorner, ho_RegionLines, out ho_RegionIntersection2);
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions2);
                ho_RegionCorner1.Dispose();
                // Sorting the crossings by their first row makes index 0 the upper crossing and
                // index 1 the lower one for this side.
                HOperatorSet.SortRegion(ho_ConnectedRegions2, out ho_RegionCorner1, "first_point",
                    "true", "row");
                hv_AreaCorner.Dispose(); hv_RowCornerL.Dispose(); hv_ColCornerL.Dispose();
                // AreaCenter gives the centre of each crossing blob, one entry per blob. These
                // centres are the left corner candidates.
                HOperatorSet.AreaCenter(ho_RegionCorner1, out hv_AreaCorner, out hv_RowCornerL, out hv_ColCornerL
                    );
                ho_RegionCorner.Dispose();
                // The right line goes through the same widening, intersection and sorting to give
                // the right corner candidates.
                HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionCorner, 3, 1);
                ho_RegionIntersection2.Dispose();
                HOperatorSet.Intersection(ho_RegionCorner, ho_RegionLines, out ho_RegionIntersection2);
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions2);
                ho_RegionCorner1.Dispose();
                HOperatorSet.SortRegion(ho_ConnectedRegions2, out ho_RegionCorner1, "first_point",
                    "true", "row");
                hv_AreaCorner.Dispose(); hv_RowCornerR.Dispose(); hv_ColCornerR.Dispose();
                HOperatorSet.AreaCenter(ho_RegionCorner1, out hv_AreaCorner, out hv_RowCornerR, out hv_ColCornerR
                    );
                ho_RegionLinesLR.Dispose();
                // The side lines are merged with the top and bottom lines so that the union
                // outlines the whole cell before it is clipped and filled.
                HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionLinesLR);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionLines, ho_RegionLinesLR, out ExpTmpOutVar_0);
                    ho_RegionLines.Dispose();
                    ho_RegionLines = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Clipping to the image domain keeps the lines within the image before the
                    // filled area is built.
                    HOperatorSet.Intersection(ho_RegionLines, ho_Image, out ExpTmpOutVar_0);
                    ho_RegionLines.Dispose();
                    ho_RegionLines = ExpTmpOutVar_0;
                }
                ho_RegionFillUp1.Dispose();
                // The four lines enclose the cell. Filling and a 5x5 opening turn the outline into
                // the solid area, and the thin line stubs outside the corners disappear.
                HOperatorSet.FillUp(ho_RegionLines, out ho_RegionFillUp1);
                ho_RegionOpening8.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionFillUp1, out ho_RegionOpening8, 5,
                    5);
                // RowCorner and ColCorner are reset to empty tuples. A run with too few crossings
                // therefore returns empty corner tuples.
                hv_RowCorner.Dispose();
                hv_RowCorner = new HTuple();
                hv_ColCorner.Dispose();
                hv_ColCorner = new HTuple();
                // Corners exist only when each side line meets the top/bottom lines in at least
                // two places. Each list is sorted by row, so index 0 is the upper meeting and
                // index 1 the lower one. The result is ordered: upper L, upper R, lower L, lower
                // R. CalSmallCornerLine and the angle code rely on this order.
                if ((int)(new HTuple(new HTuple(hv_RowCornerL.TupleLength()).TupleGreater(1)).TupleAnd(
                    new HTuple(new HTuple(hv_RowCornerR.TupleLength()).TupleGreater(1)))) != 0)
                {
                    hv_RowCorner.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_RowCorner = new HTuple();
                        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(0));
                        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(0));
                        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(1));
                        hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(1));
                    }
                    hv_ColCorner.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_ColCorner = new HTuple();
                        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(0));
                        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(0));
                        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(1));
                        hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(1));
                    }
                }
                hv_o_MeanDiameter.Dispose();
                // o_MeanDiameter starts as the value passed in. It is overwritten only when a
                // measurement with at least three gap pieces succeeds.
                hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
                // Fewer than four corners skips the whole chamfer step. In the gradient path this
                // leaves StdCellRegion empty.
                if ((int)(new HTuple(new HTuple(hv_RowCorner.TupleLength()).TupleGreater(3)
                    )) != 0)
                {
                    ho_ImageSobelAmp1.Dispose();
                    // A sum_abs Sobel of the raw grey image, thresholded at 10, gives
                    // ImageThreshold1. This broad gradient region both rules out border stretches
                    // in the measurement and builds RegHD further on.
                    HOperatorSet.SobelAmp(ho_Image, out ho_ImageSobelAmp1, "sum_abs", 3);
                    ho_ImageThreshold1.Dispose();
                    HOperatorSet.Threshold(ho_ImageSobelAmp1, out ho_ImageThreshold1, 10, 255);
                    // Measures the chamfer only when the caller passed a MeanDiameter below 1. Any
                    // value of 1 or more is used as given and returned unchanged in
                    // o_MeanDiameter.
                    if ((int)(new HTuple(hv_MeanDiameter.TupleLess(1))) != 0)
                    {
                        ho_Region0.Dispose();
                        // The border is the outermost 5 columns of the filled area. Only vertical
                        // runs at least 7 long are kept, and strong gradient is removed from them.
                        HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_Region0, 5,
                            1);
                        ho_RegionBorder.Dispose();
                        HOperatorSet.Difference(ho_RegionOpening8, ho_Region0, out ho_RegionBorder
                            );
                        ho_RegionOpening9.Dispose();
                        HOperatorSet.OpeningRectangle1(ho_RegionBorder, out ho_RegionOpening9,
                            1, 7);
                        ho_RegionDilation3.Dispose();
                        // The gradient region is widened 7 columns and then eroded with a 1x7
                        // element, so short vertical bits vanish before the result is removed from
                        // the border.
                        HOperatorSet.DilationRectangle1(ho_ImageThreshold1, out ho_RegionDilation3,
                            7, 1);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.ErosionRectangle1(ho_RegionDilation3, out ExpTmpOutVar_0,
                                1, 7);
                            ho_RegionDilation3.Dispose();
                            ho_RegionDilation3 = ExpTmpOutVar_0;
                        }
                        ho_RegionDifference3.Dispose();
                        HOperatorSet.Difference(ho_RegionOpening9, ho_RegionDilation3, out ho_RegionDifference3
                            );
                        ho_RegionCornerPoints.Dispose();
                        // The corner points are built from the four corners assembled above. The
                        // enclosing test guarantees that all four exist.
                        HOperatorSet.GenRegionPoints(out ho_RegionCornerPoints, hv_RowCorner, hv_ColCorner);
                        ho_RegionCircles.Dispose();
                        // A dilation radius of 500.5 keeps only border pieces within about 500
                        // pixels of a corner, so the measured pieces are the chamfer gaps.
                        HOperatorSet.DilationCircle(ho_RegionCornerPoints, out ho_RegionCircles,
                            500.5);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RegionDifference3, ho_RegionCircles,
                                out ExpTmpOutVar_0);
                            ho_RegionDifference3.Dispose();
                            ho_RegionDifference3 = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions4.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference3, out ho_ConnectedRegions4
                            );
                        hv_DiaRow1.Dispose(); hv_DiaColumn1.Dispose(); hv_DiaRow2.Dispose(); hv_DiaColumn2.Dispose(); hv_Diameter.Dispose();
                        // DiameterRegion returns the largest extent of each connected border gap,
                        // one value per piece.
                        HOperatorSet.DiameterRegion(ho_ConnectedRegions4, out hv_DiaRow1, out hv_DiaColumn1,
                            out hv_DiaRow2, out hv_DiaColumn2, out hv_Diameter);
                        if ((int)(new HTuple(new HTuple(hv_Diameter.TupleLength()).TupleGreater(2)
                            )) != 0)
                        {
                            hv_SortedDiameter.Dispose();
                            // TupleSort sorts ascending. TupleInverse then reverses the order, so
                            // index 0 holds the largest diameter.
                            HOperatorSet.TupleSort(hv_Diameter, out hv_SortedDiameter);
                            {
                                HTuple ExpTmpOutVar_0;
                                HOperatorSet.TupleInverse(hv_SortedDiameter, out ExpTmpOutVar_0);
                                hv_SortedDiameter.Dispose();
                                hv_SortedDiameter = ExpTmpOutVar_0;
                            }
                            hv_SelectedDiameter.Dispose();
                            // Takes the second and third largest diameters after a descending
                            // sort. The largest is skipped. Example: diameters 120, 60, 58 and 40
                            // give a MeanDiameter of 59. The guard above requires at least three
                            // diameters, so index 2 exists.
                            HOperatorSet.TupleSelect(hv_SortedDiameter, new HTuple(1).TupleConcat(2), out hv_SelectedDiameter);
                            hv_MeanDiameter.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_MeanDiameter = hv_SelectedDiameter.TupleMean();
                            }
                            hv_o_MeanDiameter.Dispose();
                            hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
                        }
                    }
                    ho_RegionIntersection3.Dispose();
                    // Intersecting with the filled area keeps only gradient inside the cell
                    // outline before small pieces are removed.
                    HOperatorSet.Intersection(ho_RegionOpening8, ho_ImageThreshold1, out ho_RegionIntersection3);
                    ho_ConnectedRegions5.Dispose();
                    HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions5);
                    ho_SelectedRegions1.Dispose();
                    // The upper limit of 9999999999 accepts any area. Only pieces under 100 pixels
                    // are dropped.
                    HOperatorSet.SelectShape(ho_ConnectedRegions5, out ho_SelectedRegions1, "area",
                        "and", 100, 9999999999L);
                    ho_RegionUnion1.Dispose();
                    // Union1 joins the kept gradient pieces into one region before the full-width
                    // closing.
                    HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnion1);
                    ho_RegHD.Dispose();
                    // The closing is a full image width wide, so RegHD fills each row span between
                    // gradient pieces.
                    HOperatorSet.ClosingRectangle1(ho_RegionUnion1, out ho_RegHD,
                        hv_Width, 51);
                    // The value 35 separates the two corner routines. Values above 35 use
                    // CalBigCornerLine, which also returns SlideLength. Values of 35 or below use
                    // CalSmallCornerLine, and SlideLength stays at the four zeros set at the
                    // start.
                    if ((int)(new HTuple(hv_MeanDiameter.TupleGreater(35))) != 0)
                    {
                        ho_ErrorRegion.Dispose();
                        hv_SlideLength.Dispose();
                        // CalBigCornerLine receives the filled area, RegHD, all four lines, the
                        // diameter and the corners. It returns the error region and a new
                        // SlideLength that replaces the four zeros.
                        this.CalBigCornerLine(ho_RegionOpening8, ho_RegHD, ho_o_LineL,
                            ho_o_LineU, ho_o_LineR, ho_o_LineD, out ho_ErrorRegion, hv_MeanDiameter,
                            hv_RowCorner, hv_ColCorner, out hv_SlideLength);
                        ho_StdCellRegion.Dispose();
                        // StdCellRegion is the filled area minus the corner error regions. The
                        // small-chamfer path additionally keeps only the largest connected piece.
                        HOperatorSet.Difference(ho_RegionOpening8, ho_ErrorRegion, out ho_StdCellRegion);
                    }
                    else
                    {
                        using (new HDevDisposeHelper())
                        {
                            hv_AngleL.Dispose();
                            // AngleLx measures the left side, from the upper left corner at index
                            // 0 to the lower left corner at index 2.
                            HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                                hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_AngleL);
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_AngleR.Dispose();
                            // The right side is measured from corner 1 to corner 3 in the same
                            // way.
                            HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1),
                                hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_AngleR);
                        }
                        hv_AngleDiff.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Deviation of each side line from vertical. Example: an angle of 88°
                            // gives |88°-90°| = 2°, and an angle of -91° gives 1°. The side
                            // closest to vertical is chosen below.
                            hv_AngleDiff = (((hv_AngleL.TupleConcat(hv_AngleR)).TupleAbs()) -
                                (new HTuple(90).TupleRad())).TupleAbs();
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_MinIndex.Dispose();
                            // TupleFind returns every index holding the minimum deviation. Only
                            // the first is used, so a tie picks the left side.
                            HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_MinIndex);
                        }
                        hv_AngleStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // The chamfer angles are set 45° either side of the smallest
                            // deviation. Example: a deviation of 2° gives 47° and -43° in radians.
                            // The four entries follow corner order 0 to 3 as start, end, end,
                            // start, with the signs +1, -1, +1, -1.
                            hv_AngleStart = (hv_AngleDiff.TupleSelect(hv_MinIndex.TupleSelect(0))) + (new HTuple(45).TupleRad
                                ());
                        }
                        hv_AngleEnd.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_AngleEnd = (hv_AngleDiff.TupleSelect(hv_MinIndex.TupleSelect(0))) - (new HTuple(45).TupleRad
                                ());
                        }
                        hv_CornerAngles.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_CornerAngles = new HTuple();
                            // With corner order upper left, upper right, lower left, lower right,
                            // the upper left and lower right corners get AngleStart, and the other
                            // two get AngleEnd.
                            hv_CornerAngles = hv_CornerAngles.TupleConcat(new HTuple[] {
                hv_AngleStart,
                hv_AngleEnd,
                hv_AngleEnd,
                hv_AngleStart });
                        }
                        hv_AngleSign.Dispose();
                        hv_AngleSign = new HTuple();
                        hv_AngleSign[0] = 1;
                        hv_AngleSign[1] = -1;
                        hv_AngleSign[2] = 1;
                        hv_AngleSign[3] = -1;
                        ho_ErrorRegion.Dispose();
                        // CalSmallCornerLine gets the grey image instead of RegHD, plus the
                        // per-corner angles and signs. It returns only the error region, so
                        // SlideLength keeps its zeros.
                        this.CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_ErrorRegion,
                            hv_MeanDiameter, hv_RowCorner, hv_ColCorner, hv_CornerAngles, hv_AngleSign);
                        ho_RegionDifference4.Dispose();
                        // The Difference yields a single region. Connection then splits it so that
                        // the max_area selection can compare the pieces.
                        HOperatorSet.Difference(ho_RegionOpening8, ho_ErrorRegion, out ho_RegionDifference4
                            );
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Connection(ho_RegionDifference4, out ExpTmpOutVar_0);
                            ho_RegionDifference4.Dispose();
                            ho_RegionDifference4 = ExpTmpOutVar_0;
                        }
                        ho_StdCellRegion.Dispose();
                        // Only the largest connected piece remains, so corner fragments cut off by
                        // the error region are dropped.
                        HOperatorSet.SelectShapeStd(ho_RegionDifference4, out ho_StdCellRegion, "max_area",
                            70);
                    }
                }
                ho_BadCellRegion.Dispose();
                HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
                ho_RegionCellBreak.Dispose();
                HOperatorSet.GenEmptyObj(out ho_RegionCellBreak);
                // From here every local is disposed before the early return. The out parameters
                // are not in this list, so the caller receives the live regions and must dispose
                // them.
                ho_ImageGrayOpening.Dispose();
                ho_ImageMean.Dispose();
                ho_ImageSobelAmp.Dispose();
                ho_ImageAbs.Dispose();
                ho_ImageGrayOpeningAbs.Dispose();
                ho_ImageSub.Dispose();
                ho_RegionColBig.Dispose();
                ho_ImageSub1.Dispose();
                ho_RegionRowBig.Dispose();
                ho_ImageThreshold.Dispose();
                ho_ImageSubH.Dispose();
                ho_RegionBright.Dispose();
                ho_RegionBrightCol.Dispose();
                ho_RegionBrightRow.Dispose();
                ho_RegionClosing.Dispose();
                ho_RegionFillUp.Dispose();
                ho_RegionRowDilation.Dispose();
                ho_RegionColDilation.Dispose();
                ho_RegionIntersection.Dispose();
                ho_RegionDilation.Dispose();
                ho_RegionClosing1.Dispose();
                ho_RegionOpening7.Dispose();
                ho_RegionUnion.Dispose();
                ho_RegionDilation1.Dispose();
                ho_RegionDifference.Dispose();
                ho_RegionDilation2.Dispose();
                ho_ConnectedRegions.Dispose();
                ho_SelectedRegions.Dispose();
                ho_ConnectedRegions1.Dispose();
                ho_RegionBottom.Dispose();
                ho_RegionSort.Dispose();
                ho_RegionHline.Dispose();
                ho_RegionClosing2.Dispose();
                ho_RegionMoved.Dispose();
                ho_regionBig.Dispose();
                ho_Rectangle.Dispose();
                ho_RegionIntersection1.Dispose();
                ho_ObjectSelected.Dispose();
                ho_RegionLines.Dispose();
                ho_RegionCorner.Dispose();
                ho_RegionIntersection2.Dispose();
                ho_ConnectedRegions2.Dispose();
                ho_RegionCorner1.Dispose();
                ho_RegionLinesLR.Dispose();
                ho_RegionFillUp1.Dispose();
                ho_ImageSobelAmp1.Dispose();
                ho_ImageThreshold1.Dispose();
                ho_Region0.Dispose();
                ho_RegionBorder.Dispose();
                ho_RegionOpening9.Dispose();
                ho_RegionDilation3.Dispose();
                ho_RegionDifference3.Dispose();
                ho_RegionCornerPoints.Dispose();
                ho_RegionCircles.Dispose();
                ho_ConnectedRegions4.Dispose();
                ho_RegionIntersection3.Dispose();
                ho_ConnectedRegions5.Dispose();
                ho_SelectedRegions1.Dispose();
                ho_RegionUnion1.Dispose();
                ho_RegHD.Dispose();
                ho_ErrorRegion.Dispose();
                ho_RegionDifference4.Dispose();
                ho_ImageR.Dispose();
                ho_ImageG.Dispose();
                ho_ImageB.Dispose();
                ho_ImageSubBR.Dispose();
                ho_ImageDiv.Dispose();
                ho_RegionBlue.Dispose();
                ho_RegionBright1.Dispose();
                ho_RegionRed.Dispose();
                ho_RegionBack.Dispose();
                ho_RegionBackOpening.Dispose();
                ho_ConnectedRegions3.Dispose();
                ho_RegionArea.Dispose();
                ho_RegionGray.Dispose();
                ho_RegionBright2.Dispose();
                ho_RegionOpening1.Dispose();
                ho_RegionClosing3.Dispose();
                ho_ConnectedRegions6.Dispose();
                ho_SelectedRegions2.Dispose();
                ho_RegionWhite.Dispose();
                ho_RegionBright3.Dispose();
                ho_RegionDifference5.Dispose();
                ho_RegionHlines.Dispose();
                ho_RegionScan.Dispose();
                ho_RegionErosion2.Dispose();
                ho_Rectangle1.Dispose();
                ho_ConnectedRegions7.Dispose();
                ho_RegionMax.Dispose();
                ho_StructElement.Dispose();
                ho_RegionOpening2.Dispose();
                ho_RegionClosing4.Dispose();
                ho_SelectedRegions3.Dispose();
                ho_SelectedRegions4.Dispose();
                ho_RegionClosing5.Dispose();
                ho_RegionOpening3.Dispose();
                ho_RegionMoved1.Dispose();
                ho_EdgePoints.Dispose();
                ho_RegionErosion3.Dispose();
                ho_RegionBorder1.Dispose();
                ho_RegionDilation4.Dispose();
                ho_RegionOpening4.Dispose();
                ho_RegionDilation5.Dispose();
                ho_RegionUnion2.Dispose();
                ho_RegionClosing6.Dispose();
                ho_ConnectedRegions8.Dispose();
                ho_Contour.Dispose();
                ho_RegionFitLine.Dispose();
                ho_RegionLineBand.Dispose();
                ho_RegionPoints.Dispose();
                ho_RegionDilation6.Dispose();
                ho_RegionClosing7.Dispose();
                ho_RegionOpening5.Dispose();
                ho_ConnectedRegions9.Dispose();
                ho_RegionIntersection4.Dispose();
                ho_SelectedRegions5.Dispose();
                ho_RegionIntersection5.Dispose();
                ho_SortedRegions.Dispose();
                ho_EdgeLines.Dispose();
                ho_RegionOpening6.Dispose();
                ho_RegionMoved2.Dispose();
                ho_RegionDifference6.Dispose();
                ho_ConnectedRegions10.Dispose();
                ho_SelectedRegions6.Dispose();
                ho_RegionDifference7.Dispose();
                ho_RegionOpening10.Dispose();
                ho_ConnectedRegions11.Dispose();
                ho_RegionTop.Dispose();
                ho_RegionLeft.Dispose();
                ho_RegionOpening11.Dispose();
                ho_ImageZoomed.Dispose();
                ho_ImageZoomed1.Dispose();
                ho_ImageGrayOpening1.Dispose();
                ho_ImageSub2.Dispose();
                ho_RegionBad.Dispose();
                ho_RegionClosing8.Dispose();
                ho_RegionOpening12.Dispose();
                ho_ConnectedRegions12.Dispose();
                ho_RegionOutside.Dispose();
                ho_RegionUnion3.Dispose();
                ho_SelectedRegions7.Dispose();
                ho_RegionDifference8.Dispose();
                ho_RegionOpening13.Dispose();
                ho_RegionDilation7.Dispose();
                ho_RegionBrightest.Dispose();

                // Control tuples are freed the same way. hv_MeanDiameter is the local copy, and
                // the caller's MeanDiameterD tuple is never disposed here.
                hv_MeanDiameter.Dispose();
                hv_Width.Dispose();
                hv_Height.Dispose();
                hv_Area.Dispose();
                hv_Row.Dispose();
                hv_Column.Dispose();
                hv_Row1.Dispose();
                hv_Column1.Dispose();
                hv_Phi.Dispose();
                hv_Length1.Dispose();
                hv_Length2.Dispose();
                hv_RectLength1.Dispose();
                hv_RectLength2.Dispose();
                hv_Area2.Dispose();
                hv_Row2.Dispose();
                hv_Column2.Dispose();
                hv_Indices.Dispose();
                hv_AreaCorner.Dispose();
                hv_RowCornerL.Dispose();
                hv_ColCornerL.Dispose();
                hv_RowCornerR.Dispose();
                hv_ColCornerR.Dispose();
                hv_DiaRow1.Dispose();
                hv_DiaColumn1.Dispose();
                hv_DiaRow2.Dispose();
                hv_DiaColumn2.Dispose();
                hv_Diameter.Dispose();
                hv_SortedDiameter.Dispose();
                hv_SelectedDiameter.Dispose();
                hv_AngleL.Dispose();
                hv_AngleR.Dispose();
                hv_AngleDiff.Dispose();
                hv_MinIndex.Dispose();
                hv_AngleStart.Dispose();
                hv_AngleEnd.Dispose();
                hv_CornerAngles.Dispose();
                hv_AngleSign.Dispose();
                hv_Area1.Dispose();
                hv_RowCenter1.Dispose();
                hv_ColCenter1.Dispose();
                hv_Channels.Dispose();
                hv_Distances.Dispose();
                hv_Orientations.Dispose();
                hv_MaxRow.Dispose();
                hv_MaxColumn.Dispose();
                hv_MaxPhi.Dispose();
                hv_MaxLength1.Dispose();
                hv_MaxLength2.Dispose();
                hv_FlagLR.Dispose();
                hv_AreaSel.Dispose();
                hv_RowSel.Dispose();
                hv_ColSel.Dispose();
                hv_AreaOpen.Dispose();
                hv_RowOpen.Dispose();
                hv_ColOpen.Dispose();
                hv_AreaPts.Dispose();
                hv_RowPts.Dispose();
                hv_ColPts.Dispose();
                hv_RowBegin.Dispose();
                hv_ColBegin.Dispose();
                hv_RowEnd.Dispose();
                hv_ColEnd.Dispose();
                hv_Nr.Dispose();
                hv_Nc.Dispose();
                hv_Dist.Dispose();
                hv_AreaSub.Dispose();
                hv_RowSub.Dispose();
                hv_ColSub.Dispose();
                hv_AreaSorted.Dispose();
                hv_RowSorted.Dispose();
                hv_ColSorted.Dispose();
                hv_Length.Dispose();
                hv_Distance.Dispose();
                hv_Ratio.Dispose();
                hv_RowStart.Dispose();
                hv_ColStart.Dispose();
                hv_RowStop.Dispose();
                hv_ColStop.Dispose();
                hv_RectRow1.Dispose();
                hv_RectCol1.Dispose();
                hv_RectRow2.Dispose();
                hv_RectCol2.Dispose();
                hv_FlagUD.Dispose();
                hv_BadArea.Dispose();
                hv_BadRow.Dispose();
                hv_BadColumn.Dispose();

                // The gradient path returns here. The remaining code serves the other background
                // colours only.
                return;
            }

            // Only "Black" and "black" take the colour-ratio background. The test is
            // case-sensitive, so a value such as "BLACK" falls through to the 250 grey threshold.
            if ((int)(new HTuple(hv_BackColor.TupleEqual("Black")).TupleOr(new HTuple(hv_BackColor.TupleEqual(
                "black")))) != 0)
            {
                ho_ImageR.Dispose(); ho_ImageG.Dispose(); ho_ImageB.Dispose();
                // Decompose3 splits the colour image into three planes. On this path the
                // background comes from colour relations rather than from the grey level.
                HOperatorSet.Decompose3(ho_ImageColor, out ho_ImageR, out ho_ImageG,
                    out ho_ImageB);
                ho_ImageSubBR.Dispose();
                // B-R is scaled by 3 and offset by 128. A threshold of 158 therefore means blue
                // exceeds red by at least 10, since (158-128)/3 = 10.
                HOperatorSet.SubImage(ho_ImageB, ho_ImageR, out ho_ImageSubBR,
                    3, 128);
                ho_ImageDiv.Dispose();
                // R/B is scaled by 100. At least 130 means red is 1.3 times blue or more. The
                // range 1 to 100 further down means red is at most blue.
                HOperatorSet.DivImage(ho_ImageR, ho_ImageB, out ho_ImageDiv,
                    100, 0);
                ho_RegionBlue.Dispose();
                HOperatorSet.Threshold(ho_ImageSubBR, out ho_RegionBlue, 158, 255);
                ho_RegionBright1.Dispose();
                // Blue-dominant pixels also need B of 40 or more, so very dark pixels with a small
                // blue lead are not taken as background.
                HOperatorSet.Threshold(ho_ImageB, out ho_RegionBright1, 40, 255);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionBlue, ho_RegionBright1, out ExpTmpOutVar_0
                        );
                    ho_RegionBlue.Dispose();
                    ho_RegionBlue = ExpTmpOutVar_0;
                }
                ho_RegionRed.Dispose();
                // Red-dominant pixels likewise need R of 40 or more before they join the
                // background.
                HOperatorSet.Threshold(ho_ImageDiv, out ho_RegionRed, 130, 255);
                ho_RegionBright1.Dispose();
                HOperatorSet.Threshold(ho_ImageR, out ho_RegionBright1, 40, 255);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionRed, ho_RegionBright1, out ExpTmpOutVar_0
                        );
                    ho_RegionRed.Dispose();
                    ho_RegionRed = ExpTmpOutVar_0;
                }
                ho_RegionBack.Dispose();
                // RegionBack collects the background classes one by one: blue-dominant,
                // red-dominant, dark pixels not redder than blue, and pixels with both G and R of
                // at least 30.
                HOperatorSet.Union2(ho_RegionBlue, ho_RegionRed, out ho_RegionBack
                    );
                ho_RegionRed.Dispose();
                HOperatorSet.Threshold(ho_ImageDiv, out ho_RegionRed, 1, 100);
                ho_RegionBright1.Dispose();
                // Dark pixels with R between 5 and 20 that are not redder than blue are also
                // background.
                HOperatorSet.Threshold(ho_ImageR, out ho_RegionBright1, 5, 20);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionRed, ho_RegionBright1, out ExpTmpOutVar_0
                        );
                    ho_RegionRed.Dispose();
                    ho_RegionRed = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionBack, ho_RegionRed, out ExpTmpOutVar_0
                        );
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                ho_RegionRed.Dispose();
                // Pixels with both G and R of at least 30 are added to the background too.
                HOperatorSet.Threshold(ho_ImageG, out ho_RegionRed, 30, 255);
                ho_RegionBright1.Dispose();
                HOperatorSet.Threshold(ho_ImageR, out ho_RegionBright1, 30, 255);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_RegionRed, ho_RegionBright1, out ExpTmpOutVar_0
                        );
                    ho_RegionRed.Dispose();
                    ho_RegionRed = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionBack, ho_RegionRed, out ExpTmpOutVar_0
                        );
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.OpeningRectangle1(ho_RegionBack, out ExpTmpOutVar_0,
                        7, 1);
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_RegionBack, out ExpTmpOutVar_0,
                        11, 1);
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                ho_RegionBackOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionBack, out ho_RegionBackOpening, 31,
                    5);
                ho_ConnectedRegions3.Dispose();
                HOperatorSet.Connection(ho_RegionBackOpening, out ho_ConnectedRegions3);
                ho_RegionBackOpening.Dispose();
                // Keeps pieces of 7500 pixels or more that are at least a tenth of the image
                // height tall. This removes small bright marks from the background.
                HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_RegionBackOpening, "area",
                    "and", 7500, 9999999999L);
                using (new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShape(ho_RegionBackOpening, out ExpTmpOutVar_0, "height", "and",
                        0.1 * hv_Height, 9999999999L);
                    ho_RegionBackOpening.Dispose();
                    ho_RegionBackOpening = ExpTmpOutVar_0;
                }
                ho_RegHD.Dispose();
                // On the black path RegHD is the background itself. On the other paths it is the
                // image minus the background. Later steps treat RegHD as the area to keep, so the
                // meaning differs per path.
                HOperatorSet.Union1(ho_RegionBackOpening, out ho_RegHD);
                ho_RegionArea.Dispose();
                // RegionArea closes the large background pieces with a 71x71 square, filling gaps
                // narrower than 71 pixels between them. The horizontal scan lines are clipped to
                // this closed background.
                HOperatorSet.ClosingRectangle1(ho_RegionBackOpening, out ho_RegionArea, 71, 71);
            }
            else
            {
                // Grey, red and every other value share one background recipe that differs only in
                // the grey threshold.
                if ((int)(new HTuple(hv_BackColor.TupleEqual("Gray")).TupleOr(new HTuple(hv_BackColor.TupleEqual(
                    "gray")))) != 0)
                {
                    ho_RegionBack.Dispose();
                    // A threshold of 150 and above on the grey image marks grey background. Red
                    // uses 200, and all other values use 250.
                    HOperatorSet.Threshold(ho_Image, out ho_RegionBack, 150, 255);
                }
                else if ((int)(new HTuple(hv_BackColor.TupleEqual("Red")).TupleOr(new HTuple(hv_BackColor.TupleEqual(
                    "red")))) != 0)
                {
                    ho_RegionBack.Dispose();
                    HOperatorSet.Threshold(ho_Image, out ho_RegionBack, 200, 255);
                }
                else
                {
                    ho_RegionBack.Dispose();
                    // Every other BackColor falls here, including "White", "white" and spellings
                    // such as "GRAY" that match none of the earlier tests.
                    HOperatorSet.Threshold(ho_Image, out ho_RegionBack, 250, 255);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The same 7-wide opening, 11-wide closing and 31x5 opening as on the black
                    // path clean the thresholded background.
                    HOperatorSet.OpeningRectangle1(ho_RegionBack, out ExpTmpOutVar_0, 7,
                        1);
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_RegionBack, out ExpTmpOutVar_0, 11,
                        1);
                    ho_RegionBack.Dispose();
                    ho_RegionBack = ExpTmpOutVar_0;
                }
                ho_RegionBackOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionBack, out ho_RegionBackOpening, 31, 5);
                ho_ConnectedRegions3.Dispose();
                HOperatorSet.Connection(ho_RegionBackOpening, out ho_ConnectedRegions3);
                ho_RegionBackOpening.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_RegionBackOpening, "area", "and",
                    7500, 9999999999L);
                using (new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShape(ho_RegionBackOpening, out ExpTmpOutVar_0, "height", "and",
                        0.1 * hv_Height, 9999999999L);
                    ho_RegionBackOpening.Dispose();
                    ho_RegionBackOpening = ExpTmpOutVar_0;
                }
                ho_RegHD.Dispose();
                // The cell is the image minus the large background pieces. The 1x31 closing below
                // fills thin vertical gaps.
                HOperatorSet.Difference(ho_Image, ho_RegionBackOpening, out ho_RegHD);
                ho_RegionArea.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegHD, out ho_RegionArea, 1, 31);
            }
            // On the non-white paths, if the cell area covers over a quarter of the image and the
            // colour image has at least three channels, the area is replaced by a colour-based
            // one.
            if ((int)(new HTuple(hv_BackColor.TupleNotEqual("White")).TupleAnd(new HTuple(hv_BackColor.TupleNotEqual(
                "white")))) != 0)
            {
                hv_Area1.Dispose(); hv_RowCenter1.Dispose(); hv_ColCenter1.Dispose();
                // On the black path RegionArea is the closed background, and on the others it is
                // the closed cell area. The quarter test therefore measures different regions
                // depending on the path.
                HOperatorSet.AreaCenter(ho_RegionArea, out hv_Area1, out hv_RowCenter1, out hv_ColCenter1
                    );
                // A quarter of the image area is the limit. Example: 5000 x 4000 gives 5 million
                // pixels.
                if ((int)(new HTuple(hv_Area1.TupleGreater(0.25 * hv_Height * hv_Width))) != 0)
                {
                    hv_Channels.Dispose();
                    // CountChannels guards the colour step. A single-channel ImageColor leaves
                    // RegionArea and RegHD as computed before.
                    HOperatorSet.CountChannels(ho_ImageColor, out hv_Channels);
                    if ((int)(new HTuple(hv_Channels.TupleGreater(2))) != 0)
                    {
                        ho_ImageR.Dispose();
                        // Channel 1 is read as red and channel 3 as blue. Green is not used in
                        // this step.
                        HOperatorSet.AccessChannel(ho_ImageColor, out ho_ImageR, 1);
                        ho_ImageB.Dispose();
                        HOperatorSet.AccessChannel(ho_ImageColor, out ho_ImageB, 3);
                        ho_ImageSubBR.Dispose();
                        HOperatorSet.SubImage(ho_ImageB, ho_ImageR, out ho_ImageSubBR,
                            1, 128);
                        ho_RegionGray.Dispose();
                        // The B-R difference offset by 128 must lie between 123 and 133, so blue
                        // and red are within 5 of each other. Together with B ≥ 100 this selects
                        // bright neutral-grey pixels.
                        HOperatorSet.Threshold(ho_ImageSubBR, out ho_RegionGray, 123, 133);
                        ho_RegionBright2.Dispose();
                        HOperatorSet.Threshold(ho_ImageB, out ho_RegionBright2, 100,
                            255);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RegionGray, ho_RegionBright2, out ExpTmpOutVar_0
                                );
                            ho_RegionGray.Dispose();
                            ho_RegionGray = ExpTmpOutVar_0;
                        }
                        ho_RegionOpening1.Dispose();
                        // A 7x7 opening removes grey specks, and a 21x21 closing then fills small
                        // holes before the pieces are measured.
                        HOperatorSet.OpeningRectangle1(ho_RegionGray, out ho_RegionOpening1, 7, 7);
                        ho_RegionClosing3.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_RegionClosing3, 21, 21);
                        ho_ConnectedRegions6.Dispose();
                        HOperatorSet.Connection(ho_RegionClosing3, out ho_ConnectedRegions6);
                        ho_SelectedRegions2.Dispose();
                        // Kept pieces must have at least 15000 pixels and a maximal diameter of at
                        // least 1000, so only large grey areas count as background.
                        HOperatorSet.SelectShape(ho_ConnectedRegions6, out ho_SelectedRegions2, "area",
                            "and", 15000, 999999999);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.SelectShape(ho_SelectedRegions2, out ExpTmpOutVar_0, "max_diameter",
                                "and", 1000, 999999999);
                            ho_SelectedRegions2.Dispose();
                            ho_SelectedRegions2 = ExpTmpOutVar_0;
                        }
                        ho_RegionWhite.Dispose();
                        // Very bright pixels with R ≥ 220 and B ≥ 150 are also added to the
                        // background, after removing specks smaller than 5x5.
                        HOperatorSet.Threshold(ho_ImageR, out ho_RegionWhite, 220, 255);
                        ho_RegionBright3.Dispose();
                        HOperatorSet.Threshold(ho_ImageB, out ho_RegionBright3, 150,
                            255);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RegionWhite, ho_RegionBright3, out ExpTmpOutVar_0
                                );
                            ho_RegionWhite.Dispose();
                            ho_RegionWhite = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionWhite, out ExpTmpOutVar_0,
                                5, 5);
                            ho_RegionWhite.Dispose();
                            ho_RegionWhite = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            // Union2 yields one region that holds the bright pixels and all large
                            // grey pieces. If no grey piece passed, it is just the bright pixels.
                            HOperatorSet.Union2(ho_RegionWhite, ho_SelectedRegions2, out ExpTmpOutVar_0
                                );
                            ho_SelectedRegions2.Dispose();
                            ho_SelectedRegions2 = ExpTmpOutVar_0;
                        }
                        ho_RegionDifference5.Dispose();
                        // The new cell area is the image domain of the red channel minus that
                        // background. It replaces both RegionArea and RegHD.
                        HOperatorSet.Difference(ho_ImageR, ho_SelectedRegions2, out ho_RegionDifference5
                            );
                        ho_RegionArea.Dispose();
                        // Union1 is called twice, so RegionArea and RegHD are separate objects
                        // that are disposed independently later.
                        HOperatorSet.Union1(ho_RegionDifference5, out ho_RegionArea);
                        ho_RegHD.Dispose();
                        HOperatorSet.Union1(ho_RegionDifference5, out ho_RegHD);
                    }
                }
            }
            // Left and right lines are reset here, so non-gradient paths never return lines from
            // an earlier stage.
            ho_o_LineL.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineL);
            ho_o_LineR.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineR);
            hv_Distances.Dispose();
            // Scan lines every 40 rows starting at row 10. Example: Height 1000 gives rows 10, 50,
            // … , 970, which is 25 lines. Only pieces at least 800 wide are kept, so short
            // fragments do not give edge points.
            HOperatorSet.TupleGenSequence(10, hv_Height, 40, out hv_Distances);
            using (new HDevDisposeHelper())
            {
                hv_Orientations.Dispose();
                // TupleGenConst repeats the 90-degree orientation once per distance, so
                // GenRegionHline receives matched tuples. Example: Height 4000 gives 100 lines at
                // rows 10 to 3970.
                HOperatorSet.TupleGenConst(new HTuple(hv_Distances.TupleLength()), new HTuple(90).TupleRad(),
                    out hv_Orientations);
            }
            ho_RegionHlines.Dispose();
            HOperatorSet.GenRegionHline(out ho_RegionHlines, hv_Orientations, hv_Distances);
            ho_RegionScan.Dispose();
            // Clipping the lines to RegionArea and splitting them with Connection gives one
            // segment for each stretch of area on each line.
            HOperatorSet.Intersection(ho_RegionHlines, ho_RegionArea, out ho_RegionScan
                );
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionScan, out ExpTmpOutVar_0);
                ho_RegionScan.Dispose();
                ho_RegionScan = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SelectShape(ho_RegionScan, out ExpTmpOutVar_0, "width", "and",
                    800, 99999);
                ho_RegionScan.Dispose();
                ho_RegionScan = ExpTmpOutVar_0;
            }
            ho_ImageGrayOpening.Dispose();
            // This 11 by 31 grey opening stays in ImageGrayOpening and is reused by the top and
            // bottom gradient search further down. It must therefore be computed here, before both
            // searches.
            HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageGrayOpening, 11, 31);
            ho_ImageMean.Dispose();
            // The column mean, Sobel "x", absolute value, 5x5 top-hat and threshold of 15 repeat
            // the gradient route's chain for the side edges.
            HOperatorSet.MeanImage(ho_ImageGrayOpening, out ho_ImageMean, 1, 101);
            ho_ImageSobelAmp.Dispose();
            HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageSobelAmp, "x", 3);
            ho_ImageAbs.Dispose();
            HOperatorSet.AbsImage(ho_ImageSobelAmp, out ho_ImageAbs);
            ho_ImageGrayOpeningAbs.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageAbs, out ho_ImageGrayOpeningAbs, 5, 5);
            ho_ImageSub.Dispose();
            HOperatorSet.SubImage(ho_ImageAbs, ho_ImageGrayOpeningAbs, out ho_ImageSub, 1.5,
                0);
            ho_ImageThreshold.Dispose();
            HOperatorSet.Threshold(ho_ImageSub, out ho_ImageThreshold, 15, 255);
            ho_RegionErosion2.Dispose();
            // Erodes RegHD by 21 so that gradients right at the cell boundary survive the
            // following difference, while gradients inside the cell are removed.
            HOperatorSet.ErosionRectangle1(ho_RegHD, out ho_RegionErosion2, 21, 21
                );
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_ImageThreshold, ho_RegionErosion2, out ExpTmpOutVar_0
                    );
                ho_ImageThreshold.Dispose();
                ho_ImageThreshold = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
                ho_Rectangle1.Dispose();
                // A centred square of side Height. Example: Width 5000 and Height 4000 give
                // columns 500 to 4500. Gradient responses outside it are ignored when finding the
                // side edges. If Width is less than Height the square starts at a negative column.
                HOperatorSet.GenRectangle1(out ho_Rectangle1, 0, (hv_Width - hv_Height) / 2,
                    hv_Height, hv_Height + ((hv_Width - hv_Height) / 2));
            }
            {
                HObject ExpTmpOutVar_0;
                // Gradient outside the centred square is removed from ImageThreshold itself. Both
                // the dominant angle and the streak candidates therefore come from inside the
                // square.
                HOperatorSet.Intersection(ho_ImageThreshold, ho_Rectangle1, out ExpTmpOutVar_0
                    );
                ho_ImageThreshold.Dispose();
                ho_ImageThreshold = ExpTmpOutVar_0;
            }
            ho_ImageThreshold1.Dispose();
            // The 1x41 opening keeps only vertical runs at least 41 rows tall. ImageThreshold1
            // supplies the dominant angle here and is reused in the corner size measurement.
            HOperatorSet.OpeningRectangle1(ho_ImageThreshold, out ho_ImageThreshold1, 1,
                41);
            ho_ConnectedRegions7.Dispose();
            HOperatorSet.Connection(ho_ImageThreshold1, out ho_ConnectedRegions7);
            ho_RegionMax.Dispose();
            // Only the largest tall gradient piece is kept. Its orientation sets the structuring
            // element for the streak search.
            HOperatorSet.SelectShapeStd(ho_ConnectedRegions7, out ho_RegionMax, "max_area",
                70);
            hv_MaxRow.Dispose(); hv_MaxColumn.Dispose(); hv_MaxPhi.Dispose(); hv_MaxLength1.Dispose(); hv_MaxLength2.Dispose();
            // Only MaxPhi is used from this call. The other outputs are not read.
            HOperatorSet.SmallestRectangle2(ho_RegionMax, out hv_MaxRow, out hv_MaxColumn, out hv_MaxPhi,
                out hv_MaxLength1, out hv_MaxLength2);
            // Both side flags start at 0, so an edge is taken from the scan points unless
            // GenStdEdgeLine is chosen for it.
            hv_FlagLR.Dispose();
            hv_FlagLR = new HTuple();
            hv_FlagLR[0] = 0;
            hv_FlagLR[1] = 0;
            // With no connected gradient region, MaxPhi is empty. Both flags then stay 0, and both
            // side edges are taken from the scan points.
            if ((int)(new HTuple(new HTuple(hv_MaxPhi.TupleLength()).TupleGreater(0))) != 0)
            {
                ho_StructElement.Dispose();
                // A thin line about 43 long, tilted to the dominant edge's angle. Opening and then
                // closing with it keeps gradient streaks that run parallel to that edge.
                HOperatorSet.GenRectangle2(out ho_StructElement, 21, 21, hv_MaxPhi, 21, 0.01);
                ho_RegionOpening2.Dispose();
                // Opening and closing do not depend on where the structuring element is placed, so
                // its centre at (21, 21) does not shift the result. The opening works on
                // ImageThreshold, not on the 1x41-opened ImageThreshold1.
                HOperatorSet.Opening(ho_ImageThreshold, ho_StructElement, out ho_RegionOpening2
                    );
                ho_RegionClosing4.Dispose();
                HOperatorSet.Closing(ho_RegionOpening2, ho_StructElement, out ho_RegionClosing4
                    );
                ho_ConnectedRegions1.Dispose();
                // Each streak that survives the oriented opening and closing becomes one connected
                // candidate.
                HOperatorSet.Connection(ho_RegionClosing4, out ho_ConnectedRegions1);
                {
                    HObject ExpTmpOutVar_0;
                    // Keeps pieces starting at row 10 or later and ending no later than Height-10.
                    // This excludes pieces that touch the top or bottom border.
                    HOperatorSet.SelectShape(ho_ConnectedRegions1, out ExpTmpOutVar_0, "row1",
                        "and", 10, 5120);
                    ho_ConnectedRegions1.Dispose();
                    ho_ConnectedRegions1 = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShape(ho_ConnectedRegions1, out ExpTmpOutVar_0, "row2",
                        "and", 10, hv_Height - 10);
                    ho_ConnectedRegions1.Dispose();
                    ho_ConnectedRegions1 = ExpTmpOutVar_0;
                }
                ho_SelectedRegions3.Dispose();
                // Streaks with a maximal diameter below 100 are dropped before they are split by
                // side.
                HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions3, "max_diameter",
                    "and", 100, 99999);
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions4.Dispose();
                    // Left candidates have their centre column in the left half, from 0 to
                    // Width/2.
                    HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions4, "column",
                        "and", 0, hv_Width / 2);
                }
                ho_regionBig.Dispose();
                // regionBig unites the left candidates. Its area tests for any candidate, and it
                // is the support region for the band vote that follows.
                HOperatorSet.Union1(ho_SelectedRegions4, out ho_regionBig);
                hv_AreaSel.Dispose(); hv_RowSel.Dispose(); hv_ColSel.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_AreaSel, out hv_RowSel, out hv_ColSel
                    );
                if ((int)(new HTuple(hv_AreaSel.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    // From here the band vote repeats the gradient route's selection for this
                    // side, with a half-width of 10 across each candidate.
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions4, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1);
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_RegionClosing5.Dispose();
                    // Example: a single 3-column streak with no neighbour within 50 columns stays
                    // 3 wide after the 51-wide closing and vanishes in the 11-wide opening, so the
                    // flag becomes 1. Two parallel streaks 20 columns apart merge into one wide
                    // band, survive the opening and keep the flag at 0.
                    HOperatorSet.ClosingRectangle1(ho_ObjectSelected, out ho_RegionClosing5, 51,
                        1);
                    ho_RegionOpening3.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing5, out ho_RegionOpening3, 11,
                        1);
                    hv_AreaOpen.Dispose(); hv_RowOpen.Dispose(); hv_ColOpen.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionOpening3, out hv_AreaOpen, out hv_RowOpen,
                        out hv_ColOpen);
                    // After a 51-wide closing and an 11-wide opening, an area above 10 means a
                    // solid straight segment survived. The flag then stays 0, and the edge is
                    // rebuilt from the scan-line points further down. Otherwise the flag is set to
                    // 1 and the fitted edge from GenStdEdgeLine is used.
                    if ((int)(new HTuple(hv_AreaOpen.TupleGreater(10))) != 0)
                    {
                        if (hv_FlagLR == null)
                            hv_FlagLR = new HTuple();
                        hv_FlagLR[0] = 0;
                    }
                    else
                    {
                        if (hv_FlagLR == null)
                            hv_FlagLR = new HTuple();
                        hv_FlagLR[0] = 1;
                        ho_o_LineL.Dispose();
                        // The left line from GenStdEdgeLine replaces the empty object set at the
                        // start of the side search.
                        this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineL, "row", 5120);
                    }
                }
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions4.Dispose();
                    // Right candidates have their centre column from Width/2 to Width. A streak
                    // centred exactly on Width/2 is a candidate for both sides.
                    HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions4, "column",
                        "and", hv_Width / 2, hv_Width);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions4, out ho_regionBig);
                hv_AreaSel.Dispose(); hv_RowSel.Dispose(); hv_ColSel.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_AreaSel, out hv_RowSel, out hv_ColSel
                    );
                if ((int)(new HTuple(hv_AreaSel.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions4, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 10, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1);
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_RegionClosing5.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_ObjectSelected, out ho_RegionClosing5, 51,
                        1);
                    ho_RegionOpening3.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing5, out ho_RegionOpening3, 11,
                        1);
                    hv_AreaOpen.Dispose(); hv_RowOpen.Dispose(); hv_ColOpen.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionOpening3, out hv_AreaOpen, out hv_RowOpen,
                        out hv_ColOpen);
                    if ((int)(new HTuple(hv_AreaOpen.TupleGreater(10))) != 0)
                    {
                        if (hv_FlagLR == null)
                            hv_FlagLR = new HTuple();
                        hv_FlagLR[1] = 0;
                    }
                    else
                    {
                        if (hv_FlagLR == null)
                            hv_FlagLR = new HTuple();
                        hv_FlagLR[1] = 1;
                        ho_o_LineR.Dispose();
                        this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineR, "row", 5120);
                    }
                }
            }
            // A flag of 0 covers both "no candidate region" and "segment too solid". In either
            // case the left edge is rebuilt from the scan points.
            if ((int)(new HTuple(hv_FlagLR.TupleSelect(0).TupleEqual(0))) != 0)
            {
                ho_RegionMoved1.Dispose();
                // Shifting the scan segments one column right and subtracting them leaves only
                // each segment's first pixel, which is its left end. The right-edge block shifts
                // by -1 to keep the right end instead.
                HOperatorSet.MoveRegion(ho_RegionScan, out ho_RegionMoved1, 0, 1);
                ho_EdgePoints.Dispose();
                HOperatorSet.Difference(ho_RegionScan, ho_RegionMoved1, out ho_EdgePoints
                    );
                ho_RegionErosion3.Dispose();
                // Eroding RegionArea along rows and subtracting the result leaves a thin rim at
                // its left and right boundaries. The rim is widened and then kept only where it
                // runs vertically for at least 41 rows.
                HOperatorSet.ErosionRectangle1(ho_RegionArea, out ho_RegionErosion3, 5, 1);
                ho_RegionBorder1.Dispose();
                HOperatorSet.Difference(ho_RegionArea, ho_RegionErosion3, out ho_RegionBorder1
                    );
                ho_RegionDilation4.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionBorder1, out ho_RegionDilation4,
                    5, 1);
                ho_RegionOpening4.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDilation4, out ho_RegionOpening4, 1,
                    41);
                {
                    HObject ExpTmpOutVar_0;
                    // Only segment ends on that long vertical rim survive. Ends where a scan line
                    // leaves the area through a ragged or horizontal boundary are dropped.
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionOpening4, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                ho_RegionDilation5.Dispose();
                // Each end is widened to 3 columns, and a 51-row closing links ends on
                // neighbouring scan lines, 40 rows apart, when their columns differ by at most 2.
                // Example: ends on rows 10, 50 and 90 form a chain 81 rows tall that passes the
                // 80-row test, while two linked ends reach only 41 rows.
                HOperatorSet.DilationRectangle1(ho_EdgePoints, out ho_RegionDilation5, 3,
                    1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_RegionDilation5, out ho_RegionUnion2);
                ho_RegionClosing6.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionUnion2, out ho_RegionClosing6, 1,
                    51);
                ho_ConnectedRegions8.Dispose();
                HOperatorSet.Connection(ho_RegionClosing6, out ho_ConnectedRegions8);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShape(ho_ConnectedRegions8, out ExpTmpOutVar_0, "height", "and",
                        80, 99999);
                    ho_ConnectedRegions8.Dispose();
                    ho_ConnectedRegions8 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union1(ho_ConnectedRegions8, out ExpTmpOutVar_0);
                    ho_ConnectedRegions8.Dispose();
                    ho_ConnectedRegions8 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Intersecting with the chains reduces the set back to single end points, now
                    // only those that belong to a long enough chain.
                    HOperatorSet.Intersection(ho_EdgePoints, ho_ConnectedRegions8, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Drops end points in columns 0 and 1. These come from segments that touch the
                    // image border and are not a cell edge.
                    HOperatorSet.SelectShape(ho_EdgePoints, out ExpTmpOutVar_0, "column1",
                        "and", 2, 99999);
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Sorting by row orders the ends from top to bottom, which the start and stop
                    // extrapolation further on relies on.
                    HOperatorSet.SortRegion(ho_EdgePoints, out ExpTmpOutVar_0, "first_point",
                        "true", "row");
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                ho_o_LineL.Dispose();
                HOperatorSet.GenEmptyObj(out ho_o_LineL);
                hv_AreaPts.Dispose(); hv_RowPts.Dispose(); hv_ColPts.Dispose();
                HOperatorSet.AreaCenter(ho_EdgePoints, out hv_AreaPts, out hv_RowPts, out hv_ColPts
                    );
                // More than 5 points are needed for the line fit. Fewer leave o_LineL empty,
                // because it was reset just above.
                if ((int)(new HTuple(new HTuple(hv_RowPts.TupleLength()).TupleGreater(5))) != 0)
                {
                    ho_Contour.Dispose();
                    // The sorted end points form a polygon contour, so FitLineContourXld can fit
                    // one line through all of them.
                    HOperatorSet.GenContourPolygonXld(out ho_Contour, hv_RowPts,
                        hv_ColPts);
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Nr.Dispose(); hv_Nc.Dispose(); hv_Dist.Dispose();
                    // Runs a Tukey robust fit over all points (-1), with no end points ignored
                    // (0), 5 iterations and a clipping factor of 2. The result is only used to
                    // place the band that filters points.
                    HOperatorSet.FitLineContourXld(ho_Contour, "tukey", -1, 0, 5,
                        2, out hv_RowBegin, out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Nr,
                        out hv_Nc, out hv_Dist);
                    ho_RegionFitLine.Dispose();
                    // GenRegionLine turns the fitted segment into a one-pixel region so it can be
                    // widened into a band.
                    HOperatorSet.GenRegionLine(out ho_RegionFitLine, hv_RowBegin, hv_ColBegin,
                        hv_RowEnd, hv_ColEnd);
                    ho_RegionLineBand.Dispose();
                    // The band is 42 wide across the edge and, after the 1x5 erosion, a little
                    // shorter than the line. Points further than about 21 columns from the fit are
                    // discarded.
                    HOperatorSet.DilationRectangle1(ho_RegionFitLine, out ho_RegionLineBand,
                        42, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ErosionRectangle1(ho_RegionLineBand, out ExpTmpOutVar_0,
                            1, 5);
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionPoints.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowPts, hv_ColPts);
                    ho_RegionDilation6.Dispose();
                    // Each point is widened to 7 columns, and a 101-row closing bridges points up
                    // to 100 rows apart, so a single skipped scan point (an 80-row gap) is
                    // tolerated. The 3-wide opening then cuts bridges narrower than 3 columns, so
                    // neighbours offset by up to 4 columns stay linked and those offset by 5 or
                    // more are split.
                    HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation6,
                        7, 1);
                    ho_RegionClosing7.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_RegionDilation6, out ho_RegionClosing7,
                        1, 101);
                    ho_RegionOpening5.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening5, 3,
                        1);
                    ho_ConnectedRegions9.Dispose();
                    HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions9);
                    ho_RegionIntersection4.Dispose();
                    // Intersecting the clusters with the original points gives each cluster as its
                    // own set of single points. Those points are 40 or more rows apart and never
                    // touch, so connect_num counts them.
                    HOperatorSet.Intersection(ho_ConnectedRegions9, ho_RegionPoints, out ho_RegionIntersection4
                        );
                    ho_SelectedRegions5.Dispose();
                    // Only clusters of at least 4 separate scan points are kept for narrowing the
                    // band. This threshold is fixed, unlike the top and bottom edges, which scale
                    // it with the point count.
                    HOperatorSet.SelectShape(ho_RegionIntersection4, out ho_SelectedRegions5, "connect_num",
                        "and", 4, 99999);
                    hv_AreaSub.Dispose(); hv_RowSub.Dispose(); hv_ColSub.Dispose();
                    HOperatorSet.AreaCenter(ho_SelectedRegions5, out hv_AreaSub, out hv_RowSub, out hv_ColSub
                        );
                    // Narrows the band only when some cluster passed. Otherwise the full 42-pixel
                    // band around the fitted line is kept, so a lack of clusters never empties the
                    // edge.
                    if ((int)(new HTuple(hv_AreaSub.TupleGreater(0))) != 0)
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionLineBand, ho_SelectedRegions5, out ExpTmpOutVar_0
                            );
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionIntersection5.Dispose();
                    // Edge points are clipped to the band. After the optional narrowing the band
                    // holds only points of large enough clusters, so those are the points kept
                    // here.
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionLineBand, out ho_RegionIntersection5
                        );
                    ho_SortedRegions.Dispose();
                    // Sorting by row again restores top-to-bottom order for the extrapolation at
                    // both ends.
                    HOperatorSet.SortRegion(ho_RegionIntersection5, out ho_SortedRegions, "first_point",
                        "true", "row");
                    hv_AreaSorted.Dispose(); hv_RowSorted.Dispose(); hv_ColSorted.Dispose();
                    HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaSorted, out hv_RowSorted,
                        out hv_ColSorted);
                    hv_Length.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Length = new HTuple(hv_ColSorted.TupleLength());
                    }
                    if ((int)(new HTuple(hv_Length.TupleGreater(2))) != 0)
                    {
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            // Distance is the length of the first step, between the two topmost
                            // kept points.
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(0), hv_ColSorted.TupleSelect(
                                0), hv_RowSorted.TupleSelect(1), hv_ColSorted.TupleSelect(1), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Extrapolates the first segment back to row 0. Ratio is the first
                            // point's row divided by the length of the first step. Example: points
                            // at row 50 and row 90 on the same column give a step length of 40 and
                            // a ratio of 1.25. RowStart is then 50 + 1.25*(50-90) = 0. This lands
                            // exactly on row 0 only when the first step is vertical. A slanted
                            // step lands short of row 0 in proportion to its length.
                            hv_Ratio = hv_RowSorted.TupleSelect(0) / hv_Distance;
                        }
                        hv_RowStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStart = hv_RowSorted.TupleSelect(0) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                0)) - (hv_RowSorted.TupleSelect(1))));
                        }
                        hv_ColStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStart = hv_ColSorted.TupleSelect(0) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                0)) - (hv_ColSorted.TupleSelect(1))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            // Distance is recomputed for the last step, between the two bottom
                            // points.
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(hv_Length - 1), hv_ColSorted.TupleSelect(
                                hv_Length - 1), hv_RowSorted.TupleSelect(hv_Length - 2), hv_ColSorted.TupleSelect(
                                hv_Length - 2), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Extrapolates the last segment forward to the bottom border. Example:
                            // Height 1000 with the last two rows at 930 and 970 gives a step of 40
                            // and a ratio of 30/40 = 0.75, so RowStop = 970 + 0.75*40 = 1000. A
                            // zero step length, from two coincident points, divides by zero and
                            // raises a HalconException.
                            hv_Ratio = (hv_Height - (hv_RowSorted.TupleSelect(hv_Length - 1))) / hv_Distance;
                        }
                        hv_RowStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStop = (hv_RowSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                hv_Length - 1)) - (hv_RowSorted.TupleSelect(hv_Length - 2))));
                        }
                        hv_ColStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStop = (hv_ColSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                hv_Length - 1)) - (hv_ColSorted.TupleSelect(hv_Length - 2))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_EdgeLines.Dispose();
                            // Builds a polyline from the chained point pairs: the extrapolated
                            // start, each sorted point, and the extrapolated stop. Concatenating
                            // Start before Sorted and Sorted before Stop pairs each point with its
                            // successor. The edge therefore follows the measured points instead of
                            // a single straight fit.
                            HOperatorSet.GenRegionLine(out ho_EdgeLines, (hv_RowStart.TupleConcat(
                                hv_RowSorted)), (hv_ColStart.TupleConcat(hv_ColSorted)), (hv_RowSorted.TupleConcat(
                                hv_RowStop)), (hv_ColSorted.TupleConcat(hv_ColStop)));
                        }
                        ho_o_LineL.Dispose();
                        // Union1 merges all polyline segments into the single left edge region.
                        HOperatorSet.Union1(ho_EdgeLines, out ho_o_LineL);
                    }
                }
            }
            // The right side is rebuilt from scan ends when FlagLR[1] is 0, either because no
            // right candidate existed or because its segment was solid.
            if ((int)(new HTuple(hv_FlagLR.TupleSelect(1).TupleEqual(0))) != 0)
            {
                ho_RegionMoved1.Dispose();
                HOperatorSet.MoveRegion(ho_RegionScan, out ho_RegionMoved1, 0, -1);
                ho_EdgePoints.Dispose();
                // With the shift of -1, the difference keeps each segment's last pixel, which is
                // its right end.
                HOperatorSet.Difference(ho_RegionScan, ho_RegionMoved1, out ho_EdgePoints
                    );
                {
                    HObject ExpTmpOutVar_0;
                    // The same RegionOpening4 border mask is used for both sides, but it is only
                    // built inside the left block. If FlagLR[0] is 1 it still holds the result of
                    // its GenEmptyObj initialisation or its last earlier assignment.
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionOpening4, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                ho_RegionDilation5.Dispose();
                // Linking and chain filtering match the left side, apart from the minimum chain
                // height.
                HOperatorSet.DilationRectangle1(ho_EdgePoints, out ho_RegionDilation5, 3,
                    1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_RegionDilation5, out ho_RegionUnion2);
                ho_RegionClosing6.Dispose();
                HOperatorSet.ClosingRectangle1(ho_RegionUnion2, out ho_RegionClosing6, 1,
                    51);
                ho_ConnectedRegions8.Dispose();
                HOperatorSet.Connection(ho_RegionClosing6, out ho_ConnectedRegions8);
                {
                    HObject ExpTmpOutVar_0;
                    // The minimum height here is 91, against 80 for the left side.
                    HOperatorSet.SelectShape(ho_ConnectedRegions8, out ExpTmpOutVar_0, "height", "and",
                        91, 99999);
                    ho_ConnectedRegions8.Dispose();
                    ho_ConnectedRegions8 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Example: ends on rows 10, 50 and 90 form an 81-row chain, which fails the 91
                    // limit. A fourth linked end on row 130 gives 121 rows and passes.
                    HOperatorSet.Union1(ho_ConnectedRegions8, out ExpTmpOutVar_0);
                    ho_ConnectedRegions8.Dispose();
                    ho_ConnectedRegions8 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_EdgePoints, ho_ConnectedRegions8, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    // Right ends must start between column 2 and Width-2. Example: for Width 5000
                    // the range is 2 to 4998, so ends in columns 0, 1 and 4999 are dropped.
                    HOperatorSet.SelectShape(ho_EdgePoints, out ExpTmpOutVar_0, "column1",
                        "and", 2, hv_Width - 2);
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SortRegion(ho_EdgePoints, out ExpTmpOutVar_0, "first_point",
                        "true", "row");
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                hv_AreaPts.Dispose(); hv_RowPts.Dispose(); hv_ColPts.Dispose();
                HOperatorSet.AreaCenter(ho_EdgePoints, out hv_AreaPts, out hv_RowPts, out hv_ColPts
                    );
                // The fit, band and cluster narrowing repeat the left-side steps on the right end
                // points, with the same limits.
                if ((int)(new HTuple(new HTuple(hv_RowPts.TupleLength()).TupleGreater(5))) != 0)
                {
                    ho_Contour.Dispose();
                    HOperatorSet.GenContourPolygonXld(out ho_Contour, hv_RowPts,
                        hv_ColPts);
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Nr.Dispose(); hv_Nc.Dispose(); hv_Dist.Dispose();
                    HOperatorSet.FitLineContourXld(ho_Contour, "tukey", -1, 0, 5,
                        2, out hv_RowBegin, out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Nr,
                        out hv_Nc, out hv_Dist);
                    ho_RegionFitLine.Dispose();
                    HOperatorSet.GenRegionLine(out ho_RegionFitLine, hv_RowBegin, hv_ColBegin,
                        hv_RowEnd, hv_ColEnd);
                    ho_RegionLineBand.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionFitLine, out ho_RegionLineBand,
                        42, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ErosionRectangle1(ho_RegionLineBand, out ExpTmpOutVar_0,
                            1, 5);
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionPoints.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowPts, hv_ColPts);
                    ho_RegionDilation6.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation6,
                        7, 1);
                    ho_RegionClosing7.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_RegionDilation6, out ho_RegionClosing7,
                        1, 101);
                    ho_RegionOpening5.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening5, 3,
                        1);
                    ho_ConnectedRegions9.Dispose();
                    HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions9);
                    ho_RegionIntersection4.Dispose();
                    HOperatorSet.Intersection(ho_ConnectedRegions9, ho_RegionPoints, out ho_RegionIntersection4
                        );
                    ho_SelectedRegions5.Dispose();
                    HOperatorSet.SelectShape(ho_RegionIntersection4, out ho_SelectedRegions5, "connect_num",
                        "and", 4, 99999);
                    hv_AreaSub.Dispose(); hv_RowSub.Dispose(); hv_ColSub.Dispose();
                    HOperatorSet.AreaCenter(ho_SelectedRegions5, out hv_AreaSub, out hv_RowSub, out hv_ColSub
                        );
                    if ((int)(new HTuple(hv_AreaSub.TupleGreater(0))) != 0)
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionLineBand, ho_SelectedRegions5, out ExpTmpOutVar_0
                            );
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionIntersection5.Dispose();
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionLineBand, out ho_RegionIntersection5
                        );
                    ho_SortedRegions.Dispose();
                    HOperatorSet.SortRegion(ho_RegionIntersection5, out ho_SortedRegions, "first_point",
                        "true", "row");
                    hv_AreaSorted.Dispose(); hv_RowSorted.Dispose(); hv_ColSorted.Dispose();
                    HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaSorted, out hv_RowSorted,
                        out hv_ColSorted);
                    hv_Length.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Length = new HTuple(hv_ColSorted.TupleLength());
                    }
                    if ((int)(new HTuple(hv_Length.TupleGreater(2))) != 0)
                    {
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(0), hv_ColSorted.TupleSelect(
                                0), hv_RowSorted.TupleSelect(1), hv_ColSorted.TupleSelect(1), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Example: a first kept point on row 10 with the next on row 50 in the
                            // same column gives a Ratio of 10/40 = 0.25 and RowStart = 10 -
                            // 0.25*40 = 0.
                            hv_Ratio = hv_RowSorted.TupleSelect(0) / hv_Distance;
                        }
                        hv_RowStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStart = hv_RowSorted.TupleSelect(0) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                0)) - (hv_RowSorted.TupleSelect(1))));
                        }
                        hv_ColStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStart = hv_ColSorted.TupleSelect(0) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                0)) - (hv_ColSorted.TupleSelect(1))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(hv_Length - 1), hv_ColSorted.TupleSelect(
                                hv_Length - 1), hv_RowSorted.TupleSelect(hv_Length - 2), hv_ColSorted.TupleSelect(
                                hv_Length - 2), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Ratio = (hv_Height - (hv_RowSorted.TupleSelect(hv_Length - 1))) / hv_Distance;
                        }
                        hv_RowStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStop = (hv_RowSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                hv_Length - 1)) - (hv_RowSorted.TupleSelect(hv_Length - 2))));
                        }
                        hv_ColStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStop = (hv_ColSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                hv_Length - 1)) - (hv_ColSorted.TupleSelect(hv_Length - 2))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_EdgeLines.Dispose();
                            HOperatorSet.GenRegionLine(out ho_EdgeLines, (hv_RowStart.TupleConcat(
                                hv_RowSorted)), (hv_ColStart.TupleConcat(hv_ColSorted)), (hv_RowSorted.TupleConcat(
                                hv_RowStop)), (hv_ColSorted.TupleConcat(hv_ColStop)));
                        }
                        ho_o_LineR.Dispose();
                        // o_LineR becomes the merged polyline. With too few points it stays the
                        // empty object set at the start of the side search.
                        HOperatorSet.Union1(ho_EdgeLines, out ho_o_LineR);
                    }
                }
            }
            // Top and bottom lines are reset before their search.
            ho_o_LineU.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineU);
            ho_o_LineD.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineD);
            ho_RegionArea.Dispose();
            // RegionArea is rebuilt from RegHD with a 31x5 closing before the top/bottom scan. The
            // left/right scan used the earlier, background-specific RegionArea.
            HOperatorSet.ClosingRectangle1(ho_RegHD, out ho_RegionArea, 31, 5);
            hv_Distances.Dispose();
            // Scan lines every 80 units starting at 10, with an orientation of 0. The kept pieces
            // must be at least 800 tall, so these are used for the top and bottom edges.
            HOperatorSet.TupleGenSequence(10, hv_Width, 80, out hv_Distances);
            using (new HDevDisposeHelper())
            {
                hv_Orientations.Dispose();
                HOperatorSet.TupleGenConst(new HTuple(hv_Distances.TupleLength()), new HTuple(0).TupleRad(),
                    out hv_Orientations);
            }
            ho_RegionHlines.Dispose();
            HOperatorSet.GenRegionHline(out ho_RegionHlines, hv_Orientations, hv_Distances);
            ho_RegionScan.Dispose();
            // These lines are clipped to the rebuilt RegionArea, so on every non-gradient path the
            // top and bottom ends come from RegHD. Example: Width 5000 gives 63 lines at columns
            // 10 to 4970.
            HOperatorSet.Intersection(ho_RegionHlines, ho_RegionArea, out ho_RegionScan
                );
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionScan, out ExpTmpOutVar_0);
                ho_RegionScan.Dispose();
                ho_RegionScan = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SelectShape(ho_RegionScan, out ExpTmpOutVar_0, "height", "and",
                    800, 99999);
                ho_RegionScan.Dispose();
                ho_RegionScan = ExpTmpOutVar_0;
            }
            hv_RectRow1.Dispose(); hv_RectCol1.Dispose(); hv_RectRow2.Dispose(); hv_RectCol2.Dispose();
            // SmallestRectangle1 returns one bounding box per vertical segment. RectRow1/RectCol1
            // give its upper end, and RectRow2/RectCol2 its lower end, for the two point sets that
            // follow.
            HOperatorSet.SmallestRectangle1(ho_RegionScan, out hv_RectRow1, out hv_RectCol1,
                out hv_RectRow2, out hv_RectCol2);
            ho_ImageMean.Dispose();
            // This uses the 11 by 31 grey opening computed for the sides, smoothed 101 columns
            // wide before Sobel "y".
            HOperatorSet.MeanImage(ho_ImageGrayOpening, out ho_ImageMean, 101, 1);
            ho_ImageSobelAmp.Dispose();
            HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageSobelAmp, "y", 3);
            ho_ImageAbs.Dispose();
            HOperatorSet.AbsImage(ho_ImageSobelAmp, out ho_ImageAbs);
            ho_ImageGrayOpeningAbs.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageAbs, out ho_ImageGrayOpeningAbs, 5, 5);
            ho_ImageSub1.Dispose();
            HOperatorSet.SubImage(ho_ImageAbs, ho_ImageGrayOpeningAbs, out ho_ImageSub1, 1.5,
                0);
            ho_ImageThreshold.Dispose();
            // Unlike the side search, this threshold is not clipped to the eroded RegHD or to the
            // centred square, so gradient anywhere in the image counts.
            HOperatorSet.Threshold(ho_ImageSub1, out ho_ImageThreshold, 15, 255);
            ho_RegionOpening6.Dispose();
            // The 41x1 opening keeps horizontal runs at least 41 columns long. As on the sides,
            // its largest piece only supplies MaxPhi.
            HOperatorSet.OpeningRectangle1(ho_ImageThreshold, out ho_RegionOpening6, 41,
                1);
            ho_ConnectedRegions7.Dispose();
            HOperatorSet.Connection(ho_RegionOpening6, out ho_ConnectedRegions7);
            ho_RegionMax.Dispose();
            HOperatorSet.SelectShapeStd(ho_ConnectedRegions7, out ho_RegionMax, "max_area",
                70);
            hv_MaxRow.Dispose(); hv_MaxColumn.Dispose(); hv_MaxPhi.Dispose(); hv_MaxLength1.Dispose(); hv_MaxLength2.Dispose();
            HOperatorSet.SmallestRectangle2(ho_RegionMax, out hv_MaxRow, out hv_MaxColumn, out hv_MaxPhi,
                out hv_MaxLength1, out hv_MaxLength2);
            // Both top and bottom flags start at 0, which means rebuild from scan points.
            hv_FlagUD.Dispose();
            hv_FlagUD = new HTuple();
            hv_FlagUD[0] = 0;
            hv_FlagUD[1] = 0;
            // With no horizontal gradient region, both FlagUD entries stay 0, and the top and
            // bottom edges come from the scan points.
            if ((int)(new HTuple(new HTuple(hv_MaxPhi.TupleLength()).TupleGreater(0))) != 0)
            {
                ho_StructElement.Dispose();
                HOperatorSet.GenRectangle2(out ho_StructElement, 21, 21, hv_MaxPhi, 21, 0.01);
                ho_RegionOpening2.Dispose();
                // The streak opening and closing work on the unopened ImageThreshold, as on the
                // sides.
                HOperatorSet.Opening(ho_ImageThreshold, ho_StructElement, out ho_RegionOpening2
                    );
                ho_RegionClosing4.Dispose();
                HOperatorSet.Closing(ho_RegionOpening2, ho_StructElement, out ho_RegionClosing4
                    );
                ho_ConnectedRegions1.Dispose();
                // Each horizontal streak that survives becomes one connected candidate.
                HOperatorSet.Connection(ho_RegionClosing4, out ho_ConnectedRegions1);
                ho_SelectedRegions3.Dispose();
                // Top/bottom candidates need a diameter of at least 200, against 100 for the
                // sides, and the band across them is 5 wide instead of 10.
                HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions3, "max_diameter",
                    "and", 200, 99999);
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions4.Dispose();
                    // Top candidates have their centre row from 0 to Height/2, and bottom
                    // candidates from Height/2 to Height.
                    HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions4, "row",
                        "and", 0, hv_Height / 2);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions4, out ho_regionBig);
                hv_AreaSel.Dispose(); hv_RowSel.Dispose(); hv_ColSel.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_AreaSel, out hv_RowSel, out hv_ColSel
                    );
                if ((int)(new HTuple(hv_AreaSel.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    // The band vote follows, with a half-width of 5 across the top candidates.
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions4, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 5, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1);
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_RegionClosing5.Dispose();
                    // The test runs along columns here (1x51 closing, 1x11 opening), which is the
                    // transpose of the side-edge test.
                    HOperatorSet.ClosingRectangle1(ho_ObjectSelected, out ho_RegionClosing5, 1,
                        51);
                    ho_RegionOpening3.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing5, out ho_RegionOpening3, 1,
                        11);
                    hv_AreaOpen.Dispose(); hv_RowOpen.Dispose(); hv_ColOpen.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionOpening3, out hv_AreaOpen, out hv_RowOpen,
                        out hv_ColOpen);
                    // Area above 10 after the column-wise closing and opening means a segment at
                    // least 11 rows thick survived. The flag then stays 0, and the top edge is
                    // rebuilt from scan ends.
                    if ((int)(new HTuple(hv_AreaOpen.TupleGreater(10))) != 0)
                    {
                        if (hv_FlagUD == null)
                            hv_FlagUD = new HTuple();
                        hv_FlagUD[0] = 0;
                    }
                    else
                    {
                        if (hv_FlagUD == null)
                            hv_FlagUD = new HTuple();
                        hv_FlagUD[0] = 1;
                        ho_o_LineU.Dispose();
                        // The top line comes from GenStdEdgeLine in "column" mode when no thick
                        // segment survived.
                        this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineU, "column", 5120);
                    }
                }
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions4.Dispose();
                    HOperatorSet.SelectShape(ho_SelectedRegions3, out ho_SelectedRegions4, "row",
                        "and", hv_Height / 2, hv_Height);
                }
                ho_regionBig.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions4, out ho_regionBig);
                hv_AreaSel.Dispose(); hv_RowSel.Dispose(); hv_ColSel.Dispose();
                HOperatorSet.AreaCenter(ho_regionBig, out hv_AreaSel, out hv_RowSel, out hv_ColSel
                    );
                if ((int)(new HTuple(hv_AreaSel.TupleGreater(0))) != 0)
                {
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_SelectedRegions4, out hv_Row1, out hv_Column1,
                        out hv_Phi, out hv_Length1, out hv_Length2);
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 0.5 * hv_Width,
                            out hv_RectLength1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_RectLength2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_Length1.TupleLength()), 5, out hv_RectLength2);
                    }
                    ho_Rectangle.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_Phi,
                        hv_RectLength1, hv_RectLength2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle, ho_regionBig, out ho_RegionIntersection1);
                    hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area2, out hv_Row2, out hv_Column2
                        );
                    using (new HDevDisposeHelper())
                    {
                        hv_Indices.Dispose();
                        HOperatorSet.TupleFind(hv_Area2, hv_Area2.TupleMax(), out hv_Indices);
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_ObjectSelected.Dispose();
                        HOperatorSet.SelectObj(ho_RegionIntersection1, out ho_ObjectSelected, ((hv_Indices.TupleSelect(
                            0))) + 1);
                    }
                    ho_RegionClosing5.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_ObjectSelected, out ho_RegionClosing5, 1,
                        51);
                    ho_RegionOpening3.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing5, out ho_RegionOpening3, 1,
                        11);
                    hv_AreaOpen.Dispose(); hv_RowOpen.Dispose(); hv_ColOpen.Dispose();
                    HOperatorSet.AreaCenter(ho_RegionOpening3, out hv_AreaOpen, out hv_RowOpen,
                        out hv_ColOpen);
                    if ((int)(new HTuple(hv_AreaOpen.TupleGreater(10))) != 0)
                    {
                        if (hv_FlagUD == null)
                            hv_FlagUD = new HTuple();
                        hv_FlagUD[1] = 0;
                    }
                    else
                    {
                        if (hv_FlagUD == null)
                            hv_FlagUD = new HTuple();
                        hv_FlagUD[1] = 1;
                        ho_o_LineD.Dispose();
                        this.GenStdEdgeLine(ho_ObjectSelected, out ho_o_LineD, "column", 5120);
                    }
                }
            }
            // The top edge is rebuilt from scan ends when FlagUD[0] is 0.
            if ((int)(new HTuple(hv_FlagUD.TupleSelect(0).TupleEqual(0))) != 0)
            {
                ho_EdgePoints.Dispose();
                // The edge points are the top-left corners of the bounding boxes of the vertical
                // scan segments, so each one is the top end of a segment. The bottom block uses
                // RectRow2/RectCol2 for the lower ends.
                HOperatorSet.GenRegionPoints(out ho_EdgePoints, hv_RectRow1, hv_RectCol1);
                ho_RegionMoved2.Dispose();
                // Moving the area up by one row and subtracting the original leaves the pixels
                // just above its upper boundary. These are then kept only where they form
                // horizontal runs at least 21 long.
                HOperatorSet.MoveRegion(ho_RegionArea, out ho_RegionMoved2, -1, 0);
                ho_RegionDifference6.Dispose();
                HOperatorSet.Difference(ho_RegionMoved2, ho_RegionArea, out ho_RegionDifference6
                    );
                ho_RegionDilation4.Dispose();
                // The one-row rim is grown to 5 rows before the 21-column opening. The bottom
                // block uses 7 rows and a 41-column opening instead.
                HOperatorSet.DilationRectangle1(ho_RegionDifference6, out ho_RegionDilation4, 1,
                    5);
                ho_RegionOpening4.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDilation4, out ho_RegionOpening4, 21,
                    1);
                ho_ConnectedRegions10.Dispose();
                HOperatorSet.Connection(ho_RegionOpening4, out ho_ConnectedRegions10);
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions6.Dispose();
                    // Keeps only pieces whose column1 and column2 both lie within 2 and Width-2,
                    // which drops boundary pieces that touch the left or right image border.
                    HOperatorSet.SelectShape(ho_ConnectedRegions10, out ho_SelectedRegions6, ((new HTuple("column1")).TupleConcat(
                        "column2")), "and", ((new HTuple(2)).TupleConcat(2)), ((hv_Width - 2)).TupleConcat(
                        hv_Width - 2));
                }
                ho_RegionOpening4.Dispose();
                // RegionOpening4 is reused here for the merged top rim and replaces the side rim
                // mask it held before.
                HOperatorSet.Union1(ho_SelectedRegions6, out ho_RegionOpening4);
                {
                    HObject ExpTmpOutVar_0;
                    // Only segment tops that lie on that rim are kept as edge points.
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionOpening4, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // GenRegionPoints made one region for all points, so Connection splits it into
                    // single points. Points 80 columns apart never touch, so each remains its own
                    // region.
                    HOperatorSet.Connection(ho_EdgePoints, out ExpTmpOutVar_0);
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SortRegion(ho_EdgePoints, out ExpTmpOutVar_0, "first_point",
                        "true", "column");
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                hv_AreaPts.Dispose(); hv_RowPts.Dispose(); hv_ColPts.Dispose();
                // AreaCenter yields one row and column per kept point, in column order.
                HOperatorSet.AreaCenter(ho_EdgePoints, out hv_AreaPts, out hv_RowPts, out hv_ColPts
                    );
                // The top and bottom edges need only more than 3 points, against more than 5 for
                // the sides.
                if ((int)(new HTuple(new HTuple(hv_RowPts.TupleLength()).TupleGreater(3)
                    )) != 0)
                {
                    ho_Contour.Dispose();
                    HOperatorSet.GenContourPolygonXld(out ho_Contour, hv_RowPts,
                        hv_ColPts);
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Nr.Dispose(); hv_Nc.Dispose(); hv_Dist.Dispose();
                    HOperatorSet.FitLineContourXld(ho_Contour, "tukey", -1, 0, 5,
                        2, out hv_RowBegin, out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Nr,
                        out hv_Nc, out hv_Dist);
                    ho_RegionFitLine.Dispose();
                    HOperatorSet.GenRegionLine(out ho_RegionFitLine, hv_RowBegin, hv_ColBegin,
                        hv_RowEnd, hv_ColEnd);
                    ho_RegionLineBand.Dispose();
                    // The band here is 41 rows tall across the edge and is not shortened at its
                    // ends, unlike the 42-column band of the sides.
                    HOperatorSet.DilationRectangle1(ho_RegionFitLine, out ho_RegionLineBand,
                        1, 41);
                    ho_RegionPoints.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowPts, hv_ColPts);
                    ho_RegionDilation6.Dispose();
                    // Points are widened to 7 rows, and a 101-column closing links neighbours 80
                    // columns apart. A skipped scan point leaves a 160-column gap that is not
                    // bridged. The 3-row opening then splits neighbours whose rows differ by 5 or
                    // more.
                    HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation6,
                        1, 7);
                    ho_RegionClosing7.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_RegionDilation6, out ho_RegionClosing7,
                        101, 1);
                    ho_RegionOpening5.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening5, 1,
                        3);
                    ho_ConnectedRegions9.Dispose();
                    HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions9);
                    ho_RegionIntersection4.Dispose();
                    HOperatorSet.Intersection(ho_ConnectedRegions9, ho_RegionPoints, out ho_RegionIntersection4
                        );
                    using (new HDevDisposeHelper())
                    {
                        ho_SelectedRegions5.Dispose();
                        // The minimum number of connected pieces is the larger of 10 and 70 % of
                        // the point count. Example: 30 points need 21 pieces and 10 points need
                        // 10. A cluster therefore only narrows the fit band when it holds most of
                        // the scan points.
                        HOperatorSet.SelectShape(ho_RegionIntersection4, out ho_SelectedRegions5, "connect_num",
                            "and", new HTuple(10).TupleMax2(0.7 * new HTuple(hv_RowPts.TupleLength())), 99999);
                    }
                    hv_AreaSub.Dispose(); hv_RowSub.Dispose(); hv_ColSub.Dispose();
                    HOperatorSet.AreaCenter(ho_SelectedRegions5, out hv_AreaSub, out hv_RowSub, out hv_ColSub
                        );
                    if ((int)(new HTuple(hv_AreaSub.TupleGreater(0))) != 0)
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionLineBand, ho_SelectedRegions5, out ExpTmpOutVar_0
                            );
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionIntersection5.Dispose();
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionLineBand, out ho_RegionIntersection5
                        );
                    ho_SortedRegions.Dispose();
                    // Sorting by column orders the points from left to right for the extrapolation
                    // to column 0 and to Width.
                    HOperatorSet.SortRegion(ho_RegionIntersection5, out ho_SortedRegions, "first_point",
                        "true", "column");
                    hv_AreaSorted.Dispose(); hv_RowSorted.Dispose(); hv_ColSorted.Dispose();
                    HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaSorted, out hv_RowSorted,
                        out hv_ColSorted);
                    hv_Length.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Length = new HTuple(hv_ColSorted.TupleLength());
                    }
                    if ((int)(new HTuple(hv_Length.TupleGreater(2))) != 0)
                    {
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            // Example: points at columns 90 and 170 on one row are 80 apart, so
                            // Ratio = 90/80 = 1.125 and ColStart = 90 - 1.125*80 = 0.
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(0), hv_ColSorted.TupleSelect(
                                0), hv_RowSorted.TupleSelect(1), hv_ColSorted.TupleSelect(1), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // This is the column counterpart of the row-0 extrapolation for the
                            // top and bottom edges. Points sorted by column are stretched to
                            // column 0 here and to Width at the other end.
                            hv_Ratio = hv_ColSorted.TupleSelect(0) / hv_Distance;
                        }
                        hv_RowStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStart = hv_RowSorted.TupleSelect(0) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                0)) - (hv_RowSorted.TupleSelect(1))));
                        }
                        hv_ColStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStart = hv_ColSorted.TupleSelect(0) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                0)) - (hv_ColSorted.TupleSelect(1))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(hv_Length - 1), hv_ColSorted.TupleSelect(
                                hv_Length - 1), hv_RowSorted.TupleSelect(hv_Length - 2), hv_ColSorted.TupleSelect(
                                hv_Length - 2), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Example: Width 5000 with the last points at columns 4890 and 4970
                            // gives Ratio = 30/80 = 0.375 and ColStop = 4970 + 0.375*80 = 5000.
                            hv_Ratio = (hv_Width - (hv_ColSorted.TupleSelect(hv_Length - 1))) / hv_Distance;
                        }
                        hv_RowStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStop = (hv_RowSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                hv_Length - 1)) - (hv_RowSorted.TupleSelect(hv_Length - 2))));
                        }
                        hv_ColStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStop = (hv_ColSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                hv_Length - 1)) - (hv_ColSorted.TupleSelect(hv_Length - 2))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_EdgeLines.Dispose();
                            HOperatorSet.GenRegionLine(out ho_EdgeLines, (hv_RowStart.TupleConcat(
                                hv_RowSorted)), (hv_ColStart.TupleConcat(hv_ColSorted)), (hv_RowSorted.TupleConcat(
                                hv_RowStop)), (hv_ColSorted.TupleConcat(hv_ColStop)));
                        }
                        ho_o_LineU.Dispose();
                        // o_LineU is the merged polyline. It stays empty if fewer than three
                        // points remain after the band.
                        HOperatorSet.Union1(ho_EdgeLines, out ho_o_LineU);
                    }
                }
            }
            // The bottom edge follows the same steps with the lower segment ends and a stricter
            // rim filter.
            if ((int)(new HTuple(hv_FlagUD.TupleSelect(1).TupleEqual(0))) != 0)
            {
                ho_EdgePoints.Dispose();
                // Each vertical segment's lower end comes from the bottom corner of its bounding
                // box.
                HOperatorSet.GenRegionPoints(out ho_EdgePoints, hv_RectRow2, hv_RectCol2);
                ho_RegionMoved2.Dispose();
                // Moving the area down one row and subtracting the original leaves the pixels just
                // below its lower boundary.
                HOperatorSet.MoveRegion(ho_RegionArea, out ho_RegionMoved2, 1, 0);
                ho_RegionDifference6.Dispose();
                HOperatorSet.Difference(ho_RegionMoved2, ho_RegionArea, out ho_RegionDifference6
                    );
                ho_RegionDilation4.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference6, out ho_RegionDilation4, 1,
                    7);
                ho_RegionOpening4.Dispose();
                // Bottom rim stretches must run at least 41 columns, against 21 for the top.
                HOperatorSet.OpeningRectangle1(ho_RegionDilation4, out ho_RegionOpening4, 41,
                    1);
                ho_ConnectedRegions10.Dispose();
                HOperatorSet.Connection(ho_RegionOpening4, out ho_ConnectedRegions10);
                using (new HDevDisposeHelper())
                {
                    ho_SelectedRegions6.Dispose();
                    // The same column range test as for the top drops rim pieces that touch the
                    // left or right image border.
                    HOperatorSet.SelectShape(ho_ConnectedRegions10, out ho_SelectedRegions6, ((new HTuple("column1")).TupleConcat(
                        "column2")), "and", ((new HTuple(2)).TupleConcat(2)), ((hv_Width - 2)).TupleConcat(
                        hv_Width - 2));
                }
                ho_RegionOpening4.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions6, out ho_RegionOpening4);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionOpening4, out ExpTmpOutVar_0
                        );
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_EdgePoints, out ExpTmpOutVar_0);
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SortRegion(ho_EdgePoints, out ExpTmpOutVar_0, "first_point",
                        "true", "column");
                    ho_EdgePoints.Dispose();
                    ho_EdgePoints = ExpTmpOutVar_0;
                }
                hv_AreaPts.Dispose(); hv_RowPts.Dispose(); hv_ColPts.Dispose();
                HOperatorSet.AreaCenter(ho_EdgePoints, out hv_AreaPts, out hv_RowPts, out hv_ColPts
                    );
                // More than 3 points are needed, the same as for the top edge.
                if ((int)(new HTuple(new HTuple(hv_RowPts.TupleLength()).TupleGreater(3)
                    )) != 0)
                {
                    ho_Contour.Dispose();
                    HOperatorSet.GenContourPolygonXld(out ho_Contour, hv_RowPts,
                        hv_ColPts);
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Nr.Dispose(); hv_Nc.Dispose(); hv_Dist.Dispose();
                    HOperatorSet.FitLineContourXld(ho_Contour, "tukey", -1, 0, 5,
                        2, out hv_RowBegin, out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Nr,
                        out hv_Nc, out hv_Dist);
                    ho_RegionFitLine.Dispose();
                    HOperatorSet.GenRegionLine(out ho_RegionFitLine, hv_RowBegin, hv_ColBegin,
                        hv_RowEnd, hv_ColEnd);
                    ho_RegionLineBand.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionFitLine, out ho_RegionLineBand,
                        1, 41);
                    ho_RegionPoints.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowPts, hv_ColPts);
                    ho_RegionDilation6.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation6,
                        1, 7);
                    ho_RegionClosing7.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_RegionDilation6, out ho_RegionClosing7,
                        101, 1);
                    ho_RegionOpening5.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening5, 1,
                        3);
                    ho_ConnectedRegions9.Dispose();
                    HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions9);
                    ho_RegionIntersection4.Dispose();
                    HOperatorSet.Intersection(ho_ConnectedRegions9, ho_RegionPoints, out ho_RegionIntersection4
                        );
                    using (new HDevDisposeHelper())
                    {
                        ho_SelectedRegions5.Dispose();
                        // The cluster threshold is again the larger of 10 and 70 % of the point
                        // count.
                        HOperatorSet.SelectShape(ho_RegionIntersection4, out ho_SelectedRegions5, "connect_num",
                            "and", new HTuple(10).TupleMax2(0.7 * new HTuple(hv_RowPts.TupleLength())), 99999);
                    }
                    hv_AreaSub.Dispose(); hv_RowSub.Dispose(); hv_ColSub.Dispose();
                    HOperatorSet.AreaCenter(ho_SelectedRegions5, out hv_AreaSub, out hv_RowSub, out hv_ColSub
                        );
                    if ((int)(new HTuple(hv_AreaSub.TupleGreater(0))) != 0)
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionLineBand, ho_SelectedRegions5, out ExpTmpOutVar_0
                            );
                        ho_RegionLineBand.Dispose();
                        ho_RegionLineBand = ExpTmpOutVar_0;
                    }
                    ho_RegionIntersection5.Dispose();
                    HOperatorSet.Intersection(ho_EdgePoints, ho_RegionLineBand, out ho_RegionIntersection5
                        );
                    ho_SortedRegions.Dispose();
                    HOperatorSet.SortRegion(ho_RegionIntersection5, out ho_SortedRegions, "first_point",
                        "true", "column");
                    hv_AreaSorted.Dispose(); hv_RowSorted.Dispose(); hv_ColSorted.Dispose();
                    HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaSorted, out hv_RowSorted,
                        out hv_ColSorted);
                    hv_Length.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Length = new HTuple(hv_ColSorted.TupleLength());
                    }
                    if ((int)(new HTuple(hv_Length.TupleGreater(2))) != 0)
                    {
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(0), hv_ColSorted.TupleSelect(
                                0), hv_RowSorted.TupleSelect(1), hv_ColSorted.TupleSelect(1), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Ratio = hv_ColSorted.TupleSelect(0) / hv_Distance;
                        }
                        hv_RowStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStart = hv_RowSorted.TupleSelect(0) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                0)) - (hv_RowSorted.TupleSelect(1))));
                        }
                        hv_ColStart.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStart = hv_ColSorted.TupleSelect(0) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                0)) - (hv_ColSorted.TupleSelect(1))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_Distance.Dispose();
                            HOperatorSet.DistancePp(hv_RowSorted.TupleSelect(hv_Length - 1), hv_ColSorted.TupleSelect(
                                hv_Length - 1), hv_RowSorted.TupleSelect(hv_Length - 2), hv_ColSorted.TupleSelect(
                                hv_Length - 2), out hv_Distance);
                        }
                        hv_Ratio.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Ratio = (hv_Width - (hv_ColSorted.TupleSelect(hv_Length - 1))) / hv_Distance;
                        }
                        hv_RowStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowStop = (hv_RowSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_RowSorted.TupleSelect(
                                hv_Length - 1)) - (hv_RowSorted.TupleSelect(hv_Length - 2))));
                        }
                        hv_ColStop.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColStop = (hv_ColSorted.TupleSelect(hv_Length - 1)) + (hv_Ratio * ((hv_ColSorted.TupleSelect(
                                hv_Length - 1)) - (hv_ColSorted.TupleSelect(hv_Length - 2))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_EdgeLines.Dispose();
                            HOperatorSet.GenRegionLine(out ho_EdgeLines, (hv_RowStart.TupleConcat(
                                hv_RowSorted)), (hv_ColStart.TupleConcat(hv_ColSorted)), (hv_RowSorted.TupleConcat(
                                hv_RowStop)), (hv_ColSorted.TupleConcat(hv_ColStop)));
                        }
                        ho_o_LineD.Dispose();
                        // o_LineD is the merged bottom polyline, or stays empty when too few
                        // points remain.
                        HOperatorSet.Union1(ho_EdgeLines, out ho_o_LineD);
                    }
                }
            }
            // Same corner extraction as the gradient path. L and R crossings are each sorted by
            // row.
            ho_RegionLines.Dispose();
            HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionLines);
            ho_RegionCorner.Dispose();
            // The left line is widened 3 columns, so its crossings with the one-pixel top and
            // bottom lines become small blobs.
            HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionCorner, 3, 1);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionCorner, ho_RegionLines, out ho_RegionIntersection2
                );
            ho_ConnectedRegions2.Dispose();
            HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions2);
            ho_RegionCorner1.Dispose();
            HOperatorSet.SortRegion(ho_ConnectedRegions2, out ho_RegionCorner1, "first_point",
                "true", "row");
            hv_AreaCorner.Dispose(); hv_RowCornerL.Dispose(); hv_ColCornerL.Dispose();
            // Each crossing blob's centre is a left corner candidate, in row order.
            HOperatorSet.AreaCenter(ho_RegionCorner1, out hv_AreaCorner, out hv_RowCornerL,
                out hv_ColCornerL);
            ho_RegionCorner.Dispose();
            HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionCorner, 3, 1);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionCorner, ho_RegionLines, out ho_RegionIntersection2
                );
            ho_ConnectedRegions2.Dispose();
            HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions2);
            ho_RegionCorner1.Dispose();
            HOperatorSet.SortRegion(ho_ConnectedRegions2, out ho_RegionCorner1, "first_point",
                "true", "row");
            hv_AreaCorner.Dispose(); hv_RowCornerR.Dispose(); hv_ColCornerR.Dispose();
            HOperatorSet.AreaCenter(ho_RegionCorner1, out hv_AreaCorner, out hv_RowCornerR,
                out hv_ColCornerR);
            ho_RegionLinesLR.Dispose();
            // The side lines are added afterwards, so the outline can be clipped, filled and
            // opened as in the gradient route.
            HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionLinesLR);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLines, ho_RegionLinesLR, out ExpTmpOutVar_0);
                ho_RegionLines.Dispose();
                ho_RegionLines = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionLines, ho_Image, out ExpTmpOutVar_0);
                ho_RegionLines.Dispose();
                ho_RegionLines = ExpTmpOutVar_0;
            }
            ho_RegionFillUp1.Dispose();
            HOperatorSet.FillUp(ho_RegionLines, out ho_RegionFillUp1);
            ho_RegionOpening8.Dispose();
            // RegionOpening8, an out parameter, is the filled outline after a 5x5 opening.
            HOperatorSet.OpeningRectangle1(ho_RegionFillUp1, out ho_RegionOpening8, 5, 5);
            hv_RowCorner.Dispose();
            hv_RowCorner = new HTuple();
            hv_ColCorner.Dispose();
            hv_ColCorner = new HTuple();
            // Both sides need at least two crossings. A side line that meets only one of the top
            // and bottom lines leaves the corners empty.
            if ((int)(new HTuple(new HTuple(hv_RowCornerL.TupleLength()).TupleGreater(1)).TupleAnd(
                new HTuple(new HTuple(hv_RowCornerR.TupleLength()).TupleGreater(1)))) != 0)
            {
                hv_RowCorner.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_RowCorner = new HTuple();
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(0));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(0));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(1));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(1));
                }
                hv_ColCorner.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_ColCorner = new HTuple();
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(0));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(0));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(1));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(1));
                }
            }
            // o_MeanDiameter echoes the input unless the diameter is measured below.
            hv_o_MeanDiameter.Dispose();
            hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
            // With fewer than four corners, the else branch at the end assigns CellStatus 1 or 3
            // and leaves StdCellRegion empty.
            if ((int)(new HTuple(new HTuple(hv_RowCorner.TupleLength()).TupleGreater(3))) != 0)
            {
                if ((int)(new HTuple(hv_MeanDiameter.TupleLess(1))) != 0)
                {
                    ho_Region0.Dispose();
                    // The rim of the filled area is formed and then opened 1x7, as in the gradient
                    // route.
                    HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_Region0, 5,
                        1);
                    ho_RegionBorder.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening8, ho_Region0, out ho_RegionBorder
                        );
                    ho_RegionOpening9.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionBorder, out ho_RegionOpening9,
                        1, 7);
                    {
                        HObject ExpTmpOutVar_0;
                        // ImageThreshold1 here is the opened 1x41 gradient region from the
                        // side-edge search, clipped to RegHD. No Sobel image is recomputed on this
                        // path, unlike in the gradient path.
                        HOperatorSet.Intersection(ho_ImageThreshold1, ho_RegHD, out ExpTmpOutVar_0
                            );
                        ho_ImageThreshold1.Dispose();
                        ho_ImageThreshold1 = ExpTmpOutVar_0;
                    }
                    ho_RegionDilation3.Dispose();
                    // Unlike the gradient route, there is no 1x7 erosion of the widened gradient
                    // and no circle restriction around the corners. Every rim gap along the sides
                    // counts as a diameter candidate.
                    HOperatorSet.DilationRectangle1(ho_ImageThreshold1, out ho_RegionDilation3,
                        7, 1);
                    ho_RegionDifference3.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening9, ho_RegionDilation3, out ho_RegionDifference3
                        );
                    ho_ConnectedRegions4.Dispose();
                    HOperatorSet.Connection(ho_RegionDifference3, out ho_ConnectedRegions4
                        );
                    hv_DiaRow1.Dispose(); hv_DiaColumn1.Dispose(); hv_DiaRow2.Dispose(); hv_DiaColumn2.Dispose(); hv_Diameter.Dispose();
                    // With three or more pieces, the second-and-third-largest rule sets
                    // MeanDiameter. Otherwise the input value stays.
                    HOperatorSet.DiameterRegion(ho_ConnectedRegions4, out hv_DiaRow1, out hv_DiaColumn1,
                        out hv_DiaRow2, out hv_DiaColumn2, out hv_Diameter);
                    if ((int)(new HTuple(new HTuple(hv_Diameter.TupleLength()).TupleGreater(2)
                        )) != 0)
                    {
                        hv_SortedDiameter.Dispose();
                        HOperatorSet.TupleSort(hv_Diameter, out hv_SortedDiameter);
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleInverse(hv_SortedDiameter, out ExpTmpOutVar_0);
                            hv_SortedDiameter.Dispose();
                            hv_SortedDiameter = ExpTmpOutVar_0;
                        }
                        hv_SelectedDiameter.Dispose();
                        HOperatorSet.TupleSelect(hv_SortedDiameter, new HTuple(1).TupleConcat(2), out hv_SelectedDiameter);
                        hv_MeanDiameter.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_MeanDiameter = hv_SelectedDiameter.TupleMean();
                        }
                        hv_o_MeanDiameter.Dispose();
                        hv_o_MeanDiameter = new HTuple(hv_MeanDiameter);
                    }
                }
                // A sum of 4 means all four edges came from GenStdEdgeLine, because every flag was
                // set to 1. Only then are large open areas touching the top or left 100 pixels
                // removed from the cell area.
                if ((int)(new HTuple(((hv_FlagUD.TupleSum()) + (hv_FlagLR.TupleSum())).TupleEqual(
                    4))) != 0)
                {
                    ho_RegionDifference7.Dispose();
                    // Uses the latest ImageThreshold, which is the y-gradient region, to find
                    // large flat areas. Only pieces at least 51x51 in size, starting within the
                    // first 100 rows or columns, are cut.
                    HOperatorSet.Difference(ho_Image, ho_ImageThreshold, out ho_RegionDifference7
                        );
                    ho_RegionOpening10.Dispose();
                    // The 51x51 opening keeps flat areas that are at least 51 pixels across in
                    // both directions.
                    HOperatorSet.OpeningRectangle1(ho_RegionDifference7, out ho_RegionOpening10,
                        51, 51);
                    ho_ConnectedRegions11.Dispose();
                    HOperatorSet.Connection(ho_RegionOpening10, out ho_ConnectedRegions11);
                    ho_RegionTop.Dispose();
                    HOperatorSet.SelectShape(ho_ConnectedRegions11, out ho_RegionTop, "row1",
                        "and", 0, 100);
                    ho_RegionLeft.Dispose();
                    // Pieces starting within the first 100 columns count as well as those starting
                    // within the first 100 rows.
                    HOperatorSet.SelectShape(ho_ConnectedRegions11, out ho_RegionLeft, "column1",
                        "and", 0, 100);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Union2(ho_RegionLeft, ho_RegionTop, out ExpTmpOutVar_0
                            );
                        ho_RegionTop.Dispose();
                        ho_RegionTop = ExpTmpOutVar_0;
                    }
                    ho_RegionOpening11.Dispose();
                    // The 1x21 opening removes parts shorter than 21 rows before the flat areas
                    // are cut from RegionOpening8.
                    HOperatorSet.OpeningRectangle1(ho_RegionTop, out ho_RegionOpening11,
                        1, 21);
                    {
                        HObject ExpTmpOutVar_0;
                        // RegionOpening8 itself is replaced here, so the out parameter and both
                        // corner routines see the trimmed area.
                        HOperatorSet.Difference(ho_RegionOpening8, ho_RegionOpening11, out ExpTmpOutVar_0
                            );
                        ho_RegionOpening8.Dispose();
                        ho_RegionOpening8 = ExpTmpOutVar_0;
                    }
                }
                // The same 35 limit chooses between the large and small chamfer routines as in the
                // gradient path.
                if ((int)(new HTuple(hv_MeanDiameter.TupleGreater(35))) != 0)
                {
                    ho_ErrorRegion.Dispose();
                    hv_SlideLength.Dispose();
                    // CalBigCornerLine gets RegHD from this route, which is the background on the
                    // black path and the cell area on the others.
                    this.CalBigCornerLine(ho_RegionOpening8, ho_RegHD, ho_o_LineL,
                        ho_o_LineU, ho_o_LineR, ho_o_LineD, out ho_ErrorRegion, hv_MeanDiameter,
                        hv_RowCorner, hv_ColCorner, out hv_SlideLength);
                    ho_StdCellRegion.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening8, ho_ErrorRegion, out ho_StdCellRegion);
                }
                else
                {
                    using (new HDevDisposeHelper())
                    {
                        hv_AngleL.Dispose();
                        // The side angles use the corner pairs 0 to 2 and 1 to 3, exactly as in
                        // the gradient route.
                        HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                            hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_AngleL);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_AngleR.Dispose();
                        HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1),
                            hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_AngleR);
                    }
                    hv_AngleDiff.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_AngleDiff = (((hv_AngleL.TupleConcat(hv_AngleR)).TupleAbs()) -
                            (new HTuple(90).TupleRad())).TupleAbs();
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_MinIndex.Dispose();
                        HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_MinIndex);
                    }
                    hv_AngleStart.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_AngleStart = (hv_AngleDiff.TupleSelect(hv_MinIndex.TupleSelect(0))) + (new HTuple(45).TupleRad
                            ());
                    }
                    hv_AngleEnd.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_AngleEnd = (hv_AngleDiff.TupleSelect(hv_MinIndex.TupleSelect(0))) - (new HTuple(45).TupleRad
                            ());
                    }
                    hv_CornerAngles.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_CornerAngles = new HTuple();
                        hv_CornerAngles = hv_CornerAngles.TupleConcat(new HTuple[] {
                hv_AngleStart,
                hv_AngleEnd,
                hv_AngleEnd,
                hv_AngleStart });
                    }
                    hv_AngleSign.Dispose();
                    hv_AngleSign = new HTuple();
                    hv_AngleSign[0] = 1;
                    hv_AngleSign[1] = -1;
                    hv_AngleSign[2] = 1;
                    hv_AngleSign[3] = -1;
                    ho_ErrorRegion.Dispose();
                    // CalSmallCornerLine receives the same kind of angle and sign tuples as in the
                    // gradient route.
                    this.CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_ErrorRegion,
                        hv_MeanDiameter, hv_RowCorner, hv_ColCorner, hv_CornerAngles, hv_AngleSign);
                    ho_RegionDifference4.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening8, ho_ErrorRegion, out ho_RegionDifference4
                        );
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_RegionDifference4, out ExpTmpOutVar_0);
                        ho_RegionDifference4.Dispose();
                        ho_RegionDifference4 = ExpTmpOutVar_0;
                    }
                    ho_StdCellRegion.Dispose();
                    // Only the largest piece left after the cut becomes StdCellRegion.
                    HOperatorSet.SelectShapeStd(ho_RegionDifference4, out ho_StdCellRegion, "max_area",
                        70);
                }
            }
            else
            {
                ho_ImageZoomed.Dispose();
                // Two halvings give a quarter-size image for the defect search. The 11x11 grey
                // opening at this scale corresponds to about 44x44 at full size.
                HOperatorSet.ZoomImageFactor(ho_Image, out ho_ImageZoomed, 0.5, 0.5,
                    "constant");
                ho_ImageZoomed1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageZoomed, out ho_ImageZoomed1, 0.5,
                    0.5, "constant");
                ho_ImageGrayOpening1.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageZoomed1, out ho_ImageGrayOpening1, 11, 11);
                ho_ImageSub2.Dispose();
                HOperatorSet.SubImage(ho_ImageZoomed1, ho_ImageGrayOpening1, out ho_ImageSub2,
                    1, 128);
                ho_RegionBad.Dispose();
                // With the +128 offset, 158 means at least 30 grey levels brighter than the local
                // opening.
                HOperatorSet.Threshold(ho_ImageSub2, out ho_RegionBad, 158, 255);
                ho_RegionClosing8.Dispose();
                // At quarter scale, the 31x31 closing joins bright spots up to 30 pixels apart.
                // The 41x41 opening then keeps only blobs at least 41 pixels across, about 164 at
                // full size.
                HOperatorSet.ClosingRectangle1(ho_RegionBad, out ho_RegionClosing8,
                    31, 31);
                ho_RegionOpening12.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing8, out ho_RegionOpening12,
                    41, 41);
                ho_ConnectedRegions12.Dispose();
                // Each remaining blob is measured on its own by the area selection that follows.
                HOperatorSet.Connection(ho_RegionOpening12, out ho_ConnectedRegions12);
                using (new HDevDisposeHelper())
                {
                    ho_BadCellRegion.Dispose();
                    // The minimum area uses the full-size Height and Width, divided by 16 because
                    // the region being measured is at quarter scale. For a 5000 x 4000 image the
                    // minimum is 0.1*4000*0.1*5000/16 = 12500 quarter-scale pixels, which equals
                    // 200000 full-size pixels.
                    HOperatorSet.SelectShape(ho_ConnectedRegions12, out ho_BadCellRegion, "area",
                        "and", 0.1 * hv_Height * 0.1 * hv_Width / 16, hv_Height * hv_Width / 16);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Scales the quarter-size result back up by 4 in both axes so BadCellRegion
                    // matches the full-size image. The factor must equal the product of the two
                    // 0.5 zooms above.
                    HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4);
                    ho_BadCellRegion.Dispose();
                    ho_BadCellRegion = ExpTmpOutVar_0;
                }
                hv_BadArea.Dispose(); hv_BadRow.Dispose(); hv_BadColumn.Dispose();
                HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_BadArea, out hv_BadRow, out hv_BadColumn
                    );
                // CellStatus 1 means a large bright defect was found. CellStatus 3 means fewer
                // than four corners and no such defect. Either way StdCellRegion stays empty.
                if ((int)(new HTuple(hv_BadArea.TupleGreater(0))) != 0)
                {
                    hv_CellStatus.Dispose();
                    hv_CellStatus = 1;
                }
                else
                {
                    hv_CellStatus.Dispose();
                    hv_CellStatus = 3;
                }
            }
            // Break detection runs for every non-gradient path. With no standard cell, the whole
            // image counts as outside.
            ho_RegionOutside.Dispose();
            HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionOutside);
            ho_RegionUnion3.Dispose();
            // Everything outside the standard cell, together with the background, is the candidate
            // set for cell breaks. Only pieces of 10000 or more pixels after an 11x5 opening are
            // kept.
            HOperatorSet.Union2(ho_RegionOutside, ho_RegionBack, out ho_RegionUnion3
                );
            ho_RegionOpening5.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionUnion3, out ho_RegionOpening5,
                11, 5);
            ho_ConnectedRegions9.Dispose();
            // Connection splits the opened union so that each piece is judged by its own area.
            HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions9);
            ho_SelectedRegions7.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions9, out ho_SelectedRegions7, "area",
                "and", 10000, 999999999);
            ho_RegionDifference8.Dispose();
            // Removing RegionOutside again leaves only the parts of the large pieces that came
            // from the background. The background belongs to the cell region, so these are
            // background pixels inside the cell.
            HOperatorSet.Difference(ho_SelectedRegions7, ho_RegionOutside, out ho_RegionDifference8
                );
            // Example: when StdCellRegion is empty, RegionOutside covers the whole image, so
            // RegionDifference8 is empty and the break region ends up empty as well.
            ho_RegionOpening13.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDifference8, out ho_RegionOpening13,
                11, 11);
            ho_RegionDilation7.Dispose();
            // The 41x41 dilation around the cores that survive an 11x11 opening, intersected back
            // with the region, keeps only the area near solid blobs.
            HOperatorSet.DilationRectangle1(ho_RegionOpening13, out ho_RegionDilation7,
                41, 41);
            ho_RegionCellBreak.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation7, ho_RegionDifference8, out ho_RegionCellBreak
                );
            ho_RegionBrightest.Dispose();
            // Only pixels at 240 or above count as a break, and blobs smaller than 7x7 are then
            // removed.
            HOperatorSet.Threshold(ho_Image, out ho_RegionBrightest, 240, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionCellBreak, ho_RegionBrightest, out ExpTmpOutVar_0
                    );
                ho_RegionCellBreak.Dispose();
                ho_RegionCellBreak = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7,
                    7);
                ho_RegionCellBreak.Dispose();
                ho_RegionCellBreak = ExpTmpOutVar_0;
            }
            // Every local object is released before the normal return. The out parameters are not
            // in this list and stay with the caller.
            ho_ImageGrayOpening.Dispose();
            ho_ImageMean.Dispose();
            ho_ImageSobelAmp.Dispose();
            ho_ImageAbs.Dispose();
            ho_ImageGrayOpeningAbs.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionColBig.Dispose();
            ho_ImageSub1.Dispose();
            ho_RegionRowBig.Dispose();
            ho_ImageThreshold.Dispose();
            ho_ImageSubH.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionBrightCol.Dispose();
            ho_RegionBrightRow.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionRowDilation.Dispose();
            ho_RegionColDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening7.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_RegionBottom.Dispose();
            ho_RegionSort.Dispose();
            ho_RegionHline.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionMoved.Dispose();
            ho_regionBig.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_ObjectSelected.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionCorner.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_RegionCorner1.Dispose();
            ho_RegionLinesLR.Dispose();
            ho_RegionFillUp1.Dispose();
            ho_ImageSobelAmp1.Dispose();
            ho_ImageThreshold1.Dispose();
            ho_Region0.Dispose();
            ho_RegionBorder.Dispose();
            ho_RegionOpening9.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionCornerPoints.Dispose();
            ho_RegionCircles.Dispose();
            ho_ConnectedRegions4.Dispose();
            ho_RegionIntersection3.Dispose();
            ho_ConnectedRegions5.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegHD.Dispose();
            ho_ErrorRegion.Dispose();
            ho_RegionDifference4.Dispose();
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_ImageSubBR.Dispose();
            ho_ImageDiv.Dispose();
            ho_RegionBlue.Dispose();
            ho_RegionBright1.Dispose();
            ho_RegionRed.Dispose();
            ho_RegionBack.Dispose();
            ho_RegionBackOpening.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_RegionArea.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionBright2.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing3.Dispose();
            ho_ConnectedRegions6.Dispose();
            ho_SelectedRegions2.Dispose();
            ho_RegionWhite.Dispose();
            ho_RegionBright3.Dispose();
            ho_RegionDifference5.Dispose();
            ho_RegionHlines.Dispose();
            ho_RegionScan.Dispose();
            ho_RegionErosion2.Dispose();
            ho_Rectangle1.Dispose();
            ho_ConnectedRegions7.Dispose();
            ho_RegionMax.Dispose();
            ho_StructElement.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionClosing4.Dispose();
            ho_SelectedRegions3.Dispose();
            ho_SelectedRegions4.Dispose();
            ho_RegionClosing5.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionMoved1.Dispose();
            ho_EdgePoints.Dispose();
            ho_RegionErosion3.Dispose();
            ho_RegionBorder1.Dispose();
            ho_RegionDilation4.Dispose();
            ho_RegionOpening4.Dispose();
            ho_RegionDilation5.Dispose();
            ho_RegionUnion2.Dispose();
            ho_RegionClosing6.Dispose();
            ho_ConnectedRegions8.Dispose();
            ho_Contour.Dispose();
            ho_RegionFitLine.Dispose();
            ho_RegionLineBand.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilation6.Dispose();
            ho_RegionClosing7.Dispose();
            ho_RegionOpening5.Dispose();
            ho_ConnectedRegions9.Dispose();
            ho_RegionIntersection4.Dispose();
            ho_SelectedRegions5.Dispose();
            ho_RegionIntersection5.Dispose();
            ho_SortedRegions.Dispose();
            ho_EdgeLines.Dispose();
            ho_RegionOpening6.Dispose();
            ho_RegionMoved2.Dispose();
            ho_RegionDifference6.Dispose();
            ho_ConnectedRegions10.Dispose();
            ho_SelectedRegions6.Dispose();
            ho_RegionDifference7.Dispose();
            ho_RegionOpening10.Dispose();
            ho_ConnectedRegions11.Dispose();
            ho_RegionTop.Dispose();
            ho_RegionLeft.Dispose();
            ho_RegionOpening11.Dispose();
            ho_ImageZoomed.Dispose();
            ho_ImageZoomed1.Dispose();
            ho_ImageGrayOpening1.Dispose();
            ho_ImageSub2.Dispose();
            ho_RegionBad.Dispose();
            ho_RegionClosing8.Dispose();
            ho_RegionOpening12.Dispose();
            ho_ConnectedRegions12.Dispose();
            ho_RegionOutside.Dispose();
            ho_RegionUnion3.Dispose();
            ho_SelectedRegions7.Dispose();
            ho_RegionDifference8.Dispose();
            ho_RegionOpening13.Dispose();
            ho_RegionDilation7.Dispose();
            ho_RegionBrightest.Dispose();

            // Control tuples follow. hv_MeanDiameter may by now hold the measured value, and
            // o_MeanDiameter was built as a new HTuple from it before this point.
            hv_MeanDiameter.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_RectLength1.Dispose();
            hv_RectLength2.Dispose();
            hv_Area2.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Indices.Dispose();
            hv_AreaCorner.Dispose();
            hv_RowCornerL.Dispose();
            hv_ColCornerL.Dispose();
            hv_RowCornerR.Dispose();
            hv_ColCornerR.Dispose();
            hv_DiaRow1.Dispose();
            hv_DiaColumn1.Dispose();
            hv_DiaRow2.Dispose();
            hv_DiaColumn2.Dispose();
            hv_Diameter.Dispose();
            hv_SortedDiameter.Dispose();
            hv_SelectedDiameter.Dispose();
            hv_AngleL.Dispose();
            hv_AngleR.Dispose();
            hv_AngleDiff.Dispose();
            hv_MinIndex.Dispose();
            hv_AngleStart.Dispose();
            hv_AngleEnd.Dispose();
            hv_CornerAngles.Dispose();
            hv_AngleSign.Dispose();
            hv_Area1.Dispose();
            hv_RowCenter1.Dispose();
            hv_ColCenter1.Dispose();
            hv_Channels.Dispose();
            hv_Distances.Dispose();
            hv_Orientations.Dispose();
            hv_MaxRow.Dispose();
            hv_MaxColumn.Dispose();
            hv_MaxPhi.Dispose();
            hv_MaxLength1.Dispose();
            hv_MaxLength2.Dispose();
            hv_FlagLR.Dispose();
            hv_AreaSel.Dispose();
            hv_RowSel.Dispose();
            hv_ColSel.Dispose();
            hv_AreaOpen.Dispose();
            hv_RowOpen.Dispose();
            hv_ColOpen.Dispose();
            hv_AreaPts.Dispose();
            hv_RowPts.Dispose();
            hv_ColPts.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();
            hv_Nr.Dispose();
            hv_Nc.Dispose();
            hv_Dist.Dispose();
            hv_AreaSub.Dispose();
            hv_RowSub.Dispose();
            hv_ColSub.Dispose();
            hv_AreaSorted.Dispose();
            hv_RowSorted.Dispose();
            hv_ColSorted.Dispose();
            hv_Length.Dispose();
            hv_Distance.Dispose();
            hv_Ratio.Dispose();
            hv_RowStart.Dispose();
            hv_ColStart.Dispose();
            hv_RowStop.Dispose();
            hv_ColStop.Dispose();
            hv_RectRow1.Dispose();
            hv_RectCol1.Dispose();
            hv_RectRow2.Dispose();
            hv_RectCol2.Dispose();
            hv_FlagUD.Dispose();
            hv_BadArea.Dispose();
            hv_BadRow.Dispose();
            hv_BadColumn.Dispose();

            // The non-gradient route ends here. The gradient route returned earlier, after its own
            // cleanup.
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HalconException every local object is released and the exception is rethrown.
            // The out parameters are left as they were at the point of failure, and the caller
            // owns them.
            ho_ImageGrayOpening.Dispose();
            // The catch list mirrors the normal cleanup, so objects created by any step before the
            // failure are released even though later steps never ran.
            ho_ImageMean.Dispose();
            ho_ImageSobelAmp.Dispose();
            ho_ImageAbs.Dispose();
            ho_ImageGrayOpeningAbs.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionColBig.Dispose();
            ho_ImageSub1.Dispose();
            ho_RegionRowBig.Dispose();
            ho_ImageThreshold.Dispose();
            ho_ImageSubH.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionBrightCol.Dispose();
            ho_RegionBrightRow.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionRowDilation.Dispose();
            ho_RegionColDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening7.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_RegionBottom.Dispose();
            ho_RegionSort.Dispose();
            ho_RegionHline.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionMoved.Dispose();
            ho_regionBig.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_ObjectSelected.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionCorner.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_RegionCorner1.Dispose();
            ho_RegionLinesLR.Dispose();
            ho_RegionFillUp1.Dispose();
            ho_ImageSobelAmp1.Dispose();
            ho_ImageThreshold1.Dispose();
            ho_Region0.Dispose();
            ho_RegionBorder.Dispose();
            ho_RegionOpening9.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionCornerPoints.Dispose();
            ho_RegionCircles.Dispose();
            ho_ConnectedRegions4.Dispose();
            ho_RegionIntersection3.Dispose();
            ho_ConnectedRegions5.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegHD.Dispose();
            ho_ErrorRegion.Dispose();
            ho_RegionDifference4.Dispose();
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_ImageSubBR.Dispose();
            ho_ImageDiv.Dispose();
            ho_RegionBlue.Dispose();
            ho_RegionBright1.Dispose();
            ho_RegionRed.Dispose();
            ho_RegionBack.Dispose();
            ho_RegionBackOpening.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_RegionArea.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionBright2.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing3.Dispose();
            ho_ConnectedRegions6.Dispose();
            ho_SelectedRegions2.Dispose();
            ho_RegionWhite.Dispose();
            ho_RegionBright3.Dispose();
            ho_RegionDifference5.Dispose();
            ho_RegionHlines.Dispose();
            ho_RegionScan.Dispose();
            ho_RegionErosion2.Dispose();
            ho_Rectangle1.Dispose();
            ho_ConnectedRegions7.Dispose();
            ho_RegionMax.Dispose();
            ho_StructElement.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionClosing4.Dispose();
            ho_SelectedRegions3.Dispose();
            ho_SelectedRegions4.Dispose();
            ho_RegionClosing5.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionMoved1.Dispose();
            ho_EdgePoints.Dispose();
            ho_RegionErosion3.Dispose();
            ho_RegionBorder1.Dispose();
            ho_RegionDilation4.Dispose();
            ho_RegionOpening4.Dispose();
            ho_RegionDilation5.Dispose();
            ho_RegionUnion2.Dispose();
            ho_RegionClosing6.Dispose();
            ho_ConnectedRegions8.Dispose();
            ho_Contour.Dispose();
            ho_RegionFitLine.Dispose();
            ho_RegionLineBand.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilation6.Dispose();
            ho_RegionClosing7.Dispose();
            ho_RegionOpening5.Dispose();
            ho_ConnectedRegions9.Dispose();
            ho_RegionIntersection4.Dispose();
            ho_SelectedRegions5.Dispose();
            ho_RegionIntersection5.Dispose();
            ho_SortedRegions.Dispose();
            ho_EdgeLines.Dispose();
            ho_RegionOpening6.Dispose();
            ho_RegionMoved2.Dispose();
            ho_RegionDifference6.Dispose();
            ho_ConnectedRegions10.Dispose();
            ho_SelectedRegions6.Dispose();
            ho_RegionDifference7.Dispose();
            ho_RegionOpening10.Dispose();
            ho_ConnectedRegions11.Dispose();
            ho_RegionTop.Dispose();
            ho_RegionLeft.Dispose();
            ho_RegionOpening11.Dispose();
            ho_ImageZoomed.Dispose();
            ho_ImageZoomed1.Dispose();
            ho_ImageGrayOpening1.Dispose();
            ho_ImageSub2.Dispose();
            ho_RegionBad.Dispose();
            ho_RegionClosing8.Dispose();
            ho_RegionOpening12.Dispose();
            ho_ConnectedRegions12.Dispose();
            ho_RegionOutside.Dispose();
            ho_RegionUnion3.Dispose();
            ho_SelectedRegions7.Dispose();
            ho_RegionDifference8.Dispose();
            ho_RegionOpening13.Dispose();
            ho_RegionDilation7.Dispose();
            ho_RegionBrightest.Dispose();

            // The tuple list also releases hv_MeanDiameter. MeanDiameterD belongs to the caller
            // and is left alone.
            hv_MeanDiameter.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_RectLength1.Dispose();
            hv_RectLength2.Dispose();
            hv_Area2.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Indices.Dispose();
            hv_AreaCorner.Dispose();
            hv_RowCornerL.Dispose();
            hv_ColCornerL.Dispose();
            hv_RowCornerR.Dispose();
            hv_ColCornerR.Dispose();
            hv_DiaRow1.Dispose();
            hv_DiaColumn1.Dispose();
            hv_DiaRow2.Dispose();
            hv_DiaColumn2.Dispose();
            hv_Diameter.Dispose();
            hv_SortedDiameter.Dispose();
            hv_SelectedDiameter.Dispose();
            hv_AngleL.Dispose();
            hv_AngleR.Dispose();
            hv_AngleDiff.Dispose();
            hv_MinIndex.Dispose();
            hv_AngleStart.Dispose();
            hv_AngleEnd.Dispose();
            hv_CornerAngles.Dispose();
            hv_AngleSign.Dispose();
            hv_Area1.Dispose();
            hv_RowCenter1.Dispose();
            hv_ColCenter1.Dispose();
            hv_Channels.Dispose();
            hv_Distances.Dispose();
            hv_Orientations.Dispose();
            hv_MaxRow.Dispose();
            hv_MaxColumn.Dispose();
            hv_MaxPhi.Dispose();
            hv_MaxLength1.Dispose();
            hv_MaxLength2.Dispose();
            hv_FlagLR.Dispose();
            hv_AreaSel.Dispose();
            hv_RowSel.Dispose();
            hv_ColSel.Dispose();
            hv_AreaOpen.Dispose();
            hv_RowOpen.Dispose();
            hv_ColOpen.Dispose();
            hv_AreaPts.Dispose();
            hv_RowPts.Dispose();
            hv_ColPts.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();
            hv_Nr.Dispose();
            hv_Nc.Dispose();
            hv_Dist.Dispose();
            hv_AreaSub.Dispose();
            hv_RowSub.Dispose();
            hv_ColSub.Dispose();
            hv_AreaSorted.Dispose();
            hv_RowSorted.Dispose();
            hv_ColSorted.Dispose();
            hv_Length.Dispose();
            hv_Distance.Dispose();
            hv_Ratio.Dispose();
            hv_RowStart.Dispose();
            hv_ColStart.Dispose();
            hv_RowStop.Dispose();
            hv_ColStop.Dispose();
            hv_RectRow1.Dispose();
            hv_RectCol1.Dispose();
            hv_RectRow2.Dispose();
            hv_RectCol2.Dispose();
            hv_FlagUD.Dispose();
            hv_BadArea.Dispose();
            hv_BadRow.Dispose();
            hv_BadColumn.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
