/*
 * Builds a region of finger pixels inside a cell region by thresholding several images and
 * cleaning the result with morphology. First, a strict grey threshold on two images gives a seed
 * region. Next, a relaxed threshold near the cell border and a grey band from a third image add
 * more pixels. Then finger pixels near the cell corners are extended along both diagonals, dark
 * corner pixels are cut out, and the top and bottom strips are tidied around long horizontal
 * lines. The cell's angle comes from its enclosing rectangle, or from the median angle of long
 * thin pieces when more than 20 are found, and it orients every rotated structuring element after
 * that. Images are read through the ExpGetGlobalVar_ accessors, all locals are released before
 * returning or rethrowing, and the caller owns ho_RegionFingers.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  // Local procedures 
  public void Extract_Fingers_T(HObject ho_Image, HObject ho_ImageResult2, HObject ho_RegionCell,
      out HObject ho_RegionFingers)
  {


    // Local iconic variables 

    HObject ho_Bkgd_Open, ho_Cell_Dark_Ero, ho_Fingers, ho_Open_glass_base;
    HObject ho_RegionIntersection, ho_Cell_Ero;
    HObject ho_ImaR4 = null, ho_ImaR4_pf = null;
    HObject ho_Region_Gray, ho_Region_Rot, ho_Cells, ho_Rectangle;
    HObject ho_Region_Bin, ho_Fingers2, ho_Cell_Inner, ho_Bright_Region;
    HObject ho_Rectangle2, ho_Crossings, ho_External_Fingers, ho_Rectangle3;
    HObject ho_Intersection_Up_and_Down, ho_Background, ho_Cell_Middle;
    HObject ho_SelectedRegions, ho_Noise_Line, ho_New_Region, ho_Fingers_Dilated;

    // Local control variables 

    HTuple hv_GrayUp = new HTuple(), hv_GrayDown = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_Deg = new HTuple();
    HTuple hv_Number = new HTuple(), hv_Rect2Phi = new HTuple();
    HTuple hv_MedAngle = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionFingers);
    HOperatorSet.GenEmptyObj(out ho_Bkgd_Open);
    HOperatorSet.GenEmptyObj(out ho_Cell_Dark_Ero);
    HOperatorSet.GenEmptyObj(out ho_Fingers);
    HOperatorSet.GenEmptyObj(out ho_Open_glass_base);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_Cell_Ero);
    HOperatorSet.GenEmptyObj(out ho_ImaR4);
    HOperatorSet.GenEmptyObj(out ho_ImaR4_pf);
    HOperatorSet.GenEmptyObj(out ho_Region_Gray);
    HOperatorSet.GenEmptyObj(out ho_Region_Rot);
    HOperatorSet.GenEmptyObj(out ho_Cells);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    HOperatorSet.GenEmptyObj(out ho_Region_Bin);
    HOperatorSet.GenEmptyObj(out ho_Fingers2);
    HOperatorSet.GenEmptyObj(out ho_Cell_Inner);
    HOperatorSet.GenEmptyObj(out ho_Bright_Region);
    HOperatorSet.GenEmptyObj(out ho_Rectangle2);
    HOperatorSet.GenEmptyObj(out ho_Crossings);
    HOperatorSet.GenEmptyObj(out ho_External_Fingers);
    HOperatorSet.GenEmptyObj(out ho_Rectangle3);
    HOperatorSet.GenEmptyObj(out ho_Intersection_Up_and_Down);
    HOperatorSet.GenEmptyObj(out ho_Background);
    HOperatorSet.GenEmptyObj(out ho_Cell_Middle);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_Noise_Line);
    HOperatorSet.GenEmptyObj(out ho_New_Region);
    HOperatorSet.GenEmptyObj(out ho_Fingers_Dilated);
    try
    {
      // Each variable is disposed before an operator writes a new object into it, which releases
      // the previous object; where input and output are the same variable, the result goes through
      // a temporary first and is swapped in afterwards.
      ho_Bkgd_Open.Dispose();
      // Eroding by 15x15 removes 7 pixels from every side, so the difference on the next step is a
      // border band about 7 pixels wide around the cell.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Bkgd_Open, 15, 15);

      ho_Cell_Dark_Ero.Dispose();
      HOperatorSet.Difference(ho_RegionCell, ho_Bkgd_Open, out ho_Cell_Dark_Ero);

      ho_Fingers.Dispose();
      // Opening with an 11x1 rectangle keeps only parts that hold horizontal runs of at least 11
      // pixels, so the 7-pixel-wide left and right sides of the band drop out and the top and
      // bottom strips stay; the 1x11 opening below does the same vertically.
      HOperatorSet.OpeningRectangle1(ho_Cell_Dark_Ero, out ho_Fingers, 11, 1);
      ho_Open_glass_base.Dispose();
      HOperatorSet.OpeningRectangle1(ho_Cell_Dark_Ero, out ho_Open_glass_base, 1, 
          11);

      ho_RegionIntersection.Dispose();
      // For an axis-aligned rectangular cell, only the corners lie in both the horizontal and the
      // vertical strips, so this leaves roughly a 7x7 square at each corner; later steps use it as
      // the corner zone.
      HOperatorSet.Intersection(ho_Fingers, ho_Open_glass_base, out ho_RegionIntersection);
      hv_GrayUp.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // The value 143 is the strict lower grey bound of the first finger pass.
        hv_GrayUp = 143;
      }
      hv_GrayDown.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_GrayDown = 143;
      }

      ho_ImaR4.Dispose();
      ho_ImaR4 = new HObject(ExpGetGlobalVar_ImaR4_9x9());

      ho_ImaR4_pf.Dispose();
      ho_ImaR4_pf = new HObject(ExpGetGlobalVar_ImaR4_9x9xM());

      ho_Region_Gray.Dispose();
      // Pixels from 143 to 255 are taken in both images and then intersected, so a seed pixel must
      // be bright in both.
      HOperatorSet.Threshold(ho_ImaR4, out ho_Region_Gray, hv_GrayUp, 255);
      ho_Region_Rot.Dispose();
      HOperatorSet.Threshold(ho_ImaR4_pf, out ho_Region_Rot, hv_GrayUp, 255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region_Gray, ho_Region_Rot, out ExpTmpOutVar_0
            );
        ho_Region_Gray.Dispose();
        ho_Region_Gray = ExpTmpOutVar_0;
      }
      ho_Cell_Ero.Dispose();
      // A 5x5 erosion trims 2 pixels from each cell side, which keeps the cell edge out of the
      // finger region.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Ero, 5, 5);

      ho_RegionFingers.Dispose();
      // This strict result seeds the output; every later pass either adds to it or cuts from it.
      HOperatorSet.Intersection(ho_Region_Gray, ho_Cell_Ero, out ho_RegionFingers
          );
      ho_Cells.Dispose();
      // Eroding by 1x911 shrinks the cell only vertically, by 455 rows at the top and at the
      // bottom, and leaves a horizontal band through its middle; a cell 911 rows tall or less
      // erodes to nothing.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cells, 1, 911);

      hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose(); 
      // The enclosing rectangle's centre and angle Phi are reused for every rotated structuring
      // element below, and Phi sets their orientation.
      HOperatorSet.SmallestRectangle2(ho_Cells, out hv_Row, out hv_Column, out hv_Phi, 
          out hv_Length1, out hv_Length2);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Deg.Dispose();
        HOperatorSet.TupleDeg(hv_Phi.TupleAbs(), out hv_Deg);
      }

      ho_Rectangle.Dispose();
      // Half-lengths 11 and 0.1 give a line about 22 pixels long and one pixel thick at angle Phi.
      HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, 11, 
          0.1);
      ho_Fingers.Dispose();
      HOperatorSet.Intersection(ho_RegionFingers, ho_Cells, out ho_Fingers);
      {
        HObject ExpTmpOutVar_0;
        // Opening with that line removes finger pixels that are not part of a run at least that
        // long along Phi.
        HOperatorSet.Opening(ho_Fingers, ho_Rectangle, out ExpTmpOutVar_0);
        ho_Fingers.Dispose();
        ho_Fingers = ExpTmpOutVar_0;
      }
      ho_Rectangle.Dispose();
      // Closing with a rectangle of half-length 15 bridges short gaps along Phi before the pieces
      // are split into components.
      HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, 15, 
          0.5);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Closing(ho_Fingers, ho_Rectangle, out ExpTmpOutVar_0);
        ho_Fingers.Dispose();
        ho_Fingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Fingers, out ExpTmpOutVar_0);
        ho_Fingers.Dispose();
        ho_Fingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Components are kept when their equivalent ellipse has a major radius of at least 51 and
        // a minor radius of at most 5. A 200 by 4 bar passes (radii about 115 and 2.3), while a 60
        // by 30 blob fails on its minor radius.
        HOperatorSet.SelectShape(ho_Fingers, out ExpTmpOutVar_0, "ra", "and", 51, 
            99999);
        ho_Fingers.Dispose();
        ho_Fingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Fingers, out ExpTmpOutVar_0, "rb", "and", 0, 
            5);
        ho_Fingers.Dispose();
        ho_Fingers = ExpTmpOutVar_0;
      }

      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_Fingers, out hv_Number);
      // With more than 20 such pieces, their median rect2_phi replaces Phi, so a few stray angles
      // cannot tilt the later structuring elements; with 20 or fewer, the cell rectangle's angle
      // stays. Row and Column are not changed.
      if ((int)(new HTuple(hv_Number.TupleGreater(20))) != 0)
      {
        hv_Rect2Phi.Dispose();
        HOperatorSet.RegionFeatures(ho_Fingers, "rect2_phi", out hv_Rect2Phi);
        hv_MedAngle.Dispose();
        HOperatorSet.TupleMedian(hv_Rect2Phi, out hv_MedAngle);
        hv_Phi.Dispose();
        hv_Phi = new HTuple(hv_MedAngle);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Region_Gray.Dispose();
        // In the second pass, pixels of 143 or more are dilated 5x3 (2 columns and 1 row each way)
        // and then closed 25x3, which gives a neighbourhood that relaxed pixels must fall inside.
        HOperatorSet.Threshold(ho_ImaR4, out ho_Region_Gray, 143, 255);
      }
      ho_Region_Rot.Dispose();
      HOperatorSet.DilationRectangle1(ho_Region_Gray, out ho_Region_Rot, 5, 3);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region_Rot, out ExpTmpOutVar_0, 25, 3);
        ho_Region_Rot.Dispose();
        ho_Region_Rot = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Region_Bin.Dispose();
        HOperatorSet.Threshold(ho_ImaR4, out ho_Region_Bin, 135, 255);
      }
      ho_Region_Gray.Dispose();
      // This works like a hysteresis. A pixel of grey 138 is kept only if it lies inside that
      // neighbourhood of brighter pixels, and the next threshold also requires 135 or more in
      // ImaR4_pf.
      HOperatorSet.Intersection(ho_Region_Rot, ho_Region_Bin, out ho_Region_Gray
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Region_Rot.Dispose();
        HOperatorSet.Threshold(ho_ImaR4_pf, out ho_Region_Rot, 135, 255);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region_Gray, ho_Region_Rot, out ExpTmpOutVar_0
            );
        ho_Region_Gray.Dispose();
        ho_Region_Gray = ExpTmpOutVar_0;
      }
      ho_Cell_Ero.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Ero, 5, 5);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region_Gray, ho_Cell_Ero, out ExpTmpOutVar_0);
        ho_Region_Gray.Dispose();
        ho_Region_Gray = ExpTmpOutVar_0;
      }
      ho_Cell_Ero.Dispose();
      // Eroding by 145x155 removes 72 columns and 77 rows from the cell sides, so subtracting it
      // keeps the relaxed pixels only in a frame within that distance of the cell edge.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Ero, 145, 155);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Region_Gray, ho_Cell_Ero, out ExpTmpOutVar_0);
        ho_Region_Gray.Dispose();
        ho_Region_Gray = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The relaxed pixels in the border frame are added to the strict seed.
        HOperatorSet.Union2(ho_RegionFingers, ho_Region_Gray, out ExpTmpOutVar_0);
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      // This block only displays an image and does not affect the computed region.
      if (HDevWindowStack.IsOpen())
      {
        HOperatorSet.DispObj(ExpGetGlobalVar_ImaB_13x1(), HDevWindowStack.GetActive()
            );
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Fingers2.Dispose();
        // Grey values 83 through 117 in ImaB_13x1 form a third set of finger candidates.
        HOperatorSet.Threshold(ExpGetGlobalVar_ImaB_13x1(), out ho_Fingers2,
            83, 117);
      }
      ho_Cell_Inner.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Inner, 11, 11);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Fingers2, ho_Cell_Inner, out ExpTmpOutVar_0);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      ho_Cell_Inner.Dispose();
      // After intersecting with the 11x11 erosion and subtracting the 111x111 erosion, the
      // candidates lie in a frame 5 to 55 pixels inside the cell edge.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Inner, 111, 111);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Fingers2, ho_Cell_Inner, out ExpTmpOutVar_0);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      ho_Bright_Region.Dispose();
      // Candidates must also reach 85 or more in the image from ExpGetGlobalVar_gImage3.
      HOperatorSet.Threshold(ExpGetGlobalVar_gImage3(), out ho_Bright_Region, 85, 
          255);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Fingers2, ho_Bright_Region, out ExpTmpOutVar_0);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // A small 3x2 dilation and a closing with a half-length-15 line along Phi join broken
        // pieces. The opening with the half-length-11 line then drops anything still shorter than
        // about 22 pixels along Phi.
        HOperatorSet.DilationRectangle1(ho_Fingers2, out ExpTmpOutVar_0, 3, 2);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      ho_Rectangle.Dispose();
      HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, 15, 
          0.1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Closing(ho_Fingers2, ho_Rectangle, out ExpTmpOutVar_0);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      ho_Rectangle2.Dispose();
      HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row, hv_Column, hv_Phi, 
          11, 0.1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_Fingers2, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_Fingers2.Dispose();
        ho_Fingers2 = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionFingers, ho_Fingers2, out ExpTmpOutVar_0);
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      ho_Crossings.Dispose();
      // These are the finger pixels that fall inside the corner zone found at the start.
      HOperatorSet.Intersection(ho_RegionIntersection, ho_RegionFingers, out ho_Crossings
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle2.Dispose();
        // Adding 45 degrees to Phi turns these structuring elements onto one diagonal; the same
        // chain is repeated below with minus 45 degrees for the other diagonal.
        HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row, hv_Column, hv_Phi+new HTuple(45).TupleRad(), 
            3, 0.1);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi+new HTuple(45).TupleRad(), 
            4, 0.2);
      }
      ho_External_Fingers.Dispose();
      // Closing with the half-length-4 diagonal joins pieces, opening with the half-length-3
      // diagonal keeps only diagonal runs, and the 1x3 dilation then adds one row above and one
      // row below.
      HOperatorSet.Closing(ho_Crossings, ho_Rectangle, out ho_External_Fingers);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_External_Fingers, ho_Rectangle2, out ExpTmpOutVar_0);
        ho_External_Fingers.Dispose();
        ho_External_Fingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_External_Fingers, out ExpTmpOutVar_0, 
            1, 3);
        ho_External_Fingers.Dispose();
        ho_External_Fingers = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi+new HTuple(45).TupleRad(), 
            7, 0.2);
      }
      {
        HObject ExpTmpOutVar_0;
        // A longer half-length-7 closing bridges wider diagonal gaps, and the half-length-5
        // opening keeps runs of roughly 10 pixels or more.
        HOperatorSet.Closing(ho_External_Fingers, ho_Rectangle, out ExpTmpOutVar_0);
        ho_External_Fingers.Dispose();
        ho_External_Fingers = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle3.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle3, hv_Row, hv_Column, hv_Phi+new HTuple(45).TupleRad(), 
            5, 0.1);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_External_Fingers, ho_Rectangle3, out ExpTmpOutVar_0
            );
        ho_External_Fingers.Dispose();
        ho_External_Fingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The diagonal pieces are added to the output. Both diagonal chains start from the same
        // Crossings, not from each other's result.
        HOperatorSet.Union2(ho_RegionFingers, ho_External_Fingers, out ExpTmpOutVar_0
            );
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi-new HTuple(45).TupleRad(),
             4, 0.2);
      }
      ho_Intersection_Up_and_Down.Dispose();
      HOperatorSet.Closing(ho_Crossings, ho_Rectangle, out ho_Intersection_Up_and_Down
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle2.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_Row, hv_Column, hv_Phi-new HTuple(45).TupleRad(), 
            3, 0.1);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_Intersection_Up_and_Down, ho_Rectangle2, out ExpTmpOutVar_0
            );
        ho_Intersection_Up_and_Down.Dispose();
        ho_Intersection_Up_and_Down = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Intersection_Up_and_Down, out ExpTmpOutVar_0, 
            1, 3);
        ho_Intersection_Up_and_Down.Dispose();
        ho_Intersection_Up_and_Down = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi-new HTuple(45).TupleRad(),
             7, 0.2);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Closing(ho_Intersection_Up_and_Down, ho_Rectangle, out ExpTmpOutVar_0
            );
        ho_Intersection_Up_and_Down.Dispose();
        ho_Intersection_Up_and_Down = ExpTmpOutVar_0;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_Rectangle3.Dispose();
        HOperatorSet.GenRectangle2(out ho_Rectangle3, hv_Row, hv_Column, hv_Phi-new HTuple(45).TupleRad(), 
            5, 0.1);
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Opening(ho_Intersection_Up_and_Down, ho_Rectangle3, out ExpTmpOutVar_0
            );
        ho_Intersection_Up_and_Down.Dispose();
        ho_Intersection_Up_and_Down = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // The result of the other diagonal is added in the same way.
        HOperatorSet.Union2(ho_RegionFingers, ho_Intersection_Up_and_Down, out ExpTmpOutVar_0
            );
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      ho_Background.Dispose();
      // Dark pixels (0 to 60 in gImage3) inside the corner zone are opened with a radius-1.5
      // circle to drop isolated specks, and what remains is cut from the fingers.
      HOperatorSet.Threshold(ExpGetGlobalVar_gImage3(), out ho_Background, 0, 
          60);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Background, ho_RegionIntersection, out ExpTmpOutVar_0
            );
        ho_Background.Dispose();
        ho_Background = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningCircle(ho_Background, out ExpTmpOutVar_0, 1.5);
        ho_Background.Dispose();
        ho_Background = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionFingers, ho_Background, out ExpTmpOutVar_0
            );
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }

      ho_Cell_Middle.Dispose();
      // Eroding by 1x71 removes 35 rows at the top and at the bottom, so the difference keeps
      // finger pixels only in those two horizontal strips of the cell.
      HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_Cell_Middle, 
          1, 71);

      ho_SelectedRegions.Dispose();
      HOperatorSet.Difference(ho_RegionFingers, ho_Cell_Middle, out ho_SelectedRegions
          );

      ho_Noise_Line.Dispose();
      // The corner zone, grown by 8 pixels each way, is removed so that corner pieces do not join
      // the strips.
      HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_Noise_Line, 17, 
          17);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_SelectedRegions, ho_Noise_Line, out ExpTmpOutVar_0
            );
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Opening 35x1 keeps horizontal runs of 35 or more, closing 51x3 bridges horizontal gaps
        // narrower than 51 columns, and opening 101x1 then keeps runs of at least 101.
        HOperatorSet.OpeningRectangle1(ho_SelectedRegions, out ExpTmpOutVar_0, 
            35, 1);
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_SelectedRegions, out ExpTmpOutVar_0, 
            51, 3);
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_SelectedRegions, out ExpTmpOutVar_0, 
            101, 1);
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_SelectedRegions, out ExpTmpOutVar_0
            );
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        // Only connected pieces at least 250 pixels wide remain, and they are merged into one
        // region. If none qualify, the region is empty and the replacement below leaves the
        // fingers unchanged.
        HOperatorSet.SelectShape(ho_SelectedRegions, out ExpTmpOutVar_0, 
            "width", "and", 250, 99999);
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_SelectedRegions, out ExpTmpOutVar_0);
        ho_SelectedRegions.Dispose();
        ho_SelectedRegions = ExpTmpOutVar_0;
      }

      ho_New_Region.Dispose();
      // Around each long horizontal line the fingers are replaced: pixels within 2 rows of the
      // line stay and pixels 3 to 5 rows away are removed. For a line at row 40, rows 38 to 42
      // stay, while rows 35 to 37 and 43 to 45 are cleared.
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_New_Region, 
          1, 5);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_New_Region, ho_RegionFingers, out ExpTmpOutVar_0
            );
        ho_New_Region.Dispose();
        ho_New_Region = ExpTmpOutVar_0;
      }

      ho_Fingers_Dilated.Dispose();
      HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_Fingers_Dilated, 
          1, 11);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionFingers, ho_Fingers_Dilated, out ExpTmpOutVar_0
            );
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_RegionFingers, ho_New_Region, out ExpTmpOutVar_0
            );
        ho_RegionFingers.Dispose();
        ho_RegionFingers = ExpTmpOutVar_0;
      }
      // All locals are released here; ho_RegionFingers is left for the caller to dispose.
      ho_Bkgd_Open.Dispose();
      ho_Cell_Dark_Ero.Dispose();
      ho_Fingers.Dispose();
      ho_Open_glass_base.Dispose();
      ho_RegionIntersection.Dispose();
      ho_Cell_Ero.Dispose();
      ho_ImaR4.Dispose();
      ho_ImaR4_pf.Dispose();
      ho_Region_Gray.Dispose();
      ho_Region_Rot.Dispose();
      ho_Cells.Dispose();
      ho_Rectangle.Dispose();
      ho_Region_Bin.Dispose();
      ho_Fingers2.Dispose();
      ho_Cell_Inner.Dispose();
      ho_Bright_Region.Dispose();
      ho_Rectangle2.Dispose();
      ho_Crossings.Dispose();
      ho_External_Fingers.Dispose();
      ho_Rectangle3.Dispose();
      ho_Intersection_Up_and_Down.Dispose();
      ho_Background.Dispose();
      ho_Cell_Middle.Dispose();
      ho_SelectedRegions.Dispose();
      ho_Noise_Line.Dispose();
      ho_New_Region.Dispose();
      ho_Fingers_Dilated.Dispose();

      hv_GrayUp.Dispose();
      hv_GrayDown.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Deg.Dispose();
      hv_Number.Dispose();
      hv_Rect2Phi.Dispose();
      hv_MedAngle.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error the locals are released in the same way and the exception is rethrown to
      // the caller.
      ho_Bkgd_Open.Dispose();
      ho_Cell_Dark_Ero.Dispose();
      ho_Fingers.Dispose();
      ho_Open_glass_base.Dispose();
      ho_RegionIntersection.Dispose();
      ho_Cell_Ero.Dispose();
      ho_ImaR4.Dispose();
      ho_ImaR4_pf.Dispose();
      ho_Region_Gray.Dispose();
      ho_Region_Rot.Dispose();
      ho_Cells.Dispose();
      ho_Rectangle.Dispose();
      ho_Region_Bin.Dispose();
      ho_Fingers2.Dispose();
      ho_Cell_Inner.Dispose();
      ho_Bright_Region.Dispose();
      ho_Rectangle2.Dispose();
      ho_Crossings.Dispose();
      ho_External_Fingers.Dispose();
      ho_Rectangle3.Dispose();
      ho_Intersection_Up_and_Down.Dispose();
      ho_Background.Dispose();
      ho_Cell_Middle.Dispose();
      ho_SelectedRegions.Dispose();
      ho_Noise_Line.Dispose();
      ho_New_Region.Dispose();
      ho_Fingers_Dilated.Dispose();

      hv_GrayUp.Dispose();
      hv_GrayDown.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_Length2.Dispose();
      hv_Deg.Dispose();
      hv_Number.Dispose();
      hv_Rect2Phi.Dispose();
      hv_MedAngle.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
