/*
 * Builds line regions that run through the centers of small tiles cut from an input region, and
 * supplies fixed name tables, parameter lookups and path strings. The two edge-line methods share
 * one flow: tile the region, sort the tiles, take the tile centers, stretch the first and last
 * steps out to a coordinate bound, then join all segments into one region. GetOutParam and
 * GetParamDef hand their name tuples to ExpSetGlobalVar_* setters as well as returning them. Every
 * method disposes each HTuple before reassigning it, and on a HalconException disposes its locals
 * and rethrows.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    /// <summary>
    /// Draws a polyline through the centers of 51x51 tiles of ho_ObjectSelectedRight, sorted along
    /// hv_Order. The first step is extended back to coordinate 0 and the last step forward to
    /// hv_Height. If there are fewer than four tiles, ho_o_LineL is returned as an empty object.
    /// </summary>
    public void GenStdEdgeLine(HObject ho_ObjectSelectedRight, out HObject ho_o_LineL, HTuple hv_Order, HTuple hv_Height)
    {

        // Local iconic variables 
        HObject ho_Rectangle = null, ho_OrderObj = null, ho_RegionTrans = null;

        // Local control variables 
        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Nums = new HTuple(), hv_Dist = new HTuple();
        HTuple hv_AddLength = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple();
        HTuple hv_ColEnd = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_OrderObj);
        HOperatorSet.GenEmptyObj(out ho_RegionTrans);
        try
        {
            ho_o_LineL.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineL);
            ho_Rectangle.Dispose();
            // Fixed 51x51 tiles. Each tile yields one center point, so this size sets the spacing
            // of the polyline's vertices.
            HOperatorSet.PartitionRectangle(ho_ObjectSelectedRight, out ho_Rectangle, 51,
                51);
            ho_OrderObj.Dispose();
            // Sorts the tiles ascending by their first point along hv_Order, so the centers below
            // come out in path order.
            HOperatorSet.SortRegion(ho_Rectangle, out ho_OrderObj, "first_point", "true",
                hv_Order);
            hv_Row.Dispose(); hv_Column.Dispose(); hv_Area.Dispose();
            // Only the row and column centers are used further on.
            HOperatorSet.AreaCenter(ho_OrderObj, out hv_Area, out hv_Row, out hv_Column);
            hv_Nums.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_Nums = new HTuple(hv_Column.TupleLength());
            }
            // Four or more centers are required. The code reads indices 0 and 1 and the last two
            // indices, and with fewer centers no line is made at all.
            if ((int)(new HTuple(hv_Nums.TupleGreater(3))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Dist.Dispose();
                    // The length of the first step, between the first two centers. It is used as
                    // the unit for the backward extension.
                    HOperatorSet.DistancePp(hv_Row.TupleSelect(0), hv_Column.TupleSelect(0),
                        hv_Row.TupleSelect(1), hv_Column.TupleSelect(1), out hv_Dist);
                }
                // With "column" order, the extension is measured along columns. With any other
                // value it is measured along rows.
                if ((int)(new HTuple(hv_Order.TupleEqual("column"))) != 0)
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // The number of first-step lengths needed to cover the distance from the
                        // first center back to coordinate 0.
                        hv_AddLength = ((hv_Column.TupleSelect(0)) / hv_Dist);
                    }
                }
                else
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = ((hv_Row.TupleSelect(0)) / hv_Dist);
                    }
                }
                hv_RowBegin.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Extrapolates backward along the direction from center 1 to center 0. Example
                    // with row order: rows 100,150,200,250 and a constant column give Dist 50 and
                    // AddLength 100/50=2, so RowBegin = 100+2*(100-150) = 0.
                    hv_RowBegin = hv_Row.TupleSelect(0) + (hv_AddLength * (hv_Row.TupleSelect(
                        0) - hv_Row.TupleSelect(1)));
                }
                hv_ColBegin.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // The same extrapolation for the column, so the start point stays on the line
                    // through the first two centers.
                    hv_ColBegin = hv_Column.TupleSelect(0) + (hv_AddLength * (hv_Column.TupleSelect(
                        0) - hv_Column.TupleSelect(1)));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Dist.Dispose();
                    // The length of the last step, between the last and second-to-last centers. It
                    // is the unit for the forward extension.
                    HOperatorSet.DistancePp(hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 1), hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1),
                        hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength())) - 2), hv_Column.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 2), out hv_Dist);
                }
                if ((int)(new HTuple(hv_Order.TupleEqual("column"))) != 0)
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // The number of last-step lengths from the last center to hv_Height.
                        // hv_Height is the bound in both branches, even when columns are measured.
                        hv_AddLength = (hv_Height - (hv_Column.TupleSelect((new HTuple(hv_Column.TupleLength()
                            )) - 1))) / hv_Dist;
                    }
                }
                else
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = (hv_Height - (hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                            )) - 1))) / hv_Dist;
                    }
                }
                hv_RowEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Continuing the example with hv_Height 400: last row 250, Dist 50, AddLength
                    // (400-250)/50=3, so RowEnd = 250+3*(250-200) = 400.
                    hv_RowEnd = hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1) + (hv_AddLength * (hv_Row.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 1) - hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 2)));
                }
                hv_ColEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Indexes Column by the length of Row. This is valid because AreaCenter
                    // returns equally long Row and Column tuples.
                    hv_ColEnd = hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1) + (hv_AddLength * (hv_Column.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 1) - hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 2)));
                }
                ho_RegionTrans.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    // Start arrays are [Begin, c0..cN-1] and end arrays are [c0..cN-1, End]. This
                    // gives N+1 chained segments: Begin→c0, c0→c1, …, cN-1→End.
                    HOperatorSet.GenRegionLine(out ho_RegionTrans, hv_RowBegin.TupleConcat(hv_Row),
                        hv_ColBegin.TupleConcat(hv_Column), hv_Row.TupleConcat(hv_RowEnd),
                        hv_Column.TupleConcat(hv_ColEnd));
                }
                ho_o_LineL.Dispose();
                // Merges the separate segment regions into the single output region.
                HOperatorSet.Union1(ho_RegionTrans, out ho_o_LineL);
            }
            // Releases every local. The output ho_o_LineL is left to the caller.
            ho_Rectangle.Dispose();
            ho_OrderObj.Dispose();
            ho_RegionTrans.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Area.Dispose();
            hv_Nums.Dispose();
            hv_Dist.Dispose();
            hv_AddLength.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Frees the locals before rethrowing, so a failure in any operator leaks no HALCON
            // handles.
            ho_Rectangle.Dispose();
            ho_OrderObj.Dispose();
            ho_RegionTrans.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Area.Dispose();
            hv_Nums.Dispose();
            hv_Dist.Dispose();
            hv_AddLength.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// The same polyline construction as GenStdEdgeLine. Here the input is first merged into one
    /// region and the tile size is hv_GapDist in both directions. The four-center minimum, the
    /// extension rules and the empty-output case are unchanged.
    /// </summary>
    public void GenStdEdgeLineDist(HObject ho_ObjectSelectedRight, out HObject ho_o_LineL,
        HTuple hv_Order, HTuple hv_Height, HTuple hv_GapDist)
    {




        // Local iconic variables 

        HObject ho_Rectangle = null, ho_OrderObj = null, ho_RegionTrans = null;

        // Local copy input parameter variables 
        HObject ho_ObjectSelectedRight_COPY_INP_TMP;
        // Works on a separate local handle, so the merged result can replace it and be disposed
        // here. ho_ObjectSelectedRight itself is never disposed in this method.
        ho_ObjectSelectedRight_COPY_INP_TMP = new HObject(ho_ObjectSelectedRight);


        // Local control variables 

        HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Nums = new HTuple(), hv_Dist = new HTuple();
        HTuple hv_AddLength = new HTuple(), hv_RowBegin = new HTuple();
        HTuple hv_ColBegin = new HTuple(), hv_RowEnd = new HTuple();
        HTuple hv_ColEnd = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_LineL);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_OrderObj);
        HOperatorSet.GenEmptyObj(out ho_RegionTrans);
        try
        {
            ho_o_LineL.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_LineL);
            HObject ExpTmpOutVar_0;
            // Merging first makes PartitionRectangle tile the combined area once, rather than
            // tiling each input region on its own.
            HOperatorSet.Union1(ho_ObjectSelectedRight_COPY_INP_TMP, out ExpTmpOutVar_0);
            ho_ObjectSelectedRight_COPY_INP_TMP.Dispose();
            ho_ObjectSelectedRight_COPY_INP_TMP = ExpTmpOutVar_0;
            ho_Rectangle.Dispose();
            // hv_GapDist sets both tile width and height, and therefore the vertex spacing of the
            // line.
            HOperatorSet.PartitionRectangle(ho_ObjectSelectedRight_COPY_INP_TMP, out ho_Rectangle,
                hv_GapDist, hv_GapDist);
            ho_OrderObj.Dispose();
            HOperatorSet.SortRegion(ho_Rectangle, out ho_OrderObj, "first_point", "true",
                hv_Order);
            hv_Row.Dispose(); hv_Column.Dispose(); hv_Area.Dispose();
            HOperatorSet.AreaCenter(ho_OrderObj, out hv_Area, out hv_Row, out hv_Column);
            hv_Nums.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_Nums = new HTuple(hv_Column.TupleLength());
            }
            // Fewer than four centers leave ho_o_LineL as the empty object made above.
            if ((int)(new HTuple(hv_Nums.TupleGreater(3))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Dist.Dispose();
                    HOperatorSet.DistancePp(hv_Row.TupleSelect(0), hv_Column.TupleSelect(0),
                        hv_Row.TupleSelect(1), hv_Column.TupleSelect(1), out hv_Dist);
                }
                if ((int)(new HTuple(hv_Order.TupleEqual("column"))) != 0)
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = ((hv_Column.TupleSelect(0)) / hv_Dist);
                    }
                }
                else
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = ((hv_Row.TupleSelect(0)) / hv_Dist);
                    }
                }
                hv_RowBegin.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_RowBegin = hv_Row.TupleSelect(0) + (hv_AddLength * (hv_Row.TupleSelect(
                        0) - hv_Row.TupleSelect(1)));
                }
                hv_ColBegin.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_ColBegin = hv_Column.TupleSelect(0) + (hv_AddLength * (hv_Column.TupleSelect(
                        0) - hv_Column.TupleSelect(1)));
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_Dist.Dispose();
                    HOperatorSet.DistancePp(hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 1), hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1),
                        hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength())) - 2), hv_Column.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 2), out hv_Dist);
                }
                if ((int)(new HTuple(hv_Order.TupleEqual("column"))) != 0)
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = (hv_Height - (hv_Column.TupleSelect((new HTuple(hv_Column.TupleLength()
                            )) - 1))) / hv_Dist;
                    }
                }
                else
                {
                    hv_AddLength.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AddLength = (hv_Height - (hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                            )) - 1))) / hv_Dist;
                    }
                }
                hv_RowEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_RowEnd = hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1) + (hv_AddLength * (hv_Row.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 1) - hv_Row.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 2)));
                }
                hv_ColEnd.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_ColEnd = hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength())) - 1) + (hv_AddLength * (hv_Column.TupleSelect(
                        (new HTuple(hv_Row.TupleLength())) - 1) - hv_Column.TupleSelect((new HTuple(hv_Row.TupleLength()
                        )) - 2)));
                }
                ho_RegionTrans.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    HOperatorSet.GenRegionLine(out ho_RegionTrans, hv_RowBegin.TupleConcat(hv_Row),
                        hv_ColBegin.TupleConcat(hv_Column), hv_Row.TupleConcat(hv_RowEnd),
                        hv_Column.TupleConcat(hv_ColEnd));
                }
                ho_o_LineL.Dispose();
                HOperatorSet.Union1(ho_RegionTrans, out ho_o_LineL);
            }
            // Disposes the merged local copy together with the other temporaries.
            ho_ObjectSelectedRight_COPY_INP_TMP.Dispose();
            ho_Rectangle.Dispose();
            ho_OrderObj.Dispose();
            ho_RegionTrans.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Area.Dispose();
            hv_Nums.Dispose();
            hv_Dist.Dispose();
            hv_AddLength.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            ho_ObjectSelectedRight_COPY_INP_TMP.Dispose();
            ho_Rectangle.Dispose();
            ho_OrderObj.Dispose();
            ho_RegionTrans.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();
            hv_Area.Dispose();
            hv_Nums.Dispose();
            hv_Dist.Dispose();
            hv_AddLength.Dispose();
            hv_RowBegin.Dispose();
            hv_ColBegin.Dispose();
            hv_RowEnd.Dispose();
            hv_ColEnd.Dispose();

            throw HDevExpDefaultException;
        }
    }
    /// <summary>
    /// Returns a vector of three elements: a string at index 0 and the integers 210 and 101 at
    /// indices 1 and 2.
    /// </summary>
    public void GetAesKey(out HTupleVector hvec_Key)
    {

        // Initialize local and output iconic variables 
        hvec_Key = new HTupleVector(1);
        // Frees the initial one-element vector before it is replaced by the built one.
        hvec_Key.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // Each temporary vector is registered with the dispose helper. Take removes the final
            // vector from the helper's list, so it outlives the using block.
            hvec_Key = dh.Take(dh.Add(new HTupleVector(1)).Insert(0, dh.Add(new HTupleVector(
                new HTuple("AES_KEY_PLACEHOLDER")))).Insert(1, dh.Add(new HTupleVector(new HTuple(210)))).Insert(2,
                dh.Add(new HTupleVector(new HTuple(101)))));
        }
        return;
    }
    /// <summary>
    /// Fills the output name tables and publishes the image, region and color-value names to
    /// globals. hv_MeasureItem is returned empty.
    /// </summary>
    public void GetOutParam(out HTuple hv_ColorValueNames, out HTuple hv_ImageNames,
        out HTuple hv_ImageType, out HTuple hv_ImageInfoNames, out HTuple hv_RegionNames,
        out HTuple hv_RegionInfoNames, out HTuple hv_RegionType, out HTuple hv_MeasureItem)
    {




        // Local control variables 
        HTuple hv_Edge = new HTuple(), hv_InterRuption = new HTuple();
        HTuple hv_Print = new HTuple(), hv_Plg = new HTuple(), hv_Appearance = new HTuple();
        HTuple hv_gImageNames = new HTuple(), hv_gRegionNames = new HTuple();
        HTuple hv_gColorValueNames = new HTuple();
        HTuple hv_i = new HTuple(), hv_DistLU = new HTuple();
        // Initialize local and output iconic variables 
        hv_ColorValueNames = new HTuple();
        hv_ImageNames = new HTuple();
        hv_ImageType = new HTuple();
        hv_ImageInfoNames = new HTuple();
        hv_RegionNames = new HTuple();
        hv_RegionInfoNames = new HTuple();
        hv_RegionType = new HTuple();
        hv_MeasureItem = new HTuple();
        try
        {
            //边缘、断栅、虚印、漏浆、表观
            //粗测量项的类型：边缘、断栅、虚印、漏浆、表观
            hv_Edge.Dispose();
            // Category label strings in "Key:label" form. Of these, only hv_InterRuption is placed
            // into the type tuples below.
            hv_Edge = "Edge:边缘类";
            hv_InterRuption.Dispose();
            hv_InterRuption = "InterRuption:断栅类";
            hv_Print.Dispose();
            hv_Print = "Print:线粗虚印类";
            hv_Plg.Dispose();
            hv_Plg = "Pastain:漏浆节点类";
            hv_Appearance.Dispose();
            hv_Appearance = "Appearance:底纹类";

            hv_ImageNames.Dispose();
            hv_ImageNames = new HTuple();
            hv_ImageType.Dispose();
            hv_ImageType = new HTuple();
            hv_ImageInfoNames.Dispose();
            hv_ImageInfoNames = new HTuple();
            hv_RegionNames.Dispose();
            hv_RegionNames = new HTuple();
            hv_RegionType.Dispose();
            hv_RegionType = new HTuple();

            hv_ImageInfoNames.Dispose();
            hv_ImageInfoNames = new HTuple();
            // Six per-image info field names.
            hv_ImageInfoNames[0] = "Row";
            hv_ImageInfoNames[1] = "Column";
            hv_ImageInfoNames[2] = "Scale";
            hv_ImageInfoNames[3] = "Max";
            hv_ImageInfoNames[4] = "Min";
            hv_ImageInfoNames[5] = "Mean";
            hv_RegionInfoNames.Dispose();
            hv_RegionInfoNames = new HTuple();
            // The region info fields are the first three of the image info fields.
            hv_RegionInfoNames[0] = "Row";
            hv_RegionInfoNames[1] = "Column";
            hv_RegionInfoNames[2] = "Scale";

            hv_MeasureItem.Dispose();
            hv_MeasureItem = new HTuple();
            hv_ImageNames.Dispose();
            hv_ImageNames = new HTuple();
            // Eight image names. The loop below gives hv_ImageType one entry per name.
            hv_ImageNames[0] = "ImaGr_1x1";
            hv_ImageNames[1] = "ImaRedGr_1x1";
            hv_ImageNames[2] = "ImaGrAmp_1x1";
            hv_ImageNames[3] = "ImaGrC_11x1";
            hv_ImageNames[4] = "ImaGr_31x1";
            hv_ImageNames[5] = "ImaGr_5x1";
            hv_ImageNames[6] = "ImaGr_1x5";
            hv_ImageNames[7] = "ImaMark_1x1";

            // Appends the InterRuption label once per image name. With eight names, hv_ImageType
            // ends up with eight identical entries.
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_ImageNames.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        HTuple ExpTmpLocalVar_ImageType = hv_ImageType.TupleConcat(hv_InterRuption);
                        hv_ImageType.Dispose();
                        hv_ImageType = ExpTmpLocalVar_ImageType;
                    }
                }
            }
            hv_RegionNames.Dispose();
            hv_RegionNames = new HTuple();
            // Eighteen region names, many in "description(Identifier)" form.
            hv_RegionNames[0] = "RegBadCell";
            hv_RegionNames[1] = "RegBelt";
            hv_RegionNames[2] = "电极缺失区域(RegDianJiMiss)";
            hv_RegionNames[3] = "标准硅片区域(RegStdCell)";
            hv_RegionNames[4] = "走位不准替换区域(RegStdCellBad)";
            hv_RegionNames[5] = "异常区域(RegBadStdCell)";
            hv_RegionNames[6] = "左右外轮廓(RegLROuter)";
            hv_RegionNames[7] = "上下外轮廓(RegUDOuter)";
            hv_RegionNames[8] = "内轮廓(RegInner)";
            hv_RegionNames[9] = "标准电极(RegDianJi)";
            hv_RegionNames[10] = "标准单主栅(RegBusbarT1)";
            hv_RegionNames[11] = "标准单主栅2(RegBusbarT2)";
            hv_RegionNames[12] = "Mark点(RegMark)";
            hv_RegionNames[13] = "主栅跳过区域(RegSkip)";
            hv_RegionNames[14] = "短细栅区域(RegFingers)";
            hv_RegionNames[15] = "电极漏浆区域(RegDianJiLJ)";
            hv_RegionNames[16] = "亮场缺角区(RegEdgeBreakWhite)";
            hv_RegionNames[17] = "暗场缺角区(RegEdgeBreakBlack)";
            // As for images, this gives hv_RegionType one InterRuption label per region name,
            // eighteen in all.
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_RegionNames.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        HTuple ExpTmpLocalVar_RegionType = hv_RegionType.TupleConcat(hv_InterRuption);
                        hv_RegionType.Dispose();
                        hv_RegionType = ExpTmpLocalVar_RegionType;
                    }
                }
            }

            hv_ColorValueNames.Dispose();
            hv_ColorValueNames = new HTuple();
            // Fourteen fixed color-value names. The GenSeqName results are appended after them in
            // the order below.
            hv_ColorValueNames[0] = "硅片高";
            hv_ColorValueNames[1] = "硅片宽";
            hv_ColorValueNames[2] = "X偏差";
            hv_ColorValueNames[3] = "Y偏差";
            hv_ColorValueNames[4] = "左角差";
            hv_ColorValueNames[5] = "右角差";
            hv_ColorValueNames[6] = "左C差值";
            hv_ColorValueNames[7] = "右C差值";
            hv_ColorValueNames[8] = "左M差值";
            hv_ColorValueNames[9] = "右M差值";

            hv_ColorValueNames[10] = "左上角度";
            hv_ColorValueNames[11] = "左下角度";
            hv_ColorValueNames[12] = "右上角度";
            hv_ColorValueNames[13] = "右下角度";

            hv_DistLU.Dispose();
            // GenSeqName is called with the prefix "Dist", the corner tags LU, RU, LD, RD and the
            // suffix "X". Its result is appended to the color-value names.
            GenSeqName("Dist", (((((new HTuple("LU")).TupleConcat("RU"))).TupleConcat("LD"))).TupleConcat(
                "RD"), "X", out hv_DistLU);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                        hv_DistLU);
                    hv_ColorValueNames.Dispose();
                    hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
                }
            }
            hv_DistLU.Dispose();
            // The same call with the suffix "Y", appended after the X names.
            GenSeqName("Dist", (((((new HTuple("LU")).TupleConcat("RU"))).TupleConcat("LD"))).TupleConcat(
                "RD"), "Y", out hv_DistLU);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                        hv_DistLU);
                    hv_ColorValueNames.Dispose();
                    hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
                }
            }
            hv_DistLU.Dispose();
            // The corner-tagged names for the "TupMeasureXSE" prefix, with an empty suffix.
            GenSeqName("TupMeasureXSE", (((((new HTuple("LU")).TupleConcat("RU"))).TupleConcat(
                "LD"))).TupleConcat("RD"), "", out hv_DistLU);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                        hv_DistLU);
                    hv_ColorValueNames.Dispose();
                    hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
                }
            }
            hv_DistLU.Dispose();
            // The same for "TupMeasureYSE". These are the last names in hv_ColorValueNames.
            GenSeqName("TupMeasureYSE", (((((new HTuple("LU")).TupleConcat("RU"))).TupleConcat(
                "LD"))).TupleConcat("RD"), "", out hv_DistLU);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                {
                    HTuple ExpTmpLocalVar_ColorValueNames = hv_ColorValueNames.TupleConcat(
                        hv_DistLU);
                    hv_ColorValueNames.Dispose();
                    hv_ColorValueNames = ExpTmpLocalVar_ColorValueNames;
                }
            }
            // The globals receive tuples built from the finished outputs, so they must be set
            // after all the appends above.
            hv_gImageNames = new HTuple(hv_ImageNames);
            ExpSetGlobalVar_gImageNames(hv_gImageNames);

            hv_gRegionNames = new HTuple(hv_RegionNames);
            ExpSetGlobalVar_gRegionNames(hv_gRegionNames);

            hv_gColorValueNames = new HTuple(hv_ColorValueNames);
            ExpSetGlobalVar_gColorValueNames(hv_gColorValueNames);

            // Only the locals are disposed here. The out tuples belong to the caller.
            hv_Edge.Dispose();
            hv_InterRuption.Dispose();
            hv_Print.Dispose();
            hv_Plg.Dispose();
            hv_Appearance.Dispose();
            hv_i.Dispose();
            hv_DistLU.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_Edge.Dispose();
            hv_InterRuption.Dispose();
            hv_Print.Dispose();
            hv_Plg.Dispose();
            hv_Appearance.Dispose();
            hv_i.Dispose();
            hv_DistLU.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Chapter: Tuple / Element Selection
    // Short Description: Return the tuple values selected by SelectName in order of SelectName (if a name in SelectName does not exists the value is 0) 
    public void GetParamByName(HTuple hv_Param, HTuple hv_ParamName, HTuple hv_SelectName,
        out HTuple hv_o_Param)
    {




        // Local control variables 
        HTuple hv_i = new HTuple(), hv_ti = new HTuple();
        // Initialize local and output iconic variables 
        hv_o_Param = new HTuple();
        // Returns one value per entry of hv_SelectName, in hv_SelectName's order. Example: Param
        // [5,7,9], ParamName ["a","b","c"], SelectName ["c","x"] gives [9,0]. An empty
        // hv_SelectName gives an empty result.
        try
        {
            //HTuple name must be empty or has the same number of elements as param
            hv_o_Param.Dispose();
            hv_o_Param = new HTuple();
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_SelectName.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    hv_ti.Dispose();
                    // TupleFind yields the index of the name in hv_ParamName, or -1 when it is
                    // absent.
                    HOperatorSet.TupleFind(hv_ParamName, hv_SelectName.TupleSelect(hv_i), out hv_ti);
                }
                if ((int)(new HTuple(hv_ti.TupleGreaterEqual(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            // A found name contributes the hv_Param value at that index, so
                            // hv_Param must be at least as long as hv_ParamName.
                            HTuple ExpTmpLocalVar_o_Param = hv_o_Param.TupleConcat(hv_Param.TupleSelect(
                                hv_ti));
                            hv_o_Param.Dispose();
                            hv_o_Param = ExpTmpLocalVar_o_Param;
                        }
                    }
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                            // A missing name contributes 0, which keeps the output aligned
                            // position by position with hv_SelectName.
                            HTuple ExpTmpLocalVar_o_Param = hv_o_Param.TupleConcat(0);
                            hv_o_Param.Dispose();
                            hv_o_Param = ExpTmpLocalVar_o_Param;
                        }
                    }
                }
            }

            hv_i.Dispose();
            hv_ti.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_i.Dispose();
            hv_ti.Dispose();

            throw HDevExpDefaultException;
        }
    }
    /// <summary>
    /// Returns three empty tuples and sets the edit-parameter-name global to the same empty
    /// contents.
    /// </summary>
    public void GetParamDef(out HTuple hv_ParamName, out HTuple hv_ParamValueNames,
        out HTuple hv_GroupName)
    {


        // Local control variables 
        HTuple hv_Basic = new HTuple(), hv_BasicParams = new HTuple();
        HTuple hv_Names = new HTuple();
        // Initialize local and output iconic variables 
        hv_ParamName = new HTuple();
        hv_ParamValueNames = new HTuple();
        hv_GroupName = new HTuple();
        try
        {
            hv_ParamName.Dispose();
            hv_ParamName = new HTuple();
            hv_ParamValueNames.Dispose();
            hv_ParamValueNames = new HTuple();
            hv_GroupName.Dispose();
            hv_GroupName = new HTuple();
            hv_Basic.Dispose();
            // A group label string. It and hv_BasicParams are disposed without reaching any
            // output.
            hv_Basic = "基础参数";
            hv_BasicParams.Dispose();
            hv_BasicParams = new HTuple();
            // Six base values: five zeros and a final 35.
            hv_BasicParams[0] = 0;
            hv_BasicParams[1] = 0;
            hv_BasicParams[2] = 0;
            hv_BasicParams[3] = 0;
            hv_BasicParams[4] = 0;
            hv_BasicParams[5] = 35;
            hv_Names.Dispose();
            // hv_ParamName is still empty at this point, so ExpSetGlobalVar_gEditParamNames
            // receives an empty tuple.
            hv_Names = new HTuple(hv_ParamName);
            ExpSetGlobalVar_gEditParamNames(hv_Names);

            hv_Basic.Dispose();
            hv_BasicParams.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_Basic.Dispose();
            hv_BasicParams.Dispose();

            throw HDevExpDefaultException;
        }
    }
    /// <summary>
    /// Produces a tuple of path parts, each ending in "/". The parts are not joined into one
    /// string.
    /// </summary>
    public void GetParamPath(HTuple hv_ParamPath, HTuple hv_TypePath, out HTuple hv_Path)
    {

        // Initialize local and output iconic variables 
        hv_Path = new HTuple();
        hv_Path.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_Path = new HTuple();
            // Each element of the input gets "/" appended. Example: ParamPath "cfg" and TypePath
            // "A" give the two-element tuple ["cfg/","A/"].
            hv_Path = hv_Path.TupleConcat(hv_ParamPath + "/");
            hv_Path = hv_Path.TupleConcat(hv_TypePath + "/");
        }
        return;
    }
}
