/*
 * Computes two offsets, PianJiY1 and PianJiX1, from a band region chosen by IndexY and a bus
 * region chosen by IndexX. The vertical offset compares the row spans of the RegionJiPlus pieces
 * above and below the band. The horizontal offset rotates the in-band piece by gAngleH, crops it
 * from ImageO1 at doubled scale and straightens it again. It then compares contour spans found in
 * a left and a right probe rectangle. Each offset stays 0 unless its flag matches (DianJiTypeY 1,
 * DianJiTypeX 2). Every iconic and control local is disposed before reassignment and again on both
 * the normal and the exception exit.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// IndexY and IndexX are 1-based positions for SelectObj, and gAngleH is in degrees (converted
  /// with TupleRad). Both outputs are assigned on every path through the try block; on a
  /// HalconException the locals are released and the exception is rethrown.
  /// </summary>
  public void OncePianJi_COPY_1(HObject ho_RegionJiBusH, HObject ho_WholeRegionBus,
      HObject ho_RegionJiPlus, HObject ho_ImageSub, HObject ho_ImageO1, HTuple hv_Width,
      HTuple hv_Height, HTuple hv_IndexX, HTuple hv_IndexY, HTuple hv_DianJiTypeX, HTuple hv_DianJiTypeY,
      HTuple hv_gAngleH, out HTuple hv_PianJiY1, out HTuple hv_PianJiX1)
  {



    // Local iconic variables 

    HObject ho_RegionBackgroundcopy, ho_RegionBackground;
    HObject ho_ObjectSelected, ho_RegionIntersection2, ho_RegionIntersection4;
    HObject ho_Regionrotated, ho_RegionIntersection3;
    // Locals set to null here are only used inside the X branch, but all of them are replaced by
    // empty objects below, so the blanket Dispose calls at exit need no null checks.
    HObject ho_RegionIntersection1 = null, ho_RegionAffineTrans = null;
    HObject ho_ZoomRegion = null, ho_ImagePart = null, ho_RegionMoved1 = null;
    HObject ho_ImageRotate1 = null, ho_ImageOpening = null, ho_Rectangle1_3 = null;
    HObject ho_ImageReduced1 = null, ho_Region = null, ho_RegionDilation = null;
    HObject ho_Border = null, ho_Region2 = null, ho_ImageClosing = null;
    HObject ho_ImageReduced2 = null;
    // Operators write into this local instead of the ho_ImageSub parameter, which is never passed
    // to an operator or disposed in this method.
    HObject ho_ImageSub_COPY_INP_TMP;
    ho_ImageSub_COPY_INP_TMP = new HObject(ho_ImageSub);

    // Local control variables 

    HTuple hv_Row1_5 = new HTuple(), hv_Column1_5 = new HTuple();
    HTuple hv_Row2_5 = new HTuple(), hv_Column2_5 = new HTuple();
    HTuple hv_Width1 = new HTuple(), hv_Width2 = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_HomMat2DIdentity = new HTuple();
    HTuple hv_HomMat2DRotate = new HTuple(), hv_Row1_7 = new HTuple();
    HTuple hv_Column1_7 = new HTuple(), hv_Row2_7 = new HTuple(), hv_Column2_7 = new HTuple();
    HTuple hv_Row1_8 = new HTuple(), hv_Column1_8 = new HTuple();
    HTuple hv_Row2_8 = new HTuple(), hv_Column2_8 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionBackgroundcopy);
    HOperatorSet.GenEmptyObj(out ho_RegionBackground);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
    HOperatorSet.GenEmptyObj(out ho_Regionrotated);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_RegionAffineTrans);
    HOperatorSet.GenEmptyObj(out ho_ZoomRegion);
    HOperatorSet.GenEmptyObj(out ho_ImagePart);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved1);
    HOperatorSet.GenEmptyObj(out ho_ImageRotate1);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_Rectangle1_3);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_Border);
    HOperatorSet.GenEmptyObj(out ho_Region2);
    HOperatorSet.GenEmptyObj(out ho_ImageClosing);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced2);
    hv_PianJiY1 = new HTuple();
    hv_PianJiX1 = new HTuple();

    try
    {
      // A Dispose right before an out-parameter call releases the previous object. The
      // ExpTmpOutVar blocks handle in-place updates: they write to a temporary first because input
      // and output are the same variable.
      ho_RegionBackgroundcopy.Dispose();
      HOperatorSet.SelectObj(ho_RegionJiBusH, out ho_RegionBackgroundcopy, hv_IndexY);
      {
        HObject ExpTmpOutVar_0;
        // A 51-wide, 1-high rectangle extends the band by 25 columns on each side without adding
        // rows. This widened copy is the band later removed by Difference and kept for the X
        // measurement.
        HOperatorSet.DilationRectangle1(ho_RegionBackgroundcopy, out ExpTmpOutVar_0, 51,
            1);
        ho_RegionBackgroundcopy.Dispose();
        ho_RegionBackgroundcopy = ExpTmpOutVar_0;
      }
      ho_RegionBackground.Dispose();
      // Growing the widened band by 101 rows (50 up, 50 down) gives the search window, so
      // RegionJiPlus pieces more than 50 rows from the band are ignored.
      HOperatorSet.DilationRectangle1(ho_RegionBackgroundcopy, out ho_RegionBackground,
          1, 101);
      ho_ObjectSelected.Dispose();
      HOperatorSet.SelectObj(ho_WholeRegionBus, out ho_ObjectSelected, hv_IndexX);
      ho_RegionIntersection2.Dispose();
      // RegionJiPlus is limited to the IndexX-th bus region here and to the search window next.
      HOperatorSet.Intersection(ho_RegionJiPlus, ho_ObjectSelected, out ho_RegionIntersection2
          );
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionIntersection2, ho_RegionBackground, out ExpTmpOutVar_0
            );
        ho_RegionIntersection2.Dispose();
        ho_RegionIntersection2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // An opening with a 3-wide, 1-high rectangle drops horizontal runs shorter than 3 pixels,
        // so thin specks do not stretch the spans measured below.
        HOperatorSet.OpeningRectangle1(ho_RegionIntersection2, out ExpTmpOutVar_0,
            3, 1);
        ho_RegionIntersection2.Dispose();
        ho_RegionIntersection2 = ExpTmpOutVar_0;
      }
      ho_RegionIntersection4.Dispose();
      // Removing the band leaves only the pieces above and below it.
      HOperatorSet.Difference(ho_RegionIntersection2, ho_RegionBackgroundcopy, out ho_RegionIntersection4
          );
      ho_Regionrotated.Dispose();
      // MoveRegion takes rows first, so -50 shifts the band up. A 91-row dilation then covers 45
      // rows on each side of that position. For a band at rows 100..110 the probe spans rows
      // 5..105, and the band rows were already removed.
      HOperatorSet.MoveRegion(ho_RegionBackgroundcopy, out ho_Regionrotated, -50, 0);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Regionrotated, out ExpTmpOutVar_0, 1, 91);
        ho_Regionrotated.Dispose();
        ho_Regionrotated = ExpTmpOutVar_0;
      }
      ho_RegionIntersection3.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_Regionrotated, out ho_RegionIntersection3
          );
      hv_Row1_5.Dispose(); hv_Column1_5.Dispose(); hv_Row2_5.Dispose(); hv_Column2_5.Dispose();
      // Row2 minus Row1 of the bounding box is the vertical span of the upper piece; Width1 holds
      // a row span here despite its name.
      HOperatorSet.SmallestRectangle1(ho_RegionIntersection3, out hv_Row1_5, out hv_Column1_5,
          out hv_Row2_5, out hv_Column2_5);
      hv_Width1.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_Width1 = hv_Row2_5 - hv_Row1_5;
      }
      ho_Regionrotated.Dispose();
      // The same probe moved 50 rows down selects the lower piece, whose row span goes to Width2.
      HOperatorSet.MoveRegion(ho_RegionBackgroundcopy, out ho_Regionrotated, 50, 0);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Regionrotated, out ExpTmpOutVar_0, 1, 91);
        ho_Regionrotated.Dispose();
        ho_Regionrotated = ExpTmpOutVar_0;
      }
      ho_RegionIntersection3.Dispose();
      HOperatorSet.Intersection(ho_RegionIntersection4, ho_Regionrotated, out ho_RegionIntersection3
          );
      hv_Row1_5.Dispose(); hv_Column1_5.Dispose(); hv_Row2_5.Dispose(); hv_Column2_5.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionIntersection3, out hv_Row1_5, out hv_Column1_5,
          out hv_Row2_5, out hv_Column2_5);
      hv_Width2.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_Width2 = hv_Row2_5 - hv_Row1_5;
      }
      // Example: an upper span of 39 and a lower span of 29 give PianJiY1 = 10. A negative value
      // means the lower piece is taller.
      if ((int)(new HTuple(hv_DianJiTypeY.TupleEqual(1))) != 0)
      {
        hv_PianJiY1.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_PianJiY1 = hv_Width1 - hv_Width2;
        }
      }
      else
      {
        hv_PianJiY1.Dispose();
        hv_PianJiY1 = 0;
      }
      if ((int)(new HTuple(hv_DianJiTypeX.TupleEqual(2))) != 0)
      {
        ho_RegionIntersection1.Dispose();
        // This is the part of the cleaned pieces lying inside the band. If its area is 0, there is
        // nothing to measure and PianJiX1 becomes 0.
        HOperatorSet.Intersection(ho_RegionIntersection2, ho_RegionBackgroundcopy, out ho_RegionIntersection1
            );
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_RegionIntersection1, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_HomMat2DIdentity.Dispose();
          HOperatorSet.HomMat2dIdentity(out hv_HomMat2DIdentity);
          using (new HDevDisposeHelper())
          {
            hv_HomMat2DRotate.Dispose();
            // The region is rotated by gAngleH about the fixed point (1280, 1280), then ZoomRegion
            // doubles both coordinates; the crop of ImageO1 below uses these doubled coordinates
            // directly.
            HOperatorSet.HomMat2dRotate(hv_HomMat2DIdentity, hv_gAngleH.TupleRad(), 1280,
                1280, out hv_HomMat2DRotate);
          }
          ho_RegionAffineTrans.Dispose();
          HOperatorSet.AffineTransRegion(ho_RegionIntersection1, out ho_RegionAffineTrans, hv_HomMat2DRotate,
              "nearest_neighbor");
          ho_ZoomRegion.Dispose();
          HOperatorSet.ZoomRegion(ho_RegionAffineTrans, out ho_ZoomRegion, 2, 2);
          hv_Row1_7.Dispose(); hv_Column1_7.Dispose(); hv_Row2_7.Dispose(); hv_Column2_7.Dispose();
          HOperatorSet.SmallestRectangle1(ho_ZoomRegion, out hv_Row1_7, out hv_Column1_7,
              out hv_Row2_7, out hv_Column2_7);
          using (new HDevDisposeHelper())
          {
            ho_ImagePart.Dispose();
            // The crop adds 10 rows and 20 columns on each side of the bounding box. Example: box
            // rows 200..230 and columns 400..480 crop from (190, 380) with width 120 and height
            // 50.
            HOperatorSet.CropPart(ho_ImageO1, out ho_ImagePart, hv_Row1_7 - 10, hv_Column1_7 - 20,
                (hv_Column2_7 - hv_Column1_7) + 40, (hv_Row2_7 - hv_Row1_7) + 20);
          }
          using (new HDevDisposeHelper())
          {
            ho_RegionMoved1.Dispose();
            // Shifting by the crop origin puts the region in ImagePart's local coordinates.
            HOperatorSet.MoveRegion(ho_ZoomRegion, out ho_RegionMoved1, -(hv_Row1_7 - 10),
                -(hv_Column1_7 - 20));
          }
          hv_HomMat2DIdentity.Dispose();
          HOperatorSet.HomMat2dIdentity(out hv_HomMat2DIdentity);
          using (new HDevDisposeHelper())
          {
            hv_HomMat2DRotate.Dispose();
            // Rotates back by -gAngleH about a point built from half the crop width and half the
            // crop height. The same matrix is applied to image and region, so they stay aligned,
            // and "false" keeps the output the size of ImagePart.
            HOperatorSet.HomMat2dRotate(hv_HomMat2DIdentity, -hv_gAngleH.TupleRad(),
                ((hv_Column2_7 - hv_Column1_7) + 40) / 2, ((hv_Row2_7 - hv_Row1_7) + 20) / 2,
                out hv_HomMat2DRotate);
          }
          ho_ImageRotate1.Dispose();
          HOperatorSet.AffineTransImage(ho_ImagePart, out ho_ImageRotate1, hv_HomMat2DRotate,
              "bilinear", "false");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.AffineTransRegion(ho_RegionMoved1, out ExpTmpOutVar_0, hv_HomMat2DRotate,
                "nearest_neighbor");
            ho_RegionMoved1.Dispose();
            ho_RegionMoved1 = ExpTmpOutVar_0;
          }
          ho_ImageOpening.Dispose();
          // GrayOpeningRect takes mask height before width, so this is a 31-row, 1-column opening
          // that removes bright details shorter than 31 rows. Both probes and both branches read
          // this opened image.
          HOperatorSet.GrayOpeningRect(ho_ImageRotate1, out ho_ImageOpening, 31, 1);
          hv_Row1_8.Dispose(); hv_Column1_8.Dispose(); hv_Row2_8.Dispose(); hv_Column2_8.Dispose();
          // The bounding box of the straightened region is the base for both probe rectangles.
          HOperatorSet.SmallestRectangle1(ho_RegionMoved1, out hv_Row1_8, out hv_Column1_8,
              out hv_Row2_8, out hv_Column2_8);
          using (new HDevDisposeHelper())
          {
            ho_Rectangle1_3.Dispose();
            // The left probe is axis-parallel with a half-height of 4 rows, centered midway
            // between 8 columns left of the box and the box center. Example: columns 100..140 give
            // (92 + 120) / 2.0 = 106 and half-length 48 / 4 = 12, so columns 94..118. The integer
            // divisions truncate.
            HOperatorSet.GenRectangle2(out ho_Rectangle1_3, (hv_Row1_8 + hv_Row2_8) / 2,
                ((hv_Column1_8 - 8) + ((hv_Column2_8 + hv_Column1_8) / 2)) / 2.0, 0, ((hv_Column2_8 - hv_Column1_8) + 8) / 4,
                4);
          }
          ho_ImageReduced1.Dispose();
          HOperatorSet.ReduceDomain(ho_ImageOpening, ho_Rectangle1_3, out ho_ImageReduced1
              );
          ho_Region.Dispose();
          // Pixels at 0..80 in the probe count as dark. More than 3 of them selects the direct
          // contour measurement; otherwise the contrast-based branch below runs.
          HOperatorSet.Threshold(ho_ImageReduced1, out ho_Region, 0, 80);
          hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
          HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
          if ((int)(new HTuple(hv_Area.TupleGreater(3))) != 0)
          {
            ho_RegionDilation.Dispose();
            // The dark pixels are grown by 9 columns and 21 rows, clipped back to the probe, and
            // used to narrow the image domain, so the subpixel threshold sees only their
            // surroundings.
            HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionDilation, 9, 21);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_Rectangle1_3, ho_RegionDilation, out ExpTmpOutVar_0
                  );
              ho_RegionDilation.Dispose();
              ho_RegionDilation = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ReduceDomain(ho_ImageReduced1, ho_RegionDilation, out ExpTmpOutVar_0
                  );
              ho_ImageReduced1.Dispose();
              ho_ImageReduced1 = ExpTmpOutVar_0;
            }
            ho_Border.Dispose();
            // ThresholdSubPix at 95 yields contours, and AreaCenterPointsXld returns one centroid
            // per contour, so more than one column value means at least two contours to span.
            HOperatorSet.ThresholdSubPix(ho_ImageReduced1, out ho_Border, 95);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenterPointsXld(ho_Border, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(new HTuple(hv_Column.TupleLength()).TupleGreater(1))) != 0)
            {
              hv_Width1.Dispose();
              using (new HDevDisposeHelper())
              {
                // Width1 becomes the distance between the leftmost and rightmost contour
                // centroids; with fewer than two contours, -30 marks this side as not measured.
                hv_Width1 = ((hv_Column.TupleMax())) - ((hv_Column.TupleMin()));
              }
            }
            else
            {
              hv_Width1.Dispose();
              hv_Width1 = -30;
            }
          }
          else
          {
            ho_Region2.Dispose();
            HOperatorSet.Threshold(ho_ImageReduced1, out ho_Region2, 0, 128);
            ho_ImageClosing.Dispose();
            // A closing with a 1-row, 5-column mask fills narrow dark gaps. SubImage then gives
            // closing minus opening plus 128, so the 173..255 threshold below keeps pixels where
            // the closing raised the grey value by at least 45.
            HOperatorSet.GrayClosingRect(ho_ImageReduced1, out ho_ImageClosing, 1, 5);
            ho_ImageSub_COPY_INP_TMP.Dispose();
            HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub_COPY_INP_TMP, 1,
                128);
            ho_ImageReduced2.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageSub_COPY_INP_TMP, ho_Rectangle1_3, out ho_ImageReduced2
                );
            using (new HDevDisposeHelper())
            {
              ho_Region.Dispose();
              HOperatorSet.Threshold(ho_ImageReduced2, out ho_Region, 173, 255);
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_Region2, ho_Region, out ExpTmpOutVar_0
                  );
              ho_Region2.Dispose();
              ho_Region2 = ExpTmpOutVar_0;
            }
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            // The area test here uses the contrast region; more than 3 pixels leads to the contour
            // step with a smaller 7-by-11 dilation and a threshold of 128.
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column
                );
            if ((int)(new HTuple(hv_Area.TupleGreater(3))) != 0)
            {
              ho_RegionDilation.Dispose();
              HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionDilation, 7, 11);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Rectangle1_3, ho_RegionDilation, out ExpTmpOutVar_0
                    );
                ho_RegionDilation.Dispose();
                ho_RegionDilation = ExpTmpOutVar_0;
              }
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ReduceDomain(ho_ImageReduced1, ho_RegionDilation, out ExpTmpOutVar_0
                    );
                ho_ImageReduced1.Dispose();
                ho_ImageReduced1 = ExpTmpOutVar_0;
              }
              ho_Border.Dispose();
              HOperatorSet.ThresholdSubPix(ho_ImageReduced1, out ho_Border, 128);
              hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              HOperatorSet.AreaCenterPointsXld(ho_Border, out hv_Area, out hv_Row, out hv_Column);
              if ((int)(new HTuple(new HTuple(hv_Column.TupleLength()).TupleGreater(1))) != 0)
              {
                hv_Width1.Dispose();
                using (new HDevDisposeHelper())
                {
                  // TupleMin2 with 1 caps this span at 1, so this branch never yields more than 1.
                  // When both sides come from it, the 1.5 test at the end sets PianJiX1 to 0.
                  hv_Width1 = new HTuple(1).TupleMin2(((hv_Column.TupleMax()
                      )) - ((hv_Column.TupleMin())));
                }
              }
              else
              {
                hv_Width1.Dispose();
                hv_Width1 = -30;
              }
            }
            else
            {
              hv_Width1.Dispose();
              // Too few contrast pixels also mark this side as not measured with -30.
              hv_Width1 = -30;
            }
          }
          using (new HDevDisposeHelper())
          {
            ho_Rectangle1_3.Dispose();
            // The right probe mirrors the left one: same size, centered midway between the box
            // center and 8 columns right of the box. With columns 100..140 the center is (148 +
            // 120) / 2.0 = 134, covering columns 122..146.
            HOperatorSet.GenRectangle2(out ho_Rectangle1_3, (hv_Row1_8 + hv_Row2_8) / 2,
                ((hv_Column2_8 + 8) + ((hv_Column2_8 + hv_Column1_8) / 2)) / 2.0, 0, ((hv_Column2_8 - hv_Column1_8) + 8) / 4,
                4);
          }
          ho_ImageReduced1.Dispose();
          HOperatorSet.ReduceDomain(ho_ImageOpening, ho_Rectangle1_3, out ho_ImageReduced1
              );
          ho_Region.Dispose();
          // The same dark-pixel, contour and contrast steps as for the left probe follow, now
          // writing to Width2.
          HOperatorSet.Threshold(ho_ImageReduced1, out ho_Region, 0, 80);
          hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
          HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
          if ((int)(new HTuple(hv_Area.TupleGreater(3))) != 0)
          {
            ho_RegionDilation.Dispose();
            HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionDilation, 9, 21);
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_Rectangle1_3, ho_RegionDilation, out ExpTmpOutVar_0
                  );
              ho_RegionDilation.Dispose();
              ho_RegionDilation = ExpTmpOutVar_0;
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.ReduceDomain(ho_ImageReduced1, ho_RegionDilation, out ExpTmpOutVar_0
                  );
              ho_ImageReduced1.Dispose();
              ho_ImageReduced1 = ExpTmpOutVar_0;
            }
            ho_Border.Dispose();
            HOperatorSet.ThresholdSubPix(ho_ImageReduced1, out ho_Border, 95);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenterPointsXld(ho_Border, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(new HTuple(hv_Column.TupleLength()).TupleGreater(1))) != 0)
            {
              hv_Width2.Dispose();
              using (new HDevDisposeHelper())
              {
                hv_Width2 = ((hv_Column.TupleMax())) - ((hv_Column.TupleMin()));
              }
            }
            else
            {
              hv_Width2.Dispose();
              hv_Width2 = -30;
            }
          }
          else
          {
            ho_Region2.Dispose();
            HOperatorSet.Threshold(ho_ImageReduced1, out ho_Region2, 0, 128);
            ho_ImageClosing.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageReduced1, out ho_ImageClosing, 1, 5);
            ho_ImageSub_COPY_INP_TMP.Dispose();
            HOperatorSet.SubImage(ho_ImageClosing, ho_ImageOpening, out ho_ImageSub_COPY_INP_TMP, 1,
                128);
            ho_ImageReduced2.Dispose();
            HOperatorSet.ReduceDomain(ho_ImageSub_COPY_INP_TMP, ho_Rectangle1_3, out ho_ImageReduced2
                );
            using (new HDevDisposeHelper())
            {
              ho_Region.Dispose();
              HOperatorSet.Threshold(ho_ImageReduced2, out ho_Region, 173, 255);
            }
            {
              HObject ExpTmpOutVar_0;
              HOperatorSet.Intersection(ho_Region2, ho_Region, out ExpTmpOutVar_0
                  );
              ho_Region2.Dispose();
              ho_Region2 = ExpTmpOutVar_0;
            }
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column
                );
            if ((int)(new HTuple(hv_Area.TupleGreater(3))) != 0)
            {
              ho_RegionDilation.Dispose();
              HOperatorSet.DilationRectangle1(ho_Region, out ho_RegionDilation, 7, 11);
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_Rectangle1_3, ho_RegionDilation, out ExpTmpOutVar_0
                    );
                ho_RegionDilation.Dispose();
                ho_RegionDilation = ExpTmpOutVar_0;
              }
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ReduceDomain(ho_ImageReduced1, ho_RegionDilation, out ExpTmpOutVar_0
                    );
                ho_ImageReduced1.Dispose();
                ho_ImageReduced1 = ExpTmpOutVar_0;
              }
              ho_Border.Dispose();
              HOperatorSet.ThresholdSubPix(ho_ImageReduced1, out ho_Border, 128);
              hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              HOperatorSet.AreaCenterPointsXld(ho_Border, out hv_Area, out hv_Row, out hv_Column);
              if ((int)(new HTuple(new HTuple(hv_Column.TupleLength()).TupleGreater(1))) != 0)
              {
                hv_Width2.Dispose();
                using (new HDevDisposeHelper())
                {
                  hv_Width2 = new HTuple(1).TupleMin2(((hv_Column.TupleMax()
                      )) - ((hv_Column.TupleMin())));
                }
              }
              else
              {
                hv_Width2.Dispose();
                hv_Width2 = -30;
              }
            }
            else
            {
              hv_Width2.Dispose();
              hv_Width2 = -30;
            }
          }
          // The larger side must exceed 1.5, or PianJiX1 is 0. Example: 8.0 and 5.5 give 2.5. 12.4
          // with an unmeasured -30 passes and gives 42.4. Two sides at -30, or at most 1, give 0.
          if ((int)(new HTuple((new HTuple(hv_Width1.TupleMax2(hv_Width2))).TupleGreater(1.5))) != 0)
          {
            hv_PianJiX1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_PianJiX1 = ((hv_Width1 - hv_Width2)).TupleAbs();
            }
          }
          else
          {
            hv_PianJiX1.Dispose();
            hv_PianJiX1 = 0;
          }
        }
        else
        {
          hv_PianJiX1.Dispose();
          hv_PianJiX1 = 0;
        }
      }
      else
      {
        hv_PianJiX1.Dispose();
        hv_PianJiX1 = 0;
      }
      // The normal exit releases every iconic and control local it created; the two outputs stay
      // with the caller.
      ho_ImageSub_COPY_INP_TMP.Dispose();
      ho_RegionBackgroundcopy.Dispose();
      ho_RegionBackground.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_Regionrotated.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionAffineTrans.Dispose();
      ho_ZoomRegion.Dispose();
      ho_ImagePart.Dispose();
      ho_RegionMoved1.Dispose();
      ho_ImageRotate1.Dispose();
      ho_ImageOpening.Dispose();
      ho_Rectangle1_3.Dispose();
      ho_ImageReduced1.Dispose();
      ho_Region.Dispose();
      ho_RegionDilation.Dispose();
      ho_Border.Dispose();
      ho_Region2.Dispose();
      ho_ImageClosing.Dispose();
      ho_ImageReduced2.Dispose();

      hv_Row1_5.Dispose();
      hv_Column1_5.Dispose();
      hv_Row2_5.Dispose();
      hv_Column2_5.Dispose();
      hv_Width1.Dispose();
      hv_Width2.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_HomMat2DIdentity.Dispose();
      hv_HomMat2DRotate.Dispose();
      hv_Row1_7.Dispose();
      hv_Column1_7.Dispose();
      hv_Row2_7.Dispose();
      hv_Column2_7.Dispose();
      hv_Row1_8.Dispose();
      hv_Column1_8.Dispose();
      hv_Row2_8.Dispose();
      hv_Column2_8.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException the same locals are released before the exception is rethrown
      // unchanged.
      ho_ImageSub_COPY_INP_TMP.Dispose();
      ho_RegionBackgroundcopy.Dispose();
      ho_RegionBackground.Dispose();
      ho_ObjectSelected.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_Regionrotated.Dispose();
      ho_RegionIntersection3.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionAffineTrans.Dispose();
      ho_ZoomRegion.Dispose();
      ho_ImagePart.Dispose();
      ho_RegionMoved1.Dispose();
      ho_ImageRotate1.Dispose();
      ho_ImageOpening.Dispose();
      ho_Rectangle1_3.Dispose();
      ho_ImageReduced1.Dispose();
      ho_Region.Dispose();
      ho_RegionDilation.Dispose();
      ho_Border.Dispose();
      ho_Region2.Dispose();
      ho_ImageClosing.Dispose();
      ho_ImageReduced2.Dispose();

      hv_Row1_5.Dispose();
      hv_Column1_5.Dispose();
      hv_Row2_5.Dispose();
      hv_Column2_5.Dispose();
      hv_Width1.Dispose();
      hv_Width2.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_HomMat2DIdentity.Dispose();
      hv_HomMat2DRotate.Dispose();
      hv_Row1_7.Dispose();
      hv_Column1_7.Dispose();
      hv_Row2_7.Dispose();
      hv_Column2_7.Dispose();
      hv_Row1_8.Dispose();
      hv_Column1_8.Dispose();
      hv_Row2_8.Dispose();
      hv_Column2_8.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
