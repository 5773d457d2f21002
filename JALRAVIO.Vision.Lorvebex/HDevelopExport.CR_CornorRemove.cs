/*
 * Builds, around up to four corner points, one region of pixels to leave out of later checks and
 * returns it in ho_RegionRemove. For each corner, a square around the point is cut by the two line
 * regions that meet there, and the piece of the square beyond each line is picked. The boundary of
 * ho_o_RegionInter4 inside the square is traced, filtered for sloped stretches and passed to
 * fill_region_line. When a thin ring around the corner crosses that result in fewer than two
 * pieces, a one-pixel straight rectangle replaces it. The square is then split by whichever shape
 * is used. The pieces touching the largest overlap with the ho_o_LineU or ho_o_LineD outer piece
 * are kept, grown, joined with both outer pieces and merged into the running union. Entry 0 uses
 * ho_o_LineL and ho_o_LineU, 1 uses ho_o_LineR and ho_o_LineU, 2 uses ho_o_LineL and ho_o_LineD,
 * and 3 uses ho_o_LineR and ho_o_LineD.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// hv_RowCorner and hv_ColCorner are read at the same index, so hv_ColCorner needs at least as
  /// many entries as hv_RowCorner. The five input regions are only read and never disposed here.
  /// hv_MeanDiameter sets both the square size and the ring radii: a value of 10 gives square
  /// half-lengths of 20 and a ring between radii 7 and 13.
  /// </summary>
  public void CR_CornorRemove (HObject ho_o_RegionInter4, HObject ho_o_LineL, 
      HObject ho_o_LineU, HObject ho_o_LineR, HObject ho_o_LineD, out HObject ho_RegionRemove, 
      HTuple hv_MeanDiameter, HTuple hv_RowCorner, HTuple hv_ColCorner)
  {

    // Local iconic variables 

    HObject ho_rect = null, ho_o_IntersectingL = null;
    HObject ho_o_DilateionPointL = null, ho_o_DilateionPointU = null;
    HObject ho_o_RegionDifference = null, ho_o_ObjectSelectedL = null;
    HObject ho_o_ObjectSelectedU = null, ho_o_RegionInsclusion = null;
    HObject ho_o_RegionMove = null, ho_o_RegionDifference1 = null;
    HObject ho_o_RegionDilation = null, ho_o_RegionOpening = null;
    HObject ho_o_RegionIntersection = null, ho_o_RegionDilation1 = null;
    HObject ho_o_ConnectedRegions = null, ho_o_SelectedRegions = null;
    HObject ho_o_RegionFillUp1 = null, ho_o_Circle1 = null;
    HObject ho_o_Circle2 = null, ho_o_RegionDifference2 = null;
    HObject ho_o_RegionIntersection1 = null, ho_o_ConnectedRegions2 = null;
    HObject ho_o_SelectedRegions1 = null, ho_o_Regiondifference3 = null;
    HObject ho_o_Regiondifference4 = null;

    // Local control variables 

    HTuple hv_Index = new HTuple(), hv_Number = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_tmpRow = new HTuple();
    HTuple hv_tmpCol = new HTuple(), hv_Area2 = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Angle = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionRemove);
    HOperatorSet.GenEmptyObj(out ho_rect);
    HOperatorSet.GenEmptyObj(out ho_o_IntersectingL);
    HOperatorSet.GenEmptyObj(out ho_o_DilateionPointL);
    HOperatorSet.GenEmptyObj(out ho_o_DilateionPointU);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_o_ObjectSelectedL);
    HOperatorSet.GenEmptyObj(out ho_o_ObjectSelectedU);
    HOperatorSet.GenEmptyObj(out ho_o_RegionInsclusion);
    HOperatorSet.GenEmptyObj(out ho_o_RegionMove);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_o_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_o_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_o_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_o_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_o_RegionFillUp1);
    HOperatorSet.GenEmptyObj(out ho_o_Circle1);
    HOperatorSet.GenEmptyObj(out ho_o_Circle2);
    HOperatorSet.GenEmptyObj(out ho_o_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_o_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_o_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_o_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_o_Regiondifference3);
    HOperatorSet.GenEmptyObj(out ho_o_Regiondifference4);
    // Any HalconException raised by an operator inside this block jumps to the catch below, which
    // releases the locals and passes the exception on.
    try
    {

    
        // ho_RegionRemove is reset to a fresh empty object before accumulation starts. Each corner
        // branch later merges its result into it through Union2, so the areas from all handled
        // corners add up in this one output.
        ho_RegionRemove.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionRemove);

        // hv_Index runs from 0 to the length of hv_RowCorner minus one. With an empty tuple the
        // bound is -1, the body never runs and the output stays empty. Only the values 0 to 3 have
        // branches, so any fifth or later entry just builds its square and adds nothing.
        hv_Index = 0;
        while ((int)(hv_Index) <= (int)((new HTuple(hv_RowCorner.TupleLength()) - 1)))
        {
            // The dispose helper releases the temporary tuples made by TupleSelect and by 2 *
            // hv_MeanDiameter once the rectangle has been generated.
            using (new HDevDisposeHelper())
            {
                ho_rect.Dispose();
                // This is an axis-aligned square, angle 0, centered on the current corner, with
                // both half-lengths equal to 2 * hv_MeanDiameter. For hv_MeanDiameter = 10 it
                // spans about 40 by 40 pixels. Every later step for this corner is clipped to it.
                HOperatorSet.GenRectangle2(out ho_rect, hv_RowCorner.TupleSelect(hv_Index), hv_ColCorner.TupleSelect(hv_Index), 
                    0, (2 * hv_MeanDiameter), (2 * hv_MeanDiameter));
            }
            //*求实点与两直线交点的区域
            //*左上方角点处理
            if ((int)(hv_Index) == 0)
            {
                // Only the part of ho_o_LineL inside the square is used, so each corner works with
                // just the two line pieces near it.
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineL, out ho_o_IntersectingL);
                
                ho_o_DilateionPointL.Dispose();
                // The 3-wide, 1-tall rectangle thickens the ho_o_LineL piece sideways by one pixel
                // on each side. The Difference below then cuts this band out of the square.
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointL, 
                    3, 1);
                // ho_o_IntersectingL can be reused for the ho_o_LineU clip because the ho_o_LineL
                // clip is already stored in its thickened form.
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineU, out ho_o_IntersectingL);
                
                ho_o_DilateionPointU.Dispose();
                // The 1-wide, 3-tall rectangle thickens the ho_o_LineU piece up and down by one
                // pixel, the vertical counterpart of the ho_o_LineL treatment.
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointU, 
                    1, 3);
                ho_o_RegionDifference.Dispose();
                // Removing the thickened ho_o_LineL band from the square leaves the square's area
                // on either side of it, and Connection then splits that area into separate pieces.
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointL, out ho_o_RegionDifference
                    );
                {
                    // The operator writes into a temporary first, so it still reads a valid input.
                    // Only after that is the old object released and replaced. The same pattern
                    // recurs throughout the method.
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                //*column:列坐标,row:行坐标
                {
                    HObject ExpTmpOutVar_0;
                    // The pieces are ordered by the column of their first point in ascending
                    // order. SelectObj, which counts from 1, then takes the piece whose first
                    // point lies furthest left, the outer piece beside ho_o_LineL.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "true", "column");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedL.Dispose();
                // ho_o_ObjectSelectedL keeps just this one outer piece. The sorted collection is
                // released right after, because ho_o_RegionDifference is reused for the ho_o_LineU
                // split.
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedL, 1);
                ho_o_RegionDifference.Dispose();
                // The same split is done with the thickened ho_o_LineU band instead.
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointU, out ho_o_RegionDifference
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Ascending row order makes index 1 the piece whose first point is highest in
                    // the image.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "true", "row");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedU.Dispose();
                // ho_o_ObjectSelectedU now holds the outer piece beside ho_o_LineU. It is used
                // three times: in the ring crossing below, in the final piece selection and in the
                // final union.
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedU, 1);
                ho_o_RegionInsclusion.Dispose();
                // ho_o_RegionInter4 is clipped to the square and then closed with a 3-by-3
                // rectangle. The closing bridges gaps and notches narrower than the rectangle, so
                // the boundary traced next is not broken up by them.
                HOperatorSet.Intersection(ho_rect, ho_o_RegionInter4, out ho_o_RegionInsclusion);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_o_RegionInsclusion, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_RegionInsclusion.Dispose();
                    ho_o_RegionInsclusion = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_RegionMove.Dispose();
                    // The region is shifted one row down, and that copy is then subtracted from
                    // the original. What remains are the pixels whose upper neighbor is outside
                    // the region, the top boundary of each column. For a column filled from row 10
                    // to row 20, only row 20... no: only row 10 remains.
                    HOperatorSet.MoveRegion(ho_o_RegionInsclusion, out ho_o_RegionMove, 1, 0);
                }
                ho_o_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_o_RegionInsclusion, ho_o_RegionMove, out ho_o_RegionDifference1
                    );
                ho_o_RegionDilation.Dispose();
                // The one-pixel boundary is grown by 5-by-5, so a flat stretch becomes exactly 5
                // rows tall. A stretch where the boundary changes by two or more rows within a few
                // columns becomes taller than that.
                HOperatorSet.DilationRectangle1(ho_o_RegionDifference1, out ho_o_RegionDilation, 
                    5, 5);
                ho_o_RegionOpening.Dispose();
                // An opening with a 1-wide, 7-tall rectangle keeps only the columns where the
                // grown boundary is at least 7 rows tall. Flat stretches disappear, while sloped
                // or stepped stretches survive.
                HOperatorSet.OpeningRectangle1(ho_o_RegionDilation, out ho_o_RegionOpening, 
                    1, 7);
                ho_o_RegionIntersection.Dispose();
                // Intersecting with the ungrown boundary brings the result back to the original
                // one-pixel boundary, kept only where the opening survived.
                HOperatorSet.Intersection(ho_o_RegionOpening, ho_o_RegionDifference1, out ho_o_RegionIntersection
                    );
                ho_o_RegionDilation1.Dispose();
                // A circle dilation of radius 1.5 joins boundary pixels that are near each other
                // but not touching, so Connection sees each sloped stretch as one piece.
                HOperatorSet.DilationCircle(ho_o_RegionIntersection, out ho_o_RegionDilation1, 
                    1.5);
                ho_o_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_o_RegionDilation1, out ho_o_ConnectedRegions);
                ho_o_SelectedRegions.Dispose();
                // Only pieces whose maximal diameter lies between 15 and 99999 pixels are kept,
                // which drops short fragments.
                HOperatorSet.SelectShape(ho_o_ConnectedRegions, out ho_o_SelectedRegions, "max_diameter", 
                    "and", 15, 99999);
                ho_o_RegionFillUp1.Dispose();
                // The kept boundary pieces go to fill_region_line with the value 301. Its result
                // in ho_o_RegionFillUp1 is what the ring test checks and, unless replaced below,
                // what splits the square.
                fill_region_line(ho_o_SelectedRegions, out ho_o_RegionFillUp1, 301);
                //*求得内圆
                using (new HDevDisposeHelper())
                {
                    ho_o_Circle1.Dispose();
                    // Circle1 has radius hv_MeanDiameter + 3. Together with Circle2 it forms a
                    // ring about six pixels wide, centered on the corner.
                    HOperatorSet.GenCircle(out ho_o_Circle1, hv_RowCorner.TupleSelect(hv_Index), 
                        hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter+3);
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_Circle2.Dispose();
                    // For this corner the inner radius is max(0, hv_MeanDiameter - 3). With
                    // hv_MeanDiameter = 10 the ring spans radii 7 to 13. With 2, the value -1 is
                    // raised to 0, so the ring covers nearly the full disc.
                    HOperatorSet.GenCircle(out ho_o_Circle2, hv_RowCorner.TupleSelect(hv_Index), 
                        hv_ColCorner.TupleSelect(hv_Index), ((new HTuple(0)).TupleMax2(
                        hv_MeanDiameter - 3)));
                }
                ho_o_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_o_Circle1, ho_o_Circle2, out ho_o_RegionDifference2
                    );
                ho_o_RegionIntersection1.Dispose();
                // The ring is intersected with the fill_region_line result and split into pieces.
                // CountObj gives the number of separate places where that shape passes through the
                // ring.
                HOperatorSet.Intersection(ho_o_RegionDifference2, ho_o_RegionFillUp1, out ho_o_RegionIntersection1
                    );
                ho_o_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_o_RegionIntersection1, out ho_o_ConnectedRegions2);
                hv_Number.Dispose();
                HOperatorSet.CountObj(ho_o_ConnectedRegions2, out hv_Number);
                // With fewer than two pieces, including none, the fill_region_line result is
                // discarded and replaced by a straight thin rectangle. With two or more pieces it
                // is kept unchanged for the split below.
                if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
                {
                    ho_o_SelectedRegions1.Dispose();
                    // This is the part of the thickened ho_o_LineU band that falls inside the
                    // ring, with the outer ho_o_LineU piece subtracted.
                    HOperatorSet.Intersection(ho_o_DilateionPointU, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedU, out ExpTmpOutVar_0
                            );
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area1.Dispose(); hv_tmpRow.Dispose(); hv_tmpCol.Dispose();
                    // AreaCenter on this one region gives a single area and center. The center
                    // becomes the first end point for AngleLx.
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area1, out hv_tmpRow, 
                        out hv_tmpCol);
                    ho_o_SelectedRegions1.Dispose();
                    // The same is done with the thickened ho_o_LineL band, so hv_Row and hv_Column
                    // hold the center of its part inside the ring.
                    HOperatorSet.Intersection(ho_o_DilateionPointL, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedL, out ExpTmpOutVar_0
                            );
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area2.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area2, out hv_Row, 
                        out hv_Column);
                    hv_Angle.Dispose();
                    // AngleLx returns the angle, in radians, of the direction from the ho_o_LineU
                    // center to the ho_o_LineL center, measured against the horizontal axis.
                    HOperatorSet.AngleLx(hv_tmpRow, hv_tmpCol, hv_Row, hv_Column, out hv_Angle);
                    // If AngleLx returned no value at all, a fixed direction anchored at the
                    // corner point is used instead.
                    if ((int)(new HTuple(((new HTuple(hv_Angle.TupleLength())).TupleLess(
                        1)))) != 0)
                    {
                        hv_Angle.Dispose();
                        {
                            HTuple 
                                ExpTmpOutVar_0;
                            // The fallback angle is 45 degrees converted to radians, about 0.785.
                            HOperatorSet.TupleRad(45, out ExpTmpOutVar_0);
                            hv_Angle.Dispose();
                            hv_Angle = ExpTmpOutVar_0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_o_RegionFillUp1.Dispose();
                            // A rectangle with half-lengths 800 and 0.5 is in effect a straight
                            // line one pixel thick and about 1600 pixels long, placed through the
                            // corner at the fallback angle.
                            HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_RowCorner.TupleSelect(
                                hv_Index), hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            // The fallback line is then shifted right by hv_MeanDiameter columns,
                            // with no row shift, so it no longer passes through the corner point
                            // itself.
                            HOperatorSet.MoveRegion(ho_o_RegionFillUp1, out ExpTmpOutVar_0, 
                                0, hv_MeanDiameter);
                            ho_o_RegionFillUp1.Dispose();
                            ho_o_RegionFillUp1 = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        ho_o_RegionFillUp1.Dispose();
                        // Otherwise the thin rectangle is centered on the ho_o_LineL center and
                        // turned by hv_Angle. Because the angle was measured from the other
                        // center, the line runs through both centers.
                        HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_Row, 
                            hv_Column, hv_Angle, 800, 0.5);
                    }
                }

                //*求反后连通域，并去掉与区间重合部分
                ho_o_Regiondifference3.Dispose();
                // The chosen cut, either the fill_region_line result or the thin line, is removed
                // from the square, and the rest is split into connected pieces on each side of it.
                HOperatorSet.Difference(ho_rect, ho_o_RegionFillUp1, out ho_o_Regiondifference3
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                ho_o_Regiondifference4.Dispose();
                // Each side piece is intersected with the outer ho_o_LineU piece. SelectShapeStd
                // with "max_area" then keeps the largest of those overlaps as a reference region.
                HOperatorSet.Intersection(ho_o_Regiondifference3, ho_o_ObjectSelectedU, 
                    out ho_o_Regiondifference4);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShapeStd(ho_o_Regiondifference4, out ExpTmpOutVar_0, 
                        "max_area", 70);
                    ho_o_Regiondifference4.Dispose();
                    ho_o_Regiondifference4 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Only the side pieces that share at least one pixel with that reference are
                    // kept; this is the "overlaps_abs" test between 1 and 9999999. Pieces that do
                    // not touch it are dropped.
                    HOperatorSet.SelectShapeProto(ho_o_Regiondifference3, ho_o_Regiondifference4, 
                        out ExpTmpOutVar_0, "overlaps_abs", 1, 9999999);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The kept pieces are grown by one pixel on every side before they are merged.
                    HOperatorSet.DilationRectangle1(ho_o_Regiondifference3, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The outer ho_o_LineU piece is grown in place. Overwriting it does not affect
                    // later corners, because every branch rebuilds it before reading it.
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedU, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedU.Dispose();
                    ho_o_ObjectSelectedU = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The outer ho_o_LineL piece is grown in place in the same way. Each branch
                    // also rebuilds it before use.
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedL, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedL.Dispose();
                    ho_o_ObjectSelectedL = ExpTmpOutVar_0;
                }
                //** 把不需要检测的部分区域暂时保存在RegionRemove中
                {
                    HObject ExpTmpOutVar_0;
                    // The kept side pieces and both grown outer pieces are combined into one
                    // region for this corner.
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedU, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Union2 with the running ho_RegionRemove adds this corner's area to what
                    // earlier corners already produced.
                    HOperatorSet.Union2(ho_RegionRemove, ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_RegionRemove.Dispose();
                    ho_RegionRemove = ExpTmpOutVar_0;
                }
            }
            //*右上角点的处理
            if ((int)(hv_Index) == 1)
            {
                // This corner uses ho_o_LineR in place of ho_o_LineL. Otherwise it repeats the
                // first corner's steps, apart from the sort direction chosen below.
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineR, out ho_o_IntersectingL);
                ho_o_DilateionPointL.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointL, 
                    3, 1);
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineU, out ho_o_IntersectingL);
                ho_o_DilateionPointU.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointU, 
                    1, 3);
                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointL, out ho_o_RegionDifference
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Descending column order makes index 1 the piece whose first point lies
                    // furthest right, the outer piece beyond ho_o_LineR.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "false", "column");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedL.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedL, 1);
                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointU, out ho_o_RegionDifference
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Row order stays ascending, as for the first corner, so the highest piece
                    // beside ho_o_LineU is taken.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "true", "row");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedU.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedU, 1);
                ho_o_RegionInsclusion.Dispose();
                // ho_o_RegionInter4 is again clipped to this corner's square and closed with
                // 3-by-3 before its boundary is traced.
                HOperatorSet.Intersection(ho_rect, ho_o_RegionInter4, out ho_o_RegionInsclusion);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_o_RegionInsclusion, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_RegionInsclusion.Dispose();
                    ho_o_RegionInsclusion = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_RegionMove.Dispose();
                    // The shift is one row down, as for the first corner, so the top boundary of
                    // the clipped region is traced again.
                    HOperatorSet.MoveRegion(ho_o_RegionInsclusion, out ho_o_RegionMove, 1, 0);
                }
                ho_o_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_o_RegionInsclusion, ho_o_RegionMove, out ho_o_RegionDifference1
                    );
                ho_o_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_RegionDifference1, out ho_o_RegionDilation, 
                    5, 5);
                ho_o_RegionOpening.Dispose();
                // The same 5-by-5 growth and 1-by-7 opening keep only sloped stretches of that
                // boundary.
                HOperatorSet.OpeningRectangle1(ho_o_RegionDilation, out ho_o_RegionOpening, 
                    1, 7);
                ho_o_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_o_RegionOpening, ho_o_RegionDifference1, out ho_o_RegionIntersection
                    );
                ho_o_RegionDilation1.Dispose();
                HOperatorSet.DilationCircle(ho_o_RegionIntersection, out ho_o_RegionDilation1, 
                    1.5);
                ho_o_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_o_RegionDilation1, out ho_o_ConnectedRegions);
                ho_o_SelectedRegions.Dispose();
                HOperatorSet.SelectShape(ho_o_ConnectedRegions, out ho_o_SelectedRegions, "max_diameter", 
                    "and", 15, 99999);
                ho_o_RegionFillUp1.Dispose();
                // The fill_region_line result for this corner overwrites the previous corner's
                // ho_o_RegionFillUp1.
                fill_region_line(ho_o_SelectedRegions, out ho_o_RegionFillUp1, 301);

                using (new HDevDisposeHelper())
                {
                    ho_o_Circle1.Dispose();
                    HOperatorSet.GenCircle(out ho_o_Circle1, hv_RowCorner.TupleSelect(hv_Index), 
                        hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter+3);
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_Circle2.Dispose();
                    // The inner ring radius is again clamped at 0, matching the first corner.
                    HOperatorSet.GenCircle(out ho_o_Circle2, hv_RowCorner.TupleSelect(hv_Index), 
                        hv_ColCorner.TupleSelect(hv_Index), ((new HTuple(0)).TupleMax2(
                        hv_MeanDiameter - 3)));
                }
                ho_o_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_o_Circle1, ho_o_Circle2, out ho_o_RegionDifference2
                    );
                ho_o_RegionIntersection1.Dispose();
                HOperatorSet.Intersection(ho_o_RegionDifference2, ho_o_RegionFillUp1, out ho_o_RegionIntersection1
                    );
                ho_o_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_o_RegionIntersection1, out ho_o_ConnectedRegions2);
                hv_Number.Dispose();
                HOperatorSet.CountObj(ho_o_ConnectedRegions2, out hv_Number);
                // The straight-line fallback is used only when the fill_region_line shape crosses
                // the ring in fewer than two pieces.
                if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
                {
                    ho_o_SelectedRegions1.Dispose();
                    HOperatorSet.Intersection(ho_o_DilateionPointU, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedU, out ExpTmpOutVar_0
                            );
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area1.Dispose(); hv_tmpRow.Dispose(); hv_tmpCol.Dispose();
                    // hv_tmpRow and hv_tmpCol get the center of the ho_o_LineU band inside the
                    // ring for this corner.
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area1, out hv_tmpRow, 
                        out hv_tmpCol);
                    ho_o_SelectedRegions1.Dispose();
                    HOperatorSet.Intersection(ho_o_DilateionPointL, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedL, out ExpTmpOutVar_0
                            );
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area2.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area2, out hv_Row, 
                        out hv_Column);
                    hv_Angle.Dispose();
                    // The direction runs from the ho_o_LineU center to the ho_o_LineR center.
                    HOperatorSet.AngleLx(hv_tmpRow, hv_tmpCol, hv_Row, hv_Column, out hv_Angle);
                    if ((int)(new HTuple(((new HTuple(hv_Angle.TupleLength())).TupleLess(
                        1)))) != 0)
                    {
                        hv_Angle.Dispose();
                        {
                            HTuple 
                                ExpTmpOutVar_0;
                            HOperatorSet.TupleRad(45, out ExpTmpOutVar_0);
                            hv_Angle.Dispose();
                            hv_Angle = ExpTmpOutVar_0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_o_RegionFillUp1.Dispose();
                            // When there is no angle, the 45 degree line of half-length 800 is
                            // again anchored at this corner and then shifted right by
                            // hv_MeanDiameter.
                            HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_RowCorner.TupleSelect(
                                hv_Index), hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.MoveRegion(ho_o_RegionFillUp1, out ExpTmpOutVar_0, 
                                0, hv_MeanDiameter);
                            ho_o_RegionFillUp1.Dispose();
                            ho_o_RegionFillUp1 = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        ho_o_RegionFillUp1.Dispose();
                        // The line is centered on the ho_o_LineR center and uses the measured
                        // direction, so it passes through both centers.
                        HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_Row, 
                            hv_Column, hv_Angle, 800, 0.5);
                    }
                }
                ho_o_Regiondifference3.Dispose();
                // Splitting the square by this corner's cut gives the candidate pieces to keep.
                HOperatorSet.Difference(ho_rect, ho_o_RegionFillUp1, out ho_o_Regiondifference3
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                ho_o_Regiondifference4.Dispose();
                HOperatorSet.Intersection(ho_o_Regiondifference3, ho_o_ObjectSelectedU, 
                    out ho_o_Regiondifference4);
                {
                    HObject ExpTmpOutVar_0;
                    // Once more, the largest overlap between a side piece and the outer ho_o_LineU
                    // piece serves as the reference region.
                    HOperatorSet.SelectShapeStd(ho_o_Regiondifference4, out ExpTmpOutVar_0, 
                        "max_area", 70);
                    ho_o_Regiondifference4.Dispose();
                    ho_o_Regiondifference4 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Pieces of the split square with no shared pixel with that reference are
                    // discarded.
                    HOperatorSet.SelectShapeProto(ho_o_Regiondifference3, ho_o_Regiondifference4, 
                        out ExpTmpOutVar_0, "overlaps_abs", 1, 9999999);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_Regiondifference3, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedU, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedU.Dispose();
                    ho_o_ObjectSelectedU = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedL, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedL.Dispose();
                    ho_o_ObjectSelectedL = ExpTmpOutVar_0;
                }
                //* 把不需要检测的部分区域暂时保存在RegionRemove中
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedU, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // This corner's grown pieces and outer pieces join the running union.
                    HOperatorSet.Union2(ho_RegionRemove, ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_RegionRemove.Dispose();
                    ho_RegionRemove = ExpTmpOutVar_0;
                }
            }
            //*左下角点
            if ((int)(hv_Index) == 2)
            {
                // This corner pairs ho_o_LineL with ho_o_LineD; ho_o_LineD takes the role that
                // ho_o_LineU had above.
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineL, out ho_o_IntersectingL);
                ho_o_DilateionPointL.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointL, 
                    3, 1);
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineD, out ho_o_IntersectingL);
                ho_o_DilateionPointU.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointU, 
                    1, 3);
                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointL, out ho_o_RegionDifference
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Ascending column order picks the piece whose first point is furthest left,
                    // beside ho_o_LineL.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "true", "column");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedL.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedL, 1);
                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointU, out ho_o_RegionDifference
                    );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0);
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Descending row order makes index 1 the piece whose first point is lowest,
                    // the outer piece beyond ho_o_LineD. It is stored in ho_o_ObjectSelectedU
                    // despite that name.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "false", "row");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedU.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedU, 1);
                ho_o_RegionInsclusion.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_RegionInter4, out ho_o_RegionInsclusion);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_o_RegionInsclusion, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_RegionInsclusion.Dispose();
                    ho_o_RegionInsclusion = ExpTmpOutVar_0;
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_RegionMove.Dispose();
                    // Shifting up one row (-1) and subtracting keeps the pixels whose lower
                    // neighbor is outside the region, so the bottom boundary is traced. For a
                    // column filled from row 10 to row 20, only row 20 remains.
                    HOperatorSet.MoveRegion(ho_o_RegionInsclusion, out ho_o_RegionMove, -1, 
                        0);
                }
                ho_o_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_o_RegionInsclusion, ho_o_RegionMove, out ho_o_RegionDifference1
                    );
                ho_o_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_RegionDifference1, out ho_o_RegionDilation, 
                    5, 5);
                ho_o_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_o_RegionDilation, out ho_o_RegionOpening, 
                    1, 7);
                ho_o_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_o_RegionOpening, ho_o_RegionDifference1, out ho_o_RegionIntersection
                    );
                ho_o_RegionDilation1.Dispose();
                HOperatorSet.DilationCircle(ho_o_RegionIntersection, out ho_o_RegionDilation1, 
                    1.5);
                ho_o_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_o_RegionDilation1, out ho_o_ConnectedRegions);
                ho_o_SelectedRegions.Dispose();
                // Bottom-boundary stretches with a maximal diameter under 15 pixels are dropped.
                HOperatorSet.SelectShape(ho_o_ConnectedRegions, out ho_o_SelectedRegions, "max_diameter", 
                    "and", 15, 99999);
                ho_o_RegionFillUp1.Dispose();
                // fill_region_line receives this corner's bottom-boundary pieces with the same
                // value 301.
                fill_region_line(ho_o_SelectedRegions, out ho_o_RegionFillUp1, 301);

                using (new HDevDisposeHelper())
                {
                    ho_o_Circle1.Dispose();
                    HOperatorSet.GenCircle(out ho_o_Circle1, hv_RowCorner.TupleSelect(hv_Index),
                        hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter+3);
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_Circle2.Dispose();
                    // Here the inner radius is clamped to at least 2 rather than 0. With
                    // hv_MeanDiameter = 4, this gives max(2, 1) = 2, whereas the first two corners
                    // would use max(0, 1) = 1.
                    HOperatorSet.GenCircle(out ho_o_Circle2, hv_RowCorner.TupleSelect(hv_Index),
                        hv_ColCorner.TupleSelect(hv_Index), ((new HTuple(2)).TupleMax2(hv_MeanDiameter - 3)));
                }
                ho_o_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_o_Circle1, ho_o_Circle2, out ho_o_RegionDifference2);
                ho_o_RegionIntersection1.Dispose();
                HOperatorSet.Intersection(ho_o_RegionDifference2, ho_o_RegionFillUp1, out ho_o_RegionIntersection1 );
                ho_o_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_o_RegionIntersection1, out ho_o_ConnectedRegions2);
                hv_Number.Dispose();
                HOperatorSet.CountObj(ho_o_ConnectedRegions2, out hv_Number);
                // With fewer than two ring pieces, the cut is rebuilt from the ho_o_LineD and
                // ho_o_LineL centers inside the ring.
                if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
                {
                    ho_o_SelectedRegions1.Dispose();
                    // ho_o_DilateionPointU holds the thickened ho_o_LineD band for this corner, so
                    // this center lies on ho_o_LineD.
                    HOperatorSet.Intersection(ho_o_DilateionPointU, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedU, out ExpTmpOutVar_0);
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area1.Dispose(); hv_tmpRow.Dispose(); hv_tmpCol.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area1, out hv_tmpRow, out hv_tmpCol );
                    ho_o_SelectedRegions1.Dispose();
                    HOperatorSet.Intersection(ho_o_DilateionPointL, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area2.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area2, out hv_Row, out hv_Column );
                    hv_Angle.Dispose();
                    // The direction runs from the ho_o_LineD center to the ho_o_LineL center.
                    HOperatorSet.AngleLx(hv_tmpRow, hv_tmpCol, hv_Row, hv_Column, out hv_Angle);
                    if ((int)(new HTuple(((new HTuple(hv_Angle.TupleLength())).TupleLess(1)))) != 0)
                    {
                        hv_Angle.Dispose();
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleRad(45, out ExpTmpOutVar_0);
                            hv_Angle.Dispose();
                            hv_Angle = ExpTmpOutVar_0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_o_RegionFillUp1.Dispose();
                            // The fallback line is again anchored at this corner with the 45
                            // degree angle and half-lengths 800 and 0.5.
                            HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_RowCorner.TupleSelect(
                                hv_Index), hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            // The shift is again hv_MeanDiameter columns to the right.
                            HOperatorSet.MoveRegion(ho_o_RegionFillUp1, out ExpTmpOutVar_0, 
                                0, hv_MeanDiameter);
                            ho_o_RegionFillUp1.Dispose();
                            ho_o_RegionFillUp1 = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        ho_o_RegionFillUp1.Dispose();
                        HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_Row, 
                            hv_Column, hv_Angle, 800, 0.5);
                    }
                }
                ho_o_Regiondifference3.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_RegionFillUp1, out ho_o_Regiondifference3);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_Regiondifference3, out ExpTmpOutVar_0 );
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                ho_o_Regiondifference4.Dispose();
                // The reference overlap is taken with the outer ho_o_LineD piece held in
                // ho_o_ObjectSelectedU.
                HOperatorSet.Intersection(ho_o_Regiondifference3, ho_o_ObjectSelectedU, 
                    out ho_o_Regiondifference4);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShapeStd(ho_o_Regiondifference4, out ExpTmpOutVar_0, "max_area", 70);
                    ho_o_Regiondifference4.Dispose();
                    ho_o_Regiondifference4 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Side pieces that touch the reference by at least one pixel are kept.
                    HOperatorSet.SelectShapeProto(ho_o_Regiondifference3, ho_o_Regiondifference4,out ExpTmpOutVar_0, "overlaps_abs", 1, 9999999);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_Regiondifference3, out ExpTmpOutVar_0, 3, 3);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedU, out ExpTmpOutVar_0, 3, 3);
                    ho_o_ObjectSelectedU.Dispose();
                    ho_o_ObjectSelectedU = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedL, out ExpTmpOutVar_0, 3, 3);
                    ho_o_ObjectSelectedL.Dispose();
                    ho_o_ObjectSelectedL = ExpTmpOutVar_0;
                }
                //**把不需要检测的部分区域暂时保存在RegionRemove中
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedU, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The result of this corner joins the union.
                    HOperatorSet.Union2(ho_RegionRemove, ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_RegionRemove.Dispose();
                    ho_RegionRemove = ExpTmpOutVar_0;
                }
            }
            //*右下角点
            if ((int)(hv_Index) == 3)
            {
                // The last corner pairs ho_o_LineR with ho_o_LineD.
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineR, out ho_o_IntersectingL);
                ho_o_DilateionPointL.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointL, 
                    3, 1);
                ho_o_IntersectingL.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_LineD, out ho_o_IntersectingL);
                ho_o_DilateionPointU.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_IntersectingL, out ho_o_DilateionPointU, 
                    1, 3);

                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointL, out ho_o_RegionDifference);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0 );
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // Descending column order takes the piece whose first point is furthest right,
                    // beyond ho_o_LineR.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "false", "column");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedL.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedL, 1 );
                ho_o_RegionDifference.Dispose();
                HOperatorSet.Difference(ho_rect, ho_o_DilateionPointU, out ho_o_RegionDifference);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_RegionDifference, out ExpTmpOutVar_0 );
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }

                {
                    HObject ExpTmpOutVar_0;
                    // Descending row order takes the piece whose first point is lowest, beyond
                    // ho_o_LineD.
                    HOperatorSet.SortRegion(ho_o_RegionDifference, out ExpTmpOutVar_0, "first_point", 
                        "false", "row");
                    ho_o_RegionDifference.Dispose();
                    ho_o_RegionDifference = ExpTmpOutVar_0;
                }
                ho_o_ObjectSelectedU.Dispose();
                HOperatorSet.SelectObj(ho_o_RegionDifference, out ho_o_ObjectSelectedU, 1 );
                ho_o_RegionInsclusion.Dispose();
                HOperatorSet.Intersection(ho_rect, ho_o_RegionInter4, out ho_o_RegionInsclusion );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.ClosingRectangle1(ho_o_RegionInsclusion, out ExpTmpOutVar_0, 3, 3 );
                    ho_o_RegionInsclusion.Dispose();
                    ho_o_RegionInsclusion = ExpTmpOutVar_0;
                }

                using (new HDevDisposeHelper())
                {
                    ho_o_RegionMove.Dispose();
                    // As for the previous corner, the upward one-row shift traces the bottom
                    // boundary of the clipped ho_o_RegionInter4.
                    HOperatorSet.MoveRegion(ho_o_RegionInsclusion, out ho_o_RegionMove, -1, 
                        0);
                }
                ho_o_RegionDifference1.Dispose();
                HOperatorSet.Difference(ho_o_RegionInsclusion, ho_o_RegionMove, out ho_o_RegionDifference1);
                ho_o_RegionDilation.Dispose();
                HOperatorSet.DilationRectangle1(ho_o_RegionDifference1, out ho_o_RegionDilation, 
                    5, 5);
                ho_o_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_o_RegionDilation, out ho_o_RegionOpening, 
                    1, 7);
                ho_o_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_o_RegionOpening, ho_o_RegionDifference1, out ho_o_RegionIntersection);
                ho_o_RegionDilation1.Dispose();
                HOperatorSet.DilationCircle(ho_o_RegionIntersection, out ho_o_RegionDilation1, 
                    1.5);
                ho_o_ConnectedRegions.Dispose();
                HOperatorSet.Connection(ho_o_RegionDilation1, out ho_o_ConnectedRegions);
                ho_o_SelectedRegions.Dispose();
                HOperatorSet.SelectShape(ho_o_ConnectedRegions, out ho_o_SelectedRegions, "max_diameter", 
                    "and", 15, 99999);
                ho_o_RegionFillUp1.Dispose();
                fill_region_line(ho_o_SelectedRegions, out ho_o_RegionFillUp1, 301);

                using (new HDevDisposeHelper())
                {
                    ho_o_Circle1.Dispose();
                    HOperatorSet.GenCircle(out ho_o_Circle1, hv_RowCorner.TupleSelect(hv_Index), 
                        hv_ColCorner.TupleSelect(hv_Index), hv_MeanDiameter+3);
                }
                using (new HDevDisposeHelper())
                {
                    ho_o_Circle2.Dispose();
                    // The inner radius is again clamped to at least 2, as for the previous corner.
                    HOperatorSet.GenCircle(out ho_o_Circle2, hv_RowCorner.TupleSelect(hv_Index),  
                        hv_ColCorner.TupleSelect(hv_Index),((new HTuple(2)).TupleMax2 (hv_MeanDiameter - 3 )));
                }
                ho_o_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_o_Circle1, ho_o_Circle2, out ho_o_RegionDifference2 );
                ho_o_RegionIntersection1.Dispose();
                HOperatorSet.Intersection(ho_o_RegionDifference2, ho_o_RegionFillUp1, out ho_o_RegionIntersection1);
                ho_o_ConnectedRegions2.Dispose();
                HOperatorSet.Connection(ho_o_RegionIntersection1, out ho_o_ConnectedRegions2 );
                hv_Number.Dispose();
                HOperatorSet.CountObj(ho_o_ConnectedRegions2, out hv_Number );
                // The straight-line fallback applies when fewer than two ring pieces are found.
                if ((int)(new HTuple(hv_Number.TupleLess(2))) != 0)
                {
                    ho_o_SelectedRegions1.Dispose();
                    HOperatorSet.Intersection(ho_o_DilateionPointU, ho_o_RegionDifference2, 
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedU, out ExpTmpOutVar_0 );
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }

                    hv_Area1.Dispose(); hv_tmpRow.Dispose(); hv_tmpCol.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area1, out hv_tmpRow, 
                        out hv_tmpCol );
                    ho_o_SelectedRegions1.Dispose();
                    HOperatorSet.Intersection(ho_o_DilateionPointL, ho_o_RegionDifference2,
                        out ho_o_SelectedRegions1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_o_SelectedRegions1, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                        ho_o_SelectedRegions1.Dispose();
                        ho_o_SelectedRegions1 = ExpTmpOutVar_0;
                    }
                    hv_Area2.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                    HOperatorSet.AreaCenter(ho_o_SelectedRegions1, out hv_Area2, out hv_Row, out hv_Column );
                    hv_Angle.Dispose();
                    // The direction runs from the ho_o_LineD center to the ho_o_LineR center.
                    HOperatorSet.AngleLx(hv_tmpRow, hv_tmpCol, hv_Row, hv_Column, out hv_Angle );
                    if ((int)(new HTuple(((new HTuple(hv_Angle.TupleLength())).TupleLess(1)))) != 0)
                    {
                        hv_Angle.Dispose();
                        {
                            HTuple ExpTmpOutVar_0;
                            HOperatorSet.TupleRad(45, out ExpTmpOutVar_0);
                            hv_Angle.Dispose();
                            hv_Angle = ExpTmpOutVar_0;
                        }
                        using (new HDevDisposeHelper())
                        {
                            ho_o_RegionFillUp1.Dispose();
                            // Without an angle, the 45 degree line through the corner is used and
                            // then shifted right by hv_MeanDiameter.
                            HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_RowCorner.TupleSelect(hv_Index), 
                                hv_ColCorner.TupleSelect(hv_Index), hv_Angle, 800, 0.5);
                        }
                        {
                            HObject ExpTmpOutVar_0;
                            HOperatorSet.MoveRegion(ho_o_RegionFillUp1, out ExpTmpOutVar_0, 0, hv_MeanDiameter);
                            ho_o_RegionFillUp1.Dispose();
                            ho_o_RegionFillUp1 = ExpTmpOutVar_0;
                        }
                    }
                    else
                    {
                        ho_o_RegionFillUp1.Dispose();
                        // In this branch the measured-angle line has half-length 1000 instead of
                        // 800, so it is about 2000 pixels long rather than about 1600.
                        HOperatorSet.GenRectangle2(out ho_o_RegionFillUp1, hv_Row, 
                            hv_Column, hv_Angle, 1000, 0.5);
                    }
                }
                ho_o_Regiondifference3.Dispose();
                // The square is split by the chosen cut, and its pieces are filtered against the
                // outer ho_o_LineD piece as before.
                HOperatorSet.Difference(ho_rect, ho_o_RegionFillUp1, out ho_o_Regiondifference3 );
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Connection(ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                ho_o_Regiondifference4.Dispose();
                HOperatorSet.Intersection(ho_o_Regiondifference3, ho_o_ObjectSelectedU, 
                    out ho_o_Regiondifference4);
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShapeStd(ho_o_Regiondifference4, out ExpTmpOutVar_0, 
                        "max_area", 70);
                    ho_o_Regiondifference4.Dispose();
                    ho_o_Regiondifference4 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.SelectShapeProto(ho_o_Regiondifference3, ho_o_Regiondifference4,
                        out ExpTmpOutVar_0, "overlaps_abs", 1, 9999999);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_Regiondifference3, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedU, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedU.Dispose();
                    ho_o_ObjectSelectedU = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.DilationRectangle1(ho_o_ObjectSelectedL, out ExpTmpOutVar_0, 
                        3, 3);
                    ho_o_ObjectSelectedL.Dispose();
                    ho_o_ObjectSelectedL = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedU, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    HOperatorSet.Union2(ho_o_Regiondifference3, ho_o_ObjectSelectedL, out ExpTmpOutVar_0);
                    ho_o_Regiondifference3.Dispose();
                    ho_o_Regiondifference3 = ExpTmpOutVar_0;
                }
                {
                    HObject ExpTmpOutVar_0;
                    // The fourth corner's area is the last one merged into ho_RegionRemove.
                    HOperatorSet.Union2(ho_RegionRemove, ho_o_Regiondifference3, out ExpTmpOutVar_0);
                    ho_RegionRemove.Dispose();
                    ho_RegionRemove = ExpTmpOutVar_0;
                }
                
            }


            // hv_Index is converted to int and incremented. Each pass rebuilds ho_rect and, for
            // indices 0 to 3 only, adds one corner's area.
            hv_Index = (int)hv_Index + 1;
                    }
        // After the loop every iconic local is released. ho_RegionRemove is not released because
        // the caller receives it.
        ho_rect.Dispose();
        ho_o_IntersectingL.Dispose();
        ho_o_DilateionPointL.Dispose();
        ho_o_DilateionPointU.Dispose();
        ho_o_RegionDifference.Dispose();
        ho_o_ObjectSelectedL.Dispose();
        ho_o_ObjectSelectedU.Dispose();
        ho_o_RegionInsclusion.Dispose();
        ho_o_RegionMove.Dispose();
        ho_o_RegionDifference1.Dispose();
        ho_o_RegionDilation.Dispose();
        ho_o_RegionOpening.Dispose();
        ho_o_RegionIntersection.Dispose();
        ho_o_RegionDilation1.Dispose();
        ho_o_ConnectedRegions.Dispose();
        ho_o_SelectedRegions.Dispose();
        ho_o_RegionFillUp1.Dispose();
        ho_o_Circle1.Dispose();
        ho_o_Circle2.Dispose();
        ho_o_RegionDifference2.Dispose();
        ho_o_RegionIntersection1.Dispose();
        ho_o_ConnectedRegions2.Dispose();
        ho_o_SelectedRegions1.Dispose();
        ho_o_Regiondifference3.Dispose();
        ho_o_Regiondifference4.Dispose();

        // The control tuples are released too, including hv_Index and the centers and angle from
        // the last fallback that ran.
        hv_Index.Dispose();
        hv_Number.Dispose();
        hv_Area1.Dispose();
        hv_tmpRow.Dispose();
        hv_tmpCol.Dispose();
        hv_Area2.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Angle.Dispose();

        return;
    }
    catch (HalconException HDevExpDefaultException)
    {
        // On a HalconException the same locals are released. ho_RegionRemove is left as it was, so
        // it still holds whatever had been merged before the failing operator.
        ho_rect.Dispose();
        ho_o_IntersectingL.Dispose();
        ho_o_DilateionPointL.Dispose();
        ho_o_DilateionPointU.Dispose();
        ho_o_RegionDifference.Dispose();
        ho_o_ObjectSelectedL.Dispose();
        ho_o_ObjectSelectedU.Dispose();
        ho_o_RegionInsclusion.Dispose();
        ho_o_RegionMove.Dispose();
        ho_o_RegionDifference1.Dispose();
        ho_o_RegionDilation.Dispose();
        ho_o_RegionOpening.Dispose();
        ho_o_RegionIntersection.Dispose();
        ho_o_RegionDilation1.Dispose();
        ho_o_ConnectedRegions.Dispose();
        ho_o_SelectedRegions.Dispose();
        ho_o_RegionFillUp1.Dispose();
        ho_o_Circle1.Dispose();
        ho_o_Circle2.Dispose();
        ho_o_RegionDifference2.Dispose();
        ho_o_RegionIntersection1.Dispose();
        ho_o_ConnectedRegions2.Dispose();
        ho_o_SelectedRegions1.Dispose();
        ho_o_Regiondifference3.Dispose();
        ho_o_Regiondifference4.Dispose();

        hv_Index.Dispose();
        hv_Number.Dispose();
        hv_Area1.Dispose();
        hv_tmpRow.Dispose();
        hv_tmpCol.Dispose();
        hv_Area2.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Angle.Dispose();

        // Rethrowing through the caught variable makes .NET record this method as the throw point
        // in the stack trace.
        throw HDevExpDefaultException;
    }
}
}
