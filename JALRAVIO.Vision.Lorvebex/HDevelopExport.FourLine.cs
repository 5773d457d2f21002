/*
 * Finds one straight edge line between the first two components of a region and returns it as a
 * region, together with its angle. The components are sorted, and the first two each give one edge
 * point through DF_EdgePoint_WeakWhite. The angle from the first point to the second becomes
 * hv_AngleL and also orients a very long, thin rectangle through the first point. When hv_QiaoQu
 * is zero or less, that rectangle is the result. Otherwise a band around it is searched with a
 * top-hat on a directional Sobel response, and the best candidate strip goes to
 * GenStdEdgeLineDist. hv_MoveAngle sets the filter and structuring-element orientation throughout.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// hv_Height is halved to place a cutting line and is also passed to GenStdEdgeLineDist.
    /// hv_GridThr, hv_MoveDist, hv_MoveDist2, hv_AmpThr and hv_EdgeModeH are only forwarded to
    /// DF_EdgePoint_WeakWhite. After a successful return, ho_o_LineL is never left unassigned: it
    /// holds either a refined line or the thin rectangle.
    /// </summary>
    public void FourLine(HObject ho_RegionDifference6, HObject ho_Image, out HObject ho_o_LineL, HTuple hv_Height, HTuple hv_GridThr, HTuple hv_MoveDist, HTuple hv_MoveDist2, HTuple hv_MoveAngle, HTuple hv_AmpThr, HTuple hv_EdgeModeH, HTuple hv_QiaoQu, out HTuple hv_AngleL)
    {
        // Local iconic variables 

        HObject ho_ConnectedRegions1, ho_SelectedRegions1, ho_SelectedRegions2;
        HObject ho_RegionDifference7 = null, ho_RegionDilation = null;
        HObject ho_ImagePart = null, ho_ImageOpening = null, ho_ImageMean = null;
        HObject ho_EdgeAmplitude = null, ho_ImageAbs = null, ho_ImageOpening1 = null;
        HObject ho_ImageSub = null, ho_Region = null, ho_RegionClosing = null;
        HObject ho_RegionOpening = null, ho_ConnectedRegions = null, ho_SelectedRegions = null;
        HObject ho_RegionMoved = null, ho_RegionIntersection = null, ho_RegionUnion = null;
        HObject ho_RegionPoints = null, ho_RegionDilation1 = null, ho_RegionTrans = null;
        HObject ho_CenterLine = null, ho_ConnectedRegions2 = null, ho_ImageConst = null;
        HObject ho_Rectangle = null, ho_RegionDifference = null, ho_Rectangles = null;
        HObject ho_SelectedLine = null, ho_ConnectedRegions3 = null;
        // Local control variables 

        HTuple hv_MeanWidth = new HTuple(), hv_MeanHeight = new HTuple();
        HTuple hv_MorphWidth = new HTuple(), hv_MorphHeight = new HTuple();
        HTuple hv_LineAngle = new HTuple(), hv_DilateWidth = new HTuple();
        HTuple hv_DilateHeight = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Col1 = new HTuple(), hv_Row2 = new HTuple(), hv_Col2 = new HTuple();
        HTuple hv_PartRow1 = new HTuple(), hv_PartCol1 = new HTuple();
        HTuple hv_PartRow2 = new HTuple(), hv_PartCol2 = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_IndexRows = new HTuple(), hv_IndexCols = new HTuple();
        HTuple hv_SelRow1 = new HTuple(), hv_SelCol1 = new HTuple();
        HTuple hv_SelRow2 = new HTuple(), hv_SelCol2 = new HTuple();
        HTuple hv_Angles = new HTuple(), hv_Lengths1 = new HTuple(), hv_Lengths2 = new HTuple();
        HTuple hv_LineArea = new HTuple(), hv_LineRow = new HTuple(), hv_LineColumn = new HTuple();
        // Initialize local and output iconic variables 

        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference7);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_ImagePart);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageMean);
        HOperatorSet.GenEmptyObj(out ho_EdgeAmplitude);
        HOperatorSet.GenEmptyObj(out ho_ImageAbs);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening1);
        HOperatorSet.GenEmptyObj(out ho_ImageSub);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionPoints);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionTrans);
        HOperatorSet.GenEmptyObj(out ho_CenterLine);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_ImageConst);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_Rectangles);
        HOperatorSet.GenEmptyObj(out ho_SelectedLine);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
        hv_AngleL = new HTuple();
        try
        {

            ho_ConnectedRegions1.Dispose();
            // Splits the input into connected components. At least two are needed, because
            // components 1 and 2 are selected below.
            HOperatorSet.Connection(ho_RegionDifference6, out ho_ConnectedRegions1);
            //将连接出来的区域按左上角到右下角排序

            if ((int)(new HTuple(hv_MoveAngle.TupleEqual("y"))) != 0)
            {
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SortRegion(ho_ConnectedRegions1, out ExpTmpOutVar_0, "first_point",
                        "true", "column");
                    ho_ConnectedRegions1.Dispose();
                    ho_ConnectedRegions1 = ExpTmpOutVar_0;
                }
                hv_MeanWidth.Dispose();
                hv_MeanWidth = 11;
                hv_MeanHeight.Dispose();
                hv_MeanHeight = 1;
                hv_MorphWidth.Dispose();
                hv_MorphWidth = 11;
                hv_MorphHeight.Dispose();
                hv_MorphHeight = 1;
                hv_LineAngle.Dispose();
                using (new HDevDisposeHelper())
                {
                    // Orientation for the cutting line built with GenRegionHline. It is 0 here and
                    // 90 degrees in the other branch.
                    hv_LineAngle = (new HTuple(0)).TupleRad();
                }
                hv_DilateWidth.Dispose();
                hv_DilateWidth = 1;
                hv_DilateHeight.Dispose();
                // A 1 by 101 dilation widens a line into a band reaching 50 pixels to each side
                // along the rows.
                hv_DilateHeight = 101;
            }
            else
            {
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SortRegion(ho_ConnectedRegions1, out ExpTmpOutVar_0, "first_point",
                        "true", "row");
                    ho_ConnectedRegions1.Dispose();
                    ho_ConnectedRegions1 = ExpTmpOutVar_0;
                }
                hv_MeanWidth.Dispose();
                // Mirror of the "y" setup. The 101 by 1 dilation makes the band 50 pixels to each
                // side along the columns.
                hv_MeanWidth = 1;
                hv_MeanHeight.Dispose();
                hv_MeanHeight = 11;
                hv_MorphWidth.Dispose();
                hv_MorphWidth = 1;
                hv_MorphHeight.Dispose();
                hv_MorphHeight = 11;
                hv_LineAngle.Dispose();
                using (new HDevDisposeHelper())
                {
                    hv_LineAngle = (new HTuple(90)).TupleRad();
                }
                hv_DilateWidth.Dispose();
                hv_DilateWidth = 101;
                hv_DilateHeight.Dispose();
                hv_DilateHeight = 1;
            }

            //选择第一个区域

            ho_SelectedRegions1.Dispose();
            // SelectObj indices start at 1, so this is the first component in sort order.
            HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_SelectedRegions1, 1);
            hv_Row1.Dispose(); hv_Col1.Dispose();
            DF_EdgePoint_WeakWhite(ho_SelectedRegions1, ho_Image, hv_GridThr, hv_MoveAngle,
                hv_MoveDist, hv_MoveDist2, hv_AmpThr, hv_EdgeModeH, out hv_Row1, out hv_Col1);
            ho_SelectedRegions1.Dispose();
            // If there are fewer than two components, this selection raises a HalconException,
            // which the catch block rethrows after cleanup.
            HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_SelectedRegions1, 2);
            hv_Row2.Dispose(); hv_Col2.Dispose();
            DF_EdgePoint_WeakWhite(ho_SelectedRegions1, ho_Image, hv_GridThr, hv_MoveAngle,
                hv_MoveDist, hv_MoveDist2, hv_AmpThr, hv_EdgeModeH, out hv_Row2, out hv_Col2);
            hv_AngleL.Dispose();
            // Angle of the line from the first edge point to the second, measured against the
            // horizontal axis. hv_AngleL is not changed after this, whichever branch runs below.
            HOperatorSet.AngleLx(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_AngleL);
            //测线区域

            ho_SelectedRegions2.Dispose();
            // A half-length of 10000 and a half-width of 0.01 give a nominal line about 20000
            // pixels long through the first point. Elsewhere in this method it serves as the
            // fallback result.
            HOperatorSet.GenRectangle2(out ho_SelectedRegions2, hv_Row1, hv_Col1, hv_AngleL,
                10000, 0.01);

            if ((int)(new HTuple(hv_QiaoQu.TupleGreater(0))) != 0)
            {
                ho_RegionDifference7.Dispose();
                // Passing an image as a region uses its domain, so the long line is clipped to the
                // image.
                HOperatorSet.Intersection(ho_SelectedRegions2, ho_Image, out ho_RegionDifference7);
                ho_RegionDilation.Dispose();
                // Widens the clipped line into the search band. ho_RegionDilation is also used
                // later to restrict candidates to this band.
                HOperatorSet.DilationRectangle1(ho_RegionDifference7, out ho_RegionDilation, hv_DilateWidth,
                    hv_DilateHeight);
                hv_PartRow1.Dispose(); hv_PartCol1.Dispose(); hv_PartRow2.Dispose(); hv_PartCol2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionDilation, out hv_PartRow1, out hv_PartCol1,
                    out hv_PartRow2, out hv_PartCol2);
                ho_ImagePart.Dispose();
                // Cropping resets the origin to (0,0), so regions found in ho_ImagePart must be
                // shifted back by PartRow1 and PartCol1.
                HOperatorSet.CropRectangle1(ho_Image, out ho_ImagePart, hv_PartRow1, hv_PartCol1,
                    hv_PartRow2, hv_PartCol2);
                ho_ImageOpening.Dispose();
                // An 11 by 11 gray opening removes bright details narrower than the mask before
                // smoothing.
                HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 11, 11);
                ho_ImageMean.Dispose();
                HOperatorSet.MeanImage(ho_ImageOpening, out ho_ImageMean, hv_MeanWidth, hv_MeanHeight);
                ho_EdgeAmplitude.Dispose();
                // hv_MoveAngle doubles as the Sobel filter type, so it must be a value that
                // SobelAmp accepts.
                HOperatorSet.SobelAmp(ho_ImageMean, out ho_EdgeAmplitude, hv_MoveAngle, 3);
                ho_ImageAbs.Dispose();
                // Makes negative Sobel responses count the same as positive ones.
                HOperatorSet.AbsImage(ho_EdgeAmplitude, out ho_ImageAbs);
                ho_ImageOpening1.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImageAbs, out ho_ImageOpening1, 5, 5);
                ho_ImageSub.Dispose();
                // Top-hat: each response minus its 5 by 5 opening, plus an offset of 128. For
                // example, a response of 50 with an opening of 35 gives 143.
                HOperatorSet.SubImage(ho_ImageAbs, ho_ImageOpening1, out ho_ImageSub, 1, 128);
                ho_Region.Dispose();
                // With the offset of 128, the lower bound of 138 keeps pixels whose top-hat is at
                // least 10. The traced value 143 is kept, while a difference of 9 (137) is
                // dropped.
                HOperatorSet.Threshold(ho_ImageSub, out ho_Region, 138, 255);
                ho_RegionClosing.Dispose();
                // Closing then opening with the same one-dimensional mask bridges small gaps along
                // the edge direction and then removes thin spurs.
                HOperatorSet.ClosingRectangle1(ho_Region, out ho_RegionClosing, hv_MorphWidth,
                    hv_MorphHeight);
                ho_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, hv_MorphWidth,
                    hv_MorphHeight);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
                ho_SelectedRegions.Dispose();
                // Keeps only components whose maximum diameter is at least 100 pixels.
                HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter",
                    "and", 100, 99999);
                ho_RegionMoved.Dispose();
                // Shifts the candidates from crop coordinates back to full-image coordinates.
                HOperatorSet.MoveRegion(ho_SelectedRegions, out ho_RegionMoved, hv_PartRow1, hv_PartCol1);
                ho_RegionIntersection.Dispose();
                // Candidates outside the dilated band around the reference line are cut away.
                HOperatorSet.Intersection(ho_RegionMoved, ho_RegionDilation, out ho_RegionIntersection);
                ho_RegionUnion.Dispose();
                HOperatorSet.Union1(ho_RegionIntersection, out ho_RegionUnion);
                using (new HDevDisposeHelper())
                {
                    ho_RegionPoints.Dispose();
                    // A two-point region made from the two edge points. Its dilation and convex
                    // hull, built next, cover the strip spanning both points.
                    HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_Row1.TupleConcat(hv_Row2),
                        hv_Col1.TupleConcat(hv_Col2));
                }
                ho_RegionDilation1.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation1, hv_DilateWidth,
                    hv_DilateHeight);
                ho_RegionTrans.Dispose();
                HOperatorSet.ShapeTrans(ho_RegionDilation1, out ho_RegionTrans, "convex");
                {
                    HObject ExpTmpOutVar_0;
                    // Removes the strip between the reference edge points from the candidates, so
                    // they do not count as the searched line.
                    HOperatorSet.Difference(ho_RegionUnion, ho_RegionTrans, out ExpTmpOutVar_0);
                    ho_RegionUnion.Dispose();
                    ho_RegionUnion = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    ho_CenterLine.Dispose();
                    // A line in Hessian normal form at distance hv_Height/2 from the origin, with
                    // orientation hv_LineAngle. Subtracting it cuts any candidate that crosses it
                    // into separate pieces.
                    HOperatorSet.GenRegionHline(out ho_CenterLine, hv_LineAngle, hv_Height / 2);
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_RegionUnion, ho_CenterLine, out ExpTmpOutVar_0);
                    ho_RegionUnion.Dispose();
                    ho_RegionUnion = ExpTmpOutVar_0;
                }
                ho_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_RegionUnion, out ho_ConnectedRegions2);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                // hv_Row and hv_Column hold one center per candidate piece. Their length is the
                // number of pieces.
                HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_Area, out hv_Row, out hv_Column);
                // With two or more pieces, every ordered pair is tried as a line through both
                // centers.
                if ((int)(new HTuple((new HTuple(hv_Row.TupleLength())).TupleGreater(1))) != 0)
                {
                    using (new HDevDisposeHelper())
                    {
                        ho_ImageConst.Dispose();
                        // An N by N byte image, where N is the number of pieces. Its domain holds
                        // every (row, column) index pair.
                        HOperatorSet.GenImageConst(out ho_ImageConst, "byte", new HTuple(hv_Row.TupleLength()),
                            new HTuple(hv_Row.TupleLength()));
                    }
                    using (new HDevDisposeHelper())
                    {
                        ho_Rectangle.Dispose();
                        // A thin rectangle at -45 degrees through (0,0) covers only the pixels
                        // with row equal to column, up to about 70 along the diagonal.
                        HOperatorSet.GenRectangle2(out ho_Rectangle, 0, 0, (new HTuple(-45)).TupleRad(),
                            100, 0.1);
                    }
                    ho_RegionDifference.Dispose();
                    HOperatorSet.Difference(ho_ImageConst, ho_Rectangle, out ho_RegionDifference);
                    hv_IndexRows.Dispose(); hv_IndexCols.Dispose();
                    // Lists the off-diagonal index pairs. For N = 3, IndexRows is [0,0,1,1,2,2]
                    // and IndexCols is [1,2,0,2,0,1]: each ordered pair of distinct pieces.
                    HOperatorSet.GetRegionPoints(ho_RegionDifference, out hv_IndexRows, out hv_IndexCols);
                    if ((int)(new HTuple((new HTuple(hv_IndexRows.TupleLength())).TupleGreater(1))) != 0)
                    {
                        hv_SelRow1.Dispose();
                        // TupleSelect uses 0-based indices, matching the pixel coordinates of the
                        // constant image.
                        HOperatorSet.TupleSelect(hv_Row, hv_IndexRows, out hv_SelRow1);
                        hv_SelCol1.Dispose();
                        HOperatorSet.TupleSelect(hv_Column, hv_IndexRows, out hv_SelCol1);
                        hv_SelRow2.Dispose();
                        HOperatorSet.TupleSelect(hv_Row, hv_IndexCols, out hv_SelRow2);
                        hv_SelCol2.Dispose();
                        HOperatorSet.TupleSelect(hv_Column, hv_IndexCols, out hv_SelCol2);
                        hv_Angles.Dispose();
                        // For each pair, the angle from the center of piece i to the center of
                        // piece j.
                        HOperatorSet.AngleLx(hv_SelRow1, hv_SelCol1, hv_SelRow2, hv_SelCol2, out hv_Angles);
                        using (new HDevDisposeHelper())
                        {
                            hv_Lengths1.Dispose();
                            // Each pair gets a rectangle with half-length 5000 and half-width 3.
                            // That is a strip 7 pixels wide along the line through both centers.
                            HOperatorSet.TupleGenConst(new HTuple(hv_SelRow2.TupleLength()), 5000, out hv_Lengths1);
                        }
                        using (new HDevDisposeHelper())
                        {
                            hv_Lengths2.Dispose();
                            HOperatorSet.TupleGenConst(new HTuple(hv_SelRow2.TupleLength()), 3, out hv_Lengths2);
                        }
                        ho_Rectangles.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Rectangles, hv_SelRow1, hv_SelCol1, hv_Angles,
                            hv_Lengths1, hv_Lengths2);
                        ho_SelectedLine.Dispose();
                        // Intersects each strip with all the candidates, giving one region per
                        // pair.
                        HOperatorSet.Intersection(ho_Rectangles, ho_RegionUnion, out ho_SelectedLine);
                        {
                            HObject ExpTmpOutVar_0;
                            // Keeps the region with the largest area, favoring the pair whose
                            // connecting strip covers the most candidate pixels.
                            HOperatorSet.SelectShapeStd(ho_SelectedLine, out ExpTmpOutVar_0, "max_area",
                                70);
                            ho_SelectedLine.Dispose();
                            ho_SelectedLine = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        ho_ConnectedRegions3.Dispose();
                        // When pairing is not used, the largest connected candidate is taken
                        // directly.
                        HOperatorSet.Connection(ho_RegionUnion, out ho_ConnectedRegions3);
                        ho_SelectedLine.Dispose();
                        HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedLine, "max_area",
                            70);
                    }
                }
                else
                {
                    ho_ConnectedRegions3.Dispose();
                    HOperatorSet.Connection(ho_RegionUnion, out ho_ConnectedRegions3);
                    ho_SelectedLine.Dispose();
                    HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedLine, "max_area",
                        70);
                }
                hv_LineArea.Dispose(); hv_LineRow.Dispose(); hv_LineColumn.Dispose();
                HOperatorSet.AreaCenter(ho_SelectedLine, out hv_LineArea, out hv_LineRow, out hv_LineColumn);
                // An empty selection has area 0. In that case the thin reference rectangle is
                // returned instead.
                if ((int)(new HTuple(hv_LineArea.TupleGreater(0))) != 0)
                {
                    // In "x" mode the line is built with "row"; in any other mode, including "y",
                    // with "column". hv_Height and 40 are passed unchanged.
                    if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
                    {
                        ho_o_LineL.Dispose();
                        GenStdEdgeLineDist(ho_SelectedLine, out ho_o_LineL, "row", hv_Height, 40);
                    }
                    else
                    {
                        ho_o_LineL.Dispose();
                        GenStdEdgeLineDist(ho_SelectedLine, out ho_o_LineL, "column", hv_Height, 40);
                    }
                }
                else
                {
                    ho_o_LineL.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_o_LineL);
                    ho_o_LineL.Dispose();
                    // Returns a copy of the thin rectangle, so disposing ho_SelectedRegions2 below
                    // does not affect the output.
                    ho_o_LineL = new HObject(ho_SelectedRegions2);
                }
            }
            else
            {
                ho_o_LineL.Dispose();
                // No refinement when hv_QiaoQu is zero or less. A copy of the thin rectangle
                // through the first edge point is the result.
                ho_o_LineL = new HObject(ho_SelectedRegions2);
            }

            // Releases every temporary on the success path. Only the outputs ho_o_LineL and
            // hv_AngleL stay alive for the caller.
            ho_ConnectedRegions1.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions2.Dispose();
            ho_RegionDifference7.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImagePart.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageMean.Dispose();
            ho_EdgeAmplitude.Dispose();
            ho_ImageAbs.Dispose();
            ho_ImageOpening1.Dispose();
            ho_ImageSub.Dispose();
            ho_Region.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionTrans.Dispose();
            ho_CenterLine.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_ImageConst.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDifference.Dispose();
            ho_Rectangles.Dispose();
            ho_SelectedLine.Dispose();
            ho_ConnectedRegions3.Dispose();

            hv_MeanWidth.Dispose();
            hv_MeanHeight.Dispose();
            hv_MorphWidth.Dispose();
            hv_MorphHeight.Dispose();
            hv_LineAngle.Dispose();
            hv_DilateWidth.Dispose();
            hv_DilateHeight.Dispose();
            hv_Row1.Dispose();
            hv_Col1.Dispose();
            hv_Row2.Dispose();
            hv_Col2.Dispose();
            hv_PartRow1.Dispose();
            hv_PartCol1.Dispose();
            hv_PartRow2.Dispose();
            hv_PartCol2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_IndexRows.Dispose();
            hv_IndexCols.Dispose();
            hv_SelRow1.Dispose();
            hv_SelCol1.Dispose();
            hv_SelRow2.Dispose();
            hv_SelCol2.Dispose();
            hv_Angles.Dispose();
            hv_Lengths1.Dispose();
            hv_Lengths2.Dispose();
            hv_LineArea.Dispose();
            hv_LineRow.Dispose();
            hv_LineColumn.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On any HALCON error the same temporaries are released, and then the original
            // exception is rethrown unchanged.
            ho_ConnectedRegions1.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_SelectedRegions2.Dispose();
            ho_RegionDifference7.Dispose();
            ho_RegionDilation.Dispose();
            ho_ImagePart.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageMean.Dispose();
            ho_EdgeAmplitude.Dispose();
            ho_ImageAbs.Dispose();
            ho_ImageOpening1.Dispose();
            ho_ImageSub.Dispose();
            ho_Region.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionMoved.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionPoints.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionTrans.Dispose();
            ho_CenterLine.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_ImageConst.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDifference.Dispose();
            ho_Rectangles.Dispose();
            ho_SelectedLine.Dispose();
            ho_ConnectedRegions3.Dispose();

            hv_MeanWidth.Dispose();
            hv_MeanHeight.Dispose();
            hv_MorphWidth.Dispose();
            hv_MorphHeight.Dispose();
            hv_LineAngle.Dispose();
            hv_DilateWidth.Dispose();
            hv_DilateHeight.Dispose();
            hv_Row1.Dispose();
            hv_Col1.Dispose();
            hv_Row2.Dispose();
            hv_Col2.Dispose();
            hv_PartRow1.Dispose();
            hv_PartCol1.Dispose();
            hv_PartRow2.Dispose();
            hv_PartCol2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_IndexRows.Dispose();
            hv_IndexCols.Dispose();
            hv_SelRow1.Dispose();
            hv_SelCol1.Dispose();
            hv_SelRow2.Dispose();
            hv_SelCol2.Dispose();
            hv_Angles.Dispose();
            hv_Lengths1.Dispose();
            hv_Lengths2.Dispose();
            hv_LineArea.Dispose();
            hv_LineRow.Dispose();
            hv_LineColumn.Dispose();

            // Rethrowing the caught object passes the HALCON error on to the caller.
            throw HDevExpDefaultException;
        }
    }
}
