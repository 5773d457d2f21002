/*
 * Finds one edge point in a grayscale image with HALCON region and gradient operators, and returns
 * its row and column. The three string inputs set the orientation and the signs: hv_AmpLight picks
 * whether the first Sobel gradient runs along "x" or "y", and hv_PosChip and hv_PosLight pick
 * gradient signs, which side of a bounding box to use and which way a search window grows. The
 * main path gray-opens the image and segments a large bright area, with dark neighbourhoods cut
 * away on one side. It narrows that area to a thin strip on the hv_PosLight side and then looks
 * for gradient lines inside windows built from the strip. When a stage finds nothing, the next
 * fallback runs: corner pixels of a second gradient, then a longer line search sorted along the
 * window, then fixed offsets from bounding boxes. If no bright area survives at all, a separate
 * search on the raw image runs, and the last fallback is the centre of the gray-opened image's
 * domain.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Only single-letter strings are tested: hv_AmpLight against "y", and hv_PosChip and hv_PosLight
  /// against "U", "D", "L" and "R". hv_ColEdge and hv_RowEdge start as empty tuples and are
  /// replaced by whichever branch produces a point. A branch whose letter tests all fail can leave
  /// one or both outputs empty, for example the inner else at 1035 when hv_PosLight is neither "L"
  /// nor "R".
  /// </summary>
  public void DF_EdgePoint_Cross (HObject ho_Image, HTuple hv_AmpLight, HTuple hv_PosChip, 
      HTuple hv_PosLight, out HTuple hv_ColEdge, out HTuple hv_RowEdge)
  {



    // Local iconic variables 

    HObject ho_ImageGrayHat, ho_Region_2, ho_Region_3;
    HObject ho_RegionMoved = null, ho_TempRegion_1 = null, ho_Region_4;
    HObject ho_ConnectedRegions_1 = null, ho_SelectedRegions_1 = null;
    HObject ho_RegionFillUp_1 = null, ho_ClipRectangle_1 = null, ho_ClipRegion_1 = null;
    HObject ho_SearchRectangle_1 = null, ho_SobelImage = null, ho_SearchIntersection_1 = null;
    HObject ho_RegionClosing_1 = null, ho_RegionOpening_1 = null;
    HObject ho_RegionClosing_2 = null, ho_RegionOpening_2 = null;
    HObject ho_CornerRectangle_1 = null, ho_CornerIntersection_1 = null;
    HObject ho_RegionOpening_3 = null, ho_EdgeIntersection_1 = null;
    HObject ho_EdgeConnected_1 = null, ho_EdgeRectangle_1 = null, ho_EdgeUnion_1 = null;
    HObject ho_EdgeRegions_1 = null, ho_SortedEdges_1 = null, ho_SelectedEdge_1 = null;
    HObject ho_RegionNegative = null, ho_ConnectedOpening = null, ho_ExtendedRectangle = null;
    HObject ho_NegativeIntersection = null, ho_NegativeSelected = null;
    HObject ho_SelectedRectangle = null, ho_RegionUnion = null, ho_UnionIntersection = null;
    HObject ho_ConnectedEdges = null, ho_SelectedEdges = null, ho_ClippedEdges = null;

    // Local control variables 

    HTuple hv_EdgePolarity = new HTuple(), hv_AngleAcceptance = new HTuple();
    HTuple hv_LightAcceptance = new HTuple(), hv_Width = new HTuple();
    HTuple hv_Height = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RefRow = new HTuple(), hv_RefColumn = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Row2_Clip = new HTuple(), hv_Row1_Clip = new HTuple();
    HTuple hv_Column1_Clip = new HTuple(), hv_Column2_Clip = new HTuple();
    HTuple hv_Area_F_1 = new HTuple(), hv_Row_F_1 = new HTuple();
    HTuple hv_Column_F_1 = new HTuple(), hv_Row1_F_1 = new HTuple();
    HTuple hv_Column1_F_1 = new HTuple(), hv_Row2_F_1 = new HTuple();
    HTuple hv_Column2_F_1 = new HTuple(), hv_Area_Corner_1 = new HTuple();
    HTuple hv_Row_Corner_1 = new HTuple(), hv_Column_Corner_1 = new HTuple();
    HTuple hv_SortOrder = new HTuple(), hv_SortDirection = new HTuple();
    HTuple hv_Area_Edge_1 = new HTuple(), hv_Row_Edge_1 = new HTuple();
    HTuple hv_Column_Edge_1 = new HTuple(), hv_Row_Rect2 = new HTuple();
    HTuple hv_Column_Rect2 = new HTuple(), hv_Phi_Rect2 = new HTuple();
    HTuple hv_Length1_Rect2 = new HTuple(), hv_Length2_Rect2 = new HTuple();
    HTuple hv_Row1_Edge = new HTuple(), hv_Column1_Edge = new HTuple();
    HTuple hv_Row2_Edge = new HTuple(), hv_Column2_Edge = new HTuple();
    HTuple hv_Area_Selected = new HTuple(), hv_Row1_Fill = new HTuple();
    HTuple hv_Column1_Fill = new HTuple(), hv_Row2_Fill = new HTuple();
    HTuple hv_Column2_Fill = new HTuple(), hv_Row_Opening = new HTuple();
    HTuple hv_Column_Opening = new HTuple(), hv_Phi_Opening = new HTuple();
    HTuple hv_Length1_Opening = new HTuple(), hv_Length2_Opening = new HTuple();
    HTuple hv_Area_Selected_2 = new HTuple(), hv_Row_Selected_2 = new HTuple();
    HTuple hv_Column_Selected_2 = new HTuple(), hv_Row_Clipped = new HTuple();
    HTuple hv_Column_Clipped = new HTuple(), hv_Area_Image = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageGrayHat);
    HOperatorSet.GenEmptyObj(out ho_Region_2);
    HOperatorSet.GenEmptyObj(out ho_Region_3);
    HOperatorSet.GenEmptyObj(out ho_RegionMoved);
    HOperatorSet.GenEmptyObj(out ho_TempRegion_1);
    HOperatorSet.GenEmptyObj(out ho_Region_4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions_1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions_1);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp_1);
    HOperatorSet.GenEmptyObj(out ho_ClipRectangle_1);
    HOperatorSet.GenEmptyObj(out ho_ClipRegion_1);
    HOperatorSet.GenEmptyObj(out ho_SearchRectangle_1);
    HOperatorSet.GenEmptyObj(out ho_SobelImage);
    HOperatorSet.GenEmptyObj(out ho_SearchIntersection_1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing_1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening_1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing_2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening_2);
    HOperatorSet.GenEmptyObj(out ho_CornerRectangle_1);
    HOperatorSet.GenEmptyObj(out ho_CornerIntersection_1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening_3);
    HOperatorSet.GenEmptyObj(out ho_EdgeIntersection_1);
    HOperatorSet.GenEmptyObj(out ho_EdgeConnected_1);
    HOperatorSet.GenEmptyObj(out ho_EdgeRectangle_1);
    HOperatorSet.GenEmptyObj(out ho_EdgeUnion_1);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegions_1);
    HOperatorSet.GenEmptyObj(out ho_SortedEdges_1);
    HOperatorSet.GenEmptyObj(out ho_SelectedEdge_1);
    HOperatorSet.GenEmptyObj(out ho_RegionNegative);
    HOperatorSet.GenEmptyObj(out ho_ConnectedOpening);
    HOperatorSet.GenEmptyObj(out ho_ExtendedRectangle);
    HOperatorSet.GenEmptyObj(out ho_NegativeIntersection);
    HOperatorSet.GenEmptyObj(out ho_NegativeSelected);
    HOperatorSet.GenEmptyObj(out ho_SelectedRectangle);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_UnionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedEdges);
    HOperatorSet.GenEmptyObj(out ho_SelectedEdges);
    HOperatorSet.GenEmptyObj(out ho_ClippedEdges);
    // Outputs start empty; they are reassigned only at the points where a branch settles on an
    // edge position.
    hv_ColEdge = new HTuple();
    hv_RowEdge = new HTuple();
    try
    {

      // TupleEqual yields a tuple holding 1 or 0, which is cast to int for the C# test. Only the
      // exact value "y" takes this branch; any other value takes the else branch. The raw
      // hv_AmpLight value is also passed to SobelAmp at 452 as its filter type, so the caller must
      // pass a filter type that SobelAmp accepts.
      if ((int)(new HTuple(hv_AmpLight.TupleEqual("y"))) != 0)
      {
        // Disposing before assignment releases the old tuple; plain assignment only replaces the
        // reference and would leave the old native data alive.
        hv_EdgePolarity.Dispose();
        hv_EdgePolarity = "x";
        // Only the sign of hv_AngleAcceptance is ever read (at 491, 701 and 1249), so the
        // magnitude 15 has no effect. If hv_PosChip matches neither letter, the variable stays an
        // empty tuple.
        if ((int)(new HTuple(hv_PosChip.TupleEqual("R"))) != 0)
        {
          hv_AngleAcceptance.Dispose();
          hv_AngleAcceptance = 15;
        }
        else if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
        {
          hv_AngleAcceptance.Dispose();
          hv_AngleAcceptance = -15;
        }
        // hv_LightAcceptance is read only at 454, where its sign picks the positive or the
        // negative gradient range for the first Sobel image. As with hv_AngleAcceptance, a letter
        // that matches neither test leaves it empty.
        if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
        {
          hv_LightAcceptance.Dispose();
          hv_LightAcceptance = 15;
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
        {
          hv_LightAcceptance.Dispose();
          hv_LightAcceptance = -15;
        }
      }
      else
      {
        // The roles swap here: the second gradient runs along "y", hv_PosChip is tested against
        // "D" and "U", and hv_PosLight against "L" and "R", the reverse of the letters used in the
        // branch above.
        hv_EdgePolarity.Dispose();
        hv_EdgePolarity = "y";
        if ((int)(new HTuple(hv_PosChip.TupleEqual("D"))) != 0)
        {
          hv_AngleAcceptance.Dispose();
          hv_AngleAcceptance = 15;
        }
        else if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
        {
          hv_AngleAcceptance.Dispose();
          hv_AngleAcceptance = -15;
        }
        if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
        {
          hv_LightAcceptance.Dispose();
          hv_LightAcceptance = 15;
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
        {
          hv_LightAcceptance.Dispose();
          hv_LightAcceptance = -15;
        }
      }

      hv_Width.Dispose(); hv_Height.Dispose();
      // Width and Height are used only as the far edge of the search windows at 346, 379, 412 and
      // 445, where a window runs from the bright strip to the image border.
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);

      //Gray opening with 11x11 mask
      ho_ImageGrayHat.Dispose();
      // A gray opening with an 11 by 11 rectangle removes bright details in which that rectangle
      // does not fit, for example thin bright lines or specks. The main path thresholds and
      // differentiates this smoothed image. The fallbacks at 699, 1247 and 1604 use the raw
      // ho_Image instead.
      HOperatorSet.GrayOpeningRect(ho_Image, out ho_ImageGrayHat, 11, 11);
      ho_Region_2.Dispose();
      // Two fixed gray ranges on the 0–255 scale split the smoothed image into a bright candidate
      // region (160–255) and a dark region (0–40). The dark region is used only to cut parts away
      // from the bright one.
      HOperatorSet.Threshold(ho_ImageGrayHat, out ho_Region_2, 160, 255);
      ho_Region_3.Dispose();
      HOperatorSet.Threshold(ho_ImageGrayHat, out ho_Region_3, 0, 40);
      // The domain of the gray-opened image is shifted 70 pixels, right for "y" and down
      // otherwise. Intersecting the dark region with it then drops dark pixels in the first 70
      // columns or rows. Example: with a full domain, a shift of (0, 70) covers columns 70 to
      // Width+69, so dark pixels in columns 0–69 are removed.
      if ((int)(new HTuple(hv_AmpLight.TupleEqual("y"))) != 0)
      {
        ho_RegionMoved.Dispose();
        HOperatorSet.MoveRegion(ho_ImageGrayHat, out ho_RegionMoved, 0, 70);
      }
      else
      {
        ho_RegionMoved.Dispose();
        HOperatorSet.MoveRegion(ho_ImageGrayHat, out ho_RegionMoved, 70, 0);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region_3, ho_RegionMoved, out ExpTmpOutVar_0
            );
        ho_Region_3.Dispose();
        ho_Region_3 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The 10 by 10 opening removes dark specks and thin dark lines in which a 10 by 10 square
        // does not fit, so only solid dark areas go on to the dilation.
        HOperatorSet.OpeningRectangle1(ho_Region_3, out ExpTmpOutVar_0, 10, 10);
        ho_Region_3.Dispose();
        ho_Region_3 = ExpTmpOutVar_0;
      }
      // The dark area is stretched 100 pixels toward one side only. A 101-wide dilation adds 50
      // pixels on both sides, and the 50-pixel shift then moves the whole band to one side.
      // Example: a dark pixel at column 300 dilates to 250–350; with hv_PosChip "R" the shift of
      // -50 gives 200–300, so the band reaches 100 columns to the left. Otherwise the shift of +50
      // gives 300–400.
      if ((int)(new HTuple(hv_AmpLight.TupleEqual("y"))) != 0)
      {
        ho_TempRegion_1.Dispose();
        HOperatorSet.DilationRectangle1(ho_Region_3, out ho_TempRegion_1, 101, 
            1);
        if ((int)(new HTuple(hv_PosChip.TupleEqual("R"))) != 0)
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_TempRegion_1, out ho_RegionMoved, 0, -50);
        }
        else
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_TempRegion_1, out ho_RegionMoved, 0, 50);
        }
      }
      else
      {
        // This is the vertical form of the same step. The dilation is 101 rows tall, and the shift
        // of +50 rows for hv_PosChip "U" (otherwise -50) makes the band reach 100 rows below, or
        // above, each dark pixel.
        ho_TempRegion_1.Dispose();
        HOperatorSet.DilationRectangle1(ho_Region_3, out ho_TempRegion_1, 1, 
            101);
        if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_TempRegion_1, out ho_RegionMoved, 50, 0);
        }
        else
        {
          ho_RegionMoved.Dispose();
          HOperatorSet.MoveRegion(ho_TempRegion_1, out ho_RegionMoved, -50, 0);
        }
      }
      {
        HObject ExpTmpOutVar_0;
        // Removing the stretched dark band from the bright region cuts off bright pixels that lie
        // next to a dark area on the chosen side. What remains of ho_Region_2 is also what the
        // fallback at 1606 tests.
        HOperatorSet.Difference(ho_Region_2, ho_RegionMoved, out ExpTmpOutVar_0
            );
        ho_Region_2.Dispose();
        ho_Region_2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The 31 by 31 closing merges bright parts separated by gaps of up to about 30 pixels, so
        // the difference above does not leave the candidate split into fragments.
        HOperatorSet.ClosingRectangle1(ho_Region_2, out ExpTmpOutVar_0, 31, 31);
        ho_Region_2.Dispose();
        ho_Region_2 = ExpTmpOutVar_0;
      }
      ho_Region_4.Dispose();
      // The opening keeps only the parts of the closed region in which a rectangle 51 pixels wide
      // and 31 tall fits. ho_Region_4 is the candidate area; ho_Region_2 itself is kept unchanged
      // for the fallback test.
      HOperatorSet.OpeningRectangle1(ho_Region_2, out ho_Region_4, 51, 31);
      hv_Area.Dispose(); hv_RefRow.Dispose(); hv_RefColumn.Dispose();
      // AreaCenter on an empty region returns an area of 0. That value decides between the main
      // path below and the raw-image search at 1603. RefRow and RefColumn are not used for the
      // decision.
      HOperatorSet.AreaCenter(ho_Region_4, out hv_Area, out hv_RefRow, out hv_RefColumn);
      if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
      {
        ho_ConnectedRegions_1.Dispose();
        // Splitting into components and taking the one with the largest area reduces the candidate
        // to a single region. FillUp then fills its holes, so the bounding boxes below and the
        // intersection at 980 and 1522 work on a solid outline.
        HOperatorSet.Connection(ho_Region_4, out ho_ConnectedRegions_1);
        ho_SelectedRegions_1.Dispose();
        HOperatorSet.SelectShapeStd(ho_ConnectedRegions_1, out ho_SelectedRegions_1, 
            "max_area", 0);
        ho_RegionFillUp_1.Dispose();
        HOperatorSet.FillUp(ho_SelectedRegions_1, out ho_RegionFillUp_1);
        hv_Row.Dispose(); hv_Column.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
        // SmallestRectangle1 returns the inclusive axis-parallel bounding box: rows Row to Row2
        // and columns Column to Column2.
        HOperatorSet.SmallestRectangle1(ho_RegionFillUp_1, out hv_Row, out hv_Column, 
            out hv_Row2, out hv_Column2);
        // A strip 20 pixels deep is cut from the side of the bounding box named by hv_PosLight.
        // With "D" it spans rows Row2-20 to Row2 across the full box width. Example: box rows
        // 100–400 gives strip rows 380–400. If hv_PosLight matches none of the four letters, the
        // clip values keep their earlier contents.
        if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
        {
          hv_Row2_Clip.Dispose();
          hv_Row2_Clip = new HTuple(hv_Row2);
          hv_Row1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row1_Clip = hv_Row2_Clip - 20;
          }
          hv_Column1_Clip.Dispose();
          hv_Column1_Clip = new HTuple(hv_Column);
          hv_Column2_Clip.Dispose();
          hv_Column2_Clip = new HTuple(hv_Column2);
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
        {
          hv_Row1_Clip.Dispose();
          hv_Row1_Clip = new HTuple(hv_Row);
          hv_Row2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row2_Clip = hv_Row1_Clip + 20;
          }
          hv_Column1_Clip.Dispose();
          hv_Column1_Clip = new HTuple(hv_Column);
          hv_Column2_Clip.Dispose();
          hv_Column2_Clip = new HTuple(hv_Column2);
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
        {
          hv_Row2_Clip.Dispose();
          hv_Row2_Clip = new HTuple(hv_Row2);
          hv_Row1_Clip.Dispose();
          hv_Row1_Clip = new HTuple(hv_Row);
          hv_Column1_Clip.Dispose();
          hv_Column1_Clip = new HTuple(hv_Column);
          hv_Column2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column2_Clip = hv_Column1_Clip + 20;
          }
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
        {
          hv_Row1_Clip.Dispose();
          hv_Row1_Clip = new HTuple(hv_Row);
          hv_Row2_Clip.Dispose();
          hv_Row2_Clip = new HTuple(hv_Row2);
          hv_Column2_Clip.Dispose();
          hv_Column2_Clip = new HTuple(hv_Column2);
          hv_Column1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column1_Clip = hv_Column2_Clip - 20;
          }
        }
        // Intersecting the strip with the filled region and taking the bounding box again lets the
        // later windows follow the region's real extent inside the strip. Example: if the region
        // tapers near the bottom, the new Column and Column2 are narrower than the full box.
        ho_ClipRectangle_1.Dispose();
        HOperatorSet.GenRectangle1(out ho_ClipRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
            hv_Row2_Clip, hv_Column2_Clip);
        ho_ClipRegion_1.Dispose();
        HOperatorSet.Intersection(ho_ClipRectangle_1, ho_RegionFillUp_1, out ho_ClipRegion_1
            );
        hv_Row.Dispose(); hv_Column.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
        HOperatorSet.SmallestRectangle1(ho_ClipRegion_1, out hv_Row, out hv_Column, 
            out hv_Row2, out hv_Column2);
        // The first search window is 101 rows tall, centred on the strip's last row, and runs from
        // the strip to the image border on the side away from hv_PosChip. Example: strip rows
        // 380–400 and columns 120–600 with hv_PosChip "R" give window rows 350–450 and columns 100
        // to Width. With "L" the window runs from column 0 to 620.
        if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
        {
          hv_Row1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row1_Clip = hv_Row2 - 50;
          }
          hv_Row2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row2_Clip = hv_Row2 + 50;
          }
          if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            hv_Column1_Clip = 0;
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column2 + 20;
            }
          }
          else
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column - 20;
            }
            hv_Column2_Clip.Dispose();
            hv_Column2_Clip = new HTuple(hv_Width);
          }
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
        {
          hv_Row1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row1_Clip = hv_Row2 - 50;
          }
          hv_Row2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Row2_Clip = hv_Row2 + 50;
          }
          if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            hv_Column1_Clip = 0;
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column2 + 20;
            }
          }
          else
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column - 20;
            }
            hv_Column2_Clip.Dispose();
            hv_Column2_Clip = new HTuple(hv_Width);
          }
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
        {
          hv_Column1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column1_Clip = hv_Column - 50;
          }
          hv_Column2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column2_Clip = hv_Column + 50;
          }
          if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            hv_Row1_Clip = 0;
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row2 + 20;
            }
          }
          else
          {
            hv_Row1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row1_Clip = hv_Row - 20;
            }
            hv_Row2_Clip.Dispose();
            hv_Row2_Clip = new HTuple(hv_Height);
          }
        }
        else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
        {
          hv_Column1_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column1_Clip = hv_Column - 50;
          }
          hv_Column2_Clip.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_Column2_Clip = hv_Column + 50;
          }
          if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            hv_Row1_Clip = 0;
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row2 + 20;
            }
          }
          else
          {
            hv_Row1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row1_Clip = hv_Row - 20;
            }
            hv_Row2_Clip.Dispose();
            hv_Row2_Clip = new HTuple(hv_Height);
          }
        }
        ho_SearchRectangle_1.Dispose();
        HOperatorSet.GenRectangle1(out ho_SearchRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
            hv_Row2_Clip, hv_Column2_Clip);
        ho_SobelImage.Dispose();
        // The first Sobel gradient uses hv_AmpLight as its filter type with a 3 by 3 mask. The
        // threshold keeps strong gradients of a single sign: at least 40 when hv_LightAcceptance
        // is positive, at most -40 otherwise. The negative range picks edges of the opposite
        // brightness step.
        HOperatorSet.SobelAmp(ho_ImageGrayHat, out ho_SobelImage, hv_AmpLight, 
            3);
        if ((int)(new HTuple(hv_LightAcceptance.TupleGreater(0))) != 0)
        {
          ho_Region_3.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, 40, 255);
        }
        else
        {
          ho_Region_3.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, -255, -40);
        }
        // Restricting the gradient pixels to the search window keeps only edges near the bright
        // strip, on the side chosen above.
        ho_SearchIntersection_1.Dispose();
        HOperatorSet.Intersection(ho_Region_3, ho_SearchRectangle_1, out ho_SearchIntersection_1
            );
        // Closing bridges gaps of up to 10 pixels along one axis, and the opening then keeps only
        // runs at least 21 pixels long along that axis: horizontal runs when hv_AmpLight is "y",
        // vertical runs otherwise. The result ho_RegionOpening_1 is the straight edge line used
        // for the corner windows.
        if ((int)(new HTuple(hv_AmpLight.TupleEqual("y"))) != 0)
        {
          ho_RegionClosing_1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_SearchIntersection_1, out ho_RegionClosing_1, 
              11, 1);
          ho_RegionOpening_1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing_1, out ho_RegionOpening_1, 
              21, 1);
        }
        else
        {
          ho_RegionClosing_1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_SearchIntersection_1, out ho_RegionClosing_1, 
              1, 11);
          ho_RegionOpening_1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing_1, out ho_RegionOpening_1, 
              1, 21);
        }
        // Only the area is read from this call. A line found by the first gradient leads to the
        // corner windows at 519; an empty result leads to the windows built from the strip itself
        // at 1072.
        hv_Area_F_1.Dispose(); hv_Row_F_1.Dispose(); hv_Column_F_1.Dispose();
        HOperatorSet.AreaCenter(ho_RegionOpening_1, out hv_Area_F_1, out hv_Row_F_1, 
            out hv_Column_F_1);
        // The second gradient runs along hv_EdgePolarity: "x" when hv_AmpLight is "y", otherwise
        // "y". Its threshold of 30 takes its sign from hv_AngleAcceptance. Unlike the first
        // gradient, it is not limited to the search window; the corner rectangles below do the
        // limiting.
        ho_SobelImage.Dispose();
        HOperatorSet.SobelAmp(ho_ImageGrayHat, out ho_SobelImage, hv_EdgePolarity, 
            3);
        if ((int)(new HTuple(hv_AngleAcceptance.TupleGreater(0))) != 0)
        {
          ho_Region_3.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, 30, 255);
        }
        else
        {
          ho_Region_3.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, -255, -30);
        }
        // The 11-pixel closing and 5-pixel opening run along the axis of hv_EdgePolarity's letter
        // ("y" gives horizontal runs). Only runs of at least 5 pixels survive, a much shorter
        // minimum than for the first line.
        if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("y"))) != 0)
        {
          ho_RegionClosing_2.Dispose();
          HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 11, 
              1);
          ho_RegionOpening_2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_2, 
              5, 1);
        }
        else
        {
          ho_RegionClosing_2.Dispose();
          HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 1, 
              11);
          ho_RegionOpening_2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_2, 
              1, 5);
        }
        // Here a small corner window is placed at the end of the first edge line that faces
        // hv_PosChip, on the hv_PosLight side of that line.
        if ((int)(new HTuple(hv_Area_F_1.TupleGreater(0))) != 0)
        {
          hv_Row1_F_1.Dispose(); hv_Column1_F_1.Dispose(); hv_Row2_F_1.Dispose(); hv_Column2_F_1.Dispose();
          HOperatorSet.SmallestRectangle1(ho_RegionOpening_1, out hv_Row1_F_1, 
              out hv_Column1_F_1, out hv_Row2_F_1, out hv_Column2_F_1);
          // For "D" the window covers the 21 rows ending at the line's last row, and it is 8
          // columns wide around the chosen end. Example: line box rows 380–392 and columns 120–600
          // gives rows 372–392. With hv_PosChip "L" the columns are 598–605; otherwise they are
          // 115–122.
          if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row1_Clip = hv_Row2_F_1 - 20;
            }
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row2_F_1 + 0;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column2_F_1 - 2;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column2_F_1 + 5;
              }
            }
            else
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column1_F_1 - 5;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column1_F_1 + 2;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            hv_Row1_Clip = new HTuple(hv_Row1_F_1);
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row1_F_1 + 20;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column2_F_1 - 2;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column2_F_1 + 5;
              }
            }
            else
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column1_F_1 - 5;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column1_F_1 + 2;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column1_F_1 - 0;
            }
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column1_F_1 + 20;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2_F_1 - 2;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2_F_1 + 5;
              }
            }
            else
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row1_F_1 - 5;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row1_F_1 + 2;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column2_F_1 - 20;
            }
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column2_F_1 + 0;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2_F_1 - 2;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2_F_1 + 5;
              }
            }
            else
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row1_F_1 - 5;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row1_F_1 + 2;
              }
            }
          }
          // Any second-gradient pixels inside the corner window give the result directly: their
          // centroid becomes the edge point.
          ho_CornerRectangle_1.Dispose();
          HOperatorSet.GenRectangle1(out ho_CornerRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
              hv_Row2_Clip, hv_Column2_Clip);
          ho_CornerIntersection_1.Dispose();
          HOperatorSet.Intersection(ho_CornerRectangle_1, ho_RegionOpening_2, out ho_CornerIntersection_1
              );
          hv_Area_Corner_1.Dispose(); hv_Row_Corner_1.Dispose(); hv_Column_Corner_1.Dispose();
          HOperatorSet.AreaCenter(ho_CornerIntersection_1, out hv_Area_Corner_1, 
              out hv_Row_Corner_1, out hv_Column_Corner_1);
          if ((int)(new HTuple(hv_Area_Corner_1.TupleGreater(0))) != 0)
          {
            hv_ColEdge.Dispose();
            hv_ColEdge = new HTuple(hv_Column_Corner_1);
            hv_RowEdge.Dispose();
            hv_RowEdge = new HTuple(hv_Row_Corner_1);
          }
          else
          {
            // No corner pixels were found. Row, Column, Row2 and Column2 are overwritten with the
            // corner window's own bounds, so every window below is measured from the corner window
            // and no longer from the strip.
            hv_Row.Dispose(); hv_Column.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
            HOperatorSet.SmallestRectangle1(ho_CornerRectangle_1, out hv_Row, out hv_Column, 
                out hv_Row2, out hv_Column2);
            // This fallback differentiates the raw image, not the gray-opened one, with a lower
            // threshold of 20. The positive range is chosen when hv_AngleAcceptance is negative,
            // which is the reverse of the pairing at 491.
            ho_SobelImage.Dispose();
            HOperatorSet.SobelAmp(ho_Image, out ho_SobelImage, hv_EdgePolarity, 
                3);
            if ((int)(new HTuple(hv_AngleAcceptance.TupleLess(0))) != 0)
            {
              ho_Region_3.Dispose();
              HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, 20, 255);
            }
            else
            {
              ho_Region_3.Dispose();
              HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, -255, -20);
            }
            // A 21-pixel closing and a 21-pixel opening along one axis keep only long straight
            // runs in ho_RegionOpening_3, so isolated gradient pixels cannot decide the sort
            // below.
            if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("y"))) != 0)
            {
              ho_RegionClosing_2.Dispose();
              HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 
                  21, 1);
              ho_RegionOpening_3.Dispose();
              HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                  21, 1);
            }
            else
            {
              ho_RegionClosing_2.Dispose();
              HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 
                  1, 21);
              ho_RegionOpening_3.Dispose();
              HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                  1, 21);
            }
            // The defaults are an ascending sort by row. Each hv_PosLight branch below overrides
            // the direction, and most of them override the order as well.
            hv_SortOrder.Dispose();
            hv_SortOrder = "true";
            hv_SortDirection.Dispose();
            hv_SortDirection = "Row";
            // For "D" the window is 101 rows tall, centred on the corner window's last row, and
            // reaches 300 columns past the corner window. Example: corner rows 372–392 and columns
            // 598–605 with hv_PosChip "L" give rows 342–442 and columns 600–905, sorted ascending
            // by column. Otherwise the columns run from Column-300 to Column+5, sorted descending.
            if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
            {
              hv_SortDirection.Dispose();
              hv_SortDirection = "Column";
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2 - 50;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2 + 50;
              }
              if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
              {
                hv_SortOrder.Dispose();
                hv_SortOrder = "true";
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column2 - 5;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column2 + 300;
                }
              }
              else
              {
                hv_SortOrder.Dispose();
                hv_SortOrder = "false";
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 300;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 5;
                }
              }
            }
            else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
            {
              hv_SortDirection.Dispose();
              hv_SortDirection = "Column";
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row - 50;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row + 50;
              }
              if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column2 - 5;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column2 + 300;
                }
              }
              else
              {
                hv_SortOrder.Dispose();
                hv_SortOrder = "false";
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 300;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 5;
                }
              }
            }
            else
            {
              hv_SortDirection.Dispose();
              hv_SortDirection = "Row";
              if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 50;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 50;
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row - 300;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row + 15;
                  }
                }
                else
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row2 - 15;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row2 + 300;
                  }
                }
              }
              else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 50;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 50;
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row - 300;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row + 15;
                  }
                }
                else
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row2 - 15;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row2 + 300;
                  }
                }
              }
            }
            // The window holds whatever long gradient runs lie within 300 pixels of the corner. An
            // empty intersection moves to the box-offset fallback at 977.
            ho_SearchRectangle_1.Dispose();
            HOperatorSet.GenRectangle1(out ho_SearchRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
                hv_Row2_Clip, hv_Column2_Clip);
            ho_EdgeIntersection_1.Dispose();
            HOperatorSet.Intersection(ho_SearchRectangle_1, ho_RegionOpening_3, out ho_EdgeIntersection_1
                );
            hv_Area_Edge_1.Dispose(); hv_Row_Edge_1.Dispose(); hv_Column_Edge_1.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeIntersection_1, out hv_Area_Edge_1, 
                out hv_Row_Edge_1, out hv_Column_Edge_1);
            if ((int)(new HTuple(hv_Area_Edge_1.TupleGreater(0))) != 0)
            {
              // SmallestRectangle2 returns one oriented rectangle per component. Length1 is half
              // the long side, so adding 50 lengthens each rectangle by 50 pixels at both ends.
              // Example: a run with Length1 30 becomes a rectangle about 161 pixels long along the
              // same angle.
              ho_EdgeConnected_1.Dispose();
              HOperatorSet.Connection(ho_EdgeIntersection_1, out ho_EdgeConnected_1);
              hv_Row_Rect2.Dispose(); hv_Column_Rect2.Dispose(); hv_Phi_Rect2.Dispose(); hv_Length1_Rect2.Dispose(); hv_Length2_Rect2.Dispose();
              HOperatorSet.SmallestRectangle2(ho_EdgeConnected_1, out hv_Row_Rect2, 
                  out hv_Column_Rect2, out hv_Phi_Rect2, out hv_Length1_Rect2, out hv_Length2_Rect2);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_EdgeRectangle_1.Dispose();
              HOperatorSet.GenRectangle2(out ho_EdgeRectangle_1, hv_Row_Rect2, hv_Column_Rect2, 
                  hv_Phi_Rect2, hv_Length1_Rect2 + 50, hv_Length2_Rect2);
              }
              ho_EdgeUnion_1.Dispose();
              // The lengthened rectangles are merged and clipped back to the search window, so a
              // run interrupted by a gap becomes one continuous band that still stays inside the
              // window.
              HOperatorSet.Union1(ho_EdgeRectangle_1, out ho_EdgeUnion_1);
              ho_EdgeIntersection_1.Dispose();
              HOperatorSet.Intersection(ho_SearchRectangle_1, ho_EdgeUnion_1, out ho_EdgeIntersection_1
                  );
              hv_Row1_Edge.Dispose(); hv_Column1_Edge.Dispose(); hv_Row2_Edge.Dispose(); hv_Column2_Edge.Dispose();
              // The band is reduced to a single scan line through the middle of its bounding box.
              // For hv_EdgePolarity "x" this is one row spanning the box's columns; otherwise one
              // column spanning its rows. Example: band rows 350–370 give the scan row 360.
              HOperatorSet.SmallestRectangle1(ho_EdgeIntersection_1, out hv_Row1_Edge, 
                  out hv_Column1_Edge, out hv_Row2_Edge, out hv_Column2_Edge);
              if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("x"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClipRegion(ho_EdgeIntersection_1, out ExpTmpOutVar_0, 
                    0.5 * (hv_Row1_Edge + hv_Row2_Edge), hv_Column1_Edge, 0.5 * (hv_Row1_Edge + hv_Row2_Edge), 
                    hv_Column2_Edge);
                ho_EdgeIntersection_1.Dispose();
                ho_EdgeIntersection_1 = ExpTmpOutVar_0;
                }
              }
              else
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClipRegion(ho_EdgeIntersection_1, out ExpTmpOutVar_0, 
                    hv_Row1_Edge, 0.5 * (hv_Column1_Edge + hv_Column2_Edge), hv_Row2_Edge, 
                    0.5 * (hv_Column1_Edge + hv_Column2_Edge));
                ho_EdgeIntersection_1.Dispose();
                ho_EdgeIntersection_1 = ExpTmpOutVar_0;
                }
              }
              // Connection splits the scan line into separate segments. They are sorted by their
              // last point with the order and direction chosen above, and SelectObj takes the
              // first one; HALCON object indices start at 1. The centroid of that segment is the
              // output.
              ho_EdgeRegions_1.Dispose();
              HOperatorSet.Connection(ho_EdgeIntersection_1, out ho_EdgeRegions_1);
              ho_SortedEdges_1.Dispose();
              HOperatorSet.SortRegion(ho_EdgeRegions_1, out ho_SortedEdges_1, "last_point", 
                  hv_SortOrder, hv_SortDirection);
              ho_SelectedEdge_1.Dispose();
              HOperatorSet.SelectObj(ho_SortedEdges_1, out ho_SelectedEdge_1, 1);
              hv_Area_Selected.Dispose(); hv_RowEdge.Dispose(); hv_ColEdge.Dispose();
              HOperatorSet.AreaCenter(ho_SelectedEdge_1, out hv_Area_Selected, out hv_RowEdge, 
                  out hv_ColEdge);
            }
            else
            {
              ho_CornerIntersection_1.Dispose();
              HOperatorSet.Intersection(ho_SearchRectangle_1, ho_RegionFillUp_1, out ho_CornerIntersection_1
                  );
              hv_Row1_Fill.Dispose(); hv_Column1_Fill.Dispose(); hv_Row2_Fill.Dispose(); hv_Column2_Fill.Dispose();
              HOperatorSet.SmallestRectangle1(ho_CornerIntersection_1, out hv_Row1_Fill, 
                  out hv_Column1_Fill, out hv_Row2_Fill, out hv_Column2_Fill);
              // For "D" and "U" the row is the middle of the line's rows, and the column lies one
              // pixel beyond the line's end on the hv_PosChip side. Example: line rows 380–392 and
              // columns 120–600 with hv_PosChip "L" give row 386 and column 601.
              if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
              {
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5 * (hv_Row1_F_1 + hv_Row2_F_1);
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
                {
                  hv_ColEdge.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_ColEdge = hv_Column2_F_1 + 1;
                  }
                }
                else
                {
                  hv_ColEdge.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_ColEdge = hv_Column1_F_1 - 1;
                  }
                }
              }
              else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
              {
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5 * (hv_Row1_F_1 + hv_Row2_F_1);
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
                {
                  hv_ColEdge.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_ColEdge = hv_Column2_F_1 + 1;
                  }
                }
                else
                {
                  hv_ColEdge.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_ColEdge = hv_Column1_F_1 - 1;
                  }
                }
              }
              else
              {
                // For the column cases the column is the middle of the line's columns. The row is
                // the line's last row when hv_PosChip is "U" and its first row otherwise. If
                // hv_PosLight is neither "L" nor "R", hv_RowEdge stays empty.
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEdge = 0.5 * (hv_Column2_F_1 + hv_Column1_F_1);
                }
                if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
                {
                  if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row2_F_1);
                  }
                  else
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row1_F_1);
                  }
                }
                else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
                {
                  if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row2_F_1);
                  }
                  else
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row1_F_1);
                  }
                }
              }
            }
          }
        }
        else
        {
          // The first gradient found no line, so the corner window is built from the strip's
          // bounding box found at 314. For "D" it covers the 23 rows ending at the strip's last
          // row and 51 columns around the chosen end. Example: strip rows 380–400 and columns
          // 120–600 with hv_PosChip "R" give rows 378–400 and columns 110–160. With "L" the
          // columns are 560–610.
          if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row1_Clip = hv_Row2 - 22;
            }
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row2 + 0;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column2 - 40;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column2 + 10;
              }
            }
            else
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column - 10;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column + 40;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
          {
            hv_Row1_Clip.Dispose();
            hv_Row1_Clip = new HTuple(hv_Row);
            hv_Row2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Row2_Clip = hv_Row + 22;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column2 - 40;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column2 + 10;
              }
            }
            else
            {
              hv_Column1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column1_Clip = hv_Column - 10;
              }
              hv_Column2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Column2_Clip = hv_Column + 40;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column - 0;
            }
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column + 22;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2 - 40;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2 + 10;
              }
            }
            else
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row - 10;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row + 40;
              }
            }
          }
          else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
          {
            hv_Column1_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column1_Clip = hv_Column2 - 22;
            }
            hv_Column2_Clip.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_Column2_Clip = hv_Column2 + 0;
            }
            if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2 - 40;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2 + 10;
              }
            }
            else
            {
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row - 10;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row + 40;
              }
            }
          }
          // The corner test is the same as at 677: second-gradient pixels inside this window give
          // their centroid as the edge point.
          ho_CornerRectangle_1.Dispose();
          HOperatorSet.GenRectangle1(out ho_CornerRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
              hv_Row2_Clip, hv_Column2_Clip);
          ho_CornerIntersection_1.Dispose();
          HOperatorSet.Intersection(ho_CornerRectangle_1, ho_RegionOpening_2, out ho_CornerIntersection_1
              );
          hv_Area_Corner_1.Dispose(); hv_Row_Corner_1.Dispose(); hv_Column_Corner_1.Dispose();
          HOperatorSet.AreaCenter(ho_CornerIntersection_1, out hv_Area_Corner_1, 
              out hv_Row_Corner_1, out hv_Column_Corner_1);
          if ((int)(new HTuple(hv_Area_Corner_1.TupleGreater(0))) != 0)
          {
            hv_ColEdge.Dispose();
            hv_ColEdge = new HTuple(hv_Column_Corner_1);
            hv_RowEdge.Dispose();
            hv_RowEdge = new HTuple(hv_Row_Corner_1);
          }
          else
          {
            // This fallback repeats the one at 695 with looser settings. The gradient threshold is
            // 10, and the closing is 11 pixels long instead of 21, so weaker and more broken edges
            // still produce runs of 21 pixels.
            hv_Row.Dispose(); hv_Column.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
            HOperatorSet.SmallestRectangle1(ho_CornerRectangle_1, out hv_Row, out hv_Column, 
                out hv_Row2, out hv_Column2);
            ho_SobelImage.Dispose();
            HOperatorSet.SobelAmp(ho_Image, out ho_SobelImage, hv_EdgePolarity, 
                3);
            if ((int)(new HTuple(hv_AngleAcceptance.TupleLess(0))) != 0)
            {
              ho_Region_3.Dispose();
              HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, 10, 255);
            }
            else
            {
              ho_Region_3.Dispose();
              HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, -255, -10);
            }
            if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("y"))) != 0)
            {
              ho_RegionClosing_2.Dispose();
              HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 
                  11, 1);
              ho_RegionOpening_3.Dispose();
              HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                  21, 1);
            }
            else
            {
              ho_RegionClosing_2.Dispose();
              HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 
                  1, 11);
              ho_RegionOpening_3.Dispose();
              HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                  1, 21);
            }
            hv_SortOrder.Dispose();
            hv_SortOrder = "true";
            hv_SortDirection.Dispose();
            hv_SortDirection = "Row";
            // For "D" the window again spans 101 rows around the corner window's last row. The
            // 300-column reach starts from the other end of the corner window than at 733.
            // Example: corner columns 560–610 with hv_PosChip "L" give columns 555–860, sorted
            // ascending. Otherwise the window runs from Column2-300 to Column2+5, sorted
            // descending.
            if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
            {
              hv_SortDirection.Dispose();
              hv_SortDirection = "Column";
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row2 - 50;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row2 + 50;
              }
              if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 5;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 300;
                }
              }
              else
              {
                hv_SortOrder.Dispose();
                hv_SortOrder = "false";
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column2 - 300;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column2 + 5;
                }
              }
            }
            else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
            {
              hv_SortDirection.Dispose();
              hv_SortDirection = "Column";
              hv_Row1_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row1_Clip = hv_Row - 50;
              }
              hv_Row2_Clip.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_Row2_Clip = hv_Row + 50;
              }
              if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 5;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 300;
                }
              }
              else
              {
                hv_SortOrder.Dispose();
                hv_SortOrder = "false";
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column2 - 300;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column2 + 5;
                }
              }
            }
            else
            {
              // For "L" and "R" with hv_PosChip "U", the rows run from Row-5 to Row+300 and the
              // ascending order from 1278 stays in force. This differs from 837, where the same
              // case sorts in descending order. Otherwise the rows run from Row2-300 to Row2+5,
              // sorted descending.
              hv_SortDirection.Dispose();
              hv_SortDirection = "Row";
              if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 50;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 50;
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                {
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row - 5;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row + 300;
                  }
                }
                else
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row2 - 300;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row2 + 5;
                  }
                }
              }
              else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
              {
                hv_Column1_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column1_Clip = hv_Column - 50;
                }
                hv_Column2_Clip.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_Column2_Clip = hv_Column + 50;
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                {
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row - 5;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row + 300;
                  }
                }
                else
                {
                  hv_SortOrder.Dispose();
                  hv_SortOrder = "false";
                  hv_Row1_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row1_Clip = hv_Row2 - 300;
                  }
                  hv_Row2_Clip.Dispose();
                  using (HDevDisposeHelper dh = new HDevDisposeHelper())
                  {
                  hv_Row2_Clip = hv_Row2 + 5;
                  }
                }
              }
            }
            // From here to 1516 the steps match 912–974. The best long run in the window is
            // lengthened, clipped, cut to one scan line, sorted, and the first segment's centroid
            // is returned.
            ho_SearchRectangle_1.Dispose();
            HOperatorSet.GenRectangle1(out ho_SearchRectangle_1, hv_Row1_Clip, hv_Column1_Clip, 
                hv_Row2_Clip, hv_Column2_Clip);
            ho_EdgeIntersection_1.Dispose();
            HOperatorSet.Intersection(ho_SearchRectangle_1, ho_RegionOpening_3, out ho_EdgeIntersection_1
                );
            hv_Area_Edge_1.Dispose(); hv_Row_Edge_1.Dispose(); hv_Column_Edge_1.Dispose();
            HOperatorSet.AreaCenter(ho_EdgeIntersection_1, out hv_Area_Edge_1, 
                out hv_Row_Edge_1, out hv_Column_Edge_1);
            if ((int)(new HTuple(hv_Area_Edge_1.TupleGreater(0))) != 0)
            {
              ho_EdgeConnected_1.Dispose();
              HOperatorSet.Connection(ho_EdgeIntersection_1, out ho_EdgeConnected_1);
              hv_Row_Rect2.Dispose(); hv_Column_Rect2.Dispose(); hv_Phi_Rect2.Dispose(); hv_Length1_Rect2.Dispose(); hv_Length2_Rect2.Dispose();
              HOperatorSet.SmallestRectangle2(ho_EdgeConnected_1, out hv_Row_Rect2, 
                  out hv_Column_Rect2, out hv_Phi_Rect2, out hv_Length1_Rect2, out hv_Length2_Rect2);
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              ho_EdgeRectangle_1.Dispose();
              HOperatorSet.GenRectangle2(out ho_EdgeRectangle_1, hv_Row_Rect2, hv_Column_Rect2, 
                  hv_Phi_Rect2, hv_Length1_Rect2 + 50, hv_Length2_Rect2);
              }
              ho_EdgeUnion_1.Dispose();
              HOperatorSet.Union1(ho_EdgeRectangle_1, out ho_EdgeUnion_1);
              ho_EdgeIntersection_1.Dispose();
              HOperatorSet.Intersection(ho_SearchRectangle_1, ho_EdgeUnion_1, out ho_EdgeIntersection_1
                  );
              hv_Row1_Edge.Dispose(); hv_Column1_Edge.Dispose(); hv_Row2_Edge.Dispose(); hv_Column2_Edge.Dispose();
              HOperatorSet.SmallestRectangle1(ho_EdgeIntersection_1, out hv_Row1_Edge, 
                  out hv_Column1_Edge, out hv_Row2_Edge, out hv_Column2_Edge);
              if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("x"))) != 0)
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClipRegion(ho_EdgeIntersection_1, out ExpTmpOutVar_0, 
                    0.5 * (hv_Row1_Edge + hv_Row2_Edge), hv_Column1_Edge, 0.5 * (hv_Row1_Edge + hv_Row2_Edge), 
                    hv_Column2_Edge);
                ho_EdgeIntersection_1.Dispose();
                ho_EdgeIntersection_1 = ExpTmpOutVar_0;
                }
              }
              else
              {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ClipRegion(ho_EdgeIntersection_1, out ExpTmpOutVar_0, 
                    hv_Row1_Edge, 0.5 * (hv_Column1_Edge + hv_Column2_Edge), hv_Row2_Edge, 
                    0.5 * (hv_Column1_Edge + hv_Column2_Edge));
                ho_EdgeIntersection_1.Dispose();
                ho_EdgeIntersection_1 = ExpTmpOutVar_0;
                }
              }
              ho_EdgeRegions_1.Dispose();
              HOperatorSet.Connection(ho_EdgeIntersection_1, out ho_EdgeRegions_1);
              ho_SortedEdges_1.Dispose();
              HOperatorSet.SortRegion(ho_EdgeRegions_1, out ho_SortedEdges_1, "last_point", 
                  hv_SortOrder, hv_SortDirection);
              ho_SelectedEdge_1.Dispose();
              HOperatorSet.SelectObj(ho_SortedEdges_1, out ho_SelectedEdge_1, 1);
              hv_Area_Selected.Dispose(); hv_RowEdge.Dispose(); hv_ColEdge.Dispose();
              HOperatorSet.AreaCenter(ho_SelectedEdge_1, out hv_Area_Selected, out hv_RowEdge, 
                  out hv_ColEdge);
            }
            else
            {
              // With no runs found, the result comes from the part of the filled bright region
              // inside the search window. Its bounding box supplies the Fill values used below.
              ho_CornerIntersection_1.Dispose();
              HOperatorSet.Intersection(ho_SearchRectangle_1, ho_RegionFillUp_1, out ho_CornerIntersection_1
                  );
              hv_Row1_Fill.Dispose(); hv_Column1_Fill.Dispose(); hv_Row2_Fill.Dispose(); hv_Column2_Fill.Dispose();
              HOperatorSet.SmallestRectangle1(ho_CornerIntersection_1, out hv_Row1_Fill, 
                  out hv_Column1_Fill, out hv_Row2_Fill, out hv_Column2_Fill);
              // For "D" and "U" the row is the middle of that part's rows. The column is its last
              // column when hv_PosChip is "L" and its first column otherwise. Example: part rows
              // 350–400 and columns 555–700 with "L" give row 375 and column 700.
              if ((int)(new HTuple(hv_PosLight.TupleEqual("D"))) != 0)
              {
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5 * (hv_Row1_Fill + hv_Row2_Fill);
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
                {
                  hv_ColEdge.Dispose();
                  hv_ColEdge = new HTuple(hv_Column2_Fill);
                }
                else
                {
                  hv_ColEdge.Dispose();
                  hv_ColEdge = new HTuple(hv_Column1_Fill);
                }
              }
              else if ((int)(new HTuple(hv_PosLight.TupleEqual("U"))) != 0)
              {
                hv_RowEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_RowEdge = 0.5 * (hv_Row1_Fill + hv_Row2_Fill);
                }
                if ((int)(new HTuple(hv_PosChip.TupleEqual("L"))) != 0)
                {
                  hv_ColEdge.Dispose();
                  hv_ColEdge = new HTuple(hv_Column2_Fill);
                }
                else
                {
                  hv_ColEdge.Dispose();
                  hv_ColEdge = new HTuple(hv_Column1_Fill);
                }
              }
              else
              {
                // For "L" and "R" the column is the middle of the part's columns. The row is its
                // last row when hv_PosChip is "U" and its first row otherwise.
                hv_ColEdge.Dispose();
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                hv_ColEdge = 0.5 * (hv_Column2_Fill + hv_Column1_Fill);
                }
                if ((int)(new HTuple(hv_PosLight.TupleEqual("L"))) != 0)
                {
                  if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row2_Fill);
                  }
                  else
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row1_Fill);
                  }
                }
                else if ((int)(new HTuple(hv_PosLight.TupleEqual("R"))) != 0)
                {
                  if ((int)(new HTuple(hv_PosChip.TupleEqual("U"))) != 0)
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row2_Fill);
                  }
                  else
                  {
                    hv_RowEdge.Dispose();
                    hv_RowEdge = new HTuple(hv_Row1_Fill);
                  }
                }
              }
            }
          }
        }
      }
      else
      {
        // ho_Region_4 was empty, so no bright area survived the 51 by 31 opening. This branch
        // works on the raw image's gradient along hv_EdgePolarity. It goes ahead only if
        // ho_Region_2 (the bright region before that opening) still has pixels.
        ho_SobelImage.Dispose();
        HOperatorSet.SobelAmp(ho_Image, out ho_SobelImage, hv_EdgePolarity, 3);
        hv_Area.Dispose(); hv_RefRow.Dispose(); hv_RefColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Region_2, out hv_Area, out hv_RefRow, out hv_RefColumn);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          // Positive gradients of at least 20 are shaped into long runs along the edge axis. Their
          // oriented rectangles seed the search for a matching negative edge.
          ho_Region_3.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_Region_3, 20, 255);
          if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("y"))) != 0)
          {
            ho_RegionClosing_2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 11, 
                1);
            ho_RegionOpening_3.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                21, 1);
          }
          else
          {
            ho_RegionClosing_2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_Region_3, out ho_RegionClosing_2, 1, 
                11);
            ho_RegionOpening_3.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                1, 21);
          }
          // Negative gradients of at most -20 are kept separately. They are intersected with the
          // lengthened rectangles and later merged with the positive pixels.
          ho_RegionNegative.Dispose();
          HOperatorSet.Threshold(ho_SobelImage, out ho_RegionNegative, -255, -20);
          ho_ConnectedOpening.Dispose();
          // Each positive run's oriented rectangle is lengthened by 200 pixels at both ends along
          // its own angle, so it can reach a negative edge on the same line some distance away.
          HOperatorSet.Connection(ho_RegionOpening_3, out ho_ConnectedOpening);
          hv_Row_Opening.Dispose(); hv_Column_Opening.Dispose(); hv_Phi_Opening.Dispose(); hv_Length1_Opening.Dispose(); hv_Length2_Opening.Dispose();
          HOperatorSet.SmallestRectangle2(ho_ConnectedOpening, out hv_Row_Opening, 
              out hv_Column_Opening, out hv_Phi_Opening, out hv_Length1_Opening, 
              out hv_Length2_Opening);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_ExtendedRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_ExtendedRectangle, hv_Row_Opening, hv_Column_Opening, 
              hv_Phi_Opening, hv_Length1_Opening + 200, hv_Length2_Opening);
          }
          // Intersection clips each lengthened rectangle against the negative region, which gives
          // one part per rectangle. SelectShapeStd with "max_area" then keeps the largest of those
          // negative parts.
          ho_NegativeIntersection.Dispose();
          HOperatorSet.Intersection(ho_ExtendedRectangle, ho_RegionNegative, out ho_NegativeIntersection
              );
          ho_NegativeSelected.Dispose();
          HOperatorSet.SelectShapeStd(ho_NegativeIntersection, out ho_NegativeSelected, 
              "max_area", 70);
          // Only lengthened rectangles that share at least 1 and at most 99999 pixels with that
          // largest negative part are kept. This ties the final search to the line that holds the
          // strongest opposite-sign edge.
          ho_SelectedRectangle.Dispose();
          HOperatorSet.SelectShapeProto(ho_ExtendedRectangle, ho_NegativeSelected, 
              out ho_SelectedRectangle, "overlaps_abs", 1, 99999);
          // Positive and negative gradient pixels are merged and limited to the kept rectangles.
          // The raw positive threshold ho_Region_3 is used here, not the shaped runs, so short
          // fragments on that line also count.
          ho_RegionUnion.Dispose();
          HOperatorSet.Union2(ho_RegionNegative, ho_Region_3, out ho_RegionUnion);
          ho_UnionIntersection.Dispose();
          HOperatorSet.Intersection(ho_SelectedRectangle, ho_RegionUnion, out ho_UnionIntersection
              );
          // The merged pixels are shaped into long runs again, and the largest component is kept.
          // The area returned at 1679–1680 gates the choice at 1709, and the centroid from that
          // call becomes the output there.
          if ((int)(new HTuple(hv_EdgePolarity.TupleEqual("y"))) != 0)
          {
            ho_RegionClosing_2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_UnionIntersection, out ho_RegionClosing_2, 
                11, 1);
            ho_RegionOpening_3.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                21, 1);
            ho_ConnectedEdges.Dispose();
            HOperatorSet.Connection(ho_RegionOpening_3, out ho_ConnectedEdges);
            ho_SelectedEdges.Dispose();
            HOperatorSet.SelectShapeStd(ho_ConnectedEdges, out ho_SelectedEdges, 
                "max_area", 70);
            hv_Area_Selected_2.Dispose(); hv_Row_Selected_2.Dispose(); hv_Column_Selected_2.Dispose();
            HOperatorSet.AreaCenter(ho_SelectedEdges, out hv_Area_Selected_2, out hv_Row_Selected_2, 
                out hv_Column_Selected_2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_ClippedEdges.Dispose();
            HOperatorSet.ClipRegion(ho_SelectedEdges, out ho_ClippedEdges, hv_Row_Selected_2 - 10, 
                hv_Column_Selected_2, hv_Row_Selected_2 + 10, hv_Column_Selected_2);
            }
            hv_Area_Selected_2.Dispose(); hv_Row_Clipped.Dispose(); hv_Column_Clipped.Dispose();
            HOperatorSet.AreaCenter(ho_SelectedEdges, out hv_Area_Selected_2, out hv_Row_Clipped, 
                out hv_Column_Clipped);
          }
          else
          {
            // This is the same sequence for hv_EdgePolarity "x", with the closing and opening
            // turned to the vertical axis and the 10-pixel reach applied to columns instead of
            // rows.
            ho_RegionClosing_2.Dispose();
            HOperatorSet.ClosingRectangle1(ho_UnionIntersection, out ho_RegionClosing_2, 
                1, 11);
            ho_RegionOpening_3.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing_2, out ho_RegionOpening_3, 
                1, 21);
            ho_ConnectedEdges.Dispose();
            HOperatorSet.Connection(ho_RegionOpening_3, out ho_ConnectedEdges);
            ho_SelectedEdges.Dispose();
            HOperatorSet.SelectShapeStd(ho_ConnectedEdges, out ho_SelectedEdges, 
                "max_area", 70);
            hv_Area_Selected_2.Dispose(); hv_Row_Selected_2.Dispose(); hv_Column_Selected_2.Dispose();
            HOperatorSet.AreaCenter(ho_SelectedEdges, out hv_Area_Selected_2, out hv_Row_Selected_2, 
                out hv_Column_Selected_2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_ClippedEdges.Dispose();
            HOperatorSet.ClipRegion(ho_SelectedEdges, out ho_ClippedEdges, hv_Row_Selected_2, 
                hv_Column_Selected_2 - 10, hv_Row_Selected_2, hv_Column_Selected_2 + 10);
            }
            hv_Area_Selected_2.Dispose(); hv_Row_Clipped.Dispose(); hv_Column_Clipped.Dispose();
            HOperatorSet.AreaCenter(ho_SelectedEdges, out hv_Area_Selected_2, out hv_Row_Clipped, 
                out hv_Column_Clipped);
          }
          // A positive area gives the centroid found above. Otherwise the result falls back to the
          // centroid of the gray-opened image's domain. Example: a full 640 by 480 domain gives
          // row 239.5 and column 319.5.
          if ((int)(new HTuple(hv_Area_Selected_2.TupleGreater(0))) != 0)
          {
            hv_ColEdge.Dispose();
            hv_ColEdge = new HTuple(hv_Column_Clipped);
            hv_RowEdge.Dispose();
            hv_RowEdge = new HTuple(hv_Row_Clipped);
          }
          else
          {
            hv_Area_Image.Dispose(); hv_RowEdge.Dispose(); hv_ColEdge.Dispose();
            HOperatorSet.AreaCenter(ho_ImageGrayHat, out hv_Area_Image, out hv_RowEdge, 
                out hv_ColEdge);
          }
        }
        else
        {
          // When even ho_Region_2 is empty, the same image-centre fallback is used, so this branch
          // still assigns both outputs.
          hv_Area_Image.Dispose(); hv_RowEdge.Dispose(); hv_ColEdge.Dispose();
          HOperatorSet.AreaCenter(ho_ImageGrayHat, out hv_Area_Image, out hv_RowEdge, 
              out hv_ColEdge);
        }
      }
      // On success every iconic local is released. The two output tuples are not disposed here,
      // because the caller receives and owns them.
      ho_ImageGrayHat.Dispose();
      ho_Region_2.Dispose();
      ho_Region_3.Dispose();
      ho_RegionMoved.Dispose();
      ho_TempRegion_1.Dispose();
      ho_Region_4.Dispose();
      ho_ConnectedRegions_1.Dispose();
      ho_SelectedRegions_1.Dispose();
      ho_RegionFillUp_1.Dispose();
      ho_ClipRectangle_1.Dispose();
      ho_ClipRegion_1.Dispose();
      ho_SearchRectangle_1.Dispose();
      ho_SobelImage.Dispose();
      ho_SearchIntersection_1.Dispose();
      ho_RegionClosing_1.Dispose();
      ho_RegionOpening_1.Dispose();
      ho_RegionClosing_2.Dispose();
      ho_RegionOpening_2.Dispose();
      ho_CornerRectangle_1.Dispose();
      ho_CornerIntersection_1.Dispose();
      ho_RegionOpening_3.Dispose();
      ho_EdgeIntersection_1.Dispose();
      ho_EdgeConnected_1.Dispose();
      ho_EdgeRectangle_1.Dispose();
      ho_EdgeUnion_1.Dispose();
      ho_EdgeRegions_1.Dispose();
      ho_SortedEdges_1.Dispose();
      ho_SelectedEdge_1.Dispose();
      ho_RegionNegative.Dispose();
      ho_ConnectedOpening.Dispose();
      ho_ExtendedRectangle.Dispose();
      ho_NegativeIntersection.Dispose();
      ho_NegativeSelected.Dispose();
      ho_SelectedRectangle.Dispose();
      ho_RegionUnion.Dispose();
      ho_UnionIntersection.Dispose();
      ho_ConnectedEdges.Dispose();
      ho_SelectedEdges.Dispose();
      ho_ClippedEdges.Dispose();

      // The control tuples are released as well. Each one holds native HALCON data, even when it
      // is empty.
      hv_EdgePolarity.Dispose();
      hv_AngleAcceptance.Dispose();
      hv_LightAcceptance.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Area.Dispose();
      hv_RefRow.Dispose();
      hv_RefColumn.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Row2_Clip.Dispose();
      hv_Row1_Clip.Dispose();
      hv_Column1_Clip.Dispose();
      hv_Column2_Clip.Dispose();
      hv_Area_F_1.Dispose();
      hv_Row_F_1.Dispose();
      hv_Column_F_1.Dispose();
      hv_Row1_F_1.Dispose();
      hv_Column1_F_1.Dispose();
      hv_Row2_F_1.Dispose();
      hv_Column2_F_1.Dispose();
      hv_Area_Corner_1.Dispose();
      hv_Row_Corner_1.Dispose();
      hv_Column_Corner_1.Dispose();
      hv_SortOrder.Dispose();
      hv_SortDirection.Dispose();
      hv_Area_Edge_1.Dispose();
      hv_Row_Edge_1.Dispose();
      hv_Column_Edge_1.Dispose();
      hv_Row_Rect2.Dispose();
      hv_Column_Rect2.Dispose();
      hv_Phi_Rect2.Dispose();
      hv_Length1_Rect2.Dispose();
      hv_Length2_Rect2.Dispose();
      hv_Row1_Edge.Dispose();
      hv_Column1_Edge.Dispose();
      hv_Row2_Edge.Dispose();
      hv_Column2_Edge.Dispose();
      hv_Area_Selected.Dispose();
      hv_Row1_Fill.Dispose();
      hv_Column1_Fill.Dispose();
      hv_Row2_Fill.Dispose();
      hv_Column2_Fill.Dispose();
      hv_Row_Opening.Dispose();
      hv_Column_Opening.Dispose();
      hv_Phi_Opening.Dispose();
      hv_Length1_Opening.Dispose();
      hv_Length2_Opening.Dispose();
      hv_Area_Selected_2.Dispose();
      hv_Row_Selected_2.Dispose();
      hv_Column_Selected_2.Dispose();
      hv_Row_Clipped.Dispose();
      hv_Column_Clipped.Dispose();
      hv_Area_Image.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // A HalconException from any operator lands here. The same locals are released so that a
      // failed call does not leak native memory, and the outputs are left for the caller to
      // handle.
      ho_ImageGrayHat.Dispose();
      ho_Region_2.Dispose();
      ho_Region_3.Dispose();
      ho_RegionMoved.Dispose();
      ho_TempRegion_1.Dispose();
      ho_Region_4.Dispose();
      ho_ConnectedRegions_1.Dispose();
      ho_SelectedRegions_1.Dispose();
      ho_RegionFillUp_1.Dispose();
      ho_ClipRectangle_1.Dispose();
      ho_ClipRegion_1.Dispose();
      ho_SearchRectangle_1.Dispose();
      ho_SobelImage.Dispose();
      ho_SearchIntersection_1.Dispose();
      ho_RegionClosing_1.Dispose();
      ho_RegionOpening_1.Dispose();
      ho_RegionClosing_2.Dispose();
      ho_RegionOpening_2.Dispose();
      ho_CornerRectangle_1.Dispose();
      ho_CornerIntersection_1.Dispose();
      ho_RegionOpening_3.Dispose();
      ho_EdgeIntersection_1.Dispose();
      ho_EdgeConnected_1.Dispose();
      ho_EdgeRectangle_1.Dispose();
      ho_EdgeUnion_1.Dispose();
      ho_EdgeRegions_1.Dispose();
      ho_SortedEdges_1.Dispose();
      ho_SelectedEdge_1.Dispose();
      ho_RegionNegative.Dispose();
      ho_ConnectedOpening.Dispose();
      ho_ExtendedRectangle.Dispose();
      ho_NegativeIntersection.Dispose();
      ho_NegativeSelected.Dispose();
      ho_SelectedRectangle.Dispose();
      ho_RegionUnion.Dispose();
      ho_UnionIntersection.Dispose();
      ho_ConnectedEdges.Dispose();
      ho_SelectedEdges.Dispose();
      ho_ClippedEdges.Dispose();

      hv_EdgePolarity.Dispose();
      hv_AngleAcceptance.Dispose();
      hv_LightAcceptance.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Area.Dispose();
      hv_RefRow.Dispose();
      hv_RefColumn.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Row2_Clip.Dispose();
      hv_Row1_Clip.Dispose();
      hv_Column1_Clip.Dispose();
      hv_Column2_Clip.Dispose();
      hv_Area_F_1.Dispose();
      hv_Row_F_1.Dispose();
      hv_Column_F_1.Dispose();
      hv_Row1_F_1.Dispose();
      hv_Column1_F_1.Dispose();
      hv_Row2_F_1.Dispose();
      hv_Column2_F_1.Dispose();
      hv_Area_Corner_1.Dispose();
      hv_Row_Corner_1.Dispose();
      hv_Column_Corner_1.Dispose();
      hv_SortOrder.Dispose();
      hv_SortDirection.Dispose();
      hv_Area_Edge_1.Dispose();
      hv_Row_Edge_1.Dispose();
      hv_Column_Edge_1.Dispose();
      hv_Row_Rect2.Dispose();
      hv_Column_Rect2.Dispose();
      hv_Phi_Rect2.Dispose();
      hv_Length1_Rect2.Dispose();
      hv_Length2_Rect2.Dispose();
      hv_Row1_Edge.Dispose();
      hv_Column1_Edge.Dispose();
      hv_Row2_Edge.Dispose();
      hv_Column2_Edge.Dispose();
      hv_Area_Selected.Dispose();
      hv_Row1_Fill.Dispose();
      hv_Column1_Fill.Dispose();
      hv_Row2_Fill.Dispose();
      hv_Column2_Fill.Dispose();
      hv_Row_Opening.Dispose();
      hv_Column_Opening.Dispose();
      hv_Phi_Opening.Dispose();
      hv_Length1_Opening.Dispose();
      hv_Length2_Opening.Dispose();
      hv_Area_Selected_2.Dispose();
      hv_Row_Selected_2.Dispose();
      hv_Column_Selected_2.Dispose();
      hv_Row_Clipped.Dispose();
      hv_Column_Clipped.Dispose();
      hv_Area_Image.Dispose();

      // The same exception object is rethrown, so the caller sees the original HalconException
      // after cleanup has run.
      throw HDevExpDefaultException;
    }
  }

}
