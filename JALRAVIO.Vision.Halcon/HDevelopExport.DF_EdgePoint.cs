/*
 * Finds one edge point of a part inside a selected region and returns it in full-image
 * coordinates. DF_EdgePoint clips the region to the image, crops to the region's bounding box,
 * picks a gray channel, and chooses one of four sides from MoveAngle and from where the box lies
 * in the frame. For each side, EdgeMode "M" uses DF_EdgePoint_MeasureLR or DF_EdgePoint_MeasureUD,
 * and "T" uses DF_EdgePoint_ThrLR with a measure fallback. Other modes run an in-line chain of
 * opening, thresholding, Sobel filtering and morphology that ends in one point. The point comes
 * from the first sorted object of the result region, or from a crop corner when that region is
 * empty, and is then shifted back by the crop's origin.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// ObjectSelected is the region to search and i_Image4 the full image. MoveAngle "x" selects the
  /// left or right search, and any other value selects the upper or lower one. EdgeMode picks "M",
  /// "T" or the in-line search, and AmpThr only decides the sort order at the end. EdgePointRow and
  /// EdgePointCol come back in full-image coordinates. Both are 0 when the clipped region's box
  /// ends before row 1 or column 1.
  /// </summary>
  public void DF_EdgePoint(HObject ho_ObjectSelected, HObject ho_i_Image4, HTuple hv_GridThr, 
      HTuple hv_MoveAngle, HTuple hv_MoveDist, HTuple hv_MoveDist2, HTuple hv_AmpThr, 
      HTuple hv_EdgeMode, out HTuple hv_EdgePointRow, out HTuple hv_EdgePointCol)
  {



    // Local iconic variables 

    HObject ho_Th_Region=null, ho_i_Channel1=null, ho_i_Channel4=null;
    // The ho_ variables hold HALCON images and regions in native memory. Each one is disposed
    // right before an operator writes a new object into it, so the object it held before is
    // released at that point.
    HObject ho_EdgeRegion=null, ho_i_Image5=null, ho_i_MR_Image=null;
    HObject ho_i_Image9_test=null, ho_i_Image11=null, ho_i_Image2_zo=null;
    HObject ho_i_Image8=null, ho_i_Image12=null, ho_i_Image10=null;
    HObject ho_i_Image7=null, ho_i_Image13=null;
    HObject ho_i_Region13=null, ho_i_Regions2=null, ho_i_Image3_dil=null;
    HObject ho_i_Region14_dil=null, ho_EdgeRegion_dil=null, ho_SelectedRegions1=null;
    HObject ho_i_RegionUnion=null, ho_ObjectSelected1=null;

    // Local control variables 

    HTuple hv_i_Row = new HTuple(), hv_i_Column = new HTuple(), hv_i_Row2 = new HTuple();
    // The hv_ tuples start out as empty tuples. This lets the unconditional Dispose calls in the
    // early return, the normal return and the catch block act on a valid object, even for tuples
    // the branch taken never assigned.
    HTuple hv_i_Column2 = new HTuple(), hv_i_Channels = new HTuple(), hv_Channel = new HTuple();
    HTuple hv_GrayThr = new HTuple();
    HTuple hv_EdgeDirection = new HTuple(), hv_width = new HTuple(), hv_height = new HTuple();
    HTuple hv_MR_Angle = new HTuple();
    HTuple hv_Area_MR_Region = new HTuple(), hv_Row_MR_Region = new HTuple();
    HTuple hv_Column_MR_Region = new HTuple(), hv_Dis = new HTuple(), hv_directT = new HTuple();
    HTuple hv_DisRow = new HTuple(), hv_DisColumn = new HTuple();
    // Reg_* first box the largest bright blob. After the second SmallestRectangle1 they box the
    // 21-row strip taken from its top or bottom. All coordinates in these tuples are relative to
    // the crop.
    HTuple hv_Reg_Row = new HTuple(), hv_Reg_Column = new HTuple();
    HTuple hv_Reg_Row2 = new HTuple(), hv_Reg_Column2 = new HTuple();
    // Line_* box the long horizontal edge run found by the row-gradient step. When that run is
    // missing, they box the part of the blob that lies inside the search band.
    HTuple hv_Line_Row = new HTuple(), hv_Line_Column = new HTuple();
    HTuple hv_Line_Row2 = new HTuple(), hv_Line_Column2 = new HTuple();
    // Part_* box the blob inside the search band. The branches that read them place the point at
    // one end of this box, at its middle row.
    HTuple hv_Part_Row = new HTuple(), hv_Part_Column = new HTuple();
    HTuple hv_Part_Row2 = new HTuple(), hv_Part_Column2 = new HTuple();
    // MR_Row and MR_Column carry the chosen point in crop coordinates until GenRegionPoints turns
    // it into EdgeRegion. On the "M" and "T" paths they are written only by the measure helper
    // calls.
    HTuple hv_MR_Row = new HTuple();
    HTuple hv_MR_Column = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Th_Region);
    HOperatorSet.GenEmptyObj(out ho_i_Channel1);
    HOperatorSet.GenEmptyObj(out ho_i_Channel4);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegion);
    HOperatorSet.GenEmptyObj(out ho_i_Image5);
    HOperatorSet.GenEmptyObj(out ho_i_MR_Image);
    HOperatorSet.GenEmptyObj(out ho_i_Image9_test);
    HOperatorSet.GenEmptyObj(out ho_i_Image11);
    HOperatorSet.GenEmptyObj(out ho_i_Image2_zo);
    HOperatorSet.GenEmptyObj(out ho_i_Image8);
    HOperatorSet.GenEmptyObj(out ho_i_Image12);
    HOperatorSet.GenEmptyObj(out ho_i_Image10);
    HOperatorSet.GenEmptyObj(out ho_i_Image7);
    HOperatorSet.GenEmptyObj(out ho_i_Image13);
    HOperatorSet.GenEmptyObj(out ho_i_Region13);
    HOperatorSet.GenEmptyObj(out ho_i_Regions2);
    HOperatorSet.GenEmptyObj(out ho_i_Image3_dil);
    HOperatorSet.GenEmptyObj(out ho_i_Region14_dil);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegion_dil);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_i_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
    // Assigning both outputs before the try meets C#'s rule that out parameters are set before a
    // normal return. They are replaced on the early return and again at the end.
    hv_EdgePointRow = new HTuple();
    hv_EdgePointCol = new HTuple();
    try
    {
      //寻找边界的起始点和终止点
      //转换输入数据


      ho_ObjectSelected1.Dispose();
      // Intersecting the selected region with i_Image4 keeps the bounding box taken next inside
      // the image. ObjectSelected1 is reused near the end for the union of the edge regions.
      HOperatorSet.Intersection(ho_ObjectSelected, ho_i_Image4, out ho_ObjectSelected1
          );

      hv_i_Row.Dispose(); hv_i_Column.Dispose(); hv_i_Row2.Dispose(); hv_i_Column2.Dispose();
      // The box corners are inclusive: Row/Column is the top-left pixel and Row2/Column2 the
      // bottom-right one. They fix the crop below, and Row/Column is added back to the
      // crop-relative result at the end.
      HOperatorSet.SmallestRectangle1(ho_ObjectSelected1, out hv_i_Row, out hv_i_Column, 
          out hv_i_Row2, out hv_i_Column2);
      // A bottom-right corner above row 1 or left of column 1 ends the search at once, with both
      // outputs set to 0. For example, a box ending at column 0 qualifies whatever its rows are.
      // TupleLess gives a 0/1 tuple, TupleOr joins the two, and the int cast turns the result into
      // the C# condition; every if below uses this form.
      if ((int)((new HTuple(hv_i_Row2.TupleLess(1))).TupleOr(new HTuple(hv_i_Column2.TupleLess(
          1)))) != 0)
      {
        hv_EdgePointRow.Dispose();
        hv_EdgePointRow = 0;
        hv_EdgePointCol.Dispose();
        hv_EdgePointCol = 0;
        // This early path repeats the full clean-up of the normal return, because it leaves before
        // reaching it.
        ho_ObjectSelected1.Dispose();
        ho_Th_Region.Dispose();
        ho_i_Channel1.Dispose();
        ho_i_Channel4.Dispose();
        ho_EdgeRegion.Dispose();
        ho_i_Image5.Dispose();
        ho_i_MR_Image.Dispose();
        ho_i_Image9_test.Dispose();
        ho_i_Image11.Dispose();
        ho_i_Image2_zo.Dispose();
        ho_i_Image8.Dispose();
        ho_i_Image12.Dispose();
        ho_i_Image10.Dispose();
        ho_i_Image7.Dispose();
        ho_i_Image13.Dispose();
        ho_i_Region13.Dispose();
        ho_i_Regions2.Dispose();
        ho_i_Image3_dil.Dispose();
        ho_i_Region14_dil.Dispose();
        ho_EdgeRegion_dil.Dispose();
        ho_SelectedRegions1.Dispose();
        ho_i_RegionUnion.Dispose();

        hv_i_Row.Dispose();
        hv_i_Column.Dispose();
        hv_i_Row2.Dispose();
        hv_i_Column2.Dispose();
        hv_i_Channels.Dispose();
        hv_Channel.Dispose();
        hv_GrayThr.Dispose();
        hv_EdgeDirection.Dispose();
        hv_width.Dispose();
        hv_height.Dispose();
        hv_MR_Angle.Dispose();
        hv_Area_MR_Region.Dispose();
        hv_Row_MR_Region.Dispose();
        hv_Column_MR_Region.Dispose();
        hv_Dis.Dispose();
        hv_DisRow.Dispose();
        hv_DisColumn.Dispose();
        hv_Reg_Row.Dispose();
        hv_Reg_Column.Dispose();
        hv_Reg_Row2.Dispose();
        hv_Reg_Column2.Dispose();
        hv_Line_Row.Dispose();
        hv_Line_Column.Dispose();
        hv_Line_Row2.Dispose();
        hv_Line_Column2.Dispose();
        hv_Part_Row.Dispose();
        hv_Part_Column.Dispose();
        hv_Part_Row2.Dispose();
        hv_Part_Column2.Dispose();
        hv_directT.Dispose();
        hv_MR_Row.Dispose();
        hv_MR_Column.Dispose();

        return;
      }




      // HDevDisposeHelper gathers the temporary tuples made by the arithmetic in the arguments,
      // such as Column2 - Column + 1, and frees them when the using block ends. The same wrapper
      // surrounds each tuple expression later in the method.
      using (new HDevDisposeHelper())
      {
        ho_i_Image5.Dispose();
        // Width and height span the inclusive box corners. For example, columns 100..199 give a
        // crop 100 wide. All results below are relative to this crop and are shifted back at the
        // end.
        HOperatorSet.CropPart(ho_i_Image4, out ho_i_Image5, hv_i_Row, hv_i_Column, 
            (hv_i_Column2 - hv_i_Column) + 1, (hv_i_Row2 - hv_i_Row) + 1);
      }
      hv_i_Channels.Dispose();
      // The channel count of the crop decides how the working channel is picked. Fewer than three
      // channels means channel 1 with GrayThr 230; three or more lets DF_EdgePoint_SelChannel
      // decide.
      HOperatorSet.CountChannels(ho_i_Image5, out hv_i_Channels);
      //选择通道
      if ((int)(new HTuple(hv_i_Channels.TupleLess(3))) != 0)
      {
        hv_Channel.Dispose();
        hv_Channel = 1;
        hv_GrayThr.Dispose();
        // GrayThr is read only by DF_EdgePoint_ThrLR in mode "T". The in-line search uses its own
        // fixed thresholds of 188, 128 or 90.
        hv_GrayThr = 230;
      }
      else
      {
        hv_Channel.Dispose();
        hv_Channel = -1;
        ho_i_Channel1.Dispose();
        // Channels 3 and 1 of the crop are extracted and passed to DF_EdgePoint_SelChannel
        // together with the box corners, in the order Row2, Row, Column2, Column. That helper
        // writes both Channel and GrayThr.
        HOperatorSet.AccessChannel(ho_i_Image5, out ho_i_Channel1, 3);
        ho_i_Channel4.Dispose();
        HOperatorSet.AccessChannel(ho_i_Image5, out ho_i_Channel4, 1);
        hv_Channel.Dispose(); hv_GrayThr.Dispose();
        DF_EdgePoint_SelChannel(ho_i_Channel1, ho_i_Channel4, hv_i_Row2, hv_i_Row, 
            hv_i_Column2, hv_i_Column, out hv_Channel, out hv_GrayThr);
      }
      //提取被测区域
      hv_width.Dispose(); hv_height.Dispose();
      // Width and height come from the full image, not the crop, so the half-frame tests below ask
      // where the selected box sits in the whole picture. With a width of 4000, for example, a box
      // ending at column 2100 is handled as the right side.
      HOperatorSet.GetImageSize(ho_i_Image4, out hv_width, out hv_height);
      ho_i_MR_Image.Dispose();
      // MR_Image is the single chosen channel of the crop. Every search below, the helper calls
      // included, works on it, so all their coordinates are relative to the crop.
      HOperatorSet.AccessChannel(ho_i_Image5, out ho_i_MR_Image, hv_Channel);
      // MoveAngle "x" searches the left or right side and sorts candidates along columns at the
      // end. Any other value takes the row branch and sorts along rows.
      if ((int)(new HTuple(hv_MoveAngle.TupleEqual("x"))) != 0)
      {
        hv_EdgeDirection.Dispose();
        hv_EdgeDirection = "column";
        // A box whose right column passes the middle of the frame is the right side and sets
        // directT to 2; any other box is the left side with directT 0. directT is read only by the
        // corner fallback at the end.
        if ((int)(new HTuple(hv_i_Column2.TupleGreater(hv_width / 2))) != 0)
        {
          hv_directT.Dispose();
          hv_directT = 2;
          // Mode "M" leaves the search to DF_EdgePoint_MeasureLR with side "R". Only the
          // EdgeRegion it returns feeds the final sort.
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
            DF_EdgePoint_MeasureLR(ho_i_MR_Image, out ho_EdgeRegion, "R", out hv_MR_Row, 
                out hv_MR_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_EdgeRegion.Dispose();
            // Mode "T" asks DF_EdgePoint_ThrLR for an edge region built from GrayThr. The last two
            // arguments differ per side: 0 and -3 here, 0 and 3 on the left, -1 and 0 on the lower
            // side, and 1 and 0 on the upper side.
            DF_EdgePoint_ThrLR(ho_i_MR_Image, out ho_EdgeRegion, hv_EdgeMode, hv_GrayThr, 
                0, -3);

            hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeRegion, out hv_Area_MR_Region, out hv_Row_MR_Region, 
                out hv_Column_MR_Region);
            // An area below 1 means the thresholding found nothing. The measure helper for the
            // same side then replaces the empty region, so the final step works on its result
            // instead.
            if ((int)(new HTuple(hv_Area_MR_Region.TupleLess(1))) != 0)
            {
              //如果没有识别主极性
              ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_i_MR_Image, out ho_EdgeRegion, "R", out hv_MR_Row, 
                  out hv_MR_Column);
            }
          }
          else
          {
            // Any other mode runs the in-line search. On the right side, the box's top row is
            // compared with half the frame height. The upper case follows the bright blob's bottom
            // edge, and the lower case follows its top edge.
            if ((int)(new HTuple(hv_i_Row.TupleLess(hv_height / 2))) != 0)
            {

              ho_i_Image9_test.Dispose();
              // A gray opening with an 11 by 11 rectangle removes bright details the mask cannot
              // fit into. The threshold and the gradients below therefore see only the larger
              // bright areas.
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );
              ho_Th_Region.Dispose();
              // Gray values from 188 to 255 in the opened image form the candidate part. If no
              // pixel qualifies, the else branch at the end of this block takes the centroid of
              // the image domain.
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 188, 255);

              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                // Of all connected bright components, only the one with the largest area is kept.
                // FillUp then closes its holes, so the bounding boxes below follow its outer
                // outline.
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // This is a band of 21 rows, Reg_Row2 - 20 through Reg_Row2, across the blob's
                  // full width. Cutting the blob with it and boxing again gives the columns the
                  // blob covers along its bottom. For a blob box of rows 30..230, the band covers
                  // rows 210..230.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row2 - 20, hv_Reg_Column, 
                      hv_Reg_Row2, hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The edge search band spans 50 rows above and below the bottom strip's last
                  // row. It runs from 20 columns left of that strip to column 9000, so for a crop
                  // up to 9000 columns wide it reaches the right border.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row2 - 50, hv_Reg_Column - 20, 
                      hv_Reg_Row2 + 50, 9000);
                }


                ho_i_Image11.Dispose();
                // The 3 by 3 y Sobel measures gray change from row to row in the opened image.
                // Only responses from -255 to -40 are kept, which is a single sign of strong
                // change. Cutting them with the search band limits them to the blob's bottom edge.
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                    -40);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                // Closing with an 11-wide, 1-high rectangle bridges short gaps along each row. The
                // 17-wide opening then removes any horizontal run shorter than 17 pixels, so only
                // long horizontal edge pieces remain.
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 17, 
                    1);
                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                // More than 100 pixels of long horizontal edge count as a straight edge and are
                // boxed as Line_*. With 100 or fewer, the else branch boxes the blob inside the
                // search band instead.
                if ((int)(new HTuple(hv_Dis.TupleGreater(100))) != 0)
                {
                  //判定为水平线
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);


                  ho_i_Image11.Dispose();
                  // The x Sobel measures change from column to column. Responses from 40 to 255
                  // are closed with a 1-wide, 11-high rectangle and opened with a 1 by 5 one. What
                  // remains are vertical edge runs at least 5 rows tall, which can mark where the
                  // straight edge stops sideways.
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 40, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // This is a small window at the left end of the line: rows Line_Row2 - 20 to
                    // Line_Row2 and columns Line_Column - 5 to Line_Column + 2, eight columns
                    // wide. The centroid of any vertical edge pixels inside it becomes the point.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column - 5, 
                        hv_Line_Row2, hv_Line_Column + 2);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                  // The centroid from AreaCenter can be fractional, and it is used as it is for
                  // MR_Row and MR_Column.
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    //通过扩大线的区域实现筛选主极性位置
                    ho_EdgeRegion_dil.Dispose();
                    // An empty window is widened by 275 columns on each side through a 551 by 1
                    // dilation; a window at columns 95..102 becomes columns -180..377. Only the
                    // largest vertical-edge component of the whole crop is then intersected with
                    // it.
                    HOperatorSet.DilationRectangle1(ho_i_Region13, out ho_EdgeRegion_dil, 
                        551, 1);
                    ho_i_Region13.Dispose();
                    // CopyObj(1, -1) copies every object of the dilated window into Region13, so
                    // the widened window takes the place of the small one.
                    ho_i_Region13 = ho_EdgeRegion_dil.CopyObj(1, -1);
                    ho_i_Image3_dil.Dispose();
                    HOperatorSet.Connection(ho_i_Image12, out ho_i_Image3_dil);
                    ho_SelectedRegions1.Dispose();
                    // With max_area, only the single largest of the connected vertical-edge pieces
                    // takes part in the intersection that follows.
                    HOperatorSet.SelectShapeStd(ho_i_Image3_dil, out ho_SelectedRegions1, 
                        "max_area", 70);
                    ho_i_Image10.Dispose();
                    HOperatorSet.Intersection(ho_i_Region13, ho_SelectedRegions1, out ho_i_Image10
                        );
                    hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                    HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                    if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                    {
                      hv_MR_Column.Dispose();
                      hv_MR_Column = new HTuple(hv_DisColumn);
                      hv_MR_Row.Dispose();
                      hv_MR_Row = new HTuple(hv_DisRow);
                    }
                    else
                    {
                      // If the widened window is empty too, the point falls back to one column
                      // left of the line's left end, at the line's middle row. Line rows 118..122
                      // with left column 40 give (120, 39).
                      hv_MR_Column.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        hv_MR_Column = hv_Line_Column - 1;
                      }
                      hv_MR_Row.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                      }
                    }
                  }
                }
                else
                {
                  //判定为斜线
                  ho_i_Image10.Dispose();
                  // With 100 or fewer edge pixels, the blob part inside the search band is boxed
                  // as Line_*. The vertical-edge window is then placed at that box's bottom-left
                  // corner.
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 40, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column - 5, 
                        hv_Line_Row2, hv_Line_Column + 2);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  ho_i_Image3_dil.Dispose();
                  // A 21-wide, 5-high closing merges the edge pixels found in the window into
                  // solid runs before their right ends are taken.
                  HOperatorSet.ClosingRectangle1(ho_i_Image10, out ho_i_Image3_dil, 
                      21, 5);
                  ho_i_Image7.Dispose();
                  // A copy is shifted one column left and subtracted from the original. In each
                  // row this keeps only pixels with no right neighbour, the right end of each run.
                  // A run at columns 10..14 shifts to 9..13, which leaves column 14.
                  HOperatorSet.MoveRegion(ho_i_Image3_dil, out ho_i_Image7, 0, -1);
                  ho_i_Image13.Dispose();
                  HOperatorSet.Difference(ho_i_Image3_dil, ho_i_Image7, out ho_i_Image13
                      );
                  ho_i_Image10.Dispose();
                  // CopyObj(1, -1) moves the run ends into Image10, and their centroid gives the
                  // point. With no run ends, the line-based fallback below applies.
                  ho_i_Image10 = ho_i_Image13.CopyObj(1, -1);
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      // This fallback is one column left of the box's left end, at the box's
                      // middle row, the same rule as in the straight-edge case.
                      hv_MR_Column = hv_Line_Column - 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                // No pixel in the crop reached the bright threshold. AreaCenter on the opened
                // image measures its domain, so the domain's centroid becomes the point and Dis
                // receives its area.
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }
            else
            {
              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 188, 255);
              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // In the lower case the strip is the blob's top 21 rows, Reg_Row to Reg_Row +
                  // 20, so the search follows the blob's upper edge.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row, hv_Reg_Column, hv_Reg_Row + 20, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The search band spans 50 rows above and below the top strip's first row and
                  // reaches 20 columns past the strip on both sides. For a strip over columns
                  // 100..400, that is columns 80..420.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row - 50, hv_Reg_Column - 20, 
                      hv_Reg_Row + 50, hv_Reg_Column2 + 20);
                }

                {
                  HObject ExpTmpOutVar_0;
                  // Factor 1 and offset 0 map each gray value to itself; the matching step on the
                  // left side uses 1.5. The temporary output variable lets the old image be
                  // disposed only after the new one exists.
                  HOperatorSet.ScaleImage(ho_i_Image9_test, out ExpTmpOutVar_0, 1, 0);
                  ho_i_Image9_test.Dispose();
                  ho_i_Image9_test = ExpTmpOutVar_0;
                }
                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                // Here the positive band from 30 to 255 is kept. It has the opposite sign to the
                // -255 to -40 band used at the blob's bottom, and a lower limit.
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 30, 255);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                // The same 11-wide closing and 17-wide opening as in the upper case are followed
                // by the same test for more than 100 pixels.
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 17, 
                    1);

                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(100))) != 0)
                {

                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 40, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The vertical-edge window sits at the top-left of the line: rows Line_Row to
                    // Line_Row + 20 and columns Line_Column - 15 to Line_Column + 25, 41 columns
                    // wide.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row, hv_Line_Column - 15, 
                        hv_Line_Row + 20, hv_Line_Column + 25);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    // The fallback again widens the window by 275 columns on each side and
                    // intersects it with the largest vertical-edge component.
                    ho_EdgeRegion_dil.Dispose();
                    HOperatorSet.DilationRectangle1(ho_i_Region13, out ho_EdgeRegion_dil, 
                        551, 1);
                    ho_i_Region13.Dispose();
                    ho_i_Region13 = ho_EdgeRegion_dil.CopyObj(1, -1);
                    ho_i_Image3_dil.Dispose();
                    HOperatorSet.Connection(ho_i_Image12, out ho_i_Image3_dil);
                    ho_SelectedRegions1.Dispose();
                    HOperatorSet.SelectShapeStd(ho_i_Image3_dil, out ho_SelectedRegions1, 
                        "max_area", 70);
                    ho_i_Image10.Dispose();
                    HOperatorSet.Intersection(ho_i_Region13, ho_SelectedRegions1, out ho_i_Image10
                        );
                    hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                    HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                    if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                    {
                      hv_MR_Column.Dispose();
                      hv_MR_Column = new HTuple(hv_DisColumn);
                      hv_MR_Row.Dispose();
                      hv_MR_Row = new HTuple(hv_DisRow);
                    }
                    else
                    {
                      hv_MR_Column.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        // The last fallback is one column left of the line's left end, at the
                        // line's middle row.
                        hv_MR_Column = hv_Line_Column - 1;
                      }
                      hv_MR_Row.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                      }
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);

                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 40, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // In the band-blob case, the same 41-column window is placed at that box's
                    // top-left.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row, hv_Line_Column - 15, 
                        hv_Line_Row + 20, hv_Line_Column + 25);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  ho_i_Image3_dil.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image10, out ho_i_Image3_dil, 
                      21, 5);
                  ho_i_Image7.Dispose();
                  // As in the upper case, subtracting a copy shifted one column left keeps the
                  // right end of each run in the closed window.
                  HOperatorSet.MoveRegion(ho_i_Image3_dil, out ho_i_Image7, 0, -1);
                  ho_i_Image13.Dispose();
                  HOperatorSet.Difference(ho_i_Image3_dil, ho_i_Image7, out ho_i_Image13
                      );
                  ho_i_Image10.Dispose();
                  ho_i_Image10 = ho_i_Image13.CopyObj(1, -1);

                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Column = hv_Line_Column - 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                // No bright pixel here either: the centroid of the opened image's domain becomes
                // the point.
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }

            ho_EdgeRegion.Dispose();
            // GenRegionPoints turns MR_Row and MR_Column into EdgeRegion. The in-line search thus
            // reaches the final sort in the same form as the helper results.
            HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_MR_Row, hv_MR_Column);
          }
        }
        else
        {
          hv_directT.Dispose();
          // Left side: directT 0 selects the crop's bottom-right corner in the fallback at the
          // end.
          hv_directT = 0;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
            // Mode "M" calls DF_EdgePoint_MeasureLR with side "L", and only the region it returns
            // is used afterwards.
            DF_EdgePoint_MeasureLR(ho_i_MR_Image, out ho_EdgeRegion, "L", out hv_MR_Row, 
                out hv_MR_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_EdgeRegion.Dispose();
            // Mode "T" passes 0 and 3 as the last two arguments here. On an empty result, the "L"
            // measure helper takes over.
            DF_EdgePoint_ThrLR(ho_i_MR_Image, out ho_EdgeRegion, hv_EdgeMode, hv_GrayThr, 
                0, 3);

            hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeRegion, out hv_Area_MR_Region, out hv_Row_MR_Region, 
                out hv_Column_MR_Region);
            if ((int)(new HTuple(hv_Area_MR_Region.TupleLess(1))) != 0)
            {
              ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
              DF_EdgePoint_MeasureLR(ho_i_MR_Image, out ho_EdgeRegion, "L", out hv_MR_Row, 
                  out hv_MR_Column);
            }
          }
          else
          {
            // The left side splits on a fixed row instead of half the frame height. A box whose
            // top row is greater than 2000 follows the blob's top edge; any other box follows its
            // bottom edge.
            if ((int)(new HTuple(hv_i_Row.TupleGreater(2000))) != 0)
            {
              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 188, 255);
              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // The strip is the blob's first 21 rows, so this case looks at the blob's upper
                  // edge.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row, hv_Reg_Column, hv_Reg_Row + 20, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The band runs from column 0 to 20 columns past the strip's right end, and
                  // covers 50 rows above and below the strip's first row.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row - 50, 0, 
                      hv_Reg_Row + 50, hv_Reg_Column2 + 20);
                }

                {
                  HObject ExpTmpOutVar_0;
                  // Gray values are multiplied by 1.5 before the gradients are taken; in a byte
                  // image, every value from 170 up ends at 255.
                  HOperatorSet.ScaleImage(ho_i_Image9_test, out ExpTmpOutVar_0, 1.5, 0);
                  ho_i_Image9_test.Dispose();
                  ho_i_Image9_test = ExpTmpOutVar_0;
                }
                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                // Only positive y responses from 40 up are kept, then closed with an 11-wide
                // rectangle and opened with a 7-wide one. Horizontal runs of 7 pixels therefore
                // survive, shorter than the 17 needed on the right side.
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 40, 255);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 7, 
                    1);

                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                // Any remaining pixel counts as a line here, unlike the more-than-100 test on the
                // right side.
                if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // Negative x responses from -40 down mark vertical edges of the other sign than
                  // on the right side. They get the same 1 by 11 closing and 1 by 5 opening.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -40);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The window sits at the right end of the line and just below it: rows
                    // Line_Row2 to Line_Row2 + 20, columns Line_Column2 - 5 to Line_Column2 + 25.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2, hv_Line_Column2 - 5, 
                        hv_Line_Row2 + 20, hv_Line_Column2 + 25);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    ho_EdgeRegion_dil.Dispose();
                    // An empty window is widened by 275 columns on each side and intersected with
                    // the largest vertical-edge component of the crop.
                    HOperatorSet.DilationRectangle1(ho_i_Region13, out ho_EdgeRegion_dil, 
                        551, 1);
                    ho_i_Region13.Dispose();
                    ho_i_Region13 = ho_EdgeRegion_dil.CopyObj(1, -1);
                    ho_i_Image3_dil.Dispose();
                    HOperatorSet.Connection(ho_i_Image12, out ho_i_Image3_dil);
                    ho_SelectedRegions1.Dispose();
                    HOperatorSet.SelectShapeStd(ho_i_Image3_dil, out ho_SelectedRegions1, 
                        "max_area", 70);
                    ho_i_Image10.Dispose();
                    HOperatorSet.Intersection(ho_i_Region13, ho_SelectedRegions1, 
                        out ho_i_Image10);
                    hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                    HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                        out hv_DisColumn);
                    if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                    {
                      hv_MR_Column.Dispose();
                      hv_MR_Column = new HTuple(hv_DisColumn);
                      hv_MR_Row.Dispose();
                      hv_MR_Row = new HTuple(hv_DisRow);
                    }
                    else
                    {
                      hv_MR_Column.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        // The fallback point lies one column right of the line's right end, at the
                        // line's middle row. Line rows 50..54 with right column 300 give (52,
                        // 301).
                        hv_MR_Column = hv_Line_Column2 + 1;
                      }
                      hv_MR_Row.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                      }
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  // Part_* and Line_* below both box the same intersection of the search band with
                  // the blob, so they hold equal values.
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, 
                      out hv_Line_Column, out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -40);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The 31-column window is placed just below the band-blob box, at its right
                    // end.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2, 
                        hv_Line_Column2 - 5, hv_Line_Row2 + 20, hv_Line_Column2 + 25);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  ho_i_Image3_dil.Dispose();
                  // This closing uses a 21-wide, 3-high rectangle, not the 21 by 5 one of the
                  // right side.
                  HOperatorSet.ClosingRectangle1(ho_i_Image10, out ho_i_Image3_dil, 
                      21, 3);
                  ho_i_Image7.Dispose();
                  // A copy shifted one column right is subtracted, which keeps the left end of
                  // each run; a run at columns 10..14 shifts to 11..15, leaving column 10. The 1
                  // by 5 opening then keeps only run ends stacked at least 5 rows high.
                  HOperatorSet.MoveRegion(ho_i_Image3_dil, out ho_i_Image7, 0, 
                      1);
                  ho_i_Image13.Dispose();
                  HOperatorSet.Difference(ho_i_Image3_dil, ho_i_Image7, out ho_i_Image13
                      );
                  ho_i_Image10.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image13, out ho_i_Image10, 
                      1, 5);
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Column = hv_Line_Column2 + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }

                  // The point for this branch is the right end of the Part box at its middle row.
                  // Part rows 40..60 with right column 310 give (50, 310).
                  hv_MR_Column.Dispose();
                  hv_MR_Column = new HTuple(hv_Part_Column2);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                // No bright pixel: the centroid of the opened image's domain becomes the point.
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }
            else
            {
              // Boxes whose top row is at most 2000 follow the blob's bottom edge on the opened
              // image, with no gray scaling.
              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 188, 255);
              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // The strip is the blob's last 21 rows, Reg_Row2 - 20 to Reg_Row2.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row2 - 20, hv_Reg_Column, hv_Reg_Row2, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The band covers 50 rows above and below the strip's last row, from column 0 to
                  // 20 columns past the strip's right end.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row2 - 50, 0, 
                      hv_Reg_Row2 + 50, hv_Reg_Column2 + 20);
                }


                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                // Negative y responses from -40 down are kept. They then pass the 17-wide opening
                // and the more-than-100 test, as on the right side.
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                    -40);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 17, 
                    1);

                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(100))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // The x band ends at -50, stricter than the -40 used for the left side's
                  // top-edge case.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -50);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The window ends at the line's bottom row and spans columns Line_Column2 - 2
                    // to Line_Column2 + 30, 33 columns wide at the line's right end.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column2 - 2, 
                        hv_Line_Row2, hv_Line_Column2 + 30);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    ho_EdgeRegion_dil.Dispose();
                    HOperatorSet.DilationRectangle1(ho_i_Region13, out ho_EdgeRegion_dil, 
                        551, 1);
                    ho_i_Region13.Dispose();
                    ho_i_Region13 = ho_EdgeRegion_dil.CopyObj(1, -1);
                    ho_i_Image3_dil.Dispose();
                    HOperatorSet.Connection(ho_i_Image12, out ho_i_Image3_dil);
                    ho_SelectedRegions1.Dispose();
                    HOperatorSet.SelectShapeStd(ho_i_Image3_dil, out ho_SelectedRegions1, 
                        "max_area", 70);
                    ho_i_Image10.Dispose();
                    HOperatorSet.Intersection(ho_i_Region13, ho_SelectedRegions1, 
                        out ho_i_Image10);
                    hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                    HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                        out hv_DisColumn);
                    if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                    {
                      hv_MR_Column.Dispose();
                      hv_MR_Column = new HTuple(hv_DisColumn);
                      hv_MR_Row.Dispose();
                      hv_MR_Row = new HTuple(hv_DisRow);
                    }
                    else
                    {
                      hv_MR_Column.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        // The fallback is one column right of the line's right end, at its middle
                        // row.
                        hv_MR_Column = hv_Line_Column2 + 1;
                      }
                      hv_MR_Row.Dispose();
                      using (new HDevDisposeHelper())
                      {
                        hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                      }
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  // Part_* box the band-blob intersection; Line_* are taken from the same region
                  // further down.
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -50);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);

                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  // Image10 still holds the band-blob intersection at this point, so Line_* come
                  // out equal to Part_*.
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, 
                      out hv_Line_Column, out hv_Line_Row2, out hv_Line_Column2);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The window runs from 20 rows above the Part box's top down to its bottom
                    // row, over columns Part_Column2 - 2 to Line_Column2 + 30. Part rows 40..60
                    // with right column 310 give rows 20..60 and columns 308..340.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Part_Row - 20, 
                        hv_Part_Column2 - 2, hv_Line_Row2, hv_Line_Column2 + 30);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  ho_i_Image3_dil.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image10, out ho_i_Image3_dil, 
                      21, 3);
                  ho_i_Image7.Dispose();
                  HOperatorSet.MoveRegion(ho_i_Image3_dil, out ho_i_Image7, 0, 
                      1);
                  ho_i_Image13.Dispose();
                  HOperatorSet.Difference(ho_i_Image3_dil, ho_i_Image7, out ho_i_Image13
                      );
                  ho_i_Image10.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image13, out ho_i_Image10, 
                      1, 5);
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Column = hv_Line_Column2 + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }

                  // The point for this branch is the right end of the Part box at its middle row,
                  // as in the other left-side case.
                  hv_MR_Column.Dispose();
                  hv_MR_Column = new HTuple(hv_Part_Column2);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }

            ho_EdgeRegion.Dispose();
            HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_MR_Row, hv_MR_Column);
          }
        }
      }
      else
      {
        hv_EdgeDirection.Dispose();
        // Any MoveAngle other than "x" searches the upper or lower side, and the final sort runs
        // along rows.
        hv_EdgeDirection = "row";
        // A box whose bottom row passes the middle of the frame height is the lower side (directT
        // 1); any other box is the upper side (directT 3).
        if ((int)(new HTuple(hv_i_Row2.TupleGreater(hv_height / 2))) != 0)
        {
          hv_directT.Dispose();
          hv_directT = 1;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
            // Mode "M" calls DF_EdgePoint_MeasureUD with side "D".
            DF_EdgePoint_MeasureUD(ho_i_MR_Image, out ho_EdgeRegion, "D", out hv_MR_Row, 
                out hv_MR_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {

            ho_EdgeRegion.Dispose();
            // Mode "T" passes -1 and 0 as the last two arguments. On an empty result, the "D"
            // measure helper is used.
            DF_EdgePoint_ThrLR(ho_i_MR_Image, out ho_EdgeRegion, hv_EdgeMode, hv_GrayThr, 
                -1, 0);

            hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeRegion, out hv_Area_MR_Region, out hv_Row_MR_Region, 
                out hv_Column_MR_Region);
            if ((int)(new HTuple(hv_Area_MR_Region.TupleLess(1))) != 0)
            {
              //如果没有找到区域指定边缘位置
              ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_i_MR_Image, out ho_EdgeRegion, "D", out hv_MR_Row, 
                  out hv_MR_Column);
            }
          }
          else
          {
            // The lower side splits on a fixed column: boxes starting left of column 2000 take
            // this branch, all others the next one.
            if ((int)(new HTuple(hv_i_Column.TupleLess(2000))) != 0)
            {

              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              // The bright threshold starts at 128 here, lower than the 188 used on the left and
              // right sides.
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 128, 255);

              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // The strip is the blob's first 21 rows, so the search follows its upper edge.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row, hv_Reg_Column, hv_Reg_Row + 20, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The band covers 50 rows above and below the strip's first row, from column 0
                  // to 20 columns past its right end.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row - 50, 0, 
                      hv_Reg_Row + 50, hv_Reg_Column2 + 20);
                }


                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                // Positive y responses from 50 up are kept, then closed 11 wide and opened 7 wide.
                // Any pixel left counts as a line.
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 50, 255
                    );

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 7, 
                    1);
                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);


                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // Negative x responses from -50 down are kept as vertical edges.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -50);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // An eight-column window, Line_Column2 - 2 to Line_Column2 + 5, covers the
                    // last 21 rows of the line at its right end.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column2 - 2, 
                        hv_Line_Row2, hv_Line_Column2 + 5);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      // The fallback is one column right of the line's right end, at its middle
                      // row.
                      hv_MR_Column = hv_Line_Column2 + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);
                  // Without a horizontal run there is no window step here: the point is the right
                  // end of the Part box at its middle row.
                  hv_MR_Column.Dispose();
                  hv_MR_Column = new HTuple(hv_Part_Column2);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }
            else
            {
              // Boxes starting at column 2000 or further right use a band that stays 20 columns
              // away from the strip on both sides.
              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 128, 255);
              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row, hv_Reg_Column, hv_Reg_Row + 20, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The band covers 50 rows around the top strip's first row and columns
                  // Reg_Column - 20 to Reg_Column2 + 20.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row - 50, hv_Reg_Column - 20, 
                      hv_Reg_Row + 50, hv_Reg_Column2 + 20);
                }


                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 50, 255
                    );

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 7, 
                    1);

                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // This case keeps positive x responses from 50 up, the opposite sign to the
                  // branch before.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 50, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The window covers 21 rows down from the line's top, at its left end, columns
                    // Line_Column - 5 to Line_Column + 2.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row, hv_Line_Column - 5, 
                        hv_Line_Row + 20, hv_Line_Column + 2);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      // The fallback column is Line_Column2 + 1, one past the line's right end, at
                      // the line's middle row.
                      hv_MR_Column = hv_Line_Column2 + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);
                  hv_MR_Column.Dispose();
                  // Without a horizontal run, the point is the left end of the Part box at its
                  // middle row.
                  hv_MR_Column = new HTuple(hv_Part_Column);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }

            ho_EdgeRegion.Dispose();
            HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_MR_Row, hv_MR_Column);
          }
        }
        else
        {
          hv_directT.Dispose();
          // Upper side: directT 3 selects the crop's top-right corner in the fallback at the end.
          hv_directT = 3;
          if ((int)(new HTuple(hv_EdgeMode.TupleEqual("M"))) != 0)
          {
            ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
            // Mode "M" calls DF_EdgePoint_MeasureUD with side "U".
            DF_EdgePoint_MeasureUD(ho_i_MR_Image, out ho_EdgeRegion, "U", out hv_MR_Row, 
                out hv_MR_Column);
          }
          else if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
          {
            ho_EdgeRegion.Dispose();
            // Mode "T" passes 1 and 0 as the last two arguments, falling back to the "U" measure
            // helper on an empty result.
            DF_EdgePoint_ThrLR(ho_i_MR_Image, out ho_EdgeRegion, hv_EdgeMode, hv_GrayThr, 
                1, 0);

            hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeRegion, out hv_Area_MR_Region, out hv_Row_MR_Region, 
                out hv_Column_MR_Region);
            if ((int)(new HTuple(hv_Area_MR_Region.TupleLess(1))) != 0)
            {

              ho_EdgeRegion.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
              DF_EdgePoint_MeasureUD(ho_i_MR_Image, out ho_EdgeRegion, "U", out hv_MR_Row, 
                  out hv_MR_Column);
            }
          }
          else
          {
            // The upper side splits at half the frame width. A box starting in the left half takes
            // this branch and the bright threshold of 128.
            if ((int)(new HTuple(hv_i_Column.TupleLess(hv_width / 2))) != 0)
            {

              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 128, 255);

              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  // The strip is the blob's last 21 rows, so the search follows the blob's lower
                  // edge.
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row2 - 20, hv_Reg_Column, hv_Reg_Row2, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  // The band covers 50 rows around the strip's last row, from column 0 to 20
                  // columns past its right end.
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row2 - 50, 0, 
                      hv_Reg_Row2 + 50, hv_Reg_Column2 + 20);
                }


                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                // Negative y responses from -50 down are kept, closed 11 wide and opened 7 wide.
                // Any pixel left counts as a line.
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                    -50);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 7, 
                    1);
                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);


                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // Negative x responses from -50 down are kept as vertical edges for the window
                  // at the line's right end.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                      -50);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // An eight-column window at the right end covers the line's last 21 rows.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column2 - 2, 
                        hv_Line_Row2, hv_Line_Column2 + 5);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Column = hv_Line_Column2 + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);

                  hv_MR_Column.Dispose();
                  // Without a horizontal run, the point is the right end of the Part box at its
                  // middle row.
                  hv_MR_Column = new HTuple(hv_Part_Column2);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }
            else
            {
              ho_i_Image9_test.Dispose();
              HOperatorSet.GrayOpeningRect(ho_i_MR_Image, out ho_i_Image9_test, 11, 11
                  );

              ho_Th_Region.Dispose();
              // Boxes starting in the right half use the lowest bright threshold, 90.
              HOperatorSet.Threshold(ho_i_Image9_test, out ho_Th_Region, 90, 255);
              hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
              HOperatorSet.AreaCenter(ho_Th_Region, out hv_Dis, out hv_DisRow, out hv_DisColumn);
              if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
              {
                ho_i_Regions2.Dispose();
                HOperatorSet.Connection(ho_Th_Region, out ho_i_Regions2);
                ho_SelectedRegions1.Dispose();
                HOperatorSet.SelectShapeStd(ho_i_Regions2, out ho_SelectedRegions1, "max_area", 
                    0);
                ho_i_RegionUnion.Dispose();
                HOperatorSet.FillUp(ho_SelectedRegions1, out ho_i_RegionUnion);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_RegionUnion, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region13.Dispose();
                  HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Reg_Row2 - 20, hv_Reg_Column, hv_Reg_Row2, 
                      hv_Reg_Column2);
                }
                ho_i_Regions2.Dispose();
                HOperatorSet.Intersection(ho_i_Region13, ho_i_RegionUnion, out ho_i_Regions2);
                hv_Reg_Row.Dispose(); hv_Reg_Column.Dispose(); hv_Reg_Row2.Dispose(); hv_Reg_Column2.Dispose();
                HOperatorSet.SmallestRectangle1(ho_i_Regions2, out hv_Reg_Row, out hv_Reg_Column, 
                    out hv_Reg_Row2, out hv_Reg_Column2);
                using (new HDevDisposeHelper())
                {
                  ho_i_Region14_dil.Dispose();
                  HOperatorSet.GenRectangle1(out ho_i_Region14_dil, hv_Reg_Row2 - 50, 0, 
                      hv_Reg_Row2 + 50, hv_Reg_Column2 + 20);
                }


                ho_i_Image11.Dispose();
                HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "y", 
                    3);
                ho_i_Image2_zo.Dispose();
                HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, -255, 
                    -50);

                ho_i_Image8.Dispose();
                HOperatorSet.Intersection(ho_i_Image2_zo, ho_i_Region14_dil, out ho_i_Image8
                    );

                ho_i_Image12.Dispose();
                HOperatorSet.ClosingRectangle1(ho_i_Image8, out ho_i_Image12, 11, 
                    1);
                ho_i_Image10.Dispose();
                HOperatorSet.OpeningRectangle1(ho_i_Image12, out ho_i_Image10, 7, 
                    1);

                hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, out hv_DisColumn);
                if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                {
                  hv_Line_Row.Dispose(); hv_Line_Column.Dispose(); hv_Line_Row2.Dispose(); hv_Line_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Line_Row, out hv_Line_Column, 
                      out hv_Line_Row2, out hv_Line_Column2);

                  ho_i_Image11.Dispose();
                  HOperatorSet.SobelAmp(ho_i_Image9_test, out ho_i_Image11, "x", 
                      3);
                  ho_i_Image2_zo.Dispose();
                  // Positive x responses from 50 up are kept here, the other sign from the
                  // left-half case.
                  HOperatorSet.Threshold(ho_i_Image11, out ho_i_Image2_zo, 50, 
                      255);
                  ho_i_Image8.Dispose();
                  HOperatorSet.ClosingRectangle1(ho_i_Image2_zo, out ho_i_Image8, 
                      1, 11);
                  ho_i_Image12.Dispose();
                  HOperatorSet.OpeningRectangle1(ho_i_Image8, out ho_i_Image12, 1, 
                      5);
                  using (new HDevDisposeHelper())
                  {
                    ho_i_Region13.Dispose();
                    // The window covers the line's last 21 rows at its left end, columns
                    // Line_Column - 5 to Line_Column + 2.
                    HOperatorSet.GenRectangle1(out ho_i_Region13, hv_Line_Row2 - 20, hv_Line_Column - 5, 
                        hv_Line_Row2, hv_Line_Column + 2);
                  }
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region13, ho_i_Image12, out ho_i_Image10
                      );
                  hv_Dis.Dispose(); hv_DisRow.Dispose(); hv_DisColumn.Dispose();
                  HOperatorSet.AreaCenter(ho_i_Image10, out hv_Dis, out hv_DisRow, 
                      out hv_DisColumn);
                  if ((int)(new HTuple(hv_Dis.TupleGreater(0))) != 0)
                  {
                    hv_MR_Column.Dispose();
                    hv_MR_Column = new HTuple(hv_DisColumn);
                    hv_MR_Row.Dispose();
                    hv_MR_Row = new HTuple(hv_DisRow);
                  }
                  else
                  {
                    hv_MR_Column.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      // The fallback is one column right of the line's left end, Line_Column + 1,
                      // at the line's middle row.
                      hv_MR_Column = hv_Line_Column + 1;
                    }
                    hv_MR_Row.Dispose();
                    using (new HDevDisposeHelper())
                    {
                      hv_MR_Row = 0.5 * (hv_Line_Row + hv_Line_Row2);
                    }
                  }
                }
                else
                {
                  ho_i_Image10.Dispose();
                  HOperatorSet.Intersection(ho_i_Region14_dil, ho_i_RegionUnion, 
                      out ho_i_Image10);
                  hv_Part_Row.Dispose(); hv_Part_Column.Dispose(); hv_Part_Row2.Dispose(); hv_Part_Column2.Dispose();
                  HOperatorSet.SmallestRectangle1(ho_i_Image10, out hv_Part_Row, 
                      out hv_Part_Column, out hv_Part_Row2, out hv_Part_Column2);

                  hv_MR_Column.Dispose();
                  // Without a horizontal run, the point is the left end of the Part box at its
                  // middle row.
                  hv_MR_Column = new HTuple(hv_Part_Column);
                  hv_MR_Row.Dispose();
                  using (new HDevDisposeHelper())
                  {
                    hv_MR_Row = 0.5 * (hv_Part_Row + hv_Part_Row2);
                  }
                }
              }
              else
              {
                hv_Dis.Dispose(); hv_MR_Row.Dispose(); hv_MR_Column.Dispose();
                // No bright pixel: the centroid of the opened image's domain becomes the point.
                HOperatorSet.AreaCenter(ho_i_Image9_test, out hv_Dis, out hv_MR_Row, 
                    out hv_MR_Column);
              }
            }

            ho_EdgeRegion.Dispose();
            // GenRegionPoints turns the chosen point into EdgeRegion for the final sort.
            HOperatorSet.GenRegionPoints(out ho_EdgeRegion, hv_MR_Row, hv_MR_Column);
          }
        }
      }

      // The string set here is the order argument of SortRegion below. AmpThr above 0 gives
      // "false", a decreasing order; 0 or less gives "true", an increasing order.
      if ((int)(new HTuple(hv_AmpThr.TupleGreater(0))) != 0)
      {
        hv_MR_Angle.Dispose();
        hv_MR_Angle = "false";
      }
      else
      {
        hv_MR_Angle.Dispose();
        hv_MR_Angle = "true";
      }
      hv_Channel.Dispose();
      HOperatorSet.CountObj(ho_EdgeRegion, out hv_Channel);
      ho_ObjectSelected1.Dispose();
      // Union1 merges all objects of EdgeRegion, so a single area test tells whether any pixel was
      // found. An area of 0 sends the method to the corner fallback.
      HOperatorSet.Union1(ho_EdgeRegion, out ho_ObjectSelected1);
      hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
      HOperatorSet.AreaCenter(ho_ObjectSelected1, out hv_Area_MR_Region, out hv_Row_MR_Region, 
          out hv_Column_MR_Region);
      if ((int)(new HTuple(hv_Area_MR_Region.TupleGreater(0))) != 0)
      {
        ho_i_Image13.Dispose();
        // SortRegion with "first_point" orders the objects by the first point of each, along
        // EdgeDirection: columns for left and right, rows for upper and lower. When there are
        // several candidates, AmpThr thus decides whether the smallest or the largest coordinate
        // comes first.
        HOperatorSet.SortRegion(ho_EdgeRegion, out ho_i_Image13, "first_point", hv_MR_Angle, 
            hv_EdgeDirection);
        ho_EdgeRegion.Dispose();
        // CopyObj(1, 1) keeps only the first sorted object. Its centroid, still relative to the
        // crop, becomes the result before the shift below.
        ho_EdgeRegion = ho_i_Image13.CopyObj(1, 1);
        hv_Area_MR_Region.Dispose(); hv_Row_MR_Region.Dispose(); hv_Column_MR_Region.Dispose();
        HOperatorSet.AreaCenter(ho_EdgeRegion, out hv_Area_MR_Region, out hv_Row_MR_Region, 
            out hv_Column_MR_Region);
      }
      else
      {

        // With no edge pixels, the result is a corner of the crop chosen by side. directT is set
        // on all four side paths, so one case always matches.
        switch (hv_directT.I)
        {

        case 0: 

          // Left side: the crop's bottom-right corner. A box of rows 100..299 and columns 50..149
          // gives (199, 99) here and (299, 149) after the shift below.
          hv_Row_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_MR_Region = hv_i_Row2 - hv_i_Row;
          }
          hv_Column_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_MR_Region = hv_i_Column2 - hv_i_Column;
          }
          break;

        case 1: 

          // Lower side: the same bottom-right corner as on the left side.
          hv_Row_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_MR_Region = hv_i_Row2 - hv_i_Row;
          }
          hv_Column_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_MR_Region = hv_i_Column2 - hv_i_Column;
          }
          break;

        case 2: 

          // Right side: the bottom row at column 0, the bottom-left corner. The same box gives
          // (299, 50) after the shift.
          hv_Row_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_MR_Region = hv_i_Row2 - hv_i_Row;
          }
          hv_Column_MR_Region.Dispose();
          hv_Column_MR_Region = 0;
          break;

        case 3: 

          // Upper side: row 0 at the last column, the top-right corner. The same box gives (100,
          // 149) after the shift.
          hv_Row_MR_Region.Dispose();
          hv_Row_MR_Region = 0;
          hv_Column_MR_Region.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_MR_Region = hv_i_Column2 - hv_i_Column;
          }
          break;
        }
      }
      hv_EdgePointRow.Dispose();
      using (new HDevDisposeHelper())
      {
        // Adding the box's top-left corner turns crop coordinates into full-image ones. A centroid
        // of (12.5, 40) in a crop starting at (100, 50) is returned as (112.5, 90).
        hv_EdgePointRow = hv_Row_MR_Region + hv_i_Row;
      }
      hv_EdgePointCol.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_EdgePointCol = hv_Column_MR_Region + hv_i_Column;
      }

      // Every local is released before the normal return. The two outputs are not disposed, since
      // they go to the caller.
      ho_ObjectSelected1.Dispose();
      ho_Th_Region.Dispose();
      ho_i_Channel1.Dispose();
      ho_i_Channel4.Dispose();
      ho_EdgeRegion.Dispose();
      ho_i_Image5.Dispose();
      ho_i_MR_Image.Dispose();
      ho_i_Image9_test.Dispose();
      ho_i_Image11.Dispose();
      ho_i_Image2_zo.Dispose();
      ho_i_Image8.Dispose();
      ho_i_Image12.Dispose();
      ho_i_Image10.Dispose();
      ho_i_Image7.Dispose();
      ho_i_Image13.Dispose();
      ho_i_Region13.Dispose();
      ho_i_Regions2.Dispose();
      ho_i_Image3_dil.Dispose();
      ho_i_Region14_dil.Dispose();
      ho_EdgeRegion_dil.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_i_RegionUnion.Dispose();

      hv_i_Row.Dispose();
      hv_i_Column.Dispose();
      hv_i_Row2.Dispose();
      hv_i_Column2.Dispose();
      hv_i_Channels.Dispose();
      hv_Channel.Dispose();
      hv_GrayThr.Dispose();
      hv_EdgeDirection.Dispose();
      hv_width.Dispose();
      hv_height.Dispose();
      hv_MR_Angle.Dispose();
      hv_Area_MR_Region.Dispose();
      hv_Row_MR_Region.Dispose();
      hv_Column_MR_Region.Dispose();
      hv_Dis.Dispose();
      hv_DisRow.Dispose();
      hv_DisColumn.Dispose();
      hv_Reg_Row.Dispose();
      hv_Reg_Column.Dispose();
      hv_Reg_Row2.Dispose();
      hv_Reg_Column2.Dispose();
      hv_Line_Row.Dispose();
      hv_Line_Column.Dispose();
      hv_Line_Row2.Dispose();
      hv_Line_Column2.Dispose();
      hv_Part_Row.Dispose();
      hv_Part_Column.Dispose();
      hv_Part_Row2.Dispose();
      hv_Part_Column2.Dispose();
      hv_directT.Dispose();
      hv_MR_Row.Dispose();
      hv_MR_Column.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // A HALCON error frees every local and then rethrows the same exception object to the
      // caller. The outputs are not changed here.
      ho_ObjectSelected1.Dispose();
      ho_Th_Region.Dispose();
      ho_i_Channel1.Dispose();
      ho_i_Channel4.Dispose();
      ho_EdgeRegion.Dispose();
      ho_i_Image5.Dispose();
      ho_i_MR_Image.Dispose();
      ho_i_Image9_test.Dispose();
      ho_i_Image11.Dispose();
      ho_i_Image2_zo.Dispose();
      ho_i_Image8.Dispose();
      ho_i_Image12.Dispose();
      ho_i_Image10.Dispose();
      ho_i_Image7.Dispose();
      ho_i_Image13.Dispose();
      ho_i_Region13.Dispose();
      ho_i_Regions2.Dispose();
      ho_i_Image3_dil.Dispose();
      ho_i_Region14_dil.Dispose();
      ho_EdgeRegion_dil.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_i_RegionUnion.Dispose();

      hv_i_Row.Dispose();
      hv_i_Column.Dispose();
      hv_i_Row2.Dispose();
      hv_i_Column2.Dispose();
      hv_i_Channels.Dispose();
      hv_Channel.Dispose();
      hv_GrayThr.Dispose();
      hv_EdgeDirection.Dispose();
      hv_width.Dispose();
      hv_height.Dispose();
      hv_MR_Angle.Dispose();
      hv_Area_MR_Region.Dispose();
      hv_Row_MR_Region.Dispose();
      hv_Column_MR_Region.Dispose();
      hv_Dis.Dispose();
      hv_DisRow.Dispose();
      hv_DisColumn.Dispose();
      hv_Reg_Row.Dispose();
      hv_Reg_Column.Dispose();
      hv_Reg_Row2.Dispose();
      hv_Reg_Column2.Dispose();
      hv_Line_Row.Dispose();
      hv_Line_Column.Dispose();
      hv_Line_Row2.Dispose();
      hv_Line_Column2.Dispose();
      hv_Part_Row.Dispose();
      hv_Part_Column.Dispose();
      hv_Part_Row2.Dispose();
      hv_Part_Column2.Dispose();
      hv_directT.Dispose();
      hv_MR_Row.Dispose();
      hv_MR_Column.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
