/*
 * Measures how far each of four cross points lies from the nearest gray-value edge of a busbar
 * region, using a small fan of search directions for each point. The points are handled in two
 * pairs: points 0 and 2, then points 1 and 3. A pair is measured only when both of its row values
 * are nonzero, and the line through the pair sets the base direction for its search. For each
 * point, the code subtracts a column-shifted convex hull from the busbar to get a narrow strip
 * along one side of it. It then lays 41 slightly rotated bands through the point across that
 * strip, measures edges in each band and keeps the shortest point-to-edge distance. The result is
 * a four-value tuple ordered point 0, point 2, point 1, point 3, where 0 marks a skipped pair or a
 * point with no usable edge.
 */
using HalconDotNet;
using System.Runtime.CompilerServices;

public partial class HDevelopExport
{
	// Procedures 
	public void DistanceCross2Busbar(HObject ho_GrayImage, HObject ho_RegionBusbar, HTuple hv_RowCross, HTuple hv_ColCross, out HTuple hv_DD, out HTuple hv_Distance2Busbar)
	{

		// Local iconic variables 

		HObject ho_RegionBusbarConvex, ho_CrossPoint = null;
		HObject ho_Rectangle = null, ho_RegionRectIntersection = null;
		HObject ho_RegionRectIntersectionCentre = null, ho_SelectedRegions = null;
		HObject ho_RegionSelectedDilation = null, ho_RegionRectIntersectionMove = null;
		HObject ho_RegionDifference = null, ho_Rectangle1 = null;
		HObject ho_RegionIntersection = null, ho_RegionBuDilation = null;
		HObject ho_GrayImageReduced = null, ho_RectangleRight = null;

		// Local control variables 

		HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
		HTuple hv_Distance = new HTuple(), hv_Angle = new HTuple();
		HTuple hv_i = new HTuple();
		HTuple hv_RowLeft = new HTuple(), hv_ColumnLeft = new HTuple();
		HTuple hv_PhiLeft = new HTuple(), hv_Length1 = new HTuple();
		HTuple hv_Length2 = new HTuple(), hv_Measurerectangle = new HTuple();
		HTuple hv_RectRow = new HTuple(), hv_RectColumn = new HTuple();
		HTuple hv_TmpCtrl_Amplitude = new HTuple(), hv_ResultRow = new HTuple();
		HTuple hv_ResultColumn = new HTuple(), hv_TmpCtrl_Distance = new HTuple();
		HTuple hv_Distance1 = new HTuple();
		HTuple hv_delta_distance = new HTuple(), hv_delta_distance2 = new HTuple();
		HTuple hv_DistanceMin = new HTuple();
		HTuple hv_DDDD = new HTuple();
		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_RegionBusbarConvex);
		HOperatorSet.GenEmptyObj(out ho_Rectangle);
		HOperatorSet.GenEmptyObj(out ho_RegionRectIntersection);
		HOperatorSet.GenEmptyObj(out ho_RegionRectIntersectionCentre);
		HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
		HOperatorSet.GenEmptyObj(out ho_RegionSelectedDilation);
		HOperatorSet.GenEmptyObj(out ho_RegionRectIntersectionMove);
		HOperatorSet.GenEmptyObj(out ho_RegionDifference);
		HOperatorSet.GenEmptyObj(out ho_Rectangle1);
		HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
		HOperatorSet.GenEmptyObj(out ho_RegionBuDilation);
		HOperatorSet.GenEmptyObj(out ho_GrayImageReduced);
		HOperatorSet.GenEmptyObj(out ho_CrossPoint);
		HOperatorSet.GenEmptyObj(out ho_RectangleRight);
		// C# requires out parameters to be assigned before any return. hv_Distance2Busbar is
		// replaced with the real result just before the cleanup at the end.
		hv_DD = new HTuple();
		hv_Distance2Busbar = new HTuple();
		try
		{
			// Each HALCON tuple or object is disposed right before an operator writes a new value
			// into the same variable, so the native memory of the old value is released. The same
			// pattern repeats throughout the method.
			hv_Width.Dispose();
			hv_Height.Dispose();
			// The image size is read first because every GenMeasureRectangle2 call below needs the
			// image width and height.
			HOperatorSet.GetImageSize(ho_GrayImage, out hv_Width, out hv_Height);
			hv_Distance2Busbar.Dispose();
			hv_Distance2Busbar = new HTuple();
			hv_DDDD.Dispose();
			hv_DDDD = new HTuple();
			ho_RegionBusbarConvex.Dispose();
			// The convex hull serves as a template that is later shifted sideways by 51 columns
			// and subtracted from the busbar to leave a thin boundary strip.
			HOperatorSet.ShapeTrans(ho_RegionBusbar, out ho_RegionBusbarConvex, "convex");
			// Only the row values are tested for zero, but indexes 0 to 3 of both RowCross and
			// ColCross are read, so each tuple needs at least four entries.
			if ((int)(new HTuple(((hv_RowCross.TupleSelect(0))).TupleNotEqual(0))).TupleAnd(
				new HTuple(((hv_RowCross.TupleSelect(2))).TupleNotEqual(0))) != 0)
			{
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_Angle.Dispose();
					// AngleLx gives, in radians, the angle between the horizontal axis and the
					// line from point 0 to point 2. Both sweeps of this pair rotate around this
					// base angle.
					HOperatorSet.AngleLx(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(
						0), hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(2), out hv_Angle);
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_Rectangle.Dispose();
					HOperatorSet.GenRectangle2(out ho_Rectangle, 0.5 * (hv_RowCross.TupleSelect(
						0) + hv_RowCross.TupleSelect(2)), 0.5 * (hv_ColCross.TupleSelect(0) + hv_ColCross.TupleSelect(
							2)), hv_Angle, 3000, 5);
				}
				ho_RegionRectIntersection.Dispose();
				HOperatorSet.Intersection(ho_Rectangle, ho_RegionBusbar, out ho_RegionRectIntersection
					);
				ho_RegionRectIntersectionCentre.Dispose();
				HOperatorSet.SortRegion(ho_RegionRectIntersection, out ho_RegionRectIntersectionCentre,
					"first_point", "true", "column");
				ho_SelectedRegions.Dispose();
				HOperatorSet.SelectObj(ho_RegionRectIntersectionCentre, out ho_SelectedRegions,
					1);
				ho_RegionSelectedDilation.Dispose();
				HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionSelectedDilation,
					11, 1);
				// Collects this pair's results in order: the minimum distance for point 0, then
				// the minimum distance for point 2.
				hv_delta_distance.Dispose();
				hv_delta_distance = new HTuple();
				ho_RegionRectIntersectionMove.Dispose();
				// Shifting the hull 51 columns to the right and subtracting it keeps only the
				// busbar pixels to its left. For example, if a busbar row spans columns 200 to
				// 800, the shifted hull covers 251 to 851. That leaves columns 200 to 250: a band
				// 51 pixels wide along the left boundary.
				HOperatorSet.MoveRegion(ho_RegionBusbarConvex, out ho_RegionRectIntersectionMove,
					0, 51);
				ho_RegionDifference.Dispose();
				HOperatorSet.Difference(ho_RegionBusbar, ho_RegionRectIntersectionMove, out ho_RegionDifference
					);
				// hv_Distance is reset before each sweep so that its minimum reflects only the 41
				// angles tried for one point.
				hv_Distance.Dispose();
				hv_Distance = new HTuple();
				// Runs 41 times, with i from -20 to 20. The band is rotated by 0.05·i degrees,
				// which covers -1.0° to +1.0° around the base angle in 0.05° steps.
				for (hv_i = -20; (int)hv_i <= 20; hv_i = (int)hv_i + 1)
				{
					//rotu
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						// The band is centered on point 0, with half-lengths of 3000 along the
						// rotated direction and 10 across it, so it is 21 pixels wide.
						HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowCross.TupleSelect(0),
							hv_ColCross.TupleSelect(0), hv_Angle + ((new HTuple(0.05 * hv_i)).TupleRad()
							), 3000, 10);
					}
					ho_RegionIntersection.Dispose();
					// Keeps only the part of the band that crosses the left boundary strip. This
					// is where the edge search takes place.
					HOperatorSet.Intersection(ho_Rectangle1, ho_RegionDifference, out ho_RegionIntersection
						);
					ho_RegionBuDilation.Dispose();
					// Widens the crossing by 51 columns horizontally and 1 row, so the measured
					// area extends on both sides of the boundary.
					HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionBuDilation,
						51, 1);
					ho_GrayImageReduced.Dispose();
					HOperatorSet.ReduceDomain(ho_GrayImage, ho_RegionBuDilation, out ho_GrayImageReduced
						);
					//crop and measure
					hv_RectRow.Dispose(); hv_RectColumn.Dispose(); hv_PhiLeft.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
					// The smallest enclosing rotated rectangle of the widened region supplies the
					// center, orientation and half-lengths for the measure object.
					HOperatorSet.SmallestRectangle2(ho_RegionBuDilation, out hv_RectRow, out hv_RectColumn,
						out hv_PhiLeft, out hv_Length1, out hv_Length2);
					//find busbar edge
					hv_Measurerectangle.Dispose();
					// The measure object is built from that rectangle, with nearest-neighbor
					// interpolation. The image width and height read at the start are required
					// here.
					HOperatorSet.GenMeasureRectangle2(hv_RectRow, hv_RectColumn, hv_PhiLeft, hv_Length1,
						hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_Measurerectangle);
					hv_ResultRow.Dispose(); hv_ResultColumn.Dispose(); hv_TmpCtrl_Amplitude.Dispose(); hv_TmpCtrl_Distance.Dispose();
					// With sigma 1, amplitude threshold 30 and "all" for both transition and
					// selection, this returns every edge point along the rectangle's main axis
					// whose amplitude reaches 30.
					HOperatorSet.MeasurePos(ho_GrayImageReduced, hv_Measurerectangle, 1, 30,
						"all", "all", out hv_ResultRow, out hv_ResultColumn, out hv_TmpCtrl_Amplitude,
						out hv_TmpCtrl_Distance);
					ho_CrossPoint.Dispose();
					HOperatorSet.GenCrossContourXld(out ho_CrossPoint, hv_ResultRow, hv_ResultColumn,
						6, hv_PhiLeft);

					// When several edges are found, they are averaged into a single point. For
					// example, edges at (500,230) and (500,240) give (500,235).
					if ((int)(new HTuple(((new HTuple(hv_ResultRow.TupleLength()))).TupleGreater(0))) != 0)
					{
						hv_RowLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_RowLeft = hv_ResultRow.TupleMean();
						}
						hv_ColumnLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_ColumnLeft = hv_ResultColumn.TupleMean();
						}
					}
					else
					{
						// When no edge is found, a point far outside the image is used instead.
						// For a cross point inside the image, its distance is at least 10000·√2 ≈
						// 14142, which is above the 5120 limit applied after the sweep.
						hv_RowLeft.Dispose();
						hv_RowLeft = -10000;
						hv_ColumnLeft.Dispose();
						hv_ColumnLeft = -10000;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_Distance1.Dispose();
						// Euclidean distance from point 0 to the averaged edge point, or to the
						// fallback point.
						HOperatorSet.DistancePp(hv_RowCross.TupleSelect(0), hv_ColCross.TupleSelect(
							0), hv_RowLeft, hv_ColumnLeft, out hv_Distance1);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// The concatenation goes into a temporary first, because hv_Distance is
						// disposed before it is reassigned.
						HTuple ExpTmpLocalVar_Distance = hv_Distance.TupleConcat(hv_Distance1);
						hv_Distance.Dispose();
						hv_Distance = ExpTmpLocalVar_Distance;
					}

					// Every iteration creates a new measure handle, so it is closed at the end of
					// each iteration.
					HOperatorSet.CloseMeasure(hv_Measurerectangle);
				}
				hv_DistanceMin.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					// The shortest distance among the 41 directions is the value kept for this
					// point.
					hv_DistanceMin = hv_Distance.TupleMin();
				}
				// A minimum above 5120 is reported as 0. This happens, for instance, when all 41
				// angles fell back to the far-away point, since each of those distances exceeds
				// 14000.
				if ((int)(new HTuple(hv_DistanceMin.TupleGreater(5120))) != 0)
				{
					hv_DistanceMin.Dispose();
					hv_DistanceMin = 0;
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					HTuple ExpTmpLocalVar_delta_distance = hv_delta_distance.TupleConcat(hv_DistanceMin);
					hv_delta_distance.Dispose();
					hv_delta_distance = ExpTmpLocalVar_delta_distance;
				}
				ho_RegionRectIntersectionMove.Dispose();
				// Shifting the hull 51 columns to the left keeps the right boundary instead. For a
				// row spanning 200 to 800, the hull moves to 149 to 749, which leaves columns 750
				// to 800.
				HOperatorSet.MoveRegion(ho_RegionBusbarConvex, out ho_RegionRectIntersectionMove,
					0, -51);
				ho_RegionDifference.Dispose();
				HOperatorSet.Difference(ho_RegionBusbar, ho_RegionRectIntersectionMove, out ho_RegionDifference
					);
				hv_Distance.Dispose();
				hv_Distance = new HTuple();
				// Same 41-angle sweep as above, now around point 2 and against the right boundary
				// strip, using the same base angle.
				for (hv_i = -20; (int)hv_i <= 20; hv_i = (int)hv_i + 1)
				{
					//rotu
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						// The band is centered on point 2. Its size and rotation steps match the
						// point 0 sweep.
						HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowCross.TupleSelect(2),
							hv_ColCross.TupleSelect(2), hv_Angle + ((new HTuple(0.05 * hv_i)).TupleRad()
							), 3000, 10);
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_Rectangle1, ho_RegionDifference, out ho_RegionIntersection
						);
					ho_RegionBuDilation.Dispose();
					HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionBuDilation,
						51, 1);
					ho_GrayImageReduced.Dispose();
					HOperatorSet.ReduceDomain(ho_GrayImage, ho_RegionBuDilation, out ho_GrayImageReduced
						);
					//crop and measure
					hv_RectRow.Dispose(); hv_RectColumn.Dispose(); hv_PhiLeft.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
					HOperatorSet.SmallestRectangle2(ho_RegionBuDilation, out hv_RectRow, out hv_RectColumn,
						out hv_PhiLeft, out hv_Length1, out hv_Length2);
					//find busbar edge
					hv_Measurerectangle.Dispose();
					HOperatorSet.GenMeasureRectangle2(hv_RectRow, hv_RectColumn, hv_PhiLeft, hv_Length1,
						hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_Measurerectangle);
					hv_ResultRow.Dispose(); hv_ResultColumn.Dispose(); hv_TmpCtrl_Amplitude.Dispose(); hv_TmpCtrl_Distance.Dispose();
					HOperatorSet.MeasurePos(ho_GrayImageReduced, hv_Measurerectangle, 1, 30,
						"all", "all", out hv_ResultRow, out hv_ResultColumn, out hv_TmpCtrl_Amplitude,
						out hv_TmpCtrl_Distance);
					ho_CrossPoint.Dispose();
					HOperatorSet.GenCrossContourXld(out ho_CrossPoint, hv_ResultRow, hv_ResultColumn,
						6, hv_PhiLeft);

					if ((int)(new HTuple(((new HTuple(hv_ResultRow.TupleLength()))).TupleGreater(0))) != 0)
					{
						hv_RowLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_RowLeft = hv_ResultRow.TupleMean();
						}
						hv_ColumnLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_ColumnLeft = hv_ResultColumn.TupleMean();
						}
					}
					else
					{
						hv_RowLeft.Dispose();
						hv_RowLeft = -10000;
						hv_ColumnLeft.Dispose();
						hv_ColumnLeft = -10000;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_Distance1.Dispose();
						HOperatorSet.DistancePp(hv_RowCross.TupleSelect(2), hv_ColCross.TupleSelect(
							2), hv_RowLeft, hv_ColumnLeft, out hv_Distance1);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_Distance = hv_Distance.TupleConcat(hv_Distance1);
						hv_Distance.Dispose();
						hv_Distance = ExpTmpLocalVar_Distance;
					}

					HOperatorSet.CloseMeasure(hv_Measurerectangle);
				}
				hv_DistanceMin.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_DistanceMin = hv_Distance.TupleMin();
				}
				if ((int)(new HTuple(hv_DistanceMin.TupleGreater(5120))) != 0)
				{
					hv_DistanceMin.Dispose();
					hv_DistanceMin = 0;
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					// Appends the point 2 minimum after the point 0 minimum, giving this pair two
					// values.
					HTuple ExpTmpLocalVar_delta_distance = hv_delta_distance.TupleConcat(hv_DistanceMin);
					hv_delta_distance.Dispose();
					hv_delta_distance = ExpTmpLocalVar_delta_distance;
				}
			}
			else
			{
				// A skipped pair still yields two zeros, so the final output always has four
				// entries in fixed positions.
				hv_delta_distance.Dispose();
				hv_delta_distance = new HTuple();
				hv_delta_distance[0] = 0;
				hv_delta_distance[1] = 0;
			}
			if ((int)(new HTuple(((hv_RowCross.TupleSelect(1))).TupleNotEqual(0))).TupleAnd(
				new HTuple(((hv_RowCross.TupleSelect(3))).TupleNotEqual(0))) != 0)
			{
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_Angle.Dispose();
					// The second pair gets its own base angle, from the line through point 1 to
					// point 3.
					HOperatorSet.AngleLx(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(1),
						hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(3), out hv_Angle);
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					ho_RectangleRight.Dispose();
					HOperatorSet.GenRectangle2(out ho_RectangleRight, 0.5 * (hv_RowCross.TupleSelect(
						1) + hv_RowCross.TupleSelect(3)), 0.5 * (hv_ColCross.TupleSelect(1) + hv_ColCross.TupleSelect(
							3)), hv_Angle, 3000, 5);
				}
				ho_RegionRectIntersection.Dispose();
				HOperatorSet.Intersection(ho_RectangleRight, ho_RegionBusbar, out ho_RegionRectIntersection
					);
				ho_RegionRectIntersectionCentre.Dispose();
				HOperatorSet.SortRegion(ho_RegionRectIntersection, out ho_RegionRectIntersectionCentre,
					"first_point", "true", "column");
				ho_SelectedRegions.Dispose();
				HOperatorSet.SelectObj(ho_RegionRectIntersectionCentre, out ho_SelectedRegions,
					1);
				ho_RegionSelectedDilation.Dispose();
				HOperatorSet.DilationRectangle1(ho_SelectedRegions, out ho_RegionSelectedDilation,
					11, 1);
				// Collects the second pair's results in order: the minimum distance for point 1,
				// then the minimum distance for point 3.
				hv_delta_distance2.Dispose();
				hv_delta_distance2 = new HTuple();
				ho_RegionRectIntersectionMove.Dispose();
				// As for point 0, the hull shifted right by 51 columns leaves the left boundary
				// strip. Point 1 is searched in it.
				HOperatorSet.MoveRegion(ho_RegionBusbarConvex, out ho_RegionRectIntersectionMove,
					0, 51);
				ho_RegionDifference.Dispose();
				HOperatorSet.Difference(ho_RegionBusbar, ho_RegionRectIntersectionMove, out ho_RegionDifference
					);
				hv_Distance.Dispose();
				hv_Distance = new HTuple();
				for (hv_i = -20; (int)hv_i <= 20; hv_i = (int)hv_i + 1)
				{
					//rotu
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						// The band is centered on point 1 and rotated around the second pair's
						// base angle.
						HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowCross.TupleSelect(1),
							hv_ColCross.TupleSelect(1), hv_Angle + ((new HTuple(0.05 * hv_i)).TupleRad()
							), 3000, 10);
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_Rectangle1, ho_RegionDifference, out ho_RegionIntersection
						);
					ho_RegionBuDilation.Dispose();
					HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionBuDilation,
						51, 1);
					ho_GrayImageReduced.Dispose();
					HOperatorSet.ReduceDomain(ho_GrayImage, ho_RegionBuDilation, out ho_GrayImageReduced
						);
					//crop and measure
					hv_RectRow.Dispose(); hv_RectColumn.Dispose(); hv_PhiLeft.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
					HOperatorSet.SmallestRectangle2(ho_RegionBuDilation, out hv_RectRow, out hv_RectColumn,
						out hv_PhiLeft, out hv_Length1, out hv_Length2);
					//find busbar edge
					hv_Measurerectangle.Dispose();
					HOperatorSet.GenMeasureRectangle2(hv_RectRow, hv_RectColumn, hv_PhiLeft, hv_Length1,
						hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_Measurerectangle);
					hv_ResultRow.Dispose(); hv_ResultColumn.Dispose(); hv_TmpCtrl_Amplitude.Dispose(); hv_TmpCtrl_Distance.Dispose();
					HOperatorSet.MeasurePos(ho_GrayImageReduced, hv_Measurerectangle, 1, 30,
						"all", "all", out hv_ResultRow, out hv_ResultColumn, out hv_TmpCtrl_Amplitude,
						out hv_TmpCtrl_Distance);
					ho_CrossPoint.Dispose();
					HOperatorSet.GenCrossContourXld(out ho_CrossPoint, hv_ResultRow, hv_ResultColumn,
						6, hv_PhiLeft);
					if ((int)(new HTuple(((new HTuple(hv_ResultRow.TupleLength()))).TupleGreater(0))) != 0)
					{
						hv_RowLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_RowLeft = hv_ResultRow.TupleMean();
						}
						hv_ColumnLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_ColumnLeft = hv_ResultColumn.TupleMean();
						}
					}
					else
					{
						hv_RowLeft.Dispose();
						hv_RowLeft = -10000;
						hv_ColumnLeft.Dispose();
						hv_ColumnLeft = -10000;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_Distance1.Dispose();
						HOperatorSet.DistancePp(hv_RowCross.TupleSelect(1), hv_ColCross.TupleSelect(
							1), hv_RowLeft, hv_ColumnLeft, out hv_Distance1);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_Distance = hv_Distance.TupleConcat(hv_Distance1);
						hv_Distance.Dispose();
						hv_Distance = ExpTmpLocalVar_Distance;
					}

					HOperatorSet.CloseMeasure(hv_Measurerectangle);
				}
				hv_DistanceMin.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_DistanceMin = hv_Distance.TupleMin();
				}
				// The same 5120 limit turns an all-fallback result for point 1 into 0.
				if ((int)(new HTuple(hv_DistanceMin.TupleGreater(5120))) != 0)
				{
					hv_DistanceMin.Dispose();
					hv_DistanceMin = 0;
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					HTuple ExpTmpLocalVar_delta_distance2 = hv_delta_distance2.TupleConcat(hv_DistanceMin);
					hv_delta_distance2.Dispose();
					hv_delta_distance2 = ExpTmpLocalVar_delta_distance2;
				}
				ho_RegionRectIntersectionMove.Dispose();
				// The hull shifted left by 51 columns leaves the right boundary strip. Point 3 is
				// searched in it.
				HOperatorSet.MoveRegion(ho_RegionBusbarConvex, out ho_RegionRectIntersectionMove,
					0, -51);
				ho_RegionDifference.Dispose();
				HOperatorSet.Difference(ho_RegionBusbar, ho_RegionRectIntersectionMove, out ho_RegionDifference
					);
				hv_Distance.Dispose();
				hv_Distance = new HTuple();
				for (hv_i = -20; (int)hv_i <= 20; hv_i = (int)hv_i + 1)
				{
					//rotu
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						ho_Rectangle1.Dispose();
						// The band is centered on point 3, with the same fan of 41 rotations.
						HOperatorSet.GenRectangle2(out ho_Rectangle1, hv_RowCross.TupleSelect(3),
							hv_ColCross.TupleSelect(3), hv_Angle + ((new HTuple(0.05 * hv_i)).TupleRad()
							), 3000, 10);
					}
					ho_RegionIntersection.Dispose();
					HOperatorSet.Intersection(ho_Rectangle1, ho_RegionDifference, out ho_RegionIntersection
						);
					ho_RegionBuDilation.Dispose();
					HOperatorSet.DilationRectangle1(ho_RegionIntersection, out ho_RegionBuDilation,
						51, 1);
					ho_GrayImageReduced.Dispose();
					HOperatorSet.ReduceDomain(ho_GrayImage, ho_RegionBuDilation, out ho_GrayImageReduced
						);
					//crop and measure
					hv_RectRow.Dispose(); hv_RectColumn.Dispose(); hv_PhiLeft.Dispose(); hv_Length1.Dispose(); hv_Length2.Dispose();
					HOperatorSet.SmallestRectangle2(ho_RegionBuDilation, out hv_RectRow, out hv_RectColumn,
						out hv_PhiLeft, out hv_Length1, out hv_Length2);
					//find busbar edge
					hv_Measurerectangle.Dispose();
					HOperatorSet.GenMeasureRectangle2(hv_RectRow, hv_RectColumn, hv_PhiLeft, hv_Length1,
						hv_Length2, hv_Width, hv_Height, "nearest_neighbor", out hv_Measurerectangle);
					hv_ResultRow.Dispose(); hv_ResultColumn.Dispose(); hv_TmpCtrl_Amplitude.Dispose(); hv_TmpCtrl_Distance.Dispose();
					HOperatorSet.MeasurePos(ho_GrayImageReduced, hv_Measurerectangle, 1, 30,
						"all", "all", out hv_ResultRow, out hv_ResultColumn, out hv_TmpCtrl_Amplitude,
						out hv_TmpCtrl_Distance);
					ho_CrossPoint.Dispose();
					HOperatorSet.GenCrossContourXld(out ho_CrossPoint, hv_ResultRow, hv_ResultColumn,
						6, hv_PhiLeft);

					if ((int)(new HTuple(((new HTuple(hv_ResultRow.TupleLength()))).TupleGreater(0))) != 0)
					{
						hv_RowLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_RowLeft = hv_ResultRow.TupleMean();
						}
						hv_ColumnLeft.Dispose();
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							hv_ColumnLeft = hv_ResultColumn.TupleMean();
						}
					}
					else
					{
						hv_RowLeft.Dispose();
						hv_RowLeft = -10000;
						hv_ColumnLeft.Dispose();
						hv_ColumnLeft = -10000;
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_Distance1.Dispose();
						HOperatorSet.DistancePp(hv_RowCross.TupleSelect(3), hv_ColCross.TupleSelect(
							3), hv_RowLeft, hv_ColumnLeft, out hv_Distance1);
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpLocalVar_Distance = hv_Distance.TupleConcat(hv_Distance1);
						hv_Distance.Dispose();
						hv_Distance = ExpTmpLocalVar_Distance;
					}

					HOperatorSet.CloseMeasure(hv_Measurerectangle);
				}
				hv_DistanceMin.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_DistanceMin = hv_Distance.TupleMin();
				}
				// The same 5120 limit turns an all-fallback result for point 3 into 0.
				if ((int)(new HTuple(hv_DistanceMin.TupleGreater(5120))) != 0)
				{
					hv_DistanceMin.Dispose();
					hv_DistanceMin = 0;
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					HTuple ExpTmpLocalVar_delta_distance2 = hv_delta_distance2.TupleConcat(hv_DistanceMin);
					hv_delta_distance2.Dispose();
					hv_delta_distance2 = ExpTmpLocalVar_delta_distance2;
				}
			}
			else
			{
				// Zeros for the skipped second pair keep the output at four values.
				hv_delta_distance2.Dispose();
				hv_delta_distance2 = new HTuple();
				hv_delta_distance2[0] = 0;
				hv_delta_distance2[1] = 0;
			}
			hv_Distance2Busbar.Dispose();
			using (HDevDisposeHelper dh = new HDevDisposeHelper())
			{
				hv_Distance2Busbar = new HTuple();
				// The output order is [point 0, point 2, point 1, point 3]: the first pair's
				// results come before the second pair's, not in index order.
				hv_Distance2Busbar = hv_Distance2Busbar.TupleConcat(hv_delta_distance, hv_delta_distance2);
			}
			// Releases every local object and tuple on the normal path. The out parameters are
			// left for the caller to own.
			ho_RegionBusbarConvex.Dispose();
			ho_Rectangle.Dispose();
			ho_RegionRectIntersection.Dispose();
			ho_RegionRectIntersectionCentre.Dispose();
			ho_SelectedRegions.Dispose();
			ho_RegionSelectedDilation.Dispose();
			ho_RegionRectIntersectionMove.Dispose();
			ho_RegionDifference.Dispose();
			ho_Rectangle1.Dispose();
			ho_RegionIntersection.Dispose();
			ho_RegionBuDilation.Dispose();
			ho_GrayImageReduced.Dispose();
			ho_CrossPoint.Dispose();
			ho_RectangleRight.Dispose();
			hv_Width.Dispose();
			hv_Height.Dispose();
			hv_DDDD.Dispose();
			hv_Angle.Dispose();
			hv_delta_distance.Dispose();
			hv_Distance.Dispose();
			hv_i.Dispose();
			hv_RectRow.Dispose();
			hv_RectColumn.Dispose();
			hv_PhiLeft.Dispose();
			hv_Length1.Dispose();
			hv_Length2.Dispose();
			hv_Measurerectangle.Dispose();
			hv_ResultRow.Dispose();
			hv_ResultColumn.Dispose();
			hv_TmpCtrl_Amplitude.Dispose();
			hv_TmpCtrl_Distance.Dispose();
			hv_RowLeft.Dispose();
			hv_ColumnLeft.Dispose();
			hv_Distance1.Dispose();
			hv_DistanceMin.Dispose();
			hv_delta_distance2.Dispose();

			return;
		}
		catch (HalconException HDevExpDefaultException)
		{
			// On a HALCON error, the same resources are released and the exception is rethrown, so
			// the caller still receives the failure.
			ho_RegionBusbarConvex.Dispose();
			ho_Rectangle.Dispose();
			ho_RegionRectIntersection.Dispose();
			ho_RegionRectIntersectionCentre.Dispose();
			ho_SelectedRegions.Dispose();
			ho_RegionSelectedDilation.Dispose();
			ho_RegionRectIntersectionMove.Dispose();
			ho_RegionDifference.Dispose();
			ho_Rectangle1.Dispose();
			ho_RegionIntersection.Dispose();
			ho_RegionBuDilation.Dispose();
			ho_GrayImageReduced.Dispose();
			ho_CrossPoint.Dispose();
			ho_RectangleRight.Dispose();
			hv_Width.Dispose();
			hv_Height.Dispose();
			hv_DDDD.Dispose();
			hv_Angle.Dispose();
			hv_delta_distance.Dispose();
			hv_Distance.Dispose();
			hv_i.Dispose();
			hv_RectRow.Dispose();
			hv_RectColumn.Dispose();
			hv_PhiLeft.Dispose();
			hv_Length1.Dispose();
			hv_Length2.Dispose();
			hv_Measurerectangle.Dispose();
			hv_ResultRow.Dispose();
			hv_ResultColumn.Dispose();
			hv_TmpCtrl_Amplitude.Dispose();
			hv_TmpCtrl_Distance.Dispose();
			hv_RowLeft.Dispose();
			hv_ColumnLeft.Dispose();
			hv_Distance1.Dispose();
			hv_DistanceMin.Dispose();
			hv_delta_distance2.Dispose();

			throw HDevExpDefaultException;
		}
	}
}
