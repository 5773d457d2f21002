/*
 * Locates a single edge point, as a row and column, in a gray image. It smooths the image and
 * keeps its bright pixels. It optionally cuts away a band next to dark areas, then takes the
 * largest bright blob, hole-filled, and its bounding box as the reference. Up to two passes can
 * follow, each searching a window just outside one side of that box. Each pass finds a strip of
 * gradient responses along the box edge, then a crossing response near its end. It reports that
 * crossing's centroid or falls back to a box corner. When the bright region is empty, the centre
 * of the image domain is returned.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Reads its four selectors from fixed tuple positions: CellAmp[0] and CellAmp[1], BeltAmp[0] and
  /// BeltAmp[1]. Each is compared only with the strings "10", "01" and "00". ColEdge and RowEdge
  /// are new tuples that the caller receives and must dispose.
  /// </summary>
  public void DF_EdgePoint_TM (HObject ho_Image, HTuple hv_CellAmp, HTuple hv_BeltAmp, 
      out HTuple hv_ColEdge, out HTuple hv_RowEdge)
  {



    // Local iconic variables 

    HObject ho_ImageOpening, ho_Regiong_Ori, ho_Thresholdddd;
    HObject ho_Regiong_Up_Tmp = null, ho_Regiong_Up_Dila = null;
    HObject ho_Connection = null, ho_Regiong_Up_Sel = null, ho_Regiong_Up = null;
    HObject ho_Regiong = null, ho_Regiong_Inter = null, ho_Regiong_Search = null;
    HObject ho_Image_Gradient = null, ho_Thresholdddd_Ex = null;
    HObject ho_Thresholdddd_Closing = null, ho_Thresholdddd_Opening = null;
    HObject ho_Gradient_Closing = null, ho_Gradient_Opening = null;
    HObject ho_Regiong_Point = null, ho_Point_Cc = null;
    HObject ho_Thresholdddd_Up = null, ho_Thresholdddd_Union = null;
    HObject ho_Thresholdddd_Dila = null, ho_Thresholdddd_Gap = null;
    HObject ho_Thresholdddd_Line = null, ho_Thresholdddd_Line_Dila = null;

    // Local control variables 

    HTuple hv_BeltCellMode = new HTuple(), hv_BeltMaterial_State = new HTuple();
    HTuple hv_BeltItemMode = new HTuple(), hv_BeltItem_State = new HTuple();
    HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
    HTuple hv_Column = new HTuple(), hv_Row1 = new HTuple();
    HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
    HTuple hv_Column2 = new HTuple(), hv_Area1 = new HTuple();
    HTuple hv_Row_1 = new HTuple(), hv_Column_1 = new HTuple();
    HTuple hv_Row1_1 = new HTuple(), hv_Column1_1 = new HTuple();
    HTuple hv_Row2_1 = new HTuple(), hv_Column2_1 = new HTuple();
    HTuple hv_Area_2 = new HTuple(), hv_Row_2 = new HTuple();
    HTuple hv_Column_2 = new HTuple(), hv_Row1_2 = new HTuple();
    HTuple hv_Column1_2 = new HTuple(), hv_Row2_2 = new HTuple();
    HTuple hv_Column2_2 = new HTuple(), hv_Area_3 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Ori);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Up_Tmp);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Up_Dila);
    HOperatorSet.GenEmptyObj(out ho_Connection);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Up_Sel);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Up);
    HOperatorSet.GenEmptyObj(out ho_Regiong);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Inter);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Search);
    HOperatorSet.GenEmptyObj(out ho_Image_Gradient);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Ex);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Closing);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Opening);
    HOperatorSet.GenEmptyObj(out ho_Gradient_Closing);
    HOperatorSet.GenEmptyObj(out ho_Gradient_Opening);
    HOperatorSet.GenEmptyObj(out ho_Regiong_Point);
    HOperatorSet.GenEmptyObj(out ho_Point_Cc);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Up);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Union);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Dila);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Gap);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Line);
    HOperatorSet.GenEmptyObj(out ho_Thresholdddd_Line_Dila);

    // These are only replaced inside the edge-point branches. So with a non-empty bright region
    // and both item selectors equal to "00", the caller gets two empty tuples.
    hv_ColEdge = new HTuple();
    hv_RowEdge = new HTuple();
    try
    {
      // Each tuple is disposed before it is reassigned, so the old native handle is released.
      // TupleSelect with an index beyond the tuple raises a HalconException, which is caught below
      // and rethrown after cleanup.
      hv_BeltCellMode.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          hv_BeltCellMode = hv_CellAmp.TupleSelect(0);
      }
      hv_BeltMaterial_State.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          hv_BeltMaterial_State = hv_CellAmp.TupleSelect(
              1);
      }
      hv_BeltItemMode.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          hv_BeltItemMode = hv_BeltAmp.TupleSelect(0);
      }
      hv_BeltItem_State.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
          hv_BeltItem_State = hv_BeltAmp.TupleSelect(
              1);
      }

      ho_ImageOpening.Dispose();
      // An 11x11 gray opening removes bright details smaller than the mask. Every later threshold
      // and gradient is computed on this smoothed image, never on the raw input.
      HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageOpening, 11, 11);
      ho_Regiong_Ori.Dispose();
      // Bright pixels (200 to 255) form the candidate region for the reference blob.
      HOperatorSet.Threshold(ho_ImageOpening, out ho_Regiong_Ori, 200, 255);
      ho_Thresholdddd.Dispose();
      // Dark pixels (0 to 40) mark areas whose neighbourhood may be cut out of the bright region
      // below.
      HOperatorSet.Threshold(ho_ImageOpening, out ho_Thresholdddd, 0, 40);
      // Column-shift mode: "10" removes a band to the right of dark areas and "01" a band to the
      // left. Any other value leaves Regiong_Up_Tmp as it was.
      if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
      {
        ho_Regiong_Up_Tmp.Dispose();
        // Moving the image domain 70 columns right and intersecting with it drops dark pixels in
        // the leftmost 70 columns. For a 1000-column image the shifted domain covers columns 70 to
        // 1069, so columns 0 to 69 fall out.
        HOperatorSet.MoveRegion(ho_ImageOpening, out ho_Regiong_Up_Tmp, 0, 70);
        {
        // The operator reads Thresholdddd and writes to a temporary. Only then is the old object
        // disposed and replaced. Disposing first would destroy the operator's input.
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Up_Tmp, out ExpTmpOutVar_0
            );
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // A 10x10 opening keeps only dark areas that can hold a 10x10 square, dropping thin dark
        // lines and specks.
        HOperatorSet.OpeningRectangle1(ho_Thresholdddd, out ExpTmpOutVar_0, 10,
            10);
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        ho_Regiong_Up_Dila.Dispose();
        // The 101-wide, 1-high dilation grows each dark pixel 50 columns to each side. Shifting it
        // 50 right makes the band one-sided. A dark pixel at column 300 becomes 250 to 350, then
        // 300 to 400, i.e. it and 100 columns to its right.
        HOperatorSet.DilationRectangle1(ho_Thresholdddd, out ho_Regiong_Up_Dila, 101, 1);
        ho_Regiong_Up_Tmp.Dispose();
        HOperatorSet.MoveRegion(ho_Regiong_Up_Dila, out ho_Regiong_Up_Tmp, 0, 50);
      }
      else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
      {
        ho_Regiong_Up_Tmp.Dispose();
        // Mirror of the "10" case: the 70-column shift left drops dark pixels in the rightmost 70
        // columns of the domain.
        HOperatorSet.MoveRegion(ho_ImageOpening, out ho_Regiong_Up_Tmp, 0, -70);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Up_Tmp, out ExpTmpOutVar_0
            );
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Thresholdddd, out ExpTmpOutVar_0, 10,
            10);
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        ho_Regiong_Up_Dila.Dispose();
        HOperatorSet.DilationRectangle1(ho_Thresholdddd, out ho_Regiong_Up_Dila, 101, 1);
        ho_Regiong_Up_Tmp.Dispose();
        // Dilating 101 wide and moving 50 left covers each dark pixel and the 100 columns to its
        // left. A pixel at column 300 yields columns 200 to 300.
        HOperatorSet.MoveRegion(ho_Regiong_Up_Dila, out ho_Regiong_Up_Tmp, 0, -50
            );
      }
      // Row-shift mode works the same way vertically. If a column mode also matched, this starts
      // from the already trimmed dark region. It also replaces Regiong_Up_Tmp, so only the row
      // band reaches the difference below.
      if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
      {
        ho_Regiong_Up_Tmp.Dispose();
        // Shifting the domain 70 rows down drops dark pixels in the top 70 rows before the 10x10
        // opening.
        HOperatorSet.MoveRegion(ho_ImageOpening, out ho_Regiong_Up_Tmp, 70, 0);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Up_Tmp, out ExpTmpOutVar_0
            );
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Thresholdddd, out ExpTmpOutVar_0, 10,
            10);
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        ho_Regiong_Up_Dila.Dispose();
        // A 1-wide, 101-high dilation moved 50 down covers each dark pixel and the 100 rows below
        // it. Row 300 yields rows 300 to 400.
        HOperatorSet.DilationRectangle1(ho_Thresholdddd, out ho_Regiong_Up_Dila, 1, 101);
        ho_Regiong_Up_Tmp.Dispose();
        HOperatorSet.MoveRegion(ho_Regiong_Up_Dila, out ho_Regiong_Up_Tmp, 50, 0
            );
      }
      else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
      {
        ho_Regiong_Up_Tmp.Dispose();
        // Shifting the domain up 70 rows drops dark pixels in the bottom 70 rows of the domain.
        HOperatorSet.MoveRegion(ho_ImageOpening, out ho_Regiong_Up_Tmp, -70, 0);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Up_Tmp, out ExpTmpOutVar_0
            );
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Thresholdddd, out ExpTmpOutVar_0, 10,
            10);
        ho_Thresholdddd.Dispose();
        ho_Thresholdddd = ExpTmpOutVar_0;
        }
        ho_Regiong_Up_Dila.Dispose();
        HOperatorSet.DilationRectangle1(ho_Thresholdddd, out ho_Regiong_Up_Dila, 1, 101);
        ho_Regiong_Up_Tmp.Dispose();
        // Moved 50 up, the band covers each dark pixel and the 100 rows above it. Row 300 yields
        // rows 200 to 300.
        HOperatorSet.MoveRegion(ho_Regiong_Up_Dila, out ho_Regiong_Up_Tmp, -50, 0
            );
      }
      {
      HObject ExpTmpOutVar_0;
      // Removes the band from the bright region. When no shift mode matched, Regiong_Up_Tmp is
      // still empty and the bright region is unchanged.
      HOperatorSet.Difference(ho_Regiong_Ori, ho_Regiong_Up_Tmp, out ExpTmpOutVar_0
          );
      ho_Regiong_Ori.Dispose();
      ho_Regiong_Ori = ExpTmpOutVar_0;
      }

      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      // Only the area is used. An empty bright region gives 0 and sends control to the
      // image-centre result at the end.
      HOperatorSet.AreaCenter(ho_Regiong_Ori, out hv_Area, out hv_Row, out hv_Column
          );
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        ho_Connection.Dispose();
        // Splits the bright region into connected components, keeps the largest and fills its
        // holes. This filled blob is the reference shape for every search below.
        HOperatorSet.Connection(ho_Regiong_Ori, out ho_Connection);
        ho_Regiong_Up_Sel.Dispose();
        HOperatorSet.SelectShapeStd(ho_Connection, out ho_Regiong_Up_Sel, "max_area",
            0);
        ho_Regiong_Up.Dispose();
        HOperatorSet.FillUp(ho_Regiong_Up_Sel, out ho_Regiong_Up);
        hv_Row1.Dispose();hv_Column1.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
        // Row1, Column1, Row2 and Column2 start as the blob's bounding box. Each pass below
        // narrows them to a strip, so a later pass sees the values left by an earlier one.
        HOperatorSet.SmallestRectangle1(ho_Regiong_Up, out hv_Row1, out hv_Column1, 
            out hv_Row2, out hv_Column2);

        // First pass: looks above or below the blob for a horizontal edge. It is skipped when the
        // item state is "00".
        if ((int)(new HTuple(hv_BeltItem_State.TupleNotEqual("00"))) != 0)
        {
          if ((int)(new HTuple(hv_BeltItem_State.TupleEqual("10"))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Regiong.Dispose();
            // Takes the bottom 21 rows of the box (Row2-20 to Row2) across its full width.
            // Intersecting that strip with the blob yields the column span of the blob's lower
            // edge.
            HOperatorSet.GenRectangle1(out ho_Regiong, hv_Row2 - 20, hv_Column1, hv_Row2,
                hv_Column2);
            }
            ho_Regiong_Inter.Dispose();
            HOperatorSet.Intersection(ho_Regiong, ho_Regiong_Up, out ho_Regiong_Inter
                );
            hv_Row1.Dispose();hv_Column1.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
            // Overwrites the box with the extent of the blob inside the strip. With a box of rows
            // 100 to 500, the strip is rows 480 to 500 and the new Column1 and Column2 are those
            // of the blob there.
            HOperatorSet.SmallestRectangle1(ho_Regiong_Inter, out hv_Row1, out hv_Column1,
                out hv_Row2, out hv_Column2);
            if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Search window of 101 rows centred on the strip's bottom row. It runs from column 0
              // to 20 columns past the strip's right end.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row2 - 50, 0, hv_Row2 + 50,
                  hv_Column2 + 20);
              }
            }
            else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Search window of 101 rows centred on Row2. It runs from 20 columns before the
              // strip's left end to its right end.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row2 - 50, hv_Column1 - 20,
                  hv_Row2 + 50, hv_Column2);
              }
            }
            ho_Image_Gradient.Dispose();
            // Sobel "y" gives a signed vertical derivative. Only strongly negative values (at most
            // -40) are kept for the bottom-edge case.
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "y", 3);
            ho_Thresholdddd.Dispose();
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255, -40);
          }
          else if ((int)(new HTuple(hv_BeltItem_State.TupleEqual("01"))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Regiong.Dispose();
            // Top-edge case: the strip is the first 21 rows of the box (Row1 to Row1+20).
            HOperatorSet.GenRectangle1(out ho_Regiong, hv_Row1, hv_Column1, hv_Row1 +
                20, hv_Column2);
            }
            ho_Regiong_Inter.Dispose();
            HOperatorSet.Intersection(ho_Regiong, ho_Regiong_Up, out ho_Regiong_Inter
                );
            hv_Row1.Dispose();hv_Column1.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
            HOperatorSet.SmallestRectangle1(ho_Regiong_Inter, out hv_Row1, out hv_Column1,
                out hv_Row2, out hv_Column2);
            // The search window still centres on Row2. After the narrowing above, Row2 is the
            // lowest blob row inside the top strip.
            if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row2 - 50, 0, hv_Row2 + 50,
                  hv_Column2 + 20);
              }
            }
            else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row2 - 50, hv_Column1 - 20,
                  hv_Row2 + 50, hv_Column2);
              }
            }
            ho_Image_Gradient.Dispose();
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "y", 3);
            ho_Thresholdddd.Dispose();
            // Top-edge case keeps strongly positive vertical gradient (40 and above), the opposite
            // sign of the bottom-edge case.
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 40, 255);
          }
          ho_Thresholdddd_Ex.Dispose();
          // When the item state or cell mode matched no branch, Regiong_Search is empty. The
          // result is then empty and the else branch below runs.
          HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Search, out ho_Thresholdddd_Ex
              );
          ho_Thresholdddd_Closing.Dispose();
          // An 11x1 closing bridges horizontal gaps of up to 10 pixels. A 7x1 opening then drops
          // runs shorter than 7 pixels, leaving horizontal edge segments.
          HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Ex, out ho_Thresholdddd_Closing, 11,
              1);
          ho_Thresholdddd_Opening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_Thresholdddd_Closing, out ho_Thresholdddd_Opening, 7, 1);
          hv_Area1.Dispose();hv_Row_1.Dispose();hv_Column_1.Dispose();
          HOperatorSet.AreaCenter(ho_Thresholdddd_Opening, out hv_Area1, out hv_Row_1, out hv_Column_1
              );
          // A horizontal edge segment was found. The point is looked for at that segment's end.
          if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
          {
            hv_Row1_1.Dispose();hv_Column1_1.Dispose();hv_Row2_1.Dispose();hv_Column2_1.Dispose();
            HOperatorSet.SmallestRectangle1(ho_Thresholdddd_Opening, out hv_Row1_1, out hv_Column1_1,
                out hv_Row2_1, out hv_Column2_1);
            ho_Image_Gradient.Dispose();
            // Sobel "x" gives signed horizontal gradient, used to find a vertical edge crossing
            // the segment.
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "x", 3);
            if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              // Cell mode "10" keeps values at most -50 and "01" keeps values of at least 50. With
              // any other mode, Thresholdddd keeps the vertical-gradient region from above.
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255,
                  -50);
            }
            else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 50, 255);
            }
            ho_Gradient_Closing.Dispose();
            // A 1x11 closing joins vertical gaps of up to 10 rows. A 1x5 opening drops runs
            // shorter than 5 rows, keeping vertical edge pieces.
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd, out ho_Gradient_Closing, 1,
                11);
            ho_Gradient_Opening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Gradient_Closing, out ho_Gradient_Opening, 1, 5);
            if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Point.Dispose();
              // Window at the segment's right end: 21 rows ending at its bottom row, and columns
              // from 2 before to 5 after its rightmost column.
              HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2_1 - 20, hv_Column2_1 - 2,
                  hv_Row2_1, hv_Column2_1 + 5);
              }
            }
            else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Point.Dispose();
              // Window at the segment's left end: rows from 5 above its top to its bottom, and
              // columns from 2 before to 5 after its leftmost column.
              HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1_1 - 5, hv_Column1_1 - 2,
                  hv_Row2_1, hv_Column1_1 + 5);
              }
            }
            ho_Point_Cc.Dispose();
            // The centroid of vertical edge pixels inside the window becomes the edge point,
            // provided the window holds any.
            HOperatorSet.Intersection(ho_Regiong_Point, ho_Gradient_Opening, out ho_Point_Cc
                );
            hv_Area_2.Dispose();hv_Row_2.Dispose();hv_Column_2.Dispose();
            HOperatorSet.AreaCenter(ho_Point_Cc, out hv_Area_2, out hv_Row_2,
                out hv_Column_2);
            if ((int)(new HTuple(hv_Area_2.TupleGreater(0))) != 0)
            {
              hv_ColEdge.Dispose();
              hv_ColEdge = new HTuple(hv_Column_2);
              hv_RowEdge.Dispose();
              hv_RowEdge = new HTuple(hv_Row_2);
            }
            else
            {
              if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
              {
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // Fallback places the point one column past the segment's end, at the segment's
                // mid-row. For example, Column2_1 612 with rows 400 to 410 gives column 613, row
                // 405.
                hv_ColEdge = hv_Column2_1+1;
                }
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5*(hv_Row1_1+hv_Row2_1);
                }
              }
              else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
              {
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // Mirror fallback: one column before the segment's start, at its mid-row.
                hv_ColEdge = hv_Column1_1-1;
                }
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5*(hv_Row1_1+hv_Row2_1);
                }
              }
            }
          }
          else
          {
            // No horizontal segment was found. The vertical edge is looked for near the strip's
            // corner instead.
            ho_Image_Gradient.Dispose();
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "x", 3);
            if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              // Same sign choice as above but with a lower magnitude of 40.
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255,
                  -40);
            }
            else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 40, 255);
            }
            ho_Gradient_Closing.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd, out ho_Gradient_Closing, 1,
                11);
            ho_Gradient_Opening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Gradient_Closing, out ho_Gradient_Opening, 1, 5);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Regiong_Point.Dispose();
            // Default window at the strip's bottom-right corner. It is replaced below whenever the
            // item state and cell mode both match a case.
            HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2 - 20, hv_Column2 - 40,
                hv_Row2, hv_Column2 + 10);
            }
            if ((int)(new HTuple(hv_BeltItem_State.TupleEqual("10"))) != 0)
            {
              if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Bottom edge, right side: 21 rows ending at Row2, from 40 columns inside to 10
                // columns past Column2.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2 - 20, hv_Column2 - 40,
                    hv_Row2, hv_Column2 + 10);
                }
              }
              else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Bottom edge, left side: from 10 columns before to 40 columns inside Column1.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2 - 20, hv_Column1 -
                    10, hv_Row2, hv_Column1 + 40);
                }
              }
            }
            else if ((int)(new HTuple(hv_BeltItem_State.TupleEqual("01"))) != 0)
            {
              if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Top edge, right side: 21 rows starting at Row1, around Column2 as in the bottom
                // case.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1, hv_Column2 -
                    40, hv_Row1 + 20, hv_Column2 + 10);
                }
              }
              else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Top edge, left side: 21 rows starting at Row1, around Column1.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1, hv_Column1 -
                    10, hv_Row1 + 20, hv_Column1 + 40);
                }
              }
            }
            ho_Point_Cc.Dispose();
            // As before, any vertical edge pixels in the window give the point as their centroid.
            HOperatorSet.Intersection(ho_Regiong_Point, ho_Gradient_Opening, out ho_Point_Cc
                );
            hv_Area_2.Dispose();hv_Row_2.Dispose();hv_Column_2.Dispose();
            HOperatorSet.AreaCenter(ho_Point_Cc, out hv_Area_2, out hv_Row_2,
                out hv_Column_2);
            if ((int)(new HTuple(hv_Area_2.TupleGreater(0))) != 0)
            {
              hv_ColEdge.Dispose();
              hv_ColEdge = new HTuple(hv_Column_2);
              hv_RowEdge.Dispose();
              hv_RowEdge = new HTuple(hv_Row_2);
            }
            else
            {
              ho_Point_Cc.Dispose();
              // Fallback uses the blob's own extent inside the search window. Its right or left
              // bound is taken as the column and its mid-row as the row.
              HOperatorSet.Intersection(ho_Regiong_Search, ho_Regiong_Up, out ho_Point_Cc
                  );
              hv_Row1_2.Dispose();
              hv_Column1_2.Dispose();
              hv_Row2_2.Dispose();
              hv_Column2_2.Dispose();
              HOperatorSet.SmallestRectangle1(ho_Point_Cc, out hv_Row1_2, out hv_Column1_2,
                  out hv_Row2_2, out hv_Column2_2);
              if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("10"))) != 0)
              {
                hv_ColEdge.Dispose();
                hv_ColEdge = new HTuple(hv_Column2_2);
              }
              else if ((int)(new HTuple(hv_BeltCellMode.TupleEqual("01"))) != 0)
              {
                hv_ColEdge.Dispose();
                hv_ColEdge = new HTuple(hv_Column1_2);
              }
              hv_RowEdge.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              // For example, rows 480 to 520 inside the window give row 500.
              hv_RowEdge = 0.5 * (hv_Row1_2 + hv_Row2_2);
              }
            }
          }
        }

        // Second pass: looks left or right of the blob for a vertical edge. When both passes run,
        // any result it produces replaces the first pass's point.
        if ((int)(new HTuple(hv_BeltItemMode.TupleNotEqual("00"))) != 0)
        {
          if ((int)(new HTuple(hv_BeltItemMode.TupleEqual("10"))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Regiong.Dispose();
            // Takes the rightmost 21 columns of the current box over its rows. If the first pass
            // ran, those are the narrowed strip's rows and columns, not the full blob box.
            HOperatorSet.GenRectangle1(out ho_Regiong, hv_Row1, hv_Column2 - 20, hv_Row2,
                hv_Column2);
            }
            ho_Regiong_Inter.Dispose();
            HOperatorSet.Intersection(ho_Regiong, ho_Regiong_Up, out ho_Regiong_Inter
                );
            hv_Row1.Dispose();hv_Column1.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
            HOperatorSet.SmallestRectangle1(ho_Regiong_Inter, out hv_Row1, out hv_Column1,
                out hv_Row2, out hv_Column2);
            // The window's rows come from the material state, "10" below and "01" above. With
            // neither, Regiong_Search keeps its value from the first pass, or stays empty.
            if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Window 101 columns wide centred on the strip's right column, from row 0 down to 20
              // rows below its bottom.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, 0, hv_Column2 - 50, hv_Row2 + 20,
                  hv_Column2 + 50);
              }
            }
            else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Window 101 columns wide centred on Column2, from 20 rows above the strip's top to
              // its bottom.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row1 - 20, hv_Column2 - 50,
                  hv_Row2, hv_Column2 + 50);
              }
            }
            ho_Image_Gradient.Dispose();
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "x", 3);
            ho_Thresholdddd.Dispose();
            // The main response is strongly negative horizontal gradient (at most -40). The
            // opposite sign from 30 up is collected only to find and remove double lines.
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255, -40);
            ho_Thresholdddd_Up.Dispose();
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd_Up, 30, 255);
            ho_Thresholdddd_Union.Dispose();
            // A 21x1 closing of both signs fills horizontal gaps of up to 20 pixels. Subtracting
            // the union leaves only the filled-in gap pixels between nearby responses.
            HOperatorSet.Union2(ho_Thresholdddd, ho_Thresholdddd_Up, out ho_Thresholdddd_Union
                );
            ho_Thresholdddd_Dila.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Union, out ho_Thresholdddd_Dila, 21,
                1);
            ho_Thresholdddd_Gap.Dispose();
            HOperatorSet.Difference(ho_Thresholdddd_Dila, ho_Thresholdddd_Union, out ho_Thresholdddd_Gap
                );
            {
            HObject ExpTmpOutVar_0;
            // Gap pixels are joined vertically with a 1x11 closing. The 1x31 opening keeps only
            // gaps forming vertical runs of at least 31 rows.
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Gap, out ExpTmpOutVar_0, 1,
                11);
            ho_Thresholdddd_Gap.Dispose();
            ho_Thresholdddd_Gap = ExpTmpOutVar_0;
            }
            ho_Thresholdddd_Line.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Thresholdddd_Gap, out ho_Thresholdddd_Line, 1,
                31);
            ho_Thresholdddd_Line_Dila.Dispose();
            HOperatorSet.DilationRectangle1(ho_Thresholdddd_Line, out ho_Thresholdddd_Line_Dila,
                21, 5);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Thresholdddd, ho_Thresholdddd_Line_Dila, out ExpTmpOutVar_0
                );
            ho_Thresholdddd.Dispose();
            ho_Thresholdddd = ExpTmpOutVar_0;
            }
          }
          else if ((int)(new HTuple(hv_BeltItemMode.TupleEqual("01"))) != 0)
          {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_Regiong.Dispose();
            // Left strip: columns Column1 to Column1+20, with rows extended 20 below Row2.
            HOperatorSet.GenRectangle1(out ho_Regiong, hv_Row1, hv_Column1, hv_Row2 +
                20, hv_Column1 + 20);
            }
            ho_Regiong_Inter.Dispose();
            HOperatorSet.Intersection(ho_Regiong, ho_Regiong_Up, out ho_Regiong_Inter
                );
            hv_Row1.Dispose();hv_Column1.Dispose();hv_Row2.Dispose();hv_Column2.Dispose();
            HOperatorSet.SmallestRectangle1(ho_Regiong_Inter, out hv_Row1, out hv_Column1,
                out hv_Row2, out hv_Column2);
            if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Window 16 rows high (Row2-5 to Row2+10), from column 0 to 20 columns past Column2.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row2 - 5, 0, hv_Row2 +
                  10, hv_Column2 + 20);
              }
            }
            else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Search.Dispose();
              // Window from 10 rows above Row1 to 50 rows below Row2, and from 50 columns before
              // Column1 to Column2.
              HOperatorSet.GenRectangle1(out ho_Regiong_Search, hv_Row1 - 10, hv_Column1 -
                  50, hv_Row2 + 50, hv_Column2);
              }
            }
            ho_Image_Gradient.Dispose();
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "x", 3);
            ho_Thresholdddd.Dispose();
            // Left-side case mirrors the signs: main response 40 and above, opposite sign from -30
            // down.
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 40, 255);
            ho_Thresholdddd_Up.Dispose();
            HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd_Up, -255, -30
                );
            ho_Thresholdddd_Union.Dispose();
            HOperatorSet.Union2(ho_Thresholdddd, ho_Thresholdddd_Up, out ho_Thresholdddd_Union
                );
            ho_Thresholdddd_Dila.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Union, out ho_Thresholdddd_Dila,
                21, 1);
            ho_Thresholdddd_Gap.Dispose();
            HOperatorSet.Difference(ho_Thresholdddd_Dila, ho_Thresholdddd_Union, out ho_Thresholdddd_Gap
                );
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Gap, out ExpTmpOutVar_0,
                1, 11);
            ho_Thresholdddd_Gap.Dispose();
            ho_Thresholdddd_Gap = ExpTmpOutVar_0;
            }
            ho_Thresholdddd_Line.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Thresholdddd_Gap, out ho_Thresholdddd_Line,
                1, 31);
            ho_Thresholdddd_Line_Dila.Dispose();
            HOperatorSet.DilationRectangle1(ho_Thresholdddd_Line, out ho_Thresholdddd_Line_Dila,
                21, 5);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_Thresholdddd, ho_Thresholdddd_Line_Dila, out ExpTmpOutVar_0
                );
            ho_Thresholdddd.Dispose();
            ho_Thresholdddd = ExpTmpOutVar_0;
            }
          }
          ho_Thresholdddd_Ex.Dispose();
          // A 1x11 closing bridges vertical gaps of up to 10 rows. A 1x7 opening drops runs
          // shorter than 7 rows, leaving vertical edge segments.
          HOperatorSet.Intersection(ho_Thresholdddd, ho_Regiong_Search, out ho_Thresholdddd_Ex
              );
          ho_Thresholdddd_Closing.Dispose();
          HOperatorSet.ClosingRectangle1(ho_Thresholdddd_Ex, out ho_Thresholdddd_Closing,
              1, 11);
          ho_Thresholdddd_Opening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_Thresholdddd_Closing, out ho_Thresholdddd_Opening, 1,
              7);
          hv_Area1.Dispose();hv_Row_1.Dispose();hv_Column_1.Dispose();
          HOperatorSet.AreaCenter(ho_Thresholdddd_Opening, out hv_Area1, out hv_Row_1, out hv_Column_1
              );
          // A vertical segment was found. Horizontal edges crossing it are looked for at one of
          // its ends.
          if ((int)(new HTuple(hv_Area1.TupleGreater(0))) != 0)
          {
            hv_Row1_1.Dispose();hv_Column1_1.Dispose();hv_Row2_1.Dispose();hv_Column2_1.Dispose();
            HOperatorSet.SmallestRectangle1(ho_Thresholdddd_Opening, out hv_Row1_1, out hv_Column1_1,
                out hv_Row2_1, out hv_Column2_1);
            ho_Image_Gradient.Dispose();
            // Vertical gradient, with sign chosen by material state: "10" at most -50, "01" at
            // least 50.
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "y", 3);
            if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255,
                  -50);
            }
            else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 50, 255);
            }
            ho_Gradient_Closing.Dispose();
            // An 11x1 closing and 5x1 opening keep horizontal edge pieces of at least 5 columns.
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd, out ho_Gradient_Closing, 11,
                1);
            ho_Gradient_Opening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Gradient_Closing, out ho_Gradient_Opening,
                5, 1);
            if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Point.Dispose();
              // Material "10" looks at the segment's lower-right end. This rectangle mirrors the
              // first pass's right-end window.
              HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2_1 - 20, hv_Column2_1 -
                  2, hv_Row2_1, hv_Column2_1 + 5);
              }
            }
            else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
            {
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_Regiong_Point.Dispose();
              // Material "01" looks at the segment's top: from 5 rows above it, around its
              // leftmost column.
              HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1_1 - 5, hv_Column1_1 -
                  2, hv_Row2_1, hv_Column1_1 + 5);
              }
            }
            ho_Point_Cc.Dispose();
            // The centroid of horizontal edge pixels in the window is the result when any are
            // present.
            HOperatorSet.Intersection(ho_Regiong_Point, ho_Gradient_Opening, out ho_Point_Cc
                );
            hv_Area_2.Dispose();hv_Row_2.Dispose();hv_Column_2.Dispose();
            HOperatorSet.AreaCenter(ho_Point_Cc, out hv_Area_2, out hv_Row_2, out hv_Column_2
                );
            if ((int)(new HTuple(hv_Area_2.TupleGreater(0))) != 0)
            {
              hv_ColEdge.Dispose();
              hv_ColEdge = new HTuple(hv_Column_2);
              hv_RowEdge.Dispose();
              hv_RowEdge = new HTuple(hv_Row_2);
            }
            else
            {
              if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
              {
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                // Fallback: one column past the segment's right end, at its mid-row, as in the
                // first pass.
                hv_ColEdge = hv_Column2_1+1;
                }
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5*(hv_Row1_1+hv_Row2_1);
                }
              }
              else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
              {
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEdge = hv_Column1_1-1;
                }
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5*(hv_Row1_1+hv_Row2_1);
                }
              }
            }
          }
          else
          {
            // No vertical segment was found. The horizontal edge is searched near the strip's end.
            ho_Image_Gradient.Dispose();
            HOperatorSet.SobelAmp(ho_ImageOpening, out ho_Image_Gradient, "y", 3);
            if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, -255,
                  -40);
            }
            else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
            {
              ho_Thresholdddd.Dispose();
              HOperatorSet.Threshold(ho_Image_Gradient, out ho_Thresholdddd, 40, 255);
            }
            ho_Gradient_Closing.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Thresholdddd, out ho_Gradient_Closing, 11,
                1);
            ho_Gradient_Opening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_Gradient_Closing, out ho_Gradient_Opening,
                5, 1);
            // Both item modes build the same windows, chosen only by material state. With an
            // unmatched material state or item mode, Regiong_Point keeps its earlier content or
            // stays empty.
            if ((int)(new HTuple(hv_BeltItemMode.TupleEqual("10"))) != 0)
            {
              if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Window 51 rows tall from 40 above to 10 below Row2, and 31 columns wide from 20
                // inside to 10 past Column2.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2 - 40, hv_Column2 -
                    20, hv_Row2 + 10, hv_Column2 + 10);
                }
              }
              else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                // Window from 10 rows above to 40 rows below Row1, over the same columns.
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1 - 10, hv_Column2 -
                    20, hv_Row1 + 40, hv_Column2 + 10);
                }
              }
            }
            else if ((int)(new HTuple(hv_BeltItemMode.TupleEqual("01"))) != 0)
            {
              if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row2 - 40, hv_Column2 -
                    20, hv_Row2 + 10, hv_Column2 + 10);
                }
              }
              else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                ho_Regiong_Point.Dispose();
                HOperatorSet.GenRectangle1(out ho_Regiong_Point, hv_Row1 - 10, hv_Column2 -
                    20, hv_Row1 + 40, hv_Column2 + 10);
                }
              }
            }
            ho_Point_Cc.Dispose();
            // Any horizontal edge pixels in the window give the point as their centroid.
            HOperatorSet.Intersection(ho_Regiong_Point, ho_Gradient_Opening, out ho_Point_Cc
                );
            hv_Area_2.Dispose();hv_Row_2.Dispose();hv_Column_2.Dispose();
            HOperatorSet.AreaCenter(ho_Point_Cc, out hv_Area_2, out hv_Row_2, out hv_Column_2
                );
            if ((int)(new HTuple(hv_Area_2.TupleGreater(0))) != 0)
            {
              hv_ColEdge.Dispose();
              hv_ColEdge = new HTuple(hv_Column_2);
              hv_RowEdge.Dispose();
              hv_RowEdge = new HTuple(hv_Row_2);
            }
            else
            {
              ho_Point_Cc.Dispose();
              // Fallback uses the blob's extent inside the search window. Its right or left bound
              // gives the column, and its mid-row gives the row.
              HOperatorSet.Intersection(ho_Regiong_Search, ho_Regiong_Up, out ho_Point_Cc
                  );
              hv_Row1_2.Dispose();
              hv_Column1_2.Dispose();
              hv_Row2_2.Dispose();
              hv_Column2_2.Dispose();
              HOperatorSet.SmallestRectangle1(ho_Point_Cc, out hv_Row1_2, out hv_Column1_2,
                  out hv_Row2_2, out hv_Column2_2);
              if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("10"))) != 0)
              {
                hv_ColEdge.Dispose();
                hv_ColEdge = new HTuple(hv_Column2_2);
              }
              else if ((int)(new HTuple(hv_BeltMaterial_State.TupleEqual("01"))) != 0)
              {
                hv_ColEdge.Dispose();
                hv_ColEdge = new HTuple(hv_Column1_2);
              }
              hv_RowEdge.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_RowEdge = 0.5 * (hv_Row1_2 + hv_Row2_2);
              }
            }
          }
        }
      }
      else
      {
        hv_Area_3.Dispose();
        hv_RowEdge.Dispose();
        hv_ColEdge.Dispose();
        // With no bright pixels, the result is the centre of the image domain. The area value is
        // not used.
        HOperatorSet.AreaCenter(ho_ImageOpening, out hv_Area_3, out hv_RowEdge, out hv_ColEdge);
      }

      // Releases every iconic and control local before returning. Only the two output tuples
      // remain alive for the caller.
      ho_ImageOpening.Dispose();
      ho_Regiong_Ori.Dispose();
      ho_Thresholdddd.Dispose();
      ho_Regiong_Up_Tmp.Dispose();
      ho_Regiong_Up_Dila.Dispose();
      ho_Connection.Dispose();
      ho_Regiong_Up_Sel.Dispose();
      ho_Regiong_Up.Dispose();
      ho_Regiong.Dispose();
      ho_Regiong_Inter.Dispose();
      ho_Regiong_Search.Dispose();
      ho_Image_Gradient.Dispose();
      ho_Thresholdddd_Ex.Dispose();
      ho_Thresholdddd_Closing.Dispose();
      ho_Thresholdddd_Opening.Dispose();
      ho_Gradient_Closing.Dispose();
      ho_Gradient_Opening.Dispose();
      ho_Regiong_Point.Dispose();
      ho_Point_Cc.Dispose();
      ho_Thresholdddd_Up.Dispose();
      ho_Thresholdddd_Union.Dispose();
      ho_Thresholdddd_Dila.Dispose();
      ho_Thresholdddd_Gap.Dispose();
      ho_Thresholdddd_Line.Dispose();
      ho_Thresholdddd_Line_Dila.Dispose();

      hv_BeltCellMode.Dispose();
      hv_BeltMaterial_State.Dispose();
      hv_BeltItemMode.Dispose();
      hv_BeltItem_State.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Area1.Dispose();
      hv_Row_1.Dispose();
      hv_Column_1.Dispose();
      hv_Row1_1.Dispose();
      hv_Column1_1.Dispose();
      hv_Row2_1.Dispose();
      hv_Column2_1.Dispose();
      hv_Area_2.Dispose();
      hv_Row_2.Dispose();
      hv_Column_2.Dispose();
      hv_Row1_2.Dispose();
      hv_Column1_2.Dispose();
      hv_Row2_2.Dispose();
      hv_Column2_2.Dispose();
      hv_Area_3.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Releases the same locals as the normal exit, then rethrows the HALCON exception unchanged
      // to the caller.
      ho_ImageOpening.Dispose();
      ho_Regiong_Ori.Dispose();
      ho_Thresholdddd.Dispose();
      ho_Regiong_Up_Tmp.Dispose();
      ho_Regiong_Up_Dila.Dispose();
      ho_Connection.Dispose();
      ho_Regiong_Up_Sel.Dispose();
      ho_Regiong_Up.Dispose();
      ho_Regiong.Dispose();
      ho_Regiong_Inter.Dispose();
      ho_Regiong_Search.Dispose();
      ho_Image_Gradient.Dispose();
      ho_Thresholdddd_Ex.Dispose();
      ho_Thresholdddd_Closing.Dispose();
      ho_Thresholdddd_Opening.Dispose();
      ho_Gradient_Closing.Dispose();
      ho_Gradient_Opening.Dispose();
      ho_Regiong_Point.Dispose();
      ho_Point_Cc.Dispose();
      ho_Thresholdddd_Up.Dispose();
      ho_Thresholdddd_Union.Dispose();
      ho_Thresholdddd_Dila.Dispose();
      ho_Thresholdddd_Gap.Dispose();
      ho_Thresholdddd_Line.Dispose();
      ho_Thresholdddd_Line_Dila.Dispose();

      hv_BeltCellMode.Dispose();
      hv_BeltMaterial_State.Dispose();
      hv_BeltItemMode.Dispose();
      hv_BeltItem_State.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Area1.Dispose();
      hv_Row_1.Dispose();
      hv_Column_1.Dispose();
      hv_Row1_1.Dispose();
      hv_Column1_1.Dispose();
      hv_Row2_1.Dispose();
      hv_Column2_1.Dispose();
      hv_Area_2.Dispose();
      hv_Row_2.Dispose();
      hv_Column_2.Dispose();
      hv_Row1_2.Dispose();
      hv_Column1_2.Dispose();
      hv_Row2_2.Dispose();
      hv_Column2_2.Dispose();
      hv_Area_3.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
