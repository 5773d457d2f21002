/*
 * Derives, from a gray image and a belt region, an idealized cell region, a corner-difference
 * region, a region of sizable gaps between the idealized region and the found material, four side
 * line regions and corner coordinates. The method first picks a column window of the image. If the
 * given belt has almost no area, it builds a substitute belt. It then takes one of two paths. When
 * both edge modes are "T", it thresholds the cell directly from the image. Otherwise it uses edges
 * and a chip region from C1_ChipEdgeLines and cuts corners away, using CR_SmallCorner for
 * MeanDiameter below 35 and four border pieces with CR_RemoveCorner otherwise. Both paths end with
 * CR_CellRegionLines_COPY_1 and the same opening, dilation and intersection filter for the gap
 * region. All locals are disposed on success, and also in the catch before the exception is
 * rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// TCellSize is read both by its first element, to place the window, and by its maximum, to
    /// size the substitute belt. EdgeModeV and EdgeModeH are compared with "T" and matched against
    /// the pattern "T". MeanDiameter chooses the corner method, with 35 as the boundary, and is
    /// passed to the corner helpers. RowCorner and ColCorner always come from the last
    /// CR_CellRegionLines_COPY_1 call of whichever path runs.
    /// </summary>
    public void C1_StdCellRegion(HObject ho_GrayImage, HObject ho_RegionBelt,
        out HObject ho_StdCellRegion, out HObject ho_StdCornerDiff, out HObject ho_RegCellBreak4,
        out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD,
        HTuple hv_MeanDiameter, HTuple hv_ColorMode, HTuple hv_EdgeModeV, HTuple hv_EdgeModeH,
        HTuple hv_TCellSize, out HTuple hv_RowCorner, out HTuple hv_ColCorner)
    {




        // Local iconic variables 

        HObject ho_ImageROI = null, ho_RegionLine = null, ho_RegionDilation = null;
        HObject ho_ImagePart = null, ho_ImageOpening = null, ho_ImageSub = null;
        HObject ho_RegionBright = null, ho_RegionGray = null, ho_RegionClosing = null;
        HObject ho_RegionOpening = null, ho_DomainErosion = null, ho_RegionIntersection = null;
        HObject ho_RectInner = null, ho_RectOuter = null, ho_RectCenter = null;
        HObject ho_RectSide = null, ho_RegionDiff = null, ho_ConnectedRegions = null;
        HObject ho_BeltH = null, ho_BeltV = null, ho_BeltROI = null;
        HObject ho_RegionDark = null, ho_RegionLight = null, ho_RegionOpening1 = null;
        HObject ho_RegionIntersection1 = null, ho_RegionConvex = null, ho_RegionDifference = null;
        HObject ho_RegionClosing1 = null, ho_ConnectedRegions1 = null, ho_CellRegion = null;
        HObject ho_CellLines = null, ho_LinesUD = null, ho_LinesLR = null;
        HObject ho_RegionFillUp = null, ho_RegionOpening2 = null, ho_RegionDifference1 = null;
        HObject ho_RegionOpening3 = null, ho_RegionDilation1 = null, ho_RegionIntersection2 = null;
        HObject ho_EdgeL = null, ho_EdgeR = null, ho_EdgeU = null, ho_EdgeD = null;
        HObject ho_ChipRegion = null, ho_RegionRest = null, ho_CornerRegion = null;
        HObject ho_BorderRegion = null, ho_RegionTemp = null, ho_CrossRect = null;
        HObject ho_SortedRegions = null, ho_TopRegions = null, ho_SortedRegions1 = null;
        HObject ho_CornerUL = null, ho_CornerUR = null, ho_BottomRegions = null;
        HObject ho_CornerDL = null, ho_CornerDR = null, ho_CellLines1 = null;
        HObject ho_ChipRemain = null;
        HObject ho_RegionBelt_COPY_INP_TMP;
        // Later reads of the belt, and its replacement by a synthesized belt, go through this
        // local, so the caller's argument variable is never reassigned. The local is disposed both
        // at the end and in the catch.
        ho_RegionBelt_COPY_INP_TMP = new HObject(ho_RegionBelt);

        // Local control variables 

        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_ColOffset = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
        HTuple hv_Column2 = new HTuple(), hv_Row11 = new HTuple();
        HTuple hv_Column11 = new HTuple(), hv_Row21 = new HTuple();
        HTuple hv_Column21 = new HTuple(), hv_ColStart = new HTuple();
        HTuple hv_ColEnd = new HTuple(), hv_ColLeft = new HTuple();
        HTuple hv_ColRight = new HTuple(), hv_AreaBelt = new HTuple();
        HTuple hv_RowBelt = new HTuple(), hv_ColBelt = new HTuple();
        HTuple hv_Margin = new HTuple(), hv_HalfDiff = new HTuple();
        HTuple hv_RowBeginL = new HTuple(), hv_ColBeginL = new HTuple();
        HTuple hv_RowEndL = new HTuple(), hv_ColEndL = new HTuple();
        HTuple hv_PhiL = new HTuple(), hv_RowBeginR = new HTuple();
        HTuple hv_ColBeginR = new HTuple(), hv_RowEndR = new HTuple();
        HTuple hv_ColEndR = new HTuple(), hv_PhiR = new HTuple();
        HTuple hv_RowBeginU = new HTuple(), hv_ColBeginU = new HTuple();
        HTuple hv_RowEndU = new HTuple(), hv_ColEndU = new HTuple();
        HTuple hv_PhiU = new HTuple(), hv_RowBeginD = new HTuple();
        HTuple hv_ColBeginD = new HTuple(), hv_RowEndD = new HTuple();
        HTuple hv_ColEndD = new HTuple(), hv_PhiD = new HTuple();
        HTuple hv_Selected = new HTuple(), hv_EdgeMode = new HTuple();
        HTuple hv_AngleDiff = new HTuple(), hv_IndexMin = new HTuple();
        HTuple hv_AnglePlus = new HTuple(), hv_AngleMinus = new HTuple();
        HTuple hv_RowCorners = new HTuple(), hv_ColCorners = new HTuple();
        HTuple hv_RowIsec = new HTuple(), hv_ColIsec = new HTuple();
        HTuple hv_IsOverlapping = new HTuple(), hv_CornerAngles = new HTuple();
        HTuple hv_CornerSigns = new HTuple(), hv_ImgWidth = new HTuple();
        HTuple hv_ImgHeight = new HTuple(), hv_NumCorners = new HTuple();
        // Local copies of the edge modes, so the substitute-belt branch can overwrite them with
        // fixed values without touching the caller's tuples.
        HTuple hv_EdgeModeH_COPY_INP_TMP = new HTuple(hv_EdgeModeH);
        HTuple hv_EdgeModeV_COPY_INP_TMP = new HTuple(hv_EdgeModeV);
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
        HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
        HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_ImageROI);
        HOperatorSet.GenEmptyObj(out ho_RegionLine);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_ImagePart);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageSub);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        HOperatorSet.GenEmptyObj(out ho_RegionGray);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_DomainErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RectInner);
        HOperatorSet.GenEmptyObj(out ho_RectOuter);
        HOperatorSet.GenEmptyObj(out ho_RectCenter);
        HOperatorSet.GenEmptyObj(out ho_RectSide);
        HOperatorSet.GenEmptyObj(out ho_RegionDiff);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_BeltH);
        HOperatorSet.GenEmptyObj(out ho_BeltV);
        HOperatorSet.GenEmptyObj(out ho_BeltROI);
        HOperatorSet.GenEmptyObj(out ho_RegionDark);
        HOperatorSet.GenEmptyObj(out ho_RegionLight);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_RegionConvex);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_CellRegion);
        HOperatorSet.GenEmptyObj(out ho_CellLines);
        HOperatorSet.GenEmptyObj(out ho_LinesUD);
        HOperatorSet.GenEmptyObj(out ho_LinesLR);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
        HOperatorSet.GenEmptyObj(out ho_EdgeL);
        HOperatorSet.GenEmptyObj(out ho_EdgeR);
        HOperatorSet.GenEmptyObj(out ho_EdgeU);
        HOperatorSet.GenEmptyObj(out ho_EdgeD);
        HOperatorSet.GenEmptyObj(out ho_ChipRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionRest);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion);
        HOperatorSet.GenEmptyObj(out ho_BorderRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionTemp);
        HOperatorSet.GenEmptyObj(out ho_CrossRect);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_TopRegions);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions1);
        HOperatorSet.GenEmptyObj(out ho_CornerUL);
        HOperatorSet.GenEmptyObj(out ho_CornerUR);
        HOperatorSet.GenEmptyObj(out ho_BottomRegions);
        HOperatorSet.GenEmptyObj(out ho_CornerDL);
        HOperatorSet.GenEmptyObj(out ho_CornerDR);
        HOperatorSet.GenEmptyObj(out ho_CellLines1);
        HOperatorSet.GenEmptyObj(out ho_ChipRemain);
        // These stay empty until CR_CellRegionLines_COPY_1 fills them in one of the two final
        // paths.
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();



        try
        {
            // The exported pattern disposes each tuple or object just before an operator
            // overwrites it through out, releasing the old native handle. The same pattern repeats
            // throughout the method.
            hv_Width.Dispose(); hv_Height.Dispose();
            HOperatorSet.GetImageSize(ho_GrayImage, out hv_Width, out hv_Height);
            // A landscape image gets a computed column window. A portrait or square image only has
            // its domain trimmed at the sides.
            if ((int)(new HTuple(hv_Width.TupleGreater(hv_Height))) != 0)
            {
                // A positive first TCellSize entry places the window symmetrically from that size.
                // Otherwise the window is found from the image content.
                if ((int)(new HTuple(((hv_TCellSize.TupleSelect(0))).TupleGreater(0))) != 0)
                {
                    hv_ColOffset.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Example: Width 5000 and TCellSize[0] 2000 give 0.5*(5000-4000)-300 =
                        // 200, so the ROI spans columns 200 to 4800 over the full height.
                        // HDevDisposeHelper frees the temporary tuples created inside its using
                        // block.
                        hv_ColOffset = (0.5 * (hv_Width - (2 * (hv_TCellSize.TupleSelect(0))))) - 300;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ImageROI.Dispose();
                        HOperatorSet.GenRectangle1(out ho_ImageROI, 0, hv_ColOffset, hv_Height, hv_Width - hv_ColOffset);
                    }
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionLine.Dispose();
                        // A line region at distance 0.2*Height with orientation 90 degrees in
                        // radians. The dilation and crop below turn it into the strip that is
                        // searched for a bright band.
                        HOperatorSet.GenRegionHline(out ho_RegionLine, (new HTuple(90)).TupleRad(), 0.2 * hv_Height);
                    }
                    ho_RegionDilation.Dispose();
                    // A 1 by 41 rectangle adds 20 pixels on each side of the line along the
                    // rectangle's height direction.
                    HOperatorSet.DilationRectangle1(ho_RegionLine, out ho_RegionDilation, 1, 41);
                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_Row1, out hv_Column1,
                        out hv_Row2, out hv_Column2);
                    ho_ImagePart.Dispose();
                    // The crop uses the strip's bounding box, so ImagePart's coordinates start at
                    // that box's corner.
                    HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1,
                        hv_Row2, hv_Column2);
                    ho_ImageOpening.Dispose();
                    // The gray opening uses a mask 1 row high and 31 columns wide, which removes
                    // bright details narrower than 31 columns. SubImage computes (ImagePart -
                    // ImageOpening) * 1 + 128, so the threshold at 148 keeps pixels at least 20
                    // gray levels brighter than their opened background.
                    HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 1, 31);
                    ho_ImageSub.Dispose();
                    HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
                    ho_RegionBright.Dispose();
                    HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 148, 255);
                    ho_RegionGray.Dispose();
                    // Only opened gray values from 15 to 240 count, which excludes near-black and
                    // near-white background. The largest connected piece of that range then limits
                    // where bright details are accepted.
                    HOperatorSet.Threshold(ho_ImageOpening, out ho_RegionGray, 15, 240);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_RegionGray, out ExpTmpOutVar_0);
                        ho_RegionGray.Dispose();
                        ho_RegionGray = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_RegionGray, out ExpTmpOutVar_0, "max_area", 70);
                        ho_RegionGray.Dispose();
                        ho_RegionGray = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Bright details are kept only inside the largest mid-gray area, and
                        // RegionBright is replaced by that intersection.
                        HOperatorSet.Intersection(ho_RegionGray, ho_RegionBright, out ExpTmpOutVar_0);
                        ho_RegionBright.Dispose();
                        ho_RegionBright = ExpTmpOutVar_0;
                    }
                    ho_RegionClosing.Dispose();
                    // Closing with a rectangle 1 wide and 21 tall joins pieces separated by fewer
                    // than 21 rows. Opening with 1 by 25 then drops any piece shorter than 25
                    // rows.
                    HOperatorSet.ClosingRectangle1(ho_RegionBright, out ho_RegionClosing, 1, 21);
                    ho_RegionOpening.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 1, 25);
                    ho_DomainErosion.Dispose();
                    // Eroding the crop's domain by 61 columns removes 30 columns at its left and
                    // right ends, so detections at the crop's sides are discarded by the
                    // intersection below.
                    HOperatorSet.ErosionRectangle1(ho_ImagePart, out ho_DomainErosion, 61, 1);
                    ho_RegionIntersection.Dispose();
                    HOperatorSet.Intersection(ho_DomainErosion, ho_RegionOpening, out ho_RegionIntersection);
                    hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Row21.Dispose(); hv_Column21.Dispose();
                    // Column11 and Column21 bound the accepted bright details horizontally. Their
                    // midpoint is the center of the window computed next.
                    HOperatorSet.SmallestRectangle1(ho_RegionIntersection, out hv_Row11, out hv_Column11,
                        out hv_Row21, out hv_Column21);
                    hv_ColStart.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // ColStart and ColEnd bound a window one image height wide, centered on
                        // the found details.
                        hv_ColStart = (0.5 * (hv_Column11 + hv_Column21)) - (hv_Height / 2);
                    }
                    hv_ColEnd.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_ColEnd = (0.5 * (hv_Column11 + hv_Column21)) + (hv_Height / 2);
                    }
                    // The first test is whether ColStart lies strictly between (W-H)/2 and W-H.
                    // The second is whether ColEnd lies strictly between H and W-(W-H)/2. Example:
                    // W 4000, H 2000, Column11 1500, Column21 2100 give center 1800, ColStart 800
                    // and ColEnd 2800. The first test fails (800 is not above 1000) and the second
                    // passes (2000 < 2800 < 3000).
                    if ((int)((new HTuple(((((hv_Width - hv_Height)) / 2)).TupleLess(hv_ColStart))).TupleAnd(
                        new HTuple(hv_ColStart.TupleLess(hv_Width - hv_Height)))) != 0)
                    {
                        if ((int)((new HTuple(hv_Height.TupleLess(hv_ColEnd))).TupleAnd(new HTuple(hv_ColEnd.TupleLess(
                            hv_Width - ((hv_Width - hv_Height) / 2))))) != 0)
                        {
                            hv_ColLeft.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                // When both tests pass, the left edge moves further left if the
                                // detected details start before ColStart. The right edge is then
                                // exactly one height to the right.
                                hv_ColLeft = hv_ColStart.TupleMin2(hv_Column11);
                            }
                            hv_ColRight.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_ColRight = hv_ColLeft + hv_Height;
                            }
                        }
                        else
                        {
                            hv_ColLeft.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                // Only the start test passed, so the window ends at ColEnd. Its
                                // right side is pushed out to at least 100 columns past the
                                // detected details, which can make the window wider than Height.
                                hv_ColLeft = hv_ColEnd - hv_Height;
                            }
                            hv_ColRight.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_ColRight = ((hv_ColLeft + hv_Height)).TupleMax2(hv_Column21 + 100);
                            }
                        }
                    }
                    else if ((int)((new HTuple(hv_Height.TupleLess(hv_ColEnd))).TupleAnd(new HTuple(hv_ColEnd.TupleLess(
                        hv_Width - ((hv_Width - hv_Height) / 2))))) != 0)
                    {
                        hv_ColRight.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // Only the end test passed. With the example numbers, ColRight =
                            // max(2800, 2200) = 2800 and ColLeft = min(1000, 800) = 800, giving
                            // the window 800 to 2800.
                            hv_ColRight = hv_ColEnd.TupleMax2(hv_Column21 + 100);
                        }
                        hv_ColLeft.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // The left edge is the centered-window start (W-H)/2, or further left
                            // if that is needed to keep the window at least one height wide.
                            hv_ColLeft = (((hv_Width - hv_Height) / 2)).TupleMin2(hv_ColRight - hv_Height);
                        }
                    }
                    else
                    {
                        hv_ColLeft.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            // Neither test passed, so the fallback is a square window centered in
                            // the image: with W 4000 and H 2000 it spans columns 1000 to 3000.
                            hv_ColLeft = (hv_Width - hv_Height) / 2;
                        }
                        hv_ColRight.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_ColRight = hv_Width - ((hv_Width - hv_Height) / 2);
                        }
                    }
                    ho_ImageROI.Dispose();
                    // The window covers the full image height between the chosen columns.
                    HOperatorSet.GenRectangle1(out ho_ImageROI, 0, hv_ColLeft, hv_Height, hv_ColRight);
                }
            }
            else
            {
                ho_ImageROI.Dispose();
                // In a portrait or square image, the whole domain is used minus 50 columns at each
                // side, the result of eroding with a rectangle 100 wide and 1 high.
                HOperatorSet.GetDomain(ho_GrayImage, out ho_ImageROI);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ErosionRectangle1(ho_ImageROI, out ExpTmpOutVar_0, 100, 1);
                    ho_ImageROI.Dispose();
                    ho_ImageROI = ExpTmpOutVar_0;
                }
            }
            hv_AreaBelt.Dispose(); hv_RowBelt.Dispose(); hv_ColBelt.Dispose();
            // Only the belt area is used. Its row and column center are not read afterwards.
            HOperatorSet.AreaCenter(ho_RegionBelt_COPY_INP_TMP, out hv_AreaBelt, out hv_RowBelt,
                out hv_ColBelt);
            // A belt with an area below 10 pixels, including an empty belt, is replaced by a
            // synthetic belt built from rectangles sized by the image and by the largest TCellSize
            // entry.
            if ((int)(new HTuple(hv_AreaBelt.TupleLess(10))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectInner.Dispose();
                    // RectInner covers rows 0.22H to 0.78H and RectOuter covers rows 0.12H to
                    // 0.88H, both across the full width. Subtracting one from the other later
                    // leaves horizontal bands between those fractions.
                    HOperatorSet.GenRectangle1(out ho_RectInner, 0.22 * hv_Height, 0, 0.78 * hv_Height, hv_Width);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectOuter.Dispose();
                    HOperatorSet.GenRectangle1(out ho_RectOuter, 0.12 * hv_Height, 0, 0.88 * hv_Height, hv_Width);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectCenter.Dispose();
                    // RectCenter spans the full height across columns 0.5W ± 0.25H. It is cut out
                    // of the vertical belt pieces further down.
                    HOperatorSet.GenRectangle1(out ho_RectCenter, 0, (0.5 * hv_Width) - (0.25 * hv_Height),
                        hv_Height, (0.5 * hv_Width) + (0.25 * hv_Height));
                }
                hv_Margin.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Margin is the height left over after two of the largest cell size. It can be
                    // negative when 2*max(TCellSize) exceeds Height, and that shifts every
                    // rectangle that uses it.
                    hv_Margin = hv_Height - (2 * (hv_TCellSize.TupleMax()));
                }
                hv_HalfDiff.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_HalfDiff = (hv_Width / 2) - (hv_Height / 2);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectSide.Dispose();
                    // Example: W 4000, H 2000, max TCellSize 900 give Margin 200 and HalfDiff
                    // 1000, so RectSide spans columns 1300 to 2700. Subtracting it from RectOuter
                    // (rows 240 to 1760) leaves a left piece and a right piece.
                    HOperatorSet.GenRectangle1(out ho_RectSide, 0, (hv_HalfDiff + hv_Margin) + 100,
                        hv_Height, ((hv_Width - hv_HalfDiff) - hv_Margin) - 100);
                }
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_RectOuter, ho_RectSide, out ho_RegionDiff);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_RegionDiff, out ho_ConnectedRegions);
                ho_BeltH.Dispose();
                // Connection splits the left and right pieces so that RectInner is removed from
                // each one separately. With the example numbers, each piece keeps rows 240 to 439
                // and 1561 to 1760.
                HOperatorSet.Difference(ho_ConnectedRegions, ho_RectInner, out ho_BeltH);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectSide.Dispose();
                    // RectSide is rebuilt as a full-height column band 100 pixels wider than
                    // RectCenter on each side. With the example numbers it spans columns 1400 to
                    // 2600.
                    HOperatorSet.GenRectangle1(out ho_RectSide, 0, ((0.5 * hv_Width) - (0.25 * hv_Height)) - 100,
                        hv_Height, ((0.5 * hv_Width) + (0.25 * hv_Height)) + 100);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RectOuter.Dispose();
                    // RectOuter is rebuilt as a full-width row band. With the example numbers it
                    // spans rows 300 to 1700, so the difference below leaves a top piece and a
                    // bottom piece.
                    HOperatorSet.GenRectangle1(out ho_RectOuter, (0 + hv_Margin) + 100, 0,
                        (hv_Height - hv_Margin) - 100, hv_Width);
                }
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_RectSide, ho_RectOuter, out ho_RegionDiff);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_RegionDiff, out ho_ConnectedRegions);
                ho_BeltV.Dispose();
                // Removing RectCenter (columns 1500 to 2500 in the example) from the top and
                // bottom pieces leaves strips 100 columns wide on each side of the center.
                HOperatorSet.Difference(ho_ConnectedRegions, ho_RectCenter, out ho_BeltV);
                ho_RegionBelt_COPY_INP_TMP.Dispose();
                // The synthesized belt is the list of horizontal and vertical pieces, not one
                // merged region, and it replaces the nearly empty input for the rest of the
                // method.
                HOperatorSet.ConcatObj(ho_BeltH, ho_BeltV, out ho_RegionBelt_COPY_INP_TMP);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImageROI.Dispose();
                    // The window chosen earlier is discarded here. The ROI becomes a square of
                    // side Height centered in the columns.
                    HOperatorSet.GenRectangle1(out ho_ImageROI, 0, 0.5 * (hv_Width - hv_Height),
                        hv_Height, (0.5 * (hv_Width - hv_Height)) + hv_Height);
                }
                ho_BeltROI.Dispose();
                HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_ImageROI, out ho_BeltROI);
                hv_EdgeModeV_COPY_INP_TMP.Dispose();
                // Because EdgeModeH becomes "TM", the later test for both modes equal to "T"
                // fails, so a synthesized belt always goes through the edge-line path.
                hv_EdgeModeV_COPY_INP_TMP = "T";
                hv_EdgeModeH_COPY_INP_TMP.Dispose();
                hv_EdgeModeH_COPY_INP_TMP = "TM";
                // The forced modes and the synthesized belt are written to relative file names, so
                // they land in the process's current directory. Any existing files with these
                // names are overwritten.
                HOperatorSet.WriteTuple(hv_EdgeModeV_COPY_INP_TMP, "EdgeModeV.tup");
                HOperatorSet.WriteTuple(hv_EdgeModeH_COPY_INP_TMP, "EdgeModeH.tup");
                HOperatorSet.WriteObject(ho_RegionBelt_COPY_INP_TMP, "RegionBelt.hobj");
            }
            else
            {
                ho_BeltROI.Dispose();
                // With a usable belt, only the part inside the chosen column window is passed on.
                HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_ImageROI, out ho_BeltROI);
            }
            // Exact equality with "T" is required for both modes. Values such as "TM" take the
            // edge-line path.
            if ((int)((new HTuple(hv_EdgeModeV_COPY_INP_TMP.TupleEqual("T"))).TupleAnd(new HTuple(hv_EdgeModeH_COPY_INP_TMP.TupleEqual(
                "T")))) != 0)
            {
                ho_RegionDark.Dispose();
                // RegionDark holds gray values 0 to 230. Subtracting it from the image's region
                // leaves RegionLight, the pixels above 230 inside the domain.
                HOperatorSet.Threshold(ho_GrayImage, out ho_RegionDark, 0, 230);
                ho_RegionLight.Dispose();
                HOperatorSet.Difference(ho_GrayImage, ho_RegionDark, out ho_RegionLight);
                ho_RegionOpening1.Dispose();
                // The opening with a rectangle 51 wide and 7 tall drops light pieces that cannot
                // contain that rectangle.
                HOperatorSet.OpeningRectangle1(ho_RegionLight, out ho_RegionOpening1, 51, 7);
                ho_RegionIntersection1.Dispose();
                HOperatorSet.Intersection(ho_BeltROI, ho_RegionOpening1, out ho_RegionIntersection1);
                ho_RegionConvex.Dispose();
                // The convex hull of the light area within the belt window is cut out of the dark
                // area. This keeps dark pixels that lie inside the light structure's hull from
                // joining the cell region.
                HOperatorSet.ShapeTrans(ho_RegionIntersection1, out ho_RegionConvex, "convex");
                ho_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_RegionDark, ho_RegionConvex, out ho_RegionDifference);
                ho_RegionClosing1.Dispose();
                // Closing with a rectangle 71 wide and 5 tall joins dark fragments before only the
                // largest connected piece is kept as the cell.
                HOperatorSet.ClosingRectangle1(ho_RegionDifference, out ho_RegionClosing1, 71, 5);
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.Connection(ho_RegionClosing1, out ho_ConnectedRegions1);
                ho_CellRegion.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_CellRegion, "max_area", 70);
                ho_o_LineL.Dispose(); ho_o_LineU.Dispose(); ho_o_LineR.Dispose(); ho_o_LineD.Dispose(); ho_CellLines.Dispose();
                hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
                // The four line regions and the corner coordinates from this call become the
                // method's outputs. CR_CornorRemove uses them along with CellRegion.
                CR_CellRegionLines_COPY_1(ho_CellRegion, out ho_o_LineL, out ho_o_LineU, out ho_o_LineR,
                    out ho_o_LineD, out ho_CellLines, hv_Width, hv_Height, out hv_RowCorner, out hv_ColCorner);
                ho_StdCornerDiff.Dispose();
                CR_CornorRemove(ho_CellRegion, ho_o_LineL, ho_o_LineU, ho_o_LineR, ho_o_LineD,
                    out ho_StdCornerDiff, hv_MeanDiameter, hv_RowCorner, hv_ColCorner);
                ho_LinesUD.Dispose();
                // The four lines are merged into one region so that FillUp can fill the area they
                // enclose. If the lines do not close a contour, no area is filled.
                HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_LinesUD);
                ho_LinesLR.Dispose();
                HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_LinesLR);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_LinesUD, ho_LinesLR, out ExpTmpOutVar_0);
                    ho_LinesUD.Dispose();
                    ho_LinesUD = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_LinesUD, out ho_RegionFillUp);
                ho_RegionOpening2.Dispose();
                // The 5 by 5 opening removes line parts thinner than 5 pixels that stick out of
                // the filled area.
                HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening2, 5, 5);
                ho_StdCellRegion.Dispose();
                // StdCornerDiff from CR_CornorRemove is cut out of the filled outline to form the
                // idealized cell region.
                HOperatorSet.Difference(ho_RegionOpening2, ho_StdCornerDiff, out ho_StdCellRegion);
                ho_RegionDifference1.Dispose();
                // RegionDifference1 is the part of the idealized region that the detected cell
                // does not cover. The opening with radius 21.5 keeps only pieces wide enough to
                // hold that disc. The dilation with radius 63.5 marks everything within that
                // distance of them. The intersection then returns the gap pixels in that zone, so
                // thin slivers next to a large gap stay and isolated slivers are dropped.
                HOperatorSet.Difference(ho_StdCellRegion, ho_CellRegion, out ho_RegionDifference1);
                ho_RegionOpening3.Dispose();
                HOperatorSet.OpeningCircle(ho_RegionDifference1, out ho_RegionOpening3, 21.5);
                ho_RegionDilation1.Dispose();
                HOperatorSet.DilationCircle(ho_RegionOpening3, out ho_RegionDilation1, 63.5);
                ho_RegionIntersection2.Dispose();
                HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionDifference1, out ho_RegionIntersection2);
                ho_RegCellBreak4.Dispose();
                // The final opening with radius 3.5 removes fragments too thin to hold that disc
                // from the gap output.
                HOperatorSet.OpeningCircle(ho_RegionIntersection2, out ho_RegCellBreak4, 3.5);
                {
                    HObject ExpTmpOutVar_0;
                    // The idealized region is smoothed only after the gap region has been computed
                    // from the unsmoothed version, so reordering these steps changes
                    // RegCellBreak4.
                    HOperatorSet.OpeningCircle(ho_StdCellRegion, out ExpTmpOutVar_0, 2.5);
                    ho_StdCellRegion.Dispose();
                    ho_StdCellRegion = ExpTmpOutVar_0;
                }
            }
            else
            {
                ho_EdgeL.Dispose(); ho_EdgeR.Dispose(); ho_EdgeU.Dispose(); ho_EdgeD.Dispose(); ho_ChipRegion.Dispose();
                hv_RowBeginL.Dispose(); hv_ColBeginL.Dispose(); hv_RowEndL.Dispose(); hv_ColEndL.Dispose(); hv_PhiL.Dispose();
                hv_RowBeginR.Dispose(); hv_ColBeginR.Dispose(); hv_RowEndR.Dispose(); hv_ColEndR.Dispose(); hv_PhiR.Dispose();
                hv_RowBeginU.Dispose(); hv_ColBeginU.Dispose(); hv_RowEndU.Dispose(); hv_ColEndU.Dispose(); hv_PhiU.Dispose();
                hv_RowBeginD.Dispose(); hv_ColBeginD.Dispose(); hv_RowEndD.Dispose(); hv_ColEndD.Dispose(); hv_PhiD.Dispose();
                // Every side is returned as an edge region plus begin and end points and an angle.
                // Only the angles of the left and right sides, and the four pairs of endpoints,
                // are read below.
                C1_ChipEdgeLines(ho_BeltROI, ho_GrayImage, out ho_EdgeL, out ho_EdgeR, out ho_EdgeU,
                    out ho_EdgeD, out ho_ChipRegion, hv_EdgeModeH_COPY_INP_TMP, hv_EdgeModeV_COPY_INP_TMP,
                    out hv_RowBeginL, out hv_ColBeginL, out hv_RowEndL, out hv_ColEndL, out hv_PhiL,
                    out hv_RowBeginR, out hv_ColBeginR, out hv_RowEndR, out hv_ColEndR, out hv_PhiR,
                    out hv_RowBeginU, out hv_ColBeginU, out hv_RowEndU, out hv_ColEndU, out hv_PhiU,
                    out hv_RowBeginD, out hv_ColBeginD, out hv_RowEndD, out hv_ColEndD, out hv_PhiD);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Selected.Dispose();
                    // Selected collects every element of the two modes that matches the regular
                    // expression "T". For example, H "TM" with V "M" yields ["TM"], so EdgeMode
                    // becomes "T".
                    HOperatorSet.TupleRegexpSelect(hv_EdgeModeH_COPY_INP_TMP.TupleConcat(hv_EdgeModeV_COPY_INP_TMP),
                        "T", out hv_Selected);
                }
                // EdgeMode is "T" when either mode equals or contains "T", and "M" otherwise. It
                // is passed only to CR_RemoveCorner.
                if ((int)((new HTuple((new HTuple(hv_EdgeModeH_COPY_INP_TMP.TupleEqual("T"))).TupleOr(
                    new HTuple(hv_EdgeModeV_COPY_INP_TMP.TupleEqual("T"))))).TupleOr(new HTuple((new HTuple(hv_Selected.TupleLength()
                    )).TupleGreater(0)))) != 0)
                {
                    hv_EdgeMode.Dispose();
                    hv_EdgeMode = "T";
                }
                else
                {
                    hv_EdgeMode.Dispose();
                    hv_EdgeMode = "M";
                }
                // Below 35, corners come from CR_SmallCorner using line intersections. At 35 or
                // more, the chip's border pieces are used instead.
                if ((int)(new HTuple(hv_MeanDiameter.TupleLess(35))) != 0)
                {
                    hv_AngleDiff.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // For each left and right line angle, AngleDiff is the gap between its
                        // absolute value and 90 degrees. Example: PhiL 88 degrees and PhiR -91
                        // degrees in radians give 2 and 1 degrees, so index 1 is the smallest.
                        hv_AngleDiff = ((((hv_PhiL.TupleConcat(hv_PhiR))).TupleAbs()) - ((new HTuple(90)).TupleRad())).TupleAbs();
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_IndexMin.Dispose();
                        // TupleFind returns every index that equals the minimum. Only the first
                        // one is used, so ties resolve to the left line.
                        HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_IndexMin);
                    }
                    hv_AnglePlus.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // AnglePlus and AngleMinus are the smallest deviation shifted by ±45
                        // degrees. With a 1-degree minimum they are 46 and -44 degrees, in
                        // radians.
                        hv_AnglePlus = (hv_AngleDiff.TupleSelect(hv_IndexMin.TupleSelect(0))) + ((new HTuple(45)).TupleRad());
                    }
                    hv_AngleMinus.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleMinus = (hv_AngleDiff.TupleSelect(hv_IndexMin.TupleSelect(0))) - ((new HTuple(45)).TupleRad());
                    }
                    hv_RowCorners.Dispose();
                    hv_RowCorners = new HTuple();
                    hv_ColCorners.Dispose();
                    hv_ColCorners = new HTuple();
                    hv_RowIsec.Dispose(); hv_ColIsec.Dispose(); hv_IsOverlapping.Dispose();
                    // The corners are added in the order left-upper, right-upper, left-lower,
                    // right-lower. CornerAngles and CornerSigns below are matched to this order by
                    // index, so changing one means changing all three.
                    HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                        hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_RowIsec, out hv_ColIsec,
                        out hv_IsOverlapping);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_RowCorners = hv_RowCorners.TupleConcat(hv_RowIsec);
                        hv_RowCorners.Dispose();
                        hv_RowCorners = ExpTmpLocalVar_RowCorners;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_ColCorners = hv_ColCorners.TupleConcat(hv_ColIsec);
                        hv_ColCorners.Dispose();
                        hv_ColCorners = ExpTmpLocalVar_ColCorners;
                    }
                    hv_RowIsec.Dispose(); hv_ColIsec.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                        hv_RowBeginU, hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_RowIsec, out hv_ColIsec,
                        out hv_IsOverlapping);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_RowCorners = hv_RowCorners.TupleConcat(hv_RowIsec);
                        hv_RowCorners.Dispose();
                        hv_RowCorners = ExpTmpLocalVar_RowCorners;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_ColCorners = hv_ColCorners.TupleConcat(hv_ColIsec);
                        hv_ColCorners.Dispose();
                        hv_ColCorners = ExpTmpLocalVar_ColCorners;
                    }
                    hv_RowIsec.Dispose(); hv_ColIsec.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL,
                        hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_RowIsec, out hv_ColIsec,
                        out hv_IsOverlapping);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_RowCorners = hv_RowCorners.TupleConcat(hv_RowIsec);
                        hv_RowCorners.Dispose();
                        hv_RowCorners = ExpTmpLocalVar_RowCorners;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_ColCorners = hv_ColCorners.TupleConcat(hv_ColIsec);
                        hv_ColCorners.Dispose();
                        hv_ColCorners = ExpTmpLocalVar_ColCorners;
                    }
                    hv_RowIsec.Dispose(); hv_ColIsec.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR,
                        hv_RowBeginD, hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_RowIsec, out hv_ColIsec,
                        out hv_IsOverlapping);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_RowCorners = hv_RowCorners.TupleConcat(hv_RowIsec);
                        hv_RowCorners.Dispose();
                        hv_RowCorners = ExpTmpLocalVar_RowCorners;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_ColCorners = hv_ColCorners.TupleConcat(hv_ColIsec);
                        hv_ColCorners.Dispose();
                        hv_ColCorners = ExpTmpLocalVar_ColCorners;
                    }
                    hv_CornerAngles.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_CornerAngles = new HTuple();
                        // The angles are paired with the corner order as Plus, Minus, Minus, Plus:
                        // left-upper and right-lower get AnglePlus, and the other two get
                        // AngleMinus.
                        hv_CornerAngles = hv_CornerAngles.TupleConcat(new HTuple[] { hv_AnglePlus, hv_AngleMinus, hv_AngleMinus, hv_AnglePlus });
                    }
                    hv_CornerSigns.Dispose();
                    hv_CornerSigns = new HTuple();
                    // The signs alternate 1, -1, 1, -1 over the same corner order, so both left
                    // corners get 1 and both right corners get -1.
                    hv_CornerSigns[0] = 1;
                    hv_CornerSigns[1] = -1;
                    hv_CornerSigns[2] = 1;
                    hv_CornerSigns[3] = -1;
                    ho_StdCornerDiff.Dispose();
                    CR_SmallCorner(ho_ChipRegion, ho_GrayImage, out ho_StdCornerDiff, hv_MeanDiameter,
                        hv_RowCorners, hv_ColCorners, hv_CornerAngles, hv_CornerSigns);
                    ho_RegionRest.Dispose();
                    // The corner region from CR_SmallCorner is cut out of the chip, and the
                    // remainder is split into pieces before the largest is chosen.
                    HOperatorSet.Difference(ho_ChipRegion, ho_StdCornerDiff, out ho_RegionRest);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_RegionRest, out ExpTmpOutVar_0);
                        ho_RegionRest.Dispose();
                        ho_RegionRest = ExpTmpOutVar_0;
                    }
                    ho_StdCellRegion.Dispose();
                    // Only the largest piece left after the corner cut counts as the cell.
                    // CornerRegion is the CR_SmallCorner output within the chip, so small pieces
                    // dropped here remain for the break computation.
                    HOperatorSet.SelectShapeStd(ho_RegionRest, out ho_StdCellRegion, "max_area", 70);
                    ho_CornerRegion.Dispose();
                    HOperatorSet.Intersection(ho_ChipRegion, ho_StdCornerDiff, out ho_CornerRegion);
                }
                else
                {
                    ho_BorderRegion.Dispose();
                    // Eroding with a 401 by 401 rectangle removes 200 pixels from each side of the
                    // chip, so the difference is a ring about 200 pixels wide along the chip's
                    // border. If the chip is narrower than 401 pixels in either direction, the
                    // erosion leaves nothing and the ring is the whole chip.
                    HOperatorSet.ErosionRectangle1(ho_ChipRegion, out ho_BorderRegion, 401, 401);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_ChipRegion, ho_BorderRegion, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    ho_RegionTemp.Dispose();
                    // Eroding with a rectangle 1 wide and 701 tall keeps only pixels that have 350
                    // ring pixels above and below them. Subtracting that leaves the top and bottom
                    // bands of the ring and the last 350 rows at each end of its side bands.
                    HOperatorSet.ErosionRectangle1(ho_BorderRegion, out ho_RegionTemp, 1, 701);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_BorderRegion, ho_RegionTemp, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // The opening with a rectangle 101 wide and 10 tall removes leftovers
                        // narrower than 101 columns or shorter than 10 rows.
                        HOperatorSet.OpeningRectangle1(ho_BorderRegion, out ExpTmpOutVar_0, 101, 10);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    ho_RegionTemp.Dispose();
                    // The horizontal counterpart of the step before: pixels with 350 band pixels
                    // to their left and right are removed. This keeps only the ends of the
                    // horizontal runs, which lie toward the chip's corners.
                    HOperatorSet.ErosionRectangle1(ho_BorderRegion, out ho_RegionTemp, 701, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_BorderRegion, ho_RegionTemp, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    ho_RegionTemp.Dispose();
                    // The opening with a rectangle 31 wide and 101 tall drops small remnants. The
                    // dilation with 151 by 151 then grows each remaining piece by 75 pixels on
                    // every side.
                    HOperatorSet.OpeningRectangle1(ho_BorderRegion, out ho_RegionTemp, 31, 101);
                    ho_BorderRegion.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionTemp, out ho_BorderRegion, 151, 151);
                    hv_ImgWidth.Dispose(); hv_ImgHeight.Dispose();
                    HOperatorSet.GetImageSize(ho_GrayImage, out hv_ImgWidth, out hv_ImgHeight);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_CrossRect.Dispose();
                        // A bar 40 rows high and 20000 columns long through the image center,
                        // followed by a matching vertical bar, separates any pieces that the
                        // dilation joined across the middle.
                        HOperatorSet.GenRectangle2(out ho_CrossRect, hv_ImgHeight / 2, hv_ImgWidth / 2, 0,
                            10000, 20);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_BorderRegion, ho_CrossRect, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_CrossRect.Dispose();
                        HOperatorSet.GenRectangle2(out ho_CrossRect, hv_ImgHeight / 2, hv_ImgWidth / 2, 0,
                            20, 10000);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_BorderRegion, ho_CrossRect, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Later code sorts by row and takes positions 1 and 2 as top and 3 and 4
                        // as bottom, so it relies on these pieces lying one per quadrant.
                        HOperatorSet.Connection(ho_BorderRegion, out ExpTmpOutVar_0);
                        ho_BorderRegion.Dispose();
                        ho_BorderRegion = ExpTmpOutVar_0;
                    }
                    hv_NumCorners.Dispose();
                    HOperatorSet.CountObj(ho_BorderRegion, out hv_NumCorners);
                    // At least four pieces are needed. Pieces after the fourth in the row-sorted
                    // order are never selected.
                    if ((int)(new HTuple(hv_NumCorners.TupleGreater(3))) != 0)
                    {
                        ho_SortedRegions.Dispose();
                        // Sorting by first point and row puts the two highest pieces first. Each
                        // pair is then sorted by column, so its first element is the left corner.
                        HOperatorSet.SortRegion(ho_BorderRegion, out ho_SortedRegions, "first_point",
                            "true", "row");
                        ho_TopRegions.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions, out ho_TopRegions, ((new HTuple(1)).TupleConcat(
                            2)));
                        ho_SortedRegions1.Dispose();
                        HOperatorSet.SortRegion(ho_TopRegions, out ho_SortedRegions1, "first_point", "true",
                            "column");
                        ho_CornerUL.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions1, out ho_CornerUL, 1);
                        ho_CornerUR.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions1, out ho_CornerUR, 2);
                        ho_BottomRegions.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions, out ho_BottomRegions, ((new HTuple(3)).TupleConcat(
                            4)));
                        ho_SortedRegions1.Dispose();
                        HOperatorSet.SortRegion(ho_BottomRegions, out ho_SortedRegions1, "first_point",
                            "true", "column");
                        ho_CornerDL.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions1, out ho_CornerDL, 1);
                        ho_CornerDR.Dispose();
                        HOperatorSet.SelectObj(ho_SortedRegions1, out ho_CornerDR, 2);
                        ho_CornerRegion.Dispose();
                        // CR_RemoveCorner is called once per corner with arguments 7 for left and
                        // -7 for right, -1 for upper and 1 for lower, and -1 for left and 1 for
                        // right. Each result is subtracted from ChipRegion right away, so later
                        // calls work on an already reduced chip.
                        CR_RemoveCorner(ho_CornerUL, ho_GrayImage, ho_EdgeU, ho_EdgeL, out ho_CornerRegion,
                            hv_MeanDiameter, hv_EdgeMode, 7, -1, -1);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
                            ho_ChipRegion.Dispose();
                            ho_ChipRegion = ExpTmpOutVar_0;
                        }
                        ho_CornerRegion.Dispose();
                        CR_RemoveCorner(ho_CornerUR, ho_GrayImage, ho_EdgeU, ho_EdgeR, out ho_CornerRegion,
                            hv_MeanDiameter, hv_EdgeMode, -7, -1, 1);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
                            ho_ChipRegion.Dispose();
                            ho_ChipRegion = ExpTmpOutVar_0;
                        }
                        ho_CornerRegion.Dispose();
                        CR_RemoveCorner(ho_CornerDL, ho_GrayImage, ho_EdgeD, ho_EdgeL, out ho_CornerRegion,
                            hv_MeanDiameter, hv_EdgeMode, 7, 1, -1);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
                            ho_ChipRegion.Dispose();
                            ho_ChipRegion = ExpTmpOutVar_0;
                        }
                        ho_CornerRegion.Dispose();
                        // The lower-right result is not subtracted in place. It goes into
                        // RegionOpening2, so ChipRegion keeps that corner while CornerRegion holds
                        // only that last result.
                        CR_RemoveCorner(ho_CornerDR, ho_GrayImage, ho_EdgeD, ho_EdgeR, out ho_CornerRegion,
                            hv_MeanDiameter, hv_EdgeMode, -7, 1, 1);
                        ho_RegionOpening2.Dispose();
                        HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ho_RegionOpening2);
                        ho_StdCellRegion.Dispose();
                        // The 3 by 3 opening removes pixel-thin remnants the corner cuts left
                        // behind.
                        HOperatorSet.OpeningRectangle1(ho_RegionOpening2, out ho_StdCellRegion, 3, 3);
                        ho_StdCornerDiff.Dispose();
                        // StdCornerDiff holds the parts of the dilated corner pieces that lie
                        // outside the final cell region. Union1 merges these into one region
                        // object.
                        HOperatorSet.Difference(ho_BorderRegion, ho_StdCellRegion, out ho_StdCornerDiff);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Union1(ho_StdCornerDiff, out ExpTmpOutVar_0);
                            ho_StdCornerDiff.Dispose();
                            ho_StdCornerDiff = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        // With fewer than four pieces, no corner is cut: both corner outputs are
                        // empty and the cell region is the chip shifted by zero rows and zero
                        // columns.
                        ho_StdCornerDiff.Dispose();
                        HOperatorSet.GenEmptyRegion(out ho_StdCornerDiff);
                        ho_CornerRegion.Dispose();
                        HOperatorSet.GenEmptyRegion(out ho_CornerRegion);
                        ho_StdCellRegion.Dispose();
                        HOperatorSet.MoveRegion(ho_ChipRegion, out ho_StdCellRegion, 0, 0);
                    }
                }
                ho_o_LineL.Dispose(); ho_o_LineU.Dispose(); ho_o_LineR.Dispose(); ho_o_LineD.Dispose(); ho_CellLines1.Dispose();
                hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
                // This runs on the idealized region from either corner method, and its line
                // regions and corner coordinates become the outputs.
                CR_CellRegionLines_COPY_1(ho_StdCellRegion, out ho_o_LineL, out ho_o_LineU, out ho_o_LineR,
                    out ho_o_LineD, out ho_CellLines1, hv_Width, hv_Height, out hv_RowCorner, out hv_ColCorner);
                // In the border-piece path, ChipRegion has already lost three corners and
                // CornerRegion holds the fourth, so ChipRemain lacks all four.
                ho_ChipRemain.Dispose();
                // In the small-corner path, CornerRegion is the cut corner area. In the empty case
                // it removes nothing.
                HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ho_ChipRemain);
                ho_RegionDifference1.Dispose();
                // The gap region here is the remaining chip minus the idealized region. It is
                // filtered in the same way as in the threshold path: opening with radius 21.5,
                // dilation with radius 63.5, intersection, then opening with radius 3.5.
                HOperatorSet.Difference(ho_ChipRemain, ho_StdCellRegion, out ho_RegionDifference1);
                ho_RegionOpening3.Dispose();
                HOperatorSet.OpeningCircle(ho_RegionDifference1, out ho_RegionOpening3, 21.5);
                ho_RegionDilation1.Dispose();
                HOperatorSet.DilationCircle(ho_RegionOpening3, out ho_RegionDilation1, 63.5);
                ho_RegionIntersection2.Dispose();
                HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionDifference1, out ho_RegionIntersection2);
                ho_RegCellBreak4.Dispose();
                HOperatorSet.OpeningCircle(ho_RegionIntersection2, out ho_RegCellBreak4, 3.5);
            }
            // Only locals are released. The out parameters and their handles stay with the caller.
            ho_RegionBelt_COPY_INP_TMP.Dispose();
            ho_ImageROI.Dispose();
            ho_RegionLine.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImagePart.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_DomainErosion.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RectInner.Dispose();
            ho_RectOuter.Dispose();
            ho_RectCenter.Dispose();
            ho_RectSide.Dispose();
            ho_RegionDiff.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_BeltH.Dispose();
            ho_BeltV.Dispose();
            ho_BeltROI.Dispose();
            ho_RegionDark.Dispose();
            ho_RegionLight.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionConvex.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionClosing1.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_CellRegion.Dispose();
            ho_CellLines.Dispose();
            ho_LinesUD.Dispose();
            ho_LinesLR.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_EdgeL.Dispose();
            ho_EdgeR.Dispose();
            ho_EdgeU.Dispose();
            ho_EdgeD.Dispose();
            ho_ChipRegion.Dispose();
            ho_RegionRest.Dispose();
            ho_CornerRegion.Dispose();
            ho_BorderRegion.Dispose();
            ho_RegionTemp.Dispose();
            ho_CrossRect.Dispose();
            ho_SortedRegions.Dispose();
            ho_TopRegions.Dispose();
            ho_SortedRegions1.Dispose();
            ho_CornerUL.Dispose();
            ho_CornerUR.Dispose();
            ho_BottomRegions.Dispose();
            ho_CornerDL.Dispose();
            ho_CornerDR.Dispose();
            ho_CellLines1.Dispose();
            ho_ChipRemain.Dispose();

            hv_EdgeModeH_COPY_INP_TMP.Dispose();
            hv_EdgeModeV_COPY_INP_TMP.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_ColOffset.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Row11.Dispose();
            hv_Column11.Dispose();
            hv_Row21.Dispose();
            hv_Column21.Dispose();
            hv_ColStart.Dispose();
            hv_ColEnd.Dispose();
            hv_ColLeft.Dispose();
            hv_ColRight.Dispose();
            hv_AreaBelt.Dispose();
            hv_RowBelt.Dispose();
            hv_ColBelt.Dispose();
            hv_Margin.Dispose();
            hv_HalfDiff.Dispose();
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
            hv_Selected.Dispose();
            hv_EdgeMode.Dispose();
            hv_AngleDiff.Dispose();
            hv_IndexMin.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_RowCorners.Dispose();
            hv_ColCorners.Dispose();
            hv_RowIsec.Dispose();
            hv_ColIsec.Dispose();
            hv_IsOverlapping.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_ImgWidth.Dispose();
            hv_ImgHeight.Dispose();
            hv_NumCorners.Dispose();
        }
        catch (HalconException HDevExpDefaultException1)
        {
            // On a HALCON error, every local is released in the same way as on success, and the
            // out objects already assigned are left as they are.
            ho_RegionBelt_COPY_INP_TMP.Dispose();
            ho_ImageROI.Dispose();
            ho_RegionLine.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImagePart.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionGray.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_DomainErosion.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RectInner.Dispose();
            ho_RectOuter.Dispose();
            ho_RectCenter.Dispose();
            ho_RectSide.Dispose();
            ho_RegionDiff.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_BeltH.Dispose();
            ho_BeltV.Dispose();
            ho_BeltROI.Dispose();
            ho_RegionDark.Dispose();
            ho_RegionLight.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionConvex.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionClosing1.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_CellRegion.Dispose();
            ho_CellLines.Dispose();
            ho_LinesUD.Dispose();
            ho_LinesLR.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_EdgeL.Dispose();
            ho_EdgeR.Dispose();
            ho_EdgeU.Dispose();
            ho_EdgeD.Dispose();
            ho_ChipRegion.Dispose();
            ho_RegionRest.Dispose();
            ho_CornerRegion.Dispose();
            ho_BorderRegion.Dispose();
            ho_RegionTemp.Dispose();
            ho_CrossRect.Dispose();
            ho_SortedRegions.Dispose();
            ho_TopRegions.Dispose();
            ho_SortedRegions1.Dispose();
            ho_CornerUL.Dispose();
            ho_CornerUR.Dispose();
            ho_BottomRegions.Dispose();
            ho_CornerDL.Dispose();
            ho_CornerDR.Dispose();
            ho_CellLines1.Dispose();
            ho_ChipRemain.Dispose();

            hv_EdgeModeH_COPY_INP_TMP.Dispose();
            hv_EdgeModeV_COPY_INP_TMP.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_ColOffset.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Row11.Dispose();
            hv_Column11.Dispose();
            hv_Row21.Dispose();
            hv_Column21.Dispose();
            hv_ColStart.Dispose();
            hv_ColEnd.Dispose();
            hv_ColLeft.Dispose();
            hv_ColRight.Dispose();
            hv_AreaBelt.Dispose();
            hv_RowBelt.Dispose();
            hv_ColBelt.Dispose();
            hv_Margin.Dispose();
            hv_HalfDiff.Dispose();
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
            hv_Selected.Dispose();
            hv_EdgeMode.Dispose();
            hv_AngleDiff.Dispose();
            hv_IndexMin.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_RowCorners.Dispose();
            hv_ColCorners.Dispose();
            hv_RowIsec.Dispose();
            hv_ColIsec.Dispose();
            hv_IsOverlapping.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_ImgWidth.Dispose();
            hv_ImgHeight.Dispose();
            hv_NumCorners.Dispose();

            // The error is passed on to the caller after cleanup. No partial result is reported as
            // success.
            throw HDevExpDefaultException1;
        }
    }
}
