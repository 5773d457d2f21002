/*
 * Three HALCON region procedures live here. Extract_LREdges takes a cell region and a finger
 * region and runs a long chain of horizontal and vertical morphology on them. The result is the
 * finger pixels at the left and right ends of each row of the cell. Extract_Skip_Clip_DV fits a
 * projective transform from matched points to stored reference points at quarter scale, and uses
 * it to map three stored standard regions onto the current image. Extract_UnionLine builds
 * horizontal and vertical line regions from global line collections, and also writes the merged
 * horizontal set back into a global. The globals are reached through the ExpGetGlobalVar_ and
 * ExpSetGlobalVar_ accessors, so they must be filled before these methods run. The procedures
 * share one memory pattern: locals start as empty objects, are disposed before each overwrite, and
 * are freed on both the normal and the exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{

    // Short Description: This procedure extracts the left and right edges of the LS fingers. 
    public void Extract_LREdges(HObject ho_RegionCell, HObject ho_RegionFingers,
        out HObject ho_RegionLREdges)
    {




        // Local iconic variables 

        HObject ho_RegionCellErosion, ho_RegionCellDiffer;
        HObject ho_FingersCellInter, ho_FingersCellOpening;
        HObject ho_FingersConnectedH, ho_FingersCellH, ho_FingersConnectedVertical;
        HObject ho_UnionRegionCellV, ho_FingersCelUnion, ho_FingersCellVertical;
        HObject ho_FingersDilation, ho_FingersProtrude, ho_RegionDilation;

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionLREdges);
        // Locals start as empty objects, so each Dispose call before an overwrite, and the cleanup
        // in the catch block, acts on a valid object even when an operator throws early.
        HOperatorSet.GenEmptyObj(out ho_RegionCellErosion);
        HOperatorSet.GenEmptyObj(out ho_RegionCellDiffer);
        HOperatorSet.GenEmptyObj(out ho_FingersCellInter);
        HOperatorSet.GenEmptyObj(out ho_FingersCellOpening);
        HOperatorSet.GenEmptyObj(out ho_FingersConnectedH);
        HOperatorSet.GenEmptyObj(out ho_FingersCellH);
        HOperatorSet.GenEmptyObj(out ho_FingersConnectedVertical);
        HOperatorSet.GenEmptyObj(out ho_UnionRegionCellV);
        HOperatorSet.GenEmptyObj(out ho_FingersCelUnion);
        HOperatorSet.GenEmptyObj(out ho_FingersCellVertical);
        HOperatorSet.GenEmptyObj(out ho_FingersDilation);
        HOperatorSet.GenEmptyObj(out ho_FingersProtrude);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        try
        {
            // Eroding with a 75x1 rectangle shrinks each row run of the cell by 37 columns at each
            // end, and the difference keeps those two end bands. For example, a row run over
            // columns 100-900 erodes to 137-863, which leaves 100-136 and 864-900.
            ho_RegionCellErosion.Dispose();
            HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_RegionCellErosion, 75,
                1);
            ho_RegionCellDiffer.Dispose();
            HOperatorSet.Difference(ho_RegionCell, ho_RegionCellErosion, out ho_RegionCellDiffer
                );
            {
                // A HALCON operator returns a new object, so the result goes to a temporary, the
                // old region is disposed to free its native memory, and the variable is pointed at
                // the result; this pattern repeats throughout.
                HObject ExpTmpOutVar_0;
                // The 1x51 opening keeps only the parts of the end bands that run at least 51 rows
                // tall in a column and drops shorter fragments.
                HOperatorSet.OpeningRectangle1(ho_RegionCellDiffer, out ExpTmpOutVar_0,
                    1, 51);
                ho_RegionCellDiffer.Dispose();
                ho_RegionCellDiffer = ExpTmpOutVar_0;
            }

            ho_FingersCellInter.Dispose();
            // Finger pixels inside the end bands; this region is reused near the end as the source
            // from which the final edge pixels are cut.
            HOperatorSet.Intersection(ho_RegionCellDiffer, ho_RegionFingers, out ho_FingersCellInter
                );
            // A 1x1 opening leaves the shape as it is, so ho_FingersCellOpening starts with the
            // same pixels as ho_FingersCellInter and is then reshaped by its own chain further
            // down.
            ho_FingersCellOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_FingersCellInter, out ho_FingersCellOpening,
                1, 1);
            ho_FingersConnectedH.Dispose();
            // The 1x31 opening keeps vertical runs at least 31 rows long; Connection, SelectShape
            // and Union1 then keep only the components whose bounding box is 250 to 99999 rows
            // high, merged into one region.
            HOperatorSet.OpeningRectangle1(ho_FingersCellInter, out ho_FingersConnectedH,
                1, 31);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_FingersConnectedH, out ExpTmpOutVar_0);
                ho_FingersConnectedH.Dispose();
                ho_FingersConnectedH = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SelectShape(ho_FingersConnectedH, out ExpTmpOutVar_0, "height",
                    "and", 250, 99999);
                ho_FingersConnectedH.Dispose();
                ho_FingersConnectedH = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_FingersConnectedH, out ExpTmpOutVar_0);
                ho_FingersConnectedH.Dispose();
                ho_FingersConnectedH = ExpTmpOutVar_0;
            }

            ho_FingersCellH.Dispose();
            // Closing with 31x1 bridges horizontal gaps of up to 30 columns between the tall
            // strips, so neighbouring strips form wider blocks.
            HOperatorSet.ClosingRectangle1(ho_FingersConnectedH, out ho_FingersCellH,
                31, 1);

            ho_FingersConnectedVertical.Dispose();
            // Opening with 11x1 keeps parts at least 11 columns wide, and dilating them by 11x1
            // adds 5 columns at each side. Subtracting that from the blocks leaves only narrow
            // pieces. For example, a 40-column run at 200-239 survives the opening, grows to
            // 195-244 and is removed entirely, while a 6-column run at 300-305 fails the opening
            // and stays.
            HOperatorSet.OpeningRectangle1(ho_FingersCellH, out ho_FingersConnectedVertical,
                11, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.DilationRectangle1(ho_FingersConnectedVertical, out ExpTmpOutVar_0,
                    11, 1);
                ho_FingersConnectedVertical.Dispose();
                ho_FingersConnectedVertical = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_FingersCellH, ho_FingersConnectedVertical, out ExpTmpOutVar_0);
                ho_FingersCellH.Dispose();
                ho_FingersCellH = ExpTmpOutVar_0;
            }

            ho_UnionRegionCellV.Dispose();
            // Dilating the cell by 9x1 and subtracting the cell leaves a rim 4 columns wide just
            // outside the left and right end of every row run of the cell.
            HOperatorSet.DilationRectangle1(ho_RegionCell, out ho_UnionRegionCellV, 9,
                1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_UnionRegionCellV, ho_RegionCell, out ExpTmpOutVar_0
                    );
                ho_UnionRegionCellV.Dispose();
                ho_UnionRegionCellV = ExpTmpOutVar_0;
            }

            ho_FingersCelUnion.Dispose();
            // The narrow pieces are joined to the outer rim. The 31x1 closing fills gaps of up to
            // 30 columns between them, and the 11x1 erosion then pulls the joined zone back by 5
            // columns at each side.
            HOperatorSet.Union2(ho_FingersCellH, ho_UnionRegionCellV, out ho_FingersCelUnion
                );
            ho_FingersCellVertical.Dispose();
            HOperatorSet.ClosingRectangle1(ho_FingersCelUnion, out ho_FingersCellVertical,
                31, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ErosionRectangle1(ho_FingersCellVertical, out ExpTmpOutVar_0,
                    11, 1);
                ho_FingersCellVertical.Dispose();
                ho_FingersCellVertical = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Removing that joined zone from the finger copy takes away the finger pixels
                // lying between the narrow strips and the cell boundary.
                HOperatorSet.Difference(ho_FingersCellOpening, ho_FingersCellVertical, out ExpTmpOutVar_0
                    );
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                // The 3x1 closing fills gaps of 1-2 columns, so the 17x1 opening that follows does
                // not cut runs apart over tiny breaks; the opening then keeps only horizontal runs
                // at least 17 columns wide.
                HOperatorSet.ClosingRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    3, 1);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    17, 1);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                // The 1x41 closing fills vertical gaps of up to 40 rows before the 1x41 opening
                // drops anything shorter than 41 rows; this order keeps slightly broken columns
                // from being removed.
                HOperatorSet.ClosingRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    1, 41);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    1, 41);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                // Closing with 3000x1 merges runs in the same row that are less than 3000 columns
                // apart, so such a row becomes one span from its leftmost to its rightmost pixel.
                HOperatorSet.ClosingRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    3000, 1);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            ho_FingersDilation.Dispose();
            // The 9x1 dilation extends each span 4 columns outward and the 13x1 erosion pulls it 6
            // columns inward, so their difference is a 10-column band at each end. For example, a
            // span 100-500 gives 96-504 and 106-494, leaving 96-105 and 495-504.
            HOperatorSet.DilationRectangle1(ho_FingersCellOpening, out ho_FingersDilation,
                9, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ErosionRectangle1(ho_FingersCellOpening, out ExpTmpOutVar_0,
                    13, 1);
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_FingersDilation, ho_FingersCellOpening, out ExpTmpOutVar_0
                    );
                ho_FingersCellOpening.Dispose();
                ho_FingersCellOpening = ExpTmpOutVar_0;
            }

            {
                HObject ExpTmpOutVar_0;
                // Only the original finger pixels from the end bands that fall on those span ends
                // are kept.
                HOperatorSet.Intersection(ho_FingersCellInter, ho_FingersCellOpening,
                    out ExpTmpOutVar_0);
                ho_FingersCellInter.Dispose();
                ho_FingersCellInter = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // The 7x1 closing fills gaps of up to 6 columns, and the 1x9 opening then drops
                // pieces shorter than 9 rows.
                HOperatorSet.ClosingRectangle1(ho_FingersCellInter, out ExpTmpOutVar_0,
                    7, 1);
                ho_FingersCellInter.Dispose();
                ho_FingersCellInter = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.OpeningRectangle1(ho_FingersCellInter, out ExpTmpOutVar_0,
                    1, 9);
                ho_FingersCellInter.Dispose();
                ho_FingersCellInter = ExpTmpOutVar_0;
            }

            ho_FingersProtrude.Dispose();
            // Widening by one column each side and closing 1x31 bridges vertical breaks of up to
            // 30 rows, so a broken edge becomes one component before the height test.
            HOperatorSet.DilationRectangle1(ho_FingersCellInter, out ho_FingersProtrude,
                3, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClosingRectangle1(ho_FingersProtrude, out ExpTmpOutVar_0,
                    1, 31);
                ho_FingersProtrude.Dispose();
                ho_FingersProtrude = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_FingersProtrude, out ExpTmpOutVar_0);
                ho_FingersProtrude.Dispose();
                ho_FingersProtrude = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                // Components with a bounding-box height below 150 rows are discarded; this limit
                // is lower than the 250-row filter applied earlier.
                HOperatorSet.SelectShape(ho_FingersProtrude, out ExpTmpOutVar_0, "height",
                    "and", 150, 99999);
                ho_FingersProtrude.Dispose();
                ho_FingersProtrude = ExpTmpOutVar_0;
            }
            ho_RegionLREdges.Dispose();
            // The kept components merge into one region; the 1x1 dilation and the intersection
            // with ho_RegionFingers limit the output to finger pixels, removing columns that the
            // 3x1 widening pushed outside the fingers.
            HOperatorSet.Union1(ho_FingersProtrude, out ho_RegionLREdges);
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionLREdges, out ho_RegionDilation,
                1, 1);
            ho_RegionLREdges.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation, ho_RegionFingers, out ho_RegionLREdges
                );

            // Intermediates are freed here; ho_RegionLREdges is not disposed because the caller
            // receives it.
            ho_RegionCellErosion.Dispose();
            ho_RegionCellDiffer.Dispose();
            ho_FingersCellInter.Dispose();
            ho_FingersCellOpening.Dispose();
            ho_FingersConnectedH.Dispose();
            ho_FingersCellH.Dispose();
            ho_FingersConnectedVertical.Dispose();
            ho_UnionRegionCellV.Dispose();
            ho_FingersCelUnion.Dispose();
            ho_FingersCellVertical.Dispose();
            ho_FingersDilation.Dispose();
            ho_FingersProtrude.Dispose();
            ho_RegionDilation.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HalconException every intermediate is freed and the exception is rethrown; the
            // output region is left to the caller.
            ho_RegionCellErosion.Dispose();
            ho_RegionCellDiffer.Dispose();
            ho_FingersCellInter.Dispose();
            ho_FingersCellOpening.Dispose();
            ho_FingersConnectedH.Dispose();
            ho_FingersCellH.Dispose();
            ho_FingersConnectedVertical.Dispose();
            ho_UnionRegionCellV.Dispose();
            ho_FingersCelUnion.Dispose();
            ho_FingersCellVertical.Dispose();
            ho_FingersDilation.Dispose();
            ho_FingersProtrude.Dispose();
            ho_RegionDilation.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Short Description: This procedure extracts the regions of the skip line, clip line, and the resilction line. 
    public void Extract_Skip_Clip_DV(out HObject ho_RegionSkip, out HObject ho_RegionSkip4,
        out HObject ho_RegionClip, out HObject ho_RegionClip4, out HObject ho_RegionStdDV,
        out HObject ho_RegionStdDV4, HTuple hv_MatchDataR, HTuple hv_MatchDataC)
    {




        // Local iconic variables 

        HObject ho_RegionSkipZoom, ho_RegionRRegion;

        // Local control variables 

        HTuple hv_HomMat2D = new HTuple(), hv_Status = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionSkip);
        HOperatorSet.GenEmptyObj(out ho_RegionSkip4);
        HOperatorSet.GenEmptyObj(out ho_RegionClip);
        HOperatorSet.GenEmptyObj(out ho_RegionClip4);
        HOperatorSet.GenEmptyObj(out ho_RegionStdDV);
        HOperatorSet.GenEmptyObj(out ho_RegionStdDV4);
        HOperatorSet.GenEmptyObj(out ho_RegionSkipZoom);
        HOperatorSet.GenEmptyObj(out ho_RegionRRegion);
        try
        {
            // The outputs are reset to empty regions, so the early return below still hands the
            // caller six valid, empty regions.
            ho_RegionSkip.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionSkip);
            ho_RegionSkip4.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionSkip4);
            ho_RegionClip.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionClip);
            ho_RegionClip4.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionClip4);
            ho_RegionStdDV.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionStdDV);
            ho_RegionStdDV4.Dispose();
            HOperatorSet.GenEmptyObj(out ho_RegionStdDV4);

            // A projective homography needs at least four point pairs, so fewer than four entries
            // in hv_MatchDataR end the call with empty outputs. The length of hv_MatchDataC is not
            // checked here.
            if ((int)(new HTuple(hv_MatchDataR.TupleLength()).TupleLess(4)) != 0)
            {
                ho_RegionSkipZoom.Dispose();
                ho_RegionRRegion.Dispose();

                hv_HomMat2D.Dispose();
                hv_Status.Dispose();

                return;
            }
            // HDevDisposeHelper disposes the temporary tuples created by the /4.0 expressions when
            // the using block ends.
            using (new HDevDisposeHelper())
            {
                hv_HomMat2D.Dispose();
                hv_Status.Dispose();
                // All coordinates are divided by 4, so the transform maps quarter-scale reference
                // points to quarter-scale matched points; a point at (800, 1200) enters as (200,
                // 300). hv_Status receives the fit status and is not read afterwards.
                HOperatorSet.VectorToProjHomMat2d(ExpGetGlobalVar_TupleR() / 4.0, ExpGetGlobalVar_TupleC() / 4.0,
                    hv_MatchDataR / 4.0, hv_MatchDataC / 4.0, "normalized_dlt",
                    new HTuple(), new HTuple(), new HTuple(), new HTuple(),
                    new HTuple(), new HTuple(), out hv_HomMat2D, out hv_Status);
            }
            ho_RegionSkipZoom.Dispose();
            // The stored standard region is shrunk to the same quarter scale as the homography.
            // Connection splits it into components, each is mapped with nearest-neighbour
            // sampling, and Union1 merges the results.
            HOperatorSet.ZoomRegion(ExpGetGlobalVar_StandSkip(), out ho_RegionSkipZoom, 0.25,
                0.25);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionSkipZoom, out ExpTmpOutVar_0);
                ho_RegionSkipZoom.Dispose();
                ho_RegionSkipZoom = ExpTmpOutVar_0;
            }
            ho_RegionRRegion.Dispose();
            HOperatorSet.ProjectiveTransRegion(ho_RegionSkipZoom, out ho_RegionRRegion, hv_HomMat2D,
                "nearest_neighbor");
            ho_RegionSkip.Dispose();
            HOperatorSet.Union1(ho_RegionRRegion, out ho_RegionSkip);
            // ho_RegionSkip stays at quarter scale, while the 4x zoom produces ho_RegionSkip4 at
            // full resolution; quarter-scale row 200 maps back to row 800.
            ho_RegionSkip4.Dispose();
            HOperatorSet.ZoomRegion(ho_RegionSkip, out ho_RegionSkip4, 4, 4);

            ho_RegionSkipZoom.Dispose();
            // The same zoom, split, transform and merge sequence produces the clip pair. The
            // scratch regions are reused, and each is disposed before being overwritten.
            HOperatorSet.ZoomRegion(ExpGetGlobalVar_StandRegionDuo(), out ho_RegionSkipZoom, 0.25,
                0.25);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionSkipZoom, out ExpTmpOutVar_0);
                ho_RegionSkipZoom.Dispose();
                ho_RegionSkipZoom = ExpTmpOutVar_0;
            }
            ho_RegionRRegion.Dispose();
            HOperatorSet.ProjectiveTransRegion(ho_RegionSkipZoom, out ho_RegionRRegion, hv_HomMat2D,
                "nearest_neighbor");
            ho_RegionClip.Dispose();
            HOperatorSet.Union1(ho_RegionRRegion, out ho_RegionClip);
            ho_RegionClip4.Dispose();
            HOperatorSet.ZoomRegion(ho_RegionClip, out ho_RegionClip4, 4, 4);

            ho_RegionSkipZoom.Dispose();
            // A third pass applies the sequence to the stored standard DV region to build the DV
            // pair at both scales.
            HOperatorSet.ZoomRegion(ExpGetGlobalVar_StandRegionDV(), out ho_RegionSkipZoom, 0.25,
                0.25);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_RegionSkipZoom, out ExpTmpOutVar_0);
                ho_RegionSkipZoom.Dispose();
                ho_RegionSkipZoom = ExpTmpOutVar_0;
            }
            ho_RegionRRegion.Dispose();
            HOperatorSet.ProjectiveTransRegion(ho_RegionSkipZoom, out ho_RegionRRegion, hv_HomMat2D,
                "nearest_neighbor");
            ho_RegionStdDV.Dispose();
            HOperatorSet.Union1(ho_RegionRRegion, out ho_RegionStdDV);
            ho_RegionStdDV4.Dispose();
            HOperatorSet.ZoomRegion(ho_RegionStdDV, out ho_RegionStdDV4, 4, 4);

            // Only the scratch regions and the homography tuples are released; the six outputs
            // belong to the caller.
            ho_RegionSkipZoom.Dispose();
            ho_RegionRRegion.Dispose();

            hv_HomMat2D.Dispose();
            hv_Status.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // The catch block frees scratch data and rethrows; any output assigned before the
            // failure keeps its region.
            ho_RegionSkipZoom.Dispose();
            ho_RegionRRegion.Dispose();

            hv_HomMat2D.Dispose();
            hv_Status.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Short Description: This procedure extracts the lines for the  height jump 
    public void Extract_UnionLine(HObject ho_RegionFingerInter, out HObject ho_RegionLineH,
        out HObject ho_RegionLineV)
    {




        // Local iconic variables 

        HObject ho_RegionLine, ho_RegionLine2, ho_RegionLine3;
        HObject ho_RegionLine4, ho_RegionLine5, ho_RegionLine6, ho_RegionLine7;
        HObject ho_RegionLine8, ho_LineHinter, ho_RegionLineVTemp;
        HObject ho_RegionLineH1;

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionLineH);
        HOperatorSet.GenEmptyObj(out ho_RegionLineV);
        HOperatorSet.GenEmptyObj(out ho_RegionLine);
        HOperatorSet.GenEmptyObj(out ho_RegionLine2);
        HOperatorSet.GenEmptyObj(out ho_RegionLine3);
        HOperatorSet.GenEmptyObj(out ho_RegionLine4);
        HOperatorSet.GenEmptyObj(out ho_RegionLine5);
        HOperatorSet.GenEmptyObj(out ho_RegionLine6);
        HOperatorSet.GenEmptyObj(out ho_RegionLine7);
        HOperatorSet.GenEmptyObj(out ho_RegionLine8);
        HOperatorSet.GenEmptyObj(out ho_LineHinter);
        HOperatorSet.GenEmptyObj(out ho_RegionLineVTemp);
        try
        {
            // Objects are picked by 1-based index: gRegionLines is read at positions 1 and 5, and
            // gHEdgeLines at positions 1, 2 and 5 to 8.
            ho_RegionLine.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLine, 1);
            ho_RegionLine2.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gRegionLines(), out ho_RegionLine2, 5);
            ho_RegionLine3.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine3, 5);
            ho_RegionLine4.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine4, 6);
            ho_RegionLine5.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine5, 7);
            ho_RegionLine6.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine6, 8);
            ho_RegionLine7.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine7, 1);
            ho_RegionLine8.Dispose();
            HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionLine8, 2);

            ho_LineHinter.Dispose();
            // Only the part of the first line inside ho_RegionFingerInter is kept; the 3x5
            // dilation then thickens it by 1 column and 2 rows on each side.
            HOperatorSet.Intersection(ho_RegionFingerInter, ho_RegionLine, out ho_LineHinter);
            ho_RegionLineH.Dispose();
            HOperatorSet.DilationRectangle1(ho_LineHinter, out ho_RegionLineH, 3, 5);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLineH, ho_RegionLine6, out ExpTmpOutVar_0);
                ho_RegionLineH.Dispose();
                ho_RegionLineH = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLineH, ho_RegionLine5, out ExpTmpOutVar_0);
                ho_RegionLineH.Dispose();
                ho_RegionLineH = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLineH, ho_RegionLine4, out ExpTmpOutVar_0);
                ho_RegionLineH.Dispose();
                ho_RegionLineH = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLineH, ho_RegionLine3, out ExpTmpOutVar_0);
                ho_RegionLineH.Dispose();
                ho_RegionLineH = ExpTmpOutVar_0;
            }
            // Union1 merges everything into one region, which is passed to the gRegionLineH
            // global; ho_RegionLineH itself is returned to the caller.
            HOperatorSet.Union1(ho_RegionLineH, out ho_RegionLineH1);
            ExpSetGlobalVar_gRegionLineH(ho_RegionLineH1);

            ho_RegionLineV.Dispose();
            HOperatorSet.Union2(ho_RegionLine7, ho_RegionLine8, out ho_RegionLineV);
            ho_RegionLineVTemp.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionLine2, out ho_RegionLineVTemp, 5, 5);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionLineV, ho_RegionLineVTemp, out ExpTmpOutVar_0);
                ho_RegionLineV.Dispose();
                ho_RegionLineV = ExpTmpOutVar_0;
            }

            // The picked lines and temporaries are freed; both output regions go to the caller.
            ho_RegionLine.Dispose();
            ho_RegionLine2.Dispose();
            ho_RegionLine3.Dispose();
            ho_RegionLine4.Dispose();
            ho_RegionLine5.Dispose();
            ho_RegionLine6.Dispose();
            ho_RegionLine7.Dispose();
            ho_RegionLine8.Dispose();
            ho_LineHinter.Dispose();
            ho_RegionLineVTemp.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HalconException the picked lines and temporaries are freed and the exception is
            // rethrown.
            ho_RegionLine.Dispose();
            ho_RegionLine2.Dispose();
            ho_RegionLine3.Dispose();
            ho_RegionLine4.Dispose();
            ho_RegionLine5.Dispose();
            ho_RegionLine6.Dispose();
            ho_RegionLine7.Dispose();
            ho_RegionLine8.Dispose();
            ho_LineHinter.Dispose();
            ho_RegionLineVTemp.Dispose();

            throw HDevExpDefaultException;
        }
    }

}
