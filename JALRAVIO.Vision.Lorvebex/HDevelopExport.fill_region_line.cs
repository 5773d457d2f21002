/*
 * Builds a thin region that follows the course of a line-shaped input region. The result is either
 * a long straight strip or an arc about 3 pixels wide on the circle through three sample points of
 * the line. Thick, blob-like parts are first cut away with circular closing, opening and dilation,
 * and the thin remainder is split into long components and short fragments. Start, middle and end
 * sample points come from 20-column blocks of the long components or, failing those, from oriented
 * rectangles of the short fragments. Near-collinear points or radii above 10000 fall back to a
 * straight rectangle, and every exit disposes all locals while ho_o_FillRegionLine is left to the
 * caller.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// ho_i_RegionLine is only read and is never disposed here. ho_o_FillRegionLine is created inside
  /// and belongs to the caller afterwards. hv_i_MaxFillLength is a pixel distance: either the
  /// radius used to dilate the thin strokes or the margin added around the block-center bounding
  /// box, and in both cases it clips the fitted arc.
  /// </summary>
  public void fill_region_line(HObject ho_i_RegionLine, out HObject ho_o_FillRegionLine, 
      HTuple hv_i_MaxFillLength)
  {



    // Local iconic variables 

    HObject ho_RegionClosing, ho_RegionOpen, ho_Slit, ho_SelectedRegions1;
    // Variables set to null here still receive empty objects below, so every one of them can be
    // disposed unconditionally on each exit path.
    HObject ho_SelectedRegions4, ho_Rectangle = null, ho_RegionUnionn;
    HObject ho_ConnectedRegions, ho_RegionBlock = null, ho_ConnectedRegions2 = null;
    HObject ho_SortedRegions3 = null, ho_CircleOuter = null, ho_CircleInner = null;
    HObject ho_RegionRing = null, ho_RegionUnion = null, ho_RegionDilation = null;
    HObject ho_RegionErosion3 = null, ho_RegionDifference2 = null, ho_RegionDilation32 = null;
    HObject ho_RegionOpening = null, ho_RegionOpening2 = null, ho_RegionIntersection1 = null;
    HObject ho_RegionClosing1 = null, ho_RegionOpening1 = null, ho_RegionDilation1 = null;
    HObject ho_RegionIntersection = null, ho_ConnectedRegions3 = null, ho_SelectedRegions2 = null;
    HObject ho_SortedRegions1 = null;
    // Separate HObject for the input that later steps dispose and replace; the Dispose calls on it
    // leave ho_i_RegionLine itself alive for the caller.
    HObject ho_RegionInput = new HObject(ho_i_RegionLine);


    // Local control variables 

    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
    HTuple hv_NumberRegion = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RowC = new HTuple(), hv_ColumnC = new HTuple();
    HTuple hv_PhiC = new HTuple(), hv_Length1C = new HTuple();
    HTuple hv_Length2C = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_Index = new HTuple(), hv_RS = new HTuple(), hv_CS = new HTuple();
    HTuple hv_RE = new HTuple(), hv_CE = new HTuple(), hv_R_mid = new HTuple();
    HTuple hv_C_mid = new HTuple(), hv_RA = new HTuple(), hv_CA = new HTuple();
    HTuple hv_RB = new HTuple(), hv_CB = new HTuple(), hv_aa = new HTuple();
    HTuple hv_bb = new HTuple(), hv_H = new HTuple(), hv_con = new HTuple();
    HTuple hv_RO = new HTuple(), hv_CO = new HTuple(), hv_phi = new HTuple();
    HTuple hv_dist = new HTuple(), hv_NumberBlock = new HTuple();
    HTuple hv_Area1 = new HTuple(), hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
    // Every local gets an empty object so the Dispose calls before each reuse and at each exit
    // never act on a null reference.
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpen);
    HOperatorSet.GenEmptyObj(out ho_Slit);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions4);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionUnionn);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionBlock);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions3);
    HOperatorSet.GenEmptyObj(out ho_CircleOuter);
    HOperatorSet.GenEmptyObj(out ho_CircleInner);
    HOperatorSet.GenEmptyObj(out ho_RegionRing);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation32);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions1);
    try
    {
      // Each HALCON output variable is disposed before it is overwritten, because the operator
      // call replaces the reference and the previous unmanaged region would otherwise stay
      // allocated.
      ho_RegionClosing.Dispose();
      // Closing with radius 8.5 merges nearby pixels, and the opening with radius 9.5 keeps only
      // parts wide enough to hold a disc of that radius, so ho_RegionOpen ends up as the thick
      // portions of the input while thin strokes drop out.
      HOperatorSet.ClosingCircle(ho_RegionInput, out ho_RegionClosing, 8.5);
      ho_RegionOpen.Dispose();
      HOperatorSet.OpeningCircle(ho_RegionClosing, out ho_RegionOpen, 9.5);
      {
      HObject ExpTmpLocalVar_RegionOpen;
      // Growing the thick parts by 5.5 pixels makes the following subtraction also remove the thin
      // fringe directly around them.
      HOperatorSet.DilationCircle(ho_RegionOpen, out ExpTmpLocalVar_RegionOpen, 5.5);
      ho_RegionOpen.Dispose();
      ho_RegionOpen = ExpTmpLocalVar_RegionOpen;
      }
      {
      HObject ExpTmpLocalVar_RegionInput;
      // Subtracting the grown thick parts leaves only the thin strokes in ho_RegionInput; all
      // later steps, including the fragment fallback, work on this reduced region.
      HOperatorSet.Difference(ho_RegionInput, ho_RegionOpen, out ExpTmpLocalVar_RegionInput);
      ho_RegionInput.Dispose();
      ho_RegionInput = ExpTmpLocalVar_RegionInput;
      }
      ho_Slit.Dispose();
      // Connection splits the thin remainder into separate components so each can be judged by its
      // own size.
      HOperatorSet.Connection(ho_RegionInput, out ho_Slit);
      ho_SelectedRegions1.Dispose();
      // Only components whose maximum diameter lies between 100 and 99999 pixels count as long
      // segments; shorter pieces are dropped from ho_SelectedRegions1.
      HOperatorSet.SelectShape(ho_Slit, out ho_SelectedRegions1, "max_diameter", 
          "and", 100, 99999);
      ho_SelectedRegions4.Dispose();
      // The long component with the largest area becomes the reference segment whose center and
      // orientation set up the clipping strip below.
      HOperatorSet.SelectShapeStd(ho_SelectedRegions1, out ho_SelectedRegions4, "max_area", 
          70);
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      // Of the oriented rectangle only the center and the angle are used; the half-lengths are not
      // read afterwards.
      HOperatorSet.SmallestRectangle2(ho_SelectedRegions4, out hv_Row, out hv_Column, 
          out hv_Phi, out hv_Length1, out hv_Length2);
      // An empty angle tuple means no long component was found; ho_SelectedRegions1 is then
      // already empty and the strip clipping is skipped.
      if ((int)(new HTuple((new HTuple(hv_Phi.TupleLength())).TupleGreater(0))) != 0)
      {
        ho_Rectangle.Dispose();
        // Rectangle with half-lengths 600 and 11 around the reference center and along its angle,
        // a strip of about 1200 by 22 pixels; intersecting with it keeps only the parts of long
        // components that lie along the same line as the reference.
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, 600, 
            11);
        {
        HObject ExpTmpLocalVar_SelectedRegions1;
        // The intersection result replaces ho_SelectedRegions1 through a temporary so the old
        // object can be disposed first.
        HOperatorSet.Intersection(ho_Rectangle, ho_SelectedRegions1, out ExpTmpLocalVar_SelectedRegions1);
        ho_SelectedRegions1.Dispose();
        ho_SelectedRegions1 = ExpTmpLocalVar_SelectedRegions1;
        }
      }
      ho_RegionUnionn.Dispose();
      // Union followed by Connection relabels the clipped pieces, so a component cut in two by the
      // strip edges counts as two components.
      HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnionn);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionUnionn, out ho_ConnectedRegions);
      hv_NumberRegion.Dispose();
      HOperatorSet.CountObj(ho_ConnectedRegions, out hv_NumberRegion);
      // No long component survived: fall back to sampling the short thin fragments left in
      // ho_RegionInput.
      if ((int)(new HTuple(hv_NumberRegion.TupleLess(1))) != 0)
      {
        ho_RegionBlock.Dispose();
        // PartitionRectangle cuts the region into blocks 20 pixels wide and 1000 high, and
        // Connection splits any block that holds separate pieces.
        HOperatorSet.PartitionRectangle(ho_RegionInput, out ho_RegionBlock, 20, 1000);
        ho_ConnectedRegions2.Dispose();
        HOperatorSet.Connection(ho_RegionBlock, out ho_ConnectedRegions2);
        ho_SortedRegions3.Dispose();
        // Sorted ascending by the row of each block's first point, so index 0 and the last index
        // become the two ends of the sequence.
        HOperatorSet.SortRegion(ho_ConnectedRegions2, out ho_SortedRegions3, "first_point", 
            "true", "row");
        hv_Area.Dispose();
        hv_RowC.Dispose();
        hv_ColumnC.Dispose();
        HOperatorSet.AreaCenter(ho_SortedRegions3, out hv_Area, out hv_RowC, out hv_ColumnC);
        hv_RowC.Dispose();
        hv_ColumnC.Dispose();
        hv_PhiC.Dispose();
        hv_Length1C.Dispose();
        hv_Length2C.Dispose();
        // One oriented rectangle per block: RowC and ColumnC are the centers used as sample
        // points, PhiC the angle in radians, and Length1C and Length2C half of the long and short
        // side.
        HOperatorSet.SmallestRectangle2(ho_SortedRegions3, out hv_RowC, out hv_ColumnC, 
            out hv_PhiC, out hv_Length1C, out hv_Length2C);
        ho_o_FillRegionLine.Dispose();
        // The output is reset to empty here, so if no branch below assigns it the method returns
        // an empty region.
        HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
        if ((int)(new HTuple(hv_RowC.TupleGreater(0))) != 0)
        {
          hv_Indices.Dispose();
          hv_Indices = new HTuple();
          // Collects the indices of blocks that look like short straight pieces: half-width below
          // 4 and half-length above 4.5 pixels. For example, a block with Length1C 10 and Length2C
          // 2 is kept, while one with Length2C 5 is too thick and skipped.
          for (hv_Index = 0; (int)hv_Index <= (int)((new HTuple(hv_Length2C.TupleLength())) - 1); hv_Index = (int)hv_Index + 1)
          {
            if ((int)((new HTuple(((hv_Length2C.TupleSelect(hv_Index))).TupleLess(4))).TupleAnd(
                new HTuple(((hv_Length1C.TupleSelect(hv_Index))).TupleGreater(4.5)))) != 0)
            {
              // HDevDisposeHelper scopes the temporary tuples created inside the expression so
              // they are released at the end of the using block.
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              // Appending in loop order keeps Indices in the sorted block order, so its first and
              // last entries stay the outermost qualifying blocks.
              HTuple ExpTmpLocalVar_Indices = hv_Indices.TupleConcat(hv_Index);
              hv_Indices.Dispose();
              hv_Indices = ExpTmpLocalVar_Indices;
              }
            }
          }
          // Three or more qualifying pieces are needed to fit a circle; with two or fewer the else
          // branch draws a straight strip instead.
          if ((int)(new HTuple((new HTuple(hv_Indices.TupleLength())).TupleGreater(2))) != 0)
          {
            hv_RS.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // Start point taken from the first qualifying piece.
            hv_RS = hv_RowC.TupleSelect(hv_Indices.TupleSelect(0));
            }
            hv_CS.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_CS = hv_ColumnC.TupleSelect(hv_Indices.TupleSelect(0));
            }
            hv_RE.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // End point taken from the last qualifying piece.
            hv_RE = hv_RowC.TupleSelect(hv_Indices.TupleSelect((new HTuple(hv_Indices.TupleLength())) - 1));
            }
            hv_CE.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_CE = hv_ColumnC.TupleSelect(hv_Indices.TupleSelect((new HTuple(hv_Indices.TupleLength())) - 1));
            }
            hv_R_mid.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // The middle point uses the integer index (n-1)/2 into Indices; with 5 entries that is
            // entry 2, with 4 entries entry 1.
            hv_R_mid = hv_RowC.TupleSelect(hv_Indices.TupleSelect(((new HTuple(hv_Indices.TupleLength())) - 1) / 2));
            }
            hv_C_mid.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_C_mid = hv_ColumnC.TupleSelect(hv_Indices.TupleSelect(((new HTuple(hv_Indices.TupleLength())) - 1) / 2));
            }
            hv_RA.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // RA/CA and RB/CB are the row and column differences from the start point to the end
            // point and to the middle point.
            hv_RA = hv_RS - hv_RE;
            }
            hv_CA.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_CA = hv_CS - hv_CE;
            }
            hv_RB.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RB = hv_RS - hv_R_mid;
            }
            hv_CB.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_CB = hv_CS - hv_C_mid;
            }
            hv_aa.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // aa and bb are the right-hand sides of the two perpendicular-bisector equations r*RA
            // + c*CA = aa (start and end) and r*RB + c*CB = bb (start and middle), whose common
            // solution is the circle center.
            hv_aa = ((((hv_RS * hv_RS) - (hv_RE * hv_RE)) + ((hv_CS * hv_CS) - (hv_CE * hv_CE)))) / 
                2.0;
            }
            hv_bb.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_bb = ((((hv_RS * hv_RS) - (hv_R_mid * hv_R_mid)) + ((hv_CS * hv_CS) - (hv_C_mid * 
                hv_C_mid)))) / 2.0;
            }
            hv_H.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // H is the negated determinant of that 2x2 system; it is close to zero when the three
            // points lie on one line, where no finite circle exists.
            hv_H = (hv_CA * hv_RB) - (hv_RA * hv_CB);
            }
            // For |H| below 1e-5 the points are treated as collinear. The output becomes a
            // rectangle through the start point along the start-to-middle direction, 2000 pixels
            // long and 3 wide, and the method returns at once.
            if ((int)(new HTuple(((hv_H.TupleFabs())).TupleLess(1e-5))) != 0)
            {
              hv_con.Dispose();
              hv_con = -1;
              hv_RO.Dispose();
              hv_RO = 0;
              hv_CO.Dispose();
              hv_CO = 0;
              hv_phi.Dispose();
              // AngleLx gives the direction of the line from the start point to the middle point
              // measured against the horizontal axis.
              HOperatorSet.AngleLx(hv_RS, hv_CS, hv_R_mid, hv_C_mid, out hv_phi);
              ho_o_FillRegionLine.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RS, hv_CS, hv_phi, 
                  1000, 1.5);
              // This early return skips the cleanup at the end of the try block, so it repeats the
              // disposal of every local; the output is left for the caller.
              ho_RegionInput.Dispose();
              ho_RegionClosing.Dispose();
              ho_RegionOpen.Dispose();
              ho_Slit.Dispose();
              ho_SelectedRegions1.Dispose();
              ho_SelectedRegions4.Dispose();
              ho_Rectangle.Dispose();
              ho_RegionUnionn.Dispose();
              ho_ConnectedRegions.Dispose();
              ho_RegionBlock.Dispose();
              ho_ConnectedRegions2.Dispose();
              ho_SortedRegions3.Dispose();
              ho_CircleOuter.Dispose();
              ho_CircleInner.Dispose();
              ho_RegionRing.Dispose();
              ho_RegionUnion.Dispose();
              ho_RegionDilation.Dispose();
              ho_RegionErosion3.Dispose();
              ho_RegionDifference2.Dispose();
              ho_RegionDilation32.Dispose();
              ho_RegionOpening.Dispose();
              ho_RegionOpening2.Dispose();
              ho_RegionIntersection1.Dispose();
              ho_RegionClosing1.Dispose();
              ho_RegionOpening1.Dispose();
              ho_RegionDilation1.Dispose();
              ho_RegionIntersection.Dispose();
              ho_ConnectedRegions3.Dispose();
              ho_SelectedRegions2.Dispose();
              ho_SortedRegions1.Dispose();

              hv_Row.Dispose();
              hv_Column.Dispose();
              hv_Phi.Dispose();
              hv_Length1.Dispose();
              hv_Length2.Dispose();
              hv_NumberRegion.Dispose();
              hv_Area.Dispose();
              hv_RowC.Dispose();
              hv_ColumnC.Dispose();
              hv_PhiC.Dispose();
              hv_Length1C.Dispose();
              hv_Length2C.Dispose();
              hv_Indices.Dispose();
              hv_Index.Dispose();
              hv_RS.Dispose();
              hv_CS.Dispose();
              hv_RE.Dispose();
              hv_CE.Dispose();
              hv_R_mid.Dispose();
              hv_C_mid.Dispose();
              hv_RA.Dispose();
              hv_CA.Dispose();
              hv_RB.Dispose();
              hv_CB.Dispose();
              hv_aa.Dispose();
              hv_bb.Dispose();
              hv_H.Dispose();
              hv_con.Dispose();
              hv_RO.Dispose();
              hv_CO.Dispose();
              hv_phi.Dispose();
              hv_dist.Dispose();
              hv_NumberBlock.Dispose();
              hv_Area1.Dispose();
              hv_Row1.Dispose();
              hv_Column1.Dispose();

              return;
            }
            hv_RO.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // Solving the system by Cramer's rule gives the center (RO, CO). Example: start (0,0),
            // middle (10,10), end (0,20) give RA=0, CA=-20, RB=-10, CB=-10, aa=-200, bb=-100 and
            // H=200, so RO=0, CO=10, and the radius dist below is 10.
            hv_RO = (-((hv_CB * hv_aa) - (hv_CA * hv_bb))) / hv_H;
            }
            hv_CO.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_CO = (-((hv_RA * hv_bb) - (hv_RB * hv_aa))) / hv_H;
            }
            hv_dist.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // dist is the circle radius, measured from the center to the start point; the middle
            // and end points lie at the same distance by construction.
            hv_dist = (((((hv_RS - hv_RO) * (hv_RS - hv_RO)) + ((hv_CS - hv_CO) * (hv_CS - 
                hv_CO))))).TupleSqrt();
            }
            // A radius above 10000 pixels means the points are almost straight, so the same
            // straight strip as in the collinear case is drawn instead of a ring.
            if ((int)(new HTuple(hv_dist.TupleGreater(10000))) != 0)
            {
              hv_phi.Dispose();
              HOperatorSet.AngleLx(hv_RS, hv_CS, hv_R_mid, hv_C_mid, out hv_phi);
              ho_o_FillRegionLine.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RS, hv_CS, hv_phi, 
                  1000, 1.5);
            }
            else
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_CircleOuter.Dispose();
              // Outer and inner circles lie 1.5 pixels on either side of the radius; their
              // difference is a ring about 3 pixels wide along the fitted circle.
              HOperatorSet.GenCircle(out ho_CircleOuter, hv_RO, hv_CO, hv_dist + 1.5);
              }
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_CircleInner.Dispose();
              HOperatorSet.GenCircle(out ho_CircleInner, hv_RO, hv_CO, hv_dist - 1.5);
              }
              ho_RegionRing.Dispose();
              HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
              ho_RegionUnion.Dispose();
              // Union1 merges all thin strokes into one region so the dilation yields a single
              // mask.
              HOperatorSet.Union1(ho_RegionInput, out ho_RegionUnion);
              ho_RegionDilation.Dispose();
              // Dilating by hv_i_MaxFillLength and intersecting with the ring clips the arc to
              // points within that distance of the thin strokes.
              HOperatorSet.DilationCircle(ho_RegionUnion, out ho_RegionDilation, hv_i_MaxFillLength);
              ho_o_FillRegionLine.Dispose();
              HOperatorSet.Intersection(ho_RegionDilation, ho_RegionRing, out ho_o_FillRegionLine);
            }
          }
          else
          {
            {
            // With two or fewer qualifying pieces every rectangle tuple is reduced to those
            // pieces; if Indices is empty all of them become empty and the output stays the empty
            // region set above.
            HTuple ExpTmpLocalVar_PhiC;
            HOperatorSet.TupleSelect(hv_PhiC, hv_Indices, out ExpTmpLocalVar_PhiC);
            hv_PhiC.Dispose();
            hv_PhiC = ExpTmpLocalVar_PhiC;
            }
            {
            HTuple ExpTmpLocalVar_RowC;
            HOperatorSet.TupleSelect(hv_RowC, hv_Indices, out ExpTmpLocalVar_RowC);
            hv_RowC.Dispose();
            hv_RowC = ExpTmpLocalVar_RowC;
            }
            {
            HTuple ExpTmpLocalVar_ColumnC;
            HOperatorSet.TupleSelect(hv_ColumnC, hv_Indices, out ExpTmpLocalVar_ColumnC);
            hv_ColumnC.Dispose();
            hv_ColumnC = ExpTmpLocalVar_ColumnC;
            }
            {
            HTuple ExpTmpLocalVar_Length1C;
            HOperatorSet.TupleSelect(hv_Length1C, hv_Indices, out ExpTmpLocalVar_Length1C);
            hv_Length1C.Dispose();
            hv_Length1C = ExpTmpLocalVar_Length1C;
            }
            {
            HTuple ExpTmpLocalVar_Length2C;
            HOperatorSet.TupleSelect(hv_Length2C, hv_Indices, out ExpTmpLocalVar_Length2C);
            hv_Length2C.Dispose();
            hv_Length2C = ExpTmpLocalVar_Length2C;
            }
            if ((int)(new HTuple((new HTuple(hv_Length2C.TupleLength())).TupleGreater(
                0))) != 0)
            {
              // Adding 180 degrees to a negative angle moves it into the upper half, for example
              // -17 degrees becomes 163 degrees, so the 80 and 100 degree tests below separate
              // near-vertical pieces from the others.
              if ((int)(new HTuple(hv_PhiC.TupleLess(0))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HTuple ExpTmpLocalVar_PhiC = hv_PhiC + ((new HTuple(180)).TupleRad());
                hv_PhiC.Dispose();
                hv_PhiC = ExpTmpLocalVar_PhiC;
                }
              }
              // Angles above 100 degrees are drawn directly as a rectangle at the mean center and
              // mean angle, 2000 pixels long and 2 wide.
              if ((int)(new HTuple(((hv_PhiC - ((new HTuple(100)).TupleRad()))).TupleGreater(
                  0))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_o_FillRegionLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowC.TupleMean(), 
                    hv_ColumnC.TupleMean(), hv_PhiC.TupleMean(), 1000, 1);
                }
              }
              else if ((int)(new HTuple(((hv_PhiC - ((new HTuple(80)).TupleRad()))).TupleLess(
                  0))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_o_FillRegionLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowC.TupleMean(), 
                    hv_ColumnC.TupleMean(), hv_PhiC.TupleMean(), 1000, 1);
                }
              }
              else
              {
                // Angles from 80 to 100 degrees, a near-vertical piece, go through a morphological
                // chain that rebuilds the piece from its border pixels and measures it again.
                ho_RegionErosion3.Dispose();
                // Subtracting a 3x1 erosion leaves the pixels that horizontal erosion removes, the
                // left and right ends of each row run; the 1x3 dilation links them vertically and
                // the 2x1 opening keeps only spots at least 2 pixels wide.
                HOperatorSet.ErosionRectangle1(ho_RegionInput, out ho_RegionErosion3, 3, 
                    1);
                ho_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_RegionInput, ho_RegionErosion3, out ho_RegionDifference2);
                ho_RegionDilation32.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ho_RegionDilation32, 
                    1, 3);
                ho_RegionOpening.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDilation32, out ho_RegionOpening, 
                    2, 1);
                ho_RegionErosion3.Dispose();
                // The same steps with width and height swapped, working on the top and bottom ends
                // of each column run; the 1x2 opening keeps spots at least 2 pixels tall.
                HOperatorSet.ErosionRectangle1(ho_RegionInput, out ho_RegionErosion3, 1, 
                    3);
                ho_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_RegionInput, ho_RegionErosion3, out ho_RegionDifference2);
                ho_RegionDilation32.Dispose();
                HOperatorSet.DilationRectangle1(ho_RegionDifference2, out ho_RegionDilation32, 
                    3, 1);
                ho_RegionOpening2.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionDilation32, out ho_RegionOpening2, 
                    1, 2);
                ho_RegionIntersection1.Dispose();
                // Only pixels found by both passes remain in ho_RegionIntersection1.
                HOperatorSet.Intersection(ho_RegionOpening, ho_RegionOpening2, out ho_RegionIntersection1);
                ho_RegionClosing1.Dispose();
                // Closing with a 31x1 rectangle bridges horizontal gaps shorter than the element,
                // and the 7x1 opening then drops runs narrower than 7 pixels.
                HOperatorSet.ClosingRectangle1(ho_RegionIntersection1, out ho_RegionClosing1, 
                    31, 1);
                ho_RegionOpening1.Dispose();
                HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening1, 
                    7, 1);
                ho_RegionDilation1.Dispose();
                // The 31x31 dilation of those wide runs, intersected with ho_RegionIntersection1,
                // keeps only the border pixels lying near them.
                HOperatorSet.DilationRectangle1(ho_RegionOpening1, out ho_RegionDilation1, 
                    31, 31);
                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionIntersection1, out ho_RegionIntersection);
                ho_ConnectedRegions3.Dispose();
                HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions3);
                ho_SelectedRegions2.Dispose();
                // The largest-area component is measured again; its rectangle center and angle
                // define the output strip, 2000 pixels long with half-width 0.5.
                HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_SelectedRegions2, 
                    "max_area", 70);
                hv_RowC.Dispose();
                hv_ColumnC.Dispose();
                hv_PhiC.Dispose();
                hv_Length1C.Dispose();
                hv_Length2C.Dispose();
                HOperatorSet.SmallestRectangle2(ho_SelectedRegions2, out hv_RowC, out hv_ColumnC, 
                    out hv_PhiC, out hv_Length1C, out hv_Length2C);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_o_FillRegionLine.Dispose();
                HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowC.TupleMean(), 
                    hv_ColumnC.TupleMean(), hv_PhiC.TupleMean(), 1000, 0.5);
                }
              }
            }
          }
        }
      }
      else
      {
        // Long components exist: ho_RegionInput is replaced by their union, so the block sampling
        // below uses only the strip-clipped long segments.
        ho_RegionInput.Dispose();
        HOperatorSet.Union1(ho_ConnectedRegions, out ho_RegionInput);
        ho_RegionBlock.Dispose();
        // Blocks are 20 pixels wide and 1000 high; blocks with an area below 4 pixels are removed
        // before counting and sorting.
        HOperatorSet.PartitionRectangle(ho_RegionInput, out ho_RegionBlock, 20, 1000);
        {
        HObject ExpTmpLocalVar_RegionBlock;
        HOperatorSet.SelectShape(ho_RegionBlock, out ExpTmpLocalVar_RegionBlock, "area", 
            "and", 4, 99999);
        ho_RegionBlock.Dispose();
        ho_RegionBlock = ExpTmpLocalVar_RegionBlock;
        }
        hv_NumberBlock.Dispose();
        HOperatorSet.CountObj(ho_RegionBlock, out hv_NumberBlock);
        ho_SortedRegions1.Dispose();
        // Ascending sort by first-point row, so the first and last entries of Row1 and Column1 are
        // the two ends of the sequence.
        HOperatorSet.SortRegion(ho_RegionBlock, out ho_SortedRegions1, "first_point",
            "true", "row");
        hv_Area1.Dispose();
        hv_Row1.Dispose();
        hv_Column1.Dispose();
        HOperatorSet.AreaCenter(ho_SortedRegions1, out hv_Area1, out hv_Row1, out hv_Column1);
        // Fewer than 3 blocks cannot define a circle; the output is then the union of the long
        // segments as they are, and the method returns.
        if ((int)(new HTuple((new HTuple(hv_Area1.TupleLength())).TupleLess(3))) != 0)
        {
          hv_dist.Dispose();
          hv_dist = -1;
          hv_RO.Dispose();
          hv_RO = 0;
          hv_CO.Dispose();
          hv_CO = 0;
          ho_o_FillRegionLine.Dispose();
          // The output is built from ho_RegionInput before the full local cleanup, because
          // ho_RegionInput is disposed right after.
          HOperatorSet.Union1(ho_RegionInput, out ho_o_FillRegionLine);
          ho_RegionInput.Dispose();
          ho_RegionClosing.Dispose();
          ho_RegionOpen.Dispose();
          ho_Slit.Dispose();
          ho_SelectedRegions1.Dispose();
          ho_SelectedRegions4.Dispose();
          ho_Rectangle.Dispose();
          ho_RegionUnionn.Dispose();
          ho_ConnectedRegions.Dispose();
          ho_RegionBlock.Dispose();
          ho_ConnectedRegions2.Dispose();
          ho_SortedRegions3.Dispose();
          ho_CircleOuter.Dispose();
          ho_CircleInner.Dispose();
          ho_RegionRing.Dispose();
          ho_RegionUnion.Dispose();
          ho_RegionDilation.Dispose();
          ho_RegionErosion3.Dispose();
          ho_RegionDifference2.Dispose();
          ho_RegionDilation32.Dispose();
          ho_RegionOpening.Dispose();
          ho_RegionOpening2.Dispose();
          ho_RegionIntersection1.Dispose();
          ho_RegionClosing1.Dispose();
          ho_RegionOpening1.Dispose();
          ho_RegionDilation1.Dispose();
          ho_RegionIntersection.Dispose();
          ho_ConnectedRegions3.Dispose();
          ho_SelectedRegions2.Dispose();
          ho_SortedRegions1.Dispose();

          hv_Row.Dispose();
          hv_Column.Dispose();
          hv_Phi.Dispose();
          hv_Length1.Dispose();
          hv_Length2.Dispose();
          hv_NumberRegion.Dispose();
          hv_Area.Dispose();
          hv_RowC.Dispose();
          hv_ColumnC.Dispose();
          hv_PhiC.Dispose();
          hv_Length1C.Dispose();
          hv_Length2C.Dispose();
          hv_Indices.Dispose();
          hv_Index.Dispose();
          hv_RS.Dispose();
          hv_CS.Dispose();
          hv_RE.Dispose();
          hv_CE.Dispose();
          hv_R_mid.Dispose();
          hv_C_mid.Dispose();
          hv_RA.Dispose();
          hv_CA.Dispose();
          hv_RB.Dispose();
          hv_CB.Dispose();
          hv_aa.Dispose();
          hv_bb.Dispose();
          hv_H.Dispose();
          hv_con.Dispose();
          hv_RO.Dispose();
          hv_CO.Dispose();
          hv_phi.Dispose();
          hv_dist.Dispose();
          hv_NumberBlock.Dispose();
          hv_Area1.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();

          return;
        }
        hv_RS.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Start, end and middle block centers use indices 0, NumberBlock-1 and (NumberBlock-1)/2;
        // with 7 blocks these are 0, 6 and 3. NumberBlock matches the length of Row1 because both
        // come from the same filtered blocks.
        hv_RS = hv_Row1.TupleSelect(0);
        }
        hv_CS.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CS = hv_Column1.TupleSelect(0);
        }
        hv_RE.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_RE = hv_Row1.TupleSelect(hv_NumberBlock - 1);
        }
        hv_CE.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CE = hv_Column1.TupleSelect(hv_NumberBlock - 1);
        }
        hv_R_mid.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_R_mid = hv_Row1.TupleSelect((hv_NumberBlock - 1) / 2);
        }
        hv_C_mid.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_C_mid = hv_Column1.TupleSelect((hv_NumberBlock - 1) / 2);
        }
        hv_RA.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Same three-point circle setup as in the fragment branch: differences to the end and
        // middle points, bisector right-hand sides aa and bb, and determinant H.
        hv_RA = hv_RS - hv_RE;
        }
        hv_CA.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CA = hv_CS - hv_CE;
        }
        hv_RB.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_RB = hv_RS - hv_R_mid;
        }
        hv_CB.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CB = hv_CS - hv_C_mid;
        }
        hv_aa.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_aa = ((((hv_RS * hv_RS) - (hv_RE * hv_RE)) + ((hv_CS * hv_CS) - (hv_CE * hv_CE)))) / 
            2.0;
        }
        hv_bb.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_bb = (((hv_RS * hv_RS) - (hv_R_mid * hv_R_mid)) + ((hv_CS * hv_CS) - (hv_C_mid * 
            hv_C_mid))) / 2.0;
        }
        hv_H.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_H = (hv_CA * hv_RB) - (hv_RA * hv_CB);
        }
        // Collinear block centers give the straight 2000 by 3 pixel strip through the start point,
        // followed by full cleanup and return.
        if ((int)(new HTuple(((hv_H.TupleFabs())).TupleLess(1e-5))) != 0)
        {
          hv_con.Dispose();
          hv_con = -1;
          hv_RO.Dispose();
          hv_RO = 0;
          hv_CO.Dispose();
          hv_CO = 0;
          hv_phi.Dispose();
          HOperatorSet.AngleLx(hv_RS, hv_CS, hv_R_mid, hv_C_mid, out hv_phi);
          ho_o_FillRegionLine.Dispose();
          HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RS, hv_CS, hv_phi, 
              1000, 1.5);
          ho_RegionInput.Dispose();
          ho_RegionClosing.Dispose();
          ho_RegionOpen.Dispose();
          ho_Slit.Dispose();
          ho_SelectedRegions1.Dispose();
          ho_SelectedRegions4.Dispose();
          ho_Rectangle.Dispose();
          ho_RegionUnionn.Dispose();
          ho_ConnectedRegions.Dispose();
          ho_RegionBlock.Dispose();
          ho_ConnectedRegions2.Dispose();
          ho_SortedRegions3.Dispose();
          ho_CircleOuter.Dispose();
          ho_CircleInner.Dispose();
          ho_RegionRing.Dispose();
          ho_RegionUnion.Dispose();
          ho_RegionDilation.Dispose();
          ho_RegionErosion3.Dispose();
          ho_RegionDifference2.Dispose();
          ho_RegionDilation32.Dispose();
          ho_RegionOpening.Dispose();
          ho_RegionOpening2.Dispose();
          ho_RegionIntersection1.Dispose();
          ho_RegionClosing1.Dispose();
          ho_RegionOpening1.Dispose();
          ho_RegionDilation1.Dispose();
          ho_RegionIntersection.Dispose();
          ho_ConnectedRegions3.Dispose();
          ho_SelectedRegions2.Dispose();
          ho_SortedRegions1.Dispose();

          hv_Row.Dispose();
          hv_Column.Dispose();
          hv_Phi.Dispose();
          hv_Length1.Dispose();
          hv_Length2.Dispose();
          hv_NumberRegion.Dispose();
          hv_Area.Dispose();
          hv_RowC.Dispose();
          hv_ColumnC.Dispose();
          hv_PhiC.Dispose();
          hv_Length1C.Dispose();
          hv_Length2C.Dispose();
          hv_Indices.Dispose();
          hv_Index.Dispose();
          hv_RS.Dispose();
          hv_CS.Dispose();
          hv_RE.Dispose();
          hv_CE.Dispose();
          hv_R_mid.Dispose();
          hv_C_mid.Dispose();
          hv_RA.Dispose();
          hv_CA.Dispose();
          hv_RB.Dispose();
          hv_CB.Dispose();
          hv_aa.Dispose();
          hv_bb.Dispose();
          hv_H.Dispose();
          hv_con.Dispose();
          hv_RO.Dispose();
          hv_CO.Dispose();
          hv_phi.Dispose();
          hv_dist.Dispose();
          hv_NumberBlock.Dispose();
          hv_Area1.Dispose();
          hv_Row1.Dispose();
          hv_Column1.Dispose();

          return;
        }
        hv_RO.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // Center from Cramer's rule and radius from the start point, exactly as in the fragment
        // branch.
        hv_RO = (-((hv_CB * hv_aa) - (hv_CA * hv_bb))) / hv_H;
        }
        hv_CO.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CO = (-((hv_RA * hv_bb) - (hv_RB * hv_aa))) / hv_H;
        }
        hv_dist.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_dist = (((((hv_RS - hv_RO) * (hv_RS - hv_RO)) + ((hv_CS - hv_CO) * (hv_CS - 
            hv_CO))))).TupleSqrt();
        }
        // Radii above 10000 pixels again fall back to the straight strip instead of a ring.
        if ((int)(new HTuple(hv_dist.TupleGreater(10000))) != 0)
        {
          hv_phi.Dispose();
          HOperatorSet.AngleLx(hv_RS, hv_CS, hv_R_mid, hv_C_mid, out hv_phi);
          ho_o_FillRegionLine.Dispose();
          HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RS, hv_CS, hv_phi, 
              1000, 1.5);
        }
        else
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_CircleOuter.Dispose();
          // Ring of about 3 pixels width along the fitted circle, built from circles at radius
          // plus and minus 1.5.
          HOperatorSet.GenCircle(out ho_CircleOuter, hv_RO, hv_CO, hv_dist + 1.5);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_CircleInner.Dispose();
          HOperatorSet.GenCircle(out ho_CircleInner, hv_RO, hv_CO, hv_dist - 1.5);
          }
          ho_RegionRing.Dispose();
          HOperatorSet.Difference(ho_CircleOuter, ho_CircleInner, out ho_RegionRing);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_RegionDilation.Dispose();
          // Here the clip mask is an axis-parallel box around all block centers, widened by
          // hv_i_MaxFillLength on every side. Example: centers spanning rows 100 to 300 and
          // columns 50 to 500 with a value of 40 give the box from (60,10) to (340,540).
          HOperatorSet.GenRectangle1(out ho_RegionDilation, (hv_Row1.TupleMin()) - 
              hv_i_MaxFillLength, (hv_Column1.TupleMin()) - hv_i_MaxFillLength, (hv_Row1.TupleMax()) + 
              hv_i_MaxFillLength, (hv_Column1.TupleMax()) + hv_i_MaxFillLength);
          }
          ho_o_FillRegionLine.Dispose();
          HOperatorSet.Intersection(ho_RegionDilation, ho_RegionRing, out ho_o_FillRegionLine);
        }
      }
      // Normal exit: every local object and tuple is released; ho_o_FillRegionLine is not disposed
      // because it goes back to the caller.
      ho_RegionInput.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpen.Dispose();
      ho_Slit.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionUnionn.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionBlock.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SortedRegions3.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_RegionRing.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion3.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDilation32.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_SortedRegions1.Dispose();

      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_NumberRegion.Dispose();
      hv_Area.Dispose();
      hv_RowC.Dispose();
      hv_ColumnC.Dispose();
      hv_PhiC.Dispose();
      hv_Length1C.Dispose();
      hv_Length2C.Dispose();
      hv_Indices.Dispose();
      hv_Index.Dispose();
      hv_RS.Dispose();
      hv_CS.Dispose();
      hv_RE.Dispose();
      hv_CE.Dispose();
      hv_R_mid.Dispose();
      hv_C_mid.Dispose();
      hv_RA.Dispose();
      hv_CA.Dispose();
      hv_RB.Dispose();
      hv_CB.Dispose();
      hv_aa.Dispose();
      hv_bb.Dispose();
      hv_H.Dispose();
      hv_con.Dispose();
      hv_RO.Dispose();
      hv_CO.Dispose();
      hv_phi.Dispose();
      hv_dist.Dispose();
      hv_NumberBlock.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error all locals are released before the same exception is rethrown;
      // ho_o_FillRegionLine is not disposed here.
      ho_RegionInput.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpen.Dispose();
      ho_Slit.Dispose();
      ho_SelectedRegions1.Dispose();
      ho_SelectedRegions4.Dispose();
      ho_Rectangle.Dispose();
      ho_RegionUnionn.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_RegionBlock.Dispose();
      ho_ConnectedRegions2.Dispose();
      ho_SortedRegions3.Dispose();
      ho_CircleOuter.Dispose();
      ho_CircleInner.Dispose();
      ho_RegionRing.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion3.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionDilation32.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionDilation1.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions3.Dispose();
      ho_SelectedRegions2.Dispose();
      ho_SortedRegions1.Dispose();

      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_NumberRegion.Dispose();
      hv_Area.Dispose();
      hv_RowC.Dispose();
      hv_ColumnC.Dispose();
      hv_PhiC.Dispose();
      hv_Length1C.Dispose();
      hv_Length2C.Dispose();
      hv_Indices.Dispose();
      hv_Index.Dispose();
      hv_RS.Dispose();
      hv_CS.Dispose();
      hv_RE.Dispose();
      hv_CE.Dispose();
      hv_R_mid.Dispose();
      hv_C_mid.Dispose();
      hv_RA.Dispose();
      hv_CA.Dispose();
      hv_RB.Dispose();
      hv_CB.Dispose();
      hv_aa.Dispose();
      hv_bb.Dispose();
      hv_H.Dispose();
      hv_con.Dispose();
      hv_RO.Dispose();
      hv_CO.Dispose();
      hv_phi.Dispose();
      hv_dist.Dispose();
      hv_NumberBlock.Dispose();
      hv_Area1.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
