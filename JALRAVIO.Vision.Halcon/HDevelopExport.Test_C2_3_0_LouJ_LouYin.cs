/*
 * Two HALCON routines that each build one candidate region from grayscale channel images. Each one
 * combines threshold masks, reshapes the result with morphology, clips it to ho_RegV4 and merges
 * the connected pieces whose area is between 1 and 99999 pixels. Every local starts as an empty
 * object and is disposed before it is reassigned, so the previous HALCON object is freed. On
 * success and on HalconException alike, the locals are disposed, while ho_RegionUnion is left for
 * the caller to own and dispose.
 */
using HalconDotNet;

public partial class HDevelopExport
{

  // Procedures 
  public void Test_C2_3_0_LouJ_0(HObject ho_ImaBus2B_1x1, HObject ho_ImaBus1B_1x1, 
      HObject ho_ImaBus2R_1x1, HObject ho_ImaBus1R_1x1, HObject ho_ImaOriR_1x1, HObject ho_RegV4, 
      HObject ho_RegStdDianJi, HObject ho_RegLY, out HObject ho_RegionUnion, HTuple hv_TScale)
  {



    // Local iconic variables 

    HObject ho_ImageMax, ho_RegionIntersection;
    HObject ho_RegionOpening1, ho_Regioncl121sz548;
    HObject ho_RegionIntersection8;
    HObject ho_RegionClosing, ho_RegionIntersection1;
    HObject ho_RegionIntersection2;
    HObject ho_ConnectedRegions;
    HObject ho_SelectedRegions, ho_RegionUnion1;
    HObject ho_RegionDilation, ho_RegionErosion, ho_RegionDifference;
    HObject ho_RegionOpening3, ho_RegionIntersection4;
    HObject ho_ConnectedRegions1;
    HObject ho_SelectedRegions1;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_ImageMax);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
    HOperatorSet.GenEmptyObj(out ho_Regioncl121sz548);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection8);
    HOperatorSet.GenEmptyObj(out ho_RegionClosing);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    HOperatorSet.GenEmptyObj(out ho_RegionDilation);
    HOperatorSet.GenEmptyObj(out ho_RegionErosion);
    HOperatorSet.GenEmptyObj(out ho_RegionDifference);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
    try
    {
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        // Despite its name, ho_ImageMax holds a region from here on, and it accumulates the
        // candidate pixels through the whole method.
        ho_ImageMax.Dispose();
        // Together with the next threshold, this marks pixels that are at least 188 in
        // ho_ImaBus2B_1x1 and at most 68 in ho_ImaBus1B_1x1, so they are bright in one image and
        // dark in the other.
        HOperatorSet.Threshold(ho_ImaBus2B_1x1, out ho_ImageMax, 188, 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionIntersection.Dispose();
        HOperatorSet.Threshold(ho_ImaBus1B_1x1, out ho_RegionIntersection, 0, 68);
      }
      // The B-pair result is stored separately because ho_ImageMax and ho_RegionIntersection are
      // refilled by the R-pair thresholds below.
      ho_RegionIntersection8.Dispose();
      HOperatorSet.Intersection(ho_ImageMax, ho_RegionIntersection, out ho_RegionIntersection8
          );
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_ImageMax.Dispose();
        // This is the same bright/dark test on the R pair, with a lower bright bound of 178
        // instead of 188.
        HOperatorSet.Threshold(ho_ImaBus2R_1x1, out ho_ImageMax, 178, 255);
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionIntersection.Dispose();
        HOperatorSet.Threshold(ho_ImaBus1R_1x1, out ho_RegionIntersection, 0, 68);
      }
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_ImageMax, ho_RegionIntersection, out ExpTmpOutVar_0
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_0;
      HObject ExpTmpOutVar_1;
      // The candidate set is the union of the B-pair and R-pair hits.
      HOperatorSet.Union2(ho_RegionIntersection8, ho_ImageMax, out ExpTmpOutVar_1
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_1;
      ho_RegionIntersection.Dispose();
      // Closing with radius 2.5 fills small gaps, and opening with radius 3.5 then drops parts
      // about seven pixels wide or less. Because the result is united with the raw set below, this
      // step can only add pixels.
      HOperatorSet.ClosingCircle(ho_ImageMax, out ho_RegionIntersection, 2.5);
      HObject ExpTmpOutVar_2;
      HOperatorSet.OpeningCircle(ho_RegionIntersection, out ExpTmpOutVar_2, 3.5);
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection = ExpTmpOutVar_2;
      HObject ExpTmpOutVar_3;
      HOperatorSet.Union2(ho_RegionIntersection, ho_ImageMax, out ExpTmpOutVar_3
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_3;
      ho_RegionIntersection.Dispose();
      // Only candidates that are at least 140 in ho_ImaOriR_1x1 are kept.
      HOperatorSet.Threshold(ho_ImaOriR_1x1, out ho_RegionIntersection, 140, 255);
      HObject ExpTmpOutVar_4;
      HOperatorSet.Intersection(ho_ImageMax, ho_RegionIntersection, out ExpTmpOutVar_4
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_4;
      ho_RegionIntersection1.Dispose();
      // Growing ho_RegStdDianJi by a 41-by-11 rectangle and intersecting the result with ho_RegLY
      // gives the part of ho_RegLY near that region.
      HOperatorSet.DilationRectangle1(ho_RegStdDianJi, out ho_RegionIntersection1, 
          41, 11);
      ho_RegionIntersection2.Dispose();
      HOperatorSet.Intersection(ho_RegLY, ho_RegionIntersection1, out ho_RegionIntersection2
          );
      ho_RegionOpening1.Dispose();
      // A 10-by-10 opening removes parts that cannot hold a 10-pixel square. The result is also
      // used at the final intersection, so it must not be disposed early.
      HOperatorSet.OpeningRectangle1(ho_RegionIntersection2, out ho_RegionOpening1, 
          10, 10);
      ho_RegionClosing.Dispose();
      // The 51-by-1 closing joins horizontal gaps narrower than 51 columns on the same rows.
      HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_RegionClosing, 51, 1);
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionClosing, out ho_ConnectedRegions);
      ho_SelectedRegions.Dispose();
      // Only components whose centre row lies between 900 and 2000 are kept.
      HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "row", 
          "and", 900, 2000);
      ho_RegionUnion1.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionUnion1);
      ho_Regioncl121sz548.Dispose();
      // The 305-by-1 closing bridges horizontal gaps of up to about 304 columns, so pieces on a
      // row become one band.
      HOperatorSet.ClosingRectangle1(ho_RegionUnion1, out ho_Regioncl121sz548, 305, 
          1);
      ho_RegionDilation.Dispose();
      // The band grows by 15 rows above and below. The 101-by-1 erosion then shrinks it by 50
      // columns at each side, so the difference keeps only the left and right end strips. For
      // example, a band on columns 100 to 600 erodes to 150 to 550, which leaves 100 to 149 and
      // 551 to 600.
      HOperatorSet.DilationRectangle1(ho_Regioncl121sz548, out ho_RegionDilation, 
          1, 31);
      ho_RegionErosion.Dispose();
      HOperatorSet.ErosionRectangle1(ho_RegionDilation, out ho_RegionErosion, 101, 
          1);
      ho_RegionDifference.Dispose();
      HOperatorSet.Difference(ho_RegionDilation, ho_RegionErosion, out ho_RegionDifference);
      ho_RegionOpening3.Dispose();
      // The opening removes thin leftovers of the difference. Intersecting with ho_RegionOpening1
      // limits the end strips to the real ho_RegLY area.
      HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ho_RegionOpening3, 
          10, 10);
      ho_RegionIntersection4.Dispose();
      HOperatorSet.Intersection(ho_RegionOpening3, ho_RegionOpening1, out ho_RegionIntersection4
          );
      HObject ExpTmpOutVar_5;
      // The end strips are cut out of the candidates, then the rest is clipped to ho_RegV4.
      HOperatorSet.Difference(ho_ImageMax, ho_RegionIntersection4, out ExpTmpOutVar_5
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_5;
      HObject ExpTmpOutVar_6;
      HOperatorSet.Intersection(ho_ImageMax, ho_RegV4, out ExpTmpOutVar_6
          );
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_6;
      HObject ExpTmpOutVar_7;
      // The radius 1.5 opening removes isolated pixels and lines one or two pixels thick.
      HOperatorSet.OpeningCircle(ho_ImageMax, out ExpTmpOutVar_7, 1.5);
      ho_ImageMax.Dispose();
      ho_ImageMax = ExpTmpOutVar_7;
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_ImageMax, out ho_ConnectedRegions1);
      ho_SelectedRegions1.Dispose();
      // Components of more than 99999 pixels are dropped. If nothing remains, Union1 yields an
      // empty region rather than failing.
      HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_SelectedRegions1, "area", 
          "and", 1, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions1, out ho_RegionUnion);
      // ho_RegionUnion is deliberately not disposed here because it is the result handed to the
      // caller.
      ho_ImageMax.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Regioncl121sz548.Dispose();
      ho_RegionIntersection8.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion1.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionOpening3.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // This path frees the same locals as the success path and then rethrows, so a HALCON error
      // still reaches the caller.
      ho_ImageMax.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionOpening1.Dispose();
      ho_Regioncl121sz548.Dispose();
      ho_RegionIntersection8.Dispose();
      ho_RegionClosing.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_RegionIntersection2.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion1.Dispose();
      ho_RegionDilation.Dispose();
      ho_RegionErosion.Dispose();
      ho_RegionDifference.Dispose();
      ho_RegionOpening3.Dispose();
      ho_RegionIntersection4.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_SelectedRegions1.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// This method is simpler than Test_C2_3_0_LouJ_0. It uses only the R images, applies no
  /// morphology beyond a small opening, and does not use ho_RegStdDianJi or ho_RegLY.
  /// </summary>
  public void Test_C2_3_0_LouYin_3(HObject ho_ImaBus1R_1x1, HObject ho_ImaBus2R_1x1, 
      HObject ho_ImaOriR_1x1, HObject ho_RegV4, HObject ho_RegStdDianJi, HObject ho_RegLY, 
      out HObject ho_RegionUnion, HTuple hv_TScale)
  {



    // Local iconic variables 

    HObject ho_RegionIntersection;
    HObject ho_RegionIntersection1;
    HObject ho_ConnectedRegions, ho_SelectedRegions;
    HObject ho_RegionUnion1;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
    HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
    try
    {
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        ho_RegionIntersection.Dispose();
        // Pixels must be at least 188 in ho_ImaBus1R_1x1 and at most 60 in ho_ImaBus2R_1x1. These
        // roles are the reverse of the R-pair test in Test_C2_3_0_LouJ_0.
        HOperatorSet.Threshold(ho_ImaBus1R_1x1, out ho_RegionIntersection, 188, 255);
      }
      ho_RegionIntersection1.Dispose();
      HOperatorSet.Threshold(ho_ImaBus2R_1x1, out ho_RegionIntersection1, 0, 60);
      HObject ExpTmpOutVar_0;
      HOperatorSet.Intersection(ho_RegionIntersection, ho_RegionIntersection1, out ExpTmpOutVar_0
          );
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection = ExpTmpOutVar_0;
      ho_RegionIntersection1.Dispose();
      // Unlike the 140-and-above filter in Test_C2_3_0_LouJ_0, this one keeps pixels that are dark
      // in ho_ImaOriR_1x1, at 100 or below.
      HOperatorSet.Threshold(ho_ImaOriR_1x1, out ho_RegionIntersection1, 0, 100);
      HObject ExpTmpOutVar_1;
      HOperatorSet.Intersection(ho_RegionIntersection, ho_RegionIntersection1, out ExpTmpOutVar_1
          );
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection = ExpTmpOutVar_1;
      ho_RegionUnion.Dispose();
      // The output variable serves as scratch here. The opening and the ho_RegV4 clip both write
      // into it before the final Union1 replaces it.
      HOperatorSet.OpeningCircle(ho_RegionIntersection, out ho_RegionUnion, 1.5);
      HObject ExpTmpOutVar_2;
      HOperatorSet.Intersection(ho_RegionUnion, ho_RegV4, out ExpTmpOutVar_2);
      ho_RegionUnion.Dispose();
      ho_RegionUnion = ExpTmpOutVar_2;
      ho_ConnectedRegions.Dispose();
      HOperatorSet.Connection(ho_RegionUnion, out ho_ConnectedRegions);
      ho_SelectedRegions.Dispose();
      // The area filter here matches the one in Test_C2_3_0_LouJ_0: empty pieces and pieces over
      // 99999 pixels are dropped, and an empty selection gives an empty output region.
      HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_SelectedRegions, "area", 
          "and", 1, 99999);
      ho_RegionUnion.Dispose();
      HOperatorSet.Union1(ho_SelectedRegions, out ho_RegionUnion);
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion1.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // The locals are freed and the exception is rethrown, while ho_RegionUnion stays with the
      // caller.
      ho_RegionIntersection.Dispose();
      ho_RegionIntersection1.Dispose();
      ho_ConnectedRegions.Dispose();
      ho_SelectedRegions.Dispose();
      ho_RegionUnion1.Dispose();

      throw HDevExpDefaultException;
    }
  }

}
