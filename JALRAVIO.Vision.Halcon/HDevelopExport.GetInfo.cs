/*
 * Measures where the two short ends of a rotated rectangle meet regions held in global variables,
 * and writes the offsets, region indices and column ratios it finds back through global setters. A
 * 2-pixel strip is cut from each end of the rectangle. Each strip's centroid seeds a short probe
 * segment along the global angle AngleV. The nearest piece of RegionUnionELH on that probe selects
 * a connected region. The code then matches that region against ConnectedRegionsH inside a band
 * built from RowJ/ColumnJ, finds its horizontal offset to the nearest RegionUnionV piece, and
 * turns that offset into a ratio. The left and right strips run the same steps, each feeding its
 * own set of L or R globals.
 */
using HalconDotNet;

public partial class HDevelopExport
{
	/// <summary>
	/// Nothing is returned. All results leave through the ExpSetGlobalVar_* calls, and only when
	/// the rectangle's end strips are found as expected. hv_Row, hv_Column, hv_Phi, hv_Length1 and
	/// hv_Length2 describe a GenRectangle2 rectangle: centre, angle in radians, and the two
	/// half-lengths.
	/// </summary>
	public void GetInfo(HObject ho_Image, HTuple hv_Row, HTuple hv_Column, 
		HTuple hv_Phi, HTuple hv_Length1, HTuple hv_Length2)
	{
		// Local iconic variables 
		HObject ho_Rectangle, ho_Rectangle1, ho_RegionS, ho_RegionDifference;
		HObject ho_ObjectSelected = null, ho_Rectangle2 = null, ho_RegionIntersection = null;
		HObject ho_ObjectSelected1 = null, ho_ObjectSelected2 = null, ho_ObjectSelected3 = null;

		// Local control variables 
		HTuple hv_ResultArea = new HTuple(), hv_Hb_ChangexsuoyinV = new HTuple();
		HTuple hv_GetLScaleLength = new HTuple(), hv_ChangeArea = new HTuple();
		HTuple hv_ResultAreaR = new HTuple(), hv_HBxsuoyin = new HTuple();
		HTuple hv_ChangeLScaleLength = new HTuple(), hv_ChangeXvalue = new HTuple();
		HTuple hv_Number = new HTuple(), hv_HbArea = new HTuple();
		HTuple hv_HbRow = new HTuple(), hv_HbColumn = new HTuple();
		HTuple hv_T = new HTuple(), hv_T2 = new HTuple();
		HTuple hv_ResultCenterRow = new HTuple(), hv_ResultCenterColumn = new HTuple();
		HTuple hv_DXcenterRow = new HTuple(), hv_DXcenterColumn = new HTuple();
		HTuple hv_CData = new HTuple(), hv_LScaleLengthRow = new HTuple();
		HTuple hv_LScaleLengthColumn = new HTuple(), hv_EhPointRow = new HTuple();
		HTuple hv_EhPointColumn = new HTuple();
		// These tuples start as the rectangle centre, but only for the two GenRectangle2 calls.
		// Later AreaCenter calls overwrite them with the centres of intersection pieces.
		HTuple hv_LLcolumn = new HTuple(hv_Column);
		HTuple hv_LLRow = new HTuple(hv_Row);
		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_Rectangle);
		// Every iconic variable starts as an empty object, so both cleanup paths can call Dispose
		// on all of them even when a branch that fills them never runs.
		HOperatorSet.GenEmptyObj(out ho_Rectangle1);
		HOperatorSet.GenEmptyObj(out ho_RegionS);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference);
		HOperatorSet.GenEmptyObj(out ho_ObjectSelected);
		HOperatorSet.GenEmptyObj(out ho_Rectangle2);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
		HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
		HOperatorSet.GenEmptyObj(out ho_ObjectSelected2);
		HOperatorSet.GenEmptyObj(out ho_ObjectSelected3);
		try
		{
			// Each object is disposed before an operator writes a new one into the same variable
			// through out. Otherwise the old native region would lose its only reference.
			ho_Rectangle.Dispose();
			HOperatorSet.GenRectangle2(out ho_Rectangle, hv_LLRow, hv_LLcolumn, hv_Phi, hv_Length1, 
				hv_Length2);
			using (HDevDisposeHelper dh = new HDevDisposeHelper())
			{
				ho_Rectangle1.Dispose();
				// The inner rectangle is 2 shorter along Length1 and 3 wider along Length2, so it
				// fully covers the outer one across its width. For example, with Length1=100 and
				// Length2=20, the outer rectangle minus this one leaves only the bands where 98 <
				// |u| ≤ 100 along the long axis. That is one thin strip at each end.
				HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_LLRow, hv_LLcolumn, hv_Phi, hv_Length1 - 2, 
					hv_Length2 + 3);
			}
			ho_RegionS.Dispose();
			// RegionS holds the connected components of RegionUnionELH. Later, the component that
			// contains the nearest probe hit is picked from these.
			HOperatorSet.Connection(ExpGetGlobalVar_RegionUnionELH(), out ho_RegionS);

			ho_RegionDifference.Dispose();
			HOperatorSet.Difference(ho_Rectangle, ho_Rectangle1, out ho_RegionDifference);
			{
				HObject ExpTmpOutVar_0;
				// The operator reads the current region as its input, so the result goes to a
				// temporary first. Only after that is the old object disposed and replaced.
				HOperatorSet.Connection(ho_RegionDifference, out ExpTmpOutVar_0);
				ho_RegionDifference.Dispose();
				ho_RegionDifference = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.SelectShape(ho_RegionDifference, out ExpTmpOutVar_0, "area", 
					"and", 1, 99999);
				ho_RegionDifference.Dispose();
				ho_RegionDifference = ExpTmpOutVar_0;
			}
			hv_Number.Dispose();
			HOperatorSet.CountObj(ho_RegionDifference, out hv_Number);
			// Only a rim that splits into exactly two strips is measured. For any other count, no
			// global setter in this method is called.
			if ((int)(new HTuple(hv_Number.TupleEqual(2))) != 0)
			{
				ho_ObjectSelected.Dispose();
				// The first strip from the connection output is handled here. The comment further
				// down marks the second one as the right side.
				HOperatorSet.SelectObj(ho_RegionDifference, out ho_ObjectSelected, 1);
				hv_HbArea.Dispose(); hv_HbRow.Dispose(); hv_HbColumn.Dispose();
				HOperatorSet.AreaCenter(ho_ObjectSelected, out hv_HbArea, out hv_HbRow, out hv_HbColumn);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_Rectangle2.Dispose();
					// The probe is a rotated rectangle with half-length 51 and half-width 0.1. It
					// is effectively a one-pixel line about 103 pixels long through the strip
					// centroid, turned by AngleV, which is converted from degrees to radians.
					HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_HbRow, hv_HbColumn, ExpGetGlobalVar_AngleV().TupleRad(), 
						51, 0.1);
				}
				ho_RegionIntersection.Dispose();
				HOperatorSet.Intersection(ho_Rectangle2, ExpGetGlobalVar_RegionUnionELH(), 
					out ho_RegionIntersection);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
					ho_RegionIntersection.Dispose();
					ho_RegionIntersection = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					// The pieces are sorted by the row of their first point, top first. When two
					// pieces tie for the minimum below, TupleFind returns the upper one's index
					// first, and only that first index is used for the point region.
					HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point", 
						"true", "row");
					ho_RegionIntersection.Dispose();
					ho_RegionIntersection = ExpTmpOutVar_0;
				}
				hv_HbArea.Dispose(); hv_LLRow.Dispose(); hv_LLcolumn.Dispose();
				// This gives one centre per probe piece. If the probe misses RegionUnionELH, the
				// tuples are empty and the whole left-side measurement is skipped.
				HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LLRow, 
					out hv_LLcolumn);
				if ((int)(new HTuple((new HTuple(hv_LLRow.TupleLength())).TupleGreater(0))) != 0)
				{
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The row distance from the strip centroid to each piece centre; TupleFind
						// collects every index that equals the minimum.
						hv_T = (hv_HbRow - hv_LLRow).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T2.Dispose();
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_T2);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// This is a signed row offset. For example, a centroid row of 240 and a
						// nearest piece at row 231 give 9. If pieces tie, every tied offset is
						// stored.
						hv_ResultArea = hv_HbRow - hv_LLRow.TupleSelect(hv_T2);
					}
					ExpSetGlobalVar_AddLRow(hv_ResultArea);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_ObjectSelected1.Dispose();
						// A single-pixel region at the nearest piece's centre. It is used as a
						// prototype to pick the RegionS component lying under that point.
						HOperatorSet.GenRegionPoints(out ho_ObjectSelected1, hv_LLRow.TupleSelect(
							hv_T2.TupleSelect(0)), hv_LLcolumn.TupleSelect(hv_T2.TupleSelect(0)));
					}
					ho_ObjectSelected2.Dispose();
					HOperatorSet.SelectShapeProto(ho_RegionS, ho_ObjectSelected1, out ho_ObjectSelected2, 
						"overlaps_abs", 1, 99999);
					ho_ObjectSelected3.Dispose();
					// ObjectSelected3 gets the regions of ConnectedRegionsH that share at least
					// one pixel with the chosen RegionS component.
					HOperatorSet.SelectShapeProto(ExpGetGlobalVar_ConnectedRegionsH(), ho_ObjectSelected2, 
						out ho_ObjectSelected3, "overlaps_abs", 1, 999999999);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle2.Dispose();
						// Each endpoint has the form a + (b − a)·0.5, so the line runs from the
						// midpoint of points 0 and 1 to the midpoint of points 5 and 4 of
						// RowJ/ColumnJ. These tuples must hold at least six entries, or
						// TupleSelect throws.
						HOperatorSet.GenRegionLine(out ho_Rectangle2, (ExpGetGlobalVar_RowJ().TupleSelect(0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(
							1)) - (ExpGetGlobalVar_RowJ().TupleSelect(0))) * 0.5, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 0.5, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(5))) * 0.5, 
							(ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 0.5);
					}
					{
						HObject ExpTmpOutVar_0;
						// A structuring element 1 wide and 51 high thickens the line by 25 rows on
						// each side. A line at row 300 becomes a band covering rows 275 to 325.
						HOperatorSet.DilationRectangle1(ho_Rectangle2, out ExpTmpOutVar_0, 1, 51);
						ho_Rectangle2.Dispose();
						ho_Rectangle2 = ExpTmpOutVar_0;
					}
					ho_RegionIntersection.Dispose();
					// This gives a centre row for each ConnectedRegionsH region, measured only
					// inside the band.
					HOperatorSet.Intersection(ExpGetGlobalVar_ConnectedRegionsH(), ho_Rectangle2, 
						out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_ResultCenterRow.Dispose(); hv_ResultCenterColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_ResultCenterRow, 
						out hv_ResultCenterColumn);
					ho_RegionIntersection.Dispose();
					// Here the centre is taken only for the selected regions, clipped to the same
					// band. When one region is selected, it produces a centre identical to its own
					// entry in the previous tuple.
					HOperatorSet.Intersection(ho_ObjectSelected3, ho_Rectangle2, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_DXcenterRow.Dispose(); hv_DXcenterColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_DXcenterRow, 
						out hv_DXcenterColumn);
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T = (hv_DXcenterRow - hv_ResultCenterRow).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The minimum difference is 0 where a region matches itself. The stored
						// indices therefore give the position of the selected region within
						// ConnectedRegionsH.
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_Hb_ChangexsuoyinV);
						ExpSetGlobalVar_IndicesLRow(hv_Hb_ChangexsuoyinV);
					}
					ho_RegionIntersection.Dispose();
					// The chosen component is cut by RegionUnionV, split into pieces, and sorted
					// left to right. When the column distances tie, the leftmost piece is found
					// first.
					HOperatorSet.Intersection(ho_ObjectSelected2, ExpGetGlobalVar_RegionUnionV(), 
						out ho_RegionIntersection);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
						ho_RegionIntersection.Dispose();
						ho_RegionIntersection = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point", 
							"true", "column");
						ho_RegionIntersection.Dispose();
						ho_RegionIntersection = ExpTmpOutVar_0;
					}
					hv_HbArea.Dispose(); hv_LLRow.Dispose(); hv_LLcolumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LLRow, 
						out hv_LLcolumn);
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T = (hv_HbColumn - hv_LLcolumn).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_CData.Dispose();
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_CData);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// This is a signed column offset from the strip centroid to the nearest
						// RegionUnionV piece. For example, 412 − 380 = 32.
						hv_GetLScaleLength = hv_HbColumn - hv_LLcolumn.TupleSelect(hv_CData);
					}
					ExpSetGlobalVar_AddLCol(hv_GetLScaleLength);
					//根据最近点的位置确定L的长度。
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle2.Dispose();
						// The factor 0 reduces each endpoint to its first term. The line joins
						// point 0 to point 5 of RowJ/ColumnJ.
						HOperatorSet.GenRegionLine(out ho_Rectangle2, (ExpGetGlobalVar_RowJ().TupleSelect(0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(
							1)) - (ExpGetGlobalVar_RowJ().TupleSelect(0))) * 0, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 0, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(5))) * 0, 
							(ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 0);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						// The factor 1 reduces each endpoint to its second term. This line joins
						// point 1 to point 4.
						HOperatorSet.GenRegionLine(out ho_Rectangle1, (ExpGetGlobalVar_RowJ().TupleSelect(
							0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(1)) - (ExpGetGlobalVar_RowJ().TupleSelect(
							0))) * 1, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 1, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(
							5))) * 1, (ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 1);
					}
					ho_RegionIntersection.Dispose();
					// The column where the chosen component crosses the 0–5 line is the start of
					// the scale.
					HOperatorSet.Intersection(ho_ObjectSelected2, ho_Rectangle2, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_LScaleLengthRow.Dispose(); hv_LScaleLengthColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LScaleLengthRow, 
						out hv_LScaleLengthColumn);
					ho_RegionIntersection.Dispose();
					// The column where the component crosses the 1–4 line is the end of the scale.
					HOperatorSet.Intersection(ho_ObjectSelected2, ho_Rectangle1, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_EhPointRow.Dispose(); hv_EhPointColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_EhPointRow, 
						out hv_EhPointColumn);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// This ratio places the nearest piece's column between the two crossings.
						// For example, a start at 100, an end at 160 and a piece at 130 give 30/60
						// = 0.5. A span of 1 or less, including zero or negative, is replaced by
						// 1, so the result becomes the raw column difference.
						hv_ChangeArea = (hv_LLcolumn.TupleSelect(hv_CData) - hv_LScaleLengthColumn) / 
							((new HTuple(1)).TupleMax2(hv_EhPointColumn - hv_LScaleLengthColumn));
					}
					ExpSetGlobalVar_ScaleColL(hv_ChangeArea);
				}

				//右侧
				ho_ObjectSelected.Dispose();
				// The second strip repeats every step above. Its results go to the AddRRow,
				// IndicesRRow, AddRCol and ScaleColR globals instead.
				HOperatorSet.SelectObj(ho_RegionDifference, out ho_ObjectSelected, 2);
				hv_HbArea.Dispose(); hv_HbRow.Dispose(); hv_HbColumn.Dispose();
				HOperatorSet.AreaCenter(ho_ObjectSelected, out hv_HbArea, out hv_HbRow, out hv_HbColumn);
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_Rectangle2.Dispose();
					// This is the same 103-pixel probe along AngleV, now through the second
					// strip's centroid.
					HOperatorSet.GenRectangle2(out ho_Rectangle2, hv_HbRow, hv_HbColumn, ExpGetGlobalVar_AngleV().TupleRad(), 
						51, 0.1);
				}
				ho_RegionIntersection.Dispose();
				HOperatorSet.Intersection(ho_Rectangle2, ExpGetGlobalVar_RegionUnionELH(), 
					out ho_RegionIntersection);
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
					ho_RegionIntersection.Dispose();
					ho_RegionIntersection = ExpTmpOutVar_0;
				}
				{
					HObject ExpTmpOutVar_0;
					HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point", 
						"true", "row");
					ho_RegionIntersection.Dispose();
					ho_RegionIntersection = ExpTmpOutVar_0;
				}
				hv_HbArea.Dispose(); hv_LLRow.Dispose(); hv_LLcolumn.Dispose();
				HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LLRow, 
					out hv_LLcolumn);
				// If the probe for this strip misses RegionUnionELH, the rest of the right side is
				// skipped. The left-side results written earlier stay as set.
				if ((int)(new HTuple((new HTuple(hv_LLRow.TupleLength())).TupleGreater(0))) != 0)
				{
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T = (hv_HbRow - hv_LLRow).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T2.Dispose();
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_T2);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The right-side signed row offset from the strip centroid to the nearest
						// probe piece, kept as a tuple if pieces tie.
						hv_ResultAreaR = hv_HbRow - hv_LLRow.TupleSelect(hv_T2);
					}
					ExpSetGlobalVar_AddRRow(hv_ResultAreaR);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_ObjectSelected1.Dispose();
						HOperatorSet.GenRegionPoints(out ho_ObjectSelected1, hv_LLRow.TupleSelect(
							hv_T2.TupleSelect(0)), hv_LLcolumn.TupleSelect(hv_T2.TupleSelect(0)));
					}
					ho_ObjectSelected2.Dispose();
					HOperatorSet.SelectShapeProto(ho_RegionS, ho_ObjectSelected1, out ho_ObjectSelected2, 
						"overlaps_abs", 1, 99999);
					ho_ObjectSelected3.Dispose();
					// Regions of ConnectedRegionsH that overlap the right strip's chosen
					// component, found exactly as on the left.
					HOperatorSet.SelectShapeProto(ExpGetGlobalVar_ConnectedRegionsH(), ho_ObjectSelected2, 
						out ho_ObjectSelected3, "overlaps_abs", 1, 999999999);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle2.Dispose();
						// This is the same midpoint line between points 0/1 and 5/4 as for the
						// left side, so both sides are matched inside one band.
						HOperatorSet.GenRegionLine(out ho_Rectangle2, (ExpGetGlobalVar_RowJ().TupleSelect(0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(
							1)) - (ExpGetGlobalVar_RowJ().TupleSelect(0))) * 0.5, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 0.5, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(5))) * 0.5, 
							(ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 0.5);
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.DilationRectangle1(ho_Rectangle2, out ExpTmpOutVar_0, 1, 51);
						ho_Rectangle2.Dispose();
						ho_Rectangle2 = ExpTmpOutVar_0;
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ExpGetGlobalVar_ConnectedRegionsH(), ho_Rectangle2, 
						out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_ResultCenterRow.Dispose(); hv_ResultCenterColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_ResultCenterRow, 
						out hv_ResultCenterColumn);
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_ObjectSelected3, ho_Rectangle2, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_DXcenterRow.Dispose(); hv_DXcenterColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_DXcenterRow, 
						out hv_DXcenterColumn);
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T = (hv_DXcenterRow - hv_ResultCenterRow).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_HBxsuoyin);
						// These are indices into ConnectedRegionsH for the region chosen on the
						// right side.
						ExpSetGlobalVar_IndicesRRow(hv_HBxsuoyin);
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_ObjectSelected2, ExpGetGlobalVar_RegionUnionV(), 
						out ho_RegionIntersection);
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.Connection(ho_RegionIntersection, out ExpTmpOutVar_0);
						ho_RegionIntersection.Dispose();
						ho_RegionIntersection = ExpTmpOutVar_0;
					}
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.SortRegion(ho_RegionIntersection, out ExpTmpOutVar_0, "first_point", 
							"true", "column");
						ho_RegionIntersection.Dispose();
						ho_RegionIntersection = ExpTmpOutVar_0;
					}
					hv_HbArea.Dispose(); hv_LLRow.Dispose(); hv_LLcolumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LLRow, 
						out hv_LLcolumn);
					hv_T.Dispose();
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_T = (hv_HbColumn - hv_LLcolumn).TupleAbs();
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_CData.Dispose();
						HOperatorSet.TupleFind(hv_T, hv_T.TupleMin(), out hv_CData);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The right-side column offset from the strip centroid to the nearest
						// RegionUnionV piece.
						hv_ChangeLScaleLength = hv_HbColumn - hv_LLcolumn.TupleSelect(hv_CData);
					}
					ExpSetGlobalVar_AddRCol(hv_ChangeLScaleLength);
					//根据最近点的位置确定L的长度。
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle2.Dispose();
						HOperatorSet.GenRegionLine(out ho_Rectangle2, (ExpGetGlobalVar_RowJ().TupleSelect(0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(
							1)) - (ExpGetGlobalVar_RowJ().TupleSelect(0))) * 0, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 0, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(5))) * 0, 
							(ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 0);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						HOperatorSet.GenRegionLine(out ho_Rectangle1, (ExpGetGlobalVar_RowJ().TupleSelect(
							0)) + ((ExpGetGlobalVar_RowJ().TupleSelect(1)) - (ExpGetGlobalVar_RowJ().TupleSelect(
							0))) * 1, (ExpGetGlobalVar_ColumnJ().TupleSelect(0)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							1)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(0))) * 1, (ExpGetGlobalVar_RowJ().TupleSelect(
							5)) + ((ExpGetGlobalVar_RowJ().TupleSelect(4)) - (ExpGetGlobalVar_RowJ().TupleSelect(
							5))) * 1, (ExpGetGlobalVar_ColumnJ().TupleSelect(5)) + ((ExpGetGlobalVar_ColumnJ().TupleSelect(
							4)) - (ExpGetGlobalVar_ColumnJ().TupleSelect(5))) * 1);
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_ObjectSelected2, ho_Rectangle2, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_LScaleLengthRow.Dispose(); hv_LScaleLengthColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_LScaleLengthRow, 
						out hv_LScaleLengthColumn);
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_ObjectSelected2, ho_Rectangle1, out ho_RegionIntersection);
					hv_HbArea.Dispose(); hv_EhPointRow.Dispose(); hv_EhPointColumn.Dispose();
					HOperatorSet.AreaCenter(ho_RegionIntersection, out hv_HbArea, out hv_EhPointRow, 
						out hv_EhPointColumn);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The right-side ratio uses the same start and end lines and the same
						// clamp of 1 on the span as the left side.
						hv_ChangeXvalue = (hv_LLcolumn.TupleSelect(hv_CData) - hv_LScaleLengthColumn) / 
							((new HTuple(1)).TupleMax2(hv_EhPointColumn - hv_LScaleLengthColumn));
					}
					ExpSetGlobalVar_ScaleColR(hv_ChangeXvalue);
				}
			}
			// The normal path disposes every local iconic object and listed control tuple once
			// processing ends.
			ho_Rectangle.Dispose();
			ho_Rectangle1.Dispose();
			ho_RegionS.Dispose();
			ho_RegionDifference.Dispose();
			ho_ObjectSelected.Dispose();
			ho_Rectangle2.Dispose();
			ho_RegionIntersection.Dispose();
			ho_ObjectSelected1.Dispose();
			ho_ObjectSelected2.Dispose();
			ho_ObjectSelected3.Dispose();

			hv_LLcolumn.Dispose();
			hv_LLRow.Dispose();
			hv_Number.Dispose();
			hv_HbArea.Dispose();
			hv_HbRow.Dispose();
			hv_HbColumn.Dispose();
			hv_T.Dispose();
			hv_T2.Dispose();
			hv_ResultCenterRow.Dispose();
			hv_ResultCenterColumn.Dispose();
			hv_DXcenterRow.Dispose();
			hv_DXcenterColumn.Dispose();
			hv_CData.Dispose();
			hv_LScaleLengthRow.Dispose();
			hv_LScaleLengthColumn.Dispose();
			hv_EhPointRow.Dispose();
			hv_EhPointColumn.Dispose();
		}
		catch (HalconException HDevExpDefaultException)
		{
			// On a HALCON error, the same objects are released before the exception propagates.
			ho_Rectangle.Dispose();
			ho_Rectangle1.Dispose();
			ho_RegionS.Dispose();
			ho_RegionDifference.Dispose();
			ho_ObjectSelected.Dispose();
			ho_Rectangle2.Dispose();
			ho_RegionIntersection.Dispose();
			ho_ObjectSelected1.Dispose();
			ho_ObjectSelected2.Dispose();
			ho_ObjectSelected3.Dispose();

			hv_LLcolumn.Dispose();
			hv_LLRow.Dispose();
			hv_Number.Dispose();
			hv_HbArea.Dispose();
			hv_HbRow.Dispose();
			hv_HbColumn.Dispose();
			hv_T.Dispose();
			hv_T2.Dispose();
			hv_ResultCenterRow.Dispose();
			hv_ResultCenterColumn.Dispose();
			hv_DXcenterRow.Dispose();
			hv_DXcenterColumn.Dispose();
			hv_CData.Dispose();
			hv_LScaleLengthRow.Dispose();
			hv_LScaleLengthColumn.Dispose();
			hv_EhPointRow.Dispose();
			hv_EhPointColumn.Dispose();

			// The caught HalconException is thrown again, so callers see every operator failure,
			// including a TupleSelect out of range.
			throw HDevExpDefaultException;
		}
	}
}
