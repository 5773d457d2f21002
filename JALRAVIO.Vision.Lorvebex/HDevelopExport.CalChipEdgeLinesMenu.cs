/*
 * Locates the four edge lines of a chip in a gray image and returns each one as a thin region plus
 * the two edge points and the angle that define it. The caller's region collection holds the left,
 * right, upper and lower search areas in that order. Each area is split into parts and sorted, and
 * DF_EdgePoint_WeakWhite is run on the first two parts to get two points. AngleLx and
 * GenRectangle2 turn those points into a long, near-zero-width rectangle. When the matching
 * hv_TDetectQiaoQu flag is above zero, a gradient blob found near the middle of the edge adds a
 * kink point, and the line becomes two clipped segments joined into one region.
 */
using HalconDotNet;
using System.Runtime.CompilerServices;

public partial class HDevelopExport
{
	/// <summary>
	/// Needs hv_TDetectQiaoQu with at least two values: the first controls the left and right
	/// refinement, the second the upper and lower refinement. The Row1/Col1 outputs are the point
	/// each rectangle is centred on, and each Angle output is the direction from point 1 to point
	/// 2. After refinement, the rectangle outputs become unions of two segments, but the angle
	/// outputs keep the second segment's angle.
	/// </summary>
	public void CalChipEdgeLinesMenu(HObject ho_RegionIntersection3, HObject ho_GrayImage, out HObject ho_RectangleL, out HObject ho_RectangleR, out HObject ho_RectangleU, out HObject ho_RectangleD, HTuple hv_EdgeModeH, HTuple hv_EdgeModeV, HTuple hv_TDetectQiaoQu, out HTuple hv_EdgePointRowL1, out HTuple hv_EdgePointColL1, out HTuple hv_EdgePointRowL2, out HTuple hv_EdgePointColL2, out HTuple hv_AngleL, out HTuple hv_EdgePointRowR1, out HTuple hv_EdgePointColR1, out HTuple hv_EdgePointRowR2, out HTuple hv_EdgePointColR2, out HTuple hv_AngleR, out HTuple hv_EdgePointRowU1, out HTuple hv_EdgePointColU1, out HTuple hv_EdgePointRowU2, out HTuple hv_EdgePointColU2, out HTuple hv_AngleU, out HTuple hv_EdgePointRowD1, out HTuple hv_EdgePointColD1, out HTuple hv_EdgePointRowD2, out HTuple hv_EdgePointColD2, out HTuple hv_AngleD)
	{
		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_RectangleL);
		HOperatorSet.GenEmptyObj(out ho_RectangleR);
		HOperatorSet.GenEmptyObj(out ho_RectangleU);
		HOperatorSet.GenEmptyObj(out ho_RectangleD);
		// These are only declared here and are created as empty objects inside the try, so the
		// catch block can dispose every one of them.
		HObject ho_LineLU = null, ho_LineRU = null;
		HObject ho_LineLD = null, ho_LineRD = null, ho_RegionIntersection2 = null;
		HObject ho_ConnectedRegions = null;
		HObject ho_Domain = null, ho_ROI_2 = null;
		HObject ho_ImageROI = null, ho_ImageTmp = null, ho_ImageEmphasize = null;
		HObject ho_Region = null, ho_ConnectedRegions1 = null, ho_LineRectSelected = null;
		HObject ho_RegionTrans = null, ho_ContourRegion = null;
		HTuple hv_TDetectQiaoQuSel = new HTuple();
		HTuple row11 = new HTuple(), column11 = new HTuple(), row22 = new HTuple(), column22 = new HTuple();
		HTuple hv_Area = new HTuple(), hv_Row = new HTuple(), hv_Column = new HTuple();
		// Initialize output control variables 
		hv_EdgePointRowL1 = new HTuple();
		hv_EdgePointColL1 = new HTuple();
		hv_EdgePointRowL2 = new HTuple();
		hv_EdgePointColL2 = new HTuple();
		hv_AngleL = new HTuple();
		hv_EdgePointRowR1 = new HTuple();
		hv_EdgePointColR1 = new HTuple();
		hv_EdgePointRowR2 = new HTuple();
		hv_EdgePointColR2 = new HTuple();
		hv_AngleR = new HTuple();
		hv_EdgePointRowU1 = new HTuple();
		hv_EdgePointColU1 = new HTuple();
		hv_EdgePointRowU2 = new HTuple();
		hv_EdgePointColU2 = new HTuple();
		hv_AngleU = new HTuple();
		hv_EdgePointRowD1 = new HTuple();
		hv_EdgePointColD1 = new HTuple();
		hv_EdgePointRowD2 = new HTuple();
		hv_EdgePointColD2 = new HTuple();
		hv_AngleD = new HTuple();
		
	
		try
		{
			// Starting from empty objects makes each later Dispose before an out-call valid, even
			// on first use.
			HOperatorSet.GenEmptyObj(out ho_LineLU);
			HOperatorSet.GenEmptyObj(out ho_LineRU);
			HOperatorSet.GenEmptyObj(out ho_LineLD);
			HOperatorSet.GenEmptyObj(out ho_LineRD);
			HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
			HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
			HOperatorSet.GenEmptyObj(out ho_Domain);
			HOperatorSet.GenEmptyObj(out ho_ROI_2);
			HOperatorSet.GenEmptyObj(out ho_ImageROI);
			HOperatorSet.GenEmptyObj(out ho_ImageTmp);
			HOperatorSet.GenEmptyObj(out ho_ImageEmphasize);
			HOperatorSet.GenEmptyObj(out ho_Region);
			HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
			HOperatorSet.GenEmptyObj(out ho_LineRectSelected);
			HOperatorSet.GenEmptyObj(out ho_RegionTrans);
			HOperatorSet.GenEmptyObj(out ho_ContourRegion);
			//定义边界值
			ho_LineLU.Dispose();
			// Objects 1 to 4 of the input feed the left, right, upper and lower searches. An input
			// with fewer than four objects gives empty selections for the missing ones.
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineLU, 1);
			ho_LineRU.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineRU, 2);
			ho_LineLD.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineLD, 3);
			ho_LineRD.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineRD, 4);
		
//*******************************************左边缘直线定位********************************************************************
			ho_RegionIntersection2.Dispose();
			// Splits the left search area into connected parts. Sorting by first-point row in
			// ascending order makes part 1 the top-most part and part 2 the next one down.
			HOperatorSet.Connection(ho_LineLU, out ho_RegionIntersection2);
			HOperatorSet.SortRegion(ho_RegionIntersection2, out ho_ConnectedRegions, "first_point", "true", "row");
			// This frees the unsorted parts. The name is then pointed at the sorted set, so from
			// here on both variables refer to the same object.
			ho_RegionIntersection2.Dispose();
			ho_RegionIntersection2 = ho_ConnectedRegions;
			// Search settings for the left edge. The right and lower edges reuse them with the row
			// and column moves negated, and the upper and lower edges switch the direction to "y".
			HTuple hv_NumValidRegions = 70, hv_StartRowMove = -36;
			HTuple hv_StartColMoveL = 11, hv_DirectionL = "x", hv_StartColMoveR = 5;
			//提取芯片左边
			//确定每一次的移动势力
			//确定每一次的搜索个数
			//确定每次寻找添加的方向
			//左边缘定位
			ho_LineLU.Dispose();
			// The first sorted part gives edge point 1 and the second part gives edge point 2, and
			// both come from the same helper with the same settings.
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineLU, 1);

			DF_EdgePoint_WeakWhite(ho_LineLU, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeH, out hv_EdgePointRowL1, out hv_EdgePointColL1);
			ho_LineLU.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineLU, 2);
			DF_EdgePoint_WeakWhite(ho_LineLU, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeH, out hv_EdgePointRowL2, out hv_EdgePointColL2);

            // The line direction is taken from point 1 towards point 2, and it is the Phi used for
            // the rectangle.
            HOperatorSet.AngleLx(hv_EdgePointRowL1, hv_EdgePointColL1, hv_EdgePointRowL2, hv_EdgePointColL2, out hv_AngleL);

            ho_RectangleL.Dispose();
            // Half-lengths of 10000 and 0.01 give a rectangle that is effectively a line through
            // point 1, long enough to cross the whole image.
            HOperatorSet.GenRectangle2(out ho_RectangleL, hv_EdgePointRowL1, hv_EdgePointColL1, hv_AngleL, 10000, 0.01);

            // The flag selected here also stays in force for the right edge below. It is only
            // replaced once the upper edge is reached.
            hv_TDetectQiaoQuSel = hv_TDetectQiaoQu.TupleSelect(0);
            if ((int)(new HTuple(hv_TDetectQiaoQuSel.TupleGreater(0))) != 0)
			{
				ho_Domain.Dispose();
				// Clipping to rows r..r gives a one-row strip of the line, 35 rows above the
				// mid-row of the two points. For example, with points at rows 100 and 900 the
				// strip is at row 500 - 35 = 465.
				HOperatorSet.ClipRegion(ho_RectangleL, out ho_Domain, 0.5*(hv_EdgePointRowL1+hv_EdgePointRowL2)-35,0,0.5*(hv_EdgePointRowL1+hv_EdgePointRowL2)-35,100000);
				ho_ROI_2.Dispose();
				// The rectangle dilation is 51 wide and 101 tall, so the strip grows by about ±25
				// columns and ±50 rows. For the strip at row 465, the box covers rows 415 to 515
				// around the line.
				HOperatorSet.DilationRectangle1(ho_Domain, out ho_ROI_2, 51, 101);



				HOperatorSet.SmallestRectangle1(ho_ROI_2, out row11, out column11, out row22, out column22);
				ho_ImageROI.Dispose();
				// The cropped image starts at (0,0), so every position measured in it must later
				// be offset by row11 and column11.
				HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImageROI, row11, column11, row22, column22);

				ho_ImageTmp.Dispose();
				// The 7×7 gray opening runs before the Sobel amplitude. The gradient threshold of
				// 30 then keeps only the strong transitions.
				HOperatorSet.GrayOpeningRect(ho_ImageROI, out ho_ImageTmp, 7, 7);
				ho_ImageEmphasize.Dispose();
				HOperatorSet.SobelAmp(ho_ImageTmp, out ho_ImageEmphasize, "sum_abs", 3);


				ho_Region.Dispose();
				HOperatorSet.Threshold(ho_ImageEmphasize, out ho_Region, 30, 255);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions1);

				ho_LineRectSelected.Dispose();
				HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_LineRectSelected, "max_area", 70);

				// The centroid is taken over the whole thresholded region, in crop coordinates.
				// When nothing passes the threshold the area is 0, the guard below fails, and the
				// straight line from the two edge points is kept.
				HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);

				if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
				{
					// The kink point is the centroid moved into image coordinates and shifted 2
					// columns left. For example, with row11=415, column11=25 and a centroid of
					// (30, 26), the kink is (445, 49).
					HOperatorSet.AngleLx(hv_EdgePointRowL1, hv_EdgePointColL1, row11 + hv_Row, (column11 + hv_Column)-2, out hv_AngleL);
					ho_RectangleL.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleL, hv_EdgePointRowL1, hv_EdgePointColL1, hv_AngleL, 10000, 0.01);
					ho_RegionTrans.Dispose();
					// This keeps the first segment, through point 1, only from row 0 down to the
					// kink row.
					HOperatorSet.ClipRegion(ho_RectangleL, out ho_RegionTrans, 0,0,row11+hv_Row,5000);
					// The second segment runs from the kink towards edge point 2, and its
					// rectangle is centred on the kink.
					HOperatorSet.AngleLx(row11+hv_Row, (column11+hv_Column)-2, hv_EdgePointRowL2, hv_EdgePointColL2, out hv_AngleL);
					ho_RectangleL.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleL, row11+hv_Row, (column11+hv_Column)-2, hv_AngleL, 10000, 0.01);
					ho_ContourRegion.Dispose();
					// This keeps the second segment only from the kink row down to row 10000.
					// Column 5000 also bounds both clips.
					HOperatorSet.ClipRegion(ho_RectangleL, out ho_ContourRegion, row11 + hv_Row, 0, 10000, 5000);
					ho_RectangleL.Dispose();
					// The union of the two clipped segments forms a line bent at the kink, and it
					// replaces the straight left rectangle.
					HOperatorSet.Union2(ho_RegionTrans, ho_ContourRegion, out ho_RectangleL);
				}
			}

//*******************************************右边缘直线定位********************************************************************
			ho_RegionIntersection2.Dispose();
			// The right edge repeats the same steps on input region 2, again sorting by row so
			// that part 1 is the top-most.
			HOperatorSet.Connection(ho_LineRU, out ho_RegionIntersection2);
			HOperatorSet.SortRegion(ho_RegionIntersection2, out ho_ConnectedRegions, "first_point", "true", "row");
			ho_RegionIntersection2.Dispose();
			ho_RegionIntersection2 = ho_ConnectedRegions;
			// These are mirrored signs of the left-edge moves, while the part count and direction
			// stay the same.
			hv_NumValidRegions = 70;
			hv_StartRowMove = 36;
			hv_StartColMoveL = -11;
			hv_DirectionL = "x";
			hv_StartColMoveR = -5;
			//右边缘检测
			ho_LineLD.Dispose();
			// The variable ho_LineLD is reused here to hold the parts of the right-hand region.
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineLD, 1);
			DF_EdgePoint_WeakWhite(ho_LineLD, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeH, out hv_EdgePointRowR1, out hv_EdgePointColR1);
			ho_LineLD.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineLD, 2);
			DF_EdgePoint_WeakWhite(ho_LineLD, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeH, out hv_EdgePointRowR2, out hv_EdgePointColR2);
			HOperatorSet.AngleLx(hv_EdgePointRowR1, hv_EdgePointColR1, hv_EdgePointRowR2, hv_EdgePointColR2, out hv_AngleR);
			ho_RectangleR.Dispose();
			HOperatorSet.GenRectangle2(out ho_RectangleR, hv_EdgePointRowR1, hv_EdgePointColR1, hv_AngleR, 10000, 0.01);
			// This still uses the first flag value, selected before the left edge.
			if ((int)(new HTuple(hv_TDetectQiaoQuSel.TupleGreater(0))) != 0)
			{
				ho_Domain.Dispose();
				HOperatorSet.ClipRegion(ho_RectangleR, out ho_Domain, 0.5 * ((hv_EdgePointRowR1 + hv_EdgePointRowR2)) - 35, 0, 0.5 * ((hv_EdgePointRowR1 + hv_EdgePointRowR2)) - 35, 100000);
				ho_ROI_2.Dispose();
				HOperatorSet.DilationRectangle1(ho_Domain, out ho_ROI_2, 51, 101);
				//创建搜索区域
				HOperatorSet.SmallestRectangle1(ho_ROI_2, out row11, out column11, out row22, out column22);

				ho_ImageROI.Dispose();
				HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImageROI, row11, column11, row22, column22);
				ho_ImageTmp.Dispose();
				HOperatorSet.GrayOpeningRect(ho_ImageROI, out ho_ImageTmp, 7, 7);
				ho_ImageEmphasize.Dispose();
				HOperatorSet.SobelAmp(ho_ImageTmp, out ho_ImageEmphasize, "sum_abs", 3);
				ho_Region.Dispose();
				HOperatorSet.Threshold(ho_ImageEmphasize, out ho_Region, 30, 255);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions1);
				ho_LineRectSelected.Dispose();
				HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_LineRectSelected, "max_area", 70);
				HOperatorSet.AreaCenter(ho_Region, out  hv_Area, out  hv_Row, out hv_Column);
				if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
				{
					// For the right edge the kink is shifted 2 columns right instead of left.
					// Otherwise it follows the same two-segment construction, split at the kink
					// row.
					HOperatorSet.AngleLx(hv_EdgePointRowR1, hv_EdgePointColR1, row11 + hv_Row, (column11 + hv_Column)+2, out hv_AngleR);
					ho_RectangleR.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleR, hv_EdgePointRowR1, hv_EdgePointColR1, hv_AngleR, 10000, 0.01);
					ho_RegionTrans.Dispose();
					HOperatorSet.ClipRegion(ho_RectangleR, out ho_RegionTrans, 0, 0, row11 + hv_Row, 5000);
					//修正右边缘直线
					//思路：确定黑白金属的交线的点，则线（金线）可以确定
					HOperatorSet.AngleLx(row11 + hv_Row, (column11 + hv_Column)+2, hv_EdgePointRowR2, hv_EdgePointColR2, out hv_AngleR);
					ho_RectangleR.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleR, row11 + hv_Row, (column11 + hv_Column)+2, hv_AngleR, 10000, 0.01);
					ho_ContourRegion.Dispose();
					HOperatorSet.ClipRegion(ho_RectangleR, out ho_ContourRegion, row11 + hv_Row, 0, 10000, 5000);
					ho_RectangleR.Dispose();
					HOperatorSet.Union2(ho_RegionTrans, ho_ContourRegion, out ho_RectangleR);
				}
			}
//*******************************************上边缘直线定位********************************************************************
			hv_TDetectQiaoQuSel = hv_TDetectQiaoQu.TupleSelect(1);
			ho_LineRU.Dispose();
			// Input region 3 is the upper search area.
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineRU, 3);
			ho_RegionIntersection2.Dispose();
			HOperatorSet.Connection(ho_LineRU, out ho_RegionIntersection2);
			// The upper and lower areas are sorted by column, so part 1 is the left-most part.
			HOperatorSet.SortRegion(ho_RegionIntersection2, out ho_ConnectedRegions, "first_point", "true", "column");
			ho_RegionIntersection2.Dispose();
			ho_RegionIntersection2 = ho_ConnectedRegions;
			hv_NumValidRegions = 70;
			hv_StartRowMove = -36;
			hv_StartColMoveL = 11;
			// Vertical-direction settings together with hv_EdgeModeV apply to the upper and lower
			// edges, while the left and right edges used hv_EdgeModeH.
			hv_DirectionL = "y";
			hv_StartColMoveR = 5;
			//上边缘定位
			ho_LineRU.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineRU, 1);
			DF_EdgePoint_WeakWhite(ho_LineRU, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeV, out hv_EdgePointRowU1, out hv_EdgePointColU1);
			ho_LineRU.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineRU, 2);
			DF_EdgePoint_WeakWhite(ho_LineRU, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeV, out hv_EdgePointRowU2, out hv_EdgePointColU2);
			HOperatorSet.AngleLx(hv_EdgePointRowU1, hv_EdgePointColU1, hv_EdgePointRowU2, hv_EdgePointColU2, out hv_AngleU);
			ho_RectangleU.Dispose();
			HOperatorSet.GenRectangle2(out ho_RectangleU, hv_EdgePointRowU1, hv_EdgePointColU1, hv_AngleU, 10000, 0.01);
			if ((int)(new HTuple(hv_TDetectQiaoQuSel.TupleGreater(0))) != 0)
			{
				ho_Domain.Dispose();
				// For a roughly horizontal edge the strip is a single column, 35 columns left of
				// the two points' mid-column, spanning rows 0 to 100000.
				HOperatorSet.ClipRegion(ho_RectangleU, out ho_Domain, 0, 0.5 * ((hv_EdgePointColU1 + hv_EdgePointColU2)) - 35, 100000, 0.5 * ((hv_EdgePointColU1 + hv_EdgePointColU2)) - 35);
				ho_ROI_2.Dispose();
				// The same 51×101 dilation turns that one-column strip into the search box.
				HOperatorSet.DilationRectangle1(ho_Domain, out ho_ROI_2, 51, 101);
				//创建搜索区域
				HOperatorSet.SmallestRectangle1(ho_ROI_2, out row11, out column11, out row22, out column22);
				ho_ImageROI.Dispose();
				HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImageROI, row11, column11, row22, column22);
				ho_ImageTmp.Dispose();
				HOperatorSet.GrayOpeningRect(ho_ImageROI, out ho_ImageTmp, 7, 7);
				ho_ImageEmphasize.Dispose();
				HOperatorSet.SobelAmp(ho_ImageTmp, out ho_ImageEmphasize, "sum_abs", 3);
				ho_Region.Dispose();
				HOperatorSet.Threshold(ho_ImageEmphasize, out ho_Region, 30, 255);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions1);
				ho_LineRectSelected.Dispose();
				HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_LineRectSelected, "max_area", 70);
				HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
				if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
				{
					// For the upper edge the kink is moved up 2 rows instead of sideways.
					HOperatorSet.AngleLx(hv_EdgePointRowU1, hv_EdgePointColU1, (row11+hv_Row)-2, column11+hv_Column, out hv_AngleU);
					ho_RectangleU.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleU, hv_EdgePointRowU1, hv_EdgePointColU1, hv_AngleU, 10000, 0.01);
					ho_RegionTrans.Dispose();
					// Here the split is made by column: the first segment is kept only from column
					// 0 to the kink column.
					HOperatorSet.ClipRegion(ho_RectangleU, out ho_RegionTrans, 0, 0, 10000, column11+hv_Column);
					//修正上边缘直线
					//思路：确定黑白金属的交线的点，则线（金线）可以确定
					HOperatorSet.AngleLx((row11+hv_Row)-2, column11+hv_Column, hv_EdgePointRowU2, hv_EdgePointColU2, out hv_AngleU);
					ho_RectangleU.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleU, (row11+hv_Row)-2, column11+hv_Column, hv_AngleU, 10000, 0.01);
					ho_ContourRegion.Dispose();
					// The second segment is kept from the kink column to column 5000, across rows
					// 0 to 10000.
					HOperatorSet.ClipRegion(ho_RectangleU, out ho_ContourRegion, 0, column11+hv_Column, 10000, 5000);
					ho_RectangleU.Dispose();
					HOperatorSet.Union2(ho_RegionTrans, ho_ContourRegion, out ho_RectangleU);
				}
			}
			//*******************************************下边缘直线定位********************************************************************
			ho_LineRD.Dispose();
			// Input region 4 is the lower search area, split and sorted by column like the upper
			// one.
			HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_LineRD, 4);
			ho_RegionIntersection2.Dispose();
			HOperatorSet.Connection(ho_LineRD, out ho_RegionIntersection2);
			HOperatorSet.SortRegion(ho_RegionIntersection2, out ho_ConnectedRegions, "first_point", "true", "column");
			ho_RegionIntersection2.Dispose();
			ho_RegionIntersection2 = ho_ConnectedRegions;
			hv_NumValidRegions = 70;
			// These are mirrored signs of the upper-edge moves, with the same "y" direction.
			hv_StartRowMove = 36;
			hv_StartColMoveL = -11;
			hv_DirectionL = "y";
			hv_StartColMoveR = -5;
			//下边缘定位
			ho_LineRD.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineRD, 1);
			DF_EdgePoint_WeakWhite(ho_LineRD, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeV, out hv_EdgePointRowD1, out hv_EdgePointColD1);
			ho_LineRD.Dispose();
			HOperatorSet.SelectObj(ho_RegionIntersection2, out ho_LineRD, 2);
			DF_EdgePoint_WeakWhite(ho_LineRD, ho_GrayImage, hv_NumValidRegions, hv_DirectionL, hv_StartRowMove, hv_StartColMoveL, hv_StartColMoveR, hv_EdgeModeV, out hv_EdgePointRowD2, out hv_EdgePointColD2);
			HOperatorSet.AngleLx(hv_EdgePointRowD1, hv_EdgePointColD1, hv_EdgePointRowD2, hv_EdgePointColD2, out hv_AngleD);
			ho_RectangleD.Dispose();
			HOperatorSet.GenRectangle2(out ho_RectangleD, hv_EdgePointRowD1, hv_EdgePointColD1, hv_AngleD, 10000, 0.01);
			// This still uses the second flag value, selected before the upper edge.
			if ((int)(new HTuple(hv_TDetectQiaoQuSel.TupleGreater(0))) != 0)
			{
				ho_Domain.Dispose();
				HOperatorSet.ClipRegion(ho_RectangleD, out ho_Domain, 0, 0.5 * ((hv_EdgePointColD1 + hv_EdgePointColD2)) - 35, 100000, 0.5 * ((hv_EdgePointColD1 + hv_EdgePointColD2)) - 35);
				ho_ROI_2.Dispose();
				HOperatorSet.DilationRectangle1(ho_Domain, out ho_ROI_2, 51, 101);
				//创建搜索区域
				HOperatorSet.SmallestRectangle1(ho_ROI_2, out row11, out column11, out row22, out column22);
				ho_ImageROI.Dispose();
				HOperatorSet.CropRectangle1(ho_GrayImage, out ho_ImageROI, row11, column11, row22, column22);
				ho_ImageTmp.Dispose();
				HOperatorSet.GrayOpeningRect(ho_ImageROI, out ho_ImageTmp, 7, 7);
				ho_ImageEmphasize.Dispose();
				HOperatorSet.SobelAmp(ho_ImageTmp, out ho_ImageEmphasize, "sum_abs", 3);
				ho_Region.Dispose();
				HOperatorSet.Threshold(ho_ImageEmphasize, out ho_Region, 30, 255);
				ho_ConnectedRegions1.Dispose();
				HOperatorSet.Connection(ho_Region, out ho_ConnectedRegions1);
				ho_LineRectSelected.Dispose();
				HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_LineRectSelected, "max_area", 70);
				HOperatorSet.AreaCenter(ho_Region, out hv_Area, out hv_Row, out hv_Column);
				if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
				{
					// For the lower edge the kink is moved down 2 rows, and both segments are then
					// clipped at the kink column.
					HOperatorSet.AngleLx(hv_EdgePointRowD1, hv_EdgePointColD1, row11+hv_Row+2, column11+hv_Column, out hv_AngleD);
					ho_RectangleD.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleD, hv_EdgePointRowD1, hv_EdgePointColD1, hv_AngleD, 10000, 0.01);
					ho_RegionTrans.Dispose();
					HOperatorSet.ClipRegion(ho_RectangleD, out ho_RegionTrans, 0, 0, 10000, column11+hv_Column);
					//修正下边缘直线
					//思路：确定黑白金属的交线的点，则线（金线）可以确定
					HOperatorSet.AngleLx(row11+hv_Row+2, column11+hv_Column, hv_EdgePointRowD2, hv_EdgePointColD2, out hv_AngleD);
					ho_RectangleD.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleD, row11+hv_Row+2, column11+hv_Column, hv_AngleD, 10000, 0.01);
					ho_ContourRegion.Dispose();
					HOperatorSet.ClipRegion(ho_RectangleD, out ho_ContourRegion, 0, column11+hv_Column, 10000, 5000);
					ho_RectangleD.Dispose();
					HOperatorSet.Union2(ho_RegionTrans, ho_ContourRegion, out ho_RectangleD);
				}
			}
			// Only the temporaries are freed here. The four rectangle outputs stay alive and
			// belong to the caller.
			ho_LineLU.Dispose();
			ho_LineRU.Dispose();
			ho_LineLD.Dispose();
			ho_LineRD.Dispose();
			ho_RegionIntersection2.Dispose();
			ho_ConnectedRegions.Dispose();
			ho_Domain.Dispose();
			ho_ROI_2.Dispose();
			ho_ImageROI.Dispose();
			ho_ImageTmp.Dispose();
			ho_ImageEmphasize.Dispose();
			ho_Region.Dispose();
			ho_ConnectedRegions1.Dispose();
			ho_LineRectSelected.Dispose();
			ho_RegionTrans.Dispose();
			ho_ContourRegion.Dispose();
			
			return;
		}
		catch (HalconException HDevExpDefaultException1)
		{
			// On a HALCON error every temporary is freed before the exception is rethrown to the
			// caller unchanged.
			ho_LineLU.Dispose();
			ho_LineRU.Dispose();
			ho_LineLD.Dispose();
			ho_LineRD.Dispose();
			ho_RegionIntersection2.Dispose();
			ho_ConnectedRegions.Dispose();
			ho_Domain.Dispose();
			ho_ROI_2.Dispose();
			ho_ImageROI.Dispose();
			ho_ImageTmp.Dispose();
			ho_ImageEmphasize.Dispose();
			ho_Region.Dispose();
			ho_ConnectedRegions1.Dispose();
			ho_LineRectSelected.Dispose();
			ho_RegionTrans.Dispose();
			ho_ContourRegion.Dispose();

			throw HDevExpDefaultException1;
		}
	}

}
