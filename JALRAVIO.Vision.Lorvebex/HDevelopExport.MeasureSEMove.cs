/*
 * Measures distances between bright edge structures inside a margin-padded crop around a selected
 * object and returns them as two medians, plus X-shaped cross contours marking every measured
 * point. Input regions are shifted into crop coordinates first, so all later regions, images and
 * measure handles share that frame, and only the cross contours are shifted back by the crop
 * offset. The first pass builds a candidate region from a horizontally smoothed top-hat image and
 * takes edge pairs in strips to its right, to its left and in its middle. Each center midpoint is
 * then matched to a left and a right midpoint in the same row band, and its distance to the line
 * joining them feeds MedianDistY. The second pass splits tall bright components into pieces, finds
 * one edge near each piece and an edge pair at the piece, and feeds their point-to-point distances
 * into MedianDistX. Every local HALCON object and tuple is disposed on both the normal and the
 * exception path.
 */
using HalconDotNet;

public partial class HDevelopExport {
  /// <summary>
  /// Image is the source picture, and ObjectSelected only sets the crop window through its bounding
  /// box. RegionEdge and RegionClosing are regions in full-image coordinates. MeasureCross receives
  /// every cross contour in full-image coordinates, and each median output is 0 unless more than
  /// seven distances were collected for it.
  /// </summary>
  public void MeasureSEMove(HObject ho_Image, HObject ho_ObjectSelected, 
      HObject ho_RegionClosing, HObject ho_RegionEdge, out HObject ho_MeasureCross, 
      out HTuple hv_MedianDistX, out HTuple hv_MedianDistY) {



    // Local iconic variables 

    HObject ho_ImageCrop, ho_RegionEdgeMove;
    HObject ho_RegionAOI, ho_RegionOpening, ho_RegionClosingMove;
    HObject ho_RegionDifference, ho_RegionIntersection16, ho_ImageScaled;
    HObject ho_ImageMean, ho_ImageMean2, ho_SubImage, ho_LED;
    HObject ho_Bottom, ho_RegionOpening6, ho_RegionClosing6, ho_RegionOpening7;
    HObject ho_RegionConnect, ho_SelectedRegions2, ho_ModObject3;
    HObject ho_ModObject2, ho_RegionDifference3, ho_RegionOpening10;
    HObject ho_Cross, ho_ImageSubCenter2, ho_ImageSubCenter;
    HObject ho_RegionSubCenter11, ho_RegionOpening8, ho_RegionOpening9;
    HObject ho_RegionOpening15, ho_ModObject, ho_RegionOpening12;
    HObject ho_RegionDifference2, ho_ConnectedRegions2, ho_ObjectSelected2;
    HObject ho_Rectangle, ho_RegionIntersection2, ho_Rectangle1;

    // Local control variables 

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Max = new HTuple(), hv_Max2 = new HTuple();
    HTuple hv_Width1 = new HTuple(), hv_Height1 = new HTuple();
    HTuple hv_RowLeft = new HTuple(), hv_ColumnLeft = new HTuple();
    HTuple hv_RowRight = new HTuple(), hv_ColumnRight = new HTuple();
    HTuple hv_Row5 = new HTuple(), hv_Column5 = new HTuple();
    HTuple hv_Angle = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_MeasureHandle = new HTuple();
    HTuple hv_RowEdgeFirst = new HTuple(), hv_ColumnEdgeFirst = new HTuple();
    HTuple hv_AmplitudeFirst = new HTuple(), hv_RowEdgeSecond = new HTuple();
    HTuple hv_ColumnEdgeSecond = new HTuple(), hv_AmplitudeSecond = new HTuple();
    HTuple hv_IntraDistance = new HTuple(), hv_InterDistance = new HTuple();
    HTuple hv_RowCenter = new HTuple(), hv_ColumnCenter = new HTuple();
    HTuple hv_Distances = new HTuple(), hv_i = new HTuple();
    HTuple hv_Indices1 = new HTuple(), hv_Indices2 = new HTuple();
    HTuple hv_IndexLeft = new HTuple(), hv_IndexRight = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Row3 = new HTuple();
    HTuple hv_Column3 = new HTuple(), hv_Angle1 = new HTuple();
    HTuple hv_Length11 = new HTuple(), hv_Length21 = new HTuple();
    HTuple hv_Number = new HTuple(), hv_Index = new HTuple();
    HTuple hv_Row4 = new HTuple(), hv_Column4 = new HTuple();
    HTuple hv_Angle2 = new HTuple(), hv_Length12 = new HTuple();
    HTuple hv_Length22 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row9 = new HTuple(), hv_Column9 = new HTuple();
    HTuple hv_RowEdge = new HTuple(), hv_ColumnEdge = new HTuple();
    HTuple hv_Amplitude = new HTuple(), hv_DistancePos = new HTuple();
    HTuple hv_IntraDistance1 = new HTuple(), hv_InterDistance1 = new HTuple();
    HTuple hv_RowMid = new HTuple(), hv_ColumnMid = new HTuple();
    HTuple hv_DistancePoint = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_MeasureCross);
    HOperatorSet.GenEmptyObj(out ho_ImageCrop);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeMove);
    HOperatorSet.GenEmptyObj(out ho_RegionAOI);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionClosingMove);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection16);
    HOperatorSet.GenEmptyObj(out ho_ImageScaled);
    HOperatorSet.GenEmptyObj(out ho_ImageMean);
    HOperatorSet.GenEmptyObj(out ho_ImageMean2);
    HOperatorSet.GenEmptyObj(out ho_SubImage);
    HOperatorSet.GenEmptyObj(out ho_LED);
    HOperatorSet.GenEmptyObj(out ho_Bottom);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing6);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening7);
    HOperatorSet.GenEmptyObj(out ho_RegionConnect);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_ModObject3);
    HOperatorSet.GenEmptyObj(out ho_ModObject2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening10);
    HOperatorSet.GenEmptyObj(out ho_Cross);
    HOperatorSet.GenEmptyObj(out ho_ImageSubCenter2);
    HOperatorSet.GenEmptyObj(out ho_ImageSubCenter);
    HOperatorSet.GenEmptyObj(out ho_RegionSubCenter11);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening9);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening15);
    HOperatorSet.GenEmptyObj(out ho_ModObject);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening12);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected2);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1);
    // These outputs stay empty tuples only until the try block sets them to 0 or to a median.
    hv_MedianDistX = new HTuple();
    hv_MedianDistY = new HTuple();
    // Any HalconException raised inside this block is caught below, where every local is released
    // before the exception is thrown again.
    try {
      // MeasureCross is reset to empty, so it holds only crosses produced by this call.
      ho_MeasureCross.Dispose();
      HOperatorSet.GenEmptyObj(out ho_MeasureCross);
      //Reducción de dominio
      hv_Width.Dispose();hv_Height.Dispose();
      // The image size is used only to clamp the bottom and right edges of the crop window.
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      // Row1/Column1 and Row2/Column2 are the upper-left and lower-right corners of the
      // axis-parallel bounding box of ObjectSelected.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelected, out hv_Row1, out hv_Column1, 
          out hv_Row2, out hv_Column2);

      hv_Max.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // Max is the crop's top row: the box top less a 50-pixel margin, never below 0. For
        // example, Row1 = 30 gives max(0, -20) = 0, and Row1 = 200 gives 150.
        hv_Max = new HTuple(0).TupleMax2(
            hv_Row1 - 50);
      }
      hv_Max2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // Max2 is the crop's left column, computed the same way. Together with Max it forms the
        // offset between crop coordinates and full-image coordinates.
        hv_Max2 = new HTuple(0).TupleMax2(
            hv_Column1 - 50);
      }
      {
      HObject ExpTmpOutVar_0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // The bottom and right limits are the box corner plus 50, clamped to the last valid row
        // and column. For example, Height = 480 and Row2 = 460 gives min(479, 510) = 479.
        HOperatorSet.CropRectangle1(ho_Image, out ExpTmpOutVar_0, hv_Max, hv_Max2, (hv_Height - 1).TupleMin2(
            hv_Row2 + 50), (hv_Width - 1).TupleMin2(hv_Column2 + 50));
      }
      ho_ImageCrop.Dispose();
      ho_ImageCrop = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // Shifting by -Max and -Max2 moves RegionEdge into crop coordinates. Without this shift it
        // would not line up with ImageCrop.
        HOperatorSet.MoveRegion(ho_RegionEdge, out ExpTmpOutVar_0, -hv_Max, 
            -hv_Max2);
      }
      ho_RegionEdgeMove.Dispose();
      ho_RegionEdgeMove = ExpTmpOutVar_0;
      }
      ho_RegionAOI.Dispose();
      // Intersecting with the crop image uses the crop's domain, which clips the shifted edge
      // region to the crop rectangle.
      HOperatorSet.Intersection(ho_ImageCrop, ho_RegionEdgeMove, out ho_RegionAOI);
      ho_RegionOpening.Dispose();
      // An opening with a 1-wide, 11-tall rectangle keeps only parts of the edge region that
      // extend at least 11 rows vertically. RegionOpening is reused in the second pass as the
      // target for the wide search rectangles.
      HOperatorSet.OpeningRectangle1(ho_RegionAOI, out ho_RegionOpening, 1, 
          11);
      {
      HObject ExpTmpOutVar_0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // RegionClosing is shifted into crop coordinates with the same offset as the edge region.
        HOperatorSet.MoveRegion(ho_RegionClosing, out ExpTmpOutVar_0, -hv_Max, 
            -hv_Max2);
      }
      ho_RegionClosingMove.Dispose();
      ho_RegionClosingMove = ExpTmpOutVar_0;
      }
      ho_RegionDifference.Dispose();
      // Removing the vertical edge structures from the shifted closing region leaves the area
      // where bright features are searched. After clipping to the crop, this area is used as a
      // mask in both passes.
      HOperatorSet.Difference(ho_RegionClosingMove, ho_RegionOpening, out ho_RegionDifference);
      ho_RegionIntersection16.Dispose();
      HOperatorSet.Intersection(ho_RegionDifference, ho_ImageCrop, out ho_RegionIntersection16);
      //
      ho_ImageScaled.Dispose();
      // Gray values are multiplied by 3.01 with no offset. For a byte image, results above 255 are
      // clipped, so every input of 85 or more becomes 255 (84 gives 252.84).
      HOperatorSet.ScaleImage(ho_ImageCrop, out ho_ImageScaled, 3.01, 0);
      ho_ImageMean.Dispose();
      // The mean filter mask is 41 columns wide and 1 row tall, so it smooths only along rows.
      HOperatorSet.MeanImage(ho_ImageScaled, out ho_ImageMean, 41, 1);
      ho_ImageMean2.Dispose();
      // The gray opening mask is 7 rows tall and 1 column wide. It removes bright structures that
      // are less than 7 rows thick vertically.
      HOperatorSet.GrayOpeningRect(ho_ImageMean, out ho_ImageMean2, 7, 1);
      ho_SubImage.Dispose();
      // The result is (ImageMean - ImageMean2) * 2 + 128. Pixels where the opening removed
      // brightness therefore rise above 128, and unchanged pixels stay at 128.
      HOperatorSet.SubImage(ho_ImageMean, ho_ImageMean2, out ho_SubImage, 2, 
          128);
      {
      HObject ExpTmpOutVar_0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // With a factor of 2 and an offset of 128, a threshold of 178 requires the opening to have
        // removed at least 25 gray levels, since 25 * 2 + 128 = 178.
        HOperatorSet.Threshold(ho_SubImage, out ExpTmpOutVar_0, 178, 255);
      }
      ho_LED.Dispose();
      ho_LED = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        // Bottom holds the pixels that are also bright (178 or more) in the unscaled crop. This
        // excludes spots that stand out only in the difference image.
        HOperatorSet.Threshold(ho_ImageCrop, out ExpTmpOutVar_0, 178, 255);
      }
      ho_Bottom.Dispose();
      ho_Bottom = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The candidate region keeps only pixels that pass both thresholds.
      HOperatorSet.Intersection(ho_LED, ho_Bottom, out ExpTmpOutVar_0);
      ho_LED.Dispose();
      ho_LED = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // The candidate region is limited to the mask built from the closing region minus the
      // vertical edge structures.
      HOperatorSet.Intersection(ho_LED, ho_RegionIntersection16, out ExpTmpOutVar_0);
      ho_LED.Dispose();
      ho_LED = ExpTmpOutVar_0;
      }
      ho_RegionOpening6.Dispose();
      // An opening with a 7-wide, 1-tall rectangle drops horizontal runs shorter than 7 columns.
      HOperatorSet.OpeningRectangle1(ho_LED, out ho_RegionOpening6, 7, 1);
      ho_RegionClosing6.Dispose();
      // A closing with a 1-wide, 51-tall rectangle bridges vertical gaps of up to 50 rows between
      // fragments in the same columns.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening6, out ho_RegionClosing6, 
          1, 51);
      ho_RegionOpening7.Dispose();
      // An opening with a 1-wide, 31-tall rectangle then removes any part that is still shorter
      // than 31 rows.
      HOperatorSet.OpeningRectangle1(ho_RegionClosing6, out ho_RegionOpening7, 
          1, 31);
      ho_RegionConnect.Dispose();
      HOperatorSet.Connection(ho_RegionOpening7, out ho_RegionConnect);
      ho_SelectedRegions2.Dispose();
      // The largest connected component by area is kept. The three measurements below are placed
      // relative to it.
      HOperatorSet.SelectShapeStd(ho_RegionConnect, out ho_SelectedRegions2, 
          "max_area", 70);
      //Measure the through-edges
      //check the gap on each side of selected region
      hv_Width1.Dispose();hv_Height1.Dispose();
      // The measure handles are built for an image of this size. SubImage, ImageCrop and
      // ImageSubCenter all come from the crop, so they share this size and the handles fit each of
      // them.
      HOperatorSet.GetImageSize(ho_SubImage, out hv_Width1, out hv_Height1);
      hv_RowLeft.Dispose();
      // Left and right results start empty. A side that finds nothing leaves its tuples empty, and
      // the row matching later needs all three sides to be non-empty.
      hv_RowLeft = new HTuple();
      hv_ColumnLeft.Dispose();
      hv_ColumnLeft = new HTuple();
      hv_RowRight.Dispose();
      hv_RowRight = new HTuple();
      hv_ColumnRight.Dispose();
      hv_ColumnRight = new HTuple();
      //
      ho_ModObject3.Dispose();
      // The strip to the right is the region shifted by 40 columns minus the region shifted by 10.
      // For a row spanning columns 100 to 160, this gives columns 171 to 200, a 30-column strip
      // that begins 11 columns past the right boundary. Rows narrower than 30 columns instead keep
      // the whole 40-column copy.
      HOperatorSet.MoveRegion(ho_SelectedRegions2, out ho_ModObject3, 0, 40);
      ho_ModObject2.Dispose();
      HOperatorSet.MoveRegion(ho_SelectedRegions2, out ho_ModObject2, 0, 10);
      ho_RegionDifference3.Dispose();
      HOperatorSet.Difference(ho_ModObject3, ho_ModObject2, out ho_RegionDifference3);
      ho_RegionOpening10.Dispose();
      // Opening with a 1-wide, 11-tall rectangle keeps only strip parts that span at least 11
      // rows.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpening10, 
          1, 11);
      hv_Row5.Dispose();hv_Column5.Dispose();hv_Angle.Dispose();hv_Length1.Dispose();hv_Length2.Dispose();
      // Row5 and Column5 are the center of the strip's smallest enclosing rotated rectangle. Angle
      // is its orientation, Length1 its larger half-length and Length2 its smaller one.
      HOperatorSet.SmallestRectangle2(ho_RegionOpening10, out hv_Row5, out hv_Column5, 
          out hv_Angle, out hv_Length1, out hv_Length2);
      // The measurement runs only when the rectangle center has a row greater than 0.
      if ((int)(new HTuple(hv_Row5.TupleGreater(0))) != 0) {
        using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          hv_MeasureHandle.Dispose();
          // The measure profile follows Angle over the rectangle's long axis. Adding 11 to Length1
          // extends it 11 pixels past each end, and Length2 sets the width that is averaged
          // across.
          HOperatorSet.GenMeasureRectangle2(hv_Row5, hv_Column5, hv_Angle, hv_Length1 + 11, 
              hv_Length2, hv_Width1, hv_Height1, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
        // MeasurePairs smooths the profile with sigma 1 and accepts edges with amplitude 5 or
        // more, of either polarity. It returns every edge pair found, as matching tuples of first
        // and second edges.
        HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 5, "all", 
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, 
            out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, 
            out hv_IntraDistance, out hv_InterDistance);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength())).TupleGreater(
            0))) != 0) {
          hv_RowRight.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            // Midpoints are computed element by element, one per pair. For example, edges at rows
            // 120 and 126 give a midpoint row of 123.
            hv_RowRight = 0.5*(hv_RowEdgeFirst+hv_RowEdgeSecond);
          }
          hv_ColumnRight.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_ColumnRight = 0.5*(hv_ColumnEdgeFirst+hv_ColumnEdgeSecond);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            ho_Cross.Dispose();
            // Adding Max and Max2 moves the midpoint back to full-image coordinates. The angle
            // 0.785398 is about π/4, so each cross is drawn as an X of size 6.
            HOperatorSet.GenCrossContourXld(out ho_Cross, hv_RowRight+hv_Max, 
                hv_ColumnRight+hv_Max2, 6, 0.785398);
          }
          {
          HObject ExpTmpOutVar_0;
          // ConcatObj appends the new cross to MeasureCross, and the old object is disposed only
          // after the new one exists.
          HOperatorSet.ConcatObj(ho_MeasureCross, ho_Cross, out ExpTmpOutVar_0);
          ho_MeasureCross.Dispose();
          ho_MeasureCross = ExpTmpOutVar_0;
          }
        }
        // The measure handle is closed inside the branch that created it, so a skipped strip
        // closes nothing.
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
      }
      else {
        // When the right strip yields no rectangle, its midpoint tuples are emptied so that the
        // three-sided check below fails.
        hv_RowRight.Dispose();
        hv_RowRight = new HTuple();
        hv_ColumnRight.Dispose();
        hv_ColumnRight = new HTuple();
      }
      //
      ho_ModObject3.Dispose();
      // This mirrors the right-side strip. For the same row spanning columns 100 to 160, it yields
      // columns 60 to 89, ending 11 columns before the left boundary.
      HOperatorSet.MoveRegion(ho_SelectedRegions2, out ho_ModObject3, 0, -40);
      ho_ModObject2.Dispose();
      HOperatorSet.MoveRegion(ho_SelectedRegions2, out ho_ModObject2, 0, -10);
      ho_RegionDifference3.Dispose();
      HOperatorSet.Difference(ho_ModObject3, ho_ModObject2, out ho_RegionDifference3);
      ho_RegionOpening10.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpening10, 
          1, 11);
      hv_Row5.Dispose();hv_Column5.Dispose();hv_Angle.Dispose();hv_Length1.Dispose();hv_Length2.Dispose();
      HOperatorSet.SmallestRectangle2(ho_RegionOpening10, out hv_Row5, out hv_Column5, 
          out hv_Angle, out hv_Length1, out hv_Length2);
      if ((int)(new HTuple(hv_Row5.TupleGreater(0))) != 0) {
        using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row5, hv_Column5, hv_Angle, hv_Length1 + 11, 
              hv_Length2, hv_Width1, hv_Height1, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 5, "all", 
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, 
            out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, 
            out hv_IntraDistance, out hv_InterDistance);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength())).TupleGreater(
            0))) != 0) {
          hv_RowLeft.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_RowLeft = 0.5*(hv_RowEdgeFirst+hv_RowEdgeSecond);
          }
          hv_ColumnLeft.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_ColumnLeft = 0.5*(hv_ColumnEdgeFirst+hv_ColumnEdgeSecond);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            ho_Cross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_Cross, hv_RowLeft+hv_Max, 
                hv_ColumnLeft+hv_Max2, 6, 0.785398);
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_MeasureCross, ho_Cross, out ExpTmpOutVar_0);
          ho_MeasureCross.Dispose();
          ho_MeasureCross = ExpTmpOutVar_0;
          }
        }
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
      }
      else {
        hv_RowLeft.Dispose();
        hv_RowLeft = new HTuple();
        hv_ColumnLeft.Dispose();
        hv_ColumnLeft = new HTuple();
      }
      //
      using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
        ho_RegionDifference3.Dispose();
        // Erosion with a 20-wide, 1-tall rectangle trims about 10 columns from each side of every
        // row run and removes runs narrower than 20. This leaves a central band for the center
        // measurement.
        HOperatorSet.ErosionRectangle1(ho_SelectedRegions2, out ho_RegionDifference3, 
            20, 1);
      }
      ho_RegionOpening10.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ho_RegionOpening10, 
          1, 11);
      hv_Row5.Dispose();hv_Column5.Dispose();hv_Angle.Dispose();hv_Length1.Dispose();hv_Length2.Dispose();
      HOperatorSet.SmallestRectangle2(ho_RegionOpening10, out hv_Row5, out hv_Column5, 
          out hv_Angle, out hv_Length1, out hv_Length2);
      // The center measurement uses the same measure settings as the side strips, and its
      // midpoints are stored in RowCenter and ColumnCenter.
      if ((int)(new HTuple(hv_Row5.TupleGreater(0))) != 0) {
        using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row5, hv_Column5, hv_Angle, hv_Length1 + 11, 
              hv_Length2, hv_Width1, hv_Height1, "nearest_neighbor", out hv_MeasureHandle);
        }
        hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance.Dispose();hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 5, "all", 
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, 
            out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, 
            out hv_IntraDistance, out hv_InterDistance);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength())).TupleGreater(
            0))) != 0) {
          hv_RowCenter.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_RowCenter = 0.5*(hv_RowEdgeFirst+hv_RowEdgeSecond);
          }
          hv_ColumnCenter.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_ColumnCenter = 0.5*(hv_ColumnEdgeFirst+hv_ColumnEdgeSecond);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            ho_Cross.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_Cross, hv_RowCenter+hv_Max, 
                hv_ColumnCenter+hv_Max2, 6, 0.785398);
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_MeasureCross, ho_Cross, out ExpTmpOutVar_0);
          ho_MeasureCross.Dispose();
          ho_MeasureCross = ExpTmpOutVar_0;
          }
        }
        HOperatorSet.CloseMeasure(hv_MeasureHandle);
      }
      else {
        hv_RowCenter.Dispose();
        hv_RowCenter = new HTuple();
        hv_ColumnCenter.Dispose();
        hv_ColumnCenter = new HTuple();
      }
      hv_Distances.Dispose();
      // Distances is reset so it holds only the center-to-line distances for MedianDistY.
      hv_Distances = new HTuple();
      // A distance can be computed only when the center, right and left measurements each produced
      // at least one midpoint.
      if ((int)(new HTuple(new HTuple(new HTuple(hv_RowCenter.TupleLength()).TupleGreater(
          0)).TupleAnd(new HTuple(new HTuple(hv_RowRight.TupleLength()).TupleGreater(
          0)))).TupleAnd(new HTuple(new HTuple(hv_RowLeft.TupleLength()).TupleGreater(
          0)))) != 0) {
        HTuple end_val53 = new HTuple(hv_RowCenter.TupleLength()) - 1;
        HTuple step_val53 = 1;
        // The loop visits each center midpoint, from index 0 to the count minus 1.
        for (hv_i = 0; hv_i.Continue(end_val53, step_val53); hv_i = hv_i.TupleAdd(step_val53)) {
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_Indices1.Dispose();
            // Indices1 and Indices2 are 0/1 flags. Their product is 1 only for left midpoints
            // whose row lies strictly between the center row minus 5 and plus 5. For a center at
            // row 200, rows between 195 and 205, excluding both ends, match.
            HOperatorSet.TupleGreaterElem(hv_RowLeft, hv_RowCenter.TupleSelect(
                hv_i)-5, out hv_Indices1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_Indices2.Dispose();
            HOperatorSet.TupleLessElem(hv_RowLeft, hv_RowCenter.TupleSelect(
                hv_i)+5, out hv_Indices2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_IndexLeft.Dispose();
            // TupleFind returns the positions where the product equals 1, or -1 when there is
            // none.
            HOperatorSet.TupleFind(hv_Indices2*hv_Indices1, 1, out hv_IndexLeft);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_Indices1.Dispose();
            HOperatorSet.TupleGreaterElem(hv_RowRight, hv_RowCenter.TupleSelect(
                hv_i)-5, out hv_Indices1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_Indices2.Dispose();
            HOperatorSet.TupleLessElem(hv_RowRight, hv_RowCenter.TupleSelect(
                hv_i)+5, out hv_Indices2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_IndexRight.Dispose();
            // The right midpoints go through the same ±5-row band test against the same center
            // row.
            HOperatorSet.TupleFind(hv_Indices2*hv_Indices1, 1, out hv_IndexRight);
          }
          // A distance is taken only when both sides have a match in the band.
          if ((int)(new HTuple(hv_IndexLeft.TupleGreater(-1)).TupleAnd(new HTuple(hv_IndexRight.TupleGreater(
              -1)))) != 0) {
            using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
              hv_Distance.Dispose();
              // DistancePl gives the perpendicular distance from the center midpoint to the
              // infinite line through the first matching left midpoint and the first matching
              // right midpoint. For example, left (100, 10), right (100, 90) and center (103, 50)
              // give 3.
              HOperatorSet.DistancePl(hv_RowCenter.TupleSelect(hv_i), hv_ColumnCenter.TupleSelect(
                  hv_i), hv_RowLeft.TupleSelect(hv_IndexLeft.TupleSelect(
                  0)), hv_ColumnLeft.TupleSelect(hv_IndexLeft.TupleSelect(
                  0)), hv_RowRight.TupleSelect(hv_IndexRight.TupleSelect(
                  0)), hv_ColumnRight.TupleSelect(hv_IndexRight.TupleSelect(
                  0)), out hv_Distance);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            {
            // Each distance is appended, so Distances keeps one value per center midpoint that
            // found matches on both sides.
            HTuple ExpTmpLocalVar_Distances = hv_Distances.TupleConcat(
                hv_Distance);
            hv_Distances.Dispose();
            hv_Distances = ExpTmpLocalVar_Distances;
            }
            }
          }
        }
      }
      hv_MedianDistY.Dispose();
      // MedianDistY stays 0 unless more than seven distances were collected, so a few measurements
      // cannot set it on their own.
      hv_MedianDistY = 0;
      if ((int)(new HTuple((new HTuple(hv_Distances.TupleLength())).TupleGreater(
          7))) != 0) {
        hv_MedianDistY.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          hv_MedianDistY = hv_Distances.TupleMedian();
        }
      }
      //
      ho_ImageSubCenter2.Dispose();
      // An 11-by-11 gray opening removes bright details smaller than the mask. Subtracting it
      // below leaves those details as a top-hat response.
      HOperatorSet.GrayOpeningRect(ho_ImageCrop, out ho_ImageSubCenter2, 11, 
          11);
      ho_ImageSubCenter.Dispose();
      // With a factor of 1 and an offset of 128, the next threshold of 160 requires a pixel to be
      // at least 32 levels brighter than its opened value.
      HOperatorSet.SubImage(ho_ImageCrop, ho_ImageSubCenter2, out ho_ImageSubCenter, 
          1, 128);
      ho_RegionSubCenter11.Dispose();
      HOperatorSet.Threshold(ho_ImageSubCenter, out ho_RegionSubCenter11, 160, 
          255);
      {
      HObject ExpTmpOutVar_0;
      // The bright details are restricted to the same mask as the first pass, the closing region
      // minus the vertical edge structures.
      HOperatorSet.Intersection(ho_RegionSubCenter11, ho_RegionIntersection16, out ExpTmpOutVar_0);
      ho_RegionSubCenter11.Dispose();
      ho_RegionSubCenter11 = ExpTmpOutVar_0;
      }
      ho_RegionOpening8.Dispose();
      // Opening with a 1-wide, 11-tall rectangle keeps vertical runs of at least 11 rows.
      HOperatorSet.OpeningRectangle1(ho_RegionSubCenter11, out ho_RegionOpening8, 1, 
          11);
      ho_RegionOpening9.Dispose();
      HOperatorSet.Connection(ho_RegionOpening8, out ho_RegionOpening9);
      ho_RegionOpening15.Dispose();
      // After splitting into components, only those at least 150 rows tall are kept.
      HOperatorSet.SelectShape(ho_RegionOpening9, out ho_RegionOpening15, "height", 
          "and", 150, 99999);
      ho_ModObject.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionOpening15, out ho_ModObject, 21, 
          1);
      hv_Row3.Dispose();hv_Column3.Dispose();hv_Angle1.Dispose();hv_Length11.Dispose();hv_Length21.Dispose();
      // This returns one rotated rectangle per tall component. Only the first angle is used below.
      HOperatorSet.SmallestRectangle2(ho_RegionOpening15, out hv_Row3, out hv_Column3, 
          out hv_Angle1, out hv_Length11, out hv_Length21);
      hv_Distances.Dispose();
      hv_Distances = new HTuple();
      // The second pass runs only if at least one tall component exists. Otherwise Distances stays
      // empty and MedianDistX stays 0.
      if ((int)(new HTuple((new HTuple(hv_Row3.TupleLength())).TupleGreater(
          0))) != 0) {
        // When there are several tall components, Angle1 is reduced to the first one's
        // orientation. This gives one reference direction for all search rectangles.
        if ((int)(new HTuple((new HTuple(hv_Angle1.TupleLength())).TupleGreater(
            1))) != 0) {
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          {
          HTuple ExpTmpLocalVar_Angle1 = hv_Angle1.TupleSelect(0);
          hv_Angle1.Dispose();
          hv_Angle1 = ExpTmpLocalVar_Angle1;
          }
          }
        }
        ho_RegionOpening12.Dispose();
        // Opening with an 11-wide, 1-tall rectangle keeps horizontal runs of at least 11 columns.
        // Removing these from the tall components cuts them into separate pieces.
        HOperatorSet.OpeningRectangle1(ho_RegionSubCenter11, out ho_RegionOpening12, 
            11, 1);
        ho_RegionDifference2.Dispose();
        HOperatorSet.Difference(ho_RegionOpening15, ho_RegionOpening12, out ho_RegionDifference2);
        ho_ConnectedRegions2.Dispose();
        HOperatorSet.Connection(ho_RegionDifference2, out ho_ConnectedRegions2);
        hv_Number.Dispose();
        // Number is the piece count. The loop uses 1-based indices as SelectObj requires, and it
        // runs zero times when Number is 0.
        HOperatorSet.CountObj(ho_ConnectedRegions2, out hv_Number);
        HTuple end_val116 = hv_Number;
        HTuple step_val116 = 1;
        for (hv_Index=1; hv_Index.Continue(end_val116, step_val116); hv_Index = hv_Index.TupleAdd(step_val116)) {
          ho_ObjectSelected2.Dispose();
          HOperatorSet.SelectObj(ho_ConnectedRegions2, out ho_ObjectSelected2, 
              hv_Index);
          hv_Row4.Dispose();hv_Column4.Dispose();hv_Angle2.Dispose();hv_Length12.Dispose();hv_Length22.Dispose();
          // Row4 and Column4 are the piece center, Angle2 its orientation, and Length12 its larger
          // half-length.
          HOperatorSet.SmallestRectangle2(ho_ObjectSelected2, out hv_Row4, out hv_Column4, 
              out hv_Angle2, out hv_Length12, out hv_Length22);
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            ho_Rectangle.Dispose();
            // The search rectangle is centered on the piece and turned 90 degrees from the
            // reference angle, with a half-length of 300. Its half-width is Length12 minus 2, but
            // at least 1. For example, Length12 = 5 gives 3 and Length12 = 2 gives 1.
            HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row4, hv_Column4, 
                hv_Angle1+((new HTuple(90)).TupleRad()), 300, (new HTuple(1)).TupleMax2(
                hv_Length12-2));
          }
          ho_RegionIntersection2.Dispose();
          // The search rectangle is intersected with the vertical edge structures from the start
          // of the method, and their centroid becomes the point where a single edge is looked for.
          HOperatorSet.Intersection(ho_Rectangle, ho_RegionOpening, out ho_RegionIntersection2);
          hv_Area.Dispose();hv_Row9.Dispose();hv_Column9.Dispose();
          HOperatorSet.AreaCenter(ho_RegionIntersection2, out hv_Area, out hv_Row9, 
              out hv_Column9);
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            ho_Rectangle1.Dispose();
            HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_Row9, hv_Column9, 
                hv_Angle2+((new HTuple(90)).TupleRad()), 9, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
            hv_MeasureHandle.Dispose();
            // The measure rectangle is centered on that centroid and oriented 90 degrees from the
            // piece's own angle. A half-length of 9 and a half-width of 3 give a short profile of
            // about 18 pixels.
            HOperatorSet.GenMeasureRectangle2(hv_Row9, hv_Column9, hv_Angle2+((new HTuple(
                90)).TupleRad()), 9, 3, hv_Width1, hv_Height1, "nearest_neighbor", 
                out hv_MeasureHandle);
          }
          hv_RowEdge.Dispose();hv_ColumnEdge.Dispose();hv_Amplitude.Dispose();hv_DistancePos.Dispose();
          // MeasurePos runs on the unscaled crop with sigma 1 and an amplitude threshold of 20,
          // accepting edges of either polarity.
          HOperatorSet.MeasurePos(ho_ImageCrop, hv_MeasureHandle, 1, 20, "all", 
              "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, 
              out hv_DistancePos);
          // The piece is measured further only if exactly one edge was found there, because zero
          // or several edges give no single reference point.
          if ((int)(new HTuple((new HTuple(hv_RowEdge.TupleLength())).TupleEqual(
              1))) != 0) {
            using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
              ho_Cross.Dispose();
              // The edge cross is shifted back to full-image coordinates and drawn at the piece's
              // angle.
              HOperatorSet.GenCrossContourXld(out ho_Cross, hv_RowEdge+hv_Max, 
                  hv_ColumnEdge+hv_Max2, 6, hv_Angle2);
            }
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ConcatObj(ho_MeasureCross, ho_Cross, out ExpTmpOutVar_0);
            ho_MeasureCross.Dispose();
            ho_MeasureCross = ExpTmpOutVar_0;
            }
            // The first handle is closed before the variable is reused for a second measurement at
            // the piece center.
            HOperatorSet.CloseMeasure(hv_MeasureHandle);
            using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
              ho_Rectangle1.Dispose();
              HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_Row4, hv_Column4, 
                  hv_Angle2+((new HTuple(90)).TupleRad()), 9, 3);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
              hv_MeasureHandle.Dispose();
              // The second measure rectangle has the same size and orientation, but it is centered
              // on the piece itself rather than on the edge centroid.
              HOperatorSet.GenMeasureRectangle2(hv_Row4, hv_Column4, hv_Angle2+((new HTuple(
                  90)).TupleRad()), 9, 3, hv_Width1, hv_Height1, "nearest_neighbor", 
                  out hv_MeasureHandle);
            }
            hv_RowEdgeFirst.Dispose();hv_ColumnEdgeFirst.Dispose();hv_AmplitudeFirst.Dispose();hv_RowEdgeSecond.Dispose();
            hv_ColumnEdgeSecond.Dispose();hv_AmplitudeSecond.Dispose();hv_IntraDistance1.Dispose();hv_InterDistance1.Dispose();
            // MeasurePairs runs on the 11-by-11 top-hat image with sigma 1 and an amplitude
            // threshold of 25, returning all pairs of either polarity.
            HOperatorSet.MeasurePairs(ho_ImageSubCenter, hv_MeasureHandle, 1, 25, 
                "all", "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, 
                out hv_AmplitudeFirst, out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, 
                out hv_AmplitudeSecond, out hv_IntraDistance1, out hv_InterDistance1);
            if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength())).TupleGreater(
                0))) != 0) {
              hv_RowMid.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
                // One midpoint is computed per pair, by averaging the first and second edges
                // element by element.
                hv_RowMid = 0.5*(hv_RowEdgeFirst+hv_RowEdgeSecond);
              }
              hv_ColumnMid.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
                hv_ColumnMid = 0.5*(hv_ColumnEdgeFirst+hv_ColumnEdgeSecond);
              }
              hv_DistancePoint.Dispose();
              // The Euclidean distance is taken from the single edge found earlier to the pair
              // midpoint. This is the value that MedianDistX summarizes.
              HOperatorSet.DistancePp(hv_RowEdge, hv_ColumnEdge, hv_RowMid, hv_ColumnMid, 
                  out hv_DistancePoint);
              using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
              {
              HTuple ExpTmpLocalVar_Distances = hv_Distances.TupleConcat(
                  hv_DistancePoint);
              hv_Distances.Dispose();
              hv_Distances = ExpTmpLocalVar_Distances;
              }
              }
              using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
                ho_Cross.Dispose();
                // The midpoint cross is shifted back to full-image coordinates, and like the edge
                // cross it uses the piece's angle.
                HOperatorSet.GenCrossContourXld(out ho_Cross, hv_RowMid+hv_Max, 
                    hv_ColumnMid+hv_Max2, 6, hv_Angle2);
              }
              {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ConcatObj(ho_MeasureCross, ho_Cross, out ExpTmpOutVar_0);
              ho_MeasureCross.Dispose();
              ho_MeasureCross = ExpTmpOutVar_0;
              }
            }
            // This closes the handle created for the piece-center measurement.
            HOperatorSet.CloseMeasure(hv_MeasureHandle);
          }
        }
      }
      hv_MedianDistX.Dispose();
      // MedianDistX follows the same rule as MedianDistY: it is 0 unless more than seven distances
      // were collected.
      hv_MedianDistX = 0;
      if ((int)(new HTuple((new HTuple(hv_Distances.TupleLength())).TupleGreater(
          7))) != 0) {
        hv_MedianDistX.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper()) {
          hv_MedianDistX = hv_Distances.TupleMedian();
        }
      }
      // On success every local is disposed. MeasureCross and the two medians are not disposed,
      // because they pass to the caller.
      ho_ImageCrop.Dispose();
      ho_RegionEdgeMove.Dispose();
      ho_RegionAOI.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosingMove.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionIntersection16.Dispose();
      ho_ImageScaled.Dispose();
      ho_ImageMean.Dispose();
      ho_ImageMean2.Dispose();
      ho_SubImage.Dispose();
      ho_LED.Dispose();
      ho_Bottom.Dispose();
      ho_RegionOpening6.Dispose();
      ho_RegionClosing6.Dispose();
      ho_RegionOpening7.Dispose();
      ho_RegionConnect.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_ModObject3.Dispose();
      ho_ModObject2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpening10.Dispose();
      ho_Cross.Dispose();
      ho_ImageSubCenter2.Dispose();
      ho_ImageSubCenter.Dispose();
      ho_RegionSubCenter11.Dispose();
      ho_RegionOpening8.Dispose();
      ho_RegionOpening9.Dispose();
      ho_RegionOpening15.Dispose();
      ho_ModObject.Dispose();
      ho_RegionOpening12.Dispose();
      ho_RegionDifference2.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_Rectangle1.Dispose();

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Max.Dispose();
      hv_Max2.Dispose();
      hv_Width1.Dispose();
      hv_Height1.Dispose();
      hv_RowLeft.Dispose();
      hv_ColumnLeft.Dispose();
      hv_RowRight.Dispose();
      hv_ColumnRight.Dispose();
      hv_Row5.Dispose();
      hv_Column5.Dispose();
      hv_Angle.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Distances.Dispose();
      hv_i.Dispose();
      hv_Indices1.Dispose();
      hv_Indices2.Dispose();
      hv_IndexLeft.Dispose();
      hv_IndexRight.Dispose();
      hv_Distance.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Angle1.Dispose();
      hv_Length11.Dispose();
      hv_Length21.Dispose();
      hv_Number.Dispose();
      hv_Index.Dispose();
      hv_Row4.Dispose();
      hv_Column4.Dispose();
      hv_Angle2.Dispose();
      hv_Length12.Dispose();
      hv_Length22.Dispose();
      hv_Area.Dispose();
      hv_Row9.Dispose();
      hv_Column9.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_DistancePos.Dispose();
      hv_IntraDistance1.Dispose();
      hv_InterDistance1.Dispose();
      hv_RowMid.Dispose();
      hv_ColumnMid.Dispose();
      hv_DistancePoint.Dispose();

      return;
    } catch (HalconException HDevExpDefaultException) {
      ho_ImageCrop.Dispose();
      ho_RegionEdgeMove.Dispose();
      ho_RegionAOI.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosingMove.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionIntersection16.Dispose();
      ho_ImageScaled.Dispose();
      ho_ImageMean.Dispose();
      ho_ImageMean2.Dispose();
      ho_SubImage.Dispose();
      ho_LED.Dispose();
      ho_Bottom.Dispose();
      ho_RegionOpening6.Dispose();
      ho_RegionClosing6.Dispose();
      ho_RegionOpening7.Dispose();
      ho_RegionConnect.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_ModObject3.Dispose();
      ho_ModObject2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_RegionOpening10.Dispose();
      ho_Cross.Dispose();
      ho_ImageSubCenter2.Dispose();
      ho_ImageSubCenter.Dispose();
      ho_RegionSubCenter11.Dispose();
      ho_RegionOpening8.Dispose();
      ho_RegionOpening9.Dispose();
      ho_RegionOpening15.Dispose();
      ho_ModObject.Dispose();
      ho_RegionOpening12.Dispose();
      ho_RegionDifference2.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_ObjectSelected2.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_Rectangle1.Dispose();

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Max.Dispose();
      hv_Max2.Dispose();
      hv_Width1.Dispose();
      hv_Height1.Dispose();
      hv_RowLeft.Dispose();
      hv_ColumnLeft.Dispose();
      hv_RowRight.Dispose();
      hv_ColumnRight.Dispose();
      hv_Row5.Dispose();
      hv_Column5.Dispose();
      hv_Angle.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowCenter.Dispose();
      hv_ColumnCenter.Dispose();
      hv_Distances.Dispose();
      hv_i.Dispose();
      hv_Indices1.Dispose();
      hv_Indices2.Dispose();
      hv_IndexLeft.Dispose();
      hv_IndexRight.Dispose();
      hv_Distance.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Angle1.Dispose();
      hv_Length11.Dispose();
      hv_Length21.Dispose();
      hv_Number.Dispose();
      hv_Index.Dispose();
      hv_Row4.Dispose();
      hv_Column4.Dispose();
      hv_Angle2.Dispose();
      hv_Length12.Dispose();
      hv_Length22.Dispose();
      hv_Area.Dispose();
      hv_Row9.Dispose();
      hv_Column9.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_DistancePos.Dispose();
      hv_IntraDistance1.Dispose();
      hv_InterDistance1.Dispose();
      hv_RowMid.Dispose();
      hv_ColumnMid.Dispose();
      hv_DistancePoint.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
