using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// Finds the four chip edges, squares them up, cuts the corners and classifies the cell.
    /// ho_RegionBelt is used as given unless its area is below 10 pixels. In that case a belt is
    /// built from the image size and AOI type and saved to EdgeModeV.tup, EdgeModeH.tup and
    /// RegionBelt.hobj. hv_TLinVParam, hv_TLinHParam and hv_TCorParam must each hold at least three
    /// elements, and hv_TCellSize at least one. hv_CellStatus ends as 0, 1 or 3. hv_RowInter and
    /// hv_ColInter always hold four corner points, in an order that depends on the corner branch
    /// taken. On a HalconException the locals are disposed and the exception is passed on.
    /// </summary>
    public void ChipIntegrity(HObject ho_Image, HObject ho_RegionBelt,
        out HObject ho_StdCellRegion, out HObject ho_StdCornerDiff, out HObject ho_RegCellBreak4,
        out HObject ho_BadCellRegion, out HObject ho_o_LineL, out HObject ho_o_LineU,
        out HObject ho_o_LineR, out HObject ho_o_LineD, out HObject ho_RegionOpening,
        HTuple hv_TCellSize, HTuple hv_TLinHParam, HTuple hv_TLinVParam, HTuple hv_TCorParam,
        out HTuple hv_CellStatus, out HTuple hv_RowInter, out HTuple hv_ColInter)
    {
        // Local iconic variables 

        HObject ho_RectangleInner = null, ho_RectangleOuter = null;
        HObject ho_Rectangle = null, ho_RegionDi = null, ho_RegionDifference = null;
        HObject ho_ConnectedRegions = null, ho_RegionSideV = null, ho_RegionSideH = null;
        HObject ho_Region = null, ho_RegionIntersection = null, ho_Circle = null;
        HObject ho_Circle1 = null, ho_RegionRing = null, ho_RingCrossA = null;
        HObject ho_RingCrossB = null, ho_LineDilation = null, ho_LineCross = null;
        HObject ho_o_line = null, ho_o_line1 = null, ho_o_line2 = null, ho_o_line3 = null;
        HObject ho_Region1Zoom = null, ho_RegionErosion = null, ho_RegionThreshold = null;
        HObject ho_RegionErosion1 = null, ho_RegionDifference1 = null, ho_RegionDilation = null;
        HObject ho_ImageReduced1 = null, ho_Amplitude = null, ho_Region2 = null;
        HObject ho_RegionDilation11 = null, ho_RegionDifference2 = null, ho_ObjectSelected = null;
        HObject ho_RegionDilation1 = null, ho_RegionDilation2 = null, ho_RegionDilation3 = null;
        HObject ho_RegionDilation4 = null, ho_Contours1 = null, ho_ConnectedRegions1 = null;
        HObject ho_Circle2 = null, ho_RegionCut = null, ho_RegionRest = null;
        HObject ho_RegionPoints = null, ho_RegionDilationPoints = null, ho_RegionDark = null;
        HObject ho_ConnectedRegions2 = null, ho_SelectedRegions = null, ho_Lines = null;
        HObject ho_LinesIntersection = null, ho_Image0 = null, ho_ImageZoom = null;
        HObject ho_ImageZoom1 = null, ho_GrayImageOpening = null, ho_SubImage = null;
        HObject ho_RegionClosing = null, ho_ConnectedRegions3 = null, ho_SelectedRegions1 = null;
        HObject ho_RegionRemain = null, ho_RegionOpening1 = null, ho_RegionBright = null;
        // A separate handle on the belt region. It is disposed and replaced when the belt is
        // rebuilt, and disposed at the end, without disposing the caller's ho_RegionBelt.
        HObject ho_RegionBeltLocal = new HObject(ho_RegionBelt);

        // Local control variables 

        HTuple hv_TLinValue = new HTuple(), hv_LinDirectionV = new HTuple();
        HTuple hv_ValueV = new HTuple(), hv_TLinHValue = new HTuple();
        HTuple hv_LinDirectionH = new HTuple(), hv_ValueH = new HTuple();
        HTuple hv_ParValue1 = new HTuple(), hv_Width = new HTuple();
        HTuple hv_Height = new HTuple(), hv_Area = new HTuple();
        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_AddRect = new HTuple(), hv_ColumnMin = new HTuple();
        HTuple hv_RowBeginL = new HTuple(), hv_ColBeginL = new HTuple();
        HTuple hv_RowEndL = new HTuple(), hv_ColEndL = new HTuple(), hv_PhiL = new HTuple();
        HTuple hv_RowBeginR = new HTuple(), hv_ColBeginR = new HTuple();
        HTuple hv_RowEndR = new HTuple(), hv_ColEndR = new HTuple(), hv_PhiR = new HTuple();
        HTuple hv_RowBeginU = new HTuple(), hv_ColBeginU = new HTuple();
        HTuple hv_RowEndU = new HTuple(), hv_ColEndU = new HTuple(), hv_PhiU = new HTuple();
        HTuple hv_RowBeginD = new HTuple(), hv_ColBeginD = new HTuple();
        HTuple hv_RowEndD = new HTuple(), hv_ColEndD = new HTuple(), hv_PhiD = new HTuple();
        HTuple hv_Angles = new HTuple(), hv_Angle = new HTuple();
        HTuple hv_EdgeRepaired = new HTuple(), hv_AngleDiff = new HTuple();
        HTuple hv_Index = new HTuple(), hv_RowUL = new HTuple(), hv_ColUL = new HTuple();
        HTuple hv_IsOverlapping = new HTuple(), hv_AreaA = new HTuple();
        HTuple hv_RowUR = new HTuple(), hv_ColUR = new HTuple(), hv_AreaB = new HTuple();
        HTuple hv_RowDL = new HTuple(), hv_ColDL = new HTuple(), hv_AreaC = new HTuple();
        HTuple hv_RowDR = new HTuple(), hv_ColDR = new HTuple();
        HTuple hv_LengthL = new HTuple(), hv_LengthR = new HTuple();
        HTuple hv_DistBeginLR = new HTuple(), hv_DistEndLR = new HTuple();
        HTuple hv_LengthU = new HTuple(), hv_LengthD = new HTuple();
        HTuple hv_DistBeginUD = new HTuple(), hv_DistEndUD = new HTuple();
        HTuple hv_RowBegins = new HTuple(), hv_ColBegins = new HTuple();
        HTuple hv_RowEnds = new HTuple(), hv_ColEnds = new HTuple(), hv_Phis = new HTuple();
        HTuple hv_ParValue2 = new HTuple(), hv_Area1 = new HTuple(), hv_CornerSize = new HTuple();
        HTuple hv_AreaParts = new HTuple(), hv_RowParts = new HTuple(), hv_ColParts = new HTuple();
        HTuple hv_AreaSorted = new HTuple(), hv_AreaInverted = new HTuple();
        HTuple hv_IsOverlapping1 = new HTuple(), hv_AngleDev = new HTuple();
        HTuple hv_MinIndex = new HTuple(), hv_AnglePlus = new HTuple();
        HTuple hv_AngleMinus = new HTuple(), hv_CornerAngles = new HTuple();
        HTuple hv_CornerSigns = new HTuple(), hv_DilationSize = new HTuple();
        HTuple hv_RectRow1 = new HTuple(), hv_RectCol1 = new HTuple();
        HTuple hv_RectRow2 = new HTuple(), hv_RectCol2 = new HTuple();
        HTuple hv_CenterRow = new HTuple(), hv_CenterCol = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
        HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
        HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
        HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RectangleInner);
        HOperatorSet.GenEmptyObj(out ho_RectangleOuter);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionDi);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionSideV);
        HOperatorSet.GenEmptyObj(out ho_RegionSideH);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_Circle);
        HOperatorSet.GenEmptyObj(out ho_Circle1);
        HOperatorSet.GenEmptyObj(out ho_RegionRing);
        HOperatorSet.GenEmptyObj(out ho_RingCrossA);
        HOperatorSet.GenEmptyObj(out ho_RingCrossB);
        HOperatorSet.GenEmptyObj(out ho_LineDilation);
        HOperatorSet.GenEmptyObj(out ho_LineCross);
        HOperatorSet.GenEmptyObj(out ho_o_line);
        HOperatorSet.GenEmptyObj(out ho_o_line1);
        HOperatorSet.GenEmptyObj(out ho_o_line2);
        HOperatorSet.GenEmptyObj(out ho_o_line3);
        HOperatorSet.GenEmptyObj(out ho_Region1Zoom);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
        HOperatorSet.GenEmptyObj(out ho_Amplitude);
        HOperatorSet.GenEmptyObj(out ho_Region2);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation11);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
        HOperatorSet.GenEmptyObj(out ho_Contours1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_Circle2);
        HOperatorSet.GenEmptyObj(out ho_RegionCut);
        HOperatorSet.GenEmptyObj(out ho_RegionRest);
        HOperatorSet.GenEmptyObj(out ho_RegionPoints);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationPoints);
        HOperatorSet.GenEmptyObj(out ho_RegionDark);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_Lines);
        HOperatorSet.GenEmptyObj(out ho_LinesIntersection);
        HOperatorSet.GenEmptyObj(out ho_Image0);
        HOperatorSet.GenEmptyObj(out ho_ImageZoom);
        HOperatorSet.GenEmptyObj(out ho_ImageZoom1);
        HOperatorSet.GenEmptyObj(out ho_GrayImageOpening);
        HOperatorSet.GenEmptyObj(out ho_SubImage);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionRemain);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        hv_CellStatus = new HTuple();
        hv_RowInter = new HTuple();
        hv_ColInter = new HTuple();

        try
        {
            ho_StdCellRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
            ho_StdCornerDiff.Dispose();
            HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
            ho_RegCellBreak4.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
            ho_o_LineL.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineL);
            ho_o_LineU.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineU);
            ho_o_LineR.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineR);
            ho_o_LineD.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineD);
            ho_RegionOpening.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionOpening);
            hv_RowInter.Dispose();
            hv_RowInter = new HTuple();
            hv_ColInter.Dispose();
            hv_ColInter = new HTuple();
            hv_TLinValue.Dispose();
            // HDevDisposeHelper frees the temporary tuples created by the expression inside the
            // block when the block ends.
            using (new HDevDisposeHelper())
            {
                // hv_TLinVParam layout: [0] is the mode passed to CalChipEdgeLinesMenu and written
                // to EdgeModeV.tup; [2] goes into hv_ParValue1.
                hv_TLinValue = hv_TLinVParam.TupleSelect(
                    0);
            }
            hv_LinDirectionV.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_LinDirectionV = hv_TLinVParam.TupleSelect(
                    1);
            }
            hv_ValueV.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ValueV = hv_TLinVParam.TupleSelect(
                    2);
            }
            hv_TLinHValue.Dispose();
            using (new HDevDisposeHelper())
            {
                // hv_TLinHParam uses the same layout; [0] ends up in EdgeModeH.tup.
                hv_TLinHValue = hv_TLinHParam.TupleSelect(
                    0);
            }
            hv_LinDirectionH.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_LinDirectionH = hv_TLinHParam.TupleSelect(
                    1);
            }
            hv_ValueH.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ValueH = hv_TLinHParam.TupleSelect(
                    2);
            }
            hv_ParValue1.Dispose();
            using (new HDevDisposeHelper())
            {
                // The vertical value comes first, then the horizontal one.
                hv_ParValue1 = new HTuple();
                hv_ParValue1 = hv_ParValue1.TupleConcat(
                    hv_ValueV,hv_ValueH);
            }
            hv_Width.Dispose();
            hv_Height.Dispose();
            HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RegionBeltLocal, out hv_Area, out hv_Row, out hv_Column);
            // A belt region under 10 pixels is treated as absent and rebuilt from the image size.
            // With a usable belt, the modes from the parameters are kept and no files are written.
            if ((int)(new HTuple(hv_Area.TupleLess(10))) != 0)
            {
                // The row bands depend on the AOI type, and types 2, 4 and any unlisted type share
                // the wider bands. For a height of 2000 the inner band spans rows 400 to 1600 and
                // the outer band 200 to 1800; types 3, 5 and 6 give 600 to 1400 and 300 to 1700.
                switch (ExpGetGlobalVar_AOIType().I)
                {
                    case 2:
                    case 4:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleInner.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleInner, 0.2 * hv_Height,
                                0, 0.8 * hv_Height, hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleOuter.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleOuter, 0.1 * hv_Height,
                                0, 0.9 * hv_Height, hv_Width);
                        }
                        break;
                    case 3:
                    case 5:
                    case 6:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleInner.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleInner, 0.3 * hv_Height,
                                0, 0.7 * hv_Height, hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleOuter.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleOuter, 0.15 * hv_Height,
                                0, 0.85 * hv_Height, hv_Width);
                        }
                        break;
                    default:
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleInner.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleInner, 0.2 * hv_Height,
                                0, 0.8 * hv_Height, hv_Width);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RectangleOuter.Dispose();
                            HOperatorSet.GenRectangle1(out ho_RectangleOuter, 0.1 * hv_Height,
                                0, 0.9 * hv_Height, hv_Width);
                        }
                        break;
                }
                using (new HDevDisposeHelper())
                {
                    ho_Rectangle.Dispose();
                    // A full-height central strip half the image height wide, columns 1000 to 2000
                    // for a 3000x2000 image. It is later cut out of the top and bottom belt
                    // pieces.
                    HOperatorSet.GenRectangle1(out ho_Rectangle, 0, 0.5 * hv_Width - 0.25 * hv_Height,
                        hv_Height, 0.5 * hv_Width + 0.25 * hv_Height);
                }
                hv_AddRect.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Height minus twice the largest cell size, for example 2000 − 2·800 = 400. It
                    // pushes the belt pieces away from the image centre.
                    hv_AddRect = hv_Height - 2 * hv_TCellSize.TupleMax()
                        ;
                }
                hv_ColumnMin.Dispose();
                using (new HDevDisposeHelper())
                {
                    // For integer sizes this is integer division: 3000/2 − 2000/2 = 500.
                    hv_ColumnMin = hv_Width / 2 - hv_Height / 2
                        ;
                }
                using (new HDevDisposeHelper())
                {
                    ho_RegionDi.Dispose();
                    // A full-height block from column ColumnMin+AddRect+100 to
                    // Width−ColumnMin−AddRect−100, that is 1000 to 2000 with the numbers above.
                    // Removing it from the outer band leaves one strip at the left and one at the
                    // right.
                    HOperatorSet.GenRectangle1(out ho_RegionDi, 0, hv_ColumnMin + hv_AddRect + 100,
                        hv_Height, hv_Width - hv_ColumnMin - hv_AddRect - 100);
                }
                ho_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_RectangleOuter, ho_RegionDi, out ho_RegionDifference);
                ho_ConnectedRegions.Dispose();
                // Connection splits the two side strips before the inner band is removed. Each
                // strip therefore stays one object, made of two pieces above and below the inner
                // band.
                HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
                ho_RegionSideV.Dispose();
                HOperatorSet.Difference(ho_ConnectedRegions, ho_RectangleInner, out ho_RegionSideV);
                using (new HDevDisposeHelper())
                {
                    ho_RegionDi.Dispose();
                    // The central strip widened by 100 on each side (900 to 2100 in the example),
                    // minus a row band from AddRect+100 to Height−AddRect−100 (500 to 1500),
                    // leaves one piece at the top and one at the bottom.
                    HOperatorSet.GenRectangle1(out ho_RegionDi, 0, 0.5 * hv_Width - 0.25 * hv_Height - 100,
                        hv_Height, 0.5 * hv_Width + 0.25 * hv_Height + 100);
                }
                using (new HDevDisposeHelper())
                {
                    ho_RectangleOuter.Dispose();
                    HOperatorSet.GenRectangle1(out ho_RectangleOuter, 0 + hv_AddRect + 100, 0,
                        hv_Height - hv_AddRect - 100, hv_Width);
                }
                ho_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_RegionDi, ho_RectangleOuter, out ho_RegionDifference);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
                ho_RegionSideH.Dispose();
                // Removing the central strip turns each of those pieces into two strips 100 pixels
                // wide, columns 900 to 1000 and 2000 to 2100 in the example.
                HOperatorSet.Difference(ho_ConnectedRegions, ho_Rectangle, out ho_RegionSideH);
                ho_RegionBeltLocal.Dispose();
                // The rebuilt belt holds the two side objects followed by the top and bottom
                // objects.
                HOperatorSet.ConcatObj(ho_RegionSideV, ho_RegionSideH, out ho_RegionBeltLocal);
                using (new HDevDisposeHelper())
                {
                    ho_Region.Dispose();
                    HOperatorSet.GenRectangle1(out ho_Region, 0, 0.5 * (hv_Width - hv_Height)
                        , hv_Height, 0.5 * (hv_Width - hv_Height) + hv_Height);
                }
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_RegionBeltLocal, ho_Region, out ho_RegionIntersection);
                // The modes are overridden by AOI type. Type 2 keeps "M" for both only when both
                // parameters were "M", and otherwise uses "T" and "TM". Types 3 and 4 use
                // "T"/"TM", types 5 and 6 use "T"/"T", and other types keep the parameter values.
                switch (ExpGetGlobalVar_AOIType().I)
                {
                    case 2:
                        if ((int)(new HTuple(hv_TLinValue.TupleEqual("M")).TupleAnd(new HTuple(hv_TLinHValue.TupleEqual("M")))) != 0)
                        {
                            hv_TLinValue.Dispose();
                            hv_TLinValue = "M";
                            hv_TLinHValue.Dispose();
                            hv_TLinHValue = "M";
                        }
                        else
                        {
                            hv_TLinValue.Dispose();
                            hv_TLinValue = "T";
                            hv_TLinHValue.Dispose();
                            hv_TLinHValue = "TM";
                        }
                        break;
                    case 3:
                    case 4:
                        hv_TLinValue.Dispose();
                        hv_TLinValue = "T";
                        hv_TLinHValue.Dispose();
                        hv_TLinHValue = "TM";
                        break;
                    case 5:
                    case 6:
                        hv_TLinValue.Dispose();
                        hv_TLinValue = "T";
                        hv_TLinHValue.Dispose();
                        hv_TLinHValue = "T";
                        break;
                }
                // These are relative paths, so the files land in the process working directory and
                // are overwritten on each rebuild.
                HOperatorSet.WriteTuple(hv_TLinValue, "EdgeModeV.tup");
                HOperatorSet.WriteTuple(hv_TLinHValue, "EdgeModeH.tup");
                HOperatorSet.WriteObject(ho_RegionBeltLocal, "RegionBelt.hobj");
            }
            //* 得到芯片的四条边线
            ho_o_LineL.Dispose();
            ho_o_LineR.Dispose();
            ho_o_LineU.Dispose();
            ho_o_LineD.Dispose();
            hv_RowBeginL.Dispose();
            hv_ColBeginL.Dispose();
            hv_RowEndL.Dispose();
            hv_ColEndL.Dispose();
            hv_PhiL.Dispose();
            hv_RowBeginR.Dispose();
            hv_ColBeginR.Dispose();
            hv_RowEndR.Dispose();
            hv_ColEndR.Dispose();
            hv_PhiR.Dispose();
            hv_RowBeginU.Dispose();
            hv_ColBeginU.Dispose();
            hv_RowEndU.Dispose();
            hv_ColEndU.Dispose();
            hv_PhiU.Dispose();
            hv_RowBeginD.Dispose();
            hv_ColBeginD.Dispose();
            hv_RowEndD.Dispose();
            hv_ColEndD.Dispose();
            hv_PhiD.Dispose();
            // The horizontal mode is passed before the vertical mode, while hv_ParValue1 lists the
            // vertical value first. The edges come back in the order L, R, U, D.
            CalChipEdgeLinesMenu(ho_RegionBeltLocal, ho_Image, out ho_o_LineL, out ho_o_LineR,
                out ho_o_LineU, out ho_o_LineD, hv_TLinHValue, hv_TLinValue, hv_ParValue1,
                out hv_RowBeginL, out hv_ColBeginL, out hv_RowEndL, out hv_ColEndL, out hv_PhiL,
                out hv_RowBeginR, out hv_ColBeginR, out hv_RowEndR, out hv_ColEndR, out hv_PhiR,
                out hv_RowBeginU, out hv_ColBeginU, out hv_RowEndU, out hv_ColEndU, out hv_PhiU,
                out hv_RowBeginD, out hv_ColBeginD, out hv_RowEndD, out hv_ColEndD, out hv_PhiD);
            // Corner angles are collected in the order L/U, U/R, R/D, D/L, and that order decides
            // the switch case below. The begin/end swaps assume each line runs from its upper or
            // left end, as the rebuilt lines below do; then both lines of every pair leave their
            // shared corner.
            hv_Angles.Dispose();
            hv_Angles = new HTuple();
            hv_Angle.Dispose();
            HOperatorSet.AngleLl(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_Angle);
            using (new HDevDisposeHelper())
            {
                // The concatenation goes through a temporary so the old tuple is disposed only
                // after the new one exists.
                HTuple ExpTmpLocalVar_Angles = hv_Angles.TupleConcat(hv_Angle);
                hv_Angles.Dispose();
                hv_Angles = ExpTmpLocalVar_Angles;
            }
            hv_Angle.Dispose();
            HOperatorSet.AngleLl(hv_RowEndU, hv_ColEndU, hv_RowBeginU, hv_ColBeginU,
                hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR, out hv_Angle);
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_Angles = hv_Angles.TupleConcat(hv_Angle);
                hv_Angles.Dispose();
                hv_Angles = ExpTmpLocalVar_Angles;
            }
            hv_Angle.Dispose();
            HOperatorSet.AngleLl(hv_RowEndR, hv_ColEndR, hv_RowBeginR, hv_ColBeginR,
                hv_RowEndD, hv_ColEndD, hv_RowBeginD, hv_ColBeginD, out hv_Angle);
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_Angles = hv_Angles.TupleConcat(hv_Angle);
                hv_Angles.Dispose();
                hv_Angles = ExpTmpLocalVar_Angles;
            }
            hv_Angle.Dispose();
            HOperatorSet.AngleLl(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                hv_RowEndL, hv_ColEndL, hv_RowBeginL, hv_ColBeginL, out hv_Angle);
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpLocalVar_Angles = hv_Angles.TupleConcat(hv_Angle);
                hv_Angles.Dispose();
                hv_Angles = ExpTmpLocalVar_Angles;
            }
            // Set to 1 when the corners are rebuilt below; only then is hv_RegCellBreak4 computed
            // at the end.
            hv_EdgeRepaired.Dispose();
            hv_EdgeRepaired = 0;
            // Rebuild only when the largest and smallest corner angles differ by more than 2°. For
            // example, 89°, 90°, 91.5° and 89.5° spread 2.5° and trigger it.
            if ((int)(new HTuple(((hv_Angles.TupleMax()) - (hv_Angles.TupleMin())).TupleGreater(
                (new HTuple(2)).TupleRad()))) != 0)
            {
                hv_EdgeRepaired.Dispose();
                hv_EdgeRepaired = 1;
                hv_AngleDiff.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Distance of each corner angle from 90°; for example, 88.5° gives 1.5°.
                    hv_AngleDiff = ((hv_Angles - ((new HTuple(90)).TupleRad()))).TupleAbs();
                }
                using (new HDevDisposeHelper())
                {
                    hv_Index.Dispose();
                    HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_Index);
                }
                // The corner whose angle is nearest 90° is trusted, and the other three corners
                // are rebuilt from it and its two edges. Case 0 is the L/U corner, 1 U/R, 2 R/D
                // and 3 D/L.
                switch (hv_Index.I)
                {
                    case 0:
                        // clip_region is a process-wide setting. It is off while the ring and the
                        // shifted lines are built, so parts beyond the image border are kept, and
                        // it is set back to true at the end of each case.
                        HOperatorSet.SetSystem("clip_region", "false");
                        hv_RowUL.Dispose();
                        hv_ColUL.Dispose();
                        hv_IsOverlapping.Dispose();
                        // The trusted corner is recomputed as the exact crossing of its two edges.
                        // The overlap flag is not read.
                        HOperatorSet.IntersectionLines(hv_RowEndU, hv_ColEndU, hv_RowBeginU,
                            hv_ColBeginU, hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_RowUL, out hv_ColUL, out hv_IsOverlapping);
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle.Dispose();
                            // A ring about 2 pixels wide at radius 2·TCellSize[0] around the
                            // trusted corner, for example radii 998 to 1000 for a cell size of
                            // 500. Where it crosses an edge lies the neighbouring corner, at that
                            // distance along the edge.
                            HOperatorSet.GenCircle(out ho_Circle, hv_RowUL, hv_ColUL, 2 * (hv_TCellSize.TupleSelect(
                                0)));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle1.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle1, hv_RowUL, hv_ColUL, (2 * (hv_TCellSize.TupleSelect(
                                0))) - 2);
                        }
                        ho_RegionRing.Dispose();
                        HOperatorSet.Difference(ho_Circle, ho_Circle1, out ho_RegionRing);
                        ho_RingCrossA.Dispose();
                        // With clipping off, the crossing is restricted to the image here. Its
                        // centroid becomes the new U/R corner, which assumes that U crosses the
                        // ring only once inside the image.
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineU, out ho_RingCrossA);
                        {
                            // The operator writes into a temporary so its input stays alive while
                            // it runs; only then is the old region disposed and replaced.
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossA, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossA.Dispose();
                            ho_RingCrossA = ExpTmpOutVar_0;
                        }
                        hv_AreaA.Dispose();
                        hv_RowUR.Dispose();
                        hv_ColUR.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossA, out hv_AreaA, out hv_RowUR, out hv_ColUR);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineR.Dispose();
                            // R is rebuilt as a copy of L, shifted to pass through the new U/R
                            // corner, so L and R are parallel.
                            HOperatorSet.MoveRegion(ho_o_LineL, out ho_o_LineR, hv_RowUR - hv_RowUL,
                                hv_ColUR - hv_ColUL);
                        }
                        ho_RingCrossB.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineL, out ho_RingCrossB);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossB, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossB.Dispose();
                            ho_RingCrossB = ExpTmpOutVar_0;
                        }
                        hv_AreaB.Dispose();
                        hv_RowDL.Dispose();
                        hv_ColDL.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossB, out hv_AreaB, out hv_RowDL, out hv_ColDL);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineD.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineU, out ho_o_LineD, hv_RowDL - hv_RowUL,
                                hv_ColDL - hv_ColUL);
                        }
                        ho_LineDilation.Dispose();
                        // The shifted R is thickened to 3 pixels wide so that it shares pixels
                        // with D even where two one-pixel lines would slip past each other. The
                        // centroid of the overlap becomes the R/D corner.
                        HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_LineDilation, 3, 1);
                        ho_LineCross.Dispose();
                        HOperatorSet.Intersection(ho_LineDilation, ho_o_LineD, out ho_LineCross);
                        hv_AreaC.Dispose();
                        hv_RowDR.Dispose();
                        hv_ColDR.Dispose();
                        HOperatorSet.AreaCenter(ho_LineCross, out hv_AreaC, out hv_RowDR, out hv_ColDR);
                        // All four edges are rewritten from the four corners in one convention: L
                        // from UL to DL, U from UL to UR, R from UR to DR and D from DL to DR.
                        // Each Phi comes from AngleLx, and the angle checks that follow rely on
                        // this direction convention.
                        hv_RowBeginL.Dispose();
                        hv_RowBeginL = new HTuple(hv_RowUL);
                        hv_ColBeginL.Dispose();
                        hv_ColBeginL = new HTuple(hv_ColUL);
                        hv_RowEndL.Dispose();
                        hv_RowEndL = new HTuple(hv_RowDL);
                        hv_ColEndL.Dispose();
                        hv_ColEndL = new HTuple(hv_ColDL);
                        hv_PhiL.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_PhiL);
                        hv_RowBeginU.Dispose();
                        hv_RowBeginU = new HTuple(hv_RowUL);
                        hv_ColBeginU.Dispose();
                        hv_ColBeginU = new HTuple(hv_ColUL);
                        hv_RowEndU.Dispose();
                        hv_RowEndU = new HTuple(hv_RowUR);
                        hv_ColEndU.Dispose();
                        hv_ColEndU = new HTuple(hv_ColUR);
                        hv_PhiU.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                            out hv_PhiU);
                        hv_RowBeginR.Dispose();
                        hv_RowBeginR = new HTuple(hv_RowUR);
                        hv_ColBeginR.Dispose();
                        hv_ColBeginR = new HTuple(hv_ColUR);
                        hv_RowEndR.Dispose();
                        hv_RowEndR = new HTuple(hv_RowDR);
                        hv_ColEndR.Dispose();
                        hv_ColEndR = new HTuple(hv_ColDR);
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        hv_RowBeginD.Dispose();
                        hv_RowBeginD = new HTuple(hv_RowDL);
                        hv_ColBeginD.Dispose();
                        hv_ColBeginD = new HTuple(hv_ColDL);
                        hv_RowEndD.Dispose();
                        hv_RowEndD = new HTuple(hv_RowDR);
                        hv_ColEndD.Dispose();
                        hv_ColEndD = new HTuple(hv_ColDR);
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        // Every case ends by turning clipping back on, so later operators work on
                        // image-clipped regions again.
                        HOperatorSet.SetSystem("clip_region", "true");
                        break;
                    case 1:
                        // Same steps with the U/R corner trusted: L becomes a shifted copy of R, D
                        // a shifted copy of U, and the L/D corner comes from the thickened L
                        // overlapping D.
                        HOperatorSet.SetSystem("clip_region", "false");
                        hv_RowUR.Dispose();
                        hv_ColUR.Dispose();
                        hv_IsOverlapping.Dispose();
                        HOperatorSet.IntersectionLines(hv_RowEndU, hv_ColEndU, hv_RowBeginU,
                            hv_ColBeginU, hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_RowUR, out hv_ColUR, out hv_IsOverlapping);
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle, hv_RowUR, hv_ColUR, 2 * (hv_TCellSize.TupleSelect(
                                0)));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle1.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle1, hv_RowUR, hv_ColUR, (2 * (hv_TCellSize.TupleSelect(
                                0))) - 2);
                        }
                        ho_RegionRing.Dispose();
                        HOperatorSet.Difference(ho_Circle, ho_Circle1, out ho_RegionRing);
                        ho_RingCrossA.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineU, out ho_RingCrossA);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossA, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossA.Dispose();
                            ho_RingCrossA = ExpTmpOutVar_0;
                        }
                        hv_AreaA.Dispose();
                        hv_RowUL.Dispose();
                        hv_ColUL.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossA, out hv_AreaA, out hv_RowUL, out hv_ColUL);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineL.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineR, out ho_o_LineL, hv_RowUL - hv_RowUR,
                                hv_ColUL - hv_ColUR);
                        }
                        ho_RingCrossB.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineR, out ho_RingCrossB);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossB, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossB.Dispose();
                            ho_RingCrossB = ExpTmpOutVar_0;
                        }
                        hv_AreaB.Dispose();
                        hv_RowDR.Dispose();
                        hv_ColDR.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossB, out hv_AreaB, out hv_RowDR, out hv_ColDR);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineD.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineU, out ho_o_LineD, hv_RowDR - hv_RowUR,
                                hv_ColDR - hv_ColUR);
                        }
                        ho_LineDilation.Dispose();
                        HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_LineDilation, 3, 1);
                        ho_LineCross.Dispose();
                        HOperatorSet.Intersection(ho_LineDilation, ho_o_LineD, out ho_LineCross);
                        hv_AreaC.Dispose();
                        hv_RowDL.Dispose();
                        hv_ColDL.Dispose();
                        HOperatorSet.AreaCenter(ho_LineCross, out hv_AreaC, out hv_RowDL, out hv_ColDL);
                        hv_RowBeginL.Dispose();
                        hv_RowBeginL = new HTuple(hv_RowUL);
                        hv_ColBeginL.Dispose();
                        hv_ColBeginL = new HTuple(hv_ColUL);
                        hv_RowEndL.Dispose();
                        hv_RowEndL = new HTuple(hv_RowDL);
                        hv_ColEndL.Dispose();
                        hv_ColEndL = new HTuple(hv_ColDL);
                        hv_PhiL.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_PhiL);
                        hv_RowBeginU.Dispose();
                        hv_RowBeginU = new HTuple(hv_RowUL);
                        hv_ColBeginU.Dispose();
                        hv_ColBeginU = new HTuple(hv_ColUL);
                        hv_RowEndU.Dispose();
                        hv_RowEndU = new HTuple(hv_RowUR);
                        hv_ColEndU.Dispose();
                        hv_ColEndU = new HTuple(hv_ColUR);
                        hv_PhiU.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                            out hv_PhiU);
                        hv_RowBeginR.Dispose();
                        hv_RowBeginR = new HTuple(hv_RowUR);
                        hv_ColBeginR.Dispose();
                        hv_ColBeginR = new HTuple(hv_ColUR);
                        hv_RowEndR.Dispose();
                        hv_RowEndR = new HTuple(hv_RowDR);
                        hv_ColEndR.Dispose();
                        hv_ColEndR = new HTuple(hv_ColDR);
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        hv_RowBeginD.Dispose();
                        hv_RowBeginD = new HTuple(hv_RowDL);
                        hv_ColBeginD.Dispose();
                        hv_ColBeginD = new HTuple(hv_ColDL);
                        hv_RowEndD.Dispose();
                        hv_RowEndD = new HTuple(hv_RowDR);
                        hv_ColEndD.Dispose();
                        hv_ColEndD = new HTuple(hv_ColDR);
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        HOperatorSet.SetSystem("clip_region", "true");
                        break;
                    case 2:
                        // Same steps with the R/D corner trusted: L becomes a shifted copy of R, U
                        // a shifted copy of D, and the L/U corner comes from the thickened L
                        // overlapping U.
                        HOperatorSet.SetSystem("clip_region", "false");
                        hv_RowDR.Dispose();
                        hv_ColDR.Dispose();
                        hv_IsOverlapping.Dispose();
                        HOperatorSet.IntersectionLines(hv_RowEndD, hv_ColEndD, hv_RowBeginD,
                            hv_ColBeginD, hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_RowDR, out hv_ColDR, out hv_IsOverlapping);
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle, hv_RowDR, hv_ColDR, 2 * (hv_TCellSize.TupleSelect(
                                0)));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle1.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle1, hv_RowDR, hv_ColDR, (2 * (hv_TCellSize.TupleSelect(
                                0))) - 2);
                        }
                        ho_RegionRing.Dispose();
                        HOperatorSet.Difference(ho_Circle, ho_Circle1, out ho_RegionRing);
                        ho_RingCrossA.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineD, out ho_RingCrossA);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossA, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossA.Dispose();
                            ho_RingCrossA = ExpTmpOutVar_0;
                        }
                        hv_AreaA.Dispose();
                        hv_RowDL.Dispose();
                        hv_ColDL.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossA, out hv_AreaA, out hv_RowDL, out hv_ColDL);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineL.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineR, out ho_o_LineL, hv_RowDL - hv_RowDR,
                                hv_ColDL - hv_ColDR);
                        }
                        ho_RingCrossB.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineR, out ho_RingCrossB);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossB, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossB.Dispose();
                            ho_RingCrossB = ExpTmpOutVar_0;
                        }
                        hv_AreaB.Dispose();
                        hv_RowUR.Dispose();
                        hv_ColUR.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossB, out hv_AreaB, out hv_RowUR, out hv_ColUR);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineU.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineD, out ho_o_LineU, hv_RowUR - hv_RowDR,
                                hv_ColUR - hv_ColDR);
                        }
                        ho_LineDilation.Dispose();
                        HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_LineDilation, 3, 1);
                        ho_LineCross.Dispose();
                        HOperatorSet.Intersection(ho_LineDilation, ho_o_LineU, out ho_LineCross);
                        hv_AreaC.Dispose();
                        hv_RowUL.Dispose();
                        hv_ColUL.Dispose();
                        HOperatorSet.AreaCenter(ho_LineCross, out hv_AreaC, out hv_RowUL, out hv_ColUL);
                        hv_RowBeginL.Dispose();
                        hv_RowBeginL = new HTuple(hv_RowUL);
                        hv_ColBeginL.Dispose();
                        hv_ColBeginL = new HTuple(hv_ColUL);
                        hv_RowEndL.Dispose();
                        hv_RowEndL = new HTuple(hv_RowDL);
                        hv_ColEndL.Dispose();
                        hv_ColEndL = new HTuple(hv_ColDL);
                        hv_PhiL.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_PhiL);
                        hv_RowBeginU.Dispose();
                        hv_RowBeginU = new HTuple(hv_RowUL);
                        hv_ColBeginU.Dispose();
                        hv_ColBeginU = new HTuple(hv_ColUL);
                        hv_RowEndU.Dispose();
                        hv_RowEndU = new HTuple(hv_RowUR);
                        hv_ColEndU.Dispose();
                        hv_ColEndU = new HTuple(hv_ColUR);
                        hv_PhiU.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                            out hv_PhiU);
                        hv_RowBeginR.Dispose();
                        hv_RowBeginR = new HTuple(hv_RowUR);
                        hv_ColBeginR.Dispose();
                        hv_ColBeginR = new HTuple(hv_ColUR);
                        hv_RowEndR.Dispose();
                        hv_RowEndR = new HTuple(hv_RowDR);
                        hv_ColEndR.Dispose();
                        hv_ColEndR = new HTuple(hv_ColDR);
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        hv_RowBeginD.Dispose();
                        hv_RowBeginD = new HTuple(hv_RowDL);
                        hv_ColBeginD.Dispose();
                        hv_ColBeginD = new HTuple(hv_ColDL);
                        hv_RowEndD.Dispose();
                        hv_RowEndD = new HTuple(hv_RowDR);
                        hv_ColEndD.Dispose();
                        hv_ColEndD = new HTuple(hv_ColDR);
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        HOperatorSet.SetSystem("clip_region", "true");
                        break;
                    case 3:
                        // Same steps with the D/L corner trusted: R becomes a shifted copy of L, U
                        // a shifted copy of D, and the U/R corner comes from the thickened R
                        // overlapping U.
                        HOperatorSet.SetSystem("clip_region", "false");
                        hv_RowDL.Dispose();
                        hv_ColDL.Dispose();
                        hv_IsOverlapping.Dispose();
                        HOperatorSet.IntersectionLines(hv_RowEndD, hv_ColEndD, hv_RowBeginD,
                            hv_ColBeginD, hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_RowDL, out hv_ColDL, out hv_IsOverlapping);
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle, hv_RowDL, hv_ColDL, 2 * (hv_TCellSize.TupleSelect(
                                0)));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_Circle1.Dispose();
                            HOperatorSet.GenCircle(out ho_Circle1, hv_RowDL, hv_ColDL, (2 * (hv_TCellSize.TupleSelect(
                                0))) - 2);
                        }
                        ho_RegionRing.Dispose();
                        HOperatorSet.Difference(ho_Circle, ho_Circle1, out ho_RegionRing);
                        ho_RingCrossA.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineD, out ho_RingCrossA);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossA, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossA.Dispose();
                            ho_RingCrossA = ExpTmpOutVar_0;
                        }
                        hv_AreaA.Dispose();
                        hv_RowDR.Dispose();
                        hv_ColDR.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossA, out hv_AreaA, out hv_RowDR, out hv_ColDR);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineR.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineL, out ho_o_LineR, hv_RowDR - hv_RowDL,
                                hv_ColDR - hv_ColDL);
                        }
                        ho_RingCrossB.Dispose();
                        HOperatorSet.Intersection(ho_RegionRing, ho_o_LineL, out ho_RingCrossB);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RingCrossB, ho_Image, out ExpTmpOutVar_0);
                            ho_RingCrossB.Dispose();
                            ho_RingCrossB = ExpTmpOutVar_0;
                        }
                        hv_AreaB.Dispose();
                        hv_RowUL.Dispose();
                        hv_ColUL.Dispose();
                        HOperatorSet.AreaCenter(ho_RingCrossB, out hv_AreaB, out hv_RowUL, out hv_ColUL);
                        using (new HDevDisposeHelper())
                        {
                            ho_o_LineU.Dispose();
                            HOperatorSet.MoveRegion(ho_o_LineD, out ho_o_LineU, hv_RowUL - hv_RowDL,
                                hv_ColUL - hv_ColDL);
                        }
                        ho_LineDilation.Dispose();
                        HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_LineDilation, 3, 1);
                        ho_LineCross.Dispose();
                        HOperatorSet.Intersection(ho_LineDilation, ho_o_LineU, out ho_LineCross);
                        hv_AreaC.Dispose();
                        hv_RowUR.Dispose();
                        hv_ColUR.Dispose();
                        HOperatorSet.AreaCenter(ho_LineCross, out hv_AreaC, out hv_RowUR, out hv_ColUR);
                        hv_RowBeginL.Dispose();
                        hv_RowBeginL = new HTuple(hv_RowUL);
                        hv_ColBeginL.Dispose();
                        hv_ColBeginL = new HTuple(hv_ColUL);
                        hv_RowEndL.Dispose();
                        hv_RowEndL = new HTuple(hv_RowDL);
                        hv_ColEndL.Dispose();
                        hv_ColEndL = new HTuple(hv_ColDL);
                        hv_PhiL.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                            out hv_PhiL);
                        hv_RowBeginU.Dispose();
                        hv_RowBeginU = new HTuple(hv_RowUL);
                        hv_ColBeginU.Dispose();
                        hv_ColBeginU = new HTuple(hv_ColUL);
                        hv_RowEndU.Dispose();
                        hv_RowEndU = new HTuple(hv_RowUR);
                        hv_ColEndU.Dispose();
                        hv_ColEndU = new HTuple(hv_ColUR);
                        hv_PhiU.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                            out hv_PhiU);
                        hv_RowBeginR.Dispose();
                        hv_RowBeginR = new HTuple(hv_RowUR);
                        hv_ColBeginR.Dispose();
                        hv_ColBeginR = new HTuple(hv_ColUR);
                        hv_RowEndR.Dispose();
                        hv_RowEndR = new HTuple(hv_RowDR);
                        hv_ColEndR.Dispose();
                        hv_ColEndR = new HTuple(hv_ColDR);
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        hv_RowBeginD.Dispose();
                        hv_RowBeginD = new HTuple(hv_RowDL);
                        hv_ColBeginD.Dispose();
                        hv_ColBeginD = new HTuple(hv_ColDL);
                        hv_RowEndD.Dispose();
                        hv_RowEndD = new HTuple(hv_RowDR);
                        hv_ColEndD.Dispose();
                        hv_ColEndD = new HTuple(hv_ColDR);
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        HOperatorSet.SetSystem("clip_region", "true");
                        break;
                }
            }
            //*修补区域，使其变成正方形
            if ((int)(new HTuple(((hv_PhiL - hv_PhiR)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad()))) != 0)
            {
                hv_LengthL.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                    out hv_LengthL);
                hv_LengthR.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                    out hv_LengthR);
                hv_DistBeginLR.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginL, hv_ColBeginL, hv_RowBeginR, hv_ColBeginR,
                    out hv_DistBeginLR);
                hv_DistEndLR.Dispose();
                HOperatorSet.DistancePp(hv_RowEndL, hv_ColEndL, hv_RowEndR, hv_ColEndR,
                    out hv_DistEndLR);
                if ((int)(new HTuple(hv_LengthR.TupleGreater(hv_LengthL))) != 0)
                {
                    // Worked example: L runs from (100,100) to (1100,100) and R from (100,1000) to
                    // (1150,1020). R is longer, and its begin is closer to L's begin (900 against
                    // about 921). So R keeps its end, and its begin becomes (1150+100-1100,
                    // 1020+100-100) = (150,1020), which makes R parallel to L and equally long.
                    if ((int)(new HTuple(hv_DistBeginLR.TupleLess(hv_DistEndLR))) != 0)
                    {
                        hv_RowBeginR.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowBeginR = (hv_RowEndR + hv_RowBeginL) - hv_RowEndL;
                        }
                        hv_ColBeginR.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColBeginR = (hv_ColEndR + hv_ColBeginL) - hv_ColEndL;
                        }
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        ho_o_LineR.Dispose();
                        // The edge region is regenerated as a rectangle of half-length 10000 and
                        // half-width 0.01, centred on the begin point, so the line spans the image
                        // in both directions.
                        HOperatorSet.GenRectangle2(out ho_o_LineR, hv_RowBeginR, hv_ColBeginR,
                            hv_PhiR, 10000, 0.01);
                    }
                    else
                    {
                        // Here R keeps its begin, and its end becomes R begin + (L end − L begin).
                        hv_RowEndR.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowEndR = (hv_RowBeginR - hv_RowBeginL) + hv_RowEndL;
                        }
                        hv_ColEndR.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColEndR = (hv_ColBeginR - hv_ColBeginL) + hv_ColEndL;
                        }
                        hv_PhiR.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                            out hv_PhiR);
                        ho_o_LineR.Dispose();
                        HOperatorSet.GenRectangle2(out ho_o_LineR, hv_RowBeginR, hv_ColBeginR,
                            hv_PhiR, 10000, 0.01);
                    }
                }
                else if ((int)(new HTuple(hv_DistBeginLR.TupleLess(hv_DistEndLR))) != 0)
                {
                    // L is replaced when it is at least as long as R, so equal lengths also land
                    // here. Its begin is recomputed when the begins lie closer than the ends;
                    // otherwise its end is recomputed.
                    hv_RowBeginL.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_RowBeginL = (hv_RowEndL + hv_RowBeginR) - hv_RowEndR;
                    }
                    hv_ColBeginL.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_ColBeginL = (hv_ColEndL + hv_ColBeginR) - hv_ColEndR;
                    }
                    hv_PhiL.Dispose();
                    HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                        out hv_PhiL);
                    ho_o_LineL.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_LineL, hv_RowBeginL, hv_ColBeginL,
                        hv_PhiL, 10000, 0.01);
                }
                else
                {
                    hv_RowEndL.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_RowEndL = (hv_RowBeginL - hv_RowBeginR) + hv_RowEndR;
                    }
                    hv_ColEndL.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_ColEndL = (hv_ColBeginL - hv_ColBeginR) + hv_ColEndR;
                    }
                    hv_PhiL.Dispose();
                    HOperatorSet.AngleLx(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                        out hv_PhiL);
                    ho_o_LineL.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_LineL, hv_RowBeginL, hv_ColBeginL,
                        hv_PhiL, 10000, 0.01);
                }
            }
            // The same 1° test and repair is applied to U and D.
            if ((int)(new HTuple(((hv_PhiU - hv_PhiD)).TupleAbs().TupleGreater(
                (new HTuple(1)).TupleRad()))) != 0)
            {
                hv_LengthU.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                    out hv_LengthU);
                hv_LengthD.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                    out hv_LengthD);
                hv_DistBeginUD.Dispose();
                HOperatorSet.DistancePp(hv_RowBeginU, hv_ColBeginU, hv_RowBeginD, hv_ColBeginD,
                    out hv_DistBeginUD);
                hv_DistEndUD.Dispose();
                HOperatorSet.DistancePp(hv_RowEndU, hv_ColEndU, hv_RowEndD, hv_ColEndD,
                    out hv_DistEndUD);
                if ((int)(new HTuple(hv_LengthD.TupleGreater(hv_LengthU))) != 0)
                {
                    // Example: U runs from (100,100) to (100,1100) and D from (1000,100) to
                    // (1020,1150). D is longer, and its begin is closer to U's begin (900 against
                    // about 921). So D keeps its end, and its begin becomes (1020+100-100,
                    // 1150+100-1100) = (1020,150).
                    if ((int)(new HTuple(hv_DistBeginUD.TupleLess(hv_DistEndUD))) != 0)
                    {
                        hv_RowBeginD.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowBeginD = (hv_RowEndD + hv_RowBeginU) - hv_RowEndU;
                        }
                        hv_ColBeginD.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColBeginD = (hv_ColEndD + hv_ColBeginU) - hv_ColEndU;
                        }
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        ho_o_LineD.Dispose();
                        HOperatorSet.GenRectangle2(out ho_o_LineD, hv_RowBeginD, hv_ColBeginD,
                            hv_PhiD, 10000, 0.01);
                    }
                    else
                    {
                        hv_RowEndD.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_RowEndD = (hv_RowBeginD - hv_RowBeginU) + hv_RowEndU;
                        }
                        hv_ColEndD.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_ColEndD = (hv_ColBeginD - hv_ColBeginU) + hv_ColEndU;
                        }
                        hv_PhiD.Dispose();
                        HOperatorSet.AngleLx(hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD,
                            out hv_PhiD);
                        ho_o_LineD.Dispose();
                        HOperatorSet.GenRectangle2(out ho_o_LineD, hv_RowBeginD, hv_ColBeginD,
                            hv_PhiD, 10000, 0.01);
                    }
                }
                else if ((int)(new HTuple(hv_DistBeginUD.TupleLess(hv_DistEndUD))) != 0)
                {
                    // U is replaced when it is at least as long as D. Its begin is recomputed when
                    // the begins lie closer than the ends; otherwise its end is recomputed.
                    hv_RowBeginU.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_RowBeginU = (hv_RowEndU + hv_RowBeginD) - hv_RowEndD;
                    }
                    hv_ColBeginU.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_ColBeginU = (hv_ColEndU + hv_ColBeginD) - hv_ColEndD;
                    }
                    hv_PhiU.Dispose();
                    HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                        out hv_PhiU);
                    ho_o_LineU.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_LineU, hv_RowBeginU, hv_ColBeginU,
                        hv_PhiU, 10000, 0.01);
                }
                else
                {
                    hv_RowEndU.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_RowEndU = (hv_RowBeginU - hv_RowBeginD) + hv_RowEndD;
                    }
                    hv_ColEndU.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_ColEndU = (hv_ColBeginU - hv_ColBeginD) + hv_ColEndD;
                    }
                    hv_PhiU.Dispose();
                    HOperatorSet.AngleLx(hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU,
                        out hv_PhiU);
                    ho_o_LineU.Dispose();
                    HOperatorSet.GenRectangle2(out ho_o_LineU, hv_RowBeginU, hv_ColBeginU,
                        hv_PhiU, 10000, 0.01);
                }
            }
            // In all five tuples, index 0 is L, 1 is R, 2 is U and 3 is D. The IntersectionLines
            // calls below pick corners by these indices, for example 0 with 2 is the L/U corner
            // and 1 with 3 the R/D corner, so reordering this concatenation moves every corner.
            hv_RowBegins.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_RowBegins = new HTuple();
                hv_RowBegins = hv_RowBegins.TupleConcat(
                    hv_RowBeginL, hv_RowBeginR, hv_RowBeginU, hv_RowBeginD);
            }
            hv_ColBegins.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColBegins = new HTuple();
                hv_ColBegins = hv_ColBegins.TupleConcat(
                    hv_ColBeginL, hv_ColBeginR, hv_ColBeginU, hv_ColBeginD);
            }
            hv_RowEnds.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_RowEnds = new HTuple();
                hv_RowEnds = hv_RowEnds.TupleConcat(
                    hv_RowEndL, hv_RowEndR, hv_RowEndU, hv_RowEndD);
            }
            hv_ColEnds.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColEnds = new HTuple();
                hv_ColEnds = hv_ColEnds.TupleConcat(
                    hv_ColEndL, hv_ColEndR, hv_ColEndU, hv_ColEndD);
            }
            hv_Phis.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Phis = new HTuple();
                hv_Phis = hv_Phis.TupleConcat(
                    hv_PhiL, hv_PhiR, hv_PhiU, hv_PhiD);
            }
            ho_o_line.Dispose();
            HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_o_line);
            ho_o_line1.Dispose();
            HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_o_line1);
            ho_o_line2.Dispose();
            HOperatorSet.Union2(ho_o_line, ho_o_line1, out ho_o_line2);
            ho_o_line3.Dispose();
            // FillUp fills the area enclosed by the four edges.
            HOperatorSet.FillUp(ho_o_line2, out ho_o_line3);
            ho_RegionOpening.Dispose();
            // A 3x3 opening drops parts narrower than 3 pixels. This removes thin edge lines
            // running on past the corners and keeps the filled chip; the result is also the
            // ho_RegionOpening output.
            HOperatorSet.OpeningRectangle1(ho_o_line3, out ho_RegionOpening, 3, 3);
            ho_Region1Zoom.Dispose();
            // Region1Zoom holds five objects in a fixed order that SelectObj reads with 1-based
            // indices: 1 L, 2 R, 3 U, 4 D, 5 the opened chip area.
            HOperatorSet.GenEmptyObj(out ho_Region1Zoom);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_Region1Zoom, ho_o_LineL, out ExpTmpOutVar_0);
                ho_Region1Zoom.Dispose();
                ho_Region1Zoom = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_Region1Zoom, ho_o_LineR, out ExpTmpOutVar_0);
                ho_Region1Zoom.Dispose();
                ho_Region1Zoom = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_Region1Zoom, ho_o_LineU, out ExpTmpOutVar_0);
                ho_Region1Zoom.Dispose();
                ho_Region1Zoom = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_Region1Zoom, ho_o_LineD, out ExpTmpOutVar_0);
                ho_Region1Zoom.Dispose();
                ho_Region1Zoom = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_Region1Zoom, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_Region1Zoom.Dispose();
                ho_Region1Zoom = ExpTmpOutVar_0;
            }
            hv_ParValue2.Dispose();
            using (new HDevDisposeHelper())
            {
                // hv_TCorParam layout: [0] equal to "T" selects gray values 0..[1], and any other
                // value selects [1]..255. [2] is the corner size: below 1 it is estimated, below
                // 40 the small-corner path runs, otherwise the sliding-line path.
                hv_ParValue2 = hv_TCorParam.TupleSelect(
                    0);
            }
            hv_Area1.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Area1 = hv_TCorParam.TupleSelect(
                    1);
            }
            hv_CornerSize.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_CornerSize = hv_TCorParam.TupleSelect(
                    2);
            }
            ho_RegionOpening.Dispose();
            // Object 5 taken back out of Region1Zoom; it holds the same region as the opening
            // above.
            HOperatorSet.SelectObj(ho_Region1Zoom, out ho_RegionOpening, 5);
            ho_RegionErosion.Dispose();
            // Shrinks the chip by 2 pixels on each side before its border is examined.
            HOperatorSet.ErosionRectangle1(ho_RegionOpening, out ho_RegionErosion,
                5, 5);
            // ho_RegionThreshold is handed to every DrawSlideLines_COPY_1 call.
            if ((int)(new HTuple(hv_ParValue2.TupleEqual("T"))) != 0)
            {
                ho_RegionThreshold.Dispose();
                HOperatorSet.Threshold(ho_Image, out ho_RegionThreshold, 0, hv_Area1);
            }
            else
            {
                ho_RegionThreshold.Dispose();
                HOperatorSet.Threshold(ho_Image, out ho_RegionThreshold, hv_Area1, 255);
            }
            // A corner size below 1 means it is estimated from the image. The estimate replaces
            // hv_CornerSize and feeds DrawSlideLines_COPY_1 and the corner squares at the end.
            if ((int)(new HTuple(hv_CornerSize.TupleLess(1))) != 0)
            {
                ho_RegionErosion1.Dispose();
                // A 1x3 erosion removes pixels whose vertical neighbour lies outside. For a
                // near-square chip the difference is the one-pixel upper and lower border of the
                // shrunken chip.
                HOperatorSet.ErosionRectangle1(ho_RegionErosion, out ho_RegionErosion1,
                    1, 3);
                ho_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_RegionErosion, ho_RegionErosion1, out ho_RegionDifference1
                    );
                ho_RegionDilation.Dispose();
                // An 11x11 band around that border limits the Sobel filter to the neighbourhood of
                // the edge.
                HOperatorSet.DilationRectangle1(ho_RegionDifference1, out ho_RegionDilation,
                    11, 11);
                ho_ImageReduced1.Dispose();
                HOperatorSet.ReduceDomain(ho_Image, ho_RegionDilation, out ho_ImageReduced1
                    );
                ho_Amplitude.Dispose();
                HOperatorSet.SobelAmp(ho_ImageReduced1, out ho_Amplitude, "sum_abs",
                    3);
                ho_Region2.Dispose();
                // Sobel amplitudes of 5 and above count as edge.
                HOperatorSet.Threshold(ho_Amplitude, out ho_Region2, 5, 255);
                ho_RegionDilation11.Dispose();
                // Spreading the edge pixels 21 pixels vertically and then eroding 21 pixels
                // horizontally keeps only edge stretches at least 21 pixels long. Each kept
                // stretch loses 10 pixels at either end, and shorter specks vanish.
                HOperatorSet.DilationRectangle1(ho_Region2, out ho_RegionDilation11,
                    1, 21);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ErosionRectangle1(ho_RegionDilation11, out ExpTmpOutVar_0,
                        21, 1);
                    ho_RegionDilation11.Dispose();
                    ho_RegionDilation11 = ExpTmpOutVar_0;
                }
                ho_RegionDifference2.Dispose();
                // What remains of the border outside those stretches are the gaps at the cut
                // corners. The border is one pixel wide, so each gap's area equals its length in
                // pixels.
                HOperatorSet.Difference(ho_RegionDifference1, ho_RegionDilation11, out ho_RegionDifference2
                    );
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_RegionDifference2, out ho_ConnectedRegions);
                hv_AreaParts.Dispose();
                hv_RowParts.Dispose();
                hv_ColParts.Dispose();
                HOperatorSet.AreaCenter(ho_ConnectedRegions, out hv_AreaParts, out hv_RowParts,
                    out hv_ColParts);
                hv_AreaSorted.Dispose();
                // Sorting ascending and then reversing puts the largest gap first.
                HOperatorSet.TupleSort(hv_AreaParts, out hv_AreaSorted);
                hv_AreaInverted.Dispose();
                HOperatorSet.TupleInverse(hv_AreaSorted, out hv_AreaInverted);
                hv_CornerSize.Dispose();
                using (new HDevDisposeHelper())
                {
                    // The corner size is the mean of the up to four largest gaps. Areas 120, 95,
                    // 90, 88 and 3 give (120+95+90+88)/4 = 98.25. With fewer than four parts, all
                    // of them are averaged.
                    hv_CornerSize = ((hv_AreaInverted.TupleSelectRange(
                        0, (new HTuple(3)).TupleMin2(
                        (new HTuple(hv_AreaParts.TupleLength())) - 1)))).TupleMean();
                }
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 1);
                ho_RegionDilation1.Dispose();
                // L and R are thickened 11 pixels horizontally and U and D 11 pixels vertically,
                // giving ±5-pixel bands across each edge.
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation1,
                    11, 1);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 2);
                ho_RegionDilation2.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation2,
                    11, 1);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 3);
                ho_RegionDilation3.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation3,
                    1, 11);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 4);
                ho_RegionDilation4.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation4,
                    1, 11);
                hv_RowInter.Dispose();
                hv_RowInter = new HTuple();
                hv_ColInter.Dispose();
                hv_ColInter = new HTuple();
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                // Each call gets the region already cut by the previous calls, so the four corners
                // are cut one after another. The fixed 45 is passed unchanged to every call.
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation1,
                    ho_RegionDilation3, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation2,
                    ho_RegionDilation3, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation1,
                    ho_RegionDilation4, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation2,
                    ho_RegionDilation4, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
                ho_StdCellRegion.Dispose();
                // Keeps the largest connected part, dropping the corner pieces separated off by
                // the cuts.
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_StdCellRegion, "max_area",
                    70);
                ho_Circle2.Dispose();
                HOperatorSet.GenCircle(out ho_Circle2, hv_Row, hv_Column, 100.5);
            }
            else if ((int)(new HTuple(hv_CornerSize.TupleLess(40))) != 0)
            {
                // For corner sizes from 1 up to 40, the corners are cut by CalSmallCornerLine
                // instead. hv_RegionDilation1..4 are not built on this path.
                hv_AngleDev.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Deviation of L and R from a vertical direction, ||Phi| − 90°|. For example,
                    // Phi = −89.5° gives 0.5°. Only the first two entries of hv_Phis, L and R, are
                    // used.
                    hv_AngleDev = ((((hv_Phis.TupleSelectRange(
                        0, 1))).TupleAbs()) - ((new HTuple(90)).TupleRad())).TupleAbs();
                }
                using (new HDevDisposeHelper())
                {
                    hv_MinIndex.Dispose();
                    // TupleFind lists every index at the minimum; only the first one is used
                    // below.
                    HOperatorSet.TupleFind(hv_AngleDev, hv_AngleDev.TupleMin(), out hv_MinIndex);
                }
                hv_AnglePlus.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Example: a deviation of 0.5° gives 45.5° here and −44.5° below, both in
                    // radians.
                    hv_AnglePlus = (hv_AngleDev.TupleSelect(hv_MinIndex.TupleSelect(0))) + ((new HTuple(45)).TupleRad()
                        );
                }
                hv_AngleMinus.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_AngleMinus = (hv_AngleDev.TupleSelect(hv_MinIndex.TupleSelect(0))) - ((new HTuple(45)).TupleRad()
                        );
                }
                // This branch appends corners as L∩U, L∩D, R∩U, R∩D. The other two branches append
                // L∩U, R∩U, L∩D, R∩D. hv_CornerAngles and hv_CornerSigns below are paired with
                // this branch's order, and callers reading hv_RowInter get the order of whichever
                // branch ran.
                hv_RowInter.Dispose();
                hv_RowInter = new HTuple();
                hv_ColInter.Dispose();
                hv_ColInter = new HTuple();
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                hv_CornerAngles.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_CornerAngles = new HTuple();
                    // One angle per corner, in this branch's order: L∩U gets AnglePlus, L∩D and
                    // R∩U get AngleMinus, and R∩D gets AnglePlus.
                    hv_CornerAngles = hv_CornerAngles.TupleConcat(
                        hv_AnglePlus, hv_AngleMinus, hv_AngleMinus, hv_AnglePlus);
                }
                hv_CornerSigns.Dispose();
                // The signs alternate 1, −1, 1, −1 over the same four corners.
                hv_CornerSigns = new HTuple();
                hv_CornerSigns[0] = 1;
                hv_CornerSigns[1] = -1;
                hv_CornerSigns[2] = 1;
                hv_CornerSigns[3] = -1;
                ho_StdCornerDiff.Dispose();
                // The ho_StdCornerDiff set here is used for the cut below and later replaced by
                // the corner-square difference after the branches.
                CalSmallCornerLine(ho_RegionOpening, ho_Image, out ho_StdCornerDiff,
                    hv_CornerSize, hv_RowInter, hv_ColInter, hv_CornerAngles, hv_CornerSigns);
                ho_RegionCut.Dispose();
                HOperatorSet.Difference(ho_RegionOpening, ho_StdCornerDiff, out ho_RegionCut
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_RegionCut, out ExpTmpOutVar_0);
                    ho_RegionCut.Dispose();
                    ho_RegionCut = ExpTmpOutVar_0;
                }
                ho_StdCellRegion.Dispose();
                // Keeps the largest connected piece left after the corner regions are removed.
                HOperatorSet.SelectShapeStd(ho_RegionCut, out ho_StdCellRegion, "max_area",
                    70);
                ho_RegionRest.Dispose();
                HOperatorSet.Difference(ho_RegionOpening, ho_StdCellRegion, out ho_RegionRest
                    );
            }
            else
            {
                // For corner sizes of 40 and above: the same four DrawSlideLines_COPY_1 cuts as
                // the estimation path, using the configured size.
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 1);
                ho_RegionDilation1.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation1,
                    11, 1);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 2);
                ho_RegionDilation2.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation2,
                    11, 1);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 3);
                ho_RegionDilation3.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation3,
                    1, 11);
                ho_ObjectSelected.Dispose();
                HOperatorSet.SelectObj(ho_Region1Zoom, out ho_ObjectSelected, 4);
                ho_RegionDilation4.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_RegionDilation4,
                    1, 11);
                hv_RowInter.Dispose();
                hv_RowInter = new HTuple();
                hv_ColInter.Dispose();
                hv_ColInter = new HTuple();
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation1,
                    ho_RegionDilation3, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        2), hv_ColBegins.TupleSelect(2), hv_RowEnds.TupleSelect(2), hv_ColEnds.TupleSelect(
                        2), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation2,
                    ho_RegionDilation3, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(0), hv_ColBegins.TupleSelect(
                        0), hv_RowEnds.TupleSelect(0), hv_ColEnds.TupleSelect(0), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation1,
                    ho_RegionDilation4, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                using (new HDevDisposeHelper())
                {
                    hv_Row.Dispose();
                    hv_Column.Dispose();
                    hv_IsOverlapping1.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBegins.TupleSelect(1), hv_ColBegins.TupleSelect(
                        1), hv_RowEnds.TupleSelect(1), hv_ColEnds.TupleSelect(1), hv_RowBegins.TupleSelect(
                        3), hv_ColBegins.TupleSelect(3), hv_RowEnds.TupleSelect(3), hv_ColEnds.TupleSelect(
                        3), out hv_Row, out hv_Column, out hv_IsOverlapping1);
                }
                ho_Contours1.Dispose();
                DrawSlideLines_COPY_1(ho_Image, ho_RegionOpening, ho_RegionThreshold, ho_RegionDilation2,
                    ho_RegionDilation4, out ho_Contours1, hv_ParValue2, 45, hv_Row,
                    hv_Column, hv_CornerSize);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionOpening, ho_Contours1, out ExpTmpOutVar_0);
                    ho_RegionOpening.Dispose();
                    ho_RegionOpening = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
                    hv_RowInter.Dispose();
                    hv_RowInter = ExpTmpLocalVar_RowInter;
                }
                using (new HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
                    hv_ColInter.Dispose();
                    hv_ColInter = ExpTmpLocalVar_ColInter;
                }
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
                ho_StdCellRegion.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_StdCellRegion, "max_area",
                    70);
            }
            ho_RegionPoints.Dispose();
            // One point per corner from whichever branch ran, always four.
            HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowInter, hv_ColInter);
            hv_DilationSize.Dispose();
            using (new HDevDisposeHelper())
            {
                // The square side is 2·(CornerSize + 100); a corner size of 30 gives a 260-pixel
                // square centred on each corner.
                hv_DilationSize = 2 * (hv_CornerSize + 100);
            }
            ho_RegionDilationPoints.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilationPoints, hv_DilationSize,
                hv_DilationSize);
            ho_StdCornerDiff.Dispose();
            // Only the parts of each corner square outside the final chip region remain. This
            // overwrites any value set inside the branches.
            HOperatorSet.Difference(ho_RegionDilationPoints, ho_StdCellRegion, out ho_StdCornerDiff
                );
            // Only after a corner rebuild: chip pixels brighter than 240 are grouped, and parts at
            // least 150 pixels wide are merged into hv_RegCellBreak4. Otherwise it stays the empty
            // region set at the start.
            if ((int)(new HTuple(hv_EdgeRepaired.TupleGreater(0))) != 0)
            {
                ho_RegionDark.Dispose();
                HOperatorSet.Threshold(ho_Image, out ho_RegionDark, 0, 240);
                ho_RegCellBreak4.Dispose();
                HOperatorSet.Difference(ho_StdCellRegion, ho_RegionDark, out ho_RegCellBreak4
                    );
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegCellBreak4, out ho_ConnectedRegions2);
                ho_SelectedRegions.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_SelectedRegions, "width",
                    "and", 150, 99999);
                ho_RegCellBreak4.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions, out ho_RegCellBreak4);
            }
            hv_CellStatus.Dispose();
            // Status stays 0 unless one of the chord checks below finds an imbalance.
            hv_CellStatus = 0;
            ho_BadCellRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
            hv_RectRow1.Dispose();
            hv_RectCol1.Dispose();
            hv_RectRow2.Dispose();
            hv_RectCol2.Dispose();
            // Bounding box of the chip; the test lines below lie 400 pixels inside it.
            HOperatorSet.SmallestRectangle1(ho_StdCellRegion, out hv_RectRow1, out hv_RectCol1,
                out hv_RectRow2, out hv_RectCol2);
            using (new HDevDisposeHelper())
            {
                ho_Lines.Dispose();
                // Two lines with orientation 0 at distances RectCol1+400 and RectCol2−400.
                // Intersected with the chip, each gives one chord whose area is its length in
                // pixels.
                HOperatorSet.GenRegionHline(out ho_Lines, (new HTuple(0)).TupleConcat(0),
                    (hv_RectCol1 + 400).TupleConcat(hv_RectCol2 - 400));
            }
            ho_LinesIntersection.Dispose();
            HOperatorSet.Intersection(ho_Lines, ho_StdCellRegion, out ho_LinesIntersection
                );
            hv_AreaB.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();
            HOperatorSet.AreaCenter(ho_LinesIntersection, out hv_AreaB, out hv_CenterRow,
                out hv_CenterCol);
            // The two chords differing by more than 100 pixels flags the cell. Example: chords of
            // 1800 and 1650 pixels differ by 150 and set status 1. The length check keeps the
            // second TupleSelect in range.
            if ((int)(new HTuple((new HTuple(hv_AreaB.TupleLength())).TupleGreater(1))) != 0
                && (int)(new HTuple(((hv_AreaB.TupleSelect(0)) - (hv_AreaB.TupleSelect(1))).TupleAbs(
                ).TupleGreater(100))) != 0)
            {
                hv_CellStatus.Dispose();
                hv_CellStatus = 1;
            }
            using (new HDevDisposeHelper())
            {
                ho_Lines.Dispose();
                // Same check with orientation 90° at RectRow1+400 and RectRow2−400. Either check
                // alone can set status 1.
                HOperatorSet.GenRegionHline(out ho_Lines, ((new HTuple(90)).TupleRad()).TupleConcat(
                    (new HTuple(90)).TupleRad()), (hv_RectRow1 + 400).TupleConcat(hv_RectRow2 - 400));
            }
            ho_LinesIntersection.Dispose();
            HOperatorSet.Intersection(ho_Lines, ho_StdCellRegion, out ho_LinesIntersection
                );
            hv_AreaB.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();
            HOperatorSet.AreaCenter(ho_LinesIntersection, out hv_AreaB, out hv_CenterRow,
                out hv_CenterCol);
            if ((int)(new HTuple((new HTuple(hv_AreaB.TupleLength())).TupleGreater(1))) != 0
                && (int)(new HTuple(((hv_AreaB.TupleSelect(0)) - (hv_AreaB.TupleSelect(1))).TupleAbs(
                ).TupleGreater(100))) != 0)
            {
                hv_CellStatus.Dispose();
                hv_CellStatus = 1;
            }
            // Only for a flagged cell: looks for a large bright area at quarter scale. Finding one
            // keeps status 1; otherwise status becomes 3.
            if ((int)(new HTuple(hv_CellStatus.TupleGreater(0))) != 0)
            {
                ho_Image0.Dispose();
                HOperatorSet.AccessChannel(ho_Image, out ho_Image0, 1);
                ho_ImageZoom.Dispose();
                // Two 0.5 zooms give quarter resolution; for example, 4000x3000 becomes 1000x750.
                HOperatorSet.ZoomImageFactor(ho_Image0, out ho_ImageZoom, 0.5, 0.5, "constant");
                ho_ImageZoom1.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ImageZoom, out ho_ImageZoom1, 0.5,
                    0.5, "constant");
                ho_GrayImageOpening.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageZoom1, out ho_GrayImageOpening,
                    11, 11);
                ho_SubImage.Dispose();
                // SubImage computes image minus opening plus 128. A gray opening never exceeds the
                // image, so results start at 128, and the threshold of 158 keeps pixels at least
                // 30 above the local background. Example: a pixel of 140 over an opened background
                // of 100 gives 168 and is kept.
                HOperatorSet.SubImage(ho_ImageZoom1, ho_GrayImageOpening, out ho_SubImage,
                    1, 128);
                ho_Region2.Dispose();
                HOperatorSet.Threshold(ho_SubImage, out ho_Region2, 158, 255);
                ho_RegionClosing.Dispose();
                // At quarter scale, the 31 closing and 41 opening act like about 124 and 164
                // pixels at full size.
                HOperatorSet.ClosingRectangle1(ho_Region2, out ho_RegionClosing,
                    31, 31);
                // This reassigns the ho_RegionOpening output. For a flagged cell the caller
                // receives this quarter-scale blob region instead of the chip region computed
                // earlier; only ho_BadCellRegion is zoomed back below.
                ho_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening,
                    41, 41);
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
                using (new HDevDisposeHelper())
                {
                    ho_BadCellRegion.Dispose();
                    // The area bounds use the full-size Width and Height, but the regions are
                    // still at quarter scale. So the lower bound of 0.01·Width·Height zoomed
                    // pixels covers 16% of the full image once scaled back by 4. Example: a
                    // 4000x3000 image gives a minimum of 300·400 = 120000 zoomed pixels, which is
                    // 1920000 full-size pixels.
                    HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_BadCellRegion, "area",
                        "and", 0.1 * hv_Height * 0.1 * hv_Width, hv_Height * hv_Width);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Scales the selection back to full image coordinates, matching the factor-4
                    // reduction above.
                    HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4
                        );
                    ho_BadCellRegion.Dispose();
                    ho_BadCellRegion = ExpTmpOutVar_0;
                }
                hv_AreaC.Dispose();
                hv_CenterRow.Dispose();
                hv_CenterCol.Dispose();
                HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_AreaC, out hv_CenterRow,
                    out hv_CenterCol);
                if ((int)(new HTuple(hv_AreaC.TupleGreater(0))) != 0)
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
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionDifference);
            ho_o_line.Dispose();
            HOperatorSet.Union2(ho_RegionDifference, ho_RegionThreshold, out ho_o_line
                );
            ho_RegionErosion.Dispose();
            HOperatorSet.OpeningRectangle1(ho_o_line, out ho_RegionErosion,
                11, 5);
            ho_ConnectedRegions3.Dispose();
            HOperatorSet.Connection(ho_RegionErosion, out ho_ConnectedRegions3);
            ho_SelectedRegions1.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions3, out ho_SelectedRegions1, "area",
                "and", 100000, 999999999);
            ho_RegionRemain.Dispose();
            HOperatorSet.Difference(ho_SelectedRegions1, ho_RegionDifference, out ho_RegionRemain
                );
            ho_RegionOpening1.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionRemain, out ho_RegionOpening1, 11,
                11);
            ho_RegionDilationPoints.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ho_RegionDilationPoints, 41,
                41);
            ho_RegionBright.Dispose();
            HOperatorSet.Intersection(ho_RegionDilationPoints, ho_RegionRemain, out ho_RegionBright
                );
            ho_RegionPoints.Dispose();
            HOperatorSet.Threshold(ho_Image, out ho_RegionPoints, 240, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionBright, ho_RegionPoints, out ExpTmpOutVar_0
                    );
                ho_RegionBright.Dispose();
                ho_RegionBright = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_RegionBright, out ExpTmpOutVar_0,
                    7, 7);
                ho_RegionBright.Dispose();
                ho_RegionBright = ExpTmpOutVar_0;
            }
            // Normal exit: every local is disposed, and the outputs stay alive for the caller to
            // dispose.
            ho_RegionBeltLocal.Dispose();
            ho_RectangleInner.Dispose();
            ho_RectangleOuter.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDi.Dispose();
            ho_RegionDifference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_RegionSideV.Dispose();
            ho_RegionSideH.Dispose();
            ho_Region.Dispose();
            ho_RegionIntersection.Dispose();
            ho_Circle.Dispose();
            ho_Circle1.Dispose();
            ho_RegionRing.Dispose();
            ho_RingCrossA.Dispose();
            ho_RingCrossB.Dispose();
            ho_LineDilation.Dispose();
            ho_LineCross.Dispose();
            ho_o_line.Dispose();
            ho_o_line1.Dispose();
            ho_o_line2.Dispose();
            ho_o_line3.Dispose();
            ho_Region1Zoom.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionThreshold.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Amplitude.Dispose();
            ho_Region2.Dispose();
            ho_RegionDilation11.Dispose();
            ho_RegionDifference2.Dispose();
            ho_ObjectSelected.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionDilation4.Dispose();
            ho_Contours1.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_Circle2.Dispose();
            ho_RegionCut.Dispose();
            ho_RegionRest.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilationPoints.Dispose();
            ho_RegionDark.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_SelectedRegions.Dispose();
            ho_Lines.Dispose();
            ho_LinesIntersection.Dispose();
            ho_Image0.Dispose();
            ho_ImageZoom.Dispose();
            ho_ImageZoom1.Dispose();
            ho_GrayImageOpening.Dispose();
            ho_SubImage.Dispose();
            ho_RegionClosing.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionRemain.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionBright.Dispose();
            hv_TLinValue.Dispose();
            hv_LinDirectionV.Dispose();
            hv_ValueV.Dispose();
            hv_TLinHValue.Dispose();
            hv_LinDirectionH.Dispose();
            hv_ValueH.Dispose();
            hv_ParValue1.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_AddRect.Dispose();
            hv_ColumnMin.Dispose();
            hv_RowBeginL.Dispose();
            hv_ColBeginL.Dispose();
            hv_RowEndL.Dispose();
            hv_ColEndL.Dispose();
            hv_PhiL.Dispose();
            hv_RowBeginR.Dispose();
            hv_ColBeginR.Dispose();
            hv_RowEndR.Dispose();
            hv_ColEndR.Dispose();
            hv_PhiR.Dispose();
            hv_RowBeginU.Dispose();
            hv_ColBeginU.Dispose();
            hv_RowEndU.Dispose();
            hv_ColEndU.Dispose();
            hv_PhiU.Dispose();
            hv_RowBeginD.Dispose();
            hv_ColBeginD.Dispose();
            hv_RowEndD.Dispose();
            hv_ColEndD.Dispose();
            hv_PhiD.Dispose();
            hv_Angles.Dispose();
            hv_Angle.Dispose();
            hv_EdgeRepaired.Dispose();
            hv_AngleDiff.Dispose();
            hv_Index.Dispose();
            hv_RowUL.Dispose();
            hv_ColUL.Dispose();
            hv_IsOverlapping.Dispose();
            hv_AreaA.Dispose();
            hv_RowUR.Dispose();
            hv_ColUR.Dispose();
            hv_AreaB.Dispose();
            hv_RowDL.Dispose();
            hv_ColDL.Dispose();
            hv_AreaC.Dispose();
            hv_RowDR.Dispose();
            hv_ColDR.Dispose();
            hv_LengthL.Dispose();
            hv_LengthR.Dispose();
            hv_DistBeginLR.Dispose();
            hv_DistEndLR.Dispose();
            hv_LengthU.Dispose();
            hv_LengthD.Dispose();
            hv_DistBeginUD.Dispose();
            hv_DistEndUD.Dispose();
            hv_RowBegins.Dispose();
            hv_ColBegins.Dispose();
            hv_RowEnds.Dispose();
            hv_ColEnds.Dispose();
            hv_Phis.Dispose();
            hv_ParValue2.Dispose();
            hv_Area1.Dispose();
            hv_CornerSize.Dispose();
            hv_AreaParts.Dispose();
            hv_RowParts.Dispose();
            hv_ColParts.Dispose();
            hv_AreaSorted.Dispose();
            hv_AreaInverted.Dispose();
            hv_IsOverlapping1.Dispose();
            hv_AngleDev.Dispose();
            hv_MinIndex.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_DilationSize.Dispose();
            hv_RectRow1.Dispose();
            hv_RectCol1.Dispose();
            hv_RectRow2.Dispose();
            hv_RectCol2.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Locals are disposed before the exception is passed on; the output objects are left
            // to the caller.
            ho_RegionBeltLocal.Dispose();
            ho_RectangleInner.Dispose();
            ho_RectangleOuter.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDi.Dispose();
            ho_RegionDifference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_RegionSideV.Dispose();
            ho_RegionSideH.Dispose();
            ho_Region.Dispose();
            ho_RegionIntersection.Dispose();
            ho_Circle.Dispose();
            ho_Circle1.Dispose();
            ho_RegionRing.Dispose();
            ho_RingCrossA.Dispose();
            ho_RingCrossB.Dispose();
            ho_LineDilation.Dispose();
            ho_LineCross.Dispose();
            ho_o_line.Dispose();
            ho_o_line1.Dispose();
            ho_o_line2.Dispose();
            ho_o_line3.Dispose();
            ho_Region1Zoom.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionThreshold.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Amplitude.Dispose();
            ho_Region2.Dispose();
            ho_RegionDilation11.Dispose();
            ho_RegionDifference2.Dispose();
            ho_ObjectSelected.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionDilation4.Dispose();
            ho_Contours1.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_Circle2.Dispose();
            ho_RegionCut.Dispose();
            ho_RegionRest.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilationPoints.Dispose();
            ho_RegionDark.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_SelectedRegions.Dispose();
            ho_Lines.Dispose();
            ho_LinesIntersection.Dispose();
            ho_Image0.Dispose();
            ho_ImageZoom.Dispose();
            ho_ImageZoom1.Dispose();
            ho_GrayImageOpening.Dispose();
            ho_SubImage.Dispose();
            ho_RegionClosing.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionRemain.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionBright.Dispose();
            hv_TLinValue.Dispose();
            hv_LinDirectionV.Dispose();
            hv_ValueV.Dispose();
            hv_TLinHValue.Dispose();
            hv_LinDirectionH.Dispose();
            hv_ValueH.Dispose();
            hv_ParValue1.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_AddRect.Dispose();
            hv_ColumnMin.Dispose();
            hv_RowBeginL.Dispose();
            hv_ColBeginL.Dispose();
            hv_RowEndL.Dispose();
            hv_ColEndL.Dispose();
            hv_PhiL.Dispose();
            hv_RowBeginR.Dispose();
            hv_ColBeginR.Dispose();
            hv_RowEndR.Dispose();
            hv_ColEndR.Dispose();
            hv_PhiR.Dispose();
            hv_RowBeginU.Dispose();
            hv_ColBeginU.Dispose();
            hv_RowEndU.Dispose();
            hv_ColEndU.Dispose();
            hv_PhiU.Dispose();
            hv_RowBeginD.Dispose();
            hv_ColBeginD.Dispose();
            hv_RowEndD.Dispose();
            hv_ColEndD.Dispose();
            hv_PhiD.Dispose();
            hv_Angles.Dispose();
            hv_Angle.Dispose();
            hv_EdgeRepaired.Dispose();
            hv_AngleDiff.Dispose();
            hv_Index.Dispose();
            hv_RowUL.Dispose();
            hv_ColUL.Dispose();
            hv_IsOverlapping.Dispose();
            hv_AreaA.Dispose();
            hv_RowUR.Dispose();
            hv_ColUR.Dispose();
            hv_AreaB.Dispose();
            hv_RowDL.Dispose();
            hv_ColDL.Dispose();
            hv_AreaC.Dispose();
            hv_RowDR.Dispose();
            hv_ColDR.Dispose();
            hv_LengthL.Dispose();
            hv_LengthR.Dispose();
            hv_DistBeginLR.Dispose();
            hv_DistEndLR.Dispose();
            hv_LengthU.Dispose();
            hv_LengthD.Dispose();
            hv_DistBeginUD.Dispose();
            hv_DistEndUD.Dispose();
            hv_RowBegins.Dispose();
            hv_ColBegins.Dispose();
            hv_RowEnds.Dispose();
            hv_ColEnds.Dispose();
            hv_Phis.Dispose();
            hv_ParValue2.Dispose();
            hv_Area1.Dispose();
            hv_CornerSize.Dispose();
            hv_AreaParts.Dispose();
            hv_RowParts.Dispose();
            hv_ColParts.Dispose();
            hv_AreaSorted.Dispose();
            hv_AreaInverted.Dispose();
            hv_IsOverlapping1.Dispose();
            hv_AngleDev.Dispose();
            hv_MinIndex.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_DilationSize.Dispose();
            hv_RectRow1.Dispose();
            hv_RectCol1.Dispose();
            hv_RectRow2.Dispose();
            hv_RectCol2.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
