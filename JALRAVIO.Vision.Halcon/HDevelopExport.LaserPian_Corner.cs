/*
 * Measures, at up to four line ends, how far a thin bright mark sits in rows from a nearby
 * horizontal line, and returns the mean and maximum of those distances. The cell and line regions
 * are scaled by two. The tall vertical line components are ordered by column. The first of them,
 * and the second when at least two exist, is split into an upper and a lower end cap. Each end cap
 * runs the same chain: pick a horizontal segment, crop the first image channel around it, find
 * thin bright marks with a gray top-hat and two thresholds, and locate the line's row with two
 * edge-pair profiles. Each result fills its own slot of a four-slot tuple that starts at -1, and
 * only slots above -1 feed the output; HALCON objects are released on both the normal and the
 * exception path.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Takes an image, a cell region and horizontal and vertical line regions, and writes a
  /// two-element tuple to hv_o_TupLaserPian. The tuple is [mean, max] of the measured offsets when
  /// at least one end was measured, and [0, 0] when none was. Any HalconException raised by an
  /// operator is rethrown after cleanup, so the caller gets either a finished result or the
  /// exception.
  /// </summary>
  public void LaserPian_Corner (HObject ho_i_Image, HObject ho_i_RegCell, HObject ho_i_RegLineH, 
      HObject ho_i_RegLineV, out HTuple hv_o_TupLaserPian)
  {



    // Local iconic variables 

    HObject ho_Image, ho_RegCellZoom, ho_RegLineH_02;
    HObject ho_RegLineV_01, ho_RegCellZoom_Rec, ho_RegCellZoom_Diff;
    HObject ho_RegCellZoom_Connection, ho_RegCellZoom_Select;
    HObject ho_RegCellZoom_Sort, ho_RegCellZoom_Erod, ho_RegionObj, ho_RegionObjDilAD;
    HObject ho_RegionObjErodLR, ho_RegionObjDifLR;
    HObject ho_RegionObjSelectLeft = null, ho_RegionObj_01_mod, ho_RegionObj_02_mod;
    HObject ho_ImageDomain, ho_RegionObjErod_01_mod, ho_RegionObjErod_02_mod;
    HObject ho_RegionObj_02_Move, ho_RegionObjSelectLeft_Move, ho_RegionObjErod_01_Move;
    HObject ho_ImageOpen, ho_ImageSub, ho_RegionBright, ho_CanRegion_Lef01_Bright;
    HObject ho_CanRegion_Left_Mask, ho_CanRegion_Lef02, ho_RightRegion;
    HObject ho_CanRegion_Line_Mask, ho_InvalidRegion_Left_Mask;
    HObject ho_Rectangle_01 = null, ho_CrossContour_01 = null, ho_CrossContour_02 = null;
    HObject ho_RegionObjErodAD, ho_RegionObj_06, ho_RegionObjDilAD_06;

    // Local control variables 

    HTuple hv_TupPian = new HTuple(), hv_Number = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_Number_06 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple(), hv_Angle = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple(), hv_Measure = new HTuple();
    HTuple hv_RowEdgeFirst = new HTuple(), hv_ColumnEdgeFirst = new HTuple();
    HTuple hv_AmplitudeFirst = new HTuple(), hv_RowEdgeSecond = new HTuple();
    HTuple hv_ColumnEdgeSecond = new HTuple(), hv_AmplitudeSecond = new HTuple();
    HTuple hv_IntraDistance = new HTuple(), hv_InterDistance = new HTuple();
    HTuple hv_Row_01 = new HTuple(), hv_Column_01 = new HTuple();
    HTuple hv_Row_02 = new HTuple(), hv_Column_02 = new HTuple();
    HTuple hv_D = new HTuple(), hv_x = new HTuple(), hv_x_02 = new HTuple();
    HTuple hv_O_Pian_Mean = new HTuple(), hv_O_Pian_Max = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Image);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom);
    HOperatorSet.GenEmptyObj(out ho_RegLineH_02);
    HOperatorSet.GenEmptyObj(out ho_RegLineV_01);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Rec);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Diff);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Connection);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Select);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Sort);
    HOperatorSet.GenEmptyObj(out ho_RegCellZoom_Erod);
    HOperatorSet.GenEmptyObj(out ho_RegionObj);
    HOperatorSet.GenEmptyObj(out ho_RegionObjDilAD);
    HOperatorSet.GenEmptyObj(out ho_RegionObjErodLR);
    HOperatorSet.GenEmptyObj(out ho_RegionObjDifLR);
    HOperatorSet.GenEmptyObj(out ho_RegionObjSelectLeft);
    HOperatorSet.GenEmptyObj(out ho_RegionObj_01_mod);
    HOperatorSet.GenEmptyObj(out ho_RegionObj_02_mod);
    HOperatorSet.GenEmptyObj(out ho_ImageDomain);
    HOperatorSet.GenEmptyObj(out ho_RegionObjErod_01_mod);
    HOperatorSet.GenEmptyObj(out ho_RegionObjErod_02_mod);
    HOperatorSet.GenEmptyObj(out ho_RegionObj_02_Move);
    HOperatorSet.GenEmptyObj(out ho_RegionObjSelectLeft_Move);
    HOperatorSet.GenEmptyObj(out ho_RegionObjErod_01_Move);
    HOperatorSet.GenEmptyObj(out ho_ImageOpen);
    HOperatorSet.GenEmptyObj(out ho_ImageSub);
    HOperatorSet.GenEmptyObj(out ho_RegionBright);
    HOperatorSet.GenEmptyObj(out ho_CanRegion_Lef01_Bright);
    HOperatorSet.GenEmptyObj(out ho_CanRegion_Left_Mask);
    HOperatorSet.GenEmptyObj(out ho_CanRegion_Lef02);
    HOperatorSet.GenEmptyObj(out ho_RightRegion);
    HOperatorSet.GenEmptyObj(out ho_CanRegion_Line_Mask);
    HOperatorSet.GenEmptyObj(out ho_InvalidRegion_Left_Mask);
    HOperatorSet.GenEmptyObj(out ho_Rectangle_01);
    HOperatorSet.GenEmptyObj(out ho_CrossContour_01);
    HOperatorSet.GenEmptyObj(out ho_CrossContour_02);
    HOperatorSet.GenEmptyObj(out ho_RegionObjErodAD);
    HOperatorSet.GenEmptyObj(out ho_RegionObj_06);
    HOperatorSet.GenEmptyObj(out ho_RegionObjDilAD_06);
    hv_o_TupLaserPian = new HTuple();
    try
    {
      hv_o_TupLaserPian.Dispose();
      hv_o_TupLaserPian = new HTuple();
      hv_o_TupLaserPian[0] = 0;
      hv_o_TupLaserPian[1] = 0;
      hv_TupPian.Dispose();
      // Four slots, one per measured end, all start at -1. A slot is overwritten only when its
      // pass finds a mark and both profile measurements succeed. Offsets are absolute values and
      // so never negative, which means the final "greater than -1" mask separates measured slots
      // from unmeasured ones.
      HOperatorSet.TupleGenConst(4, -1, out hv_TupPian);
      hv_o_TupLaserPian.Dispose();
      HOperatorSet.TupleGenConst(6, 11.3, out hv_o_TupLaserPian);
      ho_Image.Dispose();
      // Only the first channel is used. Every later crop, gray opening and edge measurement works
      // on this single-channel image.
      HOperatorSet.AccessChannel(ho_i_Image, out ho_Image, 1);
      ho_RegCellZoom.Dispose();
      // The three input regions are scaled by 2 in rows and columns, but the image is not. All
      // later intersections with the image domain and all crops therefore combine original image
      // pixels with doubled region coordinates.
      HOperatorSet.ZoomRegion(ho_i_RegCell, out ho_RegCellZoom, 2, 2);
      ho_RegLineH_02.Dispose();
      HOperatorSet.ZoomRegion(ho_i_RegLineH, out ho_RegLineH_02, 2, 2);
      ho_RegLineV_01.Dispose();
      HOperatorSet.ZoomRegion(ho_i_RegLineV, out ho_RegLineV_01, 2, 2);
      ho_RegCellZoom_Rec.Dispose();
      HOperatorSet.ShapeTrans(ho_RegCellZoom, out ho_RegCellZoom_Rec, "rectangle2");
      ho_RegCellZoom_Diff.Dispose();
      HOperatorSet.Difference(ho_RegCellZoom_Rec, ho_RegCellZoom, out ho_RegCellZoom_Diff
          );
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegCellZoom_Diff, out ExpTmpOutVar_0, 27, 27);
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      ho_RegCellZoom_Connection.Dispose();
      // Splits the scaled vertical-line region into connected components, so each line can be
      // handled separately.
      HOperatorSet.Connection(ho_RegLineV_01, out ho_RegCellZoom_Connection);
      {
        HObject ExpTmpOutVar_0;
        // Keeps only components at least 150 rows tall. Short fragments are dropped before the
        // column sort, so they cannot take the first or second position.
        HOperatorSet.SelectShape(ho_RegCellZoom_Connection, out ExpTmpOutVar_0, "height", "and",
            150, 99999);
        ho_RegCellZoom_Connection.Dispose();
        ho_RegCellZoom_Connection = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Orders the tall components by the column of their first point, ascending. Index 1 is
        // then the leftmost-starting line; index 2, used in the later branch, is the next one.
        HOperatorSet.SortRegion(ho_RegCellZoom_Connection, out ExpTmpOutVar_0, "first_point",
            "true", "column");
        ho_RegCellZoom_Connection.Dispose();
        ho_RegCellZoom_Connection = ExpTmpOutVar_0;
      }
      ho_RegCellZoom_Select.Dispose();
      HOperatorSet.SelectObj(ho_RegCellZoom_Connection, out ho_RegCellZoom_Select, 1);
      ho_RegCellZoom_Sort.Dispose();
      // Widens the chosen vertical line by 75 columns on each side; a rectangle 151 wide and 1
      // high changes columns only.
      HOperatorSet.DilationRectangle1(ho_RegCellZoom_Select, out ho_RegCellZoom_Sort, 151,
          1);
      ho_RegCellZoom_Erod.Dispose();
      // Shrinks the widened band by 75 rows at the top and bottom of each column run; a rectangle
      // 1 wide and 151 high changes rows only.
      HOperatorSet.ErosionRectangle1(ho_RegCellZoom_Sort, out ho_RegCellZoom_Erod, 1, 151);
      ho_RegCellZoom_Diff.Dispose();
      // Subtracting the shortened band leaves only its two ends. For example, a line covering rows
      // 100 to 900 and columns 500 to 504 widens to columns 425 to 579. The erosion keeps rows 175
      // to 825, so the difference leaves rows 100 to 174 and 826 to 900 as two end caps.
      HOperatorSet.Difference(ho_RegCellZoom_Sort, ho_RegCellZoom_Erod, out ho_RegCellZoom_Diff
          );
      {
        HObject ExpTmpOutVar_0;
        // Removes any part of the end caps narrower than 21 columns or shorter than 10 rows, so
        // slivers left by an uneven line outline do not become extra components.
        HOperatorSet.OpeningRectangle1(ho_RegCellZoom_Diff, out ExpTmpOutVar_0, 21, 10);
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegCellZoom_Diff, out ExpTmpOutVar_0);
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // After splitting into components and sorting by first-point row ascending, object 1 is
        // the upper end cap and object 2 the lower. The selections below rely on that order.
        HOperatorSet.SortRegion(ho_RegCellZoom_Diff, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      ho_RegionObj.Dispose();
      HOperatorSet.SelectObj(ho_RegCellZoom_Diff, out ho_RegionObj, 1);
      ho_RegionObjDilAD.Dispose();
      HOperatorSet.SelectObj(ho_RegCellZoom_Diff, out ho_RegionObjDilAD, 2);
      ho_RegionObjErodLR.Dispose();
      // Removes 8 rows from the top and bottom of each column run of the upper end cap. In the
      // example above, rows 100 to 174 become 108 to 166 before the cap is intersected with the
      // horizontal lines.
      HOperatorSet.ErosionRectangle1(ho_RegionObj, out ho_RegionObjErodLR, 1, 17);
      ho_RegionObjDifLR.Dispose();
      // Keeps only the parts of the horizontal lines that fall inside the shortened upper end cap.
      // Each resulting component is a candidate horizontal segment near that end of the vertical
      // line.
      HOperatorSet.Intersection(ho_RegionObjErodLR, ho_RegLineH_02, out ho_RegionObjDifLR);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionObjDifLR, out ExpTmpOutVar_0);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Ascending row order, so when several segments are found, index 2 below is the second one
        // from the top.
        HOperatorSet.SortRegion(ho_RegionObjDifLR, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_RegionObjDifLR, out hv_Number);
      // With zero components, neither branch assigns a new region, so the region stays empty and
      // the corner is not measured.
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        // With two or more candidate segments the second in row order is taken; with exactly one,
        // that one is used.
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 2);
      }
      else if ((int)(new HTuple(hv_Number.TupleEqual(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 1);
      }
      ho_RegionObj_01_mod.Dispose();
      // Builds a search window around the chosen segment by extending it 45 columns left and right
      // and 15 rows up and down. A segment in row 50 from column 100 to 160 gives a window of rows
      // 35 to 65 and columns 55 to 205.
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft, out ho_RegionObj_01_mod,
          91, 31);
      ho_RegionObj_02_mod.Dispose();
      // This copy of the window is limited to the cell. It later marks where bright marks are
      // allowed and where the shifted exclusion strip is placed.
      HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_RegCellZoom, out ho_RegionObj_02_mod);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_Image, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        // Clips the window to the image domain so the bounding box and crop below stay inside the
        // image.
        HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_ImageDomain, out ExpTmpOutVar_0
            );
        ho_RegionObj_01_mod.Dispose();
        ho_RegionObj_01_mod = ExpTmpOutVar_0;
      }
      ho_RegionObjErod_01_mod.Dispose();
      // The vertical-line pixels inside the window. They are removed from the bright candidates
      // later, so the line itself is not taken for a mark.
      HOperatorSet.Intersection(ho_RegLineV_01, ho_RegionObj_01_mod, out ho_RegionObjErod_01_mod);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      // The bounding box of the clipped window sets the crop. For the example window this gives
      // Row1 35, Column1 55, Row2 65, Column2 205.
      HOperatorSet.SmallestRectangle1(ho_RegionObj_01_mod, out hv_Row1, out hv_Column1,
          out hv_Row2, out hv_Column2);
      ho_RegionObjErod_02_mod.Dispose();
      // Crops the first channel to the window's bounding box. All gray-value steps and edge
      // measurements after this work on the small image, with its top-left pixel at row 0, column
      // 0.
      HOperatorSet.CropRectangle1(ho_Image, out ho_RegionObjErod_02_mod, hv_Row1,
          hv_Column1, hv_Row2, hv_Column2);
      using (new HDevDisposeHelper())
      {
        ho_RegionObj_02_Move.Dispose();
        // Each region used with the crop is shifted by minus Row1 and minus Column1 into the
        // crop's coordinates, so original row 35 becomes row 0. The dispose helper releases the
        // temporary tuples created by the negations.
        HOperatorSet.MoveRegion(ho_RegionObj_02_mod, out ho_RegionObj_02_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjSelectLeft_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjSelectLeft, out ho_RegionObjSelectLeft_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjErod_01_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjErod_01_mod, out ho_RegionObjErod_01_Move, -hv_Row1,
            -hv_Column1);
      }
      ho_ImageOpen.Dispose();
      // Gray opening with a mask 4 rows high and 1 column wide. It removes bright structures fewer
      // than 4 rows thick, such as thin horizontal bright lines, and keeps the background level.
      HOperatorSet.GrayOpeningRect(ho_RegionObjErod_02_mod, out ho_ImageOpen, 4, 1);
      ho_ImageSub.Dispose();
      // Subtracts the opened image from the crop and adds 128. The opening never exceeds the
      // original, so results start at 128 and only thin bright structures rise above it. For
      // example, a pixel of 200 over an opened value of 185 becomes 143.
      HOperatorSet.SubImage(ho_RegionObjErod_02_mod, ho_ImageOpen, out ho_ImageSub, 1,
          128);
      using (new HDevDisposeHelper())
      {
        ho_RegionBright.Dispose();
        // Strong candidates: pixels at least 10 gray levels brighter than the opened background
        // (138 minus 128).
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 138, 255);
      }
      ho_CanRegion_Lef01_Bright.Dispose();
      // Extends the strong pixels 2 columns to each side. Only this neighbourhood may take in
      // weaker pixels.
      HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_CanRegion_Lef01_Bright, 5, 1);
      using (new HDevDisposeHelper())
      {
        ho_CanRegion_Left_Mask.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_CanRegion_Left_Mask, 135, 255);
      }
      {
        HObject ExpTmpOutVar_0;
        // Weaker pixels, at least 7 levels above background, are kept only where they touch the
        // extended strong set. The union then grows the strong marks sideways by up to 2 columns
        // without accepting isolated weak noise.
        HOperatorSet.Intersection(ho_CanRegion_Left_Mask, ho_CanRegion_Lef01_Bright, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionBright, ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Lef02.Dispose();
      // Trims 2 columns from each horizontal edge of the cell part of the window. Bright pixels on
      // the cell border itself are excluded by the intersection that follows.
      HOperatorSet.ErosionRectangle1(ho_RegionObj_02_Move, out ho_CanRegion_Lef02,
          5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Lef02, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_RightRegion.Dispose();
      // A copy of the cell window shifted 19 columns right is subtracted, which keeps only bright
      // pixels near the window's left border. In a row where the window covers columns 10 to 60,
      // the shifted copy covers 29 to 79, so columns 10 to 28 survive.
      HOperatorSet.MoveRegion(ho_RegionObj_02_Move, out ho_RightRegion, 0, 19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RightRegion, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Narrows the vertical-line pixels by one column per side before they are subtracted.
        // Bright pixels lying on the line are dropped, while the column at each side of the line
        // stays available.
        HOperatorSet.ErosionRectangle1(ho_RegionObjErod_01_Move, out ExpTmpOutVar_0,
            3, 1);
        ho_RegionObjErod_01_Move.Dispose();
        ho_RegionObjErod_01_Move = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RegionObjErod_01_Move, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Line_Mask.Dispose();
      // Limits candidates to within 3 rows above or below the chosen horizontal segment and within
      // 27 columns past its ends.
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_CanRegion_Line_Mask, 55,
          7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Line_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_InvalidRegion_Left_Mask.Dispose();
      // Removes a band from 3 columns before to 3 columns past the segment and 10 rows up and
      // down. Combined with the previous step, a straight horizontal segment leaves only bright
      // pixels within 3 rows of it and 4 to 27 columns beyond either end.
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_InvalidRegion_Left_Mask,
          7, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_InvalidRegion_Left_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Left_Mask.Dispose();
      // The opening drops runs narrower than 5 columns. The closing then fills gaps up to 4
      // columns wide and 2 rows high, so a broken mark joins into one piece.
      HOperatorSet.OpeningRectangle1(ho_RegionBright, out ho_CanRegion_Left_Mask, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, 5, 3);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Keeps components at least 5 columns wide and whose smallest enclosing rotated rectangle
        // has a shorter half-side of at most 2, which admits only short, thin marks.
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "width", "and",
            5, 99999);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "rect2_len2",
            "and", 0, 2);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      hv_Number_06.Dispose();
      HOperatorSet.CountObj(ho_CanRegion_Left_Mask, out hv_Number_06);
      // With no surviving mark, this end's slot keeps its -1 and the pass goes straight to the
      // lower end cap.
      if ((int)(new HTuple(hv_Number_06.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          // Among the remaining candidates, only the one with the largest area is kept, so the
          // centroid below refers to a single mark.
          HOperatorSet.SelectShapeStd(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "max_area",
              70);
          ho_CanRegion_Left_Mask.Dispose();
          ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        // The mark's area-weighted centre in crop coordinates. Its row is the reference for the
        // offset, and its column places both measurement profiles.
        HOperatorSet.AreaCenter(ho_CanRegion_Left_Mask, out hv_Area, out hv_Row, out hv_Column);
        hv_Angle.Dispose();
        // Takes the orientation of the chosen horizontal segment and adds 90 degrees, converted to
        // radians. The profiles then run across the segment, so its two edges can be found along
        // them.
        HOperatorSet.RegionFeatures(ho_RegionObjSelectLeft_Move, "rect2_phi", out hv_Angle);
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpOutVar_0;
          ExpTmpOutVar_0 = hv_Angle + ((new HTuple(90)).TupleRad()
              );
          hv_Angle.Dispose();
          hv_Angle = ExpTmpOutVar_0;
        }
        hv_Width.Dispose(); hv_Height.Dispose();
        // The crop's size is passed to the measure object so it is set up for the image that
        // MeasurePairs reads.
        HOperatorSet.GetImageSize(ho_RegionObjErod_02_mod, out hv_Width, out hv_Height);
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column + 30,
              hv_Angle, 15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          // A measure rectangle 31 pixels long along the perpendicular angle and 7 pixels wide,
          // centred 30 columns right of the mark. The profile is averaged over its width, which
          // steadies the edge positions.
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column + 30, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        // Finds pairs of edges of either polarity along the profile after Gaussian smoothing with
        // sigma 1. Only edges whose amplitude reaches at least 20 count, and every pair found is
        // returned.
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        // The measure handle is freed before it is rebuilt for the second profile, so a new handle
        // is created each time and none stays open.
        HOperatorSet.CloseMeasure(hv_Measure);
        // At least one edge pair is needed. Without one, Row_01 and Column_01 are not updated
        // here, and the check further down decides whether this end is measured.
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_01.Dispose();
          using (new HDevDisposeHelper())
          {
            // The midpoint of the first edge pair is taken as the line's centre on this profile.
            // Edges at rows 12.0 and 17.0 give a centre row of 14.5.
            hv_Row_01 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_01 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_01, hv_Column_01,
              6, hv_Angle);
        }
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column + 40, hv_Angle,
              15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column + 40, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_02 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_02 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_02.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_02, hv_Row_02, hv_Column_02,
              6, hv_Angle);
        }
        // The offset is computed only when both profiles produced a centre row.
        if ((int)((new HTuple((new HTuple(hv_Row_02.TupleLength())).TupleGreater(0))).TupleAnd(
            new HTuple((new HTuple(hv_Row_01.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_D.Dispose();
          HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row_01, hv_Column_01, hv_Row_02,
              hv_Column_02, out hv_D);
          if (hv_TupPian == null)
            hv_TupPian = new HTuple();
          // The slot gets the absolute row distance between the mark's centroid and the mean of
          // the two centre rows. With a centroid at row 20.0 and centre rows 14.0 and 16.0, the
          // mean is 15.0 and slot 0 becomes 5.0.
          hv_TupPian[0] = (((hv_Row - ((hv_Row_01 + hv_Row_02).TupleAbs() / 2.0))).TupleAbs()
              );
        }
      }
      ho_RegionObjErodAD.Dispose();
      // Starts the same chain on the lower end cap of the first vertical line, again removing 8
      // rows top and bottom before intersecting with the horizontal lines.
      HOperatorSet.ErosionRectangle1(ho_RegionObjDilAD, out ho_RegionObjErodAD, 1, 17);
      ho_RegionObjDifLR.Dispose();
      HOperatorSet.Intersection(ho_RegionObjErodAD, ho_RegLineH_02, out ho_RegionObjDifLR);
      {
        HObject ExpTmpOutVar_0;
        // Removes parts of the intersection narrower or shorter than 3 pixels, so specks at the
        // cap border are not counted as segments.
        HOperatorSet.OpeningRectangle1(ho_RegionObjDifLR, out ExpTmpOutVar_0, 3,
            3);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionObjDifLR, out ExpTmpOutVar_0);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Descending row order, so index 2 below is the second segment counted from the bottom of
        // this end cap.
        HOperatorSet.SortRegion(ho_RegionObjDifLR, out ExpTmpOutVar_0, "first_point",
            "false", "row");
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      ho_RegionObjSelectLeft.Dispose();
      // Resetting to an empty region keeps the upper end's selected segment from carrying into
      // this pass when no segment is found here.
      HOperatorSet.GenEmptyRegion(out ho_RegionObjSelectLeft);
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_RegionObjDifLR, out hv_Number);
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 2);
      }
      else if ((int)(new HTuple(hv_Number.TupleEqual(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 1);
      }
      ho_RegionObj_01_mod.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft, out ho_RegionObj_01_mod,
          91, 31);
      ho_RegionObj_02_mod.Dispose();
      HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_RegCellZoom, out ho_RegionObj_02_mod);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_Image, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_ImageDomain, out ExpTmpOutVar_0
            );
        ho_RegionObj_01_mod.Dispose();
        ho_RegionObj_01_mod = ExpTmpOutVar_0;
      }
      ho_RegionObjErod_01_mod.Dispose();
      HOperatorSet.Intersection(ho_RegLineV_01, ho_RegionObj_01_mod, out ho_RegionObjErod_01_mod);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionObj_01_mod, out hv_Row1, out hv_Column1,
          out hv_Row2, out hv_Column2);
      ho_RegionObjErod_02_mod.Dispose();
      HOperatorSet.CropRectangle1(ho_Image, out ho_RegionObjErod_02_mod, hv_Row1,
          hv_Column1, hv_Row2, hv_Column2);
      using (new HDevDisposeHelper())
      {
        ho_RegionObj_02_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObj_02_mod, out ho_RegionObj_02_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjSelectLeft_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjSelectLeft, out ho_RegionObjSelectLeft_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjErod_01_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjErod_01_mod, out ho_RegionObjErod_01_Move, -hv_Row1,
            -hv_Column1);
      }
      ho_ImageOpen.Dispose();
      // From here to the mark search, the window, crop, top-hat and thresholds repeat the
      // upper-end steps with the lower end's segment.
      HOperatorSet.GrayOpeningRect(ho_RegionObjErod_02_mod, out ho_ImageOpen, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_RegionObjErod_02_mod, ho_ImageOpen, out ho_ImageSub, 1,
          128);
      using (new HDevDisposeHelper())
      {
        ho_RegionBright.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 138, 255);
      }
      ho_CanRegion_Lef01_Bright.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_CanRegion_Lef01_Bright, 5, 1);
      using (new HDevDisposeHelper())
      {
        ho_CanRegion_Left_Mask.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_CanRegion_Left_Mask, 135, 255);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_CanRegion_Left_Mask, ho_CanRegion_Lef01_Bright, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionBright, ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Lef02.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionObj_02_Move, out ho_CanRegion_Lef02,
          5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Lef02, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_RightRegion.Dispose();
      HOperatorSet.MoveRegion(ho_RegionObj_02_Move, out ho_RightRegion, 0, 19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RightRegion, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegionObjErod_01_Move, out ExpTmpOutVar_0,
            3, 1);
        ho_RegionObjErod_01_Move.Dispose();
        ho_RegionObjErod_01_Move = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RegionObjErod_01_Move, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Line_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_CanRegion_Line_Mask,
          55, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Line_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_InvalidRegion_Left_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_InvalidRegion_Left_Mask,
          7, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_InvalidRegion_Left_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Unlike the upper-end pass, this pass first closes gaps of up to 2 columns within each
        // row before the 5-column opening, so a mark split by a thin dark gap is not discarded as
        // narrow runs.
        HOperatorSet.ClosingRectangle1(ho_RegionBright, out ExpTmpOutVar_0, 3, 1);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Left_Mask.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionBright, out ho_CanRegion_Left_Mask, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, 5, 3);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "width", "and",
            5, 99999);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "rect2_len2",
            "and", 0, 2);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      hv_Number_06.Dispose();
      HOperatorSet.CountObj(ho_CanRegion_Left_Mask, out hv_Number_06);
      if ((int)(new HTuple(hv_Number_06.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "max_area",
              70);
          ho_CanRegion_Left_Mask.Dispose();
          ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_CanRegion_Left_Mask, out hv_Area, out hv_Row, out hv_Column);
        hv_Angle.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionObjSelectLeft_Move, "rect2_phi", out hv_Angle);
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpOutVar_0;
          ExpTmpOutVar_0 = hv_Angle + ((new HTuple(90)).TupleRad()
              );
          hv_Angle.Dispose();
          hv_Angle = ExpTmpOutVar_0;
        }
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_RegionObjErod_02_mod, out hv_Width, out hv_Height);
        // Clearing both centre rows ensures the check below sees only this pass's measurements and
        // not values left from the upper-end pass.
        hv_Row_01.Dispose(); hv_Row_01 = new HTuple();
        hv_Row_02.Dispose(); hv_Row_02 = new HTuple();
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column + 30,
              hv_Angle, 15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column + 30, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_01 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_01 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_01, hv_Column_01,
              6, hv_Angle);
        }
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column + 40, hv_Angle,
              15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column + 40, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_02 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_02 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_02, hv_Column_02,
              6, hv_Angle);
        }
        if ((int)((new HTuple((new HTuple(hv_Row_02.TupleLength())).TupleGreater(0))).TupleAnd(
            new HTuple((new HTuple(hv_Row_01.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_D.Dispose();
          HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row_01, hv_Column_01, hv_Row_02,
              hv_Column_02, out hv_D);
          if (hv_TupPian == null)
            hv_TupPian = new HTuple();
          // Slot 1 holds the lower end of the first vertical line.
          hv_TupPian[1] = (((hv_Row - ((hv_Row_01 + hv_Row_02).TupleAbs() / 2.0))).TupleAbs()
              );
        }
      }
      hv_Number.Dispose();
      // The component list still holds the tall vertical lines in column order. The second line's
      // two ends are measured only when at least two such lines exist; otherwise slots 2 and 3
      // stay at -1.
      HOperatorSet.CountObj(ho_RegCellZoom_Connection, out hv_Number);
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
      ho_RegCellZoom_Select.Dispose();
      HOperatorSet.SelectObj(ho_RegCellZoom_Connection, out ho_RegCellZoom_Select, 2);
      ho_RegCellZoom_Sort.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegCellZoom_Select, out ho_RegCellZoom_Sort, 151,
          1);
      ho_RegCellZoom_Erod.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegCellZoom_Sort, out ho_RegCellZoom_Erod, 1, 151);
      ho_RegCellZoom_Diff.Dispose();
      // Same end-cap construction as for the first line: a band 151 columns wide minus its 75-row
      // shortened core.
      HOperatorSet.Difference(ho_RegCellZoom_Sort, ho_RegCellZoom_Erod, out ho_RegCellZoom_Diff
          );
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegCellZoom_Diff, out ExpTmpOutVar_0, 21, 10);
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegCellZoom_Diff, out ExpTmpOutVar_0);
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_RegCellZoom_Diff, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_RegCellZoom_Diff.Dispose();
        ho_RegCellZoom_Diff = ExpTmpOutVar_0;
      }
      ho_RegionObj_06.Dispose();
      // Object 1 is the upper end cap of the second line and object 2 the lower one, because the
      // components were sorted by row ascending.
      HOperatorSet.SelectObj(ho_RegCellZoom_Diff, out ho_RegionObj_06, 1);
      ho_RegionObjDilAD_06.Dispose();
      HOperatorSet.SelectObj(ho_RegCellZoom_Diff, out ho_RegionObjDilAD_06, 2);
      ho_RegionObjErodLR.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionObj_06, out ho_RegionObjErodLR, 1, 17);
      ho_RegionObjDifLR.Dispose();
      HOperatorSet.Intersection(ho_RegionObjErodLR, ho_RegLineH_02, out ho_RegionObjDifLR);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionObjDifLR, out ExpTmpOutVar_0, 3, 3);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionObjDifLR, out ExpTmpOutVar_0);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // In this pass only segments at least 30 columns wide count, so short pieces do not take
        // index 1 or 2 in the selection below.
        HOperatorSet.SelectShape(ho_RegionObjDifLR, out ExpTmpOutVar_0, "width",
            "and", 30, 99999);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_RegionObjDifLR, out ExpTmpOutVar_0, "first_point",
            "true", "row");
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      ho_RegionObjSelectLeft.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionObjSelectLeft);
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_RegionObjDifLR, out hv_Number);
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 2);
      }
      else if ((int)(new HTuple(hv_Number.TupleEqual(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 1);
      }
      ho_RegionObj_01_mod.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft, out ho_RegionObj_01_mod,
          91, 31);
      ho_RegionObj_02_mod.Dispose();
      HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_RegCellZoom, out ho_RegionObj_02_mod);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_Image, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_ImageDomain, out ExpTmpOutVar_0
            );
        ho_RegionObj_01_mod.Dispose();
        ho_RegionObj_01_mod = ExpTmpOutVar_0;
      }
      ho_RegionObjErod_01_mod.Dispose();
      HOperatorSet.Intersection(ho_RegLineV_01, ho_RegionObj_01_mod, out ho_RegionObjErod_01_mod);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionObj_01_mod, out hv_Row1, out hv_Column1,
          out hv_Row2, out hv_Column2);
      ho_RegionObjErod_02_mod.Dispose();
      HOperatorSet.CropRectangle1(ho_Image, out ho_RegionObjErod_02_mod, hv_Row1,
          hv_Column1, hv_Row2, hv_Column2);
      using (new HDevDisposeHelper())
      {
        ho_RegionObj_02_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObj_02_mod, out ho_RegionObj_02_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjSelectLeft_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjSelectLeft, out ho_RegionObjSelectLeft_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjErod_01_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjErod_01_mod, out ho_RegionObjErod_01_Move, -hv_Row1,
            -hv_Column1);
      }
      ho_ImageOpen.Dispose();
      HOperatorSet.GrayOpeningRect(ho_RegionObjErod_02_mod, out ho_ImageOpen, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_RegionObjErod_02_mod, ho_ImageOpen, out ho_ImageSub, 1,
          128);
      using (new HDevDisposeHelper())
      {
        ho_RegionBright.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 138, 255);
      }
      ho_CanRegion_Lef01_Bright.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_CanRegion_Lef01_Bright, 5, 1);
      using (new HDevDisposeHelper())
      {
        ho_CanRegion_Left_Mask.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_CanRegion_Left_Mask, 135, 255);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_CanRegion_Left_Mask, ho_CanRegion_Lef01_Bright, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionBright, ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Lef02.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionObj_02_Move, out ho_CanRegion_Lef02,
          5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Lef02, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_RightRegion.Dispose();
      // Here the window copy is shifted 19 columns left, which keeps bright pixels near the
      // window's right border. In a row where the window spans columns 10 to 60, the shifted copy
      // spans -9 to 41, so columns 42 to 60 survive.
      HOperatorSet.MoveRegion(ho_RegionObj_02_Move, out ho_RightRegion, 0, -19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RightRegion, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegionObjErod_01_Move, out ExpTmpOutVar_0,
            3, 1);
        ho_RegionObjErod_01_Move.Dispose();
        ho_RegionObjErod_01_Move = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RegionObjErod_01_Move, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Line_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_CanRegion_Line_Mask,
          55, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Line_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_InvalidRegion_Left_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_InvalidRegion_Left_Mask,
          7, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_InvalidRegion_Left_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Left_Mask.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionBright, out ho_CanRegion_Left_Mask, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, 5, 3);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "width", "and",
            5, 99999);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "rect2_len2",
            "and", 0, 2);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      hv_Number_06.Dispose();
      HOperatorSet.CountObj(ho_CanRegion_Left_Mask, out hv_Number_06);
      if ((int)(new HTuple(hv_Number_06.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "max_area",
              70);
          ho_CanRegion_Left_Mask.Dispose();
          ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_CanRegion_Left_Mask, out hv_Area, out hv_Row, out hv_Column);
        hv_Angle.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionObjSelectLeft_Move, "rect2_phi", out hv_Angle);
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpOutVar_0;
          ExpTmpOutVar_0 = hv_Angle + ((new HTuple(90)).TupleRad()
              );
          hv_Angle.Dispose();
          hv_Angle = ExpTmpOutVar_0;
        }
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_RegionObjErod_02_mod, out hv_Width, out hv_Height);
        hv_Row_01.Dispose(); hv_Row_01 = new HTuple();
        hv_Row_02.Dispose(); hv_Row_02 = new HTuple();
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column - 30,
              hv_Angle, 15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          // To match the right-border marks, the first profile is centred 30 columns left of the
          // mark, with the same length, width and angle as before.
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column - 30, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_01 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_01 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_01, hv_Column_01,
              6, hv_Angle);
        }
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column - 40, hv_Angle,
              15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          // The second profile of this pass lies 40 columns left of the mark.
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column - 40, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_02 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_02 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_02, hv_Column_02,
              6, hv_Angle);
        }
        if ((int)((new HTuple((new HTuple(hv_Row_02.TupleLength())).TupleGreater(0))).TupleAnd(
            new HTuple((new HTuple(hv_Row_01.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_D.Dispose();
          HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row_01, hv_Column_01, hv_Row_02,
              hv_Column_02, out hv_D);
          if (hv_TupPian == null)
            hv_TupPian = new HTuple();
          // Slot 2 holds the upper end of the second vertical line.
          hv_TupPian[2] = (((hv_Row - ((hv_Row_01 + hv_Row_02).TupleAbs() / 2.0))).TupleAbs()
              );
        }
      }
      ho_RegionObjErodAD.Dispose();
      // Lower end cap of the second line, shortened by 8 rows at top and bottom before the
      // horizontal lines are intersected with it.
      HOperatorSet.ErosionRectangle1(ho_RegionObjDilAD_06, out ho_RegionObjErodAD,
          1, 17);
      ho_RegionObjDifLR.Dispose();
      HOperatorSet.Intersection(ho_RegionObjErodAD, ho_RegLineH_02, out ho_RegionObjDifLR);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_RegionObjDifLR, out ExpTmpOutVar_0, 3,
            3);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_RegionObjDifLR, out ExpTmpOutVar_0);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // For this end the minimum segment width is 20 columns instead of 30.
        HOperatorSet.SelectShape(ho_RegionObjDifLR, out ExpTmpOutVar_0, "width",
            "and", 20, 99999);
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SortRegion(ho_RegionObjDifLR, out ExpTmpOutVar_0, "first_point",
            "false", "row");
        ho_RegionObjDifLR.Dispose();
        ho_RegionObjDifLR = ExpTmpOutVar_0;
      }
      ho_RegionObjSelectLeft.Dispose();
      HOperatorSet.GenEmptyRegion(out ho_RegionObjSelectLeft);
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_RegionObjDifLR, out hv_Number);
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 2);
      }
      else if ((int)(new HTuple(hv_Number.TupleEqual(1))) != 0)
      {
        ho_RegionObjSelectLeft.Dispose();
        HOperatorSet.SelectObj(ho_RegionObjDifLR, out ho_RegionObjSelectLeft, 1);
      }
      ho_RegionObj_01_mod.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft, out ho_RegionObj_01_mod,
          91, 31);
      ho_RegionObj_02_mod.Dispose();
      HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_RegCellZoom, out ho_RegionObj_02_mod);
      ho_ImageDomain.Dispose();
      HOperatorSet.GetDomain(ho_Image, out ho_ImageDomain);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionObj_01_mod, ho_ImageDomain, out ExpTmpOutVar_0
            );
        ho_RegionObj_01_mod.Dispose();
        ho_RegionObj_01_mod = ExpTmpOutVar_0;
      }
      ho_RegionObjErod_01_mod.Dispose();
      HOperatorSet.Intersection(ho_RegLineV_01, ho_RegionObj_01_mod, out ho_RegionObjErod_01_mod);
      hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
      HOperatorSet.SmallestRectangle1(ho_RegionObj_01_mod, out hv_Row1, out hv_Column1,
          out hv_Row2, out hv_Column2);
      ho_RegionObjErod_02_mod.Dispose();
      HOperatorSet.CropRectangle1(ho_Image, out ho_RegionObjErod_02_mod, hv_Row1,
          hv_Column1, hv_Row2, hv_Column2);
      using (new HDevDisposeHelper())
      {
        ho_RegionObj_02_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObj_02_mod, out ho_RegionObj_02_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjSelectLeft_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjSelectLeft, out ho_RegionObjSelectLeft_Move, -hv_Row1,
            -hv_Column1);
      }
      using (new HDevDisposeHelper())
      {
        ho_RegionObjErod_01_Move.Dispose();
        HOperatorSet.MoveRegion(ho_RegionObjErod_01_mod, out ho_RegionObjErod_01_Move, -hv_Row1,
            -hv_Column1);
      }
      ho_ImageOpen.Dispose();
      HOperatorSet.GrayOpeningRect(ho_RegionObjErod_02_mod, out ho_ImageOpen, 4, 1);
      ho_ImageSub.Dispose();
      HOperatorSet.SubImage(ho_RegionObjErod_02_mod, ho_ImageOpen, out ho_ImageSub, 1,
          128);
      using (new HDevDisposeHelper())
      {
        ho_RegionBright.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 138, 255);
      }
      ho_CanRegion_Lef01_Bright.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_CanRegion_Lef01_Bright, 5, 1);
      using (new HDevDisposeHelper())
      {
        ho_CanRegion_Left_Mask.Dispose();
        HOperatorSet.Threshold(ho_ImageSub, out ho_CanRegion_Left_Mask, 135, 255);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_CanRegion_Left_Mask, ho_CanRegion_Lef01_Bright, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionBright, ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Lef02.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionObj_02_Move, out ho_CanRegion_Lef02,
          5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Lef02, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_RightRegion.Dispose();
      // Same leftward shift as the second line's upper end, keeping only marks within 19 columns
      // of the window's right border.
      HOperatorSet.MoveRegion(ho_RegionObj_02_Move, out ho_RightRegion, 0, -19);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RightRegion, out ExpTmpOutVar_0);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ErosionRectangle1(ho_RegionObjErod_01_Move, out ExpTmpOutVar_0,
            3, 1);
        ho_RegionObjErod_01_Move.Dispose();
        ho_RegionObjErod_01_Move = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_RegionObjErod_01_Move, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Line_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_CanRegion_Line_Mask,
          55, 7);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_RegionBright, ho_CanRegion_Line_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_InvalidRegion_Left_Mask.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionObjSelectLeft_Move, out ho_InvalidRegion_Left_Mask,
          7, 21);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBright, ho_InvalidRegion_Left_Mask, out ExpTmpOutVar_0
            );
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_RegionBright, out ExpTmpOutVar_0, 3, 1);
        ho_RegionBright.Dispose();
        ho_RegionBright = ExpTmpOutVar_0;
      }
      ho_CanRegion_Left_Mask.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionBright, out ho_CanRegion_Left_Mask, 5, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, 5, 3);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "width", "and",
            5, 99999);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "rect2_len2",
            "and", 0, 2);
        ho_CanRegion_Left_Mask.Dispose();
        ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
      }
      hv_Number_06.Dispose();
      HOperatorSet.CountObj(ho_CanRegion_Left_Mask, out hv_Number_06);
      if ((int)(new HTuple(hv_Number_06.TupleGreater(0))) != 0)
      {
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.SelectShapeStd(ho_CanRegion_Left_Mask, out ExpTmpOutVar_0, "max_area",
              70);
          ho_CanRegion_Left_Mask.Dispose();
          ho_CanRegion_Left_Mask = ExpTmpOutVar_0;
        }
        hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_CanRegion_Left_Mask, out hv_Area, out hv_Row, out hv_Column);
        hv_Angle.Dispose();
        HOperatorSet.RegionFeatures(ho_RegionObjSelectLeft_Move, "rect2_phi", out hv_Angle);
        using (new HDevDisposeHelper())
        {
          HTuple ExpTmpOutVar_0;
          ExpTmpOutVar_0 = hv_Angle + ((new HTuple(90)).TupleRad()
              );
          hv_Angle.Dispose();
          hv_Angle = ExpTmpOutVar_0;
        }
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_RegionObjErod_02_mod, out hv_Width, out hv_Height);
        hv_Row_01.Dispose(); hv_Row_01 = new HTuple();
        hv_Row_02.Dispose(); hv_Row_02 = new HTuple();
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column - 30,
              hv_Angle, 15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          // Profiles again lie 30 and 40 columns left of the mark, as in the second line's
          // upper-end pass.
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column - 30, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_01 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_01.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_01 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_01, hv_Column_01,
              6, hv_Angle);
        }
        using (new HDevDisposeHelper())
        {
          ho_Rectangle_01.Dispose();
          HOperatorSet.GenRectangle2(out ho_Rectangle_01, hv_Row, hv_Column - 40, hv_Angle,
              15, 3);
        }
        using (new HDevDisposeHelper())
        {
          hv_Measure.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column - 40, hv_Angle, 15,
              3, hv_Width, hv_Height, "nearest_neighbor", out hv_Measure);
        }
        hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose(); hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
        HOperatorSet.MeasurePairs(ho_RegionObjErod_02_mod, hv_Measure, 1, 20, "all",
            "all", out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond,
            out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
        HOperatorSet.CloseMeasure(hv_Measure);
        if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(0))) != 0)
        {
          hv_Row_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Row_02 = ((hv_RowEdgeFirst.TupleSelect(0)) + (hv_RowEdgeSecond.TupleSelect(0)))
                / 2.0;
          }
          hv_Column_02.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_Column_02 = ((hv_ColumnEdgeFirst.TupleSelect(0)) + (hv_ColumnEdgeSecond.TupleSelect(
                0))) / 2.0;
          }
          ho_CrossContour_01.Dispose();
          HOperatorSet.GenCrossContourXld(out ho_CrossContour_01, hv_Row_02, hv_Column_02,
              6, hv_Angle);
        }
        if ((int)((new HTuple((new HTuple(hv_Row_02.TupleLength())).TupleGreater(0))).TupleAnd(
            new HTuple((new HTuple(hv_Row_01.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_D.Dispose();
          HOperatorSet.DistancePl(hv_Row, hv_Column, hv_Row_01, hv_Column_01, hv_Row_02,
              hv_Column_02, out hv_D);
          if (hv_TupPian == null)
            hv_TupPian = new HTuple();
          // Slot 3 holds the lower end of the second vertical line.
          hv_TupPian[3] = (((hv_Row - ((hv_Row_01 + hv_Row_02).TupleAbs() / 2.0))).TupleAbs()
              );
        }
      }
      }
      hv_x.Dispose();
      // Builds a 1/0 mask of the slots that were measured. For slots [5.0, -1, 3.0, -1] the mask
      // is [1, 0, 1, 0].
      HOperatorSet.TupleGreaterElem(hv_TupPian, -1, out hv_x);
      hv_x_02.Dispose();
      // Keeps only the measured offsets; the example becomes [5.0, 3.0].
      HOperatorSet.TupleSelectMask(hv_TupPian, hv_x, out hv_x_02);
      if ((int)(new HTuple((new HTuple(hv_x_02.TupleLength())).TupleGreater(0))) != 0)
      {
        hv_O_Pian_Mean.Dispose();
        // Mean and maximum over the measured offsets only. The example gives a mean of 4.0 and a
        // maximum of 5.0.
        HOperatorSet.TupleMean(hv_x_02, out hv_O_Pian_Mean);
        hv_O_Pian_Max.Dispose();
        HOperatorSet.TupleMax(hv_x_02, out hv_O_Pian_Max);
        hv_o_TupLaserPian.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_o_TupLaserPian = new HTuple();
          // The output becomes exactly two elements, [mean, max], and replaces whatever the output
          // held before.
          hv_o_TupLaserPian = hv_o_TupLaserPian.TupleConcat(hv_O_Pian_Mean, hv_O_Pian_Max);
        }
      }
      else
      {
        hv_o_TupLaserPian.Dispose();
        // With no slot measured, the output is [0, 0]. A caller cannot tell this case from two
        // measured offsets that are both zero.
        hv_o_TupLaserPian = new HTuple();
        hv_o_TupLaserPian[0] = 0;
        hv_o_TupLaserPian[1] = 0;
      }
      // HObject and HTuple hold HALCON-managed memory, so each one is disposed explicitly here
      // before the normal return.
      ho_Image.Dispose();
      ho_RegCellZoom.Dispose();
      ho_RegLineH_02.Dispose();
      ho_RegLineV_01.Dispose();
      ho_RegCellZoom_Rec.Dispose();
      ho_RegCellZoom_Diff.Dispose();
      ho_RegCellZoom_Connection.Dispose();
      ho_RegCellZoom_Select.Dispose();
      ho_RegCellZoom_Sort.Dispose();
      ho_RegCellZoom_Erod.Dispose();
      ho_RegionObj.Dispose();
      ho_RegionObjDilAD.Dispose();
      ho_RegionObjErodLR.Dispose();
      ho_RegionObjDifLR.Dispose();
      ho_RegionObjSelectLeft.Dispose();
      ho_RegionObj_01_mod.Dispose();
      ho_RegionObj_02_mod.Dispose();
      ho_ImageDomain.Dispose();
      ho_RegionObjErod_01_mod.Dispose();
      ho_RegionObjErod_02_mod.Dispose();
      ho_RegionObj_02_Move.Dispose();
      ho_RegionObjSelectLeft_Move.Dispose();
      ho_RegionObjErod_01_Move.Dispose();
      ho_ImageOpen.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionBright.Dispose();
      ho_CanRegion_Lef01_Bright.Dispose();
      ho_CanRegion_Left_Mask.Dispose();
      ho_CanRegion_Lef02.Dispose();
      ho_RightRegion.Dispose();
      ho_CanRegion_Line_Mask.Dispose();
      ho_InvalidRegion_Left_Mask.Dispose();
      ho_Rectangle_01.Dispose();
      ho_CrossContour_01.Dispose();
      ho_CrossContour_02.Dispose();
      ho_RegionObjErodAD.Dispose();
      ho_RegionObj_06.Dispose();
      ho_RegionObjDilAD_06.Dispose();

      hv_TupPian.Dispose();
      hv_Number.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Number_06.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Angle.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Measure.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_Row_01.Dispose();
      hv_Column_01.Dispose();
      hv_Row_02.Dispose();
      hv_Column_02.Dispose();
      hv_D.Dispose();
      hv_x.Dispose();
      hv_x_02.Dispose();
      hv_O_Pian_Mean.Dispose();
      hv_O_Pian_Max.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error the same objects are released, and then the original exception is
      // rethrown, so callers see the failure rather than a partial result.
      ho_Image.Dispose();
      ho_RegCellZoom.Dispose();
      ho_RegLineH_02.Dispose();
      ho_RegLineV_01.Dispose();
      ho_RegCellZoom_Rec.Dispose();
      ho_RegCellZoom_Diff.Dispose();
      ho_RegCellZoom_Connection.Dispose();
      ho_RegCellZoom_Select.Dispose();
      ho_RegCellZoom_Sort.Dispose();
      ho_RegCellZoom_Erod.Dispose();
      ho_RegionObj.Dispose();
      ho_RegionObjDilAD.Dispose();
      ho_RegionObjErodLR.Dispose();
      ho_RegionObjDifLR.Dispose();
      ho_RegionObjSelectLeft.Dispose();
      ho_RegionObj_01_mod.Dispose();
      ho_RegionObj_02_mod.Dispose();
      ho_ImageDomain.Dispose();
      ho_RegionObjErod_01_mod.Dispose();
      ho_RegionObjErod_02_mod.Dispose();
      ho_RegionObj_02_Move.Dispose();
      ho_RegionObjSelectLeft_Move.Dispose();
      ho_RegionObjErod_01_Move.Dispose();
      ho_ImageOpen.Dispose();
      ho_ImageSub.Dispose();
      ho_RegionBright.Dispose();
      ho_CanRegion_Lef01_Bright.Dispose();
      ho_CanRegion_Left_Mask.Dispose();
      ho_CanRegion_Lef02.Dispose();
      ho_RightRegion.Dispose();
      ho_CanRegion_Line_Mask.Dispose();
      ho_InvalidRegion_Left_Mask.Dispose();
      ho_Rectangle_01.Dispose();
      ho_CrossContour_01.Dispose();
      ho_CrossContour_02.Dispose();
      ho_RegionObjErodAD.Dispose();
      ho_RegionObj_06.Dispose();
      ho_RegionObjDilAD_06.Dispose();

      hv_TupPian.Dispose();
      hv_Number.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_Number_06.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Angle.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Measure.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_Row_01.Dispose();
      hv_Column_01.Dispose();
      hv_Row_02.Dispose();
      hv_Column_02.Dispose();
      hv_D.Dispose();
      hv_x.Dispose();
      hv_x_02.Dispose();
      hv_O_Pian_Mean.Dispose();
      hv_O_Pian_Max.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
