/*
 * Builds a thin line region around a circle at (hv_Row, hv_Column) and returns it in
 * ho_o_FillRegionLine. The region lies along the direction between the points where two selected
 * regions cross a narrow ring around the circle. The two crossing centroids give an angle and a
 * distance. Those values shape the structuring elements that segment the line, either from Sobel
 * edges of the image (mode "TM") or from the supplied ho_Region, before fill_region_line runs.
 * When nothing survives, a one-pixel-high rectangle spanning the centroids is returned instead.
 * Each exit path (early return, normal end and exception) disposes every local object and tuple.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// hv_MeanDiameter is used directly as a circle radius, and hv_EdgeModeS picks the branch: only
  /// the exact string "TM" selects the image-gradient path. Every other value, including empty,
  /// takes the ho_Region path. The caller owns ho_o_FillRegionLine. On the coordinate-limit exit it
  /// is an empty region, and otherwise it is the fill_region_line result or the fallback rectangle.
  /// </summary>
  public void DrawSlideLines (HObject ho_Image, HObject ho_RegionOpening, 
      HObject ho_Region, HObject ho_ObjectSelectedL, HObject ho_ObjectSelectedU, 
      out HObject ho_o_FillRegionLine, HTuple hv_EdgeModeS, HTuple hv_TAngle, HTuple hv_Row, 
      HTuple hv_Column, HTuple hv_MeanDiameter)
  {



    // Local iconic variables 

    HObject ho_DraDrawCirc, ho_OutColumn, ho_InColum;
    HObject ho_SlideDraw, ho_Down1, ho_Up1, ho_DeUpDown, ho_RegionLine;
    HObject ho_ConvexLine, ho_LineBigDilation, ho_LineChannel;
    HObject ho_LineChannelThre, ho_LineChannelAmp, ho_LineTruck, ho_LineTruckReduction;
    HObject ho_ImageReduced, ho_Rectangle2;
    HObject ho_Green, ho_Red, ho_Blue, ho_RedOpening;
    HObject ho_BlueOpening, ho_StructElement;
    HObject ho_StructElement15, ho_RegionClo, ho_ReducedRegion;
    HObject ho_LineLongUp, ho_LineLongDown, ho_LineLong_dif, ho_LineLongClok;
    HObject ho_Interasction;

    // Local control variables 

    HTuple hv_RowL = new HTuple();
    HTuple hv_ColumnL = new HTuple(), hv_OutInteractionArea = new HTuple();
    HTuple hv_RowU = new HTuple(), hv_ColumnU = new HTuple();
    HTuple hv_AngleLxL = new HTuple();
    HTuple hv_CenterDis = new HTuple(), hv_RowBegin = new HTuple();
    HTuple hv_ColumnBegin = new HTuple(), hv_RowEnd = new HTuple();
    HTuple hv_ColumnEnd = new HTuple(), hv_Channels = new HTuple();
    HTuple hv_MinGrayval = new HTuple(), hv_MaxGrayval = new HTuple();
    HTuple hv_Range = new HTuple(), hv_Range1 = new HTuple();
    HTuple hv_Range2 = new HTuple(), hv_Max = new HTuple();
    HTuple hv_Index = new HTuple(), hv_Channel = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row1 = new HTuple();
    HTuple hv_Column1 = new HTuple(), hv_Area1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Area2 = new HTuple();
    HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
    HOperatorSet.GenEmptyObj(out ho_DraDrawCirc);
    HOperatorSet.GenEmptyObj(out ho_OutColumn);
    HOperatorSet.GenEmptyObj(out ho_InColum);
    HOperatorSet.GenEmptyObj(out ho_SlideDraw);
    HOperatorSet.GenEmptyObj(out ho_Down1);
    HOperatorSet.GenEmptyObj(out ho_Up1);
    HOperatorSet.GenEmptyObj(out ho_DeUpDown);
    HOperatorSet.GenEmptyObj(out ho_RegionLine);
    HOperatorSet.GenEmptyObj(out ho_ConvexLine);
    HOperatorSet.GenEmptyObj(out ho_LineBigDilation);
    HOperatorSet.GenEmptyObj(out ho_Green);
    HOperatorSet.GenEmptyObj(out ho_Red);
    HOperatorSet.GenEmptyObj(out ho_Blue);
    HOperatorSet.GenEmptyObj(out ho_LineChannel);
    HOperatorSet.GenEmptyObj(out ho_RedOpening);
    HOperatorSet.GenEmptyObj(out ho_BlueOpening);
    HOperatorSet.GenEmptyObj(out ho_LineChannelThre);
    HOperatorSet.GenEmptyObj(out ho_LineChannelAmp);
    HOperatorSet.GenEmptyObj(out ho_LineTruck);
    HOperatorSet.GenEmptyObj(out ho_StructElement);
    HOperatorSet.GenEmptyObj(out ho_LineTruckReduction);
    HOperatorSet.GenEmptyObj(out ho_StructElement15);
    HOperatorSet.GenEmptyObj(out ho_Interasction);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_Rectangle2);
    HOperatorSet.GenEmptyObj(out ho_RegionClo);
    HOperatorSet.GenEmptyObj(out ho_ReducedRegion);
    HOperatorSet.GenEmptyObj(out ho_LineLongUp);
    HOperatorSet.GenEmptyObj(out ho_LineLongDown);
    HOperatorSet.GenEmptyObj(out ho_LineLong_dif);
    HOperatorSet.GenEmptyObj(out ho_LineLongClok);
    try
    {
      // The output is disposed and recreated empty inside the try, so the early return below hands
      // back an empty region rather than nothing.
      ho_o_FillRegionLine.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);


      //如果在顶错区域，不去做纵向划线识别

      if ((int)(new HTuple(hv_Row.TupleGreater((new HTuple(5120)))).TupleOr(new HTuple(hv_Column.TupleGreater(
          (new HTuple(5120)))))) != 0)
      {

          // Early exit when either coordinate exceeds 5120: all locals are released here because
          // the return skips the cleanup at the end of the try block.
          ho_DraDrawCirc.Dispose();
          ho_OutColumn.Dispose();
          ho_InColum.Dispose();
          ho_SlideDraw.Dispose();
          ho_Down1.Dispose();
          ho_Up1.Dispose();
          ho_DeUpDown.Dispose();
          ho_RegionLine.Dispose();
          ho_ConvexLine.Dispose();
          ho_LineBigDilation.Dispose();
          ho_Green.Dispose();
          ho_Red.Dispose();
          ho_Blue.Dispose();
          ho_LineChannel.Dispose();
          ho_RedOpening.Dispose();
          ho_BlueOpening.Dispose();
          ho_LineChannelThre.Dispose();
          ho_LineChannelAmp.Dispose();
          ho_LineTruck.Dispose();
          ho_StructElement.Dispose();
          ho_LineTruckReduction.Dispose();
          ho_StructElement15.Dispose();
          ho_Interasction.Dispose();
          ho_ImageReduced.Dispose();
          ho_Rectangle2.Dispose();
          ho_RegionClo.Dispose();
          ho_ReducedRegion.Dispose();
          ho_LineLongUp.Dispose();
          ho_LineLongDown.Dispose();
          ho_LineLong_dif.Dispose();
          ho_LineLongClok.Dispose();

          hv_OutInteractionArea.Dispose();
          hv_RowL.Dispose();
          hv_ColumnL.Dispose();
          hv_RowU.Dispose();
          hv_ColumnU.Dispose();
          hv_AngleLxL.Dispose();
          hv_CenterDis.Dispose();
          hv_RowBegin.Dispose();
          hv_ColumnBegin.Dispose();
          hv_RowEnd.Dispose();
          hv_ColumnEnd.Dispose();
          hv_Channels.Dispose();
          hv_MinGrayval.Dispose();
          hv_MaxGrayval.Dispose();
          hv_Range.Dispose();
          hv_Range1.Dispose();
          hv_Range2.Dispose();
          hv_Max.Dispose();
          hv_Index.Dispose();
          hv_Channel.Dispose();
          hv_Area.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();
          hv_Area1.Dispose();
          hv_Row2.Dispose();
          hv_Column2.Dispose();
          hv_Area2.Dispose();
          hv_Row3.Dispose();
          hv_Column3.Dispose();

          return;
      }


      // The dispose helper releases the temporary tuples created by the arithmetic inside the
      // block. The inner radius is clamped to at least 1, so a diameter of 3 or less still gives a
      // valid circle.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          ho_DraDrawCirc.Dispose();
          HOperatorSet.GenCircle(out ho_DraDrawCirc, hv_Row, hv_Column, ((new HTuple(1)).TupleMax2(
              hv_MeanDiameter - 3)));
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          ho_OutColumn.Dispose();
          // The outer radius is 6 pixels larger than the inner one when hv_MeanDiameter is at
          // least 4. For example, 100 gives radii 97 and 103, so the difference below is a ring
          // about 6 pixels wide.
          HOperatorSet.GenCircle(out ho_OutColumn, hv_Row, hv_Column, hv_MeanDiameter + 3);
      }

      ho_InColum.Dispose();
      // The ring limits the two selected regions to where they cross the circle's boundary, so
      // their centroids mark two points on it.
      HOperatorSet.Difference(ho_OutColumn, ho_DraDrawCirc, out ho_InColum);
      ho_SlideDraw.Dispose();
      // The L region is cut to the ring and then to ho_RegionOpening, so only the part present in
      // all three contributes to the lower centroid.
      HOperatorSet.Intersection(ho_ObjectSelectedL, ho_InColum, out ho_SlideDraw);
      ho_Down1.Dispose();
      HOperatorSet.Intersection(ho_SlideDraw, ho_RegionOpening, out ho_Down1);
      //重心差计算X方向
      hv_RowL.Dispose(); hv_ColumnL.Dispose(); hv_OutInteractionArea.Dispose();
      // Only the centroid (hv_RowL, hv_ColumnL) is used later; the area output is overwritten by
      // the next AreaCenter call.
      HOperatorSet.AreaCenter(ho_Down1, out hv_OutInteractionArea, out hv_RowL, out hv_ColumnL);
      ho_SlideDraw.Dispose();
      // ho_SlideDraw is reused: it is disposed and refilled with the U region's crossing, which is
      // processed the same way as the L one.
      HOperatorSet.Intersection(ho_ObjectSelectedU, ho_InColum, out ho_SlideDraw);
      ho_Up1.Dispose();
      HOperatorSet.Intersection(ho_SlideDraw, ho_RegionOpening, out ho_Up1);
      //重心差计算X方向
      hv_RowU.Dispose(); hv_ColumnU.Dispose(); hv_OutInteractionArea.Dispose();
      HOperatorSet.AreaCenter(ho_Up1, out hv_OutInteractionArea, out hv_RowU, out hv_ColumnU);

      hv_AngleLxL.Dispose();
      // The angle from the L centroid to the U centroid orients every structuring element and
      // fallback rectangle below. AngleLx and GenRectangle2 share the same angle convention, so
      // shapes align with the line between the centroids.
      HOperatorSet.AngleLx(hv_RowL, hv_ColumnL, hv_RowU, hv_ColumnU, out hv_AngleLxL);
      hv_CenterDis.Dispose();
      // hv_CenterDis sets the fallback rectangle's half-length and, in the non-"TM" branch, the
      // size of the opening element.
      HOperatorSet.DistancePp(hv_RowL, hv_ColumnL, hv_RowU, hv_ColumnU, out hv_CenterDis);

      ho_DeUpDown.Dispose();
      HOperatorSet.Union2(ho_Down1, ho_Up1, out ho_DeUpDown);
      ho_RegionLine.Dispose();
      // The convex hull of both crossings joins them into one solid area spanning the gap between
      // them.
      HOperatorSet.ShapeTrans(ho_DeUpDown, out ho_RegionLine, "convex");
      ho_ConvexLine.Dispose();
      // The hull is widened by a rectangle 11 pixels wide and 31 high. This gives the search area,
      // ho_ConvexLine, that bounds the crop in "TM" mode and the intersection in the other mode.
      HOperatorSet.DilationRectangle1(ho_RegionLine, out ho_ConvexLine, 11, 31);

      if ((int)(new HTuple(hv_EdgeModeS.TupleEqual("TM"))) != 0)
      {
          //Image To InColumn
          hv_RowBegin.Dispose(); hv_ColumnBegin.Dispose(); hv_RowEnd.Dispose(); hv_ColumnEnd.Dispose();
          // The axis-aligned bounding box of the search area defines the crop. Its top-left corner
          // is kept to shift results back to full-image coordinates.
          HOperatorSet.SmallestRectangle1(ho_ConvexLine, out hv_RowBegin, out hv_ColumnBegin,
              out hv_RowEnd, out hv_ColumnEnd);
          ho_LineBigDilation.Dispose();
          // After cropping, pixel (0,0) of ho_LineBigDilation corresponds to (hv_RowBegin,
          // hv_ColumnBegin) in the full image.
          HOperatorSet.CropRectangle1(ho_Image, out ho_LineBigDilation, hv_RowBegin, hv_ColumnBegin,
              hv_RowEnd, hv_ColumnEnd);
          hv_Channels.Dispose();
          HOperatorSet.CountChannels(ho_LineBigDilation, out hv_Channels);

          // With three or more channels, the channel with the greatest gray-value spread is
          // picked. With one or two channels, channel 1 is used.
          if ((int)(new HTuple(hv_Channels.TupleGreater(2))) != 0)
          {
              ho_Green.Dispose(); ho_Red.Dispose(); ho_Blue.Dispose();
              // Decompose3 returns channels 1, 2 and 3 in that order, so ho_Green, ho_Red and
              // ho_Blue hold channels 1, 2 and 3 whatever their names say.
              HOperatorSet.Decompose3(ho_LineBigDilation, out ho_Green, out ho_Red, out ho_Blue
                  );
              ho_LineChannel.Dispose();
              // Each channel is smoothed by a 9x9 gray opening before measuring. MinMaxGray with
              // percentage 5 ignores the darkest and brightest 5 percent, so isolated pixels do
              // not inflate the range.
              HOperatorSet.GrayOpeningRect(ho_Green, out ho_LineChannel, 9, 9);
              hv_MinGrayval.Dispose(); hv_MaxGrayval.Dispose(); hv_Range.Dispose();
              HOperatorSet.MinMaxGray(ho_LineChannel, ho_LineChannel, 5, out hv_MinGrayval, out hv_MaxGrayval,
                  out hv_Range);
              ho_RedOpening.Dispose();
              HOperatorSet.GrayOpeningRect(ho_Red, out ho_RedOpening, 9, 9);
              hv_MinGrayval.Dispose(); hv_MaxGrayval.Dispose(); hv_Range1.Dispose();
              HOperatorSet.MinMaxGray(ho_RedOpening, ho_RedOpening, 5, out hv_MinGrayval, out hv_MaxGrayval,
                  out hv_Range1);
              ho_BlueOpening.Dispose();
              HOperatorSet.GrayOpeningRect(ho_Blue, out ho_BlueOpening, 9, 9);
              hv_MinGrayval.Dispose(); hv_MaxGrayval.Dispose(); hv_Range2.Dispose();
              HOperatorSet.MinMaxGray(ho_BlueOpening, ho_BlueOpening, 5, out hv_MinGrayval, out hv_MaxGrayval,
                  out hv_Range2);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                  hv_Max.Dispose();
                  // The three ranges are joined in channel order 1, 2, 3, so a position in this
                  // tuple maps directly to a channel number.
                  HOperatorSet.TupleMax(((hv_Range.TupleConcat(hv_Range1))).TupleConcat(
                      hv_Range2), out hv_Max);
              }
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                  hv_Index.Dispose();
                  // TupleFind returns every position equal to the maximum. With ranges [40, 75,
                  // 75] it returns [1, 2].
                  HOperatorSet.TupleFind(((hv_Range.TupleConcat(hv_Range1))).TupleConcat(
                      hv_Range2), hv_Max, out hv_Index);
              }
              hv_Channel.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                  // Only the first match is kept, and 1 is added because AccessChannel counts from
                  // 1. With ranges [40, 75, 60], index 1 becomes channel 2.
                  hv_Channel = hv_Index.TupleSelect(0) + 1;
              }
              ho_LineChannelThre.Dispose();
              HOperatorSet.AccessChannel(ho_LineBigDilation, out ho_LineChannelThre, hv_Channel);

          }
          else
          {

              ho_LineChannelThre.Dispose();
              // Single- and two-channel crops always use channel 1.
              HOperatorSet.AccessChannel(ho_LineBigDilation, out ho_LineChannelThre, 1);

          }

          ho_LineChannel.Dispose();
          // ho_LineChannel is overwritten here with the opened selected channel; the opened first
          // channel from the loop above is discarded.
          HOperatorSet.GrayOpeningRect(ho_LineChannelThre, out ho_LineChannel, 9, 9);
          ho_LineChannelAmp.Dispose();
          // Sobel sum-of-absolute-values amplitude with a 3x3 filter highlights edges in the
          // smoothed channel. The threshold below keeps amplitudes from 25 to 255 as the edge
          // region.
          HOperatorSet.SobelAmp(ho_LineChannel, out ho_LineChannelAmp, "sum_abs", 3);
          ho_LineTruck.Dispose();
          HOperatorSet.Threshold(ho_LineChannelAmp, out ho_LineTruck, 25, 255);
          ho_StructElement.Dispose();
          // This element is a line about 11 pixels long and practically zero wide, centered at
          // (5,5) and turned to the centroid angle. Closing with it bridges gaps of up to about 10
          // pixels along the line direction.
          HOperatorSet.GenRectangle2(out ho_StructElement, 5, 5, hv_AngleLxL, 5, 0.01);
          ho_LineTruckReduction.Dispose();
          HOperatorSet.Closing(ho_LineTruck, ho_StructElement, out ho_LineTruckReduction);
          ho_StructElement15.Dispose();
          // The 15 half-length gives a line about 31 pixels long. Opening with it removes every
          // part of the edge region that cannot hold a 31-pixel segment along the centroid
          // direction.
          HOperatorSet.GenRectangle2(out ho_StructElement15, 15, 15, hv_AngleLxL, 15, 0.01
              );
          {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Opening(ho_LineTruckReduction, ho_StructElement15, out ExpTmpOutVar_0
                  );
              ho_LineTruckReduction.Dispose();
              ho_LineTruckReduction = ExpTmpOutVar_0;
          }
          {
              HObject ExpTmpOutVar_0;
              // A final 11-wide, 1-high closing bridges horizontal gaps of up to about 10 pixels
              // between the remaining pieces.
              HOperatorSet.ClosingRectangle1(ho_LineTruckReduction, out ExpTmpOutVar_0, 11,
                  1);
              ho_LineTruckReduction.Dispose();
              ho_LineTruckReduction = ExpTmpOutVar_0;
          }
          {
              HObject ExpTmpOutVar_0;
              // The morphology ran in crop coordinates, so the region is moved by the crop's
              // top-left corner back into image coordinates before it is measured or returned.
              HOperatorSet.MoveRegion(ho_LineTruckReduction, out ExpTmpOutVar_0, hv_RowBegin,
                  hv_ColumnBegin);
              ho_LineTruckReduction.Dispose();
              ho_LineTruckReduction = ExpTmpOutVar_0;
          }

          hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
          HOperatorSet.AreaCenter(ho_LineTruckReduction, out hv_Area, out hv_Row1, out hv_Column1);
          // If nothing survives the edge filtering, the fallback rectangle is returned instead of
          // calling fill_region_line with an empty region.
          if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
          {
              ho_o_FillRegionLine.Dispose();
              fill_region_line(ho_LineTruckReduction, out ho_o_FillRegionLine, 100);
          }
          else
          {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                  ho_o_FillRegionLine.Dispose();
                  // The fallback rectangle is centered midway between the two centroids at their
                  // angle, with half-length hv_CenterDis and half-width 1. For centroids (100,100)
                  // and (100,140), it is centered at (100,120) and runs from column 80 to 160.
                  HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, 0.5 * (hv_RowL + hv_RowU),
                      0.5 * (hv_ColumnL + hv_ColumnU), hv_AngleLxL, hv_CenterDis, 1);
              }
          }
      }
      else
      {

          ho_Interasction.Dispose();
          // Outside "TM" mode, no image pixels are read. The line is taken from ho_Region where it
          // overlaps the widened search area.
          HOperatorSet.Intersection(ho_ConvexLine, ho_Region, out ho_Interasction);

          ho_ImageReduced.Dispose();
          // Despite its name, ho_ImageReduced is a region: the axis-aligned bounding box of that
          // overlap.
          HOperatorSet.ShapeTrans(ho_Interasction, out ho_ImageReduced, "rectangle1");
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              ho_Rectangle2.Dispose();
              // This element is a line of length 0.4 * hv_CenterDis, turned to the centroid angle;
              // its center position does not change the opening.
              HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_CenterDis, hv_CenterDis, hv_AngleLxL,
                  0.2 * hv_CenterDis, 0.001);
          }
          ho_RegionClo.Dispose();
          // The opening keeps only parts of the overlap that can hold that segment along the
          // centroid direction. For hv_CenterDis 50, that needs a straight run of about 20 pixels.
          HOperatorSet.Opening(ho_Interasction, ho_Rectangle2, out ho_RegionClo);
          hv_Area1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
          // A zero area from this test means no run long enough exists, and the branch falls
          // through to the fallback rectangle.
          HOperatorSet.AreaCenter(ho_RegionClo, out hv_Area1, out hv_Row2, out hv_Column2);

          //See if the part and lines form a closed area and fill in the shape features.
          if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
          {
              ho_ReducedRegion.Dispose();
              // Intersecting ho_Region with the bounding box rather than the overlap keeps more of
              // ho_Region around the line for the morphology below.
              HOperatorSet.Intersection(ho_ImageReduced, ho_Region, out ho_ReducedRegion);
              ho_StructElement.Dispose();
              HOperatorSet.GenRectangle2(out ho_StructElement, 5, 5, hv_AngleLxL, 5, 0.01);
              ho_LineTruckReduction.Dispose();
              // The same closing, 31-pixel opening and 11x1 closing as in "TM" mode. No move
              // follows, because this region was never cropped.
              HOperatorSet.Closing(ho_ReducedRegion, ho_StructElement, out ho_LineTruckReduction);
              ho_StructElement15.Dispose();
              HOperatorSet.GenRectangle2(out ho_StructElement15, 15, 15, hv_AngleLxL, 15,
                  0.01);
              {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.Opening(ho_LineTruckReduction, ho_StructElement15, out ExpTmpOutVar_0
                      );
                  ho_LineTruckReduction.Dispose();
                  ho_LineTruckReduction = ExpTmpOutVar_0;
              }
              {
                  HObject ExpTmpOutVar_0;
                  HOperatorSet.ClosingRectangle1(ho_LineTruckReduction, out ExpTmpOutVar_0, 11,
                      1);
                  ho_LineTruckReduction.Dispose();
                  ho_LineTruckReduction = ExpTmpOutVar_0;
              }


              //walk_away_defect_con_11
              if ((int)(new HTuple(((hv_ColumnL.TupleMin2(hv_ColumnU))).TupleLess(2000))) != 0)
              {
                  ho_LineLongUp.Dispose();
                  // The region is shifted 2 columns right into ho_LineLongUp and 2 columns left
                  // into ho_LineLongDown. Their difference leaves a band about 4 pixels wide along
                  // one vertical boundary of each horizontal run.
                  HOperatorSet.MoveRegion(ho_LineTruckReduction, out ho_LineLongUp, 0, 2);
                  ho_LineLongDown.Dispose();
                  HOperatorSet.MoveRegion(ho_LineTruckReduction, out ho_LineLongDown, 0, -2);
                  ho_LineLong_dif.Dispose();
                  // Left-shifted minus right-shifted keeps the left boundary: a run from column 10
                  // to 30 yields columns 8 to 11. This side is used when the smaller centroid
                  // column is below 2000.
                  HOperatorSet.Difference(ho_LineLongDown, ho_LineLongUp, out ho_LineLong_dif
                      );
                  ho_LineLongClok.Dispose();
                  // Opening with the 11-pixel line element removes pieces of the band that do not
                  // run along the centroid direction. The intersection below clips what remains to
                  // the search area.
                  HOperatorSet.Opening(ho_LineLong_dif, ho_StructElement, out ho_LineLongClok
                      );
                  {
                      HObject ExpTmpOutVar_0;
                      HOperatorSet.Intersection(ho_LineLongClok, ho_ConvexLine, out ExpTmpOutVar_0
                          );
                      ho_LineLongClok.Dispose();
                      ho_LineLongClok = ExpTmpOutVar_0;
                  }
                  ho_o_FillRegionLine.Dispose();
                  fill_region_line(ho_LineLongClok, out ho_o_FillRegionLine, 100);
              }
              else
              {
                  ho_LineLongUp.Dispose();
                  // Mirror of the branch above: right-shifted minus left-shifted keeps the right
                  // boundary, so a run from column 10 to 30 yields columns 29 to 32.
                  HOperatorSet.MoveRegion(ho_LineTruckReduction, out ho_LineLongUp, 0, 2);
                  ho_LineLongDown.Dispose();
                  HOperatorSet.MoveRegion(ho_LineTruckReduction, out ho_LineLongDown, 0, -2);
                  ho_LineLong_dif.Dispose();
                  HOperatorSet.Difference(ho_LineLongUp, ho_LineLongDown, out ho_LineLong_dif
                      );
                  ho_LineLongClok.Dispose();
                  HOperatorSet.Opening(ho_LineLong_dif, ho_StructElement, out ho_LineLongClok
                      );
                  {
                      HObject ExpTmpOutVar_0;
                      HOperatorSet.Intersection(ho_LineLongClok, ho_ConvexLine, out ExpTmpOutVar_0
                          );
                      ho_LineLongClok.Dispose();
                      ho_LineLongClok = ExpTmpOutVar_0;
                  }
                  ho_o_FillRegionLine.Dispose();
                  fill_region_line(ho_LineLongClok, out ho_o_FillRegionLine, 100);
              }
              hv_Area2.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
              // The filled result is measured so that an empty outcome from the boundary band can
              // be replaced.
              HOperatorSet.AreaCenter(ho_o_FillRegionLine, out hv_Area2, out hv_Row3, out hv_Column3);
              //Crack：There is no appropriate interval duration with a fixed width.
              //And the crack region is not the whole area.
              if ((int)(new HTuple(hv_Area2.TupleLess(1))) != 0)
              {
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                      ho_o_FillRegionLine.Dispose();
                      // An area below 1 means the filled result is empty, so the fallback
                      // rectangle between the centroids is returned instead.
                      HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, 0.5 * (hv_RowL + hv_RowU),
                          0.5 * (hv_ColumnL + hv_ColumnU), hv_AngleLxL, hv_CenterDis, 1);
                  }
              }
          }
          else
          {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                  ho_o_FillRegionLine.Dispose();
                  // Fallback for the case where the overlap held no run of 0.4 * hv_CenterDis
                  // along the centroid direction.
                  HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, 0.5 * (hv_RowL + hv_RowU),
                      0.5 * (hv_ColumnL + hv_ColumnU), hv_AngleLxL, hv_CenterDis, 1);
              }
          }

      }



      // Normal exit: every local is released. ho_o_FillRegionLine is not among them, because it is
      // handed to the caller.
      ho_DraDrawCirc.Dispose();
      ho_OutColumn.Dispose();
      ho_InColum.Dispose();
      ho_SlideDraw.Dispose();
      ho_Down1.Dispose();
      ho_Up1.Dispose();
      ho_DeUpDown.Dispose();
      ho_RegionLine.Dispose();
      ho_ConvexLine.Dispose();
      ho_LineBigDilation.Dispose();
      ho_Green.Dispose();
      ho_Red.Dispose();
      ho_Blue.Dispose();
      ho_LineChannel.Dispose();
      ho_RedOpening.Dispose();
      ho_BlueOpening.Dispose();
      ho_LineChannelThre.Dispose();
      ho_LineChannelAmp.Dispose();
      ho_LineTruck.Dispose();
      ho_StructElement.Dispose();
      ho_LineTruckReduction.Dispose();
      ho_StructElement15.Dispose();
      ho_Interasction.Dispose();
      ho_ImageReduced.Dispose();
      ho_Rectangle2.Dispose();
      ho_RegionClo.Dispose();
      ho_ReducedRegion.Dispose();
      ho_LineLongUp.Dispose();
      ho_LineLongDown.Dispose();
      ho_LineLong_dif.Dispose();
      ho_LineLongClok.Dispose();

      hv_OutInteractionArea.Dispose();
      hv_RowL.Dispose();
      hv_ColumnL.Dispose();
      hv_RowU.Dispose();
      hv_ColumnU.Dispose();
      hv_AngleLxL.Dispose();
      hv_CenterDis.Dispose();
      hv_RowBegin.Dispose();
      hv_ColumnBegin.Dispose();
      hv_RowEnd.Dispose();
      hv_ColumnEnd.Dispose();
      hv_Channels.Dispose();
      hv_MinGrayval.Dispose();
      hv_MaxGrayval.Dispose();
      hv_Range.Dispose();
      hv_Range1.Dispose();
      hv_Range2.Dispose();
      hv_Max.Dispose();
      hv_Index.Dispose();
      hv_Channel.Dispose();
      hv_Area.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Area1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Area2.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();

      return;
  }
  catch (HalconException HDevExpDefaultException)
  {
          // On any HALCON error, the locals are released before the exception is thrown on to the
          // caller.
          ho_DraDrawCirc.Dispose();
          ho_OutColumn.Dispose();
          ho_InColum.Dispose();
          ho_SlideDraw.Dispose();
          ho_Down1.Dispose();
          ho_Up1.Dispose();
          ho_DeUpDown.Dispose();
          ho_RegionLine.Dispose();
          ho_ConvexLine.Dispose();
          ho_LineBigDilation.Dispose();
          ho_Green.Dispose();
          ho_Red.Dispose();
          ho_Blue.Dispose();
          ho_LineChannel.Dispose();
          ho_RedOpening.Dispose();
          ho_BlueOpening.Dispose();
          ho_LineChannelThre.Dispose();
          ho_LineChannelAmp.Dispose();
          ho_LineTruck.Dispose();
          ho_StructElement.Dispose();
          ho_LineTruckReduction.Dispose();
          ho_StructElement15.Dispose();
          ho_Interasction.Dispose();
          ho_ImageReduced.Dispose();
          ho_Rectangle2.Dispose();
          ho_RegionClo.Dispose();
          ho_ReducedRegion.Dispose();
          ho_LineLongUp.Dispose();
          ho_LineLongDown.Dispose();
          ho_LineLong_dif.Dispose();
          ho_LineLongClok.Dispose();

          hv_OutInteractionArea.Dispose();
          hv_RowL.Dispose();
          hv_ColumnL.Dispose();
          hv_RowU.Dispose();
          hv_ColumnU.Dispose();
          hv_AngleLxL.Dispose();
          hv_CenterDis.Dispose();
          hv_RowBegin.Dispose();
          hv_ColumnBegin.Dispose();
          hv_RowEnd.Dispose();
          hv_ColumnEnd.Dispose();
          hv_Channels.Dispose();
          hv_MinGrayval.Dispose();
          hv_MaxGrayval.Dispose();
          hv_Range.Dispose();
          hv_Range1.Dispose();
          hv_Range2.Dispose();
          hv_Max.Dispose();
          hv_Index.Dispose();
          hv_Channel.Dispose();
          hv_Area.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();
          hv_Area1.Dispose();
          hv_Row2.Dispose();
          hv_Column2.Dispose();
          hv_Area2.Dispose();
          hv_Row3.Dispose();
          hv_Column3.Dispose();
          throw HDevExpDefaultException;
      }
  }
}
