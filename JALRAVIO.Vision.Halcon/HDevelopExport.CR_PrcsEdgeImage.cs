/*
 * Cuts a strip along one side of a chip out of a color image and the matching gray image, then
 * builds filtered images and regions for that side. The strip lies between two corner points,
 * pulled in from both corners and padded by caller offsets. Its top-left corner is the offset used
 * to move full-image regions into crop coordinates and back. The side letter picks one of four
 * branches running the same chain: brightness top-hats on the HSV value image, a red/blue ratio, a
 * dark-feature search in the gray image, and a thin band along the chip boundary. Results go to
 * AddObjectToVec under side-specific names, and the crop origin is appended to hv_o_TupleValue.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Crops and filters the edge area of one chip side and collects the intermediate images and regions
  /// </summary>
  /// <param name="ho_i_Image4">Input image</param>
  /// <param name="ho_i_GrayImage4">Input gray image</param>
  /// <param name="ho_i_PossibleCraftPoints">Possible craft point</param>
  /// <param name="ho_i_RegionInter4">Intersection region</param>
  /// <param name="ho_i_EdgeLine">Edge line</param>
  /// <param name="ho_ImagePart1">Image part</param>
  /// <param name="ho_GrayImagePart1">Gray image part</param>
  /// <param name="ho_o_ImageOut">Output image</param>
  /// <param name="ho_o_RegionOut">Output region</param>
  /// <param name="ho_o_RegionCraftPoints">Output craft point region</param>
  /// <param name="hv_i_TSide">Chip side (L, U, R or D)</param>
  /// <param name="hv_RowCorner">Chip corner rows</param>
  /// <param name="hv_ColCorner">Chip corner cols</param>
  /// <param name="hv_Add">Crop offsets added to the column start, row start, column end and row end</param>
  /// <param name="hv_CropR12">Output cropped Row</param>
  /// <param name="hv_CropC12">Output cropped Col</param>
  /// <param name="hv_o_ImageName">Output image name</param>
  /// <param name="hv_o_ImageInfo">Output image object value</param>
  /// <param name="hv_o_RegionName">Output region name</param>
  /// <param name="hv_o_RegionInfo">Output region object value</param>
  /// <param name="hv_o_TupleValue">Output numerical value</param>
  /// <param name="hv_o_TupleName">Output numerical name</param>
  public void CR_PrcsEdgeImage(HObject ho_i_Image4, HObject ho_i_GrayImage4, HObject ho_i_PossibleCraftPoints,
      HObject ho_i_RegionInter4, HObject ho_i_EdgeLine, out HObject ho_ImagePart1,
      out HObject ho_GrayImagePart1, out HObject ho_o_ImageOut, out HObject ho_o_RegionOut,
      out HObject ho_o_RegionCraftPoints, HTuple hv_i_TSide, HTuple hv_RowCorner, HTuple hv_ColCorner,
      HTuple hv_Add, out HTuple hv_CropR12, out HTuple hv_CropC12, out HTuple hv_o_ImageName,
      out HTuple hv_o_ImageInfo, out HTuple hv_o_RegionName, out HTuple hv_o_RegionInfo,
      out HTuple hv_o_TupleValue, out HTuple hv_o_TupleName)
  {
    // Local iconic variables 

    HObject ho_RegionPart, ho_RegionOutside, ho_RegionMove, ho_RegionMask;
    // Locals without a side suffix are reused by whichever branch runs. The sets ending in L, U, R
    // and D are filled only by their own branch, so on any call at least three of those sets
    // remain the empty objects created below. Every one of them is disposed in the finally block.
    HObject ho_EmptyRegion, ho_RegionCraftMove, ho_RegionInter, ho_RegionInterMove;
    HObject ho_ImageOpeningV, ho_ImageSubV, ho_RegionBright, ho_RegionDilation;
    HObject ho_RegionOpening, ho_RegionClosing, ho_RegionOpening1, ho_RegionIntersection;
    HObject ho_ConnectedRegions, ho_SelectedRegions, ho_RegionBright1, ho_RegionClosing1;
    HObject ho_RegionOpening2, ho_RegionUnion, ho_RegionDifference, ho_RegionRest;
    HObject ho_ImageZoomV, ho_ImageClosingV, ho_ImageOpeningV1, ho_ImageOpeningV2;
    HObject ho_ImageZoomGr, ho_ImageClosingGr, ho_ImageZoomGr1, ho_ImageSubGr;
    HObject ho_RegionGr, ho_RegionClosingGr, ho_RegionOpeningGr, ho_RegionMaskMove;
    HObject ho_RegionMaskEdge, ho_RegionGrEdge, ho_RegionGrDilation, ho_RegionCraft;
    HObject ho_RegionInterShift, ho_RegionInterEdge;
    HObject ho_GrayImagePartL, ho_ChannelRL, ho_ChannelGL, ho_ChannelBL;
    HObject ho_ImageHL, ho_ImageSL, ho_ImageVL, ho_ImageSubLongL, ho_ImageSubShortL;
    HObject ho_ImageInvertRL, ho_ImageClosingRL, ho_ImageR11L, ho_ImageInvertBL;
    HObject ho_ImageClosingBL, ho_ImageB11L, ho_ImageRB11L, ho_RegionDiffL, ho_RegionEdgeL;
    HObject ho_GrayImagePartU, ho_ChannelRU, ho_ChannelGU, ho_ChannelBU;
    HObject ho_ImageHU, ho_ImageSU, ho_ImageVU, ho_ImageSubLongU, ho_ImageSubShortU;
    HObject ho_ImageInvertRU, ho_ImageClosingRU, ho_ImageR11U, ho_ImageInvertBU;
    HObject ho_ImageClosingBU, ho_ImageB11U, ho_ImageRB11U, ho_RegionDiffU, ho_RegionEdgeU;
    HObject ho_GrayImagePartR, ho_ChannelRR, ho_ChannelGR, ho_ChannelBR;
    HObject ho_ImageHR, ho_ImageSR, ho_ImageVR, ho_ImageSubLongR, ho_ImageSubShortR;
    HObject ho_ImageInvertRR, ho_ImageClosingRR, ho_ImageR11R, ho_ImageInvertBR;
    HObject ho_ImageClosingBR, ho_ImageB11R, ho_ImageRB11R, ho_RegionDiffR, ho_RegionEdgeR;
    HObject ho_GrayImagePartD, ho_ChannelRD, ho_ChannelGD, ho_ChannelBD;
    HObject ho_ImageHD, ho_ImageSD, ho_ImageVD, ho_ImageSubLongD, ho_ImageSubShortD;
    HObject ho_ImageInvertRD, ho_ImageClosingRD, ho_ImageR11D, ho_ImageInvertBD;
    HObject ho_ImageClosingBD, ho_ImageB11D, ho_ImageRB11D, ho_RegionDiffD, ho_RegionEdgeD;

    // Local control variables 

    HTuple hv_Row1 = new HTuple(), hv_Col1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Col2 = new HTuple();
    HTuple hv_Offset = new HTuple(), hv_Width = new HTuple();
    HTuple hv_Height = new HTuple(), hv_Distance = new HTuple();
    HTuple hv_Ratio = new HTuple(), hv_RowStart = new HTuple();
    HTuple hv_ColStart = new HTuple(), hv_Ratio2 = new HTuple();
    HTuple hv_RowEnd = new HTuple(), hv_ColEnd = new HTuple();
    // CropR1, CropC1, CropR2 and CropC2 first hold the padded strip bounds. They are then
    // overwritten with the bounding box of the clipped rectangle, and the side branches crop the
    // gray image with those second values so it lines up with ImagePart1.
    HTuple hv_CropR1 = new HTuple(), hv_CropR2 = new HTuple();
    HTuple hv_CropC1 = new HTuple(), hv_CropC2 = new HTuple();
    HTuple hv_Channels = new HTuple(), hv_SideIndex = new HTuple();
    HTuple hv_Mean = new HTuple(), hv_Deviation = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImagePart1);
    HOperatorSet.GenEmptyObj(out ho_GrayImagePart1);
    HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
    HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
    HOperatorSet.GenEmptyObj(out ho_o_RegionCraftPoints);
    HOperatorSet.GenEmptyObj(out ho_RegionPart);
    HOperatorSet.GenEmptyObj(out ho_RegionOutside);
    HOperatorSet.GenEmptyObj(out ho_RegionMove);
    HOperatorSet.GenEmptyObj(out ho_RegionMask);
    HOperatorSet.GenEmptyObj(out ho_EmptyRegion);
    HOperatorSet.GenEmptyObj(out ho_RegionCraftMove);
    HOperatorSet.GenEmptyObj(out ho_RegionInter);
    HOperatorSet.GenEmptyObj(out ho_RegionInterMove);
    HOperatorSet.GenEmptyObj(out ho_ImageOpeningV);
    HOperatorSet.GenEmptyObj(out ho_ImageSubV);
    HOperatorSet.GenEmptyObj(out ho_RegionBright);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionBright1);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionRest);
    HOperatorSet.GenEmptyObj(out ho_ImageZoomV);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingV);
    HOperatorSet.GenEmptyObj(out ho_ImageOpeningV1);
    HOperatorSet.GenEmptyObj(out ho_ImageOpeningV2);
    HOperatorSet.GenEmptyObj(out ho_ImageZoomGr);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingGr);
    HOperatorSet.GenEmptyObj(out ho_ImageZoomGr1);
    HOperatorSet.GenEmptyObj(out ho_ImageSubGr);
    HOperatorSet.GenEmptyObj(out ho_RegionGr);
    HOperatorSet.GenEmptyObj(out ho_RegionClosingGr);
    HOperatorSet.GenEmptyObj(out ho_RegionOpeningGr);
    HOperatorSet.GenEmptyObj(out ho_RegionMaskMove);
    HOperatorSet.GenEmptyObj(out ho_RegionMaskEdge);
    HOperatorSet.GenEmptyObj(out ho_RegionGrEdge);
    HOperatorSet.GenEmptyObj(out ho_RegionGrDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionCraft);
    HOperatorSet.GenEmptyObj(out ho_RegionInterShift);
    HOperatorSet.GenEmptyObj(out ho_RegionInterEdge);
    HOperatorSet.GenEmptyObj(out ho_GrayImagePartL);
    HOperatorSet.GenEmptyObj(out ho_ChannelRL);
    HOperatorSet.GenEmptyObj(out ho_ChannelGL);
    HOperatorSet.GenEmptyObj(out ho_ChannelBL);
    HOperatorSet.GenEmptyObj(out ho_ImageHL);
    HOperatorSet.GenEmptyObj(out ho_ImageSL);
    HOperatorSet.GenEmptyObj(out ho_ImageVL);
    HOperatorSet.GenEmptyObj(out ho_ImageSubLongL);
    HOperatorSet.GenEmptyObj(out ho_ImageSubShortL);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertRL);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingRL);
    HOperatorSet.GenEmptyObj(out ho_ImageR11L);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertBL);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingBL);
    HOperatorSet.GenEmptyObj(out ho_ImageB11L);
    HOperatorSet.GenEmptyObj(out ho_ImageRB11L);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffL);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeL);
    HOperatorSet.GenEmptyObj(out ho_GrayImagePartU);
    HOperatorSet.GenEmptyObj(out ho_ChannelRU);
    HOperatorSet.GenEmptyObj(out ho_ChannelGU);
    HOperatorSet.GenEmptyObj(out ho_ChannelBU);
    HOperatorSet.GenEmptyObj(out ho_ImageHU);
    HOperatorSet.GenEmptyObj(out ho_ImageSU);
    HOperatorSet.GenEmptyObj(out ho_ImageVU);
    HOperatorSet.GenEmptyObj(out ho_ImageSubLongU);
    HOperatorSet.GenEmptyObj(out ho_ImageSubShortU);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertRU);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingRU);
    HOperatorSet.GenEmptyObj(out ho_ImageR11U);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertBU);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingBU);
    HOperatorSet.GenEmptyObj(out ho_ImageB11U);
    HOperatorSet.GenEmptyObj(out ho_ImageRB11U);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffU);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeU);
    HOperatorSet.GenEmptyObj(out ho_GrayImagePartR);
    HOperatorSet.GenEmptyObj(out ho_ChannelRR);
    HOperatorSet.GenEmptyObj(out ho_ChannelGR);
    HOperatorSet.GenEmptyObj(out ho_ChannelBR);
    HOperatorSet.GenEmptyObj(out ho_ImageHR);
    HOperatorSet.GenEmptyObj(out ho_ImageSR);
    HOperatorSet.GenEmptyObj(out ho_ImageVR);
    HOperatorSet.GenEmptyObj(out ho_ImageSubLongR);
    HOperatorSet.GenEmptyObj(out ho_ImageSubShortR);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertRR);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingRR);
    HOperatorSet.GenEmptyObj(out ho_ImageR11R);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertBR);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingBR);
    HOperatorSet.GenEmptyObj(out ho_ImageB11R);
    HOperatorSet.GenEmptyObj(out ho_ImageRB11R);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffR);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeR);
    HOperatorSet.GenEmptyObj(out ho_GrayImagePartD);
    HOperatorSet.GenEmptyObj(out ho_ChannelRD);
    HOperatorSet.GenEmptyObj(out ho_ChannelGD);
    HOperatorSet.GenEmptyObj(out ho_ChannelBD);
    HOperatorSet.GenEmptyObj(out ho_ImageHD);
    HOperatorSet.GenEmptyObj(out ho_ImageSD);
    HOperatorSet.GenEmptyObj(out ho_ImageVD);
    HOperatorSet.GenEmptyObj(out ho_ImageSubLongD);
    HOperatorSet.GenEmptyObj(out ho_ImageSubShortD);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertRD);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingRD);
    HOperatorSet.GenEmptyObj(out ho_ImageR11D);
    HOperatorSet.GenEmptyObj(out ho_ImageInvertBD);
    HOperatorSet.GenEmptyObj(out ho_ImageClosingBD);
    HOperatorSet.GenEmptyObj(out ho_ImageB11D);
    HOperatorSet.GenEmptyObj(out ho_ImageRB11D);
    HOperatorSet.GenEmptyObj(out ho_RegionDiffD);
    HOperatorSet.GenEmptyObj(out ho_RegionEdgeD);
    // Out tuples start empty. This matters for hv_o_TupleValue: the early-return path and the
    // final step each append the crop pair to it, and only one of them runs, so it ends up holding
    // just the pair from the path taken.
    hv_CropR12 = new HTuple();
    hv_CropC12 = new HTuple();
    hv_o_ImageName = new HTuple();
    hv_o_ImageInfo = new HTuple();
    hv_o_RegionName = new HTuple();
    hv_o_RegionInfo = new HTuple();
    hv_o_TupleValue = new HTuple();
    hv_o_TupleName = new HTuple();
    // The finally block releases every local iconic object and control tuple on any exit,
    // including the early returns inside the switch. Out parameters are not released there, so the
    // caller owns and must dispose them.
    try
    {
      // Disposing before each reassignment releases the previous HALCON handle right away rather
      // than leaving it to the garbage collector; the same dispose-then-assign pattern is used for
      // every variable in the method.
      ho_o_ImageOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
      ho_o_RegionOut.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
      ho_o_RegionCraftPoints.Dispose();
      HOperatorSet.GenEmptyObj(out ho_o_RegionCraftPoints);
      hv_o_ImageName.Dispose();
      hv_o_ImageName = new HTuple();
      hv_o_RegionName.Dispose();
      hv_o_RegionName = new HTuple();
      hv_o_ImageInfo.Dispose();
      hv_o_ImageInfo = new HTuple();
      hv_o_RegionInfo.Dispose();
      hv_o_RegionInfo = new HTuple();
      hv_o_TupleValue.Dispose();
      hv_o_TupleValue = new HTuple();
      hv_o_TupleName.Dispose();
      hv_o_TupleName = new HTuple();
      hv_Row1.Dispose();
      // An HDevDisposeHelper scope releases the temporary tuples created while the expression
      // inside it is evaluated. The same wrapper appears around most tuple arithmetic below.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Only the first two entries of the corner tuples are read, so both tuples need at least
        // two entries. Corner 1 is (RowCorner[0], ColCorner[0]) and corner 2 is (RowCorner[1],
        // ColCorner[1]); the strip runs along the segment between them.
        hv_Row1 = hv_RowCorner.TupleSelect(
            0);
      }
      hv_Col1.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Col1 = hv_ColCorner.TupleSelect(
            0);
      }
      hv_Row2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Row2 = hv_RowCorner.TupleSelect(
            1);
      }
      hv_Col2.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        hv_Col2 = hv_ColCorner.TupleSelect(
            1);
      }
      hv_Offset.Dispose();
      // Offset is how far the strip starts in from each corner, measured along the side. It is 450
      // pixels by default and 200 when the color image is narrower than 5000 pixels; only the
      // width takes part in that test.
      hv_Offset = 450;
      hv_Width.Dispose();
      hv_Height.Dispose();
      HOperatorSet.GetImageSize(ho_i_Image4, out hv_Width, out hv_Height);
      if ((int)(new HTuple(hv_Width.TupleLess(5000))) != 0)
      {
        hv_Offset.Dispose();
        hv_Offset = 200;
      }
      hv_Distance.Dispose();
      // The Euclidean distance between the two corners is the side length that Offset is divided
      // by below.
      HOperatorSet.DistancePp(hv_Row1, hv_Col1, hv_Row2, hv_Col2, out hv_Distance);
      // Corners closer than 10 pixels skip the whole crop block, which avoids dividing by a
      // near-zero distance. Each side branch repeats the Distance < 10 test and then takes its
      // early return, so no branch runs on an uncropped image.
      if ((int)(new HTuple(hv_Distance.TupleLess(10))) == 0)
      {
        hv_Ratio.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // Ratio is the fraction of the side length taken up by Offset. Example: corners (100,
          // 1000) and (4100, 1000) give Distance 4000. With Offset 450, Ratio is 0.1125 and the
          // start point is row 0.8875 * 100 + 0.1125 * 4100 = 550, column 1000.
          hv_Ratio = hv_Offset / hv_Distance;
        }
        hv_RowStart.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_RowStart = ((1 - hv_Ratio) * hv_Row1) + (hv_Ratio * hv_Row2);
        }
        hv_ColStart.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_ColStart = ((1 - hv_Ratio) * hv_Col1) + (hv_Ratio * hv_Col2);
        }
        hv_Ratio2.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // Ratio2 mirrors Ratio from the other corner, so the end point lies Offset pixels before
          // corner 2. If Offset exceeds half the distance, Ratio is above 0.5 and the start and
          // end points swap places. The min and max used for the crop bounds absorb that swap.
          hv_Ratio2 = 1 - hv_Ratio;
        }
        hv_RowEnd.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // In the example, RowEnd = 0.1125 * 100 + 0.8875 * 4100 = 3650 and ColEnd stays 1000, so
          // the strip covers rows 550 to 3650 before padding.
          hv_RowEnd = ((1 - hv_Ratio2) * hv_Row1) + (hv_Ratio2 * hv_Row2);
        }
        hv_ColEnd.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_ColEnd = ((1 - hv_Ratio2) * hv_Col1) + (hv_Ratio2 * hv_Col2);
        }
        hv_CropR1.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // The top bound is the smaller of the two rows plus Add[1], truncated to an integer and
          // clamped at 0. Example with Add = [-150, -20, 150, 20]: min(550, 3650) - 20 = 530. A
          // result of -12 would become 0.
          hv_CropR1 = (new HTuple(0)).TupleMax2(
              (((hv_RowStart.TupleConcat(hv_RowEnd)) + (hv_Add.TupleSelect(1)))).TupleMin().TupleInt());
        }
        hv_CropR2.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // The bottom bound is the larger row plus Add[3]: 3650 + 20 = 3670 in the example. There
          // is no upper clamp here; the intersection with the gray image's domain below clips
          // anything past the image.
          hv_CropR2 = (((hv_RowStart.TupleConcat(hv_RowEnd)) + (hv_Add.TupleSelect(3)))).TupleMax().TupleInt();
        }
        hv_CropC1.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // Columns follow the same rule with Add[0] and Add[2]: 1000 - 150 = 850 and 1000 + 150 =
          // 1150. TupleInt truncates toward zero, so 849.7 becomes 849.
          hv_CropC1 = (new HTuple(0)).TupleMax2(
              (((hv_ColStart.TupleConcat(hv_ColEnd)) + (hv_Add.TupleSelect(0)))).TupleMin().TupleInt());
        }
        hv_CropC2.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          hv_CropC2 = (((hv_ColStart.TupleConcat(hv_ColEnd)) + (hv_Add.TupleSelect(2)))).TupleMax().TupleInt();
        }
        //Crop coordinates aligned to a multiple of 4
        hv_CropR12.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // The end row is pulled back so the row count is a multiple of 4. In the example, 3670 -
          // 530 + 1 = 3141 rows, 3141 / 4 gives 785, 785 * 4 = 3140, so CropR12 = 530 + 3140 - 1 =
          // 3669. At most three rows are dropped at the bottom.
          hv_CropR12 = hv_CropR1 + ((((hv_CropR2 - hv_CropR1) + 1) / 4).TupleInt() * 4) - 1;
        }
        hv_CropC12.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          // Same for columns: 1150 - 850 + 1 = 301, 301 / 4 gives 75, 75 * 4 = 300, so CropC12 =
          // 850 + 300 - 1 = 1149, giving 300 columns.
          hv_CropC12 = hv_CropC1 + ((((hv_CropC2 - hv_CropC1) + 1) / 4).TupleInt() * 4) - 1;
        }
        ho_RegionPart.Dispose();
        // With sides that are multiples of 4, the two halvings and two doublings of the V images
        // below divide evenly, for example 3140 → 1570 → 785 and back to 3140, and 300 → 75 → 300.
        HOperatorSet.GenRectangle1(out ho_RegionPart, hv_CropR1, hv_CropC1, hv_CropR12,
            hv_CropC12);
        {
          HObject ExpTmpOutVar_0;
          // Intersecting with the gray image's domain clips the rectangle to the image. If the
          // padded rectangle ran past the image edge, the clipped size may no longer be a multiple
          // of 4.
          HOperatorSet.Intersection(ho_RegionPart, ho_i_GrayImage4, out ExpTmpOutVar_0);
          ho_RegionPart.Dispose();
          ho_RegionPart = ExpTmpOutVar_0;
        }
        hv_CropR1.Dispose();
        hv_CropC1.Dispose();
        hv_CropR2.Dispose();
        hv_CropC2.Dispose();
        // The bounding box of the clipped rectangle replaces the padded bounds. Both the color
        // crop here and the gray crops in the branches use these values, so the two images share
        // the same origin and size.
        HOperatorSet.SmallestRectangle1(ho_RegionPart, out hv_CropR1, out hv_CropC1,
            out hv_CropR2, out hv_CropC2);
        ho_ImagePart1.Dispose();
        HOperatorSet.CropRectangle1(ho_i_Image4, out ho_ImagePart1, hv_CropR1, hv_CropC1,
            hv_CropR2, hv_CropC2);
        hv_CropR12.Dispose();
        // From here on CropR12 and CropC12 hold the crop's top-left corner, not the aligned end
        // coordinates. Moving a region by their negation maps full-image coordinates into crop
        // coordinates, and moving by them maps crop results back.
        hv_CropR12 = new HTuple(hv_CropR1);
        hv_CropC12.Dispose();
        hv_CropC12 = new HTuple(hv_CropC1);
        hv_Channels.Dispose();
        // A single-channel crop is stacked three times into an RGB image, so the Decompose3 and
        // TransFromRgb calls in the branches always get three channels.
        HOperatorSet.CountChannels(ho_ImagePart1, out hv_Channels);
        if ((int)(new HTuple(hv_Channels.TupleLess(3))) != 0)
        {
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Compose3(ho_ImagePart1, ho_ImagePart1, ho_ImagePart1, out ExpTmpOutVar_0);
            ho_ImagePart1.Dispose();
            ho_ImagePart1 = ExpTmpOutVar_0;
          }
        }
        //Blank the area outside the chip
        ho_RegionOutside.Dispose();
        // The part of the clipped rectangle that lies outside the chip region ho_i_RegionInter4 is
        // built in full-image coordinates.
        HOperatorSet.Difference(ho_RegionPart, ho_i_RegionInter4, out ho_RegionOutside);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
          ho_RegionMove.Dispose();
          // The region is moved into crop coordinates so it can mask ImagePart1, whose origin is
          // (0, 0).
          HOperatorSet.MoveRegion(ho_RegionOutside, out ho_RegionMove, -hv_CropR12, -hv_CropC12);
        }
        ho_RegionMask.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegionMove, out ho_RegionMask, 1, 1);
        {
          HObject ExpTmpOutVar_0;
          // Clipping to the crop's domain keeps RegionMask inside the image. RegionMask is reused
          // by the branches to blank the gray crop, to cut the chip region and to build the strip
          // beside the blanked area.
          HOperatorSet.Intersection(ho_RegionMask, ho_ImagePart1, out ExpTmpOutVar_0);
          ho_RegionMask.Dispose();
          ho_RegionMask = ExpTmpOutVar_0;
        }
        // OverpaintRegion writes into ImagePart1 in place, filling all three channels with 0
        // wherever RegionMask lies. ImagePart1 is also an out parameter, so the caller sees the
        // blanked crop.
        HOperatorSet.OverpaintRegion(ho_ImagePart1, ho_RegionMask, ((new HTuple(0)).TupleConcat(
            0)).TupleConcat(0), "fill");
      }
      hv_SideIndex.Dispose();
      // The side letter is mapped to an index: L → 0, U → 1, R → 2, D → 3. TupleFind returns -1
      // for any other value. In that case no case runs, and control goes straight to the final
      // append of the current crop origin.
      HOperatorSet.TupleFind((((new HTuple("L")).TupleConcat("U")).TupleConcat("R")).TupleConcat(
          "D"), hv_i_TSide, out hv_SideIndex);
      // .I reads the index as an integer; each case handles one side.
      switch (hv_SideIndex.I)
      {
        case 0:
          // Early exit for the left side: ExpGetGlobalVar_IsChipMove returns a value above 0, or
          // the corners are under 10 pixels apart so no crop was made.
          if ((int)((new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))).TupleOr(
              new HTuple(hv_Distance.TupleLess(10)))) != 0)
          {
            hv_CropR12.Dispose();
            // -1, -1 stands in for the crop origin on this path. It is what hv_o_TupleValue and
            // the CL_ entries receive.
            hv_CropR12 = -1;
            hv_CropC12.Dispose();
            hv_CropC12 = -1;
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              // hv_o_TupleValue starts empty, so after this append it holds exactly -1, -1.
              HTuple ExpTmpLocalVar_o_TupleValue = (hv_o_TupleValue.TupleConcat(
                  hv_CropR12)).TupleConcat(hv_CropC12);
              hv_o_TupleValue.Dispose();
              hv_o_TupleValue = ExpTmpLocalVar_o_TupleValue;
            }
            ho_EmptyRegion.Dispose();
            // A fresh empty region is the object passed with each "tuple" entry; only the tuple
            // value carries data.
            HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CL_CropR12", hv_CropR12);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CL_CropC12", hv_CropC12);
            // Returning here skips the final append after the switch, so the -1 pair is not
            // followed by another pair.
            return;
          }
          ho_GrayImagePartL.Dispose();
          // The gray crop uses the same bounding box as ImagePart1 and is then zeroed under
          // RegionMask, so the gray and color crops are blanked over the same pixels.
          HOperatorSet.CropRectangle1(ho_i_GrayImage4, out ho_GrayImagePartL, hv_CropR1,
              hv_CropC1, hv_CropR2, hv_CropC2);
          HOperatorSet.OverpaintRegion(ho_GrayImagePartL, ho_RegionMask, 0, "fill");
          ho_ChannelRL.Dispose(); ho_ChannelGL.Dispose(); ho_ChannelBL.Dispose();
          // The blanked color crop is split into R, G and B. Red and blue feed the ratio images;
          // all three feed the HSV conversion.
          HOperatorSet.Decompose3(ho_ImagePart1, out ho_ChannelRL, out ho_ChannelGL,
              out ho_ChannelBL);
          ho_ImageHL.Dispose(); ho_ImageSL.Dispose(); ho_ImageVL.Dispose();
          // With "hsv", the third output is the value image. ImageVL drives every brightness step
          // below and is later overwritten in place.
          HOperatorSet.TransFromRgb(ho_ChannelRL, ho_ChannelGL, ho_ChannelBL, out ho_ImageHL,
              out ho_ImageSL, out ho_ImageVL, "hsv");
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionCraftMove.Dispose();
            // The candidate craft points are moved into crop coordinates so they can be
            // intersected with crop-based regions near the end of the branch.
            HOperatorSet.MoveRegion(ho_i_PossibleCraftPoints, out ho_RegionCraftMove,
                -hv_CropR12, -hv_CropC12);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionInter.Dispose();
            // RegionInter starts as the chip region in crop coordinates.
            HOperatorSet.MoveRegion(ho_i_RegionInter4, out ho_RegionInter, -hv_CropR12,
                -hv_CropC12);
          }
          {
            HObject ExpTmpOutVar_0;
            // Removing RegionMask takes out the pixels that were blanked to black, so brightness
            // statistics are not dragged down by them.
            HOperatorSet.Difference(ho_RegionInter, ho_RegionMask, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            // Intersecting with ImagePart1's domain clips the chip region to the crop.
            HOperatorSet.Intersection(ho_ImagePart1, ho_RegionInter, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          ho_RegionInterMove.Dispose();
          // For L, the chip region is shifted 8 columns to the right; the bright streaks found
          // below count only where they overlap this shifted copy.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterMove, 0, 8);
          ho_ImageOpeningV.Dispose();
          // A vertical 11-row opening (MaskHeight 11, MaskWidth 1) removes bright structures
          // shorter than 11 rows, leaving the background they sit on.
          HOperatorSet.GrayOpeningRect(ho_ImageVL, out ho_ImageOpeningV, 11, 1);
          ho_ImageSubV.Dispose();
          // V minus its opening, plus 128, is a bright top-hat centered on 128. For byte images
          // the result is clipped to 0–255.
          HOperatorSet.SubImage(ho_ImageVL, ho_ImageOpeningV, out ho_ImageSubV, 1, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionBright.Dispose();
            // A top-hat of 143 or more means at least 15 grey levels above the opened background.
            // Example: V = 200 and opening = 170 give 30 + 128 = 158, which is kept.
            HOperatorSet.Threshold(ho_ImageSubV, out ho_RegionBright, 143, 255);
          }
          ho_RegionDilation.Dispose();
          // The chain keeps horizontal streaks. Dilating 3 rows tall thickens them, the 15-wide
          // opening drops runs narrower than 15 columns, the 51-wide closing bridges horizontal
          // gaps, and the 21-wide opening drops what is still narrower than 21 columns.
          HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionDilation, 1, 3);
          ho_RegionOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 15, 1);
          ho_RegionClosing.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 51, 1);
          ho_RegionOpening1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 21, 1);
          ho_RegionIntersection.Dispose();
          // Streaks are kept only where they overlap the chip region shifted 8 columns, then split
          // into connected components.
          HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionInterMove, out ho_RegionIntersection);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
          ho_SelectedRegions.Dispose();
          // Only components at least 51 columns wide survive; 99999 serves as an open upper bound.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width",
              "and", 51, 99999);
          ho_RegionBright1.Dispose();
          // A second bright set uses the absolute level 180 on the opened V image instead of the
          // top-hat, so it catches large bright areas that the top-hat flattens.
          HOperatorSet.Threshold(ho_ImageOpeningV, out ho_RegionBright1, 180, 255);
          ho_RegionClosing1.Dispose();
          // A 51-wide closing joins those areas horizontally, and a 1-wide, 15-tall opening then
          // keeps only parts at least 15 rows tall.
          HOperatorSet.ClosingRectangle1(ho_RegionBright1, out ho_RegionClosing1, 51, 1);
          ho_RegionOpening2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 1, 15);
          ho_RegionUnion.Dispose();
          // Both bright sets are merged; RegionUnion is the set of bright structures removed from
          // the chip area next.
          HOperatorSet.Union2(ho_RegionOpening2, ho_SelectedRegions, out ho_RegionUnion);
          ho_RegionDifference.Dispose();
          // RegionDifference is the chip area without the bright structures. It is the only part
          // of ImageVL left unflattened below.
          HOperatorSet.Difference(ho_RegionInter, ho_RegionUnion, out ho_RegionDifference);
          hv_Mean.Dispose(); hv_Deviation.Dispose();
          // For L, the mean and deviation are taken over the whole unshifted chip region. This has
          // to happen before the overpaint on the next lines, because that overpaint changes
          // ImageVL.
          HOperatorSet.Intensity(ho_RegionInter, ho_ImageVL, out hv_Mean, out hv_Deviation);
          ho_RegionRest.Dispose();
          // Using the image as a region gives its domain, so RegionRest is every crop pixel
          // outside RegionDifference, including the blanked area and the bright structures.
          HOperatorSet.Difference(ho_ImageVL, ho_RegionDifference, out ho_RegionRest);
          // The fill overwrites ImageVL in place with the mean. Every later V-derived image, and
          // the ImaL_V1x1 entry, sees this flattened version.
          HOperatorSet.OverpaintRegion(ho_ImageVL, ho_RegionRest, hv_Mean, "fill");
          ho_ImageZoomV.Dispose();
          // Two 0.5 zooms bring V to quarter size, for example 3140 × 300 → 785 × 75, so long
          // masks stay cheap.
          HOperatorSet.ZoomImageFactor(ho_ImageVL, out ho_ImageZoomV, 0.5, 0.5, "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageZoomV, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
            ho_ImageZoomV.Dispose();
            ho_ImageZoomV = ExpTmpOutVar_0;
          }
          ho_ImageClosingV.Dispose();
          // On the quarter image, a 25-row closing and a 39-row opening are taken, about 100 and
          // 156 rows at full size.
          HOperatorSet.GrayClosingRect(ho_ImageZoomV, out ho_ImageClosingV, 25, 1);
          ho_ImageOpeningV1.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV1, 39, 1);
          ho_ImageSubLongL.Dispose();
          // Closing minus opening, plus 128, measures vertical grey variation around each pixel:
          // flat areas give 128, and any structure raises the value.
          HOperatorSet.SubImage(ho_ImageClosingV, ho_ImageOpeningV1, out ho_ImageSubLongL,
              1, 128);
          {
            HObject ExpTmpOutVar_0;
            // Two doublings restore the crop size, for example 785 → 1570 → 3140. "constant"
            // interpolation is used both ways.
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongL, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongL.Dispose();
            ho_ImageSubLongL = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongL, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongL.Dispose();
            ho_ImageSubLongL = ExpTmpOutVar_0;
          }
          ho_ImageOpeningV2.Dispose();
          // A 1-row, 7-column opening at quarter scale, about 28 columns at full size, removes
          // narrow bright horizontal features. It is then scaled back up.
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV2, 1, 7);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          ho_ImageSubShortL.Dispose();
          // V minus the upscaled opening, plus 128, is the short top-hat. ImageVL and the upscaled
          // image must match in size, which the multiple-of-4 crop provides when the crop was not
          // clipped.
          HOperatorSet.SubImage(ho_ImageVL, ho_ImageOpeningV2, out ho_ImageSubShortL,
              1, 128);
          ho_ImageInvertRL.Dispose();
          // Inverting, applying an 11 × 11 gray closing and inverting back equals an 11 × 11 gray
          // opening of the red channel: bright details under 11 pixels are removed.
          HOperatorSet.InvertImage(ho_ChannelRL, out ho_ImageInvertRL);
          ho_ImageClosingRL.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertRL, out ho_ImageClosingRL, 11, 11);
          ho_ImageR11L.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingRL, out ho_ImageR11L);
          ho_ImageInvertBL.Dispose();
          // The blue channel gets the same 11 × 11 opening through the same invert-close-invert
          // steps.
          HOperatorSet.InvertImage(ho_ChannelBL, out ho_ImageInvertBL);
          ho_ImageClosingBL.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertBL, out ho_ImageClosingBL, 11, 11);
          ho_ImageB11L.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingBL, out ho_ImageB11L);
          ho_ImageRB11L.Dispose();
          // Each output pixel is R / B * 100 + 0. Example: R = 120 and B = 80 give 150; for byte
          // images results above 255 are clipped.
          HOperatorSet.DivImage(ho_ImageR11L, ho_ImageB11L, out ho_ImageRB11L, 100, 0);
          ho_ImageZoomGr.Dispose();
          // The dark-feature search runs on the blanked gray crop at half size.
          HOperatorSet.ZoomImageFactor(ho_GrayImagePartL, out ho_ImageZoomGr, 0.5, 0.5,
              "constant");
          {
            HObject ExpTmpOutVar_0;
            // A 5-row, 3-column opening removes small bright specks before the background
            // estimate.
            HOperatorSet.GrayOpeningRect(ho_ImageZoomGr, out ExpTmpOutVar_0, 5, 3);
            ho_ImageZoomGr.Dispose();
            ho_ImageZoomGr = ExpTmpOutVar_0;
          }
          ho_ImageClosingGr.Dispose();
          // A 71-row vertical closing (about 142 full rows) fills dark features shorter than that,
          // giving a local background level.
          HOperatorSet.GrayClosingRect(ho_ImageZoomGr, out ho_ImageClosingGr, 71, 1);
          ho_ImageZoomGr1.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageClosingGr, out ho_ImageZoomGr1, 2, 2, "constant");
          ho_ImageSubGr.Dispose();
          // The upscaled background minus the original, plus 128, is a dark top-hat: pixels darker
          // than their vertical surroundings score above 128.
          HOperatorSet.SubImage(ho_ImageZoomGr1, ho_GrayImagePartL, out ho_ImageSubGr,
              1.0, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionGr.Dispose();
            // A threshold of 148 means at least 20 levels darker than the background. Example:
            // background 180 and pixel 150 give 30 + 128 = 158, which is kept.
            HOperatorSet.Threshold(ho_ImageSubGr, out ho_RegionGr, 148, 255);
          }
          {
            HObject ExpTmpOutVar_0;
            // A 3 × 3 opening drops isolated dark pixels.
            HOperatorSet.OpeningRectangle1(ho_RegionGr, out ExpTmpOutVar_0, 3, 3);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          ho_RegionClosingGr.Dispose();
          // A 7-wide, 151-tall closing joins dark pieces that lie above one another, and the
          // 5-wide opening after it drops slivers narrower than 5 columns.
          HOperatorSet.ClosingRectangle1(ho_RegionGr, out ho_RegionClosingGr, 7, 151);
          ho_RegionOpeningGr.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosingGr, out ho_RegionOpeningGr, 5, 1);
          ho_RegionMaskMove.Dispose();
          // RegionMask shifted 5 columns right, minus RegionMask itself, is a strip up to 5
          // columns wide just right of each blanked run, on the side of the blanked area that
          // faces the strip interior.
          HOperatorSet.MoveRegion(ho_RegionMask, out ho_RegionMaskMove, 0, 5);
          ho_RegionMaskEdge.Dispose();
          HOperatorSet.Difference(ho_RegionMaskMove, ho_RegionMask, out ho_RegionMaskEdge);
          ho_RegionGrEdge.Dispose();
          // Dark areas that touch the strip beside the blanked area act as seeds; a 2-wide opening
          // drops seeds only one column wide.
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionMaskEdge, out ho_RegionGrEdge);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGrEdge, out ExpTmpOutVar_0, 2, 1);
            ho_RegionGrEdge.Dispose();
            ho_RegionGrEdge = ExpTmpOutVar_0;
          }
          ho_RegionGrDilation.Dispose();
          // Dilating a seed by 21 × 101 reaches 10 columns and 50 rows around it.
          HOperatorSet.DilationRectangle1(ho_RegionGrEdge, out ho_RegionGrDilation, 21, 101);
          {
            HObject ExpTmpOutVar_0;
            // Intersecting the dilated seeds with the dark region keeps only the dark parts near a
            // seed; everything else in the dark region is discarded.
            HOperatorSet.Intersection(ho_RegionGrDilation, ho_RegionOpeningGr, out ExpTmpOutVar_0);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            // A 3-wide, 10-tall opening keeps only dark parts at least 10 rows tall.
            HOperatorSet.OpeningRectangle1(ho_RegionOpeningGr, out ExpTmpOutVar_0, 3, 10);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          ho_RegionCraft.Dispose();
          // Only dark parts that overlap a candidate craft point remain.
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionCraftMove, out ho_RegionCraft);
          ho_RegionDiffL.Dispose();
          // RegionDiffL grows each hit by 51 × 31, that is 25 columns and 15 rows on each side,
          // and stays in crop coordinates for RegDiffL.
          HOperatorSet.DilationRectangle1(ho_RegionCraft, out ho_RegionDiffL, 51, 31);
          ho_o_RegionCraftPoints.Dispose();
          // Moving by the crop origin returns the craft region to full-image coordinates for
          // ho_o_RegionCraftPoints.
          HOperatorSet.MoveRegion(ho_RegionDiffL, out ho_o_RegionCraftPoints, hv_CropR12,
              hv_CropC12);
          ho_RegionInterShift.Dispose();
          // The chip region minus itself shifted 2 columns right leaves the leftmost 2 columns of
          // each row run, a band on the left boundary of the chip region.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterShift, 0, 2);
          ho_RegionInterEdge.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionInterShift, out ho_RegionInterEdge);
          ho_RegionEdgeL.Dispose();
          // A 1-wide, 15-tall opening keeps only the parts of that band at least 15 rows tall, so
          // short corner fragments are dropped.
          HOperatorSet.OpeningRectangle1(ho_RegionInterEdge, out ho_RegionEdgeL, 1, 15);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // Each image entry gets the tuple [CropR12, CropC12, 0.5, -1, -1, -1], so the crop
            // origin travels with the image.
            AddObjectToVec(ho_GrayImagePartL, "image", 1, "ImaL_Gr1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageVL, "image", 1, "ImaL_V1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubLongL, "image", 1, "ImaL_V1x151", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubShortL, "image", 1, "ImaL_V21x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageR11L, "image", 1, "ImaL_R11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageB11L, "image", 1, "ImaL_B11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageRB11L, "image", 1, "ImaL_RB11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // Region entries get only [CropR12, CropC12, 0.5]; RegDiffL and RegEdgeL are still in
            // crop coordinates.
            AddObjectToVec(ho_RegionDiffL, "region", 1, "RegDiffL", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionEdgeL, "region", 1, "RegEdgeL", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          ho_EmptyRegion.Dispose();
          HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
          // On the normal path the CL_ entries hold the real crop origin rather than -1.
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CL_CropR12", hv_CropR12);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CL_CropC12", hv_CropC12);
          break;
        case 1:
          // Same exit test for the upper side; it records CU_ entries with -1 and returns before
          // the final append.
          if ((int)((new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))).TupleOr(
              new HTuple(hv_Distance.TupleLess(10)))) != 0)
          {
            hv_CropR12.Dispose();
            hv_CropR12 = -1;
            hv_CropC12.Dispose();
            hv_CropC12 = -1;
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HTuple ExpTmpLocalVar_o_TupleValue = (hv_o_TupleValue.TupleConcat(
                  hv_CropR12)).TupleConcat(hv_CropC12);
              hv_o_TupleValue.Dispose();
              hv_o_TupleValue = ExpTmpLocalVar_o_TupleValue;
            }
            ho_EmptyRegion.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CU_CropR12", hv_CropR12);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CU_CropC12", hv_CropC12);
            return;
          }
          // The upper branch repeats the left chain with most masks transposed; the steps below
          // note where it differs.
          ho_GrayImagePartU.Dispose();
          HOperatorSet.CropRectangle1(ho_i_GrayImage4, out ho_GrayImagePartU, hv_CropR1,
              hv_CropC1, hv_CropR2, hv_CropC2);
          HOperatorSet.OverpaintRegion(ho_GrayImagePartU, ho_RegionMask, 0, "fill");
          ho_ChannelRU.Dispose(); ho_ChannelGU.Dispose(); ho_ChannelBU.Dispose();
          HOperatorSet.Decompose3(ho_ImagePart1, out ho_ChannelRU, out ho_ChannelGU,
              out ho_ChannelBU);
          ho_ImageHU.Dispose(); ho_ImageSU.Dispose(); ho_ImageVU.Dispose();
          HOperatorSet.TransFromRgb(ho_ChannelRU, ho_ChannelGU, ho_ChannelBU, out ho_ImageHU,
              out ho_ImageSU, out ho_ImageVU, "hsv");
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionCraftMove.Dispose();
            HOperatorSet.MoveRegion(ho_i_PossibleCraftPoints, out ho_RegionCraftMove,
                -hv_CropR12, -hv_CropC12);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionInter.Dispose();
            HOperatorSet.MoveRegion(ho_i_RegionInter4, out ho_RegionInter, -hv_CropR12,
                -hv_CropC12);
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionInter, ho_RegionMask, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_ImagePart1, ho_RegionInter, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          ho_RegionInterMove.Dispose();
          // For U, the chip region is shifted 8 rows down instead of 8 columns right.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterMove, 8, 0);
          ho_ImageOpeningV.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageVU, out ho_ImageOpeningV, 11, 1);
          ho_ImageSubV.Dispose();
          HOperatorSet.SubImage(ho_ImageVU, ho_ImageOpeningV, out ho_ImageSubV, 1, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionBright.Dispose();
            HOperatorSet.Threshold(ho_ImageSubV, out ho_RegionBright, 143, 255);
          }
          ho_RegionDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionDilation, 1, 3);
          ho_RegionOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 15, 1);
          ho_RegionClosing.Dispose();
          // U uses a 71-wide closing and a 71-wide opening where L uses 51 and 21, so streaks must
          // be at least 71 columns wide.
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 71, 1);
          ho_RegionOpening1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 71, 1);
          ho_RegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionInterMove, out ho_RegionIntersection);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
          ho_SelectedRegions.Dispose();
          // U keeps only components at least 150 columns wide; L requires 51.
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width",
              "and", 150, 99999);
          ho_RegionBright1.Dispose();
          HOperatorSet.Threshold(ho_ImageOpeningV, out ho_RegionBright1, 180, 255);
          ho_RegionClosing1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionBright1, out ho_RegionClosing1, 51, 1);
          ho_RegionOpening2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 1, 15);
          ho_RegionUnion.Dispose();
          HOperatorSet.Union2(ho_RegionOpening2, ho_SelectedRegions, out ho_RegionUnion);
          ho_RegionDifference.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionUnion, out ho_RegionDifference);
          hv_Mean.Dispose(); hv_Deviation.Dispose();
          // Unlike L, U takes the fill mean over the shifted chip region RegionInterMove.
          HOperatorSet.Intensity(ho_RegionInterMove, ho_ImageVU, out hv_Mean, out hv_Deviation);
          ho_RegionRest.Dispose();
          HOperatorSet.Difference(ho_ImageVU, ho_RegionDifference, out ho_RegionRest);
          HOperatorSet.OverpaintRegion(ho_ImageVU, ho_RegionRest, hv_Mean, "fill");
          ho_ImageZoomV.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageVU, out ho_ImageZoomV, 0.5, 0.5, "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageZoomV, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
            ho_ImageZoomV.Dispose();
            ho_ImageZoomV = ExpTmpOutVar_0;
          }
          ho_ImageClosingV.Dispose();
          // The long-mask pair becomes horizontal for U: 1 row by 25 columns and 1 row by 39
          // columns at quarter scale.
          HOperatorSet.GrayClosingRect(ho_ImageZoomV, out ho_ImageClosingV, 1, 25);
          ho_ImageOpeningV1.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV1, 1, 39);
          ho_ImageSubLongU.Dispose();
          HOperatorSet.SubImage(ho_ImageClosingV, ho_ImageOpeningV1, out ho_ImageSubLongU,
              1, 128);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongU, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongU.Dispose();
            ho_ImageSubLongU = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongU, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongU.Dispose();
            ho_ImageSubLongU = ExpTmpOutVar_0;
          }
          ho_ImageOpeningV2.Dispose();
          // The short opening becomes vertical for U: 7 rows by 1 column at quarter scale.
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV2, 7, 1);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          ho_ImageSubShortU.Dispose();
          HOperatorSet.SubImage(ho_ImageVU, ho_ImageOpeningV2, out ho_ImageSubShortU,
              1, 128);
          ho_ImageInvertRU.Dispose();
          HOperatorSet.InvertImage(ho_ChannelRU, out ho_ImageInvertRU);
          ho_ImageClosingRU.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertRU, out ho_ImageClosingRU, 11, 11);
          ho_ImageR11U.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingRU, out ho_ImageR11U);
          ho_ImageInvertBU.Dispose();
          HOperatorSet.InvertImage(ho_ChannelBU, out ho_ImageInvertBU);
          ho_ImageClosingBU.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertBU, out ho_ImageClosingBU, 11, 11);
          ho_ImageB11U.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingBU, out ho_ImageB11U);
          ho_ImageRB11U.Dispose();
          HOperatorSet.DivImage(ho_ImageR11U, ho_ImageB11U, out ho_ImageRB11U, 100, 0);
          ho_ImageZoomGr.Dispose();
          HOperatorSet.ZoomImageFactor(ho_GrayImagePartU, out ho_ImageZoomGr, 0.5, 0.5,
              "constant");
          {
            HObject ExpTmpOutVar_0;
            // The gray pre-opening is 3 rows by 5 columns, and the background closing below is 1
            // row by 71 columns.
            HOperatorSet.GrayOpeningRect(ho_ImageZoomGr, out ExpTmpOutVar_0, 3, 5);
            ho_ImageZoomGr.Dispose();
            ho_ImageZoomGr = ExpTmpOutVar_0;
          }
          ho_ImageClosingGr.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageZoomGr, out ho_ImageClosingGr, 1, 71);
          ho_ImageZoomGr1.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageClosingGr, out ho_ImageZoomGr1, 2, 2, "constant");
          ho_ImageSubGr.Dispose();
          HOperatorSet.SubImage(ho_ImageZoomGr1, ho_GrayImagePartU, out ho_ImageSubGr,
              1.0, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionGr.Dispose();
            HOperatorSet.Threshold(ho_ImageSubGr, out ho_RegionGr, 148, 255);
          }
          {
            HObject ExpTmpOutVar_0;
            // Only U and D subtract the bright structures RegionUnion from the dark region. Both
            // regions are in crop coordinates, so no move is needed.
            HOperatorSet.Difference(ho_RegionGr, ho_RegionUnion, out ExpTmpOutVar_0);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGr, out ExpTmpOutVar_0, 3, 3);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          ho_RegionClosingGr.Dispose();
          // A 151-wide, 7-tall closing joins dark pieces along rows, and a 1-wide, 5-tall opening
          // drops parts under 5 rows tall.
          HOperatorSet.ClosingRectangle1(ho_RegionGr, out ho_RegionClosingGr, 151, 7);
          ho_RegionOpeningGr.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosingGr, out ho_RegionOpeningGr, 1, 5);
          ho_RegionMaskMove.Dispose();
          // RegionMask shifted 5 rows down, minus itself, is the strip just below each blanked
          // run.
          HOperatorSet.MoveRegion(ho_RegionMask, out ho_RegionMaskMove, 5, 0);
          ho_RegionMaskEdge.Dispose();
          HOperatorSet.Difference(ho_RegionMaskMove, ho_RegionMask, out ho_RegionMaskEdge);
          ho_RegionGrEdge.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionMaskEdge, out ho_RegionGrEdge);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGrEdge, out ExpTmpOutVar_0, 1, 2);
            ho_RegionGrEdge.Dispose();
            ho_RegionGrEdge = ExpTmpOutVar_0;
          }
          ho_RegionGrDilation.Dispose();
          // Seeds are grown by 101 × 21, that is 50 columns and 10 rows, and the opening after the
          // intersection keeps parts at least 10 columns wide.
          HOperatorSet.DilationRectangle1(ho_RegionGrEdge, out ho_RegionGrDilation, 101, 21);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_RegionGrDilation, ho_RegionOpeningGr, out ExpTmpOutVar_0);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionOpeningGr, out ExpTmpOutVar_0, 10, 3);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          ho_RegionCraft.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionCraftMove, out ho_RegionCraft);
          ho_RegionDiffU.Dispose();
          // Craft hits are grown by 31 × 51 for U, the transposed form of L's 51 × 31.
          HOperatorSet.DilationRectangle1(ho_RegionCraft, out ho_RegionDiffU, 31, 51);
          ho_o_RegionCraftPoints.Dispose();
          HOperatorSet.MoveRegion(ho_RegionDiffU, out ho_o_RegionCraftPoints, hv_CropR12,
              hv_CropC12);
          ho_RegionInterShift.Dispose();
          // A 2-row downward shift leaves the top 2 rows of each column run, and the 15-wide
          // opening keeps band pieces at least 15 columns long.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterShift, 2, 0);
          ho_RegionInterEdge.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionInterShift, out ho_RegionInterEdge);
          ho_RegionEdgeU.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionInterEdge, out ho_RegionEdgeU, 15, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_GrayImagePartU, "image", 1, "ImaU_Gr1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageVU, "image", 1, "ImaU_V1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubLongU, "image", 1, "ImaU_V151x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubShortU, "image", 1, "ImaU_V1x21", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageR11U, "image", 1, "ImaU_R11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageB11U, "image", 1, "ImaU_B11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageRB11U, "image", 1, "ImaU_RB11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionDiffU, "region", 1, "RegDiffU", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionEdgeU, "region", 1, "RegEdgeU", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          ho_EmptyRegion.Dispose();
          HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CU_CropR12", hv_CropR12);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CU_CropC12", hv_CropC12);
          break;
        case 2:
          // Same exit test for the right side with CR_ entries.
          if ((int)((new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))).TupleOr(
              new HTuple(hv_Distance.TupleLess(10)))) != 0)
          {
            hv_CropR12.Dispose();
            hv_CropR12 = -1;
            hv_CropC12.Dispose();
            hv_CropC12 = -1;
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HTuple ExpTmpLocalVar_o_TupleValue = (hv_o_TupleValue.TupleConcat(
                  hv_CropR12)).TupleConcat(hv_CropC12);
              hv_o_TupleValue.Dispose();
              hv_o_TupleValue = ExpTmpLocalVar_o_TupleValue;
            }
            ho_EmptyRegion.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CR_CropR12", hv_CropR12);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CR_CropC12", hv_CropC12);
            return;
          }
          ho_GrayImagePartR.Dispose();
          HOperatorSet.CropRectangle1(ho_i_GrayImage4, out ho_GrayImagePartR, hv_CropR1,
              hv_CropC1, hv_CropR2, hv_CropC2);
          HOperatorSet.OverpaintRegion(ho_GrayImagePartR, ho_RegionMask, 0, "fill");
          ho_ChannelRR.Dispose(); ho_ChannelGR.Dispose(); ho_ChannelBR.Dispose();
          HOperatorSet.Decompose3(ho_ImagePart1, out ho_ChannelRR, out ho_ChannelGR,
              out ho_ChannelBR);
          ho_ImageHR.Dispose(); ho_ImageSR.Dispose(); ho_ImageVR.Dispose();
          HOperatorSet.TransFromRgb(ho_ChannelRR, ho_ChannelGR, ho_ChannelBR, out ho_ImageHR,
              out ho_ImageSR, out ho_ImageVR, "hsv");
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionCraftMove.Dispose();
            HOperatorSet.MoveRegion(ho_i_PossibleCraftPoints, out ho_RegionCraftMove,
                -hv_CropR12, -hv_CropC12);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionInter.Dispose();
            HOperatorSet.MoveRegion(ho_i_RegionInter4, out ho_RegionInter, -hv_CropR12,
                -hv_CropC12);
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionInter, ho_RegionMask, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_ImagePart1, ho_RegionInter, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          ho_RegionInterMove.Dispose();
          // For R, the chip region is shifted 8 columns to the left.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterMove, 0, -8);
          ho_ImageOpeningV.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageVR, out ho_ImageOpeningV, 11, 1);
          ho_ImageSubV.Dispose();
          HOperatorSet.SubImage(ho_ImageVR, ho_ImageOpeningV, out ho_ImageSubV, 1, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionBright.Dispose();
            HOperatorSet.Threshold(ho_ImageSubV, out ho_RegionBright, 143, 255);
          }
          ho_RegionDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionDilation, 1, 3);
          ho_RegionOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 15, 1);
          ho_RegionClosing.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 51, 1);
          ho_RegionOpening1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 21, 1);
          ho_RegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionInterMove, out ho_RegionIntersection);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
          ho_SelectedRegions.Dispose();
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width",
              "and", 51, 99999);
          ho_RegionBright1.Dispose();
          HOperatorSet.Threshold(ho_ImageOpeningV, out ho_RegionBright1, 180, 255);
          ho_RegionClosing1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionBright1, out ho_RegionClosing1, 51, 1);
          ho_RegionOpening2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 1, 15);
          ho_RegionUnion.Dispose();
          HOperatorSet.Union2(ho_RegionOpening2, ho_SelectedRegions, out ho_RegionUnion);
          ho_RegionDifference.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionUnion, out ho_RegionDifference);
          hv_Mean.Dispose(); hv_Deviation.Dispose();
          HOperatorSet.Intensity(ho_RegionInter, ho_ImageVR, out hv_Mean, out hv_Deviation);
          ho_RegionRest.Dispose();
          // All pixels outside the kept area, including the bright structures, are filled with
          // the mean.
          HOperatorSet.Difference(ho_ImageVR, ho_RegionDifference, out ho_RegionRest);
          HOperatorSet.OverpaintRegion(ho_ImageVR, ho_RegionRest, hv_Mean, "fill");
          ho_ImageZoomV.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageVR, out ho_ImageZoomV, 0.5, 0.5, "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageZoomV, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
            ho_ImageZoomV.Dispose();
            ho_ImageZoomV = ExpTmpOutVar_0;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageClosingV.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageZoomV, out ho_ImageClosingV, 25, 1);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_ImageOpeningV1.Dispose();
            // The long opening for R is 37 rows at quarter scale where L uses 39; the closing
            // stays 25 rows.
            HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV1, 37, 1);
          }
          ho_ImageSubLongR.Dispose();
          HOperatorSet.SubImage(ho_ImageClosingV, ho_ImageOpeningV1, out ho_ImageSubLongR,
              1, 128);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongR, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongR.Dispose();
            ho_ImageSubLongR = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongR, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongR.Dispose();
            ho_ImageSubLongR = ExpTmpOutVar_0;
          }
          ho_ImageOpeningV2.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV2, 1, 7);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          ho_ImageSubShortR.Dispose();
          HOperatorSet.SubImage(ho_ImageVR, ho_ImageOpeningV2, out ho_ImageSubShortR,
              1, 128);
          ho_ImageInvertRR.Dispose();
          HOperatorSet.InvertImage(ho_ChannelRR, out ho_ImageInvertRR);
          ho_ImageClosingRR.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertRR, out ho_ImageClosingRR, 11, 11);
          ho_ImageR11R.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingRR, out ho_ImageR11R);
          ho_ImageInvertBR.Dispose();
          HOperatorSet.InvertImage(ho_ChannelBR, out ho_ImageInvertBR);
          ho_ImageClosingBR.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertBR, out ho_ImageClosingBR, 11, 11);
          ho_ImageB11R.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingBR, out ho_ImageB11R);
          ho_ImageRB11R.Dispose();
          HOperatorSet.DivImage(ho_ImageR11R, ho_ImageB11R, out ho_ImageRB11R, 100, 0);
          ho_ImageZoomGr.Dispose();
          HOperatorSet.ZoomImageFactor(ho_GrayImagePartR, out ho_ImageZoomGr, 0.5, 0.5,
              "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.GrayOpeningRect(ho_ImageZoomGr, out ExpTmpOutVar_0, 5, 3);
            ho_ImageZoomGr.Dispose();
            ho_ImageZoomGr = ExpTmpOutVar_0;
          }
          ho_ImageClosingGr.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageZoomGr, out ho_ImageClosingGr, 71, 1);
          ho_ImageZoomGr1.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageClosingGr, out ho_ImageZoomGr1, 2, 2, "constant");
          ho_ImageSubGr.Dispose();
          HOperatorSet.SubImage(ho_ImageZoomGr1, ho_GrayImagePartR, out ho_ImageSubGr,
              1.0, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionGr.Dispose();
            HOperatorSet.Threshold(ho_ImageSubGr, out ho_RegionGr, 148, 255);
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGr, out ExpTmpOutVar_0, 3, 3);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          ho_RegionClosingGr.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionGr, out ho_RegionClosingGr, 7, 151);
          ho_RegionOpeningGr.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosingGr, out ho_RegionOpeningGr, 5, 1);
          ho_RegionMaskMove.Dispose();
          // RegionMask shifted 5 columns left, minus itself, gives the strip just left of each
          // blanked run.
          HOperatorSet.MoveRegion(ho_RegionMask, out ho_RegionMaskMove, 0, -5);
          ho_RegionMaskEdge.Dispose();
          HOperatorSet.Difference(ho_RegionMaskMove, ho_RegionMask, out ho_RegionMaskEdge);
          ho_RegionGrEdge.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionMaskEdge, out ho_RegionGrEdge);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGrEdge, out ExpTmpOutVar_0, 2, 1);
            ho_RegionGrEdge.Dispose();
            ho_RegionGrEdge = ExpTmpOutVar_0;
          }
          ho_RegionGrDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionGrEdge, out ho_RegionGrDilation, 21, 101);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_RegionGrDilation, ho_RegionOpeningGr, out ExpTmpOutVar_0);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionOpeningGr, out ExpTmpOutVar_0, 3, 10);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          ho_RegionCraft.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionCraftMove, out ho_RegionCraft);
          ho_RegionDiffR.Dispose();
          // The craft dilation is 51 × 31, the same as L.
          HOperatorSet.DilationRectangle1(ho_RegionCraft, out ho_RegionDiffR, 51, 31);
          ho_o_RegionCraftPoints.Dispose();
          HOperatorSet.MoveRegion(ho_RegionDiffR, out ho_o_RegionCraftPoints, hv_CropR12,
              hv_CropC12);
          ho_RegionInterShift.Dispose();
          // A 2-column shift to the left leaves the rightmost 2 columns of each row run; the
          // 1-wide, 15-tall opening keeps vertical pieces.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterShift, 0, -2);
          ho_RegionInterEdge.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionInterShift, out ho_RegionInterEdge);
          ho_RegionEdgeR.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionInterEdge, out ho_RegionEdgeR, 1, 15);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_GrayImagePartR, "image", 1, "ImaR_Gr1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageVR, "image", 1, "ImaR_V1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubLongR, "image", 1, "ImaR_V1x151", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubShortR, "image", 1, "ImaR_V21x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageR11R, "image", 1, "ImaR_R11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageB11R, "image", 1, "ImaR_B11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageRB11R, "image", 1, "ImaR_RB11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionDiffR, "region", 1, "RegDiffR", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionEdgeR, "region", 1, "RegEdgeR", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          ho_EmptyRegion.Dispose();
          HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CR_CropR12", hv_CropR12);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CR_CropC12", hv_CropC12);
          break;
        case 3:
          // Same exit test for the lower side with CD_ entries.
          if ((int)((new HTuple(ExpGetGlobalVar_IsChipMove().TupleGreater(0))).TupleOr(
              new HTuple(hv_Distance.TupleLess(10)))) != 0)
          {
            hv_CropR12.Dispose();
            hv_CropR12 = -1;
            hv_CropC12.Dispose();
            hv_CropC12 = -1;
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              HTuple ExpTmpLocalVar_o_TupleValue = (hv_o_TupleValue.TupleConcat(
                  hv_CropR12)).TupleConcat(hv_CropC12);
              hv_o_TupleValue.Dispose();
              hv_o_TupleValue = ExpTmpLocalVar_o_TupleValue;
            }
            ho_EmptyRegion.Dispose();
            HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CD_CropR12", hv_CropR12);
            AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CD_CropC12", hv_CropC12);
            return;
          }
          ho_GrayImagePartD.Dispose();
          HOperatorSet.CropRectangle1(ho_i_GrayImage4, out ho_GrayImagePartD, hv_CropR1,
              hv_CropC1, hv_CropR2, hv_CropC2);
          HOperatorSet.OverpaintRegion(ho_GrayImagePartD, ho_RegionMask, 0, "fill");
          ho_ChannelRD.Dispose(); ho_ChannelGD.Dispose(); ho_ChannelBD.Dispose();
          HOperatorSet.Decompose3(ho_ImagePart1, out ho_ChannelRD, out ho_ChannelGD,
              out ho_ChannelBD);
          ho_ImageHD.Dispose(); ho_ImageSD.Dispose(); ho_ImageVD.Dispose();
          HOperatorSet.TransFromRgb(ho_ChannelRD, ho_ChannelGD, ho_ChannelBD, out ho_ImageHD,
              out ho_ImageSD, out ho_ImageVD, "hsv");
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionCraftMove.Dispose();
            HOperatorSet.MoveRegion(ho_i_PossibleCraftPoints, out ho_RegionCraftMove,
                -hv_CropR12, -hv_CropC12);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionInter.Dispose();
            HOperatorSet.MoveRegion(ho_i_RegionInter4, out ho_RegionInter, -hv_CropR12,
                -hv_CropC12);
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Difference(ho_RegionInter, ho_RegionMask, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_ImagePart1, ho_RegionInter, out ExpTmpOutVar_0);
            ho_RegionInter.Dispose();
            ho_RegionInter = ExpTmpOutVar_0;
          }
          ho_RegionInterMove.Dispose();
          // For D, the chip region is shifted 8 rows up.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterMove, -8, 0);
          ho_ImageOpeningV.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageVD, out ho_ImageOpeningV, 11, 1);
          ho_ImageSubV.Dispose();
          HOperatorSet.SubImage(ho_ImageVD, ho_ImageOpeningV, out ho_ImageSubV, 1, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionBright.Dispose();
            HOperatorSet.Threshold(ho_ImageSubV, out ho_RegionBright, 143, 255);
          }
          ho_RegionDilation.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionBright, out ho_RegionDilation, 1, 3);
          ho_RegionOpening.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionDilation, out ho_RegionOpening, 15, 1);
          ho_RegionClosing.Dispose();
          // D uses a 71-wide closing and a 51-wide opening, and it keeps components at least 150
          // columns wide.
          HOperatorSet.ClosingRectangle1(ho_RegionOpening, out ho_RegionClosing, 71, 1);
          ho_RegionOpening1.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 51, 1);
          ho_RegionIntersection.Dispose();
          HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionInterMove, out ho_RegionIntersection);
          ho_ConnectedRegions.Dispose();
          HOperatorSet.Connection(ho_RegionIntersection, out ho_ConnectedRegions);
          ho_SelectedRegions.Dispose();
          HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "width",
              "and", 150, 99999);
          ho_RegionBright1.Dispose();
          HOperatorSet.Threshold(ho_ImageOpeningV, out ho_RegionBright1, 180, 255);
          ho_RegionClosing1.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionBright1, out ho_RegionClosing1, 51, 1);
          ho_RegionOpening2.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 1, 15);
          ho_RegionUnion.Dispose();
          HOperatorSet.Union2(ho_RegionOpening2, ho_SelectedRegions, out ho_RegionUnion);
          ho_RegionDifference.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionUnion, out ho_RegionDifference);
          hv_Mean.Dispose(); hv_Deviation.Dispose();
          // Like U, D takes the fill mean over the shifted chip region.
          HOperatorSet.Intensity(ho_RegionInterMove, ho_ImageVD, out hv_Mean, out hv_Deviation);
          ho_RegionRest.Dispose();
          HOperatorSet.Difference(ho_ImageVD, ho_RegionDifference, out ho_RegionRest);
          HOperatorSet.OverpaintRegion(ho_ImageVD, ho_RegionRest, hv_Mean, "fill");
          ho_ImageZoomV.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageVD, out ho_ImageZoomV, 0.5, 0.5, "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageZoomV, out ExpTmpOutVar_0, 0.5, 0.5, "constant");
            ho_ImageZoomV.Dispose();
            ho_ImageZoomV = ExpTmpOutVar_0;
          }
          ho_ImageClosingV.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageZoomV, out ho_ImageClosingV, 1, 25);
          ho_ImageOpeningV1.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV1, 1, 39);
          ho_ImageSubLongD.Dispose();
          HOperatorSet.SubImage(ho_ImageClosingV, ho_ImageOpeningV1, out ho_ImageSubLongD,
              1, 128);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongD, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongD.Dispose();
            ho_ImageSubLongD = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageSubLongD, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageSubLongD.Dispose();
            ho_ImageSubLongD = ExpTmpOutVar_0;
          }
          ho_ImageOpeningV2.Dispose();
          HOperatorSet.GrayOpeningRect(ho_ImageZoomV, out ho_ImageOpeningV2, 7, 1);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.ZoomImageFactor(ho_ImageOpeningV2, out ExpTmpOutVar_0, 2, 2, "constant");
            ho_ImageOpeningV2.Dispose();
            ho_ImageOpeningV2 = ExpTmpOutVar_0;
          }
          ho_ImageSubShortD.Dispose();
          HOperatorSet.SubImage(ho_ImageVD, ho_ImageOpeningV2, out ho_ImageSubShortD,
              1, 128);
          ho_ImageInvertRD.Dispose();
          HOperatorSet.InvertImage(ho_ChannelRD, out ho_ImageInvertRD);
          ho_ImageClosingRD.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertRD, out ho_ImageClosingRD, 11, 11);
          ho_ImageR11D.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingRD, out ho_ImageR11D);
          ho_ImageInvertBD.Dispose();
          HOperatorSet.InvertImage(ho_ChannelBD, out ho_ImageInvertBD);
          ho_ImageClosingBD.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageInvertBD, out ho_ImageClosingBD, 11, 11);
          ho_ImageB11D.Dispose();
          HOperatorSet.InvertImage(ho_ImageClosingBD, out ho_ImageB11D);
          ho_ImageRB11D.Dispose();
          HOperatorSet.DivImage(ho_ImageR11D, ho_ImageB11D, out ho_ImageRB11D, 100, 0);
          ho_ImageZoomGr.Dispose();
          HOperatorSet.ZoomImageFactor(ho_GrayImagePartD, out ho_ImageZoomGr, 0.5, 0.5,
              "constant");
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.GrayOpeningRect(ho_ImageZoomGr, out ExpTmpOutVar_0, 3, 5);
            ho_ImageZoomGr.Dispose();
            ho_ImageZoomGr = ExpTmpOutVar_0;
          }
          ho_ImageClosingGr.Dispose();
          HOperatorSet.GrayClosingRect(ho_ImageZoomGr, out ho_ImageClosingGr, 1, 71);
          ho_ImageZoomGr1.Dispose();
          HOperatorSet.ZoomImageFactor(ho_ImageClosingGr, out ho_ImageZoomGr1, 2, 2, "constant");
          ho_ImageSubGr.Dispose();
          HOperatorSet.SubImage(ho_ImageZoomGr1, ho_GrayImagePartD, out ho_ImageSubGr,
              1.0, 128);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            ho_RegionGr.Dispose();
            HOperatorSet.Threshold(ho_ImageSubGr, out ho_RegionGr, 148, 255);
          }
          {
            HObject ExpTmpOutVar_0;
            // Like U, D removes the bright structures from the dark region before the morphology.
            HOperatorSet.Difference(ho_RegionGr, ho_RegionUnion, out ExpTmpOutVar_0);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGr, out ExpTmpOutVar_0, 3, 3);
            ho_RegionGr.Dispose();
            ho_RegionGr = ExpTmpOutVar_0;
          }
          ho_RegionClosingGr.Dispose();
          HOperatorSet.ClosingRectangle1(ho_RegionGr, out ho_RegionClosingGr, 151, 7);
          ho_RegionOpeningGr.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionClosingGr, out ho_RegionOpeningGr, 1, 5);
          ho_RegionMaskMove.Dispose();
          // RegionMask shifted 5 rows up, minus itself, gives the strip just above each blanked
          // run.
          HOperatorSet.MoveRegion(ho_RegionMask, out ho_RegionMaskMove, -5, 0);
          ho_RegionMaskEdge.Dispose();
          HOperatorSet.Difference(ho_RegionMaskMove, ho_RegionMask, out ho_RegionMaskEdge);
          ho_RegionGrEdge.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionMaskEdge, out ho_RegionGrEdge);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionGrEdge, out ExpTmpOutVar_0, 1, 2);
            ho_RegionGrEdge.Dispose();
            ho_RegionGrEdge = ExpTmpOutVar_0;
          }
          ho_RegionGrDilation.Dispose();
          // Seeds are grown by 101 × 11, 50 columns and 5 rows, which is shorter vertically than
          // U's 101 × 21.
          HOperatorSet.DilationRectangle1(ho_RegionGrEdge, out ho_RegionGrDilation, 101, 11);
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Intersection(ho_RegionGrDilation, ho_RegionOpeningGr, out ExpTmpOutVar_0);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          {
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_RegionOpeningGr, out ExpTmpOutVar_0, 10, 3);
            ho_RegionOpeningGr.Dispose();
            ho_RegionOpeningGr = ExpTmpOutVar_0;
          }
          ho_RegionCraft.Dispose();
          HOperatorSet.Intersection(ho_RegionOpeningGr, ho_RegionCraftMove, out ho_RegionCraft);
          ho_RegionDiffD.Dispose();
          HOperatorSet.DilationRectangle1(ho_RegionCraft, out ho_RegionDiffD, 31, 51);
          ho_o_RegionCraftPoints.Dispose();
          HOperatorSet.MoveRegion(ho_RegionDiffD, out ho_o_RegionCraftPoints, hv_CropR12,
              hv_CropC12);
          ho_RegionInterShift.Dispose();
          // A 2-row upward shift leaves the bottom 2 rows of each column run as the edge band.
          HOperatorSet.MoveRegion(ho_RegionInter, out ho_RegionInterShift, -2, 0);
          ho_RegionInterEdge.Dispose();
          HOperatorSet.Difference(ho_RegionInter, ho_RegionInterShift, out ho_RegionInterEdge);
          ho_RegionEdgeD.Dispose();
          HOperatorSet.OpeningRectangle1(ho_RegionInterEdge, out ho_RegionEdgeD, 15, 1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // D records the V image before the gray image; the other branches record the gray
            // image first.
            AddObjectToVec(ho_ImageVD, "image", 1, "ImaD_V1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_GrayImagePartD, "image", 1, "ImaD_Gr1x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubLongD, "image", 1, "ImaD_V151x1", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageSubShortD, "image", 1, "ImaD_V1x21", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageR11D, "image", 1, "ImaD_R11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageB11D, "image", 1, "ImaD_B11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_ImageRB11D, "image", 1, "ImaD_RB11x11", ((hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5)).TupleConcat(((new HTuple(-1)).TupleConcat(-1)).TupleConcat(-1)));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionDiffD, "region", 1, "RegDiffD", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            AddObjectToVec(ho_RegionEdgeD, "region", 1, "RegEdgeD", (hv_CropR12.TupleConcat(
                hv_CropC12)).TupleConcat(0.5));
          }
          ho_EmptyRegion.Dispose();
          HOperatorSet.GenEmptyRegion(out ho_EmptyRegion);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CD_CropR12", hv_CropR12);
          AddObjectToVec(ho_EmptyRegion, "tuple", 1, "CD_CropC12", hv_CropC12);
          break;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Reached after any branch's break, or directly when the side letter matched none of the
        // four. The crop origin is appended to the empty hv_o_TupleValue.
        HTuple ExpTmpLocalVar_o_TupleValue = (hv_o_TupleValue.TupleConcat(
            hv_CropR12)).TupleConcat(hv_CropC12);
        hv_o_TupleValue.Dispose();
        hv_o_TupleValue = ExpTmpLocalVar_o_TupleValue;
      }
      return;
    }
    finally
    {
      // Every local is disposed here, whichever branch ran. The out objects and out tuples are
      // left alive for the caller.
      ho_RegionPart.Dispose();
      ho_RegionOutside.Dispose();
      ho_RegionMove.Dispose();
      ho_RegionMask.Dispose();
      ho_EmptyRegion.Dispose();
      ho_RegionCraftMove.Dispose();
      ho_RegionInter.Dispose();
      ho_RegionInterMove.Dispose();
      ho_ImageOpeningV.Dispose();
      ho_ImageSubV.Dispose();
      ho_RegionBright.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionOpening.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionOpening1.Dispose();
      ho_RegionIntersection.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionBright1.Dispose();
      ho_RegionClosing1.Dispose();
      ho_RegionOpening2.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionRest.Dispose();
      ho_ImageZoomV.Dispose();
      ho_ImageClosingV.Dispose();
      ho_ImageOpeningV1.Dispose();
      ho_ImageOpeningV2.Dispose();
      ho_ImageZoomGr.Dispose();
      ho_ImageClosingGr.Dispose();
      ho_ImageZoomGr1.Dispose();
      ho_ImageSubGr.Dispose();
      ho_RegionGr.Dispose();
      ho_RegionClosingGr.Dispose();
      ho_RegionOpeningGr.Dispose();
      ho_RegionMaskMove.Dispose();
      ho_RegionMaskEdge.Dispose();
      ho_RegionGrEdge.Dispose();
      ho_RegionGrDilation.Dispose();
      ho_RegionCraft.Dispose();
      ho_RegionInterShift.Dispose();
      ho_RegionInterEdge.Dispose();
      ho_GrayImagePartL.Dispose();
      ho_ChannelRL.Dispose();
      ho_ChannelGL.Dispose();
      ho_ChannelBL.Dispose();
      ho_ImageHL.Dispose();
      ho_ImageSL.Dispose();
      ho_ImageVL.Dispose();
      ho_ImageSubLongL.Dispose();
      ho_ImageSubShortL.Dispose();
      ho_ImageInvertRL.Dispose();
      ho_ImageClosingRL.Dispose();
      ho_ImageR11L.Dispose();
      ho_ImageInvertBL.Dispose();
      ho_ImageClosingBL.Dispose();
      ho_ImageB11L.Dispose();
      ho_ImageRB11L.Dispose();
      ho_RegionDiffL.Dispose();
      ho_RegionEdgeL.Dispose();
      ho_GrayImagePartU.Dispose();
      ho_ChannelRU.Dispose();
      ho_ChannelGU.Dispose();
      ho_ChannelBU.Dispose();
      ho_ImageHU.Dispose();
      ho_ImageSU.Dispose();
      ho_ImageVU.Dispose();
      ho_ImageSubLongU.Dispose();
      ho_ImageSubShortU.Dispose();
      ho_ImageInvertRU.Dispose();
      ho_ImageClosingRU.Dispose();
      ho_ImageR11U.Dispose();
      ho_ImageInvertBU.Dispose();
      ho_ImageClosingBU.Dispose();
      ho_ImageB11U.Dispose();
      ho_ImageRB11U.Dispose();
      ho_RegionDiffU.Dispose();
      ho_RegionEdgeU.Dispose();
      ho_GrayImagePartR.Dispose();
      ho_ChannelRR.Dispose();
      ho_ChannelGR.Dispose();
      ho_ChannelBR.Dispose();
      ho_ImageHR.Dispose();
      ho_ImageSR.Dispose();
      ho_ImageVR.Dispose();
      ho_ImageSubLongR.Dispose();
      ho_ImageSubShortR.Dispose();
      ho_ImageInvertRR.Dispose();
      ho_ImageClosingRR.Dispose();
      ho_ImageR11R.Dispose();
      ho_ImageInvertBR.Dispose();
      ho_ImageClosingBR.Dispose();
      ho_ImageB11R.Dispose();
      ho_ImageRB11R.Dispose();
      ho_RegionDiffR.Dispose();
      ho_RegionEdgeR.Dispose();
      ho_GrayImagePartD.Dispose();
      ho_ChannelRD.Dispose();
      ho_ChannelGD.Dispose();
      ho_ChannelBD.Dispose();
      ho_ImageHD.Dispose();
      ho_ImageSD.Dispose();
      ho_ImageVD.Dispose();
      ho_ImageSubLongD.Dispose();
      ho_ImageSubShortD.Dispose();
      ho_ImageInvertRD.Dispose();
      ho_ImageClosingRD.Dispose();
      ho_ImageR11D.Dispose();
      ho_ImageInvertBD.Dispose();
      ho_ImageClosingBD.Dispose();
      ho_ImageB11D.Dispose();
      ho_ImageRB11D.Dispose();
      ho_RegionDiffD.Dispose();
      ho_RegionEdgeD.Dispose();

      hv_Row1.Dispose();
      hv_Col1.Dispose();
      hv_Row2.Dispose();
      hv_Col2.Dispose();
      hv_Offset.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_Distance.Dispose();
      hv_Ratio.Dispose();
      hv_RowStart.Dispose();
      hv_ColStart.Dispose();
      hv_Ratio2.Dispose();
      hv_RowEnd.Dispose();
      hv_ColEnd.Dispose();
      hv_CropR1.Dispose();
      hv_CropR2.Dispose();
      hv_CropC1.Dispose();
      hv_CropC2.Dispose();
      hv_Channels.Dispose();
      hv_SideIndex.Dispose();
      hv_Mean.Dispose();
      hv_Deviation.Dispose();
    }
  }
}
