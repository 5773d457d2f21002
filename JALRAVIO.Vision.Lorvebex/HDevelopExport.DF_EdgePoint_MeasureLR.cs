/*
 * Finds one vertical edge column in a grayscale image and returns the line through it as
 * ho_Region, plus the edge points behind it in hv_RowEdge and hv_ColumnEdge. It first looks for a
 * block of strong gradient that is both wide and tall; if one exists, the line is placed at that
 * block's centroid column and the method returns early. Otherwise a measure rectangle laid along
 * the eroded image domain collects edges, and edges near very bright pixels are dropped. The
 * remaining edges split the domain into strips, and edges next to dark strips are kept. If no edge
 * is found, the method retries on a contrast-doubled image and then falls back to a boundary of
 * the non-black area. The side is chosen by hv_LeftOrRight: "R" takes the largest column, and any
 * other value takes the smallest.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  // Procedures 
  // External procedures 
  public void DF_EdgePoint_MeasureLR(HObject ho_Image, out HObject ho_Region,
      HTuple hv_LeftOrRight, out HTuple hv_RowEdge, out HTuple hv_ColumnEdge)
  {
    // Local iconic variables 
    HObject ho_Image_COPY_INP_TMP;
    HObject ho_ImageOpening, ho_RegionErosion;
    HObject ho_ResultRegion, ho_RegionDynThreshold1;
    HObject ho_RegionClosing, ho_RegionOpening, ho_RegionOpening1;
    HObject ho_Region1, ho_Intersect, ho_RegionLines;
    HObject ho_ImageReduced, ho_EdgeRegion, ho_DarkRegion;
    HObject ho_DarkDis, ho_EdgeRegion1, ho_ConnectedRegions;
    HObject ho_DyeRegion, ho_DyeRegionDil;
    HObject ho_InsPotentionRegion, ho_InsIn;
    HObject ho_Threshold, ho_Threshold1, ho_RegionClosing2, ho_RegionOpening2;
    HObject ho_RegionsMove;

    // Local control variables 
    HTuple hv_W = new HTuple(), hv_H = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Colum1 = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple();
    HTuple hv_MeasureHandle = new HTuple(), hv_Mean = new HTuple();
    HTuple hv_Deviation = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Amplitude = new HTuple(), hv_Distance = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row11 = new HTuple();
    HTuple hv_Column1 = new HTuple(), hv_Border = new HTuple();
    HTuple hv_Area2 = new HTuple();
    // The method works on this local wrapper. It is the variable that gets disposed and reassigned
    // when the image is rescaled in the fallback branch, so the caller's ho_Image reference is
    // never disposed here.
    ho_Image_COPY_INP_TMP = new HObject(ho_Image);
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_ResultRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionDynThreshold1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_Intersect);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegion);
    HOperatorSet.GenEmptyObj(out ho_Threshold);
    HOperatorSet.GenEmptyObj(out ho_DarkRegion);
    HOperatorSet.GenEmptyObj(out ho_DyeRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegion1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_InsPotentionRegion);
    HOperatorSet.GenEmptyObj(out ho_DyeRegionDil);
    HOperatorSet.GenEmptyObj(out ho_InsIn);
    HOperatorSet.GenEmptyObj(out ho_Threshold1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionsMove);
    HOperatorSet.GenEmptyObj(out ho_DarkDis);
        // The outputs start as empty tuples, so on the early-return path both come back empty.
        hv_RowEdge = new HTuple();
        hv_ColumnEdge = new HTuple();
        try
        {
            ho_ImageOpening.Dispose();
            // A gray opening with a 21-row by 3-column mask removes bright detail smaller than
            // that mask before gradients are taken.
            HOperatorSet.GrayOpeningRect(ho_Image_COPY_INP_TMP, out ho_ImageOpening, 21, 3);
            hv_W.Dispose(); hv_H.Dispose();
            HOperatorSet.GetImageSize(ho_Image_COPY_INP_TMP, out hv_W, out hv_H);
            ho_RegionErosion.Dispose();
            // The image is passed where a region is expected, so its domain is eroded by a 1-wide,
            // 60-tall rectangle. This trims about 30 rows from the top and the bottom. The trimmed
            // domain is reused as the measure area and as the area that gets split into strips.
            HOperatorSet.ErosionRectangle1(ho_Image_COPY_INP_TMP, out ho_RegionErosion, 1, 60);
            hv_Row1.Dispose(); hv_Colum1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
            // The centre, angle hv_Phi and half-lengths of this rectangle define the measure
            // rectangle. hv_Phi is also the orientation passed to every GenRegionHline call.
            HOperatorSet.SmallestRectangle2(ho_RegionErosion, out hv_Row1, out hv_Colum1,
                out hv_Phi, out hv_Length1, out hv_Length2);
            ho_ResultRegion.Dispose();
            // Gradient magnitude is the sum of absolute Sobel responses with a 3x3 filter. It is
            // thresholded at 40 or more to get the strong-edge pixels.
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_ResultRegion, "sum_abs", 3);
            ho_RegionDynThreshold1.Dispose();
            HOperatorSet.Threshold(ho_ResultRegion, out ho_RegionDynThreshold1, 40, 255);
            ho_RegionClosing.Dispose();
            // This branch keeps only horizontally extended gradient. The closing bridges
            // horizontal gaps up to 11 pixels, the opening keeps only runs at least 51 pixels
            // wide, and the dilation widens them by 5 pixels on each side.
            HOperatorSet.ClosingRectangle1(ho_RegionDynThreshold1, out ho_RegionClosing,
                11, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 51,
                1);
            {
                // HALCON operators write to a new output object, so the result goes to a temporary
                // and the old object is disposed before the variable takes the new one. This
                // avoids leaking the replaced region.
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 11,
                    1);
                ho_RegionOpening.Dispose();
                ho_RegionOpening = ExpTmpOutVar_0;
            }
            // The same strong-edge pixels are filtered the other way. A 5-tall vertical closing
            // and a 3-wide dilation come first, then an opening that keeps only vertical runs of
            // at least 25 rows, then a 7-tall dilation.
            ho_RegionClosing.Dispose();
            HOperatorSet.ClosingRectangle1(ho_RegionDynThreshold1, out ho_RegionClosing,
                1, 5);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionClosing, out ExpTmpOutVar_0, 3,
                    1);
                ho_RegionClosing.Dispose();
                ho_RegionClosing = ExpTmpOutVar_0;
            }
            ho_RegionOpening1.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 1, 25
                );
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ExpTmpOutVar_0, 1,
                    7);
                ho_RegionOpening1.Dispose();
                ho_RegionOpening1 = ExpTmpOutVar_0;
            }
            ho_Region1.Dispose();
            // The intersection keeps pixels that lie in both a wide band and a tall band of strong
            // gradient.
            HOperatorSet.Intersection(ho_RegionOpening, ho_RegionOpening1, out ho_Region1
                );
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region1, out hv_Area, out hv_Row, out hv_Column);
            // A non-empty overlap ends the method at once. ho_Region becomes the line at the
            // overlap's centroid column, and hv_RowEdge and hv_ColumnEdge stay empty. No measure
            // handle exists yet at this point, so there is nothing to close.
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                ho_Intersect.Dispose();
                // The line is built in Hesse normal form, with hv_Phi as the orientation and the
                // centroid column as the distance. Intersecting it with the image domain clips it
                // to the image.
                HOperatorSet.GenRegionHline(out ho_Intersect, hv_Phi, hv_Column);
                ho_Region.Dispose();
                HOperatorSet.Intersection(ho_Intersect, ho_Image_COPY_INP_TMP, out ho_Region);
                // This exit frees every local itself, because the common cleanup further down is
                // never reached from here.
                ho_Image_COPY_INP_TMP.Dispose();
                ho_ImageOpening.Dispose();
                ho_RegionErosion.Dispose();
                ho_ResultRegion.Dispose();
                ho_RegionDynThreshold1.Dispose();
                ho_RegionClosing.Dispose();
                ho_RegionOpening.Dispose();
                ho_RegionOpening1.Dispose();
                ho_Region1.Dispose();
                ho_Intersect.Dispose();
                ho_ImageReduced.Dispose();
                ho_EdgeRegion.Dispose();
                ho_Threshold.Dispose();
                ho_DarkRegion.Dispose();
                ho_DyeRegion.Dispose();
                ho_RegionLines.Dispose();
                ho_EdgeRegion1.Dispose();
                ho_ConnectedRegions.Dispose();
                ho_InsPotentionRegion.Dispose();
                ho_DyeRegionDil.Dispose();
                ho_InsIn.Dispose();
                ho_Threshold1.Dispose();
                ho_RegionClosing2.Dispose();
                ho_RegionOpening2.Dispose();
                ho_RegionsMove.Dispose();
                ho_DarkDis.Dispose();

                hv_W.Dispose();
                hv_H.Dispose();
                hv_Row1.Dispose();
                hv_Colum1.Dispose();
                hv_Phi.Dispose();
                hv_Length1.Dispose();
                hv_Length2.Dispose();
                hv_Area.Dispose();
                hv_Row.Dispose();
                hv_Column.Dispose();
                hv_MeasureHandle.Dispose();
                hv_Mean.Dispose();
                hv_Deviation.Dispose();
                hv_Amplitude.Dispose();
                hv_Distance.Dispose();
                hv_Area1.Dispose();
                hv_Row11.Dispose();
                hv_Column1.Dispose();
                hv_Area2.Dispose();
                hv_Border.Dispose();

                return;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_MeasureHandle.Dispose();
                // The measure rectangle is the domain's rectangle shortened by 40 pixels at each
                // end of its major axis. For example, a half-length of 500 becomes 460, so edges
                // are searched over 920 pixels instead of 1000, with nearest-neighbour sampling.
                HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Colum1, hv_Phi, hv_Length1 - 40,
                    hv_Length2, hv_W, hv_H, "nearest_neighbor", out hv_MeasureHandle);
            }
            hv_Mean.Dispose(); hv_Deviation.Dispose();
            // The mean is taken over the opened image inside the eroded domain. Below 50, the
            // opened image is multiplied by 2.01, so a mean of 40 becomes about 80, to raise
            // contrast before measuring.
            HOperatorSet.Intensity(ho_RegionErosion, ho_ImageOpening, out hv_Mean, out hv_Deviation);
            if ((int)(new HTuple(hv_Mean.TupleLess(50))) != 0)
            {
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ScaleImage(ho_ImageOpening, out ExpTmpOutVar_0, 2.01, 0);
                    ho_ImageOpening.Dispose();
                    ho_ImageOpening = ExpTmpOutVar_0;
                }
            }
            ho_ImageReduced.Dispose();
            // The measurement runs only inside the eroded domain, so the 60-row erosion also
            // bounds where edges can be found.
            HOperatorSet.ReduceDomain(ho_ImageOpening, ho_RegionErosion, out ho_ImageReduced);
            hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_Distance.Dispose();
            // This call uses smoothing sigma 1, minimum edge amplitude 5, and both edge
            // polarities. It returns one row and column per edge crossing along the rectangle's
            // major axis.
            HOperatorSet.MeasurePos(ho_ImageReduced, hv_MeasureHandle, 1, 5, "all",
                "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_Distance);
            if ((int)(new HTuple(((new HTuple(hv_RowEdge.TupleLength()))).TupleGreater(
                0))) != 0)
            {
                ho_EdgeRegion.Dispose();
                // The edge coordinates are turned into a point region so they can be filtered with
                // region operations.
                HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_RowEdge, hv_ColumnEdge);
                ho_Threshold.Dispose();
                // Pixels at 200 or above, grown by 21 columns and 51 rows, mark the area around
                // very bright structure. Edge points inside it are discarded.
                HOperatorSet.Threshold(ho_ImageReduced, out ho_Threshold, 200, 255);
                ho_DarkRegion.Dispose();
                HOperatorSet.DilationRectangle1(ho_Threshold, out ho_DarkRegion, 21,
                    51);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_EdgeRegion, ho_DarkRegion, out ExpTmpOutVar_0);
                    ho_EdgeRegion.Dispose();
                    ho_EdgeRegion = ExpTmpOutVar_0;
                }
                ho_DyeRegion.Dispose();
                // Each remaining edge point is stretched into a 151-row vertical bar. Subtracting
                // the bars from the eroded domain cuts it into strips that lie between
                // neighbouring edges.
                HOperatorSet.DilationRectangle1(ho_EdgeRegion, out ho_DyeRegion, 1,
                    151);
                ho_RegionLines.Dispose();
                HOperatorSet.Difference(ho_RegionErosion, ho_DyeRegion, out ho_RegionLines);
                ho_EdgeRegion1.Dispose();
                // The connection gives one region per strip. This lets the strips be filtered one
                // by one by position and by brightness.
                HOperatorSet.Connection(ho_RegionLines, out ho_EdgeRegion1);
                // For "R", strips whose right end reaches within 15 columns of the right image
                // border are dropped; with W = 1000 only column2 up to 985 passes. For any other
                // value, strips starting before column 15 are dropped.
                if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.SelectShape(ho_EdgeRegion1, out ho_ConnectedRegions,
                            "column2", "and", 0, hv_W - 15);
                    }
                }
                else
                {
                    ho_ConnectedRegions.Dispose();
                    HOperatorSet.SelectShape(ho_EdgeRegion1, out ho_ConnectedRegions,
                        "column1", "and", 15, 9999);
                }
                ho_InsPotentionRegion.Dispose();
                // Only strips with a mean gray value of 140 or less are kept, so later steps look
                // for edges bordering dark strips.
                HOperatorSet.SelectGray(ho_ConnectedRegions, ho_ImageReduced, out ho_InsPotentionRegion,
                    "mean", "and", 0, 140);
                {
                    HObject ExpTmpOutVar_0;
                    // The dark strips are merged into one region, and a 5-wide horizontal closing
                    // joins pieces separated by small column gaps.
                    HOperatorSet.Union1(ho_InsPotentionRegion, out ExpTmpOutVar_0);
                    ho_InsPotentionRegion.Dispose();
                    ho_InsPotentionRegion = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_InsPotentionRegion, out ExpTmpOutVar_0,
                        5, 1);
                    ho_InsPotentionRegion.Dispose();
                    ho_InsPotentionRegion = ExpTmpOutVar_0;
                }
                //形态学膨胀找一个外界区域
                ho_DyeRegionDil.Dispose();
                HOperatorSet.DilationRectangle1(ho_InsPotentionRegion, out ho_DyeRegionDil,
                    5, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_DyeRegionDil, ho_InsPotentionRegion, out ExpTmpOutVar_0
                        );
                    ho_DyeRegionDil.Dispose();
                    ho_DyeRegionDil = ExpTmpOutVar_0;
                }
                ho_DyeRegionDil.Dispose();
                HOperatorSet.DilationRectangle1(ho_InsPotentionRegion, out ho_DyeRegionDil,
                    5, 1);
                ho_InsIn.Dispose();
                // The dark area grown by a 5-wide rectangle, about 2 columns on each side, is
                // intersected with the filtered edge points. This keeps only edges lying on or
                // right beside a dark strip.
                HOperatorSet.Intersection(ho_DyeRegionDil, ho_EdgeRegion, out ho_InsIn);
                {
                    HObject ExpTmpOutVar_0;
                    // Splitting into components gives one area and centroid per group of adjacent
                    // edge pixels. Those centroids become the edge list when any survive.
                    HOperatorSet.Connection(ho_InsIn, out ExpTmpOutVar_0);
                    ho_InsIn.Dispose();
                    ho_InsIn = ExpTmpOutVar_0;
                }
                hv_Area1.Dispose(); hv_Row11.Dispose(); hv_Column1.Dispose();
                HOperatorSet.AreaCenter(ho_InsIn, out hv_Area1, out hv_Row11, out hv_Column1);
                // If no edge survives this test, hv_RowEdge and hv_ColumnEdge keep the full
                // filtered-by-nothing measure output, and that list is used to pick the extreme
                // column.
                if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row11);
                    hv_ColumnEdge.Dispose();
                    hv_ColumnEdge = new HTuple(hv_Column1);
                }
            }
            else
            {
                {
                    HObject ExpTmpOutVar_0;
                    // With no edge at amplitude 5, the working copy of the raw image is doubled in
                    // gray value. It is then measured again without the domain reduction, at
                    // amplitude threshold 7.
                    HOperatorSet.ScaleImage(ho_Image_COPY_INP_TMP, out ExpTmpOutVar_0, 2, 0);
                    ho_Image_COPY_INP_TMP.Dispose();
                    ho_Image_COPY_INP_TMP = ExpTmpOutVar_0;
                }
                hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_Distance.Dispose();
                HOperatorSet.MeasurePos(ho_Image_COPY_INP_TMP, hv_MeasureHandle, 1, 7, "all",
                    "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_Distance);
                if ((int)(new HTuple(((new HTuple(hv_RowEdge.TupleLength()))).TupleGreater(
                    0))) != 0)
                {
                    ho_EdgeRegion.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_RowEdge, hv_ColumnEdge);
                    ho_Threshold.Dispose();
                    // The bright-pixel mask is still taken from the reduced opened image, but here
                    // it is grown by a square 21x21 rectangle instead of 21x51.
                    HOperatorSet.Threshold(ho_ImageReduced, out ho_Threshold, 200, 255);
                    ho_DarkRegion.Dispose();
                    HOperatorSet.DilationRectangle1(ho_Threshold, out ho_DarkRegion, 21,
                        21);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_EdgeRegion, ho_DarkRegion, out ExpTmpOutVar_0
                            );
                        ho_EdgeRegion.Dispose();
                        ho_EdgeRegion = ExpTmpOutVar_0;
                    }
                    ho_DyeRegion.Dispose();
                    HOperatorSet.DilationRectangle1(ho_EdgeRegion, out ho_DyeRegion, 1,
                        151);
                    ho_RegionLines.Dispose();
                    HOperatorSet.Difference(ho_RegionErosion, ho_DyeRegion, out ho_RegionLines
                        );
                    ho_EdgeRegion1.Dispose();
                    HOperatorSet.Connection(ho_RegionLines, out ho_EdgeRegion1);
                    if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
                    {
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_ConnectedRegions.Dispose();
                            HOperatorSet.SelectShape(ho_EdgeRegion1, out ho_ConnectedRegions,
                                "column2", "and", 0, hv_W - 15);
                        }
                    }
                    else
                    {
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.SelectShape(ho_EdgeRegion1, out ho_ConnectedRegions,
                            "column1", "and", 15, 9999);
                    }
                    ho_InsPotentionRegion.Dispose();
                    HOperatorSet.SelectGray(ho_ConnectedRegions, ho_ImageReduced, out ho_InsPotentionRegion,
                        "mean", "and", 0, 140);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Union1(ho_InsPotentionRegion, out ExpTmpOutVar_0);
                        ho_InsPotentionRegion.Dispose();
                        ho_InsPotentionRegion = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ClosingRectangle1(ho_InsPotentionRegion, out ExpTmpOutVar_0,
                            5, 1);
                        ho_InsPotentionRegion.Dispose();
                        ho_InsPotentionRegion = ExpTmpOutVar_0;
                    }
                    //形态学膨胀找一个外界区域
                    ho_DyeRegionDil.Dispose();
                    HOperatorSet.DilationRectangle1(ho_InsPotentionRegion, out ho_DyeRegionDil,
                        5, 1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_DyeRegionDil, ho_InsPotentionRegion, out ExpTmpOutVar_0
                            );
                        ho_DyeRegionDil.Dispose();
                        ho_DyeRegionDil = ExpTmpOutVar_0;
                    }
                    ho_DyeRegionDil.Dispose();
                    HOperatorSet.DilationRectangle1(ho_InsPotentionRegion, out ho_DyeRegionDil,
                        5, 1);
                    ho_InsIn.Dispose();
                    HOperatorSet.Intersection(ho_DyeRegionDil, ho_EdgeRegion, out ho_InsIn
                        );
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_InsIn, out ExpTmpOutVar_0);
                        ho_InsIn.Dispose();
                        ho_InsIn = ExpTmpOutVar_0;
                    }
                    hv_Area1.Dispose(); hv_Row11.Dispose(); hv_Column1.Dispose();
                    HOperatorSet.AreaCenter(ho_InsIn, out hv_Area1, out hv_Row11, out hv_Column1);
                    if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                    {
                        hv_RowEdge.Dispose();
                        hv_RowEdge = new HTuple(hv_Row11);
                        hv_ColumnEdge.Dispose();
                        hv_ColumnEdge = new HTuple(hv_Column1);
                    }
                }
                else
                {
                    // When both measurements find nothing, the edge comes from the boundary of the
                    // non-black area instead. The value set here is replaced by the centroid
                    // computed below.
                    hv_ColumnEdge.Dispose();
                    hv_ColumnEdge = 1;
                    ho_Threshold1.Dispose();
                    // Pixels at 10 or above in the opened image are closed and then opened with a
                    // 51-row vertical rectangle. This fills and keeps only tall vertical runs of
                    // non-black area.
                    HOperatorSet.Threshold(ho_ImageOpening, out ho_Threshold1, 10, 255);
                    ho_RegionClosing2.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_Threshold1, out ho_RegionClosing2, 1,
                        51);
                    ho_RegionOpening2.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_RegionOpening2,
                        1, 51);
                    // Shifting the area one column right for "R", or one column left otherwise,
                    // and subtracting the original leaves a one-pixel-wide strip just outside each
                    // right or left boundary.
                    if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
                    {
                        ho_RegionsMove.Dispose();
                        HOperatorSet.MoveRegion(ho_RegionOpening2, out ho_RegionsMove,
                            0, 1);
                    }
                    else
                    {
                        ho_RegionsMove.Dispose();
                        HOperatorSet.MoveRegion(ho_RegionOpening2, out ho_RegionsMove,
                            0, -1);
                    }
                    ho_DarkDis.Dispose();
                    HOperatorSet.Difference(ho_RegionsMove, ho_RegionOpening2, out ho_DarkDis
                        );
                    hv_Area2.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
                    // The centroid of that strip gives the edge row and column. The line built
                    // from its first column is rebuilt by the common step that follows.
                    HOperatorSet.AreaCenter(ho_DarkDis, out hv_Area2, out hv_RowEdge, out hv_ColumnEdge
                        );
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Intersect.Dispose();
                        HOperatorSet.GenRegionHline(out ho_Intersect, hv_Phi, hv_ColumnEdge.TupleSelect(
                            0));
                    }
                    ho_Region.Dispose();
                    HOperatorSet.Intersection(ho_Intersect, ho_Image_COPY_INP_TMP, out ho_Region);
                }
            }
            // The extreme column picks the output line. For example, with columns [120.5, 388.2,
            // 640.0], "R" finds index 2, which is 640.0, and any other value finds index 0, which
            // is 120.5. TupleFind returns every index holding that value.
            if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Border.Dispose();
                    HOperatorSet.TupleFind(hv_ColumnEdge, hv_ColumnEdge.TupleMax(),
                        out hv_Border);
                }
            }
            else
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Border.Dispose();
                    HOperatorSet.TupleFind(hv_ColumnEdge, hv_ColumnEdge.TupleMin(),
                        out hv_Border);
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_Intersect.Dispose();
                // Every path that gets here builds ho_Region as the line at the chosen column,
                // clipped to the current working image's domain. hv_RowEdge and hv_ColumnEdge
                // still return the whole edge list, not only the chosen point.
                HOperatorSet.GenRegionHline(out ho_Intersect, hv_Phi, hv_ColumnEdge.TupleSelect(
                    hv_Border));
            }

            ho_Region.Dispose();
            HOperatorSet.Intersection(ho_Intersect, ho_Image_COPY_INP_TMP, out ho_Region);

            // The measure handle is closed only on this normal exit. The early return happens
            // before the handle is created, and the exception path only disposes the tuple that
            // holds it.
            HOperatorSet.CloseMeasure(hv_MeasureHandle);
            ho_Image_COPY_INP_TMP.Dispose();
            ho_ImageOpening.Dispose();
            ho_RegionErosion.Dispose();
            ho_ResultRegion.Dispose();
            ho_RegionDynThreshold1.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionOpening1.Dispose();
            ho_Region1.Dispose();
            ho_Intersect.Dispose();
            ho_ImageReduced.Dispose();
            ho_EdgeRegion.Dispose();
            ho_Threshold.Dispose();
            ho_DarkRegion.Dispose();
            ho_DyeRegion.Dispose();
            ho_RegionLines.Dispose();
            ho_EdgeRegion1.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_InsPotentionRegion.Dispose();
            ho_DyeRegionDil.Dispose();
            ho_InsIn.Dispose();
            ho_Threshold1.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionsMove.Dispose();
            ho_DarkDis.Dispose();

            hv_W.Dispose();
            hv_H.Dispose();
            hv_Row1.Dispose();
            hv_Colum1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_MeasureHandle.Dispose();
            hv_Mean.Dispose();
            hv_Deviation.Dispose();
            hv_Amplitude.Dispose();
            hv_Distance.Dispose();
            hv_Area1.Dispose();
            hv_Row11.Dispose();
            hv_Column1.Dispose();
            hv_Area2.Dispose();
            hv_Border.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Any HalconException frees every local and is then rethrown unchanged. The caller
            // gets the error, and ho_Region and the edge tuples are left as they were when the
            // exception occurred.
            ho_Image_COPY_INP_TMP.Dispose();
            ho_ImageOpening.Dispose();
            ho_RegionErosion.Dispose();
            ho_ResultRegion.Dispose();
            ho_RegionDynThreshold1.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionOpening1.Dispose();
            ho_Region1.Dispose();
            ho_Intersect.Dispose();
            ho_ImageReduced.Dispose();
            ho_EdgeRegion.Dispose();
            ho_Threshold.Dispose();
            ho_DarkRegion.Dispose();
            ho_DyeRegion.Dispose();
            ho_RegionLines.Dispose();
            ho_EdgeRegion1.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_InsPotentionRegion.Dispose();
            ho_DyeRegionDil.Dispose();
            ho_InsIn.Dispose();
            ho_Threshold1.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionsMove.Dispose();
            ho_DarkDis.Dispose();

            hv_W.Dispose();
            hv_H.Dispose();
            hv_Row1.Dispose();
            hv_Colum1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_MeasureHandle.Dispose();
            hv_Mean.Dispose();
            hv_Deviation.Dispose();
            hv_Amplitude.Dispose();
            hv_Distance.Dispose();
            hv_Area1.Dispose();
            hv_Row11.Dispose();
            hv_Column1.Dispose();
            hv_Area2.Dispose();
            hv_Border.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
