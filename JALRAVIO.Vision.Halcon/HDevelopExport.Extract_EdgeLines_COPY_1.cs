/*
 * Derives the geometry of a cell from HALCON regions: its eight edge points, straight and chamfer
 * lines, fillet circles, edge breaks, edge angles and print offsets. It also finds the busbars in
 * the image, completes them, reports missing segments, orders them left to right, and keeps the
 * largest offsets over all busbar and row pairs. Extract_EdgeLines_COPY_1 works only on the cell
 * and finger regions and passes its line and break regions to the ExpSetGlobalVar_ methods.
 * Extract_VLines returns busbar pieces and their lanes, the kind of regions that Extract_VLines2
 * and Extract_Busbar_Pos take in. PianJiY_COPY_1 leaves each measurement to OncePianJi_COPY_1 and
 * only picks among the results. Each method first gives every object an empty value, works inside
 * a try block, disposes its locals on return and on a HalconException, and rethrows the exception.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Takes the outline of the cell region apart into its four straight edges and the chamfers
  /// between them. Border pixels in a band along each side (2% of the cell size, at least 5
  /// pixels) are the real edges; their end points give the eight points hv_Row/hv_Column,
  /// clockwise from the top edge: 0/1 top, 2/3 right, 4/5 bottom, 6/7 left. The straight edges
  /// (RegionEdge*), the chamfer lines and, as objects 1 to 8 of gHEdgeLines, top, bottom, left,
  /// right and the corner lines left-top, right-top, right-bottom, left-bottom are built from
  /// them; RegEdgeLines is their union and RegEdgeBreak (5x5 opened) the part of the ideal
  /// octagon the cell does not cover. The fillets are circles of radius hv_MeanDiameter around
  /// the points (T1/T2 = 0/1, R1/R2 = 2/3, B1/B2 = 4/5, L1/L2 = 6/7) inside the cell. AngleH and
  /// AngleV are the mean directions of the horizontal and the vertical edges in degrees, hv_Angle
  /// their difference. The print offsets come from the finger region: PianX/PianY are the left
  /// minus right and top minus bottom margins, PianXMid/PianYMid the print centre minus the
  /// middle between the edge midpoints, PianXuan the print's turn against AngleH, and PianBigFlag
  /// is 1 when a margin difference exceeds 10 pixels. hv_EdgeInfo holds IsEdgeLinesBreak, AngleV,
  /// AngleH, PianBigFlag, PianX, PianY, PianXuan, PianXMid, PianYMid and IsTypeChange (2 when the
  /// cell region is empty). The eight points are also returned as hv_SkipRow/hv_SkipColumn, the
  /// matches of the standard points TupleR/TupleC. hv_i_EdgeMode 0, the outline of the region,
  /// is the only mode; ho_Image is not read.
  /// </summary>
  public void Extract_EdgeLines_COPY_1 (HObject ho_CellRegion, HObject ho_RegionFinger, 
      HObject ho_Image, out HObject ho_RegionEdgeLines, out HObject ho_RegionEdgeBreak, 
      out HObject ho_FilletR1, out HObject ho_FilletR2, out HObject ho_FilletT1, out HObject ho_FilletT2, 
      out HObject ho_FilletB1, out HObject ho_FilletB2, out HObject ho_FilletL1, out HObject ho_FilletL2, 
      out HObject ho_RegionEdgeR, out HObject ho_RegionEdgeT, out HObject ho_RegionEdgeB, 
      out HObject ho_RegionEdgeL, out HObject ho_RegionRealEdgeR, out HObject ho_RegionRealEdgeT, 
      out HObject ho_RegionRealEdgeB, out HObject ho_RegionRealEdgeL, HTuple hv_i_EdgeMode, 
      HTuple hv_MeanDiameter, out HTuple hv_Angle, out HTuple hv_AngleV, out HTuple hv_AngleH, 
      out HTuple hv_Row, out HTuple hv_Column, out HTuple hv_SkipRow, out HTuple hv_SkipColumn, 
      out HTuple hv_EdgeInfo)
  {
    // Local iconic variables 

    HObject ho_RegionInner, ho_RegionBorder, ho_RegionPoint;
    HObject ho_CornerLU, ho_CornerRU, ho_CornerRD, ho_CornerLD;
    HObject ho_HEdgeLines, ho_Circle, ho_Polygon, ho_RegionIdeal, ho_RegionPrint;
    HObject ho_gHEdgeLines, ho_RegEdgeLines, ho_RegEdgeBreak;

    // Local control variables 

    HTuple hv_R1 = new HTuple(), hv_C1 = new HTuple();
    HTuple hv_R2 = new HTuple(), hv_C2 = new HTuple();
    HTuple hv_Band = new HTuple(), hv_ER1 = new HTuple();
    HTuple hv_EC1 = new HTuple(), hv_ER2 = new HTuple();
    HTuple hv_EC2 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_PointRow = new HTuple(), hv_PointCol = new HTuple();
    HTuple hv_AngleT = new HTuple(), hv_AngleB = new HTuple();
    HTuple hv_AngleL = new HTuple(), hv_AngleR = new HTuple();
    HTuple hv_FR1 = new HTuple(), hv_FC1 = new HTuple();
    HTuple hv_FR2 = new HTuple(), hv_FC2 = new HTuple();
    HTuple hv_FRow = new HTuple(), hv_FCol = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_PianX = new HTuple();
    HTuple hv_PianY = new HTuple(), hv_PianXMid = new HTuple();
    HTuple hv_PianYMid = new HTuple(), hv_PianXuan = new HTuple();
    HTuple hv_PianBigFlag = new HTuple(), hv_BreakArea = new HTuple();
    HTuple hv_IsTypeChange = new HTuple(), hv_CellArea = new HTuple();
    HTuple hv_Index = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeLines);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeBreak);
    HOperatorSet.GenEmptyObj(out ho_FilletR1);
    HOperatorSet.GenEmptyObj(out ho_FilletR2);
    HOperatorSet.GenEmptyObj(out ho_FilletT1);
    HOperatorSet.GenEmptyObj(out ho_FilletT2);
    HOperatorSet.GenEmptyObj(out ho_FilletB1);
    HOperatorSet.GenEmptyObj(out ho_FilletB2);
    HOperatorSet.GenEmptyObj(out ho_FilletL1);
    HOperatorSet.GenEmptyObj(out ho_FilletL2);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeT);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeB);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeR);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeT);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeB);
    HOperatorSet.GenEmptyObj(out ho_RegionRealEdgeL);
    HOperatorSet.GenEmptyObj(out ho_RegionInner);
    HOperatorSet.GenEmptyObj(out ho_RegionBorder);
    HOperatorSet.GenEmptyObj(out ho_RegionPoint);
    HOperatorSet.GenEmptyObj(out ho_CornerLU);
    HOperatorSet.GenEmptyObj(out ho_CornerRU);
    HOperatorSet.GenEmptyObj(out ho_CornerRD);
    HOperatorSet.GenEmptyObj(out ho_CornerLD);
    HOperatorSet.GenEmptyObj(out ho_HEdgeLines);
    HOperatorSet.GenEmptyObj(out ho_Circle);
    HOperatorSet.GenEmptyObj(out ho_Polygon);
    HOperatorSet.GenEmptyObj(out ho_RegionIdeal);
    HOperatorSet.GenEmptyObj(out ho_RegionPrint);
    // The output tuples start empty for the same reason: each one is replaced only after its old
    // value has been disposed.
    hv_Angle = new HTuple();
    hv_AngleV = new HTuple();
    hv_AngleH = new HTuple();
    hv_Row = new HTuple();
    hv_Column = new HTuple();
    hv_SkipRow = new HTuple();
    hv_SkipColumn = new HTuple();
    hv_EdgeInfo = new HTuple();
    try
    {
      // SmallestRectangle1 gives the axis-parallel bounding box of the cell as inclusive corner
      // rows and columns. R1..C2 set the band size here and the print margins further down.
      hv_R1.Dispose(); hv_C1.Dispose(); hv_R2.Dispose(); hv_C2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_CellRegion, out hv_R1, out hv_C1, out hv_R2, out hv_C2);
      hv_Band.Dispose();
      // Example: for a box of 1200 rows by 1000 columns, R2-R1 is 1199, so 0.02*1199 = 23.98 and
      // TupleInt truncates it to 23. A box 200 pixels across gives 3.98, which the maximum raises
      // to 5.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // The band allows for a slightly turned cell: 2% of a 1000-pixel side follows a tilt of
        // about one degree.
        hv_Band = ((new HTuple(5)).TupleMax2((0.02 * ((hv_R2 - hv_R1).TupleMax2(hv_C2 - hv_C1))))).TupleInt();
      }
      // A 3x3 erosion strips one pixel from the outline, so the difference with the cell is a
      // border one pixel wide. Every later edge search works on this thin line, not on the filled
      // cell.
      ho_RegionInner.Dispose();
      HOperatorSet.ErosionRectangle1(ho_CellRegion, out ho_RegionInner, 3, 3);
      ho_RegionBorder.Dispose();
      HOperatorSet.Difference(ho_CellRegion, ho_RegionInner, out ho_RegionBorder);
      // Each band runs the full length of its side, so near a corner it also holds the part of a
      // chamfer that lies inside the band. Adjacent bands overlap there: the top and left bands
      // share rows R1..R1+Band and columns C1..C1+Band.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionRealEdgeT.Dispose();
        HOperatorSet.ClipRegion(ho_RegionBorder, out ho_RegionRealEdgeT, hv_R1, hv_C1, hv_R1 + hv_Band, 
            hv_C2);
        ho_RegionRealEdgeR.Dispose();
        HOperatorSet.ClipRegion(ho_RegionBorder, out ho_RegionRealEdgeR, hv_R1, hv_C2 - hv_Band, 
            hv_R2, hv_C2);
        ho_RegionRealEdgeB.Dispose();
        HOperatorSet.ClipRegion(ho_RegionBorder, out ho_RegionRealEdgeB, hv_R2 - hv_Band, hv_C1, 
            hv_R2, hv_C2);
        ho_RegionRealEdgeL.Dispose();
        HOperatorSet.ClipRegion(ho_RegionBorder, out ho_RegionRealEdgeL, hv_R1, hv_C1, hv_R2, 
            hv_C1 + hv_Band);
      }
      // Each point is the centre of the real edge's pixels in its outermost column (top and
      // bottom edges) or row (left and right edges).
      hv_Row.Dispose();
      // Each pass appends exactly one value, in index order, so position k of hv_Row/hv_Column is
      // point k. The lines, fillets, polygon and angles below all select by these positions.
      hv_Row = new HTuple();
      hv_Column.Dispose();
      hv_Column = new HTuple();
      // The loop index is an HTuple; hv_Index.I reads it as an int for the switch.
      for (hv_Index = 0; (int)hv_Index <= 7; hv_Index = (int)hv_Index + 1)
      {
        ho_RegionPoint.Dispose();
        hv_ER1.Dispose(); hv_EC1.Dispose(); hv_ER2.Dispose(); hv_EC2.Dispose();
        // Within each pair of cases, the concatenated tuple decides which extreme is taken. On
        // top, index 0 picks EC1 and 1 picks EC2. The bottom reverses the pair to (EC2, EC1), so 4
        // is the right end, and the left side uses (ER2, ER1), so 6 is the lower end. This keeps
        // the points running clockwise.
        switch (hv_Index.I)
        {
          case 0:
          case 1:
            HOperatorSet.SmallestRectangle1(ho_RegionRealEdgeT, out hv_ER1, out hv_EC1, out hv_ER2, 
                out hv_EC2);
            // The clip is one column wide over the band's rows. When a chamfer reaches deeper than
            // the band, the band's outermost column meets the border only on the chamfer near the
            // band's inner row. The point then lies there rather than at the end of the straight
            // part.
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HOperatorSet.ClipRegion(ho_RegionRealEdgeT, out ho_RegionPoint, hv_ER1, ((hv_EC1.TupleConcat(
                  hv_EC2))).TupleSelect(hv_Index), hv_ER2, ((hv_EC1.TupleConcat(hv_EC2))).TupleSelect(
                  hv_Index));
            }
            break;
          case 2:
          case 3:
            HOperatorSet.SmallestRectangle1(ho_RegionRealEdgeR, out hv_ER1, out hv_EC1, out hv_ER2, 
                out hv_EC2);
            // For the right side the clip is one row wide across the band's columns: index 2 takes
            // the top row ER1 and index 3 the bottom row ER2.
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HOperatorSet.ClipRegion(ho_RegionRealEdgeR, out ho_RegionPoint, ((hv_ER1.TupleConcat(
                  hv_ER2))).TupleSelect(hv_Index - 2), hv_EC1, ((hv_ER1.TupleConcat(hv_ER2))).TupleSelect(
                  hv_Index - 2), hv_EC2);
            }
            break;
          case 4:
          case 5:
            HOperatorSet.SmallestRectangle1(ho_RegionRealEdgeB, out hv_ER1, out hv_EC1, out hv_ER2, 
                out hv_EC2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HOperatorSet.ClipRegion(ho_RegionRealEdgeB, out ho_RegionPoint, hv_ER1, ((hv_EC2.TupleConcat(
                  hv_EC1))).TupleSelect(hv_Index - 4), hv_ER2, ((hv_EC2.TupleConcat(hv_EC1))).TupleSelect(
                  hv_Index - 4));
            }
            break;
          default:
            HOperatorSet.SmallestRectangle1(ho_RegionRealEdgeL, out hv_ER1, out hv_EC1, out hv_ER2, 
                out hv_EC2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HOperatorSet.ClipRegion(ho_RegionRealEdgeL, out ho_RegionPoint, ((hv_ER2.TupleConcat(
                  hv_ER1))).TupleSelect(hv_Index - 6), hv_EC1, ((hv_ER2.TupleConcat(hv_ER1))).TupleSelect(
                  hv_Index - 6), hv_EC2);
            }
            break;
        }
        hv_Area.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose();
        // AreaCenter returns the mean row and column of the clipped pixels, as real values. A
        // slice holding pixels at rows 10, 11 and 12 gives row 11.0, so a point can fall between
        // pixels.
        HOperatorSet.AreaCenter(ho_RegionPoint, out hv_Area, out hv_PointRow, out hv_PointCol);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Row = hv_Row.TupleConcat(hv_PointRow);
          hv_Row.Dispose();
          hv_Row = ExpTmpLocalVar_Row;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_Column = hv_Column.TupleConcat(hv_PointCol);
          hv_Column.Dispose();
          hv_Column = ExpTmpLocalVar_Column;
        }
      }
      // Each straight edge joins the two points of its own side. Each corner line joins the last
      // point of one side to the first point of the next, so the eight lines form a closed ring
      // through points 0 to 7 and back to 0.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionEdgeT.Dispose();
        HOperatorSet.GenRegionLine(out ho_RegionEdgeT, hv_Row.TupleSelect(0), hv_Column.TupleSelect(
            0), hv_Row.TupleSelect(1), hv_Column.TupleSelect(1));
        ho_RegionEdgeR.Dispose();
        HOperatorSet.GenRegionLine(out ho_RegionEdgeR, hv_Row.TupleSelect(2), hv_Column.TupleSelect(
            2), hv_Row.TupleSelect(3), hv_Column.TupleSelect(3));
        ho_RegionEdgeB.Dispose();
        HOperatorSet.GenRegionLine(out ho_RegionEdgeB, hv_Row.TupleSelect(5), hv_Column.TupleSelect(
            5), hv_Row.TupleSelect(4), hv_Column.TupleSelect(4));
        ho_RegionEdgeL.Dispose();
        HOperatorSet.GenRegionLine(out ho_RegionEdgeL, hv_Row.TupleSelect(6), hv_Column.TupleSelect(
            6), hv_Row.TupleSelect(7), hv_Column.TupleSelect(7));
        ho_CornerLU.Dispose();
        HOperatorSet.GenRegionLine(out ho_CornerLU, hv_Row.TupleSelect(7), hv_Column.TupleSelect(
            7), hv_Row.TupleSelect(0), hv_Column.TupleSelect(0));
        ho_CornerRU.Dispose();
        HOperatorSet.GenRegionLine(out ho_CornerRU, hv_Row.TupleSelect(1), hv_Column.TupleSelect(
            1), hv_Row.TupleSelect(2), hv_Column.TupleSelect(2));
        ho_CornerRD.Dispose();
        HOperatorSet.GenRegionLine(out ho_CornerRD, hv_Row.TupleSelect(3), hv_Column.TupleSelect(
            3), hv_Row.TupleSelect(4), hv_Column.TupleSelect(4));
        ho_CornerLD.Dispose();
        HOperatorSet.GenRegionLine(out ho_CornerLD, hv_Row.TupleSelect(5), hv_Column.TupleSelect(
            5), hv_Row.TupleSelect(6), hv_Column.TupleSelect(6));
      }
      // The concatenation order fixes the object indices in gHEdgeLines: top, bottom, left, right,
      // then the four corner lines. Adding or moving a ConcatObj shifts every later index.
      ho_HEdgeLines.Dispose();
      HOperatorSet.ConcatObj(ho_RegionEdgeT, ho_RegionEdgeB, out ho_HEdgeLines);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_RegionEdgeL, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_RegionEdgeR, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_CornerLU, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_CornerRU, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_CornerRD, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_HEdgeLines, ho_CornerLD, out ExpTmpOutVar_0);
        ho_HEdgeLines.Dispose();
        ho_HEdgeLines = ExpTmpOutVar_0;
      }
      // The line set is wrapped in a new HObject and handed to ExpSetGlobalVar_gHEdgeLines with
      // the eight lines kept apart. The merged form follows in RegionEdgeLines.
      ho_gHEdgeLines = new HObject(ho_HEdgeLines);
      ExpSetGlobalVar_gHEdgeLines(ho_gHEdgeLines);
      ho_RegionEdgeLines.Dispose();
      // Union1 merges the eight lines into the single region returned as ho_RegionEdgeLines.
      HOperatorSet.Union1(ho_HEdgeLines, out ho_RegionEdgeLines);
      ho_RegEdgeLines = new HObject(ho_RegionEdgeLines);
      ExpSetGlobalVar_RegEdgeLines(ho_RegEdgeLines);
      // Each fillet is the part of the cell within MeanDiameter of its point.
      for (hv_Index = 0; (int)hv_Index <= 7; hv_Index = (int)hv_Index + 1)
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_Circle.Dispose();
          HOperatorSet.GenCircle(out ho_Circle, hv_Row.TupleSelect(hv_Index), hv_Column.TupleSelect(
              hv_Index), hv_MeanDiameter);
        }
        switch (hv_Index.I)
        {
          case 0:
            ho_FilletT1.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletT1);
            break;
          case 1:
            ho_FilletT2.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletT2);
            break;
          case 2:
            ho_FilletR1.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletR1);
            break;
          case 3:
            ho_FilletR2.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletR2);
            break;
          case 4:
            ho_FilletB1.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletB1);
            break;
          case 5:
            ho_FilletB2.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletB2);
            break;
          case 6:
            ho_FilletL1.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletL1);
            break;
          default:
            ho_FilletL2.Dispose();
            HOperatorSet.Intersection(ho_Circle, ho_CellRegion, out ho_FilletL2);
            break;
        }
      }
      // The polygon is closed by repeating point 0, filled, and compared with the cell.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Polygon.Dispose();
        HOperatorSet.GenRegionPolygon(out ho_Polygon, hv_Row.TupleConcat(hv_Row.TupleSelect(
            0)), hv_Column.TupleConcat(hv_Column.TupleSelect(0)));
      }
      // GenRegionPolygon yields only the outline of the octagon. FillUp fills its interior, so the
      // difference below compares areas and not just lines.
      ho_RegionIdeal.Dispose();
      HOperatorSet.FillUp(ho_Polygon, out ho_RegionIdeal);
      // Subtracting the cell leaves whatever part of the octagon the cell lacks, such as a notch
      // cut into a side. Because the vertices lie on the cell border, thin slivers also appear
      // along the sides. The 5x5 opening keeps only the parts a 5x5 rectangle fits into, which
      // removes these slivers.
      ho_RegionEdgeBreak.Dispose();
      HOperatorSet.Difference(ho_RegionIdeal, ho_CellRegion, out ho_RegionEdgeBreak);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionEdgeBreak, out ExpTmpOutVar_0, 5, 5);
        ho_RegionEdgeBreak.Dispose();
        ho_RegionEdgeBreak = ExpTmpOutVar_0;
      }
      // The region handed to ExpSetGlobalVar_RegEdgeBreak is the opened one, so the slivers are
      // already gone there.
      ho_RegEdgeBreak = new HObject(ho_RegionEdgeBreak);
      ExpSetGlobalVar_RegEdgeBreak(ho_RegEdgeBreak);
      hv_BreakArea.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose();
      // Only the area is used: whether it is above zero becomes the first hv_EdgeInfo value. The
      // centre reuses hv_PointRow/hv_PointCol and is overwritten later.
      HOperatorSet.AreaCenter(ho_RegionEdgeBreak, out hv_BreakArea, out hv_PointRow, out hv_PointCol);
      // AngleLx measures a line from its first to its second point against the horizontal, in
      // radians. Both horizontal edges run left to right (0 to 1, 5 to 4) and both vertical ones
      // bottom to top (6 to 7, 3 to 2). Each pair therefore points the same way and their mean
      // does not cancel: 0.010 and 0.012 average to 0.011.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_AngleT.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelect(0), hv_Column.TupleSelect(0), hv_Row.TupleSelect(
            1), hv_Column.TupleSelect(1), out hv_AngleT);
        hv_AngleB.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelect(5), hv_Column.TupleSelect(5), hv_Row.TupleSelect(
            4), hv_Column.TupleSelect(4), out hv_AngleB);
        hv_AngleL.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelect(6), hv_Column.TupleSelect(6), hv_Row.TupleSelect(
            7), hv_Column.TupleSelect(7), out hv_AngleL);
        hv_AngleR.Dispose();
        HOperatorSet.AngleLx(hv_Row.TupleSelect(3), hv_Column.TupleSelect(3), hv_Row.TupleSelect(
            2), hv_Column.TupleSelect(2), out hv_AngleR);
      }
      // TupleDeg turns the mean into degrees, so 0.011 rad gives about 0.63. With vertical edges
      // near 90 degrees, hv_Angle is the angle between the side directions. For example, 90.4
      // minus 0.6 gives 89.8.
      hv_AngleH.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_AngleH = ((hv_AngleT + hv_AngleB) / 2.0).TupleDeg();
      }
      hv_AngleV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_AngleV = ((hv_AngleL + hv_AngleR) / 2.0).TupleDeg();
      }
      hv_Angle.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Angle = hv_AngleV - hv_AngleH;
      }
      //印刷偏移
      hv_PianX.Dispose();
      // The offsets start at zero and keep that value when the finger region does not overlap the
      // cell, so hv_EdgeInfo still gets an entry for each offset.
      hv_PianX = 0;
      hv_PianY.Dispose();
      hv_PianY = 0;
      hv_PianXMid.Dispose();
      hv_PianXMid = 0;
      hv_PianYMid.Dispose();
      hv_PianYMid = 0;
      hv_PianXuan.Dispose();
      hv_PianXuan = 0;
      ho_RegionPrint.Dispose();
      // Only the part of the finger region inside the cell counts as print, so finger pixels
      // outside the cell do not move the margins.
      HOperatorSet.Intersection(ho_RegionFinger, ho_CellRegion, out ho_RegionPrint);
      hv_Area.Dispose(); hv_FRow.Dispose(); hv_FCol.Dispose();
      HOperatorSet.AreaCenter(ho_RegionPrint, out hv_Area, out hv_FRow, out hv_FCol);
      // TupleGreater yields 0 or 1, and the cast turns it into the branch test. An empty print
      // gives area 0 and skips every offset.
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        hv_FR1.Dispose(); hv_FC1.Dispose(); hv_FR2.Dispose(); hv_FC2.Dispose();
        HOperatorSet.SmallestRectangle1(ho_RegionPrint, out hv_FR1, out hv_FC1, out hv_FR2, 
            out hv_FC2);
        // Margins are measured between bounding boxes. Cell columns 100..1100 and print columns
        // 150..1040 give a left margin of 50 and a right margin of 60, so PianX = 50 - 60 = -10. A
        // negative value means the print sits left of the cell centre. PianY works the same way on
        // rows, where negative means the print sits high.
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_PianX.Dispose();
          hv_PianX = (hv_FC1 - hv_C1) - (hv_C2 - hv_FC2);
          hv_PianY.Dispose();
          hv_PianY = (hv_FR1 - hv_R1) - (hv_R2 - hv_FR2);
          // PianXMid compares the print box centre with the mean column of left points 6 and 7 and
          // right points 2 and 3, so it follows the edge points rather than the bounding box.
          // Points at 102, 101, 1098 and 1099 average 600, so a print centred at 595 gives -5.
          hv_PianXMid.Dispose();
          hv_PianXMid = ((hv_FC1 + hv_FC2) / 2.0) - (((((hv_Column.TupleSelect(6)) + (hv_Column.TupleSelect(
              7))) + (hv_Column.TupleSelect(2))) + (hv_Column.TupleSelect(3))) / 4.0);
          // PianYMid does the same with rows, using top points 0 and 1 and bottom points 4 and 5.
          hv_PianYMid.Dispose();
          hv_PianYMid = ((hv_FR1 + hv_FR2) / 2.0) - (((((hv_Row.TupleSelect(0)) + (hv_Row.TupleSelect(
              1))) + (hv_Row.TupleSelect(4))) + (hv_Row.TupleSelect(5))) / 4.0);
        }
        // SmallestRectangle2 fits a turned rectangle whose Phi is the main axis in radians,
        // between -pi/2 and pi/2. It is turned into degrees before AngleH is subtracted.
        hv_FRow.Dispose(); hv_FCol.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_RegionPrint, out hv_FRow, out hv_FCol, out hv_Phi, 
            out hv_Length1, out hv_Length2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_PianXuan.Dispose();
          hv_PianXuan = (hv_Phi.TupleDeg()) - hv_AngleH;
        }
        // The rectangle's axis may be either side of the print, so the turn is folded into
        // -45..45 degrees.
        if ((int)(new HTuple(hv_PianXuan.TupleGreater(45))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_PianXuan = hv_PianXuan - 90;
            hv_PianXuan.Dispose();
            hv_PianXuan = ExpTmpLocalVar_PianXuan;
          }
        }
        // Example: Phi of 89.5 degrees with AngleH 0.3 gives 89.2, which the step above brings to
        // -0.8. A value of -88 becomes 2 here. Each step is applied at most once.
        if ((int)(new HTuple(hv_PianXuan.TupleLess(-45))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_PianXuan = hv_PianXuan + 90;
            hv_PianXuan.Dispose();
            hv_PianXuan = ExpTmpLocalVar_PianXuan;
          }
        }
      }
      hv_PianBigFlag.Dispose();
      // The flag looks only at the margin differences, not at the midpoint offsets or the turn. A
      // difference of exactly 10 leaves it 0 and 11 sets it, so the PianX of -10 above does not
      // set it unless |PianY| exceeds 10.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_PianBigFlag = (new HTuple((hv_PianX.TupleAbs()).TupleGreater(10))).TupleOr(new HTuple((hv_PianY.TupleAbs()
            ).TupleGreater(10)));
      }
      hv_CellArea.Dispose(); hv_PointRow.Dispose(); hv_PointCol.Dispose();
      // An area below 1 means the cell region is empty. The value 2 is only passed on in
      // hv_EdgeInfo and stops nothing, since every earlier step has already run.
      HOperatorSet.AreaCenter(ho_CellRegion, out hv_CellArea, out hv_PointRow, out hv_PointCol);
      hv_IsTypeChange.Dispose();
      hv_IsTypeChange = 0;
      if ((int)(new HTuple(hv_CellArea.TupleLess(1))) != 0)
      {
        hv_IsTypeChange.Dispose();
        hv_IsTypeChange = 2;
      }
      hv_EdgeInfo.Dispose();
      // Readers take hv_EdgeInfo by position, from the break flag at 0 to IsTypeChange at 9.
      // Changing the concatenation order shifts every later entry.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_EdgeInfo = new HTuple();
        hv_EdgeInfo = hv_EdgeInfo.TupleConcat(new HTuple(hv_BreakArea.TupleGreater(0)), hv_AngleV, 
            hv_AngleH, hv_PianBigFlag);
        hv_EdgeInfo = hv_EdgeInfo.TupleConcat(hv_PianX, hv_PianY, hv_PianXuan, hv_PianXMid);
        hv_EdgeInfo = hv_EdgeInfo.TupleConcat(hv_PianYMid).TupleConcat(hv_IsTypeChange);
      }
      // hv_SkipRow/hv_SkipColumn are built from the final eight points, so they match
      // hv_Row/hv_Column value for value.
      hv_SkipRow.Dispose();
      hv_SkipRow = new HTuple(hv_Row);
      hv_SkipColumn.Dispose();
      hv_SkipColumn = new HTuple(hv_Column);
      // On the normal path every local object and tuple is released here. The out parameters are
      // not, so they stay with the caller.
      ho_RegionInner.Dispose();
      ho_RegionBorder.Dispose();
      ho_RegionPoint.Dispose();
      ho_CornerLU.Dispose();
      ho_CornerRU.Dispose();
      ho_CornerRD.Dispose();
      ho_CornerLD.Dispose();
      ho_HEdgeLines.Dispose();
      ho_Circle.Dispose();
      ho_Polygon.Dispose();
      ho_RegionIdeal.Dispose();
      ho_RegionPrint.Dispose();

      hv_R1.Dispose();
      hv_C1.Dispose();
      hv_R2.Dispose();
      hv_C2.Dispose();
      hv_Band.Dispose();
      hv_ER1.Dispose();
      hv_EC1.Dispose();
      hv_ER2.Dispose();
      hv_EC2.Dispose();
      hv_Area.Dispose();
      hv_PointRow.Dispose();
      hv_PointCol.Dispose();
      hv_AngleT.Dispose();
      hv_AngleB.Dispose();
      hv_AngleL.Dispose();
      hv_AngleR.Dispose();
      hv_FR1.Dispose();
      hv_FC1.Dispose();
      hv_FR2.Dispose();
      hv_FC2.Dispose();
      hv_FRow.Dispose();
      hv_FCol.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_PianX.Dispose();
      hv_PianY.Dispose();
      hv_PianXMid.Dispose();
      hv_PianYMid.Dispose();
      hv_PianXuan.Dispose();
      hv_PianBigFlag.Dispose();
      hv_BreakArea.Dispose();
      hv_IsTypeChange.Dispose();
      hv_CellArea.Dispose();
      hv_Index.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error the same locals are released and the exception is rethrown. Outputs
      // filled before the failure stay assigned.
      ho_RegionInner.Dispose();
      ho_RegionBorder.Dispose();
      ho_RegionPoint.Dispose();
      ho_CornerLU.Dispose();
      ho_CornerRU.Dispose();
      ho_CornerRD.Dispose();
      ho_CornerLD.Dispose();
      ho_HEdgeLines.Dispose();
      ho_Circle.Dispose();
      ho_Polygon.Dispose();
      ho_RegionIdeal.Dispose();
      ho_RegionPrint.Dispose();

      hv_R1.Dispose();
      hv_C1.Dispose();
      hv_R2.Dispose();
      hv_C2.Dispose();
      hv_Band.Dispose();
      hv_ER1.Dispose();
      hv_EC1.Dispose();
      hv_ER2.Dispose();
      hv_EC2.Dispose();
      hv_Area.Dispose();
      hv_PointRow.Dispose();
      hv_PointCol.Dispose();
      hv_AngleT.Dispose();
      hv_AngleB.Dispose();
      hv_AngleL.Dispose();
      hv_AngleR.Dispose();
      hv_FR1.Dispose();
      hv_FC1.Dispose();
      hv_FR2.Dispose();
      hv_FC2.Dispose();
      hv_FRow.Dispose();
      hv_FCol.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_PianX.Dispose();
      hv_PianY.Dispose();
      hv_PianXMid.Dispose();
      hv_PianYMid.Dispose();
      hv_PianXuan.Dispose();
      hv_PianBigFlag.Dispose();
      hv_BreakArea.Dispose();
      hv_IsTypeChange.Dispose();
      hv_CellArea.Dispose();
      hv_Index.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Finds the busbars, the bright vertical lines of the print. ho_ImageOpeningV is the image
  /// opened with a 51-wide, one-row mask, which removes the busbars and keeps the horizontal
  /// fingers; the image minus it, 40 or more inside the cell (eroded by 11x11), opened 1x51 and
  /// kept in pieces at least 101 rows tall, is ho_RegionBusbars. ho_RegionVV is the lane of each
  /// busbar: the busbars closed over the full cell height, inside the cell.
  /// </summary>
  public void Extract_VLines (HObject ho_Image, HObject ho_CellRegion, out HObject ho_ImageOpeningV, 
      out HObject ho_RegionBusbars, out HObject ho_RegionVV)
  {
    // Local iconic variables 

    HObject ho_ImageSub, ho_CellInner, ho_ImageReduced, ho_RegionBright;
    HObject ho_ConnectedRegions, ho_SelectedRegions;

    // Local control variables 

    HTuple hv_R1 = new HTuple(), hv_C1 = new HTuple();
    HTuple hv_R2 = new HTuple(), hv_C2 = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageOpeningV);
    HOperatorSet.GenEmptyObj(out ho_RegionBusbars);
    HOperatorSet.GenEmptyObj(out ho_RegionVV);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_CellInner);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionBright);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    try
    {
      // Gray opening never raises a value, so the image minus the opening is zero or more
      // everywhere. For example, a busbar 20 columns wide standing 60 levels above its
      // surroundings is flattened by the 51-column mask and shows up as about 60 in the
      // difference.
      ho_ImageOpeningV.Dispose();
      HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageOpeningV, 1, 51);
      ho_ImageSub.Dispose();
      // SubImage computes (image - opening) * 1 + 0 per pixel.
      HOperatorSet.SubImage(ho_Image, ho_ImageOpeningV, out ho_ImageSub, 1, 0);
      ho_CellInner.Dispose();
      // The 11x11 erosion pulls the search area five pixels in from the cell outline, so pixels
      // that close to the outline are never thresholded.
      HOperatorSet.ErosionRectangle1(ho_CellRegion, out ho_CellInner, 11, 11);
      ho_ImageReduced.Dispose();
      HOperatorSet.ReduceDomain(ho_ImageSub, ho_CellInner, out ho_ImageReduced);
      ho_RegionBright.Dispose();
      // Threshold keeps pixels at least 40 levels above the opened image. The 1x51 region opening
      // then keeps only parts where a vertical run of 51 rows fits, which removes short specks.
      HOperatorSet.Threshold(ho_ImageReduced, out ho_RegionBright, 40, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionBright, out ExpTmpOutVar_0, 1, 51);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_ConnectedRegions.Dispose();
      // Connection splits the bright region into pieces so their heights are judged one by one. A
      // busbar broken by a gap becomes two pieces, and each must reach 101 rows on its own to be
      // kept.
      HOperatorSet.Connection(ho_RegionBright, out ho_ConnectedRegions);
      ho_SelectedRegions.Dispose();
      HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "height", 
          "and", 101, 99999);
      ho_RegionBusbars.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionBusbars);
      hv_R1.Dispose(); hv_C1.Dispose(); hv_R2.Dispose(); hv_C2.Dispose();
      // The closing height is the cell's row count, e.g. rows 100..1299 give 1200. Any vertical
      // gap between pieces in a column is bridged within that height, while neighbouring columns
      // stay apart because the width is 1.
      HOperatorSet.SmallestRectangle1(ho_CellRegion, out hv_R1, out hv_C1, out hv_R2, out hv_C2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionVV.Dispose();
        HOperatorSet.ClosingRectangle1(ho_RegionBusbars, out ho_RegionVV, 1, (hv_R2 - hv_R1) + 1);
      }
      {
        HObject ExpTmpOutVar_0;
        // Intersecting with the cell keeps each lane on cell pixels only.
        HOperatorSet.Intersection(ho_RegionVV, ho_CellRegion, out ExpTmpOutVar_0);
        ho_RegionVV.Dispose();
        ho_RegionVV = ExpTmpOutVar_0;
      }
      ho_ImageSub.Dispose();
      ho_CellInner.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionBright.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();

      hv_R1.Dispose();
      hv_C1.Dispose();
      hv_R2.Dispose();
      hv_C2.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_ImageSub.Dispose();
      ho_CellInner.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionBright.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();

      hv_R1.Dispose();
      hv_C1.Dispose();
      hv_R2.Dispose();
      hv_C2.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Second busbar step. ho_RegDJPian2 is the closed busbar: the busbars together with the extra
  /// pieces ho_RegionZhuMore, closed over gaps of up to 50 rows, inside the lanes ho_RegionVV.
  /// ho_RegDJMore2 is the open busbar: only busbar pieces at least 101 rows tall. ho_RegZhuMiss2
  /// is what the lanes hold and the closed busbar does not (opened 3x3), the missing busbar
  /// segments, and hv_MatchFlag is 1 when there are any. Each output is one region, so
  /// concat_region adds exactly one object per output.
  /// </summary>
  public void Extract_VLines2 (HObject ho_RegionBusbars, HObject ho_RegionVV, HObject ho_RegionZhuMore, 
      out HObject ho_RegDJMore2, out HObject ho_RegDJPian2, out HObject ho_RegZhuMiss2, 
      out HTuple hv_MatchFlag)
  {
    // Local iconic variables 

    HObject ho_RegionAll;

    // Local control variables 

    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegDJMore2);
    HOperatorSet.GenEmptyObj(out ho_RegDJPian2);
    HOperatorSet.GenEmptyObj(out ho_RegZhuMiss2);
    HOperatorSet.GenEmptyObj(out ho_RegionAll);
    hv_MatchFlag = new HTuple();
    try
    {
      // Union2 adds the extra pieces, and Union1 merges everything into one region so the closing
      // below treats all pieces together.
      ho_RegionAll.Dispose();
      HOperatorSet.Union2(ho_RegionBusbars, ho_RegionZhuMore, out ho_RegionAll);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegionAll, out ExpTmpOutVar_0);
        ho_RegionAll.Dispose();
        ho_RegionAll = ExpTmpOutVar_0;
      }
      // A 1x51 closing bridges vertical gaps of at most 50 rows within a column: pieces 40 rows
      // apart merge, while pieces 60 rows apart stay separate. Intersecting with the lanes keeps
      // the result inside them.
      ho_RegDJPian2.Dispose();
      HOperatorSet.ClosingRectangle1(ho_RegionAll, out ho_RegDJPian2, 1, 51);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegDJPian2, ho_RegionVV, out ExpTmpOutVar_0);
        ho_RegDJPian2.Dispose();
        ho_RegDJPian2 = ExpTmpOutVar_0;
      }
      // The opening uses only the original busbars, without the extra pieces, and keeps the parts
      // where a vertical run of 101 rows fits. Union1 makes the result a single region.
      ho_RegDJMore2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionBusbars, out ho_RegDJMore2, 1, 101);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegDJMore2, out ExpTmpOutVar_0);
        ho_RegDJMore2.Dispose();
        ho_RegDJMore2 = ExpTmpOutVar_0;
      }
      // The lanes minus the closed busbar leave the gaps, so the 60-row gap above remains here.
      // The 3x3 opening drops slivers narrower than three pixels, such as one-pixel seams along
      // the lane edges.
      ho_RegZhuMiss2.Dispose();
      HOperatorSet.Difference(ho_RegionVV, ho_RegDJPian2, out ho_RegZhuMiss2);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegZhuMiss2, out ExpTmpOutVar_0, 3, 3);
        ho_RegZhuMiss2.Dispose();
        ho_RegZhuMiss2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_RegZhuMiss2, out ExpTmpOutVar_0);
        ho_RegZhuMiss2.Dispose();
        ho_RegZhuMiss2 = ExpTmpOutVar_0;
      }
      hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
      // AreaCenter on the single merged region gives one area, so hv_MatchFlag holds a single 0 or
      // 1.
      HOperatorSet.AreaCenter(ho_RegZhuMiss2, out hv_Area, out hv_Row, out hv_Column);
      hv_MatchFlag.Dispose();
      hv_MatchFlag = new HTuple(hv_Area.TupleGreater(0));
      ho_RegionAll.Dispose();

      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_RegionAll.Dispose();

      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Returns the busbars that lie on the cell as separate regions, sorted from left to right, and
  /// their number in hv_NumberHOut. The line, corner-point and angle inputs are not needed for
  /// this.
  /// </summary>
  public void Extract_Busbar_Pos (HObject ho_CellRegion, HObject ho_RegionBusbars, HObject ho_RegionLineH, 
      HObject ho_RegionHShenSuo, out HObject ho_RegionBusbar, HTuple hv_RowJ, HTuple hv_ColumnJ, 
      HTuple hv_AngleV, out HTuple hv_NumberHOut)
  {
    // Local iconic variables 

    HObject ho_RegionIntersection, ho_ConnectedRegions;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionBusbar);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    hv_NumberHOut = new HTuple();
    try
    {
      // Intersecting with the cell drops busbar pixels outside it. Connection then splits the
      // rest, so a busbar cut by a gap counts as two objects in hv_NumberHOut.
      ho_RegionIntersection.Dispose();
      HOperatorSet.Intersection(ho_RegionBusbars, ho_CellRegion, out ho_RegionIntersection);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
      // SortRegion with first_point and true orders the regions by the column of each one's first
      // point, ascending. Regions starting at columns 700, 300 and 500 come out as 300, 500, 700.
      ho_RegionBusbar.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_RegionBusbar, "first_point", 
          "true", "column");
      hv_NumberHOut.Dispose();
      // CountObj gives 0 when nothing lies on the cell, and ho_RegionBusbar is then empty.
      HOperatorSet.CountObj(ho_RegionBusbar, out hv_NumberHOut);
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Runs OncePianJi_COPY_1 for every busbar (1 to hv_NumBus) on every pad row (1 to hv_NumRow),
  /// both limited to the objects actually present, and returns the offsets with the largest
  /// magnitude: hv_PianJiY (computed when hv_DianJiTypeY is 1) and hv_PianJiX (when
  /// hv_DianJiTypeX is 2). Without any measurement both are 0.
  /// </summary>
  public void PianJiY_COPY_1 (HObject ho_ImageSub, HObject ho_RegionJiBusH, HObject ho_WholeRegionBus, 
      HObject ho_RegionJiPlus, HObject ho_ImageO1, HTuple hv_gAngleH, HTuple hv_NumBus, 
      HTuple hv_NumRow, HTuple hv_DianJiTypeX, HTuple hv_DianJiTypeY, out HTuple hv_PianJiY, 
      out HTuple hv_PianJiX)
  {
    // Local control variables 

    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_NumberBus = new HTuple(), hv_NumberRow = new HTuple();
    HTuple hv_IndexX = new HTuple(), hv_IndexY = new HTuple();
    HTuple hv_PianJiY1 = new HTuple(), hv_PianJiX1 = new HTuple();

    // Initialize local and output iconic variables 
    hv_PianJiY = new HTuple();
    hv_PianJiX = new HTuple();
    try
    {
      // Both results start at 0, which gives the magnitude comparison below a base and is what an
      // empty loop returns.
      hv_PianJiY.Dispose();
      hv_PianJiY = 0;
      hv_PianJiX.Dispose();
      hv_PianJiX = 0;
      hv_Width.Dispose(); hv_Height.Dispose();
      // The size of ho_ImageSub is read once and passed to every OncePianJi_COPY_1 call.
      HOperatorSet.GetImageSize(ho_ImageSub, out hv_Width, out hv_Height);
      // The object counts of ho_WholeRegionBus and ho_RegionJiBusH cap the loops. Asking for more
      // busbars or rows than exist never passes an index beyond the last object.
      hv_NumberBus.Dispose();
      HOperatorSet.CountObj(ho_WholeRegionBus, out hv_NumberBus);
      hv_NumberRow.Dispose();
      HOperatorSet.CountObj(ho_RegionJiBusH, out hv_NumberRow);
      // Every busbar is paired with every row, both counted from 1. With 3 busbars and 4 rows that
      // makes 12 calls.
      for (hv_IndexX = 1; (int)hv_IndexX <= (int)(hv_NumBus.TupleMin2(hv_NumberBus)); hv_IndexX = (int)hv_IndexX + 1)
      {
        for (hv_IndexY = 1; (int)hv_IndexY <= (int)(hv_NumRow.TupleMin2(hv_NumberRow)); hv_IndexY = (int)hv_IndexY + 1)
        {
          hv_PianJiY1.Dispose(); hv_PianJiX1.Dispose();
          OncePianJi_COPY_1(ho_RegionJiBusH, ho_WholeRegionBus, ho_RegionJiPlus, ho_ImageSub, 
              ho_ImageO1, hv_Width, hv_Height, hv_IndexX, hv_IndexY, hv_DianJiTypeX, hv_DianJiTypeY, 
              hv_gAngleH, out hv_PianJiY1, out hv_PianJiX1);
          // Only a strictly larger magnitude replaces the kept value, and the sign is kept.
          // Results -3, 2 and 4 give -3 after the first call, stay -3 after 2, and end at 4. On a
          // tie the earlier result stays.
          if ((int)(new HTuple((hv_PianJiY1.TupleAbs()).TupleGreater(hv_PianJiY.TupleAbs()))) != 0)
          {
            hv_PianJiY.Dispose();
            hv_PianJiY = new HTuple(hv_PianJiY1);
          }
          // hv_PianJiX follows the same rule on its own, so the two outputs can come from
          // different busbar and row pairs.
          if ((int)(new HTuple((hv_PianJiX1.TupleAbs()).TupleGreater(hv_PianJiX.TupleAbs()))) != 0)
          {
            hv_PianJiX.Dispose();
            hv_PianJiX = new HTuple(hv_PianJiX1);
          }
        }
      }
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_NumberBus.Dispose();
      hv_NumberRow.Dispose();
      hv_IndexX.Dispose();
      hv_IndexY.Dispose();
      hv_PianJiY1.Dispose();
      hv_PianJiX1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_NumberBus.Dispose();
      hv_NumberRow.Dispose();
      hv_IndexX.Dispose();
      hv_IndexY.Dispose();
      hv_PianJiY1.Dispose();
      hv_PianJiX1.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
