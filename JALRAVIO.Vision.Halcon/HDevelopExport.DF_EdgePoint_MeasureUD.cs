/*
 * Finds one edge row in an image and returns it as a point set plus a line region, and separately
 * picks between two input images by comparing border-strip brightness. DF_EdgePoint_MeasureUD
 * smooths the image, runs a 1D edge measurement across the whole domain, and keeps the bottom-most
 * ("D") or top-most edge; if the measurement finds nothing, it falls back to a threshold and
 * one-pixel-shift boundary. DF_EdgePoint_SelChannel returns a selector (1 or 3) and a brightness
 * level from mean gray values of two border strips. Both methods allocate HALCON objects up front
 * and dispose every local on both the normal and the exception path, so outputs are the caller's
 * to dispose.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// UpOrDown is compared only against "D"; any other value, including empty, takes the "up"
  /// branches. On success RowEdge/ColumnEdge hold every measured edge or the cluster centroids,
  /// while Region holds only the line through the chosen extreme row.
  /// </summary>
  public void DF_EdgePoint_MeasureUD(HObject ho_Image, out HObject ho_Region, 
      HTuple hv_UpOrDown, out HTuple hv_RowEdge, out HTuple hv_ColumnEdge)
  {




    // Local iconic variables 

    HObject ho_ImageOpening, ho_ImageMean, ho_DomainK;
    HObject ho_RegionPoints, ho_RegionDilation, ho_RegionDifference;
    HObject ho_RegionComplement, ho_SelectedRegions, ho_RegionUnion;
    HObject ho_Intersection, ho_ConnectedRegions2, ho_ConnectedRegions;
    HObject ho_Region2, ho_RegionClosing, ho_RegionOpening;
    HObject ho_RegionMoved, ho_RegionDifference1;

    // Local control variables 

    HTuple hv_width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row_M = new HTuple(), hv_Column_M = new HTuple(), hv_Phi_M = new HTuple();
    HTuple hv_Length1_M = new HTuple(), hv_Length2_M = new HTuple();
    HTuple hv_MeasureHandle = new HTuple(), hv_Amplitude = new HTuple(), hv_Distance = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Max = new HTuple(), hv_Area = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);

    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageMean);
    HOperatorSet.GenEmptyObj(out ho_DomainK);
    HOperatorSet.GenEmptyObj(out ho_RegionPoints);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionComplement);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_Intersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_Region2);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    hv_RowEdge = new HTuple();
    hv_ColumnEdge = new HTuple();
    try
    {
      //开运算,去除亮的缺陷

      ho_ImageOpening.Dispose();
      // Mask is 11 rows by 31 columns; this smoothed image, not the raw one, feeds MeasurePos,
      // SelectGray and the fallback Threshold.
      HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageOpening, 11, 31);
      //闭运算,去除暗的缺陷
      {
        HObject ExpTmpOutVar_0;
        // Closing result goes to a temporary and is swapped in, so the old opened image is
        // disposed only after the new one exists.
        HOperatorSet.GrayClosingRect(ho_ImageOpening, out ExpTmpOutVar_0, 31, 1);
        ho_ImageOpening.Dispose();
        ho_ImageOpening = ExpTmpOutVar_0;
      }
      hv_width.Dispose(); hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image, out hv_width, out hv_Height);
      //腐蚀
      ho_ImageMean.Dispose();
      // Erodes the image's domain as a region by 50 columns and 1 row, trimming 25 columns on each
      // side; this region, not an image, is what ImageMean holds despite its name.
      HOperatorSet.ErosionRectangle1(ho_Image, out ho_ImageMean, 50, 1);
      hv_Row_M.Dispose(); hv_Column_M.Dispose(); hv_Phi_M.Dispose(); hv_Length1_M.Dispose(); hv_Length2_M.Dispose();
      // The fitted rectangle of the trimmed domain defines centre, angle and half-lengths of the
      // measure window, so the profile spans the whole trimmed domain along Phi_M.
      HOperatorSet.SmallestRectangle2(ho_ImageMean, out hv_Row_M, out hv_Column_M, 
          out hv_Phi_M, out hv_Length1_M, out hv_Length2_M);
      hv_MeasureHandle.Dispose();
      // The measure handle is created here and released by CloseMeasure near the end of the try
      // block; every MeasurePos call in between depends on it.
      HOperatorSet.GenMeasureRectangle2(hv_Row_M, hv_Column_M, hv_Phi_M, 
          hv_Length1_M, hv_Length2_M, hv_width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
      //缩小图像定义域
      ho_DomainK.Dispose();
      // Restricts the smoothed image to the trimmed domain, so edge search and the later
      // gray-value filter ignore the cut columns.
      HOperatorSet.ReduceDomain(ho_ImageOpening, ho_ImageMean, out ho_DomainK);
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Amplitude.Dispose();
      hv_Distance.Dispose();
      // Sigma 1 and amplitude threshold 15 with "all"/"all" return every edge of either polarity
      // along the profile, not just the first or last.
      HOperatorSet.MeasurePos(ho_DomainK, hv_MeasureHandle, 1, 15, "all", "all", 
          out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_Distance);
      // Chooses the measured-edge path when at least one edge was found, otherwise the threshold
      // fallback below.
      if ((int)(new HTuple(new HTuple(hv_RowEdge.TupleLength()).TupleGreater(0))) != 0)
      {
        //生成边点区域
        ho_RegionPoints.Dispose();
        // Point region of all edge positions; reused later to snap the final edges to real
        // measured points.
        HOperatorSet.GenRegionPoints(out ho_RegionPoints, hv_RowEdge, hv_ColumnEdge);
        //区域膨胀,找到下面空白区域
        ho_RegionDilation.Dispose();
        // Dilating each point 151 columns wide and 1 row high turns the edge points into
        // horizontal bars that split the domain into bands.
        HOperatorSet.DilationRectangle1(ho_RegionPoints, out ho_RegionDilation, 151, 
            1);
        //找到图像区域-边缘膨胀
        ho_RegionDifference.Dispose();
        // Subtracting the bars leaves the bands between edges; Connection then separates them into
        // individual regions.
        HOperatorSet.Difference(ho_ImageMean, ho_RegionDilation, out ho_RegionDifference);
        //连接区域
        ho_RegionComplement.Dispose();
        HOperatorSet.Connection(ho_RegionDifference, out ho_RegionComplement);
        if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
        {
          ho_SelectedRegions.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // For "D", keeps bands whose bottom row is at or above Height-15, dropping any band
            // touching the last 15 rows. Example: Height 1000 keeps row2 up to 985.
            HOperatorSet.SelectShape(ho_RegionComplement, out ho_SelectedRegions, "row2", 
                "and", 0, hv_Height - 15);
          }
        }
        else
        {
          ho_SelectedRegions.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // For the other direction, keeps bands whose top row is at least 15, dropping those
            // touching the first 15 rows; the upper limit Height+1 never excludes anything.
            HOperatorSet.SelectShape(ho_RegionComplement, out ho_SelectedRegions, "row1", 
                "and", 15, hv_Height + 1);
          }
        }
        //筛选平均灰度不大于140的区域
        ho_RegionUnion.Dispose();
        // Only bands whose mean gray value in the smoothed image is within 0..140 survive; all
        // surviving bands are then merged into one region.
        HOperatorSet.SelectGray(ho_SelectedRegions, ho_DomainK, out ho_RegionUnion, 
            "mean", "and", 0, 140);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionUnion, out ExpTmpOutVar_0);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // Closing with a 1-column, 55-row rectangle bridges vertical gaps of up to about 55 rows
          // between merged dark bands.
          HOperatorSet.ClosingRectangle1(ho_RegionUnion, out ExpTmpOutVar_0, 1, 55);
          ho_RegionUnion.Dispose();
          ho_RegionUnion = ExpTmpOutVar_0;
        }
        //区域膨胀,找到底边
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionUnion, out ho_RegionDilation, 1, 5);
        ho_RegionDifference.Dispose();
        HOperatorSet.Difference(ho_RegionDilation, ho_RegionUnion, out ho_RegionDifference);
        //区域膨胀,找到底边作为分割器
        ho_RegionDilation.Dispose();
        // A 5-row dilation grows the dark region by about two rows above and below, so it reaches
        // the edge points lying on its boundary.
        HOperatorSet.DilationRectangle1(ho_RegionUnion, out ho_RegionDilation, 1, 5);
        ho_Intersection.Dispose();
        //和测量点区域相交
        HOperatorSet.Intersection(ho_RegionDilation, ho_RegionPoints, out ho_Intersection
            );
        //连接区域
        ho_ConnectedRegions2.Dispose();
        // Each connected piece of the overlap is a cluster of measured edge points touching the
        // dark region.
        HOperatorSet.Connection(ho_Intersection, out ho_ConnectedRegions2);
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_Area1, out hv_Row1, out hv_Column1);
        //若对应连接域area有面积则取质心作为边点输出
        if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
        {
          hv_RowEdge.Dispose();
          // Edge output switches from all measured edges to the centroid of each touching cluster
          // when the area check succeeds; otherwise the raw MeasurePos edges stay.
          hv_RowEdge = new HTuple(hv_Row1);
          hv_ColumnEdge.Dispose();
          hv_ColumnEdge = new HTuple(hv_Column1);
        }
      }
      else
      {
        //阈值分割
        ho_Region2.Dispose();
        // Fallback: gray values 80..255 in the smoothed image form the bright region.
        HOperatorSet.Threshold(ho_ImageOpening, out ho_Region2, 80, 255);
        ho_RegionClosing.Dispose();
        // Closing then opening with 51 columns by 1 row fills and removes horizontal runs shorter
        // than 51 pixels, row by row.
        HOperatorSet.ClosingRectangle1(ho_Region2, out ho_RegionClosing, 51, 1);
        ho_RegionOpening.Dispose();
        HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening, 51, 1);
        //平移一个像素,取差得到边
        if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
        {
          ho_RegionMoved.Dispose();
          // Shifting down one row ("D") or up one row and subtracting the original leaves only the
          // one-pixel band just outside the bright region's bottom or top boundary.
          HOperatorSet.MoveRegion(ho_RegionOpening, out ho_RegionMoved, 1, 0);
        }
        else
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_RegionOpening, out ho_RegionMoved, -1, 0);
        }
        ho_RegionDifference1.Dispose();
        HOperatorSet.Difference(ho_RegionMoved, ho_RegionOpening, out ho_RegionDifference1);
        hv_Area.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
        // AreaCenter of that single band gives one area and one centroid, so RowEdge and
        // ColumnEdge hold one value each here.
        HOperatorSet.AreaCenter(ho_RegionDifference1, out hv_Area, 
            out hv_RowEdge, out hv_ColumnEdge);
        ho_ConnectedRegions.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // The line uses the measure angle Phi_M with the first RowEdge value as distance; this
          // Region is replaced by the shared step below, which builds the line again from the same
          // single value.
          HOperatorSet.GenRegionHline(out ho_ConnectedRegions, hv_Phi_M, hv_RowEdge.TupleSelect(
              0));
        }
        ho_Region.Dispose();
        HOperatorSet.Intersection(ho_ConnectedRegions, ho_Image, out ho_Region);
      }
      // Both paths converge here: "D" picks the largest row (lowest edge in the image), anything
      // else the smallest. TupleFind returns every index holding that value, so ties give several
      // indices.
      if ((int)(new HTuple(hv_UpOrDown.TupleEqual("D"))) != 0)
      {
        hv_Max.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMax(), out hv_Max);
        }
      }
      else
      {
        hv_Max.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HOperatorSet.TupleFind(hv_RowEdge, hv_RowEdge.TupleMin(), out hv_Max);
        }
      }
      ho_ConnectedRegions.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Builds the output line from the chosen row(s) at angle Phi_M and clips it to the image
        // domain, so Region never extends outside the image.
        HOperatorSet.GenRegionHline(out ho_ConnectedRegions, hv_Phi_M, hv_RowEdge.TupleSelect(
            hv_Max));
      }
      ho_Region.Dispose();
      HOperatorSet.Intersection(ho_ConnectedRegions, ho_Image, out ho_Region);
      // Releases the measure handle before the locals are disposed; the catch path only disposes
      // the HTuple holding it.
      HOperatorSet.CloseMeasure(hv_MeasureHandle);
      ho_ImageOpening.Dispose();
      ho_ImageMean.Dispose();
      ho_DomainK.Dispose();
      ho_RegionPoints.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionComplement.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion.Dispose();
      ho_Intersection.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Region2.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionDifference1.Dispose();

      hv_width.Dispose();
      hv_Height.Dispose();
      hv_Row_M.Dispose();
      hv_Column_M.Dispose();
      hv_Phi_M.Dispose();
      hv_Length1_M.Dispose();
      hv_Length2_M.Dispose();
      hv_MeasureHandle.Dispose();
      hv_Amplitude.Dispose();
      hv_Distance.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Max.Dispose();
      hv_Area.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Same cleanup as the normal path, then the original HalconException is rethrown; partly
      // built outputs are left for the caller.
      ho_ImageOpening.Dispose();
      ho_ImageMean.Dispose();
      ho_DomainK.Dispose();
      ho_RegionPoints.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionComplement.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion.Dispose();
      ho_Intersection.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Region2.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionDifference1.Dispose();

      hv_width.Dispose();
      hv_Height.Dispose();
      hv_Row_M.Dispose();
      hv_Column_M.Dispose();
      hv_Phi_M.Dispose();
      hv_Length1_M.Dispose();
      hv_Length2_M.Dispose();
      hv_MeasureHandle.Dispose();
      hv_Amplitude.Dispose();
      hv_Distance.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Max.Dispose();
      hv_Area.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Row11/Column11 and Row21/Column21 define a box whose shape chooses horizontal or vertical
  /// strips. Image supplies both the strip domain and the second brightness source, Image1 the
  /// first. SelImage ends as 1 or 3 on every completed path.
  /// </summary>
  public void DF_EdgePoint_SelChannel(HObject ho_Image, HObject ho_Image1, HTuple hv_Row21, 
      HTuple hv_Row11, HTuple hv_Column21, HTuple hv_Column11, out HTuple hv_SelImage, 
      out HTuple hv_MM)
  {




    // Local iconic variables 

    HObject ho_DomainK, ho_DomainK1, ho_ConnectedRegions;

    // Local control variables 

    HTuple hv_Intensity = new HTuple(), hv_Deviation = new HTuple(), hv_Intensity1 = new HTuple();
    HTuple hv_Deviation1 = new HTuple(), hv_Width0 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_DomainK);
    HOperatorSet.GenEmptyObj(out ho_DomainK1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    hv_SelImage = new HTuple();
    hv_MM = new HTuple();
    try
    {
      // A box wider than tall uses left/right strips with a 250 floor; otherwise top/bottom strips
      // with a 200 floor.
      if ((int)(new HTuple((hv_Row21 - hv_Row11).TupleLess(hv_Column21 - hv_Column11))) != 0)
      {
        ho_DomainK.Dispose();
        // Eroding the domain 201 columns wide removes 100 columns from each side; the difference
        // keeps exactly those two 100-column border strips.
        HOperatorSet.ErosionRectangle1(ho_Image, out ho_DomainK, 201, 1);
        ho_DomainK1.Dispose();
        HOperatorSet.Difference(ho_Image, ho_DomainK, out ho_DomainK1);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_DomainK1, out ho_ConnectedRegions);
        hv_Intensity.Dispose(); hv_Deviation.Dispose();
        // Intensity holds per-strip means from Image1, Intensity1 from Image; index 0 and 1 follow
        // Connection's region order. Fewer than two strips makes TupleSelect(1) fail, and the
        // exception is rethrown after cleanup.
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Intensity, out hv_Deviation);
        hv_Intensity1.Dispose(); hv_Deviation1.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Intensity1, out hv_Deviation1);
        // Column21 above 2660 decides which strip is the dark reference (index 1) and which is
        // compared (index 0); otherwise the roles swap.
        if ((int)(new HTuple(hv_Column21.TupleGreater(2660))) != 0)
        {
          hv_Width0.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // Width0 is the brighter of the two means for the reference strip; under 15 means that
            // strip is dark in both images.
            hv_Width0 = new HTuple(((hv_Intensity.TupleSelect(
                1))).TupleConcat(hv_Intensity1.TupleSelect(1))).TupleMax();
          }
          if ((int)(new HTuple(hv_Width0.TupleLess(15))) != 0)
          {
            // With a dark reference, the image whose compared strip is brighter wins: Image1 gives
            // 1, Image gives 3. The following else branch inverts this labelling.
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(0))).TupleGreater((hv_Intensity1.TupleSelect(
                0))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                // MM always comes from the larger compared mean plus 60, floored at 250. Example:
                // means 120 vs 90 give max(250, 180) = 250; 200 vs 90 give 260.
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity.TupleSelect(0)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity1.TupleSelect(0)) + 60);
              }
            }
          }
          else
          {
            // Reference not dark: labels invert, so Image1 brighter gives 3, yet MM still uses the
            // larger mean, here Intensity.
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(0))).TupleGreater((hv_Intensity1.TupleSelect(
                0))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity.TupleSelect(0)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity1.TupleSelect(0)) + 60);
              }
            }
          }
        }
        else
        {
          hv_Width0.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // Mirror of the branch above with indices swapped: index 0 is the reference strip and
            // index 1 is compared.
            hv_Width0 = new HTuple(((hv_Intensity.TupleSelect(
                0))).TupleConcat(hv_Intensity1.TupleSelect(0))).TupleMax();
          }
          if ((int)(new HTuple(hv_Width0.TupleLess(15))) != 0)
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(1))).TupleGreater((hv_Intensity1.TupleSelect(
                1))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity.TupleSelect(1)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity1.TupleSelect(1)) + 60);
              }
            }
          }
          else
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(1))).TupleGreater((hv_Intensity1.TupleSelect(
                1))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity.TupleSelect(1)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(250).TupleMax2((hv_Intensity1.TupleSelect(1)) + 60);
              }
            }
          }
        }
      }
      else
      {
        ho_DomainK.Dispose();
        // Tall box: erosion 201 rows high keeps two 100-row strips at the top and bottom of the
        // domain instead.
        HOperatorSet.ErosionRectangle1(ho_Image, out ho_DomainK, 1, 201);
        ho_DomainK1.Dispose();
        HOperatorSet.Difference(ho_Image, ho_DomainK, out ho_DomainK1);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_DomainK1, out ho_ConnectedRegions);
        hv_Intensity.Dispose(); hv_Deviation.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image1, out hv_Intensity, out hv_Deviation);
        hv_Intensity1.Dispose(); hv_Deviation1.Dispose();
        HOperatorSet.Intensity(ho_ConnectedRegions, ho_Image, out hv_Intensity1, out hv_Deviation1);
        hv_SelImage.Dispose();
        // Preset -1 is overwritten by each of the four sub-branches below, so it is never returned
        // from a completed call.
        hv_SelImage = -1;
        // Row21 above 2660 plays the same role here that Column21 plays for wide boxes.
        if ((int)(new HTuple(hv_Row21.TupleGreater(2660))) != 0)
        {
          hv_Width0.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Width0 = new HTuple(((hv_Intensity.TupleSelect(
                1))).TupleConcat(hv_Intensity1.TupleSelect(1))).TupleMax();
          }
          if ((int)(new HTuple(hv_Width0.TupleLess(15))) != 0)
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(0))).TupleGreater((hv_Intensity1.TupleSelect(
                0))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                // Same selection rule as the wide case, but the brightness floor is 200: means 170
                // vs 100 give max(200, 230) = 230.
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity.TupleSelect(0)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity1.TupleSelect(0)) + 60);
              }
            }
          }
          else
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(0))).TupleGreater((hv_Intensity1.TupleSelect(
                0))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity.TupleSelect(0)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity1.TupleSelect(0)) + 60);
              }
            }
          }
        }
        else
        {
          hv_Width0.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Width0 = new HTuple(((hv_Intensity.TupleSelect(
                0))).TupleConcat(hv_Intensity1.TupleSelect(0))).TupleMax();
          }
          if ((int)(new HTuple(hv_Width0.TupleLess(15))) != 0)
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(1))).TupleGreater((hv_Intensity1.TupleSelect(
                1))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity.TupleSelect(1)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity1.TupleSelect(1)) + 60);
              }
            }
          }
          else
          {
            if ((int)(new HTuple(((hv_Intensity.TupleSelect(1))).TupleGreater((hv_Intensity1.TupleSelect(
                1))))) != 0)
            {
              hv_SelImage.Dispose();
              hv_SelImage = 3;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity.TupleSelect(1)) + 60);
              }
            }
            else
            {
              hv_SelImage.Dispose();
              hv_SelImage = 1;
              hv_MM.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                hv_MM = new HTuple(200).TupleMax2((hv_Intensity1.TupleSelect(1)) + 60);
              }
            }
          }
        }
      }
      // Only locals are disposed; SelImage and MM are returned to the caller.
      ho_DomainK.Dispose();
      ho_DomainK1.Dispose();
      ho_ConnectedRegions.Dispose();

      hv_Intensity.Dispose();
      hv_Deviation.Dispose();
      hv_Intensity1.Dispose();
      hv_Deviation1.Dispose();
      hv_Width0.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_DomainK.Dispose();
      ho_DomainK1.Dispose();
      ho_ConnectedRegions.Dispose();

      hv_Intensity.Dispose();
      hv_Deviation.Dispose();
      hv_Intensity1.Dispose();
      hv_Deviation1.Dispose();
      hv_Width0.Dispose();

      // Cleanup mirrors the normal path before the original exception is rethrown unchanged.
      throw HDevExpDefaultException;
    }
  }
}
