/*
 * Measures a line inside the selected region, drops a perpendicular from the given point onto it,
 * and returns that point-to-line distance. It also returns the measured line region and a segment
 * contour. MeasureGetLine supplies the line endpoints that ProjectionPl needs, and the projected
 * foot feeds both the contour and DistancePp.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  // Short Description: Project a point onto a measured line and return the distance between them. 
  public void MarkDist(HObject ho_ImaGr_1x1, HObject ho_ObjectSelected, HObject ho_o_LineU,
      out HObject ho_RegionLines, out HObject ho_Contour, HTuple hv_LineMode, HTuple hv_RowPoint,
      HTuple hv_ColPoint, out HTuple hv_DistLUY)
  {




    // Local iconic variables

    // Local control variables

    HTuple hv_a = new HTuple(), hv_b = new HTuple();
    HTuple hv_c = new HTuple(), hv_d = new HTuple(), hv_LU_Y = new HTuple();
    HTuple hv_LU_X = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionLines);
    HOperatorSet.GenEmptyObj(out ho_Contour);
    hv_DistLUY = new HTuple();
    try
    {
      ((HObjectBase)ho_RegionLines).Dispose();
      hv_a.Dispose();
      hv_b.Dispose();
      hv_c.Dispose();
      hv_d.Dispose();
      MeasureGetLine(ho_ImaGr_1x1, ho_ObjectSelected, ho_o_LineU, out ho_RegionLines,
          hv_LineMode, out hv_a, out hv_b, out hv_c, out hv_d);

      hv_LU_Y.Dispose(); hv_LU_X.Dispose();
      // The projection is onto the infinite line through the endpoints (a,b) and (c,d), so the
      // foot may fall outside the measured segment.
      HOperatorSet.ProjectionPl(hv_RowPoint, hv_ColPoint, hv_a, hv_b, hv_c, hv_d,
          out hv_LU_Y, out hv_LU_X);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ((HObjectBase)ho_Contour).Dispose();
        // The contour joins the input point to its foot.
        HOperatorSet.GenContourPolygonXld(out ho_Contour, hv_RowPoint.TupleConcat(
            hv_LU_Y), hv_ColPoint.TupleConcat(hv_LU_X));
      }
      //************************MARK INTER-DISTANCE
      hv_DistLUY.Dispose();
      // Example: with a line from (0,0) to (0,10), the point (3,4) has its foot at (0,4), so the
      // distance is 3.
      HOperatorSet.DistancePp(hv_LU_Y, hv_LU_X, hv_RowPoint, hv_ColPoint, out hv_DistLUY);
      //***********END
      hv_a.Dispose();
      hv_b.Dispose();
      hv_c.Dispose();
      hv_d.Dispose();
      hv_LU_Y.Dispose();
      hv_LU_X.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_a.Dispose();
      hv_b.Dispose();
      hv_c.Dispose();
      hv_d.Dispose();
      hv_LU_Y.Dispose();
      hv_LU_X.Dispose();

      // Local tuples are freed before the exception is rethrown.
      throw HDevExpDefaultException;
    }
  }

}
