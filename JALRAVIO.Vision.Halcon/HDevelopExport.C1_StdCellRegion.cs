/*
 * Finds a cell region in a gray image, together with its four bounding edge lines, its corner
 * coordinates, the corner areas cut away from it, and a region of suspected breaks. A column ROI
 * is chosen first, from the image shape and the first TCellSize value. The belt is then either
 * synthesized from fixed fractions of the image, when the given belt is nearly empty, or refined
 * against dark horizontal and vertical lines. The resulting edge modes pick one of two paths: a
 * threshold path through CR_CellRegionLines_COPY_1 and CR_CornorRemove, or a chip-edge path
 * through C1_ChipEdgeLines and corner removal. Both paths collect break candidates into
 * RegCellBreak4. The values returned by ExpGetGlobalVar_AOIType and the global parameter lists
 * steer several branches, and the synthesized-belt branch writes files to the working directory.
 */
using HalconDotNet;

public partial class HDevelopExport
{
	/// <summary>
	/// Takes a gray image and a belt region and returns its results through out parameters: the
	/// cell region, the corner difference, the break candidates, four edge lines, and the corner
	/// rows and columns. MeanDiameter chooses between small-corner and corner-patch handling.
	/// EdgeModeV and EdgeModeH are copied and may be overridden. TCellSize element 0 places the
	/// ROI, and its maximum sizes the synthetic belt. RowCorner and ColCorner stay empty unless one
	/// of the line-fitting helpers runs.
	/// </summary>
	public void C1_StdCellRegion (HObject ho_GrayImage, HObject ho_RegionBelt, 
		out HObject ho_StdCellRegion, out HObject ho_StdCornerDiff, out HObject ho_RegCellBreak4, 
		out HObject ho_o_LineL, out HObject ho_o_LineU, out HObject ho_o_LineR, out HObject ho_o_LineD, 
		HTuple hv_MeanDiameter, HTuple hv_ColorMode, HTuple hv_EdgeModeV, HTuple hv_EdgeModeH, 
		HTuple hv_TCellSize, out HTuple hv_RowCorner, out HTuple hv_ColCorner)
	{



		// Local iconic variables 

		HObject ho_RegionROI = null, ho_RegionLine = null, ho_RegionLineDilation = null;
		// These locals hold intermediate regions for each stage. Several names are reused later
		// for unrelated results (RegionDark, RegionClosing1 and RegionDifference3, for example),
		// so a name does not describe every value it holds.
		HObject ho_ImagePart = null, ho_ImageOpening = null, ho_ImageSub = null;
		HObject ho_RegionBright = null, ho_RegionGray = null, ho_RegionClosing1 = null;
		HObject ho_RegionOpening1 = null, ho_RegionPartErosion = null, ho_RegionCenter = null;
		HObject ho_RegionBeltInner = null, ho_RegionBeltOuter = null, ho_RegionBeltMiddle = null;
		HObject ho_RegionCellArea = null, ho_RegionDifference1 = null, ho_ConnectedRegions1 = null;
		HObject ho_RegionBeltH = null, ho_RegionBeltV = null, ho_RegionBeltROI = null;
		HObject ho_ConnectedRegions2 = null, ho_RegionBeltVert = null, ho_RegionBeltHorz = null;
		HObject ho_RegionDark = null, ho_RegionUnion1 = null, ho_RegionClosing2 = null;
		HObject ho_RegionClosing3 = null, ho_RegionErosion1 = null, ho_RegionLines = null;
		HObject ho_RegionDilation1 = null, ho_SelectedRegions1 = null, ho_SelectedRegions2 = null;
		HObject ho_RegionDilation2 = null, ho_RegionDilation3 = null, ho_RegionClosing4 = null;
		HObject ho_RegionDilation4 = null, ho_RegionUnion2 = null, ho_RegionDilation5 = null;
		HObject ho_RegionDilation6 = null, ho_RegionDifference2 = null, ho_RegionClosing5 = null;
		HObject ho_RegionDark2 = null, ho_RegionBright2 = null, ho_RegionOpening2 = null;
		HObject ho_RegionIntersection1 = null, ho_RegionConvex = null, ho_RegionDifference3 = null;
		HObject ho_RegionClosing6 = null, ho_ConnectedRegions3 = null, ho_RegionCell = null;
		HObject ho_CellRegion = null, ho_RegionUnion3 = null, ho_RegionUnion4 = null;
		HObject ho_RegionFillUp1 = null, ho_RegionOpening3 = null, ho_RegionDifference4 = null;
		HObject ho_RegionOpening4 = null, ho_RegionDilation7 = null, ho_RegionIntersection2 = null;
		HObject ho_EdgeLineL = null, ho_EdgeLineR = null, ho_EdgeLineU = null, ho_EdgeLineD = null;
		HObject ho_ChipRegion = null, ho_RegionDifference5 = null, ho_CornerRegion = null;
		HObject ho_RegionCorners = null, ho_RegionErosion2 = null, ho_RectangleCross = null;
		HObject ho_SortedCorners = null, ho_CornersTop = null, ho_SortedColumn = null;
		HObject ho_CornerUL = null, ho_CornerUR = null, ho_CornersBottom = null;
		HObject ho_CornerDL = null, ho_CornerDR = null, ho_CellRegionT = null;
		HObject ho_RegionDifference6 = null, ho_RegionOpening5 = null, ho_RegionRect = null;
		HObject ho_RegionLineUnion = null, ho_RegionDifference7 = null, ho_StructElement = null;
		HObject ho_RegionOpening6 = null, ho_RegionOpening7 = null, ho_RegionUnion5 = null;
		HObject ho_RegionDifference8 = null, ho_RegionErosion3 = null, ho_RegionOpening8 = null;
		HObject ho_RegionDifference9 = null, ho_RegionWhite = null, ho_ConnectedRegions4 = null;
		HObject ho_RegionErosion4 = null, ho_RegionBorder = null, ho_RegionSaturated = null;
		HObject ho_RegionErosion5 = null, ho_RegionDifference10 = null;
		HObject ho_RegionBelt_COPY_INP_TMP;
		// The belt input is copied so the branches below can dispose and replace the working belt
		// without touching the caller's object. The copy is released in the finally block.
		ho_RegionBelt_COPY_INP_TMP = new HObject(ho_RegionBelt);

		// Local control variables 

		HTuple hv_ImageWidth = new HTuple(), hv_ImageHeight = new HTuple();
		HTuple hv_ColBegin = new HTuple(), hv_Row1 = new HTuple();
		HTuple hv_Column1 = new HTuple(), hv_Row2 = new HTuple();
		HTuple hv_Column2 = new HTuple(), hv_Row11 = new HTuple();
		HTuple hv_Column11 = new HTuple(), hv_Row21 = new HTuple();
		HTuple hv_Column21 = new HTuple(), hv_ColStart = new HTuple();
		HTuple hv_ColEnd = new HTuple(), hv_ColLeft = new HTuple();
		HTuple hv_ColRight = new HTuple(), hv_AreaBelt = new HTuple();
		HTuple hv_RowBelt = new HTuple(), hv_ColumnBelt = new HTuple();
		HTuple hv_XSize = new HTuple(), hv_ColOffset = new HTuple();
		HTuple hv_DarkWidth = new HTuple(), hv_DarkHeight = new HTuple();
		HTuple hv_Number = new HTuple();
		HTuple hv_RowBeginL = new HTuple(), hv_ColBeginL = new HTuple();
		HTuple hv_RowEndL = new HTuple(), hv_ColEndL = new HTuple(), hv_PhiL = new HTuple();
		HTuple hv_RowBeginR = new HTuple(), hv_ColBeginR = new HTuple();
		HTuple hv_RowEndR = new HTuple(), hv_ColEndR = new HTuple(), hv_PhiR = new HTuple();
		HTuple hv_RowBeginU = new HTuple(), hv_ColBeginU = new HTuple();
		HTuple hv_RowEndU = new HTuple(), hv_ColEndU = new HTuple(), hv_PhiU = new HTuple();
		HTuple hv_RowBeginD = new HTuple(), hv_ColBeginD = new HTuple();
		HTuple hv_RowEndD = new HTuple(), hv_ColEndD = new HTuple(), hv_PhiD = new HTuple();
		HTuple hv_EdgeModeT = new HTuple(), hv_EdgeMode = new HTuple();
		HTuple hv_PhiDiff = new HTuple(), hv_IndexMin = new HTuple();
		HTuple hv_PhiPlus = new HTuple(), hv_PhiMinus = new HTuple();
		HTuple hv_RowCross = new HTuple(), hv_ColCross = new HTuple();
		HTuple hv_RowInter = new HTuple(), hv_ColInter = new HTuple();
		HTuple hv_IsOverlapping = new HTuple(), hv_CornerPhis = new HTuple();
		HTuple hv_CornerSigns = new HTuple(), hv_Width = new HTuple();
		HTuple hv_Height = new HTuple(), hv_NumCorners = new HTuple();
		HTuple hv_CornerOffset = new HTuple(), hv_CornerSignRow = new HTuple();
		HTuple hv_CornerSignCol = new HTuple(), hv_AreaCell = new HTuple();
		HTuple hv_RowCell = new HTuple(), hv_ColumnCell = new HTuple();
		HTuple hv_AreaCellT = new HTuple(), hv_RowCellT = new HTuple();
		HTuple hv_ColumnCellT = new HTuple(), hv_AreaRect = new HTuple();
		HTuple hv_RowRect = new HTuple(), hv_ColumnRect = new HTuple();
		HTuple hv_Filter = new HTuple(), hv_Indices = new HTuple();
		HTuple hv_RectRow = new HTuple(), hv_RectColumn = new HTuple();
		HTuple hv_RectPhi = new HTuple(), hv_RectLength1 = new HTuple();
		HTuple hv_RectLength2 = new HTuple(), hv_AreaBreak = new HTuple();
		HTuple hv_RowBreak = new HTuple(), hv_ColumnBreak = new HTuple();
		// Copying the edge modes lets the portrait, synthetic-belt and given-belt branches
		// overwrite them locally with "M", "T" or "TM". The caller's tuples keep their values.
		HTuple hv_EdgeModeH_COPY_INP_TMP = new HTuple(hv_EdgeModeH);
		HTuple hv_EdgeModeV_COPY_INP_TMP = new HTuple(hv_EdgeModeV);
		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_StdCellRegion);
		HOperatorSet.GenEmptyObj(out ho_StdCornerDiff);
		HOperatorSet.GenEmptyObj(out ho_RegCellBreak4);
		HOperatorSet.GenEmptyObj(out ho_o_LineL);
		HOperatorSet.GenEmptyObj(out ho_o_LineU);
		HOperatorSet.GenEmptyObj(out ho_o_LineR);
		HOperatorSet.GenEmptyObj(out ho_o_LineD);
		HOperatorSet.GenEmptyObj(out ho_RegionROI);
		HOperatorSet.GenEmptyObj(out ho_RegionLine);
		HOperatorSet.GenEmptyObj(out ho_RegionLineDilation);
		HOperatorSet.GenEmptyObj(out ho_ImagePart);
		HOperatorSet.GenEmptyObj(out ho_ImageOpening);
		HOperatorSet.GenEmptyObj(out ho_ImageSub);
		HOperatorSet.GenEmptyObj(out ho_RegionBright);
		HOperatorSet.GenEmptyObj(out ho_RegionGray);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
		HOperatorSet.GenEmptyObj(out ho_RegionPartErosion);
		HOperatorSet.GenEmptyObj(out ho_RegionCenter);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltInner);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltOuter);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltMiddle);
		HOperatorSet.GenEmptyObj(out ho_RegionCellArea);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltH);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltV);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltROI);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltVert);
		HOperatorSet.GenEmptyObj(out ho_RegionBeltHorz);
		HOperatorSet.GenEmptyObj(out ho_RegionDark);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
		HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
		HOperatorSet.GenEmptyObj(out ho_RegionLines);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing4);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation5);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing5);
		HOperatorSet.GenEmptyObj(out ho_RegionDark2);
		HOperatorSet.GenEmptyObj(out ho_RegionBright2);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
		HOperatorSet.GenEmptyObj(out ho_RegionConvex);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing6);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions3);
		HOperatorSet.GenEmptyObj(out ho_RegionCell);
		HOperatorSet.GenEmptyObj(out ho_CellRegion);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion3);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion4);
		HOperatorSet.GenEmptyObj(out ho_RegionFillUp1);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference4);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation7);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
		HOperatorSet.GenEmptyObj(out ho_EdgeLineL);
		HOperatorSet.GenEmptyObj(out ho_EdgeLineR);
		HOperatorSet.GenEmptyObj(out ho_EdgeLineU);
		HOperatorSet.GenEmptyObj(out ho_EdgeLineD);
		HOperatorSet.GenEmptyObj(out ho_ChipRegion);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference5);
		HOperatorSet.GenEmptyObj(out ho_CornerRegion);
		HOperatorSet.GenEmptyObj(out ho_RegionCorners);
		HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
		HOperatorSet.GenEmptyObj(out ho_RectangleCross);
		HOperatorSet.GenEmptyObj(out ho_SortedCorners);
		HOperatorSet.GenEmptyObj(out ho_CornersTop);
		HOperatorSet.GenEmptyObj(out ho_SortedColumn);
		HOperatorSet.GenEmptyObj(out ho_CornerUL);
		HOperatorSet.GenEmptyObj(out ho_CornerUR);
		HOperatorSet.GenEmptyObj(out ho_CornersBottom);
		HOperatorSet.GenEmptyObj(out ho_CornerDL);
		HOperatorSet.GenEmptyObj(out ho_CornerDR);
		HOperatorSet.GenEmptyObj(out ho_CellRegionT);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference6);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
		HOperatorSet.GenEmptyObj(out ho_RegionRect);
		HOperatorSet.GenEmptyObj(out ho_RegionLineUnion);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference7);
		HOperatorSet.GenEmptyObj(out ho_StructElement);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening7);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion5);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference8);
		HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference9);
		HOperatorSet.GenEmptyObj(out ho_RegionWhite);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions4);
		HOperatorSet.GenEmptyObj(out ho_RegionErosion4);
		HOperatorSet.GenEmptyObj(out ho_RegionBorder);
		HOperatorSet.GenEmptyObj(out ho_RegionSaturated);
		HOperatorSet.GenEmptyObj(out ho_RegionErosion5);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference10);
		// The corner coordinates stay empty tuples unless a CR_CellRegionLines helper runs later.
		hv_RowCorner = new HTuple();
		hv_ColCorner = new HTuple();
		try
		{
			hv_ImageWidth.Dispose(); hv_ImageHeight.Dispose();
			// Image width and height drive every ROI, band and size-derived threshold below.
			HOperatorSet.GetImageSize(ho_GrayImage, out hv_ImageWidth, out hv_ImageHeight);
			ho_RegCellBreak4.Dispose();
			// RegCellBreak4 starts as an empty region so the later Union2 calls that accumulate
			// break candidates always have a valid first operand.
			HOperatorSet.GenEmptyRegion(out ho_RegCellBreak4);
			// A landscape image gets a column window around the cell. A portrait or square image
			// uses its eroded domain instead.
			if ((int)(new HTuple(hv_ImageWidth.TupleGreater(hv_ImageHeight))) != 0)
			{
				// With a positive first TCellSize, the window is fixed and centred. Example: width
				// 5000 and TCellSize[0] 1000 give ColBegin = 0.5 × (5000 − 2000) − 300 = 1200, so
				// the ROI spans columns 1200 to 3800 over the full height.
				if ((int)(new HTuple(hv_TCellSize.TupleSelect(0).TupleGreater(0))) != 0)
				{
					hv_ColBegin.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_ColBegin = (0.5 * (hv_ImageWidth - (2 * hv_TCellSize.TupleSelect(0)))) - 300;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionROI.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionROI, 0, hv_ColBegin, hv_ImageHeight,
							hv_ImageWidth - hv_ColBegin);
					}
				}
				else
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionLine.Dispose();
						// Without a cell size, the window is located from image content. A line
						// region at distance 0.2 × height is widened to a 41-row band, and the
						// band's bounding box crops a strip of the image for analysis.
						HOperatorSet.GenRegionHline(out ho_RegionLine, ((new HTuple(90)).TupleRad()), 0.2 * hv_ImageHeight);
					}
					ho_RegionLineDilation.Dispose();
					HOperatorSet.DilationRectangle1(ho_RegionLine, out ho_RegionLineDilation, 1, 41);
					hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
					HOperatorSet.SmallestRectangle1(ho_RegionLineDilation, out hv_Row1, out hv_Column1, out hv_Row2,
						out hv_Column2);
					ho_ImagePart.Dispose();
					HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImagePart, hv_Row1, hv_Column1, hv_Row2, hv_Column2);
					ho_ImageOpening.Dispose();
					// The 1-row by 31-column gray opening estimates the background along each row.
					// Subtracting it with offset 128 leaves thin bright features above 128, and
					// threshold 148 keeps pixels at least 20 levels brighter than that background.
					// For example, gray 200 over background 160 gives 168 and passes.
					HOperatorSet.GrayOpeningRect(ho_ImagePart, out ho_ImageOpening, 1, 31);
					ho_ImageSub.Dispose();
					HOperatorSet.SubImage(ho_ImagePart, ho_ImageOpening, out ho_ImageSub, 1, 128);
					ho_RegionBright.Dispose();
					HOperatorSet.Threshold(ho_ImageSub, out ho_RegionBright, 148, 255);
					ho_RegionGray.Dispose();
					// Mid-gray pixels of the opened strip (15 to 240) are split into pieces and
					// only the largest is kept. The bright features are then clipped to that
					// piece.
					HOperatorSet.Threshold(ho_ImageOpening, out ho_RegionGray, 15, 240);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionGray, out ExpTmpOutVar_0);
						ho_RegionGray.Dispose();
						ho_RegionGray = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SelectShapeStd(ho_RegionGray, out ExpTmpOutVar_0, "max_area", 70);
						ho_RegionGray.Dispose();
						ho_RegionGray = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Intersection(ho_RegionGray, ho_RegionBright, out ExpTmpOutVar_0);
						ho_RegionBright.Dispose();
						ho_RegionBright = ExpTmpOutVar_0;
					}
					ho_RegionClosing1.Dispose();
					// A 21-row closing joins bright fragments stacked vertically. A 25-row opening
					// then keeps only vertical runs at least 25 rows tall.
					HOperatorSet.ClosingRectangle1(ho_RegionBright, out ho_RegionClosing1, 1, 21);
					ho_RegionOpening1.Dispose();
					HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening1, 1, 25);
					ho_RegionPartErosion.Dispose();
					// Eroding the strip's domain by 61 columns removes 30 columns on each side, so
					// bright runs touching the strip ends do not shift the centre.
					HOperatorSet.ErosionRectangle1(ho_ImagePart, out ho_RegionPartErosion, 61, 1);
					ho_RegionCenter.Dispose();
					HOperatorSet.Intersection(ho_RegionPartErosion, ho_RegionOpening1, out ho_RegionCenter);
					hv_Row11.Dispose(); hv_Column11.Dispose(); hv_Row21.Dispose(); hv_Column21.Dispose();
					// The bounding columns of the remaining bright runs give a centre, and a
					// window as wide as the image height is placed around it. Example: Column11
					// 2200 and Column21 2600 with height 2000 give centre 2400, ColStart 1400 and
					// ColEnd 3400.
					HOperatorSet.SmallestRectangle1(ho_RegionCenter, out hv_Row11, out hv_Column11, out hv_Row21,
						out hv_Column21);
					hv_ColStart.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_ColStart = (0.5 * (hv_Column11 + hv_Column21)) - (hv_ImageHeight / 2);
					}
					hv_ColEnd.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_ColEnd = (0.5 * (hv_Column11 + hv_Column21)) + (hv_ImageHeight / 2);
					}
					// Each side of the window is checked against limits: ColStart must lie between
					// (W − H)/2 and W − H, and ColEnd between H and W − (W − H)/2. Each of the
					// four combinations picks edges that keep the window about H wide while still
					// covering the bright run.
					if ((int)((new HTuple(((hv_ImageWidth - hv_ImageHeight) / 2).TupleLess(hv_ColStart))).TupleAnd(
						new HTuple(hv_ColStart.TupleLess(hv_ImageWidth - hv_ImageHeight)))) != 0)
					{
						if ((int)((new HTuple(hv_ImageHeight.TupleLess(hv_ColEnd))).TupleAnd(
							new HTuple(hv_ColEnd.TupleLess(hv_ImageWidth - ((hv_ImageWidth - hv_ImageHeight) / 2)))
							)) != 0)
						{
							hv_ColLeft.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								// Both sides are valid here. The left edge moves out to Column11
								// if the bright run starts before the window, and the right edge
								// sits exactly one height further.
								hv_ColLeft = hv_ColStart.TupleMin2(hv_Column11);
							}
							hv_ColRight.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								hv_ColRight = hv_ColLeft + hv_ImageHeight;
							}
						}
						else
						{
							hv_ColLeft.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								// Only the left side is valid. ColEnd − H equals ColStart, and the
								// right edge is extended to at least 100 columns past the bright
								// run.
								hv_ColLeft = hv_ColEnd - hv_ImageHeight;
							}
							hv_ColRight.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								hv_ColRight = (hv_ColLeft + hv_ImageHeight).TupleMax2(hv_Column21 + 100);
							}
						}
					}
					else
					{
						// Only the right side may be valid. Continuing the example with W 5000 and
						// H 2000: ColEnd 3400 lies between 2000 and 3500, so ColRight = max(3400,
						// 2700) = 3400 and ColLeft = min(1500, 1400) = 1400.
						if ((int)((new HTuple(hv_ImageHeight.TupleLess(hv_ColEnd))).TupleAnd(
							new HTuple(hv_ColEnd.TupleLess(hv_ImageWidth - ((hv_ImageWidth - hv_ImageHeight) / 2)))
							)) != 0)
						{
							hv_ColRight.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								hv_ColRight = hv_ColEnd.TupleMax2(hv_Column21 + 100);
							}
							hv_ColLeft.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								hv_ColLeft = ((hv_ImageWidth - hv_ImageHeight) / 2).TupleMin2(hv_ColRight - hv_ImageHeight);
							}
						}
						else
						{
							hv_ColLeft.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								// Neither side is valid, so the window falls back to a centred
								// square, columns (W − H)/2 to W − (W − H)/2. That is 1500 to 3500
								// for a 5000 × 2000 image.
								hv_ColLeft = (hv_ImageWidth - hv_ImageHeight) / 2;
							}
							hv_ColRight.Dispose();
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								hv_ColRight = hv_ImageWidth - ((hv_ImageWidth - hv_ImageHeight) / 2);
							}
						}
					}
					ho_RegionROI.Dispose();
					HOperatorSet.GenRectangle1(out ho_RegionROI, 0, hv_ColLeft, hv_ImageHeight, hv_ColRight);
				}
			}
			else
			{
				ho_RegionROI.Dispose();
				// Portrait or square images use the full domain minus 25 columns on each side. The
				// edge modes are forced to vertical "M" and horizontal "T", whatever the caller
				// passed.
				HOperatorSet.GetDomain(ho_GrayImage, out ho_RegionROI);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.ErosionRectangle1(ho_RegionROI, out ExpTmpOutVar_0, 51, 1);
					ho_RegionROI.Dispose();
					ho_RegionROI = ExpTmpOutVar_0;
				}
				hv_EdgeModeV_COPY_INP_TMP.Dispose();
				hv_EdgeModeV_COPY_INP_TMP = "M";
				hv_EdgeModeH_COPY_INP_TMP.Dispose();
				hv_EdgeModeH_COPY_INP_TMP = "T";
			}
			hv_AreaBelt.Dispose(); hv_RowBelt.Dispose(); hv_ColumnBelt.Dispose();
			// A belt area below 10 pixels is treated as no belt, and a synthetic belt is built
			// from fixed fractions of the image and the cell size. Otherwise the given belt is
			// refined against dark lines.
			HOperatorSet.AreaCenter(ho_RegionBelt_COPY_INP_TMP, out hv_AreaBelt, out hv_RowBelt, out hv_ColumnBelt);
			if ((int)(new HTuple(hv_AreaBelt.TupleLess(10))) != 0)
			{
				// The AOI type selects the band widths. Types 3, 5 and 6 use an inner band at
				// 0.25–0.75 and an outer band at 0.2–0.8 of the height, leaving strips of 0.05 ×
				// height. Types 2, 4 and any other value use 0.2–0.8 and 0.1–0.9, leaving 0.1 ×
				// height, which is 200 rows for height 2000.
				switch (ExpGetGlobalVar_AOIType().I)
				{
				case 2:
				case 4:
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltInner.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltInner, 0.2 * hv_ImageHeight, 0, 0.8 * hv_ImageHeight,
							hv_ImageWidth);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltOuter.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltOuter, 0.1 * hv_ImageHeight, 0, 0.9 * hv_ImageHeight,
							hv_ImageWidth);
					}
					break;
				case 3:
				case 5:
				case 6:
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltInner.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltInner, 0.25 * hv_ImageHeight, 0, 0.75 * hv_ImageHeight,
							hv_ImageWidth);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltOuter.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltOuter, 0.2 * hv_ImageHeight, 0, 0.8 * hv_ImageHeight,
							hv_ImageWidth);
					}
					break;
				default:
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltInner.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltInner, 0.2 * hv_ImageHeight, 0, 0.8 * hv_ImageHeight,
							hv_ImageWidth);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionBeltOuter.Dispose();
						HOperatorSet.GenRectangle1(out ho_RegionBeltOuter, 0.1 * hv_ImageHeight, 0, 0.9 * hv_ImageHeight,
							hv_ImageWidth);
					}
					break;
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RegionBeltMiddle.Dispose();
					// The middle column band is 0.5 × height wide and centred. It is cut out of
					// the vertical belt pieces further down.
					HOperatorSet.GenRectangle1(out ho_RegionBeltMiddle, 0, (0.5 * hv_ImageWidth) - (0.25 * hv_ImageHeight),
						hv_ImageHeight, (0.5 * hv_ImageWidth) + (0.25 * hv_ImageHeight));
				}
				hv_XSize.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					// XSize is the height minus twice the largest cell size, and it sets how far
					// the cell area reaches. Example: height 2000 and largest TCellSize 800 give
					// XSize 400.
					hv_XSize = hv_ImageHeight - (2 * hv_TCellSize.TupleMax());
				}
				hv_ColOffset.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_ColOffset = (hv_ImageWidth / 2) - (hv_ImageHeight / 2);
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RegionCellArea.Dispose();
					// With width 5000, height 2000 and XSize 400, ColOffset is 1500 and the cell
					// area spans columns 2150 to 2850 over the full height.
					HOperatorSet.GenRectangle1(out ho_RegionCellArea, 0, hv_ColOffset + hv_XSize + 250, hv_ImageHeight,
						hv_ImageWidth - hv_ColOffset - hv_XSize - 250);
				}
				ho_RegionDifference1.Dispose();
				// Subtracting the cell columns from the outer band leaves a left block and a right
				// block. After they are split apart, subtracting the inner band keeps only the
				// strips above and below it, so each element of RegionBeltH holds one block's
				// upper and lower strip.
				HOperatorSet.Difference(ho_RegionBeltOuter, ho_RegionCellArea, out ho_RegionDifference1);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions1);
				ho_RegionBeltH.Dispose();
				HOperatorSet.Difference(ho_ConnectedRegions1, ho_RegionBeltInner, out ho_RegionBeltH);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RegionCellArea.Dispose();
					// The vertical pieces come from a column band 100 wider than the middle band
					// on each side, minus a full-width row band between XSize + 100 and height −
					// XSize − 100, minus the middle band. Example: width 5000, height 2000 and
					// XSize 400 leave columns 1900–2000 and 3000–3100 in rows 0–500 and 1500–2000.
					HOperatorSet.GenRectangle1(out ho_RegionCellArea, 0, (0.5 * hv_ImageWidth) - (0.25 * hv_ImageHeight) - 100,
						hv_ImageHeight, (0.5 * hv_ImageWidth) + (0.25 * hv_ImageHeight) + 100);
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RegionBeltOuter.Dispose();
					HOperatorSet.GenRectangle1(out ho_RegionBeltOuter, 0 + hv_XSize + 100, 0, hv_ImageHeight - hv_XSize - 100,
						hv_ImageWidth);
				}
				ho_RegionDifference1.Dispose();
				HOperatorSet.Difference(ho_RegionCellArea, ho_RegionBeltOuter, out ho_RegionDifference1);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_RegionDifference1, out ho_ConnectedRegions1);
				ho_RegionBeltV.Dispose();
				HOperatorSet.Difference(ho_ConnectedRegions1, ho_RegionBeltMiddle, out ho_RegionBeltV);
				ho_RegionBelt_COPY_INP_TMP.Dispose();
				// The horizontal and vertical pieces are concatenated as separate objects and
				// replace the working belt.
				HOperatorSet.ConcatObj(ho_RegionBeltH, ho_RegionBeltV, out ho_RegionBelt_COPY_INP_TMP);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RegionROI.Dispose();
					// The ROI is reset to columns 0.3 × (W − H) through 0.7 × (W − H) + H, which
					// is 900 to 4100 for a 5000 × 2000 image, and the belt is clipped to it.
					HOperatorSet.GenRectangle1(out ho_RegionROI, 0, 0.3 * (hv_ImageWidth - hv_ImageHeight), hv_ImageHeight,
						(0.7 * (hv_ImageWidth - hv_ImageHeight)) + hv_ImageHeight);
				}
				ho_RegionBeltROI.Dispose();
				HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_RegionROI, out ho_RegionBeltROI);
				// Edge modes per AOI type: types 3 and 4 give vertical "T" and horizontal "TM",
				// and types 5 and 6 give "T" for both. Type 2 and any other type keep the modes
				// set so far.
				switch (ExpGetGlobalVar_AOIType().I)
				{
				case 2:
					if ((int)((new HTuple(hv_EdgeModeV_COPY_INP_TMP.TupleEqual("M"))).TupleAnd(new HTuple(hv_EdgeModeH_COPY_INP_TMP.TupleEqual("M"))
						)) != 0)
					{
						hv_EdgeModeV_COPY_INP_TMP.Dispose();
						hv_EdgeModeV_COPY_INP_TMP = "M";
						hv_EdgeModeH_COPY_INP_TMP.Dispose();
						hv_EdgeModeH_COPY_INP_TMP = "M";
					}
					break;
				case 3:
				case 4:
					hv_EdgeModeV_COPY_INP_TMP.Dispose();
					hv_EdgeModeV_COPY_INP_TMP = "T";
					hv_EdgeModeH_COPY_INP_TMP.Dispose();
					hv_EdgeModeH_COPY_INP_TMP = "TM";
					break;
				case 5:
				case 6:
					hv_EdgeModeV_COPY_INP_TMP.Dispose();
					hv_EdgeModeV_COPY_INP_TMP = "T";
					hv_EdgeModeH_COPY_INP_TMP.Dispose();
					hv_EdgeModeH_COPY_INP_TMP = "T";
					break;
				}
				// The chosen modes and the synthetic belt are written to fixed relative file
				// names. Each call without a usable belt overwrites these files in the current
				// working directory.
				HOperatorSet.WriteTuple(hv_EdgeModeV_COPY_INP_TMP, "EdgeModeV.tup");
				HOperatorSet.WriteTuple(hv_EdgeModeH_COPY_INP_TMP, "EdgeModeH.tup");
				HOperatorSet.WriteObject(ho_RegionBelt_COPY_INP_TMP, "RegionBelt.hobj");
			}
			else
			{
				// With a usable belt, the modes are always vertical "T" and horizontal "TM", which
				// later sends control to the chip-edge path.
				hv_EdgeModeV_COPY_INP_TMP.Dispose();
				hv_EdgeModeV_COPY_INP_TMP = "T";
				hv_EdgeModeH_COPY_INP_TMP.Dispose();
				hv_EdgeModeH_COPY_INP_TMP = "TM";
				ho_RegionBeltROI.Dispose();
				HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_RegionROI, out ho_RegionBeltROI);
				ho_ConnectedRegions2.Dispose();
				HOperatorSet.Connection(ho_RegionBeltROI, out ho_ConnectedRegions2);
				ho_RegionBeltVert.Dispose();
				// Belt pieces inside the ROI are split into vertical candidates (height at least
				// 300) and horizontal candidates (width at least 550). A piece that meets both
				// limits lands in both sets.
				HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_RegionBeltVert, "height", "and", 300, 99999);
				ho_RegionBeltHorz.Dispose();
				HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_RegionBeltHorz, "width", "and", 550, 99999);
				ho_RegionDark.Dispose();
				// Pixels up to gray 200 are cleaned into large dark areas. The 31 × 31 closing
				// fills small gaps, the 511 × 11 opening keeps runs at least 511 columns long, the
				// 511 × 431 closing merges them into blocks, and the 11 × 51 opening removes thin
				// leftovers. The result's bounding width and height decide which refinements run.
				HOperatorSet.Threshold(ho_GrayImage, out ho_RegionDark, 0, 200);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.ClosingRectangle1(ho_RegionDark, out ExpTmpOutVar_0, 31, 31);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDark, out ExpTmpOutVar_0, 511, 11);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.ClosingRectangle1(ho_RegionDark, out ExpTmpOutVar_0, 511, 431);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDark, out ExpTmpOutVar_0, 11, 51);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				hv_DarkWidth.Dispose();
				HOperatorSet.RegionFeatures(ho_RegionDark, "width", out hv_DarkWidth);
				hv_DarkHeight.Dispose();
				HOperatorSet.RegionFeatures(ho_RegionDark, "height", out hv_DarkHeight);
				// A dark area wider than 500 columns triggers refinement of the horizontal belt
				// pieces against long dark horizontal lines.
				if ((int)(new HTuple(hv_DarkWidth.TupleGreater(500))) != 0)
				{
					ho_RegionUnion1.Dispose();
					HOperatorSet.Union1(ho_RegionBeltHorz, out ho_RegionUnion1);
					ho_RegionClosing2.Dispose();
					// A 3000-row closing merges horizontal pieces that share columns, and
					// Connection then separates the column groups. These groups later bound where
					// the refined horizontal belt may lie.
					HOperatorSet.ClosingRectangle1(ho_RegionUnion1, out ho_RegionClosing2, 1, 3000);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionClosing2, out ExpTmpOutVar_0);
						ho_RegionClosing2.Dispose();
						ho_RegionClosing2 = ExpTmpOutVar_0;
					}
					ho_RegionClosing3.Dispose();
					// A 2111-column closing bridges pieces along a row. The opening then keeps
					// only bands at least 80% of the image width long, which is 4000 columns for
					// width 5000.
					HOperatorSet.ClosingRectangle1(ho_RegionUnion1, out ho_RegionClosing3, 2111, 3);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.OpeningRectangle1(ho_RegionClosing3, out ExpTmpOutVar_0, hv_ImageWidth * 0.8, 5);
						ho_RegionClosing3.Dispose();
						ho_RegionClosing3 = ExpTmpOutVar_0;
					}
					ho_RegionErosion1.Dispose();
					// Eroding the image domain by 511 rows removes 255 rows at the top and bottom,
					// so dark areas at those borders cannot produce lines.
					HOperatorSet.ErosionRectangle1(ho_GrayImage, out ho_RegionErosion1, 1, 511);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Intersection(ho_RegionDark, ho_RegionErosion1, out ExpTmpOutVar_0);
						ho_RegionDark.Dispose();
						ho_RegionDark = ExpTmpOutVar_0;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionLines.Dispose();
						// Dark lines are runs at least 0.85 × DarkWidth wide and 5 rows tall. A
						// line is kept only if its piece is at least 0.9 × DarkWidth wide and 35
						// rows tall. Example: DarkWidth 3000 gives a 2550-column opening and a
						// 2700-column minimum.
						HOperatorSet.OpeningRectangle1(ho_RegionDark, out ho_RegionLines, hv_DarkWidth * 0.85, 5);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionLines, out ExpTmpOutVar_0);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SelectShape(ho_RegionLines, out ExpTmpOutVar_0, "width", "and", hv_DarkWidth * 0.9,
							99999);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SelectShape(ho_RegionLines, out ExpTmpOutVar_0, "height", "and", 35, 99999);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					hv_Number.Dispose();
					HOperatorSet.CountObj(ho_RegionLines, out hv_Number);
					// With two or more lines, the lines are merged, grown by 25 rows each way, and
					// closed over the whole image height. This makes the band between the
					// outermost lines solid.
					if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
					{
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionLines, out ExpTmpOutVar_0);
							ho_RegionLines.Dispose();
							ho_RegionLines = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.DilationRectangle1(ho_RegionLines, out ExpTmpOutVar_0, 1, 51);
							ho_RegionLines.Dispose();
							ho_RegionLines = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.ClosingRectangle1(ho_RegionLines, out ExpTmpOutVar_0, 1, hv_ImageHeight);
							ho_RegionLines.Dispose();
							ho_RegionLines = ExpTmpOutVar_0;
						}
						ho_RegionClosing1.Dispose();
						// RegionClosing1 is the long belt band outside the line band.
						// RegionDilation1 is the line band grown by 75 rows each way.
						HOperatorSet.Difference(ho_RegionClosing3, ho_RegionLines, out ho_RegionClosing1);
						ho_RegionDilation1.Dispose();
						HOperatorSet.DilationRectangle1(ho_RegionLines, out ho_RegionDilation1, 1, 151);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Connection(ho_RegionClosing3, out ExpTmpOutVar_0);
							ho_RegionClosing3.Dispose();
							ho_RegionClosing3 = ExpTmpOutVar_0;
						}
						ho_SelectedRegions1.Dispose();
						// With overlaps_abs limited to 0..0, each selection keeps band pieces that
						// do not touch the pattern at all. The first keeps pieces clear of the
						// grown line band, and the second keeps pieces clear of the band outside
						// the lines. Removing their union leaves only pieces that touch both.
						HOperatorSet.SelectShapeProto(ho_RegionClosing3, ho_RegionDilation1, out ho_SelectedRegions1,
							"overlaps_abs", 0, 0);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_SelectedRegions1, out ExpTmpOutVar_0);
							ho_SelectedRegions1.Dispose();
							ho_SelectedRegions1 = ExpTmpOutVar_0;
						}
						ho_SelectedRegions2.Dispose();
						HOperatorSet.SelectShapeProto(ho_RegionClosing3, ho_RegionClosing1, out ho_SelectedRegions2,
							"overlaps_abs", 0, 0);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_SelectedRegions2, out ExpTmpOutVar_0);
							ho_SelectedRegions2.Dispose();
							ho_SelectedRegions2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union2(ho_SelectedRegions1, ho_SelectedRegions2, out ExpTmpOutVar_0);
							ho_SelectedRegions1.Dispose();
							ho_SelectedRegions1 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Difference(ho_RegionClosing3, ho_SelectedRegions1, out ExpTmpOutVar_0);
							ho_RegionClosing3.Dispose();
							ho_RegionClosing3 = ExpTmpOutVar_0;
						}
						ho_RegionDilation2.Dispose();
						// The removed pieces are stretched by 280 rows each way, limited to the
						// grown line band minus the lines themselves, and added back. This keeps
						// the rows right beside the lines in the belt even for discarded pieces.
						HOperatorSet.DilationRectangle1(ho_SelectedRegions1, out ho_RegionDilation2, 1, 561);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionDilation1, out ExpTmpOutVar_0);
							ho_RegionDilation2.Dispose();
							ho_RegionDilation2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Difference(ho_RegionDilation2, ho_RegionLines, out ExpTmpOutVar_0);
							ho_RegionDilation2.Dispose();
							ho_RegionDilation2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union2(ho_RegionClosing3, ho_RegionDilation2, out ExpTmpOutVar_0);
							ho_RegionClosing3.Dispose();
							ho_RegionClosing3 = ExpTmpOutVar_0;
						}
						ho_RegionDilation3.Dispose();
						// The new horizontal belt is the kept band limited to the column groups
						// grown by 255 rows. The working belt and its ROI clip are then rebuilt
						// from it and the vertical pieces.
						HOperatorSet.DilationRectangle1(ho_RegionClosing2, out ho_RegionDilation3, 1, 511);
						ho_RegionBeltHorz.Dispose();
						HOperatorSet.Intersection(ho_RegionDilation3, ho_RegionClosing3, out ho_RegionBeltHorz);
						ho_RegionBelt_COPY_INP_TMP.Dispose();
						HOperatorSet.ConcatObj(ho_RegionBeltHorz, ho_RegionBeltVert, out ho_RegionBelt_COPY_INP_TMP);
						ho_RegionBeltROI.Dispose();
						HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_RegionROI, out ho_RegionBeltROI);
					}
					else
					{
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionBeltHorz, out ExpTmpOutVar_0);
							ho_RegionBeltHorz.Dispose();
							ho_RegionBeltHorz = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Connection(ho_RegionClosing2, out ExpTmpOutVar_0);
							ho_RegionClosing2.Dispose();
							ho_RegionClosing2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.DilationRectangle1(ho_RegionClosing2, out ExpTmpOutVar_0, 1, 511);
							ho_RegionClosing2.Dispose();
							ho_RegionClosing2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Intersection(ho_RegionClosing2, ho_RegionBeltHorz, out ExpTmpOutVar_0);
							ho_RegionBeltHorz.Dispose();
							ho_RegionBeltHorz = ExpTmpOutVar_0;
						}
					}
				}
				// A dark area taller than 1000 rows triggers the same kind of refinement for the
				// vertical belt pieces, with rows and columns swapped.
				if ((int)(new HTuple(hv_DarkHeight.TupleGreater(1000))) != 0)
				{
					ho_RegionUnion1.Dispose();
					HOperatorSet.Union1(ho_RegionBeltVert, out ho_RegionUnion1);
					ho_RegionClosing4.Dispose();
					// A 3000-column closing groups vertical pieces that share rows. Intersecting
					// the groups with the original pieces keeps each piece's shape but splits the
					// pieces by group, and a 91-row dilation extends each by 45 rows up and down.
					HOperatorSet.ClosingRectangle1(ho_RegionUnion1, out ho_RegionClosing4, 3000, 1);
					ho_RegionBeltVert.Dispose();
					HOperatorSet.Connection(ho_RegionClosing4, out ho_RegionBeltVert);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Intersection(ho_RegionBeltVert, ho_RegionUnion1, out ExpTmpOutVar_0);
						ho_RegionBeltVert.Dispose();
						ho_RegionBeltVert = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.DilationRectangle1(ho_RegionBeltVert, out ExpTmpOutVar_0, 1, 91);
						ho_RegionBeltVert.Dispose();
						ho_RegionBeltVert = ExpTmpOutVar_0;
					}
					ho_RegionErosion1.Dispose();
					// Eroding the domain by 511 columns drops 255 columns on each side. The search
					// then looks for vertical dark runs at least 5 columns wide and 0.7 ×
					// DarkHeight tall, in pieces at least 35 columns wide.
					HOperatorSet.ErosionRectangle1(ho_GrayImage, out ho_RegionErosion1, 511, 1);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Intersection(ho_RegionDark, ho_RegionErosion1, out ExpTmpOutVar_0);
						ho_RegionDark.Dispose();
						ho_RegionDark = ExpTmpOutVar_0;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RegionLines.Dispose();
						HOperatorSet.OpeningRectangle1(ho_RegionDark, out ho_RegionLines, 5, hv_DarkHeight * 0.7);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionLines, out ExpTmpOutVar_0);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SelectShape(ho_RegionLines, out ExpTmpOutVar_0, "height", "and", hv_DarkWidth * 0.6,
							99999);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SelectShape(ho_RegionLines, out ExpTmpOutVar_0, "width", "and", 35, 99999);
						ho_RegionLines.Dispose();
						ho_RegionLines = ExpTmpOutVar_0;
					}
					hv_Number.Dispose();
					HOperatorSet.CountObj(ho_RegionLines, out hv_Number);
					// A single vertical line is enough here, whereas the horizontal case needs
					// two.
					if ((int)(new HTuple(hv_Number.TupleGreater(0))) != 0)
					{
						ho_RegionDilation4.Dispose();
						// The belt is grown by 75 columns each way, the lines are removed, and the
						// result is closed by 31 × 251. Pieces with rectangularity up to 0.65, the
						// irregular ones, are kept, merged and closed over the full height with 15
						// columns.
						HOperatorSet.DilationRectangle1(ho_RegionBelt_COPY_INP_TMP, out ho_RegionDilation4, 151, 1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionLines, out ExpTmpOutVar_0);
							ho_RegionLines.Dispose();
							ho_RegionLines = ExpTmpOutVar_0;
						}
						ho_RegionClosing1.Dispose();
						HOperatorSet.Difference(ho_RegionDilation4, ho_RegionLines, out ho_RegionClosing1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionClosing1, out ExpTmpOutVar_0);
							ho_RegionClosing1.Dispose();
							ho_RegionClosing1 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.ClosingRectangle1(ho_RegionClosing1, out ExpTmpOutVar_0, 31, 251);
							ho_RegionClosing1.Dispose();
							ho_RegionClosing1 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Connection(ho_RegionClosing1, out ExpTmpOutVar_0);
							ho_RegionClosing1.Dispose();
							ho_RegionClosing1 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.SelectShape(ho_RegionClosing1, out ExpTmpOutVar_0, "rectangularity", "and",
								0, 0.65);
							ho_RegionClosing1.Dispose();
							ho_RegionClosing1 = ExpTmpOutVar_0;
						}
						ho_RegionUnion2.Dispose();
						HOperatorSet.Union1(ho_RegionClosing1, out ho_RegionUnion2);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.ClosingRectangle1(ho_RegionUnion2, out ExpTmpOutVar_0, 15, hv_ImageHeight);
							ho_RegionUnion2.Dispose();
							ho_RegionUnion2 = ExpTmpOutVar_0;
						}
						ho_RegionDilation1.Dispose();
						// The merged irregular area, grown by 155 columns each way, is limited to
						// the lines grown by 75 columns and then stretched by 1055 rows each way.
						// The vertical belt, grown by 275 columns, is then limited to that result.
						HOperatorSet.DilationRectangle1(ho_RegionLines, out ho_RegionDilation1, 151, 1);
						ho_RegionDilation5.Dispose();
						HOperatorSet.DilationRectangle1(ho_RegionUnion2, out ho_RegionDilation5, 311, 1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Intersection(ho_RegionDilation5, ho_RegionDilation1, out ExpTmpOutVar_0);
							ho_RegionDilation5.Dispose();
							ho_RegionDilation5 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.DilationRectangle1(ho_RegionDilation5, out ExpTmpOutVar_0, 1, 2111);
							ho_RegionDilation5.Dispose();
							ho_RegionDilation5 = ExpTmpOutVar_0;
						}
						ho_RegionDilation4.Dispose();
						HOperatorSet.DilationRectangle1(ho_RegionBeltVert, out ho_RegionDilation4, 551, 1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Intersection(ho_RegionDilation4, ho_RegionDilation5, out ExpTmpOutVar_0);
							ho_RegionDilation4.Dispose();
							ho_RegionDilation4 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionDilation4, out ExpTmpOutVar_0);
							ho_RegionDilation4.Dispose();
							ho_RegionDilation4 = ExpTmpOutVar_0;
						}
						ho_RegionDilation6.Dispose();
						// Vertical belt parts farther than 255 columns from the limited area are
						// kept, the limited area itself is added back, and everything is merged
						// into one region.
						HOperatorSet.DilationRectangle1(ho_RegionDilation4, out ho_RegionDilation6, 511, 1);
						ho_RegionDifference2.Dispose();
						HOperatorSet.Difference(ho_RegionBeltVert, ho_RegionDilation6, out ho_RegionDifference2);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union2(ho_RegionDifference2, ho_RegionDilation4, out ExpTmpOutVar_0);
							ho_RegionDifference2.Dispose();
							ho_RegionDifference2 = ExpTmpOutVar_0;
						}
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_RegionDifference2, out ExpTmpOutVar_0);
							ho_RegionDifference2.Dispose();
							ho_RegionDifference2 = ExpTmpOutVar_0;
						}
						ho_RegionClosing5.Dispose();
						// Closing by the image width joins all vertical pieces lying in the same
						// rows. Grown by 255 columns, this bounds the final vertical belt, which
						// is intersected with the merged region and combined with the horizontal
						// belt.
						HOperatorSet.ClosingRectangle1(ho_RegionBeltVert, out ho_RegionClosing5, hv_ImageWidth, 1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.DilationRectangle1(ho_RegionClosing5, out ExpTmpOutVar_0, 511, 1);
							ho_RegionClosing5.Dispose();
							ho_RegionClosing5 = ExpTmpOutVar_0;
						}
						ho_RegionBeltVert.Dispose();
						HOperatorSet.Intersection(ho_RegionClosing5, ho_RegionDifference2, out ho_RegionBeltVert);
						ho_RegionBelt_COPY_INP_TMP.Dispose();
						HOperatorSet.ConcatObj(ho_RegionBeltHorz, ho_RegionBeltVert, out ho_RegionBelt_COPY_INP_TMP);
						ho_RegionBeltROI.Dispose();
						HOperatorSet.Intersection(ho_RegionBelt_COPY_INP_TMP, ho_RegionROI, out ho_RegionBeltROI);
					}
				}
			}
			// The threshold path runs only when both modes are "T". That happens with a belt area
			// below 10 and either AOI type 5 or 6, or an AOI type outside 3 to 6 with both input
			// modes already "T" on a landscape image. A usable belt always leads to the chip-edge
			// path in the else branch.
			if ((int)((new HTuple(hv_EdgeModeV_COPY_INP_TMP.TupleEqual("T"))).TupleAnd(new HTuple(hv_EdgeModeH_COPY_INP_TMP.TupleEqual("T")))) != 0)
			{
				ho_RegionDark2.Dispose();
				// Pixels above 230 within the image domain form the bright region. Its parts at
				// least 51 columns by 7 rows inside the belt ROI give a convex hull. Dark pixels
				// outside that hull, closed by 71 × 5, yield the largest piece as the cell.
				HOperatorSet.Threshold(ho_GrayImage, out ho_RegionDark2, 0, 230);
				ho_RegionBright2.Dispose();
				HOperatorSet.Difference(ho_GrayImage, ho_RegionDark2, out ho_RegionBright2);
				ho_RegionOpening2.Dispose();
				HOperatorSet.OpeningRectangle1(ho_RegionBright2, out ho_RegionOpening2, 51, 7);
				ho_RegionIntersection1.Dispose();
				HOperatorSet.Intersection(ho_RegionBeltROI, ho_RegionOpening2, out ho_RegionIntersection1);
				ho_RegionConvex.Dispose();
				HOperatorSet.ShapeTrans(ho_RegionIntersection1, out ho_RegionConvex, "convex");
				ho_RegionDifference3.Dispose();
				HOperatorSet.Difference(ho_RegionDark2, ho_RegionConvex, out ho_RegionDifference3);
				ho_RegionClosing6.Dispose();
				HOperatorSet.ClosingRectangle1(ho_RegionDifference3, out ho_RegionClosing6, 71, 5);
				ho_ConnectedRegions3.Dispose();
				HOperatorSet.Connection(ho_RegionClosing6, out ho_ConnectedRegions3);
				ho_RegionCell.Dispose();
				HOperatorSet.SelectShapeStd(ho_ConnectedRegions3, out ho_RegionCell, "max_area", 70);
				ho_o_LineL.Dispose(); ho_o_LineU.Dispose(); ho_o_LineR.Dispose(); ho_o_LineD.Dispose(); ho_CellRegion.Dispose();
				hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
				// The cell and image size go to CR_CellRegionLines_COPY_1, which returns the four
				// edge lines as regions, a cell region and the corner coordinates. Those lines and
				// corners then feed CR_CornorRemove, so the two calls must stay in this order.
				CR_CellRegionLines_COPY_1(ho_RegionCell, out ho_o_LineL, out ho_o_LineU, out ho_o_LineR, out ho_o_LineD,
					out ho_CellRegion, hv_ImageWidth, hv_ImageHeight, out hv_RowCorner, out hv_ColCorner);
				ho_StdCornerDiff.Dispose();
				CR_CornorRemove(ho_RegionCell, ho_o_LineL, ho_o_LineU, ho_o_LineR, ho_o_LineD, out ho_StdCornerDiff,
					hv_MeanDiameter, hv_RowCorner, hv_ColCorner);
				ho_RegionUnion3.Dispose();
				// The four line regions are merged and filled to the area they enclose. A 5 × 5
				// opening strips protruding line stubs, and the corner difference is removed to
				// give the cell region.
				HOperatorSet.Union2(ho_o_LineU, ho_o_LineD, out ho_RegionUnion3);
				ho_RegionUnion4.Dispose();
				HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionUnion4);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegionUnion3, ho_RegionUnion4, out ExpTmpOutVar_0);
					ho_RegionUnion3.Dispose();
					ho_RegionUnion3 = ExpTmpOutVar_0;
				}
				ho_RegionFillUp1.Dispose();
				HOperatorSet.FillUp(ho_RegionUnion3, out ho_RegionFillUp1);
				ho_RegionOpening3.Dispose();
				HOperatorSet.OpeningRectangle1(ho_RegionFillUp1, out ho_RegionOpening3, 5, 5);
				ho_StdCellRegion.Dispose();
				HOperatorSet.Difference(ho_RegionOpening3, ho_StdCornerDiff, out ho_StdCellRegion);
				ho_RegionDifference4.Dispose();
				// Break candidates are the parts of that area not covered by the detected cell. A
				// radius-21.5 circle opening keeps only blobs wider than about 43 pixels as seeds.
				// Growing the seeds by 63.5 and intersecting with the candidates restores their
				// nearby shape, and a radius-3.5 opening drops slivers.
				HOperatorSet.Difference(ho_StdCellRegion, ho_RegionCell, out ho_RegionDifference4);
				ho_RegionOpening4.Dispose();
				HOperatorSet.OpeningCircle(ho_RegionDifference4, out ho_RegionOpening4, 21.5);
				ho_RegionDilation7.Dispose();
				HOperatorSet.DilationCircle(ho_RegionOpening4, out ho_RegionDilation7, 63.5);
				ho_RegionIntersection2.Dispose();
				HOperatorSet.Intersection(ho_RegionDilation7, ho_RegionDifference4, out ho_RegionIntersection2);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningCircle(ho_RegionIntersection2, out ExpTmpOutVar_0, 3.5);
					ho_RegionIntersection2.Dispose();
					ho_RegionIntersection2 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegCellBreak4, ho_RegionIntersection2, out ExpTmpOutVar_0);
					ho_RegCellBreak4.Dispose();
					ho_RegCellBreak4 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					// A final radius-2.5 circle opening smooths the cell region. The break
					// candidates were taken from the unsmoothed region.
					HOperatorSet.OpeningCircle(ho_StdCellRegion, out ExpTmpOutVar_0, 2.5);
					ho_StdCellRegion.Dispose();
					ho_StdCellRegion = ExpTmpOutVar_0;
				}
			}
			else
			{
				ho_EdgeLineL.Dispose(); ho_EdgeLineR.Dispose(); ho_EdgeLineU.Dispose(); ho_EdgeLineD.Dispose(); ho_ChipRegion.Dispose();
				hv_RowBeginL.Dispose(); hv_ColBeginL.Dispose(); hv_RowEndL.Dispose(); hv_ColEndL.Dispose(); hv_PhiL.Dispose();
				hv_RowBeginR.Dispose(); hv_ColBeginR.Dispose(); hv_RowEndR.Dispose(); hv_ColEndR.Dispose(); hv_PhiR.Dispose();
				hv_RowBeginU.Dispose(); hv_ColBeginU.Dispose(); hv_RowEndU.Dispose(); hv_ColEndU.Dispose(); hv_PhiU.Dispose();
				hv_RowBeginD.Dispose(); hv_ColBeginD.Dispose(); hv_RowEndD.Dispose(); hv_ColEndD.Dispose(); hv_PhiD.Dispose();
				// C1_ChipEdgeLines receives the belt ROI, the image and both modes. It returns
				// four edge lines as regions, a chip region, and begin and end points with an
				// angle for each line, which drive the corner handling below.
				C1_ChipEdgeLines(ho_RegionBeltROI, ho_GrayImage, out ho_EdgeLineL, out ho_EdgeLineR, out ho_EdgeLineU,
					out ho_EdgeLineD, out ho_ChipRegion, hv_EdgeModeH_COPY_INP_TMP, hv_EdgeModeV_COPY_INP_TMP,
					out hv_RowBeginL, out hv_ColBeginL, out hv_RowEndL, out hv_ColEndL, out hv_PhiL,
					out hv_RowBeginR, out hv_ColBeginR, out hv_RowEndR, out hv_ColEndR, out hv_PhiR,
					out hv_RowBeginU, out hv_ColBeginU, out hv_RowEndU, out hv_ColEndU, out hv_PhiU,
					out hv_RowBeginD, out hv_ColBeginD, out hv_RowEndD, out hv_ColEndD, out hv_PhiD);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_EdgeModeT.Dispose();
					// The modes are joined and filtered with the pattern "T", so any mode
					// containing T, such as "TM", counts. Example: H "TM" and V "T" give EdgeMode
					// "T"; only two modes without a T give "M".
					HOperatorSet.TupleRegexpSelect(hv_EdgeModeH_COPY_INP_TMP.TupleConcat(hv_EdgeModeV_COPY_INP_TMP), "T",
						out hv_EdgeModeT);
				}
				if ((int)((new HTuple((new HTuple(hv_EdgeModeH_COPY_INP_TMP.TupleEqual("T"))).TupleOr(new HTuple(hv_EdgeModeV_COPY_INP_TMP.TupleEqual(
					"T"))))).TupleOr(new HTuple((new HTuple(hv_EdgeModeT.TupleLength())).TupleGreater(0)))) != 0)
				{
					hv_EdgeMode.Dispose();
					hv_EdgeMode = "T";
				}
				else
				{
					hv_EdgeMode.Dispose();
					hv_EdgeMode = "M";
				}
				// A mean diameter below 35 uses line intersections and CR_SmallCorner. Larger
				// diameters locate corner patches morphologically and call CR_RemoveCorner for
				// each patch.
				if ((int)(new HTuple(hv_MeanDiameter.TupleLess(35))) != 0)
				{
					hv_PhiDiff.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// For the left and right lines, PhiDiff measures how far each absolute
						// angle is from 90°. The smaller deviation, plus and minus 45°, sets the
						// corner angles. Example: PhiL 1.55 and PhiR −1.58 give deviations 0.021
						// and 0.009, so PhiPlus ≈ 0.795 and PhiMinus ≈ −0.776.
						hv_PhiDiff = ((hv_PhiL.TupleConcat(hv_PhiR)).TupleAbs() - ((new HTuple(90)).TupleRad())).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_IndexMin.Dispose();
						HOperatorSet.TupleFind(hv_PhiDiff, hv_PhiDiff.TupleMin(), out hv_IndexMin);
					}
					hv_PhiPlus.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_PhiPlus = hv_PhiDiff.TupleSelect(hv_IndexMin.TupleSelect(0)) + ((new HTuple(45)).TupleRad());
					}
					hv_PhiMinus.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_PhiMinus = hv_PhiDiff.TupleSelect(hv_IndexMin.TupleSelect(0)) - ((new HTuple(45)).TupleRad());
					}
					hv_RowCross.Dispose();
					hv_RowCross = new HTuple();
					hv_ColCross.Dispose();
					hv_ColCross = new HTuple();
					hv_RowInter.Dispose(); hv_ColInter.Dispose(); hv_IsOverlapping.Dispose();
					// Corners are gathered in the order left×up, right×up, left×down, right×down.
					// CornerPhis and CornerSigns below follow the same order, so the three tuples
					// must stay aligned.
					HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL, hv_RowBeginU,
						hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_RowInter, out hv_ColInter, out hv_IsOverlapping);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_RowCross = hv_RowCross.TupleConcat(hv_RowInter);
						hv_RowCross.Dispose();
						hv_RowCross = ExpTmpLocalVar_RowCross;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_ColCross = hv_ColCross.TupleConcat(hv_ColInter);
						hv_ColCross.Dispose();
						hv_ColCross = ExpTmpLocalVar_ColCross;
					}
					hv_RowInter.Dispose(); hv_ColInter.Dispose(); hv_IsOverlapping.Dispose();
					HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR, hv_RowBeginU,
						hv_ColBeginU, hv_RowEndU, hv_ColEndU, out hv_RowInter, out hv_ColInter, out hv_IsOverlapping);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_RowCross = hv_RowCross.TupleConcat(hv_RowInter);
						hv_RowCross.Dispose();
						hv_RowCross = ExpTmpLocalVar_RowCross;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_ColCross = hv_ColCross.TupleConcat(hv_ColInter);
						hv_ColCross.Dispose();
						hv_ColCross = ExpTmpLocalVar_ColCross;
					}
					hv_RowInter.Dispose(); hv_ColInter.Dispose(); hv_IsOverlapping.Dispose();
					HOperatorSet.IntersectionLines(hv_RowBeginL, hv_ColBeginL, hv_RowEndL, hv_ColEndL, hv_RowBeginD,
						hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_RowInter, out hv_ColInter, out hv_IsOverlapping);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_RowCross = hv_RowCross.TupleConcat(hv_RowInter);
						hv_RowCross.Dispose();
						hv_RowCross = ExpTmpLocalVar_RowCross;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_ColCross = hv_ColCross.TupleConcat(hv_ColInter);
						hv_ColCross.Dispose();
						hv_ColCross = ExpTmpLocalVar_ColCross;
					}
					hv_RowInter.Dispose(); hv_ColInter.Dispose(); hv_IsOverlapping.Dispose();
					HOperatorSet.IntersectionLines(hv_RowBeginR, hv_ColBeginR, hv_RowEndR, hv_ColEndR, hv_RowBeginD,
						hv_ColBeginD, hv_RowEndD, hv_ColEndD, out hv_RowInter, out hv_ColInter, out hv_IsOverlapping);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_RowCross = hv_RowCross.TupleConcat(hv_RowInter);
						hv_RowCross.Dispose();
						hv_RowCross = ExpTmpLocalVar_RowCross;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_ColCross = hv_ColCross.TupleConcat(hv_ColInter);
						hv_ColCross.Dispose();
						hv_ColCross = ExpTmpLocalVar_ColCross;
					}
					hv_CornerPhis.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_CornerPhis = new HTuple();
						hv_CornerPhis = hv_CornerPhis.TupleConcat(hv_PhiPlus, hv_PhiMinus, hv_PhiMinus, hv_PhiPlus);
					}
					hv_CornerSigns.Dispose();
					hv_CornerSigns = new HTuple();
					// The signs alternate 1, −1, 1, −1, so left corners get +1 and right corners
					// −1. Alongside them the angles run plus, minus, minus, plus.
					hv_CornerSigns[0] = 1;
					hv_CornerSigns[1] = -1;
					hv_CornerSigns[2] = 1;
					hv_CornerSigns[3] = -1;
					ho_StdCornerDiff.Dispose();
					CR_SmallCorner(ho_ChipRegion, ho_GrayImage, out ho_StdCornerDiff, hv_MeanDiameter, hv_RowCross,
						hv_ColCross, hv_CornerPhis, hv_CornerSigns);
					ho_RegionDifference5.Dispose();
					// Removing the corner difference may split the chip. The largest piece becomes
					// the cell, and everything else cut from the chip becomes CornerRegion.
					HOperatorSet.Difference(ho_ChipRegion, ho_StdCornerDiff, out ho_RegionDifference5);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionDifference5, out ExpTmpOutVar_0);
						ho_RegionDifference5.Dispose();
						ho_RegionDifference5 = ExpTmpOutVar_0;
					}
					ho_StdCellRegion.Dispose();
					HOperatorSet.SelectShapeStd(ho_RegionDifference5, out ho_StdCellRegion, "max_area", 70);
					ho_CornerRegion.Dispose();
					HOperatorSet.Difference(ho_ChipRegion, ho_StdCellRegion, out ho_CornerRegion);
				}
				else
				{
					ho_RegionCorners.Dispose();
					// A 401 × 401 erosion and difference leave a band about 200 pixels deep along
					// the chip outline. Each difference with a 701-long erosion keeps only band
					// pixels within about 350 pixels of a run's end, first vertically and then
					// horizontally. Only L-shaped patches near the four corners remain.
					HOperatorSet.ErosionRectangle1(ho_ChipRegion, out ho_RegionCorners, 401, 401);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Difference(ho_ChipRegion, ho_RegionCorners, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					ho_RegionErosion2.Dispose();
					HOperatorSet.ErosionRectangle1(ho_RegionCorners, out ho_RegionErosion2, 1, 701);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Difference(ho_RegionCorners, ho_RegionErosion2, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.OpeningRectangle1(ho_RegionCorners, out ExpTmpOutVar_0, 101, 10);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					ho_RegionErosion2.Dispose();
					HOperatorSet.ErosionRectangle1(ho_RegionCorners, out ho_RegionErosion2, 701, 1);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Difference(ho_RegionCorners, ho_RegionErosion2, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					ho_RegionErosion2.Dispose();
					// A 31 × 101 opening keeps the patch cores, and growing them by 75 pixels
					// restores the patch size.
					HOperatorSet.OpeningRectangle1(ho_RegionCorners, out ho_RegionErosion2, 31, 101);
					ho_RegionCorners.Dispose();
					HOperatorSet.DilationRectangle1(ho_RegionErosion2, out ho_RegionCorners, 151, 151);
					hv_Width.Dispose(); hv_Height.Dispose();
					HOperatorSet.GetImageSize(ho_GrayImage, out hv_Width, out hv_Height);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RectangleCross.Dispose();
						// Two 41-pixel-thick bands through the image centre, one horizontal and
						// one vertical, are cut out. Patches that meet across the centre lines
						// then split into separate corners.
						HOperatorSet.GenRectangle2(out ho_RectangleCross, hv_Height / 2, hv_Width / 2, 0, 10000, 20);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Difference(ho_RegionCorners, ho_RectangleCross, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_RectangleCross.Dispose();
						HOperatorSet.GenRectangle2(out ho_RectangleCross, hv_Height / 2, hv_Width / 2, 0, 20, 10000);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Difference(ho_RegionCorners, ho_RectangleCross, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionCorners, out ExpTmpOutVar_0);
						ho_RegionCorners.Dispose();
						ho_RegionCorners = ExpTmpOutVar_0;
					}
					hv_NumCorners.Dispose();
					HOperatorSet.CountObj(ho_RegionCorners, out hv_NumCorners);
					// With at least four patches, the first two in row order (by first point) are
					// the top corners and the third and fourth are the bottom corners. Each pair
					// is ordered by column into left and right, and any patches beyond the fourth
					// are ignored.
					if ((int)(new HTuple(hv_NumCorners.TupleGreater(3))) != 0)
					{
						ho_SortedCorners.Dispose();
						HOperatorSet.SortRegion(ho_RegionCorners, out ho_SortedCorners, "first_point", "true", "row");
						ho_CornersTop.Dispose();
						HOperatorSet.SelectObj(ho_SortedCorners, out ho_CornersTop, (new HTuple(1)).TupleConcat(2));
						ho_SortedColumn.Dispose();
						HOperatorSet.SortRegion(ho_CornersTop, out ho_SortedColumn, "first_point", "true", "column");
						ho_CornerUL.Dispose();
						HOperatorSet.SelectObj(ho_SortedColumn, out ho_CornerUL, 1);
						ho_CornerUR.Dispose();
						HOperatorSet.SelectObj(ho_SortedColumn, out ho_CornerUR, 2);
						ho_CornersBottom.Dispose();
						HOperatorSet.SelectObj(ho_SortedCorners, out ho_CornersBottom, (new HTuple(3)).TupleConcat(4));
						ho_SortedColumn.Dispose();
						HOperatorSet.SortRegion(ho_CornersBottom, out ho_SortedColumn, "first_point", "true", "column");
						ho_CornerDL.Dispose();
						HOperatorSet.SelectObj(ho_SortedColumn, out ho_CornerDL, 1);
						ho_CornerDR.Dispose();
						HOperatorSet.SelectObj(ho_SortedColumn, out ho_CornerDR, 2);
						hv_CornerOffset.Dispose();
						hv_CornerOffset = -7;
						hv_CornerSignRow.Dispose();
						hv_CornerSignRow = -1;
						hv_CornerSignCol.Dispose();
						hv_CornerSignCol = -1;
						ho_CornerRegion.Dispose();
						// Each corner patch goes to CR_RemoveCorner with its two adjoining edge
						// lines, EdgeMode, and literal values: offset 7 for left and −7 for right
						// corners, row sign −1 for top and 1 for bottom, and column sign −1 for
						// left and 1 for right. Each returned region is cut from the chip before
						// the next call.
						CR_RemoveCorner(ho_CornerUL, ho_GrayImage, ho_EdgeLineU, ho_EdgeLineL, out ho_CornerRegion,
							hv_MeanDiameter, hv_EdgeMode, 7, -1, -1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
							ho_ChipRegion.Dispose();
							ho_ChipRegion = ExpTmpOutVar_0;
						}
						ho_CornerRegion.Dispose();
						CR_RemoveCorner(ho_CornerUR, ho_GrayImage, ho_EdgeLineU, ho_EdgeLineR, out ho_CornerRegion,
							hv_MeanDiameter, hv_EdgeMode, -7, -1, 1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
							ho_ChipRegion.Dispose();
							ho_ChipRegion = ExpTmpOutVar_0;
						}
						ho_CornerRegion.Dispose();
						CR_RemoveCorner(ho_CornerDL, ho_GrayImage, ho_EdgeLineD, ho_EdgeLineL, out ho_CornerRegion,
							hv_MeanDiameter, hv_EdgeMode, 7, 1, -1);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ExpTmpOutVar_0);
							ho_ChipRegion.Dispose();
							ho_ChipRegion = ExpTmpOutVar_0;
						}
						ho_CornerRegion.Dispose();
						CR_RemoveCorner(ho_CornerDR, ho_GrayImage, ho_EdgeLineD, ho_EdgeLineR, out ho_CornerRegion,
							hv_MeanDiameter, hv_EdgeMode, -7, 1, 1);
						ho_RegionOpening3.Dispose();
						// The lower-right cut gives the chip without corners, and a 3 × 3 opening
						// yields the cell. The corner patches outside the cell, merged into one
						// region, form StdCornerDiff.
						HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ho_RegionOpening3);
						ho_StdCellRegion.Dispose();
						HOperatorSet.OpeningRectangle1(ho_RegionOpening3, out ho_StdCellRegion, 3, 3);
						ho_StdCornerDiff.Dispose();
						HOperatorSet.Difference(ho_RegionCorners, ho_StdCellRegion, out ho_StdCornerDiff);
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.Union1(ho_StdCornerDiff, out ExpTmpOutVar_0);
							ho_StdCornerDiff.Dispose();
							ho_StdCornerDiff = ExpTmpOutVar_0;
						}
					}
					else
					{
						ho_StdCornerDiff.Dispose();
						// With fewer than four patches nothing is cut, and MoveRegion with zero
						// offsets gives the cell as a copy of the chip.
						HOperatorSet.GenEmptyRegion(out ho_StdCornerDiff);
						ho_CornerRegion.Dispose();
						HOperatorSet.GenEmptyRegion(out ho_CornerRegion);
						ho_StdCellRegion.Dispose();
						HOperatorSet.MoveRegion(ho_ChipRegion, out ho_StdCellRegion, 0, 0);
					}
				}
				ho_CellRegionT.Dispose();
				// CellRegionT starts empty so the area test below reads 0 when no recomputation
				// happens.
				HOperatorSet.GenEmptyObj(out ho_CellRegionT);
				hv_AreaCell.Dispose(); hv_RowCell.Dispose(); hv_ColumnCell.Dispose();
				HOperatorSet.AreaCenter(ho_StdCellRegion, out hv_AreaCell, out hv_RowCell, out hv_ColumnCell);
				// A non-empty cell is recomputed by CR_CellRegionLines_T1, which also sets the
				// output lines and corner coordinates. An empty cell falls back to copies of the
				// chip edge lines and leaves the corners empty.
				if ((int)(new HTuple(hv_AreaCell.TupleGreater(0))) != 0)
				{
					ho_o_LineL.Dispose(); ho_o_LineU.Dispose(); ho_o_LineR.Dispose(); ho_o_LineD.Dispose(); ho_CellRegionT.Dispose();
					hv_RowCorner.Dispose(); hv_ColCorner.Dispose();
					CR_CellRegionLines_T1(ho_StdCellRegion, ho_GrayImage, out ho_o_LineL, out ho_o_LineU, out ho_o_LineR,
						out ho_o_LineD, out ho_CellRegionT, hv_ImageWidth, hv_ImageHeight, out hv_RowCorner, out hv_ColCorner);
				}
				else
				{
					ho_o_LineL.Dispose();
					ho_o_LineL = new HObject(ho_EdgeLineL);
					ho_o_LineR.Dispose();
					ho_o_LineR = new HObject(ho_EdgeLineR);
					ho_o_LineU.Dispose();
					ho_o_LineU = new HObject(ho_EdgeLineU);
					ho_o_LineD.Dispose();
					ho_o_LineD = new HObject(ho_EdgeLineD);
				}
				hv_AreaCellT.Dispose(); hv_RowCellT.Dispose(); hv_ColumnCellT.Dispose();
				HOperatorSet.AreaCenter(ho_CellRegionT, out hv_AreaCellT, out hv_RowCellT, out hv_ColumnCellT);
				// A non-empty recomputed region replaces the cell region. Otherwise the cell from
				// the corner step is kept.
				if ((int)(new HTuple(hv_AreaCellT.TupleGreater(0))) != 0)
				{
					ho_StdCellRegion.Dispose();
					ho_StdCellRegion = new HObject(ho_CellRegionT);
				}
				ho_RegionDifference6.Dispose();
				// Break candidates are chip parts outside the cell, minus CornerRegion, filtered
				// as in the threshold path. Here CornerRegion is everything cut from the chip
				// after CR_SmallCorner, only the lower-right region from CR_RemoveCorner in the
				// four-corner case, or empty otherwise.
				HOperatorSet.Difference(ho_ChipRegion, ho_CornerRegion, out ho_RegionDifference6);
				ho_RegionDifference4.Dispose();
				HOperatorSet.Difference(ho_RegionDifference6, ho_StdCellRegion, out ho_RegionDifference4);
				ho_RegionOpening4.Dispose();
				HOperatorSet.OpeningCircle(ho_RegionDifference4, out ho_RegionOpening4, 21.5);
				ho_RegionDilation7.Dispose();
				HOperatorSet.DilationCircle(ho_RegionOpening4, out ho_RegionDilation7, 63.5);
				ho_RegionIntersection2.Dispose();
				HOperatorSet.Intersection(ho_RegionDilation7, ho_RegionDifference4, out ho_RegionIntersection2);
				ho_RegCellBreak4.Dispose();
				// This assignment replaces the empty initial break region, and the steps below add
				// to it.
				HOperatorSet.OpeningCircle(ho_RegionIntersection2, out ho_RegCellBreak4, 3.5);
				ho_RegionOpening5.Dispose();
				// The chip is smoothed by a 9 × 9 opening and a radius-13.5 opening, then replaced
				// by its smallest enclosing rotated rectangle. This rectangle serves as the ideal
				// outline for finding missing material.
				HOperatorSet.OpeningRectangle1(ho_ChipRegion, out ho_RegionOpening5, 9, 9);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningCircle(ho_RegionOpening5, out ExpTmpOutVar_0, 13.5);
					ho_RegionOpening5.Dispose();
					ho_RegionOpening5 = ExpTmpOutVar_0;
				}
				ho_RegionRect.Dispose();
				HOperatorSet.ShapeTrans(ho_RegionOpening5, out ho_RegionRect, "rectangle2");
				ho_RegionLineUnion.Dispose();
				// The area enclosed by the four output lines is filled. Its part outside the cell
				// is then opened with thin 23-pixel segments tilted 45° to either side of the
				// upper line's angle.
				HOperatorSet.Union2(ho_o_LineL, ho_o_LineR, out ho_RegionLineUnion);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegionLineUnion, ho_o_LineU, out ExpTmpOutVar_0);
					ho_RegionLineUnion.Dispose();
					ho_RegionLineUnion = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegionLineUnion, ho_o_LineD, out ExpTmpOutVar_0);
					ho_RegionLineUnion.Dispose();
					ho_RegionLineUnion = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.FillUp(ho_RegionLineUnion, out ExpTmpOutVar_0);
					ho_RegionLineUnion.Dispose();
					ho_RegionLineUnion = ExpTmpOutVar_0;
				}
				ho_RegionDifference7.Dispose();
				HOperatorSet.Difference(ho_RegionLineUnion, ho_StdCellRegion, out ho_RegionDifference7);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_StructElement.Dispose();
					HOperatorSet.GenRectangle2(out ho_StructElement, 1000, 1000, hv_PhiU + ((new HTuple(45)).TupleRad()),
						11, 0.1);
				}
				ho_RegionOpening6.Dispose();
				HOperatorSet.Opening(ho_RegionDifference7, ho_StructElement, out ho_RegionOpening6);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_StructElement.Dispose();
					HOperatorSet.GenRectangle2(out ho_StructElement, 1000, 1000, hv_PhiU - ((new HTuple(45)).TupleRad()),
						11, 0.1);
				}
				ho_RegionOpening7.Dispose();
				HOperatorSet.Opening(ho_RegionDifference7, ho_StructElement, out ho_RegionOpening7);
				ho_RegionUnion5.Dispose();
				HOperatorSet.Union2(ho_RegionOpening6, ho_RegionOpening7, out ho_RegionUnion5);
				{
					HObject ExpTmpOutVar_0;
					// The line area gets an 11 × 11 opening. If the rectangle exceeds it by
					// nothing 21 × 21 or larger (area below 1 after the opening), the line area
					// replaces the rectangle as the ideal outline.
					HOperatorSet.OpeningRectangle1(ho_RegionLineUnion, out ExpTmpOutVar_0, 11, 11);
					ho_RegionLineUnion.Dispose();
					ho_RegionLineUnion = ExpTmpOutVar_0;
				}
				ho_RegionDifference8.Dispose();
				HOperatorSet.Difference(ho_RegionRect, ho_RegionLineUnion, out ho_RegionDifference8);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDifference8, out ExpTmpOutVar_0, 21, 21);
					ho_RegionDifference8.Dispose();
					ho_RegionDifference8 = ExpTmpOutVar_0;
				}
				hv_AreaRect.Dispose(); hv_RowRect.Dispose(); hv_ColumnRect.Dispose();
				HOperatorSet.AreaCenter(ho_RegionDifference8, out hv_AreaRect, out hv_RowRect, out hv_ColumnRect);
				if ((int)(new HTuple(hv_AreaRect.TupleLess(1))) != 0)
				{
					ho_RegionRect.Dispose();
					ho_RegionRect = new HObject(ho_RegionLineUnion);
				}
				hv_Filter.Dispose();
				// The parameter names are filtered with an anchored pattern, and the first
				// matching index reads the matching entry of the input parameter list, so such a
				// name must exist. A value of 0 runs the diagonal openings below.
				HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^倒角模式", out hv_Filter);
				hv_Indices.Dispose();
				HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_Filter, out hv_Indices);
				ho_RegionErosion3.Dispose();
				// Eroding the outline by 601 rows trims 300 rows at the top and bottom before a
				// rotated rectangle is fitted. Its angle, RectPhi, orients the diagonal elements.
				HOperatorSet.ErosionRectangle1(ho_RegionRect, out ho_RegionErosion3, 1, 601);
				hv_RectRow.Dispose(); hv_RectColumn.Dispose(); hv_RectPhi.Dispose(); hv_RectLength1.Dispose(); hv_RectLength2.Dispose();
				HOperatorSet.SmallestRectangle2(ho_RegionErosion3, out hv_RectRow, out hv_RectColumn, out hv_RectPhi,
					out hv_RectLength1, out hv_RectLength2);
				if ((int)(new HTuple(ExpGetGlobalVar_gInPutParam().TupleSelect(hv_Indices.TupleSelect(0)).TupleEqual(0))) != 0)
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_StructElement.Dispose();
						// Two successive openings with 143-pixel segments at RectPhi ± 45° cut
						// away corners where such diagonals cannot fit, leaving bevelled corners.
						// The largest remaining piece becomes the outline.
						HOperatorSet.GenRectangle2(out ho_StructElement, 300, 300, hv_RectPhi + ((new HTuple(45)).TupleRad()),
							71, 1);
					}
					ho_RegionOpening8.Dispose();
					HOperatorSet.Opening(ho_RegionRect, ho_StructElement, out ho_RegionOpening8);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_StructElement.Dispose();
						HOperatorSet.GenRectangle2(out ho_StructElement, 300, 300, hv_RectPhi - ((new HTuple(45)).TupleRad()),
							71, 1);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Opening(ho_RegionOpening8, ho_StructElement, out ExpTmpOutVar_0);
						ho_RegionOpening8.Dispose();
						ho_RegionOpening8 = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionOpening8, out ExpTmpOutVar_0);
						ho_RegionOpening8.Dispose();
						ho_RegionOpening8 = ExpTmpOutVar_0;
					}
					ho_RegionRect.Dispose();
					HOperatorSet.SelectShapeStd(ho_RegionOpening8, out ho_RegionRect, "max_area", 70);
				}
				ho_RegionDifference9.Dispose();
				// Parts of the outline missing from the smoothed chip, at least 13 × 13 in size,
				// are added to the breaks.
				HOperatorSet.Difference(ho_RegionRect, ho_RegionOpening5, out ho_RegionDifference9);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDifference9, out ExpTmpOutVar_0, 13, 13);
					ho_RegionDifference9.Dispose();
					ho_RegionDifference9 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegCellBreak4, ho_RegionDifference9, out ExpTmpOutVar_0);
					ho_RegCellBreak4.Dispose();
					ho_RegCellBreak4 = ExpTmpOutVar_0;
				}
				ho_RegionDifference9.Dispose();
				// The remaining candidates are refitted-region pixels outside the chip minus its
				// corners (the standard cell before the refit) that fall inside the corner differences.
				HOperatorSet.Difference(ho_CellRegionT, ho_RegionDifference6, out ho_RegionDifference9);
				{
					// If StdCornerDiff is empty, this stage adds nothing to the breaks.
					HObject ExpTmpOutVar_0;
					HOperatorSet.Intersection(ho_RegionDifference9, ho_StdCornerDiff, out ExpTmpOutVar_0);
					ho_RegionDifference9.Dispose();
					ho_RegionDifference9 = ExpTmpOutVar_0;
				}
				ho_RegionWhite.Dispose();
				// Only candidates within 15 pixels of near-white pixels (gray 250 or more, cleaned
				// by a 2 × 2 opening) are kept.
				HOperatorSet.Threshold(ho_GrayImage, out ho_RegionWhite, 250, 255);
				ho_RegionDifference3.Dispose();
				HOperatorSet.Intersection(ho_RegionWhite, ho_RegionDifference9, out ho_RegionDifference3);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ExpTmpOutVar_0, 2, 2);
					ho_RegionDifference3.Dispose();
					ho_RegionDifference3 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.DilationRectangle1(ho_RegionDifference3, out ExpTmpOutVar_0, 31, 31);
					ho_RegionDifference3.Dispose();
					ho_RegionDifference3 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Intersection(ho_RegionDifference9, ho_RegionDifference3, out ExpTmpOutVar_0);
					ho_RegionDifference9.Dispose();
					ho_RegionDifference9 = ExpTmpOutVar_0;
				}
				ho_ConnectedRegions4.Dispose();
				HOperatorSet.Connection(ho_RegionDifference9, out ho_ConnectedRegions4);
				ho_RegionDark.Dispose();
				// Long thin pieces (rect2_len1 at least 25 and rect2_len2 at most 2) are removed
				// from every component. The remaining pieces need area at least 15 and rect2_len2
				// at least 1 before joining the breaks.
				HOperatorSet.SelectShape(ho_ConnectedRegions4, out ho_RegionDark, "rect2_len1", "and", 25, 99999);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SelectShape(ho_RegionDark, out ExpTmpOutVar_0, "rect2_len2", "and", 0, 2);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union1(ho_RegionDark, out ExpTmpOutVar_0);
					ho_RegionDark.Dispose();
					ho_RegionDark = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Difference(ho_ConnectedRegions4, ho_RegionDark, out ExpTmpOutVar_0);
					ho_ConnectedRegions4.Dispose();
					ho_ConnectedRegions4 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SelectShape(ho_ConnectedRegions4, out ExpTmpOutVar_0, "area", "and", 15, 99999);
					ho_ConnectedRegions4.Dispose();
					ho_ConnectedRegions4 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SelectShape(ho_ConnectedRegions4, out ExpTmpOutVar_0, "rect2_len2", "and", 1, 99999);
					ho_ConnectedRegions4.Dispose();
					ho_ConnectedRegions4 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union1(ho_ConnectedRegions4, out ExpTmpOutVar_0);
					ho_ConnectedRegions4.Dispose();
					ho_ConnectedRegions4 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegCellBreak4, ho_ConnectedRegions4, out ExpTmpOutVar_0);
					ho_RegCellBreak4.Dispose();
					ho_RegCellBreak4 = ExpTmpOutVar_0;
				}
				ho_RegionErosion4.Dispose();
				// A 5 × 5 erosion gives the cell interior used below to clip large saturated
				// areas.
				HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_RegionErosion4, 5, 5);
				ho_RegionBorder.Dispose();
				HOperatorSet.Difference(ho_StdCellRegion, ho_RegionErosion4, out ho_RegionBorder);
				ho_RegionSaturated.Dispose();
				// Pixels at 255 outside the cell shrunk by 38 pixels are opened 11 × 11, and only
				// pieces of at least 10000 pixels are kept. Limited to the interior, opened 3 × 3
				// and grown by 35 pixels, they mark zones where saturation spills into the cell.
				HOperatorSet.Threshold(ho_GrayImage, out ho_RegionSaturated, 255, 255);
				ho_RegionErosion5.Dispose();
				HOperatorSet.ErosionRectangle1(ho_StdCellRegion, out ho_RegionErosion5, 77, 77);
				ho_RegionDifference10.Dispose();
				HOperatorSet.Difference(ho_RegionSaturated, ho_RegionErosion5, out ho_RegionDifference10);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDifference10, out ExpTmpOutVar_0, 11, 11);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Connection(ho_RegionDifference10, out ExpTmpOutVar_0);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SelectShape(ho_RegionDifference10, out ExpTmpOutVar_0, "area", "and", 10000, 99999999);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union1(ho_RegionDifference10, out ExpTmpOutVar_0);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Intersection(ho_RegionDifference10, ho_RegionErosion4, out ExpTmpOutVar_0);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionDifference10, out ExpTmpOutVar_0, 3, 3);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.DilationRectangle1(ho_RegionDifference10, out ExpTmpOutVar_0, 71, 71);
					ho_RegionDifference10.Dispose();
					ho_RegionDifference10 = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					// Saturated pixels inside those zones and inside the cell are opened 2 × 2.
					// Pieces of at least 50 pixels are added to the breaks.
					HOperatorSet.Intersection(ho_RegionSaturated, ho_RegionDifference10, out ExpTmpOutVar_0);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Intersection(ho_RegionSaturated, ho_StdCellRegion, out ExpTmpOutVar_0);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.OpeningRectangle1(ho_RegionSaturated, out ExpTmpOutVar_0, 2, 2);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Connection(ho_RegionSaturated, out ExpTmpOutVar_0);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SelectShape(ho_RegionSaturated, out ExpTmpOutVar_0, "area", "and", 50, 99999999);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union1(ho_RegionSaturated, out ExpTmpOutVar_0);
					ho_RegionSaturated.Dispose();
					ho_RegionSaturated = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Union2(ho_RegCellBreak4, ho_RegionSaturated, out ExpTmpOutVar_0);
					ho_RegCellBreak4.Dispose();
					ho_RegCellBreak4 = ExpTmpOutVar_0;
				}
				hv_AreaBreak.Dispose(); hv_RowBreak.Dispose(); hv_ColumnBreak.Dispose();
				HOperatorSet.AreaCenter(ho_RegCellBreak4, out hv_AreaBreak, out hv_RowBreak, out hv_ColumnBreak);
			}
		}
		finally
		{
			// Only locals are disposed here; the out objects and tuples belong to the caller, who
			// must dispose them. Because this is a finally block, the working belt copy is
			// released even when an operator throws.
			ho_RegionBelt_COPY_INP_TMP.Dispose();
			ho_RegionROI.Dispose(); ho_RegionLine.Dispose(); ho_RegionLineDilation.Dispose();
			ho_ImagePart.Dispose(); ho_ImageOpening.Dispose(); ho_ImageSub.Dispose();
			ho_RegionBright.Dispose(); ho_RegionGray.Dispose(); ho_RegionClosing1.Dispose();
			ho_RegionOpening1.Dispose(); ho_RegionPartErosion.Dispose(); ho_RegionCenter.Dispose();
			ho_RegionBeltInner.Dispose(); ho_RegionBeltOuter.Dispose(); ho_RegionBeltMiddle.Dispose();
			ho_RegionCellArea.Dispose(); ho_RegionDifference1.Dispose(); ho_ConnectedRegions1.Dispose();
			ho_RegionBeltH.Dispose(); ho_RegionBeltV.Dispose(); ho_RegionBeltROI.Dispose();
			ho_ConnectedRegions2.Dispose(); ho_RegionBeltVert.Dispose(); ho_RegionBeltHorz.Dispose();
			ho_RegionDark.Dispose(); ho_RegionUnion1.Dispose(); ho_RegionClosing2.Dispose();
			ho_RegionClosing3.Dispose(); ho_RegionErosion1.Dispose(); ho_RegionLines.Dispose();
			ho_RegionDilation1.Dispose(); ho_SelectedRegions1.Dispose(); ho_SelectedRegions2.Dispose();
			ho_RegionDilation2.Dispose(); ho_RegionDilation3.Dispose(); ho_RegionClosing4.Dispose();
			ho_RegionDilation4.Dispose(); ho_RegionUnion2.Dispose(); ho_RegionDilation5.Dispose();
			ho_RegionDilation6.Dispose(); ho_RegionDifference2.Dispose(); ho_RegionClosing5.Dispose();
			ho_RegionDark2.Dispose(); ho_RegionBright2.Dispose(); ho_RegionOpening2.Dispose();
			ho_RegionIntersection1.Dispose(); ho_RegionConvex.Dispose(); ho_RegionDifference3.Dispose();
			ho_RegionClosing6.Dispose(); ho_ConnectedRegions3.Dispose(); ho_RegionCell.Dispose();
			ho_CellRegion.Dispose(); ho_RegionUnion3.Dispose(); ho_RegionUnion4.Dispose();
			ho_RegionFillUp1.Dispose(); ho_RegionOpening3.Dispose(); ho_RegionDifference4.Dispose();
			ho_RegionOpening4.Dispose(); ho_RegionDilation7.Dispose(); ho_RegionIntersection2.Dispose();
			ho_EdgeLineL.Dispose(); ho_EdgeLineR.Dispose(); ho_EdgeLineU.Dispose(); ho_EdgeLineD.Dispose();
			ho_ChipRegion.Dispose(); ho_RegionDifference5.Dispose(); ho_CornerRegion.Dispose();
			ho_RegionCorners.Dispose(); ho_RegionErosion2.Dispose(); ho_RectangleCross.Dispose();
			ho_SortedCorners.Dispose(); ho_CornersTop.Dispose(); ho_SortedColumn.Dispose();
			ho_CornerUL.Dispose(); ho_CornerUR.Dispose(); ho_CornersBottom.Dispose();
			ho_CornerDL.Dispose(); ho_CornerDR.Dispose(); ho_CellRegionT.Dispose();
			ho_RegionDifference6.Dispose(); ho_RegionOpening5.Dispose(); ho_RegionRect.Dispose();
			ho_RegionLineUnion.Dispose(); ho_RegionDifference7.Dispose(); ho_StructElement.Dispose();
			ho_RegionOpening6.Dispose(); ho_RegionOpening7.Dispose(); ho_RegionUnion5.Dispose();
			ho_RegionDifference8.Dispose(); ho_RegionErosion3.Dispose(); ho_RegionOpening8.Dispose();
			ho_RegionDifference9.Dispose(); ho_RegionWhite.Dispose(); ho_ConnectedRegions4.Dispose();
			ho_RegionErosion4.Dispose(); ho_RegionBorder.Dispose(); ho_RegionSaturated.Dispose();
			ho_RegionErosion5.Dispose(); ho_RegionDifference10.Dispose();

			hv_EdgeModeH_COPY_INP_TMP.Dispose();
			hv_EdgeModeV_COPY_INP_TMP.Dispose();
			hv_ImageWidth.Dispose();
			hv_ImageHeight.Dispose();
			hv_ColBegin.Dispose();
			hv_Row1.Dispose();
			hv_Column1.Dispose();
			hv_Row2.Dispose();
			hv_Column2.Dispose();
			hv_Row11.Dispose();
			hv_Column11.Dispose();
			hv_Row21.Dispose();
			hv_Column21.Dispose();
			hv_ColStart.Dispose();
			hv_ColEnd.Dispose();
			hv_ColLeft.Dispose();
			hv_ColRight.Dispose();
			hv_AreaBelt.Dispose();
			hv_RowBelt.Dispose();
			hv_ColumnBelt.Dispose();
			hv_XSize.Dispose();
			hv_ColOffset.Dispose();
			hv_DarkWidth.Dispose();
			hv_DarkHeight.Dispose();
			hv_Number.Dispose();
			hv_RowBeginL.Dispose();
			hv_ColBeginL.Dispose();
			hv_RowEndL.Dispose();
			hv_ColEndL.Dispose();
			hv_PhiL.Dispose();
			hv_RowBeginR.Dispose();
			hv_ColBeginR.Dispose();
			hv_RowEndR.Dispose();
			hv_ColEndR.Dispose();
			hv_PhiR.Dispose();
			hv_RowBeginU.Dispose();
			hv_ColBeginU.Dispose();
			hv_RowEndU.Dispose();
			hv_ColEndU.Dispose();
			hv_PhiU.Dispose();
			hv_RowBeginD.Dispose();
			hv_ColBeginD.Dispose();
			hv_RowEndD.Dispose();
			hv_ColEndD.Dispose();
			hv_PhiD.Dispose();
			hv_EdgeModeT.Dispose();
			hv_EdgeMode.Dispose();
			hv_PhiDiff.Dispose();
			hv_IndexMin.Dispose();
			hv_PhiPlus.Dispose();
			hv_PhiMinus.Dispose();
			hv_RowCross.Dispose();
			hv_ColCross.Dispose();
			hv_RowInter.Dispose();
			hv_ColInter.Dispose();
			hv_IsOverlapping.Dispose();
			hv_CornerPhis.Dispose();
			hv_CornerSigns.Dispose();
			hv_Width.Dispose();
			hv_Height.Dispose();
			hv_NumCorners.Dispose();
			hv_CornerOffset.Dispose();
			hv_CornerSignRow.Dispose();
			hv_CornerSignCol.Dispose();
			hv_AreaCell.Dispose();
			hv_RowCell.Dispose();
			hv_ColumnCell.Dispose();
			hv_AreaCellT.Dispose();
			hv_RowCellT.Dispose();
			hv_ColumnCellT.Dispose();
			hv_AreaRect.Dispose();
			hv_RowRect.Dispose();
			hv_ColumnRect.Dispose();
			hv_Filter.Dispose();
			hv_Indices.Dispose();
			hv_RectRow.Dispose();
			hv_RectColumn.Dispose();
			hv_RectPhi.Dispose();
			hv_RectLength1.Dispose();
			hv_RectLength2.Dispose();
			hv_AreaBreak.Dispose();
			hv_RowBreak.Dispose();
			hv_ColumnBreak.Dispose();
		}
	}
}
