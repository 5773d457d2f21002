/*
 * Finds a grid of targets in the binary input Region and builds the inspection regions around
 * them. Points are spread along the first reference segment and stepped towards the second one. At
 * each step, the targets found in Region near those points become the point set for the next step.
 * Along the way it collects found targets and grown placeholders for misses, missed windows, thin
 * corner parts, and bands linking consecutive centres, split by gap type into two busbar regions.
 * After the loop, corner patches of StdCellRegion set by DistL and DistU form RegionMark, and gaps
 * near points shifted by TSkipPos form RegionSkip. The only state carried between steps is the
 * current point set and its centres, so the steps must run in order.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// RowCorner and ColCorner need at least four entries: indices 0 and 1 are the first segment,
    /// and 2 and 3 are the second. Only the length of CenterPos is read; it sets the step count.
    /// TScaleRow, Wid and Hei are read at every step index, so each needs at least that many
    /// entries. TScaleColumn holds fractions along the first segment, and TSkipPos holds fractions
    /// of the distance between the two segment midpoints.
    /// </summary>
    public void C2_StdBusbarRegion_COPY_1(HObject ho_Region, HObject ho_StdCellRegion,
        out HObject ho_RegionDianJi, out HObject ho_RegionBusbarT1, out HObject ho_RegionBusbarT2,
        out HObject ho_RegionDianJiLJ, out HObject ho_RegionDianJiMiss, out HObject ho_RegionMark,
        out HObject ho_RegionSkip, HTuple hv_RowCorner, HTuple hv_ColCorner, HTuple hv_TScaleColumn,
        HTuple hv_TScaleRow, HTuple hv_CenterPos, HTuple hv_Wid, HTuple hv_Hei, HTuple hv_TType,
        HTuple hv_DistL, HTuple hv_DistU, HTuple hv_TSkipPos)
    {

        // Local iconic variables 

        HObject ho_RegionLine, ho_ClickRegion__, ho_EntireRegion;
        HObject ho_RegionNext = null, ho_RegionNextM = null, ho_InputRegionClosing = null;
        HObject ho_InputRegionOpening = null, ho_RegionShift = null, ho_Region1 = null;
        HObject ho_cppRegion = null, ho_RegionBusbarHorInter = null, ho_Region21 = null;
        HObject ho_Region20 = null, ho_Region7 = null, ho_cppRegionDilation = null;
        HObject ho_RegionRest = null, ho_RegionRestUnion = null, ho_RegionAll = null;
        HObject ho_ConnectedRegions = null, ho_SortedRegions = null, ho_RegionMove = null;
        HObject ho_RegionCell = null, ho_RegionLineMove = null, ho_RegionLineDilation = null;
        HObject ho_SortedBusbar = null, ho_RegionBusbarLine = null, ho_RegionBusbarDilation = null;
        HObject ho_RegionCellInter = null, ho_Region8 = null, ho_Region9 = null;
        HObject ho_Region10 = null, ho_RegionFrame = null, ho_RegionDianJiUnion = null;
        HObject ho_RegionDianJiCur = null, ho_RegionOpenPart = null, ho_RegionThin = null;
        HObject ho_Region14 = null, ho_Region11 = null, ho_Region12 = null;
        HObject ho_RegionLJ = null, ho_ConnectedDianJi = null;
        HObject ho_DilbarSkip, ho_DilcppSkip, ho_RegionMark1, ho_RegionMark2;
        HObject ho_ClosFrame = null, ho_NextM = null, ho_ClosingFrame = null;
        HObject ho_DifferenceRegion = null, ho_OpenFrame = null, ho_DilCut = null;

        // Local control variables 

        HTuple hv_InputRegionLineLen = new HTuple(), hv_RowClickTemp = new HTuple();
        HTuple hv_ColClickTemp = new HTuple(), hv_LineAngle = new HTuple();
        HTuple hv_RowCenter1 = new HTuple(), hv_ColCenter1 = new HTuple();
        HTuple hv_RowCenter2 = new HTuple(), hv_ColCenter2 = new HTuple();
        HTuple hv_RowOffset = new HTuple(), hv_ColOffset = new HTuple();
        HTuple hv_RowSkipOffset = new HTuple(), hv_ColSkipOffset = new HTuple();
        HTuple hv_RowLatest = new HTuple(), hv_ColLatest = new HTuple();
        HTuple hv_Number = new HTuple(), hv_Wid_XYexpandMax = new HTuple();
        HTuple hv_Hei_XYexpandMax = new HTuple(), hv_Added = new HTuple();
        HTuple hv_DiffDist = new HTuple(), hv_TTypeSel = new HTuple();
        HTuple hv_i = new HTuple(), hv_Area_Busbar = new HTuple();
        HTuple hv_Row_Busbar = new HTuple(), hv_Column_Busbar = new HTuple();
        HTuple hv_AreaLatest = new HTuple(), hv_OpenAddWid = new HTuple();
        HTuple hv_OpenAddHei = new HTuple();
        // Working copies of DistL and DistU. They are reduced to their positive entries after the
        // loop without touching the caller's tuples.
        HTuple hv_DistL_COPY_INP_TMP = new HTuple(hv_DistL);
        HTuple hv_DistU_COPY_INP_TMP = new HTuple(hv_DistU);
        // Plain int read from the type tuple, so that the C# switch statements can pick how a
        // linking line is stored.
        int hv_TypeNum;

        // Every output and local object starts as an empty object. This way the Dispose call
        // before each reassignment, and both cleanup paths, always act on a valid object even if a
        // branch never assigned it.
        HOperatorSet.GenEmptyObj(out ho_RegionDianJi);
        HOperatorSet.GenEmptyObj(out ho_RegionBusbarT1);
        HOperatorSet.GenEmptyObj(out ho_RegionBusbarT2);
        HOperatorSet.GenEmptyObj(out ho_RegionDianJiLJ);
        HOperatorSet.GenEmptyObj(out ho_RegionDianJiMiss);
        HOperatorSet.GenEmptyObj(out ho_RegionMark);
        HOperatorSet.GenEmptyObj(out ho_RegionSkip);
        HOperatorSet.GenEmptyObj(out ho_RegionLine);
        HOperatorSet.GenEmptyObj(out ho_ClickRegion__);
        HOperatorSet.GenEmptyObj(out ho_EntireRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionNext);
        HOperatorSet.GenEmptyObj(out ho_RegionNextM);
        HOperatorSet.GenEmptyObj(out ho_InputRegionClosing);
        HOperatorSet.GenEmptyObj(out ho_InputRegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionShift);
        HOperatorSet.GenEmptyObj(out ho_Region1);
        HOperatorSet.GenEmptyObj(out ho_cppRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionBusbarHorInter);
        HOperatorSet.GenEmptyObj(out ho_Region21);
        HOperatorSet.GenEmptyObj(out ho_Region20);
        HOperatorSet.GenEmptyObj(out ho_Region7);
        HOperatorSet.GenEmptyObj(out ho_cppRegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionRest);
        HOperatorSet.GenEmptyObj(out ho_RegionRestUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionAll);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SortedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionMove);
        HOperatorSet.GenEmptyObj(out ho_RegionCell);
        HOperatorSet.GenEmptyObj(out ho_RegionLineMove);
        HOperatorSet.GenEmptyObj(out ho_RegionLineDilation);
        HOperatorSet.GenEmptyObj(out ho_SortedBusbar);
        HOperatorSet.GenEmptyObj(out ho_RegionBusbarLine);
        HOperatorSet.GenEmptyObj(out ho_RegionBusbarDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionCellInter);
        HOperatorSet.GenEmptyObj(out ho_Region8);
        HOperatorSet.GenEmptyObj(out ho_Region9);
        HOperatorSet.GenEmptyObj(out ho_Region10);
        HOperatorSet.GenEmptyObj(out ho_RegionFrame);
        HOperatorSet.GenEmptyObj(out ho_RegionDianJiUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionDianJiCur);
        HOperatorSet.GenEmptyObj(out ho_RegionOpenPart);
        HOperatorSet.GenEmptyObj(out ho_RegionThin);
        HOperatorSet.GenEmptyObj(out ho_Region14);
        HOperatorSet.GenEmptyObj(out ho_Region11);
        HOperatorSet.GenEmptyObj(out ho_Region12);
        HOperatorSet.GenEmptyObj(out ho_RegionLJ);
        HOperatorSet.GenEmptyObj(out ho_ConnectedDianJi);
        HOperatorSet.GenEmptyObj(out ho_DilbarSkip);
        HOperatorSet.GenEmptyObj(out ho_DilcppSkip);
        HOperatorSet.GenEmptyObj(out ho_RegionMark1);
        HOperatorSet.GenEmptyObj(out ho_RegionMark2);
        HOperatorSet.GenEmptyObj(out ho_ClosFrame);
        HOperatorSet.GenEmptyObj(out ho_NextM);
        HOperatorSet.GenEmptyObj(out ho_ClosingFrame);
        HOperatorSet.GenEmptyObj(out ho_DifferenceRegion);
        HOperatorSet.GenEmptyObj(out ho_OpenFrame);
        HOperatorSet.GenEmptyObj(out ho_DilCut);
        try
        {
            //***** 链接划线点组成初始划线区域
            using (new HDevDisposeHelper())
            {
                // Each HDevDisposeHelper scope releases the temporary tuples created by the
                // TupleSelect and arithmetic expressions inside it. This segment, from corner 0 to
                // corner 1, is later moved by each step offset to build the line bands.
                ho_RegionLine.Dispose();
                HOperatorSet.GenRegionLine(out ho_RegionLine, hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                    hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1));
            }
            using (new HDevDisposeHelper())
            {
                hv_InputRegionLineLen.Dispose();
                HOperatorSet.DistancePp(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                    hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1), out hv_InputRegionLineLen);
            }
            hv_RowClickTemp.Dispose();
            using (new HDevDisposeHelper())
            {
                // Points on the first segment at the fractions in TScaleColumn, which is used for
                // both rows and columns. Corners (100,200) and (100,1200) with TScaleColumn [0,
                // 0.5, 1] give row 100 at columns 200, 700 and 1200. Fractions outside 0..1 fall
                // beyond the corners.
                hv_RowClickTemp = hv_RowCorner.TupleSelect(0) + (hv_TScaleColumn * (hv_RowCorner.TupleSelect(
                    1) - hv_RowCorner.TupleSelect(0)));
            }
            hv_ColClickTemp.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColClickTemp = hv_ColCorner.TupleSelect(0) + (hv_TScaleColumn * (hv_ColCorner.TupleSelect(
                    1) - hv_ColCorner.TupleSelect(0)));
            }
            //***** 通过点击划线区域，生成需要划线的一堆区域，保存成区域数组
            ho_ClickRegion__.Dispose();
            // GenRegionPoints puts all points into one region. Connection then splits them into
            // separate objects, with touching points merging. The column sort fixes their
            // left-to-right order, and the later pairing of new and previous centres relies on
            // that order.
            HOperatorSet.GenRegionPoints(out ho_ClickRegion__, hv_RowClickTemp, hv_ColClickTemp);
            {
                // The result goes to a temporary first because the current ClickRegion__ is the
                // operator input. It can only be disposed and replaced after the call returns.
                HObject ExpTmpOutVar_0;
                HOperatorSet.Connection(ho_ClickRegion__, out ExpTmpOutVar_0);
                ho_ClickRegion__.Dispose();
                ho_ClickRegion__ = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.SortRegion(ho_ClickRegion__, out ExpTmpOutVar_0, "first_point", "true",
                    "column");
                ho_ClickRegion__.Dispose();
                ho_ClickRegion__ = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
                hv_LineAngle.Dispose();
                HOperatorSet.AngleLx(hv_RowCorner.TupleSelect(0), hv_ColCorner.TupleSelect(0),
                    hv_RowCorner.TupleSelect(1), hv_ColCorner.TupleSelect(1), out hv_LineAngle);
            }
            //用两条划线的端点找中心点，*0.5 + *0.5
            hv_RowCenter1.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_RowCenter1 = 0.5 * (hv_RowCorner.TupleSelect(0) + hv_RowCorner.TupleSelect(1));
            }
            hv_ColCenter1.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColCenter1 = 0.5 * (hv_ColCorner.TupleSelect(0) + hv_ColCorner.TupleSelect(1));
            }
            hv_RowCenter2.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_RowCenter2 = 0.5 * (hv_RowCorner.TupleSelect(2) + hv_RowCorner.TupleSelect(3));
            }
            hv_ColCenter2.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColCenter2 = 0.5 * (hv_ColCorner.TupleSelect(2) + hv_ColCorner.TupleSelect(3));
            }
            hv_RowOffset.Dispose();
            using (new HDevDisposeHelper())
            {
                // Offsets are measured from the first segment's midpoint towards the second's, one
                // per step. A midpoint distance of 400 rows with TScaleRow [0, 0.25, 0.5] gives
                // row offsets 0, 100 and 200. Values above 1 reach past the second segment.
                hv_RowOffset = hv_TScaleRow * (hv_RowCenter2 - hv_RowCenter1);
            }
            hv_ColOffset.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColOffset = hv_TScaleRow * (hv_ColCenter2 - hv_ColCenter1);
            }
            hv_RowSkipOffset.Dispose();
            using (new HDevDisposeHelper())
            {
                // The same scaling with TSkipPos gives the shifts used by the skip loop after the
                // main loop, applied there as whole offsets rather than step differences.
                hv_RowSkipOffset = hv_TSkipPos * (hv_RowCenter2 - hv_RowCenter1);
            }
            hv_ColSkipOffset.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_ColSkipOffset = hv_TSkipPos * (hv_ColCenter2 - hv_ColCenter1);
            }
            // Outputs restart as empty regions, and the loop only grows them by union. The busbar
            // type 1 output is trimmed once, after the loop.
            ho_RegionDianJi.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_RegionDianJi);
            ho_EntireRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_EntireRegion);
            // RowLatest and ColLatest stay empty until some step stores centres. That emptiness is
            // what skips line building on the first step that searches for targets.
            hv_RowLatest.Dispose();
            hv_RowLatest = new HTuple();
            hv_ColLatest.Dispose();
            hv_ColLatest = new HTuple();
            ho_RegionBusbarT1.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_RegionBusbarT1);
            ho_RegionBusbarT2.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_RegionBusbarT2);
            ho_RegionDianJiLJ.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_RegionDianJiLJ);
            ho_RegionDianJiMiss.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_RegionDianJiMiss);
            hv_Number.Dispose();
            hv_Number = 0;
            // The largest Wid and Hei size the search window on later steps whose own Wid is not
            // above 1.
            hv_Wid_XYexpandMax.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Wid_XYexpandMax = hv_Wid.TupleMax();
            }
            hv_Hei_XYexpandMax.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Hei_XYexpandMax = hv_Hei.TupleMax();
            }
            // If TType has an even number of entries and at least one positive value, its middle
            // entry (index length/2) is dropped. For example, [1,2,0,1] becomes [1,2,1]. An
            // odd-length tuple, or one with no positive entry, is used unchanged.
            hv_Added.Dispose();
            using (new HDevDisposeHelper())
            {
                hv_Added = new HTuple(hv_TType.TupleLength());
            }
            hv_DiffDist.Dispose();
            HOperatorSet.TupleMod(hv_Added, 2, out hv_DiffDist);
            if ((int)(new HTuple(hv_DiffDist.TupleNotEqual(1))) != 0)
            {
                if ((int)(new HTuple((hv_TType.TupleMax()).TupleGreater(0))) != 0)
                {
                    using (new HDevDisposeHelper())
                    {
                        hv_TTypeSel.Dispose();
                        HOperatorSet.TupleRemove(hv_TType, (new HTuple(hv_TType.TupleLength())) / 2, out hv_TTypeSel);
                    }
                }
                else
                {
                    hv_TTypeSel.Dispose();
                    hv_TTypeSel = new HTuple(hv_TType);
                }
            }
            else
            {
                hv_TTypeSel.Dispose();
                hv_TTypeSel = new HTuple(hv_TType);
            }
            // One pass per CenterPos entry, with i counting from 0. Each pass reads Wid[i], Hei[i]
            // and both offset tuples at i, and ends by replacing ClickRegion__ with the centres it
            // found.
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_CenterPos.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
                // First step with Wid[0] below 1: no cell search is done here. The points are
                // snapped to edge pieces found in Region, and nothing is added to the outputs.
                // Every other step, including step 0 with Wid of 1 or more, goes to the else
                // branch.
                if ((int)((new HTuple(hv_i.TupleEqual(0))).TupleAnd(new HTuple((hv_Wid.TupleSelect(
                    hv_i)).TupleLess(1)))) != 0)
                {
                    ho_RegionNext.Dispose();
                    // A window 81 columns by 51 rows around each point is limited to Region. The
                    // 81x1 closing bridges horizontal breaks, and the 15x1 opening removes
                    // horizontal runs shorter than 15 columns.
                    HOperatorSet.DilationRectangle1(ho_ClickRegion__, out ho_RegionNext, 81, 51);
                    ho_RegionNextM.Dispose();
                    HOperatorSet.Intersection(ho_RegionNext, ho_Region, out ho_RegionNextM);
                    ho_InputRegionClosing.Dispose();
                    HOperatorSet.ClosingRectangle1(ho_RegionNextM, out ho_InputRegionClosing, 81,
                        1);
                    ho_InputRegionOpening.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_InputRegionClosing, out ho_InputRegionOpening,
                        15, 1);
                    ho_RegionShift.Dispose();
                    // Subtracting a copy moved one row down keeps only pixels whose upper
                    // neighbour lies outside the region, which is the top edge of each part.
                    HOperatorSet.MoveRegion(ho_InputRegionOpening, out ho_RegionShift, 1, 0);
                    ho_Region1.Dispose();
                    HOperatorSet.Difference(ho_InputRegionOpening, ho_RegionShift, out ho_Region1
                        );
                    ho_cppRegion.Dispose();
                    // The top edge is thickened to 5 rows. Only horizontal stretches at least 10
                    // columns long are kept.
                    HOperatorSet.DilationRectangle1(ho_Region1, out ho_cppRegion, 1, 5);
                    ho_RegionBusbarHorInter.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_cppRegion, out ho_RegionBusbarHorInter, 10,
                        1);
                    ho_Region21.Dispose();
                    // Region21 minus Region holds the horizontal gaps of Region up to about 51
                    // columns wide. The 7x7 opening drops gap pieces too small to hold that
                    // square. Intersecting with the edge stretches keeps only top edges that lie
                    // inside such gaps.
                    HOperatorSet.ClosingRectangle1(ho_Region, out ho_Region21, 51, 1);
                    ho_Region20.Dispose();
                    HOperatorSet.Difference(ho_Region21, ho_Region, out ho_Region20);
                    ho_Region7.Dispose();
                    HOperatorSet.OpeningRectangle1(ho_Region20, out ho_Region7, 7, 7);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Intersection(ho_Region7, ho_RegionBusbarHorInter, out ExpTmpOutVar_0
                            );
                        ho_RegionBusbarHorInter.Dispose();
                        ho_RegionBusbarHorInter = ExpTmpOutVar_0;
                    }
                    ho_cppRegionDilation.Dispose();
                    HOperatorSet.DilationRectangle1(ho_RegionBusbarHorInter, out ho_cppRegionDilation,
                        101, 101);
                    // Points within 50 pixels of a kept edge piece (half of the 101x101 growth)
                    // are dropped and replaced by the piece itself. Connection and the column sort
                    // then give one centre per remaining point or piece, ordered left to right.
                    ho_RegionRest.Dispose();
                    HOperatorSet.Difference(ho_ClickRegion__, ho_cppRegionDilation, out ho_RegionRest
                        );
                    ho_RegionRestUnion.Dispose();
                    HOperatorSet.Union1(ho_RegionRest, out ho_RegionRestUnion);
                    ho_RegionAll.Dispose();
                    HOperatorSet.Union2(ho_RegionRestUnion, ho_RegionBusbarHorInter, out ho_RegionAll);
                    ho_ConnectedRegions.Dispose();
                    HOperatorSet.Connection(ho_RegionAll, out ho_ConnectedRegions);
                    ho_SortedRegions.Dispose();
                    HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", "true",
                        "column");
                    hv_Area_Busbar.Dispose();
                    hv_Row_Busbar.Dispose();
                    hv_Column_Busbar.Dispose();
                    HOperatorSet.AreaCenter(ho_SortedRegions, out hv_Area_Busbar, out hv_Row_Busbar,
                        out hv_Column_Busbar);
                    // These centres serve both as the previous centres for line building and as
                    // the point set the next step moves from.
                    hv_RowLatest.Dispose();
                    hv_RowLatest = new HTuple(hv_Row_Busbar);
                    hv_ColLatest.Dispose();
                    hv_ColLatest = new HTuple(hv_Column_Busbar);
                    ho_ClickRegion__.Dispose();
                    HOperatorSet.GenRegionPoints(out ho_ClickRegion__, hv_Row_Busbar, hv_Column_Busbar);
                }
                else
                {
                    using (new HDevDisposeHelper())
                    {
                        // ClickRegion__ already sits at the previous step's centres, so it moves
                        // only by the difference between consecutive offsets. With offsets 0, 100
                        // and 200, step 2 moves it by 100. At step 0 the full offset is used.
                        ho_RegionMove.Dispose();
                        HOperatorSet.MoveRegion(ho_ClickRegion__, out ho_RegionMove, (hv_RowOffset.TupleSelect(
                            hv_i)) - ((int)hv_i == 0 ? new HTuple(0) : hv_RowOffset.TupleSelect(hv_i - 1)), (hv_ColOffset.TupleSelect(
                            hv_i)) - ((int)hv_i == 0 ? new HTuple(0) : hv_ColOffset.TupleSelect(hv_i - 1)));
                    }
                    // If Wid[i] is above 1, or this is the first step, the window is sized from
                    // this step's Wid and Hei. Wid 20 and Hei 10 give 40 columns by 45 rows, and
                    // both sizes have a floor of 1 in the formula. A Wid of exactly 1 or less on a
                    // later step falls to the largest Wid and Hei instead.
                    if ((int)((new HTuple((hv_Wid.TupleSelect(hv_i)).TupleGreater(1))).TupleOr(
                        new HTuple(hv_i.TupleEqual(0)))) != 0)
                    {
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionCell.Dispose();
                            HOperatorSet.DilationRectangle1(ho_RegionMove, out ho_RegionCell, (new HTuple(1)).TupleMax2(
                                2 * (hv_Wid.TupleSelect(hv_i))), (3 * ((new HTuple(1)).TupleMax2(
                                hv_Hei.TupleSelect(hv_i)))) + 15);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionLineMove.Dispose();
                            // The band uses the first segment, which itself never moves, shifted
                            // by this step's absolute offset. It is grown to 31 columns by
                            // 2*Hei+15 rows, so Hei 10 gives 35 rows.
                            HOperatorSet.MoveRegion(ho_RegionLine, out ho_RegionLineMove, hv_RowOffset.TupleSelect(
                                hv_i), hv_ColOffset.TupleSelect(hv_i));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionLineDilation.Dispose();
                            HOperatorSet.DilationRectangle1(ho_RegionLineMove, out ho_RegionLineDilation,
                                31, (2 * (hv_Hei.TupleSelect(hv_i))) + 15);
                        }
                    }
                    else
                    {
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionCell.Dispose();
                            HOperatorSet.DilationRectangle1(ho_RegionMove, out ho_RegionCell, 3 * hv_Wid_XYexpandMax,
                                (3 * hv_Hei_XYexpandMax) + 15);
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionLineMove.Dispose();
                            HOperatorSet.MoveRegion(ho_RegionLine, out ho_RegionLineMove, hv_RowOffset.TupleSelect(
                                hv_i), hv_ColOffset.TupleSelect(hv_i));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionLineDilation.Dispose();
                            HOperatorSet.DilationRectangle1(ho_RegionLineMove, out ho_RegionLineDilation,
                                31, (2 * hv_Hei_XYexpandMax) + 15);
                        }
                    }
                    // Last step with Wid below 1: the moved points are snapped to bottom edges of
                    // nearby Region parts, and the link to the previous centres is drawn, but no
                    // target regions are added. Step 0 with Wid below 1 is taken by the first
                    // branch, so here i is at least 1.
                    if ((int)((new HTuple(hv_i.TupleEqual((new HTuple(hv_CenterPos.TupleLength())) - 1))).TupleAnd(
                        new HTuple((hv_Wid.TupleSelect(hv_i)).TupleLess(1)))) != 0)
                    {
                        //最后一组区域比较特殊，需要特殊处理
                        ho_RegionNext.Dispose();
                        HOperatorSet.DilationRectangle1(ho_RegionMove, out ho_RegionNext, 81, 51);
                        ho_RegionNextM.Dispose();
                        HOperatorSet.Intersection(ho_RegionNext, ho_Region, out ho_RegionNextM);
                        ho_InputRegionClosing.Dispose();
                        HOperatorSet.ClosingRectangle1(ho_RegionNextM, out ho_InputRegionClosing,
                            81, 1);
                        ho_InputRegionOpening.Dispose();
                        // Unlike the first step, the 15x5 opening also requires kept parts to be
                        // at least 5 rows tall. The shift is one row up, which keeps pixels whose
                        // lower neighbour is outside, i.e. the bottom edge. There is no gap filter
                        // on this path.
                        HOperatorSet.OpeningRectangle1(ho_InputRegionClosing, out ho_InputRegionOpening,
                            15, 5);
                        ho_RegionShift.Dispose();
                        HOperatorSet.MoveRegion(ho_InputRegionOpening, out ho_RegionShift, -1, 0);
                        ho_Region1.Dispose();
                        HOperatorSet.Difference(ho_InputRegionOpening, ho_RegionShift, out ho_Region1
                            );
                        ho_cppRegion.Dispose();
                        HOperatorSet.DilationRectangle1(ho_Region1, out ho_cppRegion, 1, 5);
                        ho_RegionBusbarHorInter.Dispose();
                        HOperatorSet.OpeningRectangle1(ho_cppRegion, out ho_RegionBusbarHorInter,
                            10, 1);
                        ho_cppRegionDilation.Dispose();
                        HOperatorSet.DilationRectangle1(ho_RegionBusbarHorInter, out ho_cppRegionDilation,
                            101, 101);
                        ho_RegionRest.Dispose();
                        // Moved points farther than 50 pixels from every kept edge piece stay as
                        // single points. Each point therefore contributes either itself or the
                        // edge piece near it.
                        HOperatorSet.Difference(ho_RegionMove, ho_cppRegionDilation, out ho_RegionRest);
                        ho_RegionRestUnion.Dispose();
                        HOperatorSet.Union1(ho_RegionRest, out ho_RegionRestUnion);
                        ho_RegionAll.Dispose();
                        HOperatorSet.Union2(ho_RegionRestUnion, ho_RegionBusbarHorInter, out ho_RegionAll
                            );
                        ho_ConnectedRegions.Dispose();
                        HOperatorSet.Connection(ho_RegionAll, out ho_ConnectedRegions);
                        ho_SortedBusbar.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedBusbar, "first_point", "true",
                            "column");
                        hv_AreaLatest.Dispose();
                        hv_Row_Busbar.Dispose();
                        hv_Column_Busbar.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedBusbar, out hv_AreaLatest, out hv_Row_Busbar,
                            out hv_Column_Busbar);
                        // Lines are only built once previous centres exist. If the new centre
                        // count equals the previous count, and that count equals the number of
                        // starting fractions in TScaleColumn, the new centres are joined with the
                        // previous ones. Otherwise the moved points are used as the centres; if
                        // their count still differs from the previous count, no line is made.
                        if ((int)(new HTuple((new HTuple(hv_RowLatest.TupleLength())).TupleGreater(
                            0))) != 0)
                        {
                            if ((int)((new HTuple((new HTuple(hv_Row_Busbar.TupleLength())).TupleEqual(
                                new HTuple(hv_RowLatest.TupleLength())))).TupleAnd(new HTuple((new HTuple(hv_RowLatest.TupleLength())).TupleEqual(
                                new HTuple(hv_TScaleColumn.TupleLength()))))) != 0)
                            {
                                ho_RegionBusbarLine.Dispose();
                                HOperatorSet.GenRegionLine(out ho_RegionBusbarLine, hv_Row_Busbar, hv_Column_Busbar,
                                    hv_RowLatest, hv_ColLatest);
                            }
                            else
                            {
                                hv_AreaLatest.Dispose();
                                hv_Row_Busbar.Dispose();
                                hv_Column_Busbar.Dispose();
                                HOperatorSet.AreaCenter(ho_RegionMove, out hv_AreaLatest, out hv_Row_Busbar,
                                    out hv_Column_Busbar);
                                if ((int)(new HTuple((new HTuple(hv_Row_Busbar.TupleLength())).TupleEqual(
                                    new HTuple(hv_ColLatest.TupleLength())))) != 0)
                                {
                                    ho_RegionBusbarLine.Dispose();
                                    HOperatorSet.GenRegionLine(out ho_RegionBusbarLine, hv_Row_Busbar, hv_Column_Busbar,
                                        hv_RowLatest, hv_ColLatest);
                                }
                                else
                                {
                                    ho_RegionBusbarLine.Dispose();
                                    HOperatorSet.GenEmptyObj(out ho_RegionBusbarLine);
                                }
                            }
                            // This is the type of the gap between step i-1 and step i. The index
                            // is capped at the last TTypeSel entry, so with 3 entries, step 5 uses
                            // entry 2.
                            hv_TypeNum = hv_TTypeSel.TupleSelect(((new HTuple(hv_TTypeSel.TupleLength())) - 1).TupleMin2(
                                hv_i - 1)).I;
                            // Type 1 lines become bands 3 columns wide in BusbarT1. Type 2 lines
                            // become bands 11 columns wide in BusbarT2, with all targets gathered
                            // so far cut out. Type 0 and any other value add nothing.
                            switch (hv_TypeNum)
                            {
                                case 0:
                                    break;
                                case 1:
                                    ho_RegionBusbarDilation.Dispose();
                                    HOperatorSet.DilationRectangle1(ho_RegionBusbarLine, out ho_RegionBusbarDilation, 3,
                                        1);
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Union2(ho_RegionBusbarT1, ho_RegionBusbarDilation, out ExpTmpOutVar_0);
                                        ho_RegionBusbarT1.Dispose();
                                        ho_RegionBusbarT1 = ExpTmpOutVar_0;
                                    }
                                    break;
                                case 2:
                                    ho_RegionBusbarDilation.Dispose();
                                    HOperatorSet.DilationRectangle1(ho_RegionBusbarLine, out ho_RegionBusbarDilation, 11,
                                        1);
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Difference(ho_RegionBusbarDilation, ho_RegionDianJi, out ExpTmpOutVar_0
                                            );
                                        ho_RegionBusbarDilation.Dispose();
                                        ho_RegionBusbarDilation = ExpTmpOutVar_0;
                                    }
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Union2(ho_RegionBusbarT2, ho_RegionBusbarDilation, out ExpTmpOutVar_0);
                                        ho_RegionBusbarT2.Dispose();
                                        ho_RegionBusbarT2 = ExpTmpOutVar_0;
                                    }
                                    break;
                            }
                        }
                        // When the fallback used the moved points, those points become the new
                        // centres. Tracking therefore continues even when no edge piece matched.
                        hv_RowLatest.Dispose();
                        hv_RowLatest = new HTuple(hv_Row_Busbar);
                        hv_ColLatest.Dispose();
                        hv_ColLatest = new HTuple(hv_Column_Busbar);
                        ho_ClickRegion__.Dispose();
                        HOperatorSet.GenRegionPoints(out ho_ClickRegion__, hv_Row_Busbar, hv_Column_Busbar);
                    }
                    else
                    {
                        {
                            HObject ExpTmpOutVar_0;
                            // EntireRegion gathers the line band of each step that runs the cell
                            // search.
                            HOperatorSet.Union2(ho_EntireRegion, ho_RegionLineDilation, out ExpTmpOutVar_0
                                );
                            ho_EntireRegion.Dispose();
                            ho_EntireRegion = ExpTmpOutVar_0;
                        }
                        //内部图元和区域的交集
                        ho_RegionCellInter.Dispose();
                        // The cell windows are limited to Region. The 7x4 closing joins small
                        // breaks inside a target before its size is tested.
                        HOperatorSet.Intersection(ho_RegionCell, ho_Region, out ho_RegionCellInter);
                        using (new HDevDisposeHelper())
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.ClosingRectangle1(ho_RegionCellInter, out ExpTmpOutVar_0, 7, 4);
                            ho_RegionCellInter.Dispose();
                            ho_RegionCellInter = ExpTmpOutVar_0;
                        }
                        //用宽高尺寸去进行开运算
                        using (new HDevDisposeHelper())
                        {
                            ho_Region8.Dispose();
                            // The opening keeps parts at least half the expected size, but never
                            // less than 1 column by 7 rows. Wid 20 and Hei 10 require 10 columns
                            // by 7 rows, since half of 10 rows is raised to 7.
                            HOperatorSet.OpeningRectangle1(ho_RegionCellInter, out ho_Region8, (new HTuple(1)).TupleMax2(
                                0.5 * (hv_Wid.TupleSelect(hv_i))), (new HTuple(7)).TupleMax2(0.5 * (hv_Hei.TupleSelect(
                                hv_i))));
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_Region9.Dispose();
                            // Kept parts are grown by 2*Wid+21 columns and 3*Hei+45 rows, i.e. 61
                            // by 75 for Wid 20 and Hei 10. Any window area outside all grown parts
                            // counts as missed. A part near the window centre, grown this much,
                            // covers a 40 by 45 window.
                            HOperatorSet.DilationRectangle1(ho_Region8, out ho_Region9, (2 * (hv_Wid.TupleSelect(
                                hv_i))) + 21, (3 * (hv_Hei.TupleSelect(hv_i))) + 15 + 30);
                        }
                        ho_Region10.Dispose();
                        HOperatorSet.Difference(ho_RegionCell, ho_Region9, out ho_Region10);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Union2(ho_RegionDianJiMiss, ho_Region10, out ExpTmpOutVar_0
                                );
                            ho_RegionDianJiMiss.Dispose();
                            ho_RegionDianJiMiss = ExpTmpOutVar_0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionFrame.Dispose();
                            // A missed area is grown by one Wid by Hei and counted among the
                            // targets. The centre list thus keeps an entry where nothing was
                            // found.
                            HOperatorSet.DilationRectangle1(ho_Region10, out ho_RegionFrame, 1 * (hv_Wid.TupleSelect(
                                hv_i)), 1 * (hv_Hei.TupleSelect(hv_i)));
                        }
                        ho_RegionDianJiUnion.Dispose();
                        HOperatorSet.Union1(ho_Region8, out ho_RegionDianJiUnion);
                        ho_RegionDianJiCur.Dispose();
                        HOperatorSet.Union2(ho_RegionDianJiUnion, ho_RegionFrame, out ho_RegionDianJiCur);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Union2(ho_RegionDianJi, ho_RegionDianJiCur, out ExpTmpOutVar_0);
                            ho_RegionDianJi.Dispose();
                            ho_RegionDianJi = ExpTmpOutVar_0;
                        }
                        // If any corner row is beyond 3000, the following opening grows from 3x3
                        // to 11x9. Otherwise it stays 3x3.
                        if ((int)(new HTuple((hv_RowCorner.TupleMax()).TupleGreater(3000))) != 0)
                        {
                            hv_OpenAddWid.Dispose();
                            hv_OpenAddWid = 8;
                            hv_OpenAddHei.Dispose();
                            hv_OpenAddHei = 6;
                        }
                        else
                        {
                            hv_OpenAddWid.Dispose();
                            hv_OpenAddWid = 0;
                            hv_OpenAddHei.Dispose();
                            hv_OpenAddHei = 0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_RegionCellInter, out ExpTmpOutVar_0, 3 + hv_OpenAddWid,
                                3 + hv_OpenAddHei);
                            ho_RegionCellInter.Dispose();
                            ho_RegionCellInter = ExpTmpOutVar_0;
                        }
                        //求左上角目标
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionOpenPart.Dispose();
                            // Top-left parts: pixels in horizontal runs shorter than Wid+7 are
                            // found. These are grown 5 rows up and down and removed. What remains
                            // must contain vertical runs of at least 7 rows.
                            HOperatorSet.OpeningRectangle1(ho_RegionCellInter, out ho_RegionOpenPart, (hv_Wid.TupleSelect(
                                hv_i)) + 7, 1);
                        }
                        ho_RegionThin.Dispose();
                        HOperatorSet.Difference(ho_RegionCellInter, ho_RegionOpenPart, out ho_RegionThin);
                        ho_Region14.Dispose();
                        HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_Region14, 1, 11);
                        ho_Region11.Dispose();
                        HOperatorSet.Difference(ho_RegionCellInter, ho_Region14, out ho_Region11);
                        using (new HDevDisposeHelper())
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_Region11, out ExpTmpOutVar_0, 1,
                                7);
                            ho_Region11.Dispose();
                            ho_Region11 = ExpTmpOutVar_0;
                        }
                        //求右下角目标
                        using (new HDevDisposeHelper())
                        {
                            ho_RegionOpenPart.Dispose();
                            // Bottom-right parts mirror this. Pixels in vertical runs shorter than
                            // Hei+7 are grown 5 columns sideways and removed, and a 7x1 opening
                            // keeps horizontal runs of at least 7 columns.
                            HOperatorSet.OpeningRectangle1(ho_RegionCellInter, out ho_RegionOpenPart, 1, (hv_Hei.TupleSelect(
                                hv_i)) + 7);
                        }
                        ho_RegionThin.Dispose();
                        HOperatorSet.Difference(ho_RegionCellInter, ho_RegionOpenPart, out ho_RegionThin);
                        ho_Region14.Dispose();
                        HOperatorSet.DilationRectangle1(ho_RegionThin, out ho_Region14, 11, 1);
                        ho_Region12.Dispose();
                        HOperatorSet.Difference(ho_RegionCellInter, ho_Region14, out ho_Region12);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.OpeningRectangle1(ho_Region12, out ExpTmpOutVar_0, 7, 1);
                            ho_Region12.Dispose();
                            ho_Region12 = ExpTmpOutVar_0;
                        }
                        ho_RegionLJ.Dispose();
                        // The corner parts of every cell step are gathered into RegionDianJiLJ.
                        HOperatorSet.Union2(ho_Region11, ho_Region12, out ho_RegionLJ);
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.Union2(ho_RegionDianJiLJ, ho_RegionLJ, out ExpTmpOutVar_0
                                );
                            ho_RegionDianJiLJ.Dispose();
                            ho_RegionDianJiLJ = ExpTmpOutVar_0;
                        }
                        ho_ConnectedDianJi.Dispose();
                        // Centres of this step's targets and placeholders, ordered left to right.
                        // They are paired with the previous centres using the same count checks
                        // and fallback as the last-step branch above.
                        HOperatorSet.Connection(ho_RegionDianJiCur, out ho_ConnectedDianJi);
                        ho_SortedBusbar.Dispose();
                        HOperatorSet.SortRegion(ho_ConnectedDianJi, out ho_SortedBusbar, "first_point",
                            "true", "column");
                        hv_AreaLatest.Dispose();
                        hv_Row_Busbar.Dispose();
                        hv_Column_Busbar.Dispose();
                        HOperatorSet.AreaCenter(ho_SortedBusbar, out hv_AreaLatest, out hv_Row_Busbar,
                            out hv_Column_Busbar);
                        if ((int)(new HTuple((new HTuple(hv_RowLatest.TupleLength())).TupleGreater(
                            0))) != 0)
                        {
                            if ((int)((new HTuple((new HTuple(hv_Row_Busbar.TupleLength())).TupleEqual(
                                new HTuple(hv_RowLatest.TupleLength())))).TupleAnd(new HTuple((new HTuple(hv_RowLatest.TupleLength())).TupleEqual(
                                new HTuple(hv_TScaleColumn.TupleLength()))))) != 0)
                            {
                                ho_RegionBusbarLine.Dispose();
                                HOperatorSet.GenRegionLine(out ho_RegionBusbarLine, hv_Row_Busbar, hv_Column_Busbar,
                                    hv_RowLatest, hv_ColLatest);
                            }
                            else
                            {
                                hv_AreaLatest.Dispose();
                                hv_Row_Busbar.Dispose();
                                hv_Column_Busbar.Dispose();
                                HOperatorSet.AreaCenter(ho_RegionMove, out hv_AreaLatest, out hv_Row_Busbar,
                                    out hv_Column_Busbar);
                                if ((int)(new HTuple((new HTuple(hv_Row_Busbar.TupleLength())).TupleEqual(
                                    new HTuple(hv_ColLatest.TupleLength())))) != 0)
                                {
                                    ho_RegionBusbarLine.Dispose();
                                    HOperatorSet.GenRegionLine(out ho_RegionBusbarLine, hv_Row_Busbar, hv_Column_Busbar,
                                        hv_RowLatest, hv_ColLatest);
                                }
                                else
                                {
                                    ho_RegionBusbarLine.Dispose();
                                    HOperatorSet.GenEmptyObj(out ho_RegionBusbarLine);
                                }
                            }
                            // Here the index is not capped, so TTypeSel must hold at least i
                            // entries at every step that reaches this line. RowLatest is still
                            // empty at step 0 on this path, so this block is skipped there and i-1
                            // is never -1.
                            hv_TypeNum = hv_TTypeSel.TupleSelect(hv_i - 1).I;
                            switch (hv_TypeNum)
                            {
                                case 0:
                                    break;
                                case 1:
                                    ho_RegionBusbarDilation.Dispose();
                                    HOperatorSet.DilationRectangle1(ho_RegionBusbarLine, out ho_RegionBusbarDilation, 3,
                                        1);
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Union2(ho_RegionBusbarT1, ho_RegionBusbarDilation, out ExpTmpOutVar_0);
                                        ho_RegionBusbarT1.Dispose();
                                        ho_RegionBusbarT1 = ExpTmpOutVar_0;
                                    }
                                    break;
                                case 2:
                                    ho_RegionBusbarDilation.Dispose();
                                    HOperatorSet.DilationRectangle1(ho_RegionBusbarLine, out ho_RegionBusbarDilation, 11,
                                        1);
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Difference(ho_RegionBusbarDilation, ho_RegionDianJi, out ExpTmpOutVar_0
                                            );
                                        ho_RegionBusbarDilation.Dispose();
                                        ho_RegionBusbarDilation = ExpTmpOutVar_0;
                                    }
                                    {
                                        HObject ExpTmpOutVar_0;
                                        HOperatorSet.Union2(ho_RegionBusbarT2, ho_RegionBusbarDilation, out ExpTmpOutVar_0);
                                        ho_RegionBusbarT2.Dispose();
                                        ho_RegionBusbarT2 = ExpTmpOutVar_0;
                                    }
                                    break;
                            }
                        }
                        // The found centres replace the point set, so the next step searches from
                        // where targets actually were rather than from the nominal grid.
                        hv_RowLatest.Dispose();
                        hv_RowLatest = new HTuple(hv_Row_Busbar);
                        hv_ColLatest.Dispose();
                        hv_ColLatest = new HTuple(hv_Column_Busbar);
                        ho_ClickRegion__.Dispose();
                        HOperatorSet.GenRegionPoints(out ho_ClickRegion__, hv_Row_Busbar, hv_Column_Busbar);
                    }
                }
            }
            {
                HObject ExpTmpOutVar_0;
                // BusbarT1 is cut against all targets only now, after every step has added to
                // RegionDianJi. Type 2 bands were cut per step against the targets gathered up to
                // then.
                HOperatorSet.Difference(ho_RegionBusbarT1, ho_RegionDianJi, out ExpTmpOutVar_0
                    );
                ho_RegionBusbarT1.Dispose();
                ho_RegionBusbarT1 = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpOutVar_0;
                // Only positive distances count. If none remain, 0 is used, which in the erosions
                // below gives widths of 1 and 55 for DistL.
                HOperatorSet.TupleSelectMask(hv_DistL_COPY_INP_TMP, hv_DistL_COPY_INP_TMP.TupleGreaterElem(0), out ExpTmpOutVar_0
                    );
                hv_DistL_COPY_INP_TMP.Dispose();
                hv_DistL_COPY_INP_TMP = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple((new HTuple(hv_DistL_COPY_INP_TMP.TupleLength())).TupleLess(1))) != 0)
            {
                hv_DistL_COPY_INP_TMP.Dispose();
                hv_DistL_COPY_INP_TMP = 0;
            }
            using (new HDevDisposeHelper())
            {
                HTuple ExpTmpOutVar_0;
                HOperatorSet.TupleSelectMask(hv_DistU_COPY_INP_TMP, hv_DistU_COPY_INP_TMP.TupleGreaterElem(0), out ExpTmpOutVar_0
                    );
                hv_DistU_COPY_INP_TMP.Dispose();
                hv_DistU_COPY_INP_TMP = ExpTmpOutVar_0;
            }
            if ((int)(new HTuple((new HTuple(hv_DistU_COPY_INP_TMP.TupleLength())).TupleLess(1))) != 0)
            {
                hv_DistU_COPY_INP_TMP.Dispose();
                hv_DistU_COPY_INP_TMP = 0;
            }
            //Mark位图元，相比与模板面积的坐标增加一点距离，然后合并成一个区域
            using (new HDevDisposeHelper())
            {
                ho_DilbarSkip.Dispose();
                // The band between two horizontal erosions of the standard cell forms a frame at
                // the left and right edges. Example: DistL = [40,60] gives erosion widths 55 and
                // 175, so the band is about 60 pixels wide on each side. A width below 1 is
                // raised to 1.
                HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_DilbarSkip, (new HTuple(1)).TupleMax2((2 * (hv_DistL_COPY_INP_TMP.TupleMin())) - 25),
                    1);
            }
            using (new HDevDisposeHelper())
            {
                ho_DilcppSkip.Dispose();
                HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_DilcppSkip, (2 * (hv_DistL_COPY_INP_TMP.TupleMax())) + 55,
                    1);
            }
            ho_RegionMark1.Dispose();
            HOperatorSet.Difference(ho_DilbarSkip, ho_DilcppSkip, out ho_RegionMark1);
            using (new HDevDisposeHelper())
            {
                ho_DilbarSkip.Dispose();
                // The vertical band uses heights of 2*min-35 (at least 1) and 2*max+45. DistU [30]
                // gives 25 and 105, a band about 40 rows tall at the top and bottom.
                HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_DilbarSkip, 1, (new HTuple(1)).TupleMax2((2 *
                    (hv_DistU_COPY_INP_TMP.TupleMin())) - 35));
            }
            using (new HDevDisposeHelper())
            {
                ho_DilcppSkip.Dispose();
                HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_DilcppSkip, 1, (2 * (hv_DistU_COPY_INP_TMP.TupleMax())) + 45);
            }
            ho_RegionMark2.Dispose();
            HOperatorSet.Difference(ho_DilbarSkip, ho_DilcppSkip, out ho_RegionMark2);
            ho_RegionMark.Dispose();
            // Intersecting the left/right band with the top/bottom band leaves, for a rectangular
            // cell, the four corner patches.
            HOperatorSet.Intersection(ho_RegionMark1, ho_RegionMark2, out ho_RegionMark);
            //选出分割线附近的部分区域不作为分布式图像匹配的位图元
            ho_RegionSkip.Dispose();
            // RegionSkip starts empty, so it is returned empty when TSkipPos has no entries.
            HOperatorSet.GenEmptyRegion(out ho_RegionSkip);
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_TSkipPos.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
                using (new HDevDisposeHelper())
                {
                    ho_RegionMove.Dispose();
                    // ClickRegion__ holds the centres of the last loop step here. Each skip offset
                    // is applied to them in full, not as a step difference: TSkipPos 0.5 with a
                    // midpoint distance of 400 rows moves them 200 rows.
                    HOperatorSet.MoveRegion(ho_ClickRegion__, out ho_RegionMove, hv_RowSkipOffset.TupleSelect(
                        hv_i), hv_ColSkipOffset.TupleSelect(hv_i));
                }
                ho_ClosFrame.Dispose();
                // Region within 35 pixels of the moved points is kept, with an 11x1 closing to
                // bridge small horizontal breaks.
                HOperatorSet.DilationRectangle1(ho_RegionMove, out ho_ClosFrame, 71, 71);
                ho_NextM.Dispose();
                HOperatorSet.Intersection(ho_ClosFrame, ho_Region, out ho_NextM);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_NextM, out ExpTmpOutVar_0, 11, 1);
                    ho_NextM.Dispose();
                    ho_NextM = ExpTmpOutVar_0;
                }
                ho_ClosingFrame.Dispose();
                // The 31-row closing fills vertical gaps up to about 31 rows. Subtracting NextM
                // keeps just those gaps, and the 11x5 opening drops gap pieces smaller than that.
                HOperatorSet.ClosingRectangle1(ho_NextM, out ho_ClosingFrame, 1, 31);
                ho_DifferenceRegion.Dispose();
                HOperatorSet.Difference(ho_ClosingFrame, ho_NextM, out ho_DifferenceRegion);
                ho_OpenFrame.Dispose();
                HOperatorSet.OpeningRectangle1(ho_DifferenceRegion, out ho_OpenFrame, 11, 5);
                ho_DilCut.Dispose();
                // Gap pixels with a NextM pixel within 20 columns on the same row are removed. The
                // 41-column growth reaches 20 columns each way.
                HOperatorSet.DilationRectangle1(ho_NextM, out ho_DilCut, 41, 1);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Difference(ho_OpenFrame, ho_DilCut, out ExpTmpOutVar_0);
                    ho_OpenFrame.Dispose();
                    ho_OpenFrame = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_RegionSkip, ho_OpenFrame, out ExpTmpOutVar_0);
                    ho_RegionSkip.Dispose();
                    ho_RegionSkip = ExpTmpOutVar_0;
                }
            }
            // On normal exit every local object and tuple is released here. The seven output
            // regions are left for the caller to dispose.
            ho_RegionLine.Dispose();
            ho_ClickRegion__.Dispose();
            ho_EntireRegion.Dispose();
            ho_RegionNext.Dispose();
            ho_RegionNextM.Dispose();
            ho_InputRegionClosing.Dispose();
            ho_InputRegionOpening.Dispose();
            ho_RegionShift.Dispose();
            ho_Region1.Dispose();
            ho_cppRegion.Dispose();
            ho_RegionBusbarHorInter.Dispose();
            ho_Region21.Dispose();
            ho_Region20.Dispose();
            ho_Region7.Dispose();
            ho_cppRegionDilation.Dispose();
            ho_RegionRest.Dispose();
            ho_RegionRestUnion.Dispose();
            ho_RegionAll.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_RegionMove.Dispose();
            ho_RegionCell.Dispose();
            ho_RegionLineMove.Dispose();
            ho_RegionLineDilation.Dispose();
            ho_SortedBusbar.Dispose();
            ho_RegionBusbarLine.Dispose();
            ho_RegionBusbarDilation.Dispose();
            ho_RegionCellInter.Dispose();
            ho_Region8.Dispose();
            ho_Region9.Dispose();
            ho_Region10.Dispose();
            ho_RegionFrame.Dispose();
            ho_RegionDianJiUnion.Dispose();
            ho_RegionDianJiCur.Dispose();
            ho_RegionOpenPart.Dispose();
            ho_RegionThin.Dispose();
            ho_Region14.Dispose();
            ho_Region11.Dispose();
            ho_Region12.Dispose();
            ho_RegionLJ.Dispose();
            ho_ConnectedDianJi.Dispose();
            ho_DilbarSkip.Dispose();
            ho_DilcppSkip.Dispose();
            ho_RegionMark1.Dispose();
            ho_RegionMark2.Dispose();
            ho_ClosFrame.Dispose();
            ho_NextM.Dispose();
            ho_ClosingFrame.Dispose();
            ho_DifferenceRegion.Dispose();
            ho_OpenFrame.Dispose();
            ho_DilCut.Dispose();

            hv_DistL_COPY_INP_TMP.Dispose();
            hv_DistU_COPY_INP_TMP.Dispose();
            hv_InputRegionLineLen.Dispose();
            hv_RowClickTemp.Dispose();
            hv_ColClickTemp.Dispose();
            hv_LineAngle.Dispose();
            hv_RowCenter1.Dispose();
            hv_ColCenter1.Dispose();
            hv_RowCenter2.Dispose();
            hv_ColCenter2.Dispose();
            hv_RowOffset.Dispose();
            hv_ColOffset.Dispose();
            hv_RowSkipOffset.Dispose();
            hv_ColSkipOffset.Dispose();
            hv_RowLatest.Dispose();
            hv_ColLatest.Dispose();
            hv_Number.Dispose();
            hv_Wid_XYexpandMax.Dispose();
            hv_Hei_XYexpandMax.Dispose();
            hv_Added.Dispose();
            hv_DiffDist.Dispose();
            hv_TTypeSel.Dispose();
            hv_i.Dispose();
            hv_Area_Busbar.Dispose();
            hv_Row_Busbar.Dispose();
            hv_Column_Busbar.Dispose();
            hv_AreaLatest.Dispose();
            hv_OpenAddWid.Dispose();
            hv_OpenAddHei.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the same locals are released, and the same exception object is
            // thrown again.
            ho_RegionLine.Dispose();
            ho_ClickRegion__.Dispose();
            ho_EntireRegion.Dispose();
            ho_RegionNext.Dispose();
            ho_RegionNextM.Dispose();
            ho_InputRegionClosing.Dispose();
            ho_InputRegionOpening.Dispose();
            ho_RegionShift.Dispose();
            ho_Region1.Dispose();
            ho_cppRegion.Dispose();
            ho_RegionBusbarHorInter.Dispose();
            ho_Region21.Dispose();
            ho_Region20.Dispose();
            ho_Region7.Dispose();
            ho_cppRegionDilation.Dispose();
            ho_RegionRest.Dispose();
            ho_RegionRestUnion.Dispose();
            ho_RegionAll.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SortedRegions.Dispose();
            ho_RegionMove.Dispose();
            ho_RegionCell.Dispose();
            ho_RegionLineMove.Dispose();
            ho_RegionLineDilation.Dispose();
            ho_SortedBusbar.Dispose();
            ho_RegionBusbarLine.Dispose();
            ho_RegionBusbarDilation.Dispose();
            ho_RegionCellInter.Dispose();
            ho_Region8.Dispose();
            ho_Region9.Dispose();
            ho_Region10.Dispose();
            ho_RegionFrame.Dispose();
            ho_RegionDianJiUnion.Dispose();
            ho_RegionDianJiCur.Dispose();
            ho_RegionOpenPart.Dispose();
            ho_RegionThin.Dispose();
            ho_Region14.Dispose();
            ho_Region11.Dispose();
            ho_Region12.Dispose();
            ho_RegionLJ.Dispose();
            ho_ConnectedDianJi.Dispose();
            ho_DilbarSkip.Dispose();
            ho_DilcppSkip.Dispose();
            ho_RegionMark1.Dispose();
            ho_RegionMark2.Dispose();
            ho_ClosFrame.Dispose();
            ho_NextM.Dispose();
            ho_ClosingFrame.Dispose();
            ho_DifferenceRegion.Dispose();
            ho_OpenFrame.Dispose();
            ho_DilCut.Dispose();

            hv_DistL_COPY_INP_TMP.Dispose();
            hv_DistU_COPY_INP_TMP.Dispose();
            hv_InputRegionLineLen.Dispose();
            hv_RowClickTemp.Dispose();
            hv_ColClickTemp.Dispose();
            hv_LineAngle.Dispose();
            hv_RowCenter1.Dispose();
            hv_ColCenter1.Dispose();
            hv_RowCenter2.Dispose();
            hv_ColCenter2.Dispose();
            hv_RowOffset.Dispose();
            hv_ColOffset.Dispose();
            hv_RowSkipOffset.Dispose();
            hv_ColSkipOffset.Dispose();
            hv_RowLatest.Dispose();
            hv_ColLatest.Dispose();
            hv_Number.Dispose();
            hv_Wid_XYexpandMax.Dispose();
            hv_Hei_XYexpandMax.Dispose();
            hv_Added.Dispose();
            hv_DiffDist.Dispose();
            hv_TTypeSel.Dispose();
            hv_i.Dispose();
            hv_Area_Busbar.Dispose();
            hv_Row_Busbar.Dispose();
            hv_Column_Busbar.Dispose();
            hv_AreaLatest.Dispose();
            hv_OpenAddWid.Dispose();
            hv_OpenAddHei.Dispose();

            throw HDevExpDefaultException;
        }
    }

}
