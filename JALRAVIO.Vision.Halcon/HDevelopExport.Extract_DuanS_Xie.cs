/*
 * Finds gaps along four diagonal bands of an image and returns them as a single region. The bands
 * come from shared global line regions: bands 5 to 8 are each trimmed by two of bands 1 to 4, then
 * widened with a thin line-shaped element tilted by the global angle gAngleH. Each band is then
 * processed in turn. The image is cut to the band, bright pixels at or above hv_thr_xie are kept,
 * a shared foreground region is added, and the result is smeared along the band direction.
 * Whatever part of the band is left uncovered is added to the output. The collected gaps are then
 * merged with a further global break region, and two exclusion zones are removed.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Reads the globals gRegionLines, gHEdgeLines, gEdgeBreakRegion, gAngleH and RegionSkip4, so
  /// they must be filled before the call. ho_RegionDifference is a new object that the caller owns
  /// and must dispose; on the early exit it is an empty region.
  /// </summary>
  public void Extract_DuanS_Xie(HObject ho_ImageSub, out HObject ho_RegionDifference, 
      HTuple hv_thr_xie)
  {
    // Local iconic variables 
    // Stack for temporary objects 
    HObject[] OTemp = new HObject[20];



    // Local iconic variables 

    HObject ho_RegionCross4, ho_RegionCross3;
    HObject ho_RegionCross2, ho_RegionCross1, ho_RegionCross5;
    HObject ho_RegionCross8, ho_RegionCross7, ho_RegionCross6;
    HObject ho_ForeGround, ho_StructureElement, ho_RegionDilation7, ho_RegionDilation6;
    HObject ho_RegionDifference1, ho_ImageReduced, ho_RegionDilation8, ho_Rectangle;

    // Local control variables 

    HTuple hv_NumRegionLine = new HTuple(), hv_NumEdgeLine = new HTuple();

    // Every iconic variable starts as an empty object, so the unconditional Dispose calls on the
    // exit paths and in the catch block are valid even if an exception comes before a variable is
    // assigned.
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionCross4);
    HOperatorSet.GenEmptyObj(out ho_RegionCross3);
    HOperatorSet.GenEmptyObj(out ho_RegionCross2);
    HOperatorSet.GenEmptyObj(out ho_RegionCross1);
    HOperatorSet.GenEmptyObj(out ho_RegionCross5);
    HOperatorSet.GenEmptyObj(out ho_RegionCross8);
    HOperatorSet.GenEmptyObj(out ho_RegionCross7);
    HOperatorSet.GenEmptyObj(out ho_RegionCross6);
    HOperatorSet.GenEmptyObj(out ho_ForeGround);
    HOperatorSet.GenEmptyObj(out ho_StructureElement);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation7);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation6);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
    HOperatorSet.GenEmptyObj(out ho_ImageReduced);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation8);
    HOperatorSet.GenEmptyObj(out ho_Rectangle);
    try
    {
      hv_NumRegionLine.Dispose();
      // CountObj gives the number of objects in each global tuple; a count of 0 sends the method
      // to the empty-result branch below.
      HOperatorSet.CountObj(ExpGetGlobalVar_gRegionLines(), out hv_NumRegionLine);
      hv_NumEdgeLine.Dispose();
      HOperatorSet.CountObj(ExpGetGlobalVar_gHEdgeLines(), out hv_NumEdgeLine);
      // TupleLess(1) yields 1 only for a count of 0, and TupleOr makes either empty global enough
      // to skip all processing.
      if ((int)((new HTuple(hv_NumRegionLine.TupleLess(1))).TupleOr(new HTuple(hv_NumEdgeLine.TupleLess(
          1)))) != 0)
      {
        // The output is disposed and created again as an empty region, so the caller always gets a
        // valid object to dispose.
        ho_RegionDifference.Dispose();
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        ho_RegionCross4.Dispose();
        ho_RegionCross3.Dispose();
        ho_RegionCross2.Dispose();
        ho_RegionCross1.Dispose();
        ho_RegionCross5.Dispose();
        ho_RegionCross8.Dispose();
        ho_RegionCross7.Dispose();
        ho_RegionCross6.Dispose();
        ho_ForeGround.Dispose();
        ho_StructureElement.Dispose();
        ho_RegionDilation7.Dispose();
        ho_RegionDilation6.Dispose();
        ho_RegionDifference1.Dispose();
        ho_ImageReduced.Dispose();
        ho_RegionDilation8.Dispose();
        ho_Rectangle.Dispose();

        hv_NumRegionLine.Dispose();
        hv_NumEdgeLine.Dispose();

        return;
      }
      // SelectObj indices are 1-based. Objects 5 to 8 become the four bands that are searched, and
      // objects 1 to 4 are used only to trim them.
      ho_RegionCross4.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross4, 
          5);
      ho_RegionCross3.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross3, 
          6);
      ho_RegionCross2.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross2, 
          7);
      ho_RegionCross1.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross1, 
          8);
      ho_RegionCross5.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross5, 
          1);
      ho_RegionCross8.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross8, 
          2);
      ho_RegionCross7.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross7, 
          3);
      ho_RegionCross6.Dispose();
      HOperatorSet.SelectObj(ExpGetGlobalVar_gHEdgeLines(), out ho_RegionCross6, 
          4);
      {
      // The result goes into a temporary first, then the old region is disposed and replaced.
      // Disposing the input before Difference runs would make the input invalid, and overwriting
      // it without Dispose would leak the old object.
      HObject ExpTmpOutVar_0;
      // Band 4 loses its overlap with objects 1 and 3, so crossings with other lines are not later
      // reported as gaps.
      HOperatorSet.Difference(ho_RegionCross4, ho_RegionCross5, out ExpTmpOutVar_0);
      ho_RegionCross4.Dispose();
      ho_RegionCross4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionCross4, ho_RegionCross7, out ExpTmpOutVar_0);
      ho_RegionCross4.Dispose();
      ho_RegionCross4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Band 3 is trimmed by objects 2 and 3.
      HOperatorSet.Difference(ho_RegionCross3, ho_RegionCross8, out ExpTmpOutVar_0);
      ho_RegionCross3.Dispose();
      ho_RegionCross3 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionCross3, ho_RegionCross7, out ExpTmpOutVar_0);
      ho_RegionCross3.Dispose();
      ho_RegionCross3 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Band 2 is trimmed by objects 1 and 4.
      HOperatorSet.Difference(ho_RegionCross2, ho_RegionCross5, out ExpTmpOutVar_0);
      ho_RegionCross2.Dispose();
      ho_RegionCross2 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionCross2, ho_RegionCross6, out ExpTmpOutVar_0);
      ho_RegionCross2.Dispose();
      ho_RegionCross2 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      // Band 1 is trimmed by objects 2 and 4.
      HOperatorSet.Difference(ho_RegionCross1, ho_RegionCross8, out ExpTmpOutVar_0);
      ho_RegionCross1.Dispose();
      ho_RegionCross1 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionCross1, ho_RegionCross6, out ExpTmpOutVar_0);
      ho_RegionCross1.Dispose();
      ho_RegionCross1 = ExpTmpOutVar_0;
      }
      ho_ForeGround.Dispose();
      // Object 5 of gEdgeBreakRegion is added to the covered pixels of every band below, so those
      // pixels never count as gaps.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gEdgeBreakRegion(), out ho_ForeGround, 
          5);
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        // A very thin rectangle with half-lengths 1 and 0.01 acts as a short line element. gAngleH
        // is in degrees; for gAngleH = 10 the angle is -(45-10) = -35°, about -0.611 rad.
        HOperatorSet.GenRectangle2(out ho_StructureElement, 1, 1, -(new HTuple(45 - ExpGetGlobalVar_gAngleH())).TupleRad()
            , 1, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      // A single dilation pass widens bands 4 and 1 along the -35°-style direction. This step must
      // run before the bands are used as image domains below.
      HOperatorSet.Dilation1(ho_RegionCross4, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionCross4.Dispose();
      ho_RegionCross4 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionCross1, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionCross1.Dispose();
      ho_RegionCross1 = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        // Mirror direction for bands 3 and 2; for gAngleH = 10 this is 45+10 = 55°, about 0.960
        // rad. HDevDisposeHelper releases the temporary HTuples that the angle expression creates.
        HOperatorSet.GenRectangle2(out ho_StructureElement, 1, 1, (new HTuple(45 + ExpGetGlobalVar_gAngleH())).TupleRad()
            , 1, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionCross3, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionCross3.Dispose();
      ho_RegionCross3 = ExpTmpOutVar_0;
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionCross2, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionCross2.Dispose();
      ho_RegionCross2 = ExpTmpOutVar_0;
      }
      ho_RegionDilation7.Dispose();
      // First pass, band 4. ReduceDomain restricts the image to the band, so Threshold only looks
      // at pixels inside it.
      HOperatorSet.ReduceDomain(ho_ImageSub, ho_RegionCross4, out ho_RegionDilation7);
      ho_RegionDilation6.Dispose();
      // Keeps gray values from hv_thr_xie to 255. For example, hv_thr_xie = 60 keeps pixels with
      // values 60 to 255, and a value above 255 selects nothing, so the whole band becomes a gap.
      HOperatorSet.Threshold(ho_RegionDilation7, out ho_RegionDilation6, hv_thr_xie, 
          255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDilation6, ho_ForeGround, out ExpTmpOutVar_0);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        // The larger element has a half-length of 7, so it spans about 15 pixels and bridges small
        // dark interruptions along the band direction. It uses the same angle as the thin element
        // used for this band.
        HOperatorSet.GenRectangle2(out ho_StructureElement, 4, 4, -(new HTuple(45 - ExpGetGlobalVar_gAngleH())).TupleRad()
            , 7, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionDilation6, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      ho_RegionDifference.Dispose();
      // The part of band 4 not covered by the smeared bright pixels and foreground is the first
      // contribution to the result, so it is assigned instead of united.
      HOperatorSet.Difference(ho_RegionCross4, ho_RegionDilation6, out ho_RegionDifference);
      ho_RegionDilation7.Dispose();
      // Second pass, band 3, with the 45+gAngleH orientation. The shared ho_RegionDilation7,
      // ho_RegionDilation6 and ho_StructureElement are overwritten, so the passes must stay in
      // this order.
      HOperatorSet.ReduceDomain(ho_ImageSub, ho_RegionCross3, out ho_RegionDilation7);
      ho_RegionDilation6.Dispose();
      HOperatorSet.Threshold(ho_RegionDilation7, out ho_RegionDilation6, hv_thr_xie, 
          255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDilation6, ho_ForeGround, out ExpTmpOutVar_0);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        HOperatorSet.GenRectangle2(out ho_StructureElement, 4, 4, (new HTuple(45 + ExpGetGlobalVar_gAngleH())).TupleRad()
            , 7, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionDilation6, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      ho_RegionDifference1.Dispose();
      HOperatorSet.Difference(ho_RegionCross3, ho_RegionDilation6, out ho_RegionDifference1);
      {
      HObject ExpTmpOutVar_0;
      // The gaps of each later pass are added to the running result.
      HOperatorSet.Union2(ho_RegionDifference, ho_RegionDifference1, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_RegionDilation7.Dispose();
      // Third pass, band 2, which uses the same 45+gAngleH orientation as band 3.
      HOperatorSet.ReduceDomain(ho_ImageSub, ho_RegionCross2, out ho_RegionDilation7);
      ho_RegionDilation6.Dispose();
      HOperatorSet.Threshold(ho_RegionDilation7, out ho_RegionDilation6, hv_thr_xie, 
          255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDilation6, ho_ForeGround, out ExpTmpOutVar_0);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        HOperatorSet.GenRectangle2(out ho_StructureElement, 4, 4, (new HTuple(45 + ExpGetGlobalVar_gAngleH())).TupleRad()
            , 7, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionDilation6, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      ho_RegionDifference1.Dispose();
      HOperatorSet.Difference(ho_RegionCross2, ho_RegionDilation6, out ho_RegionDifference1);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDifference, ho_RegionDifference1, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_RegionDilation7.Dispose();
      // Fourth pass, band 1, which uses the -(45-gAngleH) orientation of band 4.
      HOperatorSet.ReduceDomain(ho_ImageSub, ho_RegionCross1, out ho_RegionDilation7);
      ho_RegionDilation6.Dispose();
      HOperatorSet.Threshold(ho_RegionDilation7, out ho_RegionDilation6, hv_thr_xie, 
          255);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDilation6, ho_ForeGround, out ExpTmpOutVar_0);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      using (new HDevDisposeHelper())
      {
        ho_StructureElement.Dispose();
        HOperatorSet.GenRectangle2(out ho_StructureElement, 4, 4, -(new HTuple(45 - ExpGetGlobalVar_gAngleH())).TupleRad()
            , 7, 0.01);
      }
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Dilation1(ho_RegionDilation6, ho_StructureElement, out ExpTmpOutVar_0, 
          1);
      ho_RegionDilation6.Dispose();
      ho_RegionDilation6 = ExpTmpOutVar_0;
      }
      ho_RegionDifference1.Dispose();
      HOperatorSet.Difference(ho_RegionCross1, ho_RegionDilation6, out ho_RegionDifference1);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDifference, ho_RegionDifference1, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_ImageReduced.Dispose();
      // Object 3 of gEdgeBreakRegion is added straight to the result, without any threshold test.
      HOperatorSet.SelectObj(ExpGetGlobalVar_gEdgeBreakRegion(), out ho_ImageReduced, 
          3);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Union2(ho_RegionDifference, ho_ImageReduced, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_RegionDilation8.Dispose();
      // RegionSkip4 is grown by a 21×51 rectangle, which adds 10 columns on each side and 25 rows
      // above and below. Everything in that zone is then removed from the result.
      HOperatorSet.DilationRectangle1(ExpGetGlobalVar_RegionSkip4(), 
          out ho_RegionDilation8, 21, 51);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionDifference, ho_RegionDilation8, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      ho_Rectangle.Dispose();
      // A disc of radius 10.5 centred at row 0, column 0 removes any result pixels near the image
      // origin.
      HOperatorSet.GenCircle(out ho_Rectangle, 0, 0, 10.5);
      {
      HObject ExpTmpOutVar_0;
      HOperatorSet.Difference(ho_RegionDifference, ho_Rectangle, out ExpTmpOutVar_0);
      ho_RegionDifference.Dispose();
      ho_RegionDifference = ExpTmpOutVar_0;
      }
      // Every temporary is released on the normal path. ho_RegionDifference is not disposed here
      // because it is handed to the caller.
      ho_RegionCross4.Dispose();
      ho_RegionCross3.Dispose();
      ho_RegionCross2.Dispose();
      ho_RegionCross1.Dispose();
      ho_RegionCross5.Dispose();
      ho_RegionCross8.Dispose();
      ho_RegionCross7.Dispose();
      ho_RegionCross6.Dispose();
      ho_ForeGround.Dispose();
      ho_StructureElement.Dispose();
      ho_RegionDilation7.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionDifference1.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionDilation8.Dispose();
      ho_Rectangle.Dispose();

      hv_NumRegionLine.Dispose();
      hv_NumEdgeLine.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // If a HALCON operator fails, the temporaries are released and the same exception is thrown
      // again to the caller.
      ho_RegionCross4.Dispose();
      ho_RegionCross3.Dispose();
      ho_RegionCross2.Dispose();
      ho_RegionCross1.Dispose();
      ho_RegionCross5.Dispose();
      ho_RegionCross8.Dispose();
      ho_RegionCross7.Dispose();
      ho_RegionCross6.Dispose();
      ho_ForeGround.Dispose();
      ho_StructureElement.Dispose();
      ho_RegionDilation7.Dispose();
      ho_RegionDilation6.Dispose();
      ho_RegionDifference1.Dispose();
      ho_ImageReduced.Dispose();
      ho_RegionDilation8.Dispose();
      ho_Rectangle.Dispose();

      hv_NumRegionLine.Dispose();
      hv_NumEdgeLine.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
