/*
 * Builds a region to remove around the bounding box of ho_ObjectSelectedLU. The image is cropped
 * to that box, and a bright (220..255) or dark (0..15) blob is thresholded and opened with a 41x41
 * rectangle. Two one-sided border bands around the blob are then intersected, leaving the points
 * where its side edges meet its top or bottom edges. Those points are limited to the largest part
 * of the crop not covered by the grown ho_RectangleU and ho_RectangleL, passed through
 * fill_region_line, joined with the rectangles and hole-filled. In mode "T" the filled shape,
 * cleaned by rectangle openings, is returned; in mode "M" only the holes closed by the fill are
 * returned, with an extra hv_MoveRow/hv_MoveCol shift. All work happens in crop coordinates: the
 * rectangles are shifted by minus the box origin on the way in, and the result by plus it on the
 * way out.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ho_RegionRemove stays empty unless Column4−Column3 exceeds 1, Row4−Row3 exceeds 0 and the mode
  /// is "T" or "M". hv_MeanDiameter is read only in mode "T", and hv_MoveRow/hv_MoveCol only in
  /// mode "M".
  /// </summary>
  public void CR_RemoveCorner(HObject ho_ObjectSelectedLU, HObject ho_i_Image4, 
      HObject ho_RectangleU, HObject ho_RectangleL, out HObject ho_RegionRemove, HTuple hv_MeanDiameter, 
      HTuple hv_EdgeMode, HTuple hv_AmpThr, HTuple hv_MoveRow, HTuple hv_MoveCol)
  {



    // Local iconic variables 

    HObject ho_CropImage1, ho_RegionThreshold1;
    HObject ho_RegionFillUp1, ho_Region1, ho_RegionClosing1, ho_SelectedRegions17;
    HObject ho_RegionDilation8, ho_RegionDifference3, ho_RegionDilation9;
    HObject ho_RegionOpening1, ho_Region2, ho_RegionClosing2;
    HObject ho_RegionDilation10;
    HObject ho_RegionDifference1, ho_RegionDilation2, ho_RegionOpening2;
    HObject ho_RegionIntersection, ho_RegionClosing3, ho_RegionMove2;
    HObject ho_RegionMove1, ho_RegionUnion6, ho_RegionDilation4;
    HObject ho_RegionDifference = null;
    HObject ho_ConnectedRegions, ho_SelectedRegions6, ho_RegionIntersection2;
    HObject ho_RegionDilation5 = null, ho_RegionDilation6 = null;
    HObject ho_RegionIntersection3 = null, ho_RegionDilation7 = null;
    HObject ho_RegionDilation1 = null, ho_RegionFillUp = null, ho_RegionUnion3;
    HObject ho_RegionFillUp21 = null, ho_RegionOpening17 = null, ho_RegionOpening18 = null;
    HObject ho_RegionIntersection4 = null;

    // Local control variables 

    HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
    HTuple hv_Row4 = new HTuple(), hv_Column4 = new HTuple();
    HTuple hv_EdgeModeC = new HTuple(hv_EdgeMode);
    HTuple hv_thlook = new HTuple(hv_AmpThr);
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionRemove);
    HOperatorSet.GenEmptyObj(out ho_CropImage1);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold1);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp1);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions17);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation8);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation9);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_Region2);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation10);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
    HOperatorSet.GenEmptyObj(out ho_RegionMove2);
    HOperatorSet.GenEmptyObj(out ho_RegionMove1);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion6);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions6);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation7);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp21);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening17);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening18);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);

    try
    {
      hv_EdgeModeC.Dispose();
      hv_EdgeModeC = new HTuple("T");
      // Resetting the output to empty means that any guard below that fails hands the caller an
      // empty region.
      ho_RegionRemove.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegionRemove);
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Row4.Dispose();
      hv_Column4.Dispose();
      // For several input regions the tuples hold several values, and the checks below then
      // compare whole tuples.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelectedLU, out hv_Row3, out hv_Column3, 
          out hv_Row4, out hv_Column4);
      // Both extents must be positive for CropPart to get a real size. For example, a box over
      // columns 20..20 gives width 0 and skips all work.
      if ((int)(new HTuple(((hv_Column4 - hv_Column3)).TupleGreater(0))).TupleAnd(
          new HTuple(((hv_Row4 - hv_Row3)).TupleGreater(0))) != 0)
      {
        ho_CropImage1.Dispose();
        // The crop starts at the box corner and spans Column4−Column3 by Row4−Row3. For rows
        // 10..50 and columns 20..80, that is 60 wide and 40 high.
        HOperatorSet.CropPart(ho_i_Image4, out ho_CropImage1, hv_Row3, hv_Column3, hv_Column4 - hv_Column3, 
            hv_Row4 - hv_Row3);
        // A width of exactly 1 passes the check above but stops here, so the output stays empty.
        if ((int)(new HTuple(((hv_Column4 - hv_Column3)).TupleGreater(1))) != 0)
        {
          if ((int)(new HTuple(hv_EdgeModeC.TupleEqual("T"))) != 0)
          {
            ho_RegionThreshold1.Dispose();
            HOperatorSet.Threshold(ho_CropImage1, out ho_RegionThreshold1, 220, 255);
            ho_RegionFillUp1.Dispose();
            // Holes whose inner circle radius lies in 0..31 are filled, so the 41x41 opening sees
            // a solid blob; larger holes remain.
            HOperatorSet.FillUpShape(ho_RegionThreshold1, out ho_RegionFillUp1, "inner_circle", 
                0, 31);
            // The old object is freed and the name now refers to the filled region. The same
            // handoff is repeated for each in-place step below.
            ho_RegionThreshold1.Dispose();
            ho_RegionThreshold1 = ho_RegionFillUp1;
            ho_Region1.Dispose();
            // Only parts that a 41x41 rectangle fits inside survive, so thin strands and small
            // specks drop out.
            HOperatorSet.OpeningRectangle1(ho_RegionThreshold1, out ho_Region1, 41, 41);
            ho_RegionClosing1.Dispose();
            HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionClosing1, 2, 5);
            ho_SelectedRegions17.Dispose();
            // The difference is a band hugging Region1, built from a 2-wide, 5-tall dilation, so
            // it is deeper above and below than at the sides.
            HOperatorSet.Difference(ho_RegionClosing1, ho_Region1, out ho_SelectedRegions17);
            ho_RegionDilation8.Dispose();
            // Widening by 4 columns and then opening with a 1-wide, 4-tall line keeps only band
            // parts at least four rows tall. The shallow top and bottom strips drop out, and the
            // side parts remain.
            HOperatorSet.DilationRectangle1(ho_SelectedRegions17, out ho_RegionDilation8, 
                4, 1);
            ho_SelectedRegions17.Dispose();
            ho_SelectedRegions17 = ho_RegionDilation8;
            ho_RegionDifference3.Dispose();
            HOperatorSet.OpeningRectangle1(ho_SelectedRegions17, out ho_RegionDifference3, 
                1, 4);
            ho_SelectedRegions17.Dispose();
            ho_SelectedRegions17 = ho_RegionDifference3;
            ho_RegionDilation9.Dispose();
            // This is the same construction turned ninety degrees: a band from a 5-wide, 2-tall
            // dilation, grown by 3 rows and opened with a 3-wide line, keeps the top and bottom
            // parts and drops the narrow sides.
            HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionDilation9, 5, 2);
            ho_Region2.Dispose();
            HOperatorSet.Difference(ho_RegionDilation9, ho_Region1, out ho_Region2);
            ho_RegionClosing2.Dispose();
            HOperatorSet.DilationRectangle1(ho_Region2, out ho_RegionClosing2, 1, 3);
            ho_Region2.Dispose();
            ho_Region2 = ho_RegionClosing2;
            ho_RegionDifference1.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Region2, out ho_RegionDifference1, 3, 1);
            ho_Region2.Dispose();
            ho_Region2 = ho_RegionDifference1;
            ho_RegionIntersection.Dispose();
            // Pixels lying in both bands sit where a side meets a top or bottom edge, near the
            // blob's corners. The radius-3.5 circle closing merges the fragments of each corner.
            HOperatorSet.Intersection(ho_SelectedRegions17, ho_Region2, out ho_RegionIntersection);
            ho_RegionClosing3.Dispose();
            HOperatorSet.ClosingCircle(ho_RegionIntersection, out ho_RegionClosing3, 3.5);
            ho_RegionMove2.Dispose();
            // The rectangles come in full-image coordinates; subtracting the box origin places
            // them in the crop.
            HOperatorSet.MoveRegion(ho_RectangleU, out ho_RegionMove2, -hv_Row3, -hv_Column3);
            ho_RegionMove1.Dispose();
            HOperatorSet.MoveRegion(ho_RectangleL, out ho_RegionMove1, -hv_Row3, -hv_Column3);
            ho_RegionUnion6.Dispose();
            HOperatorSet.Union2(ho_RegionMove1, ho_RegionMove2, out ho_RegionUnion6);
            ho_RegionDilation4.Dispose();
            // A 3x3 dilation grows the union by one pixel on every side.
            HOperatorSet.DilationRectangle1(ho_RegionUnion6, out ho_RegionDilation4, 3, 
                3);
            ho_RegionUnion6.Dispose();
            ho_RegionUnion6 = ho_RegionDilation4;
            ho_RegionDifference.Dispose();
            // CropImage1 acts through its domain here, so the difference is the crop area not
            // covered by the grown rectangles.
            HOperatorSet.Difference(ho_CropImage1, ho_RegionUnion6, out ho_RegionDifference);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
            ho_SelectedRegions6.Dispose();
            // The largest connected piece is kept. The intersection that follows drops every
            // corner lying outside it.
            HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions6, 
                "max_area", 70);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionClosing3, ho_SelectedRegions6, out ho_RegionIntersection2);
            ho_RegionClosing3.Dispose();
            ho_RegionClosing3 = ho_RegionIntersection2;
            // This step runs only for small diameters. The U rectangle, grown by 1 column and 3
            // rows, is intersected with the L rectangle to mark where they touch. That mark is
            // dilated by a circle of radius 4*MeanDiameter (20 gives 80), and only corners within
            // that reach are kept. If the rectangles do not touch, the mark is empty and every
            // corner is dropped.
            if ((int)(new HTuple(hv_MeanDiameter.TupleLess(30))) != 0)
            {
              ho_RegionDilation5.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionMove2, out ho_RegionDilation5, 1, 
                  3);
              ho_RegionDilation6.Dispose();
              HOperatorSet.Intersection(ho_RegionDilation5, ho_RegionMove1, out ho_RegionDilation6);
              ho_RegionIntersection3.Dispose();
              HOperatorSet.DilationCircle(ho_RegionDilation6, out ho_RegionIntersection3, 
                  4 * hv_MeanDiameter);
              ho_RegionDilation6.Dispose();
              HOperatorSet.Intersection(ho_RegionIntersection3, ho_RegionClosing3, out ho_RegionDilation6);
              ho_RegionClosing3.Dispose();
              ho_RegionClosing3 = ho_RegionDilation6;
            }
            ho_RegionDilation7.Dispose();
            // The output of fill_region_line replaces the corner region, and that output, not the
            // raw corners, is what joins the rectangles below.
            fill_region_line(ho_RegionClosing3, out ho_RegionDilation7, 301);
            ho_RegionClosing3.Dispose();
            ho_RegionClosing3 = ho_RegionDilation7;
            ho_RegionDilation1.Dispose();
            HOperatorSet.Union2(ho_RegionUnion6, ho_RegionClosing3, out ho_RegionDilation1);
            ho_RegionUnion6.Dispose();
            ho_RegionUnion6 = ho_RegionDilation1;
            ho_RegionFillUp.Dispose();
            // FillUp closes every hole in the union of the grown rectangles and the
            // fill_region_line output.
            HOperatorSet.FillUp(ho_RegionUnion6, out ho_RegionFillUp);
            ho_RegionUnion3.Dispose();
            // The result is opened once with a 5-wide row and once with a 5-tall column, and the
            // two are intersected. Any strand thinner than five pixels in either direction is
            // lost.
            HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionUnion3, 5, 1);
            ho_RegionFillUp21.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionFillUp21, 1, 5);
            ho_RegionOpening17.Dispose();
            HOperatorSet.Intersection(ho_RegionUnion3, ho_RegionFillUp21, out ho_RegionOpening17);
            ho_RegionOpening18.Dispose();
            // A 5x5 closing refills small gaps and notches left by the intersection.
            HOperatorSet.ClosingRectangle1(ho_RegionOpening17, out ho_RegionOpening18, 5, 
                5);
            ho_RegionOpening17.Dispose();
            ho_RegionOpening17 = ho_RegionOpening18;
            ho_RegionIntersection4.Dispose();
            // Eroding with a 3-wide row trims one column from the left and right edges.
            HOperatorSet.ErosionRectangle1(ho_RegionOpening17, out ho_RegionIntersection4, 
                3, 1);
            ho_RegionRemove.Dispose();
            // Adding the box origin returns the shape to image coordinates; hv_MoveRow and
            // hv_MoveCol are not applied in this mode.
            HOperatorSet.MoveRegion(ho_RegionIntersection4, out ho_RegionRemove, hv_Row3 + 0, 
                hv_Column3 + 0);
          }
          else
          {
            if ((int)(new HTuple(hv_EdgeModeC.TupleEqual("M"))) != 0)
            {
              ho_RegionThreshold1.Dispose();
              // Dark pixels 0..15 form the blob. Unlike mode "T", no holes are filled before the
              // 41x41 opening.
              HOperatorSet.Threshold(ho_CropImage1, out ho_RegionThreshold1, 0, 15);
              ho_Region1.Dispose();
              HOperatorSet.OpeningRectangle1(ho_RegionThreshold1, out ho_Region1, 41, 41);
              ho_RegionClosing1.Dispose();
              HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionClosing1, 2, 5);
              ho_SelectedRegions17.Dispose();
              HOperatorSet.Difference(ho_RegionClosing1, ho_Region1, out ho_SelectedRegions17);
              // The same two corner bands as in mode "T" are built, with RegionDilation10 as a
              // temporary passed first to SelectedRegions17 and then to Region2.
              HOperatorSet.DilationRectangle1(ho_SelectedRegions17, out ho_RegionDilation10, 
                  4, 1);
              ho_SelectedRegions17.Dispose();
              ho_SelectedRegions17 = ho_RegionDilation10;
              HOperatorSet.OpeningRectangle1(ho_SelectedRegions17, out ho_RegionDilation10, 
                  1, 4);
              ho_SelectedRegions17.Dispose();
              ho_SelectedRegions17 = ho_RegionDilation10;
              ho_RegionClosing1.Dispose();
              // RegionClosing1 is reused here to hold the 5-wide, 2-tall dilation.
              HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionClosing1, 5, 2);
              ho_Region2.Dispose();
              HOperatorSet.Difference(ho_RegionClosing1, ho_Region1, out ho_Region2);
              HOperatorSet.DilationRectangle1(ho_Region2, out ho_RegionDilation10, 1, 3);
              ho_Region2.Dispose();
              ho_Region2 = ho_RegionDilation10;
              HOperatorSet.OpeningRectangle1(ho_Region2, out ho_RegionDilation10, 3, 1);
              ho_Region2.Dispose();
              ho_Region2 = ho_RegionDilation10;
              ho_RegionIntersection.Dispose();
              HOperatorSet.Intersection(ho_SelectedRegions17, ho_Region2, out ho_RegionIntersection);
              ho_RegionClosing3.Dispose();
              HOperatorSet.ClosingCircle(ho_RegionIntersection, out ho_RegionClosing3, 3.5);
              ho_RegionMove2.Dispose();
              HOperatorSet.MoveRegion(ho_RectangleU, out ho_RegionMove2, -hv_Row3, -hv_Column3);
              ho_RegionMove1.Dispose();
              HOperatorSet.MoveRegion(ho_RectangleL, out ho_RegionMove1, -hv_Row3, -hv_Column3);
              ho_RegionUnion6.Dispose();
              HOperatorSet.Union2(ho_RegionMove1, ho_RegionMove2, out ho_RegionUnion6);
              ho_RegionDilation4.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionUnion6, out ho_RegionDilation4, 3, 
                  3);
              ho_RegionUnion6.Dispose();
              ho_RegionUnion6 = ho_RegionDilation4;
              ho_RegionDifference.Dispose();
              HOperatorSet.Difference(ho_CropImage1, ho_RegionUnion6, out ho_RegionDifference);
              ho_ConnectedRegions.Dispose();
              HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
              ho_SelectedRegions6.Dispose();
              HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_SelectedRegions6, 
                  "max_area", 70);
              ho_RegionIntersection2.Dispose();
              // No hv_MeanDiameter limit is applied in this mode, so every corner in the largest
              // free piece reaches fill_region_line.
              HOperatorSet.Intersection(ho_RegionClosing3, ho_SelectedRegions6, out ho_RegionIntersection2);
              ho_RegionClosing3.Dispose();
              ho_RegionClosing3 = ho_RegionIntersection2;
              ho_RegionDilation7.Dispose();
              fill_region_line(ho_RegionClosing3, out ho_RegionDilation7, 301);
              ho_RegionClosing3.Dispose();
              ho_RegionClosing3 = ho_RegionDilation7;
              ho_RegionDilation1.Dispose();
              HOperatorSet.Union2(ho_RegionUnion6, ho_RegionClosing3, out ho_RegionDilation1);
              ho_RegionUnion6.Dispose();
              ho_RegionUnion6 = ho_RegionDilation1;
              ho_RegionFillUp.Dispose();
              HOperatorSet.FillUp(ho_RegionUnion6, out ho_RegionFillUp);
              ho_SelectedRegions17.Dispose();
              // Subtracting the union from its filled version leaves only the enclosed holes, so
              // mode "M" returns the gaps rather than the shape.
              HOperatorSet.Difference(ho_RegionFillUp, ho_RegionUnion6, out ho_SelectedRegions17
                  );
              ho_RegionRemove.Dispose();
              // The shift adds the box origin plus hv_MoveRow/hv_MoveCol. With both set to 0, the
              // holes land at their image position.
              HOperatorSet.MoveRegion(ho_SelectedRegions17, out ho_RegionRemove, hv_Row3 + hv_MoveRow, 
                  hv_Column3 + hv_MoveCol);
            }
          }
        }
      }
      // On normal exit every local is disposed. ho_RegionRemove is not disposed because the caller
      // receives it.
      ho_CropImage1.Dispose();
      ho_RegionThreshold1.Dispose();
      ho_RegionFillUp1.Dispose();
      ho_Region1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_SelectedRegions17.Dispose();
      ho_RegionDilation8.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionDilation9.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Region2.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionDilation10.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionClosing3.Dispose();
      ho_RegionMove2.Dispose();
      ho_RegionMove1.Dispose();
      ho_RegionUnion6.Dispose();
      ho_RegionDilation4.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_RegionDilation7.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionUnion3.Dispose();
      ho_RegionFillUp21.Dispose();
      ho_RegionOpening17.Dispose();
      ho_RegionOpening18.Dispose();
      ho_RegionIntersection4.Dispose();

      hv_EdgeModeC.Dispose();
      hv_thlook.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Row4.Dispose();
      hv_Column4.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error the same locals are disposed before the exception is rethrown.
      // ho_RegionRemove is left as it stood when the failing call ran.
      ho_CropImage1.Dispose();
      ho_RegionThreshold1.Dispose();
      ho_RegionFillUp1.Dispose();
      ho_Region1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_SelectedRegions17.Dispose();
      ho_RegionDilation8.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionDilation9.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Region2.Dispose();
      ho_RegionClosing2.Dispose();
      ho_RegionDilation10.Dispose();
      ho_RegionDifference1.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionClosing3.Dispose();
      ho_RegionMove2.Dispose();
      ho_RegionMove1.Dispose();
      ho_RegionUnion6.Dispose();
      ho_RegionDilation4.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions6.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_RegionDilation7.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionUnion3.Dispose();
      ho_RegionFillUp21.Dispose();
      ho_RegionOpening17.Dispose();
      ho_RegionOpening18.Dispose();
      ho_RegionIntersection4.Dispose();

      hv_EdgeModeC.Dispose();
      hv_thlook.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Row4.Dispose();
      hv_Column4.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
