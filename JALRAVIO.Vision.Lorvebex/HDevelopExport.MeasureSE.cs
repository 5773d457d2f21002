/*
 * Measures a region near the left and right ends of its rows and returns eight distances that
 * MeasureSEMove takes from the image. One closing of the input region drives everything: it gives
 * a band about 10 columns wide around the row boundaries, and two sets of end patches. One set has
 * no region pixel 512 columns to its left, the other none 512 columns to its right. From each set,
 * the two patches that sort first by column are passed to MeasureSEMove with the image, the
 * closing and the band, and a set with fewer than two patches gives 100 for all four of its
 * values.
 */
using HalconDotNet;
 
public partial class HDevelopExport
{
  public void MeasureSE (HObject ho_Image, HObject ho_RegionOpening8, out HTuple hv_MedianDist)
  {



    // Local iconic variables 

    HObject ho_RegionClosing, ho_RegionErosion1, ho_RegionDifference;
    HObject ho_RegionErosion2, ho_RegionMove, ho_RegionDilation;
    HObject ho_RegionErosion3, ho_RegionDifference2;
    HObject ho_RegionOpening, ho_ConnectedRegions;
    HObject ho_SortedRegions, ho_SmallSE, ho_ContourPartThres;
    HObject ho_RegionOpening2;

    // Local control variables 

    HTuple hv_MedianDist4 = new HTuple(), hv_Number = new HTuple(), hv_MedianDist1 = new HTuple();
    HTuple hv_MedianDist2 = new HTuple(), hv_MedianDist3 = new HTuple(), hv_MedianDist5 = new HTuple();
    HTuple hv_MedianDist6 = new HTuple(), hv_MedianDist7 = new HTuple(), hv_MedianDist8 = new HTuple();
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion2);
    HOperatorSet.GenEmptyObj(out ho_RegionMove);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion3);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SortedRegions);
    HOperatorSet.GenEmptyObj(out ho_SmallSE);
    HOperatorSet.GenEmptyObj(out ho_ContourPartThres);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
      hv_MedianDist = new HTuple();
    try
    {
      ho_RegionClosing.Dispose();
      // The 11x1 closing joins pieces of a row split by gaps of up to about 10 columns; every
      // later region comes from this result, and MeasureSEMove also receives it.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening8, out ho_RegionClosing, 11, 
          1);
      ho_RegionErosion1.Dispose();
      // Eroding with a 1024-wide row element keeps only pixels with about 512 region pixels on
      // each side in their row, so runs narrower than that vanish from the erosion.
      HOperatorSet.ErosionRectangle1(ho_RegionClosing, out ho_RegionErosion1, 1024, 
          1);
      ho_RegionDifference.Dispose();
      // Subtracting the erosion leaves strips up to about 512 columns wide at both ends of each
      // run, or the whole run if it is narrow; a run over columns 100..2099 keeps about 100..611
      // and 1588..2099.
      HOperatorSet.Difference(ho_RegionClosing, ho_RegionErosion1, out ho_RegionDifference
          );
      ho_RegionErosion2.Dispose();
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionErosion2, 0, 10);
      ho_RegionMove.Dispose();
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionMove, 0, -10);
      ho_RegionMove.Dispose();
      // The 21x1 dilation minus the 21x1 erosion gives a band about 10 columns either side of each
      // row boundary; this band, held in ho_RegionDilation, goes to every MeasureSEMove call.
      HOperatorSet.DilationRectangle1(ho_RegionClosing, out ho_RegionMove, 21, 
          1);
      ho_RegionErosion2.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionClosing, out ho_RegionErosion2, 21, 
          1);
      ho_RegionDilation.Dispose();
      HOperatorSet.Difference(ho_RegionMove, ho_RegionErosion2, out ho_RegionDilation);
      ho_RegionErosion3.Dispose();
      // Shifting the closing 512 columns right and subtracting it removes each strip pixel that
      // has a region pixel 512 columns to its left. In the example, 1588..2099 goes because
      // columns 1076..1587 are in the run, and 100..611 stays, so only left ends are left.
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionErosion3, 0, 512);
      ho_RegionDifference2.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_RegionErosion3, out ho_RegionDifference2
          );
      ho_RegionOpening.Dispose();
      // The 41x41 opening keeps only the parts of the strips that can hold a 41-pixel square, so
      // thin slivers drop out before the patches are split apart.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening, 
          41, 41);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionOpening, out ho_ConnectedRegions);
      ho_SortedRegions.Dispose();
      // Patches are ordered ascending by the column of their first point, so indexes 1 and 2 below
      // are the two that begin furthest left.
      HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
          "true", "column");
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_SortedRegions, out hv_Number);
      // Both patches are measured only when there are at least two; with one or none, all four
      // values become 100, and a third or later patch is never measured.
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_SmallSE.Dispose();
        HOperatorSet.SelectObj(ho_SortedRegions, out ho_SmallSE, 1);
        ho_ContourPartThres.Dispose();
        hv_MedianDist1.Dispose();
        hv_MedianDist5.Dispose();
        // The contour output is overwritten by the next call and not read here; only the two
        // distances are kept.
        MeasureSEMove(ho_Image,ho_SmallSE,ho_RegionClosing,ho_RegionDilation,out ho_ContourPartThres,
            out hv_MedianDist1,out hv_MedianDist5);
        ho_SmallSE.Dispose();
        HOperatorSet.SelectObj(ho_SortedRegions, out ho_SmallSE, 2);
        ho_ContourPartThres.Dispose();
        hv_MedianDist2.Dispose();
        hv_MedianDist6.Dispose();
        MeasureSEMove(ho_Image,ho_SmallSE,ho_RegionClosing,ho_RegionDilation,out ho_ContourPartThres,
            out hv_MedianDist2,out hv_MedianDist6);
      }
      else
      {
        hv_MedianDist1.Dispose();
        hv_MedianDist1 = 100;
        hv_MedianDist5.Dispose();
        hv_MedianDist5 = 100;
        hv_MedianDist2.Dispose();
        hv_MedianDist2 = 100;
        hv_MedianDist6.Dispose();
        hv_MedianDist6 = 100;
      }
      ho_RegionErosion3.Dispose();
      // The same steps mirrored: a shift of 512 columns left keeps strips with no region pixel 512
      // columns to their right, which are the right ends of the runs.
      HOperatorSet.MoveRegion(ho_RegionClosing, out ho_RegionErosion3, 0, -512);
      ho_RegionDifference2.Dispose();
      HOperatorSet.Difference(ho_RegionDifference, ho_RegionErosion3, out ho_RegionDifference2
          );
      ho_RegionOpening2.Dispose();
      HOperatorSet.OpeningRectangle1(ho_RegionDifference2, out ho_RegionOpening2, 
          41, 41);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionOpening2, out ho_ConnectedRegions);
      ho_SortedRegions.Dispose();
      HOperatorSet.SortRegion(ho_ConnectedRegions, out ho_SortedRegions, "first_point", 
          "true", "column");
      hv_Number.Dispose();
      HOperatorSet.CountObj(ho_SortedRegions, out hv_Number);
      if ((int)(new HTuple(hv_Number.TupleGreater(1))) != 0)
      {
        ho_SmallSE.Dispose();
        HOperatorSet.SelectObj(ho_SortedRegions, out ho_SmallSE, 1);
        ho_ContourPartThres.Dispose();
        hv_MedianDist3.Dispose();
        hv_MedianDist7.Dispose();
        MeasureSEMove(ho_Image,ho_SmallSE,ho_RegionClosing,ho_RegionDilation,out ho_ContourPartThres,
            out hv_MedianDist3,out hv_MedianDist7);
        ho_SmallSE.Dispose();
        HOperatorSet.SelectObj(ho_SortedRegions, out ho_SmallSE, 2);
        ho_ContourPartThres.Dispose();
        hv_MedianDist4.Dispose();
        hv_MedianDist8.Dispose();
        MeasureSEMove(ho_Image,ho_SmallSE,ho_RegionClosing,ho_RegionDilation,out ho_ContourPartThres,
            out hv_MedianDist4,out hv_MedianDist8);
      }
      else
      {
        hv_MedianDist3.Dispose();
        hv_MedianDist3 = 100;
        hv_MedianDist4.Dispose();
        hv_MedianDist4 = 100;
        hv_MedianDist7.Dispose();
        hv_MedianDist7 = 100;
        hv_MedianDist8.Dispose();
        hv_MedianDist8 = 100;
      }
      hv_MedianDist.Dispose();
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
      hv_MedianDist = new HTuple();
      // Indexes 0..3 hold the first outputs for left patch 1, left patch 2, right patch 1 and
      // right patch 2, and indexes 4..7 hold their second outputs in the same order.
      hv_MedianDist = hv_MedianDist.TupleConcat(new HTuple[8]{hv_MedianDist1,hv_MedianDist2,hv_MedianDist3,hv_MedianDist4,
              hv_MedianDist5,hv_MedianDist6,hv_MedianDist7,hv_MedianDist8});
      }
      ho_RegionClosing.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionMove.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion3.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SortedRegions.Dispose();
      ho_SmallSE.Dispose();
      ho_ContourPartThres.Dispose();
      ho_RegionOpening2.Dispose();
      hv_MedianDist4.Dispose();
      hv_Number.Dispose();
      hv_MedianDist1.Dispose();
      hv_MedianDist2.Dispose();
      hv_MedianDist3.Dispose();
      hv_MedianDist5.Dispose();
      hv_MedianDist6.Dispose();
      hv_MedianDist7.Dispose();
      hv_MedianDist8.Dispose();

    }
    catch (HalconException HDevExpDefaultException)
    {
      // Each object and tuple is released here before the HALCON exception goes on to the caller.
      ho_RegionClosing.Dispose();
      ho_RegionErosion1.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionErosion2.Dispose();
      ho_RegionMove.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion3.Dispose();
      ho_RegionDifference2.Dispose();
      ho_RegionOpening.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SortedRegions.Dispose();
      ho_SmallSE.Dispose();
      ho_ContourPartThres.Dispose();
      ho_RegionOpening2.Dispose();
      hv_MedianDist4.Dispose();
      hv_Number.Dispose();
      hv_MedianDist1.Dispose();
      hv_MedianDist2.Dispose();
      hv_MedianDist3.Dispose();
      hv_MedianDist5.Dispose();
      hv_MedianDist6.Dispose();
      hv_MedianDist7.Dispose();
      hv_MedianDist8.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
