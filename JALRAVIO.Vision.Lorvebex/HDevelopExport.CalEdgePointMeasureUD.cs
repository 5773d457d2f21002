/*
 * Finds an edge row in an image, and separately picks a channel code and gray limit from the
 * brightness of a region's two end strips, using HALCON operators throughout.
 * CalEdgePointMeasureUD smooths the image and measures gray-value edges inside a rectangle fitted
 * to its horizontally trimmed domain. It then either filters those edges or, when none are found,
 * derives one row from a thresholded region, and returns the edge tuples with a line region at the
 * largest row for "D" or the smallest row otherwise. CalEdgePointSelChannel compares mean gray
 * values of Image and Image1 in two border strips of Image's domain and returns code 1 or 3 with a
 * limit floored at 250 or 200. The two methods share no state; each creates and disposes its own
 * locals and rethrows any HalconException after disposing them.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Procedures 
    // Local procedures 
    public void CalEdgePointMeasureUD(HObject ho_Image, out HObject ho_Region,
        HTuple hv_UpOrDown, out HTuple hv_RowEdge, out HTuple hv_ColumnEdge)
    {
        // Local iconic variables 
        HObject ho_ImageOpening, ho_ImageReduced;
        // The domain of ho_Image drives all geometry here: the trimmed region, the measure
        // rectangle and the final clipping all come from it. UpOrDown is only ever compared with
        // "D", so any other value, including "U", takes the upper-side branches. On return RowEdge
        // and ColumnEdge hold every kept edge, while ho_Region holds only the line through the
        // selected extreme row.
        HObject ho_ImageReduced1, ho_Rectangle = null, ho_EdgeContours = null;
        HObject ho_EdgeContours1 = null, ho_srhPro = null, ho_srhPro1 = null;
        HObject ho_ObjectSelected = null, ho_ConnectedRegions1 = null;
        HObject ho_ConnectedRegions2 = null, ho_ImageThreshold = null;
        HObject ho_RegionClosing = null, ho_RegionOpening = null, ho_RegionMoved = null;
        HObject ho_RegionDifference = null, ho_Line1 = null;
        // Local control variables 
        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
        HTuple hv_Length2 = new HTuple(), hv_MeasureHandle1 = new HTuple();
        HTuple hv_Number = new HTuple(), hv_Area = new HTuple();
        HTuple hv_Area1 = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Indices = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_EdgeContours);
        HOperatorSet.GenEmptyObj(out ho_EdgeContours1);
        HOperatorSet.GenEmptyObj(out ho_srhPro);
        HOperatorSet.GenEmptyObj(out ho_srhPro1);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_ImageThreshold);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_Line1);
        HOperatorSet.GenEmptyObj(out ho_Region);
        //UD上下
        hv_RowEdge = new HTuple();
        hv_ColumnEdge = new HTuple();

        try
        {

            ho_ImageOpening.Dispose();
            // Gray opening with an 11-row by 31-column mask, then closing with a 31-row by
            // 1-column mask, smooths the image; the smoothed copy, not ho_Image itself, is what
            // gets measured and thresholded later.
            HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageOpening, 11, 31);
            // The result goes to a temporary first, so the previous object is disposed only after
            // the operator has finished reading it.
            HObject ExpTmpOutVar_0;
            HOperatorSet.GrayClosingRect(ho_ImageOpening, out ExpTmpOutVar_0, 31, 1);
            ho_ImageOpening.Dispose();
            ho_ImageOpening = ExpTmpOutVar_0;
            hv_Width.Dispose(); hv_Height.Dispose();
            // Width and Height come from the unfiltered image; they size the measure object and
            // set the row limits used by SelectShape below.
            HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
            ho_ImageReduced.Dispose();
            // Erodes the domain of ho_Image with a rectangle 50 wide and 1 high. This trims about
            // 25 columns at each side and keeps every row; despite its name, ho_ImageReduced is a
            // region.
            HOperatorSet.ErosionRectangle1(ho_Image, out ho_ImageReduced, 50, 1);
            hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
            // The smallest rotated rectangle around the trimmed domain supplies the centre, angle
            // Phi and half-lengths of the measure rectangle. Phi is reused as the orientation of
            // both line regions later.
            HOperatorSet.SmallestRectangle2(ho_ImageReduced, out hv_Row1, out hv_Column1,
                out hv_Phi, out hv_Length1, out hv_Length2);
            hv_MeasureHandle1.Dispose();
            // Builds the measure object over that rectangle for an image of Width by Height with
            // nearest-neighbour sampling; CloseMeasure releases it before the normal return.
            HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_Phi,
                hv_Length1, hv_Length2, hv_Width, hv_Height,
                "nearest_neighbor", out hv_MeasureHandle1);
            ho_ImageReduced1.Dispose();
            // Restricts the smoothed image to the trimmed domain, so MeasurePos reads filtered
            // gray values only inside it.
            HOperatorSet.ReduceDomain(ho_ImageOpening, ho_ImageReduced, out ho_ImageReduced1
                );
            hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); //高光
            hv_Number.Dispose(); hv_Area.Dispose();
            // Uses sigma 1 and amplitude threshold 15, with all transitions and all edges kept.
            // The last two outputs are edge amplitudes and inter-edge distances; Number is
            // overwritten by AreaCenter further down.
            HOperatorSet.MeasurePos(ho_ImageReduced1, hv_MeasureHandle1, 1, 15, "all", "all",
                out hv_RowEdge, out hv_ColumnEdge, out hv_Number, out hv_Area);

            // A non-empty edge tuple takes the filtering branch. With no edge at all, the edge row
            // is derived instead from a thresholded region in the else branch.
            if ((int)(new HTuple(hv_RowEdge.TupleLength()).TupleGreater(0)) != 0)
            {
                //表面测试
                ho_Rectangle.Dispose();
                // Turns each measured edge point into a pixel of one region, so the edges can be
                // combined with region operators.
                HOperatorSet.GenRegionPoints(out ho_Rectangle, hv_RowEdge, hv_ColumnEdge);
                ho_EdgeContours.Dispose();
                // Dilating each point 151 columns wide and 1 row high gives a short horizontal bar
                // through every edge.
                HOperatorSet.DilationRectangle1(ho_Rectangle, out ho_EdgeContours, 151, 1);
                ho_EdgeContours1.Dispose();
                // Subtracting the bars removes the edge neighbourhoods from the trimmed domain;
                // Connection then splits what remains into separate pieces.
                HOperatorSet.Difference(ho_ImageReduced, ho_EdgeContours, out ho_EdgeContours1
                    );
                ho_srhPro.Dispose();
                HOperatorSet.Connection(ho_EdgeContours1, out ho_srhPro);
                // For "D", pieces whose bottom row exceeds Height-15 are dropped; otherwise pieces
                // whose top row is above row 15 are dropped, and the Height+1 bound never excludes
                // anything. With Height 1000, "D" keeps pieces ending at row 985 or higher up, and
                // the other case keeps pieces starting at row 15 or lower down.
                if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_srhPro1.Dispose();
                        HOperatorSet.SelectShape(ho_srhPro, out ho_srhPro1, "row2", "and",
                            0, hv_Height - 15);
                    }
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_srhPro1.Dispose();
                        HOperatorSet.SelectShape(ho_srhPro, out ho_srhPro1, "row1", "and",
                            15, hv_Height + 1);
                    }
                }
                ho_ObjectSelected.Dispose();
                // Keeps only pieces whose mean gray value in the smoothed, reduced image lies
                // between 0 and 140, then merges them into one region.
                HOperatorSet.SelectGray(ho_srhPro1, ho_ImageReduced1, out ho_ObjectSelected,
                    "mean", "and", 0, 140);
                HObject ExpTmpOutVar_1;
                HOperatorSet.Union1(ho_ObjectSelected, out ExpTmpOutVar_1);
                ho_ObjectSelected.Dispose();
                ho_ObjectSelected = ExpTmpOutVar_1;
                HObject ExpTmpOutVar_2;
                // A closing 1 column wide and 55 rows high bridges vertical gaps of up to about 55
                // rows between the kept pieces.
                HOperatorSet.ClosingRectangle1(ho_ObjectSelected, out ExpTmpOutVar_2, 1, 55);
                ho_ObjectSelected.Dispose();
                ho_ObjectSelected = ExpTmpOutVar_2;
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_ConnectedRegions1,
                    1, 5);
                HObject ExpTmpOutVar_3;
                HOperatorSet.Difference(ho_ConnectedRegions1, ho_ObjectSelected, out ExpTmpOutVar_3
                    );
                ho_ConnectedRegions1.Dispose();
                ho_ConnectedRegions1 = ExpTmpOutVar_3;
                // The region used by the intersection is this dilation of the kept region, 1
                // column wide and 5 rows high, which grows it by about 2 rows above and below.
                ho_ConnectedRegions1.Dispose();
                HOperatorSet.DilationRectangle1(ho_ObjectSelected, out ho_ConnectedRegions1,
                    1, 5);
                ho_ConnectedRegions2.Dispose();
                // Intersecting with the edge-point region keeps only edges that fall inside the
                // grown dark region. Connection then treats each group of touching edge pixels as
                // one piece.
                HOperatorSet.Intersection(ho_ConnectedRegions1, ho_Rectangle, out ho_ConnectedRegions2
                    );
                HObject ExpTmpOutVar_4;
                HOperatorSet.Connection(ho_ConnectedRegions2, out ExpTmpOutVar_4);
                ho_ConnectedRegions2.Dispose();
                ho_ConnectedRegions2 = ExpTmpOutVar_4;
                hv_Number.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                // AreaCenter yields one area and one centre per piece; those centres become the
                // new edge coordinates.
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_Number, out hv_Row,
                    out hv_Column);
                // The edges are replaced only when the area tuple compares greater than 0;
                // otherwise RowEdge and ColumnEdge keep every MeasurePos result.
                if ((int)(new HTuple(hv_Number.TupleGreater(0))) != 0)
                {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row);
                    hv_ColumnEdge.Dispose();
                    hv_ColumnEdge = new HTuple(hv_Column);

                }
            }
            else
            {
                //背锡面
                ho_ImageThreshold.Dispose();
                // Without measured edges, smoothed pixels from 80 to 255 form the foreground. A
                // closing and then an opening, each 51 wide and 1 high, fill and remove horizontal
                // runs shorter than about 51 columns.
                HOperatorSet.Threshold(ho_ImageOpening, out ho_ImageThreshold, 80,
                    255);
                ho_RegionClosing.Dispose();
                HOperatorSet.ClosingRectangle1(ho_ImageThreshold, out ho_RegionClosing,
                    51, 1);
                ho_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening,
                    51, 1);
                // Shifting the region one row down for "D", or one row up otherwise, and
                // subtracting the unshifted region leaves a one-pixel rim. The rim lies just below
                // the foreground's bottom boundaries for "D", or just above its top boundaries
                // otherwise.
                if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
                {
                    ho_RegionMoved.Dispose();
                    HOperatorSet.MoveRegion(ho_RegionOpening, out ho_RegionMoved, 1,
                        0);
                }
                else
                {
                    ho_RegionMoved.Dispose();
                    HOperatorSet.MoveRegion(ho_RegionOpening, out ho_RegionMoved, -1,
                        0);
                }
                ho_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_RegionMoved, ho_RegionOpening, out ho_RegionDifference
                    );
                hv_Area1.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
                // AreaCenter of that single rim region gives one area, one row and one column,
                // which replace the edge tuples with single values.
                HOperatorSet.AreaCenter(ho_RegionDifference, out hv_Area1, out hv_RowEdge,
                    out hv_ColumnEdge);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Line1.Dispose();
                    // Builds a line from Phi and the rim row and clips it to the domain. The
                    // common step below rebuilds the same region, because TupleMax and TupleMin of
                    // a one-element tuple return that element.
                    HOperatorSet.GenRegionHline(out ho_Line1, hv_Phi, hv_RowEdge.TupleSelect(
                        0));
                }
                ho_Region.Dispose();
                HOperatorSet.Intersection(ho_Line1, ho_Image, out ho_Region);

            }
            // For "D" the largest edge row is chosen, otherwise the smallest. TupleFind returns
            // every index holding that value, so equal rows give several indices; for example
            // RowEdge [120, 480, 480] under "D" gives indices [1, 2].
            if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Indices.Dispose();
                    HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMax(), out hv_Indices);
                }
            }
            else
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Indices.Dispose();
                    HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMin(), out hv_Indices);
                }
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_Line1.Dispose();
                // GenRegionHline takes Phi as orientation and the chosen row as distance. The line
                // is intersected with the domain of ho_Image to form the returned ho_Region.
                HOperatorSet.GenRegionHline(out ho_Line1, hv_Phi, hv_RowEdge.TupleSelect(
                    hv_Indices));
            }
            ho_Region.Dispose();
            HOperatorSet.Intersection(ho_Line1, ho_Image, out ho_Region);
            // Releases the measure object and every local; ho_Region, RowEdge and ColumnEdge are
            // outputs and stay alive for the caller.
            HOperatorSet.CloseMeasure(hv_MeasureHandle1);
            ho_ImageOpening.Dispose();
            ho_ImageReduced.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Rectangle.Dispose();
            ho_EdgeContours.Dispose();
            ho_EdgeContours1.Dispose();
            ho_srhPro.Dispose();
            ho_srhPro1.Dispose();
            ho_ObjectSelected.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_Line1.Dispose();
            ho_ImageThreshold.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionDifference.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_MeasureHandle1.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Indices.Dispose();
            hv_Area1.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the locals are disposed and the same exception object is rethrown,
            // so the caller sees the operator's own error.
            ho_ImageOpening.Dispose();
            ho_ImageReduced.Dispose();
            ho_ImageReduced1.Dispose();
            ho_Rectangle.Dispose();
            ho_EdgeContours.Dispose();
            ho_EdgeContours1.Dispose();
            ho_srhPro.Dispose();
            ho_srhPro1.Dispose();
            ho_ObjectSelected.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_Line1.Dispose();
            ho_ImageThreshold.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionDifference.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();
            hv_MeasureHandle1.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Indices.Dispose();
            hv_Area1.Dispose();

            throw HDevExpDefaultException;
        }
    }
    // Local procedures 
    public void CalEdgePointSelChannel(HObject ho_Image, HObject ho_Image1, HTuple hv_Row21,
        HTuple hv_Row11, HTuple hv_Column21, HTuple hv_Column11, out HTuple hv_SelImage,
        out HTuple hv_MM)
    {
        // Local iconic variables 

        HObject ho_ImageReduced1, ho_Region1, ho_ConnectedRegions;
        // Local control variables 
        HTuple hv_Mean1 = new HTuple(), hv_Deviation1 = new HTuple();
        // Only the extents Row21-Row11 and Column21-Column11 are used, plus Column21 or Row21
        // against 2660. ho_Image provides both the domain that is split into strips and one set of
        // gray values, and ho_Image1 is measured over the same strips. SelImage comes out as 1 or
        // 3, and MM as the gray limit.
        HTuple hv_Mean = new HTuple(), hv_Deviation = new HTuple();
        HTuple hv_Grater = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
        HOperatorSet.GenEmptyObj(out ho_Region1);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        hv_SelImage = new HTuple();
        hv_MM = new HTuple();
        try
        {
            // A region wider than tall splits into left and right end strips; a taller or square
            // region takes the else branch and splits into top and bottom strips.
            if ((int)(new HTuple((hv_Row21 - hv_Row11).TupleLess(hv_Column21 - hv_Column11))) != 0)
            {
                ho_Region1.Dispose();
                // Eroding the domain 201 wide and 1 high and subtracting the result leaves strips
                // about 100 columns wide at both ends. Connection separates them, and the code
                // reads them as index 0 and 1, so at least two pieces are needed.
                HOperatorSet.ErosionRectangle1(ho_Image, out ho_Region1, 201, 1);
                ho_ImageReduced1.Dispose();
                HOperatorSet.Difference(ho_Image, ho_Region1, out ho_ImageReduced1);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ImageReduced1, out ho_ConnectedRegions);
                hv_Mean1.Dispose(); hv_Deviation1.Dispose();
                // Mean1 holds per-strip means from ho_Image1 and Mean holds per-strip means from
                // ho_Image, both indexed by the same Connection order.
                HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Mean1, out hv_Deviation1
                    );
                hv_Mean.Dispose(); hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Mean, out hv_Deviation
                    );
                // Column21 above 2660 makes strip 1 the one tested for darkness and strip 0 the
                // one compared; otherwise the roles swap.
                if ((int)(new HTuple(hv_Column21.TupleGreater(2660))) != 0)
                {
                    //回避亮度低的干扰
                    hv_Grater.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Grater becomes 1 when both images' means in the tested strip are below
                        // 15, that is, when the larger of the two means is under 15.
                        hv_Grater = new HTuple(((hv_Mean1.TupleSelect(1)).TupleConcat(hv_Mean.TupleSelect(
                            1))).TupleMax()).TupleLess(15);
                    }
                    if ((int)(new HTuple(hv_Grater.TupleGreater(0))) != 0)
                    {
                        // With a dark tested strip, code 1 means Image1 is brighter in the
                        // compared strip and code 3 means it is not. MM is the larger compared
                        // mean plus 60, floored at 250, so a mean of 100 gives 250 and a mean of
                        // 210 gives 270.
                        if ((int)(new HTuple(hv_Mean1.TupleSelect(0).TupleGreater(hv_Mean.TupleSelect(
                            0)))) != 0)
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 1;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(250).TupleMax2(hv_Mean1.TupleSelect(0) + 60);
                            }
                        }
                        else
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 3;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(250).TupleMax2(hv_Mean.TupleSelect(0) + 60);
                            }
                        }
                    }
                    else if ((int)(new HTuple(hv_Mean1.TupleSelect(0).TupleGreater(
                        hv_Mean.TupleSelect(0)))) != 0)
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 3;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(250).TupleMax2(hv_Mean1.TupleSelect(0) + 60);
                        }
                    }
                    else
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 1;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(250).TupleMax2(hv_Mean.TupleSelect(0) + 60);
                        }
                    }
                }
                else
                {
                    //回避亮度低的干扰
                    hv_Grater.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Mirror of the branch above, with strip 0 tested for darkness and strip 1
                        // compared.
                        hv_Grater = new HTuple(((hv_Mean1.TupleSelect(0)).TupleConcat(hv_Mean.TupleSelect(
                            0))).TupleMax()).TupleLess(15);
                    }
                    if ((int)(new HTuple(hv_Grater.TupleGreater(0))) != 0)
                    {
                        if ((int)(new HTuple(hv_Mean1.TupleSelect(1).TupleGreater(
                            hv_Mean.TupleSelect(1)))) != 0)
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 1;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(250).TupleMax2(hv_Mean1.TupleSelect(1) + 60);
                            }
                        }
                        else
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 3;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(250).TupleMax2(hv_Mean.TupleSelect(1) + 60);
                            }
                        }
                    }
                    else if ((int)((new HTuple(hv_Mean1.TupleSelect(1))).TupleGreater(
                        hv_Mean.TupleSelect(1))) != 0)
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 3;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(250).TupleMax2(hv_Mean1.TupleSelect(1) + 60);
                        }
                    }
                    else
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 1;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(250).TupleMax2(hv_Mean.TupleSelect(1) + 60);
                        }
                    }
                }
            }
            else
            {
                ho_Region1.Dispose();
                // In the tall case, erosion 1 wide and 201 high leaves top and bottom strips about
                // 100 rows deep. The same selection then runs with Row21 against 2660 and a floor
                // of 200 for MM.
                HOperatorSet.ErosionRectangle1(ho_Image, out ho_Region1, 1, 201);
                ho_ImageReduced1.Dispose();
                HOperatorSet.Difference(ho_Image, ho_Region1, out ho_ImageReduced1);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ImageReduced1, out ho_ConnectedRegions);
                hv_Mean1.Dispose(); hv_Deviation1.Dispose();
                HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Mean1, out hv_Deviation1
                    );
                hv_Mean.Dispose(); hv_Deviation.Dispose();
                HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Mean, out hv_Deviation
                    );
                hv_SelImage.Dispose();
                // This -1 is overwritten by every one of the four branches below, so callers only
                // ever see 1 or 3.
                hv_SelImage = -1;
                if ((int)(new HTuple(hv_Row21.TupleGreater(2660))) != 0)
                {
                    //回避亮度低的干扰
                    hv_Grater.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Grater = new HTuple(((hv_Mean1.TupleSelect(1)).TupleConcat(hv_Mean.TupleSelect(
                            1))).TupleMax()).TupleLess(15);
                    }
                    if ((int)(new HTuple(hv_Grater.TupleGreater(0))) != 0)
                    {
                        if ((int)(new HTuple(hv_Mean1.TupleSelect(0).TupleGreater(
                            hv_Mean.TupleSelect(0)))) != 0)
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 1;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                // With a floor of 200, a compared mean of 120 gives MM = max(200,
                                // 180) = 200, and a mean of 150 gives 210.
                                hv_MM = new HTuple(200).TupleMax2(hv_Mean1.TupleSelect(0) + 60);
                            }
                        }
                        else
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 3;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(200).TupleMax2(hv_Mean.TupleSelect(0) + 60);
                            }
                        }
                    }
                    else if ((int)(new HTuple(hv_Mean1.TupleSelect(0).TupleGreater(
                        hv_Mean.TupleSelect(0)))) != 0)
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 3;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(200).TupleMax2(hv_Mean1.TupleSelect(0) + 60);
                        }
                    }
                    else
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 1;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(200).TupleMax2(hv_Mean.TupleSelect(0) + 60);
                        }
                    }
                }
                else
                {
                    //回避亮度低的干扰
                    hv_Grater.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_Grater = new HTuple(((hv_Mean1.TupleSelect(0)).TupleConcat(hv_Mean.TupleSelect(
                            0))).TupleMax()).TupleLess(15);
                    }
                    if ((int)(new HTuple(hv_Grater.TupleGreater(0))) != 0)
                    {
                        if ((int)(new HTuple(hv_Mean1.TupleSelect(1).TupleGreater(
                            hv_Mean.TupleSelect(1)))) != 0)
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 1;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(200).TupleMax2(hv_Mean1.TupleSelect(1) + 60);
                            }
                        }
                        else
                        {
                            hv_SelImage.Dispose();
                            hv_SelImage = 3;
                            hv_MM.Dispose();
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                hv_MM = new HTuple(200).TupleMax2(hv_Mean.TupleSelect(1) + 60);
                            }
                        }
                    }
                    else if ((int)(new HTuple(hv_Mean1.TupleSelect(1).TupleGreater(
                        hv_Mean.TupleSelect(1)))) != 0)
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 3;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(200).TupleMax2(hv_Mean1.TupleSelect(1) + 60);
                        }
                    }
                    else
                    {
                        hv_SelImage.Dispose();
                        hv_SelImage = 1;
                        hv_MM.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            hv_MM = new HTuple(200).TupleMax2(hv_Mean.TupleSelect(1) + 60);
                        }
                    }
                }
            }
            // On normal exit only the locals are disposed; SelImage and MM are returned to the
            // caller as set above.
            ho_ImageReduced1.Dispose();
            ho_Region1.Dispose();
            ho_ConnectedRegions.Dispose();
            hv_Mean1.Dispose();
            hv_Deviation1.Dispose();
            hv_Mean.Dispose();
            hv_Deviation.Dispose();
            hv_Grater.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error, such as a strip index that does not exist, the locals are
            // disposed and the exception is rethrown unchanged.
            ho_ImageReduced1.Dispose();
            ho_Region1.Dispose();
            ho_ConnectedRegions.Dispose();
            hv_Mean1.Dispose();
            hv_Deviation1.Dispose();
            hv_Mean.Dispose();
            hv_Deviation.Dispose();
            hv_Grater.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
