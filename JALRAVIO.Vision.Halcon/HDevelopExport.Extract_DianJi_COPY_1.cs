/*
 * Finds bright blobs lying between gaps of the busbar region in a background-subtracted, rotated
 * copy of the global image gImage1. It checks them band by band against per-row size limits and
 * compares each column strip with two neighbouring strips. All work happens in a frame rotated by
 * minus gAngleH about (1280, 1280). RegionStdDJ, RegionDJMiss, RegionDJMore, RegionZhuMiss,
 * RegionZhuMore and RegionPlusDJ are rotated back by plus gAngleH before returning. Column strips
 * come from interpolating between transformed RowJ/ColumnJ points with ScaleColumn, and row bands
 * from RowJi. When the blob area is 100 pixels or less, only the bridged gap region is reported as
 * missing.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ho_ImageOpeningV is subtracted from gImage1, ho_RegionBusbars limits where blobs are searched,
  /// and ho_ImageO1 is only handed on to PianJiY_COPY_1. The RowJ/ColumnJ globals must hold at
  /// least eight points, because indices 0 to 7 are read. Every per-row limit tuple (MinheightJi,
  /// MaxheightJi, MinWidthJi, MaxWidthJi and, for type 2, MinWidthJi2 and MaxWidthJi2) is indexed
  /// by the same position as RowJi, so it must be at least that long.
  /// </summary>
  public void Extract_DianJi_COPY_1(HObject ho_ImageOpeningV, HObject ho_RegionBusbars, 
      HObject ho_ImageO1, out HObject ho_RegionStdDJ, out HObject ho_RegionDJMiss, 
      out HObject ho_RegionDJMore, out HObject ho_EmptyRegionPian, out HObject ho_RegionZhuMiss, 
      out HObject ho_RegionZhuMore, out HObject ho_RegionPlusDJ, out HTuple hv_PianJiY, 
      out HTuple hv_PianJiX, out HTuple hv_ChangeShanXian)
  {



    // Local iconic variables 

    HObject ho_ImageSub, ho_ImageAffineTrans, ho_RegionAffineTrans;
    HObject ho_RegionDilation, ho_RegionErosion, ho_RegionDifference;
    HObject ho_ImageReduced, ho_Region, ho_ConnectedRegions, ho_RegionClosing;
    HObject ho_RegionErosion1, ho_RegionIntersection, ho_RegionClosing1;
    HObject ho_RegionDifference1, ho_RegionDianJi, ho_Rectangle, ho_Rectangle1;
    HObject ho_RegionMoreAll, ho_RegionStdAll;
    // Locals that are first really used inside the loops still get an empty object below, so the
    // blanket Dispose calls at the end run on real objects whichever branches were taken.
    HObject ho_RectanglePian = null, ho_RegionIntersection2 = null;
    HObject ho_RegionIntersection3 = null, ho_ConnectedRegions1 = null;
    HObject ho_SelectedRegions = null, ho_RegionDilation1 = null;
    HObject ho_RegionDifference2 = null, ho_RegionDifference3 = null;
    HObject ho_RegionIntersection4 = null, ho_RegionTrans = null;
    HObject ho_Rectangle2 = null, ho_RegionDifference4 = null;
    HObject ho_RegionDilation2 = null, ho_RegionClosing2 = null;
    HObject ho_RegionOpening = null, ho_RegionDilation3 = null;
    HObject ho_RegionDifference5 = null, ho_ConnectedRegions2 = null;
    HObject ho_RegionIntersection5 = null, ho_ObjectSelected = null;
    HObject ho_RegionIntersection6 = null, ho_RegionClosing3 = null;
    HObject ho_ObjectSelected1 = null, ho_ObjectSelected2 = null;
    HObject ho_RegionMoved = null;

    // Local control variables 

    HTuple hv_HomMat2DIdentity = new HTuple(), hv_HomMat2DRotate = new HTuple();
    HTuple hv_RowTrans = new HTuple(), hv_ColTrans = new HTuple();
    HTuple hv_ColumnA = new HTuple(), hv_RowA = new HTuple();
    HTuple hv_ColumnB = new HTuple(), hv_RowB = new HTuple();
    HTuple hv_Angle = new HTuple(), hv_ColumnCenter = new HTuple();
    HTuple hv_RowCenter = new HTuple(), hv_Values1 = new HTuple();
    HTuple hv_Values2 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Ix = new HTuple(), hv_Area1 = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Values3 = new HTuple(), hv_Row2 = new HTuple();
    HTuple hv_Column2 = new HTuple(), hv_DifferC = new HTuple();
    HTuple hv_UseX = new HTuple(), hv_DifferAbs = new HTuple();
    HTuple hv_Indices = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionStdDJ);
    HOperatorSet.GenEmptyObj(out ho_RegionDJMiss);
    HOperatorSet.GenEmptyObj(out ho_RegionDJMore);
    HOperatorSet.GenEmptyObj(out ho_EmptyRegionPian);
    HOperatorSet.GenEmptyObj(out ho_RegionZhuMiss);
    HOperatorSet.GenEmptyObj(out ho_RegionZhuMore);
    HOperatorSet.GenEmptyObj(out ho_RegionPlusDJ);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_ImageAffineTrans);
    HOperatorSet.GenEmptyObj(out ho_RegionAffineTrans);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionDianJi);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    HOperatorSet.GenEmptyObj(out ho_RegionMoreAll);
    HOperatorSet.GenEmptyObj(out ho_RegionStdAll);
    HOperatorSet.GenEmptyObj(out ho_RectanglePian);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
    HOperatorSet.GenEmptyObj(out ho_RegionTrans);
    HOperatorSet.GenEmptyObj(out ho_Rectangle2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection5);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection6);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected2);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    // Output tuples get fresh empty tuples here and are overwritten with 0 inside the try, before
    // either branch can change them.
    hv_PianJiY = new HTuple();
    hv_PianJiX = new HTuple();
    hv_ChangeShanXian = new HTuple();
    try
    {
      //////角度旋转 FOV坐标系转化为图像坐标系
      hv_HomMat2DIdentity.Dispose();
      // The identity matrix is the start for the rotation; the same pivot (1280, 1280) is used
      // again for the reverse rotation at the end, so the two matrices undo each other.
      HOperatorSet.HomMat2dIdentity(out hv_HomMat2DIdentity);
      using (new HDevDisposeHelper())
      {
        hv_HomMat2DRotate.Dispose();
        // gAngleH is negated and converted from degrees to radians by TupleRad. For example, 2
        // degrees becomes a rotation of about -0.0349 rad.
        HOperatorSet.HomMat2dRotate(hv_HomMat2DIdentity, -ExpGetGlobalVar_gAngleH().TupleRad()
            , 1280, 1280, out hv_HomMat2DRotate);
      }
      //////去直线条->处理底图
      ho_ImageSub.Dispose();
      // With factor 1 and offset 0 each pixel becomes gImage1 minus ImageOpeningV. For byte
      // images, negative results clip to 0, so 150 - 90 gives 60 but 80 - 100 gives 0.
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage1(), ho_ImageOpeningV, out ho_ImageSub, 
          1, 0);
      ho_ImageAffineTrans.Dispose();
      // "false" keeps the original image size, so rotated coordinates stay in the same pixel grid
      // as the rotated regions and the later back-rotation.
      HOperatorSet.AffineTransImage(ho_ImageSub, out ho_ImageAffineTrans, hv_HomMat2DRotate, 
          "bilinear", "false");
      ho_RegionAffineTrans.Dispose();
      // The busbar region goes through the same matrix so it stays aligned with the rotated image;
      // nearest neighbour keeps region pixels on the grid.
      HOperatorSet.AffineTransRegion(ho_RegionBusbars, out ho_RegionAffineTrans, hv_HomMat2DRotate, 
          "nearest_neighbor");
      //////电极匹配
      ho_RegionDilation.Dispose();
      // A 3-wide, 1-high dilation adds one column on each side of every busbar edge, and the
      // matching erosion removes one. Their difference is a two-column band along each vertical
      // edge. For a busbar over columns 100..119, the band is columns 99-100 and 119-120.
      HOperatorSet.DilationRectangle1(ho_RegionAffineTrans, out ho_RegionDilation, 
          3, 1);
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionAffineTrans, out ho_RegionErosion, 
          3, 1);
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_RegionDilation, ho_RegionErosion, out ho_RegionDifference);
      ho_ImageReduced.Dispose();
      // The threshold below only looks inside the dilated busbar, so bright pixels elsewhere in
      // the subtracted image are ignored.
      HOperatorSet.ReduceDomain(ho_ImageAffineTrans, ho_RegionDilation, out ho_ImageReduced);
      ho_Region.Dispose();
      // Pixels at 60 or above in the subtracted image count as bright.
      HOperatorSet.Threshold(ho_ImageReduced, out ho_Region, 60, 255);
      {
        HObject ExpTmpOutVar_0;
        // Opening with height 7 drops bright bits shorter than 7 rows. The closing with height 5
        // that follows bridges vertical gaps of up to 4 rows; running the opening first keeps
        // short noise from being joined.
        HOperatorSet.OpeningRectangle1(ho_Region, out ExpTmpOutVar_0, 1, 7);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region, out ExpTmpOutVar_0, 1, 5);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only bright pixels inside the two-column edge band survive, so this marks bright
        // material along busbar edges.
        HOperatorSet.Intersection(ho_Region, ho_RegionDifference, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
      }
      ho_RegionAffineTrans.Dispose();
      // RegionAffineTrans is reused here: it now holds the eroded busbar core plus the bright edge
      // pixels. The 2x1 closing merges single-column seams between the two parts.
      HOperatorSet.Union2(ho_Region, ho_RegionErosion, out ho_RegionAffineTrans);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionAffineTrans, out ExpTmpOutVar_0, 2, 
            1);
        ho_RegionAffineTrans.Dispose();
        ho_RegionAffineTrans = ExpTmpOutVar_0;
      }
      ho_ConnectedRegions.Dispose();
      // Splitting into components before the 41x41 closing closes each busbar piece on its own, so
      // separate pieces are not merged across the gap between them.
      HOperatorSet.Connection(ho_RegionAffineTrans, out ho_ConnectedRegions);
      ho_RegionClosing.Dispose();
      // The closing fills holes and notches smaller than roughly 41 pixels, giving a solid
      // envelope per piece. After the union, RegionClosing is reused later as the envelope for
      // intersections and for the column strips.
      HOperatorSet.ClosingRectangle1(ho_ConnectedRegions, out ho_RegionClosing, 41, 
          41);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionClosing, out ExpTmpOutVar_0);
        ho_RegionClosing.Dispose();
        ho_RegionClosing = ExpTmpOutVar_0;
      }
      ho_RegionErosion1.Dispose();
      // Eroding by height 7 trims about three rows off the top and bottom of the envelope, so its
      // ends are not reported as gaps.
      HOperatorSet.ErosionRectangle1(ho_RegionClosing, out ho_RegionErosion1, 1, 7);
      ho_RegionDifference.Dispose();
      // Envelope minus busbar material leaves the gaps where neither core nor bright edge pixels
      // were found.
      HOperatorSet.Difference(ho_RegionErosion1, ho_RegionAffineTrans, out ho_RegionDifference);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only gaps at least 6 columns wide are kept; narrower slits are treated as not being
        // gaps.
        HOperatorSet.SelectShape(ho_RegionDifference, out ExpTmpOutVar_0, "width", 
            "and", 6, 99999);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionDifference, out ExpTmpOutVar_0);
        ho_RegionDifference.Dispose();
        ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_RegionIntersection.Dispose();
      // A 1x111 closing joins gaps that are stacked vertically up to 110 rows apart, so
      // RegionIntersection holds the gaps plus the stretches between them.
      HOperatorSet.ClosingRectangle1(ho_RegionDifference, out ho_RegionIntersection, 
          1, 111);
      ho_RegionClosing1.Dispose();
      // The 300x1 closing joins pieces in the same rows up to 299 columns apart. The 35x1 opening
      // after it keeps only rows whose joined run is at least 35 columns wide.
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection, out ho_RegionClosing1, 
          300, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ExpTmpOutVar_0, 35, 
            1);
        ho_RegionClosing1.Dispose();
        ho_RegionClosing1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Intersecting with the unclosed region restores the original outline while dropping parts
        // in rows that failed the width filter.
        HOperatorSet.Intersection(ho_RegionIntersection, ho_RegionClosing1, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      ho_RegionClosing1.Dispose();
      // The same filter in the vertical direction: closing with height 400 and opening with height
      // 25 keep only columns whose joined run is at least 25 rows tall.
      HOperatorSet.ClosingRectangle1(ho_RegionIntersection, out ho_RegionClosing1, 
          1, 400);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ExpTmpOutVar_0, 1, 
            25);
        ho_RegionClosing1.Dispose();
        ho_RegionClosing1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionIntersection, ho_RegionClosing1, out ExpTmpOutVar_0);
        ho_RegionIntersection.Dispose();
        ho_RegionIntersection = ExpTmpOutVar_0;
      }
      ho_RegionDifference1.Dispose();
      // Removing the raw gaps leaves only the bridged stretches between them, which are the places
      // searched for blobs.
      HOperatorSet.Difference(ho_RegionIntersection, ho_RegionDifference, out ho_RegionDifference1);
      {
        HObject ExpTmpOutVar_0;
        // Clipping to the envelope drops bridged parts that spilled outside the busbar pieces.
        HOperatorSet.Intersection(ho_RegionDifference1, ho_RegionClosing, out ExpTmpOutVar_0);
        ho_RegionDifference1.Dispose();
        ho_RegionDifference1 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // A 3x1 opening removes slivers narrower than three columns left at the envelope borders.
        HOperatorSet.OpeningRectangle1(ho_RegionDifference1, out ExpTmpOutVar_0, 
            3, 1);
        ho_RegionDifference1.Dispose();
        ho_RegionDifference1 = ExpTmpOutVar_0;
      }
      //////电级提取
      ho_Region.Dispose();
      // A second, higher threshold of 120 is taken on the whole rotated image. Only pixels inside
      // the candidate area survive into RegionDianJi, which is a single region.
      HOperatorSet.Threshold(ho_ImageAffineTrans, out ho_Region, 120, 255);
      ho_RegionDianJi.Dispose();
      HOperatorSet.Intersection(ho_Region, ho_RegionDifference1, out ho_RegionDianJi);
      hv_RowTrans.Dispose(); hv_ColTrans.Dispose();
      // The RowJ/ColumnJ points are moved into the rotated frame. Points 0-1 and 5-4 define the
      // column strips; points 2-3 and 7-6 define the row bands.
      HOperatorSet.AffineTransPixel(hv_HomMat2DRotate, ExpGetGlobalVar_RowJ(), ExpGetGlobalVar_ColumnJ(), 
          out hv_RowTrans, out hv_ColTrans);
      hv_ColumnA.Dispose();
      using (new HDevDisposeHelper())
      {
        // Linear interpolation P0 + (P1 - P0) * s along the edge from point 0 to point 1, with one
        // s per ScaleColumn entry. For ColTrans[0] = 100, ColTrans[1] = 1100 and ScaleColumn =
        // [0.25, 0.5], ColumnA becomes [350, 600].
        hv_ColumnA = (hv_ColTrans.TupleSelect(0)) + (((hv_ColTrans.TupleSelect(1)) - (hv_ColTrans.TupleSelect(
            0)))) * ExpGetGlobalVar_ScaleColumn();
      }
      hv_RowA.Dispose();
      using (new HDevDisposeHelper())
      {
        // Rows use the same ScaleColumn fractions, so each A point lies on the straight edge
        // between points 0 and 1.
        hv_RowA = (hv_RowTrans.TupleSelect(0)) + (((hv_RowTrans.TupleSelect(1)) - (hv_RowTrans.TupleSelect(
            0)))) * ExpGetGlobalVar_ScaleColumn();
      }
      hv_ColumnB.Dispose();
      using (new HDevDisposeHelper())
      {
        // The B end is interpolated from point 5 towards point 4 with the same fractions, so A[i]
        // and B[i] mark the two ends of strip i.
        hv_ColumnB = (hv_ColTrans.TupleSelect(5)) + (((hv_ColTrans.TupleSelect(4)) - (hv_ColTrans.TupleSelect(
            5)))) * ExpGetGlobalVar_ScaleColumn();
      }
      hv_RowB.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_RowB = (hv_RowTrans.TupleSelect(5)) + (((hv_RowTrans.TupleSelect(4)) - (hv_RowTrans.TupleSelect(
            5)))) * ExpGetGlobalVar_ScaleColumn();
      }
      hv_Angle.Dispose();
      // AngleLx gives the angle of each A-to-B line against the horizontal axis. It becomes the
      // orientation of each strip rectangle, so the long side runs from A to B.
      HOperatorSet.AngleLx(hv_RowA, hv_ColumnA, hv_RowB, hv_ColumnB, out hv_Angle);
      //取中值
      hv_ColumnCenter.Dispose();
      using (new HDevDisposeHelper())
      {
        // The strip centre is the midpoint of A and B, computed element-wise for every strip.
        hv_ColumnCenter = (hv_ColumnA + hv_ColumnB) / 2.0;
      }
      hv_RowCenter.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_RowCenter = (hv_RowA + hv_RowB) / 2.0;
      }
      using (new HDevDisposeHelper())
      {
        hv_Values1.Dispose();
        // A half-length of 1280 makes each strip rectangle 2560 pixels long along its axis; the
        // tuple repeats the value once per strip.
        HOperatorSet.TupleGenConst(new HTuple(hv_ColumnA.TupleLength()), 1280.0, out hv_Values1);
      }
      using (new HDevDisposeHelper())
      {
        hv_Values2.Dispose();
        // The half-width is MaxWholeWidthColumnBusbars plus 7. A value of 30 gives a half-width of
        // 37, which is about 74 pixels across. Rectangle holds one rotated rectangle per
        // ScaleColumn entry.
        HOperatorSet.TupleGenConst(new HTuple(hv_ColumnA.TupleLength()), ExpGetGlobalVar_MaxWholeWidthColumnBusbars(), 
            out hv_Values2);
      }
      using (new HDevDisposeHelper())
      {
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_RowCenter, hv_ColumnCenter, 
            hv_Angle, hv_Values1, hv_Values2 + 7);
      }
      using (new HDevDisposeHelper())
      {
        hv_Values2.Dispose();
        // Values2 is reused for the second set of strips, which are narrower or wider according to
        // MaxWholeWidthColumnJi plus 6. Rectangle1 later limits the per-row cell search.
        HOperatorSet.TupleGenConst(new HTuple(hv_ColumnA.TupleLength()), ExpGetGlobalVar_MaxWholeWidthColumnJi(), 
            out hv_Values2);
      }
      using (new HDevDisposeHelper())
      {
        ho_Rectangle1.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowCenter, hv_ColumnCenter, 
            hv_Angle, hv_Values1, hv_Values2 + 6);
      }
      ho_RegionDJMiss.Dispose();
      // The accumulating regions are reset to empty regions, so the loops below can union into
      // them without checking whether anything was added.
      HOperatorSet.GenEmptyRegion(out ho_RegionDJMiss);
      ho_RegionMoreAll.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionMoreAll);
      ho_EmptyRegionPian.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_EmptyRegionPian);
      ho_RegionStdAll.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionStdAll);
      ho_RegionZhuMiss.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionZhuMiss);
      ho_RegionZhuMore.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionZhuMore);
      hv_PianJiY.Dispose();
      // PianJiY, PianJiX and ChangeShanXian default to 0 and keep that value if the blob test
      // below fails.
      hv_PianJiY = 0;
      hv_PianJiX.Dispose();
      hv_PianJiX = 0;
      hv_ChangeShanXian.Dispose();
      hv_ChangeShanXian = 0;
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      // RegionDianJi is one region, so Area holds a single value; at 100 pixels or less the
      // per-row checks are skipped.
      HOperatorSet.AreaCenter(ho_RegionDianJi, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(100))) != 0)
      {
        //匹配设置为空时不执行
        for (hv_Ix = 1; (int)hv_Ix <= (int)(new HTuple(ExpGetGlobalVar_RowJi().TupleLength())); hv_Ix = (int)hv_Ix + 1)
        {
          hv_ColumnA.Dispose();
          using (new HDevDisposeHelper())
          {
            // For this row, A is interpolated from point 2 towards point 3 and B from point 7
            // towards point 6 with the single fraction RowJi[Ix - 1]. Each now holds one value,
            // giving one band.
            hv_ColumnA = (hv_ColTrans.TupleSelect(2)) + (((hv_ColTrans.TupleSelect(3)) - (hv_ColTrans.TupleSelect(
                2)))) * (ExpGetGlobalVar_RowJi().TupleSelect(hv_Ix - 1));
          }
          hv_RowA.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_RowA = (hv_RowTrans.TupleSelect(2)) + (((hv_RowTrans.TupleSelect(3)) - (hv_RowTrans.TupleSelect(
                2)))) * (ExpGetGlobalVar_RowJi().TupleSelect(hv_Ix - 1));
          }
          hv_ColumnB.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_ColumnB = (hv_ColTrans.TupleSelect(7)) + (((hv_ColTrans.TupleSelect(6)) - (hv_ColTrans.TupleSelect(
                7)))) * (ExpGetGlobalVar_RowJi().TupleSelect(hv_Ix - 1));
          }
          hv_RowB.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_RowB = (hv_RowTrans.TupleSelect(7)) + (((hv_RowTrans.TupleSelect(6)) - (hv_RowTrans.TupleSelect(
                7)))) * (ExpGetGlobalVar_RowJi().TupleSelect(hv_Ix - 1));
          }
          hv_Angle.Dispose();
          HOperatorSet.AngleLx(hv_RowA, hv_ColumnA, hv_RowB, hv_ColumnB, out hv_Angle);
          //取中值
          hv_ColumnCenter.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_ColumnCenter = (hv_ColumnA + hv_ColumnB) / 2.0;
          }
          hv_RowCenter.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_RowCenter = (hv_RowA + hv_RowB) / 2.0;
          }
          //极片区域
          using (new HDevDisposeHelper())
          {
            ho_RectanglePian.Dispose();
            // The band is 2560 long and (MaxheightJi + 40) / 2 half-high. A MaxheightJi of 60
            // gives a half-height of 50, so the band is about 100 rows tall.
            HOperatorSet.GenRectangle2(out ho_RectanglePian, hv_RowCenter, hv_ColumnCenter, 
                hv_Angle, 1280, ((ExpGetGlobalVar_MaxheightJi().TupleSelect(hv_Ix - 1)) + 40) / 2.0);
          }
          ho_RegionIntersection2.Dispose();
          // Intersecting the band with the Rectangle1 strips gives the cells where this row
          // crosses the strips; these cells are the reference areas for every check in this
          // iteration.
          HOperatorSet.Intersection(ho_RectanglePian, ho_Rectangle1, out ho_RegionIntersection2);
          ho_RegionIntersection3.Dispose();
          // RegionIntersection3 holds the blob pixels that fall inside this row's cells, valid or
          // not, and is added to RegionStdAll at the end of the iteration.
          HOperatorSet.Intersection(ho_RegionIntersection2, ho_RegionDianJi, out ho_RegionIntersection3);
          ho_ConnectedRegions1.Dispose();
          HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions1);
          using (new HDevDisposeHelper())
          {
            ho_SelectedRegions.Dispose();
            // Blobs are kept only when both height and width fall inside this row's limits. The
            // union afterwards merges the valid ones into one region.
            HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions, "height", 
                "and", ExpGetGlobalVar_MinheightJi().TupleSelect(hv_Ix - 1), ExpGetGlobalVar_MaxheightJi().TupleSelect(
                hv_Ix - 1));
          }
          using (new HDevDisposeHelper())
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.SelectShape(ho_SelectedRegions, out ExpTmpOutVar_0, "width", 
                "and", ExpGetGlobalVar_MinWidthJi().TupleSelect(hv_Ix - 1), ExpGetGlobalVar_MaxWidthJi().TupleSelect(
                hv_Ix - 1));
            ho_SelectedRegions.Dispose();
            ho_SelectedRegions = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union1(ho_SelectedRegions, out ExpTmpOutVar_0);
            ho_SelectedRegions.Dispose();
            ho_SelectedRegions = ExpTmpOutVar_0;
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionDilation1.Dispose();
            // Every blob pixel is grown by 51 + MaxWidthJi columns and 251 rows. With MaxWidthJi =
            // 40 that is 91 columns, about 45 on each side. Cell area outside this growth has no
            // blob pixel nearby and is added to RegionDJMiss.
            HOperatorSet.DilationRectangle1(ho_RegionIntersection3, out ho_RegionDilation1, 
                51 + (ExpGetGlobalVar_MaxWidthJi().TupleSelect(hv_Ix - 1)), 251);
          }
          ho_RegionDifference2.Dispose();
          HOperatorSet.Difference(ho_RegionIntersection2, ho_RegionDilation1, out ho_RegionDifference2);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union1(ho_RegionDifference2, out ExpTmpOutVar_0);
            ho_RegionDifference2.Dispose();
            ho_RegionDifference2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionDifference2, out ExpTmpOutVar_0);
            ho_RegionDJMiss.Dispose();
            ho_RegionDJMiss = ExpTmpOutVar_0;
          }
          ho_RegionDilation1.Dispose();
          // Only valid-size blobs are grown here, by 85x251. Cell area outside them, minus what
          // was already marked missing, holds blob pixels that did not pass the size filter.
          HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionDilation1, 
              85, 251);
          ho_RegionDifference3.Dispose();
          HOperatorSet.Difference(ho_RegionIntersection2, ho_RegionDilation1, out ho_RegionDifference3);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionDifference3, ho_RegionDifference2, out ExpTmpOutVar_0);
            ho_RegionDifference3.Dispose();
            ho_RegionDifference3 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            // Splitting into components keeps each problem area separate, so each gets its own
            // bounding box below.
            HOperatorSet.Connection(ho_RegionDifference3, out ExpTmpOutVar_0);
            ho_RegionDifference3.Dispose();
            ho_RegionDifference3 = ExpTmpOutVar_0;
          }
          ho_RegionIntersection4.Dispose();
          HOperatorSet.Intersection(ho_RegionDifference3, ho_RegionIntersection3, out ho_RegionIntersection4);
          ho_RegionTrans.Dispose();
          // Each problem area's blob pixels are replaced by their axis-parallel bounding box,
          // which is compared with size rectangles.
          HOperatorSet.ShapeTrans(ho_RegionIntersection4, out ho_RegionTrans, "rectangle1");
          hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_RegionTrans, out hv_Area1, out hv_Row1, out hv_Column1);
          // The sum is tested because AreaCenter returns one area per box; any box with pixels
          // runs the size checks.
          if ((int)(new HTuple(((hv_Area1.TupleSum())).TupleGreater(0))) != 0)
          {
            //没有找到底图时不执行
            using (new HDevDisposeHelper())
            {
              hv_Values1.Dispose();
              // Phi is 0 for every box, so the size rectangles are axis-parallel, matching the
              // rectangle1 bounding boxes.
              HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), 0, out hv_Values1);
            }
            using (new HDevDisposeHelper())
            {
              hv_Values2.Dispose();
              HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MinheightJi().TupleSelect(
                  hv_Ix - 1)) / 2.0, out hv_Values2);
            }
            using (new HDevDisposeHelper())
            {
              hv_Values3.Dispose();
              HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MinWidthJi().TupleSelect(
                  hv_Ix - 1)) / 2.0, out hv_Values3);
            }
            ho_Rectangle2.Dispose();
            // The rectangle is centred on each box with half-width MinWidthJi / 2 and half-height
            // MinheightJi / 2. The part of it not covered by the box is where the blob falls short
            // of the minimum. A minimum width of 20 around a centred box 14 wide leaves about 3
            // columns on each side.
            HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row1, hv_Column1, hv_Values1, 
                hv_Values3, hv_Values2);
            ho_RegionDifference1.Dispose();
            HOperatorSet.Difference(ho_Rectangle2, ho_RegionTrans, out ho_RegionDifference1);
            using (new HDevDisposeHelper())
            {
              hv_Values2.Dispose();
              HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MaxheightJi().TupleSelect(
                  hv_Ix - 1)) / 2.0, out hv_Values2);
            }
            using (new HDevDisposeHelper())
            {
              hv_Values3.Dispose();
              // Using (MaxWidthJi - 1) / 2 as the half-width gives a rectangle about MaxWidthJi
              // pixels wide.
              HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), ((ExpGetGlobalVar_MaxWidthJi().TupleSelect(
                  hv_Ix - 1)) - 1) / 2.0, out hv_Values3);
            }
            ho_Rectangle2.Dispose();
            HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row1, hv_Column1, hv_Values1, 
                hv_Values3, hv_Values2);
            ho_RegionDifference4.Dispose();
            // Box parts outside the maximum rectangle are where the blob is too large; after the
            // union they go to RegionMoreAll, not RegionDJMiss.
            HOperatorSet.Difference(ho_RegionTrans, ho_Rectangle2, out ho_RegionDifference4);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference4, out ExpTmpOutVar_0);
              ho_RegionDifference4.Dispose();
              ho_RegionDifference4 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference1, out ExpTmpOutVar_0);
              ho_RegionDifference1.Dispose();
              ho_RegionDifference1 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionDifference1, out ExpTmpOutVar_0);
              ho_RegionDJMiss.Dispose();
              ho_RegionDJMiss = ExpTmpOutVar_0;
            }
            ho_RegionDilation2.Dispose();
            // Growing the blob pixels by 31 columns (about 15 on each side) and subtracting them
            // from the box leaves box areas more than about 15 columns from any blob pixel. These
            // inner gaps are added to RegionDJMiss.
            HOperatorSet.DilationRectangle1(ho_RegionIntersection4, out ho_RegionDilation2, 
                31, 1);
            ho_RegionDifference1.Dispose();
            HOperatorSet.Difference(ho_RegionTrans, ho_RegionDilation2, out ho_RegionDifference1);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference1, out ExpTmpOutVar_0);
              ho_RegionDifference1.Dispose();
              ho_RegionDifference1 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionDifference1, out ExpTmpOutVar_0);
              ho_RegionDJMiss.Dispose();
              ho_RegionDJMiss = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionMoreAll, ho_RegionDifference4, out ExpTmpOutVar_0);
              ho_RegionMoreAll.Dispose();
              ho_RegionMoreAll = ExpTmpOutVar_0;
            }
          }
          // Only the first DianJiType value selects this extra check; the second value is only
          // passed to PianJiY_COPY_1.
          if ((int)(new HTuple(((ExpGetGlobalVar_DianJiType().TupleSelect(0))).TupleEqual(2))) != 0)
          {
            //增加缺少底图检测
            ho_RegionClosing2.Dispose();
            // The closing with height 23 fills vertical gaps of up to 22 rows, and the opening
            // with height 21 drops runs shorter than 21 rows. Their difference holds both the
            // filled gaps and the short runs.
            HOperatorSet.ClosingRectangle1(ho_RegionIntersection3, out ho_RegionClosing2, 
                1, 23);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionIntersection3, out ho_RegionOpening, 
                1, 21);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_RegionClosing2, ho_RegionOpening, out ho_RegionDifference);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
              HObject ExpTmpOutVar_0;
              // Only seams at least (MinheightJi + MaxheightJi) / 4 tall are kept. Limits of 40
              // and 60 give 25 rows.
              HOperatorSet.SelectShape(ho_RegionDifference, out ExpTmpOutVar_0, "height", 
                  "and", ((ExpGetGlobalVar_MinheightJi().TupleSelect(hv_Ix - 1)) + (ExpGetGlobalVar_MaxheightJi().TupleSelect(
                  hv_Ix - 1))) / 4.0, 99999);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference, out ExpTmpOutVar_0);
              ho_RegionDifference.Dispose();
              ho_RegionDifference = ExpTmpOutVar_0;
            }
            ho_RegionDilation3.Dispose();
            // The seams are grown by 21 rows and removed from the cell blobs, so RegionDifference5
            // is the blob pixels split apart at those seams.
            HOperatorSet.DilationRectangle1(ho_RegionDifference, out ho_RegionDilation3, 
                1, 21);
            ho_RegionDifference5.Dispose();
            HOperatorSet.Difference(ho_RegionIntersection3, ho_RegionDilation3, out ho_RegionDifference5);
            ho_ConnectedRegions2.Dispose();
            HOperatorSet.Connection(ho_RegionDifference5, out ho_ConnectedRegions2);
            using (new HDevDisposeHelper())
            {
              HObject ExpTmpOutVar_0;
              // The split parts are filtered with the Ji2 width limits and a 10 percent height
              // tolerance. Height limits of 40 and 60 accept 36 to 66 rows.
              HOperatorSet.SelectShape(ho_ConnectedRegions2, out ExpTmpOutVar_0, "width", 
                  "and", ExpGetGlobalVar_MinWidthJi2().TupleSelect(hv_Ix - 1), ExpGetGlobalVar_MaxWidthJi2().TupleSelect(
                  hv_Ix - 1));
              ho_ConnectedRegions2.Dispose();
              ho_ConnectedRegions2 = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.SelectShape(ho_ConnectedRegions2, out ExpTmpOutVar_0, "height", 
                  "and", (ExpGetGlobalVar_MinheightJi().TupleSelect(hv_Ix - 1)) * 0.9, (ExpGetGlobalVar_MaxheightJi().TupleSelect(
                  hv_Ix - 1)) * 1.1);
              ho_ConnectedRegions2.Dispose();
              ho_ConnectedRegions2 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_ConnectedRegions2, out ExpTmpOutVar_0);
              ho_ConnectedRegions2.Dispose();
              ho_ConnectedRegions2 = ExpTmpOutVar_0;
            }
            using (new HDevDisposeHelper())
            {
              ho_RegionDilation1.Dispose();
              // Same missing-area logic as the first pass, but the growth width uses MaxWidthJi2
              // and the sources are the split parts.
              HOperatorSet.DilationRectangle1(ho_RegionDifference5, out ho_RegionDilation1, 
                  51 + (ExpGetGlobalVar_MaxWidthJi2().TupleSelect(hv_Ix - 1)), 251);
            }
            ho_RegionDifference2.Dispose();
            HOperatorSet.Difference(ho_RegionIntersection2, ho_RegionDilation1, out ho_RegionDifference2);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union1(ho_RegionDifference2, out ExpTmpOutVar_0);
              ho_RegionDifference2.Dispose();
              ho_RegionDifference2 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionDifference2, out ExpTmpOutVar_0);
              ho_RegionDJMiss.Dispose();
              ho_RegionDJMiss = ExpTmpOutVar_0;
            }
            ho_RegionDilation1.Dispose();
            // Valid split parts are grown by 95x251 here, 10 columns more than in the first pass.
            HOperatorSet.DilationRectangle1(ho_ConnectedRegions2, out ho_RegionDilation1, 
                95, 251);
            ho_RegionDifference3.Dispose();
            HOperatorSet.Difference(ho_RegionIntersection2, ho_RegionDilation1, out ho_RegionDifference3);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Difference(ho_RegionDifference3, ho_RegionDifference2, out ExpTmpOutVar_0);
              ho_RegionDifference3.Dispose();
              ho_RegionDifference3 = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Connection(ho_RegionDifference3, out ExpTmpOutVar_0);
              ho_RegionDifference3.Dispose();
              ho_RegionDifference3 = ExpTmpOutVar_0;
            }
            ho_RegionIntersection4.Dispose();
            // Problem areas are matched against the split parts rather than the raw cell blobs.
            HOperatorSet.Intersection(ho_RegionDifference3, ho_RegionDifference5, out ho_RegionIntersection4);
            ho_RegionTrans.Dispose();
            HOperatorSet.ShapeTrans(ho_RegionIntersection4, out ho_RegionTrans, "rectangle1");
            hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
            HOperatorSet.AreaCenter(ho_RegionTrans, out hv_Area1, out hv_Row1, out hv_Column1);
            // When no split part fails the size test, the else branch looks for a strip whose part
            // sits off-centre instead.
            if ((int)(new HTuple(((hv_Area1.TupleSum())).TupleGreater(0))) != 0)
            {
              //没有找到底图时不执行
              using (new HDevDisposeHelper())
              {
                hv_Values1.Dispose();
                HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), 0, out hv_Values1);
              }
              using (new HDevDisposeHelper())
              {
                hv_Values2.Dispose();
                HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MinheightJi().TupleSelect(
                    hv_Ix - 1)) / 2.0, out hv_Values2);
              }
              using (new HDevDisposeHelper())
              {
                hv_Values3.Dispose();
                // Same minimum-size test as the first pass, with MinWidthJi2 as the width.
                HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MinWidthJi2().TupleSelect(
                    hv_Ix - 1)) / 2.0, out hv_Values3);
              }
              ho_Rectangle2.Dispose();
              HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row1, hv_Column1, hv_Values1, 
                  hv_Values3, hv_Values2);
              ho_RegionDifference1.Dispose();
              HOperatorSet.Difference(ho_Rectangle2, ho_RegionTrans, out ho_RegionDifference1);
              using (new HDevDisposeHelper())
              {
                hv_Values2.Dispose();
                HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), (ExpGetGlobalVar_MaxheightJi().TupleSelect(
                    hv_Ix - 1)) / 2.0, out hv_Values2);
              }
              using (new HDevDisposeHelper())
              {
                hv_Values3.Dispose();
                // Same maximum-size test as the first pass, with MaxWidthJi2 as the width.
                HOperatorSet.TupleGenConst(new HTuple(hv_Row1.TupleLength()), ((ExpGetGlobalVar_MaxWidthJi2().TupleSelect(
                    hv_Ix - 1)) - 1) / 2.0, out hv_Values3);
              }
              ho_Rectangle2.Dispose();
              HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row1, hv_Column1, hv_Values1, 
                  hv_Values3, hv_Values2);
              ho_RegionDifference4.Dispose();
              HOperatorSet.Difference(ho_RegionTrans, ho_Rectangle2, out ho_RegionDifference4);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionDifference4, out ExpTmpOutVar_0);
                ho_RegionDifference4.Dispose();
                ho_RegionDifference4 = ExpTmpOutVar_0;
              }
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union1(ho_RegionDifference1, out ExpTmpOutVar_0);
                ho_RegionDifference1.Dispose();
                ho_RegionDifference1 = ExpTmpOutVar_0;
              }
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionDifference1, out ExpTmpOutVar_0);
                ho_RegionDJMiss.Dispose();
                ho_RegionDJMiss = ExpTmpOutVar_0;
              }
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Union2(ho_RegionMoreAll, ho_RegionDifference4, out ExpTmpOutVar_0);
                ho_RegionMoreAll.Dispose();
                ho_RegionMoreAll = ExpTmpOutVar_0;
              }
            }
            else
            {
              ho_RegionIntersection5.Dispose();
              // The bridged region is clipped to this row band and then to each Rectangle strip.
              // Because Rectangle is the first operand, the result keeps one region per strip in
              // strip order.
              HOperatorSet.Intersection(ho_RegionIntersection, ho_RectanglePian, out ho_RegionIntersection5);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Rectangle, ho_RegionIntersection5, out ExpTmpOutVar_0);
                ho_RegionIntersection5.Dispose();
                ho_RegionIntersection5 = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
              HOperatorSet.AreaCenter(ho_RegionIntersection5, out hv_Area1, out hv_Row1, 
                  out hv_Column1);
              // If AreaCenter returns no entries, both centroid tuples are set to fixed values so
              // the column difference below can still be computed.
              if ((int)(new HTuple((new HTuple(hv_Row1.TupleLength())).TupleLess(1))) != 0)
              {
                //补充,没有检测到异型底图时而对应的电极是有的时候Row==[]
                hv_Row1.Dispose();
                hv_Row1 = -100;
                hv_Column1.Dispose();
                hv_Column1 = -100;
              }
              {
                HObject ExpTmpOutVar_0;
                // The valid split parts are also cut per strip, so Column2[i] and Column1[i] refer
                // to the same strip i.
                HOperatorSet.Intersection(ho_Rectangle, ho_ConnectedRegions2, out ExpTmpOutVar_0);
                ho_ConnectedRegions2.Dispose();
                ho_ConnectedRegions2 = ExpTmpOutVar_0;
              }
              hv_Area1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
              HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_Area1, out hv_Row2, 
                  out hv_Column2);
              if ((int)(new HTuple((new HTuple(hv_Row2.TupleLength())).TupleLess(1))) != 0)
              {
                //补充,没有检测到异型底图时而对应的电极是有的时候Row==[]
                hv_Row2.Dispose();
                hv_Row2 = 0;
                hv_Column2.Dispose();
                hv_Column2 = 0;
              }
              hv_DifferC.Dispose();
              using (new HDevDisposeHelper())
              {
                // DifferC holds, for each strip, the horizontal offset between the valid parts'
                // centroid and the bridged region's centroid.
                hv_DifferC = hv_Column2 - hv_Column1;
              }
              // With more than two strips, UseX is the mean after dropping one maximum and one
              // minimum. For [3, 4, 5, 20] that is (32 - 20 - 3) / 2 = 4.5.
              if ((int)(new HTuple((new HTuple(hv_DifferC.TupleLength())).TupleGreater(2))) != 0)
              {
                hv_UseX.Dispose();
                using (new HDevDisposeHelper())
                {
                  hv_UseX = (((hv_DifferC.TupleSum())) - ((hv_DifferC.TupleMax())) - ((hv_DifferC.TupleMin()))) / ((new HTuple(hv_DifferC.TupleLength())) - 2);
                }
              }
              hv_DifferAbs.Dispose();
              using (new HDevDisposeHelper())
              {
                // Deviations from that mean for the example are [1.5, 0.5, 0.5, 15.5], and 15.5
                // exceeds the 2-pixel limit.
                hv_DifferAbs = ((hv_DifferC - hv_UseX)).TupleAbs();
              }
              if ((int)(new HTuple(((hv_DifferAbs.TupleMax())).TupleGreater(2))) != 0)
              {
                using (new HDevDisposeHelper())
                {
                  hv_Indices.Dispose();
                  // TupleFind returns 0-based positions of the largest deviation. Adding 1
                  // converts the first of them to the 1-based index SelectObj needs, so only one
                  // strip is reported per row.
                  HOperatorSet.TupleFind(hv_DifferAbs, hv_DifferAbs.TupleMax(), out hv_Indices);
                }
                using (new HDevDisposeHelper())
                {
                  ho_ObjectSelected.Dispose();
                  HOperatorSet.SelectObj(ho_ConnectedRegions2, out ho_ObjectSelected, (hv_Indices.TupleSelect(
                      0)) + 1);
                }
                {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Union2(ho_EmptyRegionPian, ho_ObjectSelected, out ExpTmpOutVar_0);
                  ho_EmptyRegionPian.Dispose();
                  ho_EmptyRegionPian = ExpTmpOutVar_0;
                }
              }
            }
          }
          {
            HObject ExpTmpOutVar_0;
            // Every cell blob of this row, valid or not, is added to RegionStdAll. This becomes
            // RegionStdDJ and the input for the strip comparison.
            HOperatorSet.Union2(ho_RegionStdAll, ho_RegionIntersection3, out ExpTmpOutVar_0);
            ho_RegionStdAll.Dispose();
            ho_RegionStdAll = ExpTmpOutVar_0;
          }
        }
        ho_RegionIntersection6.Dispose();
        // The busbar envelope is cut into one piece per Rectangle strip, kept in strip order. The
        // loop below and PianJiY_COPY_1 rely on that order.
        HOperatorSet.Intersection(ho_Rectangle, ho_RegionClosing, out ho_RegionIntersection6);
        hv_ColumnA.Dispose();
        using (new HDevDisposeHelper())
        {
          // The interpolation is repeated with the whole RowJi tuple, giving one A point per row
          // in a single step.
          hv_ColumnA = (hv_ColTrans.TupleSelect(2)) + (((hv_ColTrans.TupleSelect(3)) - (hv_ColTrans.TupleSelect(
              2)))) * ExpGetGlobalVar_RowJi();
        }
        hv_RowA.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_RowA = (hv_RowTrans.TupleSelect(2)) + (((hv_RowTrans.TupleSelect(3)) - (hv_RowTrans.TupleSelect(
              2)))) * ExpGetGlobalVar_RowJi();
        }
        hv_ColumnB.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_ColumnB = (hv_ColTrans.TupleSelect(7)) + (((hv_ColTrans.TupleSelect(6)) - (hv_ColTrans.TupleSelect(
              7)))) * ExpGetGlobalVar_RowJi();
        }
        hv_RowB.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_RowB = (hv_RowTrans.TupleSelect(7)) + (((hv_RowTrans.TupleSelect(6)) - (hv_RowTrans.TupleSelect(
              7)))) * ExpGetGlobalVar_RowJi();
        }
        hv_Angle.Dispose();
        HOperatorSet.AngleLx(hv_RowA, hv_ColumnA, hv_RowB, hv_ColumnB, out hv_Angle);
        //取中值
        hv_ColumnCenter.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_ColumnCenter = (hv_ColumnA + hv_ColumnB) / 2.0;
        }
        hv_RowCenter.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_RowCenter = (hv_RowA + hv_RowB) / 2.0;
        }
        using (new HDevDisposeHelper())
        {
          hv_Values1.Dispose();
          HOperatorSet.TupleGenConst(new HTuple(hv_ColumnA.TupleLength()), 1280, out hv_Values1);
        }
        using (new HDevDisposeHelper())
        {
          ho_RectanglePian.Dispose();
          // Tuple arithmetic is element-wise, so each band gets its own half-height from
          // MaxheightJi; that tuple must match RowJi in length.
          HOperatorSet.GenRectangle2(out ho_RectanglePian, hv_RowCenter, hv_ColumnCenter, 
              hv_Angle, hv_Values1, (ExpGetGlobalVar_MaxheightJi() + 40) / 2.0);
        }
        ho_RegionClosing3.Dispose();
        // A 400x1 closing joins blob pixels in the same rows up to 399 columns apart. Intersecting
        // with the bands then clips the result to each row band.
        HOperatorSet.ClosingRectangle1(ho_RegionStdAll, out ho_RegionClosing3, 400, 
            1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RectanglePian, ho_RegionClosing3, out ExpTmpOutVar_0);
          ho_RegionClosing3.Dispose();
          ho_RegionClosing3 = ExpTmpOutVar_0;
        }
        using (new HDevDisposeHelper())
        {
          hv_PianJiY.Dispose(); hv_PianJiX.Dispose();
          // The ScaleColumn and RowJi lengths are passed as strip and row counts; the helper's two
          // outputs become PianJiY and PianJiX.
          PianJiY_COPY_1(ho_ImageAffineTrans, ho_RegionClosing3, ho_RegionIntersection6, 
              ho_RegionIntersection, ho_ImageO1, ExpGetGlobalVar_gAngleH(), new HTuple(ExpGetGlobalVar_ScaleColumn().TupleLength()), 
              new HTuple(ExpGetGlobalVar_RowJi().TupleLength()), ExpGetGlobalVar_DianJiType().TupleSelect(
              0), ExpGetGlobalVar_DianJiType().TupleSelect(1), out hv_PianJiY, out hv_PianJiX);
        }
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        // Column1 now holds one centroid column per envelope strip and is used as the horizontal
        // offset between strips. Area1 is reused by the ChangeShanXian test after the loop.
        HOperatorSet.AreaCenter(ho_RegionIntersection6, out hv_Area1, out hv_Row1, out hv_Column1);
        ho_RegionDilation.Dispose();
        // Dilation adds a tolerance of about 2 columns and 5 rows for the surplus test, and
        // erosion removes the same amount for the missing test.
        HOperatorSet.DilationRectangle1(ho_RegionIntersection6, out ho_RegionDilation, 
            5, 11);
        ho_RegionErosion1.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegionIntersection6, out ho_RegionErosion1, 
            5, 11);
        // Each strip is compared with two others. The first uses strips 3 and 2, a middle strip Ix
        // uses Ix - 1 and Ix + 1, and the last strip n uses n - 1 and n - 2. For 4 strips the
        // pairs are (3,2), (1,3), (2,4) and (3,2). The first strip needs a third strip to exist,
        // or SelectObj fails and the catch block rethrows.
        for (hv_Ix = 1; (int)hv_Ix <= (int)(new HTuple(ExpGetGlobalVar_ScaleColumn().TupleLength())); hv_Ix = (int)hv_Ix + 1)
        {
          ho_ObjectSelected.Dispose();
          HOperatorSet.SelectObj(ho_RegionIntersection6, out ho_ObjectSelected, hv_Ix);
          if ((int)(new HTuple(hv_Ix.TupleEqual(1))) != 0)
          {
            hv_DifferC.Dispose();
            hv_DifferC = 3;
          }
          else
          {
            hv_DifferC.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_DifferC = hv_Ix - 1;
            }
          }
          if ((int)(new HTuple(hv_Ix.TupleEqual(new HTuple(ExpGetGlobalVar_ScaleColumn().TupleLength())))) != 0)
          {
            hv_UseX.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_UseX = hv_Ix - 2;
            }
          }
          else
          {
            hv_UseX.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_UseX = hv_Ix + 1;
            }
          }
          ho_ObjectSelected1.Dispose();
          HOperatorSet.SelectObj(ho_RegionDilation, out ho_ObjectSelected1, hv_DifferC);
          ho_ObjectSelected2.Dispose();
          HOperatorSet.SelectObj(ho_RegionDilation, out ho_ObjectSelected2, hv_UseX);
          using (new HDevDisposeHelper())
          {
            ho_RegionMoved.Dispose();
            // The neighbour is shifted only horizontally, by the difference of the two centroid
            // columns, so it lies over the current strip; rows are compared unshifted.
            HOperatorSet.MoveRegion(ho_ObjectSelected1, out ho_RegionMoved, 0, (hv_Column1.TupleSelect(
                hv_Ix - 1)) - (hv_Column1.TupleSelect(hv_DifferC - 1)));
          }
          ho_RegionDifference1.Dispose();
          HOperatorSet.Difference(ho_ObjectSelected, ho_RegionMoved, out ho_RegionDifference1);
          using (new HDevDisposeHelper())
          {
            ho_RegionMoved.Dispose();
            HOperatorSet.MoveRegion(ho_ObjectSelected2, out ho_RegionMoved, 0, (hv_Column1.TupleSelect(
                hv_Ix - 1)) - (hv_Column1.TupleSelect(hv_UseX - 1)));
          }
          ho_RegionDifference4.Dispose();
          HOperatorSet.Difference(ho_ObjectSelected, ho_RegionMoved, out ho_RegionDifference4);
          {
            HObject ExpTmpOutVar_0;
            // A pixel counts as surplus only if it lies outside both shifted, grown neighbours, so
            // one odd neighbour cannot cause a false report.
            HOperatorSet.Intersection(ho_RegionDifference1, ho_RegionDifference4, out ExpTmpOutVar_0);
            ho_RegionDifference1.Dispose();
            ho_RegionDifference1 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_RegionZhuMore, ho_RegionDifference1, out ExpTmpOutVar_0);
            ho_RegionZhuMore.Dispose();
            ho_RegionZhuMore = ExpTmpOutVar_0;
          }
          ho_ObjectSelected1.Dispose();
          HOperatorSet.SelectObj(ho_RegionErosion1, out ho_ObjectSelected1, hv_DifferC);
          ho_ObjectSelected2.Dispose();
          HOperatorSet.SelectObj(ho_RegionErosion1, out ho_ObjectSelected2, hv_UseX);
          using (new HDevDisposeHelper())
          {
            ho_RegionMoved.Dispose();
            HOperatorSet.MoveRegion(ho_ObjectSelected1, out ho_RegionMoved, 0, (hv_Column1.TupleSelect(
                hv_Ix - 1)) - (hv_Column1.TupleSelect(hv_DifferC - 1)));
          }
          ho_RegionDifference1.Dispose();
          // The order is reversed here: neighbour minus current strip gives what the neighbour has
          // and this strip lacks.
          HOperatorSet.Difference(ho_RegionMoved, ho_ObjectSelected, out ho_RegionDifference1);
          using (new HDevDisposeHelper())
          {
            ho_RegionMoved.Dispose();
            HOperatorSet.MoveRegion(ho_ObjectSelected2, out ho_RegionMoved, 0, (hv_Column1.TupleSelect(
                hv_Ix - 1)) - (hv_Column1.TupleSelect(hv_UseX - 1)));
          }
          ho_RegionDifference4.Dispose();
          HOperatorSet.Difference(ho_RegionMoved, ho_ObjectSelected, out ho_RegionDifference4);
          {
            HObject ExpTmpOutVar_0;
            // Intersecting both results keeps only pixels that both shrunken neighbours cover,
            // which are then added to RegionZhuMiss.
            HOperatorSet.Intersection(ho_RegionDifference1, ho_RegionDifference4, out ExpTmpOutVar_0);
            ho_RegionDifference1.Dispose();
            ho_RegionDifference1 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_RegionZhuMiss, ho_RegionDifference1, out ExpTmpOutVar_0);
            ho_RegionZhuMiss.Dispose();
            ho_RegionZhuMiss = ExpTmpOutVar_0;
          }
        }
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RegionDianJi, ho_RegionStdAll, out ho_RegionDifference);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionDifference, ho_RegionDJMiss, out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union2(ho_RegionDifference, ho_RegionMoreAll, out ExpTmpOutVar_0);
          ho_RegionDifference.Dispose();
          ho_RegionDifference = ExpTmpOutVar_0;
        }
        // The envelope strip areas from AreaCenter are compared with 20000 as a tuple. When the
        // test holds, ChangeShanXian becomes 2; otherwise it keeps 0.
        if ((int)(new HTuple(hv_Area1.TupleGreater(20000))) != 0)
        {
          hv_ChangeShanXian.Dispose();
          hv_ChangeShanXian = 2;
        }
      }
      else
      {
        //////实心图痕迹检测
        {
          HObject ExpTmpOutVar_0;
          // With too little blob area, the whole bridged region is reported as missing;
          // RegionStdAll and RegionMoreAll stay empty.
          HOperatorSet.Union2(ho_RegionDJMiss, ho_RegionIntersection, out ExpTmpOutVar_0);
          ho_RegionDJMiss.Dispose();
          ho_RegionDJMiss = ExpTmpOutVar_0;
        }
      }
      ////////旋转 图像坐标系转化为FOV坐标系
      hv_HomMat2DIdentity.Dispose();
      // A fresh identity matrix with the positive angle about the same pivot builds the inverse of
      // the first rotation.
      HOperatorSet.HomMat2dIdentity(out hv_HomMat2DIdentity);
      using (new HDevDisposeHelper())
      {
        hv_HomMat2DRotate.Dispose();
        HOperatorSet.HomMat2dRotate(hv_HomMat2DIdentity, ExpGetGlobalVar_gAngleH().TupleRad()
            , 1280, 1280, out hv_HomMat2DRotate);
      }
      ho_RegionStdDJ.Dispose();
      // Results are moved back into the frame of the unrotated input with nearest-neighbour
      // mapping, so region pixels stay on the grid.
      HOperatorSet.AffineTransRegion(ho_RegionStdAll, out ho_RegionStdDJ, hv_HomMat2DRotate, 
          "nearest_neighbor");
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.AffineTransRegion(ho_RegionDJMiss, out ExpTmpOutVar_0, hv_HomMat2DRotate, 
            "nearest_neighbor");
        ho_RegionDJMiss.Dispose();
        ho_RegionDJMiss = ExpTmpOutVar_0;
      }
      ho_RegionDJMore.Dispose();
      HOperatorSet.AffineTransRegion(ho_RegionMoreAll, out ho_RegionDJMore, hv_HomMat2DRotate, 
          "nearest_neighbor");
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.AffineTransRegion(ho_RegionZhuMiss, out ExpTmpOutVar_0, hv_HomMat2DRotate, 
            "nearest_neighbor");
        ho_RegionZhuMiss.Dispose();
        ho_RegionZhuMiss = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.AffineTransRegion(ho_RegionZhuMore, out ExpTmpOutVar_0, hv_HomMat2DRotate, 
            "nearest_neighbor");
        ho_RegionZhuMore.Dispose();
        ho_RegionZhuMore = ExpTmpOutVar_0;
      }
      ho_RegionPlusDJ.Dispose();
      // RegionPlusDJ is the bridged region from before the blob threshold, rotated back, and is
      // filled in both branches.
      HOperatorSet.AffineTransRegion(ho_RegionIntersection, out ho_RegionPlusDJ, hv_HomMat2DRotate, 
          "nearest_neighbor");
      // Only locals are released; output objects are owned by the caller from here on.
      ho_ImageSub.Dispose();
      ho_ImageAffineTrans.Dispose();
      ho_RegionAffineTrans.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_ImageReduced.Dispose();
      ho_Region.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDianJi.Dispose();
      ho_Rectangle.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionMoreAll.Dispose();
      ho_RegionStdAll.Dispose();
      ho_RectanglePian.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_RegionTrans.Dispose();
      ho_Rectangle2.Dispose();
      ho_RegionDifference4.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_RegionIntersection5.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionIntersection6.Dispose();
      ho_RegionClosing3.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_RegionMoved.Dispose();

      hv_HomMat2DIdentity.Dispose();
      hv_HomMat2DRotate.Dispose();
      hv_RowTrans.Dispose();
      hv_ColTrans.Dispose();
      hv_ColumnA.Dispose();
      hv_RowA.Dispose();
      hv_ColumnB.Dispose();
      hv_RowB.Dispose();
      hv_Angle.Dispose();
      hv_ColumnCenter.Dispose();
      hv_RowCenter.Dispose();
      hv_Values1.Dispose();
      hv_Values2.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Ix.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Values3.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_DifferC.Dispose();
      hv_UseX.Dispose();
      hv_DifferAbs.Dispose();
      hv_Indices.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error every local is released and the same exception is rethrown, so outputs
      // keep whatever was last assigned before the failure.
      ho_ImageSub.Dispose();
      ho_ImageAffineTrans.Dispose();
      ho_RegionAffineTrans.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_ImageReduced.Dispose();
      ho_Region.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDianJi.Dispose();
      ho_Rectangle.Dispose();
      ho_Rectangle1.Dispose();
      ho_RegionMoreAll.Dispose();
      ho_RegionStdAll.Dispose();
      ho_RectanglePian.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_RegionTrans.Dispose();
      ho_Rectangle2.Dispose();
      ho_RegionDifference4.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionDifference5.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_RegionIntersection5.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionIntersection6.Dispose();
      ho_RegionClosing3.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_RegionMoved.Dispose();

      hv_HomMat2DIdentity.Dispose();
      hv_HomMat2DRotate.Dispose();
      hv_RowTrans.Dispose();
      hv_ColTrans.Dispose();
      hv_ColumnA.Dispose();
      hv_RowA.Dispose();
      hv_ColumnB.Dispose();
      hv_RowB.Dispose();
      hv_Angle.Dispose();
      hv_ColumnCenter.Dispose();
      hv_RowCenter.Dispose();
      hv_Values1.Dispose();
      hv_Values2.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Ix.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Values3.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_DifferC.Dispose();
      hv_UseX.Dispose();
      hv_DifferAbs.Dispose();
      hv_Indices.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
