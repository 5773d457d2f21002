/*
 * Measures eight distances from four reference points to the border of a cell region. Each of the
 * eight MarkDist calls receives one piece of that border. The points arrive as parallel RowCircle
 * and ColCircle tuples. Each pair of points defines a long, narrow strip, which is intersected
 * with a band around RegStdCell's border; the crossings are then sorted so that the first one goes
 * with the first point of the pair. Pairs (0,1) and (2,3) produce the "Y" results and pairs (0,2)
 * and (1,3) the "X" results. Each call's mark and distance-line objects are appended to the two
 * output collections in call order, and every local HALCON object is disposed before reassignment,
 * on return and on a HalconException, which is rethrown.
 */
using HalconDotNet;
public partial class HDevelopExport
{
  /// <summary>
  /// hv_RowCircle must hold exactly four values, or every output stays empty. hv_ColCircle is
  /// indexed up to 3 with no length check of its own, so it must be at least as long. The four line
  /// objects are only passed on to MarkDist. o_LineU serves points 0 and 2 and o_LineD serves
  /// points 1 and 3 for Y. o_LineL serves points 0 and 1 and o_LineR serves points 2 and 3 for X.
  /// Each distance output is whatever MarkDist returns for that point.
  /// </summary>
  public void MarkDistCircle(
      HObject ho_ImaGr_1x1, HObject ho_RegStdCell, HObject ho_o_LineL,
      HObject ho_o_LineU, HObject ho_o_LineR, HObject ho_o_LineD, out HObject ho_RegionEdgeLines,
      out HObject ho_DistLines, HTuple hv_RowCircle, HTuple hv_ColCircle,
      out HTuple hv_DistLUY, out HTuple hv_DistLDY, out HTuple hv_DistRUY,
      out HTuple hv_DistRDY, out HTuple hv_DistLUX, out HTuple hv_DistRUX,
      out HTuple hv_DistLDX, out HTuple hv_DistRDX)
  {
        // Local iconic variables 

      HObject ho_RegionErosion__, ho_RegionDilation__;
      HObject ho_Rectangle__, ho_RegionIntersection__, ho_RegionPoints__;
      HObject ho_RegionLine__, ho_RegionDilation2__, ho_ConnectedRegions__;
      HObject ho_SortedRegions__, ho_ObjectSelected__, ho_MarkObj__;
      HObject ho_DistLine__;
      HObject ho_EnlargeRegion = null;



        // Local control variables 

      HTuple hv_Row1__ = new HTuple(), hv_Column1__ = new HTuple();
      HTuple hv_Row2__ = new HTuple(), hv_Column2__ = new HTuple();
      HTuple hv_PointOrder__ = new HTuple(), hv_Row__ = new HTuple();
      HTuple hv_Column__ = new HTuple(), hv_Orientation__ = new HTuple();

      // Outputs and scratch objects start as empty HALCON objects, so every later Dispose call has
      // a valid handle to release, including on the path where the point-count check fails.
      HOperatorSet.GenEmptyObj(out ho_RegionEdgeLines);
      HOperatorSet.GenEmptyObj(out ho_DistLines);
      HOperatorSet.GenEmptyObj(out ho_RegionErosion__);
      HOperatorSet.GenEmptyObj(out ho_RegionDilation__);
      HOperatorSet.GenEmptyObj(out ho_Rectangle__);
      HOperatorSet.GenEmptyObj(out ho_RegionIntersection__);
      HOperatorSet.GenEmptyObj(out ho_RegionPoints__);
      HOperatorSet.GenEmptyObj(out ho_EnlargeRegion);
      HOperatorSet.GenEmptyObj(out ho_RegionLine__);
      HOperatorSet.GenEmptyObj(out ho_RegionDilation2__);
      HOperatorSet.GenEmptyObj(out ho_ConnectedRegions__);
      HOperatorSet.GenEmptyObj(out ho_SortedRegions__);
      HOperatorSet.GenEmptyObj(out ho_ObjectSelected__);
      HOperatorSet.GenEmptyObj(out ho_MarkObj__);
      HOperatorSet.GenEmptyObj(out ho_DistLine__);
      hv_DistLUY = new HTuple();
      hv_DistLDY = new HTuple();
      hv_DistRUY = new HTuple();
      hv_DistRDY = new HTuple();
      hv_DistLUX = new HTuple();
      hv_DistRUX = new HTuple();
      hv_DistLDX = new HTuple();
      hv_DistRDX = new HTuple();
      try
      {
        // The outputs are reset again inside the try, with the same empty result. A caller
        // therefore receives empty objects and empty tuples whenever RowCircle does not have four
        // entries.
        ho_RegionEdgeLines.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionEdgeLines);
        ho_DistLines.Dispose();
        HOperatorSet.GenEmptyObj(out ho_DistLines);
        hv_DistLUY.Dispose();
        hv_DistLUY = new HTuple();
        hv_DistLUX.Dispose();
        hv_DistLUX = new HTuple();
        hv_DistRUY.Dispose();
        hv_DistRUY = new HTuple();
        hv_DistRUX.Dispose();
        hv_DistRUX = new HTuple();
        hv_DistLDY.Dispose();
        hv_DistLDY = new HTuple();
        hv_DistLDX.Dispose();
        hv_DistLDX = new HTuple();
        hv_DistRDY.Dispose();
        hv_DistRDY = new HTuple();
        hv_DistRDX.Dispose();
        hv_DistRDX = new HTuple();
        // Only exactly four points are processed. With three or five entries the whole block is
        // skipped and the method returns its empty outputs instead of raising an error.
        if ((int)(new HTuple(new HTuple(hv_RowCircle.TupleLength()).TupleEqual(4))) != 0)
        {
          //Circle Dist
          ho_RegionErosion__.Dispose();
          // Eroding and dilating RegStdCell with the same 11x11 rectangle and taking the
          // difference leaves a band that straddles its border, about five pixels inside and five
          // outside. For a 200x100 rectangular cell, the band is the ring between a 190x90 and a
          // 210x110 rectangle.
          HOperatorSet.ErosionRectangle1(ho_RegStdCell, out ho_RegionErosion__, 11, 11);
          ho_RegionDilation__.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegStdCell, out ho_RegionDilation__, 11,
              11);
          ho_Rectangle__.Dispose();
          // ho_Rectangle__ holds this band for all four point pairs below. It must be built before
          // the first pair and stay unchanged until the final cleanup.
          HOperatorSet.Difference(ho_RegionDilation__, ho_RegionErosion__, out ho_Rectangle__
              );
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionPoints__.Dispose();
            // Points 0 and 1 form the first pair. The helper frees the index and selection tuples
            // built inside the block.
            HOperatorSet.GenRegionPoints(out ho_RegionPoints__, hv_RowCircle.TupleSelect(
                new HTuple(0).TupleConcat(1)), hv_ColCircle.TupleSelect(new HTuple(0).TupleConcat(
                1)));
          }
          hv_Row1__.Dispose();
          hv_Column1__.Dispose();
          hv_Row2__.Dispose();
          hv_Column2__.Dispose();
          hv_PointOrder__.Dispose();
          // SmallestRectangle2 of a two-point region yields its centre and the angle of the line
          // through the points. hv_Row2__ receives that angle in radians; hv_Column2__ and
          // hv_PointOrder__ receive the two half-lengths and are not read afterwards. Example:
          // points (100,200) and (900,200) give a centre near (500,200) and a vertical angle.
          HOperatorSet.SmallestRectangle2(ho_RegionPoints__, out hv_Row1__, out hv_Column1__,
              out hv_Row2__, out hv_Column2__, out hv_PointOrder__);
          ho_EnlargeRegion.Dispose();
          // This builds a strip with half-length 5120 along that line and 10 across it, about 21
          // pixels wide, running through both points and far past them. In the example it is a
          // vertical strip over columns 190 to 210, reaching rows -4620 to 5620.
          HOperatorSet.GenRectangle2(out ho_EnlargeRegion, hv_Row1__, hv_Column1__, hv_Row2__,
              5120, 10);
          ho_RegionIntersection__.Dispose();
          // Intersecting the strip with the border band keeps only the places where the strip
          // crosses the cell border. In the example these are the pieces at the top and bottom
          // edges of the cell.
          HOperatorSet.Intersection(ho_EnlargeRegion, ho_Rectangle__, out ho_RegionIntersection__);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionLine__.Dispose();
            // The structuring element shares the strip's centre but is turned by 90 degrees. Its
            // 71 half-length therefore lies across the strip and its 15 half-length along it.
            HOperatorSet.GenRectangle2(out ho_RegionLine__, hv_Row1__, hv_Column1__, hv_Row2__ + new HTuple(90).TupleRad()
                , 71, 15);
          }
          ho_RegionDilation2__.Dispose();
          // A single dilation with that element widens each crossing piece across the strip.
          // Fragments lying close together can merge, so one crossing can come out of Connection
          // as a single component.
          HOperatorSet.Dilation1(ho_RegionIntersection__, ho_RegionLine__, out ho_RegionDilation2__,
              1);
          ho_ConnectedRegions__.Dispose();
          HOperatorSet.Connection(ho_RegionDilation2__, out ho_ConnectedRegions__);
          ho_SortedRegions__.Dispose();
          // Sorting ascending by the row of each component's first point puts the upper crossing
          // first. This order decides which piece is paired with which point below.
          HOperatorSet.SortRegion(ho_ConnectedRegions__, out ho_SortedRegions__, "first_point",
              "true", "row");
          ho_ObjectSelected__.Dispose();
          // HALCON object indices start at 1, so this is the upper crossing, paired with point 0,
          // LineU and DistLUY. Both selections for this pair assume Connection produced at least
          // two components.
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(0);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(0);
          }
          hv_Orientation__.Dispose();
          // MarkDist receives "Y" for the four results whose pieces were sorted by row and "X" for
          // the four whose pieces were sorted by column.
          hv_Orientation__ = "Y";
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistLUY.Dispose();
          // MarkDist receives the grey image, the chosen crossing piece, the edge line, the
          // orientation and the point. Its three outputs were disposed just above because the out
          // arguments replace the previous handles.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineU, out ho_MarkObj__, out ho_DistLine__,
              hv_Orientation__, hv_Row__, hv_Column__, out hv_DistLUY);
          {
          HObject ExpTmpOutVar_0;
          // ConcatObj writes the combined collection into a temporary; the old accumulator is then
          // disposed and replaced, so no handle is left behind. Across all calls RegionEdgeLines
          // fills in the order LUY, LDY, RUY, RDY, LUX, RUX, LDX, RDX.
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          // DistLines is accumulated the same way and in the same call order as RegionEdgeLines.
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(1);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "Y";
          ho_ObjectSelected__.Dispose();
          // Component 2, the lower crossing, goes with point 1, LineD and DistLDY. It is taken
          // from the same sorted list as the first selection, so that list must not be rebuilt
          // between the two selections.
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 2);
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistLDY.Dispose();
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineD, out ho_MarkObj__,
              out ho_DistLine__, hv_Orientation__, hv_Row__, hv_Column__, out hv_DistLDY);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionPoints__.Dispose();
            // Points 2 and 3 repeat the strip, intersection, dilation and row sort against the
            // same band. Their upper crossing goes with point 2 and the lower one with point 3.
            HOperatorSet.GenRegionPoints(out ho_RegionPoints__, hv_RowCircle.TupleSelect(
                new HTuple(2).TupleConcat(3)), hv_ColCircle.TupleSelect(new HTuple(2).TupleConcat(
                3)));
          }
          hv_Row1__.Dispose();
          hv_Column1__.Dispose();
          hv_Row2__.Dispose();
          hv_Column2__.Dispose();
          hv_PointOrder__.Dispose();
          HOperatorSet.SmallestRectangle2(ho_RegionPoints__, out hv_Row1__, out hv_Column1__,
              out hv_Row2__, out hv_Column2__, out hv_PointOrder__);
          ho_EnlargeRegion.Dispose();
          HOperatorSet.GenRectangle2(out ho_EnlargeRegion, hv_Row1__, hv_Column1__, hv_Row2__,
              5120, 10);
          ho_RegionIntersection__.Dispose();
          HOperatorSet.Intersection(ho_EnlargeRegion, ho_Rectangle__, out ho_RegionIntersection__);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionLine__.Dispose();
            HOperatorSet.GenRectangle2(out ho_RegionLine__, hv_Row1__, hv_Column1__, hv_Row2__ + new HTuple(90).TupleRad()
                , 71, 15);
          }
          ho_RegionDilation2__.Dispose();
          HOperatorSet.Dilation1(ho_RegionIntersection__, ho_RegionLine__, out ho_RegionDilation2__,
              1);
          ho_ConnectedRegions__.Dispose();
          HOperatorSet.Connection(ho_RegionDilation2__, out ho_ConnectedRegions__);
          ho_SortedRegions__.Dispose();
          HOperatorSet.SortRegion(ho_ConnectedRegions__, out ho_SortedRegions__, "first_point",
              "true", "row");
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(2);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "Y";
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistRUY.Dispose();
          // Point 2 uses LineU, the same line object as point 0, and fills DistRUY.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineU, out ho_MarkObj__, out ho_DistLine__,
              hv_Orientation__, hv_Row__, hv_Column__, out hv_DistRUY);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(3);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "Y";
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 2);
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistRDY.Dispose();
          // Point 3 uses LineD like point 1 and fills DistRDY, which completes the four Y results.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineD, out ho_MarkObj__,
              out ho_DistLine__, hv_Orientation__, hv_Row__, hv_Column__, out hv_DistRDY);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionPoints__.Dispose();
            // Points 0 and 2 form the first X pair. For a horizontal pair such as (100,200) and
            // (100,800), the centre is (100,500), the angle is 0 and the strip covers rows 90 to
            // 110. It then crosses the cell's left and right edges instead of the top and bottom.
            HOperatorSet.GenRegionPoints(out ho_RegionPoints__, hv_RowCircle.TupleSelect(
                new HTuple(0).TupleConcat(2)), hv_ColCircle.TupleSelect(new HTuple(0).TupleConcat(
                2)));
          }
          hv_Row1__.Dispose();
          hv_Column1__.Dispose();
          hv_Row2__.Dispose();
          hv_Column2__.Dispose();
          hv_PointOrder__.Dispose();
          HOperatorSet.SmallestRectangle2(ho_RegionPoints__, out hv_Row1__, out hv_Column1__,
              out hv_Row2__, out hv_Column2__, out hv_PointOrder__);
          ho_EnlargeRegion.Dispose();
          HOperatorSet.GenRectangle2(out ho_EnlargeRegion, hv_Row1__, hv_Column1__, hv_Row2__,
              5120, 10);
          ho_RegionIntersection__.Dispose();
          HOperatorSet.Intersection(ho_EnlargeRegion, ho_Rectangle__, out ho_RegionIntersection__);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionLine__.Dispose();
            HOperatorSet.GenRectangle2(out ho_RegionLine__, hv_Row1__, hv_Column1__, hv_Row2__ + new HTuple(90).TupleRad()
                , 71, 15);
          }
          ho_RegionDilation2__.Dispose();
          HOperatorSet.Dilation1(ho_RegionIntersection__, ho_RegionLine__, out ho_RegionDilation2__,
              1);
          ho_ConnectedRegions__.Dispose();
          HOperatorSet.Connection(ho_RegionDilation2__, out ho_ConnectedRegions__);
          ho_SortedRegions__.Dispose();
          // Pieces are sorted by column here. Component 1 is the left crossing, paired with point
          // 0, and component 2 the right one, paired with point 2.
          HOperatorSet.SortRegion(ho_ConnectedRegions__, out ho_SortedRegions__, "first_point",
              "true", "column");
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(0);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(0);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "X";
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistLUX.Dispose();
          // The left crossing, with LineL, fills DistLUX.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineL, out ho_MarkObj__, out ho_DistLine__,
              hv_Orientation__, hv_Row__, hv_Column__, out hv_DistLUX);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(2);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "X";
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 2);
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistRUX.Dispose();
          // Point 2, with the right crossing and LineR, fills DistRUX.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineR, out ho_MarkObj__,
              out ho_DistLine__, hv_Orientation__, hv_Row__, hv_Column__, out hv_DistRUX);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionPoints__.Dispose();
            // Points 1 and 3 form the last pair. They are handled like points 0 and 2, again
            // sorted by column.
            HOperatorSet.GenRegionPoints(out ho_RegionPoints__, hv_RowCircle.TupleSelect(
                new HTuple(1).TupleConcat(3)), hv_ColCircle.TupleSelect(new HTuple(1).TupleConcat(
                3)));
          }
          hv_Row1__.Dispose();
          hv_Column1__.Dispose();
          hv_Row2__.Dispose();
          hv_Column2__.Dispose();
          hv_PointOrder__.Dispose();
          HOperatorSet.SmallestRectangle2(ho_RegionPoints__, out hv_Row1__, out hv_Column1__,
              out hv_Row2__, out hv_Column2__, out hv_PointOrder__);
          ho_EnlargeRegion.Dispose();
          HOperatorSet.GenRectangle2(out ho_EnlargeRegion, hv_Row1__, hv_Column1__, hv_Row2__,
              5120, 10);
          ho_RegionIntersection__.Dispose();
          HOperatorSet.Intersection(ho_EnlargeRegion, ho_Rectangle__, out ho_RegionIntersection__);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionLine__.Dispose();
            HOperatorSet.GenRectangle2(out ho_RegionLine__, hv_Row1__, hv_Column1__, hv_Row2__ + new HTuple(90).TupleRad()
                , 71, 15);
          }
          ho_RegionDilation2__.Dispose();
          HOperatorSet.Dilation1(ho_RegionIntersection__, ho_RegionLine__, out ho_RegionDilation2__,
              1);
          ho_ConnectedRegions__.Dispose();
          HOperatorSet.Connection(ho_RegionDilation2__, out ho_ConnectedRegions__);
          ho_SortedRegions__.Dispose();
          HOperatorSet.SortRegion(ho_ConnectedRegions__, out ho_SortedRegions__, "first_point",
              "true", "column");
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(1);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "X";
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistLDX.Dispose();
          // Point 1 takes the left crossing with LineL and fills DistLDX.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineL, out ho_MarkObj__, out ho_DistLine__,
              hv_Orientation__, hv_Row__, hv_Column__, out hv_DistLDX);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Row__.Dispose();
            hv_Row__ = hv_RowCircle.TupleSelect(3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            hv_Column__.Dispose();
            hv_Column__ = hv_ColCircle.TupleSelect(3);
          }
          hv_Orientation__.Dispose();
          hv_Orientation__ = "X";
          ho_ObjectSelected__.Dispose();
          HOperatorSet.SelectObj(ho_SortedRegions__, out ho_ObjectSelected__, 2);
          ho_MarkObj__.Dispose();
          ho_DistLine__.Dispose();
          hv_DistRDX.Dispose();
          // Point 3 takes the right crossing with LineR and fills DistRDX, the last of the eight
          // results.
          MarkDist(ho_ImaGr_1x1, ho_ObjectSelected__, ho_o_LineR, out ho_MarkObj__,
              out ho_DistLine__, hv_Orientation__, hv_Row__, hv_Column__, out hv_DistRDX);
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_RegionEdgeLines, ho_MarkObj__, out ExpTmpOutVar_0
              );
          ho_RegionEdgeLines.Dispose();
          ho_RegionEdgeLines = ExpTmpOutVar_0;
          }
          {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ConcatObj(ho_DistLines, ho_DistLine__, out ExpTmpOutVar_0);
          ho_DistLines.Dispose();
          ho_DistLines = ExpTmpOutVar_0;
          }
        }
        // Only locals are released here. The two output collections and the eight distance tuples
        // belong to the caller, who must dispose them.
        ho_RegionErosion__.Dispose();
        ho_RegionDilation__.Dispose();
        ho_Rectangle__.Dispose();
        ho_RegionIntersection__.Dispose();
        ho_RegionPoints__.Dispose();
        ho_EnlargeRegion.Dispose();
        ho_RegionLine__.Dispose();
        ho_RegionDilation2__.Dispose();
        ho_ConnectedRegions__.Dispose();
        ho_SortedRegions__.Dispose();
        ho_ObjectSelected__.Dispose();
        ho_MarkObj__.Dispose();
        ho_DistLine__.Dispose();

        hv_Row1__.Dispose();
        hv_Column1__.Dispose();
        hv_Row2__.Dispose();
        hv_Column2__.Dispose();
        hv_PointOrder__.Dispose();
        hv_Row__.Dispose();
        hv_Column__.Dispose();
        hv_Orientation__.Dispose();

        return;
      }
      catch (HalconException HDevExpDefaultException)
      {
        // This runs for an error raised by any HALCON operator in the try block. The same locals
        // are released before the exception is passed on.
        ho_RegionErosion__.Dispose();
        ho_RegionDilation__.Dispose();
        ho_Rectangle__.Dispose();
        ho_RegionIntersection__.Dispose();
        ho_RegionPoints__.Dispose();
        ho_EnlargeRegion.Dispose();
        ho_RegionLine__.Dispose();
        ho_RegionDilation2__.Dispose();
        ho_ConnectedRegions__.Dispose();
        ho_SortedRegions__.Dispose();
        ho_ObjectSelected__.Dispose();
        ho_MarkObj__.Dispose();
        ho_DistLine__.Dispose();

        hv_Row1__.Dispose();
        hv_Column1__.Dispose();
        hv_Row2__.Dispose();
        hv_Column2__.Dispose();
        hv_PointOrder__.Dispose();
        hv_Row__.Dispose();
        hv_Column__.Dispose();
        hv_Orientation__.Dispose();

        // The outputs are not reset on this path, so a caller that catches the exception should
        // not use their contents.
        throw HDevExpDefaultException;
      }
  }
}
