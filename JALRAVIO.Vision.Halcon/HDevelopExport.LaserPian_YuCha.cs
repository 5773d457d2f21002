/*
 * Measures four corner offsets from an image and two input regions and returns them as a six-slot
 * tuple. LaserPian_YuCha merges the i_RegDianJi regions and keeps only their four corner patches.
 * For each corner it picks the i_Num-th wide component of i_RegionH nearby, crops the image around
 * it and extracts a thin bright structure with a top-hat threshold. It then samples the
 * component's row with up to three measure probes and stores the row offset between the two.
 * Corners run top-left, top-right, bottom-right, bottom-left into TupDis slots 0 to 3, and the
 * median and maximum of those slots become the first two outputs. A HalconException inside the
 * corner work is stored and the method returns normally, while errors in the setup steps are
 * rethrown after every object is disposed.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  /// <summary>
  /// Inputs are the image, the i_RegDianJi regions, the i_RegionH region and a 1-based component
  /// index i_Num. The output holds the median of the four corner offsets in slot 0 and their
  /// maximum in slot 1. Slot 2, and slot 3 when two values exist, come from the WangDuanDis
  /// distances, and slots 4 and 5 keep their initial 0. Both region inputs are scaled by 2 before
  /// use, so their coordinates are taken at half the resolution at which Image1 is cropped.
  /// hv_o_TupLaserPian is not disposed here; the caller owns it.
  /// </summary>
  public void LaserPian_YuCha(HObject ho_i_Image, HObject ho_i_RegDianJi, HObject ho_i_RegionH, 
      HTuple hv_i_Num, out HTuple hv_o_TupLaserPian)
  {

    // Local iconic variables 

    HObject ho_Image1, ho_RegionNZoom, ho_DianJiP=null;
    HObject ho_RegJoin=null, ho_o_Region=null, ho_o_Region1=null;
    HObject ho_o_Region4=null, ho_o_Region5=null, ho_o_Region6=null;
    HObject ho_o_Region7=null, ho_InsRBian=null, ho_InsRBian1=null;
    HObject ho_DilInsR1=null, ho_Conncommain=null, ho_SelPian=null;
    HObject ho_DilSelPian=null, ho_DilInsRBian=null, ho_InsRBian2=null;
    HObject ho_DilDilInsR=null, ho_SmallImage=null, ho_SmallImageMinu=null;
    HObject ho_SmallSelPian=null, ho_GrayOpeningRect=null, ho_SubImage=null;
    HObject ho_Region=null, ho_Region1=null, ho_DilMeaBian=null;
    HObject ho_UnionSelected_Edges_MeaBian=null, ho_MeaCross=null;
    HObject ho_o_Region8=null, ho_MeaRectangle=null, ho_ZhuDuanCenter=null;
    HObject ho_o_Region9=null, ho_ZhuDuanCenter1=null, ho_ZhuDuanCenter2=null;

    // Local control variables 

    HTuple hv_RowL1 = new HTuple(), hv_ColL1 = new HTuple();
    HTuple hv_RowL2 = new HTuple(), hv_ColL2 = new HTuple();
    HTuple hv_RowL3 = new HTuple(), hv_ColL3 = new HTuple();
    HTuple hv_i_RowX = new HTuple(), hv_i_ColX = new HTuple();
    HTuple hv_o_Angle = new HTuple(), hv_TupDis = new HTuple();
    HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
    HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
    HTuple hv_CropRow1 = new HTuple(), hv_CropColumn1 = new HTuple();
    HTuple hv_CropRow2 = new HTuple(), hv_Area = new HTuple();
    HTuple hv_RowCenter = new HTuple(), hv_ColCenter = new HTuple();
    HTuple hv_Row11 = new HTuple(), hv_Column11 = new HTuple();
    HTuple hv_Phi2 = new HTuple(), hv_Length12 = new HTuple();
    HTuple hv_Length2 = new HTuple(), hv_Width = new HTuple();
    HTuple hv_Height = new HTuple(), hv_RowMea1 = new HTuple();
    HTuple hv_ColMea1 = new HTuple(), hv_AreaMea = new HTuple();
    HTuple hv_MeasureHandle = new HTuple(), hv_RowEdgeFirst = new HTuple();
    HTuple hv_ColumnEdgeFirst = new HTuple(), hv_AmplitudeFirst = new HTuple();
    HTuple hv_RowEdgeSecond = new HTuple(), hv_ColumnEdgeSecond = new HTuple();
    HTuple hv_AmplitudeSecond = new HTuple(), hv_IntraDistance = new HTuple();
    HTuple hv_InterDistance = new HTuple(), hv_RowMea2 = new HTuple();
    HTuple hv_ColMea2 = new HTuple(), hv_RowMea3 = new HTuple();
    HTuple hv_ColMea3 = new HTuple(), hv_Median = new HTuple();
    HTuple hv_Max = new HTuple(), hv_WangDuanDis = new HTuple();
    HTuple hv_Distance = new HTuple(), hv_Exception = new HTuple();
    HTuple hv_RowProbe3 = new HTuple(), hv_ColProbe3 = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_Image1);
    HOperatorSet.GenEmptyObj(out ho_RegionNZoom);
    HOperatorSet.GenEmptyObj(out ho_DianJiP);
    HOperatorSet.GenEmptyObj(out ho_RegJoin);
    HOperatorSet.GenEmptyObj(out ho_o_Region);
    HOperatorSet.GenEmptyObj(out ho_o_Region1);
    HOperatorSet.GenEmptyObj(out ho_o_Region4);
    HOperatorSet.GenEmptyObj(out ho_o_Region5);
    HOperatorSet.GenEmptyObj(out ho_o_Region6);
    HOperatorSet.GenEmptyObj(out ho_o_Region7);
    HOperatorSet.GenEmptyObj(out ho_InsRBian);
    HOperatorSet.GenEmptyObj(out ho_InsRBian1);
    HOperatorSet.GenEmptyObj(out ho_DilInsR1);
    HOperatorSet.GenEmptyObj(out ho_Conncommain);
    HOperatorSet.GenEmptyObj(out ho_SelPian);
    HOperatorSet.GenEmptyObj(out ho_DilSelPian);
    HOperatorSet.GenEmptyObj(out ho_DilInsRBian);
    HOperatorSet.GenEmptyObj(out ho_InsRBian2);
    HOperatorSet.GenEmptyObj(out ho_DilDilInsR);
    HOperatorSet.GenEmptyObj(out ho_SmallImage);
    HOperatorSet.GenEmptyObj(out ho_SmallImageMinu);
    HOperatorSet.GenEmptyObj(out ho_SmallSelPian);
    HOperatorSet.GenEmptyObj(out ho_GrayOpeningRect);
    HOperatorSet.GenEmptyObj(out ho_SubImage);
    HOperatorSet.GenEmptyObj(out ho_Region);
    HOperatorSet.GenEmptyObj(out ho_Region1);
    HOperatorSet.GenEmptyObj(out ho_DilMeaBian);
    HOperatorSet.GenEmptyObj(out ho_UnionSelected_Edges_MeaBian);
    HOperatorSet.GenEmptyObj(out ho_MeaCross);
    HOperatorSet.GenEmptyObj(out ho_o_Region8);
    HOperatorSet.GenEmptyObj(out ho_MeaRectangle);
    HOperatorSet.GenEmptyObj(out ho_ZhuDuanCenter);
    HOperatorSet.GenEmptyObj(out ho_o_Region9);
    HOperatorSet.GenEmptyObj(out ho_ZhuDuanCenter1);
    HOperatorSet.GenEmptyObj(out ho_ZhuDuanCenter2);
    // The output gets a tuple before any operator runs, and the first statement inside the try
    // replaces it with the real default.
    hv_o_TupLaserPian = new HTuple();
    try
    {
      hv_o_TupLaserPian.Dispose();
      // Six zeros form the default answer, and any slot not written later stays 0. An exception
      // absorbed by the inner catch before the median step therefore returns all six slots as 0.
      HOperatorSet.TupleGenConst(6, 0, out hv_o_TupLaserPian);
      //读取需要检测的通道
      ho_Image1.Dispose();
      // Only channel 1 is read. Every later crop, domain intersection and top-hat works on this
      // single channel, so a multi-channel input is measured on its first channel alone.
      HOperatorSet.AccessChannel(ho_i_Image, out ho_Image1, 1);
      //感兴趣区域打膜
      ho_RegionNZoom.Dispose();
      // Scaling by 2 in both directions doubles every coordinate of i_RegionH: a pixel at row 150,
      // column 300 becomes the 2-by-2 block starting at row 300, column 600. Each corner patch of
      // i_RegDianJi is later zoomed by the same factor, so both share one frame when they are
      // intersected.
      HOperatorSet.ZoomRegion(ho_i_RegionH, out ho_RegionNZoom, 2, 2);
      // The line-point tuples and i_RowX/i_ColX start empty, and the distance block at the end
      // tests their lengths. i_RowX/i_ColX are refilled by every corner that finds a bright
      // structure, so the last such corner supplies them.
      hv_RowL1.Dispose();
      hv_RowL1 = new HTuple();
      hv_ColL1.Dispose();
      hv_ColL1 = new HTuple();
      hv_RowL2.Dispose();
      hv_RowL2 = new HTuple();
      hv_ColL2.Dispose();
      hv_ColL2 = new HTuple();
      hv_RowL3.Dispose();
      hv_RowL3 = new HTuple();
      hv_ColL3.Dispose();
      hv_ColL3 = new HTuple();
      hv_i_RowX.Dispose();
      hv_i_RowX = new HTuple();
      hv_i_ColX.Dispose();
      hv_i_ColX = new HTuple();
      hv_o_Angle.Dispose();
      // The dispose helper releases the temporary tuples that HTuple operator expressions create
      // inside the block when the block ends; the value assigned to hv_o_Angle is kept.
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      // 90 degrees in radians (about 1.5708) only orients the display crosses drawn at each
      // bright-structure centroid. It has no effect on any measured number.
      hv_o_Angle = (new HTuple(90)).TupleRad();
      }
      // This inner try covers all corner work and the output assembly. Its catch only stores the
      // exception, so a failure partway returns normally with whatever output slots were written
      // before it.
      try
      {
        hv_TupDis.Dispose();
        // Four zeros, one slot per corner in the processing order top-left, top-right,
        // bottom-right, bottom-left. A corner that finds no bright structure, or no usable probe
        // point, keeps 0, and that 0 still counts in the median and maximum.
        HOperatorSet.TupleGenConst(4, 0, out hv_TupDis);
        //合并点胶区域
        ho_DianJiP.Dispose();
        // All i_RegDianJi regions are merged into one region, so the convex hull below is taken
        // over them together rather than over each region on its own.
        HOperatorSet.Union1(ho_i_RegDianJi, out ho_DianJiP);
        ho_RegJoin.Dispose();
        // The convex hull is the shape whose middle is carved out next. Using the hull instead of
        // the raw union keeps the carving independent of any gaps between the separate input
        // regions.
        HOperatorSet.ShapeTrans(ho_DianJiP, out ho_RegJoin, "convex");
        //
        //==== 去除中间兴趣区域
        ho_o_Region.Dispose();
        // Eroding with a rectangle 151 wide and 1 high pulls each side of the hull in by 75
        // columns. The 1-wide, 151-high dilation that follows pushes top and bottom out by 75
        // rows. The result is a band covering every row of the hull but not its outer 75 columns
        // on either side.
        HOperatorSet.ErosionRectangle1(ho_RegJoin, out ho_o_Region, 151, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_o_Region, out ExpTmpOutVar_0, 1, 151);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Subtracting that band removes the middle columns of the merged regions. For a hull
        // spanning columns 100 to 1000, what remains lies in columns 100 to about 174 and about
        // 926 to 1000, the left and right edge strips.
        HOperatorSet.Difference(ho_DianJiP, ho_o_Region, out ExpTmpOutVar_0);
        ho_DianJiP.Dispose();
        ho_DianJiP = ExpTmpOutVar_0;
        }
        ho_o_Region1.Dispose();
        // The same carving is repeated in the other direction. A 221-high erosion pulls top and
        // bottom in by 110 rows, then a 151-wide dilation widens the result by 75 columns per side
        // so it reaches past every column of the hull.
        HOperatorSet.ErosionRectangle1(ho_RegJoin, out ho_o_Region1, 1, 221);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_o_Region1, out ExpTmpOutVar_0, 151, 1);
        ho_o_Region1.Dispose();
        ho_o_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // After this second subtraction, only pixels within about 110 rows of the hull's top or
        // bottom and within 75 columns of its left or right survive: four corner patches. If the
        // hull is narrower than 151 or shorter than 221 columns or rows, the erosion is empty and
        // that pass removes nothing.
        HOperatorSet.Difference(ho_DianJiP, ho_o_Region1, out ExpTmpOutVar_0);
        ho_DianJiP.Dispose();
        ho_DianJiP = ExpTmpOutVar_0;
        }
        //
        //求边界
        hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
        // The bounding box of the corner patches gives the top row Row1, bottom row Row2, left
        // column Column1 and right column Column2 used to split them. Each corner's crop later
        // overwrites Column2, so Column2 holds these bounds only up to the four clips below.
        HOperatorSet.SmallestRectangle1(ho_DianJiP, out hv_Row1, out hv_Column1, 
            out hv_Row2, out hv_Column2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_o_Region4.Dispose();
        // Top-left window: rows Row1-400 to Row1+400 and columns 0 to Column1+400. With Row1 = 200
        // and Column1 = 100, this keeps the patch pixels in rows -200 to 600 and columns 0 to 500.
        HOperatorSet.ClipRegion(ho_DianJiP, out ho_o_Region4, hv_Row1-400, 0, hv_Row1+400, 
            hv_Column1+400);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_o_Region5.Dispose();
        // Top-right window: the same rows as the top-left window, and columns from the midpoint of
        // Column1 and Column2 to Column2+400. With Column1 = 100 and Column2 = 1000, the left edge
        // is column 550 and the right edge is column 1400.
        HOperatorSet.ClipRegion(ho_DianJiP, out ho_o_Region5, hv_Row1-400, (hv_Column1/2.0)+(hv_Column2/2.0), 
            hv_Row1+400, hv_Column2+400);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_o_Region6.Dispose();
        // Bottom-left window: centred on the bottom row Row2, with the same column range as the
        // top-left window.
        HOperatorSet.ClipRegion(ho_DianJiP, out ho_o_Region6, hv_Row2-400, 0, hv_Row2+400, 
            hv_Column1+400);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_o_Region7.Dispose();
        // Bottom-right window: centred on Row2, with the same column range as the top-right
        // window. The windows are processed top-left, top-right, bottom-right, bottom-left, and
        // this order decides which TupDis slot each one writes.
        HOperatorSet.ClipRegion(ho_DianJiP, out ho_o_Region7, hv_Row2-400, (hv_Column1/2.0)+(hv_Column2/2.0), 
            hv_Row2+400, hv_Column2+400);
        }
        //
        //=============================处理区域膨胀     计算每个点拐角的位置=========================
        ho_InsRBian.Dispose();
        // Start of the top-left corner. The patch is scaled by 2 to match RegionNZoom, then grown
        // by 211 columns and 411 rows (105 and 205 pixels per side) to form the search area for
        // i_RegionH components around this corner.
        HOperatorSet.ZoomRegion(ho_o_Region4, out ho_InsRBian, 2, 2);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_InsRBian1, 211, 411);
        ho_DilInsR1.Dispose();
        // Clipping the scaled i_RegionH to this search area keeps only the parts near the current
        // corner, so components belonging to another corner cannot be chosen.
        HOperatorSet.Intersection(ho_InsRBian1, ho_RegionNZoom, out ho_DilInsR1);
        ho_Conncommain.Dispose();
        // Closing with a 21-by-3 rectangle joins pieces separated by horizontal gaps of up to
        // about 20 columns. The 11-by-1 opening that follows removes anything narrower than 11
        // columns, such as thin slivers left at the edge of the clip.
        HOperatorSet.ClosingRectangle1(ho_DilInsR1, out ho_Conncommain, 21, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Conncommain, out ExpTmpOutVar_0, 11, 1);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // The result is split into connected components, and only those at least 40 columns wide
        // are kept as candidates. The upper limit of 99999 just leaves the width range open-ended.
        HOperatorSet.Connection(ho_Conncommain, out ExpTmpOutVar_0);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Conncommain, out ExpTmpOutVar_0, "width", "and", 
            40, 99999);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Sorting ascending by the row of each component's first point makes i_Num count from the
        // top. The two bottom corners sort descending, so there the same i_Num counts from the
        // bottom.
        HOperatorSet.SortRegion(ho_Conncommain, out ExpTmpOutVar_0, "first_point", 
            "true", "row");
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        ho_SelPian.Dispose();
        // i_Num is a 1-based index into the sorted candidates. An index larger than the number of
        // candidates makes SelectObj raise an error, which the inner catch absorbs before any
        // output slot is written.
        HOperatorSet.SelectObj(ho_Conncommain, out ho_SelPian, hv_i_Num);
        ho_DilSelPian.Dispose();
        // The selected component is stretched 125 columns each way, and the corner patch 45
        // columns and 255 rows each way. Their overlap is the horizontal continuation of the
        // component into the corner's neighbourhood.
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_DilSelPian, 251, 1);
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 91, 511);
        ho_InsRBian2.Dispose();
        HOperatorSet.Intersection(ho_DilSelPian, ho_DilInsRBian, out ho_InsRBian2);
        {
        HObject ExpTmpOutVar_0;
        // Joining that overlap to the component lengthens it toward the corner patch. The crop and
        // the probes below then cover the corner end even where the component stopped short of it.
        HOperatorSet.Union2(ho_SelPian, ho_InsRBian2, out ExpTmpOutVar_0);
        ho_SelPian.Dispose();
        ho_SelPian = ExpTmpOutVar_0;
        }
        ho_DilInsRBian.Dispose();
        // The corner patch stretched only vertically (255 rows per side) and intersected with the
        // lengthened component keeps only the component pixels that lie in the patch's column
        // span.
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 1, 511);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_DilInsRBian, ho_SelPian, out ExpTmpOutVar_0);
        ho_DilInsRBian.Dispose();
        ho_DilInsRBian = ExpTmpOutVar_0;
        }
        ho_DilDilInsR.Dispose();
        // Growing that part by 5 rows each way gives the mask to which the bright structure is
        // restricted later, after one more row of padding.
        HOperatorSet.DilationRectangle1(ho_DilInsRBian, out ho_DilDilInsR, 1, 11);
        ho_InsRBian1.Dispose();
        // The crop area is the lengthened component padded by 5 columns and 15 rows each way.
        // Intersecting it with Image1, whose domain serves as a region, keeps the area inside the
        // image, so the crop bounds stay within it.
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_InsRBian1, 11, 31);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_InsRBian1, ho_Image1, out ExpTmpOutVar_0);
        ho_InsRBian1.Dispose();
        ho_InsRBian1 = ExpTmpOutVar_0;
        }
        //
        //============以InsRBian图中的拐角点为中心点    从图像中截取部分图片进行检测======================
        hv_CropRow1.Dispose(); hv_CropColumn1.Dispose(); hv_CropRow2.Dispose(); hv_Column2.Dispose();
        // The bounding box of the padded component defines this corner's crop. Its right column is
        // written into Column2, replacing the value used for the corner windows.
        HOperatorSet.SmallestRectangle1(ho_InsRBian1, out hv_CropRow1, out hv_CropColumn1, 
            out hv_CropRow2, out hv_Column2);
        ho_SmallImage.Dispose();
        // SmallImage has its own origin at (CropRow1, CropColumn1). Every region used with it is
        // shifted by the negative origin: a component pixel at row 820, column 1340 with an origin
        // of 800, 1300 becomes row 20, column 40.
        HOperatorSet.CropRectangle1(ho_Image1, out ho_SmallImage, hv_CropRow1, hv_CropColumn1, 
            hv_CropRow2, hv_Column2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallImageMinu.Dispose();
        HOperatorSet.MoveRegion(ho_DilDilInsR, out ho_SmallImageMinu, -hv_CropRow1, 
            -hv_CropColumn1);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallSelPian.Dispose();
        // The shifted component is used twice: for the orientation that turns every probe, and as
        // the source of the column slices that place the probes.
        HOperatorSet.MoveRegion(ho_SelPian, out ho_SmallSelPian, -hv_CropRow1, -hv_CropColumn1);
        }
        ho_GrayOpeningRect.Dispose();
        // A gray opening with a mask 5 rows high and 1 column wide removes bright structures
        // thinner than 5 rows and keeps wider ones. Since the opening never exceeds the original,
        // subtracting it with factor 1 and offset 128 gives values of 128 or more. A pixel of 200
        // whose opening is 185 becomes 143.
        HOperatorSet.GrayOpeningRect(ho_SmallImage, out ho_GrayOpeningRect, 5, 1);
        ho_SubImage.Dispose();
        HOperatorSet.SubImage(ho_SmallImage, ho_GrayOpeningRect, out ho_SubImage, 1, 
            128);
        ho_Region.Dispose();
        // Seeds are pixels at least 9 above their opening (137 or more). Each seed is grown 5
        // columns and 1 row each way, then intersected with the weaker set at least 7 above (135
        // or more), so weaker pixels survive only next to a seed. The example value 143 passes
        // both thresholds.
        HOperatorSet.Threshold(ho_SubImage, out ho_Region, 137, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 11, 3);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region1, 135, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_DilMeaBian.Dispose();
        // The mask from the corner's column span, padded by one more row each way, limits the
        // bright structure to pixels over the selected component within that span.
        HOperatorSet.DilationRectangle1(ho_SmallImageMinu, out ho_DilMeaBian, 1, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_DilMeaBian, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        // An opening of 5 by 1 drops horizontal runs shorter than 5 columns. A closing of 10 by 3
        // then bridges small breaks along the structure, and pieces narrower than 12 columns are
        // discarded.
        HOperatorSet.OpeningRectangle1(ho_Region, out ho_Region1, 5, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region1, out ExpTmpOutVar_0, 10, 3);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Region1, out ExpTmpOutVar_0);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Region1, out ExpTmpOutVar_0, "width", "and", 12, 
            99999);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        ho_UnionSelected_Edges_MeaBian.Dispose();
        // The surviving pieces are merged, so AreaCenter returns one area and one centroid.
        // RowCenter and ColCenter, in crop coordinates, are this corner's reference point. An
        // empty result gives area 0, which skips all the probe work below.
        HOperatorSet.Union1(ho_Region1, out ho_UnionSelected_Edges_MeaBian);
        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColCenter.Dispose();
        HOperatorSet.AreaCenter(ho_UnionSelected_Edges_MeaBian, out hv_Area, out hv_RowCenter, 
            out hv_ColCenter);
        ho_MeaCross.Dispose();
        // The cross marks the centroid for display only.
        HOperatorSet.GenCrossContourXld(out ho_MeaCross, hv_RowCenter, hv_ColCenter, 
            6, hv_o_Angle);
        //区域内最小外接矩形
        hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Phi2.Dispose(); hv_Length12.Dispose(); hv_Length2.Dispose();
        // Phi2, the orientation of the smallest rotated rectangle around the shifted component,
        // gives the component's long-axis direction. Each probe is turned 90 degrees from it, so
        // its profile runs across the component.
        HOperatorSet.SmallestRectangle2(ho_SmallSelPian, out hv_Row11, out hv_Column11, 
            out hv_Phi2, out hv_Length12, out hv_Length2);
        hv_Width.Dispose(); hv_Height.Dispose();
        // The crop size is passed to every measure object, which needs the size of the image it is
        // applied to; SubImage has the same size as SmallImage.
        HOperatorSet.GetImageSize(ho_SmallImage, out hv_Width, out hv_Height);
        // Probes run only when this corner found a bright structure. Otherwise its TupDis slot
        // stays 0, and i_RowX/i_ColX keep the values of an earlier corner.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_i_RowX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          // The centroid is moved back by the crop origin into full-image coordinates for the
          // distance block at the end.
          hv_i_RowX = hv_RowCenter+hv_CropRow1;
          }
          hv_i_ColX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_ColX = hv_ColCenter+hv_CropColumn1;
          }
          hv_RowMea1.Dispose();
          // RowMea1 is cleared here and then refilled by AreaCenter, so it holds a value before
          // MeasurePairs runs. The later test on its length therefore depends on that AreaCenter
          // result and not on whether an edge pair was found.
          hv_RowMea1 = new HTuple();
          hv_ColMea1.Dispose();
          hv_ColMea1 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region8.Dispose();
          // Probe 1 is placed by clipping the component to the single column ColCenter+70 over
          // rows 0 to 500. The centroid of that one-column slice is a point on the component 70
          // columns right of the bright centroid.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region8, 0, hv_ColCenter+70, 
              500, hv_ColCenter+70);
          }
          hv_AreaMea.Dispose(); hv_RowMea1.Dispose(); hv_ColMea1.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region8, out hv_AreaMea, out hv_RowMea1, out hv_ColMea1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          // MeaRectangle only shows the probe outline. The measure object built next from the same
          // centre and angle does the work, with a half-length of 11 along the profile and 3
          // across it.
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 4);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          // Nearest-neighbour sampling over a window about 22 by 6 pixels, centred on the probe
          // point and turned to run across the component.
          HOperatorSet.GenMeasureRectangle2(hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          // Edge pairs are searched in the top-hat image with smoothing sigma 1 and minimum
          // amplitude 13, accepting either polarity and returning all pairs. The handle is closed
          // right away, and each later probe creates a fresh one.
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea1 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea1 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter.Dispose();
            // The cross at the refined probe point is drawn along Phi2 and is used only for
            // display.
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter, hv_RowMea1, hv_ColMea1, 
                6, hv_Phi2);
          }
          //显示平行于线条的两条边上的点和显示测量的区域
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Probe 2 is placed the same way, 100 columns right of the bright centroid.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter+100, 
              500, hv_ColCenter+100);
          }
          hv_AreaMea.Dispose(); hv_RowMea2.Dispose(); hv_ColMea2.Dispose();
          // RowMea2 and ColMea2 get the slice centroid here, so probe 2 always offers a point. It
          // is refined only if an edge pair follows.
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowMea2, out hv_ColMea2);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter1.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter1, hv_RowMea2, hv_ColMea2, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Probe 3 sits 50 columns left of the bright centroid, on the other side from probes 1
          // and 2.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter-50, 
              500, hv_ColCenter-50);
          }
          hv_AreaMea.Dispose(); hv_RowProbe3.Dispose(); hv_ColProbe3.Dispose();
          // Here the slice centroid goes to RowProbe3/ColProbe3, and RowMea3 is then cleared.
          // RowMea3 is therefore filled only when MeasurePairs finds a pair at probe 3, and that
          // decides which probe pair yields the offset.
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowProbe3, out hv_ColProbe3);
          hv_RowMea3.Dispose();
          hv_RowMea3 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter2.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter2, hv_RowMea3, hv_ColMea3, 
                6, hv_Phi2);
          }
          // With a pair found at probe 3, the offset uses probes 1 and 3, which lie on both sides
          // of the bright centroid. Otherwise the branch below falls back to probes 1 and 2.
          if ((int)((new HTuple((new HTuple(hv_RowMea3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Both rows are in crop coordinates, so the crop origin cancels out. With RowCenter
            // 40, RowMea1 30.5 and RowMea3 33.5, the mean row is 64/2 = 32 and slot 0 becomes |40
            // - 32| = 8. The inner absolute value only changes the result if the sum is negative.
            hv_TupDis[0] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea3)).TupleAbs())/2.0))).TupleAbs();
            // These calls draw the crop, the centroid cross and the probe crosses into the active
            // window only when a window is open. They change nothing that is computed.
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
          else if ((int)((new HTuple((new HTuple(hv_RowMea2.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Slot 0 from probes 1 and 2, both right of the bright centroid. RowMea1 and RowMea2
            // are filled by AreaCenter, so this branch applies whenever probe 3 found no pair.
            hv_TupDis[0] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea2)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
        }
        // Top-right corner. It uses the same pipeline as the top-left one but writes TupDis slot
        // 1, and its probes are mirrored toward the left at max(ColCenter-70, 40),
        // max(ColCenter-100, 20) and ColCenter+50.
        ho_InsRBian.Dispose();
        HOperatorSet.ZoomRegion(ho_o_Region5, out ho_InsRBian, 2, 2);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_InsRBian1, 211, 411);
        ho_DilInsR1.Dispose();
        HOperatorSet.Intersection(ho_InsRBian1, ho_RegionNZoom, out ho_DilInsR1);
        ho_Conncommain.Dispose();
        HOperatorSet.ClosingRectangle1(ho_DilInsR1, out ho_Conncommain, 21, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Conncommain, out ExpTmpOutVar_0, 11, 1);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Conncommain, out ExpTmpOutVar_0);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Conncommain, out ExpTmpOutVar_0, "width", "and", 
            40, 99999);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Still ascending, so for both top corners i_Num counts candidate components from the top.
        HOperatorSet.SortRegion(ho_Conncommain, out ExpTmpOutVar_0, "first_point", 
            "true", "row");
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        ho_SelPian.Dispose();
        // An out-of-range i_Num here is absorbed by the inner catch. Slot 0 of TupDis is already
        // written, but the median and maximum are never stored, so the output stays at six zeros.
        HOperatorSet.SelectObj(ho_Conncommain, out ho_SelPian, hv_i_Num);
        ho_DilSelPian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_DilSelPian, 251, 1);
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 91, 511);
        ho_InsRBian2.Dispose();
        HOperatorSet.Intersection(ho_DilSelPian, ho_DilInsRBian, out ho_InsRBian2);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_SelPian, ho_InsRBian2, out ExpTmpOutVar_0);
        ho_SelPian.Dispose();
        ho_SelPian = ExpTmpOutVar_0;
        }
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 1, 511);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_DilInsRBian, ho_SelPian, out ExpTmpOutVar_0);
        ho_DilInsRBian.Dispose();
        ho_DilInsRBian = ExpTmpOutVar_0;
        }
        ho_DilDilInsR.Dispose();
        HOperatorSet.DilationRectangle1(ho_DilInsRBian, out ho_DilDilInsR, 1, 11);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_InsRBian1, 11, 31);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_InsRBian1, ho_Image1, out ExpTmpOutVar_0);
        ho_InsRBian1.Dispose();
        ho_InsRBian1 = ExpTmpOutVar_0;
        }
        hv_CropRow1.Dispose(); hv_CropColumn1.Dispose(); hv_CropRow2.Dispose(); hv_Column2.Dispose();
        HOperatorSet.SmallestRectangle1(ho_InsRBian1, out hv_CropRow1, out hv_CropColumn1, 
            out hv_CropRow2, out hv_Column2);
        ho_SmallImage.Dispose();
        // Each corner computes its own crop from its own component. The crop image, top-hat image
        // and shifted regions of the previous corner are disposed and replaced, so no image or
        // region carries over between corners.
        HOperatorSet.CropRectangle1(ho_Image1, out ho_SmallImage, hv_CropRow1, hv_CropColumn1, 
            hv_CropRow2, hv_Column2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallImageMinu.Dispose();
        HOperatorSet.MoveRegion(ho_DilDilInsR, out ho_SmallImageMinu, -hv_CropRow1, 
            -hv_CropColumn1);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallSelPian.Dispose();
        HOperatorSet.MoveRegion(ho_SelPian, out ho_SmallSelPian, -hv_CropRow1, -hv_CropColumn1);
        }
        ho_GrayOpeningRect.Dispose();
        // This is the same top-hat and two-threshold extraction as in the first corner. The sizes
        // and thresholds are repeated literals, so a change has to be made in all four corners to
        // keep them alike.
        HOperatorSet.GrayOpeningRect(ho_SmallImage, out ho_GrayOpeningRect, 5, 1);
        ho_SubImage.Dispose();
        HOperatorSet.SubImage(ho_SmallImage, ho_GrayOpeningRect, out ho_SubImage, 1, 
            128);
        ho_Region.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region, 137, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 11, 3);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region1, 135, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_DilMeaBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SmallImageMinu, out ho_DilMeaBian, 1, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_DilMeaBian, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region, out ho_Region1, 5, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region1, out ExpTmpOutVar_0, 10, 3);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Region1, out ExpTmpOutVar_0);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Region1, out ExpTmpOutVar_0, "width", "and", 12, 
            99999);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        ho_UnionSelected_Edges_MeaBian.Dispose();
        HOperatorSet.Union1(ho_Region1, out ho_UnionSelected_Edges_MeaBian);
        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColCenter.Dispose();
        HOperatorSet.AreaCenter(ho_UnionSelected_Edges_MeaBian, out hv_Area, out hv_RowCenter, 
            out hv_ColCenter);
        ho_MeaCross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MeaCross, hv_RowCenter, hv_ColCenter, 
            6, hv_o_Angle);
        hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Phi2.Dispose(); hv_Length12.Dispose(); hv_Length2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_SmallSelPian, out hv_Row11, out hv_Column11, 
            out hv_Phi2, out hv_Length12, out hv_Length2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_SmallImage, out hv_Width, out hv_Height);
        // Probe work for the top-right corner runs only when its bright structure has a positive
        // area.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_i_RowX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_RowX = hv_RowCenter+hv_CropRow1;
          }
          hv_i_ColX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_ColX = hv_ColCenter+hv_CropColumn1;
          }
          hv_RowMea1.Dispose();
          hv_RowMea1 = new HTuple();
          hv_ColMea1.Dispose();
          hv_ColMea1 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region8.Dispose();
          // Probe 1 for the right-hand corners lies 70 columns left of the bright centroid but
          // never left of crop column 40. ColCenter 60 gives max(-10, 40) = 40, and ColCenter 150
          // gives 80.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region8, 0, ((hv_ColCenter-70)).TupleMax2(
              40), 500, ((hv_ColCenter-70)).TupleMax2(40));
          }
          hv_AreaMea.Dispose(); hv_RowMea1.Dispose(); hv_ColMea1.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region8, out hv_AreaMea, out hv_RowMea1, out hv_ColMea1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 4);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea1 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea1 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter, hv_RowMea1, hv_ColMea1, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Probe 2 lies 100 columns left of the bright centroid, with a floor at crop column 20.
          // ColCenter 60 gives max(-40, 20) = 20, and ColCenter 150 gives 50.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, ((hv_ColCenter-100)).TupleMax2(
              20), 500, ((hv_ColCenter-100)).TupleMax2(20));
          }
          hv_AreaMea.Dispose(); hv_RowMea2.Dispose(); hv_ColMea2.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowMea2, out hv_ColMea2);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter1.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter1, hv_RowMea2, hv_ColMea2, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Probe 3 is mirrored to the right, 50 columns past the bright centroid. As in the first
          // corner, it is the only probe whose row tuple can stay empty.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter+50, 
              500, hv_ColCenter+50);
          }
          hv_AreaMea.Dispose(); hv_RowProbe3.Dispose(); hv_ColProbe3.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowProbe3, out hv_ColProbe3);
          hv_RowMea3.Dispose();
          hv_RowMea3 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter2.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter2, hv_RowMea3, hv_ColMea3, 
                6, hv_Phi2);
          }
          if ((int)((new HTuple((new HTuple(hv_RowMea3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // TupDis slot 1 is chosen the same way: probes 1 and 3 when probe 3 found a pair,
            // otherwise probes 1 and 2.
            hv_TupDis[1] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea3)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
          else if ((int)((new HTuple((new HTuple(hv_RowMea2.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Fallback for slot 1 using probes 1 and 2, both of which lie left of the bright
            // centroid in this corner.
            hv_TupDis[1] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea2)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
        }
        ho_InsRBian.Dispose();
        // Bottom-right corner, taken from the fourth window before the bottom-left one. It writes
        // TupDis slot 2 and uses the right-hand probe offsets with their floors at columns 40 and
        // 20.
        HOperatorSet.ZoomRegion(ho_o_Region7, out ho_InsRBian, 2, 2);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_InsRBian1, 211, 411);
        ho_DilInsR1.Dispose();
        HOperatorSet.Intersection(ho_InsRBian1, ho_RegionNZoom, out ho_DilInsR1);
        ho_Conncommain.Dispose();
        HOperatorSet.ClosingRectangle1(ho_DilInsR1, out ho_Conncommain, 21, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Conncommain, out ExpTmpOutVar_0, 11, 1);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Conncommain, out ExpTmpOutVar_0);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Conncommain, out ExpTmpOutVar_0, "width", "and", 
            40, 99999);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Descending sort by first-point row. For the bottom corners, i_Num = 1 picks the
        // candidate whose first point is lowest, and i_Num = 2 the next one up.
        HOperatorSet.SortRegion(ho_Conncommain, out ExpTmpOutVar_0, "first_point", 
            "false", "row");
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        ho_SelPian.Dispose();
        // Same selection rule as in the top corners. An index past the candidate count ends all
        // remaining corner work through the inner catch.
        HOperatorSet.SelectObj(ho_Conncommain, out ho_SelPian, hv_i_Num);
        ho_DilSelPian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_DilSelPian, 251, 1);
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 91, 511);
        ho_InsRBian2.Dispose();
        HOperatorSet.Intersection(ho_DilSelPian, ho_DilInsRBian, out ho_InsRBian2);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_SelPian, ho_InsRBian2, out ExpTmpOutVar_0);
        ho_SelPian.Dispose();
        ho_SelPian = ExpTmpOutVar_0;
        }
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 1, 511);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_DilInsRBian, ho_SelPian, out ExpTmpOutVar_0);
        ho_DilInsRBian.Dispose();
        ho_DilInsRBian = ExpTmpOutVar_0;
        }
        ho_DilDilInsR.Dispose();
        HOperatorSet.DilationRectangle1(ho_DilInsRBian, out ho_DilDilInsR, 1, 11);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_InsRBian1, 11, 31);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_InsRBian1, ho_Image1, out ExpTmpOutVar_0);
        ho_InsRBian1.Dispose();
        ho_InsRBian1 = ExpTmpOutVar_0;
        }
        hv_CropRow1.Dispose(); hv_CropColumn1.Dispose(); hv_CropRow2.Dispose(); hv_Column2.Dispose();
        HOperatorSet.SmallestRectangle1(ho_InsRBian1, out hv_CropRow1, out hv_CropColumn1, 
            out hv_CropRow2, out hv_Column2);
        ho_SmallImage.Dispose();
        // The crop origin differs from corner to corner. RowCenter and the probe rows are compared
        // only within one corner, so each offset is measured against a single origin.
        HOperatorSet.CropRectangle1(ho_Image1, out ho_SmallImage, hv_CropRow1, hv_CropColumn1, 
            hv_CropRow2, hv_Column2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallImageMinu.Dispose();
        HOperatorSet.MoveRegion(ho_DilDilInsR, out ho_SmallImageMinu, -hv_CropRow1, 
            -hv_CropColumn1);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallSelPian.Dispose();
        HOperatorSet.MoveRegion(ho_SelPian, out ho_SmallSelPian, -hv_CropRow1, -hv_CropColumn1);
        }
        ho_GrayOpeningRect.Dispose();
        HOperatorSet.GrayOpeningRect(ho_SmallImage, out ho_GrayOpeningRect, 5, 1);
        ho_SubImage.Dispose();
        HOperatorSet.SubImage(ho_SmallImage, ho_GrayOpeningRect, out ho_SubImage, 1, 
            128);
        ho_Region.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region, 137, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 11, 3);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region1, 135, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_DilMeaBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SmallImageMinu, out ho_DilMeaBian, 1, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_DilMeaBian, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region, out ho_Region1, 5, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region1, out ExpTmpOutVar_0, 10, 3);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Region1, out ExpTmpOutVar_0);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Region1, out ExpTmpOutVar_0, "width", "and", 12, 
            99999);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        ho_UnionSelected_Edges_MeaBian.Dispose();
        HOperatorSet.Union1(ho_Region1, out ho_UnionSelected_Edges_MeaBian);
        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColCenter.Dispose();
        HOperatorSet.AreaCenter(ho_UnionSelected_Edges_MeaBian, out hv_Area, out hv_RowCenter, 
            out hv_ColCenter);
        ho_MeaCross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MeaCross, hv_RowCenter, hv_ColCenter, 
            6, hv_o_Angle);
        hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Phi2.Dispose(); hv_Length12.Dispose(); hv_Length2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_SmallSelPian, out hv_Row11, out hv_Column11, 
            out hv_Phi2, out hv_Length12, out hv_Length2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_SmallImage, out hv_Width, out hv_Height);
        // Probe work for the bottom-right corner runs only when its bright structure has a
        // positive area.
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_i_RowX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_RowX = hv_RowCenter+hv_CropRow1;
          }
          hv_i_ColX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_ColX = hv_ColCenter+hv_CropColumn1;
          }
          hv_RowMea1.Dispose();
          hv_RowMea1 = new HTuple();
          hv_ColMea1.Dispose();
          hv_ColMea1 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region8.Dispose();
          // Same clamped probe 1 as in the top-right corner: 70 columns left of the centroid, but
          // no further left than column 40.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region8, 0, ((hv_ColCenter-70)).TupleMax2(
              40), 500, ((hv_ColCenter-70)).TupleMax2(40));
          }
          hv_AreaMea.Dispose(); hv_RowMea1.Dispose(); hv_ColMea1.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region8, out hv_AreaMea, out hv_RowMea1, out hv_ColMea1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 4);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea1 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea1 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter, hv_RowMea1, hv_ColMea1, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Same clamped probe 2: 100 columns left of the centroid, but no further left than
          // column 20.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, ((hv_ColCenter-100)).TupleMax2(
              20), 500, ((hv_ColCenter-100)).TupleMax2(20));
          }
          hv_AreaMea.Dispose(); hv_RowMea2.Dispose(); hv_ColMea2.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowMea2, out hv_ColMea2);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter1.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter1, hv_RowMea2, hv_ColMea2, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter+50, 
              500, hv_ColCenter+50);
          }
          hv_AreaMea.Dispose(); hv_RowProbe3.Dispose(); hv_ColProbe3.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowProbe3, out hv_ColProbe3);
          hv_RowMea3.Dispose();
          hv_RowMea3 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter2.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter2, hv_RowMea3, hv_ColMea3, 
                6, hv_Phi2);
          }
          if ((int)((new HTuple((new HTuple(hv_RowMea3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Result for TupDis slot 2, from probes 1 and 3.
            hv_TupDis[2] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea3)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
          else if ((int)((new HTuple((new HTuple(hv_RowMea2.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Fallback for slot 2 from probes 1 and 2.
            hv_TupDis[2] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea2)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
        }
        ho_InsRBian.Dispose();
        // Bottom-left corner, taken from the third window and processed last. It writes TupDis
        // slot 3 and uses the top-left probe offsets ColCenter+70, ColCenter+100 and ColCenter-50.
        HOperatorSet.ZoomRegion(ho_o_Region6, out ho_InsRBian, 2, 2);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_InsRBian1, 211, 411);
        ho_DilInsR1.Dispose();
        HOperatorSet.Intersection(ho_InsRBian1, ho_RegionNZoom, out ho_DilInsR1);
        ho_Conncommain.Dispose();
        HOperatorSet.ClosingRectangle1(ho_DilInsR1, out ho_Conncommain, 21, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.OpeningRectangle1(ho_Conncommain, out ExpTmpOutVar_0, 11, 1);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Conncommain, out ExpTmpOutVar_0);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Conncommain, out ExpTmpOutVar_0, "width", "and", 
            40, 99999);
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Descending again, so i_Num counts from the bottom, as in the bottom-right corner.
        HOperatorSet.SortRegion(ho_Conncommain, out ExpTmpOutVar_0, "first_point", 
            "false", "row");
        ho_Conncommain.Dispose();
        ho_Conncommain = ExpTmpOutVar_0;
        }
        ho_SelPian.Dispose();
        HOperatorSet.SelectObj(ho_Conncommain, out ho_SelPian, hv_i_Num);
        ho_DilSelPian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_DilSelPian, 251, 1);
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 91, 511);
        ho_InsRBian2.Dispose();
        HOperatorSet.Intersection(ho_DilSelPian, ho_DilInsRBian, out ho_InsRBian2);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union2(ho_SelPian, ho_InsRBian2, out ExpTmpOutVar_0);
        ho_SelPian.Dispose();
        ho_SelPian = ExpTmpOutVar_0;
        }
        ho_DilInsRBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_InsRBian, out ho_DilInsRBian, 1, 511);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_DilInsRBian, ho_SelPian, out ExpTmpOutVar_0);
        ho_DilInsRBian.Dispose();
        ho_DilInsRBian = ExpTmpOutVar_0;
        }
        ho_DilDilInsR.Dispose();
        HOperatorSet.DilationRectangle1(ho_DilInsRBian, out ho_DilDilInsR, 1, 11);
        ho_InsRBian1.Dispose();
        HOperatorSet.DilationRectangle1(ho_SelPian, out ho_InsRBian1, 11, 31);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_InsRBian1, ho_Image1, out ExpTmpOutVar_0);
        ho_InsRBian1.Dispose();
        ho_InsRBian1 = ExpTmpOutVar_0;
        }
        hv_CropRow1.Dispose(); hv_CropColumn1.Dispose(); hv_CropRow2.Dispose(); hv_Column2.Dispose();
        HOperatorSet.SmallestRectangle1(ho_InsRBian1, out hv_CropRow1, out hv_CropColumn1, 
            out hv_CropRow2, out hv_Column2);
        ho_SmallImage.Dispose();
        HOperatorSet.CropRectangle1(ho_Image1, out ho_SmallImage, hv_CropRow1, hv_CropColumn1, 
            hv_CropRow2, hv_Column2);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallImageMinu.Dispose();
        HOperatorSet.MoveRegion(ho_DilDilInsR, out ho_SmallImageMinu, -hv_CropRow1, 
            -hv_CropColumn1);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
        ho_SmallSelPian.Dispose();
        HOperatorSet.MoveRegion(ho_SelPian, out ho_SmallSelPian, -hv_CropRow1, -hv_CropColumn1);
        }
        ho_GrayOpeningRect.Dispose();
        HOperatorSet.GrayOpeningRect(ho_SmallImage, out ho_GrayOpeningRect, 5, 1);
        ho_SubImage.Dispose();
        HOperatorSet.SubImage(ho_SmallImage, ho_GrayOpeningRect, out ho_SubImage, 1, 
            128);
        ho_Region.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region, 137, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_Region, out ExpTmpOutVar_0, 11, 3);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.Threshold(ho_SubImage, out ho_Region1, 135, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_Region1, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_DilMeaBian.Dispose();
        HOperatorSet.DilationRectangle1(ho_SmallImageMinu, out ho_DilMeaBian, 1, 3);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Region, ho_DilMeaBian, out ExpTmpOutVar_0);
        ho_Region.Dispose();
        ho_Region = ExpTmpOutVar_0;
        }
        ho_Region1.Dispose();
        HOperatorSet.OpeningRectangle1(ho_Region, out ho_Region1, 5, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingRectangle1(ho_Region1, out ExpTmpOutVar_0, 10, 3);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Region1, out ExpTmpOutVar_0);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Region1, out ExpTmpOutVar_0, "width", "and", 12, 
            99999);
        ho_Region1.Dispose();
        ho_Region1 = ExpTmpOutVar_0;
        }
        ho_UnionSelected_Edges_MeaBian.Dispose();
        HOperatorSet.Union1(ho_Region1, out ho_UnionSelected_Edges_MeaBian);
        hv_Area.Dispose(); hv_RowCenter.Dispose(); hv_ColCenter.Dispose();
        HOperatorSet.AreaCenter(ho_UnionSelected_Edges_MeaBian, out hv_Area, out hv_RowCenter, 
            out hv_ColCenter);
        ho_MeaCross.Dispose();
        HOperatorSet.GenCrossContourXld(out ho_MeaCross, hv_RowCenter, hv_ColCenter, 
            6, hv_o_Angle);
        hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Phi2.Dispose(); hv_Length12.Dispose(); hv_Length2.Dispose();
        HOperatorSet.SmallestRectangle2(ho_SmallSelPian, out hv_Row11, out hv_Column11, 
            out hv_Phi2, out hv_Length12, out hv_Length2);
        hv_Width.Dispose(); hv_Height.Dispose();
        HOperatorSet.GetImageSize(ho_SmallImage, out hv_Width, out hv_Height);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
          hv_i_RowX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_RowX = hv_RowCenter+hv_CropRow1;
          }
          hv_i_ColX.Dispose();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_i_ColX = hv_ColCenter+hv_CropColumn1;
          }
          hv_RowMea1.Dispose();
          hv_RowMea1 = new HTuple();
          hv_ColMea1.Dispose();
          hv_ColMea1 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region8.Dispose();
          // As in the top-left corner, the right-hand probe columns have no clamp. ColCenter 60
          // puts probe 1 at column 130 and probe 2 at column 160.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region8, 0, hv_ColCenter+70, 
              500, hv_ColCenter+70);
          }
          hv_AreaMea.Dispose(); hv_RowMea1.Dispose(); hv_ColMea1.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region8, out hv_AreaMea, out hv_RowMea1, out hv_ColMea1);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 4);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea1, hv_ColMea1, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea1 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea1.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea1 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter, hv_RowMea1, hv_ColMea1, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter+100, 
              500, hv_ColCenter+100);
          }
          hv_AreaMea.Dispose(); hv_RowMea2.Dispose(); hv_ColMea2.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowMea2, out hv_ColMea2);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowMea2, hv_ColMea2, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea2 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea2.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea2 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter1.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter1, hv_RowMea2, hv_ColMea2, 
                6, hv_Phi2);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_o_Region9.Dispose();
          // Probe 3 at ColCenter-50. With ColCenter 60 this is crop column 10.
          HOperatorSet.ClipRegion(ho_SmallSelPian, out ho_o_Region9, 0, hv_ColCenter-50, 
              500, hv_ColCenter-50);
          }
          hv_AreaMea.Dispose(); hv_RowProbe3.Dispose(); hv_ColProbe3.Dispose();
          HOperatorSet.AreaCenter(ho_o_Region9, out hv_AreaMea, out hv_RowProbe3, out hv_ColProbe3);
          hv_RowMea3.Dispose();
          hv_RowMea3 = new HTuple();
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          ho_MeaRectangle.Dispose();
          HOperatorSet.GenRectangle2(out ho_MeaRectangle, hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3);
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
          hv_MeasureHandle.Dispose();
          HOperatorSet.GenMeasureRectangle2(hv_RowProbe3, hv_ColProbe3, hv_Phi2+((new HTuple(90)).TupleRad()
              ), 11, 3, hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_RowEdgeFirst.Dispose(); hv_ColumnEdgeFirst.Dispose(); hv_AmplitudeFirst.Dispose(); hv_RowEdgeSecond.Dispose();
          hv_ColumnEdgeSecond.Dispose(); hv_AmplitudeSecond.Dispose(); hv_IntraDistance.Dispose(); hv_InterDistance.Dispose();
          HOperatorSet.MeasurePairs(ho_SubImage, hv_MeasureHandle, 1, 13, "all", "all", 
              out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst, out hv_RowEdgeSecond, 
              out hv_ColumnEdgeSecond, out hv_AmplitudeSecond, out hv_IntraDistance, out hv_InterDistance);
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength())).TupleGreater(
              0))) != 0)
          {
            hv_RowMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_RowMea3 = ((hv_RowEdgeFirst.TupleSelect(0))+(hv_RowEdgeSecond.TupleSelect(0)))/2.0;
            }
            hv_ColMea3.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
            hv_ColMea3 = ((hv_ColumnEdgeFirst.TupleSelect(0))+(hv_ColumnEdgeSecond.TupleSelect(0)))/2.0;
            }
            ho_ZhuDuanCenter2.Dispose();
            HOperatorSet.GenCrossContourXld(out ho_ZhuDuanCenter2, hv_RowMea3, hv_ColMea3, 
                6, hv_Phi2);
          }
          if ((int)((new HTuple((new HTuple(hv_RowMea3.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Result for TupDis slot 3, from probes 1 and 3.
            hv_TupDis[3] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea3)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
          else if ((int)((new HTuple((new HTuple(hv_RowMea2.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowMea1.TupleLength())).TupleGreater(0)))) != 0)
          {
            if (hv_TupDis == null)
              hv_TupDis = new HTuple();
            // Fallback for slot 3 from probes 1 and 2.
            hv_TupDis[3] = ((hv_RowCenter-((((hv_RowMea1+hv_RowMea2)).TupleAbs())/2.0))).TupleAbs();
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_SmallImage, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_MeaCross, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter1, HDevWindowStack.GetActive());
            }
            if (HDevWindowStack.IsOpen())
            {
              HOperatorSet.DispObj(ho_ZhuDuanCenter2, HDevWindowStack.GetActive());
            }
          }
        }
        hv_Median.Dispose();
        // The median and maximum are taken over all four slots, including zeros from corners that
        // found nothing. TupDis [6, 0, 8, 7] has a maximum of 8, and the 0 still takes part in the
        // median.
        HOperatorSet.TupleMedian(hv_TupDis, out hv_Median);
        hv_Max.Dispose();
        HOperatorSet.TupleMax(hv_TupDis, out hv_Max);
        if (hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        // These are the first writes to the output. Any exception absorbed earlier therefore
        // returns the default six zeros.
        hv_o_TupLaserPian[0] = hv_Median;
        if (hv_o_TupLaserPian == null)
          hv_o_TupLaserPian = new HTuple();
        hv_o_TupLaserPian[1] = hv_Max;
        hv_WangDuanDis.Dispose();
        // WangDuanDis collects up to two distances, and its length after the branches below
        // decides which output slots are written.
        hv_WangDuanDis = new HTuple();
        // When all three line points and the bright-structure point are present, two distances are
        // taken. Each runs from a line point to the line through the bright-structure point and
        // L3.
        if ((int)((((new HTuple((new HTuple(hv_RowL1.TupleLength())).TupleGreater(0))).TupleAnd(
            new HTuple((new HTuple(hv_i_RowX.TupleLength())).TupleGreater(0)))).TupleAnd(
            new HTuple((new HTuple(hv_RowL3.TupleLength())).TupleGreater(0)))).TupleAnd(
            new HTuple((new HTuple(hv_RowL2.TupleLength())).TupleGreater(0)))) != 0)
        {
          hv_Distance.Dispose();
          // DistancePl gives the perpendicular distance from point (RowL1, ColL1) to the infinite
          // line through (i_RowX, i_ColX) and (RowL3, ColL3). The point (10, 0) against the line
          // through (0, 0) and (0, 100) gives 10.
          HOperatorSet.DistancePl(hv_RowL1, hv_ColL1, hv_i_RowX, hv_i_ColX, hv_RowL3, 
              hv_ColL3, out hv_Distance);
          if (hv_WangDuanDis == null)
            hv_WangDuanDis = new HTuple();
          hv_WangDuanDis[0] = hv_Distance;
          hv_Distance.Dispose();
          // Second distance, from L2 to the same line, stored in WangDuanDis slot 1.
          HOperatorSet.DistancePl(hv_RowL2, hv_ColL2, hv_i_RowX, hv_i_ColX, hv_RowL3, 
              hv_ColL3, out hv_Distance);
          if (hv_WangDuanDis == null)
            hv_WangDuanDis = new HTuple();
          hv_WangDuanDis[1] = hv_Distance;
        }
        else
        {
          // When some point is missing, each passing test below writes only WangDuanDis slot 0,
          // and a later passing test overwrites an earlier one. At most one distance is left.
          if ((int)(((new HTuple((new HTuple(hv_RowL1.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_i_RowX.TupleLength())).TupleGreater(0)))).TupleAnd(
              new HTuple((new HTuple(hv_RowL3.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            HOperatorSet.DistancePl(hv_RowL1, hv_ColL1, hv_i_RowX, hv_i_ColX, hv_RowL3, 
                hv_ColL3, out hv_Distance);
            if (hv_WangDuanDis == null)
              hv_WangDuanDis = new HTuple();
            hv_WangDuanDis[0] = hv_Distance;
          }
          if ((int)(((new HTuple((new HTuple(hv_RowL2.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_i_RowX.TupleLength())).TupleGreater(0)))).TupleAnd(
              new HTuple((new HTuple(hv_RowL3.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            HOperatorSet.DistancePl(hv_RowL1, hv_ColL1, hv_i_RowX, hv_i_ColX, hv_RowL3, 
                hv_ColL3, out hv_Distance);
            if (hv_WangDuanDis == null)
              hv_WangDuanDis = new HTuple();
            hv_WangDuanDis[0] = hv_Distance;
          }
          if ((int)(((new HTuple((new HTuple(hv_RowL1.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowL2.TupleLength())).TupleGreater(0)))).TupleAnd(
              new HTuple((new HTuple(hv_RowL3.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            // This test needs no bright-structure point: it measures from L3 to the line through
            // L1 and L2.
            HOperatorSet.DistancePl(hv_RowL3, hv_ColL3, hv_RowL1, hv_ColL1, hv_RowL2, 
                hv_ColL2, out hv_Distance);
            if (hv_WangDuanDis == null)
              hv_WangDuanDis = new HTuple();
            hv_WangDuanDis[0] = hv_Distance;
          }
          if ((int)(((new HTuple((new HTuple(hv_RowL1.TupleLength())).TupleGreater(0))).TupleAnd(
              new HTuple((new HTuple(hv_RowL2.TupleLength())).TupleGreater(0)))).TupleAnd(
              new HTuple((new HTuple(hv_i_RowX.TupleLength())).TupleGreater(0)))) != 0)
          {
            hv_Distance.Dispose();
            // Distance from the bright-structure point to the line through L1 and L2. Being the
            // last test, it wins whenever it applies.
            HOperatorSet.DistancePl(hv_i_RowX, hv_i_ColX, hv_RowL1, hv_ColL1, hv_RowL2, 
                hv_ColL2, out hv_Distance);
            if (hv_WangDuanDis == null)
              hv_WangDuanDis = new HTuple();
            hv_WangDuanDis[0] = hv_Distance;
          }
        }
        // Two distances fill output slots 2 and 3, and one distance fills slot 2 only.
        if ((int)(new HTuple((new HTuple(hv_WangDuanDis.TupleLength())).TupleEqual(2))) != 0)
        {
          if (hv_o_TupLaserPian == null)
            hv_o_TupLaserPian = new HTuple();
          hv_o_TupLaserPian[2] = hv_WangDuanDis.TupleSelect(0);
          if (hv_o_TupLaserPian == null)
            hv_o_TupLaserPian = new HTuple();
          hv_o_TupLaserPian[3] = hv_WangDuanDis.TupleSelect(1);
        }
        else if ((int)(new HTuple((new HTuple(hv_WangDuanDis.TupleLength())).TupleEqual(
            1))) != 0)
        {
          if (hv_o_TupLaserPian == null)
            hv_o_TupLaserPian = new HTuple();
          hv_o_TupLaserPian[2] = hv_WangDuanDis.TupleSelect(0);
        }
        else
        {
          if (hv_o_TupLaserPian == null)
            hv_o_TupLaserPian = new HTuple();
          // With no distance, slot 2 is set to 0 explicitly, and slot 3 keeps its initial 0.
          hv_o_TupLaserPian[2] = 0;
        }
      }
      catch (HalconException HDevExpDefaultException1)
      {
        // The exception is kept in hv_Exception and not rethrown. Execution continues with the
        // disposal below and a normal return, carrying whatever output slots were written before
        // the failure.
        HDevExpDefaultException1.ToHTuple(out hv_Exception);
      }
      // Normal exit: every local image, region and contour is disposed. hv_o_TupLaserPian is not,
      // since it goes to the caller.
      ho_Image1.Dispose();
      ho_RegionNZoom.Dispose();
      ho_DianJiP.Dispose();
      ho_RegJoin.Dispose();
      ho_o_Region.Dispose();
      ho_o_Region1.Dispose();
      ho_o_Region4.Dispose();
      ho_o_Region5.Dispose();
      ho_o_Region6.Dispose();
      ho_o_Region7.Dispose();
      ho_InsRBian.Dispose();
      ho_InsRBian1.Dispose();
      ho_DilInsR1.Dispose();
      ho_Conncommain.Dispose();
      ho_SelPian.Dispose();
      ho_DilSelPian.Dispose();
      ho_DilInsRBian.Dispose();
      ho_InsRBian2.Dispose();
      ho_DilDilInsR.Dispose();
      ho_SmallImage.Dispose();
      ho_SmallImageMinu.Dispose();
      ho_SmallSelPian.Dispose();
      ho_GrayOpeningRect.Dispose();
      ho_SubImage.Dispose();
      ho_Region.Dispose();
      ho_Region1.Dispose();
      ho_DilMeaBian.Dispose();
      ho_UnionSelected_Edges_MeaBian.Dispose();
      ho_MeaCross.Dispose();
      ho_o_Region8.Dispose();
      ho_MeaRectangle.Dispose();
      ho_ZhuDuanCenter.Dispose();
      ho_o_Region9.Dispose();
      ho_ZhuDuanCenter1.Dispose();
      ho_ZhuDuanCenter2.Dispose();

      // Control tuples are disposed as well. The measure handles were already closed after each
      // MeasurePairs call, so disposing hv_MeasureHandle only releases the tuple.
      hv_RowL1.Dispose();
      hv_ColL1.Dispose();
      hv_RowL2.Dispose();
      hv_ColL2.Dispose();
      hv_RowL3.Dispose();
      hv_ColL3.Dispose();
      hv_i_RowX.Dispose();
      hv_i_ColX.Dispose();
      hv_o_Angle.Dispose();
      hv_TupDis.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_CropRow1.Dispose();
      hv_CropColumn1.Dispose();
      hv_CropRow2.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColCenter.Dispose();
      hv_Row11.Dispose();
      hv_Column11.Dispose();
      hv_Phi2.Dispose();
      hv_Length12.Dispose();
      hv_Length2.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_RowMea1.Dispose();
      hv_ColMea1.Dispose();
      hv_AreaMea.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowMea2.Dispose();
      hv_ColMea2.Dispose();
      hv_RowMea3.Dispose();
      hv_ColMea3.Dispose();
      hv_Median.Dispose();
      hv_Max.Dispose();
      hv_WangDuanDis.Dispose();
      hv_Distance.Dispose();
      hv_Exception.Dispose();
      hv_RowProbe3.Dispose();
      hv_ColProbe3.Dispose();

      // The normal path ends here, so the outer catch below runs only for exceptions raised
      // outside the inner try.
      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Reached by a HalconException from the setup steps outside the inner try, namely creating
      // the default output, reading channel 1 or scaling i_RegionH, or from the disposal steps.
      // Every local is released before the exception is rethrown.
      ho_Image1.Dispose();
      ho_RegionNZoom.Dispose();
      ho_DianJiP.Dispose();
      ho_RegJoin.Dispose();
      ho_o_Region.Dispose();
      ho_o_Region1.Dispose();
      ho_o_Region4.Dispose();
      ho_o_Region5.Dispose();
      ho_o_Region6.Dispose();
      ho_o_Region7.Dispose();
      ho_InsRBian.Dispose();
      ho_InsRBian1.Dispose();
      ho_DilInsR1.Dispose();
      ho_Conncommain.Dispose();
      ho_SelPian.Dispose();
      ho_DilSelPian.Dispose();
      ho_DilInsRBian.Dispose();
      ho_InsRBian2.Dispose();
      ho_DilDilInsR.Dispose();
      ho_SmallImage.Dispose();
      ho_SmallImageMinu.Dispose();
      ho_SmallSelPian.Dispose();
      ho_GrayOpeningRect.Dispose();
      ho_SubImage.Dispose();
      ho_Region.Dispose();
      ho_Region1.Dispose();
      ho_DilMeaBian.Dispose();
      ho_UnionSelected_Edges_MeaBian.Dispose();
      ho_MeaCross.Dispose();
      ho_o_Region8.Dispose();
      ho_MeaRectangle.Dispose();
      ho_ZhuDuanCenter.Dispose();
      ho_o_Region9.Dispose();
      ho_ZhuDuanCenter1.Dispose();
      ho_ZhuDuanCenter2.Dispose();

      hv_RowL1.Dispose();
      hv_ColL1.Dispose();
      hv_RowL2.Dispose();
      hv_ColL2.Dispose();
      hv_RowL3.Dispose();
      hv_ColL3.Dispose();
      hv_i_RowX.Dispose();
      hv_i_ColX.Dispose();
      hv_o_Angle.Dispose();
      hv_TupDis.Dispose();
      hv_Row1.Dispose();
      hv_Column1.Dispose();
      hv_Row2.Dispose();
      hv_Column2.Dispose();
      hv_CropRow1.Dispose();
      hv_CropColumn1.Dispose();
      hv_CropRow2.Dispose();
      hv_Area.Dispose();
      hv_RowCenter.Dispose();
      hv_ColCenter.Dispose();
      hv_Row11.Dispose();
      hv_Column11.Dispose();
      hv_Phi2.Dispose();
      hv_Length12.Dispose();
      hv_Length2.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_RowMea1.Dispose();
      hv_ColMea1.Dispose();
      hv_AreaMea.Dispose();
      hv_MeasureHandle.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_AmplitudeSecond.Dispose();
      hv_IntraDistance.Dispose();
      hv_InterDistance.Dispose();
      hv_RowMea2.Dispose();
      hv_ColMea2.Dispose();
      hv_RowMea3.Dispose();
      hv_ColMea3.Dispose();
      hv_Median.Dispose();
      hv_Max.Dispose();
      hv_WangDuanDis.Dispose();
      hv_Distance.Dispose();
      hv_Exception.Dispose();
      hv_RowProbe3.Dispose();
      hv_ColProbe3.Dispose();

      // The caller receives the original HalconException, and no outputs beyond the default tuple
      // are set on this path.
      throw HDevExpDefaultException;
    }
  }

}
