using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// Works like C1_ChipEdgeLines, with hv_Scale handed to every DF_EdgePoint_Set_COPY_1 call. In
    /// addition, when the global TDetectQiaoQu enables it, each side's straight line is replaced by
    /// two segments that meet at a bend point found in the gray image. Element 0 of TDetectQiaoQu
    /// controls left and right, element 1 top and bottom.
    /// </summary>
    public void C1_ChipEdgeLines_Set_COPY_1(HObject ho_RegionIntersection3,
        HObject ho_GrayImage, out HObject ho_RectangleL, out HObject ho_RectangleR,
        out HObject ho_RectangleU, out HObject ho_RectangleD, out HObject ho_RegionOpening,
        HTuple hv_EdgeModeH, HTuple hv_EdgeModeV, HTuple hv_Scale, out HTuple hv_EdgePointRowL1,
        out HTuple hv_EdgePointColL1, out HTuple hv_EdgePointRowL2, out HTuple hv_EdgePointColL2,
        out HTuple hv_AngleL, out HTuple hv_EdgePointRowR1, out HTuple hv_EdgePointColR1,
        out HTuple hv_EdgePointRowR2, out HTuple hv_EdgePointColR2, out HTuple hv_AngleR,
        out HTuple hv_EdgePointRowU1, out HTuple hv_EdgePointColU1, out HTuple hv_EdgePointRowU2,
        out HTuple hv_EdgePointColU2, out HTuple hv_AngleU, out HTuple hv_EdgePointRowD1,
        out HTuple hv_EdgePointColD1, out HTuple hv_EdgePointRowD2, out HTuple hv_EdgePointColD2,
        out HTuple hv_AngleD)
    {
        // Stack for temporary objects
        HObject[] OTemp = new HObject[20];

        // Local iconic variables 

        HObject ho_Object = null, ho_ObjectSelected1 = null;
        HObject ho_ObjectSelected2 = null, ho_ObjectSelected3 = null;
        HObject ho_TempRegion = null, ho_PointImage = null;
        HObject ho_RegionClipped = null, ho_RegionDilation5 = null;
        HObject ho_ImagePart = null, ho_OpenImage = null, ho_EdgeAmp = null;
        HObject ho_ThresholdedEdgeRegion = null, ho_ConnectedRegions = null;
        HObject ho_Region = null, ho_RegionClipped1 = null, ho_RegionClipped2 = null;
        HObject ho_ObjectSelected4 = null, ho_RegionUnion = null;
        HObject ho_RegionUnion1 = null, ho_RegionUnion2 = null, ho_RegionFillUp = null;

        // Local control variables 

        HTuple hv_Length = new HTuple(), hv_MinusDis = new HTuple();
        HTuple hv_ModDis = new HTuple(), hv_Sigma = new HTuple();
        HTuple hv_Threshold = new HTuple(), hv_DetectQiaoQu = new HTuple();
        HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RectangleL);
        HOperatorSet.GenEmptyObj(out ho_RectangleR);
        HOperatorSet.GenEmptyObj(out ho_RectangleU);
        HOperatorSet.GenEmptyObj(out ho_RectangleD);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_Object);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected2);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected3);
        HOperatorSet.GenEmptyObj(out ho_TempRegion);
        HOperatorSet.GenEmptyObj(out ho_PointImage);
        HOperatorSet.GenEmptyObj(out ho_RegionClipped);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
        HOperatorSet.GenEmptyObj(out ho_ImagePart);
        HOperatorSet.GenEmptyObj(out ho_OpenImage);
        HOperatorSet.GenEmptyObj(out ho_EdgeAmp);
        HOperatorSet.GenEmptyObj(out ho_ThresholdedEdgeRegion);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegionClipped1);
        HOperatorSet.GenEmptyObj(out ho_RegionClipped2);
        HOperatorSet.GenEmptyObj(out ho_ObjectSelected4);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
        HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
        hv_EdgePointRowL1 = new HTuple();
        hv_EdgePointColL1 = new HTuple();
        hv_EdgePointRowL2 = new HTuple();
        hv_EdgePointColL2 = new HTuple();
        hv_AngleL = new HTuple();
        hv_EdgePointRowR1 = new HTuple();
        hv_EdgePointColR1 = new HTuple();
        hv_EdgePointRowR2 = new HTuple();
        hv_EdgePointColR2 = new HTuple();
        hv_AngleR = new HTuple();
        hv_EdgePointRowU1 = new HTuple();
        hv_EdgePointColU1 = new HTuple();
        hv_EdgePointRowU2 = new HTuple();
        hv_EdgePointColU2 = new HTuple();
        hv_AngleU = new HTuple();
        hv_EdgePointRowD1 = new HTuple();
        hv_EdgePointColD1 = new HTuple();
        hv_EdgePointRowD2 = new HTuple();
        hv_EdgePointColD2 = new HTuple();
        hv_AngleD = new HTuple();
        try
        {
            ho_Object.Dispose();
            // Regions 1 to 4 are left, right, top and bottom, as in C1_ChipEdgeLines. Each must
            // split into at least two pieces.
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_Object, 1);
            ho_ObjectSelected1.Dispose();
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_ObjectSelected1, 2
                );
            ho_ObjectSelected2.Dispose();
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_ObjectSelected2, 3
                );
            ho_ObjectSelected3.Dispose();
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_ObjectSelected3, 4
                );
            ho_TempRegion.Dispose();
            HOperatorSet.Connection(ho_Object, out ho_TempRegion);
            HObject ho_TempRegion0;
            HOperatorSet.SortRegion(ho_TempRegion, out ho_TempRegion0, "first_point",
                "true", "row");
            ho_TempRegion.Dispose();
            // ho_TempRegion0 now aliases ho_TempRegion and is freed through it.
            ho_TempRegion = ho_TempRegion0;

            // Same values as the left side of C1_ChipEdgeLines under other names. They reach
            // DF_EdgePoint_Set_COPY_1 in the order Length, Sigma, MinusDis, ModDis, Threshold.
            hv_Length.Dispose();
            hv_Length = 70;
            hv_MinusDis.Dispose();
            hv_MinusDis = -36;
            hv_ModDis.Dispose();
            hv_ModDis = 11;
            hv_Sigma.Dispose();
            hv_Sigma = "x";
            hv_Threshold.Dispose();
            hv_Threshold = 5;
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 1);
            hv_EdgePointRowL1.Dispose();
            hv_EdgePointColL1.Dispose();
            // hv_Scale is passed through unchanged. This method does nothing else with it.
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeH, hv_Scale, out hv_EdgePointRowL1,
                out hv_EdgePointColL1);
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 2);
            hv_EdgePointRowL2.Dispose();
            hv_EdgePointColL2.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeH, hv_Scale, out hv_EdgePointRowL2,
                out hv_EdgePointColL2);
            hv_AngleL.Dispose();
            HOperatorSet.AngleLx(hv_EdgePointRowL1, hv_EdgePointColL1, hv_EdgePointRowL2,
                hv_EdgePointColL2, out hv_AngleL);
            ho_RectangleL.Dispose();
            HOperatorSet.GenRectangle2(out ho_RectangleL, hv_EdgePointRowL1, hv_EdgePointColL1,
                hv_AngleL, 10000, 0.01);
            hv_DetectQiaoQu.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // Element 0 is read once and reused for the right side as well.
                hv_DetectQiaoQu = ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(0);
            }
            // Only a value above 0 turns the correction on. Otherwise RectangleL stays the
            // straight line through L1 and L2.
            if ((int)(new HTuple(hv_DetectQiaoQu.TupleGreater(0))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionClipped.Dispose();
                    // The clip keeps only the row 35 above the midpoint of L1 and L2, so the
                    // result is the line's few pixels in that row. Example: L1 row 100 and L2 row
                    // 500 give row 265.
                    HOperatorSet.ClipRegion(ho_RectangleL, out ho_RegionClipped, (0.5 * (hv_EdgePointRowL1 + hv_EdgePointRowL2)) - 35,
                        0, (0.5 * (hv_EdgePointRowL1 + hv_EdgePointRowL2)) - 35, 100000);
                }
                ho_RegionDilation5.Dispose();
                // A dilation 51 wide and 101 high turns those pixels into a search box. Example: a
                // pixel at (265, 40) grows to rows 215 to 315 and columns 15 to 65.
                HOperatorSet.DilationRectangle1(ho_RegionClipped, out ho_RegionDilation5, 51,
                    101);
                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionDilation5, out hv_Row1, out hv_Column1,
                    out hv_Row2, out hv_Column2);
                ho_ImagePart.Dispose();
                // The cropped image starts at (Row1, Column1). Anything measured in it is in crop
                // coordinates and must be shifted back by those values.
                HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1,
                    hv_Row2, hv_Column2);
                ho_OpenImage.Dispose();
                // The 7x7 gray opening removes bright details narrower than 7 px before the edge
                // filter sees them.
                HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_OpenImage, 7, 7);
                ho_EdgeAmp.Dispose();
                HOperatorSet.SobelAmp(ho_OpenImage, out ho_EdgeAmp, "sum_abs", 3);
                ho_ThresholdedEdgeRegion.Dispose();
                // Pixels with a Sobel amplitude of at least 30 count as edge.
                HOperatorSet.Threshold(ho_EdgeAmp, out ho_ThresholdedEdgeRegion, 30, 255);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ThresholdedEdgeRegion, out ho_ConnectedRegions);
                ho_Region.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_Region, "max_area",
                    70);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                // The centroid is taken over all thresholded pixels, not only ho_Region. An empty
                // result gives Area 0, and then the straight line is kept.
                HOperatorSet.AreaCenter(ho_ThresholdedEdgeRegion, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleL.Dispose();
                        // The bend point is the centroid moved back to image coordinates and then
                        // 2 columns toward smaller column. Example: Row1 215, Column1 15 and
                        // centroid (40, 25) give (255, 38). The first segment runs from L1 to this
                        // point.
                        HOperatorSet.AngleLx(hv_EdgePointRowL1, hv_EdgePointColL1, hv_Row1 + hv_Row,
                            (hv_Column1 + hv_Column) - 2, out hv_AngleL);
                    }
                    ho_RectangleL.Dispose();
                    HOperatorSet.GenRectangle2(out ho_RectangleL, hv_EdgePointRowL1, hv_EdgePointColL1,
                        hv_AngleL, 10000, 0.01);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped1.Dispose();
                        // Keeps rows 0 up to the bend row, which is the upper segment. Columns
                        // past 5000 are dropped.
                        HOperatorSet.ClipRegion(ho_RectangleL, out ho_RegionClipped1, 0, 0, hv_Row1 + hv_Row,
                            5000);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleL.Dispose();
                        // The second segment runs from the bend point to L2. From here on AngleL
                        // is the angle of this lower segment, not of L1 to L2.
                        HOperatorSet.AngleLx(hv_Row1 + hv_Row, (hv_Column1 + hv_Column) - 2, hv_EdgePointRowL2,
                            hv_EdgePointColL2, out hv_AngleL);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RectangleL.Dispose();
                        HOperatorSet.GenRectangle2(out ho_RectangleL, hv_Row1 + hv_Row, (hv_Column1 + hv_Column) - 2,
                            hv_AngleL, 10000, 0.01);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped2.Dispose();
                        // Keeps rows from the bend row to 10000. Both clips include the bend row,
                        // so the two segments touch.
                        HOperatorSet.ClipRegion(ho_RectangleL, out ho_RegionClipped2, hv_Row1 + hv_Row,
                            0, 10000, 5000);
                    }
                    ho_RectangleL.Dispose();
                    // RectangleL becomes the two-segment line used in the union below.
                    HOperatorSet.Union2(ho_RegionClipped1, ho_RegionClipped2, out ho_RectangleL
                        );
                }
            }
            ho_TempRegion.Dispose();
            HOperatorSet.Connection(ho_ObjectSelected1, out ho_TempRegion);
            HObject ho_TempRegion1;
            HOperatorSet.SortRegion(ho_TempRegion, out ho_TempRegion1, "first_point",
                "true", "row");
            ho_TempRegion.Dispose();
            ho_TempRegion = ho_TempRegion1;

            // Mirror of the left values, with MinusDis, ModDis and Threshold negated.
            hv_Length.Dispose();
            hv_Length = 70;
            hv_MinusDis.Dispose();
            hv_MinusDis = 36;
            hv_ModDis.Dispose();
            hv_ModDis = -11;
            hv_Sigma.Dispose();
            hv_Sigma = "x";
            hv_Threshold.Dispose();
            hv_Threshold = -5;
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 1);
            hv_EdgePointRowR1.Dispose();
            hv_EdgePointColR1.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeH, hv_Scale, out hv_EdgePointRowR1,
                out hv_EdgePointColR1);
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 2);
            hv_EdgePointRowR2.Dispose();
            hv_EdgePointColR2.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeH, hv_Scale, out hv_EdgePointRowR2,
                out hv_EdgePointColR2);
            hv_AngleR.Dispose();
            HOperatorSet.AngleLx(hv_EdgePointRowR1, hv_EdgePointColR1, hv_EdgePointRowR2,
                hv_EdgePointColR2, out hv_AngleR);
            ho_RectangleR.Dispose();
            HOperatorSet.GenRectangle2(out ho_RectangleR, hv_EdgePointRowR1, hv_EdgePointColR1,
                hv_AngleR, 10000, 0.01);
            // Uses the same element 0 that was read for the left side.
            if ((int)(new HTuple(hv_DetectQiaoQu.TupleGreater(0))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionClipped.Dispose();
                    HOperatorSet.ClipRegion(ho_RectangleR, out ho_RegionClipped, (0.5 * (hv_EdgePointRowR1 + hv_EdgePointRowR2)) - 35,
                        0, (0.5 * (hv_EdgePointRowR1 + hv_EdgePointRowR2)) - 35, 100000);
                }
                ho_RegionDilation5.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionClipped, out ho_RegionDilation5, 51,
                    101);
                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionDilation5, out hv_Row1, out hv_Column1,
                    out hv_Row2, out hv_Column2);
                ho_ImagePart.Dispose();
                HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1,
                    hv_Row2, hv_Column2);
                ho_OpenImage.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_OpenImage, 7, 7);
                ho_EdgeAmp.Dispose();
                HOperatorSet.SobelAmp(ho_OpenImage, out ho_EdgeAmp, "sum_abs", 3);
                ho_ThresholdedEdgeRegion.Dispose();
                HOperatorSet.Threshold(ho_EdgeAmp, out ho_ThresholdedEdgeRegion, 30, 255);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ThresholdedEdgeRegion, out ho_ConnectedRegions);
                ho_Region.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_Region, "max_area",
                    70);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_ThresholdedEdgeRegion, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleR.Dispose();
                        // The right bend point is shifted 2 columns toward larger column, the
                        // opposite of the left side. The remaining steps follow the left side.
                        HOperatorSet.AngleLx(hv_EdgePointRowR1, hv_EdgePointColR1, hv_Row1 + hv_Row,
                            (hv_Column1 + hv_Column) + 2, out hv_AngleR);
                    }
                    ho_RectangleR.Dispose();
                    HOperatorSet.GenRectangle2(out ho_RectangleR, hv_EdgePointRowR1, hv_EdgePointColR1,
                        hv_AngleR, 10000, 0.01);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped1.Dispose();
                        HOperatorSet.ClipRegion(ho_RectangleR, out ho_RegionClipped1, 0, 0, hv_Row1 + hv_Row,
                            5000);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleR.Dispose();
                        HOperatorSet.AngleLx(hv_Row1 + hv_Row, (hv_Column1 + hv_Column) + 2, hv_EdgePointRowR2,
                            hv_EdgePointColR2, out hv_AngleR);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RectangleR.Dispose();
                        HOperatorSet.GenRectangle2(out ho_RectangleR, hv_Row1 + hv_Row, (hv_Column1 + hv_Column) + 2,
                            hv_AngleR, 10000, 0.01);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped2.Dispose();
                        HOperatorSet.ClipRegion(ho_RectangleR, out ho_RegionClipped2, hv_Row1 + hv_Row,
                            0, 10000, 5000);
                    }
                    ho_RectangleR.Dispose();
                    HOperatorSet.Union2(ho_RegionClipped1, ho_RegionClipped2, out ho_RectangleR
                        );
                }
            }
            // Element 1 switches the correction for top and bottom.
            hv_DetectQiaoQu.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                hv_DetectQiaoQu = ExpGetGlobalVar_TDetectQiaoQu().TupleSelect(1);
            }
            ho_ObjectSelected4.Dispose();
            // Region 3 of the input is the top band. ObjectSelected4 is reused for the bottom
            // band.
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_ObjectSelected4, 3
                );
            ho_TempRegion.Dispose();
            HOperatorSet.Connection(ho_ObjectSelected4, out ho_TempRegion);
            HObject ho_TempRegion2;
            // Column sort, so U1 is the left point.
            HOperatorSet.SortRegion(ho_TempRegion, out ho_TempRegion2, "first_point",
                "true", "column");
            ho_TempRegion.Dispose();
            ho_TempRegion = ho_TempRegion2;

            hv_Length.Dispose();
            hv_Length = 70;
            hv_MinusDis.Dispose();
            hv_MinusDis = -36;
            hv_ModDis.Dispose();
            hv_ModDis = 11;
            hv_Sigma.Dispose();
            hv_Sigma = "y";
            hv_Threshold.Dispose();
            hv_Threshold = 5;
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 1);
            hv_EdgePointRowU1.Dispose();
            hv_EdgePointColU1.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeV, hv_Scale, out hv_EdgePointRowU1,
                out hv_EdgePointColU1);
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 2);
            hv_EdgePointRowU2.Dispose();
            hv_EdgePointColU2.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeV, hv_Scale, out hv_EdgePointRowU2,
                out hv_EdgePointColU2);
            hv_AngleU.Dispose();
            HOperatorSet.AngleLx(hv_EdgePointRowU1, hv_EdgePointColU1, hv_EdgePointRowU2,
                hv_EdgePointColU2, out hv_AngleU);
            ho_RectangleU.Dispose();
            HOperatorSet.GenRectangle2(out ho_RectangleU, hv_EdgePointRowU1, hv_EdgePointColU1,
                hv_AngleU, 10000, 0.01);
            if ((int)(new HTuple(hv_DetectQiaoQu.TupleGreater(0))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionClipped.Dispose();
                    // For a horizontal side the clip keeps one column, 35 left of the midpoint of
                    // U1 and U2. Example: U1 column 100 and U2 column 500 give column 265.
                    HOperatorSet.ClipRegion(ho_RectangleU, out ho_RegionClipped, 0, (0.5 * (hv_EdgePointColU1 + hv_EdgePointColU2)) - 35,
                        100000, (0.5 * (hv_EdgePointColU1 + hv_EdgePointColU2)) - 35);
                }
                ho_RegionDilation5.Dispose();
                // The box is still 51 wide and 101 high. It is not turned for the horizontal side.
                HOperatorSet.DilationRectangle1(ho_RegionClipped, out ho_RegionDilation5, 51,
                    101);
                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionDilation5, out hv_Row1, out hv_Column1,
                    out hv_Row2, out hv_Column2);
                ho_ImagePart.Dispose();
                HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1,
                    hv_Row2, hv_Column2);
                ho_OpenImage.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_OpenImage, 7, 7);
                ho_EdgeAmp.Dispose();
                HOperatorSet.SobelAmp(ho_OpenImage, out ho_EdgeAmp, "sum_abs", 3);
                ho_ThresholdedEdgeRegion.Dispose();
                HOperatorSet.Threshold(ho_EdgeAmp, out ho_ThresholdedEdgeRegion, 30, 255);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ThresholdedEdgeRegion, out ho_ConnectedRegions);
                ho_Region.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_Region, "max_area",
                    70);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_ThresholdedEdgeRegion, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleU.Dispose();
                        // The bend point is shifted 2 rows toward smaller row. The first segment
                        // runs from U1 to it.
                        HOperatorSet.AngleLx(hv_EdgePointRowU1, hv_EdgePointColU1, (hv_Row1 + hv_Row) - 2,
                            hv_Column1 + hv_Column, out hv_AngleU);
                    }
                    ho_RectangleU.Dispose();
                    HOperatorSet.GenRectangle2(out ho_RectangleU, hv_EdgePointRowU1, hv_EdgePointColU1,
                        hv_AngleU, 10000, 0.01);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped1.Dispose();
                        // Keeps columns 0 up to the bend column, which is the left segment.
                        HOperatorSet.ClipRegion(ho_RectangleU, out ho_RegionClipped1, 0, 0, 10000,
                            hv_Column1 + hv_Column);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleU.Dispose();
                        // From here on AngleU is the angle from the bend point to U2.
                        HOperatorSet.AngleLx((hv_Row1 + hv_Row) - 2, hv_Column1 + hv_Column, hv_EdgePointRowU2,
                            hv_EdgePointColU2, out hv_AngleU);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RectangleU.Dispose();
                        HOperatorSet.GenRectangle2(out ho_RectangleU, (hv_Row1 + hv_Row) - 2, hv_Column1 + hv_Column,
                            hv_AngleU, 10000, 0.01);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped2.Dispose();
                        // Keeps the bend column and everything right of it up to 5000, over rows 0
                        // to 10000.
                        HOperatorSet.ClipRegion(ho_RectangleU, out ho_RegionClipped2, 0, hv_Column1 + hv_Column,
                            10000, 5000);
                    }
                    ho_RectangleU.Dispose();
                    HOperatorSet.Union2(ho_RegionClipped1, ho_RegionClipped2, out ho_RectangleU
                        );
                }
            }
            ho_ObjectSelected4.Dispose();
            HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_ObjectSelected4, 4
                );
            ho_TempRegion.Dispose();
            HOperatorSet.Connection(ho_ObjectSelected4, out ho_TempRegion);
            HObject ho_TempRegion3;
            HOperatorSet.SortRegion(ho_TempRegion, out ho_TempRegion3, "first_point",
                "true", "column");
            ho_TempRegion.Dispose();
            ho_TempRegion = ho_TempRegion3;

            hv_Length.Dispose();
            hv_Length = 70;
            hv_MinusDis.Dispose();
            hv_MinusDis = 36;
            hv_ModDis.Dispose();
            hv_ModDis = -11;
            hv_Sigma.Dispose();
            hv_Sigma = "y";
            hv_Threshold.Dispose();
            hv_Threshold = -5;
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 1);
            hv_EdgePointRowD1.Dispose();
            hv_EdgePointColD1.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeV, hv_Scale, out hv_EdgePointRowD1,
                out hv_EdgePointColD1);
            ho_PointImage.Dispose();
            HOperatorSet.SelectObj(ho_TempRegion, out ho_PointImage, 2);
            hv_EdgePointRowD2.Dispose();
            hv_EdgePointColD2.Dispose();
            DF_EdgePoint_Set_COPY_1(ho_PointImage, ho_GrayImage, hv_Length, hv_Sigma,
                hv_MinusDis, hv_ModDis, hv_Threshold, hv_EdgeModeV, hv_Scale, out hv_EdgePointRowD2,
                out hv_EdgePointColD2);
            hv_AngleD.Dispose();
            HOperatorSet.AngleLx(hv_EdgePointRowD1, hv_EdgePointColD1, hv_EdgePointRowD2,
                hv_EdgePointColD2, out hv_AngleD);
            ho_RectangleD.Dispose();
            HOperatorSet.GenRectangle2(out ho_RectangleD, hv_EdgePointRowD1, hv_EdgePointColD1,
                hv_AngleD, 10000, 0.01);
            if ((int)(new HTuple(hv_DetectQiaoQu.TupleGreater(0))) != 0)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionClipped.Dispose();
                    HOperatorSet.ClipRegion(ho_RectangleD, out ho_RegionClipped, 0, (0.5 * (hv_EdgePointColD1 + hv_EdgePointColD2)) - 35,
                        100000, (0.5 * (hv_EdgePointColD1 + hv_EdgePointColD2)) - 35);
                }
                ho_RegionDilation5.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionClipped, out ho_RegionDilation5, 51,
                    101);
                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_RegionDilation5, out hv_Row1, out hv_Column1,
                    out hv_Row2, out hv_Column2);
                ho_ImagePart.Dispose();
                HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1,
                    hv_Row2, hv_Column2);
                ho_OpenImage.Dispose();
                HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_OpenImage, 7, 7);
                ho_EdgeAmp.Dispose();
                HOperatorSet.SobelAmp(ho_OpenImage, out ho_EdgeAmp, "sum_abs", 3);
                ho_ThresholdedEdgeRegion.Dispose();
                HOperatorSet.Threshold(ho_EdgeAmp, out ho_ThresholdedEdgeRegion, 30, 255);
                ho_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_ThresholdedEdgeRegion, out ho_ConnectedRegions);
                ho_Region.Dispose();
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_Region, "max_area",
                    70);
                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_ThresholdedEdgeRegion, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleD.Dispose();
                        // The bottom bend point is shifted 2 rows toward larger row.
                        HOperatorSet.AngleLx(hv_EdgePointRowD1, hv_EdgePointColD1, (hv_Row1 + hv_Row) + 2,
                            hv_Column1 + hv_Column, out hv_AngleD);
                    }
                    ho_RectangleD.Dispose();
                    HOperatorSet.GenRectangle2(out ho_RectangleD, hv_EdgePointRowD1, hv_EdgePointColD1,
                        hv_AngleD, 10000, 0.01);
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped1.Dispose();
                        HOperatorSet.ClipRegion(ho_RectangleD, out ho_RegionClipped1, 0, 0, 10000,
                            hv_Column1 + hv_Column);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        hv_AngleD.Dispose();
                        HOperatorSet.AngleLx((hv_Row1 + hv_Row) + 2, hv_Column1 + hv_Column, hv_EdgePointRowD2,
                            hv_EdgePointColD2, out hv_AngleD);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RectangleD.Dispose();
                        HOperatorSet.GenRectangle2(out ho_RectangleD, (hv_Row1 + hv_Row) + 2, hv_Column1 + hv_Column,
                            hv_AngleD, 10000, 0.01);
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_RegionClipped2.Dispose();
                        HOperatorSet.ClipRegion(ho_RectangleD, out ho_RegionClipped2, 0, hv_Column1 + hv_Column,
                            10000, 5000);
                    }
                    ho_RectangleD.Dispose();
                    HOperatorSet.Union2(ho_RegionClipped1, ho_RegionClipped2, out ho_RectangleD
                        );
                }
            }
            // Same union, fill and opening as C1_ChipEdgeLines. The segments of all four sides
            // still have to enclose an area for FillUp to fill.
            ho_RegionUnion.Dispose();
            HOperatorSet.Union2(ho_RectangleL, ho_RectangleR, out ho_RegionUnion);
            ho_RegionUnion1.Dispose();
            HOperatorSet.Union2(ho_RectangleU, ho_RectangleD, out ho_RegionUnion1);
            ho_RegionUnion2.Dispose();
            HOperatorSet.Union2(ho_RegionUnion, ho_RegionUnion1, out ho_RegionUnion2);
            ho_RegionFillUp.Dispose();
            HOperatorSet.FillUp(ho_RegionUnion2, out ho_RegionFillUp);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening, 3,
                3);
            // Only locals are released. The five output regions and the out tuples stay with the
            // caller.
            ho_Object.Dispose();
            ho_ObjectSelected1.Dispose();
            ho_ObjectSelected2.Dispose();
            ho_ObjectSelected3.Dispose();
            ho_TempRegion.Dispose();
            ho_PointImage.Dispose();
            ho_RegionClipped.Dispose();
            ho_RegionDilation5.Dispose();
            ho_ImagePart.Dispose();
            ho_OpenImage.Dispose();
            ho_EdgeAmp.Dispose();
            ho_ThresholdedEdgeRegion.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_Region.Dispose();
            ho_RegionClipped1.Dispose();
            ho_RegionClipped2.Dispose();
            ho_ObjectSelected4.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionUnion2.Dispose();
            ho_RegionFillUp.Dispose();

            hv_Length.Dispose();
            hv_MinusDis.Dispose();
            hv_ModDis.Dispose();
            hv_Sigma.Dispose();
            hv_Threshold.Dispose();
            hv_DetectQiaoQu.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Same cleanup before the rethrow. Outputs already set are left to the caller.
            ho_Object.Dispose();
            ho_ObjectSelected1.Dispose();
            ho_ObjectSelected2.Dispose();
            ho_ObjectSelected3.Dispose();
            ho_TempRegion.Dispose();
            ho_PointImage.Dispose();
            ho_RegionClipped.Dispose();
            ho_RegionDilation5.Dispose();
            ho_ImagePart.Dispose();
            ho_OpenImage.Dispose();
            ho_EdgeAmp.Dispose();
            ho_ThresholdedEdgeRegion.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_Region.Dispose();
            ho_RegionClipped1.Dispose();
            ho_RegionClipped2.Dispose();
            ho_ObjectSelected4.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionUnion2.Dispose();
            ho_RegionFillUp.Dispose();

            hv_Length.Dispose();
            hv_MinusDis.Dispose();
            hv_ModDis.Dispose();
            hv_Sigma.Dispose();
            hv_Threshold.Dispose();
            hv_DetectQiaoQu.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
