/*
 * Measures a slide line between two selected objects near a ring around a centre point, and splits
 * a region along it. Only the parts of ho_ObjectSelectedL and ho_ObjectSelectedU that lie inside
 * both a ring of radii hv_MeanDiameter - 10 to hv_MeanDiameter + 10 around (hv_Row, hv_Column) and
 * ho_RegionOpening are used. Their centroids give an angle and a distance, and these orient and
 * size line-shaped structuring elements. A fill line is built in one of three ways. It comes from
 * a thin rim of ho_Region that touches both objects, or from a traced edge of a refined region, or
 * as a plain rectangle joining the centroids. The fill line is cut out of ho_RegionOpening to give
 * the largest remaining piece. The pixel count of its skeleton inside ho_RegionOpening becomes
 * hv_SlideLength. Local objects and tuples are disposed on success, and again before a
 * HalconException is rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  // local procedures 
  public void DrawSlideLinesLength(HObject ho_RegionOpening, HObject ho_Region,
      HObject ho_ObjectSelectedL, HObject ho_ObjectSelectedU, out HObject ho_o_FillRegionLine,
      out HObject ho_RegionStdCorner, HTuple hv_EdgeModeS, HTuple hv_TAngle,
      HTuple hv_Row, HTuple hv_Column, HTuple hv_MeanDiameter, out HTuple hv_SlideLength)
  {


    // Local iconic variables 

    HObject ho_Circle100C, ho_Circle100, ho_RingC;
    HObject ho_RegionIntersection1L, ho_RegionIntersectionL, ho_RegionIntersectionU;
    HObject ho_RegionIntersectionAll, ho_LineSkeleton, ho_RegionDilationLine;
    HObject ho_RegionIntersectionLine, ho_Rectangle, ho_RectangleLine;
    HObject ho_RegionClosingN, ho_RegionDilation1, ho_RegionDifference2;
    HObject ho_RegionOpeningV, ho_RegionDifference3, ho_RegionOpeningH;
    HObject ho_RegionDifference, ho_ConnectedRegions1, ho_SelectedRegions8;
    HObject ho_RegionDilationLU, ho_RegionIntersection1LN, ho_RegionIntersection1UN;
    HObject ho_RegionOpening5, ho_RegionDilation, ho_RegionIntersection;
    HObject ho_RegionMoving1, ho_RegionMoving2, ho_RegionIntersection2;
    HObject ho_RegionDilationS, ho_RegionIntersection1SN, ho_RegionErosionN;
    HObject ho_RegionDifference1, ho_RegionDifference5, ho_RegionOpeningS;
    HObject ho_RegionDifference6, ho_RegionDifference7, ho_RegionOpeningL;
    HObject ho_RegionIntersectionR, ho_RectangleC, ho_RegionClosingS;
    HObject ho_RectangleO, ho_RegionOpeningE, ho_RegionDifference9;
    HObject ho_RegionMoving3, ho_RegionDifferenceRS, ho_RegionOpeningRS;
    HObject ho_RegionDifferenceU, ho_ConnectedRegionsU, ho_RegionOpeningID;
    HObject ho_Skeleton;
    HObject ho_Region_COPY_INP_TMP;
    // The method closes, replaces and disposes only this working variable, so the caller's
    // ho_Region variable is never reassigned or disposed here. Every later use of the input region
    // goes through this variable.
    ho_Region_COPY_INP_TMP = new HObject(ho_Region);

    // Local control variables 

    HTuple hv_Area = new HTuple(), hv_Row1L = new HTuple();
    HTuple hv_Column1L = new HTuple(), hv_Row1U = new HTuple();
    HTuple hv_Column1U = new HTuple(), hv_Angle = new HTuple();
    HTuple hv_Length = new HTuple(), hv_AreaLN = new HTuple();
    HTuple hv_RowLN = new HTuple(), hv_ColumnLN = new HTuple();
    HTuple hv_AreaUN = new HTuple(), hv_RowUN = new HTuple();
    HTuple hv_ColumnUN = new HTuple(), hv_AreaL = new HTuple();
    HTuple hv_RowL = new HTuple(), hv_ColumnL = new HTuple();
    HTuple hv_RowSN = new HTuple(), hv_ColumnSN = new HTuple();
    // Every iconic variable starts as an empty object, so the Dispose calls on the success path
    // and in the catch block never meet a null reference, whichever step throws. The two outputs
    // must be assigned anyway because they are out parameters.
    HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
    HOperatorSet.GenEmptyObj(out ho_RegionStdCorner);
    HOperatorSet.GenEmptyObj(out ho_Circle100C);
    HOperatorSet.GenEmptyObj(out ho_Circle100);
    HOperatorSet.GenEmptyObj(out ho_RingC);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1L);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersectionL);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersectionU);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersectionAll);
    HOperatorSet.GenEmptyObj(out ho_LineSkeleton);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationLine);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersectionLine);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RectangleLine);
    HOperatorSet.GenEmptyObj(out ho_RegionClosingN);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningV);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningH);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions8);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationLU);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1LN);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1UN);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionMoving1);
    HOperatorSet.GenEmptyObj(out ho_RegionMoving2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilationS);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1SN);
    HOperatorSet.GenEmptyObj(out ho_RegionErosionN);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningS);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference6);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference7);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningL);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersectionR);
    HOperatorSet.GenEmptyObj(out ho_RectangleC);
    HOperatorSet.GenEmptyObj(out ho_RegionClosingS);
    HOperatorSet.GenEmptyObj(out ho_RectangleO);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningE);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference9);
    HOperatorSet.GenEmptyObj(out ho_RegionMoving3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifferenceRS);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningRS);
    HOperatorSet.GenEmptyObj(out ho_RegionDifferenceU);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegionsU);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningID);
    HOperatorSet.GenEmptyObj(out ho_Skeleton);
    // This stays an empty tuple until the skeleton area is measured at the very end.
    hv_SlideLength = new HTuple();
    try
    {
      // The output is reset to an empty region. Each branch below overwrites it, and the final
      // difference and intersection read it.
      ho_o_FillRegionLine.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // The inner and outer circles differ in radius by 20 pixels, and their difference is the
        // ring. For example, hv_MeanDiameter = 300 gives radii 290 and 310.
        ho_Circle100C.Dispose();
        HOperatorSet.GenCircle(out ho_Circle100C, hv_Row, hv_Column, hv_MeanDiameter - 10);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Circle100.Dispose();
        HOperatorSet.GenCircle(out ho_Circle100, hv_Row, hv_Column, hv_MeanDiameter + 10);
      }
      ho_RingC.Dispose();
      HOperatorSet.Difference(ho_Circle100, ho_Circle100C, out ho_RingC);
      ho_RegionIntersection1L.Dispose();
      // The ring and ho_RegionOpening both clip ho_ObjectSelectedL. The centroid of what remains
      // becomes the L end point (hv_Row1L, hv_Column1L).
      HOperatorSet.Intersection(ho_ObjectSelectedL, ho_RingC, out ho_RegionIntersection1L
          );
      ho_RegionIntersectionL.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection1L, ho_RegionOpening, out ho_RegionIntersectionL
          );
      hv_Area.Dispose(); hv_Row1L.Dispose(); hv_Column1L.Dispose();
      HOperatorSet.AreaCenter(ho_RegionIntersectionL, out hv_Area, out hv_Row1L, out hv_Column1L);

      ho_RegionIntersection1L.Dispose();
      // ho_RegionIntersection1L is reused as scratch for the U object. The same ring and
      // ho_RegionOpening clip give the U end point.
      HOperatorSet.Intersection(ho_ObjectSelectedU, ho_RingC, out ho_RegionIntersection1L
          );
      ho_RegionIntersectionU.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection1L, ho_RegionOpening, out ho_RegionIntersectionU
          );
      hv_Area.Dispose(); hv_Row1U.Dispose(); hv_Column1U.Dispose();
      HOperatorSet.AreaCenter(ho_RegionIntersectionU, out hv_Area, out hv_Row1U, out hv_Column1U);

      hv_Angle.Dispose();
      // These are the angle of the line from the L centroid to the U centroid against the
      // horizontal axis, and the distance between the two centroids. For centroids (100, 200) and
      // (300, 200) the distance is 200.
      HOperatorSet.AngleLx(hv_Row1L, hv_Column1L, hv_Row1U, hv_Column1U, out hv_Angle);
      hv_Length.Dispose();
      HOperatorSet.DistancePp(hv_Row1L, hv_Column1L, hv_Row1U, hv_Column1U, out hv_Length);

      ho_RegionIntersectionAll.Dispose();
      HOperatorSet.Union2(ho_RegionIntersectionL, ho_RegionIntersectionU, out ho_RegionIntersectionAll
          );
      ho_LineSkeleton.Dispose();
      // The convex hull of both clipped pieces spans the gap between them. Dilating it 21 wide by
      // 31 high makes the band hv_RegionDilationLine, which later limits where a traced fill line
      // may lie.
      HOperatorSet.ShapeTrans(ho_RegionIntersectionAll, out ho_LineSkeleton, "convex");
      ho_RegionDilationLine.Dispose();
      HOperatorSet.DilationRectangle1(ho_LineSkeleton, out ho_RegionDilationLine, 21,
          31);
      ho_RegionIntersectionLine.Dispose();
      // The band's overlap with the input region is kept for the straight-line test. Its
      // axis-parallel bounding box is kept for the later clip.
      HOperatorSet.Intersection(ho_RegionDilationLine, ho_Region_COPY_INP_TMP, out ho_RegionIntersectionLine
          );
      ho_Rectangle.Dispose();
      HOperatorSet.ShapeTrans(ho_RegionIntersectionLine, out ho_Rectangle, "rectangle1");
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RectangleLine.Dispose();
        // This structuring element is a line along hv_Angle with half-length 0.2 * hv_Length and
        // near-zero half-width, centred at (hv_Length, hv_Length). For a distance of 200 it is
        // about 80 pixels long.
        HOperatorSet.GenRectangle2(out ho_RectangleLine, hv_Length, hv_Length, hv_Angle,
            0.2 * hv_Length, 0.001);
      }

      ho_RegionClosingN.Dispose();
      // Closing with a 31 by 5 rectangle bridges small gaps. Dilating 5 wide by 1 high and then
      // subtracting the closed region leaves a rim at most 2 pixels wide beside the left and right
      // ends of each row run.
      HOperatorSet.ClosingRectangle1(ho_Region_COPY_INP_TMP, out ho_RegionClosingN, 31, 5);
      ho_RegionDilation1.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionClosingN, out ho_RegionDilation1, 5, 1);
      ho_RegionDifference2.Dispose();
      HOperatorSet.Difference(ho_RegionDilation1, ho_RegionClosingN, out ho_RegionDifference2
          );
      ho_RegionOpeningV.Dispose();
      // First, rim parts that contain a vertical run of 9 pixels are removed. Then rim parts that
      // contain a horizontal run of 4 are removed. What survives has neither, which leaves mainly
      // rim along slanted borders.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpeningV, 1, 9);
      ho_RegionDifference3.Dispose();
      HOperatorSet.Difference(ho_RegionDifference2, ho_RegionOpeningV, out ho_RegionDifference3
          );
      ho_RegionOpeningH.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpeningH, 4, 1);

      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_RegionDifference3, ho_RegionOpeningH, out ho_RegionDifference
          );
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions1);
      ho_SelectedRegions8.Dispose();
      // Of the remaining connected pieces, only the largest by area is kept.
      HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_SelectedRegions8, "max_area",
          70);

      //上下スリットと上下ラインの接地チェック
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDilationLU.Dispose();
        // The L object is dilated 15 wide by 1 high, and further down the U object is dilated 1
        // wide by 15 high. This lets a rim piece up to 7 pixels away still count as touching, and
        // the overlap area is the contact measure.
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedL, out ho_RegionDilationLU, 15,
            1);
      }
      ho_RegionIntersection1LN.Dispose();
      HOperatorSet.Intersection(ho_RegionDilationLU, ho_SelectedRegions8, out ho_RegionIntersection1LN
          );
      hv_AreaLN.Dispose(); hv_RowLN.Dispose(); hv_ColumnLN.Dispose();
      HOperatorSet.AreaCenter(ho_RegionIntersection1LN, out hv_AreaLN, out hv_RowLN, out hv_ColumnLN);

      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionDilationLU.Dispose();
        HOperatorSet.DilationRectangle1(ho_ObjectSelectedU, out ho_RegionDilationLU, 1,
            15);
      }
      ho_RegionIntersection1UN.Dispose();
      HOperatorSet.Intersection(ho_RegionDilationLU, ho_SelectedRegions8, out ho_RegionIntersection1UN
          );
      hv_AreaUN.Dispose(); hv_RowUN.Dispose(); hv_ColumnUN.Dispose();
      HOperatorSet.AreaCenter(ho_RegionIntersection1UN, out hv_AreaUN, out hv_RowUN, out hv_ColumnUN);

      //両方接地していれば、これらを使用
      if ((int)(new HTuple((hv_AreaUN * hv_AreaLN).TupleGreater(0))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_o_FillRegionLine.Dispose();
          // The rim piece touches both objects, so it goes straight to fill_region_line_COPY_1
          // with hv_MeanDiameter + 100 as its last argument. The traced-edge paths further down
          // end with the same call.
          fill_region_line_COPY_1(ho_SelectedRegions8, out ho_o_FillRegionLine, hv_MeanDiameter + 100);
        }
      }
      else
      {
        ho_RegionOpening5.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening5, 5, 5);
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_Region_COPY_INP_TMP, out ho_RegionDilation, 3, 3);
        ho_RegionIntersection.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening5, ho_RegionDilation, out ho_RegionIntersection
            );

        {
          HObject ExpTmpOutVar_0;
          // The working region is closed with the line element, which bridges gaps lying along
          // hv_Angle. The variable is replaced, so every later use sees the closed version.
          HOperatorSet.Closing(ho_Region_COPY_INP_TMP, ho_RectangleLine, out ExpTmpOutVar_0);
          ho_Region_COPY_INP_TMP.Dispose();
          ho_Region_COPY_INP_TMP = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionMoving1.Dispose();
          // Each copy is moved 40 % of the way from an end point toward (hv_Row, hv_Column),
          // clamped to ±30 pixels per axis. For example, a row offset of 100 gives 40, which is
          // clamped to 30, and a column offset of -50 gives -20. The overlap of the U-shifted and
          // L-shifted copies is kept.
          HOperatorSet.MoveRegion(ho_Region_COPY_INP_TMP, out ho_RegionMoving1, new HTuple(-30).TupleMax2(
              new HTuple(30).TupleMin2(0.4 * (hv_Row - hv_Row1U))), new HTuple(-30).TupleMax2(
              new HTuple(30).TupleMin2(0.4 * (hv_Column - hv_Column1U))));
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionMoving2.Dispose();
          HOperatorSet.MoveRegion(ho_Region_COPY_INP_TMP, out ho_RegionMoving2, new HTuple(-30).TupleMax2(
              new HTuple(30).TupleMin2(0.4 * (hv_Row - hv_Row1L))), new HTuple(-30).TupleMax2(
              new HTuple(30).TupleMin2(0.4 * (hv_Column - hv_Column1L))));
        }
        ho_RegionIntersection2.Dispose();
        HOperatorSet.Intersection(ho_RegionMoving1, ho_RegionMoving2, out ho_RegionIntersection2
            );

        //ラインの接触を考慮するため膨張させる
        ho_RegionDilationS.Dispose();
        // One dilation with the line element widens the closed region along hv_Angle before it is
        // clipped to the shifted overlap.
        HOperatorSet.Dilation1(ho_Region_COPY_INP_TMP, ho_RectangleLine, out ho_RegionDilationS, 1
            );
        ho_RegionIntersection1SN.Dispose();
        HOperatorSet.Intersection(ho_RegionDilationS, ho_RegionIntersection2, out ho_RegionIntersection1SN
            );
        ho_RegionErosionN.Dispose();
        // Eroding 17 wide by 1 high and then subtracting keeps only the left and right ends of
        // each row run, up to 8 pixels deep. Removing the closed region then leaves only end
        // pixels that lie outside it.
        HOperatorSet.ErosionRectangle1(ho_RegionIntersection1SN, out ho_RegionErosionN,
            17, 1);
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_RegionIntersection1SN, ho_RegionErosionN, out ho_RegionDifference1
            );
        ho_RegionDifference5.Dispose();
        HOperatorSet.Difference(ho_RegionDifference1, ho_Region_COPY_INP_TMP, out ho_RegionDifference5);
        ho_RegionOpeningS.Dispose();
        // Blobs that contain a 4 by 4 square are grown by 5 by 5 and removed, so only thin end
        // pixels remain in ho_RegionDifference6. Those are cut from the clipped region, and the
        // result is closed with the line element and replaces the working region again.
        HOperatorSet.OpeningRectangle1(ho_RegionDifference5, out ho_RegionOpeningS, 4, 4
            );
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionOpeningS, out ExpTmpOutVar_0, 5, 5);
          ho_RegionOpeningS.Dispose();
          ho_RegionOpeningS = ExpTmpOutVar_0;
        }
        ho_RegionDifference6.Dispose();
        HOperatorSet.Difference(ho_RegionDifference5, ho_RegionOpeningS, out ho_RegionDifference6
            );
        ho_RegionDifference7.Dispose();
        HOperatorSet.Difference(ho_RegionIntersection1SN, ho_RegionDifference6, out ho_RegionDifference7
            );
        ho_Region_COPY_INP_TMP.Dispose();
        HOperatorSet.Closing(ho_RegionDifference7, ho_RectangleLine, out ho_Region_COPY_INP_TMP);
        ho_RegionOpeningL.Dispose();
        // The straight-line test uses the band overlap computed before any closing. Opening with
        // the line element keeps only parts that can hold the whole element along hv_Angle, so a
        // positive area means such a straight stretch exists.
        HOperatorSet.Opening(ho_RegionIntersectionLine, ho_RectangleLine, out ho_RegionOpeningL
            );
        hv_AreaL.Dispose(); hv_RowL.Dispose(); hv_ColumnL.Dispose();
        HOperatorSet.AreaCenter(ho_RegionOpeningL, out hv_AreaL, out hv_RowL, out hv_ColumnL);

        if ((int)(new HTuple(hv_AreaL.TupleGreater(0))) != 0)
        {
          ho_RegionIntersectionR.Dispose();
          // Inside the bounding box, a 10 pixel line element along hv_Angle (half-length 5) closes
          // small gaps. A 30 pixel one (half-length 15) then keeps only parts long enough to hold
          // it.
          HOperatorSet.Intersection(ho_Rectangle, ho_Region_COPY_INP_TMP, out ho_RegionIntersectionR);
          ho_RectangleC.Dispose();
          HOperatorSet.GenRectangle2(out ho_RectangleC, 5, 5, hv_Angle, 5, 0.01);
          ho_RegionClosingS.Dispose();
          HOperatorSet.Closing(ho_RegionIntersectionR, ho_RectangleC, out ho_RegionClosingS
              );
          ho_RectangleO.Dispose();
          HOperatorSet.GenRectangle2(out ho_RectangleO, 15, 15, hv_Angle, 15, 0.01);
          ho_RegionOpeningE.Dispose();
          HOperatorSet.Opening(ho_RegionClosingS, ho_RectangleO, out ho_RegionOpeningE
              );
          ho_RegionDifference9.Dispose();
          HOperatorSet.Difference(ho_RegionClosingS, ho_RegionOpeningE, out ho_RegionDifference9
              );

          {
            HObject ExpTmpOutVar_0;
            // Closing 7 wide by 1 high joins pieces split by narrow horizontal gaps. The convex
            // hull then gives a solid shape whose side edge is traced next.
            HOperatorSet.ClosingRectangle1(ho_RegionOpeningE, out ExpTmpOutVar_0, 7, 1);
            ho_RegionOpeningE.Dispose();
            ho_RegionOpeningE = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ShapeTrans(ho_RegionOpeningE, out ExpTmpOutVar_0, "convex");
            ho_RegionOpeningE.Dispose();
            ho_RegionOpeningE = ExpTmpOutVar_0;
          }
          ho_RectangleO.Dispose();
          HOperatorSet.GenRectangle2(out ho_RectangleO, 7, 7, hv_Angle, 7, 0.01);
          // The smaller end point column picks which side edge is traced. Below 2000, the copy
          // moved 2 pixels left minus the copy moved 2 pixels right is used. For a row run from
          // column a to b, that leaves columns a - 2 to a + 1, a 4 pixel strip on the left edge.
          if ((int)(new HTuple(hv_Column1L.TupleMin2(hv_Column1U).TupleLess(
              2000))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoving2.Dispose();
              HOperatorSet.MoveRegion(ho_RegionOpeningE, out ho_RegionMoving2, 0, 2);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoving3.Dispose();
              HOperatorSet.MoveRegion(ho_RegionOpeningE, out ho_RegionMoving3, 0, -2);
            }
            ho_RegionDifferenceRS.Dispose();
            HOperatorSet.Difference(ho_RegionMoving3, ho_RegionMoving2, out ho_RegionDifferenceRS);
            ho_RegionOpeningRS.Dispose();
            // Opening with the 10 pixel line element keeps only strip parts that run along
            // hv_Angle. The band then limits them to the dilated hull of the two object pieces
            // before the fill line is built.
            HOperatorSet.Opening(ho_RegionDifferenceRS, ho_RectangleC, out ho_RegionOpeningRS
                );
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_RegionOpeningRS, ho_RegionDilationLine, out ExpTmpOutVar_0
                  );
              ho_RegionOpeningRS.Dispose();
              ho_RegionOpeningRS = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_o_FillRegionLine.Dispose();
              fill_region_line_COPY_1(ho_RegionOpeningRS, out ho_o_FillRegionLine, hv_MeanDiameter + 100);
            }
          }
          else
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoving2.Dispose();
              HOperatorSet.MoveRegion(ho_RegionOpeningE, out ho_RegionMoving2, 0, 2);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_RegionMoving3.Dispose();
              HOperatorSet.MoveRegion(ho_RegionOpeningE, out ho_RegionMoving3, 0, -2);
            }
            ho_RegionDifferenceRS.Dispose();
            // This mirrors the left-edge case. The right-moved copy minus the left-moved copy
            // keeps columns b - 1 to b + 2 of each row run, and then the same opening, band clip
            // and fill call follow.
            HOperatorSet.Difference(ho_RegionMoving2, ho_RegionMoving3, out ho_RegionDifferenceRS);
            ho_RegionOpeningRS.Dispose();
            HOperatorSet.Opening(ho_RegionDifferenceRS, ho_RectangleC, out ho_RegionOpeningRS
                );
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_RegionOpeningRS, ho_RegionDilationLine, out ExpTmpOutVar_0
                  );
              ho_RegionOpeningRS.Dispose();
              ho_RegionOpeningRS = ExpTmpOutVar_0;
            }

            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              ho_o_FillRegionLine.Dispose();
              fill_region_line_COPY_1(ho_RegionOpeningRS, out ho_o_FillRegionLine, hv_MeanDiameter + 100);
            }
          }
        }
        else
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_o_FillRegionLine.Dispose();
            // This fallback is used when no straight stretch was found. It is a rectangle centred
            // midway between the end points along hv_Angle, with half-length hv_Length and
            // half-width 1, so it reaches hv_Length / 2 past each end point. For end points (100,
            // 200) and (300, 200) it spans rows 0 to 400 at column 200.
            HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, 0.5 * (hv_Row1L + hv_Row1U),
                0.5 * (hv_Column1L + hv_Column1U), hv_Angle, hv_Length, 1);
          }
        }
      }


      ho_RegionDifferenceU.Dispose();
      // Cutting the fill line out of ho_RegionOpening can split it. The largest connected piece
      // left over is returned as ho_RegionStdCorner.
      HOperatorSet.Difference(ho_RegionOpening, ho_o_FillRegionLine, out ho_RegionDifferenceU
          );
      ho_ConnectedRegionsU.Dispose();
      HOperatorSet.Connection(ho_RegionDifferenceU, out ho_ConnectedRegionsU);
      ho_RegionStdCorner.Dispose();
      HOperatorSet.SelectShapeStd(ho_ConnectedRegionsU, out ho_RegionStdCorner, "max_area",
          70);
      ho_RegionOpeningID.Dispose();
      // The part of ho_RegionOpening that the fill line covers is thinned to a one-pixel skeleton.
      // The area of that skeleton, its pixel count, is returned as hv_SlideLength.
      HOperatorSet.Intersection(ho_RegionOpening, ho_o_FillRegionLine, out ho_RegionOpeningID
          );
      ho_Skeleton.Dispose();
      HOperatorSet.Skeleton(ho_RegionOpeningID, out ho_Skeleton);
      hv_SlideLength.Dispose(); hv_RowSN.Dispose(); hv_ColumnSN.Dispose();
      HOperatorSet.AreaCenter(ho_Skeleton, out hv_SlideLength, out hv_RowSN, out hv_ColumnSN);


      // Local objects are released here. The outputs ho_o_FillRegionLine and ho_RegionStdCorner
      // are not disposed and remain with the caller.
      ho_Region_COPY_INP_TMP.Dispose();
      ho_Circle100C.Dispose();
      ho_Circle100.Dispose();
      ho_RingC.Dispose();
      ho_RegionIntersection1L.Dispose();
      ho_RegionIntersectionL.Dispose();
      ho_RegionIntersectionU.Dispose();
      ho_RegionIntersectionAll.Dispose();
      ho_LineSkeleton.Dispose();
      ho_RegionDilationLine.Dispose();
      ho_RegionIntersectionLine.Dispose();
      ho_Rectangle.Dispose();
      ho_RectangleLine.Dispose();
      ho_RegionClosingN.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpeningV.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpeningH.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions8.Dispose();
      ho_RegionDilationLU.Dispose();
      ho_RegionIntersection1LN.Dispose();
      ho_RegionIntersection1UN.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionMoving1.Dispose();
      ho_RegionMoving2.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionDilationS.Dispose();
      ho_RegionIntersection1SN.Dispose();
      ho_RegionErosionN.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionOpeningS.Dispose();
      ho_RegionDifference6.Dispose();
      ho_RegionDifference7.Dispose();
      ho_RegionOpeningL.Dispose();
      ho_RegionIntersectionR.Dispose();
      ho_RectangleC.Dispose();
      ho_RegionClosingS.Dispose();
      ho_RectangleO.Dispose();
      ho_RegionOpeningE.Dispose();
      ho_RegionDifference9.Dispose();
      ho_RegionMoving3.Dispose();
      ho_RegionDifferenceRS.Dispose();
      ho_RegionOpeningRS.Dispose();
      ho_RegionDifferenceU.Dispose();
      ho_ConnectedRegionsU.Dispose();
      ho_RegionOpeningID.Dispose();
      ho_Skeleton.Dispose();

      // Local control tuples are released as well. hv_SlideLength is an output and is left alive.
      hv_Area.Dispose();
      hv_Row1L.Dispose();
      hv_Column1L.Dispose();
      hv_Row1U.Dispose();
      hv_Column1U.Dispose();
      hv_Angle.Dispose();
      hv_Length.Dispose();
      hv_AreaLN.Dispose();
      hv_RowLN.Dispose();
      hv_ColumnLN.Dispose();
      hv_AreaUN.Dispose();
      hv_RowUN.Dispose();
      hv_ColumnUN.Dispose();
      hv_AreaL.Dispose();
      hv_RowL.Dispose();
      hv_ColumnL.Dispose();
      hv_RowSN.Dispose();
      hv_ColumnSN.Dispose();
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException the same local objects and tuples are disposed before the exception
      // is rethrown. Outputs assigned so far are not disposed here.
      ho_Region_COPY_INP_TMP.Dispose();
      ho_Circle100C.Dispose();
      ho_Circle100.Dispose();
      ho_RingC.Dispose();
      ho_RegionIntersection1L.Dispose();
      ho_RegionIntersectionL.Dispose();
      ho_RegionIntersectionU.Dispose();
      ho_RegionIntersectionAll.Dispose();
      ho_LineSkeleton.Dispose();
      ho_RegionDilationLine.Dispose();
      ho_RegionIntersectionLine.Dispose();
      ho_Rectangle.Dispose();
      ho_RectangleLine.Dispose();
      ho_RegionClosingN.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpeningV.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpeningH.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions8.Dispose();
      ho_RegionDilationLU.Dispose();
      ho_RegionIntersection1LN.Dispose();
      ho_RegionIntersection1UN.Dispose();
      ho_RegionOpening5.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionMoving1.Dispose();
      ho_RegionMoving2.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionDilationS.Dispose();
      ho_RegionIntersection1SN.Dispose();
      ho_RegionErosionN.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDifference5.Dispose();
      ho_RegionOpeningS.Dispose();
      ho_RegionDifference6.Dispose();
      ho_RegionDifference7.Dispose();
      ho_RegionOpeningL.Dispose();
      ho_RegionIntersectionR.Dispose();
      ho_RectangleC.Dispose();
      ho_RegionClosingS.Dispose();
      ho_RectangleO.Dispose();
      ho_RegionOpeningE.Dispose();
      ho_RegionDifference9.Dispose();
      ho_RegionMoving3.Dispose();
      ho_RegionDifferenceRS.Dispose();
      ho_RegionOpeningRS.Dispose();
      ho_RegionDifferenceU.Dispose();
      ho_ConnectedRegionsU.Dispose();
      ho_RegionOpeningID.Dispose();
      ho_Skeleton.Dispose();

      hv_Area.Dispose();
      hv_Row1L.Dispose();
      hv_Column1L.Dispose();
      hv_Row1U.Dispose();
      hv_Column1U.Dispose();
      hv_Angle.Dispose();
      hv_Length.Dispose();
      hv_AreaLN.Dispose();
      hv_RowLN.Dispose();
      hv_ColumnLN.Dispose();
      hv_AreaUN.Dispose();
      hv_RowUN.Dispose();
      hv_ColumnUN.Dispose();
      hv_AreaL.Dispose();
      hv_RowL.Dispose();
      hv_ColumnL.Dispose();
      hv_RowSN.Dispose();
      hv_ColumnSN.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
