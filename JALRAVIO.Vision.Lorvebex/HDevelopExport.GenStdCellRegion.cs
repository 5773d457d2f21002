/*
 * Finds the boundary of a four-sided region in a grayscale image. It returns the region enclosed
 * by the four boundary lines, a standard region with its corners cut away, a cell-break region and
 * a status. Large saturated areas are masked first. Scan lines then collect boundary points on the
 * left, right, upper and lower sides. Each point set is filtered against a robust common direction
 * and the inliers go to GenStdEdgeLineDist, which yields one line per side. The crossings of those
 * lines give four corners, and a passed-in or estimated mean diameter chooses between
 * CalBigCornerLine and CalSmallCornerLine for the corner cut; without four corners, a top-hat
 * search on a quarter-size image fills only the bad-cell region and sets the status.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// hv_MeanDiameterD below 1 asks the method to estimate the value from the image; otherwise it
    /// is used as given. hv_RowCorner and hv_ColCorner come back either empty or with four entries:
    /// first left crossing, first right crossing, second left crossing, second right crossing, each
    /// line's crossings sorted by row. hv_CellStatus is 0 when corners are found and 1 or 3
    /// otherwise. ho_RegionOpening8 and ho_RegionCellBreak are produced on every path that does not
    /// throw.
    /// </summary>
    public void GenStdCellRegion(HObject ho_ImageColor, HObject ho_Image, out HObject ho_StdCellRegion,
        out HObject ho_BadCellRegion, out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR,
        out HObject ho_o_LineD, out HObject ho_RegionCellBreak, out HObject ho_RegionOpening8,
        HTuple hv_MeanDiameterD, out HTuple hv_CellStatus, out HTuple hv_SlideLength, out HTuple hv_RowCorner,
        out HTuple hv_ColCorner)
    {
        // Local iconic variables 

        HObject ho_ImageSmooth = null, ho_Sobel = null, ho_Canny = null;
        // Every HObject holds memory managed by HALCON. Each one is created empty before the try
        // block and disposed before it is reassigned, so that no intermediate result is
        // overwritten without being released.
        HObject ho_Regiondif1, ho_RegionOpening3, ho_RegionBorder, ho_ImageResult1;
        HObject ho_ImageClose, ho_Lines, ho_Intersection1, ho_RegionTrans, ho_Difference;
        HObject ho_RegionErosion, ho_RegionDifference, ho_RegionDilation, ho_RegionOpening;
        HObject ho_RegionPoints2 = null, ho_Rectangle = null, ho_RegionIntersection = null;
        HObject ho_SelectedRegions3 = null, ho_RegionUnion1 = null, ho_RegionUnion2 = null;
        HObject ho_HalfLine = null, ho_ConnectedRegions2 = null, ho_Image2 = null;
        HObject ho_Rectangle1 = null, ho_RegionDifference1 = null, ho_Rectangle2 = null;
        HObject ho_RegionIntersection1 = null, ho_ConnectedRegions3 = null, ho_SelectedRegions6 = null;
        HObject ho_RegionMoved, ho_RegionEdge, ho_ConnectedRegions1, ho_SelectedRegions5;
        HObject ho_RegionLines, ho_RegionDilation1, ho_RegionIntersection2, ho_ConnectedRegions4;
        HObject ho_SortedRegions, ho_RegionUnion3, ho_RegionFillUp;
        HObject ho_RegionErosion1 = null, ho_RegionDifference2 = null, ho_RegionOpening1 = null;
        HObject ho_RegionDilation2 = null, ho_RegionDifference3 = null, ho_ConnectedRegions5 = null;
        HObject ho_CornerRegion = null, ho_RegionDifference4 = null, ho_ZoomedImage1 = null;
        HObject ho_ZoomedImage2 = null, ho_ImageOpening = null, ho_ImageSub = null;
        HObject ho_RegionBright = null, ho_RegionClosing1 = null, ho_RegionOpening5 = null;
        HObject ho_ConnectedRegions7 = null;
        HObject ho_RegionOutside, ho_RegionUnion4, ho_RegionOpening6, ho_ConnectedRegions6;
        HObject ho_SelectedRegions8, ho_RegionDifference5, ho_RegionOpening7, ho_RegionDilation3;
        HObject ho_RegionWhite;

        // Local control variables 

        HTuple hv_SLideBool = new HTuple(), hv_thresholdmin = new HTuple();
        // Control tuples are created non-null here so that the Dispose calls at the end of both
        // the normal path and the catch block are valid for every one of them, even the ones a
        // branch never reassigns.
        HTuple hv_width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_RowHline = new HTuple(), hv_c = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple(), hv_Number = new HTuple();
        HTuple hv_Ang = new HTuple(), hv_AngSorted = new HTuple();
        HTuple hv_AngMiddle = new HTuple(), hv_Phi = new HTuple();
        HTuple hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
        HTuple hv_AreaPart = new HTuple(), hv_RowPart = new HTuple();
        HTuple hv_ColumnPart = new HTuple(), hv_Index1 = new HTuple();
        HTuple hv_Index2 = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple();
        HTuple hv_ColEnd = new HTuple(), hv_Angle2 = new HTuple();
        HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
        HTuple hv_Phi3 = new HTuple(), hv_Length13 = new HTuple();
        HTuple hv_Length23 = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
        HTuple hv_Column2 = new HTuple(), hv_AreaCorner = new HTuple();
        HTuple hv_RowCornerL = new HTuple(), hv_ColCornerL = new HTuple();
        HTuple hv_RowCornerR = new HTuple(), hv_ColCornerR = new HTuple();
        HTuple hv_DiamRow1 = new HTuple(), hv_DiamColumn1 = new HTuple();
        HTuple hv_DiamRow2 = new HTuple(), hv_DiamColumn2 = new HTuple();
        HTuple hv_Diameter = new HTuple(), hv_DiameterSorted = new HTuple();
        HTuple hv_DiameterInner = new HTuple(), hv_AngleDiag1 = new HTuple();
        HTuple hv_AngleDiag2 = new HTuple(), hv_AngleDev = new HTuple();
        HTuple hv_IndexMin = new HTuple(), hv_AnglePlus = new HTuple();
        HTuple hv_AngleMinus = new HTuple(), hv_CornerAngles = new HTuple();
        HTuple hv_CornerSigns = new HTuple(), hv_AreaBad = new HTuple();
        HTuple hv_RowBad = new HTuple(), hv_ColumnBad = new HTuple();
        // The method reassigns and disposes this local tuple when it estimates a diameter, and
        // never touches the parameter hv_MeanDiameterD itself.
        HTuple hv_MeanDiameterD_COPY_INP_TMP = new HTuple(hv_MeanDiameterD);

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
        HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_o_LineU);
        HOperatorSet.GenEmptyObj(out ho_o_LineR);
        HOperatorSet.GenEmptyObj(out ho_o_LineD);
        HOperatorSet.GenEmptyObj(out ho_RegionCellBreak);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
        HOperatorSet.GenEmptyObj(out ho_ImageSmooth);
        HOperatorSet.GenEmptyObj(out ho_Sobel);
        HOperatorSet.GenEmptyObj(out ho_Canny);
        HOperatorSet.GenEmptyObj(out ho_Regiondif1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionBorder);
        HOperatorSet.GenEmptyObj(out ho_ImageResult1);
        HOperatorSet.GenEmptyObj(out ho_ImageClose);
        HOperatorSet.GenEmptyObj(out ho_Lines);
        HOperatorSet.GenEmptyObj(out ho_Intersection1);
        HOperatorSet.GenEmptyObj(out ho_RegionTrans);
        HOperatorSet.GenEmptyObj(out ho_Difference);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionPoints2);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions3);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
        HOperatorSet.GenEmptyObj(out ho_HalfLine);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_Image2);
        HOperatorSet.GenEmptyObj(out ho_Rectangle1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_Rectangle2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions6);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_RegionEdge);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions5);
        HOperatorSet.GenEmptyObj(out ho_RegionLines);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions5);
        HOperatorSet.GenEmptyObj(out ho_CornerRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
        HOperatorSet.GenEmptyObj(out ho_ZoomedImage1);
        HOperatorSet.GenEmptyObj(out ho_ZoomedImage2);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageSub);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions7);
        HOperatorSet.GenEmptyObj(out ho_RegionOutside);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion4);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions6);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions8);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening7);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
        HOperatorSet.GenEmptyObj(out ho_RegionWhite);
        // hv_RowCorner and hv_ColCorner remain empty unless both side lines produce at least two
        // crossings further down.
        hv_CellStatus = new HTuple();
        hv_SlideLength = new HTuple();
        hv_RowCorner = new HTuple();
        hv_ColCorner = new HTuple();

        try
        {
            hv_SLideBool.Dispose();
            // This switch controls the optional gradient mask. When it is greater than 0, ho_Canny
            // is computed and every side section intersects its candidate points with it.
            hv_SLideBool = 0;
            hv_thresholdmin.Dispose();
            // This is the minimum max_diameter, in pixels, that a point's neighbourhood along the
            // common direction must span for the point to count as an inlier. The same limit is
            // used in all four side sections.
            hv_thresholdmin = 85;
            hv_CellStatus.Dispose();
            // A status of 0 is returned when four corners are found, because only the fallback
            // branch assigns another value.
            hv_CellStatus = 0;

            // The four zeros are returned unless CalBigCornerLine replaces the whole tuple.
            hv_SlideLength.Dispose();
            hv_SlideLength = new HTuple();
            hv_SlideLength[0] = (HTupleElements)0;
            hv_SlideLength[1] = (HTupleElements)0;
            hv_SlideLength[2] = (HTupleElements)0;
            hv_SlideLength[3] = (HTupleElements)0;

            // Recreating both outputs empty here means the fallback branch returns an empty
            // standard region and the corner branch returns an empty bad-cell region.
            ho_StdCellRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
            ho_BadCellRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_BadCellRegion);
            // This smooths the image with a 5x5 binomial filter and takes the Sobel amplitude as
            // the sum of absolute derivatives. Pixels with an amplitude of 40 or more form
            // ho_Canny, and the block runs only when hv_SLideBool is above 0.
            if ((int)(new HTuple(hv_SLideBool.TupleGreater(0))) != 0)
            {
                ho_ImageSmooth.Dispose();
                HOperatorSet.BinomialFilter(ho_Image, out ho_ImageSmooth, 5, 5);
                ho_Sobel.Dispose();
                HOperatorSet.SobelAmp(ho_ImageSmooth, out ho_Sobel, "sum_abs", 3);
                ho_Canny.Dispose();
                HOperatorSet.Threshold(ho_Sobel, out ho_Canny, 40, 255);
            }
            hv_width.Dispose(); hv_Height.Dispose();
            // Width and height set the scan-line ranges, the border margins, the half-image split
            // lines and the fallback area limits below.
            HOperatorSet.GetImageSize(ho_Image, out hv_width, out hv_Height);
            ho_Regiondif1.Dispose();
            // Pixels at 250 or brighter form ho_Regiondif1. After the 7x7 opening removes small
            // specks and the 11x1 closing bridges short horizontal gaps, this region is kept
            // unchanged for the cell-break step at the end.
            HOperatorSet.Threshold(ho_Image, out ho_Regiondif1, 250, 255);
            {
                // The operator writes into a temporary because its input is still being read. The
                // old object is disposed only after the call and then replaced, which is the same
                // pattern used for every ExpTmpOutVar_0 block in this method.
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_Regiondif1, out ExpTmpOutVar_0, 7, 7);
                ho_Regiondif1.Dispose();
                ho_Regiondif1 = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClosingRectangle1(ho_Regiondif1, out ExpTmpOutVar_0, 11, 1);
                ho_Regiondif1.Dispose();
                ho_Regiondif1 = ExpTmpOutVar_0;
            }
            ho_RegionOpening3.Dispose();
            // The 31x5 opening keeps only parts that contain a 31-wide, 5-tall rectangle. The next
            // two filters keep components of at least 7500 pixels whose height is at least a tenth
            // of the image height; for a 3000-row image that means at least 300 rows.
            HOperatorSet.OpeningRectangle1(ho_Regiondif1, out ho_RegionOpening3, 31, 5);
            ho_RegionBorder.Dispose();
            HOperatorSet.Connection(ho_RegionOpening3, out ho_RegionBorder);
            ho_RegionOpening3.Dispose();
            HOperatorSet.SelectShape(ho_RegionBorder, out ho_RegionOpening3, "area", "and", 7500, 9999999999);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SelectShape(ho_RegionOpening3, out ExpTmpOutVar_0, "height", "and", 0.1 * hv_Height,
                    9999999999);
                ho_RegionOpening3.Dispose();
                ho_RegionOpening3 = ExpTmpOutVar_0;
            }
            ho_ImageResult1.Dispose();
            // Subtracting a region from an image yields a region: the image domain minus those
            // large saturated areas. ho_ImageResult1 feeds both scan passes, the diameter estimate
            // and the corner call, and it is not modified after this line.
            HOperatorSet.Difference(ho_Image, ho_RegionOpening3, out ho_ImageResult1);
            ho_ImageClose.Dispose();
            // A 1x31 vertical closing fills gaps of up to 30 rows, so that the horizontal scan
            // lines cross the left and right boundaries without short breaks.
            HOperatorSet.ClosingRectangle1(ho_ImageResult1, out ho_ImageClose, 1, 31);
            hv_RowHline.Dispose();
            // This gives the row positions 10, 50, 90 and so on up to the height. Orientation 90
            // degrees in Hesse normal form turns each distance into a horizontal line at that row.
            HOperatorSet.TupleGenSequence(10, hv_Height, 40, out hv_RowHline);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_c.Dispose();
                // One orientation is generated per scan line so that both tuples passed to
                // GenRegionHline have the same length.
                HOperatorSet.TupleGenConst(new HTuple(hv_RowHline.TupleLength()), (new HTuple(90)).TupleRad(),
                    out hv_c);
            }
            ho_Lines.Dispose();
            HOperatorSet.GenRegionHline(out ho_Lines, hv_c, hv_RowHline);
            ho_Intersection1.Dispose();
            // Each scan line is cut by the closed region, and Connection splits every line into
            // its separate runs.
            HOperatorSet.Intersection(ho_Lines, ho_ImageClose, out ho_Intersection1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_Intersection1, out ExpTmpOutVar_0);
                ho_Intersection1.Dispose();
                ho_Intersection1 = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Only runs at least 800 pixels wide are kept, so short runs across small holes or
                // stray areas contribute no boundary points.
                HOperatorSet.SelectShape(ho_Intersection1, out ExpTmpOutVar_0, "width", "and", 800, 99999);
                ho_Intersection1.Dispose();
                ho_Intersection1 = ExpTmpOutVar_0;
            }
            ho_RegionTrans.Dispose();
            // Shifting every run one column right and subtracting leaves only the pixels whose
            // left neighbour lies outside the run, which is the left end of each run. For example,
            // a run over columns 120 to 1900 leaves the single pixel at column 120.
            HOperatorSet.MoveRegion(ho_Intersection1, out ho_RegionTrans, 0, 1);
            ho_Difference.Dispose();
            HOperatorSet.Difference(ho_Intersection1, ho_RegionTrans, out ho_Difference);
            ho_RegionErosion.Dispose();
            // The horizontal erosion by 5 removes two columns at every left and right boundary, so
            // the difference is a thin band along those boundaries.
            HOperatorSet.ErosionRectangle1(ho_ImageClose, out ho_RegionErosion, 5, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_ImageClose, ho_RegionErosion, out ho_RegionDifference);
            ho_RegionDilation.Dispose();
            // The band is widened to 7 columns and then opened with a 1x41 element. That keeps
            // only boundary stretches that run straight for at least 41 rows.
            HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation, 7, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 1, 41);
            {
                HObject ExpTmpOutVar_0;
                // Left ends that do not lie on such a long vertical boundary are dropped here.
                HOperatorSet.Intersection(ho_Difference, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple(hv_SLideBool.TupleGreater(0))) != 0)
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Difference, ho_Canny, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Requiring column1 to be at least 2 drops ends that touch the left image border,
                // where a run begins only because the image does.
                HOperatorSet.SelectShape(ho_Difference, out ExpTmpOutVar_0, "column1", "and", 2, 99999);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Sorting by row puts the points in scan order. The angle step below depends on
                // this, because it pairs each point with the next one.
                HOperatorSet.SortRegion(ho_Difference, out ExpTmpOutVar_0, "first_point", "true", "row");
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }

            //======================left edge======================
            ho_o_LineL.Dispose();
            // ho_o_LineL stays empty when 5 or fewer points are found, and the corner step then
            // finds no left crossings.
            HOperatorSet.GenEmptyObj(out ho_o_LineL);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Difference, out hv_Area, out hv_Row, out hv_Column);
            // More than 5 points are required, which guarantees at least 5 segment angles for the
            // median window below.
            if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(5))) != 0)
            {
                ho_RegionPoints2.Dispose();
                // All points together form one region. Each point's rectangle is later intersected
                // with this region to count its neighbours.
                HOperatorSet.GenRegionPoints(out ho_RegionPoints2, hv_Row, hv_Column);
                hv_Number.Dispose();
                hv_Number = new HTuple(hv_Row.TupleLength());
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang.Dispose();
                    // These are the angles of the segments from each point to the next one in row
                    // order, so N points give N-1 angles.
                    HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(0, hv_Number - 2),
                        hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(1, hv_Number - 1), out hv_Ang);
                }
                hv_AngSorted.Dispose();
                HOperatorSet.TupleSort(hv_Ang, out hv_AngSorted);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngMiddle.Dispose();
                    // This takes up to five sorted angles around the middle, from index max(0,
                    // (N-1)/2-2) to min(N-2, (N-1)/2+2) with integer division. For N=11 the 10
                    // angles give indices 3 to 7; for N=6 the 5 angles give indices 0 to 4, which
                    // is all of them.
                    HOperatorSet.TupleSelectRange(hv_AngSorted, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
                        (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_AngMiddle);
                }
                hv_Ang.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // The mean of that middle window is the common direction, and a few outlier
                    // segments at either end of the sorted list do not shift it.
                    hv_Ang = hv_AngMiddle.TupleMean();
                }
                hv_Phi.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, hv_Ang, out hv_Phi);
                hv_Length1.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
                hv_Length2.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 2, out hv_Length2);
                ho_Rectangle.Dispose();
                // One rectangle is built per point and oriented along the common direction, with
                // half-lengths 80 and 2. Each rectangle is therefore 160 pixels long and about 4
                // pixels wide.
                HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, hv_Length1, hv_Length2);
                ho_RegionIntersection.Dispose();
                // Cutting each rectangle with the point set leaves, for each point, the points
                // that lie nearly on a common line through it.
                HOperatorSet.Intersection(ho_Rectangle, ho_RegionPoints2, out ho_RegionIntersection);
                ho_SelectedRegions3.Dispose();
                // A point is an inlier only when its rectangle holds points more than 85 pixels
                // apart. On a vertical edge where every scan line hits, neighbours at -40 and +40
                // span 80 and fail, while neighbours at -40 and +80 span 120 and pass.
                HOperatorSet.SelectShape(ho_RegionIntersection, out ho_SelectedRegions3, "max_diameter", "and",
                    hv_thresholdmin, 99999);
                ho_RegionUnion1.Dispose();
                // ho_RegionUnion1 is the inlier point set. ho_RegionUnion2 is the union of all the
                // rectangles, which is the band the points trace out.
                HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_Rectangle, out ho_RegionUnion2);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_HalfLine.Dispose();
                    // Removing the horizontal line at half the image height cuts the band wherever
                    // it crosses the middle. Separate connected parts therefore appear above and
                    // below the middle, as well as wherever the chain of rectangles breaks.
                    HOperatorSet.GenRegionHline(out ho_HalfLine, (new HTuple(90)).TupleRad(), hv_Height / 2);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionUnion2, ho_HalfLine, out ExpTmpOutVar_0);
                    ho_RegionUnion2.Dispose();
                    ho_RegionUnion2 = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionUnion2, out ho_ConnectedRegions2);
                hv_AreaPart.Dispose(); hv_RowPart.Dispose(); hv_ColumnPart.Dispose();
                // The centre of each connected part becomes an anchor for one candidate line per
                // pair of parts.
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_AreaPart, out hv_RowPart, out hv_ColumnPart);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Image2.Dispose();
                    // This byte image is N by N pixels for N parts, so its domain lists every
                    // (row, column) pair of part indices.
                    HOperatorSet.GenImageConst(out ho_Image2, "byte", new HTuple(hv_RowPart.TupleLength()),
                        new HTuple(hv_RowPart.TupleLength()));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle1.Dispose();
                    // The rectangle has a half-width of 0.1 and runs along -45 degrees through the
                    // origin, so it covers the cells where row equals column within its 100-pixel
                    // half-length. The difference therefore holds pairs of two different parts.
                    // GetRegionPoints returns them as two index tuples; for N=2 these are the
                    // pairs (0,1) and (1,0).
                    HOperatorSet.GenRectangle2(out ho_Rectangle1, 0, 0, (new HTuple(-45)).TupleRad(), 100, 0.1);
                }
                ho_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_Image2, ho_Rectangle1, out ho_RegionDifference1);
                hv_Index1.Dispose(); hv_Index2.Dispose();
                HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_Index1, out hv_Index2);
                // The pair search needs more than one pair, which first happens with two parts. A
                // single part falls through to the else branch.
                if ((int)(new HTuple((new HTuple(hv_Index1.TupleLength())).TupleGreater(1))) != 0)
                {
                    hv_RowBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index1, out hv_RowBegin);
                    hv_ColBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index1, out hv_ColBegin);
                    hv_RowEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index2, out hv_RowEnd);
                    hv_ColEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index2, out hv_ColEnd);
                    hv_Angle2.Dispose();
                    // Each candidate line starts at the first part's centre and points toward the
                    // second part's centre.
                    HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowEnd, hv_ColEnd, out hv_Angle2);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length1.Dispose();
                        // A half-length of 5000 makes every candidate extend 5000 pixels both ways
                        // from its start.
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000, out hv_Length1);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length2.Dispose();
                        // A half-width of 10 gives each candidate a 20-pixel-wide reach across the
                        // band.
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
                    }
                    ho_Rectangle2.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_RowBegin, hv_ColBegin, hv_Angle2, hv_Length1,
                        hv_Length2);
                    ho_RegionIntersection1.Dispose();
                    // Each candidate is cut with the band, and the cut that overlaps the band the
                    // most is kept as the best line.
                    HOperatorSet.Intersection(ho_Rectangle2, ho_RegionUnion2, out ho_RegionIntersection1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_RegionIntersection1, out ExpTmpOutVar_0, "max_area", 70);
                        ho_RegionIntersection1.Dispose();
                        ho_RegionIntersection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Only the inliers that lie inside the best candidate's overlap survive
                        // this intersection.
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_RegionIntersection1, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Phi3.Dispose(); hv_Length13.Dispose(); hv_Length23.Dispose();
                    // SmallestRectangle2 measures the surviving inliers; Length13 is half the
                    // length of their enclosing rectangle.
                    HOperatorSet.SmallestRectangle2(ho_RegionUnion1, out hv_Row3, out hv_Column3, out hv_Phi3,
                        out hv_Length13, out hv_Length23);
                    // When that half-length is under 1000 pixels, the inliers are replaced by the
                    // whole overlap region of the best candidate. The line is then taken from that
                    // band strip instead of from a short cluster of points.
                    if ((int)(new HTuple(hv_Length13.TupleLess(1000))) != 0)
                    {
                        ho_RegionUnion1.Dispose();
                        HOperatorSet.Union1(ho_RegionIntersection1, out ho_RegionUnion1);
                    }
                }
                else
                {
                    ho_ConnectedRegions3.Dispose();
                    // With a single part, the inliers are split into components and only the
                    // component with the largest area is kept.
                    HOperatorSet.Connection(ho_RegionUnion1, out ho_ConnectedRegions3);
                    ho_SelectedRegions6.Dispose();
                    HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedRegions6, "max_area", 70);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_SelectedRegions6, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                }
                ho_o_LineL.Dispose();
                // The filtered inliers are passed to GenStdEdgeLineDist together with "row", the
                // image height and 40, and ho_o_LineL receives its result.
                GenStdEdgeLineDist(ho_RegionUnion1, out ho_o_LineL, "row", hv_Height, 40);
            }

            //======================right edge======================
            ho_o_LineR.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineR);
            ho_RegionTrans.Dispose();
            // The same horizontal runs are now shifted one column left, so subtracting leaves the
            // right end of each run. ho_Intersection1 and the vertical boundary band
            // ho_RegionOpening from the left section are reused unchanged.
            HOperatorSet.MoveRegion(ho_Intersection1, out ho_RegionTrans, 0, -1);
            ho_Difference.Dispose();
            HOperatorSet.Difference(ho_Intersection1, ho_RegionTrans, out ho_Difference);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Difference, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple(hv_SLideBool.TupleGreater(0))) != 0)
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Difference, ho_Canny, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Here column1 must lie between 2 and width-2, which drops right ends at the right
                // image border.
                HOperatorSet.SelectShape(ho_Difference, out ExpTmpOutVar_0, "column1", "and", 2, hv_width - 2);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_Difference, out ExpTmpOutVar_0, "first_point", "true", "row");
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Difference, out hv_Area, out hv_Row, out hv_Column);
            // From here the right section repeats the left section step by step: common direction,
            // 80x2 rectangles, span-based inliers, band split at half height, best pair line, and
            // GenStdEdgeLineDist.
            if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(5))) != 0)
            {
                ho_RegionPoints2.Dispose();
                // The objects from the left section are disposed before reuse, so each side's
                // intermediate results are independent.
                HOperatorSet.GenRegionPoints(out ho_RegionPoints2, hv_Row, hv_Column);
                hv_Number.Dispose();
                hv_Number = new HTuple(hv_Row.TupleLength());
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang.Dispose();
                    HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(0, hv_Number - 2),
                        hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(1, hv_Number - 1), out hv_Ang);
                }
                hv_AngSorted.Dispose();
                HOperatorSet.TupleSort(hv_Ang, out hv_AngSorted);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngMiddle.Dispose();
                    HOperatorSet.TupleSelectRange(hv_AngSorted, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
                        (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_AngMiddle);
                }
                hv_Ang.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang = hv_AngMiddle.TupleMean();
                }
                hv_Phi.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, hv_Ang, out hv_Phi);
                hv_Length1.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
                hv_Length2.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 2, out hv_Length2);
                ho_Rectangle.Dispose();
                HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, hv_Length1, hv_Length2);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_Rectangle, ho_RegionPoints2, out ho_RegionIntersection);
                ho_SelectedRegions3.Dispose();
                HOperatorSet.SelectShape(ho_RegionIntersection, out ho_SelectedRegions3, "max_diameter", "and",
                    hv_thresholdmin, 99999);
                ho_RegionUnion1.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_Rectangle, out ho_RegionUnion2);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_HalfLine.Dispose();
                    HOperatorSet.GenRegionHline(out ho_HalfLine, (new HTuple(90)).TupleRad(), hv_Height / 2);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionUnion2, ho_HalfLine, out ExpTmpOutVar_0);
                    ho_RegionUnion2.Dispose();
                    ho_RegionUnion2 = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionUnion2, out ho_ConnectedRegions2);
                hv_AreaPart.Dispose(); hv_RowPart.Dispose(); hv_ColumnPart.Dispose();
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_AreaPart, out hv_RowPart, out hv_ColumnPart);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Image2.Dispose();
                    HOperatorSet.GenImageConst(out ho_Image2, "byte", new HTuple(hv_RowPart.TupleLength()),
                        new HTuple(hv_RowPart.TupleLength()));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle1.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle1, 0, 0, (new HTuple(-45)).TupleRad(), 100, 0.1);
                }
                ho_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_Image2, ho_Rectangle1, out ho_RegionDifference1);
                hv_Index1.Dispose(); hv_Index2.Dispose();
                HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_Index1, out hv_Index2);
                if ((int)(new HTuple((new HTuple(hv_Index1.TupleLength())).TupleGreater(1))) != 0)
                {
                    hv_RowBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index1, out hv_RowBegin);
                    hv_ColBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index1, out hv_ColBegin);
                    hv_RowEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index2, out hv_RowEnd);
                    hv_ColEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index2, out hv_ColEnd);
                    hv_Angle2.Dispose();
                    HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowEnd, hv_ColEnd, out hv_Angle2);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000, out hv_Length1);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
                    }
                    ho_Rectangle2.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_RowBegin, hv_ColBegin, hv_Angle2, hv_Length1,
                        hv_Length2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle2, ho_RegionUnion2, out ho_RegionIntersection1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_RegionIntersection1, out ExpTmpOutVar_0, "max_area", 70);
                        ho_RegionIntersection1.Dispose();
                        ho_RegionIntersection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_RegionIntersection1, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Phi3.Dispose(); hv_Length13.Dispose(); hv_Length23.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_RegionUnion1, out hv_Row3, out hv_Column3, out hv_Phi3,
                        out hv_Length13, out hv_Length23);
                    // The same half-length limit of 1000 pixels chooses between the filtered
                    // inliers and the full overlap strip for the right line.
                    if ((int)(new HTuple(hv_Length13.TupleLess(1000))) != 0)
                    {
                        ho_RegionUnion1.Dispose();
                        HOperatorSet.Union1(ho_RegionIntersection1, out ho_RegionUnion1);
                    }
                }
                else
                {
                    ho_ConnectedRegions3.Dispose();
                    HOperatorSet.Connection(ho_RegionUnion1, out ho_ConnectedRegions3);
                    ho_SelectedRegions6.Dispose();
                    HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedRegions6, "max_area", 70);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_SelectedRegions6, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                }
                ho_o_LineR.Dispose();
                // The right line is produced with the same direction and size arguments as the
                // left line.
                GenStdEdgeLineDist(ho_RegionUnion1, out ho_o_LineR, "row", hv_Height, 40);
            }

            //======================upper edge======================
            ho_ImageClose.Dispose();
            // The upper and lower sections rebuild ho_ImageClose with a 31x5 closing, which fills
            // gaps of up to 30 columns and 4 rows, so vertical scan lines see an unbroken
            // boundary.
            HOperatorSet.ClosingRectangle1(ho_ImageResult1, out ho_ImageClose, 31, 5);
            hv_RowHline.Dispose();
            // Column positions 10, 90, 170 and so on up to the width. Orientation 0 turns each
            // distance into a vertical line at that column, spaced 80 apart instead of 40.
            HOperatorSet.TupleGenSequence(10, hv_width, 80, out hv_RowHline);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_c.Dispose();
                HOperatorSet.TupleGenConst(new HTuple(hv_RowHline.TupleLength()), (new HTuple(0)).TupleRad(),
                    out hv_c);
            }
            ho_Lines.Dispose();
            HOperatorSet.GenRegionHline(out ho_Lines, hv_c, hv_RowHline);
            ho_Intersection1.Dispose();
            HOperatorSet.Intersection(ho_Lines, ho_ImageClose, out ho_Intersection1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_Intersection1, out ExpTmpOutVar_0);
                ho_Intersection1.Dispose();
                ho_Intersection1 = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Only runs at least 800 rows tall are kept.
                HOperatorSet.SelectShape(ho_Intersection1, out ExpTmpOutVar_0, "height", "and", 800, 99999);
                ho_Intersection1.Dispose();
                ho_Intersection1 = ExpTmpOutVar_0;
            }
            hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
            // Each run's bounding box gives its top end (Row1, Column1) and its bottom end (Row2,
            // Column2). The lower section reuses Row2 and Column2, so this call must come before
            // it.
            HOperatorSet.SmallestRectangle1(ho_Intersection1, out hv_Row1, out hv_Column1, out hv_Row2,
                out hv_Column2);
            ho_Difference.Dispose();
            // One point is created per run at its top row and its column.
            HOperatorSet.GenRegionPoints(out ho_Difference, hv_Row1, hv_Column1);
            ho_RegionMoved.Dispose();
            // Shifting the region up by one row and subtracting it leaves the pixels lying just
            // above each upper boundary of ho_ImageClose.
            HOperatorSet.MoveRegion(ho_ImageClose, out ho_RegionMoved, -1, 0);
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionMoved, ho_ImageClose, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            // The edge is grown to 5 rows, then opened with a 21x1 element, so only boundary
            // stretches that run horizontally for at least 21 columns remain.
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 1, 5);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 21, 1);
            ho_ConnectedRegions1.Dispose();
            HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_SelectedRegions5.Dispose();
                // Stretches must start and end between columns 2 and width-2, which removes
                // boundaries that touch the left or right image border.
                HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions5, (new HTuple("column1")).TupleConcat(
                    "column2"), "and", (new HTuple(2)).TupleConcat(2), (hv_width - 2).TupleConcat(hv_width - 2));
            }
            ho_RegionOpening.Dispose();
            // The surviving stretches are merged into one region so that a single intersection
            // tests all top points.
            HOperatorSet.Union1(ho_SelectedRegions5, out ho_RegionOpening);
            {
                HObject ExpTmpOutVar_0;
                // A top point survives only if it lies in that thickened edge. The edge reaches
                // two rows below the boundary pixel and therefore covers the region's topmost row.
                HOperatorSet.Intersection(ho_Difference, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple(hv_SLideBool.TupleGreater(0))) != 0)
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Difference, ho_Canny, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // GenRegionPoints produced one region, so Connection is needed to get one region
                // per point before sorting and measuring. The side sections already had separate
                // regions from the earlier Connection of the runs.
                HOperatorSet.Connection(ho_Difference, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Sorting by column orders the points from left to right for the consecutive-angle
                // step.
                HOperatorSet.SortRegion(ho_Difference, out ExpTmpOutVar_0, "first_point", "true", "column");
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            ho_o_LineU.Dispose();
            // ho_o_LineU stays empty unless more than 3 points are found, a lower count than the
            // more than 5 the side sections require.
            HOperatorSet.GenEmptyObj(out ho_o_LineU);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Difference, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(3))) != 0)
            {
                ho_RegionPoints2.Dispose();
                HOperatorSet.GenRegionPoints(out ho_RegionPoints2, hv_Row, hv_Column);
                hv_Number.Dispose();
                hv_Number = new HTuple(hv_Row.TupleLength());
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang.Dispose();
                    HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(0, hv_Number - 2),
                        hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(1, hv_Number - 1), out hv_Ang);
                }
                hv_AngSorted.Dispose();
                HOperatorSet.TupleSort(hv_Ang, out hv_AngSorted);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngMiddle.Dispose();
                    HOperatorSet.TupleSelectRange(hv_AngSorted, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
                        (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_AngMiddle);
                }
                hv_Ang.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang = hv_AngMiddle.TupleMean();
                }
                hv_Phi.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, hv_Ang, out hv_Phi);
                hv_Length1.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
                hv_Length2.Dispose();
                // The rectangles here have half-lengths 80 and 1, so they are narrower across the
                // edge than the 80x2 rectangles used for the sides.
                HOperatorSet.TupleGenConst(hv_Number, 1, out hv_Length2);
                ho_Rectangle.Dispose();
                HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, hv_Length1, hv_Length2);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_Rectangle, ho_RegionPoints2, out ho_RegionIntersection);
                ho_SelectedRegions3.Dispose();
                // Since 85 exceeds the 80-column scan spacing, a single neighbour on a level edge
                // cannot make a point an inlier. It needs points spread over more than one spacing
                // inside its rectangle.
                HOperatorSet.SelectShape(ho_RegionIntersection, out ho_SelectedRegions3, "max_diameter", "and",
                    hv_thresholdmin, 99999);
                ho_RegionUnion1.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_Rectangle, out ho_RegionUnion2);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_HalfLine.Dispose();
                    // The band is split at the vertical line through half the width, not at half
                    // the height.
                    HOperatorSet.GenRegionHline(out ho_HalfLine, (new HTuple(0)).TupleRad(), hv_width / 2);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionUnion2, ho_HalfLine, out ExpTmpOutVar_0);
                    ho_RegionUnion2.Dispose();
                    ho_RegionUnion2 = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionUnion2, out ho_ConnectedRegions2);
                hv_AreaPart.Dispose(); hv_RowPart.Dispose(); hv_ColumnPart.Dispose();
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_AreaPart, out hv_RowPart, out hv_ColumnPart);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Image2.Dispose();
                    HOperatorSet.GenImageConst(out ho_Image2, "byte", new HTuple(hv_RowPart.TupleLength()),
                        new HTuple(hv_RowPart.TupleLength()));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle1.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle1, 0, 0, (new HTuple(-45)).TupleRad(), 100, 0.1);
                }
                ho_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_Image2, ho_Rectangle1, out ho_RegionDifference1);
                hv_Index1.Dispose(); hv_Index2.Dispose();
                HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_Index1, out hv_Index2);
                // Pair search, long candidate lines and the choice of the best overlap work as in
                // the side sections, using column-sorted part centres.
                if ((int)(new HTuple((new HTuple(hv_Index1.TupleLength())).TupleGreater(1))) != 0)
                {
                    hv_RowBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index1, out hv_RowBegin);
                    hv_ColBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index1, out hv_ColBegin);
                    hv_RowEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index2, out hv_RowEnd);
                    hv_ColEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index2, out hv_ColEnd);
                    hv_Angle2.Dispose();
                    HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowEnd, hv_ColEnd, out hv_Angle2);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000, out hv_Length1);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
                    }
                    ho_Rectangle2.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_RowBegin, hv_ColBegin, hv_Angle2, hv_Length1,
                        hv_Length2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle2, ho_RegionUnion2, out ho_RegionIntersection1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_RegionIntersection1, out ExpTmpOutVar_0, "max_area", 70);
                        ho_RegionIntersection1.Dispose();
                        ho_RegionIntersection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_RegionIntersection1, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Phi3.Dispose(); hv_Length13.Dispose(); hv_Length23.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_RegionUnion1, out hv_Row3, out hv_Column3, out hv_Phi3,
                        out hv_Length13, out hv_Length23);
                    // Below a half-length of 1000 pixels, the upper line is taken from the overlap
                    // strip instead of from the filtered inliers.
                    if ((int)(new HTuple(hv_Length13.TupleLess(1000))) != 0)
                    {
                        ho_RegionUnion1.Dispose();
                        HOperatorSet.Union1(ho_RegionIntersection1, out ho_RegionUnion1);
                    }
                }
                else
                {
                    ho_ConnectedRegions3.Dispose();
                    HOperatorSet.Connection(ho_RegionUnion1, out ho_ConnectedRegions3);
                    ho_SelectedRegions6.Dispose();
                    HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedRegions6, "max_area", 70);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_SelectedRegions6, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                }
                ho_o_LineU.Dispose();
                // The upper inliers go to GenStdEdgeLineDist with "column" as the direction
                // argument.
                GenStdEdgeLineDist(ho_RegionUnion1, out ho_o_LineU, "column", hv_Height, 40);
            }

            //======================lower edge======================
            ho_o_LineD.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineD);
            ho_Difference.Dispose();
            // These are the bottom ends (Row2, Column2) of the vertical runs from the upper scan,
            // so this section depends on the upper section having run first.
            HOperatorSet.GenRegionPoints(out ho_Difference, hv_Row2, hv_Column2);
            ho_RegionMoved.Dispose();
            // Shifting down by one row and subtracting leaves the pixels just below each lower
            // boundary.
            HOperatorSet.MoveRegion(ho_ImageClose, out ho_RegionMoved, 1, 0);
            ho_RegionEdge.Dispose();
            HOperatorSet.Difference(ho_RegionMoved, ho_ImageClose, out ho_RegionEdge);
            ho_RegionDilation.Dispose();
            // The bottom edge is grown 7 rows tall and opened with a 41x1 element. That keeps only
            // stretches at least 41 columns long, stricter than the 21 used for the top.
            HOperatorSet.DilationRectangle1(ho_RegionEdge, out ho_RegionDilation, 1, 7);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 41, 1);
            ho_ConnectedRegions1.Dispose();
            HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_SelectedRegions5.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions5, (new HTuple("column1")).TupleConcat(
                    "column2"), "and", (new HTuple(2)).TupleConcat(2), (hv_width - 2).TupleConcat(hv_width - 2));
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                HObject ExpTmpOutVar_0;
                // In addition, each stretch's centre row must lie between 2 and height-5, which
                // removes a boundary lying at the very bottom of the image.
                HOperatorSet.SelectShape(ho_SelectedRegions5, out ExpTmpOutVar_0, "row", "and", 2, hv_Height - 5);
                ho_SelectedRegions5.Dispose();
                ho_SelectedRegions5 = ExpTmpOutVar_0;
            }
            ho_RegionOpening.Dispose();
            HOperatorSet.Union1(ho_SelectedRegions5, out ho_RegionOpening);
            {
                HObject ExpTmpOutVar_0;
                // A bottom point survives only if it lies within three rows of such a bottom
                // stretch, given the 7-row growth.
                HOperatorSet.Intersection(ho_Difference, ho_RegionOpening, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple(hv_SLideBool.TupleGreater(0))) != 0)
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Difference, ho_Canny, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_Difference, out ExpTmpOutVar_0);
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_Difference, out ExpTmpOutVar_0, "first_point", "true", "column");
                ho_Difference.Dispose();
                ho_Difference = ExpTmpOutVar_0;
            }
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Difference, out hv_Area, out hv_Row, out hv_Column);
            // The lower section mirrors the upper one: more than 3 points, 80x1 rectangles, a
            // split at half width, and the result goes to ho_o_LineD.
            if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(3))) != 0)
            {
                ho_RegionPoints2.Dispose();
                HOperatorSet.GenRegionPoints(out ho_RegionPoints2, hv_Row, hv_Column);
                hv_Number.Dispose();
                hv_Number = new HTuple(hv_Row.TupleLength());
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang.Dispose();
                    HOperatorSet.AngleLx(hv_Row.TupleSelectRange(0, hv_Number - 2), hv_Column.TupleSelectRange(0, hv_Number - 2),
                        hv_Row.TupleSelectRange(1, hv_Number - 1), hv_Column.TupleSelectRange(1, hv_Number - 1), out hv_Ang);
                }
                hv_AngSorted.Dispose();
                HOperatorSet.TupleSort(hv_Ang, out hv_AngSorted);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_AngMiddle.Dispose();
                    HOperatorSet.TupleSelectRange(hv_AngSorted, (new HTuple(0)).TupleMax2(((hv_Number - 1) / 2) - 2),
                        (hv_Number - 2).TupleMin2(((hv_Number - 1) / 2) + 2), out hv_AngMiddle);
                }
                hv_Ang.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Ang = hv_AngMiddle.TupleMean();
                }
                hv_Phi.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, hv_Ang, out hv_Phi);
                hv_Length1.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 80, out hv_Length1);
                hv_Length2.Dispose();
                HOperatorSet.TupleGenConst(hv_Number, 1, out hv_Length2);
                ho_Rectangle.Dispose();
                HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, hv_Length1, hv_Length2);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_Rectangle, ho_RegionPoints2, out ho_RegionIntersection);
                ho_SelectedRegions3.Dispose();
                HOperatorSet.SelectShape(ho_RegionIntersection, out ho_SelectedRegions3, "max_diameter", "and",
                    hv_thresholdmin, 99999);
                ho_RegionUnion1.Dispose();
                HOperatorSet.Union1(ho_SelectedRegions3, out ho_RegionUnion1);
                ho_RegionUnion2.Dispose();
                HOperatorSet.Union1(ho_Rectangle, out ho_RegionUnion2);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_HalfLine.Dispose();
                    HOperatorSet.GenRegionHline(out ho_HalfLine, (new HTuple(0)).TupleRad(), hv_width / 2);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionUnion2, ho_HalfLine, out ExpTmpOutVar_0);
                    ho_RegionUnion2.Dispose();
                    ho_RegionUnion2 = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionUnion2, out ho_ConnectedRegions2);
                hv_AreaPart.Dispose(); hv_RowPart.Dispose(); hv_ColumnPart.Dispose();
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_AreaPart, out hv_RowPart, out hv_ColumnPart);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Image2.Dispose();
                    HOperatorSet.GenImageConst(out ho_Image2, "byte", new HTuple(hv_RowPart.TupleLength()),
                        new HTuple(hv_RowPart.TupleLength()));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Rectangle1.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle1, 0, 0, (new HTuple(-45)).TupleRad(), 100, 0.1);
                }
                ho_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_Image2, ho_Rectangle1, out ho_RegionDifference1);
                hv_Index1.Dispose(); hv_Index2.Dispose();
                HOperatorSet.GetRegionPoints(ho_RegionDifference1, out hv_Index1, out hv_Index2);
                if ((int)(new HTuple((new HTuple(hv_Index1.TupleLength())).TupleGreater(1))) != 0)
                {
                    hv_RowBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index1, out hv_RowBegin);
                    hv_ColBegin.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index1, out hv_ColBegin);
                    hv_RowEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_RowPart, hv_Index2, out hv_RowEnd);
                    hv_ColEnd.Dispose();
                    HOperatorSet.TupleSelect(hv_ColumnPart, hv_Index2, out hv_ColEnd);
                    hv_Angle2.Dispose();
                    HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowEnd, hv_ColEnd, out hv_Angle2);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length1.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 5000, out hv_Length1);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Length2.Dispose();
                        HOperatorSet.TupleGenConst(new HTuple(hv_RowEnd.TupleLength()), 10, out hv_Length2);
                    }
                    ho_Rectangle2.Dispose();
                    HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_RowBegin, hv_ColBegin, hv_Angle2, hv_Length1,
                        hv_Length2);
                    ho_RegionIntersection1.Dispose();
                    HOperatorSet.Intersection(ho_Rectangle2, ho_RegionUnion2, out ho_RegionIntersection1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.SelectShapeStd(ho_RegionIntersection1, out ExpTmpOutVar_0, "max_area", 70);
                        ho_RegionIntersection1.Dispose();
                        ho_RegionIntersection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_RegionIntersection1, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Phi3.Dispose(); hv_Length13.Dispose(); hv_Length23.Dispose();
                    HOperatorSet.SmallestRectangle2(ho_RegionUnion1, out hv_Row3, out hv_Column3, out hv_Phi3,
                        out hv_Length13, out hv_Length23);
                    if ((int)(new HTuple(hv_Length13.TupleLess(1000))) != 0)
                    {
                        ho_RegionUnion1.Dispose();
                        HOperatorSet.Union1(ho_RegionIntersection1, out ho_RegionUnion1);
                    }
                }
                else
                {
                    ho_ConnectedRegions3.Dispose();
                    HOperatorSet.Connection(ho_RegionUnion1, out ho_ConnectedRegions3);
                    ho_SelectedRegions6.Dispose();
                    HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedRegions6, "max_area", 70);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_RegionUnion1, ho_SelectedRegions6, out ExpTmpOutVar_0);
                        ho_RegionUnion1.Dispose();
                        ho_RegionUnion1 = ExpTmpOutVar_0;
                    }
                }
                ho_o_LineD.Dispose();
                // The lower inliers go to GenStdEdgeLineDist with the same arguments as the upper
                // inliers.
                GenStdEdgeLineDist(ho_RegionUnion1, out ho_o_LineD, "column", hv_Height, 40);
            }

            //======================corners======================
            ho_RegionLines.Dispose();
            // Upper and lower lines are joined so that each side line can be tested against both
            // in one intersection.
            HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionLines);
            ho_RegionDilation1.Dispose();
            // The left line is widened by 3 columns so it shares pixels with an upper or lower
            // line it crosses. Each shared patch becomes one crossing component.
            HOperatorSet.DilationRectangle1(ho_o_LineL, out ho_RegionDilation1, 3, 1);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionLines, out ho_RegionIntersection2);
            ho_ConnectedRegions4.Dispose();
            HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions4);
            ho_SortedRegions.Dispose();
            // Sorting by row makes the first crossing the uppermost one. AreaCenter then gives the
            // centre of every crossing in top-to-bottom order.
            HOperatorSet.SortRegion(ho_ConnectedRegions4, out ho_SortedRegions, "first_point", "true", "row");
            hv_AreaCorner.Dispose(); hv_RowCornerL.Dispose(); hv_ColCornerL.Dispose();
            HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaCorner, out hv_RowCornerL, out hv_ColCornerL);
            ho_RegionDilation1.Dispose();
            // The right line is handled the same way to get its crossings in top-to-bottom order.
            HOperatorSet.DilationRectangle1(ho_o_LineR, out ho_RegionDilation1, 3, 1);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionLines, out ho_RegionIntersection2);
            ho_ConnectedRegions4.Dispose();
            HOperatorSet.Connection(ho_RegionIntersection2, out ho_ConnectedRegions4);
            ho_SortedRegions.Dispose();
            HOperatorSet.SortRegion(ho_ConnectedRegions4, out ho_SortedRegions, "first_point", "true", "row");
            hv_AreaCorner.Dispose(); hv_RowCornerR.Dispose(); hv_ColCornerR.Dispose();
            HOperatorSet.AreaCenter(ho_SortedRegions, out hv_AreaCorner, out hv_RowCornerR, out hv_ColCornerR);
            ho_RegionUnion3.Dispose();
            HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionUnion3);
            {
                HObject ExpTmpOutVar_0;
                // All four lines are combined and clipped to the image domain, so anything drawn
                // outside the image is dropped before filling.
                HOperatorSet.Union2(ho_RegionLines, ho_RegionUnion3, out ExpTmpOutVar_0);
                ho_RegionLines.Dispose();
                ho_RegionLines = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionLines, ho_Image, out ExpTmpOutVar_0);
                ho_RegionLines.Dispose();
                ho_RegionLines = ExpTmpOutVar_0;
            }
            ho_RegionFillUp.Dispose();
            // FillUp fills the area enclosed by the four lines.
            HOperatorSet.FillUp(ho_RegionLines, out ho_RegionFillUp);
            ho_RegionOpening8.Dispose();
            // The 5x5 opening removes every part of the filled region narrower than 5 pixels, such
            // as line ends that stick out past the enclosed area. The result is returned as
            // ho_RegionOpening8 whether or not corners are found.
            HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening8, 5, 5);
            hv_RowCorner.Dispose();
            hv_RowCorner = new HTuple();
            hv_ColCorner.Dispose();
            hv_ColCorner = new HTuple();
            // Corners are built only when each side line has at least two crossings. Only the
            // first two of each in the row sort are used, giving first left, first right, second
            // left, second right.
            if ((int)((new HTuple((new HTuple(hv_RowCornerL.TupleLength())).TupleGreater(1))).TupleAnd(
                new HTuple((new HTuple(hv_RowCornerR.TupleLength())).TupleGreater(1)))) != 0)
            {
                hv_RowCorner.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_RowCorner = new HTuple();
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(0));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(0));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerL.TupleSelect(1));
                    hv_RowCorner = hv_RowCorner.TupleConcat(hv_RowCornerR.TupleSelect(1));
                }
                hv_ColCorner.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_ColCorner = new HTuple();
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(0));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(0));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerL.TupleSelect(1));
                    hv_ColCorner = hv_ColCorner.TupleConcat(hv_ColCornerR.TupleSelect(1));
                }
            }
            // Four entries exist only when the previous block ran, so this branch is the
            // corner-found case and the else branch is the fallback.
            if ((int)(new HTuple((new HTuple(hv_RowCorner.TupleLength())).TupleGreater(3))) != 0)
            {
                // A mean diameter below 1, for example 0, means it is estimated here from the
                // enclosed region; any other value is used as given.
                if ((int)(new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleLess(1))) != 0)
                {
                    ho_RegionErosion1.Dispose();
                    // Eroding horizontally by 5 and subtracting leaves a two-column strip along
                    // the left and right boundaries of the enclosed region. The 1x7 opening keeps
                    // strip pieces at least 7 rows tall.
                    HOperatorSet.ErosionRectangle1(ho_RegionOpening8, out ho_RegionErosion1, 5, 1);
                    ho_RegionDifference2.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening8, ho_RegionErosion1, out ho_RegionDifference2);
                    ho_RegionOpening1.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening1, 1, 7);
                    ho_RegionDilation2.Dispose();
                    // ho_ImageResult1 is widened by 3 columns each way, and the strip pixels
                    // within that reach are removed. Only strip pieces lying over the saturated
                    // areas masked at the start remain.
                    HOperatorSet.DilationRectangle1(ho_ImageResult1, out ho_RegionDilation2, 7, 1);
                    ho_RegionDifference3.Dispose();
                    HOperatorSet.Difference(ho_RegionOpening1, ho_RegionDilation2, out ho_RegionDifference3);
                    ho_ConnectedRegions5.Dispose();
                    HOperatorSet.Connection(ho_RegionDifference3, out ho_ConnectedRegions5);
                    hv_DiamRow1.Dispose(); hv_DiamColumn1.Dispose(); hv_DiamRow2.Dispose(); hv_DiamColumn2.Dispose(); hv_Diameter.Dispose();
                    // DiameterRegion returns the largest pixel distance within each remaining
                    // piece.
                    HOperatorSet.DiameterRegion(ho_ConnectedRegions5, out hv_DiamRow1, out hv_DiamColumn1,
                        out hv_DiamRow2, out hv_DiamColumn2, out hv_Diameter);
                    // More than two pieces are needed. With two or fewer, the value stays below 1,
                    // so the CalBigCornerLine test below fails and CalSmallCornerLine is used.
                    if ((int)(new HTuple((new HTuple(hv_Diameter.TupleLength())).TupleGreater(2))) != 0)
                    {
                        hv_DiameterSorted.Dispose();
                        HOperatorSet.TupleSort(hv_Diameter, out hv_DiameterSorted);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_DiameterInner.Dispose();
                            // The smallest and largest diameters are dropped and the rest are
                            // averaged. For example, diameters 40, 95, 100, 105 and 300 give a
                            // mean of 100.
                            HOperatorSet.TupleRemove(hv_DiameterSorted, (new HTuple(0)).TupleConcat(
                                (new HTuple(hv_DiameterSorted.TupleLength())) - 1), out hv_DiameterInner);
                        }
                        hv_MeanDiameterD_COPY_INP_TMP.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MeanDiameterD_COPY_INP_TMP = hv_DiameterInner.TupleMean();
                        }
                    }
                }
                // Above 70, CalBigCornerLine receives the enclosed region, ho_ImageResult1, the
                // four lines, the diameter and the corners. It returns the corner region and
                // replaces hv_SlideLength.
                if ((int)(new HTuple(hv_MeanDiameterD_COPY_INP_TMP.TupleGreater(70))) != 0)
                {
                    ho_CornerRegion.Dispose();
                    hv_SlideLength.Dispose();
                    CalBigCornerLine(ho_RegionOpening8, ho_ImageResult1, ho_o_LineL, ho_o_LineU, ho_o_LineR,
                        ho_o_LineD, out ho_CornerRegion, hv_MeanDiameterD_COPY_INP_TMP, hv_RowCorner, hv_ColCorner,
                        out hv_SlideLength);
                    ho_StdCellRegion.Dispose();
                    // The standard region is the enclosed region with that corner region removed.
                    HOperatorSet.Difference(ho_RegionOpening8, ho_CornerRegion, out ho_StdCellRegion);
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleDiag1.Dispose();
                        // AngleDiag1 is the direction from corner 0 to corner 2, the two crossings
                        // of the left line. AngleDiag2 is the direction from corner 1 to corner 3
                        // on the right line.
                        HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                            hv_RowCorner.TupleSelect(2), hv_ColCorner.TupleSelect(2), out hv_AngleDiag1);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleDiag2.Dispose();
                        HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1),
                            hv_RowCorner.TupleSelect(3), hv_ColCorner.TupleSelect(3), out hv_AngleDiag2);
                    }
                    hv_AngleDev.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Each deviation is the absolute value of |angle| minus 90 degrees, in
                        // radians, so a line running straight down the image gives 0. For example,
                        // angles of -88 and -91 degrees give deviations of 2 and 1 degrees.
                        hv_AngleDev = (((hv_AngleDiag1.TupleConcat(hv_AngleDiag2)).TupleAbs()) - ((new HTuple(90)).TupleRad()
                            )).TupleAbs();
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_IndexMin.Dispose();
                        // TupleFind returns every index of the minimum deviation, and only the
                        // first one is used, so a tie picks the left line.
                        HOperatorSet.TupleFind(hv_AngleDev, hv_AngleDev.TupleMin(), out hv_IndexMin);
                    }
                    hv_AnglePlus.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // The smaller deviation is shifted by +45 and -45 degrees. A 1-degree
                        // deviation gives 46 and -44 degrees.
                        hv_AnglePlus = (hv_AngleDev.TupleSelect(hv_IndexMin.TupleSelect(0))) + ((new HTuple(45)).TupleRad());
                    }
                    hv_AngleMinus.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleMinus = (hv_AngleDev.TupleSelect(hv_IndexMin.TupleSelect(0))) - ((new HTuple(45)).TupleRad());
                    }
                    hv_CornerAngles.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_CornerAngles = new HTuple();
                        // Angles are listed per corner in the corner order above: plus, minus,
                        // minus, plus.
                        hv_CornerAngles = hv_CornerAngles.TupleConcat(hv_AnglePlus, hv_AngleMinus, hv_AngleMinus, hv_AnglePlus);
                    }
                    hv_CornerSigns.Dispose();
                    hv_CornerSigns = new HTuple();
                    // The signs 1, -1, 1, -1 follow the same corner order and go, with the angles,
                    // the diameter and the original image, to CalSmallCornerLine.
                    hv_CornerSigns[0] = 1;
                    hv_CornerSigns[1] = -1;
                    hv_CornerSigns[2] = 1;
                    hv_CornerSigns[3] = -1;
                    ho_CornerRegion.Dispose();
                    CalSmallCornerLine(ho_RegionOpening8, ho_Image, out ho_CornerRegion, hv_MeanDiameterD_COPY_INP_TMP,
                        hv_RowCorner, hv_ColCorner, hv_CornerAngles, hv_CornerSigns);
                    ho_RegionDifference4.Dispose();
                    // Removing the corner region can split the enclosed region into pieces.
                    HOperatorSet.Difference(ho_RegionOpening8, ho_CornerRegion, out ho_RegionDifference4);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_RegionDifference4, out ExpTmpOutVar_0);
                        ho_RegionDifference4.Dispose();
                        ho_RegionDifference4 = ExpTmpOutVar_0;
                    }
                    ho_StdCellRegion.Dispose();
                    // Only the connected piece with the largest area becomes the standard cell
                    // region.
                    HOperatorSet.SelectShapeStd(ho_RegionDifference4, out ho_StdCellRegion, "max_area", 70);
                }
            }
            else
            {
                ho_ZoomedImage1.Dispose();
                // In the fallback case, where four corners were not found, the image is halved
                // twice, giving a quarter of the size in each direction.
                HOperatorSet.ZoomImageFactor(ho_Image, out ho_ZoomedImage1, 0.5, 0.5, "constant");
                ho_ZoomedImage2.Dispose();
                HOperatorSet.ZoomImageFactor(ho_ZoomedImage1, out ho_ZoomedImage2, 0.5, 0.5, "constant");
                ho_ImageOpening.Dispose();
                // The 11x11 gray opening removes bright details smaller than the element.
                // Subtracting it with an offset of 128 gives 128 plus the local excess brightness,
                // because the opening never exceeds the original.
                HOperatorSet.GrayOpeningRect(ho_ZoomedImage2, out ho_ImageOpening, 11, 11);
                ho_ImageSub.Dispose();
                HOperatorSet.SubImage(ho_ZoomedImage2, ho_ImageOpening, out ho_ImageSub, 1, 128);
                ho_RegionBright.Dispose();
                // Thresholding at 158 keeps pixels at least 30 gray levels brighter than their
                // opened surroundings.
                HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 158, 255);
                ho_RegionClosing1.Dispose();
                // The 31x31 closing merges nearby bright spots, and the 41x41 opening keeps only
                // blobs that contain a 41x41 square, measured in quarter-scale pixels.
                HOperatorSet.ClosingRectangle1(ho_RegionBright, out ho_RegionClosing1, 31, 31);
                ho_RegionOpening5.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening5, 41, 41);
                ho_ConnectedRegions7.Dispose();
                HOperatorSet.Connection(ho_RegionOpening5, out ho_ConnectedRegions7);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_BadCellRegion.Dispose();
                    // The area limits are in quarter-scale pixels, hence the division by 16. For a
                    // 2000x2000 image they run from 200*200/16 = 2500 up to 250000, i.e. from 1%
                    // of the frame to the whole frame.
                    HOperatorSet.SelectShape(ho_ConnectedRegions7, out ho_BadCellRegion, "area", "and",
                        0.1 * hv_Height * 0.1 * hv_width / 16, hv_Height * hv_width / 16);
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Scaling the regions by 4 in both directions brings them back to the
                    // coordinates of the input image.
                    HOperatorSet.ZoomRegion(ho_BadCellRegion, out ExpTmpOutVar_0, 4, 4);
                    ho_BadCellRegion.Dispose();
                    ho_BadCellRegion = ExpTmpOutVar_0;
                }
                hv_AreaBad.Dispose(); hv_RowBad.Dispose(); hv_ColumnBad.Dispose();
                HOperatorSet.AreaCenter(ho_BadCellRegion, out hv_AreaBad, out hv_RowBad, out hv_ColumnBad);
                // Status 1 is set when the area test on the selected bad regions succeeds, and
                // status 3 otherwise.
                if ((int)(new HTuple(hv_AreaBad.TupleGreater(0))) != 0)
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

            //======================cell break======================
            ho_RegionOutside.Dispose();
            // This is everything outside the standard region. In the fallback branch it is the
            // whole domain, because ho_StdCellRegion stays empty there.
            HOperatorSet.Difference(ho_Image, ho_StdCellRegion, out ho_RegionOutside);
            ho_RegionUnion4.Dispose();
            // The saturated pixels found at the start are added to the outside region.
            HOperatorSet.Union2(ho_RegionOutside, ho_Regiondif1, out ho_RegionUnion4);
            ho_RegionOpening6.Dispose();
            // After an 11x5 opening, only connected pieces of at least 100000 pixels are kept.
            HOperatorSet.OpeningRectangle1(ho_RegionUnion4, out ho_RegionOpening6, 11, 5);
            ho_ConnectedRegions6.Dispose();
            HOperatorSet.Connection(ho_RegionOpening6, out ho_ConnectedRegions6);
            ho_SelectedRegions8.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions6, out ho_SelectedRegions8, "area", "and", 100000, 999999999);
            ho_RegionDifference5.Dispose();
            // Removing the outside again leaves only the parts of those large pieces that lie
            // inside the standard region.
            HOperatorSet.Difference(ho_SelectedRegions8, ho_RegionOutside, out ho_RegionDifference5);
            ho_RegionOpening7.Dispose();
            // Parts whose core contains an 11x11 square are grown by 41x41, i.e. 20 pixels each
            // way, and cut back to ho_RegionDifference5. Only areas near a substantial core remain
            // as the break region.
            HOperatorSet.OpeningRectangle1(ho_RegionDifference5, out ho_RegionOpening7, 11, 11);
            ho_RegionDilation3.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening7, out ho_RegionDilation3, 41, 41);
            ho_RegionCellBreak.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation3, ho_RegionDifference5, out ho_RegionCellBreak);
            ho_RegionWhite.Dispose();
            // The break region is then limited to pixels at 240 or brighter.
            HOperatorSet.Threshold(ho_Image, out ho_RegionWhite, 240, 255);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_RegionCellBreak, ho_RegionWhite, out ExpTmpOutVar_0);
                ho_RegionCellBreak.Dispose();
                ho_RegionCellBreak = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // A final 7x7 opening drops thin remnants left by the brightness cut.
                HOperatorSet.OpeningRectangle1(ho_RegionCellBreak, out ExpTmpOutVar_0, 7, 7);
                ho_RegionCellBreak.Dispose();
                ho_RegionCellBreak = ExpTmpOutVar_0;
            }

            // The normal exit releases every local iconic object. The out parameters are not
            // disposed here and are returned as they stand.
            ho_ImageSmooth.Dispose();
            ho_Sobel.Dispose();
            ho_Canny.Dispose();
            ho_Regiondif1.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionBorder.Dispose();
            ho_ImageResult1.Dispose();
            ho_ImageClose.Dispose();
            ho_Lines.Dispose();
            ho_Intersection1.Dispose();
            ho_RegionTrans.Dispose();
            ho_Difference.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionPoints2.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionIntersection.Dispose();
            ho_SelectedRegions3.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionUnion2.Dispose();
            ho_HalfLine.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_Image2.Dispose();
            ho_Rectangle1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_Rectangle2.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_SelectedRegions6.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionEdge.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_SelectedRegions5.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_ConnectedRegions4.Dispose();
            ho_SortedRegions.Dispose();
            ho_RegionUnion3.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference2.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionDifference3.Dispose();
            ho_ConnectedRegions5.Dispose();
            ho_CornerRegion.Dispose();
            ho_RegionDifference4.Dispose();
            ho_ZoomedImage1.Dispose();
            ho_ZoomedImage2.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening5.Dispose();
            ho_ConnectedRegions7.Dispose();
            ho_RegionOutside.Dispose();
            ho_RegionUnion4.Dispose();
            ho_RegionOpening6.Dispose();
            ho_ConnectedRegions6.Dispose();
            ho_SelectedRegions8.Dispose();
            ho_RegionDifference5.Dispose();
            ho_RegionOpening7.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionWhite.Dispose();

            // The local control tuples, including the diameter copy, are released in the same way.
            hv_MeanDiameterD_COPY_INP_TMP.Dispose();
            hv_SLideBool.Dispose();
            hv_thresholdmin.Dispose();
            hv_width.Dispose();
            hv_Height.Dispose();
            hv_RowHline.Dispose();
            hv_c.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Number.Dispose();
            hv_Ang.Dispose();
            hv_AngSorted.Dispose();
            hv_AngMiddle.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_AreaPart.Dispose();
            hv_RowPart.Dispose();
            hv_ColumnPart.Dispose();
            hv_Index1.Dispose();
            hv_Index2.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();
            hv_Angle2.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Phi3.Dispose();
            hv_Length13.Dispose();
            hv_Length23.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_AreaCorner.Dispose();
            hv_RowCornerL.Dispose();
            hv_ColCornerL.Dispose();
            hv_RowCornerR.Dispose();
            hv_ColCornerR.Dispose();
            hv_DiamRow1.Dispose();
            hv_DiamColumn1.Dispose();
            hv_DiamRow2.Dispose();
            hv_DiamColumn2.Dispose();
            hv_Diameter.Dispose();
            hv_DiameterSorted.Dispose();
            hv_DiameterInner.Dispose();
            hv_AngleDiag1.Dispose();
            hv_AngleDiag2.Dispose();
            hv_AngleDev.Dispose();
            hv_IndexMin.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_AreaBad.Dispose();
            hv_RowBad.Dispose();
            hv_ColumnBad.Dispose();
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released before the exception leaves the
            // method.
            ho_ImageSmooth.Dispose();
            ho_Sobel.Dispose();
            ho_Canny.Dispose();
            ho_Regiondif1.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionBorder.Dispose();
            ho_ImageResult1.Dispose();
            ho_ImageClose.Dispose();
            ho_Lines.Dispose();
            ho_Intersection1.Dispose();
            ho_RegionTrans.Dispose();
            ho_Difference.Dispose();
            ho_RegionErosion.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionPoints2.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionIntersection.Dispose();
            ho_SelectedRegions3.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionUnion2.Dispose();
            ho_HalfLine.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_Image2.Dispose();
            ho_Rectangle1.Dispose();
            ho_RegionDifference1.Dispose();
            ho_Rectangle2.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_ConnectedRegions3.Dispose();
            ho_SelectedRegions6.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionEdge.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_SelectedRegions5.Dispose();
            ho_RegionLines.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_ConnectedRegions4.Dispose();
            ho_SortedRegions.Dispose();
            ho_RegionUnion3.Dispose();
            ho_RegionFillUp.Dispose();
            ho_RegionErosion1.Dispose();
            ho_RegionDifference2.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionDifference3.Dispose();
            ho_ConnectedRegions5.Dispose();
            ho_CornerRegion.Dispose();
            ho_RegionDifference4.Dispose();
            ho_ZoomedImage1.Dispose();
            ho_ZoomedImage2.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageSub.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening5.Dispose();
            ho_ConnectedRegions7.Dispose();
            ho_RegionOutside.Dispose();
            ho_RegionUnion4.Dispose();
            ho_RegionOpening6.Dispose();
            ho_ConnectedRegions6.Dispose();
            ho_SelectedRegions8.Dispose();
            ho_RegionDifference5.Dispose();
            ho_RegionOpening7.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionWhite.Dispose();

            hv_MeanDiameterD_COPY_INP_TMP.Dispose();
            hv_SLideBool.Dispose();
            hv_thresholdmin.Dispose();
            hv_width.Dispose();
            hv_Height.Dispose();
            hv_RowHline.Dispose();
            hv_c.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Number.Dispose();
            hv_Ang.Dispose();
            hv_AngSorted.Dispose();
            hv_AngMiddle.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_AreaPart.Dispose();
            hv_RowPart.Dispose();
            hv_ColumnPart.Dispose();
            hv_Index1.Dispose();
            hv_Index2.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();
            hv_Angle2.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Phi3.Dispose();
            hv_Length13.Dispose();
            hv_Length23.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_AreaCorner.Dispose();
            hv_RowCornerL.Dispose();
            hv_ColCornerL.Dispose();
            hv_RowCornerR.Dispose();
            hv_ColCornerR.Dispose();
            hv_DiamRow1.Dispose();
            hv_DiamColumn1.Dispose();
            hv_DiamRow2.Dispose();
            hv_DiamColumn2.Dispose();
            hv_Diameter.Dispose();
            hv_DiameterSorted.Dispose();
            hv_DiameterInner.Dispose();
            hv_AngleDiag1.Dispose();
            hv_AngleDiag2.Dispose();
            hv_AngleDev.Dispose();
            hv_IndexMin.Dispose();
            hv_AnglePlus.Dispose();
            hv_AngleMinus.Dispose();
            hv_CornerAngles.Dispose();
            hv_CornerSigns.Dispose();
            hv_AreaBad.Dispose();
            hv_RowBad.Dispose();
            hv_ColumnBad.Dispose();

            // The caught exception object itself is rethrown, so the caller receives the original
            // HALCON error.
            throw HDevExpDefaultException;
        }
    }
}
