/*
 * Two HALCON region routines that share no state and free every local object and tuple on both the
 * return path and the HalconException path, then rethrow. CalEdgePointThrLR keeps the bright
 * pixels (mode "T") or the dark pixels of an image and cleans them with rectangular opening and
 * closing. It keeps components spanning at least half the image height (MoveRow 0) or half the
 * width (otherwise), and returns the thin strip between that result and a shifted copy of it. If
 * nothing qualifies it returns a straight line at half the image size. CalSmallCornerLine sweeps a
 * thin rotated rectangle sideways at each of four points and places it where the mean gray inside
 * a mask jumps most. It returns the union of these four thickened rectangles.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Short Description: call it to get all vertical or horizontal chamfer lines
    public void CalEdgePointThrLR(HObject ho_Image, out HObject ho_Region, HTuple hv_EdgeMode,
        HTuple hv_MM, HTuple hv_MoveRow, HTuple hv_MoveCol)
    {


        // Local iconic variables 

        HObject ho_Rect, ho_Rect2, ho_ConnectedRegions;
        HObject ho_SelectedRegions, ho_UnionOut, ho_MovedRegion;

        // Local control variables 

        HTuple hv_Height = new HTuple(), hv_Width = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Col = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_Rect);
        HOperatorSet.GenEmptyObj(out ho_Rect2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_UnionOut);
        HOperatorSet.GenEmptyObj(out ho_MovedRegion);
        try
        {
            hv_Height.Dispose(); hv_Width.Dispose();
            // GetImageSize returns width before height, so the out arguments are given in that
            // order; both drive the size filters and the fallback lines below.
            HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);


            // MoveRow alone chooses the mode: MoveRow 0 runs the vertical path (components
            // filtered by height), any other value the horizontal path (filtered by width),
            // whatever MoveCol holds. For example MoveRow 0 and MoveCol 5 is vertical, while
            // MoveRow 3 is horizontal.
            if ((int)(new HTuple(hv_MoveRow.TupleEqual(0))) != 0)
            {
                //get the Threshold
                if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                {
                    //上邊緣
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Rect.Dispose();
                        // The lower bound is capped at 255, so MM 200 keeps gray values 200..255,
                        // and any MM of 255 or more keeps only value 255.
                        HOperatorSet.Threshold(ho_Image, out ho_Rect, (new HTuple(255)).TupleMin2(hv_MM),
                            255);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Closing with a 1-wide, 11-tall rectangle bridges small vertical gaps
                        // first. The 51x11 opening then drops every part that cannot hold a
                        // 51-column by 11-row block.
                        HOperatorSet.ClosingRectangle1(ho_Rect, out ExpTmpOutVar_0, 1, 11);
                        ho_Rect.Dispose();
                        ho_Rect = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.OpeningRectangle1(ho_Rect, out ExpTmpOutVar_0, 51, 11);
                        ho_Rect.Dispose();
                        ho_Rect = ExpTmpOutVar_0;
                    }
                    // Rect2 is emptied so the Union2 below carries only the bright result; the
                    // dark branch empties Rect in the same way.
                    ho_Rect2.Dispose(); HOperatorSet.GenEmptyObj(out ho_Rect2);
                }
                else
                {
                    //下邊緣
                    ho_Rect2.Dispose();
                    // The dark branch uses the fixed range 0..15 and ignores MM.
                    HOperatorSet.Threshold(ho_Image, out ho_Rect2, 0, 15);
                    {
                        HObject ExpTmpOutVar_0;
                        // Here the closing runs horizontally (11x1) and the opening needs a 51x31
                        // block, a larger element than the bright branch uses.
                        HOperatorSet.ClosingRectangle1(ho_Rect2, out ExpTmpOutVar_0, 11, 1);
                        ho_Rect2.Dispose();
                        ho_Rect2 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.OpeningRectangle1(ho_Rect2, out ExpTmpOutVar_0, 51, 31);
                        ho_Rect2.Dispose();
                        ho_Rect2 = ExpTmpOutVar_0;
                    }
                    ho_Rect.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Rect);
                }
                //get the return
                ho_Region.Dispose(); HOperatorSet.Union2(ho_Rect, ho_Rect2, out ho_Region);
                ho_ConnectedRegions.Dispose();
                // Split into connected components so each piece can be judged by its own extent.
                HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_SelectedRegions.Dispose();
                    // Only components at least half the image tall survive, e.g. 500 rows or more
                    // for a 1000-row image; the upper limit 99999 is effectively open.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "height",
                        "and", 0.5 * hv_Height, 99999);
                }
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Col.Dispose();
                HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row, out hv_Col);
                // With no surviving component the else branch builds a fallback line instead of an
                // edge strip.
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    ho_UnionOut.Dispose();
                    HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionOut);
                    {
                        HObject ExpTmpOutVar_0;
                        // Closing with a 101-wide, 1-tall rectangle joins pieces that lie side by
                        // side with up to about 100 columns between them.
                        HOperatorSet.ClosingRectangle1(ho_UnionOut, out ExpTmpOutVar_0, 101, 1);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    ho_MovedRegion.Dispose();
                    // In this branch MoveRow is 0, so the shift is purely by MoveCol columns.
                    HOperatorSet.MoveRegion(ho_UnionOut, out ho_MovedRegion, 
                        hv_MoveRow, hv_MoveCol);
                    {
                        HObject ExpTmpOutVar_0;
                        // Moved minus original leaves only the strip uncovered by the original, on
                        // the side the shift points to. For example MoveCol 5 gives a band up to 5
                        // columns wide right of each right edge, and -5 a band left of each left
                        // edge. MoveCol 0 leaves nothing.
                        HOperatorSet.Difference(ho_MovedRegion, ho_UnionOut, out ExpTmpOutVar_0);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // The strip is split again so that the final height filter judges each
                        // piece on its own.
                        HOperatorSet.Connection(ho_UnionOut, out ExpTmpOutVar_0);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Region may end up holding several components, or none if no strip is
                        // tall enough.
                        HOperatorSet.SelectShape(ho_UnionOut, out ho_Region, "height", "and", 
                            0.5 * hv_Height, 99999);
                    }
                }
                else
                {
                    //define region
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Fallback is a line given by a normal angle of 90 degrees, converted to
                        // radians, and a distance of half the image height.
                        HOperatorSet.GenRegionHline(out ho_Region, (new HTuple(90)).TupleRad(), 
                            hv_Height / 2);
                    }
                }
            }
            else
            {
                //水平方式
                if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                {
                    // Horizontal path: the same bright threshold, with every structuring element
                    // below swapped between width and height relative to the vertical path.
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Rect.Dispose();
                        HOperatorSet.Threshold(ho_Image, out ho_Rect, (new HTuple(255)).TupleMin2(
                            hv_MM), 255);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // An 11x1 closing bridges horizontal gaps, then the 11-wide, 51-tall
                        // opening keeps only parts at least 51 rows tall.
                        HOperatorSet.ClosingRectangle1(ho_Rect, out ExpTmpOutVar_0, 11, 1);
                        ho_Rect.Dispose();
                        ho_Rect = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.OpeningRectangle1(ho_Rect, out ExpTmpOutVar_0, 11, 51);
                        ho_Rect.Dispose();
                        ho_Rect = ExpTmpOutVar_0;
                    }
                    ho_Rect2.Dispose(); HOperatorSet.GenEmptyObj(out ho_Rect2);
                }
                else
                {
                    ho_Rect2.Dispose();
                    // Dark pixels 0..15 again, then a 1x11 closing and a 31-wide, 51-tall opening.
                    HOperatorSet.Threshold(ho_Image, out ho_Rect2, 0, 15);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ClosingRectangle1(ho_Rect2, out ExpTmpOutVar_0, 1, 11);
                        ho_Rect2.Dispose();
                        ho_Rect2 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.OpeningRectangle1(ho_Rect2, out ExpTmpOutVar_0, 31, 51);
                        ho_Rect2.Dispose();
                        ho_Rect2 = ExpTmpOutVar_0;
                    }
                    ho_Rect.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Rect);
                }
                ho_Region.Dispose(); HOperatorSet.Union2(ho_Rect, ho_Rect2, out ho_Region);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_SelectedRegions.Dispose();
                    // Components must now span at least half the image width.
                    HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width",
                        "and", 0.5 * hv_Width, 99999);
                }
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Col.Dispose();
                HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row, out hv_Col);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    ho_UnionOut.Dispose();
                    HOperatorSet.Union1(ho_SelectedRegions, out ho_UnionOut);
                    {
                        HObject ExpTmpOutVar_0;
                        // A 1-wide, 101-tall closing joins pieces stacked with up to about 100
                        // rows between them.
                        HOperatorSet.ClosingRectangle1(ho_UnionOut, out ExpTmpOutVar_0, 1, 101);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    ho_MovedRegion.Dispose();
                    // MoveRow is nonzero here, so the difference leaves a band along the row
                    // direction of the shift; MoveCol adds a sideways component.
                    HOperatorSet.MoveRegion(ho_UnionOut, out ho_MovedRegion, hv_MoveRow, hv_MoveCol);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_MovedRegion, ho_UnionOut, out ExpTmpOutVar_0);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_UnionOut, out ExpTmpOutVar_0);
                        ho_UnionOut.Dispose();
                        ho_UnionOut = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // The final filter is by width, mirroring the height filter of the
                        // vertical path.
                        HOperatorSet.SelectShape(ho_UnionOut, out ho_Region, "width", "and", 
                            0.5 * hv_Width, 99999);
                    }
                }
                else
                {
                    //define region
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Fallback line with a normal angle of 0 and a distance of half the image
                        // width.
                        HOperatorSet.GenRegionHline(out ho_Region, (new HTuple(0)).TupleRad(), 
                            hv_Width / 2);
                    }
                }
            }
            // Region is the output and is not disposed here, so the caller owns it and must
            // dispose it.
            ho_Rect.Dispose();
            ho_Rect2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_UnionOut.Dispose();
            ho_MovedRegion.Dispose();

            hv_Height.Dispose();
            hv_Width.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Col.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // The same cleanup as the normal path, so nothing leaks before the exception
            // propagates.
            ho_Rect.Dispose();
            ho_Rect2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_UnionOut.Dispose();
            ho_MovedRegion.Dispose();

            hv_Height.Dispose();
            hv_Width.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Col.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Short Description: Get the 4Region in each corner with small(mean) diameter. 
    public void CalSmallCornerLine(HObject ho_RegionOpening, HObject ho_i_GrayImage4,
        out HObject ho_SlideRegion, HTuple hv_MeanDiameter, HTuple hv_RowInter, HTuple hv_ColInter,
        HTuple hv_Anlge, HTuple hv_MoveOrder)
    {




        // Local iconic variables 

        HObject ho_Rectangle1, ho_Rectangle11, ho_Intersection;

        // Local control variables 

        HTuple hv_i = new HTuple(), hv_DiaShiftPixel = new HTuple();
        HTuple hv_Index = new HTuple(), hv_GrayValue = new HTuple();
        HTuple hv_Deviation = new HTuple(), hv_DiffPixel = new HTuple(), hv_diaIndex = new HTuple();
        HTuple hv_DiaPiexl = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_SlideRegion);
        HOperatorSet.GenEmptyObj(out ho_Rectangle1);
        HOperatorSet.GenEmptyObj(out ho_Rectangle11);
        HOperatorSet.GenEmptyObj(out ho_Intersection);
        try
        {
            ho_SlideRegion.Dispose();
            // SlideRegion starts empty and gains one thickened rectangle per corner.
            HOperatorSet.GenEmptyRegion(out ho_SlideRegion);
            // Four corners are processed, so RowInter, ColInter, Anlge and MoveOrder must each
            // hold at least four values.
            for (hv_i = 0; (int)hv_i <= 3; hv_i = (int)hv_i + 1)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle1.Dispose();
                    // Half-lengths 100 and 0.1 make a line-like rectangle about 200 pixels long,
                    // centred on the corner point and rotated by that corner's angle.
                    HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowInter.TupleSelect(hv_i), 
                        hv_ColInter.TupleSelect(hv_i), hv_Anlge.TupleSelect(hv_i), 100, 0.1);
                }
                hv_DiaShiftPixel.Dispose();
                hv_DiaShiftPixel = new HTuple();
                // Offsets run from 8 up to MeanDiameter+10 inclusive. For example MeanDiameter 20
                // gives offsets 8..30, which is 23 samples; if MeanDiameter+10 is below 8 the loop
                // does not run at all.
                HTuple end_val = hv_MeanDiameter + 10;
                HTuple step_val = 1;
                for (hv_Index = 8; hv_Index.Continue(end_val, step_val); hv_Index = hv_Index.TupleAdd(step_val))
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Rectangle11.Dispose();
                        // Only the column changes: MoveOrder[i] times the offset, so the sign of
                        // MoveOrder sets the sweep direction.
                        HOperatorSet.MoveRegion(ho_Rectangle1, out ho_Rectangle11, 0, hv_MoveOrder.TupleSelect(
                            hv_i) * hv_Index);
                    }
                    ho_Intersection.Dispose();
                    HOperatorSet.Intersection(ho_RegionOpening, ho_Rectangle11, out ho_Intersection);
                    hv_GrayValue.Dispose(); hv_Deviation.Dispose();
                    // The mean gray of the image inside the part of the mask the shifted rectangle
                    // covers becomes one sample.
                    HOperatorSet.Intensity(ho_Intersection, ho_i_GrayImage4, out hv_GrayValue, out hv_Deviation);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Samples are appended in offset order, so sample k belongs to offset 8+k.
                        HTuple ExpTmpLocalVar_DiaShiftPixel = hv_DiaShiftPixel.TupleConcat(hv_GrayValue);
                        hv_DiaShiftPixel.Dispose();
                        hv_DiaShiftPixel = ExpTmpLocalVar_DiaShiftPixel;
                    }
                }
                // More than three samples are needed; with an integer MeanDiameter the count is
                // MeanDiameter+3, so any MeanDiameter of 1 or more passes.
                if ((int)(new HTuple((new HTuple(hv_DiaShiftPixel.TupleLength())).TupleGreater(
                    3))) != 0)
                {
                    hv_DiffPixel.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Forward differences: DiffPixel[k] = sample[k+1] - sample[k], one element
                        // shorter than the samples.
                        hv_DiffPixel = hv_DiaShiftPixel.TupleSelectRange(1, (new HTuple(hv_DiaShiftPixel.TupleLength()
                            )) - 1) - hv_DiaShiftPixel.TupleSelectRange(0, (new HTuple(hv_DiaShiftPixel.TupleLength()
                            )) - 2);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_DiffPixel = hv_DiffPixel.TupleAbs();
                        hv_DiffPixel.Dispose();
                        hv_DiffPixel = ExpTmpLocalVar_DiffPixel;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_diaIndex.Dispose();
                        // TupleFind returns every index holding the maximum jump; with ties only
                        // the first is used below.
                        HOperatorSet.TupleFind(hv_DiffPixel, hv_DiffPixel.TupleMax(), out hv_diaIndex);
                    }
                }
                else
                {
                    // -1 marks too few samples and forces the MeanDiameter fallback.
                    hv_diaIndex.Dispose(); hv_diaIndex = -1;
                }
                if ((int)(new HTuple(hv_diaIndex.TupleLess(0))) != 0)
                {
                    hv_DiaPiexl.Dispose(); hv_DiaPiexl = new HTuple(hv_MeanDiameter);
                }
                else
                {
                    hv_DiaPiexl.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Index k maps back to offset 8+k, the sample just before the largest
                        // jump. For example samples 50, 52, 51, 120 give differences 2, 1, 69, so
                        // k is 2 and the offset is 10.
                        hv_DiaPiexl = 8 + (hv_diaIndex.TupleSelect(0));
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle11.Dispose();
                    // The rectangle is placed once more at the chosen offset, using the same sign
                    // rule as the sweep.
                    HOperatorSet.MoveRegion(ho_Rectangle1, out ho_Rectangle11, 0, hv_MoveOrder.TupleSelect(
                        hv_i) * hv_DiaPiexl);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Dilation by a 1x3 rectangle adds a row above and below the thin rectangle so
                    // it forms a usable band.
                    HOperatorSet.DilationRectangle1(ho_Rectangle11, out ExpTmpOutVar_0,
                        1, 3);
                    ho_Rectangle11.Dispose();
                    ho_Rectangle11 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Each corner's band is merged into the accumulated output.
                    HOperatorSet.Union2(ho_SlideRegion, ho_Rectangle11, out ExpTmpOutVar_0);
                    ho_SlideRegion.Dispose();
                    ho_SlideRegion = ExpTmpOutVar_0;
                }
            }
            // SlideRegion is the output and is left for the caller to dispose.
            ho_Rectangle1.Dispose();
            ho_Rectangle11.Dispose();
            ho_Intersection.Dispose();

            hv_i.Dispose();
            hv_DiaShiftPixel.Dispose();
            hv_Index.Dispose();
            hv_GrayValue.Dispose();
            hv_Deviation.Dispose();
            hv_DiffPixel.Dispose();
            hv_diaIndex.Dispose();
            hv_DiaPiexl.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            ho_Rectangle1.Dispose();
            ho_Rectangle11.Dispose();
            ho_Intersection.Dispose();

            hv_i.Dispose();
            hv_DiaShiftPixel.Dispose();
            hv_Index.Dispose();
            hv_GrayValue.Dispose();
            hv_Deviation.Dispose();
            hv_DiffPixel.Dispose();
            hv_diaIndex.Dispose();
            hv_DiaPiexl.Dispose();

            throw HDevExpDefaultException;
        }
    }

}
