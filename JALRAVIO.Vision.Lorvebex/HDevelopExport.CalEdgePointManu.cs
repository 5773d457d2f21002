/*
 * Finds a single edge point of an object in an image and returns it in full-image row and column
 * coordinates. The caller's region is clipped to the image and its bounding box is cropped out.
 * One channel of the crop is used: channel 1 for images with fewer than three channels, otherwise
 * the channel returned by CalEdgePointSelChannel. MoveAngle and the position of the bounding box
 * choose the side to search; EdgeMode "M" hands the search to CalEdgePointMeasureLR or
 * CalEdgePointMeasureUD, "T" to CalEdgePointThrLR with a measure fallback, and any other mode runs
 * an in-line threshold, morphology and Sobel search that ends in one point. The candidate regions
 * are sorted by row or column in the direction set by AmpThr, and the first one's centroid, or a
 * bounding-box corner when the candidates have no area, is shifted back by the crop origin.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    // Local procedures 
    public void CalEdgePointManu (HObject ho_ObjectSelected, HObject ho_i_Image4, 
        HTuple hv_GridThr, HTuple hv_MoveAngle, HTuple hv_MoveDist, HTuple hv_MoveDist2, 
        HTuple hv_AmpThr, HTuple hv_EdgeMode, out HTuple hv_EdgePointRow, out HTuple 
        hv_EdgePointCol)
    {



        // Local iconic variables 

        HObject ho_Image, ho_Channel = null, ho_GrayImage1 = null;
        // These iconic working objects are shared by all eight in-line search branches below. A
        // branch fills only the ones it needs, and each object is disposed just before an operator
        // overwrites it, so reusing a name never leaks the HALCON object it held before.
        HObject ho_Region = null, ho_ImageReduced = null, ho_NiceRegion2 = null;
        HObject ho_NiceRegion1 = null, ho_RectangleOri = null, ho_Black = null;
        HObject ho_ConnectedRegions = null, ho_SelectedRegions = null;
        HObject ho_RegionFillUp = null, ho_Rectangle = null, ho_RegionStrip = null;
        HObject ho_RectangleSlice = null, ho_ImageAmp = null, ho_SelectedRegions1 = null;
        HObject ho_RegionClosing = null, ho_NiceRegion3 = null, ho_RegionClosing1 = null;
        HObject ho_RegionOpening = null, ho_RectangleEnd = null, ho_RegionEnd = null;
        // Holds the union of the final candidate regions. Despite its name it is built with Union1
        // and is used only to test whether the candidates have any area.
        HObject ho_Intersection1;
        // This is a separate handle for the caller's region. The clip step disposes and replaces
        // ho_ObjectSelected1, while ho_ObjectSelected itself is never disposed in this method, so
        // the caller keeps ownership of what it passed in.
        HObject ho_ObjectSelected1 = new HObject(ho_ObjectSelected);

        // Local control variables 

        HTuple hv_Row1Image = new HTuple(), hv_Column1Image = new HTuple();
        HTuple hv_Row2Image = new HTuple(), hv_Column2Image = new HTuple();
        HTuple hv_ChannelNum = new HTuple(), hv_Channel = new HTuple();
        // hv_Sort is the key ("row" or "column") handed to SortRegion. hv_Order is 0, 1, 2 or 3
        // for the side strings "L", "D", "R" and "U" passed to the helpers, and it picks the
        // bounding-box corner used when no candidate has area.
        HTuple hv_Index = new HTuple(), hv_Sort = new HTuple();
        HTuple hv_Order = new HTuple(), hv_PointRow = new HTuple();
        // hv_AreaThr, hv_RowThr and hv_ColumnThr receive the area and centroid of the
        // CalEdgePointThrLR result in mode "T". An area below 1 makes the branch retry with the
        // measure helper for the same side.
        HTuple hv_MeasureCol = new HTuple(), hv_AreaThr = new HTuple();
        HTuple hv_RowThr = new HTuple(), hv_ColumnThr = new HTuple();
        HTuple hv_Area1 = new HTuple(), hv_RowA1 = new HTuple();
        // Row1 to Column2 are written twice per branch. First they hold the box of the largest
        // bright blob, then the box of its 20-pixel strip. Every rectangle built after the second
        // call, including the fallback window, refers to the strip box and not to the whole blob.
        HTuple hv_ColumnA1 = new HTuple(), hv_Row1 = new HTuple();
        HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
        HTuple hv_Column2 = new HTuple(), hv_Area2 = new HTuple();
        HTuple hv_RowA2 = new HTuple(), hv_ColumnA2 = new HTuple();
        // Row3 to Column4 bound the cleaned horizontal-edge region, and Row5 to Column6 bound the
        // overlap of the slice and the blob used as the last fallback. PointRow and PointCol carry
        // the single point that an in-line branch produces before it is turned into a region.
        HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
        HTuple hv_Row4 = new HTuple(), hv_Column4 = new HTuple();
        HTuple hv_Area3 = new HTuple(), hv_RowA3 = new HTuple();
        HTuple hv_ColumnA3 = new HTuple(), hv_PointCol = new HTuple();
        HTuple hv_Row5 = new HTuple(), hv_Column5 = new HTuple();
        HTuple hv_Row6 = new HTuple(), hv_Column6 = new HTuple();
        HTuple hv_AreaImage = new HTuple(), hv_SortOrder = new HTuple();
        HTuple hv_ObjectCount = new HTuple(), hv_Area = new HTuple();
        HTuple hv_RowU = new HTuple(), hv_ColumnU = new HTuple();
        HTuple hv_AreaEdge = new HTuple(), hv_RowEdge = new HTuple();
        HTuple hv_ColumnEdge = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Image);
        HOperatorSet.GenEmptyObj(out ho_Channel);
        HOperatorSet.GenEmptyObj(out ho_GrayImage1);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_ImageReduced);
        HOperatorSet.GenEmptyObj(out ho_NiceRegion2);
        HOperatorSet.GenEmptyObj(out ho_NiceRegion1);
        HOperatorSet.GenEmptyObj(out ho_RectangleOri);
        HOperatorSet.GenEmptyObj(out ho_Black);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionStrip);
        HOperatorSet.GenEmptyObj(out ho_RectangleSlice);
        HOperatorSet.GenEmptyObj(out ho_ImageAmp);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_NiceRegion3);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RectangleEnd);
        HOperatorSet.GenEmptyObj(out ho_RegionEnd);
        HOperatorSet.GenEmptyObj(out ho_Intersection1);
        // C# requires out parameters to be assigned before any normal return. Both start as empty
        // tuples and are replaced with numbers on each return path.
        hv_EdgePointRow = new HTuple();
        hv_EdgePointCol = new HTuple();

        // Any HalconException raised by an operator or helper below reaches the catch block at the
        // end. That block releases all locals and passes the exception on.
        try
        {
            {
                // A temporary receives the result so the old handle is disposed only after
                // Intersection has read it. The same pattern appears wherever an object is
                // replaced by a result computed from itself.
                HObject ExpTmpOutVar_0;
                // Clips the region to the image's domain. A region lying wholly outside the image
                // becomes empty here, and the bounding-box test below then handles it.
                HOperatorSet.Intersection(ho_ObjectSelected1, ho_i_Image4, out ExpTmpOutVar_0
                    );
                ho_ObjectSelected1.Dispose();
                ho_ObjectSelected1 = ExpTmpOutVar_0;
            }
            hv_Row1Image.Dispose(); hv_Column1Image.Dispose(); hv_Row2Image.Dispose(); hv_Column2Image.Dispose(); 
            // The axis-parallel bounding box of the clipped region: Row1Image and Column1Image are
            // the upper-left corner, Row2Image and Column2Image the lower-right, in full-image
            // coordinates.
            HOperatorSet.SmallestRectangle1(ho_ObjectSelected1, out hv_Row1Image, 
                out hv_Column1Image, out hv_Row2Image, out hv_Column2Image);
            // Rejects a box whose lower-right row or column is below 1. For example, a region
            // clipped to the single pixel at row 0, column 5 has Row2Image 0 and is rejected,
            // while the same pixel at row 1 passes on to the crop.
            if ((int)((new HTuple(hv_Row2Image.TupleLess(1))).TupleOr(
                new HTuple(hv_Column2Image.TupleLess(1)))) != 0)
            {
                //区域面积过小直接返回
                hv_EdgePointRow.Dispose();
                // Both outputs are set to the number 0 rather than left empty. Callers therefore
                // always receive one value per coordinate, even when no search took place.
                hv_EdgePointRow = 0;
                hv_EdgePointCol.Dispose();
                hv_EdgePointCol = 0;
                // Every local is released before this early return, in the same order as the
                // cleanup at the normal end and in the catch block. A variable added to this
                // method has to be added to all three lists, or it leaks on the path that misses
                // it.
                ho_ObjectSelected1.Dispose();
                ho_Image.Dispose();
                ho_Channel.Dispose();
                ho_GrayImage1.Dispose();
                ho_Region.Dispose();
                ho_ImageReduced.Dispose();
                ho_NiceRegion2.Dispose();
                ho_NiceRegion1.Dispose();
                ho_RectangleOri.Dispose();
                ho_Black.Dispose();
                ho_ConnectedRegions.Dispose();
                ho_SelectedRegions.Dispose();
                ho_RegionFillUp.Dispose();
                ho_Rectangle.Dispose();
                ho_RegionStrip.Dispose();
                ho_RectangleSlice.Dispose();
                ho_ImageAmp.Dispose();
                ho_SelectedRegions1.Dispose();
                ho_RegionClosing.Dispose();
                ho_NiceRegion3.Dispose();
                ho_RegionClosing1.Dispose();
                ho_RegionOpening.Dispose();
                ho_RectangleEnd.Dispose();
                ho_RegionEnd.Dispose();
                ho_Intersection1.Dispose();

                // The control tuples are released as well. Only the two outputs, which now hold 0,
                // survive the return.
                hv_Row1Image.Dispose();
                hv_Column1Image.Dispose();
                hv_Row2Image.Dispose();
                hv_Column2Image.Dispose();
                hv_ChannelNum.Dispose();
                hv_Channel.Dispose();
                hv_Index.Dispose();
                hv_Sort.Dispose();
                hv_Order.Dispose();
                hv_PointRow.Dispose();
                hv_MeasureCol.Dispose();
                hv_AreaThr.Dispose();
                hv_RowThr.Dispose();
                hv_ColumnThr.Dispose();
                hv_Area1.Dispose();
                hv_RowA1.Dispose();
                hv_ColumnA1.Dispose();
                hv_Row1.Dispose();
                hv_Column1.Dispose();
                hv_Row2.Dispose();
                hv_Column2.Dispose();
                hv_Area2.Dispose();
                hv_RowA2.Dispose();
                hv_ColumnA2.Dispose();
                hv_Row3.Dispose();
                hv_Column3.Dispose();
                hv_Row4.Dispose();
                hv_Column4.Dispose();
                hv_Area3.Dispose();
                hv_RowA3.Dispose();
                hv_ColumnA3.Dispose();
                hv_PointCol.Dispose();
                hv_Row5.Dispose();
                hv_Column5.Dispose();
                hv_Row6.Dispose();
                hv_Column6.Dispose();
                hv_AreaImage.Dispose();
                hv_SortOrder.Dispose();
                hv_ObjectCount.Dispose();
                hv_Area.Dispose();
                hv_RowU.Dispose();
                hv_ColumnU.Dispose();
                hv_AreaEdge.Dispose();
                hv_RowEdge.Dispose();
                hv_ColumnEdge.Dispose();

                // Returning here skips the crop, the channel choice and the edge search entirely.
                return;
            }

            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Image.Dispose();
            // Cuts the bounding box out as a new image whose pixel (0, 0) matches (Row1Image,
            // Column1Image). Width and height are the coordinate differences, so a box from (1000,
            // 2700) to (1300, 3000) yields a 300 by 300 crop. Every later coordinate is in this
            // crop's frame until the offset is added back at the end.
            HOperatorSet.CropPart(ho_i_Image4, out ho_Image, hv_Row1Image, hv_Column1Image, 
                hv_Column2Image - hv_Column1Image, hv_Row2Image - hv_Row1Image);
            }


            //判断彩色图及灰度图
            hv_ChannelNum.Dispose();
            // The channel count decides whether a channel has to be chosen. Only crops with three
            // or more channels go through the selector.
            HOperatorSet.CountChannels(ho_Image, out hv_ChannelNum);

            // With fewer than three channels the first channel is used and Index is fixed at 230.
            // Index is read again only in mode "T", where it is passed to CalEdgePointThrLR.
            if ((int)(new HTuple(hv_ChannelNum.TupleLess(3))) != 0)
            {
                //黑白
                hv_Channel.Dispose();
                hv_Channel = 1;
                hv_Index.Dispose();
                hv_Index = 230;

            }
            else
            {
                //彩色选择通道
                hv_Channel.Dispose();
                // The -1 holds only until CalEdgePointSelChannel below writes hv_Channel through
                // its out parameter.
                hv_Channel = -1;

                ho_Channel.Dispose();
                // Channels 3 and 1 of the crop are extracted as the two inputs that the channel
                // selector compares.
                HOperatorSet.AccessChannel(ho_Image, out ho_Channel, 3);
                ho_GrayImage1.Dispose();
                // ho_GrayImage1 receives channel 1 here and is passed only to the channel
                // selector.
                HOperatorSet.AccessChannel(ho_Image, out ho_GrayImage1, 1);
                hv_Channel.Dispose(); hv_Index.Dispose();
                // The bounding-box values are passed in the order Row2, Row1, Column2, Column1,
                // which has to match that method's parameter list. It returns the channel number
                // to use and the Index value for mode "T".
                CalEdgePointSelChannel(ho_Channel, ho_GrayImage1, hv_Row2Image, hv_Row1Image, 
                    hv_Column2Image, hv_Column1Image, out hv_Channel, out hv_Index);
            }

            // ho_Channel may still hold channel 3 from the colour path, so it is released before
            // being replaced.
            ho_Channel.Dispose();
            // From here on every branch works on this one single-channel image. Channel numbers
            // start at 1, so the selector must return a value between 1 and the channel count, or
            // this call raises a HalconException.
            HOperatorSet.AccessChannel(ho_Image, out ho_Channel, hv_Channel);

            // MoveAngle "x" leads to a search along columns, either at a right or at a left
            // border. Any other value, not only a specific one, takes the row-sorted branch
            // further down.
            if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
            {
                hv_Sort.Dispose();
                // "column" makes SortRegion order the candidates by the column of their first
                // point.
                hv_Sort = "column";
                // Decides between the right-side search (Order 2, "R") and the left-side search
                // (Order 0, "L") in full-image coordinates. A box ending at column 2700 goes
                // right; one ending at exactly 2660 goes left, because the comparison is strict.
                if ((int)(new HTuple(hv_Column2Image.TupleGreater(2660))) != 0)
                {
                    hv_Order.Dispose();
                    // Order 2 matters only in the empty-result fallback, where it selects the
                    // lower-left corner of the bounding box: the full height and column 0 in crop
                    // coordinates.
                    hv_Order = 2;
                    //右边框
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
                    {
                        ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                        // Mode "M": the measure helper for side "R" produces ho_Region, which
                        // later supplies the edge point through sorting and its centroid.
                        CalEdgePointMeasureLR(ho_Channel, out ho_Region, "R", 
                            out hv_PointRow, out hv_MeasureCol);

                    }
                    else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                    {
                        ho_Region.Dispose();
                        // Mode "T": the threshold helper receives the mode string, the Index from
                        // the channel step and the pair 0, -3. The left, bottom and top calls pass
                        // (0, 3), (-3, 0) and (3, 0), so the pair has to stay matched to its side.
                        CalEdgePointThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_Index, 
                            0, -3);
                        hv_AreaThr.Dispose(); hv_RowThr.Dispose(); hv_ColumnThr.Dispose(); 
                        // The area tells whether the threshold helper found anything. A region
                        // with no pixels has area 0.
                        HOperatorSet.AreaCenter(ho_Region, out hv_AreaThr, out hv_RowThr, out hv_ColumnThr);
                        // An empty threshold result falls back to the measure helper for the same
                        // side, so mode "T" always ends with a measure result when thresholding
                        // finds nothing.
                        if ((int)(new HTuple(hv_AreaThr.TupleLess(1))) != 0)
                        {
                            ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                            // The measure helper's region replaces the empty threshold region, so
                            // ho_Region again holds the candidates to be sorted.
                            CalEdgePointMeasureLR(ho_Channel, out ho_Region, "R", 
                                out hv_PointRow, out hv_MeasureCol);
                        }
                    }
                    else

                    {
                        // In-line search on the right side. Boxes starting above row 2000 use the
                        // lower strip of the bright blob; the else branch, for Row1Image of 2000
                        // or more, uses its upper strip.
                        if ((int)(new HTuple(hv_Row1Image.TupleLess(2000))) != 0)
                        {
                            ho_ImageReduced.Dispose();
                            // The grey opening with an 11 by 11 rectangle removes bright details
                            // smaller than the mask. Thin highlights therefore do not reach the
                            // bright and dark thresholds below.
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 11, 11);
                            ho_NiceRegion2.Dispose();
                            // Bright candidate pixels with grey values 128 to 255 inclusive. The
                            // largest part of this set becomes the blob whose strip guides the
                            // edge search.
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            ho_NiceRegion1.Dispose();
                            // Dark pixels with grey values 0 to 40. They are used only to cut away
                            // parts of the bright set next to dark areas.
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion1, 0, 40);
                            ho_RectangleOri.Dispose();
                            // The crop's domain is shifted 70 columns left. On a crop 300 columns
                            // wide the shifted domain covers columns -70 to 229, so the
                            // intersection below drops dark pixels in columns 230 to 299.
                            HOperatorSet.MoveRegion(ho_ImageReduced, out ho_RectangleOri, 0, 
                                -70);
                            {
                                // Temporary for replacing NiceRegion1 in place. The old region is
                                // disposed only after the intersection has produced the new one.
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            {
                                HObject ExpTmpOutVar_0;
                                // The opening keeps only dark areas that can contain a full 10 by
                                // 10 square, so isolated dark specks cannot mask the bright
                                // region.
                                HOperatorSet.OpeningRectangle1(ho_NiceRegion1, out ExpTmpOutVar_0, 
                                    10, 10);
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            ho_Black.Dispose();
                            // The dilation with a rectangle 101 wide and 1 high widens each dark
                            // area by 50 columns on both sides without changing its rows.
                            HOperatorSet.DilationRectangle1(ho_NiceRegion1, out ho_Black, 
                                101, 1);
                            ho_RectangleOri.Dispose();
                            // The widened dark area is shifted 50 columns left, so its net
                            // extension is 100 columns to the left and none to the right. For
                            // example, dark columns 150 to 160 become 100 to 210 after dilation
                            // and 50 to 160 after the shift.
                            HOperatorSet.MoveRegion(ho_Black, out ho_RectangleOri, 0, -50);
                            {
                                HObject ExpTmpOutVar_0;
                                // Removes the band to the left of each dark area from the bright
                                // set. Bright pixels lying up to 100 columns left of a dark area
                                // cannot form part of the blob.
                                HOperatorSet.Difference(ho_NiceRegion2, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion2.Dispose();
                                ho_NiceRegion2 = ExpTmpOutVar_0;
                            }
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            // The area of what remains decides whether a blob-based search is
                            // possible.
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            // When no bright pixels remain, the else branch falls back to the
                            // centre of the crop instead of searching for edges.
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                // Splits the bright set into connected parts so that only one blob
                                // is kept.
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                // Keeps the connected part with the largest area. If several parts
                                // share that area, SelectShapeStd may keep more than one, and the
                                // later bounding boxes then cover all of them.
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                // Holes inside the blob are filled, so dark spots inside it do not
                                // split the strip or the final overlap.
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                // The first bounding box, of the whole filled blob. Row2 is its
                                // lowest row.
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // A rectangle over the blob's lowest 21 rows (Row2 - 20 to Row2
                                // inclusive) and its full column span. For example, with Row2 180
                                // it covers rows 160 to 180.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row2 - 20, hv_Column1, 
                                    hv_Row2, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                // The strip is the part of the blob inside that rectangle, so its
                                // column span describes the blob's lower end rather than its
                                // widest row.
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                // Overwrites Row1 to Column2 with the strip's box. Row2 stays the
                                // blob's lowest row, while Column1 and Column2 now bound only the
                                // strip.
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice spans 50 rows on either side of the strip's lowest row
                                // and runs from 20 columns left of the strip to column 9000. With
                                // Row2 180 and Column1 40 it covers rows 130 to 230 and columns 20
                                // to 9000. Edge pixels come from the thresholded Sobel image, so
                                // only pixels inside the crop can match.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row2 - 50, 
                                    hv_Column1 - 20, hv_Row2 + 50, 9000);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                // A 3 by 3 Sobel filter of type "y" on the opened image gives the
                                // signed derivative across rows, which responds to horizontal
                                // edges.
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                    "y", 3);
                                ho_NiceRegion1.Dispose();
                                // Keeps vertical derivatives from -255 to -40 inclusive, so only
                                // one direction of horizontal edge with a magnitude of at least 40
                                // is used. The upper-strip variant keeps 40 to 255 instead.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                    -40);
                                ho_SelectedRegions1.Dispose();
                                // Restricts the edge pixels to the slice around the strip's lower
                                // end.
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, out ho_SelectedRegions1
                                    );
                                ho_RegionClosing.Dispose();
                                // Closing with an 11 by 1 rectangle joins edge pieces in the same
                                // row that are separated by gaps narrower than 11 columns.
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                // Opening with a 7 by 1 rectangle then removes every horizontal
                                // run shorter than 7 pixels. What survives is the cleaned
                                // horizontal edge.
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                // The area of the cleaned horizontal edge decides between the two
                                // ways of finding the end point.
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                // A horizontal edge was found. Its box gives Row3 to Column4, and
                                // the point is searched at its left end.
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    // Row3 and Row4 are the rows the horizontal edge spans, and
                                    // Column3 is the column where it starts on the left.
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    // A Sobel filter of type "x" responds to vertical edges, the
                                    // counterpart of the horizontal edge found above.
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                        "x", 3);
                                    ho_NiceRegion1.Dispose();
                                    // Keeps positive horizontal derivatives of 40 or more. The
                                    // left-side branches use the negative range instead.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    // Closing with a 1 by 11 rectangle joins vertical edge pieces
                                    // in the same column across gaps of fewer than 11 rows.
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    // Opening with a 1 by 5 rectangle removes every vertical run
                                    // shorter than 5 pixels.
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // A small window at the lower left end of the horizontal edge:
                                    // rows Row4 - 20 to Row4, columns Column3 - 5 to Column3 + 2.
                                    // With Row4 180 and Column3 40 it covers rows 160 to 180 and
                                    // columns 35 to 42.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4 - 20, 
                                        hv_Column3 - 5, hv_Row4, hv_Column3 + 2);
                                    }
                                    ho_RegionEnd.Dispose();
                                    // Vertical-edge pixels inside that window mark where the
                                    // horizontal edge meets a vertical one.
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, out ho_RegionEnd
                                        );
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, out hv_RowA3, 
                                        out hv_ColumnA3);
                                    // When such pixels exist, their centroid becomes the point,
                                    // which can have fractional coordinates.
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // Without a vertical edge, the point is placed one column
                                        // left of where the horizontal edge starts, at the middle
                                        // of its row span. With Row3 170, Row4 181 and Column3 40
                                        // this gives row 175.5 and column 39.
                                        hv_PointCol = hv_Column3 - 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    // No horizontal edge survived the cleaning, so vertical edges
                                    // are searched near the strip's lower left corner instead,
                                    // using the same thresholds and morphology.
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                        "x", 3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // This window uses the strip's box, not an edge box: rows Row2
                                    // - 20 to Row2 and columns Column1 - 10 to Column1 + 40. With
                                    // Row2 180 and Column1 40 it covers rows 160 to 180 and
                                    // columns 30 to 80.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row2 - 20, 
                                        hv_Column1 - 10, hv_Row2, hv_Column1 + 40);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    // Vertical-edge pixels found in the window give the point
                                    // through their centroid, as in the branch above.
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        ho_RegionEnd.Dispose();
                                        // Last fallback: the overlap of the slice with the filled
                                        // blob. Its leftmost column and the middle of its row span
                                        // form the point.
                                        HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                            out ho_RegionEnd);
                                        hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                        // Column5 is the overlap's leftmost column, and Row5 and
                                        // Row6 its top and bottom rows.
                                        HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                            out hv_Column5, out hv_Row6, out hv_Column6);
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_Column5);
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // For example, an overlap spanning rows 130 to 180 gives
                                        // row 155, placed at column Column5.
                                        hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // The centroid of the opened image's domain, which is the whole
                                // crop, becomes the point. A crop 300 columns wide and 200 rows
                                // high gives row 99.5 and column 149.5.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        else
                        {
                            // Right side with a box starting at row 2000 or lower in the image.
                            // The steps mirror the branch above but use the blob's upper strip and
                            // the opposite sign of the horizontal edge.
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 11, 11);
                            ho_NiceRegion2.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            ho_NiceRegion1.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion1, 0, 40);
                            ho_RectangleOri.Dispose();
                            HOperatorSet.MoveRegion(ho_ImageReduced, out ho_RectangleOri, 0, 
                                -70);
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.OpeningRectangle1(ho_NiceRegion1, out ExpTmpOutVar_0, 
                                    10, 10);
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            ho_Black.Dispose();
                            HOperatorSet.DilationRectangle1(ho_NiceRegion1, out ho_Black, 
                                101, 1);
                            ho_RectangleOri.Dispose();
                            HOperatorSet.MoveRegion(ho_Black, out ho_RectangleOri, 0, -50);
                            {
                                HObject ExpTmpOutVar_0;
                                // As above, bright pixels in a band of up to 100 columns left of
                                // each remaining dark area are removed before the blob is chosen.
                                HOperatorSet.Difference(ho_NiceRegion2, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion2.Dispose();
                                ho_NiceRegion2 = ExpTmpOutVar_0;
                            }
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // A rectangle over the blob's top 21 rows (Row1 to Row1 + 20), so
                                // the strip describes the blob's upper end.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1, hv_Column1, 
                                    hv_Row1 + 20, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // Here the slice is bounded on the right by the strip's end plus
                                // 20 columns, rather than by column 9000, and it spans 50 rows
                                // around the strip's top row.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row1 - 50, 
                                    hv_Column1 - 20, hv_Row1 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                    "y", 3);
                                ho_NiceRegion1.Dispose();
                                // Here the vertical derivative must lie between 40 and 255, the
                                // opposite sign from the lower-strip variant.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                    255);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, out ho_SelectedRegions1
                                    );
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                        "x", 3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // The window hangs below the top of the horizontal edge: rows
                                    // Row3 to Row3 + 20, columns Column3 - 5 to Column3 + 2. With
                                    // Row3 60 and Column3 40 it covers rows 60 to 80 and columns
                                    // 35 to 42.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row3, 
                                        hv_Column3 - 5, hv_Row3 + 20, hv_Column3 + 2);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, out ho_RegionEnd
                                        );
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, out hv_RowA3, 
                                        out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // Without a vertical edge in the window, the point lies
                                        // one column left of the horizontal edge, at the middle of
                                        // its rows.
                                        hv_PointCol = hv_Column3 - 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, 
                                        "x", 3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // This fallback window uses the strip's Row2, which for a top
                                    // strip is at most 20 rows below Row1, so the window covers
                                    // the strip's rows.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row2 - 20, 
                                        hv_Column1 - 10, hv_Row2, hv_Column1 + 40);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        ho_RegionEnd.Dispose();
                                        HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                            out ho_RegionEnd);
                                        hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                        // The overlap's leftmost column gives the point's column,
                                        // as in the lower-strip variant.
                                        HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                            out hv_Column5, out hv_Row6, out hv_Column6);
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_Column5);
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without any bright pixels left, the crop centre is used, as in
                                // the branch above.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        ho_Region.Dispose();
                        // The single point is turned into a one-region object, so the sorting and
                        // centroid steps further down treat in-line results and helper results the
                        // same way.
                        HOperatorSet.GenRegionPoints(out ho_Region, hv_PointRow, hv_PointCol);
                    }
                }
                else
                {
                    // Left side. Order 0 makes the empty-result fallback return the lower-right
                    // corner of the bounding box.
                    hv_Order.Dispose();
                    hv_Order = 0;
                    //左边框
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
                    {
                        ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                        // Mode "M" on the left side: the measure helper gets side "L".
                        CalEdgePointMeasureLR(ho_Channel, out ho_Region, "L", 
                            out hv_PointRow, out hv_MeasureCol);

                    }
                    else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                    {
                        ho_Region.Dispose();
                        // The threshold helper gets the pair 0, 3 for the left side. The "L"
                        // measure helper is the fallback when this result has no area.
                        CalEdgePointThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_Index, 
                            0, 3);
                        hv_AreaThr.Dispose(); hv_RowThr.Dispose(); hv_ColumnThr.Dispose(); 
                        // The centroid values are not used; only the area decides on the fallback.
                        HOperatorSet.AreaCenter(ho_Region, out hv_AreaThr, out hv_RowThr, out hv_ColumnThr);
                        // An area below 1 means nothing was found, so the measure helper runs for
                        // side "L".
                        if ((int)(new HTuple(hv_AreaThr.TupleLess(1))) != 0)
                        {
                            ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                            CalEdgePointMeasureLR(ho_Channel, out ho_Region, "L", 
                                out hv_PointRow, out hv_MeasureCol);
                        }
                    }
                    else

                    {
                        // For the left side the comparison is reversed and strict: boxes starting
                        // below row 2000 use the upper strip here, and a box starting at exactly
                        // row 2000 goes to the lower-strip else branch.
                        if ((int)(new HTuple(hv_Row1Image.TupleGreater(2000))) != 0)
                        {
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            using (HDevDisposeHelper dh = new HDevDisposeHelper())
                            {
                            ho_NiceRegion2.Dispose();
                            // This variant needs grey values of 158 or more for the bright set,
                            // where the other in-line branches use 128 or 90.
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 158, 
                                255);
                            }
                            ho_NiceRegion1.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion1, 0, 
                                40);
                            ho_RectangleOri.Dispose();
                            // The domain is shifted 70 columns right, so the intersection drops
                            // dark pixels in the crop's leftmost 70 columns. On a crop starting at
                            // column 0 the shifted domain begins at 70.
                            HOperatorSet.MoveRegion(ho_ImageReduced, out ho_RectangleOri, 
                                0, 70);
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.OpeningRectangle1(ho_NiceRegion1, out ExpTmpOutVar_0, 
                                    10, 10);
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            ho_Black.Dispose();
                            // The dark areas are again widened by 50 columns on each side with a
                            // 101 by 1 rectangle.
                            HOperatorSet.DilationRectangle1(ho_NiceRegion1, out ho_Black, 
                                101, 1);
                            ho_RectangleOri.Dispose();
                            // The shift is to the right here, so the band extends 100 columns to
                            // the right of each dark area. Dark columns 150 to 160 become 100 to
                            // 210 after dilation and 150 to 260 after the shift.
                            HOperatorSet.MoveRegion(ho_Black, out ho_RectangleOri, 0, 50);
                            {
                                HObject ExpTmpOutVar_0;
                                // Bright pixels up to 100 columns to the right of a dark area are
                                // removed from the bright set.
                                HOperatorSet.Difference(ho_NiceRegion2, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion2.Dispose();
                                ho_NiceRegion2 = ExpTmpOutVar_0;
                            }
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The top 21 rows of the filled blob form the strip for this
                                // variant.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1, hv_Column1, 
                                    hv_Row1 + 20, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice starts at column 0 and ends 20 columns right of the
                                // strip, covering 50 rows around the strip's top row.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row1 - 50, 
                                    0, hv_Row1 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                // Positive vertical derivatives of 40 or more mark the horizontal
                                // edge in this variant.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 40, 
                                    255);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    // On the left side the vertical edges are taken from the
                                    // negative horizontal derivative, -255 to -40, the opposite
                                    // sign from the right side.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -40);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // The window sits at the right end of the horizontal edge and
                                    // below it: rows Row4 to Row4 + 20, columns Column4 - 2 to
                                    // Column4 + 5. With Row4 60 and Column4 250 it covers rows 60
                                    // to 80 and columns 248 to 255.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4, 
                                        hv_Column4 - 2, hv_Row4 + 20, hv_Column4 + 5);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // Without a vertical edge, the point is placed one column
                                        // right of where the horizontal edge ends. Column4 250
                                        // gives column 251.
                                        hv_PointCol = hv_Column4 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -40);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // The fallback window is anchored at the strip's right end:
                                    // rows Row2 - 20 to Row2 and columns Column2 - 40 to Column2 +
                                    // 10.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row2 - 20, 
                                        hv_Column2 - 40, hv_Row2, hv_Column2 + 10);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        ho_RegionEnd.Dispose();
                                        HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                            out ho_RegionEnd);
                                        hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                        HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                            out hv_Column5, out hv_Row6, out hv_Column6);
                                        hv_PointCol.Dispose();
                                        // For the left side the overlap's rightmost column,
                                        // Column6, is used instead of the leftmost.
                                        hv_PointCol = new HTuple(hv_Column6);
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without bright pixels left, the crop centre is used.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        else
                        {
                            // Left side, lower-strip variant, for boxes starting at row 2000 or
                            // higher in the image. It uses threshold 128 for the bright set, like
                            // most branches.
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            ho_NiceRegion2.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            ho_NiceRegion1.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion1, 0, 
                                40);
                            ho_RectangleOri.Dispose();
                            HOperatorSet.MoveRegion(ho_ImageReduced, out ho_RectangleOri, 
                                0, 70);
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.OpeningRectangle1(ho_NiceRegion1, out ExpTmpOutVar_0, 
                                    10, 10);
                                ho_NiceRegion1.Dispose();
                                ho_NiceRegion1 = ExpTmpOutVar_0;
                            }
                            ho_Black.Dispose();
                            HOperatorSet.DilationRectangle1(ho_NiceRegion1, out ho_Black, 
                                101, 1);
                            ho_RectangleOri.Dispose();
                            HOperatorSet.MoveRegion(ho_Black, out ho_RectangleOri, 0, 50);
                            {
                                HObject ExpTmpOutVar_0;
                                HOperatorSet.Difference(ho_NiceRegion2, ho_RectangleOri, out ExpTmpOutVar_0
                                    );
                                ho_NiceRegion2.Dispose();
                                ho_NiceRegion2 = ExpTmpOutVar_0;
                            }
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The blob's lowest 21 rows form the strip.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row2 - 20, hv_Column1, 
                                    hv_Row2, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice spans 50 rows around the strip's lowest row, from
                                // column 0 to 20 columns right of the strip.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row2 - 50, 
                                    0, hv_Row2 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                // Negative vertical derivatives, -255 to -40, mark the horizontal
                                // edge here.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                    -40);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    // The vertical-edge threshold here is -50, stricter than the
                                    // -40 used in the no-horizontal-edge path below.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -50);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // The window sits at the lower right end of the horizontal
                                    // edge: rows Row4 - 20 to Row4, columns Column4 - 2 to Column4
                                    // + 5.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4 - 20, 
                                        hv_Column4 - 2, hv_Row4, hv_Column4 + 5);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // One column right of the edge's end, at the middle of its
                                        // rows, as in the upper-strip variant.
                                        hv_PointCol = hv_Column4 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -40);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // The same window at the strip's right end as in the
                                    // upper-strip variant.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row2 - 20, 
                                        hv_Column2 - 40, hv_Row2, hv_Column2 + 10);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_RegionOpening, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        ho_RegionEnd.Dispose();
                                        HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                            out ho_RegionEnd);
                                        hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                        HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                            out hv_Column5, out hv_Row6, out hv_Column6);
                                        hv_PointCol.Dispose();
                                        // The rightmost column of the overlap between slice and
                                        // blob gives the point's column.
                                        hv_PointCol = new HTuple(hv_Column6);
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        ho_Region.Dispose();
                        // The left side's point becomes a one-point region, as on the right side.
                        HOperatorSet.GenRegionPoints(out ho_Region, hv_PointRow, hv_PointCol);
                    }
                }

            }
            else
            {
                //行坐标排序
                hv_Sort.Dispose();
                // For any MoveAngle other than "x", the candidates are ordered by the row of their
                // first point.
                hv_Sort = "row";
                // The box's lower row picks the side: above 2600 in the image it is "D" with Order
                // 1, otherwise "U" with Order 3. A box ending at exactly row 2600 goes to "U".
                if ((int)(new HTuple(hv_Row2Image.TupleGreater(2600))) != 0)
                {
                    hv_Order.Dispose();
                    // Order 1 selects the lower-right corner of the bounding box in the
                    // empty-result fallback, the same corner as Order 0.
                    hv_Order = 1;
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
                    {
                        ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                        // Mode "M" uses the up/down measure helper with side "D".
                        CalEdgePointMeasureUD(ho_Channel, out ho_Region, "D", 
                            out hv_PointRow, out hv_MeasureCol);

                    }
                    else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                    {
                        ho_Region.Dispose();
                        // This branch also calls CalEdgePointThrLR, with the pair -3, 0. The
                        // measure fallback is the "D" helper.
                        CalEdgePointThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_Index, 
                            -3, 0);
                        hv_AreaThr.Dispose(); hv_RowThr.Dispose(); hv_ColumnThr.Dispose(); 
                        HOperatorSet.AreaCenter(ho_Region, out hv_AreaThr, out hv_RowThr, out hv_ColumnThr);
                        // An empty threshold result falls back to the "D" measure helper.
                        if ((int)(new HTuple(hv_AreaThr.TupleLess(1))) != 0)
                        {
                            ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                            CalEdgePointMeasureUD(ho_Channel, out ho_Region, "D", 
                                out hv_PointRow, out hv_MeasureCol);
                        }
                    }
                    else

                    {
                        // The box's left column, compared against 2000, picks between a strip at
                        // the blob's right side and one at its left side.
                        if ((int)(new HTuple(hv_Column1Image.TupleLess(2000))) != 0)
                        {
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            ho_NiceRegion2.Dispose();
                            // The row branches skip the dark-pixel masking. Their bright set is
                            // the plain threshold of the opened image.
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            // Without bright pixels the crop centre is used, as in the other
                            // branches.
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The strip is the blob's rightmost 21 columns (Column2 - 20 to
                                // Column2) over its full height.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1, 
                                    hv_Column2 - 20, hv_Row2, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice covers 50 rows around the strip's top row, from column
                                // 0 to 20 columns past the strip. When Row1 is below 50, the slice
                                // starts above the crop, but only pixels inside the crop can match
                                // later.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row1 - 50, 
                                    0, hv_Row1 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                // Positive vertical derivatives of 50 or more mark the horizontal
                                // edge here. The row branches use 50 where the column branches use
                                // 40.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 50, 
                                    255);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    // The vertical-edge region built here goes into
                                    // ho_RegionOpening, while the window below is intersected with
                                    // the horizontal edge.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -50);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // A window 11 rows high around the lowest row of the
                                    // horizontal edge, reaching from 20 columns left of its end to
                                    // 5 columns right of it. With Row4 60 and Column4 250 it
                                    // covers rows 55 to 65 and columns 230 to 255.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4 - 5, 
                                        hv_Column4 - 20, hv_Row4 + 5, hv_Column4 + 5);
                                    }
                                    ho_RegionEnd.Dispose();
                                    // Unlike the column branches, the window is intersected with
                                    // the horizontal edge itself, so the point is the centroid of
                                    // that edge's right tip.
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_NiceRegion3, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // Without pixels in the window, the point is one column
                                        // right of the edge's end, at the middle of its rows.
                                        hv_PointCol = hv_Column4 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                        out ho_RegionEnd);
                                    hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                        out hv_Column5, out hv_Row6, out hv_Column6);
                                    hv_PointCol.Dispose();
                                    // Without a horizontal edge, the rightmost column of the
                                    // overlap between slice and blob gives the point's column.
                                    hv_PointCol = new HTuple(hv_Column6);
                                    hv_PointRow.Dispose();
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without bright pixels the crop centre is used.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        else
                        {
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            ho_NiceRegion2.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The strip is the blob's leftmost 21 columns. Its rows start 20
                                // above the blob's top, which has no effect on the intersection,
                                // because the blob has no pixels there.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1 - 20, 
                                    hv_Column1, hv_Row2, hv_Column1 + 20);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice spans 50 rows around the strip's top row and runs from
                                // 20 columns left of the strip to 20 columns right of it.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row1 - 50, 
                                    hv_Column1 - 20, hv_Row1 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 50, 
                                    255);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    // Positive horizontal derivatives of 50 or more are used for
                                    // the vertical edges in this variant.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 50, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // A window near the upper left end of the horizontal edge:
                                    // rows Row3 - 5 to Row3 + 2 and columns Column3 - 5 to Column3
                                    // + 20. With Row3 60 and Column3 40 it covers rows 55 to 62
                                    // and columns 35 to 60.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row3 - 5, 
                                        hv_Column3 - 5, hv_Row3 + 2, hv_Column3 + 20);
                                    }
                                    ho_RegionEnd.Dispose();
                                    // The window is again intersected with the horizontal edge,
                                    // not with the vertical-edge region.
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_NiceRegion3, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // The fallback column is one to the right of where the
                                        // horizontal edge starts, here Column3 + 1 rather than
                                        // Column3 - 1 as on the right side.
                                        hv_PointCol = hv_Column3 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                        out ho_RegionEnd);
                                    hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                        out hv_Column5, out hv_Row6, out hv_Column6);
                                    hv_PointCol.Dispose();
                                    // Without a horizontal edge, the overlap's leftmost column
                                    // gives the point's column.
                                    hv_PointCol = new HTuple(hv_Column5);
                                    hv_PointRow.Dispose();
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without bright pixels the crop centre is used.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        ho_Region.Dispose();
                        // The bottom search's point becomes a one-point region for the common
                        // sorting step.
                        HOperatorSet.GenRegionPoints(out ho_Region, hv_PointRow, hv_PointCol);
                    }

                }
                else
                {

                    hv_Order.Dispose();
                    // Order 3 selects the upper-right corner of the bounding box in the
                    // empty-result fallback.
                    hv_Order = 3;
                    if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
                    {
                        ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                        // Mode "M" uses the up/down measure helper with side "U".
                        CalEdgePointMeasureUD(ho_Channel, out ho_Region, "U", 
                            out hv_PointRow, out hv_MeasureCol);

                    }
                    else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                    {
                        ho_Region.Dispose();
                        // The threshold helper gets the pair 3, 0. The "U" measure helper is the
                        // fallback for an empty result.
                        CalEdgePointThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_Index, 
                            3, 0);
                        hv_AreaThr.Dispose(); hv_RowThr.Dispose(); hv_ColumnThr.Dispose(); 
                        HOperatorSet.AreaCenter(ho_Region, out hv_AreaThr, out hv_RowThr, out hv_ColumnThr);
                        // Nothing was found by thresholding, so the "U" measure helper runs.
                        if ((int)(new HTuple(hv_AreaThr.TupleLess(1))) != 0)
                        {
                            ho_Region.Dispose(); hv_PointRow.Dispose(); hv_MeasureCol.Dispose();
                            CalEdgePointMeasureUD(ho_Channel, out ho_Region, "U", 
                                out hv_PointRow, out hv_MeasureCol);
                        }
                    }
                    else

                    {
                        // As for "D", the left column of the box picks a right strip (below 2000)
                        // or a left strip (2000 or more).
                        if ((int)(new HTuple(hv_Column1Image.TupleLess(2000))) != 0)
                        {
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            ho_NiceRegion2.Dispose();
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 128, 
                                255);
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The blob's rightmost 21 columns form the strip.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1, 
                                    hv_Column2 - 20, hv_Row2, hv_Column2);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice covers 50 rows around the strip's lowest row, from
                                // column 0 to 20 columns past the strip.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row2 - 50, 
                                    0, hv_Row2 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                // Negative vertical derivatives from -255 to -50 mark the
                                // horizontal edge in this variant.
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                    -50);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_NiceRegion3.Dispose();
                                // This opening uses an 11 by 1 rectangle, stricter than the 7 by 1
                                // used elsewhere: horizontal runs shorter than 11 pixels are
                                // removed.
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    11, 1);
                                }
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                        -50);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // A window around the lowest row of the horizontal edge, from
                                    // 2 rows above to 5 below it, and from 20 columns left of the
                                    // edge's end to 2 columns right of it.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4 - 2, 
                                        hv_Column4 - 20, hv_Row4 + 5, hv_Column4 + 2);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_NiceRegion3, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);

                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // The fallback point is one column right of the edge's
                                        // end, at the middle of its rows.
                                        hv_PointCol = hv_Column4 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }

                                    }
                                }
                                else
                                {
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                        out ho_RegionEnd);
                                    hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                        out hv_Column5, out hv_Row6, out hv_Column6);
                                    hv_PointCol.Dispose();
                                    // The rightmost column of the overlap between slice and blob
                                    // is used when no horizontal edge survives.
                                    hv_PointCol = new HTuple(hv_Column6);
                                    hv_PointRow.Dispose();
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                    }

                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without bright pixels the crop centre is used.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        else
                        {
                            ho_ImageReduced.Dispose();
                            HOperatorSet.GrayOpeningRect(ho_Channel, out ho_ImageReduced, 
                                11, 11);
                            ho_NiceRegion2.Dispose();
                            // This variant uses a lower bright threshold of 90, so darker parts of
                            // the object still count towards the blob.
                            HOperatorSet.Threshold(ho_ImageReduced, out ho_NiceRegion2, 90, 
                                255);
                            hv_Area1.Dispose(); hv_RowA1.Dispose(); hv_ColumnA1.Dispose(); 
                            HOperatorSet.AreaCenter(ho_NiceRegion2, out hv_Area1, out hv_RowA1, 
                                out hv_ColumnA1);
                            if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
                            {
                                ho_ConnectedRegions.Dispose();
                                HOperatorSet.Connection(ho_NiceRegion2, out ho_ConnectedRegions);
                                ho_SelectedRegions.Dispose();
                                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions, 
                                    "max_area", 0);
                                ho_RegionFillUp.Dispose();
                                HOperatorSet.FillUp(ho_SelectedRegions, out ho_RegionFillUp);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionFillUp, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_Rectangle.Dispose();
                                // The strip is the blob's leftmost 21 columns over its full
                                // height.
                                HOperatorSet.GenRectangle1(out ho_Rectangle, hv_Row1, 
                                    hv_Column1, hv_Row2, hv_Column1 + 20);
                                }
                                ho_RegionStrip.Dispose();
                                HOperatorSet.Intersection(ho_Rectangle, ho_RegionFillUp, 
                                    out ho_RegionStrip);
                                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose(); 
                                HOperatorSet.SmallestRectangle1(ho_RegionStrip, out hv_Row1, 
                                    out hv_Column1, out hv_Row2, out hv_Column2);
                                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                {
                                ho_RectangleSlice.Dispose();
                                // The slice starts at the strip's left column, not 20 columns
                                // before it, and spans 50 rows around the strip's lowest row.
                                HOperatorSet.GenRectangle1(out ho_RectangleSlice, hv_Row2 - 50, 
                                    hv_Column1 + 0, hv_Row2 + 50, hv_Column2 + 20);
                                }

                                //获得边缘信息
                                ho_ImageAmp.Dispose();
                                HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "y", 
                                    3);
                                ho_NiceRegion1.Dispose();
                                HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, -255, 
                                    -50);
                                ho_SelectedRegions1.Dispose();
                                HOperatorSet.Intersection(ho_NiceRegion1, ho_RectangleSlice, 
                                    out ho_SelectedRegions1);
                                ho_RegionClosing.Dispose();
                                HOperatorSet.ClosingRectangle1(ho_SelectedRegions1, out ho_RegionClosing, 
                                    11, 1);
                                ho_NiceRegion3.Dispose();
                                HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_NiceRegion3, 
                                    7, 1);
                                hv_Area2.Dispose(); hv_RowA2.Dispose(); hv_ColumnA2.Dispose(); 
                                HOperatorSet.AreaCenter(ho_NiceRegion3, out hv_Area2, out hv_RowA2, 
                                    out hv_ColumnA2);
                                if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
                                {
                                    hv_Row3.Dispose(); hv_Column3.Dispose(); hv_Row4.Dispose(); hv_Column4.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_NiceRegion3, out hv_Row3, 
                                        out hv_Column3, out hv_Row4, out hv_Column4);
                                    ho_ImageAmp.Dispose();
                                    HOperatorSet.SobelAmp(ho_ImageReduced, out ho_ImageAmp, "x", 
                                        3);
                                    ho_NiceRegion1.Dispose();
                                    // Positive horizontal derivatives of 50 or more give the
                                    // vertical edges here, while the right-strip variant of "U"
                                    // uses the negative range.
                                    HOperatorSet.Threshold(ho_ImageAmp, out ho_NiceRegion1, 50, 
                                        255);
                                    ho_RegionClosing1.Dispose();
                                    HOperatorSet.ClosingRectangle1(ho_NiceRegion1, out ho_RegionClosing1, 
                                        1, 11);
                                    ho_RegionOpening.Dispose();
                                    HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening, 
                                        1, 5);
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    ho_RectangleEnd.Dispose();
                                    // A window near the lower left end of the horizontal edge:
                                    // rows Row4 - 5 to Row4 + 2, columns Column3 - 2 to Column3 +
                                    // 20.
                                    HOperatorSet.GenRectangle1(out ho_RectangleEnd, hv_Row4 - 5, 
                                        hv_Column3 - 2, hv_Row4 + 2, hv_Column3 + 20);
                                    }
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleEnd, ho_NiceRegion3, 
                                        out ho_RegionEnd);
                                    hv_Area3.Dispose(); hv_RowA3.Dispose(); hv_ColumnA3.Dispose(); 
                                    HOperatorSet.AreaCenter(ho_RegionEnd, out hv_Area3, 
                                        out hv_RowA3, out hv_ColumnA3);
                                    if ((int)(new HTuple(hv_Area3.TupleGreater(0))) != 0)
                                    {
                                        hv_PointCol.Dispose();
                                        hv_PointCol = new HTuple(hv_ColumnA3);
                                        hv_PointRow.Dispose();
                                        hv_PointRow = new HTuple(hv_RowA3);
                                    }
                                    else
                                    {
                                        //获得中位线
                                        hv_PointCol.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        // The fallback point is one column right of where the
                                        // horizontal edge starts, at the middle of its rows.
                                        hv_PointCol = hv_Column3 + 1;
                                        }
                                        hv_PointRow.Dispose();
                                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                        {
                                        hv_PointRow = 0.5 * (hv_Row3 + hv_Row4);
                                        }
                                    }
                                }
                                else
                                {
                                    ho_RegionEnd.Dispose();
                                    HOperatorSet.Intersection(ho_RectangleSlice, ho_RegionFillUp, 
                                        out ho_RegionEnd);
                                    hv_Row5.Dispose(); hv_Column5.Dispose(); hv_Row6.Dispose(); hv_Column6.Dispose(); 
                                    HOperatorSet.SmallestRectangle1(ho_RegionEnd, out hv_Row5, 
                                        out hv_Column5, out hv_Row6, out hv_Column6);
                                    hv_PointCol.Dispose();
                                    // The overlap's leftmost column gives the point's column when
                                    // no horizontal edge survives.
                                    hv_PointCol = new HTuple(hv_Column5);
                                    hv_PointRow.Dispose();
                                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                                    {
                                    hv_PointRow = 0.5 * (hv_Row5 + hv_Row6);
                                    }
                                }
                            }
                            else
                            {
                                hv_AreaImage.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose(); 
                                // Without bright pixels the crop centre is used.
                                HOperatorSet.AreaCenter(ho_ImageReduced, out hv_AreaImage, 
                                    out hv_PointRow, out hv_PointCol);
                            }
                        }
                        ho_Region.Dispose();
                        // The top search's point becomes a one-point region, the last of the four
                        // side-specific endings.
                        HOperatorSet.GenRegionPoints(out ho_Region, hv_PointRow, hv_PointCol);

                    }
                }

            }

            // A positive AmpThr sorts in descending order, anything else in ascending order. For
            // example, with Sort "column" and candidates whose first points lie at columns 40 and
            // 120, "false" puts the one at 120 first and "true" the one at 40. The order matters
            // only when ho_Region holds several objects, which the in-line branches never produce,
            // because each builds it with one GenRegionPoints call.
            if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
            {
                hv_SortOrder.Dispose();
                hv_SortOrder = "false";
            }
            else
            {
                hv_SortOrder.Dispose();
                hv_SortOrder = "true";
            }
            hv_ObjectCount.Dispose();
            // The number of candidate objects produced by whichever branch ran.
            HOperatorSet.CountObj(ho_Region, out hv_ObjectCount);
            ho_Intersection1.Dispose();
            // All candidates are merged into one region, so a single area check covers them
            // together. A candidate list with no pixels gives area 0.
            HOperatorSet.Union1(ho_Region, out ho_Intersection1);
            hv_Area.Dispose(); hv_RowU.Dispose(); hv_ColumnU.Dispose(); 
            HOperatorSet.AreaCenter(ho_Intersection1, out hv_Area, out hv_RowU, out hv_ColumnU);
            // Only candidates with some area are sorted. Otherwise the side's corner of the
            // bounding box is used.
            if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
            {
                {
                    HObject ExpTmpOutVar_0;
                    // Sorts by each region's first point along hv_Sort, in the direction chosen
                    // from AmpThr.
                    HOperatorSet.SortRegion(ho_Region, out ExpTmpOutVar_0, "first_point", 
                        hv_SortOrder, hv_Sort);
                    ho_Region.Dispose();
                    ho_Region = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // SelectObj counts from 1, so this keeps the first region after sorting.
                    HOperatorSet.SelectObj(ho_Region, out ExpTmpOutVar_0, 1);
                    ho_Region.Dispose();
                    ho_Region = ExpTmpOutVar_0;
                }
                hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); 
                // The centroid of the chosen region, in crop coordinates, becomes the edge point
                // before the offset is added. For a one-pixel region it is that pixel's position.
                HOperatorSet.AreaCenter(ho_Region, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);

            }
            else
            {
                // hv_Order was set to an integer on every side branch, so .I reads it as 0, 1, 2
                // or 3. Each case fills both RowEdge and ColumnEdge, which the final offset step
                // needs.
                switch (hv_Order.I)
                {
                    // Left side: RowEdge and ColumnEdge become the box height and width, which
                    // after the offset is the lower-right corner. With the box (1000, 500) to
                    // (1200, 800) the result is (1200, 800).
                    case 0:

                        hv_RowEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_RowEdge = hv_Row2Image - hv_Row1Image;
                        }
                        hv_ColumnEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_ColumnEdge = hv_Column2Image - hv_Column1Image;
                        }
                        break;
                    // Bottom ("D") side: the same lower-right corner as the left side. The box
                    // (1000, 500) to (1200, 800) again gives (1200, 800).
                    case 1:

                        hv_RowEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_RowEdge = hv_Row2Image - hv_Row1Image;
                        }
                        hv_ColumnEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_ColumnEdge = hv_Column2Image - hv_Column1Image;
                        }
                        break;
                    // Right side: full height and column 0 give the lower-left corner. The same
                    // box gives (1200, 500).
                    case 2:

                        hv_RowEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_RowEdge = hv_Row2Image - hv_Row1Image;
                        }
                        hv_ColumnEdge.Dispose();
                        hv_ColumnEdge = 0;
                        break;
                    // Top ("U") side: row 0 and the full width give the upper-right corner. The
                    // same box gives (1000, 800).
                    case 3:

                        hv_RowEdge.Dispose();
                        hv_RowEdge = 0;
                        hv_ColumnEdge.Dispose();
                        using (HDevDisposeHelper dh = new HDevDisposeHelper())
                        {
                        hv_ColumnEdge = hv_Column2Image - hv_Column1Image;
                        }
                        break;
                }
            }

            hv_EdgePointRow.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // Crop coordinates are converted back to the full image by adding the crop's origin. A
            // centroid at (175.5, 39) with Row1Image 1000 and Column1Image 2700 becomes (1175.5,
            // 2739).
            hv_EdgePointRow = hv_RowEdge + hv_Row1Image;
            }
            hv_EdgePointCol.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_EdgePointCol = hv_ColumnEdge + hv_Column1Image;
            }

            // Normal-path cleanup releases every iconic local, including the clipped copy of the
            // caller's region, in the same order as the early return and the catch block.
            ho_ObjectSelected1.Dispose();
            ho_Image.Dispose();
            ho_Channel.Dispose();
            ho_GrayImage1.Dispose();
            ho_Region.Dispose();
            ho_ImageReduced.Dispose();
            ho_NiceRegion2.Dispose();
            ho_NiceRegion1.Dispose();
            ho_RectangleOri.Dispose();
            ho_Black.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionFillUp.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionStrip.Dispose();
            ho_RectangleSlice.Dispose();
            ho_ImageAmp.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionClosing.Dispose();
            ho_NiceRegion3.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening.Dispose();
            ho_RectangleEnd.Dispose();
            ho_RegionEnd.Dispose();
            ho_Intersection1.Dispose();

            // The control tuples are released too; only the two output tuples leave the method.
            hv_Row1Image.Dispose();
            hv_Column1Image.Dispose();
            hv_Row2Image.Dispose();
            hv_Column2Image.Dispose();
            hv_ChannelNum.Dispose();
            hv_Channel.Dispose();
            hv_Index.Dispose();
            hv_Sort.Dispose();
            hv_Order.Dispose();
            hv_PointRow.Dispose();
            hv_MeasureCol.Dispose();
            hv_AreaThr.Dispose();
            hv_RowThr.Dispose();
            hv_ColumnThr.Dispose();
            hv_Area1.Dispose();
            hv_RowA1.Dispose();
            hv_ColumnA1.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area2.Dispose();
            hv_RowA2.Dispose();
            hv_ColumnA2.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Row4.Dispose();
            hv_Column4.Dispose();
            hv_Area3.Dispose();
            hv_RowA3.Dispose();
            hv_ColumnA3.Dispose();
            hv_PointCol.Dispose();
            hv_Row5.Dispose();
            hv_Column5.Dispose();
            hv_Row6.Dispose();
            hv_Column6.Dispose();
            hv_AreaImage.Dispose();
            hv_SortOrder.Dispose();
            hv_ObjectCount.Dispose();
            hv_Area.Dispose();
            hv_RowU.Dispose();
            hv_ColumnU.Dispose();
            hv_AreaEdge.Dispose();
            hv_RowEdge.Dispose();
            hv_ColumnEdge.Dispose();

            // Normal exit, with both outputs holding one full-image coordinate each.
            return;
        }

        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error every iconic local is released first, so an exception does not
            // leak image or region memory.
            ho_ObjectSelected1.Dispose();
            ho_Image.Dispose();
            ho_Channel.Dispose();
            ho_GrayImage1.Dispose();
            ho_Region.Dispose();
            ho_ImageReduced.Dispose();
            ho_NiceRegion2.Dispose();
            ho_NiceRegion1.Dispose();
            ho_RectangleOri.Dispose();
            ho_Black.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_RegionFillUp.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionStrip.Dispose();
            ho_RectangleSlice.Dispose();
            ho_ImageAmp.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionClosing.Dispose();
            ho_NiceRegion3.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening.Dispose();
            ho_RectangleEnd.Dispose();
            ho_RegionEnd.Dispose();
            ho_Intersection1.Dispose();

            // The control tuples are released before the exception leaves the method.
            hv_Row1Image.Dispose();
            hv_Column1Image.Dispose();
            hv_Row2Image.Dispose();
            hv_Column2Image.Dispose();
            hv_ChannelNum.Dispose();
            hv_Channel.Dispose();
            hv_Index.Dispose();
            hv_Sort.Dispose();
            hv_Order.Dispose();
            hv_PointRow.Dispose();
            hv_MeasureCol.Dispose();
            hv_AreaThr.Dispose();
            hv_RowThr.Dispose();
            hv_ColumnThr.Dispose();
            hv_Area1.Dispose();
            hv_RowA1.Dispose();
            hv_ColumnA1.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area2.Dispose();
            hv_RowA2.Dispose();
            hv_ColumnA2.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Row4.Dispose();
            hv_Column4.Dispose();
            hv_Area3.Dispose();
            hv_RowA3.Dispose();
            hv_ColumnA3.Dispose();
            hv_PointCol.Dispose();
            hv_Row5.Dispose();
            hv_Column5.Dispose();
            hv_Row6.Dispose();
            hv_Column6.Dispose();
            hv_AreaImage.Dispose();
            hv_SortOrder.Dispose();
            hv_ObjectCount.Dispose();
            hv_Area.Dispose();
            hv_RowU.Dispose();
            hv_ColumnU.Dispose();
            hv_AreaEdge.Dispose();
            hv_RowEdge.Dispose();
            hv_ColumnEdge.Dispose();

            // The caller receives the HalconException instead of an edge point.
            throw HDevExpDefaultException;
        }
    }



}
