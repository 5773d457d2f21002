/*
 * Measures, at up to four corners of a marked region, how far the centroid of a thin bright
 * horizontal stripe in the gray image lies from the straight line through two points sampled near
 * that stripe's ends, and reports the median and the maximum of those distances. LaserPian merges
 * the input regions, keeps the parts near the corners of their convex hull and clips four corner
 * pieces from them. Each piece is doubled in scale and used to crop the gray image. In the crop a
 * top-hat style filter and a chain of morphology steps isolate the largest wide stripe above or
 * below the piece. The distances fill four working slots in the order top-left, top-right,
 * bottom-right, bottom-left, and a corner where no stripe is found keeps 0. Only slots 0 and 1 of
 * the six-element output are written; a HALCON error inside the measuring part is swallowed, while
 * one raised before it is rethrown after cleanup.
 */
using System;
using HalconDotNet;

public partial class HDevelopExport
{

  // Short Description: 激光偏判断 
  public void LaserPian (HObject ho_i_Image, HObject ho_i_RegDianJi, out HTuple hv_o_TupLaserPian)
  {



    // Local iconic variables 

    HObject ho_gray_img0;
    // Every iconic variable is declared up front and set to an empty object before the try, so
    // both exit paths can dispose the whole set no matter where an operator fails.
    HObject ho_Region=null, ho_RegionFillUp=null, ho_RegionErosion=null;
    HObject ho_RegionErosion1=null, ho_RegionDifference2=null, ho_RegionDifference3=null;
    HObject ho_ImageReduced=null, ho_ImageReduced1=null, ho_RegionZoom=null;
    HObject ho_RegionDilation2=null, ho_ImageReduced4=null, ho_RegionMoved=null;
    HObject ho_ImageGrayOpening=null, ho_ImageSub=null, ho_Region1=null;
    HObject ho_RegionDilation3=null, ho_RegionOpening=null, ho_RegionDilation5=null;
    HObject ho_RegionIntersection2=null, ho_Cross=null, ho_ImagePart5=null;
    HObject ho_Rectangle=null, ho_CrossPian=null, ho_ImagePart6=null;

    // Local control variables 

    HTuple hv_Rad = new HTuple(), hv_copy_num = new HTuple();
    // hv_copy_Top to hv_copy_Right first hold the bounding box of all corner pixels; later
    // hv_copy_Row, hv_copy_Column, hv_copy_Row2 and hv_copy_Right hold each corner's crop box, so
    // hv_copy_Right changes meaning halfway through.
    HTuple hv_copy_Top = new HTuple(), hv_copy_Left = new HTuple();
    HTuple hv_copy_Bottom = new HTuple(), hv_copy_Right = new HTuple();
    HTuple hv_copy_Row = new HTuple(), hv_copy_Column = new HTuple();
    HTuple hv_copy_Row2 = new HTuple(), hv_Rect2Len1 = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_Angle = new HTuple();
    // hv_Area1 with hv_CircleRow and hv_CircleColumn is the area and centroid of the stripe pixels
    // inside the current corner's columns, the point whose distance is measured.
    HTuple hv_Area1 = new HTuple(), hv_CircleRow = new HTuple();
    HTuple hv_CircleColumn = new HTuple(), hv_MovedRow = new HTuple();
    HTuple hv_MovedColumn = new HTuple(), hv_MovedPhi = new HTuple();
    HTuple hv_MovedLength1 = new HTuple(), hv_MovedLength2 = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    // hv_Row1/hv_Column1 and hv_Row2/hv_Column2 are the left and right points on the stripe that
    // define the reference line for the current corner.
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Cross0 = new HTuple(), hv_Cross1 = new HTuple();
    HTuple hv_Top = new HTuple(), hv_Left = new HTuple();
    HTuple hv_Bottom = new HTuple(), hv_Right = new HTuple();
    HTuple hv_Area2 = new HTuple(), hv_MeasureHandle = new HTuple();
    HTuple hv_RowEdge = new HTuple(), hv_ColumnEdge = new HTuple();
    HTuple hv_Amplitude = new HTuple(), hv_RowEdge1 = new HTuple();
    HTuple hv_ColumnEdge1 = new HTuple(), hv_Amplitude1 = new HTuple();
    HTuple hv_Distance1 = new HTuple(), hv_InterDistance = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Return = new HTuple();
    HTuple hv_Result = new HTuple(), hv_Exception = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_gray_img0);
    // Each GenEmptyObj gives a variable a valid empty object, so a Dispose in either cleanup path
    // never meets an unset variable.
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
    HOperatorSet.GenEmptyObj(out ho_RegionZoom);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced4);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_ImageGrayOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_Cross);
    HOperatorSet.GenEmptyObj(out ho_ImagePart5);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_CrossPian);
    HOperatorSet.GenEmptyObj(out ho_ImagePart6);
    // The output is defined as an empty tuple before the try, so it has a value even if the first
    // operator throws.
    hv_o_TupLaserPian = new HTuple();
    try
    {
      hv_o_TupLaserPian.Dispose();
      // Six zeros are the default result. Only slots 0 and 1 are overwritten at the very end, and
      // only when the whole measuring part runs without a HALCON error.
      HOperatorSet.TupleGenConst(6, 0, out hv_o_TupLaserPian);
      // Each variable is disposed right before an operator writes a new object into it, which
      // releases the native memory of the old value; dropping these calls would leak that memory
      // on every call.
      ho_gray_img0.Dispose();
      // Channel 1 is the first channel; every later gray-value step works on this single-channel
      // image.
      HOperatorSet.AccessChannel(ho_i_Image, out ho_gray_img0, 1);


      hv_Rad.Dispose();
      // The helper disposes the temporary tuples created inside its block, such as the one from
      // new HTuple(45), when the block ends; the same reason applies to every later using block
      // around tuple arithmetic.
      using (new HDevDisposeHelper())
      {
        // 45 degrees in radians, used only as the angle of the crosses generated at the stripe
        // centroids.
        hv_Rad = new HTuple(45).TupleRad();
      }
      // Errors in the measuring part are caught below and not rethrown. A failing corner therefore
      // stops all later corners and the output keeps its zeros.
      try
      {
        //*镜头
        hv_copy_num.Dispose();
        // Four distance slots, one per corner. A corner whose stripe or points are not found
        // leaves its 0 in place, and that 0 still enters the median and maximum at the end.
        HOperatorSet.TupleGenConst(4, 0, out hv_copy_num);

        //*划痕.按1
        ho_Region.Dispose();
        // All input regions are merged into one, so the hull and the clips below treat them as a
        // single shape.
        HOperatorSet.Union1(ho_i_RegDianJi, out ho_Region);
        ho_RegionFillUp.Dispose();
        // The convex hull closes the gaps between the merged pieces. Both band subtractions below
        // are built from the hull, not from the raw union.
        HOperatorSet.ShapeTrans(ho_Region, out ho_RegionFillUp, "convex");
        //*填满
        ho_RegionErosion.Dispose();
        // Eroding the hull with a 151 by 1 rectangle pulls its left and right edges in by 75
        // columns, and the 1 by 151 dilation below stretches that core 75 rows up and down.
        // Example: a hull over columns 100 to 900 leaves a core over columns 175 to 825.
        HOperatorSet.ErosionRectangle1(ho_RegionFillUp, out ho_RegionErosion, 151, 1);
        {
          HObject ExpTmpOutVar_0;
          // The result goes into a helper variable so the old object can be disposed before the
          // name is reused; the same pattern follows every operator below whose output replaces
          // its own input.
          HOperatorSet.DilationRectangle1(ho_RegionErosion, out ExpTmpOutVar_0, 1, 151);
          ho_RegionErosion.Dispose();
          ho_RegionErosion = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Removing the horizontal core leaves the union's pixels outside it, which for a roughly
          // rectangular hull are those near its left and right sides.
          HOperatorSet.Difference(ho_Region, ho_RegionErosion, out ExpTmpOutVar_0);
          ho_Region.Dispose();
          ho_Region = ExpTmpOutVar_0;
        }
        ho_RegionErosion1.Dispose();
        // The second core shrinks the hull by 110 rows at top and bottom (mask height 221) and
        // then widens it by 75 columns on each side.
        HOperatorSet.ErosionRectangle1(ho_RegionFillUp, out ho_RegionErosion1, 1, 221);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionErosion1, out ExpTmpOutVar_0, 151, 1);
          ho_RegionErosion1.Dispose();
          ho_RegionErosion1 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // After both subtractions, for a roughly rectangular hull, only the union's pixels near
          // the hull's four corners remain.
          HOperatorSet.Difference(ho_Region, ho_RegionErosion1, out ExpTmpOutVar_0);
          ho_Region.Dispose();
          ho_Region = ExpTmpOutVar_0;
        }

        hv_copy_Top.Dispose(); hv_copy_Left.Dispose(); hv_copy_Bottom.Dispose(); hv_copy_Right.Dispose();
        // The bounding box of the remaining corner pixels anchors the four clip windows; each
        // window reaches 400 rows above and below the top or bottom edge of this box.
        HOperatorSet.SmallestRectangle1(ho_Region, out hv_copy_Top, out hv_copy_Left, out hv_copy_Bottom, out hv_copy_Right);
        using (new HDevDisposeHelper())
        {
          ho_RegionDifference2.Dispose();
          // Top-left window: rows copy_Top minus 400 to copy_Top plus 400, columns 0 to copy_Left
          // plus 400. Example: Top 120 and Left 60 give rows −280 to 520 and columns 0 to 460.
          HOperatorSet.ClipRegion(ho_Region, out ho_RegionDifference2, hv_copy_Top - 400, 0, hv_copy_Top + 400, hv_copy_Left + 400);
        }
        using (new HDevDisposeHelper())
        {
          ho_RegionDifference3.Dispose();
          // Top-right window: the same rows, columns from the box's horizontal midpoint to
          // copy_Right plus 400. Example: Left 60 and Right 1000 put the midpoint at 530, above
          // the top-left window's last column of 460, so the two windows do not overlap.
          HOperatorSet.ClipRegion(ho_Region, out ho_RegionDifference3, hv_copy_Top - 400, hv_copy_Left / 2.0 + hv_copy_Right / 2.0, hv_copy_Top + 400, hv_copy_Right + 400);
        }
        using (new HDevDisposeHelper())
        {
          ho_ImageReduced.Dispose();
          // ho_ImageReduced holds a region here: the bottom-left window, rows copy_Bottom minus
          // 400 to plus 400, columns 0 to copy_Left plus 400.
          HOperatorSet.ClipRegion(ho_Region, out ho_ImageReduced, hv_copy_Bottom - 400, 0, hv_copy_Bottom + 400, hv_copy_Left + 400);
        }
        using (new HDevDisposeHelper())
        {
          ho_ImageReduced1.Dispose();
          // ho_ImageReduced1 holds the bottom-right window: rows copy_Bottom ± 400, columns from
          // the midpoint to copy_Right plus 400.
          HOperatorSet.ClipRegion(ho_Region, out ho_ImageReduced1, hv_copy_Bottom - 400, hv_copy_Left / 2.0 + hv_copy_Right / 2.0, hv_copy_Bottom + 400, hv_copy_Right + 400);
        }

        ho_RegionZoom.Dispose();
        // Top-left corner, result in slot 0. Zooming by 2 doubles every coordinate of the piece,
        // so the rest of this block works at twice the scale of the input regions.
        HOperatorSet.ZoomRegion(ho_RegionDifference2, out ho_RegionZoom, 2, 2);
        ho_RegionDilation2.Dispose();
        // The 191 by 211 dilation adds 95 columns and 105 rows around the piece, giving the stripe
        // search room; the intersection then cuts the grown region to the gray image's domain.
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation2, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation2, ho_gray_img0, out ExpTmpOutVar_0);
          ho_RegionDilation2.Dispose();
          ho_RegionDilation2 = ExpTmpOutVar_0;
        }
        hv_copy_Row.Dispose(); hv_copy_Column.Dispose(); hv_copy_Row2.Dispose(); hv_copy_Right.Dispose();
        // This bounding box becomes the crop box. hv_copy_Right is reused for its right column
        // because the earlier value was only needed for the four clips.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_copy_Row, out hv_copy_Column, out hv_copy_Row2, out hv_copy_Right);
        ho_ImageReduced4.Dispose();
        // The crop is a new image whose pixel (0, 0) is the crop box's top-left corner, so every
        // region and coordinate below is in crop coordinates.
        HOperatorSet.CropRectangle1(ho_gray_img0, out ho_ImageReduced4, hv_copy_Row, hv_copy_Column, hv_copy_Row2, hv_copy_Right);
        using (new HDevDisposeHelper())
        {
          ho_RegionMoved.Dispose();
          // Shifting the zoomed piece by minus the crop origin moves it into the crop's frame.
          // Example: origin (300, 40) moves a piece pixel at (420, 90) to (120, 50).
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionMoved, -hv_copy_Row, -hv_copy_Column);
        }
        ho_ImageGrayOpening.Dispose();
        // A vertical gray opening, 5 rows tall and 1 column wide, flattens bright structures that
        // are less than 5 rows tall.
        HOperatorSet.GrayOpeningRect(ho_ImageReduced4, out ho_ImageGrayOpening, 5, 1);
        ho_ImageSub.Dispose();
        // Subtracting the opening with offset 128 gives 128 where the opening changed nothing and
        // more where a thin bright line was removed. Example: gray 200 over an opening of 180
        // gives 20 plus 128, which is 148.
        HOperatorSet.SubImage(ho_ImageReduced4, ho_ImageGrayOpening, out ho_ImageSub, 1, 128);
        using (new HDevDisposeHelper())
        {
          ho_Region1.Dispose();
          // The lower bound of 138 keeps pixels at least 10 levels brighter than the opening: 148
          // passes, while gray 185 over an opening of 180 gives 133 and is dropped.
          HOperatorSet.Threshold(ho_ImageSub, out ho_Region1, 138, 255);//阈值这个值
        }
        hv_Rect2Len1.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionMoved, "rect2_len1", out hv_Rect2Len1);
        ho_RegionDilation3.Dispose();
        // The search band starts as the piece moved 80 rows up; both top corners search above the
        // piece, the two bottom corners below it.
        HOperatorSet.MoveRegion(ho_RegionMoved, out ho_RegionDilation3, -80, 0);
        {
          HObject ExpTmpOutVar_0;
          // A 231 by 1 dilation widens the band by 115 columns on each side without making it
          // taller, so it covers the piece's rows shifted 80 up and extended sideways.
          HOperatorSet.DilationRectangle1(ho_RegionDilation3, out ExpTmpOutVar_0, 231, 1);
          ho_RegionDilation3.Dispose();
          ho_RegionDilation3 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Region1 now holds only the thresholded pixels inside the band; it is used again at the
          // end as the set of raw stripe pixels.
          HOperatorSet.Intersection(ho_Region1, ho_RegionDilation3, out ExpTmpOutVar_0);
          ho_Region1.Dispose();
          ho_Region1 = ExpTmpOutVar_0;
        }
        ho_RegionOpening.Dispose();
        // Opening with a 5 by 1 rectangle removes horizontal runs narrower than 5 columns, such as
        // isolated bright dots.
        HOperatorSet.OpeningRectangle1(ho_Region1, out ho_RegionOpening, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          // Splitting into components lets each one be judged by its own width.
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Components narrower than 12 columns are discarded before the survivors are merged
          // again.
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Merging the survivors into one region lets the dilation and closing below act on them
          // together.
          HOperatorSet.Union1(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // A 3 by 5 dilation thickens the pixels slightly, and the 41 by 1 closing that follows
          // bridges horizontal gaps of up to 40 columns, so a broken stripe becomes one piece.
          HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 3, 5);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 41, 1);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Splitting again after the closing lets the width test judge each bridged stripe as a
          // whole.
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Only components at least 170 columns wide count as a stripe candidate.
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 170, 99999);//镜头高度
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // max_area keeps the largest remaining candidate, which is taken as the stripe for this
          // corner.
          HOperatorSet.SelectShapeStd(ho_RegionOpening, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionOpening, out hv_Row, out hv_Column, out hv_Phi, out hv_Length1, out hv_Length2);
        hv_Angle.Dispose();
        HOperatorSet.TupleDeg(hv_Phi, out hv_Angle);
        ho_RegionDilation5.Dispose();
        // Growing the piece by 95 rows up and down but not sideways limits the next intersection
        // to the columns the piece itself covers.
        HOperatorSet.DilationRectangle1(ho_RegionMoved, out ho_RegionDilation5, 1, 191);
        ho_RegionIntersection2.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening, ho_RegionDilation5, out ho_RegionIntersection2);
        {
          HObject ExpTmpOutVar_0;
          // Intersecting with the raw threshold pixels removes what the dilation and closing
          // added, so the centroid rests on actual bright pixels only.
          HOperatorSet.Intersection(ho_Region1, ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Merging gives one region, so AreaCenter below returns a single area and a single
          // centroid.
          HOperatorSet.Union1(ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_CircleRow.Dispose(); hv_CircleColumn.Dispose();
        // The centroid of these pixels is the point whose distance to the reference line is
        // measured; an area of 0 means the stripe does not reach the piece's columns.
        HOperatorSet.AreaCenter(ho_RegionIntersection2, out hv_Area1, out hv_CircleRow, out hv_CircleColumn);
        ho_Cross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_Cross, hv_CircleRow, hv_CircleColumn, 6, hv_Rad);
        hv_MovedRow.Dispose(); hv_MovedColumn.Dispose(); hv_MovedPhi.Dispose(); hv_MovedLength1.Dispose(); hv_MovedLength2.Dispose();
        // MovedPhi, the orientation of the moved piece, sets the direction of both measure
        // profiles below.
        HOperatorSet.SmallestRectangle2(ho_RegionMoved, out hv_MovedRow, out hv_MovedColumn, out hv_MovedPhi, out hv_MovedLength1, out hv_MovedLength2);
        hv_Width.Dispose(); hv_Height.Dispose();
        // Measure objects need the size of the image they will scan, here the current crop.
        HOperatorSet.GetImageSize(ho_ImageReduced4, out hv_Width, out hv_Height);
        // Without stripe pixels in the piece's columns the corner is skipped and slot 0 stays 0.
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_Row1.Dispose();
          hv_Row1 = new HTuple();
          hv_Column1.Dispose();
          hv_Column1 = new HTuple();
          hv_Cross0.Dispose();
          hv_Cross0 = new HTuple();
          hv_Cross1.Dispose();
          hv_Cross1 = new HTuple();
          //*中间线上端
          hv_Top.Dispose(); hv_Left.Dispose(); hv_Bottom.Dispose(); hv_Right.Dispose();
          // The stripe's bounding box gives its left and right ends; both sample columns are set
          // inward from them.
          HOperatorSet.SmallestRectangle1(ho_RegionOpening, out hv_Top, out hv_Left, out hv_Bottom, out hv_Right);
          using (new HDevDisposeHelper())
          {
            ho_ImagePart5.Dispose();
            // Clipping to rows 0 to 500 at the single column Left plus 30 cuts a vertical slice
            // through the stripe; stripe pixels below crop row 500 fall outside it. Example: Left
            // 12 gives column 42.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart5, 0, hv_Left + 30, 500, hv_Left + 30);
          }
          hv_Area2.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          // The slice's centroid is the first guess for the left point: for a stripe 4 rows thick
          // at that column, spanning rows 49 to 52, it lies at row 50.5.
          HOperatorSet.AreaCenter(ho_ImagePart5, out hv_Area2, out hv_Row1, out hv_Column1);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          // The measure rectangle is centred on that point with half-lengths 15 along MovedPhi and
          // 3 across it, uses nearest-neighbour sampling and is bounded by the crop's width and
          // height.
          HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          // With sigma 1 and minimum amplitude 20, pairs of edges of either polarity order are
          // searched and all are returned; RowEdge and RowEdge1 hold the first and second edge of
          // each pair.
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          // The handle is closed right away, before the variable is given the next handle.
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          // When at least one pair is found, the left point moves to the midpoint of the first
          // pair; otherwise it stays at the slice centroid.
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              // Example: pair edges at rows 48 and 54 give row 51.
              hv_Row1 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column1 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row1, hv_Column1, 6, hv_MovedPhi);
          }
          using (new HDevDisposeHelper())
          {
            ho_ImagePart6.Dispose();
            // The right point is found the same way at column Right minus 50. For this corner the
            // left offset is 30 and the right offset is 50; the top-right and bottom-right corners
            // use 40 and 30.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart6, 0, hv_Right - 50, 500, hv_Right - 50);
          }
          hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          // Centroid of the right slice, the first guess for the right point.
          HOperatorSet.AreaCenter(ho_ImagePart6, out hv_Area2, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          // Same 15 by 3 measure rectangle, now centred on the right slice and still oriented
          // along MovedPhi.
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          // As on the left, a found pair replaces the slice centroid with the midpoint of the
          // first pair.
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row2, hv_Column2, 6, hv_MovedPhi);
          }
          // The distance is computed only when both points hold values.
          if ((int)((new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0))).TupleAnd(new HTuple((new HTuple(hv_Row1.TupleLength())).TupleGreater(
            0)))) != 0)
          {
            hv_Distance.Dispose();
            // DistancePl gives the perpendicular distance from the centroid to the infinite line
            // through the two points. Example: points (100, 40) and (100, 240) with the centroid
            // at row 104 give 4.
            HOperatorSet.DistancePl(hv_CircleRow, hv_CircleColumn, hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Distance);
            if(hv_copy_num == null)
              hv_copy_num = new HTuple();
            // Slot 0 holds the top-left distance, in crop pixels at the doubled scale.
            hv_copy_num[0] = hv_Distance;
          }
        }


        ho_RegionZoom.Dispose();
        // Top-right corner, result in slot 1: the same chain as above on the top-right window,
        // with the band again moved 80 rows up and sample columns Left plus 40 and Right minus 30.
        HOperatorSet.ZoomRegion(ho_RegionDifference3, out ho_RegionZoom, 2, 2);
        ho_RegionDilation2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation2, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation2, ho_gray_img0, out ExpTmpOutVar_0);
          ho_RegionDilation2.Dispose();
          ho_RegionDilation2 = ExpTmpOutVar_0;
        }
        hv_copy_Row.Dispose(); hv_copy_Column.Dispose(); hv_copy_Row2.Dispose(); hv_copy_Right.Dispose();
        // The crop box is recomputed from this corner's grown piece, replacing the top-left box,
        // so the crop, the moved piece and every coordinate below belong to this corner.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_copy_Row, out hv_copy_Column, out hv_copy_Row2, out hv_copy_Right);
        ho_ImageReduced4.Dispose();
        HOperatorSet.CropRectangle1(ho_gray_img0, out ho_ImageReduced4, hv_copy_Row, hv_copy_Column, hv_copy_Row2, hv_copy_Right);
        using (new HDevDisposeHelper())
        {
          ho_RegionMoved.Dispose();
          // The shift uses this corner's crop origin, so the piece lines up with the new crop.
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionMoved, -hv_copy_Row, -hv_copy_Column);
        }
        ho_ImageGrayOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImageReduced4, out ho_ImageGrayOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImageReduced4, ho_ImageGrayOpening, out ho_ImageSub, 1, 128);
        using (new HDevDisposeHelper())
        {
          ho_Region1.Dispose();
          HOperatorSet.Threshold(ho_ImageSub, out ho_Region1, 138, 255);//阈值这个值
        }
        ho_RegionDilation3.Dispose();
        // Moving up by 80 rows, as for the top-left corner, searches the band above the piece.
        HOperatorSet.MoveRegion(ho_RegionMoved, out ho_RegionDilation3, -80, 0);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionDilation3, out ExpTmpOutVar_0, 231, 1);
          ho_RegionDilation3.Dispose();
          ho_RegionDilation3 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_Region1, ho_RegionDilation3, out ExpTmpOutVar_0);
          ho_Region1.Dispose();
          ho_Region1 = ExpTmpOutVar_0;
        }
        ho_RegionOpening.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region1, out ho_RegionOpening, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 3, 5);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 41, 1);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 170, 99999);//镜头高度
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionOpening, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        ho_RegionDilation5.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionMoved, out ho_RegionDilation5, 1, 191);
        ho_RegionIntersection2.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening, ho_RegionDilation5, out ho_RegionIntersection2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_Region1, ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_CircleRow.Dispose(); hv_CircleColumn.Dispose();
        // Area and centroid are recomputed from this corner's pixels and replace the top-left
        // values.
        HOperatorSet.AreaCenter(ho_RegionIntersection2, out hv_Area1, out hv_CircleRow, out hv_CircleColumn);
        ho_Cross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_Cross, hv_CircleRow, hv_CircleColumn, 6, hv_Rad);
        hv_MovedRow.Dispose(); hv_MovedColumn.Dispose(); hv_MovedPhi.Dispose(); hv_MovedLength1.Dispose(); hv_MovedLength2.Dispose();
        // MovedPhi is recomputed from this corner's piece, so the measure profiles follow its
        // orientation.
        HOperatorSet.SmallestRectangle2(ho_RegionMoved, out hv_MovedRow, out hv_MovedColumn, out hv_MovedPhi, out hv_MovedLength1, out hv_MovedLength2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImageReduced4, out hv_Width, out hv_Height);
        // No stripe pixels in this piece's columns skips the corner and leaves slot 1 at 0.
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_Row1.Dispose();
          hv_Row1 = new HTuple();
          hv_Column1.Dispose();
          hv_Column1 = new HTuple();
          hv_Cross0.Dispose();
          hv_Cross0 = new HTuple();
          hv_Cross1.Dispose();
          hv_Cross1 = new HTuple();
          //*中间线上端
          hv_Top.Dispose(); hv_Left.Dispose(); hv_Bottom.Dispose(); hv_Right.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionOpening, out hv_Top, out hv_Left, out hv_Bottom, out hv_Right);
          using (new HDevDisposeHelper())
          {
            ho_ImagePart5.Dispose();
            // This corner samples 40 columns in from the stripe's left end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart5, 0, hv_Left + 40, 500, hv_Left + 40);
          }
          hv_Area2.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart5, out hv_Area2, out hv_Row1, out hv_Column1);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column1 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row1, hv_Column1, 6, hv_MovedPhi);
          }
          using (new HDevDisposeHelper())
          {
            ho_ImagePart6.Dispose();
            // The right sample sits 30 columns in from the stripe's right end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart6, 0, hv_Right - 30, 500, hv_Right - 30);
          }
          hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart6, out hv_Area2, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row2, hv_Column2, 6, hv_MovedPhi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0))).TupleAnd(new HTuple((new HTuple(hv_Row1.TupleLength())).TupleGreater(
            0)))) != 0)
          {
            hv_Distance.Dispose();
            // Same perpendicular distance, now from this corner's centroid to the line through its
            // two points.
            HOperatorSet.DistancePl(hv_CircleRow, hv_CircleColumn, hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Distance);
            if(hv_copy_num == null)
              hv_copy_num = new HTuple();
            // Slot 1 holds the top-right distance.
            hv_copy_num[1] = hv_Distance;
          }
        }


        ho_RegionZoom.Dispose();
        // Bottom-right corner, result in slot 2, built from the bottom-right window stored in
        // ho_ImageReduced1.
        HOperatorSet.ZoomRegion(ho_ImageReduced1, out ho_RegionZoom, 2, 2);
        ho_RegionDilation2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation2, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation2, ho_gray_img0, out ExpTmpOutVar_0);
          ho_RegionDilation2.Dispose();
          ho_RegionDilation2 = ExpTmpOutVar_0;
        }
        hv_copy_Row.Dispose(); hv_copy_Column.Dispose(); hv_copy_Row2.Dispose(); hv_copy_Right.Dispose();
        // The crop box of the grown bottom-right piece replaces the previous one.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_copy_Row, out hv_copy_Column, out hv_copy_Row2, out hv_copy_Right);
        ho_ImageReduced4.Dispose();
        HOperatorSet.CropRectangle1(ho_gray_img0, out ho_ImageReduced4, hv_copy_Row, hv_copy_Column, hv_copy_Row2, hv_copy_Right);
        using (new HDevDisposeHelper())
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionMoved, -hv_copy_Row, -hv_copy_Column);
        }
        ho_ImageGrayOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImageReduced4, out ho_ImageGrayOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImageReduced4, ho_ImageGrayOpening, out ho_ImageSub, 1, 128);
        using (new HDevDisposeHelper())
        {
          ho_Region1.Dispose();
          HOperatorSet.Threshold(ho_ImageSub, out ho_Region1, 138, 255);//阈值这个值
        }
        ho_RegionDilation3.Dispose();
        // For the bottom corners the band moves 80 rows down, so the stripe is sought below the
        // piece instead of above it.
        HOperatorSet.MoveRegion(ho_RegionMoved, out ho_RegionDilation3, 80, 0);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionDilation3, out ExpTmpOutVar_0, 231, 1);
          ho_RegionDilation3.Dispose();
          ho_RegionDilation3 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Only thresholded pixels inside this downward band remain.
          HOperatorSet.Intersection(ho_Region1, ho_RegionDilation3, out ExpTmpOutVar_0);
          ho_Region1.Dispose();
          ho_Region1 = ExpTmpOutVar_0;
        }
        ho_RegionOpening.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region1, out ho_RegionOpening, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 3, 5);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 41, 1);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // The 170-column width rule applies here as well; narrower candidates are dropped.
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 170, 99999);//镜头高度
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionOpening, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        ho_RegionDilation5.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionMoved, out ho_RegionDilation5, 1, 191);
        ho_RegionIntersection2.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening, ho_RegionDilation5, out ho_RegionIntersection2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_Region1, ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_CircleRow.Dispose(); hv_CircleColumn.Dispose();
        HOperatorSet.AreaCenter(ho_RegionIntersection2, out hv_Area1, out hv_CircleRow, out hv_CircleColumn);
        ho_Cross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_Cross, hv_CircleRow, hv_CircleColumn, 6, hv_Rad);
        hv_MovedRow.Dispose(); hv_MovedColumn.Dispose(); hv_MovedPhi.Dispose(); hv_MovedLength1.Dispose(); hv_MovedLength2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionMoved, out hv_MovedRow, out hv_MovedColumn, out hv_MovedPhi, out hv_MovedLength1, out hv_MovedLength2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImageReduced4, out hv_Width, out hv_Height);
        // Without stripe pixels in the piece's columns slot 2 keeps 0.
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_Row1.Dispose();
          hv_Row1 = new HTuple();
          hv_Column1.Dispose();
          hv_Column1 = new HTuple();
          hv_Cross0.Dispose();
          hv_Cross0 = new HTuple();
          hv_Cross1.Dispose();
          hv_Cross1 = new HTuple();
          //*中间线上端
          hv_Top.Dispose(); hv_Left.Dispose(); hv_Bottom.Dispose(); hv_Right.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionOpening, out hv_Top, out hv_Left, out hv_Bottom, out hv_Right);
          using (new HDevDisposeHelper())
          {
            ho_ImagePart5.Dispose();
            // Like the top-right corner, this one samples 40 columns in from the left end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart5, 0, hv_Left + 40, 500, hv_Left + 40);
          }
          hv_Area2.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart5, out hv_Area2, out hv_Row1, out hv_Column1);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column1 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row1, hv_Column1, 6, hv_MovedPhi);
          }
          using (new HDevDisposeHelper())
          {
            ho_ImagePart6.Dispose();
            // And 30 columns in from the right end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart6, 0, hv_Right - 30, 500, hv_Right - 30);
          }
          hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart6, out hv_Area2, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row2, hv_Column2, 6, hv_MovedPhi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0))).TupleAnd(new HTuple((new HTuple(hv_Row1.TupleLength())).TupleGreater(
            0)))) != 0)
          {
            hv_Distance.Dispose();
            // Perpendicular distance for the bottom-right corner.
            HOperatorSet.DistancePl(hv_CircleRow, hv_CircleColumn, hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Distance);
            if(hv_copy_num == null)
              hv_copy_num = new HTuple();
            // Slot 2 holds the bottom-right distance.
            hv_copy_num[2] = hv_Distance;
          }
        }


        ho_RegionZoom.Dispose();
        // Bottom-left corner, result in slot 3, built from the bottom-left window stored in
        // ho_ImageReduced.
        HOperatorSet.ZoomRegion(ho_ImageReduced, out ho_RegionZoom, 2, 2);
        ho_RegionDilation2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionZoom, out ho_RegionDilation2, 191, 211);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_RegionDilation2, ho_gray_img0, out ExpTmpOutVar_0);
          ho_RegionDilation2.Dispose();
          ho_RegionDilation2 = ExpTmpOutVar_0;
        }
        hv_copy_Row.Dispose(); hv_copy_Column.Dispose(); hv_copy_Row2.Dispose(); hv_copy_Right.Dispose();
        // The crop box of the grown bottom-left piece replaces the previous one.
        HOperatorSet.SmallestRectangle1(ho_RegionDilation2, out hv_copy_Row, out hv_copy_Column, out hv_copy_Row2, out hv_copy_Right);
        ho_ImageReduced4.Dispose();
        HOperatorSet.CropRectangle1(ho_gray_img0, out ho_ImageReduced4, hv_copy_Row, hv_copy_Column, hv_copy_Row2, hv_copy_Right);
        using (new HDevDisposeHelper())
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_RegionZoom, out ho_RegionMoved, -hv_copy_Row, -hv_copy_Column);
        }
        ho_ImageGrayOpening.Dispose();
        HOperatorSet.GrayOpeningRect(ho_ImageReduced4, out ho_ImageGrayOpening, 5, 1);
        ho_ImageSub.Dispose();
        HOperatorSet.SubImage(ho_ImageReduced4, ho_ImageGrayOpening, out ho_ImageSub, 1, 128);
        using (new HDevDisposeHelper())
        {
          ho_Region1.Dispose();
          HOperatorSet.Threshold(ho_ImageSub, out ho_Region1, 138, 255);//阈值这个值
        }
        ho_RegionDilation3.Dispose();
        // The band moves 80 rows down, as for the bottom-right corner.
        HOperatorSet.MoveRegion(ho_RegionMoved, out ho_RegionDilation3, 80, 0);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionDilation3, out ExpTmpOutVar_0, 231, 1);
          ho_RegionDilation3.Dispose();
          ho_RegionDilation3 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_Region1, ho_RegionDilation3, out ExpTmpOutVar_0);
          ho_Region1.Dispose();
          ho_Region1 = ExpTmpOutVar_0;
        }
        ho_RegionOpening.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region1, out ho_RegionOpening, 5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 12, 99999);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 3, 5);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 41, 1);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionOpening, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShape(ho_RegionOpening, out ExpTmpOutVar_0, "width", "and", 170, 99999);//镜头高度
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_RegionOpening, out ExpTmpOutVar_0, "max_area", 70);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        ho_RegionDilation5.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionMoved, out ho_RegionDilation5, 1, 191);
        ho_RegionIntersection2.Dispose();
        HOperatorSet.Intersection(ho_RegionOpening, ho_RegionDilation5, out ho_RegionIntersection2);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Intersection(ho_Region1, ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionIntersection2, out ExpTmpOutVar_0);
          ho_RegionIntersection2.Dispose();
          ho_RegionIntersection2 = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_CircleRow.Dispose(); hv_CircleColumn.Dispose();
        HOperatorSet.AreaCenter(ho_RegionIntersection2, out hv_Area1, out hv_CircleRow, out hv_CircleColumn);
        ho_Cross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_Cross, hv_CircleRow, hv_CircleColumn, 6, hv_Rad);
        hv_MovedRow.Dispose(); hv_MovedColumn.Dispose(); hv_MovedPhi.Dispose(); hv_MovedLength1.Dispose(); hv_MovedLength2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionMoved, out hv_MovedRow, out hv_MovedColumn, out hv_MovedPhi, out hv_MovedLength1, out hv_MovedLength2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_ImageReduced4, out hv_Width, out hv_Height);
        // Without stripe pixels in the piece's columns slot 3 keeps 0.
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_Row1.Dispose();
          hv_Row1 = new HTuple();
          hv_Column1.Dispose();
          hv_Column1 = new HTuple();
          hv_Cross0.Dispose();
          hv_Cross0 = new HTuple();
          hv_Cross1.Dispose();
          hv_Cross1 = new HTuple();
          //*中间线上端
          hv_Top.Dispose(); hv_Left.Dispose(); hv_Bottom.Dispose(); hv_Right.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionOpening, out hv_Top, out hv_Left, out hv_Bottom, out hv_Right);
          using (new HDevDisposeHelper())
          {
            ho_ImagePart5.Dispose();
            // Like the top-left corner, this one samples 30 columns in from the left end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart5, 0, hv_Left + 30, 500, hv_Left + 30);
          }
          hv_Area2.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart5, out hv_Area2, out hv_Row1, out hv_Column1);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row1, hv_Column1, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column1 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row1, hv_Column1, 6, hv_MovedPhi);
          }
          using (new HDevDisposeHelper())
          {
            ho_ImagePart6.Dispose();
            // And 50 columns in from the right end.
            HOperatorSet.ClipRegion(ho_RegionOpening, out ho_ImagePart6, 0, hv_Right - 50, 500, hv_Right - 50);
          }
          hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_ImagePart6, out hv_Area2, out hv_Row2, out hv_Column2);
          ho_Rectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row2, hv_Column2, hv_MovedPhi, 15, 3);
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row2, hv_Column2, hv_MovedPhi, 15, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_RowEdge1.Dispose(); hv_ColumnEdge1.Dispose(); hv_Amplitude1.Dispose(); hv_Distance1.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_ImageReduced4, hv_MeasureHandle, 1, 20, "all", "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_RowEdge1, out hv_ColumnEdge1, out hv_Amplitude1, out hv_Distance1, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdge1.TupleLength())).TupleGreater(0))) != 0)
          {
            hv_Row2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row2 = (hv_RowEdge.TupleSelect(0) + hv_RowEdge1.TupleSelect(0)) / 2.0;
            }
            hv_Column2.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Column2 = (hv_ColumnEdge.TupleSelect(0) + hv_ColumnEdge1.TupleSelect(0)) / 2.0;
            }
            ho_CrossPian.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_CrossPian, hv_Row2, hv_Column2, 6, hv_MovedPhi);
          }
          if ((int)((new HTuple((new HTuple(hv_Row2.TupleLength())).TupleGreater(0))).TupleAnd(new HTuple((new HTuple(hv_Row1.TupleLength())).TupleGreater(
            0)))) != 0)
          {
            hv_Distance.Dispose();
            // Perpendicular distance for the bottom-left corner.
            HOperatorSet.DistancePl(hv_CircleRow, hv_CircleColumn, hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Distance);
            if(hv_copy_num == null)
              hv_copy_num = new HTuple();
            // Slot 3 holds the bottom-left distance.
            hv_copy_num[3] = hv_Distance;
          }
        }

        hv_Return.Dispose();
        // The median is taken over all four slots, including zeros left by skipped corners.
        HOperatorSet.TupleMedian(hv_copy_num, out hv_Return);
        hv_Result.Dispose();
        // The maximum of the four slots is the second result. Example: slots 3.2, 0, 2.8 and 4.1
        // give 4.1.
        HOperatorSet.TupleMax(hv_copy_num, out hv_Result);

        if(hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        // Only slots 0 and 1 are written; slots 2 to 5 keep the zeros set at the start.
        hv_o_TupLaserPian[0] = hv_Return;
        if(hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        hv_o_TupLaserPian[1] = hv_Result;
      }
      // catch (Exception) 
      catch (HalconException HDevExpDefaultException1)
      {
        // The error is only converted into a tuple and not rethrown, so the caller gets the output
        // as it stood: six zeros when the failure came before these final assignments.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }



      // Normal exit: every iconic object is released, since the caller receives only the tuple.
      ho_gray_img0.Dispose();
      ho_Region.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ImageReduced.Dispose();
      ho_ImageReduced1.Dispose();
      ho_RegionZoom.Dispose();
      ho_RegionDilation2.Dispose();
      ho_ImageReduced4.Dispose();
      ho_RegionMoved.Dispose();
      ho_ImageGrayOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_Region1.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_Cross.Dispose();
      ho_ImagePart5.Dispose();
      ho_Rectangle.Dispose();
      ho_CrossPian.Dispose();
      ho_ImagePart6.Dispose();

      // Every control tuple is disposed as well, including the exception tuple filled by the inner
      // catch.
      hv_Rad.Dispose();
      hv_copy_num.Dispose();
      hv_copy_Top.Dispose();
      hv_copy_Left.Dispose();
      hv_copy_Bottom.Dispose();
      hv_copy_Right.Dispose();
      hv_copy_Row.Dispose();
      hv_copy_Column.Dispose();
      hv_copy_Row2.Dispose();
      hv_Rect2Len1.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Angle.Dispose();
      hv_Area1.Dispose();
      hv_CircleRow.Dispose();
      hv_CircleColumn.Dispose();
      hv_MovedRow.Dispose();
      hv_MovedColumn.Dispose();
      hv_MovedPhi.Dispose();
      hv_MovedLength1.Dispose();
      hv_MovedLength2.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Cross0.Dispose();
      hv_Cross1.Dispose();
      hv_Top.Dispose();
      hv_Left.Dispose();
      hv_Bottom.Dispose();
      hv_Right.Dispose();
      hv_Area2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_RowEdge1.Dispose();
      hv_ColumnEdge1.Dispose();
      hv_Amplitude1.Dispose();
      hv_Distance1.Dispose();
      hv_InterDistance.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Distance.Dispose();
      hv_Return.Dispose();
      hv_Result.Dispose();
      hv_Exception.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Errors outside the inner try, such as a failing AccessChannel, reach this handler; all
      // objects are disposed before the exception goes on to the caller.
      ho_gray_img0.Dispose();
      ho_Region.Dispose();
      ho_RegionFillUp.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDifference3.Dispose();
      ho_ImageReduced.Dispose();
      ho_ImageReduced1.Dispose();
      ho_RegionZoom.Dispose();
      ho_RegionDilation2.Dispose();
      ho_ImageReduced4.Dispose();
      ho_RegionMoved.Dispose();
      ho_ImageGrayOpening.Dispose();
      ho_ImageSub.Dispose();
      ho_Region1.Dispose();
      ho_RegionDilation3.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionDilation5.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_Cross.Dispose();
      ho_ImagePart5.Dispose();
      ho_Rectangle.Dispose();
      ho_CrossPian.Dispose();
      ho_ImagePart6.Dispose();

      hv_Rad.Dispose();
      hv_copy_num.Dispose();
      hv_copy_Top.Dispose();
      hv_copy_Left.Dispose();
      hv_copy_Bottom.Dispose();
      hv_copy_Right.Dispose();
      hv_copy_Row.Dispose();
      hv_copy_Column.Dispose();
      hv_copy_Row2.Dispose();
      hv_Rect2Len1.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Angle.Dispose();
      hv_Area1.Dispose();
      hv_CircleRow.Dispose();
      hv_CircleColumn.Dispose();
      hv_MovedRow.Dispose();
      hv_MovedColumn.Dispose();
      hv_MovedPhi.Dispose();
      hv_MovedLength1.Dispose();
      hv_MovedLength2.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Cross0.Dispose();
      hv_Cross1.Dispose();
      hv_Top.Dispose();
      hv_Left.Dispose();
      hv_Bottom.Dispose();
      hv_Right.Dispose();
      hv_Area2.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_RowEdge1.Dispose();
      hv_ColumnEdge1.Dispose();
      hv_Amplitude1.Dispose();
      hv_Distance1.Dispose();
      hv_InterDistance.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Distance.Dispose();
      hv_Return.Dispose();
      hv_Result.Dispose();
      hv_Exception.Dispose();

      // Rethrowing passes the caught exception object on to the caller unchanged.
      throw HDevExpDefaultException;
    }
  }
}
