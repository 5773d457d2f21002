using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Builds the filtered images that the extraction and print stages read from the globals, from
  /// the half-size gray image ImaGr_1x1 and channel images gImage1 (R) and gImage3 (B), so they
  /// are all on the grid of the working image: ImaGr_13x13 (gray above its 13x13 opening),
  /// ImaBSR_1x1 (B - R + 128), ImaYellowEdge (R smoothed 1x3), ImaR4_9x9 and ImaR4_9x9xM (R and
  /// its 1x3 mean above the 9x9 opening of R, + 128) and ImageCu (the copper image of
  /// Extract_Fingers: the smoothed R against its row-wise opening, plus 38% of that opening).
  /// </summary>
  public void GenFilterImages ()
  {
    // Local iconic variables 

    HObject ho_ImaGr_13x13, ho_ImaBSR_1x1, ho_ImaYellowEdge, ho_ImaR4_9x9;
    HObject ho_ImaR4_9x9xM, ho_ImageCu, ho_ImageOpening, ho_ImageOpening1;
    HObject ho_ImageBackground, ho_ImageMean, ho_ImageMuldiv, ho_ImageAdd;

    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_ImageOpening);
    HOperatorSet.GenEmptyObj(out ho_ImageOpening1);
    HOperatorSet.GenEmptyObj(out ho_ImageBackground);
    HOperatorSet.GenEmptyObj(out ho_ImageMean);
    HOperatorSet.GenEmptyObj(out ho_ImageMuldiv);
    HOperatorSet.GenEmptyObj(out ho_ImageAdd);
    try
    {
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ExpGetGlobalVar_ImaGr_1x1(), out ho_ImageOpening, 13, 13);
      HOperatorSet.SubImage(ExpGetGlobalVar_ImaGr_1x1(), ho_ImageOpening, out ho_ImaGr_13x13, 
          1, 0);
      ExpSetGlobalVar_ImaGr_13x13(ho_ImaGr_13x13);
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage3(), ExpGetGlobalVar_gImage1(), out ho_ImaBSR_1x1, 
          1, 128);
      ExpSetGlobalVar_ImaBSR_1x1(ho_ImaBSR_1x1);
      HOperatorSet.MeanImage(ExpGetGlobalVar_gImage1(), out ho_ImaYellowEdge, 1, 3);
      ExpSetGlobalVar_ImaYellowEdge(ho_ImaYellowEdge);
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ExpGetGlobalVar_gImage1(), out ho_ImageOpening, 9, 9);
      HOperatorSet.SubImage(ExpGetGlobalVar_gImage1(), ho_ImageOpening, out ho_ImaR4_9x9, 
          1, 128);
      ExpSetGlobalVar_ImaR4_9x9(ho_ImaR4_9x9);
      HOperatorSet.SubImage(ExpGetGlobalVar_ImaYellowEdge(), ho_ImageOpening, out ho_ImaR4_9x9xM, 
          1, 128);
      ExpSetGlobalVar_ImaR4_9x9xM(ho_ImaR4_9x9xM);
      //copper image as in Extract_Fingers, on the working grid
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ExpGetGlobalVar_gImage1(), out ho_ImageOpening, 5, 1);
      ho_ImageOpening1.Dispose();
      HOperatorSet.GrayClosingRect(ho_ImageOpening, out ho_ImageOpening1, 5, 1);
      ho_ImageOpening.Dispose();
      HOperatorSet.GrayOpeningRect(ho_ImageOpening1, out ho_ImageOpening, 9, 1);
      ho_ImageBackground.Dispose();
      HOperatorSet.SubImage(ExpGetGlobalVar_ImaYellowEdge(), ho_ImageOpening, out ho_ImageBackground, 
          1, 128);
      ho_ImageMean.Dispose();
      HOperatorSet.MeanImage(ho_ImageBackground, out ho_ImageMean, 1, 3);
      ho_ImageMuldiv.Dispose();
      HOperatorSet.ScaleImage(ho_ImageOpening, out ho_ImageMuldiv, 0.38, 0);
      ho_ImageAdd.Dispose();
      HOperatorSet.AddImage(ho_ImageMean, ho_ImageMuldiv, out ho_ImageAdd, 1, 0);
      ho_ImageOpening1.Dispose();
      HOperatorSet.GrayOpeningRect(ho_ImageAdd, out ho_ImageOpening1, 1, 5);
      HOperatorSet.GrayClosingRect(ho_ImageOpening1, out ho_ImageCu, 9, 1);
      ExpSetGlobalVar_ImageCu(ho_ImageCu);
      ho_ImageOpening.Dispose();
      ho_ImageOpening1.Dispose();
      ho_ImageBackground.Dispose();
      ho_ImageMean.Dispose();
      ho_ImageMuldiv.Dispose();
      ho_ImageAdd.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      ho_ImageOpening.Dispose();
      ho_ImageOpening1.Dispose();
      ho_ImageBackground.Dispose();
      ho_ImageMean.Dispose();
      ho_ImageMuldiv.Dispose();
      ho_ImageAdd.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
