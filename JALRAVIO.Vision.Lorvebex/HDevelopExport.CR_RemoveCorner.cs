/*
 * Computes a region to remove where two rectangles, RectangleU and RectangleL, meet inside the
 * bounding box of ObjectSelectedLU, and returns it in RegionRemove. The image is cropped to that
 * box, and the rectangles are shifted into crop coordinates. EdgeMode then selects a
 * bright-threshold path ("T") or a dark-threshold path ("M"); any other value returns an empty
 * region. Both paths find corner-like pieces of a blob's outline, join a line region from
 * fill_region_line (or, on "T", a generated strip) to the rectangles, and keep the holes this
 * union encloses. The result is shifted back by the box origin plus MoveRow and MoveCol, and all
 * local HALCON objects and tuples are disposed before returning or rethrowing.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    public void CR_RemoveCorner(HObject ho_ObjectSelectedLU, HObject ho_i_Image4,
        HObject ho_RectangleU, HObject ho_RectangleL, out HObject ho_RegionRemove,
        HTuple hv_MeanDiameter, HTuple hv_EdgeMode, HTuple hv_AmpThr, HTuple hv_MoveRow,
        HTuple hv_MoveCol)
    {



        // Local iconic variables 

        HObject ho_ImageReduced1_1, ho_RegionMinMax4Dyn;
        HObject ho_ConnectedRegions, ho_SelectedRegions, ho_Rectangle_Blots;
        HObject ho_Rectangle_Blots1, ho_RegionDifference, ho_RegionDifference2;
        HObject ho_RegionIntersection, ho_RegionClosing;
        HObject ho_RectangleClosingU, ho_RectangleClosingL;
        HObject ho_RegionUnion, ho_RegionDifference1;
        HObject ho_RegionFill3, ho_RegionDilation4;
        HObject ho_RegionDilation29, ho_RegionIntersection20, ho_RegionIntersection21;
        HObject ho_RegionIntersection1, ho_RegionClosing2;
        HObject ho_RegionDilation6, ho_RegionIntersection4;
        HObject ho_Rectangle_Blots3, ho_RegionIntersection13;
        HObject ho_RegionDilation17, ho_RegionDifference10, ho_RegionIntersection14;
        HObject ho_RegionConvex2, ho_RegionDifference11, ho_ConnectedRegions4;
        HObject ho_SelectedRegions4, ho_RegionIntersection16;
        HObject ho_RegionUnion2, ho_RegionFillUp2, ho_RegionDifference15;
        HObject ho_RegionDilation31;

        // Local control variables 

        HTuple hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
        HTuple hv_Column2 = new HTuple();
        HTuple hv_Min = new HTuple(), hv_Max = new HTuple(), hv_Range = new HTuple();
        HTuple hv_Area = new HTuple(), hv_RowCenter = new HTuple();
        HTuple hv_ColumnCenter = new HTuple(), hv_AreaCorner = new HTuple();
        HTuple hv_RowCorner = new HTuple(), hv_ColumnCorner = new HTuple();
        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
        HTuple hv_Length2 = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionRemove);
        // Every local starts as an empty object, so the blanket Dispose calls at the end and in
        // the catch block are valid even for variables that a branch never assigns.
        HOperatorSet.GenEmptyObj(out ho_ImageReduced1_1);
        HOperatorSet.GenEmptyObj(out ho_RegionMinMax4Dyn);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_Rectangle_Blots);
        HOperatorSet.GenEmptyObj(out ho_Rectangle_Blots1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RectangleClosingU);
        HOperatorSet.GenEmptyObj(out ho_RectangleClosingL);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_RegionFill3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation29);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection20);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection21);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
        HOperatorSet.GenEmptyObj(out ho_Rectangle_Blots3);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection13);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation17);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference10);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection14);
        HOperatorSet.GenEmptyObj(out ho_RegionConvex2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference11);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection16);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference15);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation31);
        try
        {
            //去除轮廓边缘
            ho_RegionRemove.Dispose();
            // RegionRemove is reset to an empty region so that every early exit below (degenerate
            // box, narrow box, unknown EdgeMode) hands the caller an empty region rather than
            // nothing.
            HOperatorSet.GenEmptyObj(out ho_RegionRemove);

            // Each output tuple is disposed before the operator overwrites it. The same
            // dispose-then-assign order comes before every HALCON call in this method, so no
            // earlier value is leaked.
            hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
            // Row1/Column1 is the top-left corner and Row2/Column2 the bottom-right corner of the
            // axis-parallel box around ObjectSelectedLU. Row1 and Column1 become the origin of all
            // crop coordinates below.
            HOperatorSet.SmallestRectangle1(ho_ObjectSelectedLU, out hv_Row1, out hv_Column1,
                out hv_Row2, out hv_Column2);


            // The box must span more than one row and more than one column. A region one pixel
            // wide or tall gives a difference of 0, skips everything, and leaves RegionRemove
            // empty.
            if ((int)(new HTuple(((hv_Column2 - hv_Column1)).TupleGreater(0))).TupleAnd(new HTuple(((hv_Row2 - hv_Row1)).TupleGreater(
                0))) != 0)
            {
                // The dispose helper frees the temporary tuples produced by the subtractions in
                // the call inside its block.
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_ImageReduced1_1.Dispose();
                    // CropPart takes width and height as Column2-Column1 and Row2-Row1, which is
                    // one less than the inclusive box size, so the last row and column of the box
                    // fall outside the crop. For example, rows 100 to 300 give a height of 200,
                    // covering rows 100 to 299. The cropped image starts at (0,0), which is why
                    // the rectangles are later moved by -Row1, -Column1.
                    HOperatorSet.CropPart(ho_i_Image4, out ho_ImageReduced1_1, hv_Row1, hv_Column1, hv_Column2 - hv_Column1,
                        hv_Row2 - hv_Row1);
                }
                // This requires Column2-Column1 of at least 2. For example, columns 10 to 11 give
                // 1, and the method returns an empty region even though the crop was made.
                if ((int)(new HTuple(((hv_Column2 - hv_Column1)).TupleGreater(1))) != 0)
                {
                    // The "T" path searches bright pixels and the "M" path below searches dark
                    // ones. The two checks are independent ifs, and since EdgeMode cannot equal
                    // both strings, at most one path runs.
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                    {
                        hv_Min.Dispose(); hv_Max.Dispose(); hv_Range.Dispose();
                        // Passing the crop as its own region measures over the whole crop domain.
                        // With percent 10, the extreme tenth of pixels at each end of the
                        // histogram is ignored, so Max and Range describe the bulk of the gray
                        // values.
                        HOperatorSet.MinMaxGray(ho_ImageReduced1_1, ho_ImageReduced1_1,
                            10, out hv_Min, out hv_Max, out hv_Range);
                        // When even the brighter pixels stay below 250 while the spread exceeds
                        // 200, the crop is scaled by 1.51 with no offset. For example, a pixel of
                        // 150 becomes about 226 and now passes the 200 threshold below, while a
                        // dark pixel of 20 only rises to about 30.
                        if ((int)(new HTuple(hv_Max.TupleLess(250))).TupleAnd(new HTuple(hv_Range.TupleGreater(
                            200))) != 0)
                        {
                            {
                                // The new image is built into a temporary first, then the old one
                                // is disposed and replaced. This releases the old object without
                                // the variable ever pointing at a disposed image while the
                                // operator still reads it. The same pattern recurs for every
                                // in-place update below.
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.ScaleImage(ho_ImageReduced1_1, out ExpTmpOutVar_0,
                                    1.51, 0);
                                ho_ImageReduced1_1.Dispose();
                                ho_ImageReduced1_1 = ExpTmpOutVar_0;
                            }
                        }
                        ho_RegionMinMax4Dyn.Dispose();
                        // Pixels from 200 to 255 form the candidate bright blob.
                        HOperatorSet.Threshold(ho_ImageReduced1_1, out ho_RegionMinMax4Dyn,
                            200, 255);
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionMinMax4Dyn, out ho_ConnectedRegions);
                        ho_SelectedRegions.Dispose();
                        // Only connected bright pieces with an area from 1000 to 99999 pixels are
                        // kept, which drops small specks. The survivors are merged into one region
                        // and their holes are filled, so the blob is bounded by its outer contour
                        // alone.
                        HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions,
                            "area", "and", 1000, 99999);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Union1(ho_SelectedRegions, out ExpTmpOutVar_0);
                            ho_SelectedRegions.Dispose();
                            ho_SelectedRegions = ExpTmpOutVar_0;
                        }
                        ho_RegionMinMax4Dyn.Dispose();
                        HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionMinMax4Dyn);
                        ho_Rectangle_Blots.Dispose();
                        // Opening with a 41 by 41 square keeps only the parts of the blob that can
                        // contain that square, removing thinner arms. Rectangle_Blots is the blob
                        // that every edge band below is measured against.
                        HOperatorSet.OpeningRectangle1(ho_RegionMinMax4Dyn, out ho_Rectangle_Blots,
                            41, 41);
                        ho_Rectangle_Blots1.Dispose();
                        // The ring between the blob dilated 2 wide by 5 tall and the blob itself
                        // traces its outline. The top and bottom pieces of this ring are about two
                        // rows thick, since a height of 5 grows the blob two rows each way.
                        HOperatorSet.DilationRectangle1(ho_Rectangle_Blots, out ho_Rectangle_Blots1,
                            2, 5);
                        ho_RegionDifference.Dispose();
                        HOperatorSet.Difference(ho_Rectangle_Blots1, ho_Rectangle_Blots, out ho_RegionDifference);
                        {
                            HObject ExpTmpOutVar_0;
                            // Widening the ring by 4 columns and then opening with a 1 wide by 4
                            // tall rectangle keeps only ring pieces at least four rows tall. These
                            // are the pieces along the blob's left and right sides; the two-row
                            // top and bottom pieces vanish.
                            HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpTmpOutVar_0,
                                4, 1);
                            ho_RegionDifference.Dispose();
                            ho_RegionDifference = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ExpTmpOutVar_0,
                                1, 4);
                            ho_RegionDifference.Dispose();
                            ho_RegionDifference = ExpTmpOutVar_0;
                        }
                        ho_Rectangle_Blots1.Dispose();
                        // This is the same construction with the axes swapped. The ring from a 5
                        // wide by 2 tall dilation is left and right only two columns thick. After
                        // growing it 3 rows, the 3 wide by 1 tall opening drops those pieces and
                        // keeps the top and bottom ones.
                        HOperatorSet.DilationRectangle1(ho_Rectangle_Blots, out ho_Rectangle_Blots1,
                            5, 2);
                        ho_RegionDifference2.Dispose();
                        HOperatorSet.Difference(ho_Rectangle_Blots1, ho_Rectangle_Blots, out ho_RegionDifference2);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ExpTmpOutVar_0,
                                1, 3);
                            ho_RegionDifference2.Dispose();
                            ho_RegionDifference2 = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ExpTmpOutVar_0,
                                3, 1);
                            ho_RegionDifference2.Dispose();
                            ho_RegionDifference2 = ExpTmpOutVar_0;
                        }
                        ho_RegionIntersection.Dispose();
                        // A side piece and a top or bottom piece overlap only near the blob's
                        // corners, so the intersection holds corner fragments. Closing with a
                        // circle of radius 3.5 merges nearby fragments into compact corner
                        // patches.
                        HOperatorSet.Intersection(ho_RegionDifference, ho_RegionDifference2, out ho_RegionIntersection
                            );
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingCircle(ho_RegionIntersection, out ho_RegionClosing, 3.5);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RectangleClosingU.Dispose();
                            // RectangleU and RectangleL are shifted by the box origin so they
                            // share the crop's coordinate system. For example, with Row1 = 100, a
                            // rectangle at row 120 lands at row 20.
                            HOperatorSet.MoveRegion(ho_RectangleU, out ho_RectangleClosingU,
                                -hv_Row1, -hv_Column1);
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RectangleClosingL.Dispose();
                            HOperatorSet.MoveRegion(ho_RectangleL, out ho_RectangleClosingL,
                                -hv_Row1, -hv_Column1);
                        }
                        ho_RegionUnion.Dispose();
                        // The union of both rectangles, grown 3 by 3 (about one pixel on each
                        // side), is excluded from the corner search. Later it forms the wall
                        // around the holes that make up the result.
                        HOperatorSet.Union2(ho_RectangleClosingL, ho_RectangleClosingU,
                            out ho_RegionUnion);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.DilationRectangle1(ho_RegionUnion, out ExpTmpOutVar_0,
                                3, 3);
                            ho_RegionUnion.Dispose();
                            ho_RegionUnion = ExpTmpOutVar_0;
                        }
                        ho_RegionDifference1.Dispose();
                        // Subtracting the union from the image uses the image's domain, which is
                        // the full crop. RegionDifference1 is therefore everything in the crop not
                        // covered by the grown rectangles.
                        HOperatorSet.Difference(ho_ImageReduced1_1, ho_RegionUnion, out ho_RegionDifference1
                            );
                        ho_RegionFill3.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_RegionFill3
                            );
                        ho_RegionDilation4.Dispose();
                        // Of the connected leftover pieces, only the one with the largest area is
                        // kept. The corner patches are clipped to it, discarding corners found in
                        // smaller leftover pieces.
                        HOperatorSet.SelectShapeStd(ho_RegionFill3, out ho_RegionDilation4,
                            "max_area", 70);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RegionClosing, ho_RegionDilation4, out ExpTmpOutVar_0
                                );
                            ho_RegionClosing.Dispose();
                            ho_RegionClosing = ExpTmpOutVar_0;
                        }
                        // For diameters below 30, corners are further limited to a disc around
                        // where the rectangles meet. RectangleU, grown one row up and down, is
                        // intersected with RectangleL, and that contact area is grown by a circle
                        // of radius 4 * MeanDiameter (80 pixels for a diameter of 20). If the
                        // rectangles do not touch even after that growth, the contact area is
                        // empty, and so is RegionClosing.
                        if ((int)(new HTuple(hv_MeanDiameter.TupleLess(30))) != 0)
                        {
                            ho_RegionDilation29.Dispose();
                            HOperatorSet.DilationRectangle1(ho_RectangleClosingU, out ho_RegionDilation29,
                                1, 3);
                            ho_RegionIntersection20.Dispose();
                            HOperatorSet.Intersection(ho_RegionDilation29, ho_RectangleClosingL,
                                out ho_RegionIntersection20);
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                ho_RegionIntersection21.Dispose();
                                HOperatorSet.DilationCircle(ho_RegionIntersection20, out ho_RegionIntersection21,
                                    4 * hv_MeanDiameter);
                            }
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Intersection(ho_RegionIntersection21, ho_RegionClosing,
                                    out ExpTmpOutVar_0);
                                ho_RegionClosing.Dispose();
                                ho_RegionClosing = ExpTmpOutVar_0;
                            }
                        }
                        ho_RegionIntersection1.Dispose();
                        // fill_region_line receives the corner patches and 1301. Its output,
                        // RegionIntersection1, is what later joins the rectangle union; on this
                        // path it is replaced by a generated strip when too little of it lies at
                        // the junction.
                        fill_region_line(ho_RegionClosing, out ho_RegionIntersection1,
                            1301);
                        ho_RegionClosing2.Dispose();
                        // Both rectangles are grown 3 by 3 and intersected, giving the seam where
                        // they overlap or touch. The area center of that seam is taken as the
                        // junction point that anchors the diamond check below.
                        HOperatorSet.DilationRectangle1(ho_RectangleClosingU, out ho_RegionClosing2,
                            3, 3);
                        ho_RegionDilation6.Dispose();
                        HOperatorSet.DilationRectangle1(ho_RectangleClosingL, out ho_RegionDilation6,
                            3, 3);
                        ho_RegionIntersection4.Dispose();
                        HOperatorSet.Intersection(ho_RegionClosing2, ho_RegionDilation6,
                            out ho_RegionIntersection4);
                        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColumnCenter.Dispose();
                        HOperatorSet.AreaCenter(ho_RegionIntersection4, out hv_Area, out hv_RowCenter,
                            out hv_ColumnCenter);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_Rectangle_Blots3.Dispose();
                            // This builds a square rotated 45 degrees, a diamond, centered on the
                            // junction with both half lengths equal to MeanDiameter / 1.2. For
                            // example, MeanDiameter 24 gives half lengths of 20: a 40 by 40 square
                            // standing on its corner.
                            HOperatorSet.GenRectangle2(out ho_Rectangle_Blots3, hv_RowCenter, hv_ColumnCenter,
                                (new HTuple(45)).TupleRad(), hv_MeanDiameter / 1.2, hv_MeanDiameter / 1.2);
                        }
                        ho_RegionIntersection13.Dispose();
                        HOperatorSet.Intersection(ho_RegionIntersection1, ho_Rectangle_Blots3,
                            out ho_RegionIntersection13);
                        hv_AreaCorner.Dispose(); hv_RowCorner.Dispose(); hv_ColumnCorner.Dispose();
                        // AreaCorner measures how much of the fill_region_line output lies inside
                        // the diamond.
                        HOperatorSet.AreaCenter(ho_RegionIntersection13, out hv_AreaCorner, out hv_RowCorner,
                            out hv_ColumnCorner);
                        // Fewer than 10 pixels inside the diamond means that output does not reach
                        // the junction. In that case it is replaced by a strip derived from the
                        // rectangles' own shape.
                        if ((int)(new HTuple(hv_AreaCorner.TupleLess(10))) != 0)
                        {
                            ho_RegionDilation17.Dispose();
                            // The diamond grown 2 columns to each side, minus the diamond itself,
                            // is a thin band along its outline. This band marks where the pocket
                            // found next crosses the diamond's border.
                            HOperatorSet.DilationRectangle1(ho_Rectangle_Blots3, out ho_RegionDilation17,
                                5, 1);
                            ho_RegionDifference10.Dispose();
                            HOperatorSet.Difference(ho_RegionDilation17, ho_Rectangle_Blots3,
                                out ho_RegionDifference10);
                            ho_RegionIntersection14.Dispose();
                            // The rectangle union is clipped to the crop and grown 3 by 3.
                            // Subtracting it from its convex hull leaves the concave pockets that
                            // the hull bridges, and only the largest pocket is kept.
                            HOperatorSet.Intersection(ho_RegionUnion, ho_ImageReduced1_1,
                                out ho_RegionIntersection14);
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.DilationRectangle1(ho_RegionIntersection14, out ExpTmpOutVar_0,
                                    3, 3);
                                ho_RegionIntersection14.Dispose();
                                ho_RegionIntersection14 = ExpTmpOutVar_0;
                            }
                            ho_RegionConvex2.Dispose();
                            HOperatorSet.ShapeTrans(ho_RegionIntersection14, out ho_RegionConvex2,
                                "convex");
                            ho_RegionDifference11.Dispose();
                            HOperatorSet.Difference(ho_RegionConvex2, ho_RegionIntersection14, out ho_RegionDifference11
                                );
                            ho_ConnectedRegions4.Dispose();
                            HOperatorSet.Connection(ho_RegionDifference11, out ho_ConnectedRegions4
                                );
                            ho_SelectedRegions4.Dispose();
                            HOperatorSet.SelectShapeStd(ho_ConnectedRegions4, out ho_SelectedRegions4,
                                "max_area", 70);
                            ho_RegionIntersection16.Dispose();
                            // Where the largest pocket crosses the diamond's band, the smallest
                            // enclosing rotated rectangle gives a center, an angle Phi and two
                            // half lengths.
                            HOperatorSet.Intersection(ho_RegionDifference10, ho_SelectedRegions4,
                                out ho_RegionIntersection16);
                            hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
                            HOperatorSet.SmallestRectangle2(ho_RegionIntersection16, out hv_Row,
                                out hv_Column, out hv_Phi, out hv_Length1, out hv_Length2);
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                                ho_RegionIntersection1.Dispose();
                                // The replacement strip keeps that center, angle and half width
                                // but adds 500 to the half length. It therefore runs 500 pixels
                                // past each end along Phi, long enough that, joined with the
                                // rectangles, it can enclose an area.
                                HOperatorSet.GenRectangle2(out ho_RegionIntersection1, hv_Row, hv_Column,
                                    hv_Phi, hv_Length1 + 500, hv_Length2);
                            }
                        }
                        ho_RegionUnion2.Dispose();
                        // The rectangles are joined with the line region, and FillUp fills every
                        // hole this union encloses. Subtracting the union leaves just those
                        // enclosed holes; if the pieces enclose nothing, the holes and the result
                        // are empty.
                        HOperatorSet.Union2(ho_RegionUnion, ho_RegionIntersection1,
                            out ho_RegionUnion2);
                        ho_RegionFillUp2.Dispose();
                        HOperatorSet.FillUp(ho_RegionUnion2, out ho_RegionFillUp2);
                        ho_RegionDifference15.Dispose();
                        HOperatorSet.Difference(ho_RegionFillUp2, ho_RegionUnion2,
                            out ho_RegionDifference15);
                        ho_RegionDilation31.Dispose();
                        // The holes are grown 11 by 11 (five pixels each way) and intersected with
                        // the filled union. This adds up to a five-pixel margin of the surrounding
                        // wall without spreading outside the filled area. RegionDifference15 is
                        // reused to hold this result.
                        HOperatorSet.DilationRectangle1(ho_RegionDifference15, out ho_RegionDilation31,
                            11, 11);
                        ho_RegionDifference15.Dispose();
                        HOperatorSet.Intersection(ho_RegionFillUp2, ho_RegionDilation31,
                            out ho_RegionDifference15);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRemove.Dispose();
                            // Shifting by Row1 + MoveRow and Column1 + MoveCol returns the region
                            // from crop coordinates to original image coordinates and then applies
                            // the caller's offset. With MoveRow and MoveCol at 0, the region sits
                            // exactly where it was found.
                            HOperatorSet.MoveRegion(ho_RegionDifference15, out ho_RegionRemove,
                                hv_Row1 + hv_MoveRow, hv_Column1 + hv_MoveCol);
                        }
                    }
                    // The "M" path thresholds dark pixels from 0 to 15 without contrast scaling,
                    // then repeats the "T" corner search up to fill_region_line. It skips the
                    // MeanDiameter disc, the diamond check with its replacement strip, and the 11
                    // by 11 margin, so its result is only the enclosed holes.
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
                    {
                        ho_RegionMinMax4Dyn.Dispose();
                        HOperatorSet.Threshold(ho_ImageReduced1_1, out ho_RegionMinMax4Dyn,
                            0, 15);
                        ho_Rectangle_Blots.Dispose();
                        // Unlike "T", the dark region is neither split, area-filtered nor
                        // hole-filled before the 41 by 41 opening. Dark specks of any size and
                        // holes inside the dark area can therefore still shape the blob.
                        HOperatorSet.OpeningRectangle1(ho_RegionMinMax4Dyn, out ho_Rectangle_Blots,
                            41, 41);
                        ho_Rectangle_Blots1.Dispose();
                        HOperatorSet.DilationRectangle1(ho_Rectangle_Blots, out ho_Rectangle_Blots1,
                            2, 5);
                        ho_RegionDifference.Dispose();
                        HOperatorSet.Difference(ho_Rectangle_Blots1, ho_Rectangle_Blots, out ho_RegionDifference);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpTmpOutVar_0,
                                4, 1);
                            ho_RegionDifference.Dispose();
                            ho_RegionDifference = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ExpTmpOutVar_0,
                                1, 4);
                            ho_RegionDifference.Dispose();
                            ho_RegionDifference = ExpTmpOutVar_0;
                        }
                        ho_Rectangle_Blots1.Dispose();
                        HOperatorSet.DilationRectangle1(ho_Rectangle_Blots, out ho_Rectangle_Blots1,
                            5, 2);
                        ho_RegionDifference2.Dispose();
                        HOperatorSet.Difference(ho_Rectangle_Blots1, ho_Rectangle_Blots, out ho_RegionDifference2);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ExpTmpOutVar_0,
                                1, 3);
                            ho_RegionDifference2.Dispose();
                            ho_RegionDifference2 = ExpTmpOutVar_0;
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ExpTmpOutVar_0,
                                3, 1);
                            ho_RegionDifference2.Dispose();
                            ho_RegionDifference2 = ExpTmpOutVar_0;
                        }
                        ho_RegionIntersection.Dispose();
                        // As in "T", the corner patches are where the left and right edge pieces
                        // cross the top and bottom pieces.
                        HOperatorSet.Intersection(ho_RegionDifference, ho_RegionDifference2, out ho_RegionIntersection
                            );
                        ho_RegionClosing.Dispose();
                        HOperatorSet.ClosingCircle(ho_RegionIntersection, out ho_RegionClosing,
                            3.5);
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RectangleClosingU.Dispose();
                            HOperatorSet.MoveRegion(ho_RectangleU, out ho_RectangleClosingU,
                                -hv_Row1, -hv_Column1);
                        }
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RectangleClosingL.Dispose();
                            HOperatorSet.MoveRegion(ho_RectangleL, out ho_RectangleClosingL,
                                -hv_Row1, -hv_Column1);
                        }
                        ho_RegionUnion.Dispose();
                        HOperatorSet.Union2(ho_RectangleClosingL, ho_RectangleClosingU,
                            out ho_RegionUnion);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.DilationRectangle1(ho_RegionUnion, out ExpTmpOutVar_0,
                                3, 3);
                            ho_RegionUnion.Dispose();
                            ho_RegionUnion = ExpTmpOutVar_0;
                        }
                        ho_RegionDifference1.Dispose();
                        HOperatorSet.Difference(ho_ImageReduced1_1, ho_RegionUnion, out ho_RegionDifference1
                            );
                        ho_RegionFill3.Dispose();
                        HOperatorSet.Connection(ho_RegionDifference1, out ho_RegionFill3
                            );
                        ho_RegionDilation4.Dispose();
                        // The largest leftover piece outside the grown rectangles limits the
                        // corner patches, as in "T".
                        HOperatorSet.SelectShapeStd(ho_RegionFill3, out ho_RegionDilation4,
                            "max_area", 70);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Intersection(ho_RegionClosing, ho_RegionDilation4, out ExpTmpOutVar_0
                                );
                            ho_RegionClosing.Dispose();
                            ho_RegionClosing = ExpTmpOutVar_0;
                        }
                        ho_RegionIntersection1.Dispose();
                        // This is the same fill_region_line call as in "T", but here its output is
                        // always used as the line region.
                        fill_region_line(ho_RegionClosing, out ho_RegionIntersection1,
                            1301);
                        ho_RegionUnion2.Dispose();
                        HOperatorSet.Union2(ho_RegionUnion, ho_RegionIntersection1, out ho_RegionUnion2
                            );
                        ho_RegionFillUp2.Dispose();
                        HOperatorSet.FillUp(ho_RegionUnion2, out ho_RegionFillUp2);
                        ho_RegionDifference15.Dispose();
                        // The holes enclosed by the rectangles plus the line region become the
                        // result, which is moved back below exactly as in "T".
                        HOperatorSet.Difference(ho_RegionFillUp2, ho_RegionUnion2, out ho_RegionDifference15
                            );
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                            ho_RegionRemove.Dispose();
                            HOperatorSet.MoveRegion(ho_RegionDifference15, out ho_RegionRemove,
                                hv_Row1 + hv_MoveRow, hv_Column1 + hv_MoveCol);
                        }
                    }
                }
            }
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On any HALCON error, every local object and tuple is released before the exception
            // is passed on to the caller.
            ho_ImageReduced1_1.Dispose();
            ho_RegionMinMax4Dyn.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_Rectangle_Blots.Dispose();
            ho_Rectangle_Blots1.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionDifference2.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing.Dispose();
            ho_RectangleClosingU.Dispose();
            ho_RectangleClosingL.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionFill3.Dispose();
            ho_RegionDilation4.Dispose();
            ho_RegionDilation29.Dispose();
            ho_RegionIntersection20.Dispose();
            ho_RegionIntersection21.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionDilation6.Dispose();
            ho_RegionIntersection4.Dispose();
            ho_Rectangle_Blots3.Dispose();
            ho_RegionIntersection13.Dispose();
            ho_RegionDilation17.Dispose();
            ho_RegionDifference10.Dispose();
            ho_RegionIntersection14.Dispose();
            ho_RegionConvex2.Dispose();
            ho_RegionDifference11.Dispose();
            ho_ConnectedRegions4.Dispose();
            ho_SelectedRegions4.Dispose();
            ho_RegionIntersection16.Dispose();
            ho_RegionUnion2.Dispose();
            ho_RegionFillUp2.Dispose();
            ho_RegionDifference15.Dispose();
            ho_RegionDilation31.Dispose();

            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Min.Dispose();
            hv_Max.Dispose();
            hv_Range.Dispose();
            hv_Area.Dispose();
            hv_RowCenter.Dispose();
            hv_ColumnCenter.Dispose();
            hv_AreaCorner.Dispose();
            hv_RowCorner.Dispose();
            hv_ColumnCorner.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Phi.Dispose();
            hv_Length1.Dispose();
            hv_Length2.Dispose();

            throw HDevExpDefaultException;
        }

        // On normal exit, all locals are released while RegionRemove is left to the caller, who
        // owns it from here.
        ho_ImageReduced1_1.Dispose();
        ho_RegionMinMax4Dyn.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_SelectedRegions.Dispose();
        ho_Rectangle_Blots.Dispose();
        ho_Rectangle_Blots1.Dispose();
        ho_RegionDifference.Dispose();
        ho_RegionDifference2.Dispose();
        ho_RegionIntersection.Dispose();
        ho_RegionClosing.Dispose();
        ho_RectangleClosingU.Dispose();
        ho_RectangleClosingL.Dispose();
        ho_RegionUnion.Dispose();
        ho_RegionDifference1.Dispose();
        ho_RegionFill3.Dispose();
        ho_RegionDilation4.Dispose();
        ho_RegionDilation29.Dispose();
        ho_RegionIntersection20.Dispose();
        ho_RegionIntersection21.Dispose();
        ho_RegionIntersection1.Dispose();
        ho_RegionClosing2.Dispose();
        ho_RegionDilation6.Dispose();
        ho_RegionIntersection4.Dispose();
        ho_Rectangle_Blots3.Dispose();
        ho_RegionIntersection13.Dispose();
        ho_RegionDilation17.Dispose();
        ho_RegionDifference10.Dispose();
        ho_RegionIntersection14.Dispose();
        ho_RegionConvex2.Dispose();
        ho_RegionDifference11.Dispose();
        ho_ConnectedRegions4.Dispose();
        ho_SelectedRegions4.Dispose();
        ho_RegionIntersection16.Dispose();
        ho_RegionUnion2.Dispose();
        ho_RegionFillUp2.Dispose();
        ho_RegionDifference15.Dispose();
        ho_RegionDilation31.Dispose();

        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Row2.Dispose();
        hv_Column2.Dispose();
        hv_Min.Dispose();
        hv_Max.Dispose();
        hv_Range.Dispose();
        hv_Area.Dispose();
        hv_RowCenter.Dispose();
        hv_ColumnCenter.Dispose();
        hv_AreaCorner.Dispose();
        hv_RowCorner.Dispose();
        hv_ColumnCorner.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_Length2.Dispose();

        return;
    }

}
