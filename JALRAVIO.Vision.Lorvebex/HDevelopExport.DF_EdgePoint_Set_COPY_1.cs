/*
 * Locates a single edge point inside the part of an image covered by a selected region and returns
 * its row and column in full-image coordinates, or (0, 0) when the clipped region's box ends at
 * row or column 0. The region is clipped to the image, its bounding box is cropped out, and one
 * channel of the crop is chosen. MoveAngle and AmpThr then fix a sort axis, a sort order and one
 * of eight case numbers, and the box centre's position against the image centre picks one case of
 * each pair. EdgeMode chooses among the DF_EdgePoint_MeasureLR/UD, DF_EdgePoint_ThrLR and
 * DF_EdgePoint_TM helpers, which produce edge regions on the crop; the first region in sort order
 * gives the point, and when no edge pixels are found a box corner is used instead. Every named
 * iconic and control local is released on each of the three exits.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// The inputs read here are the region, the image, MoveAngle (exactly "x" selects the column axis
  /// and any other value the row axis), AmpThr (only whether it is above 0 matters), EdgeMode ("M",
  /// "T", "TM" or anything else) and, in "TM" mode only, Scale. In that mode Scale must have an
  /// element at the index equal to the chosen case number, 0 to 7. EdgePointRow and EdgePointCol
  /// come back in full-image pixel coordinates.
  /// </summary>
  public void DF_EdgePoint_Set_COPY_1 (HObject ho_ObjectSelected, HObject ho_i_Image4, 
      HTuple hv_GridThr, HTuple hv_MoveAngle, HTuple hv_MoveDist, HTuple hv_MoveDist2, 
      HTuple hv_AmpThr, HTuple hv_EdgeMode, HTuple hv_Scale, out HTuple hv_EdgePointRow, 
      out HTuple hv_EdgePointCol)
  {



    // Local iconic variables 

    HObject ho_ImageReduced1, ho_ImageReduced2=null;
    HObject ho_grayimread2_1=null, ho_GrayImageEdge_LR=null;
    HObject ho_TmpCtrl_ImageEdge_Thr=null, ho_grayimread2_2;

    // The method disposes and reassigns this local handle when it clips the region. It therefore
    // works on its own HObject, and the caller's ho_ObjectSelected is never disposed here.
    HObject ho_ObjectSelected_COPY_INP_TMP;
    ho_ObjectSelected_COPY_INP_TMP = new HObject(ho_ObjectSelected);

    // Local control variables 

    HTuple hv_width = new HTuple(), hv_height = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_NumC = new HTuple(), hv_ch = new HTuple(), hv_Index = new HTuple();
    HTuple hv_directMeasure = new HTuple(), hv_type = new HTuple();
    HTuple hv_TmpCtrl_MaxAmp = new HTuple(), hv_TmpCtrl_EdgePointIndex = new HTuple();
    HTuple hv_TmpCtrl_MaskWidth = new HTuple(), hv_TmpCtrl_AmpThr = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_AreaEdge = new HTuple(), hv_RowEdge = new HTuple(), hv_ColumnEdge = new HTuple();
    HTuple hv_ColumnTM = new HTuple(), hv_pointOrder = new HTuple();
    HTuple hv_Number = new HTuple(), hv_Area1 = new HTuple();
    HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
    HTuple hv_Area2 = new HTuple(), hv_rr = new HTuple(), hv_cc = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageReduced1);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced2);
    HOperatorSet.GenEmptyObj(out ho_grayimread2_1);
    HOperatorSet.GenEmptyObj(out ho_GrayImageEdge_LR);
    HOperatorSet.GenEmptyObj(out ho_TmpCtrl_ImageEdge_Thr);
    HOperatorSet.GenEmptyObj(out ho_grayimread2_2);
    // The outputs start as empty tuples so that the Dispose call made before each later
    // assignment, on the early exit and at the end, has a tuple to release.
    hv_EdgePointRow = new HTuple();
    hv_EdgePointCol = new HTuple();
    try
    {
      // Each tuple is disposed before an operator writes a new one into it through an out
      // parameter, so the old tuple is released at once and not just dropped. The same pattern
      // repeats for every reassignment below.
      hv_width.Dispose();
      hv_height.Dispose();
      HOperatorSet.GetImageSize(ho_i_Image4, out hv_width, out hv_height);
      {
        HObject ExpTmpOutVar_0;
        // Clipping the region to the image's domain keeps the bounding box, and so the crop below,
        // inside the image.
        HOperatorSet.Intersection(ho_ObjectSelected_COPY_INP_TMP, ho_i_Image4, out ExpTmpOutVar_0
            );
        ho_ObjectSelected_COPY_INP_TMP.Dispose();
        ho_ObjectSelected_COPY_INP_TMP = ExpTmpOutVar_0;
      }
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      // The box is inclusive: (Row1, Column1) is the top-left pixel and (Row2, Column2) the
      // bottom-right pixel of the clipped region. These four values are used again at the end to
      // place a fallback corner and to translate the result.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelected_COPY_INP_TMP, out hv_Row1, out hv_Column1, 
          out hv_Row2, out hv_Column2);
      // A box whose bottom row or right column is below 1 lies entirely on row 0 or column 0, and
      // the method then returns (0, 0) without searching. For example, Row2 = 0 with Column2 = 300
      // exits here, as does Column2 = 0 with any Row2.
      if ((int)(new HTuple(hv_Row2.TupleLess(1))).TupleOr(new HTuple(hv_Column2.TupleLess(
          1))) != 0)
      {
        hv_EdgePointRow.Dispose();
        hv_EdgePointRow = 0;
        hv_EdgePointCol.Dispose();
        hv_EdgePointCol = 0;
        ho_ObjectSelected_COPY_INP_TMP.Dispose();
        ho_ImageReduced1.Dispose();
        ho_ImageReduced2.Dispose();
        ho_grayimread2_1.Dispose();
        ho_GrayImageEdge_LR.Dispose();
        ho_TmpCtrl_ImageEdge_Thr.Dispose();
        ho_grayimread2_2.Dispose();

        hv_width.Dispose();
        hv_height.Dispose();
        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Row2.Dispose();
        hv_Column2.Dispose();
        hv_NumC.Dispose();
        hv_ch.Dispose();
        hv_Index.Dispose();
        hv_directMeasure.Dispose();
        hv_type.Dispose();
        hv_TmpCtrl_MaxAmp.Dispose();
        hv_TmpCtrl_EdgePointIndex.Dispose();
        hv_TmpCtrl_MaskWidth.Dispose();
        hv_TmpCtrl_AmpThr.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_AreaEdge.Dispose();
        hv_RowEdge.Dispose();
        hv_ColumnEdge.Dispose();
        hv_ColumnTM.Dispose();
        hv_pointOrder.Dispose();
        hv_Number.Dispose();
        hv_Area1.Dispose();
        hv_Row3.Dispose();
        hv_Column3.Dispose();
        hv_Area2.Dispose();
        hv_rr.Dispose();
        hv_cc.Dispose();

        return;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_ImageReduced1.Dispose();
      // Width and height span the inclusive bounding-box corners. A box from column 10
      // to 50 gives a crop 41 pixels wide starting at column 10, and every later coordinate is
      // relative to (Row1, Column1).
      HOperatorSet.CropPart(ho_i_Image4, out ho_ImageReduced1, hv_Row1, hv_Column1, 
          (hv_Column2 - hv_Column1) + 1, (hv_Row2 - hv_Row1) + 1);
      }
      hv_NumC.Dispose();
      // Images with fewer than 3 channels are read from channel 1, with 230 as the Index later
      // passed to DF_EdgePoint_ThrLR. Images with 3 or more channels let DF_EdgePoint_SelChannel
      // choose both the channel and the Index.
      HOperatorSet.CountChannels(ho_ImageReduced1, out hv_NumC);
      if ((int)(new HTuple(hv_NumC.TupleLess(3))) != 0)
      {
        hv_ch.Dispose();
        hv_ch = 1;
        hv_Index.Dispose();
        hv_Index = 230;
      }
      else
      {
        hv_ch.Dispose();
        hv_ch = -1;
        ho_ImageReduced2.Dispose();
        // Channel 3 and channel 1 of the crop, together with the box corners, are handed to
        // DF_EdgePoint_SelChannel. That call writes its own channel choice over the -1 set just
        // above.
        HOperatorSet.AccessChannel(ho_ImageReduced1, out ho_ImageReduced2, 3);
        ho_grayimread2_1.Dispose();
        HOperatorSet.AccessChannel(ho_ImageReduced1, out ho_grayimread2_1, 1);
        hv_ch.Dispose(); hv_Index.Dispose();
        DF_EdgePoint_SelChannel(ho_ImageReduced2, ho_grayimread2_1, hv_Row2, hv_Row1, 
            hv_Column2, hv_Column1, out hv_ch, out hv_Index);
      }
      ho_ImageReduced2.Dispose();
      // All edge searches below start from this single-channel crop, either directly or from a
      // scaled copy of it; ho_ImageReduced1 is only held until the exit.
      HOperatorSet.AccessChannel(ho_ImageReduced1, out ho_ImageReduced2, hv_ch);
      hv_directMeasure.Dispose();
      // Every branch below replaces -1 with a case number from 0 to 7, so the switch that follows
      // runs exactly one case. It is 0 or 1 for "x" with AmpThr > 0, 2 or 3 for "x" otherwise, 4
      // or 5 for other MoveAngle values with AmpThr > 0, and 6 or 7 for those otherwise.
      hv_directMeasure = -1;
      if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
      {
        // The type string is the axis SortRegion sorts along after the switch.
        hv_type.Dispose();
        hv_type = "column";
        if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
        {
          // TmpCtrl_MaxAmp only chooses the fallback corner used when no edge area is found.
          // TmpCtrl_EdgePointIndex and TmpCtrl_MaskWidth are read only by DF_EdgePoint_TM in "TM"
          // mode.
          hv_TmpCtrl_MaxAmp.Dispose();
          hv_TmpCtrl_MaxAmp = 0;
          hv_TmpCtrl_EdgePointIndex.Dispose();
          hv_TmpCtrl_EdgePointIndex = new HTuple();
          hv_TmpCtrl_EdgePointIndex[0] = "10";
          hv_TmpCtrl_EdgePointIndex[1] = "00";
          // The box's centre row is compared with half the image height. With Row1 = 100, Row2 =
          // 200 and a height of 1000, 150 < 500 picks case 0. A box from row 600 to 700 gives 650
          // and case 1, as does a box centred exactly on the middle row, because the test is
          // strictly less than.
          if ((int)(new HTuple(((hv_Row1 + hv_Row2) / 2).TupleLess(hv_height / 2))) != 0)
          {
            // Within each pair of cases the switch runs the same edge search. The half only
            // changes TmpCtrl_MaskWidth and the Scale element that "TM" mode reads.
            hv_directMeasure.Dispose();
            hv_directMeasure = 0;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "00";
            hv_TmpCtrl_MaskWidth[1] = "10";
          }
          else
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 1;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "00";
            hv_TmpCtrl_MaskWidth[1] = "01";
          }
        }
        else
        {
          // With AmpThr at 0 or below, the x axis uses cases 2 and 3. These pass the direction
          // argument "R" and the offsets (0, -3) where cases 0 and 1 pass "L" and (0, 3).
          hv_TmpCtrl_MaxAmp.Dispose();
          hv_TmpCtrl_MaxAmp = 2;
          hv_TmpCtrl_EdgePointIndex.Dispose();
          hv_TmpCtrl_EdgePointIndex = new HTuple();
          hv_TmpCtrl_EdgePointIndex[0] = "01";
          hv_TmpCtrl_EdgePointIndex[1] = "00";
          if ((int)(new HTuple(((hv_Row1 + hv_Row2) / 2).TupleLess(hv_height / 2))) != 0)
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 2;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "00";
            hv_TmpCtrl_MaskWidth[1] = "10";
          }
          else
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 3;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "00";
            hv_TmpCtrl_MaskWidth[1] = "01";
          }
        }
      }
      else
      {
        hv_type.Dispose();
        // For the row axis, the box's centre column is compared with half the image width, in
        // place of the centre row against half the height.
        hv_type = "row";
        if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
        {
          hv_TmpCtrl_EdgePointIndex.Dispose();
          hv_TmpCtrl_EdgePointIndex = new HTuple();
          hv_TmpCtrl_EdgePointIndex[0] = "00";
          hv_TmpCtrl_EdgePointIndex[1] = "10";
          hv_TmpCtrl_MaxAmp.Dispose();
          hv_TmpCtrl_MaxAmp = 1;
          // For example, Column1 = 20, Column2 = 80 and a width of 640 give 50 < 320, so case 4. A
          // box from column 400 to 500 gives 450 and case 5.
          if ((int)(new HTuple(((hv_Column2 + hv_Column1) / 2).TupleLess(hv_width / 2))) != 0)
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 4;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "10";
            hv_TmpCtrl_MaskWidth[1] = "00";
          }
          else
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 5;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "01";
            hv_TmpCtrl_MaskWidth[1] = "00";
          }
        }
        else
        {
          // Cases 6 and 7 pass the direction argument "D" with offsets (-3, 0), mirroring the "U"
          // and (3, 0) of cases 4 and 5.
          hv_TmpCtrl_MaxAmp.Dispose();
          hv_TmpCtrl_MaxAmp = 3;
          hv_TmpCtrl_EdgePointIndex.Dispose();
          hv_TmpCtrl_EdgePointIndex = new HTuple();
          hv_TmpCtrl_EdgePointIndex[0] = "00";
          hv_TmpCtrl_EdgePointIndex[1] = "01";
          if ((int)(new HTuple(((hv_Column2 + hv_Column1) / 2).TupleLess(hv_width / 2))) != 0)
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 6;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "10";
            hv_TmpCtrl_MaskWidth[1] = "00";
          }
          else
          {
            hv_directMeasure.Dispose();
            hv_directMeasure = 7;
            hv_TmpCtrl_MaskWidth.Dispose();
            hv_TmpCtrl_MaskWidth = new HTuple();
            hv_TmpCtrl_MaskWidth[0] = "01";
            hv_TmpCtrl_MaskWidth[1] = "00";
          }
        }
      }
      hv_TmpCtrl_AmpThr.Dispose();
      // A gain of 2 is the ScaleImage factor for the threshold path taken when EdgeMode is none of
      // "M", "T" or "TM". In "TM" mode an element of Scale replaces it.
      hv_TmpCtrl_AmpThr = 2;
      // Each case maps to a direction argument and an offset pair for the helpers. Cases 0 and 1
      // use "L" with (0, 3), 2 and 3 use "R" with (0, -3), 4 and 5 use "U" with (3, 0), and 6 and
      // 7 use "D" with (-3, 0). The last two arguments of DF_EdgePoint_ThrLR carry the pair.
      switch ((int)(hv_directMeasure))
      {
        case 0:
          // Mode "M" measures directly. Only the region written to ho_GrayImageEdge_LR feeds the
          // point selection after the switch.
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "L", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            // Mode "T" thresholds first, passing EdgeMode itself, the Index and the offset pair to
            // DF_EdgePoint_ThrLR.
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 0, 3);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            // When the threshold result has no area, the same measuring call as mode "M" replaces
            // it. Mode "T" therefore falls back to "M" for this case.
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "L", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // In "TM" mode the gain is the Scale element at this case's number, here index 0.
            // Scale must have an element at that index.
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                0);
            }
            // Only a gain above 1 rescales the crop, with offset 0. For example, a gain of 1.5
            // turns a gray value of 80 into 120, while a gain of 1 or less leaves the crop
            // unchanged. The scaled image replaces ho_ImageReduced2 for the rest of the method.
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            // DF_EdgePoint_TM returns column and row tuples rather than a region. GenRegionPoints
            // turns them into a region of those pixels, so the selection after the switch handles
            // "TM" like the other modes.
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            // Any other EdgeMode doubles the crop's gray values with the default gain of 2 (60
            // becomes 120) and thresholds the result with "T". Unlike mode "T", this path has no
            // measuring fallback.
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                0, 3);
          }
          break;
        // Case 1 repeats case 0, except that "TM" mode reads Scale element 1.
        case 1:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "L", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 0, 3);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "L", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                1);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                0, 3);
          }
          break;
        // Cases 2 and 3 measure with the direction argument "R" and pass the offsets (0, -3) to
        // the threshold helper.
        case 2:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "R", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 0, -3);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "R", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                2);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                0, -3);
          }
          break;
        // Case 3 repeats case 2, except that "TM" mode reads Scale element 3.
        case 3:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "R", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 0, -3);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, "R", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                3);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                0, -3);
          }
          break;
        // Cases 4 and 5 switch to DF_EdgePoint_MeasureUD with "U". They pass 3 as the first of the
        // two offset arguments and 0 as the second, the reverse of cases 0 to 3.
        case 4:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "U", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 3, 0);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "U", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                4);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                3, 0);
          }
          break;
        // Case 5 repeats case 4, except that "TM" mode reads Scale element 5.
        case 5:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "U", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, 3, 0);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "U", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                5);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                3, 0);
          }
          break;
        // Cases 6 and 7 use DF_EdgePoint_MeasureUD with "D" and the offsets (-3, 0).
        case 6:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "D", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, -3, 0);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "D", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                6);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                -3, 0);
          }
          break;
        // Case 7 repeats case 6, except that "TM" mode reads Scale element 7.
        case 7:
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "D", out hv_Row, 
                out hv_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_ImageReduced2, out ho_GrayImageEdge_LR, hv_EdgeMode, 
                hv_Index, -3, 0);
            hv_AreaEdge.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_AreaEdge, out hv_RowEdge, out hv_ColumnEdge);
            if ((int)(new HTuple(hv_AreaEdge.TupleLess(1))) != 0)
            {
              ho_GrayImageEdge_LR.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_ImageReduced2, out ho_GrayImageEdge_LR, "D", out hv_Row, 
                  out hv_Column);
            }
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("TM"))) != 0)
          {
            hv_TmpCtrl_AmpThr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_TmpCtrl_AmpThr = hv_Scale.TupleSelect(
                7);
            }
            if ((int)(new HTuple(hv_TmpCtrl_AmpThr.TupleGreater(1))) != 0)
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ScaleImage(ho_ImageReduced2, out ExpTmpOutVar_0, hv_TmpCtrl_AmpThr, 
                    0);
                ho_ImageReduced2.Dispose();
                ho_ImageReduced2 = ExpTmpOutVar_0;
              }
            }
            hv_ColumnTM.Dispose(); hv_Row.Dispose();
            DF_EdgePoint_TM(ho_ImageReduced2, hv_TmpCtrl_EdgePointIndex, hv_TmpCtrl_MaskWidth, 
                out hv_ColumnTM, out hv_Row);
            ho_GrayImageEdge_LR.Dispose();
            HOperatorSet.GenRegionPoints(out ho_GrayImageEdge_LR, hv_Row, hv_ColumnTM);
          }
          else
          {
            ho_TmpCtrl_ImageEdge_Thr.Dispose();
            HOperatorSet.ScaleImage(ho_ImageReduced2, out ho_TmpCtrl_ImageEdge_Thr, 
                hv_TmpCtrl_AmpThr, 0);
            ho_GrayImageEdge_LR.Dispose();
            DF_EdgePoint_ThrLR(ho_TmpCtrl_ImageEdge_Thr, out ho_GrayImageEdge_LR, "T", hv_Index, 
                -3, 0);
          }
          break;
      }
      // With AmpThr > 0 regions are sorted descending, so the first one is nearest the bottom or
      // right. Otherwise they are sorted ascending, so the first is nearest the top or left, as in
      // DF_EdgePoint. The axis comes from type: "column" for "x", "row" for anything else.
      if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
      {
        hv_pointOrder.Dispose();
        hv_pointOrder = "false";
      }
      else
      {
        hv_pointOrder.Dispose();
        hv_pointOrder = "true";
      }
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_GrayImageEdge_LR, out hv_Number);
      ho_grayimread2_2.Dispose();
      // Merging all edge regions gives one total area, so a single test decides between picking a
      // found region and falling back to a box corner. The merged region serves only this test.
      HOperatorSet.Union1(ho_GrayImageEdge_LR, out ho_grayimread2_2);
      hv_Area1.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
      HOperatorSet.AreaCenter(ho_grayimread2_2, out hv_Area1, out hv_Row3, out hv_Column3);
      // Area1 > 0 means at least one edge region holds a pixel, whichever helper produced it.
      if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          // Regions are ordered by their first point along the axis in hv_type, in the direction
          // set by hv_pointOrder.
          HOperatorSet.SortRegion(ho_GrayImageEdge_LR, out ExpTmpOutVar_0, "first_point", 
              hv_pointOrder, hv_type);
          ho_GrayImageEdge_LR.Dispose();
          ho_GrayImageEdge_LR = ExpTmpOutVar_0;
        }
        {
          HObject ExpTmpOutVar_0;
          // SelectObj counts from 1, so this keeps only the first region after sorting.
          HOperatorSet.SelectObj(ho_GrayImageEdge_LR, out ExpTmpOutVar_0, 1);
          ho_GrayImageEdge_LR.Dispose();
          ho_GrayImageEdge_LR = ExpTmpOutVar_0;
        }
        hv_Area2.Dispose(); hv_rr.Dispose(); hv_cc.Dispose();
        // The area centre of that region gives the point in crop coordinates. It can be fractional
        // when the region has more than one pixel.
        HOperatorSet.AreaCenter(ho_GrayImageEdge_LR, out hv_Area2, out hv_rr, out hv_cc);
      }
      else
      {
        // With no edge area, the point falls on a box corner in crop coordinates. MaxAmp is 0 or 1
        // when AmpThr > 0, 2 for "x" otherwise, and 3 for other axes otherwise. For a box with
        // Row1 = 100, Row2 = 200, Column1 = 40 and Column2 = 90, cases 0 and 1 give (100, 50), the
        // bottom-right corner; case 2 gives (100, 0), the bottom-left; and case 3 gives (0, 50),
        // the top-right.
        switch ((int)(hv_TmpCtrl_MaxAmp))
        {
          case 0:
            hv_rr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_rr = hv_Row2 - hv_Row1;
            }
            hv_cc.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_cc = hv_Column2 - hv_Column1;
            }
            break;
          case 1:
            hv_rr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_rr = hv_Row2 - hv_Row1;
            }
            hv_cc.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_cc = hv_Column2 - hv_Column1;
            }
            break;
          case 2:
            hv_rr.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_rr = hv_Row2 - hv_Row1;
            }
            hv_cc.Dispose();
            hv_cc = 0;
            break;
          case 3:
            hv_rr.Dispose();
            hv_rr = 0;
            hv_cc.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              hv_cc = hv_Column2 - hv_Column1;
            }
            break;
        }
      }
      hv_EdgePointRow.Dispose();
      // Adding the box's top-left corner maps the crop-relative point back to full-image
      // coordinates. With Row1 = 100 and Column1 = 40, a crop point (12.5, 7) becomes (112.5, 47),
      // and the fallback corner (100, 50) becomes (200, 90).
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_EdgePointRow = hv_rr + hv_Row1;
      }
      hv_EdgePointCol.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_EdgePointCol = hv_cc + hv_Column1;
      }
      // The normal exit releases every named iconic and control local. EdgePointRow and
      // EdgePointCol stay with the caller.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImageReduced1.Dispose();
      ho_ImageReduced2.Dispose();
      ho_grayimread2_1.Dispose();
      ho_GrayImageEdge_LR.Dispose();
      ho_TmpCtrl_ImageEdge_Thr.Dispose();
      ho_grayimread2_2.Dispose();

      hv_width.Dispose();
      hv_height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_NumC.Dispose();
      hv_ch.Dispose();
      hv_Index.Dispose();
      hv_directMeasure.Dispose();
      hv_type.Dispose();
      hv_TmpCtrl_MaxAmp.Dispose();
      hv_TmpCtrl_EdgePointIndex.Dispose();
      hv_TmpCtrl_MaskWidth.Dispose();
      hv_TmpCtrl_AmpThr.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_AreaEdge.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_ColumnTM.Dispose();
      hv_pointOrder.Dispose();
      hv_Number.Dispose();
      hv_Area1.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Area2.Dispose();
      hv_rr.Dispose();
      hv_cc.Dispose();

      return;
    }

    catch (HalconException HDevExpDefaultException)
    {
      // A HALCON error anywhere in the try block releases the same locals and is rethrown to the
      // caller. The output tuples are left as they stood when the error occurred.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImageReduced1.Dispose();
      ho_ImageReduced2.Dispose();
      ho_grayimread2_1.Dispose();
      ho_GrayImageEdge_LR.Dispose();
      ho_TmpCtrl_ImageEdge_Thr.Dispose();
      ho_grayimread2_2.Dispose();

      hv_width.Dispose();
      hv_height.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_NumC.Dispose();
      hv_ch.Dispose();
      hv_Index.Dispose();
      hv_directMeasure.Dispose();
      hv_type.Dispose();
      hv_TmpCtrl_MaxAmp.Dispose();
      hv_TmpCtrl_EdgePointIndex.Dispose();
      hv_TmpCtrl_MaskWidth.Dispose();
      hv_TmpCtrl_AmpThr.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_AreaEdge.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_ColumnTM.Dispose();
      hv_pointOrder.Dispose();
      hv_Number.Dispose();
      hv_Area1.Dispose();
      hv_Row3.Dispose();
      hv_Column3.Dispose();
      hv_Area2.Dispose();
      hv_rr.Dispose();
      hv_cc.Dispose();

      throw HDevExpDefaultException;
    }
  }




}
