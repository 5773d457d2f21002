/*
 * Derives helper regions from line regions read through the ExpGetGlobalVar_ getters, stores them
 * back through the matching setters, and then measures line widths from them. C5_Measureing
 * combines gRegionLines, gHEdgeLines and gRegionLineH with rectangular dilations and differences,
 * stores C5_RegionUnionV, C5_ConnectedRegionsH, C5_RegionUnionELH and C5_ConnectedRegions, and
 * passes a stored image and a shifted region to AddObjectToVec. Cal_WidthLine reads
 * C5_RegionUnionELH back, so C5_Measureing must run on the current data first. It then casts
 * sample lines across RegionV4 at the fractions in CheckColumnV and collects edge-pair widths and
 * cross markers. Both methods dispose their local Halcon objects on every exit path and rethrow
 * HalconException after that cleanup.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// Returns with empty outputs, and without touching any C5 setter, when either gRegionLines or
    /// gHEdgeLines holds no object; otherwise it overwrites the four C5 values on every successful
    /// call.
    /// </summary>
    public void C5_Measureing(
        HObject ho_i_ImageGray4, out HObject ho_o_ImageOut, out HObject ho_o_RegionOut, 
        out HTuple hv_o_ImageName, out HTuple hv_o_ImageInfo, out HTuple hv_o_RegionName, 
        out HTuple hv_o_RegionInfo, out HTuple hv_o_TupleValue, out HTuple hv_o_TupleName)
    {


        // Local iconic variables 

        HObject ho_RegionUnionV, ho_ConnectedRegionsH, ho_RegionUnionELH, ho_ConnectedRegions;
        HObject ho_RegionLines1, ho_RegionLines4, ho_EdgeLineH1, ho_EdgeLineH2;
        HObject ho_RegionHUnion, ho_RegionDilationV, ho_RegionDilationH, ho_RegionInterH;
        HObject ho_Rectangle, ho_RegionDilation, ho_RegionDilation1, ho_RegionDifference;
        HObject ho_Region, ho_RegInter4Move;

        // Local control variables 

        HTuple hv_CountLines = new HTuple(), hv_CountLinesH = new HTuple();
        HTuple hv_ReferenceLineAngle = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
        HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
        HOperatorSet.GenEmptyObj(out ho_RegionLines1);
        HOperatorSet.GenEmptyObj(out ho_RegionLines4);
        HOperatorSet.GenEmptyObj(out ho_EdgeLineH1);
        HOperatorSet.GenEmptyObj(out ho_EdgeLineH2);
        HOperatorSet.GenEmptyObj(out ho_RegionHUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
        HOperatorSet.GenEmptyObj(out ho_RegionDilationH);
        HOperatorSet.GenEmptyObj(out ho_RegionInterH);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegInter4Move);
        hv_o_ImageName = new HTuple();
        hv_o_ImageInfo = new HTuple();
        hv_o_RegionName = new HTuple();
        hv_o_RegionInfo = new HTuple();
        hv_o_TupleValue = new HTuple();
        hv_o_TupleName = new HTuple();
        try
        {
            // Each out-call is preceded by Dispose of the variable it overwrites, releasing the
            // old handle before the new one is assigned; the same pattern runs through both
            // methods.
            hv_CountLines.Dispose();
            HOperatorSet.CountObj(this.ExpGetGlobalVar_gRegionLines(), out hv_CountLines);
            hv_CountLinesH.Dispose();
            HOperatorSet.CountObj(this.ExpGetGlobalVar_gHEdgeLines(), out hv_CountLinesH);
            // Only emptiness is checked here, yet the selections below read object 4 of
            // gRegionLines and object 2 of gHEdgeLines, so callers need at least that many objects
            // in each.
            if ((int)(new HTuple(hv_CountLinesH.TupleLess(1))).TupleOr(new HTuple(hv_CountLines.TupleLess(
                1))) != 0)
            {
                ho_RegionLines1.Dispose();
                ho_RegionLines4.Dispose();
                ho_EdgeLineH1.Dispose();
                ho_EdgeLineH2.Dispose();
                ho_RegionHUnion.Dispose();
                ho_RegionDilationV.Dispose();
                ho_RegionDilationH.Dispose();
                ho_RegionInterH.Dispose();
                ho_Rectangle.Dispose();
                ho_RegionDilation.Dispose();
                ho_RegionDilation1.Dispose();
                ho_RegionDifference.Dispose();
                ho_Region.Dispose();
                ho_RegInter4Move.Dispose();

                hv_CountLines.Dispose();
                hv_CountLinesH.Dispose();
                hv_ReferenceLineAngle.Dispose();

                return;
            }
            hv_ReferenceLineAngle.Dispose();
            // gAngleH is treated as degrees, because it is converted with TupleRad before it
            // orients the structuring element.
            hv_ReferenceLineAngle = new HTuple(this.ExpGetGlobalVar_gAngleH());
            ho_RegionLines1.Dispose();
            // SelectObj indices are 1-based, so this is the first object of gRegionLines and the
            // next call takes the fourth.
            HOperatorSet.SelectObj(this.ExpGetGlobalVar_gRegionLines(), out ho_RegionLines1, 
                1);
            ho_RegionLines4.Dispose();
            HOperatorSet.SelectObj(this.ExpGetGlobalVar_gRegionLines(), out ho_RegionLines4, 4);
            ho_EdgeLineH1.Dispose();
            HOperatorSet.SelectObj(this.ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineH1, 
                1);
            ho_EdgeLineH2.Dispose();
            HOperatorSet.SelectObj(this.ExpGetGlobalVar_gHEdgeLines(), out ho_EdgeLineH2, 2);
            ho_RegionHUnion.Dispose();
            HOperatorSet.Union2(ho_EdgeLineH1, ho_EdgeLineH2, out ho_RegionHUnion);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionHUnion, ho_RegionLines4, out ExpTmpOutVar_0);
                ho_RegionHUnion.Dispose();
                ho_RegionHUnion = ExpTmpOutVar_0;
            }
            ho_RegionDilationV.Dispose();
            // The 1x101 rectangle extends every pixel 50 rows up and down; the 51x1 rectangle
            // below extends it 25 columns left and right, but only on the rows the lines occupy.
            HOperatorSet.DilationRectangle1(ho_RegionHUnion, out ho_RegionDilationV, 1, 101);
            ho_RegionDilationH.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionHUnion, out ho_RegionDilationH, 51, 1);
            {
                HObject ExpTmpOutVar_0;
                // The difference removes the lines' own rows from the vertical band. Example: for
                // a one-pixel line on row 200 from column 100 to 300, the result is columns
                // 100–300 on rows 150–199 and 201–250.
                HOperatorSet.Difference(ho_RegionDilationV, ho_RegionDilationH, out ExpTmpOutVar_0);
                ho_RegionDilationV.Dispose();
                ho_RegionDilationV = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Adding the lines back fills their own rows, so the band in the example becomes
                // solid from row 150 to 250.
                HOperatorSet.Union2(ho_RegionHUnion, ho_RegionDilationV, out ExpTmpOutVar_0);
                ho_RegionHUnion.Dispose();
                ho_RegionHUnion = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // The 1x5 rectangle adds two rows on each side, taking the example band to rows
                // 148–252.
                HOperatorSet.DilationRectangle1(ho_RegionHUnion, out ExpTmpOutVar_0, 1, 5);
                ho_RegionHUnion.Dispose();
                ho_RegionHUnion = ExpTmpOutVar_0;
            }
            // Each connected band becomes its own object; the result goes to the C5_RegionUnionV
            // setter and is deliberately not disposed here.
            HOperatorSet.Connection(ho_RegionHUnion, out ho_RegionUnionV);
            this.ExpSetGlobalVar_C5_RegionUnionV(ho_RegionUnionV);
            HOperatorSet.Connection(ho_RegionLines1, out ho_ConnectedRegionsH);
            this.ExpSetGlobalVar_C5_ConnectedRegionsH(ho_ConnectedRegionsH);
            ho_RegionInterH.Dispose();
            HOperatorSet.Intersection(ho_RegionLines1, this.ExpGetGlobalVar_gRegionLineH(), 
                out ho_RegionInterH);
            using (new HDevDisposeHelper())
            {
                ho_Rectangle.Dispose();
                // With half-lengths 20 and 0.01 the rectangle is in effect a 41-pixel segment
                // along the reference angle, used as a structuring element rather than as a
                // region.
                HOperatorSet.GenRectangle2(out ho_Rectangle, 5, 20, hv_ReferenceLineAngle.TupleRad(), 
                    20, 0.01);
            }
            ho_RegionDilation.Dispose();
            // One dilation with that segment smears the overlap along the reference direction.
            HOperatorSet.Dilation1(ho_RegionInterH, ho_Rectangle, out ho_RegionDilation, 
                1);
            ho_RegionDilation1.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionInterH, out ho_RegionDilation1, 
                1, 21);
            ho_RegionDifference.Dispose();
            // The 1x21 band covers only the overlap's own columns, 10 rows up and down, so
            // subtracting it removes the smear there and mainly keeps the angled extensions that
            // reach past those columns.
            HOperatorSet.Difference(ho_RegionDilation, ho_RegionDilation1, out ho_RegionDifference);
            ho_Region.Dispose();
            // Adds the overlap itself back to the angled extensions.
            HOperatorSet.Union2(ho_RegionInterH, ho_RegionDifference, out ho_Region);
            {
                HObject ExpTmpOutVar_0;
                // The 3x1 rectangle widens the joined region by one column on each side.
                HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 3, 1);
                ho_Region.Dispose();
                ho_Region = ExpTmpOutVar_0;
            }
            ho_RegionDilation1.Dispose();
            HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionDilation1, 1, 21);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_RegionLines1, ho_RegionDilation1, out ho_RegionDifference);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_Region, ho_RegionDifference, out ExpTmpOutVar_0);
                ho_Region.Dispose();
                ho_Region = ExpTmpOutVar_0;
            }
            // The 7x1 rectangle widens the result by three columns on each side; this is the
            // region that Cal_WidthLine later intersects with its sample lines.
            HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionUnionELH, 7, 1);
            this.ExpSetGlobalVar_C5_RegionUnionELH(ho_RegionUnionELH);
            // The components are built from the value read back through the getter, not from the
            // local, and are stored with their own setter.
            HOperatorSet.Connection(this.ExpGetGlobalVar_C5_RegionUnionELH(), out ho_ConnectedRegions);
            this.ExpSetGlobalVar_C5_ConnectedRegions(ho_ConnectedRegions);

            // The image output is reset to empty before AddObjectToVec is called; the info tuples
            // passed to it are used as they stand.
            ho_o_ImageOut.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_ImageOut);

            hv_o_ImageInfo.Dispose();
            hv_o_ImageInfo = new HTuple();
            hv_o_ImageName.Dispose();
            hv_o_ImageName = new HTuple();

            using (new HDevDisposeHelper())
            {
                AddObjectToVec(this.ExpGetGlobalVar_ImaGr_1x1(), "image", 1, "ImaC05Gray_1x1", 
                    new HTuple(0).TupleConcat(0).TupleConcat(0.5).TupleConcat(-1).TupleConcat(
                    -1).TupleConcat(-1));
            }

            ho_o_RegionOut.Dispose();
            HOperatorSet.GenEmptyObj(out ho_o_RegionOut);

            ho_RegInter4Move.Dispose();
            // The stored P2RegInter4 region is shifted one row down and one column right before it
            // is handed on.
            HOperatorSet.MoveRegion(this.ExpGetGlobalVar_P2RegInter4(), out ho_RegInter4Move, 
                1, 1);

            using (new HDevDisposeHelper())
            {
                AddObjectToVec(ho_RegInter4Move, "region", 1, "RegC05Inter4", new HTuple(0).TupleConcat(
                    0).TupleConcat(0.5));
            }



            // On success the tuple outputs are returned as fresh empty tuples.
            hv_o_TupleValue.Dispose();
            hv_o_TupleValue = new HTuple();
            hv_o_TupleName.Dispose();
            hv_o_TupleName = new HTuple();


            // Local cleanup skips the four objects given to setters, because those setters now
            // hold them.
            ho_RegionLines1.Dispose();
            ho_RegionLines4.Dispose();
            ho_EdgeLineH1.Dispose();
            ho_EdgeLineH2.Dispose();
            ho_RegionHUnion.Dispose();
            ho_RegionDilationV.Dispose();
            ho_RegionDilationH.Dispose();
            ho_RegionInterH.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_Region.Dispose();
            ho_RegInter4Move.Dispose();

            hv_CountLines.Dispose();
            hv_CountLinesH.Dispose();
            hv_ReferenceLineAngle.Dispose();

            return;
        }
        catch (HalconException e)
        {
            ho_RegionLines1.Dispose();
            ho_RegionLines4.Dispose();
            ho_EdgeLineH1.Dispose();
            ho_EdgeLineH2.Dispose();
            ho_RegionHUnion.Dispose();
            ho_RegionDilationV.Dispose();
            ho_RegionDilationH.Dispose();
            ho_RegionInterH.Dispose();
            ho_Rectangle.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionDifference.Dispose();
            ho_Region.Dispose();
            ho_RegInter4Move.Dispose();

            hv_CountLines.Dispose();
            hv_CountLinesH.Dispose();
            hv_ReferenceLineAngle.Dispose();

            // Locals are released before the exception propagates, so the caller sees the original
            // HalconException.
            throw e;
        }
    }

    /// <summary>
    /// Returns in hv_WidthLine the distance between the two edges of every edge pair found along
    /// each sample line, and in ho_MeasureCross an X-shaped cross at each edge found. Values from
    /// all sample lines are appended in CheckColumnV order.
    /// </summary>
    public void Cal_WidthLine(HObject ho_GrayImage, HObject ho_RegionV4, out HObject ho_MeasureCross, 
        out HTuple hv_WidthLine)
    {




        // Local iconic variables 

        HObject ho_RegionLine1, ho_RegionSub;
        // These null initial values are replaced by empty objects below before anything can
        // dispose them.
        HObject ho_Region = null, ho_Intersection1 = null, ho_Intersection2 = null;
        HObject ho_Intersection3 = null, ho_RegionDilation1 = null;
        HObject ho_SelectedRegions = null, ho_Rectangle = null;
        HObject ho_Lines, ho_Lines1;

        // Local control variables 

        HTuple hv_CountEdgeLines = new HTuple(), hv_Width = new HTuple();
        HTuple hv_Height = new HTuple(), hv_CheckColumnV = new HTuple(), hv_RowR = new HTuple();
        HTuple hv_ColumnR = new HTuple(), hv_RowC = new HTuple();
        HTuple hv_ColumnC = new HTuple(), hv_Index = new HTuple(), hv_Number = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple(), hv_Distance = new HTuple();
        HTuple hv_CenterRow = new HTuple(), hv_CenterCol = new HTuple(), hv_Phi = new HTuple();
        HTuple hv_MeasureHandle = new HTuple();
        HTuple hv_RowR1 = new HTuple(), hv_RowC1 = new HTuple();
        HTuple hv_AmplitudeFirst = new HTuple(), hv_ColumnR1 = new HTuple();
        HTuple hv_ColumnC1 = new HTuple(), hv_AmplitudeSecond = new HTuple();
        HTuple hv_IntraDistance = new HTuple(), hv_InterDistance = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_MeasureCross);
        HOperatorSet.GenEmptyObj(out ho_RegionLine1);
        HOperatorSet.GenEmptyObj(out ho_RegionSub);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_Intersection1);
        HOperatorSet.GenEmptyObj(out ho_Intersection2);
        HOperatorSet.GenEmptyObj(out ho_Intersection3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_Rectangle);
        HOperatorSet.GenEmptyObj(out ho_Lines);
        HOperatorSet.GenEmptyObj(out ho_Lines1);
        hv_WidthLine = new HTuple();

        try
        {
            hv_CountEdgeLines.Dispose();
            HOperatorSet.CountObj(this.ExpGetGlobalVar_gRegionLines(), out hv_CountEdgeLines);
            // Returns a single 0 width and an empty cross object when RowJ, CheckColumnV or
            // gRegionLines is empty. The loop reads indices 0, 1, 4 and 5 of RowJ and ColumnJ, so
            // both need at least six entries.
            if ((int)((new HTuple(new HTuple(this.ExpGetGlobalVar_RowJ().TupleLength()).TupleLess(
                1))).TupleOr(new HTuple(new HTuple(this.ExpGetGlobalVar_CheckColumnV().TupleLength()).TupleLess(
                1)))).TupleOr(new HTuple(hv_CountEdgeLines.TupleLess(1))) != 0)
            {
                hv_WidthLine.Dispose();
                hv_WidthLine = 0;
                ho_MeasureCross.Dispose();
                HOperatorSet.GenEmptyObj(out ho_MeasureCross);
                ho_RegionLine1.Dispose();
                ho_RegionSub.Dispose();
                ho_Region.Dispose();
                ho_Intersection1.Dispose();
                ho_Intersection2.Dispose();
                ho_Intersection3.Dispose();
                ho_RegionDilation1.Dispose();
                ho_SelectedRegions.Dispose();
                ho_Rectangle.Dispose();
                ho_Lines.Dispose();
                ho_Lines1.Dispose();

                hv_CountEdgeLines.Dispose();
                hv_Width.Dispose();
                hv_Height.Dispose();
                hv_CheckColumnV.Dispose();
                hv_RowR.Dispose();
                hv_ColumnR.Dispose();
                hv_RowC.Dispose();
                hv_ColumnC.Dispose();
                hv_Index.Dispose();
                hv_Number.Dispose();
                hv_Area.Dispose();
                hv_Row1.Dispose();
                hv_Column1.Dispose();
                hv_Row2.Dispose();
                hv_Column2.Dispose();
                hv_Distance.Dispose();
                hv_CenterRow.Dispose();
                hv_CenterCol.Dispose();
                hv_Phi.Dispose();
                hv_MeasureHandle.Dispose();
                hv_RowR1.Dispose();
                hv_RowC1.Dispose();
                hv_AmplitudeFirst.Dispose();
                hv_ColumnR1.Dispose();
                hv_ColumnC1.Dispose();
                hv_AmplitudeSecond.Dispose();
                hv_IntraDistance.Dispose();
                hv_InterDistance.Dispose();

                return;
            }
            hv_Width.Dispose(); hv_Height.Dispose();
            // The image size is only needed so GenMeasureRectangle2 can prepare the measure for
            // this image.
            HOperatorSet.GetImageSize(ho_GrayImage, out hv_Width, out hv_Height);
            ho_RegionLine1.Dispose();
            HOperatorSet.SelectObj(this.ExpGetGlobalVar_gRegionLines(), out ho_RegionLine1, 1);
            hv_CheckColumnV.Dispose();
            hv_CheckColumnV = new HTuple(this.ExpGetGlobalVar_CheckColumnV());
            ho_RegionSub.Dispose();
            // Eroding with 1x151 keeps a pixel only if the region reaches 75 rows above and below
            // it, so the difference leaves bands up to 75 rows deep at the top and bottom of each
            // column. Example: a column spanning rows 100–499 leaves rows 100–174 and 425–499.
            HOperatorSet.ErosionRectangle1(ho_RegionV4, out ho_RegionSub, 1, 151);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionV4, ho_RegionSub, out ExpTmpOutVar_0);
                ho_RegionSub.Dispose();
                ho_RegionSub = ExpTmpOutVar_0;
            }
            hv_WidthLine.Dispose();
            // TupleGenConst with length 0 yields empty tuples, so if no column yields pairs
            // hv_WidthLine stays empty rather than becoming 0 as in the early return.
            HOperatorSet.TupleGenConst(0, 0, out hv_WidthLine);
            hv_RowR.Dispose();
            HOperatorSet.TupleGenConst(0, 0, out hv_RowR);
            hv_ColumnR.Dispose();
            HOperatorSet.TupleGenConst(0, 0, out hv_ColumnR);
            hv_RowC.Dispose();
            HOperatorSet.TupleGenConst(0, 0, out hv_RowC);
            hv_ColumnC.Dispose();
            HOperatorSet.TupleGenConst(0, 0, out hv_ColumnC);

            // Each CheckColumnV entry is a fraction t used to interpolate one sample line; the
            // index is 1-based, so selection uses Index - 1.
            for (hv_Index = 1; (int)hv_Index <= (int)(new HTuple(hv_CheckColumnV.TupleLength())); hv_Index = (int)hv_Index + 1)
            {
                using (new HDevDisposeHelper())
                {
                    ho_Region.Dispose();
                    // The start point moves from point 0 toward point 1 of RowJ/ColumnJ by t, the
                    // end point from point 5 toward point 4, and both ends are pushed 21 rows
                    // outward. Example: point 0 (100,200), point 1 (100,600), point 5 (500,200),
                    // point 4 (500,600) and t = 0.5 give a line from (79,400) to (521,400).
                    HOperatorSet.GenRegionLine(out ho_Region, this.ExpGetGlobalVar_RowJ().TupleSelect(
                        0) + ((this.ExpGetGlobalVar_RowJ().TupleSelect(1)) - (this.ExpGetGlobalVar_RowJ().TupleSelect(
                        0))) * (hv_CheckColumnV.TupleSelect(hv_Index - 1)) - 21,
                        this.ExpGetGlobalVar_ColumnJ().TupleSelect(0) + ((this.ExpGetGlobalVar_ColumnJ().TupleSelect(
                        1)) - (this.ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * (hv_CheckColumnV.TupleSelect(
                        hv_Index - 1)), this.ExpGetGlobalVar_RowJ().TupleSelect(5) + ((this.ExpGetGlobalVar_RowJ().TupleSelect(
                        4)) - (this.ExpGetGlobalVar_RowJ().TupleSelect(5))) * (hv_CheckColumnV.TupleSelect(
                        hv_Index - 1)) + 21, this.ExpGetGlobalVar_ColumnJ().TupleSelect(5) + ((this.ExpGetGlobalVar_ColumnJ().TupleSelect(
                        4)) - (this.ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * (hv_CheckColumnV.TupleSelect(
                        hv_Index - 1)));
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Clipping to the border bands keeps only the short pieces of the sample line
                    // near the top and bottom of RegionV4.
                    HOperatorSet.Intersection(ho_Region, ho_RegionSub, out ExpTmpOutVar_0);
                    ho_Region.Dispose();
                    ho_Region = ExpTmpOutVar_0;
                }
                ho_Intersection1.Dispose();
                HOperatorSet.Intersection(ho_Region, this.ExpGetGlobalVar_C5_RegionUnionELH(), 
                    out ho_Intersection1);
                ho_Intersection2.Dispose();
                HOperatorSet.Intersection(ho_Region, ho_RegionLine1, out ho_Intersection2);
                ho_Intersection3.Dispose();
                HOperatorSet.Intersection(ho_Intersection1, ho_Intersection2, out ho_Intersection3);
                ho_RegionDilation1.Dispose();
                // The 11x27 rectangle grows those crossings by 5 columns and 13 rows on each side.
                HOperatorSet.DilationRectangle1(ho_Intersection3, out ho_RegionDilation1, 11, 27);
                {
                    HObject ExpTmpOutVar_0;
                    // Line-1 crossings inside that window are dropped, so only line-1 crossings
                    // away from a C5_RegionUnionELH crossing are added to the set.
                    HOperatorSet.Difference(ho_Intersection2, ho_RegionDilation1, out ExpTmpOutVar_0);
                    ho_Intersection2.Dispose();
                    ho_Intersection2 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_Intersection1, ho_Intersection2, out ExpTmpOutVar_0);
                    ho_Intersection1.Dispose();
                    ho_Intersection1 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_Intersection1, out ExpTmpOutVar_0);
                    ho_Intersection1.Dispose();
                    ho_Intersection1 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Components are ordered by the row of their first point, ascending, so the
                    // first object is the topmost crossing and the last is the lowest.
                    HOperatorSet.SortRegion(ho_Intersection1, out ExpTmpOutVar_0, "first_point", "true", 
                        "row");
                    ho_Intersection1.Dispose();
                    ho_Intersection1 = ExpTmpOutVar_0;
                }
                hv_Number.Dispose();
                HOperatorSet.CountObj(ho_Intersection1, out hv_Number);
                // At least two crossings are needed to span a measure; with zero or one, this
                // fraction adds nothing to any output.
                if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
                {
                    ho_SelectedRegions.Dispose();
                    HOperatorSet.SelectObj(ho_Intersection1, out ho_SelectedRegions, 1);
                    hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
                    // Only the centers of the first and last crossings are used; any crossings
                    // between them lie inside the measured span.
                    HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row1, out hv_Column1);
                    ho_SelectedRegions.Dispose();
                    HOperatorSet.SelectObj(ho_Intersection1, out ho_SelectedRegions, hv_Number);
                    hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
                    HOperatorSet.AreaCenter(ho_SelectedRegions, out hv_Area, out hv_Row2, out hv_Column2);
                    using (new HDevDisposeHelper())
                    {
                        hv_Distance.Dispose();
                        // The end points are pushed 5 rows outward before measuring. Example:
                        // centers (100,400) and (300,400) give the distance from (95,400) to
                        // (305,400), i.e. 210, so the measure half-length is 105 around row 200.
                        HOperatorSet.DistancePp(hv_Row1 - 5, hv_Column1, hv_Row2 + 5, hv_Column2, 
                            out hv_Distance);
                    }
                    hv_CenterRow.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_CenterRow = ((hv_Row1 + hv_Row2) / 2.0);
                    }
                    hv_CenterCol.Dispose();
                    using (new HDevDisposeHelper())
                    {
                        hv_CenterCol = ((hv_Column1 + hv_Column2) / 2.0);
                    }
                    hv_Phi.Dispose();
                    // The measure direction runs from the top crossing to the bottom one, so edge
                    // polarity below is judged in that direction.
                    HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Phi);
                    using (new HDevDisposeHelper())
                    {
                        ho_Rectangle.Dispose();
                        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_CenterRow, hv_CenterCol, hv_Phi, 
                            hv_Distance / 2.0, 1);
                    }
                    using (new HDevDisposeHelper())
                    {
                        hv_MeasureHandle.Dispose();
                        // A half-width of 1 keeps the measure profile to a thin strip along the
                        // sample line.
                        HOperatorSet.GenMeasureRectangle2(hv_CenterRow, hv_CenterCol, hv_Phi, hv_Distance / 2.0, 
                            1, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
                    }
                    hv_RowR1.Dispose(); hv_RowC1.Dispose(); hv_AmplitudeFirst.Dispose(); hv_ColumnR1.Dispose(); hv_ColumnC1.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
                    // Smoothing sigma 1 and amplitude threshold 30 select edges; 'all' returns
                    // every pair. The outputs, in order, are first-edge row and column, first
                    // amplitude, second-edge row and column, second amplitude, and the distances
                    // within and between pairs, which sets what each accumulator below actually
                    // holds.
                    HOperatorSet.MeasurePairs(ho_GrayImage, hv_MeasureHandle, 1, 30, "positive", "all", 
                        out hv_RowR1, out hv_RowC1, out hv_AmplitudeFirst, out hv_ColumnR1, out hv_ColumnC1, 
                        out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
                    {
                        HTuple ExpTmpOutVar_0;
                        // The distance within each pair becomes one width value, so a single
                        // fraction can add zero, one or several widths.
                        HOperatorSet.TupleConcat(hv_WidthLine, hv_IntraDistance, out ExpTmpOutVar_0);
                        hv_WidthLine.Dispose();
                        hv_WidthLine = ExpTmpOutVar_0;
                    }
                    {
                        HTuple ExpTmpOutVar_0;
                        // hv_RowR and hv_RowC gather the row and column of each first edge.
                        HOperatorSet.TupleConcat(hv_RowR, hv_RowR1, out ExpTmpOutVar_0);
                        hv_RowR.Dispose();
                        hv_RowR = ExpTmpOutVar_0;
                    }
                    {
                        HTuple ExpTmpOutVar_0;
                        // hv_ColumnR and hv_ColumnC gather the row and column of each second edge,
                        // despite their names.
                        HOperatorSet.TupleConcat(hv_ColumnR, hv_ColumnR1, out ExpTmpOutVar_0);
                        hv_ColumnR.Dispose();
                        hv_ColumnR = ExpTmpOutVar_0;
                    }
                    {
                        HTuple ExpTmpOutVar_0;
                        HOperatorSet.TupleConcat(hv_RowC, hv_RowC1, out ExpTmpOutVar_0);
                        hv_RowC.Dispose();
                        hv_RowC = ExpTmpOutVar_0;
                    }
                    {
                        HTuple ExpTmpOutVar_0;
                        HOperatorSet.TupleConcat(hv_ColumnC, hv_ColumnC1, out ExpTmpOutVar_0);
                        hv_ColumnC.Dispose();
                        hv_ColumnC = ExpTmpOutVar_0;
                    }

                    // The measure handle is opened and closed on each pass, so no handle outlives
                    // its iteration.
                    HOperatorSet.CloseMeasure(hv_MeasureHandle);
                }
            }



            ho_Lines.Dispose();
            // Crosses of size 3 rotated by π/4 mark every first edge; the next call marks every
            // second edge, and both sets are concatenated into ho_MeasureCross.
            HOperatorSet.GenCrossContourXld(out ho_Lines, hv_RowR, hv_RowC, 3, 0.785398);
            ho_Lines1.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_Lines1, hv_ColumnR, hv_ColumnC, 3, 0.785398);
            ho_MeasureCross.Dispose();
            HOperatorSet.ConcatObj(ho_Lines, ho_Lines1, out ho_MeasureCross);
            ho_RegionLine1.Dispose();
            ho_RegionSub.Dispose();
            ho_Region.Dispose();
            ho_Intersection1.Dispose();
            ho_Intersection2.Dispose();
            ho_Intersection3.Dispose();
            ho_RegionDilation1.Dispose();
            ho_SelectedRegions.Dispose();
            ho_Rectangle.Dispose();
            ho_Lines.Dispose();
            ho_Lines1.Dispose();

            hv_CountEdgeLines.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_CheckColumnV.Dispose();
            hv_RowR.Dispose();
            hv_ColumnR.Dispose();
            hv_RowC.Dispose();
            hv_ColumnC.Dispose();
            hv_Index.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Distance.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();
            hv_Phi.Dispose();
            hv_MeasureHandle.Dispose();
            hv_RowR1.Dispose();
            hv_RowC1.Dispose();
            hv_AmplitudeFirst.Dispose();
            hv_ColumnR1.Dispose();
            hv_ColumnC1.Dispose();
            hv_AmplitudeSecond.Dispose();
            hv_IntraDistance.Dispose();
            hv_InterDistance.Dispose();

            return;
        }
        catch (HalconException e)
        {
            ho_RegionLine1.Dispose();
            ho_RegionSub.Dispose();
            ho_Region.Dispose();
            ho_Intersection1.Dispose();
            ho_Intersection2.Dispose();
            ho_Intersection3.Dispose();
            ho_RegionDilation1.Dispose();
            ho_SelectedRegions.Dispose();
            ho_Rectangle.Dispose();
            ho_Lines.Dispose();
            ho_Lines1.Dispose();

            hv_CountEdgeLines.Dispose();
            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_CheckColumnV.Dispose();
            hv_RowR.Dispose();
            hv_ColumnR.Dispose();
            hv_RowC.Dispose();
            hv_ColumnC.Dispose();
            hv_Index.Dispose();
            hv_Number.Dispose();
            hv_Area.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Row2.Dispose();
            hv_Column2.Dispose();
            hv_Distance.Dispose();
            hv_CenterRow.Dispose();
            hv_CenterCol.Dispose();
            hv_Phi.Dispose();
            hv_MeasureHandle.Dispose();
            hv_RowR1.Dispose();
            hv_RowC1.Dispose();
            hv_AmplitudeFirst.Dispose();
            hv_ColumnR1.Dispose();
            hv_ColumnC1.Dispose();
            hv_AmplitudeSecond.Dispose();
            hv_IntraDistance.Dispose();
            hv_InterDistance.Dispose();

            // Local cleanup runs before the original HalconException is passed on to the caller.
            throw e;
        }
    }
}
