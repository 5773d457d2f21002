/*
 * Finds the bright finger lines inside a cell from the red channel of a colour image, and also
 * returns several filtered copies of that channel. The red channel is compared with its own 9x9
 * grey opening twice, once as it is and once after vertical smoothing. Only pixels that stand out
 * enough in both comparisons and lie inside the cell shrunk by a 5x5 erosion become the finger
 * region. A separate chain halves the image size, applies rectangular grey openings and closings,
 * and blends a background difference with a scaled copy to give the Cu image; the finger region
 * does not depend on that chain.
 */
using HalconDotNet;

public partial class HDevelopExport
{
#region Local Procedures
    // Local procedure declarations 

    // Short Description: Extracts the region of the fingers inside a cell. 
    public void Extract_Fingers(HObject ho_Image, HObject ho_ImageResult2, 
        HObject ho_RegionCell, out HObject ho_ImageOpening1, out HObject ho_ImageCu, 
        out HObject ho_ImaYellowEdge, out HObject ho_RegionFingers)
    {



        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_ImageOpening1);
        // The outputs start as empty objects, so each later Dispose before reassignment always has
        // a valid object to release.
        HOperatorSet.GenEmptyObj(out ho_ImageCu);
        HOperatorSet.GenEmptyObj(out ho_ImaYellowEdge);
        HOperatorSet.GenEmptyObj(out ho_RegionFingers);

        // Local iconic variables 
        HObject ho_ImageR, ho_ImageG, ho_ImageB, ho_RegionOut;
        HObject ho_RegionOut1, ho_ImageSmooth, ho_ImageGold, ho_ImageOpening;
        HObject ho_ImageBackground, ho_ImageMedianmean, ho_ImageMuldiv;
        HObject ho_ImageAdd, ho_ImageOpening2, ho_Region, tor;

        // Local control variables 
        HTuple hv_ThresEroOpening = new HTuple();
        HTuple hv_BeginRedGold = new HTuple();
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_ImageR);
        HOperatorSet.GenEmptyObj(out ho_ImageG);
        HOperatorSet.GenEmptyObj(out ho_ImageB);
        HOperatorSet.GenEmptyObj(out ho_RegionOut);
        HOperatorSet.GenEmptyObj(out ho_RegionOut1);
        HOperatorSet.GenEmptyObj(out ho_ImageSmooth);
        HOperatorSet.GenEmptyObj(out ho_ImageGold);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening);
        HOperatorSet.GenEmptyObj(out ho_ImageBackground);
        HOperatorSet.GenEmptyObj(out ho_ImageMedianmean);
        HOperatorSet.GenEmptyObj(out ho_ImageMuldiv);
        HOperatorSet.GenEmptyObj(out ho_ImageAdd);
        HOperatorSet.GenEmptyObj(out ho_ImageOpening2);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out tor);
        try
        {
            ho_ImageR.Dispose(); ho_ImageG.Dispose(); ho_ImageB.Dispose();
            // The input must have three channels; the red channel carries all the later
            // processing.
            HOperatorSet.Decompose3(ho_Image, out ho_ImageR, out ho_ImageG, out ho_ImageB
                );
            ho_RegionOut.Dispose();
            // A 5x5 erosion pulls the cell boundary in by two pixels on each side.
            HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_RegionOut, 5, 5);
            ho_RegionOut1.Dispose();
            HOperatorSet.Difference(ho_ImageR, ho_RegionOut, out ho_RegionOut1);
            ho_ImaYellowEdge.Dispose();
            // A mask 1 wide and 3 high averages each pixel with the pixels directly above and
            // below it, smoothing along columns only.
            HOperatorSet.MeanImage(ho_ImageR, out ho_ImaYellowEdge, 1, 3);
            ho_ImageSmooth.Dispose();
            // A zoom factor of 0.5 halves width and height, so ImageOpening1 and ImageCu do not
            // line up pixel for pixel with ho_Image or the finger region.
            HOperatorSet.ZoomImageFactor(ho_ImaYellowEdge, out ho_ImageSmooth, 0.5, 0.5,
                "constant");
            ho_ImageGold.Dispose();
            HOperatorSet.ZoomImageFactor(ho_ImageR, out ho_ImageGold, 0.5, 0.5, "constant");
            ho_ImageOpening.Dispose();
            // The mask is 5 rows high and 1 column wide, so it flattens bright vertical runs
            // shorter than 5 rows; the closing below then fills short dark gaps.
            HOperatorSet.GrayOpeningRect(ho_ImageGold, out ho_ImageOpening, 5, 1);
            ho_ImageOpening1.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageOpening, out ho_ImageOpening1, 5, 1);
            {
                // The temporary keeps input and output distinct, and the old image is released
                // only after the new one exists.
                HObject ho_ExpTmpOutVar_0;
                HOperatorSet.GrayOpeningRect(ho_ImageOpening1, out ho_ExpTmpOutVar_0, 9, 1);
                ho_ImageOpening1.Dispose();
                ho_ImageOpening1 = ho_ExpTmpOutVar_0;
            }
            ho_ImageBackground.Dispose();
            // SubImage gives (smooth − opened)·1 + 128, so equal values map to 128 and byte
            // results clip at 0 and 255.
            HOperatorSet.SubImage(ho_ImageSmooth, ho_ImageOpening1, out ho_ImageBackground,
                1, 128);
            ho_ImageMedianmean.Dispose();
            HOperatorSet.MeanImage(ho_ImageBackground, out ho_ImageMedianmean, 1, 3);
            ho_ImageMuldiv.Dispose();
            // The scale factor 0.38 maps a grey value of 200 to 76; AddImage below sums with
            // factor 1, so byte sums above 255 clip.
            HOperatorSet.ScaleImage(ho_ImageOpening1, out ho_ImageMuldiv, 0.38, 0);
            ho_ImageAdd.Dispose();
            HOperatorSet.AddImage(ho_ImageMedianmean, ho_ImageMuldiv, out ho_ImageAdd, 1, 0);
            ho_ImageOpening2.Dispose();
            HOperatorSet.GrayOpeningRect(ho_ImageAdd, out ho_ImageOpening2, 1, 5);
            ho_ImageCu.Dispose();
            HOperatorSet.GrayClosingRect(ho_ImageOpening2, out ho_ImageCu, 9, 1);
            hv_ThresEroOpening.Dispose();
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                // With the +128 offset, a threshold of 163 keeps pixels at least 35 grey levels
                // above their 9x9 opening.
                hv_ThresEroOpening = 163;
            }
            hv_BeginRedGold.Dispose();
            hv_BeginRedGold = 158;
            ho_ImageOpening.Dispose();
            // A 9x9 opening estimates the local background under bright structures narrower than 9
            // pixels.
            HOperatorSet.GrayOpeningRect(ho_ImageR, out ho_ImageOpening, 9, 9);
            ho_ImageBackground.Dispose();
            HOperatorSet.SubImage(ho_ImageR, ho_ImageOpening, out ho_ImageBackground, 1, 128);
            ho_ImageAdd.Dispose();
            HOperatorSet.SubImage(ho_ImaYellowEdge, ho_ImageOpening, out ho_ImageAdd, 1, 128);
            ho_Region.Dispose();
            // For example, R=200 over an opening of 150 gives 178 and is kept, while R=180 gives
            // 158 and is dropped.
            HOperatorSet.Threshold(ho_ImageBackground, out ho_Region, hv_ThresEroOpening,
                255);
            tor.Dispose();
            HOperatorSet.Threshold(ho_ImageAdd, out tor, hv_ThresEroOpening, 255);
            HalconDotNet.HObject tor1;
            // The intersection keeps only pixels that pass both the raw test and the vertically
            // smoothed test.
            HOperatorSet.Intersection(ho_Region, tor, out tor1);
            ho_Region.Dispose();
            ho_Region = tor1;
            ho_RegionOut.Dispose();
            HOperatorSet.ErosionRectangle1(ho_RegionCell, out ho_RegionOut, 5, 5);
            ho_RegionFingers.Dispose();
            // Clipping to the eroded cell drops detections in the two-pixel band at the cell
            // border.
            HOperatorSet.Intersection(ho_Region, ho_RegionOut, out ho_RegionFingers);
            // On success only the locals are released; the output objects stay with the caller,
            // who must dispose them.
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_RegionOut.Dispose();
            ho_RegionOut1.Dispose();
            ho_ImageSmooth.Dispose();
            ho_ImageGold.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageBackground.Dispose();
            ho_ImageMedianmean.Dispose();
            ho_ImageMuldiv.Dispose();
            ho_ImageAdd.Dispose();
            ho_ImageOpening2.Dispose();
            ho_Region.Dispose();
            tor.Dispose();

            hv_ThresEroOpening.Dispose();
            hv_BeginRedGold.Dispose();
        }
        catch (HalconException HDevExpDefaultException1)
        {
            // On a HALCON error the locals are released and the exception is thrown again; the
            // outputs may then hold partial results or empty objects.
            ho_ImageR.Dispose();
            ho_ImageG.Dispose();
            ho_ImageB.Dispose();
            ho_RegionOut.Dispose();
            ho_RegionOut1.Dispose();
            ho_ImageSmooth.Dispose();
            ho_ImageGold.Dispose();
            ho_ImageOpening.Dispose();
            ho_ImageBackground.Dispose();
            ho_ImageMedianmean.Dispose();
            ho_ImageMuldiv.Dispose();
            ho_ImageAdd.Dispose();
            ho_ImageOpening2.Dispose();
            ho_Region.Dispose();
            tor.Dispose();

            hv_ThresEroOpening.Dispose();
            hv_BeginRedGold.Dispose();

            throw HDevExpDefaultException1;
        }
        return;
    }

#endregion
}
