/*
 * Builds a thin line region between two corner regions that lie on a ring around (hv_Row,
 * hv_Column). The ring selects the parts of ho_ObjectSelectedL and ho_ObjectSelectedU inside
 * ho_RegionOpening, and the centroids of those parts give the line's direction and length. The
 * convex hull of both parts, dilated, bounds the search area. In "TM" mode, edges come from the
 * gradient of the highest-contrast channel of ho_Image cropped to that area; otherwise they come
 * from ho_Region. In both modes, only edges that run along the corner-to-corner direction are
 * kept, and they go to fill_region_line_COPY_1. If nothing survives, a thin rectangle joining the
 * two centroids is returned instead.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// hv_MeanDiameter is used as a circle radius below, not halved. hv_EdgeModeS only matters when
  /// it equals "TM", which selects the image-based branch. ho_Image is read only in that branch and
  /// ho_Region only in the other one. The caller owns ho_o_FillRegionLine on return.
  /// </summary>
  public void DrawSlideLines_COPY_1(HObject ho_Image, HObject ho_RegionOpening, HObject ho_Region, 
      HObject ho_ObjectSelectedL, HObject ho_ObjectSelectedU, out HObject ho_o_FillRegionLine, 
      HTuple hv_EdgeModeS, HTuple hv_TAngle, HTuple hv_Row, HTuple hv_Column, HTuple hv_MeanDiameter)
  {



      // Local iconic variables 

      HObject ho_oCircle0, ho_oCircle1, ho_oRegionOK;
      HObject ho_oRegionIntersection, ho_oRegionLowest, ho_oRegionHighest;
      HObject ho_oUnionCornerRegion, ho_oConvexRegion, ho_oRegionDilationShape;
      HObject ho_o_ImageRgb;
      HObject ho_o_DestImage1, ho_o_DestImage2, ho_o_DestImage3;
      HObject ho_o_ImageRed, ho_o_ImageGreen, ho_o_ImageBlue;
      HObject ho_o_ImageSelected, ho_o_AmpM, ho_o_ThreshM, ho_o_EnhancedMapM;
      HObject ho_o_ClosingRegionM, ho_o_OpeningRegionM, ho_o_EnhancedMapL;
      HObject ho_o_OpeningRectRegion, ho_o_RegionIntersectionVision;
      HObject ho_o_RegionLineRect2, ho_o_RegionSidevalue, ho_o_RegionSidevalueL;
      HObject ho_oRegionSkeleton, ho_o_RegionDilation2;
      HObject ho_o_MoveRegionA, ho_o_MoveRegionB, ho_o_RegionDifference;

      // Local control variables 

      HTuple hv_AreaCorner = new HTuple();
      HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
      HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
      HTuple hv_Angle1 = new HTuple(), hv_Dist1 = new HTuple();
      HTuple hv_RectRow1 = new HTuple(), hv_RectColumn1 = new HTuple();
      HTuple hv_RectRow2 = new HTuple(), hv_RectColumn2 = new HTuple();
      HTuple hv_Channels = new HTuple(), hv_Min = new HTuple(), hv_Max = new HTuple();
      HTuple hv_Range = new HTuple(), hv_Range1 = new HTuple(), hv_Range2 = new HTuple();
      HTuple hv_Max1 = new HTuple(), hv_Index1 = new HTuple(), hv_Index = new HTuple();
      HTuple hv_AreaM = new HTuple(), hv_RowM = new HTuple(), hv_ColumnM = new HTuple();
      HTuple hv_AreaSide = new HTuple(), hv_RowSide = new HTuple(), hv_ColumnSide = new HTuple();
      HTuple hv_Area3 = new HTuple(), hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
      // Initialize local and output iconic variables 
      HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
      // Every local starts as an empty object so that each Dispose in the cleanup and catch blocks
      // has a valid object to release, even if an exception is thrown before the local is first
      // assigned.
      HOperatorSet.GenEmptyObj(out ho_oCircle0);
      HOperatorSet.GenEmptyObj(out ho_oCircle1);
      HOperatorSet.GenEmptyObj(out ho_oRegionOK);
      HOperatorSet.GenEmptyObj(out ho_oRegionIntersection);
      HOperatorSet.GenEmptyObj(out ho_oRegionLowest);
      HOperatorSet.GenEmptyObj(out ho_oRegionHighest);
      HOperatorSet.GenEmptyObj(out ho_oUnionCornerRegion);
      HOperatorSet.GenEmptyObj(out ho_oConvexRegion);
      HOperatorSet.GenEmptyObj(out ho_oRegionDilationShape);
      HOperatorSet.GenEmptyObj(out ho_o_ImageRgb);
      HOperatorSet.GenEmptyObj(out ho_o_DestImage1);
      HOperatorSet.GenEmptyObj(out ho_o_DestImage2);
      HOperatorSet.GenEmptyObj(out ho_o_DestImage3);
      HOperatorSet.GenEmptyObj(out ho_o_ImageRed);
      HOperatorSet.GenEmptyObj(out ho_o_ImageGreen);
      HOperatorSet.GenEmptyObj(out ho_o_ImageBlue);
      HOperatorSet.GenEmptyObj(out ho_o_ImageSelected);
      HOperatorSet.GenEmptyObj(out ho_o_AmpM);
      HOperatorSet.GenEmptyObj(out ho_o_ThreshM);
      HOperatorSet.GenEmptyObj(out ho_o_EnhancedMapM);
      HOperatorSet.GenEmptyObj(out ho_o_ClosingRegionM);
      HOperatorSet.GenEmptyObj(out ho_o_OpeningRegionM);
      HOperatorSet.GenEmptyObj(out ho_o_EnhancedMapL);
      HOperatorSet.GenEmptyObj(out ho_o_OpeningRectRegion);
      HOperatorSet.GenEmptyObj(out ho_o_RegionIntersectionVision);
      HOperatorSet.GenEmptyObj(out ho_o_RegionLineRect2);
      HOperatorSet.GenEmptyObj(out ho_o_RegionSidevalue);
      HOperatorSet.GenEmptyObj(out ho_o_RegionSidevalueL);
      HOperatorSet.GenEmptyObj(out ho_oRegionSkeleton);
      HOperatorSet.GenEmptyObj(out ho_o_RegionDilation2);
      HOperatorSet.GenEmptyObj(out ho_o_MoveRegionA);
      HOperatorSet.GenEmptyObj(out ho_o_MoveRegionB);
      HOperatorSet.GenEmptyObj(out ho_o_RegionDifference);
      try
      {
          // The output is replaced with a fresh empty object. Every branch below disposes whatever
          // the output holds before assigning a new region, so only the final region is left for
          // the caller.
          HObject tmpVar;
          HOperatorSet.GenEmptyObj(out tmpVar);
          ho_o_FillRegionLine.Dispose();
          ho_o_FillRegionLine = tmpVar;
          // The inner radius is held at 1 or more. For example, hv_MeanDiameter 2 gives max(1, -1)
          // = 1, while 50 gives an inner radius of 47 and an outer radius of 53, a ring 6 pixels
          // wide.
          using (new HDevDisposeHelper())
          {
              ho_oCircle0.Dispose();
              HOperatorSet.GenCircle(out ho_oCircle0, hv_Row, hv_Column, ((new HTuple(1)).TupleMax2(
                  hv_MeanDiameter - 3)));
          }
          using (new HDevDisposeHelper())
          {
              ho_oCircle1.Dispose();
              HOperatorSet.GenCircle(out ho_oCircle1, hv_Row, hv_Column, hv_MeanDiameter + 3);
          }
          ho_oRegionOK.Dispose();
          // The ring is the outer circle minus the inner circle. Only corner pixels inside this
          // band take part in the centroid calculation.
          HOperatorSet.Difference(ho_oCircle1, ho_oCircle0, out ho_oRegionOK);
          ho_oRegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_ObjectSelectedL, ho_oRegionOK, out ho_oRegionIntersection);
          ho_oRegionLowest.Dispose();
          // The lower corner is the part of ho_ObjectSelectedL that lies both on the ring and
          // inside ho_RegionOpening.
          HOperatorSet.Intersection(ho_oRegionIntersection, ho_RegionOpening, out ho_oRegionLowest
              );
          hv_AreaCorner.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();
          // Only the centroid (hv_Row1, hv_Column1) is used later. hv_AreaCorner is overwritten
          // for the upper corner without being read.
          HOperatorSet.AreaCenter(ho_oRegionLowest, out hv_AreaCorner, out hv_Row1, out hv_Column1);

          // The same intersection variable is reused for the upper corner; it was disposed first,
          // so the lower result is not leaked.
          ho_oRegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_ObjectSelectedU, ho_oRegionOK, out ho_oRegionIntersection);
          ho_oRegionHighest.Dispose();
          HOperatorSet.Intersection(ho_oRegionIntersection, ho_RegionOpening, out ho_oRegionHighest
              );
          hv_AreaCorner.Dispose();
          hv_Row2.Dispose();
          hv_Column2.Dispose();
          HOperatorSet.AreaCenter(ho_oRegionHighest, out hv_AreaCorner, out hv_Row2, out hv_Column2);

          hv_Angle1.Dispose();
          // The angle of the line from the lower centroid to the upper centroid, against the
          // horizontal axis, orients every structuring element below. For example, centroids
          // (100,100) and (100,300) give hv_Dist1 = 200 and an angle of 0.
          HOperatorSet.AngleLx(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Angle1);
          hv_Dist1.Dispose();
          HOperatorSet.DistancePp(hv_Row1, hv_Column1, hv_Row2, hv_Column2, out hv_Dist1);
          ho_oUnionCornerRegion.Dispose();
          HOperatorSet.Union2(ho_oRegionLowest, ho_oRegionHighest, out ho_oUnionCornerRegion
              );
          ho_oConvexRegion.Dispose();
          // The convex hull of both corner pieces covers the gap between them, so the search area
          // includes the stretch where the line should run.
          HOperatorSet.ShapeTrans(ho_oUnionCornerRegion, out ho_oConvexRegion, "convex");
          ho_oRegionDilationShape.Dispose();
          // Dilation widens the hull by an 11-column, 31-row rectangle, giving margin around the
          // expected line. This dilated shape is also used later to clip results in the non-TM
          // branch.
          HOperatorSet.DilationRectangle1(ho_oConvexRegion, out ho_oRegionDilationShape,
              11, 31);
          // In "TM" mode the line is taken from image gradients; any other value uses the
          // region-based branch.
          if ((int)(new HTuple(hv_EdgeModeS.TupleEqual("TM"))) != 0)
          {
              hv_RectRow1.Dispose();
              hv_RectColumn1.Dispose();
              hv_RectRow2.Dispose();
              hv_RectColumn2.Dispose();
              // The crop starts at (hv_RectRow1, hv_RectColumn1), so everything computed from the
              // cropped image is in crop coordinates until the move further down.
              HOperatorSet.SmallestRectangle1(ho_oRegionDilationShape, out hv_RectRow1, out hv_RectColumn1,
                  out hv_RectRow2, out hv_RectColumn2);
              ho_o_ImageRgb.Dispose();
              HOperatorSet.CropRectangle1(ho_Image, out ho_o_ImageRgb, hv_RectRow1, hv_RectColumn1,
                  hv_RectRow2, hv_RectColumn2);
              hv_Channels.Dispose();
              HOperatorSet.CountChannels(ho_o_ImageRgb, out hv_Channels);
              // With three or more channels, the channel with the widest grey range is chosen,
              // because it gives the strongest edges.
              if ((int)(new HTuple(hv_Channels.TupleGreater(2))) != 0)
              {
                  ho_o_DestImage1.Dispose();
                  ho_o_DestImage2.Dispose();
                  ho_o_DestImage3.Dispose();
                  HOperatorSet.Decompose3(ho_o_ImageRgb, out ho_o_DestImage1, out ho_o_DestImage2,
                      out ho_o_DestImage3);
                  ho_o_ImageRed.Dispose();
                  // A 9x9 grey opening suppresses small bright details before the range is
                  // measured.
                  HOperatorSet.GrayOpeningRect(ho_o_DestImage1, out ho_o_ImageRed, 9, 9);
                  hv_Min.Dispose(); hv_Max.Dispose(); hv_Range.Dispose();
                  // This call, like the green and blue calls, measures the opened image within
                  // itself. The 5 is the percentage of pixels cut from each end of the histogram,
                  // so a few outlier pixels do not widen the range.
                  HOperatorSet.MinMaxGray(ho_o_ImageRed, ho_o_ImageRed, 5, out hv_Min, out hv_Max,
                      out hv_Range);
                  ho_o_ImageGreen.Dispose();
                  HOperatorSet.GrayOpeningRect(ho_o_DestImage2, out ho_o_ImageGreen, 9, 9);
                  hv_Min.Dispose(); hv_Max.Dispose(); hv_Range1.Dispose();
                  HOperatorSet.MinMaxGray(ho_o_ImageGreen, ho_o_ImageGreen, 5, out hv_Min,
                      out hv_Max, out hv_Range1);
                  ho_o_ImageBlue.Dispose();
                  HOperatorSet.GrayOpeningRect(ho_o_DestImage3, out ho_o_ImageBlue, 9, 9);
                  hv_Min.Dispose(); hv_Max.Dispose(); hv_Range2.Dispose();
                  HOperatorSet.MinMaxGray(ho_o_ImageBlue, ho_o_ImageBlue, 5, out hv_Min,
                      out hv_Max, out hv_Range2);
                  using (new HDevDisposeHelper())
                  {
                      hv_Max1.Dispose();
                      // The three ranges are joined into one tuple in red, green, blue order, and
                      // its maximum is taken.
                      HOperatorSet.TupleMax(hv_Range.TupleConcat(hv_Range1).TupleConcat(hv_Range2),
                          out hv_Max1);
                  }
                  using (new HDevDisposeHelper())
                  {
                      hv_Index1.Dispose();
                      // TupleFind returns every 0-based position of the maximum. For ranges [40,
                      // 90, 90] it returns [1, 2].
                      HOperatorSet.TupleFind(hv_Range.TupleConcat(hv_Range1).TupleConcat(hv_Range2),
                          hv_Max1, out hv_Index1);
                  }
                  using (new HDevDisposeHelper())
                  {
                      hv_Index.Dispose();
                      // The first match wins on ties, and 1 is added because AccessChannel counts
                      // channels from 1. For the example above this gives channel 2.
                      hv_Index = hv_Index1.TupleSelect(0) + 1;
                  }
                  ho_o_ImageSelected.Dispose();
                  HOperatorSet.AccessChannel(ho_o_ImageRgb, out ho_o_ImageSelected, hv_Index);
              }
              else
              {
                  ho_o_ImageSelected.Dispose();
                  // Images with one or two channels always use channel 1.
                  HOperatorSet.AccessChannel(ho_o_ImageRgb, out ho_o_ImageSelected, 1);
              }
              ho_o_ImageRed.Dispose();
              // ho_o_ImageRed is reused for the opened selected channel, whichever channel that
              // is.
              HOperatorSet.GrayOpeningRect(ho_o_ImageSelected, out ho_o_ImageRed, 9,
                  9);
              ho_o_AmpM.Dispose();
              // The Sobel amplitude is thresholded from 5 to 255, so every pixel with even a weak
              // gradient counts as edge.
              HOperatorSet.SobelAmp(ho_o_ImageRed, out ho_o_AmpM, "sum_abs", 3);
              ho_o_ThreshM.Dispose();
              HOperatorSet.Threshold(ho_o_AmpM, out ho_o_ThreshM, 5, 255);
              ho_o_EnhancedMapM.Dispose();
              // This structuring element is a rotated rectangle with half-length 5 and a near-zero
              // half-width, which makes it a thin segment about 10 pixels long along hv_Angle1.
              // Closing with it joins edge pixels that are separated along the line direction.
              HOperatorSet.GenRectangle2(out ho_o_EnhancedMapM, 5, 5, hv_Angle1, 5, 0.01);
              ho_o_ClosingRegionM.Dispose();
              HOperatorSet.Closing(ho_o_ThreshM, ho_o_EnhancedMapM, out ho_o_ClosingRegionM);
              ho_o_EnhancedMapL.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_EnhancedMapL, 15, 15, hv_Angle1, 15, 0.01);
              ho_o_OpeningRegionM.Dispose();
              // Opening with a segment of half-length 15 removes every edge piece that cannot hold
              // a run of about 30 pixels along hv_Angle1. Edges across the line direction drop out
              // here.
              HOperatorSet.Opening(ho_o_ClosingRegionM, ho_o_EnhancedMapL, out ho_o_OpeningRegionM);
              {
                  HObject ExpTmpOutVar_0;
                  // An 11-column, 1-row closing bridges short horizontal gaps left by the opening.
                  HOperatorSet.ClosingRectangle1(ho_o_OpeningRegionM, out ExpTmpOutVar_0, 11,
                      1);
                  ho_o_OpeningRegionM.Dispose();
                  ho_o_OpeningRegionM = ExpTmpOutVar_0;
              }
              {
                  HObject ExpTmpOutVar_0;
                  // This move puts the region back into full-image coordinates by adding the crop
                  // origin.
                  HOperatorSet.MoveRegion(ho_o_OpeningRegionM, out ExpTmpOutVar_0, hv_RectRow1,
                      hv_RectColumn1);
                  ho_o_OpeningRegionM.Dispose();
                  ho_o_OpeningRegionM = ExpTmpOutVar_0;
              }
              hv_AreaM.Dispose(); hv_RowM.Dispose(); hv_ColumnM.Dispose();
              HOperatorSet.AreaCenter(ho_o_OpeningRegionM, out hv_AreaM, out hv_RowM, out hv_ColumnM);
              // An empty result after filtering falls back to the plain rectangle between the
              // centroids.
              if ((int)(new HTuple(hv_AreaM.TupleGreater(0))) != 0)
              {
                  ho_o_FillRegionLine.Dispose();
                  fill_region_line_COPY_1(ho_o_OpeningRegionM, out ho_o_FillRegionLine,
                      100);
              }
              else
              {
                  using (new HDevDisposeHelper())
                  {
                      HObject ExpTmpOutVar_0;
                      // The fallback rectangle is centred on the midpoint of the two centroids and
                      // turned to hv_Angle1, with half-length hv_Dist1 and half-width 1. For
                      // centroids (100,100) and (100,300), the centre is (100,200) and it spans
                      // columns 0 to 400, twice the distance between the corners.
                      HOperatorSet.GenRectangle2(out ExpTmpOutVar_0, 0.5 * (hv_Row1 + hv_Row2),
                          0.5 * (hv_Column1 + hv_Column2), hv_Angle1, hv_Dist1, 1);
                      ho_o_FillRegionLine.Dispose();
                      ho_o_FillRegionLine = ExpTmpOutVar_0;
                  }
              }
          }
          else
          {
              ho_o_RegionIntersectionVision.Dispose();
              // In the region-based branch, the edge pixels are the parts of ho_Region inside the
              // dilated search shape.
              HOperatorSet.Intersection(ho_oRegionDilationShape, ho_Region, out ho_o_RegionIntersectionVision);
              ho_o_RegionLineRect2.Dispose();
              // "rectangle1" turns that intersection into its axis-parallel bounding box.
              HOperatorSet.ShapeTrans(ho_o_RegionIntersectionVision, out ho_o_RegionLineRect2,
                  "rectangle1");
              using (new HDevDisposeHelper())
              {
                  HObject ExpTmpOutVar_0;
                  // The opening element is a segment along hv_Angle1 whose half-length scales with
                  // the corner distance. For example, hv_Dist1 = 100 gives a half-length of 20, so
                  // a piece must hold a run of about 40 pixels to survive.
                  HOperatorSet.GenRectangle2(out ExpTmpOutVar_0, hv_Dist1, hv_Dist1, hv_Angle1,
                      0.2 * hv_Dist1, 0.001);
                  ho_o_OpeningRectRegion.Dispose();
                  ho_o_OpeningRectRegion = ExpTmpOutVar_0;
              }
              ho_o_RegionSidevalue.Dispose();
              // The opened region is only used for its area, as a test that ho_Region has a long
              // enough straight stretch in the line direction.
              HOperatorSet.Opening(ho_o_RegionIntersectionVision, ho_o_OpeningRectRegion,
                  out ho_o_RegionSidevalue);
              hv_AreaSide.Dispose(); hv_RowSide.Dispose(); hv_ColumnSide.Dispose();
              HOperatorSet.AreaCenter(ho_o_RegionSidevalue, out hv_AreaSide, out hv_RowSide, out hv_ColumnSide);
              if ((int)(new HTuple(hv_AreaSide.TupleGreater(0))) != 0)
              {
                  ho_o_RegionSidevalueL.Dispose();
                  // This takes all of ho_Region inside the bounding box, which can reach past the
                  // dilated shape at the box corners.
                  HOperatorSet.Intersection(ho_o_RegionLineRect2, ho_Region, out ho_o_RegionSidevalueL);
                  ho_oRegionSkeleton.Dispose();
                  // The skeleton of the convex hull is added so that the region has material along
                  // the corner-to-corner path even where ho_Region has gaps.
                  HOperatorSet.Skeleton(ho_oConvexRegion, out ho_oRegionSkeleton);
                  {
                      HObject ExpTmpOutVar_0;
                      HOperatorSet.Union2(ho_o_RegionSidevalueL, ho_oRegionSkeleton, out ExpTmpOutVar_0
                          );
                      ho_o_RegionSidevalueL.Dispose();
                      ho_o_RegionSidevalueL = ExpTmpOutVar_0;
                  }
                  {
                      HObject ExpTmpOutVar_0;
                      // A 31-column, 1-row closing joins horizontal gaps of up to about 30 pixels.
                      HOperatorSet.ClosingRectangle1(ho_o_RegionSidevalueL, out ExpTmpOutVar_0,
                          31, 1);
                      ho_o_RegionSidevalueL.Dispose();
                      ho_o_RegionSidevalueL = ExpTmpOutVar_0;
                  }
                  ho_o_EnhancedMapM.Dispose();
                  // The same pair of segment elements as in the TM branch filters by direction:
                  // the short one closes, the long one opens. The final horizontal closing here is
                  // 21 columns instead of 11.
                  HOperatorSet.GenRectangle2(out ho_o_EnhancedMapM, 5, 5, hv_Angle1, 5, 0.01);
                  ho_o_ClosingRegionM.Dispose();
                  HOperatorSet.Closing(ho_o_RegionSidevalueL, ho_o_EnhancedMapM, out ho_o_ClosingRegionM);
                  ho_o_EnhancedMapL.Dispose();
                  HOperatorSet.GenRectangle2(out ho_o_EnhancedMapL, 15, 15, hv_Angle1, 15,
                      0.01);
                  ho_o_OpeningRegionM.Dispose();
                  HOperatorSet.Opening(ho_o_ClosingRegionM, ho_o_EnhancedMapL, out ho_o_OpeningRegionM);
                  using (new HDevDisposeHelper())
                  {
                      HObject ExpTmpOutVar_0;
                      HOperatorSet.ClosingRectangle1(ho_o_OpeningRegionM, out ExpTmpOutVar_0,
                          21, 1);
                      ho_o_OpeningRegionM.Dispose();
                      ho_o_OpeningRegionM = ExpTmpOutVar_0;
                  }
                  // The smaller corner column, compared with 2000, chooses which side of the
                  // region becomes the line. Below 2000 the left edge is used and the result is
                  // shifted left; otherwise the right edge is used and the result is shifted
                  // right.
                  if ((int)(new HTuple(((hv_Column1.TupleMin2(hv_Column2))).TupleLess(2000))) != 0)
                  {
                      ho_o_MoveRegionA.Dispose();
                      HOperatorSet.MoveRegion(ho_o_OpeningRegionM, out ho_o_MoveRegionA, 0, 2);
                      ho_o_MoveRegionB.Dispose();
                      HOperatorSet.MoveRegion(ho_o_OpeningRegionM, out ho_o_MoveRegionB, 0, -2);
                      ho_o_RegionDifference.Dispose();
                      // Taking the left-shifted copy minus the right-shifted copy leaves a band at
                      // the left end of each horizontal run. A run over columns 10..50 gives 8..48
                      // minus 12..52, which is columns 8..11.
                      HOperatorSet.Difference(ho_o_MoveRegionB, ho_o_MoveRegionA, out ho_o_RegionDifference
                          );
                      ho_o_RegionDilation2.Dispose();
                      // Opening with the short segment removes band fragments that do not line up
                      // along hv_Angle1.
                      HOperatorSet.Opening(ho_o_RegionDifference, ho_o_EnhancedMapM, out ho_o_RegionDilation2
                          );
                      {
                          HObject ExpTmpOutVar_0;
                          // Clipping to the dilated search shape drops band pieces produced
                          // outside the corner area, such as those from the wide bounding box.
                          HOperatorSet.Intersection(ho_o_RegionDilation2, ho_oRegionDilationShape,
                              out ExpTmpOutVar_0);
                          ho_o_RegionDilation2.Dispose();
                          ho_o_RegionDilation2 = ExpTmpOutVar_0;
                      }
                      ho_o_FillRegionLine.Dispose();
                      fill_region_line_COPY_1(ho_o_RegionDilation2, out ho_o_FillRegionLine,
                          100);
                      {
                          HObject ExpTmpOutVar_0;
                          // The filled line is shifted 3 columns to the left, toward the outer
                          // side of the left edge band.
                          HOperatorSet.MoveRegion(ho_o_FillRegionLine, out ExpTmpOutVar_0, 0, -3
                              );
                          ho_o_FillRegionLine.Dispose();
                          ho_o_FillRegionLine = ExpTmpOutVar_0;
                      }
                  }
                  else
                  {
                      ho_o_MoveRegionA.Dispose();
                      HOperatorSet.MoveRegion(ho_o_OpeningRegionM, out ho_o_MoveRegionA, 0, 2);
                      ho_o_MoveRegionB.Dispose();
                      HOperatorSet.MoveRegion(ho_o_OpeningRegionM, out ho_o_MoveRegionB, 0, -2);
                      ho_o_RegionDifference.Dispose();
                      // The reversed difference keeps the right end of each run instead. Columns
                      // 10..50 give 12..52 minus 8..48, which is columns 49..52.
                      HOperatorSet.Difference(ho_o_MoveRegionA, ho_o_MoveRegionB, out ho_o_RegionDifference
                          );
                      ho_o_RegionDilation2.Dispose();
                      HOperatorSet.Opening(ho_o_RegionDifference, ho_o_EnhancedMapM, out ho_o_RegionDilation2
                          );
                      {
                          HObject ExpTmpOutVar_0;
                          HOperatorSet.Intersection(ho_o_RegionDilation2, ho_oRegionDilationShape,
                              out ExpTmpOutVar_0);
                          ho_o_RegionDilation2.Dispose();
                          ho_o_RegionDilation2 = ExpTmpOutVar_0;
                      }
                      ho_o_FillRegionLine.Dispose();
                      fill_region_line_COPY_1(ho_o_RegionDilation2, out ho_o_FillRegionLine,
                          100);
                      {
                          HObject ExpTmpOutVar_0;
                          // The filled line is shifted 3 columns to the right, toward the outer
                          // side of the right edge band.
                          HOperatorSet.MoveRegion(ho_o_FillRegionLine, out ExpTmpOutVar_0, 0, 3);
                          ho_o_FillRegionLine.Dispose();
                          ho_o_FillRegionLine = ExpTmpOutVar_0;
                      }
                  }
                  hv_Area3.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
                  HOperatorSet.AreaCenter(ho_o_FillRegionLine, out hv_Area3, out hv_Row3, out hv_Column3);
                  // An area below 1 means the edge band yielded nothing, so the centroid rectangle
                  // is used, exactly as in the TM fallback.
                  if ((int)(new HTuple(hv_Area3.TupleLess(1))) != 0)
                  {
                      using (new HDevDisposeHelper())
                      {
                          HObject ExpTmpOutVar_0;
                          HOperatorSet.GenRectangle2(out ExpTmpOutVar_0, 0.5 * (hv_Row1 + hv_Row2),
                              0.5 * (hv_Column1 + hv_Column2), hv_Angle1, hv_Dist1, 1);
                          ho_o_FillRegionLine.Dispose();
                          ho_o_FillRegionLine = ExpTmpOutVar_0;
                      }
                  }
              }
              else
              {
                  using (new HDevDisposeHelper())
                  {
                      HObject ExpTmpOutVar_0;
                      // When no part of ho_Region passes the long-segment opening, the centroid
                      // rectangle is returned without any edge search.
                      HOperatorSet.GenRectangle2(out ExpTmpOutVar_0, 0.5 * (hv_Row1 + hv_Row2),
                          0.5 * (hv_Column1 + hv_Column2), hv_Angle1, hv_Dist1, 1);
                      ho_o_FillRegionLine.Dispose();
                      ho_o_FillRegionLine = ExpTmpOutVar_0;
                  }
              }

          }
          // All local objects are released here. ho_o_FillRegionLine is not released, because the
          // caller takes ownership of it.
          ho_oCircle0.Dispose();
          ho_oCircle1.Dispose();
          ho_oRegionOK.Dispose();
          ho_oRegionIntersection.Dispose();
          ho_oRegionLowest.Dispose();
          ho_oRegionHighest.Dispose();
          ho_oUnionCornerRegion.Dispose();
          ho_oConvexRegion.Dispose();
          ho_oRegionDilationShape.Dispose();
          ho_o_ImageRgb.Dispose();
          ho_o_DestImage1.Dispose();
          ho_o_DestImage2.Dispose();
          ho_o_DestImage3.Dispose();
          ho_o_ImageRed.Dispose();
          ho_o_ImageGreen.Dispose();
          ho_o_ImageBlue.Dispose();
          ho_o_ImageSelected.Dispose();
          ho_o_AmpM.Dispose();
          ho_o_ThreshM.Dispose();
          ho_o_EnhancedMapM.Dispose();
          ho_o_ClosingRegionM.Dispose();
          ho_o_OpeningRegionM.Dispose();
          ho_o_EnhancedMapL.Dispose();
          ho_o_OpeningRectRegion.Dispose();
          ho_o_RegionIntersectionVision.Dispose();
          ho_o_RegionLineRect2.Dispose();
          ho_o_RegionSidevalue.Dispose();
          ho_o_RegionSidevalueL.Dispose();
          ho_oRegionSkeleton.Dispose();
          ho_o_RegionDilation2.Dispose();
          ho_o_MoveRegionA.Dispose();
          ho_o_MoveRegionB.Dispose();
          ho_o_RegionDifference.Dispose();

          // The control tuples are released as well, including those left over from a branch that
          // did not run; they still hold their initial empty tuples.
          hv_AreaCorner.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();
          hv_Row2.Dispose();
          hv_Column2.Dispose();
          hv_Angle1.Dispose();
          hv_Dist1.Dispose();
          hv_RectRow1.Dispose();
          hv_RectColumn1.Dispose();
          hv_RectRow2.Dispose();
          hv_RectColumn2.Dispose();
          hv_Channels.Dispose();
          hv_Min.Dispose();
          hv_Max.Dispose();
          hv_Range.Dispose();
          hv_Range1.Dispose();
          hv_Range2.Dispose();
          hv_Max1.Dispose();
          hv_Index1.Dispose();
          hv_Index.Dispose();
          hv_AreaM.Dispose();
          hv_RowM.Dispose();
          hv_ColumnM.Dispose();
          hv_AreaSide.Dispose();
          hv_RowSide.Dispose();
          hv_ColumnSide.Dispose();
          hv_Area3.Dispose();
          hv_Row3.Dispose();
          hv_Column3.Dispose();

          // The return comes after cleanup, so every path inside the try leaves no local object
          // alive.
          return;
      }
      catch (HalconException HDevExpDefaultException)
      {
          // Any HALCON error thrown by an operator above lands here. The same locals are released
          // before the exception is rethrown to the caller.
          ho_oCircle0.Dispose();
          ho_oCircle1.Dispose();
          ho_oRegionOK.Dispose();
          ho_oRegionIntersection.Dispose();
          ho_oRegionLowest.Dispose();
          ho_oRegionHighest.Dispose();
          ho_oUnionCornerRegion.Dispose();
          ho_oConvexRegion.Dispose();
          ho_oRegionDilationShape.Dispose();
          ho_o_ImageRgb.Dispose();
          ho_o_DestImage1.Dispose();
          ho_o_DestImage2.Dispose();
          ho_o_DestImage3.Dispose();
          ho_o_ImageRed.Dispose();
          ho_o_ImageGreen.Dispose();
          ho_o_ImageBlue.Dispose();
          ho_o_ImageSelected.Dispose();
          ho_o_AmpM.Dispose();
          ho_o_ThreshM.Dispose();
          ho_o_EnhancedMapM.Dispose();
          ho_o_ClosingRegionM.Dispose();
          ho_o_OpeningRegionM.Dispose();
          ho_o_EnhancedMapL.Dispose();
          ho_o_OpeningRectRegion.Dispose();
          ho_o_RegionIntersectionVision.Dispose();
          ho_o_RegionLineRect2.Dispose();
          ho_o_RegionSidevalue.Dispose();
          ho_o_RegionSidevalueL.Dispose();
          ho_oRegionSkeleton.Dispose();
          ho_o_RegionDilation2.Dispose();
          ho_o_MoveRegionA.Dispose();
          ho_o_MoveRegionB.Dispose();
          ho_o_RegionDifference.Dispose();

          hv_AreaCorner.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();
          hv_Row2.Dispose();
          hv_Column2.Dispose();
          hv_Angle1.Dispose();
          hv_Dist1.Dispose();
          hv_RectRow1.Dispose();
          hv_RectColumn1.Dispose();
          hv_RectRow2.Dispose();
          hv_RectColumn2.Dispose();
          hv_Channels.Dispose();
          hv_Min.Dispose();
          hv_Max.Dispose();
          hv_Range.Dispose();
          hv_Range1.Dispose();
          hv_Range2.Dispose();
          hv_Max1.Dispose();
          hv_Index1.Dispose();
          hv_Index.Dispose();
          hv_AreaM.Dispose();
          hv_RowM.Dispose();
          hv_ColumnM.Dispose();
          hv_AreaSide.Dispose();
          hv_RowSide.Dispose();
          hv_ColumnSide.Dispose();
          hv_Area3.Dispose();
          hv_Row3.Dispose();
          hv_Column3.Dispose();

          // The caught exception is rethrown unchanged. ho_o_FillRegionLine is left as it was at
          // the failing step.
          throw HDevExpDefaultException;
      }
  }



}
