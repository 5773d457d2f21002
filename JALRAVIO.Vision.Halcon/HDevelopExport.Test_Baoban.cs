/*
 * Finds bright areas inside a given cell region of an image and returns them as one merged region.
 * The image is thresholded, clipped to the cell region and split into blobs, and only blobs at
 * least 60 pixels across are kept. Those blobs are then grown and intersected back with the bright
 * area, so nearby bright pixels rejoin them. The result is smoothed and size-filtered again before
 * the union is written to ho_o_BanBaoRegion.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    public void Test_Baoban(HObject ho_i_Image, HObject ho_i_CellRegion, out HObject ho_o_BanBaoRegion, HTuple hv_Scale, out HTuple hv_DetectFlag)
    {
        // Local iconic variables 

        HObject ho_RegionOpening2, ho_Region, ho_RegionOpening;
        HObject ho_ConnectedRegions, ho_RegionSelected, ho_RegionDilation;
        HObject ho_RegionIntersection, ho_RegionOpening1, ho_RegionClosing1;
        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_o_BanBaoRegion);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_RegionSelected);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);

        hv_DetectFlag = new HTuple();
        try
        {
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_Region.Dispose();
                // The lower bound is 150 times hv_Scale, capped at 255 by TupleMin2. For example,
                // Scale 1.2 gives 180, while Scale 2 gives 300, which is capped to 255, so only
                // pixels of exactly 255 pass.
                HOperatorSet.Threshold(ho_i_Image, out ho_Region, ((new HTuple(150)) * hv_Scale).TupleMin2(
                    255), 255);
            }
            ho_RegionOpening.Dispose();
            // Despite its name, ho_RegionOpening holds the unopened bright pixels inside the cell
            // region, and it is reused for the intersection further down.
            HOperatorSet.Intersection(ho_Region, ho_i_CellRegion, out ho_RegionOpening);
            ho_RegionOpening2.Dispose();
            // Opening with radius 3.5 removes specks and thin bridges, so Connection yields
            // separate blobs.
            HOperatorSet.OpeningCircle(ho_RegionOpening, out ho_RegionOpening2, 3.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionOpening2, out ho_ConnectedRegions);
            ho_RegionSelected.Dispose();
            // Keeps only blobs whose largest diameter is at least 60 pixels; 99999 works as no
            // upper limit.
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_RegionSelected, "max_diameter",
                "and", 60, 99999);
            ho_RegionDilation.Dispose();
            // Growing by 105.5 and then intersecting with the unopened bright area restores bright
            // pixels within that distance of a kept blob, including ones the earlier opening
            // removed.
            HOperatorSet.DilationCircle(ho_RegionSelected, out ho_RegionDilation, 105.5);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation, ho_RegionOpening, out ho_RegionIntersection);
            ho_RegionOpening1.Dispose();
            // Opening with 11.5 and then closing with 5.5 strips narrow parts and fills small gaps
            // before the second size check.
            HOperatorSet.OpeningCircle(ho_RegionIntersection, out ho_RegionOpening1, 11.5);
            ho_RegionClosing1.Dispose();
            HOperatorSet.ClosingCircle(ho_RegionOpening1, out ho_RegionClosing1, 5.5);
            ho_ConnectedRegions.Dispose();
            HOperatorSet.Connection(ho_RegionClosing1, out ho_ConnectedRegions);
            ho_RegionSelected.Dispose();
            HOperatorSet.SelectShape(ho_ConnectedRegions, out ho_RegionSelected, "max_diameter",
                "and", 60, 99999);
            ho_o_BanBaoRegion.Dispose();
            // The output is a single region, and it is empty when no blob passes.
            HOperatorSet.Union1(ho_RegionSelected, out ho_o_BanBaoRegion);

            ho_RegionOpening2.Dispose();
            ho_Region.Dispose();
            ho_RegionOpening.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_RegionSelected.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing1.Dispose();
            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Intermediates are released before rethrowing, so a failing operator does not leave
            // them allocated.
            ho_RegionOpening2.Dispose();
            ho_Region.Dispose();
            ho_RegionOpening.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_RegionSelected.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing1.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
