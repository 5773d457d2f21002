/*
 * Builds a chip's standard cell region from a gray image and a belt region, together with the
 * corner parts cut from it, fragments that count as cell breaks, and corner coordinates. It first
 * picks a full-height search rectangle and clips the belt region to it. For landscape images that
 * rectangle is either a fixed test-cell window or a window placed around a bright pad found in a
 * narrow strip; otherwise it is the whole image domain. When both edge modes are "T", the cell
 * comes from a thresholded dark region and the CR_CellRegionLines and CR_CornorRemove helpers.
 * Otherwise C1_ChipEdgeLines fits edge lines, and the corners are cut either by CR_SmallCorner
 * (MeanDiameter below 35) or by four CR_RemoveCorner calls. Both paths end with the same
 * morphological break filter, and every local HALCON object is released on success and on error.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// Takes a gray image and a belt region. It returns the cell region (StdCellRegion), the corner
    /// parts removed from it (StdCornerDiff), break fragments outside it (RegCellBreak4), and
    /// RowCorner/ColCorner from the last CR_CellRegionLines call. Element 0 of TCellSize is read
    /// whenever the image is wider than tall. EdgeModeV and EdgeModeH are compared with "T" to
    /// choose the path. MeanDiameter selects the corner method and is passed on to the corner
    /// helpers.
    /// </summary>
    public void C1_StdCellRegion_COPY_1(HObject ho_GrayImage, HObject ho_RegionBelt, out HObject ho_StdCellRegion, out HObject ho_StdCornerDiff, out HObject ho_RegCellBreak4, HTuple hv_MeanDiameter, HTuple hv_ColorMode, HTuple hv_EdgeModeV, HTuple hv_EdgeModeH, HTuple hv_TCellSize, out HTuple hv_RowCorner, out HTuple hv_ColCorner)
    {
        // Local iconic variables 

        HObject ho_Rectangle, ho_ChipRect, ho_ChipLine, ho_GrayImageReduced;
        HObject ho_RegionOpening, ho_RegionOpeningColorGray, ho_PadRegionThreshold;
        HObject ho_PadRegion, ho_PadRegionNoConvex, ho_RegionOpeningGrayPad;
        HObject ho_PadRegionThresholdStand, ho_RegionIntersection_1, ho_ChipRegion;
        HObject ho_CellDarkRegion, ho_RegionDiff, ho_RegionOpening_1, ho_RegionIntersection_2;
        HObject ho_ChipOpeningOpeningConvexRegion, ho_CellDarkRegionConvexRemoved;
        HObject ho_CellDarkRegionClosing, ho_CellDarkRegionClosingDiff;
        HObject ho_ConnectedRegion, ho_SelectedRegion;
        HObject ho_RegionLines, ho_RegionOpeningLines, ho_RegionCross, ho_RegionOpeningCross;
        HObject ho_RegionOpeningUnion, ho_RegionLinesUnion, ho_RegionFillUp;
        HObject ho_CellRegionUnopened, ho_RegionDifference_1, ho_RegionOpeningCircle;
        HObject ho_RegionDilationCircle, ho_RegionIntersectionBreak;
        HObject ho_hv_V_Line, ho_hv_V_Line_COPY_1, ho_hv_H_Line, ho_hv_H_Line_COPY_1;
        HObject ho_EdgeRegionRemoveCorner, ho_CornerRegion, ho_CornerDiff;
        HObject ho_CellRegion, ho_CellRegionErosion, ho_CornerRegionSorted;
        HObject ho_CornerRegion1, ho_CornerRegionSortedColumn;
        HObject ho_CornerRegion1Selected, ho_CornerRegion1Selected1;
        HObject ho_CornerRegion2, ho_CornerRegion2Selected, ho_CornerRegion2Selected1;
        HObject ho_CellBreakRegion;
        // Local control variables 

        HTuple hv_width = new HTuple(), hv_height = new HTuple();
        HTuple hv_TCellStart = new HTuple(), hv_ChipLineR1 = new HTuple();
        HTuple hv_ChipLineC1 = new HTuple(), hv_ChipLineR2 = new HTuple();
        HTuple hv_ChipLineC2 = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_StartRow = new HTuple();
        HTuple hv_EndRow = new HTuple(), hv_Column_0 = new HTuple();
        HTuple hv_Row1_0 = new HTuple();
        HTuple hv_Line1Row1 = new HTuple(), hv_Line1Col1 = new HTuple();
        HTuple hv_Line1Row2 = new HTuple(), hv_Line1Col2 = new HTuple();
        HTuple hv_Line1Phi = new HTuple();
        HTuple hv_Line2Row1 = new HTuple(), hv_Line2Col1 = new HTuple();
        HTuple hv_Line2Row2 = new HTuple(), hv_Line2Col2 = new HTuple();
        HTuple hv_Line2Phi = new HTuple();
        HTuple hv_Line3Row1 = new HTuple(), hv_Line3Col1 = new HTuple();
        HTuple hv_Line3Row2 = new HTuple(), hv_Line3Col2 = new HTuple();
        HTuple hv_Line3Phi = new HTuple();
        HTuple hv_Line4Row1 = new HTuple(), hv_Line4Col1 = new HTuple();
        HTuple hv_Line4Row2 = new HTuple(), hv_Line4Col2 = new HTuple();
        HTuple hv_Line4Phi = new HTuple();
        HTuple hv_ModeN = new HTuple(), hv_AngleDiff = new HTuple();
        HTuple hv_Index = new HTuple(), hv_DiagnoalLineR1High = new HTuple();
        HTuple hv_DiagnoalLineR1Low = new HTuple(), hv_HRow1_Vec = new HTuple();
        HTuple hv_HCol1_Vec = new HTuple(), hv_InterRow = new HTuple();
        HTuple hv_InterCol = new HTuple(), hv_IsOverlapping = new HTuple();
        HTuple hv_Diagonal = new HTuple(), hv_StdPoint_01_Y = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
        HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
        HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_ChipRect);
        HOperatorSet.GenEmptyObj(out ho_ChipLine);
        HOperatorSet.GenEmptyObj(out ho_GrayImageReduced);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningColorGray);
        HOperatorSet.GenEmptyObj(out ho_PadRegionThreshold);
        HOperatorSet.GenEmptyObj(out ho_PadRegion);
        HOperatorSet.GenEmptyObj(out ho_PadRegionNoConvex);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningGrayPad);
        HOperatorSet.GenEmptyObj(out ho_PadRegionThresholdStand);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection_1);
        HOperatorSet.GenEmptyObj(out ho_ChipRegion);
        HOperatorSet.GenEmptyObj(out ho_CellDarkRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionDiff);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening_1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection_2);
        HOperatorSet.GenEmptyObj(out ho_ChipOpeningOpeningConvexRegion);
        HOperatorSet.GenEmptyObj(out ho_CellDarkRegionConvexRemoved);
        HOperatorSet.GenEmptyObj(out ho_CellDarkRegionClosing);
        HOperatorSet.GenEmptyObj(out ho_CellDarkRegionClosingDiff);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegion);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionLines);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningLines);
        HOperatorSet.GenEmptyObj(out ho_RegionCross);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningCross);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionLinesUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        HOperatorSet.GenEmptyObj(out ho_CellRegionUnopened);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference_1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpeningCircle);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationCircle);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersectionBreak);
        HOperatorSet.GenEmptyObj(out ho_hv_V_Line);
        HOperatorSet.GenEmptyObj(out ho_hv_V_Line_COPY_1);
        HOperatorSet.GenEmptyObj(out ho_hv_H_Line);
        HOperatorSet.GenEmptyObj(out ho_hv_H_Line_COPY_1);
        HOperatorSet.GenEmptyObj(out ho_EdgeRegionRemoveCorner);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion);
        HOperatorSet.GenEmptyObj(out ho_CornerDiff);
        HOperatorSet.GenEmptyObj(out ho_CellRegion);
        HOperatorSet.GenEmptyObj(out ho_CellRegionErosion);
        HOperatorSet.GenEmptyObj(out ho_CornerRegionSorted);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion1);
        HOperatorSet.GenEmptyObj(out ho_CornerRegionSortedColumn);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion1Selected);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion1Selected1);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion2);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion2Selected);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion2Selected1);
        HOperatorSet.GenEmptyObj(out ho_CellBreakRegion);
        // C# requires out parameters to be assigned on every path, and the Dispose calls made
        // before each CR_CellRegionLines call act on these tuples.
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();
        try
        {
            // GetImageSize writes fresh tuples, so the empty ones are released first; this
            // dispose-then-assign pattern repeats before nearly every operator below.
            hv_width.Dispose();
            hv_height.Dispose();
            HOperatorSet.GetImageSize(ho_GrayImage, out hv_width, out hv_height);
            // Only images strictly wider than tall get a narrowed search rectangle; square or
            // portrait images use the whole image domain in the else branch.
            if ((int)(new HTuple(hv_width.TupleGreater(hv_height))) != 0)
            {
                //
                //Chip
                if ((int)(new HTuple(((hv_TCellSize.TupleSelect(0))).TupleGreater(0))) != 0)
                {
                    //
                    //Test Cell
                    //
                    hv_TCellStart.Dispose();
                    // The helper disposes the intermediate tuples created by the arithmetic inside
                    // its scope, so only the assigned result remains.
                    using (new HDevDisposeHelper())
                    {
                        // Start column of a centred window that is 2*TCellSize[0] wide plus 200
                        // pixels on each side. Example: width 4000 and TCellSize[0] 1000 give
                        // 0.5*(4000-2000)-200 = 800, so the rectangle spans columns 800 to 3200
                        // over the full height.
                        hv_TCellStart = (0.5 * (hv_width - (2 * (hv_TCellSize.TupleSelect(0))))) - 200;
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_Rectangle.Dispose();
                        HOperatorSet.GenRectangle1(out ho_Rectangle, 0, hv_TCellStart, hv_height, hv_width - hv_TCellStart);
                    }
                }
                else
                {
                    using (new HDevDisposeHelper())
                    {
                        ho_ChipRect.Dispose();
                        // A line region given in Hessian normal form, with normal angle 90 degrees
                        // and distance 0.2*height. Dilated by a 1 wide, 41 high rectangle, it
                        // defines the narrow band from which the pad position is estimated.
                        HOperatorSet.GenRegionHline(out ho_ChipRect, (new HTuple(90)).TupleRad(), 0.2 * hv_height);
                    }
                    ho_ChipLine.Dispose();
                    HOperatorSet.DilationRectangle1(ho_ChipRect, out ho_ChipLine, 1, 41);
                    hv_ChipLineR1.Dispose(); hv_ChipLineC1.Dispose(); hv_ChipLineR2.Dispose(); hv_ChipLineC2.Dispose();
                    // The band's bounding box crops the gray image, so the following image
                    // operations run only on that strip. The cropped image has its own coordinate
                    // frame starting at the box's top-left corner.
                    HOperatorSet.SmallestRectangle1(ho_ChipLine, out hv_ChipLineR1, out hv_ChipLineC1, out hv_ChipLineR2, out hv_ChipLineC2);
                    ho_GrayImageReduced.Dispose();
                    HOperatorSet.CropRectangle1(ho_GrayImage, out ho_GrayImageReduced, hv_ChipLineR1, hv_ChipLineC1, hv_ChipLineR2, hv_ChipLineC2);
                    ho_RegionOpening.Dispose();
                    // A gray opening with mask height 1 and width 31 flattens bright structures
                    // narrower than 31 columns while leaving wider ones.
                    HOperatorSet.GrayOpeningRect(ho_GrayImageReduced, out ho_RegionOpening, 1, 31);
                    ho_RegionOpeningColorGray.Dispose();
                    // SubImage computes (reduced - opened)*1 + 128. A gray opening never exceeds
                    // its input, so results start at 128, and the 148..255 threshold keeps pixels
                    // at least 20 gray levels brighter than their opened value.
                    HOperatorSet.SubImage(ho_GrayImageReduced, ho_RegionOpening, out ho_RegionOpeningColorGray, 1, 128);
                    using (new HDevDisposeHelper())
                    {
                        ho_PadRegionThreshold.Dispose();
                        HOperatorSet.Threshold(ho_RegionOpeningColorGray, out ho_PadRegionThreshold, 148, 255);
                    }
                    ho_PadRegion.Dispose();
                    // The opened image thresholded to 15..240 gives the broad pad area. It is
                    // split into components, and only the largest is kept.
                    HOperatorSet.Threshold(ho_RegionOpening, out ho_PadRegion, 15, 240);
                    {
                        // The result goes into a temporary and replaces the variable afterwards,
                        // so the old region can be disposed once the new one exists; the same
                        // pattern recurs throughout.
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_PadRegion, out ExpTmpOutVar_0);
                        ho_PadRegion.Dispose();
                        ho_PadRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_PadRegion, out ExpTmpOutVar_0, "max_area", 70);
                        ho_PadRegion.Dispose();
                        ho_PadRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Only the narrow bright details that lie inside the largest pad component
                        // remain in PadRegionThreshold.
                        HOperatorSet.Intersection(ho_PadRegion, ho_PadRegionThreshold, out ExpTmpOutVar_0);
                        ho_PadRegionThreshold.Dispose();
                        ho_PadRegionThreshold = ExpTmpOutVar_0;
                    }
                    ho_PadRegionNoConvex.Dispose();
                    // Closing with a 1 wide, 21 high rectangle bridges vertical gaps narrower than
                    // 21 rows. The 1 by 25 opening that follows drops vertical runs shorter than
                    // 25 rows.
                    HOperatorSet.ClosingRectangle1(ho_PadRegionThreshold, out ho_PadRegionNoConvex, 1, 21);
                    ho_RegionOpeningGrayPad.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_PadRegionNoConvex, out ho_RegionOpeningGrayPad, 1, 25);
                    ho_PadRegionThresholdStand.Dispose();
                    // The cropped image is passed where a region is expected, so its domain is
                    // eroded. The 61 wide, 1 high rectangle trims 30 columns from each side, and
                    // the intersection drops pad pixels near the strip's left and right ends.
                    HOperatorSet.ErosionRectangle1(ho_GrayImageReduced, out ho_PadRegionThresholdStand, 61, 1);
                    ho_RegionIntersection_1.Dispose();
                    HOperatorSet.Intersection(ho_PadRegionThresholdStand, ho_RegionOpeningGrayPad, out ho_RegionIntersection_1);
                    hv_Row.Dispose(); hv_Column.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
                    // Only Column and Column1, the pad's horizontal bounds, are used. They centre
                    // a window one image height wide on the pad. Example: width 5000, height 3000
                    // and pad columns 2400..2800 give centre 2600, StartRow 1100 and EndRow 4100.
                    HOperatorSet.SmallestRectangle1(ho_RegionIntersection_1, out hv_Row, out hv_Column, out hv_Row1, out hv_Column1);
                    hv_StartRow.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_StartRow = (0.5 * (hv_Column + hv_Column1)) - (hv_height / 2);
                    }
                    hv_EndRow.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_EndRow = (0.5 * (hv_Column + hv_Column1)) + (hv_height / 2);
                    }
                    // Both bounds are checked against the centred square window, from
                    // (width-height)/2 to width-(width-height)/2, which is 1000 to 4000 in the
                    // example. StartRow 1100 passes this test, and EndRow 4100 fails the inner
                    // one, so the inner else branch runs.
                    if ((int)(new HTuple(((hv_width - hv_height) / 2).TupleLess(hv_StartRow)).TupleAnd(new HTuple(hv_StartRow.TupleLess(hv_width - hv_height)))) != 0)
                    {
                        if ((int)(new HTuple(hv_height.TupleLess(hv_EndRow)).TupleAnd(new HTuple(hv_EndRow.TupleLess(
                            hv_width - ((hv_width - hv_height) / 2))))) != 0)
                        {
                            hv_Column_0.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                // The start is the smaller of StartRow and the pad's left column,
                                // so the pad is not cut on the left; the end lies one image height
                                // after the start.
                                hv_Column_0 = hv_StartRow.TupleMin2(hv_Column);
                            }
                            hv_Row1_0.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Row1_0 = hv_Column_0 + hv_height;
                            }
                        }
                        else
                        {
                            hv_Column_0.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                // The window ends at EndRow and starts one image height before it.
                                // The end is pushed out to Column1+100 if the pad reaches further.
                                // In the example: start 4100-3000 = 1100, end max(4100, 2800+100)
                                // = 4100.
                                hv_Column_0 = hv_EndRow - hv_height;
                            }
                            hv_Row1_0.Dispose();
                            using (new HDevDisposeHelper())
                            {
                                hv_Row1_0 = (hv_Column_0 + hv_height).TupleMax2(hv_Column1 + 100);
                            }
                        }
                    }
                    else if ((int)(new HTuple(hv_height.TupleLess(hv_EndRow)).TupleAnd(new HTuple(hv_EndRow.TupleLess(
                        hv_width - ((hv_width - hv_height) / 2))))) != 0)
                    {
                        hv_Row1_0.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // StartRow is out of range here. The end follows EndRow but is at
                            // least Column1+100. The start is the smaller of the centred-square
                            // start and end minus height, so the window is at least one image
                            // height wide.
                            hv_Row1_0 = hv_EndRow.TupleMax2(hv_Column1 + 100);
                        }
                        hv_Column_0.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Column_0 = ((hv_width - hv_height) / 2).TupleMin2(hv_Row1_0 - hv_height);
                        }
                    }
                    else
                    {
                        hv_Column_0.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            // Neither bound is in range, so the code falls back to a square window
                            // of side height centred in the image. With width 5000 and height 3000
                            // that is columns 1000 to 4000.
                            hv_Column_0 = (hv_width - hv_height) / 2;
                        }
                        hv_Row1_0.Dispose();
                        using (new HDevDisposeHelper())
                        {
                            hv_Row1_0 = hv_width - ((hv_width - hv_height) / 2);
                        }
                    }
                    ho_Rectangle.Dispose();
                    // A full-height rectangle between the chosen start and end columns; its only
                    // use is to clip the belt region below.
                    HOperatorSet.GenRectangle1(out ho_Rectangle, 0, hv_Column_0, hv_height, hv_Row1_0);
                }
            }
            else
            {
                ho_Rectangle.Dispose();
                // Square or portrait images use the whole image domain as the rectangle.
                HOperatorSet.GetDomain(ho_GrayImage, out ho_Rectangle);
            }
            //
            //Chip Region setting
            //
            ho_ChipRegion.Dispose();
            // Both processing paths read ChipRegion, so this is where the rectangle limits
            // everything that follows.
            HOperatorSet.Intersection(ho_RegionBelt, ho_Rectangle, out ho_ChipRegion);
            //
            //Mode selection
            //
            if ((int)(new HTuple(hv_EdgeModeV.TupleEqual("T"))).TupleAnd(new HTuple(hv_EdgeModeH.TupleEqual("T"))) != 0)
            {
                //
                //Thresholding
                //
                ho_CellDarkRegion.Dispose();
                // Pixels at gray value 230 or below count as dark; the difference in the next step
                // leaves the brighter pixels of the image domain.
                HOperatorSet.Threshold(ho_GrayImage, out ho_CellDarkRegion, 0, 230);
                //
                //Difference of Gray Cell
                //
                ho_RegionDiff.Dispose();
                HOperatorSet.Difference(ho_GrayImage, ho_CellDarkRegion, out ho_RegionDiff);
                //
                //Remove Pat
                //
                ho_RegionOpening_1.Dispose();
                // Opening with a 51 wide, 3 high rectangle keeps bright structures at least that
                // large. Clipped to the chip region, their convex hull marks an area to cut out of
                // the dark region.
                HOperatorSet.OpeningRectangle1(ho_RegionDiff, out ho_RegionOpening_1, 51, 3);
                ho_RegionIntersection_2.Dispose();
                HOperatorSet.Intersection(ho_ChipRegion, ho_RegionOpening_1, out ho_RegionIntersection_2);
                ho_ChipOpeningOpeningConvexRegion.Dispose();
                HOperatorSet.ShapeTrans(ho_RegionIntersection_2, out ho_ChipOpeningOpeningConvexRegion, "convex");
                ho_CellDarkRegionConvexRemoved.Dispose();
                // The hull is removed both before and after the 71 by 5 closing. The closing fills
                // gaps narrower than its rectangle, which can include the hole left by the hull.
                HOperatorSet.Difference(ho_CellDarkRegion, ho_ChipOpeningOpeningConvexRegion, out ho_CellDarkRegionConvexRemoved);
                ho_CellDarkRegionClosing.Dispose();
                HOperatorSet.ClosingRectangle1(ho_CellDarkRegionConvexRemoved, out ho_CellDarkRegionClosing, 71, 5);
                ho_CellDarkRegionClosingDiff.Dispose();
                HOperatorSet.Difference(ho_CellDarkRegionClosing, ho_ChipOpeningOpeningConvexRegion, out ho_CellDarkRegionClosingDiff);
                ho_CellDarkRegionClosing.Dispose();
                // The opening result is written back into CellDarkRegionClosing, so from here that
                // variable holds the closed, hull-free region with parts shorter than 11 rows
                // removed.
                HOperatorSet.OpeningRectangle1(ho_CellDarkRegionClosingDiff, out ho_CellDarkRegionClosing, 1, 11);
                ho_ConnectedRegion.Dispose();
                HOperatorSet.Connection(ho_CellDarkRegionClosing, out ho_ConnectedRegion);
                ho_SelectedRegion.Dispose();
                // The largest connected component is kept as the cell's dark body and is the input
                // to both helper calls below.
                HOperatorSet.SelectShapeStd(ho_ConnectedRegion, out ho_SelectedRegion, "max_area", 70);
                ho_RegionLines.Dispose();
                ho_RegionOpeningLines.Dispose();
                ho_RegionCross.Dispose();
                ho_RegionOpeningCross.Dispose();
                hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
                // CR_CellRegionLines receives the dark body and the image size. It returns line
                // and cross regions, opened and unopened, plus RowCorner and ColCorner, which go
                // to the caller. The same regions and corners then feed CR_CornorRemove, which
                // yields StdCornerDiff.
                CR_CellRegionLines(ho_SelectedRegion, out ho_RegionLines, out ho_RegionOpeningLines, out ho_RegionCross,
                    out ho_RegionOpeningCross, hv_width, hv_height, out hv_RowCorner, out hv_ColCorner);
                ho_StdCornerDiff.Dispose();
                CR_CornorRemove(ho_SelectedRegion, ho_RegionLines, ho_RegionOpeningLines,
                    ho_RegionCross, ho_RegionOpeningCross, out ho_StdCornerDiff, hv_MeanDiameter,
                    hv_RowCorner, hv_ColCorner);
                ho_RegionOpeningUnion.Dispose();
                // The opened and unopened line and cross regions are merged into one region, and
                // its holes are filled to give a solid cell shape.
                HOperatorSet.Union2(ho_RegionOpeningLines, ho_RegionOpeningCross, out ho_RegionOpeningUnion);
                ho_RegionLinesUnion.Dispose();
                HOperatorSet.Union2(ho_RegionLines, ho_RegionCross, out ho_RegionLinesUnion);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionOpeningUnion, ho_RegionLinesUnion, out ExpTmpOutVar_0);
                    ho_RegionOpeningUnion.Dispose();
                    ho_RegionOpeningUnion = ExpTmpOutVar_0;
                }
                ho_RegionFillUp.Dispose();
                HOperatorSet.FillUp(ho_RegionOpeningUnion, out ho_RegionFillUp);
                ho_CellRegionUnopened.Dispose();
                // A 5 by 5 opening removes parts thinner than 5 pixels before the corner parts are
                // subtracted to give StdCellRegion.
                HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_CellRegionUnopened, 5, 5);
                ho_StdCellRegion.Dispose();
                HOperatorSet.Difference(ho_CellRegionUnopened, ho_StdCornerDiff, out ho_StdCellRegion);
                ho_RegionDifference_1.Dispose();
                // Break candidates are the parts of the cell shape not covered by the detected
                // dark body.
                HOperatorSet.Difference(ho_StdCellRegion, ho_SelectedRegion, out ho_RegionDifference_1);
                ho_RegionOpeningCircle.Dispose();
                // The filter keeps candidates that contain a disc of radius 21.5, grows them by
                // 63.5 and intersects the result with all candidates. Thin pieces within 63.5
                // pixels of a thick piece are recovered, and isolated thin pieces are dropped. The
                // final 3.5 opening removes remaining specks.
                HOperatorSet.OpeningCircle(ho_RegionDifference_1, out ho_RegionOpeningCircle, 21.5);
                ho_RegionDilationCircle.Dispose();
                HOperatorSet.DilationCircle(ho_RegionOpeningCircle, out ho_RegionDilationCircle, 63.5);
                ho_RegionIntersectionBreak.Dispose();
                HOperatorSet.Intersection(ho_RegionDilationCircle, ho_RegionDifference_1, out ho_RegionIntersectionBreak);
                ho_RegCellBreak4.Dispose();
                HOperatorSet.OpeningCircle(ho_RegionIntersectionBreak, out ho_RegCellBreak4, 3.5);
            }
            else
            {
                ho_hv_V_Line.Dispose(); ho_hv_V_Line_COPY_1.Dispose(); ho_hv_H_Line.Dispose(); ho_hv_H_Line_COPY_1.Dispose();
                ho_EdgeRegionRemoveCorner.Dispose();
                hv_Line1Row1.Dispose(); hv_Line1Col1.Dispose(); hv_Line1Row2.Dispose(); hv_Line1Col2.Dispose(); hv_Line1Phi.Dispose();
                hv_Line2Row1.Dispose(); hv_Line2Col1.Dispose(); hv_Line2Row2.Dispose(); hv_Line2Col2.Dispose(); hv_Line2Phi.Dispose();
                hv_Line3Row1.Dispose(); hv_Line3Col1.Dispose(); hv_Line3Row2.Dispose(); hv_Line3Col2.Dispose(); hv_Line3Phi.Dispose();
                hv_Line4Row1.Dispose(); hv_Line4Col1.Dispose(); hv_Line4Row2.Dispose(); hv_Line4Col2.Dispose(); hv_Line4Phi.Dispose();
                // C1_ChipEdgeLines receives the chip region, the image and both edge modes. It
                // returns the V_Line and H_Line regions with their copies, the edge region used as
                // the starting cell, and four lines as endpoints plus angle. Line1/Line2 are
                // intersected with Line3/Line4 below.
                C1_ChipEdgeLines(ho_ChipRegion, ho_GrayImage, out ho_hv_V_Line, out ho_hv_V_Line_COPY_1,
                    out ho_hv_H_Line, out ho_hv_H_Line_COPY_1, out ho_EdgeRegionRemoveCorner, hv_EdgeModeH,
                    hv_EdgeModeV, out hv_Line1Row1, out hv_Line1Col1, out hv_Line1Row2, out hv_Line1Col2,
                    out hv_Line1Phi, out hv_Line2Row1, out hv_Line2Col1, out hv_Line2Row2, out hv_Line2Col2,
                    out hv_Line2Phi, out hv_Line3Row1, out hv_Line3Col1, out hv_Line3Row2, out hv_Line3Col2,
                    out hv_Line3Phi, out hv_Line4Row1, out hv_Line4Col1, out hv_Line4Row2, out hv_Line4Col2,
                    out hv_Line4Phi);
                //
                //Corner Region
                //
                if ((int)(new HTuple(hv_EdgeModeH.TupleEqual("T"))).TupleOr(new HTuple(hv_EdgeModeV.TupleEqual("T"))) != 0)
                {
                    // The two modes are not both "T" in this branch, so "T" here means exactly one
                    // of them is. ModeN is only read by the CR_RemoveCorner calls.
                    hv_ModeN.Dispose();
                    hv_ModeN = "T";
                }
                else
                {
                    hv_ModeN.Dispose();
                    hv_ModeN = "M";
                }
                // MeanDiameter below 35 uses intersection points of the fitted lines; 35 or more
                // locates four corner patches morphologically.
                if ((int)(new HTuple(hv_MeanDiameter.TupleLess(35))) != 0)
                {
                    //
                    //Little Corner
                    //
                    hv_AngleDiff.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        // The deviation of Line1 and Line2 from 90 degrees, ignoring sign.
                        // Example: Phi values 1.55 and -1.60 rad give |1.55-1.5708| = 0.0208 and
                        // |1.60-1.5708| = 0.0292.
                        hv_AngleDiff = (((hv_Line1Phi.TupleConcat(hv_Line2Phi)).TupleAbs() - (new HTuple(90)).TupleRad())).TupleAbs();
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_Index.Dispose();
                        // Finds the position of the smaller deviation. On a tie TupleFind returns
                        // both positions, and only the first is used; in the example index 0 is
                        // chosen.
                        HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_Index);
                    }
                    hv_DiagnoalLineR1High.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        // The chosen deviation plus and minus 45 degrees; with 0.0208 rad this
                        // gives 0.8062 and -0.7646 rad.
                        hv_DiagnoalLineR1High = hv_AngleDiff.TupleSelect(hv_Index.TupleSelect(0)) + ((new HTuple(45)).TupleRad()
                            );
                    }
                    hv_DiagnoalLineR1Low.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_DiagnoalLineR1Low = hv_AngleDiff.TupleSelect(hv_Index.TupleSelect(0)) - ((new HTuple(45)).TupleRad()
                            );
                    }
                    hv_HRow1_Vec.Dispose();
                    hv_HRow1_Vec = new HTuple();
                    hv_HCol1_Vec.Dispose();
                    hv_HCol1_Vec = new HTuple();
                    hv_InterRow.Dispose(); hv_InterCol.Dispose(); hv_IsOverlapping.Dispose();
                    // Corner points are collected in a fixed order: Line1 with Line3, Line2 with
                    // Line3, Line1 with Line4, Line2 with Line4. Diagonal and StdPoint_01_Y below
                    // are built in the same order, so their entries pair with these points by
                    // position. IsOverlapping is not read.
                    HOperatorSet.IntersectionLines(hv_Line1Row1, hv_Line1Col1, hv_Line1Row2, hv_Line1Col2,
                        hv_Line3Row1, hv_Line3Col1, hv_Line3Row2, hv_Line3Col2, out hv_InterRow, out hv_InterCol,
                        out hv_IsOverlapping);
                    using (new HDevDisposeHelper())
                    {
                        {
                            // Each intersection is appended through a temporary so the shorter
                            // vector can be disposed after the longer one exists.
                            HTuple
                              ExpTmpLocalVar_HRow1_Vec = hv_HRow1_Vec.TupleConcat(
                              hv_InterRow);
                            hv_HRow1_Vec.Dispose();
                            hv_HRow1_Vec = ExpTmpLocalVar_HRow1_Vec;
                        }
                    }
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HCol1_Vec = hv_HCol1_Vec.TupleConcat(
                              hv_InterCol);
                            hv_HCol1_Vec.Dispose();
                            hv_HCol1_Vec = ExpTmpLocalVar_HCol1_Vec;
                        }
                    }
                    hv_InterRow.Dispose(); hv_InterCol.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_Line2Row1, hv_Line2Col1, hv_Line2Row2, hv_Line2Col2,
                        hv_Line3Row1, hv_Line3Col1, hv_Line3Row2, hv_Line3Col2, out hv_InterRow, out hv_InterCol,
                        out hv_IsOverlapping);
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HRow1_Vec = hv_HRow1_Vec.TupleConcat(
                              hv_InterRow);
                            hv_HRow1_Vec.Dispose();
                            hv_HRow1_Vec = ExpTmpLocalVar_HRow1_Vec;
                        }
                    }
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HCol1_Vec = hv_HCol1_Vec.TupleConcat(
                              hv_InterCol);
                            hv_HCol1_Vec.Dispose();
                            hv_HCol1_Vec = ExpTmpLocalVar_HCol1_Vec;
                        }
                    }
                    hv_InterRow.Dispose(); hv_InterCol.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_Line1Row1, hv_Line1Col1, hv_Line1Row2, hv_Line1Col2,
                        hv_Line4Row1, hv_Line4Col1, hv_Line4Row2, hv_Line4Col2, out hv_InterRow, out hv_InterCol,
                        out hv_IsOverlapping);
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HRow1_Vec = hv_HRow1_Vec.TupleConcat(
                              hv_InterRow);
                            hv_HRow1_Vec.Dispose();
                            hv_HRow1_Vec = ExpTmpLocalVar_HRow1_Vec;
                        }
                    }
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HCol1_Vec = hv_HCol1_Vec.TupleConcat(
                              hv_InterCol);
                            hv_HCol1_Vec.Dispose();
                            hv_HCol1_Vec = ExpTmpLocalVar_HCol1_Vec;
                        }
                    }
                    hv_InterRow.Dispose(); hv_InterCol.Dispose(); hv_IsOverlapping.Dispose();
                    HOperatorSet.IntersectionLines(hv_Line2Row1, hv_Line2Col1, hv_Line2Row2, hv_Line2Col2,
                        hv_Line4Row1, hv_Line4Col1, hv_Line4Row2, hv_Line4Col2, out hv_InterRow, out hv_InterCol,
                        out hv_IsOverlapping);
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HRow1_Vec = hv_HRow1_Vec.TupleConcat(
                              hv_InterRow);
                            hv_HRow1_Vec.Dispose();
                            hv_HRow1_Vec = ExpTmpLocalVar_HRow1_Vec;
                        }
                    }
                    using (new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_HCol1_Vec = hv_HCol1_Vec.TupleConcat(
                              hv_InterCol);
                            hv_HCol1_Vec.Dispose();
                            hv_HCol1_Vec = ExpTmpLocalVar_HCol1_Vec;
                        }
                    }
                    hv_Diagonal.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_Diagonal = new HTuple();
                        // One angle per corner point, in the order High, Low, Low, High, matching
                        // the point order above.
                        hv_Diagonal = hv_Diagonal.TupleConcat(hv_DiagnoalLineR1High,
                            hv_DiagnoalLineR1Low, hv_DiagnoalLineR1Low, hv_DiagnoalLineR1High);
                    }
                    hv_StdPoint_01_Y.Dispose();
                    hv_StdPoint_01_Y = new HTuple();
                    // Alternating 1 and -1, one per corner point in the same order.
                    hv_StdPoint_01_Y[0] = 1;
                    hv_StdPoint_01_Y[1] = -1;
                    hv_StdPoint_01_Y[2] = 1;
                    hv_StdPoint_01_Y[3] = -1;
                    ho_StdCornerDiff.Dispose();
                    // CR_SmallCorner receives the edge region, image, MeanDiameter and the
                    // per-corner points, angles and signs, and returns StdCornerDiff. That region
                    // is then removed from the edge region before the largest piece is taken.
                    CR_SmallCorner(ho_EdgeRegionRemoveCorner, ho_GrayImage, out ho_StdCornerDiff,
                        hv_MeanDiameter, hv_HRow1_Vec, hv_HCol1_Vec, hv_Diagonal, hv_StdPoint_01_Y);
                    ho_CornerRegion.Dispose();
                    HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_StdCornerDiff, out ho_CornerRegion);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_CornerRegion, out ExpTmpOutVar_0);
                        ho_CornerRegion.Dispose();
                        ho_CornerRegion = ExpTmpOutVar_0;
                    }
                    ho_StdCellRegion.Dispose();
                    // The largest component left after removing the corners is the cell.
                    // CornerDiff is the CR_SmallCorner output within the edge region, so small
                    // fragments dropped here remain for the break computation.
                    HOperatorSet.SelectShapeStd(ho_CornerRegion, out ho_StdCellRegion, "max_area", 70);
                    ho_CornerDiff.Dispose();
                    HOperatorSet.Intersection(ho_EdgeRegionRemoveCorner, ho_StdCornerDiff, out ho_CornerDiff);
                }
                else
                {
                    //
                    //Large Corner
                    //
                    ho_CellRegion.Dispose();
                    // Subtracting the 401 by 401 erosion leaves a band about 200 pixels deep along
                    // the inside of the edge region's outline.
                    HOperatorSet.ErosionRectangle1(ho_EdgeRegionRemoveCorner, out ho_CellRegion, 401, 401);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CellRegion, out ExpTmpOutVar_0);
                        ho_CellRegion.Dispose();
                        ho_CellRegion = ExpTmpOutVar_0;
                    }
                    ho_CellRegionErosion.Dispose();
                    // Removing the 1 by 701 erosion keeps, in each column, only pixels within
                    // about 350 rows of a run's top or bottom end. The side bands shrink to stubs
                    // near the corners, while the top and bottom bands stay whole because they are
                    // shallower than 701 rows.
                    HOperatorSet.ErosionRectangle1(ho_CellRegion, out ho_CellRegionErosion, 1, 701);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_CellRegion, ho_CellRegionErosion, out ExpTmpOutVar_0);
                        ho_CellRegion.Dispose();
                        ho_CellRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // The 101 wide, 10 high opening drops thin remnants. The 701 by 1 erosion
                        // difference then trims the top and bottom bands to about 350 columns from
                        // each end, leaving four corner patches.
                        HOperatorSet.OpeningRectangle1(ho_CellRegion, out ExpTmpOutVar_0, 101, 10);
                        ho_CellRegion.Dispose();
                        ho_CellRegion = ExpTmpOutVar_0;
                    }
                    ho_CellRegionErosion.Dispose();
                    HOperatorSet.ErosionRectangle1(ho_CellRegion, out ho_CellRegionErosion, 701, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_CellRegion, ho_CellRegionErosion, out ExpTmpOutVar_0);
                        ho_CellRegion.Dispose();
                        ho_CellRegion = ExpTmpOutVar_0;
                    }
                    ho_CellRegionErosion.Dispose();
                    // The 31 by 101 opening goes into CellRegionErosion and removes narrow or
                    // short leftovers. The 151 by 151 dilation writes the enlarged patches back
                    // into CellRegion before they are split into components.
                    HOperatorSet.OpeningRectangle1(ho_CellRegion, out ho_CellRegionErosion, 31, 101);
                    ho_CellRegion.Dispose();
                    HOperatorSet.DilationRectangle1(ho_CellRegionErosion, out ho_CellRegion, 151, 151);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_CellRegion, out ExpTmpOutVar_0);
                        ho_CellRegion.Dispose();
                        ho_CellRegion = ExpTmpOutVar_0;
                    }
                    ho_CornerRegionSorted.Dispose();
                    // After sorting by first-point row, components 1 and 2 are the top pair and 3
                    // and 4 the bottom pair. Each pair is sorted by column so index 1 is the left
                    // patch. At least four components are expected, and any beyond four are
                    // ignored.
                    HOperatorSet.SortRegion(ho_CellRegion, out ho_CornerRegionSorted, "first_point",
                        "true", "row");
                    ho_CornerRegion1.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSorted, out ho_CornerRegion1, (new HTuple(1)).TupleConcat(
                        2));
                    ho_CornerRegionSortedColumn.Dispose();
                    HOperatorSet.SortRegion(ho_CornerRegion1, out ho_CornerRegionSortedColumn, "first_point", "true",
                        "column");
                    ho_CornerRegion1Selected.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSortedColumn, out ho_CornerRegion1Selected, 1);
                    ho_CornerRegion1Selected1.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSortedColumn, out ho_CornerRegion1Selected1, 2);
                    ho_CornerRegion2.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSorted, out ho_CornerRegion2, (new HTuple(3)).TupleConcat(
                        4));
                    ho_CornerRegionSortedColumn.Dispose();
                    HOperatorSet.SortRegion(ho_CornerRegion2, out ho_CornerRegionSortedColumn, "first_point", "true",
                        "column");
                    ho_CornerRegion2Selected.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSortedColumn, out ho_CornerRegion2Selected, 1);
                    ho_CornerRegion2Selected1.Dispose();
                    HOperatorSet.SelectObj(ho_CornerRegionSortedColumn, out ho_CornerRegion2Selected1, 2);
                    ho_CornerDiff.Dispose();
                    // Each patch is passed with the line regions of its sides: H_Line for the top
                    // pair, H_Line_COPY_1 for the bottom, V_Line for the left, V_Line_COPY_1 for
                    // the right. The numeric arguments are 7 for left and -7 for right, -1 for top
                    // and 1 for bottom, then -1 for left and 1 for right.
                    CR_RemoveCorner(ho_CornerRegion1Selected, ho_GrayImage, ho_hv_H_Line, ho_hv_V_Line,
                        out ho_CornerDiff, hv_MeanDiameter, hv_ModeN, 7, -1, -1);
                    {
                        HObject ExpTmpOutVar_0;
                        // Each result is subtracted at once, so the next corner works against an
                        // edge region that is already reduced.
                        HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CornerDiff, out ExpTmpOutVar_0);
                        ho_EdgeRegionRemoveCorner.Dispose();
                        ho_EdgeRegionRemoveCorner = ExpTmpOutVar_0;
                    }
                    ho_CornerDiff.Dispose();
                    CR_RemoveCorner(ho_CornerRegion1Selected1, ho_GrayImage, ho_hv_H_Line, ho_hv_V_Line_COPY_1,
                        out ho_CornerDiff, hv_MeanDiameter, hv_ModeN, -7, -1, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CornerDiff, out ExpTmpOutVar_0);
                        ho_EdgeRegionRemoveCorner.Dispose();
                        ho_EdgeRegionRemoveCorner = ExpTmpOutVar_0;
                    }
                    ho_CornerDiff.Dispose();
                    CR_RemoveCorner(ho_CornerRegion2Selected, ho_GrayImage, ho_hv_H_Line_COPY_1, ho_hv_V_Line,
                        out ho_CornerDiff, hv_MeanDiameter, hv_ModeN, 7, 1, -1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CornerDiff, out ExpTmpOutVar_0);
                        ho_EdgeRegionRemoveCorner.Dispose();
                        ho_EdgeRegionRemoveCorner = ExpTmpOutVar_0;
                    }
                    ho_CornerDiff.Dispose();
                    CR_RemoveCorner(ho_CornerRegion2Selected1, ho_GrayImage, ho_hv_H_Line_COPY_1, ho_hv_V_Line_COPY_1,
                        out ho_CornerDiff, hv_MeanDiameter, hv_ModeN, -7, 1, 1);
                    ho_CellRegionUnopened.Dispose();
                    // The fourth result is subtracted only into CellRegionUnopened; CornerDiff
                    // keeps it for the break computation after the branch.
                    HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CornerDiff, out ho_CellRegionUnopened
                        );
                    ho_StdCellRegion.Dispose();
                    // A 3 by 3 opening smooths the cell. StdCornerDiff is the part of the dilated
                    // corner patches lying outside it, merged into a single region.
                    HOperatorSet.OpeningRectangle1(ho_CellRegionUnopened, out ho_StdCellRegion,
                        3, 3);
                    ho_StdCornerDiff.Dispose();
                    HOperatorSet.Difference(ho_CellRegion, ho_StdCellRegion, out ho_StdCornerDiff);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Union1(ho_StdCornerDiff, out ExpTmpOutVar_0);
                        ho_StdCornerDiff.Dispose();
                        ho_StdCornerDiff = ExpTmpOutVar_0;
                    }
                }
                ho_RegionLines.Dispose();
                ho_RegionOpeningLines.Dispose();
                ho_RegionCross.Dispose();
                ho_RegionOpeningCross.Dispose();
                hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
                // On this path the corner coordinates returned to the caller come from the final
                // cell region; the line and cross regions are only disposed.
                CR_CellRegionLines(ho_StdCellRegion, out ho_RegionLines, out ho_RegionOpeningLines,
                    out ho_RegionCross, out ho_RegionOpeningCross, hv_width, hv_height, out hv_RowCorner,
                    out hv_ColCorner);
                ho_CellBreakRegion.Dispose();
                // On the large-corner path this equals CellRegionUnopened. On the small-corner
                // path it equals the edge region minus StdCornerDiff with all its components.
                // Subtracting StdCellRegion in either case leaves the fragments that were not kept
                // as the cell.
                HOperatorSet.Difference(ho_EdgeRegionRemoveCorner, ho_CornerDiff, out ho_CellBreakRegion);
                ho_RegionDifference_1.Dispose();
                HOperatorSet.Difference(ho_CellBreakRegion, ho_StdCellRegion, out ho_RegionDifference_1);
                ho_RegionOpeningCircle.Dispose();
                // The same break filter as the threshold path: thick fragments plus thin ones
                // within 63.5 pixels of them, cleaned by a 3.5 opening.
                HOperatorSet.OpeningCircle(ho_RegionDifference_1, out ho_RegionOpeningCircle, 21.5);
                ho_RegionDilationCircle.Dispose();
                HOperatorSet.DilationCircle(ho_RegionOpeningCircle, out ho_RegionDilationCircle, 63.5);
                ho_RegionIntersectionBreak.Dispose();
                HOperatorSet.Intersection(ho_RegionDilationCircle, ho_RegionDifference_1, out ho_RegionIntersectionBreak);
                ho_RegCellBreak4.Dispose();
                HOperatorSet.OpeningCircle(ho_RegionIntersectionBreak, out ho_RegCellBreak4, 3.5);
            }
            // Every local object is released on success; the three output regions and the corner
            // tuples are not disposed and stay with the caller.
            ho_Rectangle.Dispose(); ho_ChipRect.Dispose(); ho_ChipLine.Dispose(); ho_GrayImageReduced.Dispose();
            ho_RegionOpening.Dispose(); ho_RegionOpeningColorGray.Dispose(); ho_PadRegionThreshold.Dispose();
            ho_PadRegion.Dispose(); ho_PadRegionNoConvex.Dispose(); ho_RegionOpeningGrayPad.Dispose();
            ho_PadRegionThresholdStand.Dispose(); ho_RegionIntersection_1.Dispose(); ho_ChipRegion.Dispose();
            ho_CellDarkRegion.Dispose(); ho_RegionDiff.Dispose(); ho_RegionOpening_1.Dispose(); ho_RegionIntersection_2.Dispose();
            ho_ChipOpeningOpeningConvexRegion.Dispose(); ho_CellDarkRegionConvexRemoved.Dispose();
            ho_CellDarkRegionClosing.Dispose(); ho_CellDarkRegionClosingDiff.Dispose();
            ho_ConnectedRegion.Dispose(); ho_SelectedRegion.Dispose();
            ho_RegionLines.Dispose(); ho_RegionOpeningLines.Dispose(); ho_RegionCross.Dispose(); ho_RegionOpeningCross.Dispose();
            ho_RegionOpeningUnion.Dispose(); ho_RegionLinesUnion.Dispose(); ho_RegionFillUp.Dispose();
            ho_CellRegionUnopened.Dispose(); ho_RegionDifference_1.Dispose(); ho_RegionOpeningCircle.Dispose();
            ho_RegionDilationCircle.Dispose(); ho_RegionIntersectionBreak.Dispose();
            ho_hv_V_Line.Dispose(); ho_hv_V_Line_COPY_1.Dispose(); ho_hv_H_Line.Dispose(); ho_hv_H_Line_COPY_1.Dispose();
            ho_EdgeRegionRemoveCorner.Dispose(); ho_CornerRegion.Dispose(); ho_CornerDiff.Dispose();
            ho_CellRegion.Dispose(); ho_CellRegionErosion.Dispose(); ho_CornerRegionSorted.Dispose();
            ho_CornerRegion1.Dispose(); ho_CornerRegionSortedColumn.Dispose();
            ho_CornerRegion1Selected.Dispose(); ho_CornerRegion1Selected1.Dispose();
            ho_CornerRegion2.Dispose(); ho_CornerRegion2Selected.Dispose(); ho_CornerRegion2Selected1.Dispose();
            ho_CellBreakRegion.Dispose();

            hv_width.Dispose();
            hv_height.Dispose();
            hv_TCellStart.Dispose();
            hv_ChipLineR1.Dispose();
            hv_ChipLineC1.Dispose();
            hv_ChipLineR2.Dispose();
            hv_ChipLineC2.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_StartRow.Dispose();
            hv_EndRow.Dispose();
            hv_Column_0.Dispose();
            hv_Row1_0.Dispose();
            hv_Line1Row1.Dispose();
            hv_Line1Col1.Dispose();
            hv_Line1Row2.Dispose();
            hv_Line1Col2.Dispose();
            hv_Line1Phi.Dispose();
            hv_Line2Row1.Dispose();
            hv_Line2Col1.Dispose();
            hv_Line2Row2.Dispose();
            hv_Line2Col2.Dispose();
            hv_Line2Phi.Dispose();
            hv_Line3Row1.Dispose();
            hv_Line3Col1.Dispose();
            hv_Line3Row2.Dispose();
            hv_Line3Col2.Dispose();
            hv_Line3Phi.Dispose();
            hv_Line4Row1.Dispose();
            hv_Line4Col1.Dispose();
            hv_Line4Row2.Dispose();
            hv_Line4Col2.Dispose();
            hv_Line4Phi.Dispose();
            hv_ModeN.Dispose();
            hv_AngleDiff.Dispose();
            hv_Index.Dispose();
            hv_DiagnoalLineR1High.Dispose();
            hv_DiagnoalLineR1Low.Dispose();
            hv_HRow1_Vec.Dispose();
            hv_HCol1_Vec.Dispose();
            hv_InterRow.Dispose();
            hv_InterCol.Dispose();
            hv_IsOverlapping.Dispose();
            hv_Diagonal.Dispose();
            hv_StdPoint_01_Y.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released before the exception is rethrown;
            // output objects are not released here.
            ho_Rectangle.Dispose(); ho_ChipRect.Dispose(); ho_ChipLine.Dispose(); ho_GrayImageReduced.Dispose();
            ho_RegionOpening.Dispose(); ho_RegionOpeningColorGray.Dispose(); ho_PadRegionThreshold.Dispose();
            ho_PadRegion.Dispose(); ho_PadRegionNoConvex.Dispose(); ho_RegionOpeningGrayPad.Dispose();
            ho_PadRegionThresholdStand.Dispose(); ho_RegionIntersection_1.Dispose(); ho_ChipRegion.Dispose();
            ho_CellDarkRegion.Dispose(); ho_RegionDiff.Dispose(); ho_RegionOpening_1.Dispose(); ho_RegionIntersection_2.Dispose();
            ho_ChipOpeningOpeningConvexRegion.Dispose(); ho_CellDarkRegionConvexRemoved.Dispose();
            ho_CellDarkRegionClosing.Dispose(); ho_CellDarkRegionClosingDiff.Dispose();
            ho_ConnectedRegion.Dispose(); ho_SelectedRegion.Dispose();
            ho_RegionLines.Dispose(); ho_RegionOpeningLines.Dispose(); ho_RegionCross.Dispose(); ho_RegionOpeningCross.Dispose();
            ho_RegionOpeningUnion.Dispose(); ho_RegionLinesUnion.Dispose(); ho_RegionFillUp.Dispose();
            ho_CellRegionUnopened.Dispose(); ho_RegionDifference_1.Dispose(); ho_RegionOpeningCircle.Dispose();
            ho_RegionDilationCircle.Dispose(); ho_RegionIntersectionBreak.Dispose();
            ho_hv_V_Line.Dispose(); ho_hv_V_Line_COPY_1.Dispose(); ho_hv_H_Line.Dispose(); ho_hv_H_Line_COPY_1.Dispose();
            ho_EdgeRegionRemoveCorner.Dispose(); ho_CornerRegion.Dispose(); ho_CornerDiff.Dispose();
            ho_CellRegion.Dispose(); ho_CellRegionErosion.Dispose(); ho_CornerRegionSorted.Dispose();
            ho_CornerRegion1.Dispose(); ho_CornerRegionSortedColumn.Dispose();
            ho_CornerRegion1Selected.Dispose(); ho_CornerRegion1Selected1.Dispose();
            ho_CornerRegion2.Dispose(); ho_CornerRegion2Selected.Dispose(); ho_CornerRegion2Selected1.Dispose();
            ho_CellBreakRegion.Dispose();

            hv_width.Dispose();
            hv_height.Dispose();
            hv_TCellStart.Dispose();
            hv_ChipLineR1.Dispose();
            hv_ChipLineC1.Dispose();
            hv_ChipLineR2.Dispose();
            hv_ChipLineC2.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_StartRow.Dispose();
            hv_EndRow.Dispose();
            hv_Column_0.Dispose();
            hv_Row1_0.Dispose();
            hv_Line1Row1.Dispose();
            hv_Line1Col1.Dispose();
            hv_Line1Row2.Dispose();
            hv_Line1Col2.Dispose();
            hv_Line1Phi.Dispose();
            hv_Line2Row1.Dispose();
            hv_Line2Col1.Dispose();
            hv_Line2Row2.Dispose();
            hv_Line2Col2.Dispose();
            hv_Line2Phi.Dispose();
            hv_Line3Row1.Dispose();
            hv_Line3Col1.Dispose();
            hv_Line3Row2.Dispose();
            hv_Line3Col2.Dispose();
            hv_Line3Phi.Dispose();
            hv_Line4Row1.Dispose();
            hv_Line4Col1.Dispose();
            hv_Line4Row2.Dispose();
            hv_Line4Col2.Dispose();
            hv_Line4Phi.Dispose();
            hv_ModeN.Dispose();
            hv_AngleDiff.Dispose();
            hv_Index.Dispose();
            hv_DiagnoalLineR1High.Dispose();
            hv_DiagnoalLineR1Low.Dispose();
            hv_HRow1_Vec.Dispose();
            hv_HCol1_Vec.Dispose();
            hv_InterRow.Dispose();
            hv_InterCol.Dispose();
            hv_IsOverlapping.Dispose();
            hv_Diagonal.Dispose();
            hv_StdPoint_01_Y.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
