/*
 * Builds a region of long, roughly horizontal structures (ho_RegionH) and a companion region
 * (ho_RegionFingerInter) from HALCON input regions and eight points given as hv_RowJ/hv_ColumnJ.
 * The outlines of two quadrilaterals through those points are combined with the thin, wide parts
 * of ho_RegionFingers. The scale used is chosen from the largest row coordinate. The combined
 * region is smoothed with line-shaped structuring elements oriented along hv_i_AngleH, filtered by
 * width and scaled back. It is then cut along the left and right objects, the four corner regions
 * and skeleton pixels near the upper and lower edges of ho_o_RegionV4, and narrow pieces are
 * dropped. ho_RegionFingerInter is built from ho_RegionFingers, the final RegionH and edge bands
 * of ho_o_RegionV4; hv_ChangeShanXian is 2 when too few points arrive and 0 after a full run.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// The method never disposes its input objects; ho_RegionH, ho_RegionFingerInter and
  /// hv_ChangeShanXian are new objects the caller must dispose. hv_RowJ and hv_ColumnJ are read as
  /// matching point pairs at indices 0 to 7, and hv_i_AngleH is given in degrees and converted with
  /// TupleRad before use.
  /// </summary>
  public void Extract_HLines_Std(
      HObject ho_RegionFingers, HObject ho_o_RegionV4, HObject ho_ObjectSelectedLeft,
      HObject ho_ObjectSelectedRight, HObject ho_ObjectSelectedUp, HObject ho_ObjectSelectedDown,
      HObject ho_RegionLeftUp, HObject ho_RegionRightUp, HObject ho_RegionLeftDown,
      HObject ho_RegionRightDown, HObject ho_Skeleton1, HObject ho_Skeleton2, HObject ho_Skeleton3,
      HObject ho_Skeleton4, HObject ho_Skeleton5, HObject ho_Skeleton6, HObject ho_Skeleton7,
      HObject ho_Skeleton8, out HObject ho_RegionH, out HObject ho_RegionFingerInter, HTuple hv_NumberH,
      HTuple hv_RowJ, HTuple hv_ColumnJ, HTuple hv_i_AngleH, HTuple hv_PianBigFlag, out HTuple hv_ChangeShanXian)
  {
    // The out objects need a value before the first Dispose call on them further down, and C#
    // requires them to be assigned on every return path.
    HOperatorSet.GenEmptyObj(out ho_RegionH);
    HOperatorSet.GenEmptyObj(out ho_RegionFingerInter);
    // Slot 0 serves as scratch space: an operator writes its result there, the old object in the
    // variable is disposed, and the variable then takes the new object, so no operator writes into
    // the variable it reads from and each previous result is freed.
    HObject[] ExpCopyObj = new HObject[20];
    // Local iconic variables 
    HObject ho_RowJ1, ho_RowJ2, ho_RowJ1_Dilation, ho_RegionOpening, ho_RectAngle2;
    HObject ho_RegionH1, ho_RegionH3_Opening, ho_RegionH3_Opening1, ho_Rectangle;
    HObject ho_RegionH3, ho_SkeletonSide, ho_RegionDilation, ho_RegionDifference;
    HObject ho_RegionErosion, ho_RegionClosing, ho_RegionClosing1, ho_RegionH3_Closing;
    HObject ho_RegionH3_Dilation, ho_RegionH2, ho_ConnectedRegions, ho_Rectangle1;
    HObject ho_RegionFingers1, ho_RegionBorder, ho_RegionOpening1, ho_RegionClosing2;

    // Local control variables 
    HTuple hv_ZoomRate = new HTuple(), hv_Number = new HTuple();

    // Every local starts as an empty object so the unconditional Dispose calls on the return and
    // exception paths work even for locals that a branch never fills.
    HOperatorSet.GenEmptyObj(out ho_RowJ1);
    HOperatorSet.GenEmptyObj(out ho_RowJ2);
    HOperatorSet.GenEmptyObj(out ho_RowJ1_Dilation);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RectAngle2);
    HOperatorSet.GenEmptyObj(out ho_RegionH1);
    HOperatorSet.GenEmptyObj(out ho_RegionH3_Opening);
    HOperatorSet.GenEmptyObj(out ho_RegionH3_Opening1);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionH3);
    HOperatorSet.GenEmptyObj(out ho_SkeletonSide);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionH3_Closing);
    HOperatorSet.GenEmptyObj(out ho_RegionH3_Dilation);
    HOperatorSet.GenEmptyObj(out ho_RegionH2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    HOperatorSet.GenEmptyObj(out ho_RegionFingers1);
    HOperatorSet.GenEmptyObj(out ho_RegionBorder);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    hv_ChangeShanXian = new HTuple();
    try
    {
      // The polygons below index points 0 to 7, so fewer than eight row values end the call with
      // both regions empty and hv_ChangeShanXian set to 2; only the length of hv_RowJ is tested
      // here.
      if ((int)(new HTuple(((hv_RowJ.TupleLength())).TupleLess(8))) != 0)
      {
        // The outputs are recreated as empty regions and every local is disposed before this early
        // return.
        ho_RegionFingerInter.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionFingerInter);
        ho_RegionH.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionH);
        hv_ChangeShanXian.Dispose();
        hv_ChangeShanXian = 2;
        ho_RowJ1.Dispose();
        ho_RowJ2.Dispose();
        ho_RowJ1_Dilation.Dispose();
        ho_RegionOpening.Dispose();
        ho_RectAngle2.Dispose();
        ho_RegionH1.Dispose();
        ho_RegionH3_Opening.Dispose();
        ho_RegionH3_Opening1.Dispose();
        ho_Rectangle.Dispose();
        ho_RegionH3.Dispose();
        ho_SkeletonSide.Dispose();
        ho_RegionDilation.Dispose();
        ho_RegionDifference.Dispose();
        ho_RegionErosion.Dispose();
        ho_RegionClosing.Dispose();
        ho_RegionClosing1.Dispose();
        ho_RegionH3_Closing.Dispose();
        ho_RegionH3_Dilation.Dispose();
        ho_RegionH2.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_Rectangle1.Dispose();
        ho_RegionFingers1.Dispose();
        ho_RegionBorder.Dispose();
        ho_RegionOpening1.Dispose();
        ho_RegionClosing2.Dispose();

        hv_ZoomRate.Dispose();
        hv_Number.Dispose();

        return;
      }


      // HDevDisposeHelper releases the temporary tuples made by TupleSelect and TupleConcat inside
      // the block when the block ends.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RowJ1.Dispose();
        // The first quadrilateral runs through points 1, 2, 3 and 4 in that order; the point order
        // fixes the outline, so reordering the points can make it cross itself.
        HOperatorSet.GenRegionPolygon(out ho_RowJ1, hv_RowJ.TupleSelect(1).TupleConcat(
            hv_RowJ.TupleSelect(2)).TupleConcat(hv_RowJ.TupleSelect(3)).TupleConcat(hv_RowJ.TupleSelect(
            4)), hv_ColumnJ.TupleSelect(1).TupleConcat(hv_ColumnJ.TupleSelect(2)).TupleConcat(
            hv_ColumnJ.TupleSelect(3)).TupleConcat(hv_ColumnJ.TupleSelect(4)));
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RowJ2.Dispose();
        // The second quadrilateral uses the remaining points 0, 7, 6 and 5, walking them in
        // reverse index order.
        HOperatorSet.GenRegionPolygon(out ho_RowJ2, hv_RowJ.TupleSelect(0).TupleConcat(
            hv_RowJ.TupleSelect(7)).TupleConcat(hv_RowJ.TupleSelect(6)).TupleConcat(hv_RowJ.TupleSelect(
            5)), hv_ColumnJ.TupleSelect(0).TupleConcat(hv_ColumnJ.TupleSelect(7)).TupleConcat(
            hv_ColumnJ.TupleSelect(6)).TupleConcat(hv_ColumnJ.TupleSelect(5)));
      }
      ho_RowJ1_Dilation.Dispose();
      // The two polygon outlines are merged, then grown by 1 column and 5 rows (width first, then
      // height), so each edge becomes a band reaching 2 rows up and 2 rows down.
      HOperatorSet.Union2(ho_RowJ1, ho_RowJ2, out ho_RowJ1_Dilation);
      HOperatorSet.DilationRectangle1(ho_RowJ1_Dilation, out ExpCopyObj[0], 1, 5);
      ho_RowJ1_Dilation.Dispose();
      ho_RowJ1_Dilation = ExpCopyObj[0];
      ho_RegionOpening.Dispose();
      // The 7 wide, 9 tall opening keeps only the parts of RegionFingers that can hold such a
      // block. Growing those parts by 11 columns and subtracting them leaves the parts thinner
      // than 9 rows, plus anything more than 5 columns to the side of a thick part.
      HOperatorSet.OpeningRectangle1(ho_RegionFingers, out ho_RegionOpening, 7, 9);
      ho_RectAngle2.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening, out ho_RectAngle2, 11, 1);
      ho_RegionH.Dispose();
      HOperatorSet.Difference(ho_RegionFingers, ho_RectAngle2, out ho_RegionH);
      // The 10 wide, 1 tall opening keeps only horizontal runs of at least 10 pixels, dropping
      // vertical slivers and specks.
      HOperatorSet.OpeningRectangle1(ho_RegionH, out ExpCopyObj[0], 10, 1);
      ho_RegionH.Dispose();
      ho_RegionH = ExpCopyObj[0];
      ho_RegionH1.Dispose();
      // Skeleton1 and Skeleton2, clipped to ho_o_RegionV4, are added to the candidate line region.
      HOperatorSet.Union2(ho_Skeleton1, ho_Skeleton2, out ho_RegionH1);
      HOperatorSet.Intersection(ho_RegionH1, ho_o_RegionV4, out ExpCopyObj[0]);
      ho_RegionH1.Dispose();
      ho_RegionH1 = ExpCopyObj[0];
      HOperatorSet.Union2(ho_RegionH, ho_RegionH1, out ExpCopyObj[0]);
      ho_RegionH.Dispose();
      ho_RegionH = ExpCopyObj[0];
      // When the largest row exceeds 3000, ZoomRate is 2 and the work is done at half size (2 *
      // 0.25 = 0.5); otherwise ZoomRate is 4 and the factor is 1. The final zoom by 4 / ZoomRate
      // (2 or 1) restores input scale in both branches, so sizes in this branch are half-size
      // pixels.
      if ((int)(new HTuple(((hv_RowJ.TupleMax())).TupleGreater(3000))) != 0)
      {
        hv_ZoomRate.Dispose();
        hv_ZoomRate = 2;
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH3_Opening.Dispose();
          // The polygon band is scaled on its own so it can be merged in after the line region has
          // been opened.
          HOperatorSet.ZoomRegion(ho_RowJ1_Dilation, out ho_RegionH3_Opening, hv_ZoomRate * 0.25,
              hv_ZoomRate * 0.25);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH3_Opening1.Dispose();
          HOperatorSet.ZoomRegion(ho_RegionH, out ho_RegionH3_Opening1, hv_ZoomRate * 0.25,
              hv_ZoomRate * 0.25);
        }
        // Growing by 3 rows joins pieces of one line that lie a row or so apart before the
        // oriented closing.
        HOperatorSet.DilationRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 1, 3);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // GenRectangle2 takes row, column, angle in radians, half length and half width; a half
          // width of 0.01 turns each element into a segment along hv_i_AngleH. A half length of 5
          // gives about 11 pixels for bridging gaps along that direction. The centre position
          // cancels out in an opening or closing.
          HOperatorSet.GenRectangle2(out ho_Rectangle, 2, 2, hv_i_AngleH.TupleRad(), 5, 0.01);
        }
        HOperatorSet.Closing(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // Half length ZoomRate * 2 * 4 - 1 = 15, so the opening removes anything that cannot
          // hold a segment about 31 pixels long at that angle.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_ZoomRate * 5, hv_ZoomRate * 5,
              hv_i_AngleH.TupleRad(), hv_ZoomRate * 2 * 4 - 1, 0.01);
        }
        HOperatorSet.Opening(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        // The scaled polygon band is added after the opening so that the opening cannot erase it.
        HOperatorSet.Union2(ho_RegionH3_Opening, ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // Half length 2 * 2 * 31 - 1 = 123. Closing and then opening with this one segment first
          // bridges gaps along the angle up to about its length, then removes everything shorter
          // than about 247 pixels.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_ZoomRate * 51, hv_ZoomRate * 51,
              hv_i_AngleH.TupleRad(), hv_ZoomRate * 2 * 31 - 1, 0.01);
        }
        HOperatorSet.Closing(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.Opening(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        // Components are split apart and only those with a bounding-box width of at least 700 are
        // kept; at half size that is 1400 pixels at input scale.
        HOperatorSet.Connection(ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.SelectShape(ho_RegionH3_Opening1, out ExpCopyObj[0], "width", "and", 700,
            99999);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        // A 3-row closing joins kept pieces separated by a single row, and the union turns the
        // components back into one region.
        HOperatorSet.ClosingRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 1, 3);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.Union1(ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        ho_RegionH3.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegionH3_Opening1, out ho_RegionH3, 1, 3);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH.Dispose();
          // Back to input size: 4 / 2 = 2 times the half-size region.
          HOperatorSet.ZoomRegion(ho_RegionH3_Opening1, out ho_RegionH, 4 / hv_ZoomRate,
              4 / hv_ZoomRate);
        }
        ho_SkeletonSide.Dispose();
        // The skeleton of the left object, widened to 3 columns, is cut out of RegionH, so lines
        // crossing that object are split there.
        HOperatorSet.Skeleton(ho_ObjectSelectedLeft, out ho_SkeletonSide);
        HOperatorSet.DilationRectangle1(ho_SkeletonSide, out ExpCopyObj[0], 3, 1);
        ho_SkeletonSide.Dispose();
        ho_SkeletonSide = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_SkeletonSide, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RowJ1.Dispose();
          // A two-point polygon is the segment from point 6 to point 7. The part of it outside the
          // left object (grown 5 columns to each side and 2 rows up and down) is thickened 3x3 and
          // removed from RegionH.
          HOperatorSet.GenRegionPolygon(out ho_RowJ1, hv_RowJ.TupleSelect(6).TupleConcat(
              hv_RowJ.TupleSelect(7)), hv_ColumnJ.TupleSelect(6).TupleConcat(hv_ColumnJ.TupleSelect(
              7)));
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedLeft, out ho_RegionDilation, 11, 5);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RowJ1, ho_RegionDilation, out ho_RegionDifference);
        HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpCopyObj[0], 3, 3);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_SkeletonSide.Dispose();
        // The same two cuts follow for the right object, this time using the segment from point 2
        // to point 3.
        HOperatorSet.Skeleton(ho_ObjectSelectedRight, out ho_SkeletonSide);
        HOperatorSet.DilationRectangle1(ho_SkeletonSide, out ExpCopyObj[0], 3, 1);
        ho_SkeletonSide.Dispose();
        ho_SkeletonSide = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_SkeletonSide, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RowJ1.Dispose();
          HOperatorSet.GenRegionPolygon(out ho_RowJ1, hv_RowJ.TupleSelect(2).TupleConcat(
              hv_RowJ.TupleSelect(3)), hv_ColumnJ.TupleSelect(2).TupleConcat(hv_ColumnJ.TupleSelect(
              3)));
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedRight, out ho_RegionDilation, 11, 5);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RowJ1, ho_RegionDilation, out ho_RegionDifference);
        HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpCopyObj[0], 3, 3);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        // The four corner regions are subtracted one after another; set differences applied in
        // sequence give the same result in any order.
        HOperatorSet.Difference(ho_RegionH, ho_RegionRightDown, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionLeftDown, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionRightUp, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionLeftUp, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_RowJ1_Dilation.Dispose();
        // Skeleton5 to Skeleton8 are merged into RowJ1_Dilation, whose earlier polygon band has
        // already been used by this point.
        HOperatorSet.Union2(ho_Skeleton5, ho_Skeleton6, out ho_RowJ1_Dilation);
        HOperatorSet.Union2(ho_RowJ1_Dilation, ho_Skeleton7, out ExpCopyObj[0]);
        ho_RowJ1_Dilation.Dispose();
        ho_RowJ1_Dilation = ExpCopyObj[0];
        HOperatorSet.Union2(ho_RowJ1_Dilation, ho_Skeleton8, out ExpCopyObj[0]);
        ho_RowJ1_Dilation.Dispose();
        ho_RowJ1_Dilation = ExpCopyObj[0];
        ho_RegionErosion.Dispose();
        // ho_o_RegionV4 minus its 1x75 erosion leaves bands within 37 rows of its upper and lower
        // edges. The 75x5 opening keeps only band parts at least 75 wide and 5 tall.
        HOperatorSet.ErosionRectangle1(ho_o_RegionV4, out ho_RegionErosion, 1, 75);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_o_RegionV4, ho_RegionErosion, out ho_RegionDifference);
        HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ExpCopyObj[0], 75, 5);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        // Only skeleton pixels lying inside those edge bands are cut from RegionH.
        HOperatorSet.Intersection(ho_RowJ1_Dilation, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_RegionClosing.Dispose();
        // This last filter works at input scale: components narrower than 100 pixels are dropped
        // and the rest are merged back into RegionH.
        HOperatorSet.Connection(ho_RegionH, out ho_RegionClosing);
        ho_RegionClosing1.Dispose();
        HOperatorSet.SelectShape(ho_RegionClosing, out ho_RegionClosing1, "width", "and", 100,
            99999);
        ho_RegionH.Dispose();
        HOperatorSet.Union1(ho_RegionClosing1, out ho_RegionH);
      }
      else
      {
        hv_ZoomRate.Dispose();
        // In this branch ZoomRate 4 gives a factor of 4 * 0.25 = 1, so the ZoomRegion calls keep
        // the size and all sizes are input pixels.
        hv_ZoomRate = 4;
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH3_Opening.Dispose();
          HOperatorSet.ZoomRegion(ho_RowJ1_Dilation, out ho_RegionH3_Opening, hv_ZoomRate * 0.25,
              hv_ZoomRate * 0.25);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH3_Opening1.Dispose();
          HOperatorSet.ZoomRegion(ho_RegionH, out ho_RegionH3_Opening1, hv_ZoomRate * 0.25,
              hv_ZoomRate * 0.25);
        }
        // The growth here is 2 rows, compared with 3 in the half-size branch.
        HOperatorSet.DilationRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 1, 2);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, 2, 2, hv_i_AngleH.TupleRad(), 5, 0.01);
        }
        HOperatorSet.Closing(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // A half length of 9 means the opening needs about 19 pixels along the angle. Its result
          // is kept in RegionH3_Closing because later steps intersect with it again.
          HOperatorSet.GenRectangle2(out ho_Rectangle, 5, 5, hv_i_AngleH.TupleRad(), 9, 0.01);
        }
        ho_RegionH3_Closing.Dispose();
        HOperatorSet.Opening(ho_RegionH3_Opening1, ho_Rectangle, out ho_RegionH3_Closing);
        ho_RegionH3_Opening1.Dispose();
        // As in the other branch, the polygon band joins after the opening, while the opened-only
        // region stays in RegionH3_Closing.
        HOperatorSet.Union2(ho_RegionH3_Opening, ho_RegionH3_Closing, out ho_RegionH3_Opening1);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          // This branch uses 0.9 times hv_i_AngleH, so 10 degrees becomes 9. The closing half
          // length is 4 * 2 * 21 - 1 = 167; the opening that follows uses 4 * 2 * 11 - 1 = 87, so
          // only pieces about 175 pixels long survive.
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_ZoomRate * 31, hv_ZoomRate * 31,
              (hv_i_AngleH * 0.9).TupleRad(), hv_ZoomRate * 2 * 21 - 1, 0.01);
        }
        HOperatorSet.Closing(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_ZoomRate * 21, hv_ZoomRate * 21,
              (hv_i_AngleH * 0.9).TupleRad(), hv_ZoomRate * 2 * 11 - 1, 0.01);
        }
        HOperatorSet.Opening(ho_RegionH3_Opening1, ho_Rectangle, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.Connection(ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        // The same 700 width limit applies, but here it is measured in input pixels.
        HOperatorSet.SelectShape(ho_RegionH3_Opening1, out ExpCopyObj[0], "width", "and", 700,
            99999);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.ClosingRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 1, 3);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.Union1(ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        ho_RegionH3_Dilation.Dispose();
        // RegionH2 takes the opened line pixels inside the kept components, widens them 2 rows up
        // and down, and clips them to RegionH3_Closing again, so all its pixels come from the
        // opened region.
        HOperatorSet.Intersection(ho_RegionH3_Opening1, ho_RegionH3_Closing, out ho_RegionH3_Dilation);
        HOperatorSet.DilationRectangle1(ho_RegionH3_Dilation, out ExpCopyObj[0], 1, 5);
        ho_RegionH3_Dilation.Dispose();
        ho_RegionH3_Dilation = ExpCopyObj[0];
        ho_RegionH2.Dispose();
        HOperatorSet.Intersection(ho_RegionH3_Dilation, ho_RegionH3_Closing, out ho_RegionH2);
        // What is left of the kept region outside that widened band is cleaned up: the 1x2 opening
        // drops parts only 1 row tall, and the 3x1 opening drops runs narrower than 3 columns.
        HOperatorSet.Difference(ho_RegionH3_Opening1, ho_RegionH3_Dilation, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.OpeningRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 1, 2);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.OpeningRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 3, 1);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        // The two parts are merged, and a 5-column closing fills horizontal gaps of up to 4
        // pixels.
        HOperatorSet.Union2(ho_RegionH2, ho_RegionH3_Opening1, out ExpCopyObj[0]);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        HOperatorSet.ClosingRectangle1(ho_RegionH3_Opening1, out ExpCopyObj[0], 5, 1);
        ho_RegionH3_Opening1.Dispose();
        ho_RegionH3_Opening1 = ExpCopyObj[0];
        ho_RegionH3.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegionH3_Opening1, out ho_RegionH3, 1, 3);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionH.Dispose();
          // 4 / 4 = 1, so the region keeps its size.
          HOperatorSet.ZoomRegion(ho_RegionH3_Opening1, out ho_RegionH, 4 / hv_ZoomRate, 4 / hv_ZoomRate);
        }
        // From here on the cuts match the half-size branch step for step, using the same sizes.
        ho_SkeletonSide.Dispose();
        HOperatorSet.Skeleton(ho_ObjectSelectedLeft, out ho_SkeletonSide);
        HOperatorSet.DilationRectangle1(ho_SkeletonSide, out ExpCopyObj[0], 3, 1);
        ho_SkeletonSide.Dispose();
        ho_SkeletonSide = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_SkeletonSide, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RowJ1.Dispose();
          HOperatorSet.GenRegionPolygon(out ho_RowJ1, hv_RowJ.TupleSelect(6).TupleConcat(
              hv_RowJ.TupleSelect(7)), hv_ColumnJ.TupleSelect(6).TupleConcat(hv_ColumnJ.TupleSelect(
              7)));
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedLeft, out ho_RegionDilation, 11, 5);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RowJ1, ho_RegionDilation, out ho_RegionDifference);
        HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpCopyObj[0], 3, 3);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_SkeletonSide.Dispose();
        HOperatorSet.Skeleton(ho_ObjectSelectedRight, out ho_SkeletonSide);
        HOperatorSet.DilationRectangle1(ho_SkeletonSide, out ExpCopyObj[0], 3, 1);
        ho_SkeletonSide.Dispose();
        ho_SkeletonSide = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_SkeletonSide, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RowJ1.Dispose();
          HOperatorSet.GenRegionPolygon(out ho_RowJ1, hv_RowJ.TupleSelect(2).TupleConcat(
              hv_RowJ.TupleSelect(3)), hv_ColumnJ.TupleSelect(2).TupleConcat(hv_ColumnJ.TupleSelect(
              3)));
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedRight, out ho_RegionDilation, 11, 5);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RowJ1, ho_RegionDilation, out ho_RegionDifference);
        HOperatorSet.DilationRectangle1(ho_RegionDifference, out ExpCopyObj[0], 3, 3);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionRightDown, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionLeftDown, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionRightUp, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionLeftUp, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_RowJ1_Dilation.Dispose();
        HOperatorSet.Union2(ho_Skeleton5, ho_Skeleton6, out ho_RowJ1_Dilation);
        HOperatorSet.Union2(ho_RowJ1_Dilation, ho_Skeleton7, out ExpCopyObj[0]);
        ho_RowJ1_Dilation.Dispose();
        ho_RowJ1_Dilation = ExpCopyObj[0];
        HOperatorSet.Union2(ho_RowJ1_Dilation, ho_Skeleton8, out ExpCopyObj[0]);
        ho_RowJ1_Dilation.Dispose();
        ho_RowJ1_Dilation = ExpCopyObj[0];
        ho_RegionErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_o_RegionV4, out ho_RegionErosion, 1, 75);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_o_RegionV4, ho_RegionErosion, out ho_RegionDifference);
        HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ExpCopyObj[0], 75, 5);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Intersection(ho_RowJ1_Dilation, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpCopyObj[0];
        HOperatorSet.Difference(ho_RegionH, ho_RegionDifference, out ExpCopyObj[0]);
        ho_RegionH.Dispose();
        ho_RegionH = ExpCopyObj[0];
        ho_RegionClosing.Dispose();
        HOperatorSet.Connection(ho_RegionH, out ho_RegionClosing);
        ho_RegionClosing1.Dispose();
        // Unlike the other branch, the width limit here is 350 pixels instead of 100.
        HOperatorSet.SelectShape(ho_RegionClosing, out ho_RegionClosing1, "width", "and", 350,
            99999);
        ho_RegionH.Dispose();
        HOperatorSet.Union1(ho_RegionClosing1, out ho_RegionH);
      }
      // This point is reached only when the guard passed and no operator threw, so 0 marks a
      // completed run.
      hv_ChangeShanXian.Dispose();
      hv_ChangeShanXian = 0;
      ho_RegionFingerInter.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegionFingerInter);

      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionH, out ho_ConnectedRegions);
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_ConnectedRegions, out hv_Number);
      ho_Rectangle1.Dispose();
      // Rectangle1 starts as the overlap of the final RegionH with ho_RegionFingers.
      HOperatorSet.Intersection(ho_RegionH, ho_RegionFingers, out ho_Rectangle1);
      ho_RegionFingers1.Dispose();
      // ho_o_RegionV4 minus its 1x51 erosion gives bands within 25 rows of its upper and lower
      // edges, and the 51x1 opening keeps runs at least 51 wide.
      HOperatorSet.ErosionRectangle1(ho_o_RegionV4, out ho_RegionFingers1, 1, 51);
      HOperatorSet.Difference(ho_o_RegionV4, ho_RegionFingers1, out ExpCopyObj[0]);
      ho_RegionFingers1.Dispose();
      ho_RegionFingers1 = ExpCopyObj[0];
      HOperatorSet.OpeningRectangle1(ho_RegionFingers1, out ExpCopyObj[0], 51, 1);
      ho_RegionFingers1.Dispose();
      ho_RegionFingers1 = ExpCopyObj[0];
      ho_RegionBorder.Dispose();
      // ho_o_RegionV4 minus its 101x1 erosion gives bands within 50 columns of its left and right
      // edges. Only the overlap of both bands is kept, parts under 3 rows tall are dropped, and
      // the result is limited to Rectangle1.
      HOperatorSet.ErosionRectangle1(ho_o_RegionV4, out ho_RegionBorder, 101, 1);
      HOperatorSet.Difference(ho_o_RegionV4, ho_RegionBorder, out ExpCopyObj[0]);
      ho_RegionBorder.Dispose();
      ho_RegionBorder = ExpCopyObj[0];
      HOperatorSet.Intersection(ho_RegionFingers1, ho_RegionBorder, out ExpCopyObj[0]);
      ho_RegionFingers1.Dispose();
      ho_RegionFingers1 = ExpCopyObj[0];
      HOperatorSet.OpeningRectangle1(ho_RegionFingers1, out ExpCopyObj[0], 1, 3);
      ho_RegionFingers1.Dispose();
      ho_RegionFingers1 = ExpCopyObj[0];
      HOperatorSet.Intersection(ho_RegionFingers1, ho_Rectangle1, out ExpCopyObj[0]);
      ho_RegionFingers1.Dispose();
      ho_RegionFingers1 = ExpCopyObj[0];
      ho_RegionOpening1.Dispose();
      // The openings and closing keep horizontal runs at least 15 wide, after first dropping runs
      // under 7 and bridging gaps of up to 10 pixels.
      HOperatorSet.OpeningRectangle1(ho_Rectangle1, out ho_RegionOpening1, 7, 1);
      ho_RegionClosing2.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_RegionClosing2, 11, 1);
      ho_Rectangle1.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_Rectangle1, 15, 1);

      ho_RegionFingerInter.Dispose();
      // RegionFingerInter is ho_RegionFingers clipped to those runs, plus the edge-band pieces
      // held in RegionFingers1.
      HOperatorSet.Intersection(ho_RegionFingers, ho_Rectangle1, out ho_RegionFingerInter);
      HOperatorSet.Union2(ho_RegionFingerInter, ho_RegionFingers1, out ExpCopyObj[0]);
      ho_RegionFingerInter.Dispose();
      ho_RegionFingerInter = ExpCopyObj[0];

      // On the normal path every local is released here; the out objects are left for the caller.
      ho_RowJ1.Dispose();
      ho_RowJ2.Dispose();
      ho_RowJ1_Dilation.Dispose();
      ho_RegionOpening.Dispose();
      ho_RectAngle2.Dispose();
      ho_RegionH1.Dispose();
      ho_RegionH3_Opening.Dispose();
      ho_RegionH3_Opening1.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionH3.Dispose();
      ho_SkeletonSide.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionH3_Closing.Dispose();
      ho_RegionH3_Dilation.Dispose();
      ho_RegionH2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionFingers1.Dispose();
      ho_RegionBorder.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionClosing2.Dispose();

      hv_ZoomRate.Dispose();
      hv_Number.Dispose();
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error every local is disposed before the exception is thrown again.
      ho_RowJ1.Dispose();
      ho_RowJ2.Dispose();
      ho_RowJ1_Dilation.Dispose();
      ho_RegionOpening.Dispose();
      ho_RectAngle2.Dispose();
      ho_RegionH1.Dispose();
      ho_RegionH3_Opening.Dispose();
      ho_RegionH3_Opening1.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionH3.Dispose();
      ho_SkeletonSide.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionH3_Closing.Dispose();
      ho_RegionH3_Dilation.Dispose();
      ho_RegionH2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionFingers1.Dispose();
      ho_RegionBorder.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionClosing2.Dispose();

      hv_ZoomRate.Dispose();
      hv_Number.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
