using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Replaces the per-image global regions and images that the stages set and read back with
  /// fresh empty objects, so that no stage of this image reads a result of the previous one. The
  /// parameter regions (RegionBelt, the Stand* regions, gBeltRegion) are left alone, and so are
  /// the globals that PretreatmentImage, C2_GenEmptyObj and C3_GenEmptyObj reset themselves.
  /// </summary>
  public void GenEmptyGlobalObject ()
  {
    // Local iconic variables 

    HObject ho_EmptyObject;

    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegInter4(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegDiff4(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegCellBreak4(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_gRegBigCraftPoint(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_HSlideRegion(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegionEdgeLR(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_gRegionFingerInter(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_gRegionDianJi(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_gRegionLineH(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_gImageSubDuanJ(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_P2RegInter4(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_C5_ConnectedRegionsH(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_C5_ConnectedRegions(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_C5_RegionUnionV(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_C5_RegionUnionELH(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegInter(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegClip(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegDiff(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegV(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegLineV(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_RegLineH(ho_EmptyObject);
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    ExpSetGlobalVar_ImaMovLR_1x1(ho_EmptyObject);
    // Each setter now owns the object it was handed, so the last one is not disposed here.
    return;
  }

  /// <summary>
  /// Worker that runs beside the cell search. From the half-size channel images gImage1 (R),
  /// gImage2 (G) and gImage3 (B) it builds the colour-difference and smoothed images the later
  /// stages read from the globals: Image1Sub3 and ImaRSB_1x1 (R - B), ImaGSR_1x1 (G - R),
  /// ImaGSRB_1x1 (G - mean of R and B), ImaR2_1x1 (R doubled), ImaB_5x1 and ImaB_13x1 (B
  /// smoothed along the rows). The signed differences are offset by 128. GenFilterImages then
  /// builds the filtered images of the extraction and print stages.
  /// </summary>
  public void Thread_Part0 ()
  {
    // Local iconic variables 

    HObject ho_Image1Sub3, ho_ImaRSB_1x1, ho_ImaGSR_1x1, ho_ImageRB;
    HObject ho_ImaGSRB_1x1, ho_ImaR2_1x1, ho_ImaB_5x1, ho_ImaB_13x1;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageRB);
    try
    {
      // R - B clipped at 0 keeps only where red exceeds blue; the 128-offset copy keeps the sign.
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage1(), ExpGetGlobalVar_gImage3(), out ho_Image1Sub3, 
          1, 0);
      ExpSetGlobalVar_Image1Sub3(ho_Image1Sub3);
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage1(), ExpGetGlobalVar_gImage3(), out ho_ImaRSB_1x1, 
          1, 128);
      ExpSetGlobalVar_ImaRSB_1x1(ho_ImaRSB_1x1);
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage2(), ExpGetGlobalVar_gImage1(), out ho_ImaGSR_1x1, 
          1, 128);
      ExpSetGlobalVar_ImaGSR_1x1(ho_ImaGSR_1x1);
      ho_ImageRB.Dispose();
      HOperatorSet.AddImage(ExpGetGlobalVar_gImage1(), ExpGetGlobalVar_gImage3(), out ho_ImageRB, 
          0.5, 0);
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage2(), ho_ImageRB, out ho_ImaGSRB_1x1, 1, 128);
      ExpSetGlobalVar_ImaGSRB_1x1(ho_ImaGSRB_1x1);
      HOperatorSet.ScaleImage(ExpGetGlobalVar_gImage1(), out ho_ImaR2_1x1, 2, 0);
      ExpSetGlobalVar_ImaR2_1x1(ho_ImaR2_1x1);
      // The masks are 5 and 13 wide and one row tall, so the horizontal fingers keep their
      // brightness while single-pixel noise is averaged out.
      HOperatorSet.MeanImage(ExpGetGlobalVar_gImage3(), out ho_ImaB_5x1, 5, 1);
      ExpSetGlobalVar_ImaB_5x1(ho_ImaB_5x1);
      HOperatorSet.MeanImage(ExpGetGlobalVar_gImage3(), out ho_ImaB_13x1, 13, 1);
      ExpSetGlobalVar_ImaB_13x1(ho_ImaB_13x1);
      GenFilterImages();
      ho_ImageRB.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_ImageRB.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Builds the two busbar images of the print check from the colour image and the busbar region
  /// (RegionV). ImageBus1 keeps the image on the busbars and ImageBus2 keeps it on a band of 15
  /// columns on either side of them; everything else is set to 0 in all three channels. Both
  /// have the size of ho_Image, so they line up with the full-frame regions.
  /// </summary>
  public void T4 (HObject ho_Image, HObject ho_RegionV, out HObject ho_ImageBus1, 
      out HObject ho_ImageBus2)
  {
    // Local iconic variables 

    HObject ho_RegionBus, ho_RegionBand, ho_RegionRest;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageBus1);
    HOperatorSet.GenEmptyObj(out ho_ImageBus2);
    HOperatorSet.GenEmptyObj(out ho_RegionBus);
    HOperatorSet.GenEmptyObj(out ho_RegionBand);
    HOperatorSet.GenEmptyObj(out ho_RegionRest);
    try
    {
      ho_RegionBus.Dispose();
      HOperatorSet.Union1(ho_RegionV, out ho_RegionBus);
      ho_RegionRest.Dispose();
      // Subtracting from the image subtracts from its domain: the rest is every pixel off the
      // busbars.
      HOperatorSet.Difference(ho_Image, ho_RegionBus, out ho_RegionRest);
      ho_ImageBus1.Dispose();
      HOperatorSet.CopyImage(ho_Image, out ho_ImageBus1);
      HOperatorSet.OverpaintRegion(ho_ImageBus1, ho_RegionRest, ((new HTuple(0)).TupleConcat(
          0)).TupleConcat(0), "fill");
      ho_RegionBand.Dispose();
      HOperatorSet.DilationRectangle1(ho_RegionBus, out ho_RegionBand, 31, 1);
      {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionBand, ho_RegionBus, out ExpTmpOutVar_0);
        ho_RegionBand.Dispose();
        ho_RegionBand = ExpTmpOutVar_0;
      }
      ho_RegionRest.Dispose();
      HOperatorSet.Difference(ho_Image, ho_RegionBand, out ho_RegionRest);
      ho_ImageBus2.Dispose();
      HOperatorSet.CopyImage(ho_Image, out ho_ImageBus2);
      HOperatorSet.OverpaintRegion(ho_ImageBus2, ho_RegionRest, ((new HTuple(0)).TupleConcat(
          0)).TupleConcat(0), "fill");
      ho_RegionBus.Dispose();
      ho_RegionBand.Dispose();
      ho_RegionRest.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_RegionBus.Dispose();
      ho_RegionBand.Dispose();
      ho_RegionRest.Dispose();

      throw HDevExpDefaultException;
    }
  }

  /// <summary>
  /// Measures the laser offset with the LaserPian procedure that gLaserType selects (1 LaserPian,
  /// 2 LaserPian_Corner, 3 LaserPian_Corner_Num, 4 LaserPian_Ji1, 5 LaserPian_YuCha; the
  /// numbered variants take the first candidate) and publishes the first four result values as
  /// LaserPianUDmean, LaserPianUDmax, LaserDistUD1 and LaserDistUD2. Any other type measures
  /// nothing and publishes zeros. ho_ImageOri is the full-size image and the regions are at half
  /// its scale, as the LaserPian procedures expect.
  /// </summary>
  public void LaserDetection (HObject ho_ImageOri, HObject ho_RegionCell, HObject ho_RegionH, 
      HObject ho_RegionLineV, HObject ho_RegionDianJi)
  {
    // Local iconic variables 

    HObject ho_EmptyObject;

    // Local control variables 

    HTuple hv_LaserType = new HTuple(), hv_TupLaserPian = new HTuple();
    HTuple hv_Zeros = new HTuple();

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_EmptyObject);
    try
    {
      hv_LaserType.Dispose();
      hv_LaserType = new HTuple(ExpGetGlobalVar_gLaserType());
      hv_TupLaserPian.Dispose();
      hv_TupLaserPian = new HTuple();
      if ((int)(new HTuple(hv_LaserType.TupleEqual(1))) != 0)
      {
        hv_TupLaserPian.Dispose();
        LaserPian(ho_ImageOri, ho_RegionDianJi, out hv_TupLaserPian);
      }
      else if ((int)(new HTuple(hv_LaserType.TupleEqual(2))) != 0)
      {
        hv_TupLaserPian.Dispose();
        LaserPian_Corner(ho_ImageOri, ho_RegionCell, ho_RegionH, ho_RegionLineV, out hv_TupLaserPian);
      }
      else if ((int)(new HTuple(hv_LaserType.TupleEqual(3))) != 0)
      {
        hv_TupLaserPian.Dispose();
        LaserPian_Corner_Num(ho_ImageOri, ho_RegionCell, ho_RegionH, ho_RegionLineV, 1, 
            out hv_TupLaserPian);
      }
      else if ((int)(new HTuple(hv_LaserType.TupleEqual(4))) != 0)
      {
        hv_TupLaserPian.Dispose();
        LaserPian_Ji1(ho_ImageOri, ho_RegionCell, ho_RegionH, ho_RegionLineV, 1, out hv_TupLaserPian);
      }
      else if ((int)(new HTuple(hv_LaserType.TupleEqual(5))) != 0)
      {
        hv_TupLaserPian.Dispose();
        LaserPian_YuCha(ho_ImageOri, ho_RegionDianJi, ho_RegionH, 1, out hv_TupLaserPian);
      }
      // The variants return two to six values; padding with zeros gives every published name a
      // value.
      hv_Zeros.Dispose();
      HOperatorSet.TupleGenConst(4, 0, out hv_Zeros);
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        HTuple ExpTmpLocalVar_TupLaserPian = hv_TupLaserPian.TupleConcat(hv_Zeros);
        hv_TupLaserPian.Dispose();
        hv_TupLaserPian = ExpTmpLocalVar_TupLaserPian;
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        AddObjectToVec(ho_EmptyObject, "tuple", 1, "LaserPianUDmean", hv_TupLaserPian.TupleSelect(0));
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        AddObjectToVec(ho_EmptyObject, "tuple", 1, "LaserPianUDmax", hv_TupLaserPian.TupleSelect(1));
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        AddObjectToVec(ho_EmptyObject, "tuple", 1, "LaserDistUD1", hv_TupLaserPian.TupleSelect(2));
      }
      using (HDevDisposeHelper dh = new HDevDisposeHelper())
      {
        AddObjectToVec(ho_EmptyObject, "tuple", 1, "LaserDistUD2", hv_TupLaserPian.TupleSelect(3));
      }
      ho_EmptyObject.Dispose();

      hv_LaserType.Dispose();
      hv_TupLaserPian.Dispose();
      hv_Zeros.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_EmptyObject.Dispose();

      hv_LaserType.Dispose();
      hv_TupLaserPian.Dispose();
      hv_Zeros.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
