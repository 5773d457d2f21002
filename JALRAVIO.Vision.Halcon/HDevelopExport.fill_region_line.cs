/*
 * Builds a thin fill region that follows a line of marks in an input region. It strips thick blobs
 * and short specks from the input and keeps the long components lying on the main band. It then
 * models their path either as a straight strip or as a circular arc through three sample points.
 * Two branches, chosen by whether any long component survives the filtering, both sample the line
 * by cutting it into 20-pixel-wide columns. Where enough samples exist, they fit a circle through
 * the first, middle and last sample. They fall back to a straight rectangle when the points are
 * collinear or the circle is very large. Every exit, including the exception path, disposes the
 * local regions and tuples; only ho_o_FillRegionLine is left to the caller.
 */
using HalconDotNet;

public partial class HDevelopExport
{
	/// <summary>
	/// ho_i_RegionLine is the raw line region. hv_i_MaxFillLength limits how far from the existing
	/// pixels a curved result may reach: it is the dilation radius in one branch and the
	/// bounding-box margin in the other. The output may come back empty when no branch produces a
	/// region, for example when no thin fragment is found.
	/// </summary>
	public void fill_region_line(HObject ho_i_RegionLine, out HObject ho_o_FillRegionLine, 
		HTuple hv_i_MaxFillLength)
	{



		// stack for temporary objects 
		HObject[] OTemp = new HObject[20];

		// Local iconic variables 

		HObject ho_RegionOpening, ho_RegionClosing;
		HObject ho_ConnectedRegions, ho_SelectedRegions;
		HObject ho_SelectedRegions1, ho_Rectangle, ho_RegionUnion;
		HObject ho_RegionLinesConnect, ho_RectanglePartition, ho_ConnectionPartition;
		HObject ho_RegionLinesSorted, ho_Circle1, ho_Circle2, ho_RegionDifference;
		HObject ho_RegionUnion1, ho_RegionDilation1, ho_ObjectsErosion1;
		HObject ho_RegionDifference1, ho_RegionDilation2;
		HObject ho_RegionOpening2;
		HObject ho_RegionDilation3, ho_RegionOpening6;
		HObject ho_RegionIntersection2, ho_RegionClosing7, ho_RegionOpening1;
		HObject ho_RegionIntersection3, ho_ConnectedRegions1;
		HObject ho_SelectedRegions2, ho_RegionLinesSorted1;
		HObject ho_i_RegionLine_COPY_INP_TMP;
		// Working handle for the input. Later steps replace and dispose this handle, so
		// ho_i_RegionLine itself is never disposed by this method.
		ho_i_RegionLine_COPY_INP_TMP = new HObject(ho_i_RegionLine);

		// Local control variables 

		HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
		HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
		HTuple hv_Length2 = new HTuple(), hv_Number = new HTuple();
		HTuple hv_Area = new HTuple(), hv_Row1 = new HTuple();
		HTuple hv_Column1 = new HTuple(), hv_Phi1 = new HTuple();
		HTuple hv_Length11 = new HTuple(), hv_Length21 = new HTuple();
		HTuple hv_Index = new HTuple(), hv_i = new HTuple();
		HTuple hv_RowBegin = new HTuple(), hv_ColBegin = new HTuple();
		HTuple hv_RowEnd = new HTuple(), hv_ColEnd = new HTuple();
		HTuple hv_RowMid = new HTuple(), hv_ColMid = new HTuple();
		HTuple hv_a = new HTuple(), hv_b = new HTuple();
		HTuple hv_c = new HTuple(), hv_D = new HTuple(), hv_Px = new HTuple();
		HTuple hv_Py = new HTuple(), hv_Number1 = new HTuple();
		HTuple hv_PrepNr = new HTuple(), hv_RowNo = new HTuple();
		HTuple hv_ColNo = new HTuple(), hv_Angle = new HTuple();
		HTuple hv_Dist = new HTuple(), hv_Number2 = new HTuple();
		HTuple hv_Area1 = new HTuple(), hv_Row2 = new HTuple();
		HTuple hv_Column2 = new HTuple();
		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
		HOperatorSet.GenEmptyObj(out ho_Rectangle);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion);
		HOperatorSet.GenEmptyObj(out ho_RegionLinesConnect);
		HOperatorSet.GenEmptyObj(out ho_RectanglePartition);
		HOperatorSet.GenEmptyObj(out ho_ConnectionPartition);
		HOperatorSet.GenEmptyObj(out ho_RegionLinesSorted);
		HOperatorSet.GenEmptyObj(out ho_Circle1);
		HOperatorSet.GenEmptyObj(out ho_Circle2);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
		HOperatorSet.GenEmptyObj(out ho_ObjectsErosion1);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
		HOperatorSet.GenEmptyObj(out ho_RegionClosing7);
		HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
		HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
		HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions2);
		HOperatorSet.GenEmptyObj(out ho_RegionLinesSorted1);
		try
		{
			ho_RegionOpening.Dispose();
			// ho_RegionOpening receives a closing with radius 8.5, and ho_RegionClosing then
			// receives an opening with radius 9.5. Together they bridge small gaps and keep only
			// parts wide enough to hold a disc of radius 9.5, roughly 19 pixels across, which thin
			// strokes do not reach.
			HOperatorSet.ClosingCircle(ho_i_RegionLine_COPY_INP_TMP, out ho_RegionOpening, 8.5);
			ho_RegionClosing.Dispose();
			HOperatorSet.OpeningCircle(ho_RegionOpening, out ho_RegionClosing, 9.5);
			//绑定，去掉粗的噪点
			{
				// The temporary lets the operator read the old region before it is disposed and
				// replaced. Disposing first would pass a released object to the operator. The same
				// pattern recurs throughout.
				HObject ExpTmpOutVar_0;
				// Growing the thick parts by 5.5 before subtracting them also removes the thin
				// fringe touching each thick blob, so no stubs of it stay in the working region.
				HOperatorSet.DilationCircle(ho_RegionClosing, out ExpTmpOutVar_0, 5.5);
				ho_RegionClosing.Dispose();
				ho_RegionClosing = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_RegionClosing, out ExpTmpOutVar_0
					);
				ho_i_RegionLine_COPY_INP_TMP.Dispose();
				ho_i_RegionLine_COPY_INP_TMP = ExpTmpOutVar_0;
			}
			//去掉小的噪点
			ho_ConnectedRegions.Dispose();
			// After the thick blobs are gone, each remaining component is judged alone. Only those
			// whose maximum diameter is at least 120 pixels survive, which drops short specks.
			HOperatorSet.Connection(ho_i_RegionLine_COPY_INP_TMP, out ho_ConnectedRegions);
			ho_SelectedRegions.Dispose();
			HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "max_diameter", 
				"and", 120, 99999);
			ho_SelectedRegions1.Dispose();
			// max_area keeps the single component with the largest area. Its enclosing rectangle
			// gives the position and angle of the main line. When nothing passed the diameter
			// filter, the rectangle tuples are empty.
			HOperatorSet.SelectShapeStd(ho_SelectedRegions, out ho_SelectedRegions1, "max_area", 
				70);
			hv_Row.Dispose(); hv_Column.Dispose(); hv_Phi.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
			HOperatorSet.SmallestRectangle2(ho_SelectedRegions1, out hv_Row, out hv_Column, 
				out hv_Phi, out hv_Length1, out hv_Length2);
			// Runs only when a main component exists. A rectangle with half-lengths 600 and 11 is
			// laid along it, so every long component is clipped to a band 22 pixels wide around
			// that axis. This keeps parallel stray lines out of the result.
			if ((int)(new HTuple((new HTuple(hv_Phi.TupleLength())).TupleGreater(0))) != 0)
			{
				ho_Rectangle.Dispose();
				HOperatorSet.GenRectangle2(out ho_Rectangle, hv_Row, hv_Column, hv_Phi, 600, 
					11);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Intersection(ho_Rectangle, ho_SelectedRegions, out ExpTmpOutVar_0
						);
					ho_SelectedRegions.Dispose();
					ho_SelectedRegions = ExpTmpOutVar_0;
				}
			}
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionUnion);
			//连线排序
			ho_RegionLinesConnect.Dispose();
			// The clipped survivors are merged and split again into connected components, and
			// their count picks the branch. Zero means nothing survived the filtering, so the
			// method falls back to sampling the noise-stripped input directly.
			HOperatorSet.Connection(ho_RegionUnion, out ho_RegionLinesConnect);
			hv_Number.Dispose();
			HOperatorSet.CountObj(ho_RegionLinesConnect, out hv_Number);
			if ((int)(new HTuple(hv_Number.TupleLess(1))) != 0)
			{
				//连接物料
				ho_RectanglePartition.Dispose();
				// The noise-stripped input is cut into cells 20 pixels wide and 1000 high and
				// split into connected pieces. The pieces are sorted ascending by the row of their
				// first point, so the samples run from top to bottom.
				HOperatorSet.PartitionRectangle(ho_i_RegionLine_COPY_INP_TMP, out ho_RectanglePartition, 20, 
					1000);
				ho_ConnectionPartition.Dispose();
				HOperatorSet.Connection(ho_RectanglePartition, out ho_ConnectionPartition);
				ho_RegionLinesSorted.Dispose();
				HOperatorSet.SortRegion(ho_ConnectionPartition, out ho_RegionLinesSorted, "first_point", 
					"true", "row");
				hv_Area.Dispose(); hv_Row1.Dispose(); hv_Column1.Dispose();
				// The centres, half-lengths and angles used below come from SmallestRectangle2,
				// which replaces the hv_Row1 and hv_Column1 just returned by AreaCenter.
				HOperatorSet.AreaCenter(ho_RegionLinesSorted, out hv_Area, out hv_Row1, out hv_Column1);
				hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi1.Dispose(); hv_Length11.Dispose(); hv_Length21.Dispose();
				HOperatorSet.SmallestRectangle2(ho_RegionLinesSorted, out hv_Row1, out hv_Column1, 
					out hv_Phi1, out hv_Length11, out hv_Length21);
				// The output is reset to empty here. If no piece qualifies below, this empty
				// region is what the method returns.
				ho_o_FillRegionLine.Dispose();
				HOperatorSet.GenEmptyObj(out ho_o_FillRegionLine);
				if ((int)(new HTuple(hv_Row1.TupleGreater(0))) != 0)
				{
					hv_Index.Dispose();
					hv_Index = new HTuple();
					// Collects indices of pieces whose rectangle is thin (half-width below 4) and
					// elongated (half-length above 4.5). These are treated as line fragments. A
					// piece with half-lengths 9 and 2 qualifies; a 3 by 3 blob does not.
					for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_Length21.TupleLength())) - 1); hv_i = (int)hv_i + 1)
					{
						if ((int)((new HTuple(((hv_Length21.TupleSelect(hv_i))).TupleLess(4))).TupleAnd(
							new HTuple(((hv_Length11.TupleSelect(hv_i))).TupleGreater(4.5)))) != 0)
						{
							using (new HDevDisposeHelper())
							{
								// TupleConcat builds a new tuple, so the old index tuple is
								// disposed only after the new one exists.
								HTuple ExpTmpLocalVar_Index = hv_Index.TupleConcat(hv_i);
								hv_Index.Dispose();
								hv_Index = ExpTmpLocalVar_Index;
							}
						}
					}
					// With more than two fragments, the first, middle and last in sort order
					// define a circle. The middle position is (n - 1) / 2 in integer tuple
					// arithmetic, so five fragments give position 2 and four give position 1.
					if ((int)(new HTuple((new HTuple(hv_Index.TupleLength())).TupleGreater(
						2))) != 0)
					{
						hv_RowBegin.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_RowBegin = hv_Row1.TupleSelect(hv_Index.TupleSelect(0));
						}
						hv_ColBegin.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_ColBegin = hv_Column1.TupleSelect(hv_Index.TupleSelect(0));
						}
						hv_RowEnd.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_RowEnd = hv_Row1.TupleSelect(hv_Index.TupleSelect((new HTuple(hv_Index.TupleLength()
								)) - 1));
						}
						hv_ColEnd.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_ColEnd = hv_Column1.TupleSelect(hv_Index.TupleSelect((new HTuple(hv_Index.TupleLength()
								)) - 1));
						}
						hv_RowMid.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_RowMid = hv_Row1.TupleSelect(hv_Index.TupleSelect(((new HTuple(hv_Index.TupleLength()
								)) - 1) / 2));
						}
						hv_ColMid.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_ColMid = hv_Column1.TupleSelect(hv_Index.TupleSelect(((new HTuple(hv_Index.TupleLength()
								)) - 1) / 2));
						}
						hv_a.Dispose();
						using (new HDevDisposeHelper())
						{
							// a, b and c, D are the row and column differences from the begin
							// point to the end and middle points. Px and Py are half the
							// differences of their squared norms. Together they form the two
							// perpendicular-bisector equations a*row + b*col = Px and c*row +
							// D*col = Py, whose common solution is the circle centre.
							hv_a = hv_RowBegin - hv_RowEnd;
						}
						hv_b.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_b = hv_ColBegin - hv_ColEnd;
						}
						hv_c.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_c = hv_RowBegin - hv_RowMid;
						}
						hv_D.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_D = hv_ColBegin - hv_ColMid;
						}
						hv_Px.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_Px = (((((((hv_RowBegin * hv_RowBegin) - (hv_RowEnd * hv_RowEnd)) + (hv_ColBegin * 
								hv_ColBegin)) - (hv_ColEnd * hv_ColEnd)))).TupleReal()) / 2;
						}
						hv_Py.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_Py = (((((((hv_RowBegin * hv_RowBegin) - (hv_RowMid * hv_RowMid)) + (hv_ColBegin * 
								hv_ColBegin)) - (hv_ColMid * hv_ColMid)))).TupleReal()) / 2;
						}
						hv_Number1.Dispose();
						using (new HDevDisposeHelper())
						{
							// hv_Number1 is the negated determinant of that 2x2 system. It
							// vanishes when the three points are collinear, so a magnitude below
							// 0.00001 means no finite circle exists.
							hv_Number1 = (hv_b * hv_c) - (hv_a * hv_D);
						}
						//平行或者重合时，斜率相等，直接按角度生成外接线
						if ((int)(new HTuple(((hv_Number1.TupleFabs())).TupleLess(0.00001))) != 0)
						{
							hv_PrepNr.Dispose();
							hv_PrepNr = -1;
							hv_RowNo.Dispose();
							hv_RowNo = 0;
							hv_ColNo.Dispose();
							hv_ColNo = 0;
							hv_Angle.Dispose();
							// AngleLx gives the direction from the begin point to the middle
							// point. The strip has half-lengths 1000 and 1.5, so it is about 2000
							// by 3 pixels, centred on the begin point along that direction.
							HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowMid, hv_ColMid, out hv_Angle);
							ho_o_FillRegionLine.Dispose();
							HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowBegin, hv_ColBegin,
								hv_Angle, 1000, 1.5);
							// This early return skips the cleanup at the end of the try block, so
							// it repeats the disposal of every local here. The output region stays
							// alive for the caller.
							ho_i_RegionLine_COPY_INP_TMP.Dispose();
							ho_RegionOpening.Dispose();
							ho_RegionClosing.Dispose();
							ho_ConnectedRegions.Dispose();
							ho_SelectedRegions.Dispose();
							ho_SelectedRegions1.Dispose();
							ho_Rectangle.Dispose();
							ho_RegionUnion.Dispose();
							ho_RegionLinesConnect.Dispose();
							ho_RectanglePartition.Dispose();
							ho_ConnectionPartition.Dispose();
							ho_RegionLinesSorted.Dispose();
							ho_Circle1.Dispose();
							ho_Circle2.Dispose();
							ho_RegionDifference.Dispose();
							ho_RegionUnion1.Dispose();
							ho_RegionDilation1.Dispose();
							ho_ObjectsErosion1.Dispose();
							ho_RegionDifference1.Dispose();
							ho_RegionDilation3.Dispose();
							ho_RegionOpening6.Dispose();
							ho_RegionOpening1.Dispose();
							ho_RegionIntersection2.Dispose();
							ho_RegionClosing7.Dispose();
							ho_RegionOpening2.Dispose();
							ho_RegionDilation2.Dispose();
							ho_RegionIntersection3.Dispose();
							ho_ConnectedRegions1.Dispose();
							ho_SelectedRegions2.Dispose();
							ho_RegionLinesSorted1.Dispose();
							hv_Row.Dispose();
							hv_Column.Dispose();
							hv_Phi.Dispose();
							hv_Length1.Dispose();
							hv_Length2.Dispose();
							hv_Number.Dispose();
							hv_Area.Dispose();
							hv_Row1.Dispose();
							hv_Column1.Dispose();
							hv_Phi1.Dispose();
							hv_Length11.Dispose();
							hv_Length21.Dispose();
							hv_Index.Dispose();
							hv_i.Dispose();
							hv_RowBegin.Dispose();
							hv_ColBegin.Dispose();
							hv_RowEnd.Dispose();
							hv_ColEnd.Dispose();
							hv_RowMid.Dispose();
							hv_ColMid.Dispose();
							hv_a.Dispose();
							hv_b.Dispose();
							hv_c.Dispose();
							hv_D.Dispose();
							hv_Px.Dispose();
							hv_Py.Dispose();
							hv_Number1.Dispose();
							hv_PrepNr.Dispose();
							hv_RowNo.Dispose();
							hv_ColNo.Dispose();
							hv_Angle.Dispose();
							hv_Dist.Dispose();
							hv_Number2.Dispose();
							hv_Area1.Dispose();
							hv_Row2.Dispose();
							hv_Column2.Dispose();

							return;
						}
						//求重心与该直线外接圆
						hv_RowNo.Dispose();
						using (new HDevDisposeHelper())
						{
							// Cramer's rule gives the centre. Example: begin (0,0), end (0,20) and
							// middle (10,10) give a=0, b=-20, c=-10, D=-10, Px=-200, Py=-100 and
							// Number1=200. That yields RowNo=0, ColNo=10, and the radius hv_Dist
							// computed next is 10.
							hv_RowNo = (-((hv_D * hv_Px) - (hv_b * hv_Py))) / hv_Number1;
						}
						hv_ColNo.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_ColNo = (-((hv_a * hv_Py) - (hv_c * hv_Px))) / hv_Number1;
						}
						hv_Dist.Dispose();
						using (new HDevDisposeHelper())
						{
							hv_Dist = (((((hv_RowBegin - hv_RowNo) * (hv_RowBegin - hv_RowNo)) + (((hv_ColBegin - 
								hv_ColNo)) * ((hv_ColBegin - hv_ColNo))))).TupleSqrt()
								);
						}
						// A radius above 10000 pixels bends so little across the image that a
						// straight strip is used instead, built the same way as in the collinear
						// case.
						if ((int)(new HTuple(hv_Dist.TupleGreater(10000))) != 0)
						{
							//半径很大时（直线时），直接旋转到原来的位置
							hv_Angle.Dispose();
							HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowMid, hv_ColMid, out hv_Angle);
							ho_o_FillRegionLine.Dispose();
							HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowBegin, hv_ColBegin,
								hv_Angle, 1000, 1.5);
						}
						else
						{
							//生成环
							using (new HDevDisposeHelper())
							{
								ho_Circle1.Dispose();
								// Subtracting a circle of radius Dist - 1.5 from one of radius
								// Dist + 1.5 leaves a ring about 3 pixels wide on the fitted
								// circle. For Dist 10, the ring spans radii 8.5 to 11.5.
								HOperatorSet.GenCircle(out ho_Circle1, hv_RowNo, hv_ColNo, hv_Dist + 1.5);
							}
							using (new HDevDisposeHelper())
							{
								ho_Circle2.Dispose();
								HOperatorSet.GenCircle(out ho_Circle2, hv_RowNo, hv_ColNo, hv_Dist - 1.5);
							}
							ho_RegionDifference.Dispose();
							HOperatorSet.Difference(ho_Circle1, ho_Circle2, out ho_RegionDifference);
							ho_RegionUnion1.Dispose();
							// The ring is clipped to the input dilated by hv_i_MaxFillLength, so
							// only the arc within that distance of existing line pixels remains.
							// This bridges gaps between fragments while dropping the rest of the
							// circle.
							HOperatorSet.Union1(ho_i_RegionLine_COPY_INP_TMP, out ho_RegionUnion1);
							ho_RegionDilation1.Dispose();
							HOperatorSet.DilationCircle(ho_RegionUnion1, out ho_RegionDilation1, hv_i_MaxFillLength);
							ho_o_FillRegionLine.Dispose();
							HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionDifference, 
								out ho_o_FillRegionLine);
						}
					}
					else
					{
						//求主方向
						{
							HTuple ExpTmpOutVar_0;
							// With two or fewer fragments the circle fit is skipped, and the
							// rectangle tuples are cut down to the fragments in hv_Index. When
							// hv_Index is empty, every tuple becomes empty and the output stays
							// the empty region.
							HOperatorSet.TupleSelect(hv_Phi1, hv_Index, out ExpTmpOutVar_0);
							hv_Phi1.Dispose();
							hv_Phi1 = ExpTmpOutVar_0;
						}
						{
							HTuple ExpTmpOutVar_0;
							HOperatorSet.TupleSelect(hv_Row1, hv_Index, out ExpTmpOutVar_0);
							hv_Row1.Dispose();
							hv_Row1 = ExpTmpOutVar_0;
						}
						{
							HTuple ExpTmpOutVar_0;
							HOperatorSet.TupleSelect(hv_Column1, hv_Index, out ExpTmpOutVar_0);
							hv_Column1.Dispose();
							hv_Column1 = ExpTmpOutVar_0;
						}
						{
							HTuple ExpTmpOutVar_0;
							HOperatorSet.TupleSelect(hv_Length11, hv_Index, out ExpTmpOutVar_0);
							hv_Length11.Dispose();
							hv_Length11 = ExpTmpOutVar_0;
						}
						{
							HTuple ExpTmpOutVar_0;
							HOperatorSet.TupleSelect(hv_Length21, hv_Index, out ExpTmpOutVar_0);
							hv_Length21.Dispose();
							hv_Length21 = ExpTmpOutVar_0;
						}
						if ((int)(new HTuple(((new HTuple(hv_Length21.TupleLength()))).TupleGreater(
							0))) != 0)
						{
							// SmallestRectangle2 reports angles from -90 to 90 degrees. Adding 180
							// degrees to negative values moves them into 0 to 180, so a
							// near-vertical fragment reads near 90 whichever way it tilts. For
							// example, -85 becomes 95.
							if ((int)(new HTuple(hv_Phi1.TupleLess(0))) != 0)
							{
								using (new HDevDisposeHelper())
								{
									HTuple ExpTmpLocalVar_Phi = hv_Phi1 + (((new HTuple(180)).TupleRad())
										);
									hv_Phi1.Dispose();
									hv_Phi1 = ExpTmpLocalVar_Phi;
								}
							}
							// Angles above 100 or below 80 degrees count as clearly slanted or
							// horizontal. A strip with half-lengths 1000 and 1 is laid through the
							// mean centre at the mean angle of the fragments. A fragment at -10
							// degrees becomes 170 and takes this first case; one at 30 degrees
							// takes the next.
							if ((int)(new HTuple((hv_Phi1 - (((new HTuple(100)).TupleRad()))).TupleGreater(
								0))) != 0)
							{
								//字符按字符方向生成区域
								using (new HDevDisposeHelper())
								{
									ho_o_FillRegionLine.Dispose();
									HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1.TupleMean(), 
										hv_Column1.TupleMean(), hv_Phi1.TupleMean(), 1000, 1);
								}
							}
							else if ((int)(new HTuple((hv_Phi1 - (((new HTuple(80)).TupleRad()))).TupleLess(
								0))) != 0)
							{
								using (new HDevDisposeHelper())
								{
									ho_o_FillRegionLine.Dispose();
									HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1.TupleMean(), 
										hv_Column1.TupleMean(), hv_Phi1.TupleMean(), 1000, 1);
								}
							}
							else
							{
								//先将上下边界腐蚀掉
								ho_ObjectsErosion1.Dispose();
								// Near-vertical fragments, between 80 and 100 degrees, take a
								// morphological path instead. Subtracting a 3-wide, 1-high erosion
								// keeps the pixels on the left and right borders of the input.
								// These are stretched 3 rows vertically and then opened with a
								// 2-wide element.
								HOperatorSet.ErosionRectangle1(ho_i_RegionLine_COPY_INP_TMP, out ho_ObjectsErosion1, 
									3, 1);
								ho_RegionDifference1.Dispose();
								HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_ObjectsErosion1, out ho_RegionDifference1);
								ho_RegionDilation3.Dispose();
								HOperatorSet.DilationRectangle1(ho_RegionDifference1, out ho_RegionDilation3, 
									1, 3);
								ho_RegionOpening6.Dispose();
								HOperatorSet.OpeningRectangle1(ho_RegionDilation3, out ho_RegionOpening6, 
									2, 1);
								ho_ObjectsErosion1.Dispose();
								// The same is done with a 1-wide, 3-high erosion, which keeps top
								// and bottom border pixels, stretched 3 columns and opened 2 rows
								// high. The intersection after this keeps only pixels found by
								// both passes.
								HOperatorSet.ErosionRectangle1(ho_i_RegionLine_COPY_INP_TMP, out ho_ObjectsErosion1, 
									1, 3);
								ho_RegionDifference1.Dispose();
								HOperatorSet.Difference(ho_i_RegionLine_COPY_INP_TMP, ho_ObjectsErosion1, out ho_RegionDifference1);
								ho_RegionDilation3.Dispose();
								HOperatorSet.DilationRectangle1(ho_RegionDifference1, out ho_RegionDilation3, 
									3, 1);
								ho_RegionOpening1.Dispose();
								HOperatorSet.OpeningRectangle1(ho_RegionDilation3, out ho_RegionOpening1, 
									1, 2);
								ho_RegionIntersection2.Dispose();
								HOperatorSet.Intersection(ho_RegionOpening6, ho_RegionOpening1, out ho_RegionIntersection2);
								ho_RegionClosing7.Dispose();
								// Closing with a 31-wide horizontal element bridges horizontal
								// gaps of up to about 30 pixels. The 7-wide opening then drops
								// horizontal runs shorter than 7 pixels.
								HOperatorSet.ClosingRectangle1(ho_RegionIntersection2, out ho_RegionClosing7, 
									31, 1);
								ho_RegionOpening2.Dispose();
								HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening2, 
									7, 1);
								//膨胀回来
								ho_RegionDilation2.Dispose();
								// Dilating the survivors by 31 by 31 and intersecting with
								// ho_RegionIntersection2 restores the border pixels within about
								// 15 pixels of them, without keeping the pixels added by the
								// closing.
								HOperatorSet.DilationRectangle1(ho_RegionOpening2, out ho_RegionDilation2, 
									31, 31);
								ho_RegionIntersection3.Dispose();
								HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionIntersection2, 
									out ho_RegionIntersection3);
								ho_ConnectedRegions1.Dispose();
								HOperatorSet.Connection(ho_RegionIntersection3, out ho_ConnectedRegions1);
								//选取最大连通域
								ho_SelectedRegions2.Dispose();
								HOperatorSet.SelectShapeStd(ho_ConnectedRegions1, out ho_SelectedRegions2, 
									"max_area", 70);
								hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Phi1.Dispose(); hv_Length11.Dispose(); hv_Length21.Dispose();
								// The largest restored piece sets the centre and angle of the
								// result strip, which here has half-lengths 1000 and 0.5.
								HOperatorSet.SmallestRectangle2(ho_SelectedRegions2, out hv_Row1, out hv_Column1, 
									out hv_Phi1, out hv_Length11, out hv_Length21);
								using (new HDevDisposeHelper())
								{
									ho_o_FillRegionLine.Dispose();
									HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_Row1.TupleMean(), 
										hv_Column1.TupleMean(), hv_Phi1.TupleMean(), 1000, 0.5);
								}
							}
						}
					}
				}
			}
			else
			{
				//可以连起来时
				ho_i_RegionLine_COPY_INP_TMP.Dispose();
				// At least one long component survived here. The working region is replaced by
				// their union, so input outside the main band no longer counts, and the union is
				// cut into 20-pixel columns as in the other branch.
				HOperatorSet.Union1(ho_RegionLinesConnect, out ho_i_RegionLine_COPY_INP_TMP);
				ho_RectanglePartition.Dispose();
				HOperatorSet.PartitionRectangle(ho_i_RegionLine_COPY_INP_TMP, out ho_RectanglePartition, 
					20, 1000);
				{
					HObject ExpTmpOutVar_0;
					// Cells with fewer than 4 pixels are dropped, so slivers at column borders do
					// not become samples. hv_Number2 counts the remaining cells and matches the
					// length of the AreaCenter tuples below.
					HOperatorSet.SelectShape(ho_RectanglePartition, out ExpTmpOutVar_0, "area", 
						"and", 4, 99999);
					ho_RectanglePartition.Dispose();
					ho_RectanglePartition = ExpTmpOutVar_0;
				}
				hv_Number2.Dispose();
				HOperatorSet.CountObj(ho_RectanglePartition, out hv_Number2);
				ho_RegionLinesSorted1.Dispose();
				HOperatorSet.SortRegion(ho_RectanglePartition, out ho_RegionLinesSorted1, "first_point", 
					"true", "row");
				hv_Area1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
				HOperatorSet.AreaCenter(ho_RegionLinesSorted1, out hv_Area1, out hv_Row2, out hv_Column2);
				// Fewer than three cells cannot define a circle. In that case the output is the
				// merged line region itself, and the method returns after the same full cleanup as
				// the other early exits.
				if ((int)(new HTuple(((new HTuple(hv_Area1.TupleLength()))).TupleLess(
					3))) != 0)
				{
					hv_Dist.Dispose();
					hv_Dist = -1;
					hv_RowNo.Dispose();
					hv_RowNo = 0;
					hv_ColNo.Dispose();
					hv_ColNo = 0;
					ho_o_FillRegionLine.Dispose();
					HOperatorSet.Union1(ho_i_RegionLine_COPY_INP_TMP, out ho_o_FillRegionLine);
					ho_i_RegionLine_COPY_INP_TMP.Dispose();
					ho_RegionOpening.Dispose();
					ho_RegionClosing.Dispose();
					ho_ConnectedRegions.Dispose();
					ho_SelectedRegions.Dispose();
					ho_SelectedRegions1.Dispose();
					ho_Rectangle.Dispose();
					ho_RegionUnion.Dispose();
					ho_RegionLinesConnect.Dispose();
					ho_RectanglePartition.Dispose();
					ho_ConnectionPartition.Dispose();
					ho_RegionLinesSorted.Dispose();
					ho_Circle1.Dispose();
					ho_Circle2.Dispose();
					ho_RegionDifference.Dispose();
					ho_RegionUnion1.Dispose();
					ho_RegionDilation1.Dispose();
					ho_ObjectsErosion1.Dispose();
					ho_RegionDifference1.Dispose();
					ho_RegionDilation3.Dispose();
					ho_RegionOpening6.Dispose();
					ho_RegionOpening1.Dispose();
					ho_RegionIntersection2.Dispose();
					ho_RegionClosing7.Dispose();
					ho_RegionOpening2.Dispose();
					ho_RegionDilation2.Dispose();
					ho_RegionIntersection3.Dispose();
					ho_ConnectedRegions1.Dispose();
					ho_SelectedRegions2.Dispose();
					ho_RegionLinesSorted1.Dispose();
					hv_Row.Dispose();
					hv_Column.Dispose();
					hv_Phi.Dispose();
					hv_Length1.Dispose();
					hv_Length2.Dispose();
					hv_Number.Dispose();
					hv_Area.Dispose();
					hv_Row1.Dispose();
					hv_Column1.Dispose();
					hv_Phi1.Dispose();
					hv_Length11.Dispose();
					hv_Length21.Dispose();
					hv_Index.Dispose();
					hv_i.Dispose();
					hv_RowBegin.Dispose();
					hv_ColBegin.Dispose();
					hv_RowEnd.Dispose();
					hv_ColEnd.Dispose();
					hv_RowMid.Dispose();
					hv_ColMid.Dispose();
					hv_a.Dispose();
					hv_b.Dispose();
					hv_c.Dispose();
					hv_D.Dispose();
					hv_Px.Dispose();
					hv_Py.Dispose();
					hv_Number1.Dispose();
					hv_PrepNr.Dispose();
					hv_RowNo.Dispose();
					hv_ColNo.Dispose();
					hv_Angle.Dispose();
					hv_Dist.Dispose();
					hv_Number2.Dispose();
					hv_Area1.Dispose();
					hv_Row2.Dispose();
					hv_Column2.Dispose();

					return;
				}
				hv_RowBegin.Dispose();
				using (new HDevDisposeHelper())
				{
					// The begin, end and middle samples are the centroids of the first, last and
					// ((Number2 - 1) / 2)-th sorted cells; for 7 cells the middle is index 3. The
					// centre then follows the same bisector equations and determinant as in the
					// fallback branch.
					hv_RowBegin = hv_Row2.TupleSelect(0);
				}
				hv_ColBegin.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_ColBegin = hv_Column2.TupleSelect(0);
				}
				hv_RowEnd.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_RowEnd = hv_Row2.TupleSelect(hv_Number2 - 1);
				}
				hv_ColEnd.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_ColEnd = hv_Column2.TupleSelect(hv_Number2 - 1);
				}
				hv_RowMid.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_RowMid = hv_Row2.TupleSelect((hv_Number2 - 1) / 2);
				}
				hv_ColMid.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_ColMid = hv_Column2.TupleSelect((hv_Number2 - 1) / 2);
				}
				hv_a.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_a = hv_RowBegin - hv_RowEnd;
				}
				hv_b.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_b = hv_ColBegin - hv_ColEnd;
				}
				hv_c.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_c = hv_RowBegin - hv_RowMid;
				}
				hv_D.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_D = hv_ColBegin - hv_ColMid;
				}
				hv_Px.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_Px = (((((((hv_RowBegin * hv_RowBegin) - (hv_RowEnd * hv_RowEnd)) + (hv_ColBegin * hv_ColBegin)) - (hv_ColEnd * hv_ColEnd)))).TupleReal()
						) / 2;
				}
				hv_Py.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_Py = (((((((hv_RowBegin * hv_RowBegin) - (hv_RowMid * hv_RowMid)) + (hv_ColBegin * hv_ColBegin)) - (hv_ColMid * hv_ColMid)))).TupleReal()
						) / 2;
				}
				hv_Number1.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_Number1 = (hv_b * hv_c) - (hv_a * hv_D);
				}
				//平行或者重合时，斜率相等，直接按角度生成外接线
				if ((int)(new HTuple(((hv_Number1.TupleFabs())).TupleLess(0.00001))) != 0)
				{
					hv_PrepNr.Dispose();
					hv_PrepNr = -1;
					hv_RowNo.Dispose();
					hv_RowNo = 0;
					hv_ColNo.Dispose();
					hv_ColNo = 0;
					hv_Angle.Dispose();
					HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowMid, hv_ColMid, out hv_Angle);
					ho_o_FillRegionLine.Dispose();
					HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowBegin, hv_ColBegin, 
						hv_Angle, 1000, 1.5);
					// This cleanup matches the one at the end of the try block, because the return
					// below bypasses it.
					ho_i_RegionLine_COPY_INP_TMP.Dispose();
					ho_RegionOpening.Dispose();
					ho_RegionClosing.Dispose();
					ho_ConnectedRegions.Dispose();
					ho_SelectedRegions.Dispose();
					ho_SelectedRegions1.Dispose();
					ho_Rectangle.Dispose();
					ho_RegionUnion.Dispose();
					ho_RegionLinesConnect.Dispose();
					ho_RectanglePartition.Dispose();
					ho_ConnectionPartition.Dispose();
					ho_RegionLinesSorted.Dispose();
					ho_Circle1.Dispose();
					ho_Circle2.Dispose();
					ho_RegionDifference.Dispose();
					ho_RegionUnion1.Dispose();
					ho_RegionDilation1.Dispose();
					ho_ObjectsErosion1.Dispose();
					ho_RegionDifference1.Dispose();
					ho_RegionDilation3.Dispose();
					ho_RegionOpening6.Dispose();
					ho_RegionOpening1.Dispose();
					ho_RegionIntersection2.Dispose();
					ho_RegionClosing7.Dispose();
					ho_RegionOpening2.Dispose();
					ho_RegionDilation2.Dispose();
					ho_RegionIntersection3.Dispose();
					ho_ConnectedRegions1.Dispose();
					ho_SelectedRegions2.Dispose();
					ho_RegionLinesSorted1.Dispose();
					hv_Row.Dispose();
					hv_Column.Dispose();
					hv_Phi.Dispose();
					hv_Length1.Dispose();
					hv_Length2.Dispose();
					hv_Number.Dispose();
					hv_Area.Dispose();
					hv_Row1.Dispose();
					hv_Column1.Dispose();
					hv_Phi1.Dispose();
					hv_Length11.Dispose();
					hv_Length21.Dispose();
					hv_Index.Dispose();
					hv_i.Dispose();
					hv_RowBegin.Dispose();
					hv_ColBegin.Dispose();
					hv_RowEnd.Dispose();
					hv_ColEnd.Dispose();
					hv_RowMid.Dispose();
					hv_ColMid.Dispose();
					hv_a.Dispose();
					hv_b.Dispose();
					hv_c.Dispose();
					hv_D.Dispose();
					hv_Px.Dispose();
					hv_Py.Dispose();
					hv_Number1.Dispose();
					hv_PrepNr.Dispose();
					hv_RowNo.Dispose();
					hv_ColNo.Dispose();
					hv_Angle.Dispose();
					hv_Dist.Dispose();
					hv_Number2.Dispose();
					hv_Area1.Dispose();
					hv_Row2.Dispose();
					hv_Column2.Dispose();

					return;
				}
				hv_RowNo.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_RowNo = (-((hv_D * hv_Px) - (hv_b * hv_Py))) / hv_Number1;
				}
				hv_ColNo.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_ColNo = (-((hv_a * hv_Py) - (hv_c * hv_Px))) / hv_Number1;
				}
				hv_Dist.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_Dist = (((((hv_RowBegin - hv_RowNo) * (hv_RowBegin - hv_RowNo)) + (((hv_ColBegin - 
						hv_ColNo)) * ((hv_ColBegin - hv_ColNo))))).TupleSqrt()
						);
				}
				// The straight-strip threshold in this branch is 9000 pixels, lower than the 10000
				// used in the fallback branch.
				if ((int)(new HTuple(hv_Dist.TupleGreater(9000))) != 0)
				{
					//距离太大，直接按字符旋转
					hv_Angle.Dispose();
					HOperatorSet.AngleLx(hv_RowBegin, hv_ColBegin, hv_RowMid, hv_ColMid, out hv_Angle);
					ho_o_FillRegionLine.Dispose();
					HOperatorSet.GenRectangle2(out ho_o_FillRegionLine, hv_RowBegin, hv_ColBegin, 
						hv_Angle, 1000, 1.5);
				}
				else
				{
					using (new HDevDisposeHelper())
					{
						ho_Circle1.Dispose();
						HOperatorSet.GenCircle(out ho_Circle1, hv_RowNo, hv_ColNo, hv_Dist + 1.5);
					}
					using (new HDevDisposeHelper())
					{
						ho_Circle2.Dispose();
						HOperatorSet.GenCircle(out ho_Circle2, hv_RowNo, hv_ColNo, hv_Dist - 1.5);
					}
					ho_RegionDifference.Dispose();
					HOperatorSet.Difference(ho_Circle1, ho_Circle2, out ho_RegionDifference);
					using (new HDevDisposeHelper())
					{
						ho_RegionDilation1.Dispose();
						// Instead of dilating the line, this branch limits the ring to the
						// bounding box of all cell centroids, widened by hv_i_MaxFillLength on
						// each side. For example, centroids spanning rows 100 to 140 and columns
						// 50 to 900 with a length of 30 give a box from (70, 20) to (170, 930).
						HOperatorSet.GenRectangle1(out ho_RegionDilation1, hv_Row2.TupleMin() - hv_i_MaxFillLength, 
							hv_Column2.TupleMin() - hv_i_MaxFillLength, hv_Row2.TupleMax() + hv_i_MaxFillLength, 
							hv_Column2.TupleMax() + hv_i_MaxFillLength);
					}
					ho_o_FillRegionLine.Dispose();
					HOperatorSet.Intersection(ho_RegionDilation1, ho_RegionDifference, out ho_o_FillRegionLine);
				}
			}
			// Normal exit for every path that did not return early. Each local is disposed, and
			// ho_o_FillRegionLine is left for the caller to dispose.
			ho_i_RegionLine_COPY_INP_TMP.Dispose();
			ho_RegionOpening.Dispose();
			ho_RegionClosing.Dispose();
			ho_ConnectedRegions.Dispose();
			ho_SelectedRegions.Dispose();
			ho_SelectedRegions1.Dispose();
			ho_Rectangle.Dispose();
			ho_RegionUnion.Dispose();
			ho_RegionLinesConnect.Dispose();
			ho_RectanglePartition.Dispose();
			ho_ConnectionPartition.Dispose();
			ho_RegionLinesSorted.Dispose();
			ho_Circle1.Dispose();
			ho_Circle2.Dispose();
			ho_RegionDifference.Dispose();
			ho_RegionUnion1.Dispose();
			ho_RegionDilation1.Dispose();
			ho_ObjectsErosion1.Dispose();
			ho_RegionDifference1.Dispose();
			ho_RegionDilation3.Dispose();
			ho_RegionOpening6.Dispose();
			ho_RegionOpening1.Dispose();
			ho_RegionIntersection2.Dispose();
			ho_RegionClosing7.Dispose();
			ho_RegionOpening2.Dispose();
			ho_RegionDilation2.Dispose();
			ho_RegionIntersection3.Dispose();
			ho_ConnectedRegions1.Dispose();
			ho_SelectedRegions2.Dispose();
			ho_RegionLinesSorted1.Dispose();
			hv_Row.Dispose();
			hv_Column.Dispose();
			hv_Phi.Dispose();
			hv_Length1.Dispose();
			hv_Length2.Dispose();
			hv_Number.Dispose();
			hv_Area.Dispose();
			hv_Row1.Dispose();
			hv_Column1.Dispose();
			hv_Phi1.Dispose();
			hv_Length11.Dispose();
			hv_Length21.Dispose();
			hv_Index.Dispose();
			hv_i.Dispose();
			hv_RowBegin.Dispose();
			hv_ColBegin.Dispose();
			hv_RowEnd.Dispose();
			hv_ColEnd.Dispose();
			hv_RowMid.Dispose();
			hv_ColMid.Dispose();
			hv_a.Dispose();
			hv_b.Dispose();
			hv_c.Dispose();
			hv_D.Dispose();
			hv_Px.Dispose();
			hv_Py.Dispose();
			hv_Number1.Dispose();
			hv_PrepNr.Dispose();
			hv_RowNo.Dispose();
			hv_ColNo.Dispose();
			hv_Angle.Dispose();
			hv_Dist.Dispose();
			hv_Number2.Dispose();
			hv_Area1.Dispose();
			hv_Row2.Dispose();
			hv_Column2.Dispose();

			return;
		}
		catch (HalconException HDevExpDefaultException)
		{
			// On a HALCON error the locals are released the same way, and the caught exception is
			// thrown again to the caller.
			ho_i_RegionLine_COPY_INP_TMP.Dispose();
			ho_RegionOpening.Dispose();
			ho_RegionClosing.Dispose();
			ho_ConnectedRegions.Dispose();
			ho_SelectedRegions.Dispose();
			ho_SelectedRegions1.Dispose();
			ho_Rectangle.Dispose();
			ho_RegionUnion.Dispose();
			ho_RegionLinesConnect.Dispose();
			ho_RectanglePartition.Dispose();
			ho_ConnectionPartition.Dispose();
			ho_RegionLinesSorted.Dispose();
			ho_Circle1.Dispose();
			ho_Circle2.Dispose();
			ho_RegionDifference.Dispose();
			ho_RegionUnion1.Dispose();
			ho_RegionDilation1.Dispose();
			ho_ObjectsErosion1.Dispose();
			ho_RegionDifference1.Dispose();
			ho_RegionDilation3.Dispose();
			ho_RegionOpening6.Dispose();
			ho_RegionOpening1.Dispose();
			ho_RegionIntersection2.Dispose();
			ho_RegionClosing7.Dispose();
			ho_RegionOpening2.Dispose();
			ho_RegionDilation2.Dispose();
			ho_RegionIntersection3.Dispose();
			ho_ConnectedRegions1.Dispose();
			ho_SelectedRegions2.Dispose();
			ho_RegionLinesSorted1.Dispose();
			hv_Row.Dispose();
			hv_Column.Dispose();
			hv_Phi.Dispose();
			hv_Length1.Dispose();
			hv_Length2.Dispose();
			hv_Number.Dispose();
			hv_Area.Dispose();
			hv_Row1.Dispose();
			hv_Column1.Dispose();
			hv_Phi1.Dispose();
			hv_Length11.Dispose();
			hv_Length21.Dispose();
			hv_Index.Dispose();
			hv_i.Dispose();
			hv_RowBegin.Dispose();
			hv_ColBegin.Dispose();
			hv_RowEnd.Dispose();
			hv_ColEnd.Dispose();
			hv_RowMid.Dispose();
			hv_ColMid.Dispose();
			hv_a.Dispose();
			hv_b.Dispose();
			hv_c.Dispose();
			hv_D.Dispose();
			hv_Px.Dispose();
			hv_Py.Dispose();
			hv_Number1.Dispose();
			hv_PrepNr.Dispose();
			hv_RowNo.Dispose();
			hv_ColNo.Dispose();
			hv_Angle.Dispose();
			hv_Dist.Dispose();
			hv_Number2.Dispose();
			hv_Area1.Dispose();
			hv_Row2.Dispose();
			hv_Column2.Dispose();

			throw HDevExpDefaultException;
		}
	}
}
