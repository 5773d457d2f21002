/*
 * Finds a cell area in an image from four fitted edge lines and derives its four corners. The belt
 * region is either taken from the caller and clipped to TBackLight, or, when it is nearly empty,
 * built from fixed image bands chosen by the global AOI type; it then goes to
 * C1_ChipEdgeLines_Set_COPY_1, which returns lines L, R, U and D. When the lines of an opposite
 * pair disagree in angle, one is rebuilt from the other using the expected spacing 2 * TCellSize.
 * The lines are then filled into an enclosed interior, and its corners are computed as line
 * intersections. Depending on the third value of TCorParam, the corners are trimmed with
 * DrawSlideLines or CR_SmallCorner, the largest remaining piece becomes the cell region, and
 * squares around the corners minus that region form the corner difference.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// TLinVParam and TLinHParam are read as [mode, param1, param2]. TCorParam is [threshold method,
  /// gray limit, ThresholdErosion], and TBackLight is a clip rectangle [row1, col1, row2, col2].
  /// TCellSize is the size whose double is the expected gap between opposite lines. RowInter and
  /// ColInter return the four corner intersections, with out-of-range entries set to 0.
  /// RegionOpening returns the filled interior, trimmed at the corners in two of the three
  /// branches, and the o_Line outputs are the thin line regions after any rebuild.
  /// </summary>
  public void c1_std_cell_region (HObject ho_Image, HObject ho_RegionBelt, 
      out HObject ho_StdCellRegion, out HObject ho_StdCornerDiff, out HObject ho_RegCellBreak4, 
      out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD, 
      out HObject ho_RegionOpening, HTuple hv_TCellSize, HTuple hv_TBackLight, HTuple hv_TLinHParam, 
      HTuple hv_TLinVParam, HTuple hv_TCorParam, out HTuple hv_RowInter, out HTuple hv_ColInter)
  {



    // Local iconic variables 

    HObject ho_BackLightRegionS, ho_BackLightRegionM;
    HObject ho_EmptyBacklightRegion, ho_RegionMargin, ho_RegionNoBackLight;
    HObject ho_Connect, ho_BackLightRegion, ho_BackLightRegionSide;
    HObject ho_region, ho_RegionOpening1, ho_LinesLR, ho_LinesUD;
    HObject ho_RegionUnion, ho_RegionFillUp, ho_Lines, ho_Test3S;
    HObject ho_Threshold, ho_RegionErosion, ho_Test3, ho_RegionDilation;
    HObject ho_ImageReduced, ho_EdgeAmplitude, ho_EdgeRegion, ho_Region0;
    HObject ho_RegionGap, ho_RegSel1, ho_RegSel2, ho_RegSel3, ho_RegSel4;
    HObject ho_RegSel5, ho_RegionDynThreshold, ho_ConnectedRegions, ho_Cross1;
    HObject ho_RegionCells, ho_RegionRest, ho_CornerPoints, ho_CornerRegion;
    // Local handle for the belt. The synthesized-belt branch disposes it and replaces it with
    // generated pieces, and both exits dispose it.
    HObject ho_BeltRegion = new HObject(ho_RegionBelt);

    // Local control variables 

    HTuple hv_EdgeModeV = new HTuple(), hv_EdgeParamV1 = new HTuple();
    HTuple hv_EdgeParamV2 = new HTuple(), hv_EdgeModeH = new HTuple();
    HTuple hv_EdgeParamH1 = new HTuple(), hv_EdgeParamH2 = new HTuple();
    HTuple hv_EdgeParams = new HTuple(), hv_Width = new HTuple();
    HTuple hv_Height = new HTuple(), hv_Area = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_MarginSmall = new HTuple(), hv_StartPointOffsetSmall = new HTuple();
    HTuple hv_TMeasureWidth = new HTuple();
    HTuple hv_LRow1 = new HTuple(), hv_LCol1 = new HTuple(), hv_LRow2 = new HTuple();
    HTuple hv_LCol2 = new HTuple(), hv_LPhi = new HTuple();
    HTuple hv_RRow1 = new HTuple(), hv_RCol1 = new HTuple(), hv_RRow2 = new HTuple();
    HTuple hv_RCol2 = new HTuple(), hv_RPhi = new HTuple();
    HTuple hv_URow1 = new HTuple(), hv_UCol1 = new HTuple(), hv_URow2 = new HTuple();
    HTuple hv_UCol2 = new HTuple(), hv_UPhi = new HTuple();
    HTuple hv_DRow1 = new HTuple(), hv_DCol1 = new HTuple(), hv_DRow2 = new HTuple();
    HTuple hv_DCol2 = new HTuple(), hv_DPhi = new HTuple();
    HTuple hv_D1 = new HTuple(), hv_D2 = new HTuple(), hv_DL1 = new HTuple();
    HTuple hv_DL2 = new HTuple(), hv_CornerSwitchL = new HTuple();
    HTuple hv_CornerSwitchR = new HTuple(), hv_D3 = new HTuple();
    HTuple hv_D4 = new HTuple(), hv_DL3 = new HTuple(), hv_DL4 = new HTuple();
    HTuple hv_LineRows1 = new HTuple(), hv_LineCols1 = new HTuple();
    HTuple hv_LineRows2 = new HTuple(), hv_LineCols2 = new HTuple();
    HTuple hv_LinePhis = new HTuple(), hv_ThresholdMethod = new HTuple();
    HTuple hv_ThresholdAdd = new HTuple(), hv_ThresholdErosion = new HTuple();
    HTuple hv_GapArea = new HTuple(), hv_GapRow = new HTuple();
    HTuple hv_GapColumn = new HTuple(), hv_Sort = new HTuple();
    HTuple hv_SortInverse = new HTuple(), hv_IsParallel = new HTuple();
    HTuple hv_AngleDiff = new HTuple(), hv_Index = new HTuple();
    HTuple hv_Angle1 = new HTuple(), hv_Angle2 = new HTuple();
    HTuple hv_CornerPhi = new HTuple(), hv_CornerSign = new HTuple();
    HTuple hv_IndexGreater = new HTuple(), hv_IndexLess = new HTuple();
    HTuple hv_IndexOut = new HTuple(), hv_IndexFound = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
    HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
    HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
    HOperatorSet.GenEmptyObj(out ho_o_LineL);
    HOperatorSet.GenEmptyObj(out ho_o_LineU);
    HOperatorSet.GenEmptyObj(out ho_o_LineR);
    HOperatorSet.GenEmptyObj(out ho_o_LineD);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_BackLightRegionS);
    HOperatorSet.GenEmptyObj(out ho_BackLightRegionM);
    HOperatorSet.GenEmptyObj(out ho_EmptyBacklightRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionMargin);
    HOperatorSet.GenEmptyObj(out ho_RegionNoBackLight);
    HOperatorSet.GenEmptyObj(out ho_Connect);
    HOperatorSet.GenEmptyObj(out ho_BackLightRegion);
    HOperatorSet.GenEmptyObj(out ho_BackLightRegionSide);
    HOperatorSet.GenEmptyObj(out ho_region);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_LinesLR);
    HOperatorSet.GenEmptyObj(out ho_LinesUD);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    HOperatorSet.GenEmptyObj(out ho_Lines);
    HOperatorSet.GenEmptyObj(out ho_Test3S);
    HOperatorSet.GenEmptyObj(out ho_Threshold);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_Test3);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_EdgeAmplitude);
    HOperatorSet.GenEmptyObj(out ho_EdgeRegion);
    HOperatorSet.GenEmptyObj(out ho_Region0);
    HOperatorSet.GenEmptyObj(out ho_RegionGap);
    HOperatorSet.GenEmptyObj(out ho_RegSel1);
    HOperatorSet.GenEmptyObj(out ho_RegSel2);
    HOperatorSet.GenEmptyObj(out ho_RegSel3);
    HOperatorSet.GenEmptyObj(out ho_RegSel4);
    HOperatorSet.GenEmptyObj(out ho_RegSel5);
    HOperatorSet.GenEmptyObj(out ho_RegionDynThreshold);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_Cross1);
    HOperatorSet.GenEmptyObj(out ho_RegionCells);
    HOperatorSet.GenEmptyObj(out ho_RegionRest);
    HOperatorSet.GenEmptyObj(out ho_CornerPoints);
    HOperatorSet.GenEmptyObj(out ho_CornerRegion);
    hv_RowInter = new HTuple();
    hv_ColInter = new HTuple();
    try
    {
      // The try block recreates the outputs as empty objects. RegCellBreak4 keeps this empty value
      // on every path through the method.
      ho_StdCellRegion.Dispose();
      HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
      ho_StdCornerDiff.Dispose();
      HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
      ho_RegCellBreak4.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
      ho_o_LineL.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineL);
      ho_o_LineU.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineU);
      ho_o_LineR.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineR);
      ho_o_LineD.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_LineD);
      ho_RegionOpening.Dispose();
      HOperatorSet.GenEmptyObj(out ho_RegionOpening);
      hv_RowInter.Dispose();
      hv_RowInter = new HTuple();
      hv_ColInter.Dispose();
      hv_ColInter = new HTuple();
      hv_EdgeModeV.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // Element 0 of TLinVParam is the edge mode for the V direction. The AOI-type switch may
      // override it when the belt is synthesized.
      hv_EdgeModeV = hv_TLinVParam.TupleSelect(0);
      }
      hv_EdgeParamV1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_EdgeParamV1 = hv_TLinVParam.TupleSelect(1);
      }
      hv_EdgeParamV2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_EdgeParamV2 = hv_TLinVParam.TupleSelect(2);
      }
      hv_EdgeModeH.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The H direction reads the same layout from TLinHParam; element 0 is its edge mode, which
      // is also subject to the AOI-type override.
      hv_EdgeModeH = hv_TLinHParam.TupleSelect(0);
      }
      hv_EdgeParamH1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_EdgeParamH1 = hv_TLinHParam.TupleSelect(1);
      }
      hv_EdgeParamH2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_EdgeParamH2 = hv_TLinHParam.TupleSelect(2);
      }
      hv_EdgeParams.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // EdgeParams gathers the third element of each parameter tuple, V first and then H.
      hv_EdgeParams = new HTuple();
      hv_EdgeParams = hv_EdgeParams.TupleConcat(hv_EdgeParamV2, hv_EdgeParamH2);
      }
      hv_Width.Dispose();hv_Height.Dispose();
      // Width and Height drive every synthesized rectangle below. The bands are scaled by Height
      // and centred on Width / 2.
      HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);
      hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
      HOperatorSet.AreaCenter(ho_BeltRegion, out hv_Area, out hv_Row, out hv_Column);
      // A belt area under 10 pixels is treated as no usable belt. A belt is then synthesized from
      // image bands, the edge modes may be forced, and the results are written to files. Otherwise
      // the given belt is only clipped to TBackLight.
      if ((int)(new HTuple(hv_Area.TupleLess(10))) != 0)
      {
        // The AOI type picks two full-width horizontal bands as fractions of Height: a smaller S
        // and a larger M. For types 2 and 4, and for any unlisted type, a Height of 4000 gives S
        // rows 800 to 3200 and M rows 400 to 3600.
        switch (ExpGetGlobalVar_AOIType().I)
        {
          case 2:
          case 4:
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionS.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionS, 0.2*hv_Height, 0, 0.8*hv_Height, 
                hv_Width);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionM.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionM, 0.1*hv_Height, 0, 0.9*hv_Height, 
                hv_Width);
            }
            break;
          // Types 3, 5 and 6 use S from 0.21 to 0.79 and M from 0.15 to 0.89 of Height. With
          // Height 4000 that is rows 840 to 3160 and 600 to 3560, so M here is not symmetric about
          // the middle row.
          case 3:
          case 5:
          case 6:
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionS.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionS, 0.21*hv_Height, 0, 0.79*hv_Height, 
                hv_Width);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionM.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionM, 0.15*hv_Height, 0, 0.89*hv_Height, 
                hv_Width);
            }
            break;
          // Any type not listed gets the same bands as types 2 and 4.
          default:
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionS.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionS, 0.2*hv_Height, 0, 0.8*hv_Height, 
                hv_Width);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            ho_BackLightRegionM.Dispose();
            HOperatorSet.GenRectangle1(out ho_BackLightRegionM, 0.1*hv_Height, 0, 0.9*hv_Height, 
                hv_Width);
            }
            break;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_EmptyBacklightRegion.Dispose();
        // This is a full-height column strip centred on Width / 2 with a half-width of 0.25 *
        // Height. With Width 6000 and Height 4000 it spans columns 2000 to 4000, and it is cut out
        // of the top and bottom pieces further down.
        HOperatorSet.GenRectangle1(out ho_EmptyBacklightRegion, 0, (0.5*hv_Width)-(0.25*hv_Height), 
            hv_Height, (0.5*hv_Width)+(0.25*hv_Height));
        }
        hv_MarginSmall.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // MarginSmall is the height left after two of the largest cell sizes. A Height of 4000 and
        // a maximum TCellSize of 1500 give 1000. It sets how far the column and row cut-outs below
        // reach.
        hv_MarginSmall = hv_Height-(2*(hv_TCellSize.TupleMax()));
        }
        hv_StartPointOffsetSmall.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // This is the offset of a centred Height-wide square from the left image edge. Width 6000
        // and Height 4000 give 1000; a square image gives 0, and a value of Height above Width
        // makes it negative.
        hv_StartPointOffsetSmall = (hv_Width/2)-(hv_Height/2);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionMargin.Dispose();
        // This central column band is removed from M. It runs from StartPointOffsetSmall +
        // MarginSmall + 100 to the mirrored column; with the numbers above, that is columns 2100
        // to 3900.
        HOperatorSet.GenRectangle1(out ho_RegionMargin, 0, (hv_StartPointOffsetSmall+hv_MarginSmall)+100, 
            hv_Height, ((hv_Width-hv_StartPointOffsetSmall)-hv_MarginSmall)-100);
        }
        ho_RegionNoBackLight.Dispose();
        // Removing the central band splits M into a left block and a right block. With the default
        // bands these are columns 0 to 2099 and 3901 to the right edge, between rows 400 and 3600.
        HOperatorSet.Difference(ho_BackLightRegionM, ho_RegionMargin, out ho_RegionNoBackLight);
        ho_Connect.Dispose();
        // Connection turns the two side blocks into separate objects, so each side stays its own
        // object through the following difference.
        HOperatorSet.Connection(ho_RegionNoBackLight, out ho_Connect);
        ho_BackLightRegion.Dispose();
        // Subtracting S removes the middle rows of each side block. Each side object keeps one
        // part above S and one below it, rows 400 to 799 and 3201 to 3600 with the default bands.
        HOperatorSet.Difference(ho_Connect, ho_BackLightRegionS, out ho_BackLightRegion);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_RegionMargin.Dispose();
        // The margin rectangle is reused as a full-height column band 100 pixels wider on each
        // side than EmptyBacklightRegion. With the numbers above it spans columns 1900 to 4100.
        HOperatorSet.GenRectangle1(out ho_RegionMargin, 0, ((0.5*hv_Width)-(0.25*hv_Height))-100, 
            hv_Height, ((0.5*hv_Width)+(0.25*hv_Height))+100);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_BackLightRegionM.Dispose();
        // M is redefined as a full-width row band, inset by MarginSmall + 100 from the top and
        // bottom; here that is rows 1100 to 2900.
        HOperatorSet.GenRectangle1(out ho_BackLightRegionM, hv_MarginSmall+100, 0, (hv_Height-hv_MarginSmall)-100, 
            hv_Width);
        }
        ho_RegionNoBackLight.Dispose();
        // The column band minus the row band leaves a top block and a bottom block, rows 0 to 1099
        // and 2901 to 4000 here. Connection then separates them into two objects.
        HOperatorSet.Difference(ho_RegionMargin, ho_BackLightRegionM, out ho_RegionNoBackLight);
        ho_Connect.Dispose();
        HOperatorSet.Connection(ho_RegionNoBackLight, out ho_Connect);
        ho_BackLightRegionSide.Dispose();
        // Removing the centred EmptyBacklightRegion from each block leaves only its two
        // 100-pixel-wide edges, here columns 1900 to 1999 and 4001 to 4100. The top and bottom
        // objects therefore each consist of two thin strips.
        HOperatorSet.Difference(ho_Connect, ho_EmptyBacklightRegion, out ho_BackLightRegionSide);
        ho_BeltRegion.Dispose();
        // ConcatObj keeps the side objects and the top/bottom objects as separate objects in one
        // tuple rather than merging them. The intersection below is then done per object.
        HOperatorSet.ConcatObj(ho_BackLightRegion, ho_BackLightRegionSide, out ho_BeltRegion);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_region.Dispose();
        // This clip square has side Height and is centred horizontally. With Width 6000 and Height
        // 4000 it covers columns 1000 to 5000, so the left side block is cut down to columns 1000
        // to 2099.
        HOperatorSet.GenRectangle1(out ho_region, 0, 0.5*(hv_Width-hv_Height), hv_Height, 
            (0.5*(hv_Width-hv_Height))+hv_Height);
        }
        ho_RegionOpening1.Dispose();
        HOperatorSet.Intersection(ho_BeltRegion, ho_region, out ho_RegionOpening1);
        // When the belt is synthesized, the AOI type can override the edge modes read from the
        // parameter tuples. Types without a case keep the values as read.
        switch (ExpGetGlobalVar_AOIType().I)
        {
          case 2:
            // Type 2 keeps mode M only when both directions asked for M. Any other combination
            // becomes T for V and TM for H.
            if ((int)((new HTuple(hv_EdgeModeV.TupleEqual("M"))).TupleAnd(new HTuple(hv_EdgeModeH.TupleEqual("M")))) != 0)
            {
              hv_EdgeModeV.Dispose();
              hv_EdgeModeV = "M";
              hv_EdgeModeH.Dispose();
              hv_EdgeModeH = "M";
            }
            else
            {
              hv_EdgeModeV.Dispose();
              hv_EdgeModeV = "T";
              hv_EdgeModeH.Dispose();
              hv_EdgeModeH = "TM";
            }
            break;
          // Types 3 and 4 always use T for V and TM for H, whatever the parameters say.
          case 3:
          case 4:
            hv_EdgeModeV.Dispose();
            hv_EdgeModeV = "T";
            hv_EdgeModeH.Dispose();
            hv_EdgeModeH = "TM";
            break;
          case 5:
          case 6:
            // Types 5 and 6 force T in both directions.
            hv_EdgeModeV.Dispose();
            hv_EdgeModeV = "T";
            hv_EdgeModeH.Dispose();
            hv_EdgeModeH = "T";
            break;
        }
        // The chosen modes and the synthesized belt are written under fixed relative file names.
        // Each call through this branch therefore overwrites the files left by the previous call
        // in the working directory.
        HOperatorSet.WriteTuple(hv_EdgeModeV, "EdgeModeV.tup");
        HOperatorSet.WriteTuple(hv_EdgeModeH, "EdgeModeH.tup");
        HOperatorSet.WriteObject(ho_BeltRegion, "RegionBelt.hobj");
      }
      else
      {
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_region.Dispose();
        // With a usable belt, TBackLight supplies the clip rectangle as row1, col1, row2, col2.
        // Each belt object is intersected with it.
        HOperatorSet.GenRectangle1(out ho_region, hv_TBackLight.TupleSelect(0), hv_TBackLight.TupleSelect(
            1), hv_TBackLight.TupleSelect(2), hv_TBackLight.TupleSelect(3));
        }
        ho_RegionOpening1.Dispose();
        HOperatorSet.Intersection(ho_BeltRegion, ho_region, out ho_RegionOpening1);
      }
      hv_TMeasureWidth.Dispose();
      hv_TMeasureWidth = new HTuple();
      // These measure widths go to the line finder: 1.2 for the first four entries and 1 for the
      // last four.
      hv_TMeasureWidth[0] = 1.2;
      hv_TMeasureWidth[1] = 1.2;
      hv_TMeasureWidth[2] = 1.2;
      hv_TMeasureWidth[3] = 1.2;
      hv_TMeasureWidth[4] = 1;
      hv_TMeasureWidth[5] = 1;
      hv_TMeasureWidth[6] = 1;
      hv_TMeasureWidth[7] = 1;
      // The out parameters are released first because the call below assigns fresh objects and
      // tuples to all of them.
      ho_o_LineL.Dispose();
      ho_o_LineR.Dispose();
      ho_o_LineU.Dispose();
      ho_o_LineD.Dispose();
      ho_RegionOpening.Dispose();
      hv_LRow1.Dispose();
      hv_LCol1.Dispose();
      hv_LRow2.Dispose();
      hv_LCol2.Dispose();
      hv_LPhi.Dispose();
      hv_RRow1.Dispose();
      hv_RCol1.Dispose();
      hv_RRow2.Dispose();
      hv_RCol2.Dispose();
      hv_RPhi.Dispose();
      hv_URow1.Dispose();
      hv_UCol1.Dispose();
      hv_URow2.Dispose();
      hv_UCol2.Dispose();
      hv_UPhi.Dispose();
      hv_DRow1.Dispose();
      hv_DCol1.Dispose();
      hv_DRow2.Dispose();
      hv_DCol2.Dispose();
      hv_DPhi.Dispose();
      // For each of L, R, U and D the call returns a thin line region, two endpoints (Row1/Col1
      // and Row2/Col2) and an angle Phi. It also returns a RegionOpening, which is replaced a few
      // steps later.
      C1_ChipEdgeLines_Set_COPY_1(ho_RegionOpening1, ho_Image, out ho_o_LineL, out ho_o_LineR, 
          out ho_o_LineU, out ho_o_LineD, out ho_RegionOpening, hv_EdgeModeH, hv_EdgeModeV, 
          hv_TMeasureWidth, out hv_LRow1, out hv_LCol1, out hv_LRow2, out hv_LCol2, 
          out hv_LPhi, out hv_RRow1, out hv_RCol1, out hv_RRow2, out hv_RCol2, out hv_RPhi, 
          out hv_URow1, out hv_UCol1, out hv_URow2, out hv_UCol2, out hv_UPhi, out hv_DRow1, 
          out hv_DCol1, out hv_DRow2, out hv_DCol2, out hv_DPhi);
      // L and R are reconciled only when their angles differ by more than 1 degree, about 0.01745
      // rad. Within that tolerance both lines are kept as found.
      if ((int)(new HTuple(((hv_LPhi-hv_RPhi)).TupleAbs().TupleGreater((new HTuple(1)).TupleRad()))) != 0)
      {
        hv_D1.Dispose();
        // D1 and D2 are the lengths of the L and R segments. DL1 joins their first endpoints and
        // DL2 their second endpoints, so they measure the gap at matching ends only when both
        // lines list their endpoints in the same order.
        HOperatorSet.DistancePp(hv_LRow1, hv_LCol1, hv_LRow2, hv_LCol2, out hv_D1);
        hv_D2.Dispose();
        HOperatorSet.DistancePp(hv_RRow1, hv_RCol1, hv_RRow2, hv_RCol2, out hv_D2);
        hv_DL1.Dispose();
        HOperatorSet.DistancePp(hv_LRow1, hv_LCol1, hv_RRow1, hv_RCol1, out hv_DL1);
        hv_DL2.Dispose();
        HOperatorSet.DistancePp(hv_LRow2, hv_LCol2, hv_RRow2, hv_RCol2, out hv_DL2);
        hv_CornerSwitchL.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // A switch is 1 when the gap at that end differs from the expected 2 * TCellSize by more
        // than 50 pixels. With TCellSize 1000, DL1 = 2030 gives 0 and DL2 = 2100 gives 1, so only
        // the second ends are rebuilt.
        hv_CornerSwitchL = new HTuple(((hv_DL1-(2*hv_TCellSize))).TupleAbs().TupleGreater(50));
        }
        hv_CornerSwitchR.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CornerSwitchR = new HTuple(((hv_DL2-(2*hv_TCellSize))).TupleAbs().TupleGreater(50));
        }
        // R is rebuilt from L when R is the longer segment and L lies within 10 degrees of angle
        // 0. In every other case, including a longer R with L at 10 degrees or more, L is rebuilt
        // from R.
        if ((int)((new HTuple(hv_D2.TupleGreater(hv_D1))).TupleAnd(new HTuple((hv_LPhi.TupleAbs()).TupleLess((new HTuple(10)).TupleRad())))) != 0)
        {
          if ((int)(new HTuple(((hv_CornerSwitchL*hv_CornerSwitchR)).TupleGreater(0))) != 0)
          {
            hv_RRow1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // With both ends off, the right line is placed at the left line's endpoints shifted
            // by 2 * TCellSize in columns.
            hv_RRow1 = hv_LRow1+0;
            }
            // Example: with LCol1 = 500 and TCellSize = 1000, RCol1 becomes 2500, and the rows are
            // copied unchanged.
            hv_RCol1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RCol1 = hv_LCol1+(2*hv_TCellSize);
            }
            hv_RRow2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RRow2 = hv_LRow2+0;
            }
            hv_RCol2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RCol2 = hv_LCol2+(2*hv_TCellSize);
            }
            hv_RPhi.Dispose();
            // Phi is recomputed from the new endpoints. The line is redrawn as a rectangle centred
            // on the first endpoint, with half-length 10000 and half-width 0.01: a very thin line
            // reaching far past the image in both directions.
            HOperatorSet.AngleLx(hv_RRow1, hv_RCol1, hv_RRow2, hv_RCol2, out hv_RPhi);
            ho_o_LineR.Dispose();
            HOperatorSet.GenRectangle2(out ho_o_LineR, hv_RRow1, hv_RCol1, hv_RPhi, 10000, 
                0.01);
          }
          else
          {
            // Only the first ends are off, so R keeps its second endpoint and takes L's direction
            // vector, making it parallel to L. With L from (100, 500) to (3900, 520) and R's
            // second endpoint at (3900, 2530), R's first endpoint becomes (100, 2510).
            if ((int)((new HTuple(hv_CornerSwitchL.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchR.TupleEqual(0)))) != 0)
            {
              hv_RRow1.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_RRow1 = (hv_RRow2+hv_LRow1)-hv_LRow2;
              }
              hv_RCol1.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_RCol1 = (hv_RCol2+hv_LCol1)-hv_LCol2;
              }
              hv_RPhi.Dispose();
              HOperatorSet.AngleLx(hv_RRow1, hv_RCol1, hv_RRow2, hv_RCol2, out hv_RPhi);
              ho_o_LineR.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_LineR, hv_RRow1, hv_RCol1, hv_RPhi, 10000, 
                  0.01);
            }
            // Only the second ends are off, so R keeps its first endpoint and its second endpoint
            // is placed L's vector away. This test cannot pass after the previous one, because the
            // two require opposite switch values.
            if ((int)((new HTuple(hv_CornerSwitchR.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchL.TupleEqual(0)))) != 0)
            {
              hv_RRow2.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_RRow2 = (hv_RRow1-hv_LRow1)+hv_LRow2;
              }
              hv_RCol2.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_RCol2 = (hv_RCol1-hv_LCol1)+hv_LCol2;
              }
              hv_RPhi.Dispose();
              HOperatorSet.AngleLx(hv_RRow1, hv_RCol1, hv_RRow2, hv_RCol2, out hv_RPhi);
              ho_o_LineR.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_LineR, hv_RRow1, hv_RCol1, hv_RPhi, 10000, 
                  0.01);
            }
          }
        }
        else if ((int)(new HTuple(((hv_CornerSwitchL*hv_CornerSwitchR)).TupleGreater(0))) != 0)
        {
          // Both ends are off, so L is rebuilt as R shifted by 2 * TCellSize towards smaller
          // columns, with the endpoints swapped. L's first point comes from R's second point; with
          // RCol2 = 2530 and TCellSize 1000, LCol1 = 530.
          hv_LRow1.Dispose();
          hv_LRow1 = new HTuple(hv_RRow2);
          hv_LCol1.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_LCol1 = hv_RCol2-(2*hv_TCellSize);
          }
          hv_LRow2.Dispose();
          hv_LRow2 = new HTuple(hv_RRow1);
          hv_LCol2.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_LCol2 = hv_RCol1-(2*hv_TCellSize);
          }
          hv_LPhi.Dispose();
          // Because the points are swapped, AngleLx yields an angle about pi away from RPhi. The
          // resulting thin rectangle covers the same line either way.
          HOperatorSet.AngleLx(hv_LRow1, hv_LCol1, hv_LRow2, hv_LCol2, out hv_LPhi);
          ho_o_LineL.Dispose();
          HOperatorSet.GenRectangle2(out ho_o_LineL, hv_LRow1, hv_LCol1, hv_LPhi, 10000, 
              0.01);
        }
        else
        {
          // Only the first ends are off, so L keeps its second endpoint and gets R's vector from
          // second to first endpoint, which makes it parallel to R.
          if ((int)((new HTuple(hv_CornerSwitchL.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchR.TupleEqual(0)))) != 0)
          {
            hv_LRow1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_LRow1 = (hv_LRow2+hv_RRow1)-hv_RRow2;
            }
            hv_LCol1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_LCol1 = (hv_LCol2+hv_RCol1)-hv_RCol2;
            }
            hv_LPhi.Dispose();
            HOperatorSet.AngleLx(hv_LRow1, hv_LCol1, hv_LRow2, hv_LCol2, out hv_LPhi);
            ho_o_LineL.Dispose();
            HOperatorSet.GenRectangle2(out ho_o_LineL, hv_LRow1, hv_LCol1, hv_LPhi, 10000, 
                0.01);
          }
          // Only the second ends are off, so L keeps its first endpoint and its second endpoint is
          // placed R's vector further on.
          if ((int)((new HTuple(hv_CornerSwitchR.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchL.TupleEqual(0)))) != 0)
          {
            hv_LRow2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_LRow2 = (hv_LRow1-hv_RRow1)+hv_RRow2;
            }
            hv_LCol2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_LCol2 = (hv_LCol1-hv_RCol1)+hv_RCol2;
            }
            hv_LPhi.Dispose();
            HOperatorSet.AngleLx(hv_LRow1, hv_LCol1, hv_LRow2, hv_LCol2, out hv_LPhi);
            ho_o_LineL.Dispose();
            HOperatorSet.GenRectangle2(out ho_o_LineL, hv_LRow1, hv_LCol1, hv_LPhi, 10000, 
                0.01);
          }
        }
      }
      // U and D go through the same reconciliation with the same 1-degree tolerance. Two things
      // differ: the choice of which line to rebuild compares lengths only, and shifts run along
      // rows instead of columns.
      if ((int)(new HTuple(((hv_UPhi-hv_DPhi)).TupleAbs().TupleGreater((new HTuple(1)).TupleRad()))) != 0)
      {
        hv_D3.Dispose();
        HOperatorSet.DistancePp(hv_URow1, hv_UCol1, hv_URow2, hv_UCol2, out hv_D3);
        hv_D4.Dispose();
        HOperatorSet.DistancePp(hv_DRow1, hv_DCol1, hv_DRow2, hv_DCol2, out hv_D4);
        hv_DL3.Dispose();
        // DL3 is the gap between the first endpoints of U and D, and DL4 the gap between their
        // second endpoints. The L/R switch variables are reused with the same 50-pixel rule
        // against 2 * TCellSize.
        HOperatorSet.DistancePp(hv_URow1, hv_UCol1, hv_DRow1, hv_DCol1, out hv_DL3);
        hv_DL4.Dispose();
        HOperatorSet.DistancePp(hv_URow2, hv_UCol2, hv_DRow2, hv_DCol2, out hv_DL4);
        hv_CornerSwitchL.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CornerSwitchL = new HTuple(((hv_DL3-(2*hv_TCellSize))).TupleAbs().TupleGreater(50));
        }
        hv_CornerSwitchR.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CornerSwitchR = new HTuple(((hv_DL4-(2*hv_TCellSize))).TupleAbs().TupleGreater(50));
        }
        // If D is the longer segment, D is rebuilt from U; otherwise U is rebuilt from D. Unlike
        // the L/R case, there is no angle condition here.
        if ((int)(new HTuple(hv_D4.TupleGreater(hv_D3))) != 0)
        {
          if ((int)(new HTuple(((hv_CornerSwitchL*hv_CornerSwitchR)).TupleGreater(0))) != 0)
          {
            hv_DRow1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            // Both ends are off, so D becomes U moved by 2 * TCellSize towards larger rows, with
            // columns unchanged. With URow1 = 300 and TCellSize 1000, DRow1 = 2300.
            hv_DRow1 = hv_URow1+(2*hv_TCellSize);
            }
            hv_DCol1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_DCol1 = hv_UCol1+0;
            }
            hv_DRow2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_DRow2 = hv_URow2+(2*hv_TCellSize);
            }
            hv_DCol2.Dispose();
            hv_DCol2 = new HTuple(hv_UCol2);
            hv_DPhi.Dispose();
            HOperatorSet.AngleLx(hv_DRow1, hv_DCol1, hv_DRow2, hv_DCol2, out hv_DPhi);
            ho_o_LineD.Dispose();
            // The stored DPhi comes from the new endpoints, but the region here is drawn at angle
            // UPhi.
            HOperatorSet.GenRectangle2(out ho_o_LineD, hv_DRow1, hv_DCol1, hv_UPhi, 10000, 
                0.01);
          }
          else
          {
            // Only the first ends are off, so D keeps its second endpoint and takes U's vector.
            // This region is drawn at the recomputed DPhi.
            if ((int)((new HTuple(hv_CornerSwitchL.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchR.TupleEqual(0)))) != 0)
            {
              hv_DRow1.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_DRow1 = (hv_DRow2+hv_URow1)-hv_URow2;
              }
              hv_DCol1.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_DCol1 = (hv_DCol2+hv_UCol1)-hv_UCol2;
              }
              hv_DPhi.Dispose();
              HOperatorSet.AngleLx(hv_DRow1, hv_DCol1, hv_DRow2, hv_DCol2, out hv_DPhi);
              ho_o_LineD.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_LineD, hv_DRow1, hv_DCol1, hv_DPhi, 10000, 
                  0.01);
            }
            // Only the second ends are off, so D keeps its first endpoint and its second endpoint
            // is placed U's vector further on. This region is again drawn at UPhi.
            if ((int)((new HTuple(hv_CornerSwitchR.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchL.TupleEqual(0)))) != 0)
            {
              hv_DRow2.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_DRow2 = (hv_DRow1-hv_URow1)+hv_URow2;
              }
              hv_DCol2.Dispose();
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
              hv_DCol2 = (hv_DCol1-hv_UCol1)+hv_UCol2;
              }
              hv_DPhi.Dispose();
              HOperatorSet.AngleLx(hv_DRow1, hv_DCol1, hv_DRow2, hv_DCol2, out hv_DPhi);
              ho_o_LineD.Dispose();
              HOperatorSet.GenRectangle2(out ho_o_LineD, hv_DRow1, hv_DCol1, hv_UPhi, 10000, 
                  0.01);
            }
          }
        }
        else if ((int)(new HTuple(((hv_CornerSwitchL*hv_CornerSwitchR)).TupleGreater(0))) != 0)
        {
          // Both ends are off, so U becomes D moved by 2 * TCellSize towards smaller rows, with
          // the endpoint order kept.
          hv_URow1.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_URow1 = hv_DRow1-(2*hv_TCellSize);
          }
          hv_UCol1.Dispose();
          hv_UCol1 = new HTuple(hv_DCol1);
          hv_URow2.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_URow2 = hv_DRow2-(2*hv_TCellSize);
          }
          hv_UCol2.Dispose();
          hv_UCol2 = new HTuple(hv_DCol2);
          hv_UPhi.Dispose();
          HOperatorSet.AngleLx(hv_URow1, hv_UCol1, hv_URow2, hv_UCol2, out hv_UPhi);
          ho_o_LineU.Dispose();
          HOperatorSet.GenRectangle2(out ho_o_LineU, hv_URow1, hv_UCol1, hv_UPhi, 10000, 
              0.01);
        }
        else
        {
          // Only the first ends are off, so U keeps its second endpoint and takes D's vector from
          // second to first endpoint.
          if ((int)((new HTuple(hv_CornerSwitchL.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchR.TupleEqual(0)))) != 0)
          {
            hv_URow1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_URow1 = (hv_URow2+hv_DRow1)-hv_DRow2;
            }
            hv_UCol1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_UCol1 = (hv_UCol2+hv_DCol1)-hv_DCol2;
            }
            hv_UPhi.Dispose();
            HOperatorSet.AngleLx(hv_URow1, hv_UCol1, hv_URow2, hv_UCol2, out hv_UPhi);
            ho_o_LineU.Dispose();
            HOperatorSet.GenRectangle2(out ho_o_LineU, hv_URow1, hv_UCol1, hv_UPhi, 10000, 
                0.01);
          }
          // Only the second ends are off, so U keeps its first endpoint and its second endpoint is
          // placed D's vector further on.
          if ((int)((new HTuple(hv_CornerSwitchR.TupleGreater(0))).TupleAnd(new HTuple(hv_CornerSwitchL.TupleEqual(0)))) != 0)
          {
            hv_URow2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_URow2 = (hv_URow1-hv_DRow1)+hv_DRow2;
            }
            hv_UCol2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_UCol2 = (hv_UCol1-hv_DCol1)+hv_DCol2;
            }
            hv_UPhi.Dispose();
            HOperatorSet.AngleLx(hv_URow1, hv_UCol1, hv_URow2, hv_UCol2, out hv_UPhi);
            ho_o_LineU.Dispose();
            HOperatorSet.GenRectangle2(out ho_o_LineU, hv_URow1, hv_UCol1, hv_UPhi, 10000, 
                0.01);
          }
        }
      }
      // Endpoint tuples are packed in the fixed order L, R, U, D. In the intersection calls below,
      // indices 0 and 1 address L and R, and 2 and 3 address U and D.
      hv_LineRows1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_LineRows1 = new HTuple();
      hv_LineRows1 = hv_LineRows1.TupleConcat(hv_LRow1, hv_RRow1, hv_URow1, hv_DRow1);
      }
      hv_LineCols1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_LineCols1 = new HTuple();
      hv_LineCols1 = hv_LineCols1.TupleConcat(hv_LCol1, hv_RCol1, hv_UCol1, hv_DCol1);
      }
      hv_LineRows2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_LineRows2 = new HTuple();
      hv_LineRows2 = hv_LineRows2.TupleConcat(hv_LRow2, hv_RRow2, hv_URow2, hv_DRow2);
      }
      hv_LineCols2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_LineCols2 = new HTuple();
      hv_LineCols2 = hv_LineCols2.TupleConcat(hv_LCol2, hv_RCol2, hv_UCol2, hv_DCol2);
      }
      hv_LinePhis.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_LinePhis = new HTuple();
      hv_LinePhis = hv_LinePhis.TupleConcat(hv_LPhi, hv_RPhi, hv_UPhi, hv_DPhi);
      }
      ho_LinesLR.Dispose();
      // The four thin lines are merged into a single frame region.
      HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_LinesLR);
      ho_LinesUD.Dispose();
      HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_LinesUD);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union2(ho_LinesLR, ho_LinesUD, out ho_RegionUnion);
      {
        HObject ExpTmpOutVar_0;
        // A closing with a 1-wide, 101-high rectangle bridges vertical breaks of up to about 100
        // pixels, so the frame encloses an area before filling.
        HOperatorSet.ClosingRectangle1(ho_RegionUnion, out ExpTmpOutVar_0, 1, 101);
        ho_RegionUnion.Dispose();
        ho_RegionUnion = ExpTmpOutVar_0;
      }
      ho_RegionFillUp.Dispose();
      // FillUp fills the area enclosed by the frame.
      HOperatorSet.FillUp(ho_RegionUnion, out ho_RegionFillUp);
      ho_RegionOpening.Dispose();
      // An opening with an 11 x 11 square removes the thin lines and anything narrower than 11
      // pixels, leaving the interior.
      HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening, 11, 11);
      ho_Lines.Dispose();
      // Lines holds L, R, U, D and the interior at the 1-based object indices 1 to 5. Every
      // SelectObj call below depends on this order.
      HOperatorSet.GenEmptyObj(out ho_Lines);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_Lines, ho_o_LineL, out ExpTmpOutVar_0);
        ho_Lines.Dispose();
        ho_Lines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_Lines, ho_o_LineR, out ExpTmpOutVar_0);
        ho_Lines.Dispose();
        ho_Lines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_Lines, ho_o_LineU, out ExpTmpOutVar_0);
        ho_Lines.Dispose();
        ho_Lines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_Lines, ho_o_LineD, out ExpTmpOutVar_0);
        ho_Lines.Dispose();
        ho_Lines = ExpTmpOutVar_0;
      }
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ConcatObj(ho_Lines, ho_RegionOpening, out ExpTmpOutVar_0);
        ho_Lines.Dispose();
        ho_Lines = ExpTmpOutVar_0;
      }
      hv_ThresholdMethod.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // The first value of TCorParam selects dark or bright thresholding and the second is the
      // gray limit. The third picks one of three corner branches and also sizes the corner squares
      // at the end.
      hv_ThresholdMethod = hv_TCorParam.TupleSelect(0);
      }
      hv_ThresholdAdd.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_ThresholdAdd = hv_TCorParam.TupleSelect(1);
      }
      hv_ThresholdErosion.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_ThresholdErosion = hv_TCorParam.TupleSelect(2);
      }
      ho_RegionOpening.Dispose();
      // Object 5, the filled interior, becomes RegionOpening again; the corner trimming below cuts
      // into this region.
      HOperatorSet.SelectObj(ho_Lines, out ho_RegionOpening, 5);
      ho_Test3S.Dispose();
      // Test3S is the interior shrunk by 2 pixels on every side. Only the automatic branch uses
      // it.
      HOperatorSet.ErosionRectangle1(ho_RegionOpening, out ho_Test3S, 5, 5);
      // Method T keeps gray values from 0 to ThresholdAdd; any other method keeps ThresholdAdd to
      // 255. With ThresholdAdd 60, T selects pixels of value 60 or darker.
      if ((int)(new HTuple(hv_ThresholdMethod.TupleEqual("T"))) != 0)
      {
        ho_Threshold.Dispose();
        HOperatorSet.Threshold(ho_Image, out ho_Threshold, 0, hv_ThresholdAdd);
      }
      else
      {
        ho_Threshold.Dispose();
        HOperatorSet.Threshold(ho_Image, out ho_Threshold, hv_ThresholdAdd, 255);
      }
      // A ThresholdErosion below 1 means the value is estimated from the image, using gaps in edge
      // response along the top and bottom border of the interior.
      if ((int)(new HTuple(hv_ThresholdErosion.TupleLess(1))) != 0)
      {
        ho_RegionErosion.Dispose();
        // Eroding with a 1-wide, 3-high rectangle trims one pixel at each vertical end. The
        // difference Test3 therefore keeps only the top and bottom boundary pixels of Test3S.
        HOperatorSet.ErosionRectangle1(ho_Test3S, out ho_RegionErosion, 1, 3);
        ho_Test3.Dispose();
        HOperatorSet.Difference(ho_Test3S, ho_RegionErosion, out ho_Test3);
        ho_RegionDilation.Dispose();
        // The boundary pixels are widened into an 11 x 11 band, and the image domain is reduced to
        // it so the Sobel filter only works near the border.
        HOperatorSet.DilationRectangle1(ho_Test3, out ho_RegionDilation, 11, 11);
        ho_ImageReduced.Dispose();
        HOperatorSet.ReduceDomain(ho_Image, ho_RegionDilation, out ho_ImageReduced);
        ho_EdgeAmplitude.Dispose();
        // The Sobel amplitude uses sum_abs with a 3 x 3 mask, and any response of 5 or more counts
        // as an edge pixel.
        HOperatorSet.SobelAmp(ho_ImageReduced, out ho_EdgeAmplitude, "sum_abs", 3);
        ho_EdgeRegion.Dispose();
        HOperatorSet.Threshold(ho_EdgeAmplitude, out ho_EdgeRegion, 5, 255);
        ho_Region0.Dispose();
        // Edges are first stretched by 21 pixels across rows, then eroded by 21 pixels across
        // columns. Horizontal runs of edge pixels shorter than the erosion width drop out.
        HOperatorSet.DilationRectangle1(ho_EdgeRegion, out ho_Region0, 1, 21);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.ErosionRectangle1(ho_Region0, out ExpTmpOutVar_0, 21, 1);
          ho_Region0.Dispose();
          ho_Region0 = ExpTmpOutVar_0;
        }
        ho_RegionGap.Dispose();
        // Border pixels with no remaining edge form gaps, and each connected gap is measured
        // separately.
        HOperatorSet.Difference(ho_Test3, ho_Region0, out ho_RegionGap);
        ho_Connect.Dispose();
        HOperatorSet.Connection(ho_RegionGap, out ho_Connect);
        hv_GapArea.Dispose();hv_GapRow.Dispose();hv_GapColumn.Dispose();
        HOperatorSet.AreaCenter(ho_Connect, out hv_GapArea, out hv_GapRow, out hv_GapColumn);
        hv_Sort.Dispose();
        HOperatorSet.TupleSort(hv_GapArea, out hv_Sort);
        hv_SortInverse.Dispose();
        HOperatorSet.TupleInverse(hv_Sort, out hv_SortInverse);
        hv_ThresholdErosion.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // The estimate is the mean area of at most the four largest gaps. Areas 5, 40, 12, 30 and
        // 8 sort to 40, 30, 12, 8, 5, and the first four average 22.5; with only two gaps, those
        // two are averaged.
        hv_ThresholdErosion = (hv_SortInverse.TupleSelectRange(0, (new HTuple(3)).TupleMin2(
            (new HTuple(hv_GapArea.TupleLength()))-1))).TupleMean();
        }
        ho_RegSel1.Dispose();
        // For the side bands, L (object 1) and R (object 2) are widened by 11 pixels across
        // columns, and U (3) and D (4) by 11 pixels across rows. DrawSlideLines receives these
        // strips.
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 1);
        ho_RegSel2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel2, 11, 1);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 2);
        ho_RegSel3.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel3, 11, 1);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 3);
        ho_RegSel4.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel4, 1, 11);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 4);
        ho_RegSel5.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel5, 1, 11);
        hv_RowInter.Dispose();
        // RowInter and ColInter are rebuilt here with one entry per corner, in the order L/U, R/U,
        // L/D, R/D.
        hv_RowInter = new HTuple();
        hv_ColInter.Dispose();
        hv_ColInter = new HTuple();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        // The L/U corner is the intersection of the lines through the L (index 0) and U (index 2)
        // endpoints.
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        // DrawSlideLines receives the image, the current interior, the gray threshold region, the
        // two bands meeting at this corner, the method, the value 45, the corner point and
        // ThresholdErosion. The region it returns is cut out of the interior, so each call sees
        // the interior already trimmed at the earlier corners.
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel2, ho_RegSel4, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        // The R/U corner uses indices 1 and 2, with the R band and the U band.
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel3, ho_RegSel4, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        // The L/D corner uses indices 0 and 3, with the L band and the D band.
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel2, ho_RegSel5, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        // The R/D corner uses indices 1 and 3. After this call, Row and Column still hold this
        // last corner.
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel3, ho_RegSel5, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        ho_ConnectedRegions.Dispose();
        // Trimming can split the interior, so only the largest connected piece is kept as the cell
        // region.
        HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
        ho_StdCellRegion.Dispose();
        HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_StdCellRegion, "max_area", 
            70);
        ho_Cross1.Dispose();
        // A circle of radius 100.5 is built at the R/D corner still held in Row and Column.
        HOperatorSet.GenCircle(out ho_Cross1, hv_Row, hv_Column, 100.5);
      }
      else if ((int)(new HTuple(hv_ThresholdErosion.TupleLess(40))) != 0)
      {
        // A ThresholdErosion from 1 up to below 40 uses CR_SmallCorner with diagonal corner angles
        // taken from L and R. No estimate is made, and RegionOpening is left untrimmed in this
        // branch.
        hv_AngleDiff.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // AngleDiff measures how far L and R lie from vertical, as the absolute value of |Phi|
        // minus 90 degrees. LPhi of -1.56 and RPhi of 1.55 give about 0.0108 and 0.0208 rad.
        hv_AngleDiff = (((hv_LinePhis.TupleSelectRange(0, 1)).TupleAbs())-((new HTuple(90)).TupleRad())).TupleAbs();
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Index.Dispose();
        // Index holds every position of the minimum, but only the first is used, so L is chosen on
        // a tie.
        HOperatorSet.TupleFind(hv_AngleDiff, hv_AngleDiff.TupleMin(), out hv_Index);
        }
        hv_Angle1.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        // The smaller deviation plus and minus 45 degrees gives the two diagonal angles. A
        // deviation of 0.0108 rad yields about 0.796 and -0.775 rad.
        hv_Angle1 = (hv_AngleDiff.TupleSelect(hv_Index.TupleSelect(0)))+((new HTuple(45)).TupleRad());
        }
        hv_Angle2.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Angle2 = (hv_AngleDiff.TupleSelect(hv_Index.TupleSelect(0)))-((new HTuple(45)).TupleRad());
        }
        hv_RowInter.Dispose();
        hv_RowInter = new HTuple();
        hv_ColInter.Dispose();
        hv_ColInter = new HTuple();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        // In this branch the corners are collected in the order L/U, L/D, R/U, R/D, which differs
        // from the other two branches. CornerPhi and CornerSign below follow this order.
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        hv_CornerPhi.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_CornerPhi = new HTuple();
        // L/U and R/D get Angle1, while L/D and R/U get Angle2.
        hv_CornerPhi = hv_CornerPhi.TupleConcat(hv_Angle1, hv_Angle2, hv_Angle2, hv_Angle1);
        }
        hv_CornerSign.Dispose();
        hv_CornerSign = new HTuple();
        // L/U and R/U get sign 1, while L/D and R/D get -1.
        hv_CornerSign[0] = 1;
        hv_CornerSign[1] = -1;
        hv_CornerSign[2] = 1;
        hv_CornerSign[3] = -1;
        ho_StdCornerDiff.Dispose();
        // CR_SmallCorner returns the corner region to remove from the interior. Its StdCornerDiff
        // output is used only for the subtraction below, because StdCornerDiff is rebuilt after
        // the branches.
        CR_SmallCorner(ho_RegionOpening, ho_Image, out ho_StdCornerDiff, hv_ThresholdErosion, 
            hv_RowInter, hv_ColInter, hv_CornerPhi, hv_CornerSign);
        ho_RegionCells.Dispose();
        // The interior minus the corner pieces is split into connected parts, so the largest can
        // be chosen.
        HOperatorSet.Difference(ho_RegionOpening, ho_StdCornerDiff, out ho_RegionCells);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Connection(ho_RegionCells, out ExpTmpOutVar_0);
          ho_RegionCells.Dispose();
          ho_RegionCells = ExpTmpOutVar_0;
        }
        ho_StdCellRegion.Dispose();
        HOperatorSet.SelectShapeStd(ho_RegionCells, out ho_StdCellRegion, "max_area", 
            70);
        ho_RegionRest.Dispose();
        // RegionRest holds every part of the interior outside the chosen cell region.
        HOperatorSet.Difference(ho_RegionOpening, ho_StdCellRegion, out ho_RegionRest);
      }
      else
      {
        // A ThresholdErosion of 40 or more is used as given. This branch repeats the four
        // DrawSlideLines trims of the automatic branch, without the gap estimate and without the
        // circle.
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 1);
        ho_RegSel2.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel2, 11, 1);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 2);
        ho_RegSel3.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel3, 11, 1);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 3);
        ho_RegSel4.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel4, 1, 11);
        ho_RegSel1.Dispose();
        HOperatorSet.SelectObj(ho_Lines, out ho_RegSel1, 4);
        ho_RegSel5.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegSel1, out ho_RegSel5, 1, 11);
        hv_RowInter.Dispose();
        hv_RowInter = new HTuple();
        hv_ColInter.Dispose();
        hv_ColInter = new HTuple();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        // Same L/U trim as in the automatic branch; each later call again works on the interior
        // already cut at the earlier corners.
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel2, ho_RegSel4, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(2), 
            hv_LineCols1.TupleSelect(2), hv_LineRows2.TupleSelect(2), hv_LineCols2.TupleSelect(2), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel3, ho_RegSel4, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(0), hv_LineCols1.TupleSelect(0), 
            hv_LineRows2.TupleSelect(0), hv_LineCols2.TupleSelect(0), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel2, ho_RegSel5, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        hv_Row.Dispose();hv_Column.Dispose();hv_IsParallel.Dispose();
        HOperatorSet.IntersectionLines(hv_LineRows1.TupleSelect(1), hv_LineCols1.TupleSelect(1), 
            hv_LineRows2.TupleSelect(1), hv_LineCols2.TupleSelect(1), hv_LineRows1.TupleSelect(3), 
            hv_LineCols1.TupleSelect(3), hv_LineRows2.TupleSelect(3), hv_LineCols2.TupleSelect(3), 
            out hv_Row, out hv_Column, out hv_IsParallel);
        }
        ho_RegionDynThreshold.Dispose();
        DrawSlideLines(ho_Image, ho_RegionOpening, ho_Threshold, ho_RegSel3, ho_RegSel5, 
            out ho_RegionDynThreshold, hv_ThresholdMethod, 45, hv_Row, hv_Column, hv_ThresholdErosion);
        {
          HObject ExpTmpOutVar_0;
          HOperatorSet.Difference(ho_RegionOpening, ho_RegionDynThreshold, out ExpTmpOutVar_0);
          ho_RegionOpening.Dispose();
          ho_RegionOpening = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_RowInter = hv_RowInter.TupleConcat(hv_Row);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpLocalVar_RowInter;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          HTuple ExpTmpLocalVar_ColInter = hv_ColInter.TupleConcat(hv_Column);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpLocalVar_ColInter;
        }
        ho_ConnectedRegions.Dispose();
        // The largest connected piece of the trimmed interior becomes the cell region, exactly as
        // in the automatic branch.
        HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
        ho_StdCellRegion.Dispose();
        HOperatorSet.SelectShapeStd(ho_ConnectedRegions, out ho_StdCellRegion, "max_area", 
            70);
      }
      ho_CornerPoints.Dispose();
      // A single region made of the four corner pixels is built. This happens before the range
      // check below, so it uses the unchanged coordinates.
      HOperatorSet.GenRegionPoints(out ho_CornerPoints, hv_RowInter, hv_ColInter);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      ho_CornerRegion.Dispose();
      // Each corner pixel grows into a square of side 2 * ThresholdErosion + 500. A
      // ThresholdErosion of 22.5 gives 545 pixels, and 50 gives 600.
      HOperatorSet.DilationRectangle1(ho_CornerPoints, out ho_CornerRegion, (2*hv_ThresholdErosion)+500, 
          (2*hv_ThresholdErosion)+500);
      }
      ho_StdCornerDiff.Dispose();
      // StdCornerDiff is the part of the corner squares outside the cell region; this replaces any
      // value set earlier in the branches.
      HOperatorSet.Difference(ho_CornerRegion, ho_StdCellRegion, out ho_StdCornerDiff);
      hv_IndexGreater.Dispose();
      // Column coordinates above 5120 or below 0 are flagged element by element.
      HOperatorSet.TupleGreaterElem(hv_ColInter, 5120, out hv_IndexGreater);
      hv_IndexLess.Dispose();
      HOperatorSet.TupleLessElem(hv_ColInter, 0, out hv_IndexLess);
      hv_IndexOut.Dispose();
      HOperatorSet.TupleOr(hv_IndexGreater, hv_IndexLess, out hv_IndexOut);
      hv_IndexFound.Dispose();
      HOperatorSet.TupleFind(hv_IndexOut, 1, out hv_IndexFound);
      // TupleFind returns -1 when no flag is set, so the replacement runs only if at least one
      // coordinate is out of range.
      if ((int)(new HTuple(hv_IndexFound.TupleGreaterEqual(0))) != 0)
      {
        {
          HTuple ExpTmpOutVar_0;
          // Each flagged entry is set to 0, not to the nearest limit. ColInter 120, 5300, -4, 3000
          // becomes 120, 0, 0, 3000.
          HOperatorSet.TupleReplace(hv_ColInter, hv_IndexFound, 0, out ExpTmpOutVar_0);
          hv_ColInter.Dispose();
          hv_ColInter = ExpTmpOutVar_0;
        }
      }
      hv_IndexGreater.Dispose();
      // Rows get the same 0 to 5120 check independently, so a corner can end up with only one of
      // its coordinates set to 0.
      HOperatorSet.TupleGreaterElem(hv_RowInter, 5120, out hv_IndexGreater);
      hv_IndexLess.Dispose();
      HOperatorSet.TupleLessElem(hv_RowInter, 0, out hv_IndexLess);
      hv_IndexOut.Dispose();
      HOperatorSet.TupleOr(hv_IndexGreater, hv_IndexLess, out hv_IndexOut);
      hv_IndexFound.Dispose();
      HOperatorSet.TupleFind(hv_IndexOut, 1, out hv_IndexFound);
      if ((int)(new HTuple(hv_IndexFound.TupleGreaterEqual(0))) != 0)
      {
        {
          HTuple ExpTmpOutVar_0;
          HOperatorSet.TupleReplace(hv_RowInter, hv_IndexFound, 0, out ExpTmpOutVar_0);
          hv_RowInter.Dispose();
          hv_RowInter = ExpTmpOutVar_0;
        }
      }
      // On normal exit every local object and tuple is released, and the out parameters are left
      // to the caller.
      ho_BeltRegion.Dispose();
      ho_BackLightRegionS.Dispose();
      ho_BackLightRegionM.Dispose();
      ho_EmptyBacklightRegion.Dispose();
      ho_RegionMargin.Dispose();
      ho_RegionNoBackLight.Dispose();
      ho_Connect.Dispose();
      ho_BackLightRegion.Dispose();
      ho_BackLightRegionSide.Dispose();
      ho_region.Dispose();
      ho_RegionOpening1.Dispose();
      ho_LinesLR.Dispose();
      ho_LinesUD.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionFillUp.Dispose();
      ho_Lines.Dispose();
      ho_Test3S.Dispose();
      ho_Threshold.Dispose();
      ho_RegionErosion.Dispose();
      ho_Test3.Dispose();
      ho_RegionDilation.Dispose();
      ho_ImageReduced.Dispose();
      ho_EdgeAmplitude.Dispose();
      ho_EdgeRegion.Dispose();
      ho_Region0.Dispose();
      ho_RegionGap.Dispose();
      ho_RegSel1.Dispose();
      ho_RegSel2.Dispose();
      ho_RegSel3.Dispose();
      ho_RegSel4.Dispose();
      ho_RegSel5.Dispose();
      ho_RegionDynThreshold.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Cross1.Dispose();
      ho_RegionCells.Dispose();
      ho_RegionRest.Dispose();
      ho_CornerPoints.Dispose();
      ho_CornerRegion.Dispose();

      hv_EdgeModeV.Dispose();
      hv_EdgeParamV1.Dispose();
      hv_EdgeParamV2.Dispose();
      hv_EdgeModeH.Dispose();
      hv_EdgeParamH1.Dispose();
      hv_EdgeParamH2.Dispose();
      hv_EdgeParams.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_MarginSmall.Dispose();
      hv_StartPointOffsetSmall.Dispose();
      hv_TMeasureWidth.Dispose();
      hv_LRow1.Dispose();
      hv_LCol1.Dispose();
      hv_LRow2.Dispose();
      hv_LCol2.Dispose();
      hv_LPhi.Dispose();
      hv_RRow1.Dispose();
      hv_RCol1.Dispose();
      hv_RRow2.Dispose();
      hv_RCol2.Dispose();
      hv_RPhi.Dispose();
      hv_URow1.Dispose();
      hv_UCol1.Dispose();
      hv_URow2.Dispose();
      hv_UCol2.Dispose();
      hv_UPhi.Dispose();
      hv_DRow1.Dispose();
      hv_DCol1.Dispose();
      hv_DRow2.Dispose();
      hv_DCol2.Dispose();
      hv_DPhi.Dispose();
      hv_D1.Dispose();
      hv_D2.Dispose();
      hv_DL1.Dispose();
      hv_DL2.Dispose();
      hv_CornerSwitchL.Dispose();
      hv_CornerSwitchR.Dispose();
      hv_D3.Dispose();
      hv_D4.Dispose();
      hv_DL3.Dispose();
      hv_DL4.Dispose();
      hv_LineRows1.Dispose();
      hv_LineCols1.Dispose();
      hv_LineRows2.Dispose();
      hv_LineCols2.Dispose();
      hv_LinePhis.Dispose();
      hv_ThresholdMethod.Dispose();
      hv_ThresholdAdd.Dispose();
      hv_ThresholdErosion.Dispose();
      hv_GapArea.Dispose();
      hv_GapRow.Dispose();
      hv_GapColumn.Dispose();
      hv_Sort.Dispose();
      hv_SortInverse.Dispose();
      hv_IsParallel.Dispose();
      hv_AngleDiff.Dispose();
      hv_Index.Dispose();
      hv_Angle1.Dispose();
      hv_Angle2.Dispose();
      hv_CornerPhi.Dispose();
      hv_CornerSign.Dispose();
      hv_IndexGreater.Dispose();
      hv_IndexLess.Dispose();
      hv_IndexOut.Dispose();
      hv_IndexFound.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HALCON error every local is released and the same exception is rethrown. The out
      // parameters keep whatever they held when the failure occurred.
      ho_BeltRegion.Dispose();
      ho_BackLightRegionS.Dispose();
      ho_BackLightRegionM.Dispose();
      ho_EmptyBacklightRegion.Dispose();
      ho_RegionMargin.Dispose();
      ho_RegionNoBackLight.Dispose();
      ho_Connect.Dispose();
      ho_BackLightRegion.Dispose();
      ho_BackLightRegionSide.Dispose();
      ho_region.Dispose();
      ho_RegionOpening1.Dispose();
      ho_LinesLR.Dispose();
      ho_LinesUD.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionFillUp.Dispose();
      ho_Lines.Dispose();
      ho_Test3S.Dispose();
      ho_Threshold.Dispose();
      ho_RegionErosion.Dispose();
      ho_Test3.Dispose();
      ho_RegionDilation.Dispose();
      ho_ImageReduced.Dispose();
      ho_EdgeAmplitude.Dispose();
      ho_EdgeRegion.Dispose();
      ho_Region0.Dispose();
      ho_RegionGap.Dispose();
      ho_RegSel1.Dispose();
      ho_RegSel2.Dispose();
      ho_RegSel3.Dispose();
      ho_RegSel4.Dispose();
      ho_RegSel5.Dispose();
      ho_RegionDynThreshold.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_Cross1.Dispose();
      ho_RegionCells.Dispose();
      ho_RegionRest.Dispose();
      ho_CornerPoints.Dispose();
      ho_CornerRegion.Dispose();

      hv_EdgeModeV.Dispose();
      hv_EdgeParamV1.Dispose();
      hv_EdgeParamV2.Dispose();
      hv_EdgeModeH.Dispose();
      hv_EdgeParamH1.Dispose();
      hv_EdgeParamH2.Dispose();
      hv_EdgeParams.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Area.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_MarginSmall.Dispose();
      hv_StartPointOffsetSmall.Dispose();
      hv_TMeasureWidth.Dispose();
      hv_LRow1.Dispose();
      hv_LCol1.Dispose();
      hv_LRow2.Dispose();
      hv_LCol2.Dispose();
      hv_LPhi.Dispose();
      hv_RRow1.Dispose();
      hv_RCol1.Dispose();
      hv_RRow2.Dispose();
      hv_RCol2.Dispose();
      hv_RPhi.Dispose();
      hv_URow1.Dispose();
      hv_UCol1.Dispose();
      hv_URow2.Dispose();
      hv_UCol2.Dispose();
      hv_UPhi.Dispose();
      hv_DRow1.Dispose();
      hv_DCol1.Dispose();
      hv_DRow2.Dispose();
      hv_DCol2.Dispose();
      hv_DPhi.Dispose();
      hv_D1.Dispose();
      hv_D2.Dispose();
      hv_DL1.Dispose();
      hv_DL2.Dispose();
      hv_CornerSwitchL.Dispose();
      hv_CornerSwitchR.Dispose();
      hv_D3.Dispose();
      hv_D4.Dispose();
      hv_DL3.Dispose();
      hv_DL4.Dispose();
      hv_LineRows1.Dispose();
      hv_LineCols1.Dispose();
      hv_LineRows2.Dispose();
      hv_LineCols2.Dispose();
      hv_LinePhis.Dispose();
      hv_ThresholdMethod.Dispose();
      hv_ThresholdAdd.Dispose();
      hv_ThresholdErosion.Dispose();
      hv_GapArea.Dispose();
      hv_GapRow.Dispose();
      hv_GapColumn.Dispose();
      hv_Sort.Dispose();
      hv_SortInverse.Dispose();
      hv_IsParallel.Dispose();
      hv_AngleDiff.Dispose();
      hv_Index.Dispose();
      hv_Angle1.Dispose();
      hv_Angle2.Dispose();
      hv_CornerPhi.Dispose();
      hv_CornerSign.Dispose();
      hv_IndexGreater.Dispose();
      hv_IndexLess.Dispose();
      hv_IndexOut.Dispose();
      hv_IndexFound.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
