/*
 * Finds an edge point in a grayscale image and returns it as row/column tuples, plus ho_Region, a
 * line region built from the rectangle orientation hv_Phi and the chosen edge column and clipped
 * to the image domain. It tries three methods in order: first, a morphology test on the Sobel
 * edges, which returns early when horizontal and vertical edge structures overlap; second, a 1D
 * measure rectangle run with MeasurePos on a contrast-adjusted copy and then on a doubled copy of
 * the input; third, a gray-threshold region border. hv_LeftOrRight equal to "R" picks the right
 * side (largest column), and any other value picks the left side (smallest column). Every HALCON
 * object is disposed before it is reassigned, and all of them are disposed again before the method
 * returns or rethrows.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// hv_LeftOrRight is compared only with the string "R", so anything else, including lowercase
  /// "r", takes the left-side path. The outputs hv_RowEdge and hv_ColumnEdge may hold several
  /// values, one per edge or connected piece, depending on which path produced them.
  /// </summary>
  public void CalEdgePointMeasureLR(HObject ho_Image, out HObject ho_Region, 
      HTuple hv_LeftOrRight, out HTuple hv_RowEdge, out HTuple hv_ColumnEdge)
  {



    // Local iconic variables 

    HObject ho_ImageScaled, ho_ClosedEdges, ho_EdgeAmp, ho_Edges;
    HObject ho_ClosedRegion, ho_RegionOpening, ho_RegionOpening2;
    HObject ho_Intersection, ho_SingleRegion, ho_ImageReduced;
    HObject ho_Region1, ho_Regions, ho_RegionDilation, ho_RegionDilation1;
    HObject ho_RegionDifference, ho_ConnectedRegions, ho_SelectedRegions;
    HObject ho_RegionClosing, ho_RegionDilation2, ho_RegionIntersection;
    HObject ho_RegionThreshold, ho_RegionClosing1, ho_RegionOpening3;
    HObject ho_RegionMoved, ho_RegionDifference1;
    // The method works on this separate variable and may reassign it to a scaled image, so the
    // caller's ho_Image variable itself is never reassigned.
    HObject ho_Image_COPY_INP_TMP = new HObject(ho_Image);

    // Local control variables 

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_MetrologyHandle = new HTuple(), hv_Mean = new HTuple();
    HTuple hv_Deviation = new HTuple(), hv_Amplitude = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Area2 = new HTuple();
    HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Index = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_ImageScaled);
    HOperatorSet.GenEmptyObj(out ho_ClosedEdges);
    HOperatorSet.GenEmptyObj(out ho_EdgeAmp);
    HOperatorSet.GenEmptyObj(out ho_Edges);
    HOperatorSet.GenEmptyObj(out ho_ClosedRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_Intersection);
    HOperatorSet.GenEmptyObj(out ho_SingleRegion);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_Regions);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionThreshold);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);

    // The edge tuples start empty, and the early-return path leaves them that way; there only
    // ho_Region carries a result.
    hv_RowEdge = new HTuple();
    hv_ColumnEdge = new HTuple();
    try
    {
      ho_ImageScaled.Dispose();
      // A gray closing followed by a gray opening with a 21 by 3 mask smooths the gray values
      // before the Sobel filter and the measurements.
      HOperatorSet.GrayClosingRect(ho_Image_COPY_INP_TMP, out ho_ImageScaled, 3, 3);
      {
        HObject ExpTmpOutVar_0;
        // Each in-place step writes to a temporary first, because the input and output are the
        // same variable; disposing the input before the call would destroy the data the operator
        // reads.
        HOperatorSet.GrayOpeningRect(ho_ImageScaled, out ExpTmpOutVar_0, 21, 3);
        ho_ImageScaled.Dispose();
        ho_ImageScaled = ExpTmpOutVar_0;
      }


      hv_Width.Dispose(); hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_Image_COPY_INP_TMP, out hv_Width, out hv_Height);
      ho_ClosedEdges.Dispose();
      // The image is passed where a region is expected, so its domain is eroded with a 1-wide,
      // 60-tall rectangle; this trims about 30 rows at the top and bottom. The result is the
      // search area for every later step.
      HOperatorSet.ErosionRectangle1(ho_Image_COPY_INP_TMP, out ho_ClosedEdges, 1, 60);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); 
          hv_Length2.Dispose();
      // The center, angle hv_Phi and half-lengths of the trimmed domain define the measure
      // rectangle, and hv_Phi also orients every output line region.
      HOperatorSet.SmallestRectangle2(ho_ClosedEdges, out hv_Row1, out hv_Column1, 
          out hv_Phi, out hv_Length1, out hv_Length2);

      ho_EdgeAmp.Dispose();
      // The summed absolute Sobel response is thresholded at 40 and above to get the raw edge
      // pixels.
      HOperatorSet.SobelAmp(ho_ImageScaled, out ho_EdgeAmp, "sum_abs", 3);
      ho_Edges.Dispose();
      HOperatorSet.Threshold(ho_EdgeAmp, out ho_Edges, 40, 255);
      ho_ClosedRegion.Dispose();
      // This chain keeps horizontally elongated edges: 11x1 closing bridges small horizontal gaps,
      // 51x2 opening removes anything narrower than 51 columns, and 11x1 dilation widens what
      // remains.
      HOperatorSet.ClosingRectangle1(ho_Edges, out ho_ClosedRegion, 11, 1);
      ho_RegionOpening.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ClosedRegion, out ho_RegionOpening, 51, 2);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionOpening, out ExpTmpOutVar_0, 11, 
            1);
        ho_RegionOpening.Dispose();
        ho_RegionOpening = ExpTmpOutVar_0;
      }
      //
      ho_ClosedRegion.Dispose();
      // This is the vertical counterpart of the chain above: 1x5 closing, 3x1 dilation, 1x25
      // opening to keep runs at least 25 rows tall, and 1x7 dilation.
      HOperatorSet.ClosingRectangle1(ho_Edges, out ho_ClosedRegion, 1, 5);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_ClosedRegion, out ExpTmpOutVar_0, 3, 
            1);
        ho_ClosedRegion.Dispose();
        ho_ClosedRegion = ExpTmpOutVar_0;
      }
      ho_RegionOpening2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_ClosedRegion, out ho_RegionOpening2, 1, 
          25);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ExpTmpOutVar_0, 1, 
            7);
        ho_RegionOpening2.Dispose();
        ho_RegionOpening2 = ExpTmpOutVar_0;
      }
      ho_Intersection.Dispose();
      // The overlap is non-empty only where long horizontal and tall vertical edge structures
      // meet.
      HOperatorSet.Intersection(ho_RegionOpening, ho_RegionOpening2, out ho_Intersection);

      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_Intersection, out hv_Area, out hv_Row, out hv_Column);
        // When the overlap has positive area, its centroid column becomes the line distance and
        // the method returns at once, with no edge points and no measure handle created.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        ho_SingleRegion.Dispose();
        // The line is built from orientation hv_Phi and the centroid column hv_Column, then
        // intersected with the image domain to form ho_Region.
        HOperatorSet.GenRegionHline(out ho_SingleRegion, hv_Phi, hv_Column);
        ho_Region.Dispose();
        HOperatorSet.Intersection(ho_SingleRegion, ho_Image_COPY_INP_TMP, out ho_Region);
        
        // This early exit repeats the complete cleanup of every local object and tuple so that
        // nothing leaks on this path.
        ho_Image_COPY_INP_TMP.Dispose();
        ho_ImageScaled.Dispose();
        ho_ClosedEdges.Dispose();
        ho_EdgeAmp.Dispose();
        ho_Edges.Dispose();
        ho_ClosedRegion.Dispose();
        ho_RegionOpening.Dispose();
        ho_RegionOpening2.Dispose();
        ho_Intersection.Dispose();
        ho_SingleRegion.Dispose();
        ho_ImageReduced.Dispose();
        ho_Region1.Dispose();
        ho_Regions.Dispose();
        ho_RegionDilation.Dispose();
        ho_RegionDilation1.Dispose();
        ho_RegionDifference.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_SelectedRegions.Dispose();
        ho_RegionClosing.Dispose();
        ho_RegionDilation2.Dispose();
        ho_RegionIntersection.Dispose();
        ho_RegionThreshold.Dispose();
        ho_RegionClosing1.Dispose();
        ho_RegionOpening3.Dispose();
        ho_RegionMoved.Dispose();
        ho_RegionDifference1.Dispose();

        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_Length2.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_MetrologyHandle.Dispose();
        hv_Mean.Dispose();
        hv_Deviation.Dispose();
        hv_Amplitude.Dispose();
        hv_Distance.Dispose();
        hv_Area2.Dispose();
        hv_Row3.Dispose();
        hv_Column3.Dispose();
        hv_Area1.Dispose();
        hv_Index.Dispose();

        return;
      }
      //
      //caculate robot edge by measure alge
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          hv_MetrologyHandle.Dispose();
          // The measure rectangle uses the trimmed domain's rectangle with its first half-length
          // shortened by 40 pixels; for example, Length1 = 300 gives a measured half-length of
          // 260. The image size is required by GenMeasureRectangle2.
          HOperatorSet.GenMeasureRectangle2(hv_Row1, hv_Column1, hv_Phi, hv_Length1 - 40,  
              hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_MetrologyHandle);
      }
      hv_Mean.Dispose(); hv_Deviation.Dispose();
      HOperatorSet.Intensity(ho_ClosedEdges, ho_ImageScaled, out hv_Mean, out hv_Deviation);
        // When the mean gray value inside the trimmed domain is below 50, the smoothed image is
        // scaled by 2.01 with offset 0 to raise contrast before measuring. For example, a mean of
        // 40 becomes about 80.
        if ((int)(new HTuple(hv_Mean.TupleLess(50))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ScaleImage(ho_ImageScaled, out ExpTmpOutVar_0, 2.01, 0);
          ho_ImageScaled.Dispose();
          ho_ImageScaled = ExpTmpOutVar_0;
        }
      }
      ho_ImageReduced.Dispose();
      // Restricting the domain limits both the measurement and the later brightness thresholds to
      // the trimmed area.
      HOperatorSet.ReduceDomain(ho_ImageScaled, ho_ClosedEdges, out ho_ImageReduced);
      hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_Distance.Dispose();
      // Sigma 1 and a minimum amplitude of 5 are used, and "all" keeps both transition polarities
      // and every edge found along the profile.
      HOperatorSet.MeasurePos(ho_ImageReduced, hv_MetrologyHandle, 1, 5, "all", 
          "all", out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_Distance);
        // This is the first-attempt path: the raw measured edges are filtered against bright and
        // dark structures before they are returned.
        if ((int)(new HTuple(((hv_RowEdge.TupleLength())).TupleGreater(0))) != 0)
      {
        ho_Region1.Dispose();
        HOperatorSet.GenRegionPoints(out ho_Region1, hv_RowEdge, hv_ColumnEdge);
        //
        ho_Regions.Dispose();
        // Pixels at 200 and above are treated as bright spots. Dilating them 21 wide and 51 tall
        // builds an exclusion zone for the edge points.
        HOperatorSet.Threshold(ho_ImageReduced, out ho_Regions, 200, 255);
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_Regions, out ho_RegionDilation, 
            21, 51);

        //
        {
          HObject ExpTmpOutVar_0;
          // Edge points inside the bright exclusion zone are dropped. Each remaining point is then
          // stretched into a 1-wide, 151-tall vertical bar.
          HOperatorSet.Difference(ho_Region1, ho_RegionDilation, out ExpTmpOutVar_0);
          ho_Region1.Dispose();
          ho_Region1 = ExpTmpOutVar_0;
        }
        ho_RegionDilation1.Dispose();
        HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionDilation1, 1, 151);
        ho_RegionDifference.Dispose();
        // Subtracting the bars from the search domain cuts it into pieces, and Connection
        // separates those pieces so they can be filtered one by one.
        HOperatorSet.Difference(ho_ClosedEdges, ho_RegionDilation1, out ho_RegionDifference);
        ho_ConnectedRegions.Dispose();
        HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
        if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              ho_SelectedRegions.Dispose();
              // For "R", pieces whose right-most column reaches beyond hv_Width - 15 are
              // discarded; for example, with a width of 640, only pieces ending at column 625 or
              // less are kept.
              HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column2", 
                  "and", 0, hv_Width - 15);
          }
        }
        else
        {
            ho_SelectedRegions.Dispose();
          // For the left side, pieces must start at column 15 or later; the upper bound of 9999
          // works only as "no limit" for images narrower than that.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column1", "and", 
              15, 9999);
        }
        ho_RegionClosing.Dispose();
        // Only pieces with a mean gray value of 140 or less are kept. They are then merged into
        // one region and closed 5x1 to bridge small horizontal gaps.
        HOperatorSet.SelectGray(ho_SelectedRegions, ho_ImageReduced, out ho_RegionClosing, 
            "mean", "and", 0, 140);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Union1(ho_RegionClosing, out ExpTmpOutVar_0);
          ho_RegionClosing.Dispose();
          ho_RegionClosing = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ClosingRectangle1(ho_RegionClosing, out ExpTmpOutVar_0, 
              5, 1);
          ho_RegionClosing.Dispose();
          ho_RegionClosing = ExpTmpOutVar_0;
        }
        ho_RegionDilation2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionDilation2, 
            5, 1);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionDilation2, ho_RegionClosing, out ExpTmpOutVar_0);
          ho_RegionDilation2.Dispose();
          ho_RegionDilation2 = ExpTmpOutVar_0;
        }
        ho_RegionDilation2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionDilation2, 5, 
            1);
        ho_RegionIntersection.Dispose();
        // Dilating the dark region 5 columns and intersecting it with the surviving edge points
        // keeps only the points next to dark pieces. Connection then groups those points.
        HOperatorSet.Intersection(ho_RegionDilation2, ho_Region1, out ho_RegionIntersection);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
          ho_RegionIntersection.Dispose();
          ho_RegionIntersection = ExpTmpOutVar_0;
        }
        hv_Area2.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
        // AreaCenter returns one area and centroid per connected group, so the outputs can hold
        // several candidate points.
        HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_Area2, out hv_Row3, 
            out hv_Column3);
          // When the area test passes, the group centroids replace the raw measured edges as the
          // output points. Otherwise the filtered raw edges from MeasurePos stay in the outputs.
          if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
        {
          hv_RowEdge.Dispose();
          hv_RowEdge = new HTuple(hv_Row3);
          hv_ColumnEdge.Dispose();
          hv_ColumnEdge = new HTuple(hv_Column3);
        }
      }
      else
      {
        {
          HObject ExpTmpOutVar_0;
          // This is the second attempt: the unsmoothed input is doubled in gray value, with no
          // domain reduction, and measured again with a stricter amplitude of 7.
          HOperatorSet.ScaleImage(ho_Image_COPY_INP_TMP, out ExpTmpOutVar_0, 2, 0);
          ho_Image_COPY_INP_TMP.Dispose();
          ho_Image_COPY_INP_TMP = ExpTmpOutVar_0;
        }
        hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose(); hv_Amplitude.Dispose(); hv_Distance.Dispose();
        // The same measure handle is reused, so the same rectangle is sampled as in the first
        // attempt.
        HOperatorSet.MeasurePos(ho_Image_COPY_INP_TMP, hv_MetrologyHandle, 1, 7, "all", "all", 
            out hv_RowEdge, out hv_ColumnEdge, out hv_Amplitude, out hv_Distance);
          if ((int)(new HTuple(((hv_RowEdge.TupleLength())).TupleGreater(0))) != 0)
        {
            ho_Region1.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Region1, hv_RowEdge, hv_ColumnEdge);
          //
          ho_Regions.Dispose();
          // This thresholds ho_ImageReduced, the first attempt's smoothed and reduced image,
          // rather than the freshly scaled copy. The bright-zone dilation here is 21x21 instead of
          // 21x51.
          HOperatorSet.Threshold(ho_ImageReduced, out ho_Regions, 200, 255);
          ho_RegionDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_Regions, out ho_RegionDilation, 
              21, 21);

          //
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Region1, ho_RegionDilation, out ExpTmpOutVar_0);
            ho_Region1.Dispose();
            ho_Region1 = ExpTmpOutVar_0;
          }
          ho_RegionDilation1.Dispose();
          HOperatorSet.DilationRectangle1(ho_Region1, out ho_RegionDilation1, 1, 151);
          ho_RegionDifference.Dispose();
          HOperatorSet.Difference(ho_ClosedEdges, ho_RegionDilation1, out ho_RegionDifference);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionDifference, out ho_ConnectedRegions);
          if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_SelectedRegions.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column2", 
                    "and", 0, hv_Width - 15);
            }
          }
          else
          {
              ho_SelectedRegions.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "column1", 
                "and", 15, 9999);
          }

          ho_RegionClosing.Dispose();
          HOperatorSet.SelectGray(ho_SelectedRegions, ho_ImageReduced, out ho_RegionClosing, 
              "mean", "and", 0, 140);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union1(ho_RegionClosing, out ExpTmpOutVar_0);
            ho_RegionClosing.Dispose();
            ho_RegionClosing = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_RegionClosing, out ExpTmpOutVar_0, 
                5, 1);
            ho_RegionClosing.Dispose();
            ho_RegionClosing = ExpTmpOutVar_0;
          }
          ho_RegionDilation2.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionDilation2, 
              5, 1);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionDilation2, ho_RegionClosing, out ExpTmpOutVar_0);
            ho_RegionDilation2.Dispose();
            ho_RegionDilation2 = ExpTmpOutVar_0;
          }
          ho_RegionDilation2.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionDilation2, 
              5, 1);
          ho_RegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_RegionDilation2, ho_Region1, out ho_RegionIntersection);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
            ho_RegionIntersection.Dispose();
            ho_RegionIntersection = ExpTmpOutVar_0;
          }
          hv_Area2.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
          HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_Area2, out hv_Row3, 
              out hv_Column3);
            if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
          {
            hv_RowEdge.Dispose();
            hv_RowEdge = new HTuple(hv_Row3);
            hv_ColumnEdge.Dispose();
            hv_ColumnEdge = new HTuple(hv_Column3);
          }
        }
        else
        {
          hv_ColumnEdge.Dispose();
          // This is the last fallback, used when neither measurement finds any edge. hv_ColumnEdge
          // is set to 1 here and then overwritten by AreaCenter below.
          hv_ColumnEdge = 1;
          ho_RegionThreshold.Dispose();
          // Pixels at 10 and above form the foreground, and a 1x51 closing then opening keeps only
          // vertically consistent structure.
          HOperatorSet.Threshold(ho_ImageScaled, out ho_RegionThreshold, 10, 255);
          ho_RegionClosing1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionThreshold, out ho_RegionClosing1, 1, 
              51);
          ho_RegionOpening3.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening3, 1, 
              51);
          if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
          {
              ho_RegionMoved.Dispose();
              // Shifting by one column and subtracting the original leaves a one-pixel strip just
              // outside each run's right end for "R", or left end otherwise.
              HOperatorSet.MoveRegion(ho_RegionOpening3, out ho_RegionMoved, 0, 1);
          }
          else
          {
              ho_RegionMoved.Dispose();
              HOperatorSet.MoveRegion(ho_RegionOpening3, out ho_RegionMoved, 0, -1);
          }
          ho_RegionDifference1.Dispose();
          HOperatorSet.Difference(ho_RegionMoved, ho_RegionOpening3, out ho_RegionDifference1);
          hv_Area1.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
          // The strip's centroid becomes the single output edge point; an empty strip gives area
          // 0.
          HOperatorSet.AreaCenter(ho_RegionDifference1, out hv_Area1, out hv_RowEdge, 
              out hv_ColumnEdge);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              ho_SingleRegion.Dispose();
              HOperatorSet.GenRegionHline(out ho_SingleRegion, hv_Phi, hv_ColumnEdge.TupleSelect(
                  0));
          }
          ho_Region.Dispose();
          HOperatorSet.Intersection(ho_SingleRegion, ho_Image_COPY_INP_TMP, out ho_Region);
        }
      }
      // The final selection picks the index of the largest column for "R" and of the smallest for
      // the left side. For example, columns [120.5, 340.2, 338.0] with "R" give index 1.
      if ((int)(new HTuple(hv_LeftOrRight.TupleEqual("R"))) != 0)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_Index.Dispose();
          HOperatorSet.TupleFind(hv_ColumnEdge, hv_ColumnEdge.TupleMax(), out hv_Index);
        }
      }
      else
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_Index.Dispose();
            HOperatorSet.TupleFind(hv_ColumnEdge, hv_ColumnEdge.TupleMin(), out hv_Index);
        }
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          ho_SingleRegion.Dispose();
          // The output line is rebuilt here from the column picked above, replacing any ho_Region
          // produced inside the branches.
          HOperatorSet.GenRegionHline(out ho_SingleRegion, hv_Phi, hv_ColumnEdge.TupleSelect(
             hv_Index));
      }
      ho_Region.Dispose();
      HOperatorSet.Intersection(ho_SingleRegion, ho_Image_COPY_INP_TMP, out ho_Region);
      //

      HOperatorSet.CloseMeasure(hv_MetrologyHandle);
      // The normal-exit cleanup disposes every local object and tuple. The copied input is
      // included, since it may hold the scaled image.
      ho_Image_COPY_INP_TMP.Dispose();
      ho_ImageScaled.Dispose();
      ho_ClosedEdges.Dispose();
      ho_EdgeAmp.Dispose();
      ho_Edges.Dispose();
      ho_ClosedRegion.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionOpening2.Dispose();
      ho_Intersection.Dispose();
      ho_SingleRegion.Dispose();
      ho_ImageReduced.Dispose();
      ho_Region1.Dispose();
      ho_Regions.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionDifference.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionDilation2.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionThreshold.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening3.Dispose();
      ho_RegionMoved.Dispose();
      ho_RegionDifference1.Dispose();

      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_MetrologyHandle.Dispose();
      hv_Mean.Dispose();
      hv_Deviation.Dispose();
      hv_Amplitude.Dispose();
      hv_Distance.Dispose();
      hv_Area2.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Area1.Dispose();
      hv_Index.Dispose();


      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
        // On any HALCON error, every local object and tuple is disposed before the same exception
        // is rethrown to the caller.
        ho_Image_COPY_INP_TMP.Dispose();
        ho_ImageScaled.Dispose();
        ho_ClosedEdges.Dispose();
        ho_EdgeAmp.Dispose();
        ho_Edges.Dispose();
        ho_ClosedRegion.Dispose();
        ho_RegionOpening.Dispose();
        ho_RegionOpening2.Dispose();
        ho_Intersection.Dispose();
        ho_SingleRegion.Dispose();
        ho_ImageReduced.Dispose();
        ho_Region1.Dispose();
        ho_Regions.Dispose();
        ho_RegionDilation.Dispose();
        ho_RegionDilation1.Dispose();
        ho_RegionDifference.Dispose();
        ho_ConnectedRegions.Dispose();
        ho_SelectedRegions.Dispose();
        ho_RegionClosing.Dispose();
        ho_RegionDilation2.Dispose();
        ho_RegionIntersection.Dispose();
        ho_RegionThreshold.Dispose();
        ho_RegionClosing1.Dispose();
        ho_RegionOpening3.Dispose();
        ho_RegionMoved.Dispose();
        ho_RegionDifference1.Dispose();

        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_Length2.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_MetrologyHandle.Dispose();
        hv_Mean.Dispose();
        hv_Deviation.Dispose();
        hv_Amplitude.Dispose();
        hv_Distance.Dispose();
        hv_Area2.Dispose();
        hv_Row3.Dispose();
        hv_Column3.Dispose();
        hv_Area1.Dispose();
        hv_Index.Dispose();

        throw HDevExpDefaultException;
    }
  }
}
