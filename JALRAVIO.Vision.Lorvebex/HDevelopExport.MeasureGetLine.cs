/*
 * Finds one straight line inside a search region of a gray image and returns its end points in
 * full-image coordinates, together with an XLD contour drawn through them. LineMode "Y" looks for
 * horizontally running lines and any other value looks for vertical ones; the two branches mirror
 * each other by swapping the roles of rows and columns. Each branch crops the image to the
 * bounding box of ho_RegionDilation2 and tries up to three detection stages in a fixed order,
 * moving to the next only when the previous one yields a non-positive begin row. The stages are a
 * 240 subpixel threshold with robust line fitting, the same contours filtered by a length tied to
 * the bright area's extent, and a Sobel top-hat segmentation merged with the guide region
 * ho_o_LineU. Every HALCON object and tuple is disposed before it is reassigned and again on exit,
 * on both the normal path and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// ho_ImaGr_1x1 is the gray image searched and ho_RegionDilation2 limits the search. ho_o_LineU
    /// is a region in full-image coordinates that only the third stage reads. The four coordinate
    /// outputs and ho_RegionLines describe the accepted line in full-image coordinates.
    /// </summary>
    public void MeasureGetLine(HObject ho_ImaGr_1x1, HObject ho_RegionDilation2,
        HObject ho_o_LineU, out HObject ho_RegionLines, HTuple hv_LineMode, out HTuple hv_RowBegin,
        out HTuple hv_ColBegin, out HTuple hv_RowEnd, out HTuple hv_ColEnd)
    {



        // Local iconic variables 

        HObject ho_ImageReduced = null, ho_ImageCropDom0 = null;
        // Every intermediate image, region and contour gets its own variable, so each can be
        // disposed individually before reuse and in both exit paths.
        HObject ho_Contours = null, ho_ImageMean = null;
        HObject ho_SelectedLines = null, ho_ImageReduced1 = null, ho_Edges = null;
        HObject ho_ImageEmphasize0 = null, ho_ImaAbs = null, ho_ImageOpening = null;
        HObject ho_ImageSub = null, ho_Region3 = null, ho_RegionErosion = null, ho_RegionMoved = null;
        HObject ho_RegionIntersection = null, ho_RegionClosing = null, ho_RegionOpening = null;
        HObject ho_RegionDilation = null, ho_RegionIntersection1 = null;
        HObject ho_RegionDilation1 = null, ho_RegionDifference = null;
        HObject ho_ConnectedRegions = null, ho_SelectedRegions = null;
        HObject ho_RegionRectangle = null;

        // Local control variables 

        HTuple hv_Rows1 = new HTuple(), hv_Columns1 = new HTuple();
        HTuple hv_Rows4 = new HTuple(), hv_Columns4 = new HTuple();
        HTuple hv_Threshold = new HTuple(), hv_Length1 = new HTuple();
        HTuple hv_Length2 = new HTuple(), hv_Phi = new HTuple();
        HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
        HTuple hv_Area = new HTuple();



        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionLines);
        // Creating empty objects up front means every later Dispose call, including those in the
        // catch block, acts on a valid instance even if the branch that fills it never runs.
        HOperatorSet.GenEmptyObj(out ho_ImageReduced);
        HOperatorSet.GenEmptyObj(out ho_ImageCropDom0);
        HOperatorSet.GenEmptyObj(out ho_Contours);
        HOperatorSet.GenEmptyObj(out ho_ImageMean);
        HOperatorSet.GenEmptyObj(out ho_SelectedLines);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
        HOperatorSet.GenEmptyObj(out ho_Edges);
        HOperatorSet.GenEmptyObj(out ho_ImageEmphasize0);
        HOperatorSet.GenEmptyObj(out ho_ImaAbs);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageSub);
        HOperatorSet.GenEmptyObj(out ho_Region3);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionRectangle);

        // Main block of procedure.
        hv_RowBegin = new HTuple();
        hv_ColBegin = new HTuple();
        hv_RowEnd = new HTuple();
        hv_ColEnd = new HTuple();
        // Only HalconException is caught; it triggers the same cleanup as the normal path and is
        // then passed on to the caller.
        try
        {

            //*画直线参考代码
            hv_RowBegin.Dispose();
            hv_RowBegin = new HTuple();
            hv_ColBegin.Dispose();
            hv_ColBegin = new HTuple();
            hv_RowEnd.Dispose();
            hv_RowEnd = new HTuple();
            hv_ColEnd.Dispose();
            hv_ColEnd = new HTuple();
            ho_RegionLines.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionLines);
            // Only a tuple equal to the string Y selects the horizontal branch; every other
            // LineMode value goes to the vertical branch further down.
            if ((int)(new HTuple(hv_LineMode.TupleEqual("Y"))) != 0)
            {
                hv_Rows4.Dispose(); hv_Columns4.Dispose(); hv_Rows1.Dispose(); hv_Columns1.Dispose();
                // The first two outputs are the top-left row and column of the region's
                // axis-parallel bounding box, used later as the offset for every accepted result.
                HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_Rows4, out hv_Columns4, out hv_Rows1,
                    out hv_Columns1);
                ho_ImageReduced.Dispose();
                // Restricting the domain to the search region first means the crop that follows
                // keeps only pixels inside it.
                HOperatorSet.ReduceDomain(ho_ImaGr_1x1, ho_RegionDilation2, out ho_ImageReduced
                    );
                ho_ImageCropDom0.Dispose();
                // After cropping, crop pixel (0,0) is the bounding box's top-left corner. For
                // example, with a box starting at row 120, column 300, a crop point at (10, 50)
                // lies at (130, 350) in the full image.
                HOperatorSet.CropDomain(ho_ImageReduced, out ho_ImageCropDom0);
                ho_Contours.Dispose();
                HOperatorSet.ThresholdSubPix(ho_ImageCropDom0, out ho_Contours, 200);
                hv_Threshold.Dispose();
                hv_Threshold = 240;
                ho_ImageMean.Dispose();
                // A 9-wide, 1-high mean filter smooths along rows only, so noise along a
                // horizontal line is averaged while the line's vertical profile stays sharp.
                HOperatorSet.MeanImage(ho_ImageCropDom0, out ho_ImageMean, 9, 1);
                ho_Contours.Dispose();
                // Subpixel contours are traced where the smoothed gray value crosses 240, which
                // outlines very bright structures in the crop.
                HOperatorSet.ThresholdSubPix(ho_ImageMean, out ho_Contours, hv_Threshold);
                {
                    HObject ExpTmpOutVar_0;
                    // The contours are split into straight pieces using smoothing 5 and distance
                    // limits 4 and 2. The result goes into a temporary first so the old contours
                    // can be disposed before the variable is replaced.
                    HOperatorSet.SegmentContoursXld(ho_Contours, out ExpTmpOutVar_0, "lines", 5,
                        4, 2);
                    ho_Contours.Dispose();
                    ho_Contours = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_SelectedLines.Dispose();
                    // Only segments whose bounding box is at least 25.5 pixels wide survive, which
                    // favours pieces running mostly horizontally.
                    HOperatorSet.SelectShapeXld(ho_Contours, out ho_SelectedLines, "width",
                        "and", 25.5, 99999);
                }
                hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                hv_Length1.Dispose(); hv_Length2.Dispose(); hv_Phi.Dispose();
                // Tukey-weighted fitting uses all contour points (-1), clips no end points (0),
                // runs 5 iterations with clipping factor 2, and returns one line per selected
                // contour, so each output tuple has one value per segment.
                HOperatorSet.FitLineContourXld(ho_SelectedLines, "tukey", -1, 0, 5, 2, out hv_RowBegin,
                            out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Length1, out hv_Length2,
                            out hv_Phi);
                // A positive fitted begin row is taken as a successful detection; otherwise the
                // next stage is tried.
                if ((int)(new HTuple(hv_RowBegin.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            // The fit ran on the crop, so the bounding-box top row is added back.
                            // The HDevDisposeHelper scope releases temporary tuples created by the
                            // arithmetic, and the old tuple is disposed before being replaced.
                            HTuple
                              ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                            hv_RowBegin.Dispose();
                            hv_RowBegin = ExpTmpLocalVar_RowBegin;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                            hv_ColBegin.Dispose();
                            hv_ColBegin = ExpTmpLocalVar_ColBegin;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                            hv_RowEnd.Dispose();
                            hv_RowEnd = ExpTmpLocalVar_RowEnd;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                            hv_ColEnd.Dispose();
                            hv_ColEnd = ExpTmpLocalVar_ColEnd;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionLines.Dispose();
                        // Begin rows and end rows are concatenated into one point list, likewise
                        // the columns. With a single fitted segment this gives a two-point
                        // polyline from begin to end in full-image coordinates.
                        HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                            hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                    }
                }
                else
                {
                    //*不透明直线，相对背景色
                    ho_ImageReduced1.Dispose();
                    // This threshold runs on the uncropped reduced image, so the region is in
                    // full-image coordinates. Only its column extent is used below, and that does
                    // not depend on the offset.
                    HOperatorSet.Threshold(ho_ImageReduced, out ho_ImageReduced1, hv_Threshold,
                        255);
                    ho_Edges.Dispose();
                    // Opening with a 10 by 10 rectangle removes bright specks and strands narrower
                    // than 10 pixels in either direction, so the bounding box reflects the main
                    // bright area.
                    HOperatorSet.OpeningRectangle1(ho_ImageReduced1, out ho_Edges, 10, 10);

                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    // Column1 and Column2 give the horizontal extent of the cleaned bright area.
                    HOperatorSet.SmallestRectangle1(ho_Edges, out hv_Row1, out hv_Column1, out hv_Row2,
                        out hv_Column2);
                    //*无论什么直线都可以一次搞定，线段长度必须大于0.8
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SelectedLines.Dispose();
                        // Reuses the segmented contours from the first stage, now requiring a
                        // width of at least the larger of 50 and 80 percent of the bright area's
                        // width. For example, an area spanning columns 100 to 400 gives 0.8 * 300
                        // = 240, while a span of 40 gives 32, so the floor of 50 applies.
                        HOperatorSet.SelectShapeXld(ho_Contours, out ho_SelectedLines, "width",
                            "and", (new HTuple(50)).TupleMax2(0.8 * (hv_Column2 - hv_Column1))
                            , 99999);
                    }
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Length1.Dispose(); hv_Length2.Dispose(); hv_Phi.Dispose();
                    // The fit parameters are identical to the first stage; only the contour
                    // selection differs.
                    HOperatorSet.FitLineContourXld(ho_SelectedLines, "tukey", -1, 0, 5, 2, out hv_RowBegin,
                                out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Length1, out hv_Length2,
                                out hv_Phi);
                    // Same positivity test as before. On success, the crop offset is added to all
                    // four coordinates.
                    if ((int)(new HTuple(hv_RowBegin.TupleGreater(0))) != 0)
                    {
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                                hv_RowBegin.Dispose();
                                hv_RowBegin = ExpTmpLocalVar_RowBegin;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                                hv_ColBegin.Dispose();
                                hv_ColBegin = ExpTmpLocalVar_ColBegin;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                                hv_RowEnd.Dispose();
                                hv_RowEnd = ExpTmpLocalVar_RowEnd;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                                hv_ColEnd.Dispose();
                                hv_ColEnd = ExpTmpLocalVar_ColEnd;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionLines.Dispose();
                            // The contour is built in full-image coordinates, exactly as in the
                            // first stage.
                            HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                                hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                        }
                    }
                    else
                    {
                        ho_ImageEmphasize0.Dispose();
                        // The Sobel "y" amplitude on the row-smoothed crop responds to gray
                        // changes from row to row, which are the edges of horizontally running
                        // structures.
                        HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageEmphasize0, "y", 3);
                        ho_ImaAbs.Dispose();
                        // Taking the absolute value counts rising and falling edges alike.
                        HOperatorSet.AbsImage(ho_ImageEmphasize0, out ho_ImaAbs);

                        ho_ImageOpening.Dispose();
                        // Gray opening with a 7 by 7 rectangle removes bright responses smaller
                        // than that rectangle and leaves the broad background level.
                        HOperatorSet.GrayOpeningRect(ho_ImaAbs, out ho_ImageOpening, 7, 7);
                        ho_ImageSub.Dispose();
                        // Subtracting the opening from the edge image keeps only thin ridges.
                        // Because the opening never exceeds the original, the difference is never
                        // negative, and the +128 offset maps a zero response to 128.
                        HOperatorSet.SubImage(ho_ImaAbs, ho_ImageOpening, out ho_ImageSub, 1, 128);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_Region3.Dispose();
                            // Because of the 128 offset, a threshold of 138 keeps pixels whose
                            // top-hat response is at least 10.
                            HOperatorSet.Threshold(ho_ImageSub, out ho_Region3, 138, 255);
                        }
                        ho_RegionErosion.Dispose();
                        // The image is passed where a region is expected, so its domain (the full
                        // crop) is eroded by a 3 by 3 rectangle. This drops the outermost pixel
                        // ring, where the filters see the crop border.
                        HOperatorSet.ErosionRectangle1(ho_ImageSub, out ho_RegionErosion, 3, 3);
                        {
                            HObject ExpTmpOutVar_0;
                            // Responses on that border ring are discarded.
                            HOperatorSet.Intersection(ho_Region3, ho_RegionErosion, out ExpTmpOutVar_0
                                );
                            ho_Region3.Dispose();
                            ho_Region3 = ExpTmpOutVar_0;
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionMoved.Dispose();
                            // The guide region is in full-image coordinates; shifting it by minus
                            // the bounding-box corner puts it into crop coordinates.
                            HOperatorSet.MoveRegion(ho_o_LineU, out ho_RegionMoved, -hv_Rows4, -hv_Columns4
                                );
                        }
                        ho_RegionIntersection.Dispose();
                        // Clipping the shifted guide to the eroded crop keeps only the part that
                        // overlaps the filtered area.
                        HOperatorSet.Intersection(ho_RegionMoved, ho_RegionErosion, out ho_RegionIntersection
                            );
                        ho_RegionClosing.Dispose();
                        // A 10-wide, 1-high closing bridges short horizontal gaps between ridge
                        // pieces on the same row.
                        HOperatorSet.ClosingRectangle1(ho_Region3, out ho_RegionClosing,
                            10, 1);
                        ho_RegionOpening.Dispose();
                        // A 31-wide, 1-high opening then keeps only runs that are at least 31
                        // pixels long horizontally, discarding short fragments.
                        HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening,
                            31, 1);

                        ho_RegionDilation.Dispose();
                        // The clipped guide is widened by a 1-wide, 7-high rectangle, about three
                        // rows above and below, to form a band around it.
                        HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionDilation,
                            1, 7);
                        ho_RegionIntersection1.Dispose();
                        // These are the detected runs lying inside that band around the guide.
                        HOperatorSet.Intersection(ho_RegionDilation, ho_RegionOpening, out ho_RegionIntersection1
                            );
                        ho_RegionDilation1.Dispose();
                        // Growing those runs by 11 rows, about five above and below, marks the
                        // stretch of the guide that is already covered by detections.
                        HOperatorSet.DilationRectangle1(ho_RegionIntersection1, out ho_RegionDilation1,
                            1, 11);

                        ho_RegionDifference.Dispose();
                        // What remains of the guide outside that stretch marks where no run was
                        // found near it.
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionDilation1, out ho_RegionDifference
                            );
                        {
                            HObject ExpTmpOutVar_0;
                            // Adding those guide pieces to the detected runs fills the gaps, so a
                            // partly visible line can still form one connected piece.
                            HOperatorSet.Union2(ho_RegionOpening, ho_RegionDifference, out ExpTmpOutVar_0
                                );
                            ho_RegionOpening.Dispose();
                            ho_RegionOpening = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        // Splitting into connected components allows a single piece to be chosen.
                        HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
                        ho_SelectedRegions.Dispose();
                        // The "max_area" selection keeps the largest component.
                        HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions,
                            "max_area", 70);
                        hv_Row.Dispose(); hv_Column.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
                        // Column and Column3 are the left and right ends of the chosen component;
                        // Row and Row3 are its top and bottom.
                        HOperatorSet.SmallestRectangle1(ho_SelectedRegions, out hv_Row, out hv_Column,
                            out hv_Row3, out hv_Column3);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRectangle.Dispose();
                            // Clipping to a one-column rectangle at Column + 3, rows 0 to 5000,
                            // leaves a vertical slice of the component three pixels in from its
                            // left end. For example, a component spanning columns 20 to 380 is
                            // sampled at column 23 here and at column 377 below.
                            HOperatorSet.ClipRegion(ho_SelectedRegions, out ho_RegionRectangle, 0,
                                hv_Column + 3, 5000, hv_Column + 3);
                        }
                        hv_Area.Dispose();
                        hv_RowBegin.Dispose(); hv_ColBegin.Dispose();
                        // The centroid of that slice becomes the begin point, averaging the line's
                        // thickness at that column.
                        HOperatorSet.AreaCenter(ho_RegionRectangle, out hv_Area, out hv_RowBegin, out hv_ColBegin);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRectangle.Dispose();
                            // Same slicing three pixels in from the right end, giving the end
                            // point.
                            HOperatorSet.ClipRegion(ho_SelectedRegions, out ho_RegionRectangle, 0,
                                hv_Column3 - 3, 5000, hv_Column3 - 3);
                        }
                        hv_Area.Dispose();
                        hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                        HOperatorSet.AreaCenter(ho_RegionRectangle, out hv_Area, out hv_RowEnd, out hv_ColEnd);
                        // Both sampled rows must be positive before the offset is added and a
                        // result is produced.
                        if ((int)(new HTuple(hv_RowBegin.TupleGreater(0)).TupleAnd(new HTuple(hv_RowEnd.TupleGreater(
                            0)))) != 0)
                        {
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                                    hv_RowBegin.Dispose();
                                    hv_RowBegin = ExpTmpLocalVar_RowBegin;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                                    hv_ColBegin.Dispose();
                                    hv_ColBegin = ExpTmpLocalVar_ColBegin;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                                    hv_RowEnd.Dispose();
                                    hv_RowEnd = ExpTmpLocalVar_RowEnd;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                                    hv_ColEnd.Dispose();
                                    hv_ColEnd = ExpTmpLocalVar_ColEnd;
                                }
                            }
                            // The contour is built from the offset points in full-image
                            // coordinates, as in the earlier stages.
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                ho_RegionLines.Dispose();
                                HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                                    hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                            }
                        }
                    }
                }
            }
            else
            {
                //*画直线参考代码

                hv_Rows4.Dispose(); hv_Columns4.Dispose(); hv_Rows1.Dispose(); hv_Columns1.Dispose();
                // The vertical branch uses the same bounding-box offset and crop as the horizontal
                // one.
                HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_Rows4, out hv_Columns4, out hv_Rows1,
                    out hv_Columns1);
                ho_ImageReduced.Dispose();
                HOperatorSet.ReduceDomain(ho_ImaGr_1x1, ho_RegionDilation2, out ho_ImageReduced
                    );
                ho_ImageCropDom0.Dispose();
                HOperatorSet.CropDomain(ho_ImageReduced, out ho_ImageCropDom0);

                //*高亮线=亮线

                hv_Threshold.Dispose();
                hv_Threshold = 240;
                ho_ImageMean.Dispose();
                // A 1-wide, 9-high mean filter smooths along columns, the counterpart of the 9 by
                // 1 filter in the horizontal branch.
                HOperatorSet.MeanImage(ho_ImageCropDom0, out ho_ImageMean, 1, 9);
                ho_Contours.Dispose();
                // Same 240 subpixel threshold, this time on the column-smoothed crop.
                HOperatorSet.ThresholdSubPix(ho_ImageMean, out ho_Contours, hv_Threshold);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SegmentContoursXld(ho_Contours, out ExpTmpOutVar_0, "lines", 5,
                        4, 2);
                    ho_Contours.Dispose();
                    ho_Contours = ExpTmpOutVar_0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_SelectedLines.Dispose();
                    // Segments must be at least 25.5 pixels tall.
                    HOperatorSet.SelectShapeXld(ho_Contours, out ho_SelectedLines, "height",
                        "and", 25.5, 99999);
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HObject ExpTmpOutVar_0;
                    // This second filter keeps only segments with a width between 0.1 and 25.5, so
                    // taller-than-wide segments pass both filters and the selection favours
                    // near-vertical lines.
                    HOperatorSet.SelectShapeXld(ho_SelectedLines, out ExpTmpOutVar_0, "width",
                        "and", 0.1, 25.5);
                    ho_SelectedLines.Dispose();
                    ho_SelectedLines = ExpTmpOutVar_0;
                }
                hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                hv_Length1.Dispose(); hv_Length2.Dispose(); hv_Phi.Dispose();
                // Same Tukey fit as in the horizontal branch, one line per surviving segment.
                HOperatorSet.FitLineContourXld(ho_SelectedLines, "tukey", -1, 0, 5, 2, out hv_RowBegin,
                            out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Length1, out hv_Length2,
                            out hv_Phi);
                // Positive begin row means success; the offset is added and the contour is built
                // exactly as before.
                if ((int)(new HTuple(hv_RowBegin.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                            hv_RowBegin.Dispose();
                            hv_RowBegin = ExpTmpLocalVar_RowBegin;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                            hv_ColBegin.Dispose();
                            hv_ColBegin = ExpTmpLocalVar_ColBegin;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                            hv_RowEnd.Dispose();
                            hv_RowEnd = ExpTmpLocalVar_RowEnd;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            HTuple
                              ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                            hv_ColEnd.Dispose();
                            hv_ColEnd = ExpTmpLocalVar_ColEnd;
                        }
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionLines.Dispose();
                        HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                            hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                    }
                }
                else
                {
                    ho_ImageReduced1.Dispose();
                    // The bright-area threshold runs on the uncropped reduced image; only its row
                    // extent is used.
                    HOperatorSet.Threshold(ho_ImageReduced, out ho_ImageReduced1, hv_Threshold,
                        255);
                    ho_Edges.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_ImageReduced1, out ho_Edges, 10, 10);

                    hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    // Row1 and Row2 give the vertical extent of the cleaned bright area.
                    HOperatorSet.SmallestRectangle1(ho_Edges, out hv_Row1, out hv_Column1, out hv_Row2,
                                out hv_Column2);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_SelectedLines.Dispose();
                        // Requires a height of at least the larger of 50 and 80 percent of the
                        // bright area's height. For example, rows 60 to 260 give 160.
                        HOperatorSet.SelectShapeXld(ho_Contours, out ho_SelectedLines, "height",
                            "and", (new HTuple(50)).TupleMax2(0.8 * (hv_Row2 - hv_Row1))
                            , 99999);
                    }
                    hv_RowBegin.Dispose(); hv_ColBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                    hv_Length1.Dispose(); hv_Length2.Dispose(); hv_Phi.Dispose();
                    HOperatorSet.FitLineContourXld(ho_SelectedLines, "tukey", -1, 0, 5, 2, out hv_RowBegin,
                                out hv_ColBegin, out hv_RowEnd, out hv_ColEnd, out hv_Length1, out hv_Length2,
                                out hv_Phi);
                    // Same positivity test; on success, the second stage's line is offset and
                    // turned into a contour.
                    if ((int)(new HTuple(hv_RowBegin.TupleGreater(0))) != 0)
                    {
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                                hv_RowBegin.Dispose();
                                hv_RowBegin = ExpTmpLocalVar_RowBegin;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                                hv_ColBegin.Dispose();
                                hv_ColBegin = ExpTmpLocalVar_ColBegin;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                                hv_RowEnd.Dispose();
                                hv_RowEnd = ExpTmpLocalVar_RowEnd;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            {
                                HTuple
                                  ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                                hv_ColEnd.Dispose();
                                hv_ColEnd = ExpTmpLocalVar_ColEnd;
                            }
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionLines.Dispose();
                            HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                                hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                        }
                    }
                    else
                    {
                        ho_ImageEmphasize0.Dispose();
                        // Sobel "x" responds to gray changes from column to column, the edges of
                        // vertically running structures.
                        HOperatorSet.SobelAmp(ho_ImageMean, out ho_ImageEmphasize0, "x", 3);
                        ho_ImaAbs.Dispose();
                        HOperatorSet.AbsImage(ho_ImageEmphasize0, out ho_ImaAbs);
                        ho_ImageOpening.Dispose();
                        HOperatorSet.GrayOpeningRect(ho_ImaAbs, out ho_ImageOpening, 7, 7);
                        ho_ImageSub.Dispose();
                        HOperatorSet.SubImage(ho_ImaAbs, ho_ImageOpening, out ho_ImageSub, 1, 128);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_Region3.Dispose();
                            // In this branch the threshold of 143 requires a top-hat response of
                            // at least 15 above the 128 offset.
                            HOperatorSet.Threshold(ho_ImageSub, out ho_Region3, 143, 255);
                        }
                        ho_RegionErosion.Dispose();
                        // Same eroded crop domain, dropping the border ring.
                        HOperatorSet.ErosionRectangle1(ho_ImageSub, out ho_RegionErosion, 3, 3);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_Region3, ho_RegionErosion, out ExpTmpOutVar_0
                                );
                            ho_Region3.Dispose();
                            ho_Region3 = ExpTmpOutVar_0;
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionMoved.Dispose();
                            // The guide region is shifted into crop coordinates, as in the
                            // horizontal branch.
                            HOperatorSet.MoveRegion(ho_o_LineU, out ho_RegionMoved, -hv_Rows4, -hv_Columns4
                                );
                        }
                        ho_RegionIntersection.Dispose();
                        HOperatorSet.Intersection(ho_RegionMoved, ho_RegionErosion, out ho_RegionIntersection
                            );
                        ho_RegionClosing.Dispose();
                        // A 1-wide, 10-high closing bridges short vertical gaps within a column.
                        HOperatorSet.ClosingRectangle1(ho_Region3, out ho_RegionClosing,
                            1, 10);
                        ho_RegionOpening.Dispose();
                        // A 1-wide, 31-high opening keeps only runs that are at least 31 pixels
                        // tall.
                        HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening,
                            1, 31);

                        ho_RegionDilation.Dispose();
                        // The band around the guide now extends about three columns to each side.
                        HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionDilation,
                            7, 1);
                        ho_RegionIntersection1.Dispose();
                        HOperatorSet.Intersection(ho_RegionDilation, ho_RegionOpening, out ho_RegionIntersection1
                            );
                        ho_RegionDilation1.Dispose();
                        // An 11-wide dilation marks about five columns to each side of the matched
                        // runs.
                        HOperatorSet.DilationRectangle1(ho_RegionIntersection1, out ho_RegionDilation1,
                            11, 1);

                        ho_RegionDifference.Dispose();
                        // Guide pieces not covered by matched runs, used to fill gaps.
                        HOperatorSet.Difference(ho_RegionIntersection, ho_RegionDilation1, out ho_RegionDifference
                            );

                        {
                            HObject ExpTmpOutVar_0;
                            // The detected runs and the uncovered guide pieces are merged before
                            // the largest component is selected.
                            HOperatorSet.Union2(ho_RegionOpening, ho_RegionDifference, out ExpTmpOutVar_0
                                );
                            ho_RegionOpening.Dispose();
                            ho_RegionOpening = ExpTmpOutVar_0;
                        }
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
                        ho_SelectedRegions.Dispose();
                        HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions,
                            "max_area", 70);
                        hv_Row.Dispose(); hv_Column.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
                        HOperatorSet.SmallestRectangle1(ho_SelectedRegions, out hv_Row, out hv_Column,
                            out hv_Row3, out hv_Column3);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRectangle.Dispose();
                            // A one-row slice at Row + 3, columns 0 to 5000, samples the component
                            // three pixels below its top end.
                            HOperatorSet.ClipRegion(ho_SelectedRegions, out ho_RegionRectangle, hv_Row + 3,
                                0, hv_Row + 3, 5000);
                        }
                        hv_Area.Dispose();
                        hv_RowBegin.Dispose(); hv_ColBegin.Dispose();
                        // The slice centroid gives the begin point at that row.
                        HOperatorSet.AreaCenter(ho_RegionRectangle, out hv_Area, out hv_RowBegin, out hv_ColBegin);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRectangle.Dispose();
                            // A slice three pixels above the bottom end gives the end point.
                            HOperatorSet.ClipRegion(ho_SelectedRegions, out ho_RegionRectangle, hv_Row3 - 3,
                                0, hv_Row3 - 3, 5000);
                        }
                        hv_Area.Dispose();
                        hv_RowEnd.Dispose(); hv_ColEnd.Dispose();
                        HOperatorSet.AreaCenter(ho_RegionRectangle, out hv_Area, out hv_RowEnd, out hv_ColEnd);
                        // Both sampled rows must be positive before the offset is added and the
                        // contour is built.
                        if ((int)(new HTuple(hv_RowBegin.TupleGreater(0)).TupleAnd(new HTuple(hv_RowEnd.TupleGreater(
                            0)))) != 0)
                        {
                            //****************
                            //*垂直线
                            //****************
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_RowBegin = hv_RowBegin + hv_Rows4;
                                    hv_RowBegin.Dispose();
                                    hv_RowBegin = ExpTmpLocalVar_RowBegin;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_ColBegin = hv_ColBegin + hv_Columns4;
                                    hv_ColBegin.Dispose();
                                    hv_ColBegin = ExpTmpLocalVar_ColBegin;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_RowEnd = hv_RowEnd + hv_Rows4;
                                    hv_RowEnd.Dispose();
                                    hv_RowEnd = ExpTmpLocalVar_RowEnd;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                {
                                    HTuple
                                      ExpTmpLocalVar_ColEnd = hv_ColEnd + hv_Columns4;
                                    hv_ColEnd.Dispose();
                                    hv_ColEnd = ExpTmpLocalVar_ColEnd;
                                }
                            }
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                ho_RegionLines.Dispose();
                                HOperatorSet.GenContourPolygonXld(out ho_RegionLines, hv_RowBegin.TupleConcat(
                                    hv_RowEnd), hv_ColBegin.TupleConcat(hv_ColEnd));
                            }
                        }
                    }
                }
            }
            // Normal exit: every local object is released. ho_RegionLines and the coordinate
            // outputs are handed to the caller, who owns them from here on.
            ho_ImageReduced.Dispose();
            ho_ImageCropDom0.Dispose();
            ho_Contours.Dispose();
            ho_ImageMean.Dispose();
            ho_SelectedLines.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Edges.Dispose();
            ho_ImageEmphasize0.Dispose();
            ho_ImaAbs.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_Region3.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionRectangle.Dispose();

            // Local tuples are released as well, since HALCON tuples also hold native resources.
            hv_Rows1.Dispose();
            hv_Columns1.Dispose();
            hv_Rows4.Dispose();
            hv_Columns4.Dispose();
            hv_Threshold.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_Phi.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area.Dispose();

            // The early return keeps execution out of the catch block.
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released before the exception propagates. The
            // out parameters are not touched here.
            ho_ImageReduced.Dispose();
            ho_ImageCropDom0.Dispose();
            ho_Contours.Dispose();
            ho_ImageMean.Dispose();
            ho_SelectedLines.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Edges.Dispose();
            ho_ImageEmphasize0.Dispose();
            ho_ImaAbs.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_Region3.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionRectangle.Dispose();

            hv_Rows1.Dispose();
            hv_Columns1.Dispose();
            hv_Rows4.Dispose();
            hv_Columns4.Dispose();
            hv_Threshold.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_Phi.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area.Dispose();

            // The caught exception is rethrown to the caller.
            throw HDevExpDefaultException;
        }


    }
}
