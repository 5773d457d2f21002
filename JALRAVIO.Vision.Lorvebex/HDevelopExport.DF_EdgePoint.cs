/*
 * Finds one edge point of a selected region and returns it in full-image coordinates. DF_EdgePoint
 * clips the region to the image, crops the image to the region's bounding box, picks one channel,
 * and then finds candidate edge regions in the crop with a helper chosen by hv_EdgeMode:
 * DF_EdgePoint_MeasureLR or DF_EdgePoint_MeasureUD for "M", DF_EdgePoint_ThrLR with a measure
 * fallback for "T", and DF_EdgePoint_TM for any other value. hv_MoveAngle and the box position
 * decide which side is searched and along which axis candidates are sorted. The centroid of the
 * first sorted candidate, or a box corner when no candidate has area, is shifted by the crop
 * origin to give hv_EdgePointRow and hv_EdgePointCol.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// On a normal return both outputs hold one point: (0, 0) when the clipped region's box ends
  /// above row 1 or left of column 1, otherwise a position in full-image pixels. hv_AmpThr only
  /// picks the sort direction, and hv_MoveAngle is compared with "x" only, so any other value takes
  /// the row-wise branch. HALCON errors are rethrown after all locals are released.
  /// </summary>
  public void DF_EdgePoint (HObject ho_ObjectSelected, HObject ho_i_Image4, 
      HTuple hv_GridThr, HTuple hv_MoveAngle, HTuple hv_MoveDist, HTuple hv_MoveDist2, 
      HTuple hv_AmpThr, HTuple hv_EdgeMode, out HTuple hv_EdgePointRow, out HTuple hv_EdgePointCol)
  {



    // Local iconic variables 

    HObject ho_ImagePart, ho_Channel;
    HObject ho_Channel1, ho_Region, ho_RegionUnion;
    // The intersection below disposes and replaces this working object, so it is kept apart from
    // the caller's ho_ObjectSelected handle.
    HObject ho_ObjectSelected_COPY_INP_TMP;
    ho_ObjectSelected_COPY_INP_TMP = new HObject(ho_ObjectSelected);

    // Local control variables 

    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Channels = new HTuple();
    HTuple hv_ChannelModel = new HTuple(), hv_UsedChannel = new HTuple();
    HTuple hv_SortOrDER = new HTuple(), hv_Number = new HTuple();
    HTuple hv_EdgeRow = new HTuple(), hv_EdgeCol = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_EdgeColTM = new HTuple();
    HTuple hv_TMParam1 = new HTuple(), hv_TMParam2 = new HTuple();
    HTuple hv_RowC = new HTuple(), hv_RegionNum = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Area2 = new HTuple();
    HTuple hv_Area3 = new HTuple(), hv_AreaSel = new HTuple();
    HTuple hv_DeltaHeight = new HTuple(), hv_DeltaWidth = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImagePart);
    HOperatorSet.GenEmptyObj(out ho_Channel);
    HOperatorSet.GenEmptyObj(out ho_Channel1);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    hv_EdgePointRow = new HTuple();
    hv_EdgePointCol = new HTuple();
    try
    {
      {
      HObject ExpTmpOutVar_0;
      // The image is used as a region here, so the selected region is clipped to the image domain
      // before its box is measured.
      HOperatorSet.Intersection(ho_ObjectSelected_COPY_INP_TMP, ho_i_Image4, out ExpTmpOutVar_0
          );
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ObjectSelected_COPY_INP_TMP = ExpTmpOutVar_0;
      }
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      // The four values are the inclusive corners of the clipped region and set both the crop
      // window and the offset added back at the end.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelected_COPY_INP_TMP, out hv_Row1, out hv_Column1, 
          out hv_Row2, out hv_Column2);
      // A box whose bottom row or right column is below 1 ends the search at once, leaving the
      // point at (0, 0).
      if ((int)((new HTuple(hv_Row2.TupleLess(1))).TupleOr(new HTuple(hv_Column2.TupleLess(
          1)))) != 0)
      {
        // This early exit must release every local itself, because the cleanup at the end of the
        // try block is never reached from here.
        hv_EdgePointRow.Dispose();
        hv_EdgePointRow = 0;
        hv_EdgePointCol.Dispose();
        hv_EdgePointCol = 0;
        ho_ObjectSelected_COPY_INP_TMP.Dispose();
        ho_ImagePart.Dispose();
        ho_Channel.Dispose();
        ho_Channel1.Dispose();
        ho_Region.Dispose();
        ho_RegionUnion.Dispose();

        hv_Row1.Dispose();
        hv_Column1.Dispose();
        hv_Row2.Dispose();
        hv_Column2.Dispose();
        hv_Channels.Dispose();
        hv_ChannelModel.Dispose();
        hv_UsedChannel.Dispose();
        hv_SortOrDER.Dispose();
        hv_Number.Dispose();
        hv_EdgeRow.Dispose();
        hv_EdgeCol.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_EdgeColTM.Dispose();
        hv_TMParam1.Dispose();
        hv_TMParam2.Dispose();
        hv_RowC.Dispose();
        hv_RegionNum.Dispose();
        hv_Area1.Dispose();
        hv_Area2.Dispose();
        hv_Area3.Dispose();
        hv_AreaSel.Dispose();
        hv_DeltaHeight.Dispose();
        hv_DeltaWidth.Dispose();

        return;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImagePart.Dispose();
        // Width and height span the inclusive box corners. For example, Row1 100 and Row2 149
        // give height 50. All results inside ImagePart are relative to (Row1, Column1).
        HOperatorSet.CropPart(ho_i_Image4, out ho_ImagePart, hv_Row1, hv_Column1, 
            (hv_Column2 - hv_Column1) + 1, (hv_Row2 - hv_Row1) + 1);
      }
      hv_Channels.Dispose();
      // The channel count decides whether DF_EdgePoint_SelChannel takes part in picking the
      // channel.
      HOperatorSet.CountChannels(ho_ImagePart, out hv_Channels);
      // With fewer than 3 channels the first channel is used and 230 is the hv_UsedChannel value
      // later passed to DF_EdgePoint_ThrLR.
      if ((int)(new HTuple(hv_Channels.TupleLess(3))) != 0)
      {
        hv_ChannelModel.Dispose();
        hv_ChannelModel = 1;
        hv_UsedChannel.Dispose();
        hv_UsedChannel = 230;
      }
      else
      {
        hv_ChannelModel.Dispose();
        hv_ChannelModel = -1;
        ho_Channel.Dispose();
        // Channels 3 and 1 of the crop, together with the box corners, are handed to
        // DF_EdgePoint_SelChannel, which returns both the channel index and hv_UsedChannel.
        HOperatorSet.AccessChannel(ho_ImagePart, out ho_Channel, 3);
        ho_Channel1.Dispose();
        HOperatorSet.AccessChannel(ho_ImagePart, out ho_Channel1, 1);
        hv_ChannelModel.Dispose(); hv_UsedChannel.Dispose();
        DF_EdgePoint_SelChannel(ho_Channel, ho_Channel1, hv_Row2, hv_Row1, hv_Column2,
            hv_Column1, out hv_ChannelModel, out hv_UsedChannel);
      }
      ho_Channel.Dispose();
      // Only this single channel reaches the edge helpers; ho_Channel is released first because
      // AccessChannel allocates a new object.
      HOperatorSet.AccessChannel(ho_ImagePart, out ho_Channel, hv_ChannelModel);
      // For "x" candidates are sorted by column and the left or right side is searched; every
      // other value sorts by row and searches up or down.
      if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
      {
        hv_SortOrDER.Dispose();
        hv_SortOrDER = "column";
        // A box reaching past column 2660 takes the "R" side; hv_Number 2 records that side for
        // the corner fallback further down.
        if ((int)(new HTuple(hv_Column2.TupleGreater(2660))) != 0)
        {
          hv_Number.Dispose();
          hv_Number = 2;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_Region.Dispose();
            hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
            DF_EdgePoint_MeasureLR(ho_Channel, out ho_Region, "R", out hv_EdgeRow, out hv_EdgeCol);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_Region.Dispose();
            // The last two arguments are (0, -3) here, (0, 3) for the left side, (-3, 0) for "D"
            // and (3, 0) for "U"; hv_EdgeMode is always "T" at this call.
            DF_EdgePoint_ThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_UsedChannel, 
                0, -3);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
            // When thresholding yields no pixels, the measure helper for the same side rebuilds
            // ho_Region, and only ho_Region is read by the later steps.
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_Region.Dispose();
              hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
              DF_EdgePoint_MeasureLR(ho_Channel, out ho_Region, "R", out hv_EdgeRow, out hv_EdgeCol);
            }
          }
          else
          {
            // The TM parameter pairs depend on whether the box starts above row 2000; a box
            // starting exactly at row 2000 takes the second pair.
            if ((int)(new HTuple(hv_Row1.TupleLess(2000))) != 0)
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "01";
              hv_TMParam1[1] = "00";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "00";
              hv_TMParam2[1] = "10";
            }
            else
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "01";
              hv_TMParam1[1] = "00";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "00";
              hv_TMParam2[1] = "01";
            }
            hv_EdgeColTM.Dispose(); hv_EdgeRow.Dispose();
            // DF_EdgePoint_TM returns columns before rows, while GenRegionPoints takes rows first,
            // so the arguments are swapped to make one-pixel regions at the found points.
            DF_EdgePoint_TM(ho_Channel, hv_TMParam1, hv_TMParam2, out hv_EdgeColTM, out hv_EdgeRow);
            ho_Region.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Region, hv_EdgeRow, hv_EdgeColTM);
          }
        }
        else
        {
          hv_Number.Dispose();
          // hv_Number 0 marks the left side, chosen whenever Column2 is 2660 or less.
          hv_Number = 0;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_Region.Dispose();
            hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
            DF_EdgePoint_MeasureLR(ho_Channel, out ho_Region, "L", out hv_EdgeRow, out hv_EdgeCol);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_Region.Dispose();
            DF_EdgePoint_ThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_UsedChannel, 
                0, 3);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_Region.Dispose();
              hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
              DF_EdgePoint_MeasureLR(ho_Channel, out ho_Region, "L", out hv_EdgeRow, out hv_EdgeCol);
            }
          }
          else
          {
            // This side tests Row1 greater than 2000, the reverse of the right side, so at exactly
            // 2000 the left side gets ("00","10") as its second pair while the right side gets
            // ("00","01").
            if ((int)(new HTuple(hv_Row1.TupleGreater(2000))) != 0)
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "10";
              hv_TMParam1[1] = "00";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "00";
              hv_TMParam2[1] = "01";
            }
            else
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "10";
              hv_TMParam1[1] = "00";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "00";
              hv_TMParam2[1] = "10";
            }
            hv_EdgeColTM.Dispose(); hv_EdgeRow.Dispose();
            DF_EdgePoint_TM(ho_Channel, hv_TMParam1, hv_TMParam2, out hv_EdgeColTM, out hv_EdgeRow);
            ho_Region.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Region, hv_EdgeRow, hv_EdgeColTM);
          }
        }
      }
      else
      {
        hv_SortOrDER.Dispose();
        hv_SortOrDER = "row";
        // A box reaching past row 2600 takes the "D" side and hv_Number 1; otherwise the "U" side
        // and hv_Number 3 are used.
        if ((int)(new HTuple(hv_Row2.TupleGreater(2600))) != 0)
        {
          hv_Number.Dispose();
          hv_Number = 1;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_Region.Dispose();
            hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
            DF_EdgePoint_MeasureUD(ho_Channel, out ho_Region, "D", out hv_EdgeRow, out hv_EdgeCol);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_Region.Dispose();
            DF_EdgePoint_ThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_UsedChannel, 
                -3, 0);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_Region.Dispose();
              hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
              DF_EdgePoint_MeasureUD(ho_Channel, out ho_Region, "D", out hv_EdgeRow, out hv_EdgeCol);
            }
          }
          else
          {
            // Both vertical sides pick their TM pair by Column1 against 2000, using the same
            // comparison.
            if ((int)(new HTuple(hv_Column1.TupleLess(2000))) != 0)
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "00";
              hv_TMParam1[1] = "01";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "10";
              hv_TMParam2[1] = "00";
            }
            else
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "00";
              hv_TMParam1[1] = "01";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "01";
              hv_TMParam2[1] = "00";
            }
            hv_EdgeColTM.Dispose(); hv_EdgeRow.Dispose();
            DF_EdgePoint_TM(ho_Channel, hv_TMParam1, hv_TMParam2, out hv_EdgeColTM, out hv_EdgeRow);
            ho_Region.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Region, hv_EdgeRow, hv_EdgeColTM);
          }
        }
        else
        {
          hv_Number.Dispose();
          hv_Number = 3;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_Region.Dispose();
            hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
            DF_EdgePoint_MeasureUD(ho_Channel, out ho_Region, "U", out hv_EdgeRow, out hv_EdgeCol);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_Region.Dispose();
            DF_EdgePoint_ThrLR(ho_Channel, out ho_Region, hv_EdgeMode, hv_UsedChannel, 
                3, 0);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_Region.Dispose();
              hv_EdgeRow.Dispose(); hv_EdgeCol.Dispose();
              DF_EdgePoint_MeasureUD(ho_Channel, out ho_Region, "U", out hv_EdgeRow, out hv_EdgeCol);
            }
          }
          else
          {
            if ((int)(new HTuple(hv_Column1.TupleLess(2000))) != 0)
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "00";
              hv_TMParam1[1] = "10";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "10";
              hv_TMParam2[1] = "00";
            }
            else
            {
              hv_TMParam1.Dispose();
              hv_TMParam1 = new HTuple();
              hv_TMParam1[0] = "00";
              hv_TMParam1[1] = "10";
              hv_TMParam2.Dispose();
              hv_TMParam2 = new HTuple();
              hv_TMParam2[0] = "01";
              hv_TMParam2[1] = "00";
            }
            hv_EdgeColTM.Dispose(); hv_EdgeRow.Dispose();
            DF_EdgePoint_TM(ho_Channel, hv_TMParam1, hv_TMParam2, out hv_EdgeColTM, out hv_EdgeRow);
            ho_Region.Dispose();
            HOperatorSet.GenRegionPoints(out ho_Region, hv_EdgeRow, hv_EdgeColTM);
          }
        }
      }
      // hv_RowC is the order argument of SortRegion: "false" sorts descending when hv_AmpThr is
      // positive, "true" sorts ascending for zero or negative values, so the selected candidate
      // lies at the far or near end of the sort axis.
      if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
      {
        hv_RowC.Dispose();
        hv_RowC = "false";
      }
      else
      {
        hv_RowC.Dispose();
        hv_RowC = "true";
      }
      hv_RegionNum.Dispose();
      HOperatorSet.CountObj(ho_Region, out hv_RegionNum);
      ho_RegionUnion.Dispose();
      // The union's area tells whether any candidate holds pixels; no candidates, or only empty
      // ones, give 0 and lead to the corner fallback.
      HOperatorSet.Union1(ho_Region, out ho_RegionUnion);
      hv_Area1.Dispose(); hv_Area2.Dispose(); hv_Area3.Dispose();
      HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area1, out hv_Area2, out hv_Area3);
      if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        // Candidates are ordered by each region's first point along hv_SortOrDER, and SelectObj
        // then keeps just the first one, so exactly one region is measured.
        HOperatorSet.SortRegion(ho_Region, out ExpTmpOutVar_0, "first_point", hv_RowC, 
            hv_SortOrDER);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectObj(ho_Region, out ExpTmpOutVar_0, 1);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        hv_AreaSel.Dispose(); hv_DeltaHeight.Dispose(); hv_DeltaWidth.Dispose();
        // The centroid comes back in crop coordinates and is kept as the offset from the box
        // origin.
        HOperatorSet.AreaCenter(ho_Region, out hv_AreaSel, out hv_DeltaHeight, out hv_DeltaWidth);
      }
      else
      {
        // Every branch above sets hv_Number to 0, 1, 2 or 3, so one case always assigns both
        // offsets.
        int caseIndex = hv_Number.I;
        switch (caseIndex)
        {
        // Cases 0 and 1 both give the bottom-right corner (Row2, Column2).
        case 0:
          hv_DeltaHeight.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaHeight = hv_Row2 - hv_Row1;
          }
          hv_DeltaWidth.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaWidth = hv_Column2 - hv_Column1;
          }
          break;
        case 1:
          hv_DeltaHeight.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaHeight = hv_Row2 - hv_Row1;
          }
          hv_DeltaWidth.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaWidth = hv_Column2 - hv_Column1;
          }
          break;
        // For example, with Row1 100, Row2 149, Column1 2700 and Column2 2799, case 2 gives
        // offsets 49 and 0, which becomes the point (149, 2700).
        case 2:
          hv_DeltaHeight.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaHeight = hv_Row2 - hv_Row1;
          }
          hv_DeltaWidth.Dispose();
          hv_DeltaWidth = 0;
          break;
        // Case 3 gives the top-right corner (Row1, Column2).
        case 3:
          hv_DeltaHeight.Dispose();
          hv_DeltaHeight = 0;
          hv_DeltaWidth.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_DeltaWidth = hv_Column2 - hv_Column1;
          }
          break;
        }
      }
      hv_EdgePointRow.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Adding the box origin maps crop offsets back to the full image; a centroid of (12.5,
        // 30.0) with Row1 100 and Column1 2700 gives (112.5, 2730.0).
        hv_EdgePointRow = hv_DeltaHeight + hv_Row1;
      }
      hv_EdgePointCol.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_EdgePointCol = hv_DeltaWidth + hv_Column1;
      }
      // Normal exit releases every iconic and control local; the outputs are not disposed because
      // the caller owns them.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImagePart.Dispose();
      ho_Channel.Dispose();
      ho_Channel1.Dispose();
      ho_Region.Dispose();
      ho_RegionUnion.Dispose();

      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Channels.Dispose();
      hv_ChannelModel.Dispose();
      hv_UsedChannel.Dispose();
      hv_SortOrDER.Dispose();
      hv_Number.Dispose();
      hv_EdgeRow.Dispose();
      hv_EdgeCol.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_EdgeColTM.Dispose();
      hv_TMParam1.Dispose();
      hv_TMParam2.Dispose();
      hv_RowC.Dispose();
      hv_RegionNum.Dispose();
      hv_Area1.Dispose();
      hv_Area2.Dispose();
      hv_Area3.Dispose();
      hv_AreaSel.Dispose();
      hv_DeltaHeight.Dispose();
      hv_DeltaWidth.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error all locals are released and the same exception is rethrown, leaving the
      // outputs as set before the failure.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImagePart.Dispose();
      ho_Channel.Dispose();
      ho_Channel1.Dispose();
      ho_Region.Dispose();
      ho_RegionUnion.Dispose();

      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Channels.Dispose();
      hv_ChannelModel.Dispose();
      hv_UsedChannel.Dispose();
      hv_SortOrDER.Dispose();
      hv_Number.Dispose();
      hv_EdgeRow.Dispose();
      hv_EdgeCol.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_EdgeColTM.Dispose();
      hv_TMParam1.Dispose();
      hv_TMParam2.Dispose();
      hv_RowC.Dispose();
      hv_RegionNum.Dispose();
      hv_Area1.Dispose();
      hv_Area2.Dispose();
      hv_Area3.Dispose();
      hv_AreaSel.Dispose();
      hv_DeltaHeight.Dispose();
      hv_DeltaWidth.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
