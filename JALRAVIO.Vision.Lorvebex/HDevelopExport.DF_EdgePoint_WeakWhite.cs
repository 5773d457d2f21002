/*
 * Finds one edge point of a selected region in an image and returns it in full-image row and
 * column coordinates. The region is clipped to the image, and its bounding box is cut out as a
 * sub-image. One channel and a threshold are picked: fixed for images with fewer than three
 * channels, otherwise by CalEdgePointSelChannel. MoveAngle, the box position and EdgeMode then
 * decide whether candidate edge regions come from CalEdgePointMeasureLR/UD, CalEdgePointThrLR or
 * DF_EdgePoint_Cross. The candidates are sorted along one axis and the centroid of the first one
 * is taken. If no candidate has pixels, a corner of the crop chosen by the branch is used instead,
 * and the crop's offset is then added back.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Returns 0 and 0 when the clipped region has no usable bounding box. On a HalconException every
  /// local is released and the exception is rethrown, so a caller never gets a partial result.
  /// </summary>
  public void DF_EdgePoint_WeakWhite (HObject ho_ObjectSelected, 
      HObject ho_i_Image4, HTuple hv_GridThr, HTuple hv_MoveAngle, HTuple hv_MoveDist, 
      HTuple hv_MoveDist2, HTuple hv_AmpThr, HTuple hv_EdgeMode, out HTuple hv_EdgePointRow, 
      out HTuple hv_EdgePointCol)
  {



    // Local iconic variables 

    HObject ho_ImageR = null, ho_ImageReduced;
    HObject ho_ChannelImage = null, ho_RectROI = null;
    HObject ho_FinalMeasureROI;
    HObject ho_ObjectSelected_COPY_INP_TMP;
    // Works on a separate handle, so disposing and replacing it below leaves the caller's
    // ho_ObjectSelected object alone.
    ho_ObjectSelected_COPY_INP_TMP = new HObject(ho_ObjectSelected);

    // Local control variables 

    HTuple hv_Column11 = new HTuple(), hv_Row11 = new HTuple();
    HTuple hv_Column2 = new HTuple(), hv_Row2 = new HTuple();
    HTuple hv_Channels = new HTuple(), hv_ChannelNum = new HTuple();
    HTuple hv_ThrSlv = new HTuple();
    HTuple hv_iAngle = new HTuple();
    HTuple hv_iSignDirct = new HTuple();
    HTuple hv_iMask = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple();
    HTuple hv_PointOrder = new HTuple();
    HTuple hv_Row1 = new HTuple();
    HTuple hv_Col1 = new HTuple();
    HTuple hv_ORIENT_ST = new HTuple(), hv_ORIENTATION = new HTuple();
    HTuple hv_Weld_orient_value = new HTuple();
    HTuple hv_RowEdge = new HTuple();
    HTuple hv_ColumnEdge = new HTuple();
    HTuple hv_EdgeCount = new HTuple();
    HTuple hv_Area1 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_ImageR);
    HOperatorSet.GenEmptyObj(out ho_ChannelImage);
    HOperatorSet.GenEmptyObj(out ho_RectROI);
    HOperatorSet.GenEmptyObj(out ho_FinalMeasureROI);
    hv_EdgePointRow = new HTuple();
    hv_EdgePointCol = new HTuple();
    try
    {
      {
      HObject ExpTmpOutVar_0;
      // Clipping the region to the image's domain keeps the bounding box, and so the crop below,
      // inside the image.
      HOperatorSet.Intersection(ho_ObjectSelected_COPY_INP_TMP, ho_i_Image4, out ExpTmpOutVar_0
          );
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ObjectSelected_COPY_INP_TMP = ExpTmpOutVar_0;
      }
      hv_Column11.Dispose(); hv_Row11.Dispose(); hv_Column2.Dispose(); hv_Row2.Dispose();
      // SmallestRectangle1 returns Row1, Column1, Row2, Column2 in that order. So hv_Column11
      // holds the top row, hv_Row11 the left column, hv_Column2 the bottom row and hv_Row2 the
      // right column, and all later code uses them in exactly that sense.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelected_COPY_INP_TMP, out hv_Column11, out hv_Row11,
          out hv_Column2, out hv_Row2);
      // If the bottom row or the right column is below 1, both outputs become 0 and everything is
      // released before returning, without cropping.
      if ((int)((new HTuple(hv_Column2.TupleLess(1))).TupleOr(new HTuple(hv_Row2.TupleLess(
          1)))) != 0)
      {
        hv_EdgePointRow.Dispose();
        hv_EdgePointRow = 0;
        hv_EdgePointCol.Dispose();
        hv_EdgePointCol = 0;
        ho_ObjectSelected_COPY_INP_TMP.Dispose();
        ho_ImageReduced.Dispose();
        ho_ImageR.Dispose();
        ho_ChannelImage.Dispose();
        ho_RectROI.Dispose();
        ho_FinalMeasureROI.Dispose();

        hv_Column11.Dispose();
        hv_Row11.Dispose();
        hv_Column2.Dispose();
        hv_Row2.Dispose();
        hv_Channels.Dispose();
        hv_ChannelNum.Dispose();
        hv_ThrSlv.Dispose();
        hv_iAngle.Dispose();
        hv_iSignDirct.Dispose();
        hv_RowEdge.Dispose();
        hv_ColumnEdge.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Weld_orient_value.Dispose();
        hv_ORIENT_ST.Dispose();
        hv_ORIENTATION.Dispose();
        hv_PointOrder.Dispose();
        hv_iMask.Dispose();
        hv_EdgeCount.Dispose();
        hv_Area1.Dispose();
        hv_Row1.Dispose();
        hv_Col1.Dispose();

        return;
      }
      using (new HDevDisposeHelper())
      {
      ho_ImageReduced.Dispose();
      // Crops from the top-left corner with width = right column minus left column and height =
      // bottom row minus top row. For example, a box with top 100, left 50, bottom 300 and right
      // 450 gives a crop at (100, 50) that is 400 wide and 200 high.
      HOperatorSet.CropPart(ho_i_Image4, out ho_ImageReduced, hv_Column11, hv_Row11, 
          hv_Row2 - hv_Row11, hv_Column2 - hv_Column11);
      }
      hv_Channels.Dispose();
      HOperatorSet.CountChannels(ho_ImageReduced, out hv_Channels);
      // Images with fewer than three channels use channel 1 with a fixed threshold of 230.
      if ((int)(new HTuple(hv_Channels.TupleLess(3))) != 0)
      {
        hv_ChannelNum.Dispose();
        hv_ChannelNum = 1;
        hv_ThrSlv.Dispose();
        hv_ThrSlv = 230;
        ho_ImageR.Dispose();
        HOperatorSet.AccessChannel(ho_ImageReduced, out ho_ImageR, hv_ChannelNum);
      }
      else
      {
        hv_ChannelNum.Dispose();
        hv_ChannelNum = -1;
        ho_ImageR.Dispose();
        HOperatorSet.AccessChannel(ho_ImageReduced, out ho_ImageR, 3);
        ho_ChannelImage.Dispose();
        HOperatorSet.AccessChannel(ho_ImageReduced, out ho_ChannelImage, 1);
        //*\u63d0\u53d6\u5bf9\u5e94\u663e\u793a\u7684\u901a\u9053\u548c\u9608\u503c
        //*\u53ea\u4ece\u9ed1\u767d\u6216\u8005\u5f69\u8272\u56fe\u50cf\u4e2d\u9009\u4e00\u4e2a\u9ed1\u767d\u6216\u8005\u5f69\u8272\u4f5c\u4e3a\u9009\u62e9\u901a\u9053
        hv_ChannelNum.Dispose(); hv_ThrSlv.Dispose();
        // For three or more channels, channel 3 and channel 1 are passed with the box bounds, and
        // CalEdgePointSelChannel sets both hv_ChannelNum and hv_ThrSlv. The -1 above is replaced
        // by its output.
        CalEdgePointSelChannel(ho_ImageR, ho_ChannelImage, hv_Column2, hv_Column11, hv_Row2,
            hv_Row11, out hv_ChannelNum, out hv_ThrSlv);
      }
      //*\u88c1\u526a\u611f\u5174\u8da3\u91cf\u6d4b\u901a\u9053\u56fe\u50cf
      ho_ImageR.Dispose();
      // Re-reads the chosen channel so that every branch below works on it; in the single-channel
      // case this reads channel 1 again.
      HOperatorSet.AccessChannel(ho_ImageReduced, out ho_ImageR, hv_ChannelNum);
      // MoveAngle "x" makes the final sort order regions by column first. Any other value orders
      // them by row first.
      if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
      {
        hv_iAngle.Dispose();
        hv_iAngle = "column";
        // A right column beyond 2660 selects the "R" side. iSignDirct 2 picks the crop's
        // bottom-left corner if no edge is found.
        if ((int)(new HTuple(hv_Row2.TupleGreater(2660))) != 0)
        {
          hv_iSignDirct.Dispose();
          hv_iSignDirct = 2;
          // EdgeMode "M" measures the edge directly. "T" thresholds and falls back to measuring.
          // Any other mode uses DF_EdgePoint_Cross.
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            CalEdgePointMeasureLR(ho_ImageR, out ho_RectROI, "R", out hv_RowEdge, out hv_ColumnEdge);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_RectROI.Dispose();
            // The last two arguments are 0 and -3 here. The other three sides pass 0/3, -3/0 and
            // 3/0.
            CalEdgePointThrLR(ho_ImageR, out ho_RectROI, hv_EdgeMode, hv_ThrSlv,
                0, -3);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RectROI, out hv_Area, out hv_Row, out hv_Column);
            // An empty threshold result falls back to measuring on the same side. Only ho_RectROI
            // is used afterwards, so the edge tuples set by the measure call are not read.
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
              CalEdgePointMeasureLR(ho_ImageR, out ho_RectROI, "R", out hv_RowEdge, out hv_ColumnEdge);
            }
          }
          else
          {
            // A top row below 2000 asks for the "D" direction, and any other top row asks for "U".
            if ((int)(new HTuple(hv_Column11.TupleLess(2000))) != 0)
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "y";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "R";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "D";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            else
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "y";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "R";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "U";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            ho_RectROI.Dispose();
            // Builds point regions with the cross routine's hv_RowEdge as rows and hv_PointOrder
            // as columns.
            HOperatorSet.GenRegionPoints(out ho_RectROI, hv_RowEdge, hv_PointOrder);
          }
        }
        else
        {
          // Left side: iSignDirct 0 falls back to the crop's bottom-right corner.
          hv_iSignDirct.Dispose();
          hv_iSignDirct = 0;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            CalEdgePointMeasureLR(ho_ImageR, out ho_RectROI, "L", out hv_RowEdge, out hv_ColumnEdge);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_RectROI.Dispose();
            CalEdgePointThrLR(ho_ImageR, out ho_RectROI, hv_EdgeMode, hv_ThrSlv,
                0, 3);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RectROI, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
              CalEdgePointMeasureLR(ho_ImageR, out ho_RectROI, "L", out hv_RowEdge, out hv_ColumnEdge);
            }
          }
          else
          {
            // On this side, a top row above 2000 gives "U" and any other top row gives "D".
            if ((int)(new HTuple(hv_Column11.TupleGreater(2000))) != 0)
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "y";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "L";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "U";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            else
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "y";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "L";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "D";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            ho_RectROI.Dispose();
            HOperatorSet.GenRegionPoints(out ho_RectROI, hv_RowEdge, hv_PointOrder);
          }
        }
      }
      else
      {
        hv_iAngle.Dispose();
        hv_iAngle = "row";
        // A bottom row beyond 2600 selects the "D" side. iSignDirct 1 also falls back to the
        // bottom-right corner.
        if ((int)(new HTuple(hv_Column2.TupleGreater(2600))) != 0)
        {
          hv_iSignDirct.Dispose();
          hv_iSignDirct = 1;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            CalEdgePointMeasureUD(ho_ImageR, out ho_RectROI, "D", out hv_RowEdge, out hv_ColumnEdge);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_RectROI.Dispose();
            CalEdgePointThrLR(ho_ImageR, out ho_RectROI, hv_EdgeMode, hv_ThrSlv,
                -3, 0);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RectROI, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
              CalEdgePointMeasureUD(ho_ImageR, out ho_RectROI, "D", out hv_RowEdge, out hv_ColumnEdge);
            }
          }
          else
          {
            // A left column below 2000 asks for the "R" direction, and any other left column asks
            // for "L".
            if ((int)(new HTuple(hv_Row11.TupleLess(2000))) != 0)
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "x";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "D";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "R";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            else
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "x";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "D";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "L";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            ho_RectROI.Dispose();
            HOperatorSet.GenRegionPoints(out ho_RectROI, hv_RowEdge, hv_PointOrder);
          }
        }
        else
        {
          hv_iSignDirct.Dispose();
          // Top side: iSignDirct 3 falls back to the crop's top-right corner.
          hv_iSignDirct = 3;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
            CalEdgePointMeasureUD(ho_ImageR, out ho_RectROI, "U", out hv_RowEdge, out hv_ColumnEdge);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_RectROI.Dispose();
            CalEdgePointThrLR(ho_ImageR, out ho_RectROI, hv_EdgeMode, hv_ThrSlv,
                3, 0);
            hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
            HOperatorSet.AreaCenter(ho_RectROI, out hv_Area, out hv_Row, out hv_Column);
            if ((int)(new HTuple(hv_Area.TupleLess(1))) != 0)
            {
              ho_RectROI.Dispose(); hv_RowEdge.Dispose(); hv_ColumnEdge.Dispose();
              CalEdgePointMeasureUD(ho_ImageR, out ho_RectROI, "U", out hv_RowEdge, out hv_ColumnEdge);
            }
          }
          else
          {
            if ((int)(new HTuple(hv_Row11.TupleLess(2000))) != 0)
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "x";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "U";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "R";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            else
            {
              hv_Weld_orient_value.Dispose();
              hv_Weld_orient_value = "x";
              hv_ORIENT_ST.Dispose();
              hv_ORIENT_ST = "U";
              hv_ORIENTATION.Dispose();
              hv_ORIENTATION = "L";
              hv_PointOrder.Dispose(); hv_RowEdge.Dispose();
              DF_EdgePoint_Cross(ho_ImageR, hv_Weld_orient_value, hv_ORIENT_ST, hv_ORIENTATION,
                  out hv_PointOrder, out hv_RowEdge);
            }
            ho_RectROI.Dispose();
            HOperatorSet.GenRegionPoints(out ho_RectROI, hv_RowEdge, hv_PointOrder);
          }
        }
      }
      
      
      
      
      // The sort order for SortRegion is set here. A positive AmpThr sorts in decreasing order, so
      // the region picked is the last one along the axis; zero or a negative AmpThr sorts in
      // increasing order.
      if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
      {
        hv_iMask.Dispose();
        hv_iMask = "false";
      }
      else
      {
        hv_iMask.Dispose();
        hv_iMask = "true";
      }
      hv_EdgeCount.Dispose();
      HOperatorSet.CountObj(ho_RectROI, out hv_EdgeCount);
      ho_FinalMeasureROI.Dispose();
      // The union is only used to test whether any candidate has pixels. Its area is 0 when all
      // candidates are empty or there are none.
      HOperatorSet.Union1(ho_RectROI, out ho_FinalMeasureROI);
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_FinalMeasureROI, out hv_Area, out hv_Row, out hv_Column);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        {
        HObject ExpTmpOutVar_0;
        // Sorts by each region's first point, with hv_iAngle choosing the primary axis and
        // hv_iMask the direction.
        HOperatorSet.SortRegion(ho_RectROI, out ExpTmpOutVar_0, "first_point", hv_iMask, hv_iAngle);
        ho_RectROI.Dispose();
        ho_RectROI = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectObj(ho_RectROI, out ExpTmpOutVar_0, 1);
        ho_RectROI.Dispose();
        ho_RectROI = ExpTmpOutVar_0;
        }
        hv_Area1.Dispose(); hv_Row1.Dispose(); hv_Col1.Dispose();
        // The centroid of the selected region, still in crop coordinates.
        HOperatorSet.AreaCenter(ho_RectROI, out hv_Area1, out hv_Row1, out hv_Col1);
      }
      else
      {
        // No edge pixels were found, so a crop corner is used. For a crop 400 wide and 200 high,
        // cases 0 and 1 give (200, 400), case 2 gives (200, 0) and case 3 gives (0, 400).
        switch (hv_iSignDirct.I)
        {
          case 0:
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = hv_Column2 - hv_Column11;
            }
            hv_Col1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Col1 = hv_Row2 - hv_Row11;
            }
            break;
          case 1:
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = hv_Column2 - hv_Column11;
            }
            hv_Col1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Col1 = hv_Row2 - hv_Row11;
            }
            break;
          case 2:
            hv_Row1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Row1 = hv_Column2 - hv_Column11;
            }
            hv_Col1.Dispose();
            hv_Col1 = 0;
            break;
          case 3:
            hv_Row1.Dispose();
            hv_Row1 = 0;
            hv_Col1.Dispose();
            using (new HDevDisposeHelper())
            {
              hv_Col1 = hv_Row2 - hv_Row11;
            }
            break;
        }
      }
      hv_EdgePointRow.Dispose();
      using (new HDevDisposeHelper())
      {
        // Shifts back to image coordinates by adding the crop origin. A local point (20.5, 30) in
        // a crop at (100, 50) becomes (120.5, 80).
        hv_EdgePointRow = hv_Row1 + hv_Column11;
      }
      hv_EdgePointCol.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_EdgePointCol = hv_Col1 + hv_Row11;
      }
      // Releases all HALCON objects and tuples before returning. Only the two outputs stay alive
      // for the caller.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImageReduced.Dispose();
      ho_ImageR.Dispose();
      ho_ChannelImage.Dispose();
      ho_RectROI.Dispose();
      ho_FinalMeasureROI.Dispose();

      hv_Column11.Dispose();
      hv_Row11.Dispose();
      hv_Column2.Dispose();
      hv_Row2.Dispose();
      hv_Channels.Dispose();
      hv_ChannelNum.Dispose();
      hv_ThrSlv.Dispose();
      hv_iAngle.Dispose();
      hv_iSignDirct.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Weld_orient_value.Dispose();
      hv_ORIENT_ST.Dispose();
      hv_ORIENTATION.Dispose();
      hv_PointOrder.Dispose();
      hv_iMask.Dispose();
      hv_EdgeCount.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Col1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // The same cleanup as the normal path runs here, so nothing leaks when an operator throws.
      ho_ObjectSelected_COPY_INP_TMP.Dispose();
      ho_ImageReduced.Dispose();
      ho_ImageR.Dispose();
      ho_ChannelImage.Dispose();
      ho_RectROI.Dispose();
      ho_FinalMeasureROI.Dispose();

      hv_Column11.Dispose();
      hv_Row11.Dispose();
      hv_Column2.Dispose();
      hv_Row2.Dispose();
      hv_Channels.Dispose();
      hv_ChannelNum.Dispose();
      hv_ThrSlv.Dispose();
      hv_iAngle.Dispose();
      hv_iSignDirct.Dispose();
      hv_RowEdge.Dispose();
      hv_ColumnEdge.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Weld_orient_value.Dispose();
      hv_ORIENT_ST.Dispose();
      hv_ORIENTATION.Dispose();
      hv_PointOrder.Dispose();
      hv_iMask.Dispose();
      hv_EdgeCount.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Col1.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
