/*
 * Builds corner-mark regions for one cell. It starts from where SkeletonH and SkeletonV cross,
 * keeps the RegionLineHAll pixels inside a square of half-size a around that point, and splits
 * them into horizontal and vertical edge pieces that are merged into RegionEdgeInter. A second
 * chain limits the same pixels to a band just inside the cell border. It filters them with
 * line-shaped structuring elements along AngleH and by max_diameter of at least f, then picks one
 * component as RegionLeftUp, trimmed to the skeleton that fill_region_line returns as Skeleton5.
 * If no component survives, it falls back to a thin strip at one side of the long horizontal edge.
 * That strip goes into SEdgeBreak1, and MatchFlag drops to 0 only when the strip is empty.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  // Local control procedures
  public void C0_E_LongCorner(HObject ho_RegionCell,
      HObject ho_RegionLineHAll, HObject ho_RegionLineHAllHThr, HObject ho_SkeletonH,
      HObject ho_SkeletonV, out HObject ho_RegionEdgeInterOut, out HObject ho_SEdgeBreak1,
      out HObject ho_RegionEdgeInter, out HObject ho_Skeleton5, out HObject ho_RegionLeftUp,
      HTuple hv_AngleH, HTuple hv_a, HTuple hv_d, HTuple hv_e, HTuple hv_f,
      out HTuple hv_MatchFlag)
  {




    // Local iconic variables
    HObject ho_RegionCell1, ho_RegionCell11, ho_RegionCross;
    HObject ho_Rectangle, ho_RegionLine1Opening, ho_RegionCenter;
    HObject ho_RegionCentopen, ho_RegionOpening, ho_RegionDilationV;
    HObject ho_RegionError, ho_DilationCircle, ho_DilationCircle1;
    HObject ho_UnionContours, ho_RegionMoved, ho_RegionDifference;

    // Local control variables
    HTuple hv_Area = new HTuple(), hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Number6 = new HTuple(), hv_Area3 = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_CircleArea = new HTuple(), hv_Row0 = new HTuple();
    HTuple hv_Column0 = new HTuple();

    // Initialize local and output iconic variables
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeInterOut);
    HOperatorSet.GenEmptyObj(out ho_SEdgeBreak1);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeInter);
    HOperatorSet.GenEmptyObj(out ho_Skeleton5);
    HOperatorSet.GenEmptyObj(out ho_RegionLeftUp);
    HOperatorSet.GenEmptyObj(out ho_RegionCell1);
    HOperatorSet.GenEmptyObj(out ho_RegionCell11);
    HOperatorSet.GenEmptyObj(out ho_RegionCross);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionLine1Opening);
    HOperatorSet.GenEmptyObj(out ho_RegionCenter);
    HOperatorSet.GenEmptyObj(out ho_RegionCentopen);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationV);
    HOperatorSet.GenEmptyObj(out ho_RegionError);
    HOperatorSet.GenEmptyObj(out ho_DilationCircle);
    HOperatorSet.GenEmptyObj(out ho_DilationCircle1);
    HOperatorSet.GenEmptyObj(out ho_UnionContours);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    hv_MatchFlag = new HTuple();
    try
    {
      //*绘制长角标A
      ho_RegionEdgeInter.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegionEdgeInter);
      //*匹配开始 1OK；0NG
      ho_SEdgeBreak1.Dispose();
      HOperatorSet.GenEmptyObj(out ho_SEdgeBreak1);
      hv_MatchFlag.Dispose();
      // MatchFlag means 1 OK and 0 NG; it is lowered only in the final fallback branch.
      hv_MatchFlag = 1;

      //*使用两个腐蚀的想减的部分是整个区域
      ho_RegionCell1.Dispose();
      // Eroding by 9x9 trims about 4 pixels from each side of the cell, and 41x41 trims about 20,
      // so the difference below is a band lying about 4 to 20 pixels inside the cell border.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_RegionCell1, 9, 9);
      ho_RegionCell11.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_RegionCell11, 41, 41);
      {
        HObject ExpTmpOutVar_0;
        // The result goes into a temporary first, so the operator still reads RegionCell11 before
        // the old object is disposed; every ExpTmpOutVar_0 block below repeats this pattern.
        HOperatorSet.Difference(ho_RegionCell1, ho_RegionCell11, out ExpTmpOutVar_0);
        ho_RegionCell11.Dispose();
        ho_RegionCell11 = ExpTmpOutVar_0;
      }
      //
      //*使用横线骨架与竖线骨架的相交点提取与宽度相同的其中一个直角点
      ho_RegionCross.Dispose();
      HOperatorSet.Intersection(ho_SkeletonH, ho_SkeletonV, out ho_RegionCross);
      hv_Area.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      // AreaCenter reduces the crossing pixels to one centroid, even when the skeletons meet in
      // several pixels.
      HOperatorSet.AreaCenter(ho_RegionCross, out hv_Area, out hv_Row2, out hv_Column2);
      ho_Rectangle.Dispose();
      // The square of side about 2*a, rotated by AngleH around the crossing, bounds everything
      // searched below.
      HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_AngleH, hv_a, hv_a);
      //*长方形区域
      ho_RegionLine1Opening.Dispose();
      HOperatorSet.Intersection(ho_Rectangle, ho_RegionCell1, out ho_RegionLine1Opening);
      {
        HObject ExpTmpOutVar_0;
        // RegionLine1Opening now holds line pixels that lie inside the square and inside the
        // lightly eroded cell.
        HOperatorSet.Intersection(ho_RegionLineHAll, ho_RegionLine1Opening, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      //*左上半部分区域的横线
      using (new HDevDisposeHelper())
      {
        ho_RegionCenter.Dispose();
        // Half-width 0.01 makes this a one-pixel line along AngleH. For example, with d = 10 the
        // half-length is 14, so the element spans about 29 pixels. Its centre does not matter,
        // because opening does not depend on where the element sits.
        HOperatorSet.GenRectangle2(out ho_RegionCenter, hv_d * 1.5, hv_d * 1.5, hv_AngleH, (hv_d * 1.5)-1, 0.01);
      }
      ho_RegionCentopen.Dispose();
      // RegionCentopen keeps only stretches that contain a run along AngleH at least as long as
      // that line; later steps use it as a mask.
      HOperatorSet.Opening(ho_RegionLine1Opening, ho_RegionCenter, out ho_RegionCentopen);
      //
      ho_RegionOpening.Dispose();
      // A 21x21 dilation of the horizontal skeleton gives a corridor about 10 pixels each side,
      // which keeps only line pixels near the horizontal line.
      HOperatorSet.DilationRectangle1(ho_SkeletonH, out ho_RegionOpening, 21, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionLine1Opening, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Closing with width 9 and height 1 bridges horizontal gaps of up to 8 pixels before the
        // 12-wide opening drops runs shorter than 12.
        HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 9, 1);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 12, 1);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      //*横向长边
      {
        HObject ExpTmpOutVar_0;
        // Widening by 3 pixels at each end makes up for what the opening shaved off the run ends.
        HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 7, 1);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }

      ho_RegionDilationV.Dispose();
      // RegionDilationV keeps only horizontal runs at least 27 pixels wide. Later it picks the
      // component that touches the long edge, and it also feeds the fallback hull.
      HOperatorSet.OpeningRectangle1(ho_RegionOpening, out ho_RegionDilationV, 27, 1);
      {
        HObject ExpTmpOutVar_0;
        // Only the part that also survived the AngleH line opening is added to RegionEdgeInter.
        HOperatorSet.Intersection(ho_RegionCentopen, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      //
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionEdgeInter, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionEdgeInter.Dispose();
        ho_RegionEdgeInter = ExpTmpOutVar_0;
      }
      ho_RegionOpening.Dispose();
      // The vertical pass mirrors the horizontal one with transposed sizes: closing 1x5, opening
      // 1x21 and dilation 1x7.
      HOperatorSet.DilationRectangle1(ho_SkeletonV, out ho_RegionOpening, 21, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionLine1Opening, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 1, 5);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 1, 21);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      //
      //*竖向长边
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 1, 7);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionCentopen, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionEdgeInter, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_RegionEdgeInter.Dispose();
        ho_RegionEdgeInter = ExpTmpOutVar_0;
      }
      //
      {
        HObject ExpTmpOutVar_0;
        // From here the chain works only on line pixels inside the border band built from the two
        // erosions.
        HOperatorSet.Intersection(ho_RegionLine1Opening, ho_RegionCell11, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      ho_RegionCenter.Dispose();
      // A line of half-length 5 along AngleH closes gaps of up to about 10 pixels in that
      // direction.
      HOperatorSet.GenRectangle2(out ho_RegionCenter, 2, 2, hv_AngleH, 5, 0.001);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Closing(ho_RegionLine1Opening, ho_RegionCenter, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionCenter.Dispose();
        // The line has half-length 2d-1, so it is about 4d-2 long (about 38 pixels for d = 10).
        // Pieces with no run that long along AngleH are removed.
        HOperatorSet.GenRectangle2(out ho_RegionCenter, hv_d, hv_d, hv_AngleH, (2*hv_d)-1, 0.01);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_RegionLine1Opening, ho_RegionCenter, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionCenter.Dispose();
        // A closing with a line of half-length 2e-1 rejoins pieces split by gaps shorter than
        // about 4e-2 pixels.
        HOperatorSet.GenRectangle2(out ho_RegionCenter, hv_e, hv_e, hv_AngleH, (2*hv_e)-1, 0.001);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Closing(ho_RegionLine1Opening, ho_RegionCenter, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Connection splits the region into components, so each piece can be measured and selected
        // on its own.
        HOperatorSet.Connection(ho_RegionLine1Opening, out ExpTmpOutVar_0);
        ho_RegionLine1Opening.Dispose();
        ho_RegionLine1Opening = ExpTmpOutVar_0;
      }
      ho_RegionError.Dispose();
      // Only components whose max_diameter is at least f (capped at 99999) remain.
      HOperatorSet.SelectShape(ho_RegionLine1Opening, out ho_RegionError, "max_diameter",
          "and", hv_f, 99999);
      {
        HObject ExpTmpOutVar_0;
        // With "false", the order is descending by the column of each component's first point, so
        // SelectObj index 1 below takes the component whose first point has the largest column.
        HOperatorSet.SortRegion(ho_RegionError, out ExpTmpOutVar_0, 
            "first_point", "false", "column");
        ho_RegionError.Dispose();
        ho_RegionError = ExpTmpOutVar_0;
      }
      ho_RegionLine1Opening.Dispose();
      // This keeps the components that share at least one pixel with the long horizontal run in
      // RegionDilationV.
      HOperatorSet.SelectShapeProto(ho_RegionError, ho_RegionDilationV, out ho_RegionLine1Opening,
          "overlaps_abs", 1, 999999);
      hv_Number6.Dispose();
      HOperatorSet.CountObj(ho_RegionLine1Opening, out hv_Number6);
      ho_Skeleton5.Dispose();
      // Skeleton5 is reset, so it stays empty when no branch fills it.
      HOperatorSet.GenEmptyObj(out ho_Skeleton5);
      if ((int)(new HTuple(hv_Number6.TupleGreater(0))) != 0)
      {
        ho_RegionLeftUp.Dispose();
        HOperatorSet.SelectObj(ho_RegionLine1Opening, out ho_RegionLeftUp, 1);
        ho_Skeleton5.Dispose();
        // The first overlapping component is used. Its fill_region_line result is widened by a 2.5
        // radius, and the component is cut to that band.
        fill_region_line(ho_RegionLeftUp, out ho_Skeleton5, 301);
        ho_DilationCircle.Dispose();
        HOperatorSet.DilationCircle(ho_Skeleton5, out ho_DilationCircle, 2.5);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_DilationCircle, ho_RegionLeftUp, out ExpTmpOutVar_0);
          ho_RegionLeftUp.Dispose();
          ho_RegionLeftUp = ExpTmpOutVar_0;
        }
      }
      else
      {
        hv_Number6.Dispose();
        // With no component touching the long edge, the first long component from the sorted list
        // is used instead.
        HOperatorSet.CountObj(ho_RegionError, out hv_Number6);
        if ((int)(new HTuple(hv_Number6.TupleGreater(0))) != 0)
        {
          ho_RegionLeftUp.Dispose();
          HOperatorSet.SelectObj(ho_RegionError, out ho_RegionLeftUp, 1);
          ho_Skeleton5.Dispose();
          fill_region_line(ho_RegionLeftUp, out ho_Skeleton5, 301);
          ho_DilationCircle1.Dispose();
          HOperatorSet.DilationCircle(ho_Skeleton5, out ho_DilationCircle1, 2.5);
          ho_RegionLeftUp.Dispose();
          // Here the 2.5-radius band is intersected with RegionCentopen rather than with the
          // component, so the result follows the AngleH-filtered line pixels. The second dilation
          // and intersection then keep it within that same band.
          HOperatorSet.Intersection(ho_DilationCircle1, ho_RegionCentopen, out ho_RegionLeftUp);
          ho_DilationCircle.Dispose();
          HOperatorSet.DilationCircle(ho_Skeleton5, out ho_DilationCircle, 2.5);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_DilationCircle, ho_RegionLeftUp, out ExpTmpOutVar_0);
            ho_RegionLeftUp.Dispose();
            ho_RegionLeftUp = ExpTmpOutVar_0;
          }
        }
        else
        {
          ho_UnionContours.Dispose();
          // The last fallback uses the convex hull of the long horizontal runs.
          HOperatorSet.ShapeTrans(ho_RegionDilationV, out ho_UnionContours, "convex");
          hv_Area3.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
          HOperatorSet.AreaCenter(ho_UnionContours, out hv_Area3, out hv_Row, out hv_Column);
          // A centroid column above 1500 shifts the hull 4 pixels left, and the difference keeps
          // about a 4-pixel strip on its right side. Otherwise the hull shifts right and the strip
          // lies on its left side.
          if ((int)(new HTuple(hv_Column.TupleGreater(1500))) != 0)
          {
            ho_RegionMoved.Dispose();
            HOperatorSet.MoveRegion(ho_UnionContours, out ho_RegionMoved, 0, -4);
          }
          else
          {
            ho_RegionMoved.Dispose();
            HOperatorSet.MoveRegion(ho_UnionContours, out ho_RegionMoved, 0, 4);
          }
          ho_RegionDifference.Dispose();
          HOperatorSet.Difference(ho_UnionContours, ho_RegionMoved, out ho_RegionDifference);
          using (new HDevDisposeHelper())
          {
            ho_RegionCenter.Dispose();
            HOperatorSet.GenRectangle2(out ho_RegionCenter, hv_d * 1.5, hv_d * 1.5, hv_AngleH, (hv_d * 1.5)-1, 0.01);
          }
          ho_RegionLeftUp.Dispose();
          // The strip is opened with the same AngleH line used for RegionCentopen (half-length
          // 1.5d-1), so only strip parts with a run that long along AngleH remain.
          HOperatorSet.Opening(ho_RegionDifference, ho_RegionCenter, out ho_RegionLeftUp);
          hv_CircleArea.Dispose(); hv_Row0.Dispose(); hv_Column0.Dispose();
          HOperatorSet.AreaCenter(ho_RegionLeftUp, out hv_CircleArea, out hv_Row0, out hv_Column0);
          // If the opening leaves no pixels, the area is not above zero and the cell is marked NG.
          if ((int)(new HTuple(hv_CircleArea.TupleGreater(0))) != 0)
          {
            ho_Skeleton5.Dispose();
            fill_region_line(ho_RegionLeftUp, out ho_Skeleton5, 301);
            {
              HObject ExpTmpOutVar_0;
              // SEdgeBreak1 receives the strip before it is trimmed to the skeleton band; this is
              // the only place SEdgeBreak1 gets pixels.
              HOperatorSet.Union2(ho_SEdgeBreak1, ho_RegionLeftUp, out ExpTmpOutVar_0);
              ho_SEdgeBreak1.Dispose();
              ho_SEdgeBreak1 = ExpTmpOutVar_0;
            }
            ho_DilationCircle.Dispose();
            HOperatorSet.DilationCircle(ho_Skeleton5, out ho_DilationCircle, 2.5);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_DilationCircle, ho_RegionLeftUp, out ExpTmpOutVar_0);
              ho_RegionLeftUp.Dispose();
              ho_RegionLeftUp = ExpTmpOutVar_0;
            }
          }
          else
          {
            hv_MatchFlag.Dispose();
            hv_MatchFlag = 0;
          }
        }
      }
      // On the normal path all local objects and tuples are released here, while the outputs stay
      // with the caller.
      ho_RegionCell1.Dispose();
      ho_RegionCell11.Dispose();
      ho_RegionCross.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionLine1Opening.Dispose();
      ho_RegionCenter.Dispose();
      ho_RegionCentopen.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilationV.Dispose();
      ho_RegionError.Dispose();
      ho_DilationCircle.Dispose();
      ho_DilationCircle1.Dispose();
      ho_UnionContours.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionDifference.Dispose();

      hv_Area.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Number6.Dispose();
      hv_Area3.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_CircleArea.Dispose();
      hv_Row0.Dispose();
      hv_Column0.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error the same locals are released before rethrowing; the outputs are not
      // disposed here.
      ho_RegionCell1.Dispose();
      ho_RegionCell11.Dispose();
      ho_RegionCross.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionLine1Opening.Dispose();
      ho_RegionCenter.Dispose();
      ho_RegionCentopen.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilationV.Dispose();
      ho_RegionError.Dispose();
      ho_DilationCircle.Dispose();
      ho_DilationCircle1.Dispose();
      ho_UnionContours.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionDifference.Dispose();

      hv_Area.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Number6.Dispose();
      hv_Area3.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_CircleArea.Dispose();
      hv_Row0.Dispose();
      hv_Column0.Dispose();

      // The original exception is rethrown after cleanup, so callers see the HALCON error.
      throw HDevExpDefaultException;
    }
  }
}
