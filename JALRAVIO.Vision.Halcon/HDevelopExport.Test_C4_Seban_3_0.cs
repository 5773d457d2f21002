/*
 * Finds bright defects inside an inspection region by running sixteen independent
 * threshold-and-morphology blocks over pre-filtered colour-channel images and reporting which
 * blocks found anything. It first pulls each needed image, region and mean value out of the
 * parallel name/value inputs. Each block then thresholds one or two images, confines the result to
 * a shrunk or banded part of the inspection region, cleans it with morphology and keeps only blobs
 * above an area limit. A block that ends with any pixels sets its entry in the flag tuple, and
 * most blocks also add their pixels to the output region. That region is scaled by four before
 * returning.
 */
using HalconDotNet;

public partial class HDevelopExport
{
/// <summary>
/// Inputs work as name-indexed lists: ImageNames labels the objects of ImageList in order,
/// RegionNames labels RegionList, and TupleNames labels TupleValue position for position.
/// TupleScale holds one scale factor per block; it is read at indices 0 to 6 and 8 to 16, and
/// DetectFlag gets one entry per TupleScale element. o_Region returns the union of the hits from
/// every block except the first and the sixth, zoomed by four.
/// </summary>
public void Test_C4_Seban_3_0 (HObject ho_ImageList, HObject ho_RegionList, 
    out HObject ho_o_Region, HTuple hv_ImageNames, HTuple hv_RegionNames, 
    HTuple hv_TupleNames, HTuple hv_TupleValue, HTuple hv_TupleScale, out HTuple hv_DetectFlag)
{



  // Local iconic variables 

  HObject ho_ImaB_1x1, ho_ImaR_1x1, ho_ImaG_1x1, ho_ImaS_1x1;
  HObject ho_ImaH_1x1, ho_ImaV_1x1, ho_ImaRB_1x1, ho_ImaS_19x19;
  HObject ho_ImaS_31x31, ho_ImaS_51x51, ho_ImaS_101x101, ho_ImaR_5x5;
  HObject ho_ImaR_19x19, ho_ImaR_31x31, ho_ImaR_31x31xF, ho_ImaR_101x101xF;
  HObject ho_ImaR_51x51, ho_ImaR_101x101, ho_ImaG_5x5, ho_ImaG_19x19;
  HObject ho_ImaG_31x31, ho_ImaG_31x31xF, ho_ImaG_101x101xF, ho_ImaG_80x1;
  HObject ho_ImaG_1x80, ho_ImaG_51x51, ho_ImaG_101x101, ho_ImaG_201x1;
  HObject ho_ImaG_1x201, ho_ImaB_5x5, ho_ImaB_19x19, ho_ImaB_19x19xF;
  HObject ho_ImaB_31x31, ho_ImaB_31x31xF, ho_ImaB_35x35D, ho_ImaB_61x61xF;
  HObject ho_ImaB_80x1, ho_ImaB_1x80, ho_ImaB_51x51, ho_ImaB_101x101;
  HObject ho_ImaB_85x85D, ho_ImaB_21x21D, ho_ImaB_1x201, ho_ImaB_201x1;
  HObject ho_ImaB_201x201, ho_ImaB_201x201xF, ho_ImaB_501x501xF, ho_ImaG_3x3;
  // Region handles: the six named input regions, followed by scratch regions that the blocks
  // reuse. Light and Dark are used as general working regions, not as bright and dark pixel sets.
  HObject ho_RegC04Inter, ho_RegRemove, ho_RegDiff, ho_RegV, ho_RegLineV;
  HObject ho_RegLineH, ho_Light, ho_RegionObject, ho_RegionDilation, ho_Dark;
  HObject ho_RegionErosion, ho_Region1, ho_RegionDilation1, ho_RegionErosion1;

  // Local control variables 

  HTuple hv_Index = new HTuple(), hv_Sequence = new HTuple();
  HTuple hv_RegStringMatch = new HTuple(), hv_MeanSequence = new HTuple();
  HTuple hv_MeanH = new HTuple(), hv_MeanS = new HTuple();
  HTuple hv_MeanV = new HTuple(), hv_MeanR = new HTuple();
  HTuple hv_MeanG = new HTuple(), hv_MeanB = new HTuple();
  HTuple hv_MeanRB = new HTuple(), hv_DownScale = new HTuple();
  HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
  HTuple hv_Column = new HTuple(), hv_Threshold = new HTuple();
  // Initialize local and output iconic variables 
  HOperatorSet.GenEmptyObj(out ho_o_Region);
  HOperatorSet.GenEmptyObj(out ho_ImaB_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaR_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaG_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaS_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaH_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaV_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaRB_1x1);
  HOperatorSet.GenEmptyObj(out ho_ImaS_19x19);
  HOperatorSet.GenEmptyObj(out ho_ImaS_31x31);
  HOperatorSet.GenEmptyObj(out ho_ImaS_51x51);
  HOperatorSet.GenEmptyObj(out ho_ImaS_101x101);
  HOperatorSet.GenEmptyObj(out ho_ImaR_5x5);
  HOperatorSet.GenEmptyObj(out ho_ImaR_19x19);
  HOperatorSet.GenEmptyObj(out ho_ImaR_31x31);
  HOperatorSet.GenEmptyObj(out ho_ImaR_31x31xF);
  HOperatorSet.GenEmptyObj(out ho_ImaR_101x101xF);
  HOperatorSet.GenEmptyObj(out ho_ImaR_51x51);
  HOperatorSet.GenEmptyObj(out ho_ImaR_101x101);
  HOperatorSet.GenEmptyObj(out ho_ImaG_5x5);
  HOperatorSet.GenEmptyObj(out ho_ImaG_19x19);
  HOperatorSet.GenEmptyObj(out ho_ImaG_31x31);
  HOperatorSet.GenEmptyObj(out ho_ImaG_31x31xF);
  HOperatorSet.GenEmptyObj(out ho_ImaG_101x101xF);
  HOperatorSet.GenEmptyObj(out ho_ImaG_80x1);
  HOperatorSet.GenEmptyObj(out ho_ImaG_1x80);
  HOperatorSet.GenEmptyObj(out ho_ImaG_51x51);
  HOperatorSet.GenEmptyObj(out ho_ImaG_101x101);
  HOperatorSet.GenEmptyObj(out ho_ImaG_201x1);
  HOperatorSet.GenEmptyObj(out ho_ImaG_1x201);
  HOperatorSet.GenEmptyObj(out ho_ImaB_5x5);
  HOperatorSet.GenEmptyObj(out ho_ImaB_19x19);
  HOperatorSet.GenEmptyObj(out ho_ImaB_19x19xF);
  HOperatorSet.GenEmptyObj(out ho_ImaB_31x31);
  HOperatorSet.GenEmptyObj(out ho_ImaB_31x31xF);
  HOperatorSet.GenEmptyObj(out ho_ImaB_35x35D);
  HOperatorSet.GenEmptyObj(out ho_ImaB_61x61xF);
  HOperatorSet.GenEmptyObj(out ho_ImaB_80x1);
  HOperatorSet.GenEmptyObj(out ho_ImaB_1x80);
  HOperatorSet.GenEmptyObj(out ho_ImaB_51x51);
  HOperatorSet.GenEmptyObj(out ho_ImaB_101x101);
  HOperatorSet.GenEmptyObj(out ho_ImaB_85x85D);
  HOperatorSet.GenEmptyObj(out ho_ImaB_21x21D);
  HOperatorSet.GenEmptyObj(out ho_ImaB_1x201);
  HOperatorSet.GenEmptyObj(out ho_ImaB_201x1);
  HOperatorSet.GenEmptyObj(out ho_ImaB_201x201);
  HOperatorSet.GenEmptyObj(out ho_ImaB_201x201xF);
  HOperatorSet.GenEmptyObj(out ho_ImaB_501x501xF);
  HOperatorSet.GenEmptyObj(out ho_ImaG_3x3);
  HOperatorSet.GenEmptyObj(out ho_RegC04Inter);
  HOperatorSet.GenEmptyObj(out ho_RegRemove);
  HOperatorSet.GenEmptyObj(out ho_RegDiff);
  HOperatorSet.GenEmptyObj(out ho_RegV);
  HOperatorSet.GenEmptyObj(out ho_RegLineV);
  HOperatorSet.GenEmptyObj(out ho_RegLineH);
  HOperatorSet.GenEmptyObj(out ho_Light);
  HOperatorSet.GenEmptyObj(out ho_RegionObject);
  HOperatorSet.GenEmptyObj(out ho_RegionDilation);
  HOperatorSet.GenEmptyObj(out ho_Dark);
  HOperatorSet.GenEmptyObj(out ho_RegionErosion);
  HOperatorSet.GenEmptyObj(out ho_Region1);
  HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
  HOperatorSet.GenEmptyObj(out ho_RegionErosion1);
  // Placeholder only; the real flag tuple is built once TupleScale's length is known.
  hv_DetectFlag = new HTuple();
  // Any HALCON operator error in the body is handled by the catch below, which frees all locals
  // and rethrows.
  try
    {
        // Each lookup disposes the previous index tuple before TupleFind writes a new one. If the
        // name is absent TupleFind yields -1, and if it occurs more than once it yields every
        // position.
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x1", out hv_Index);
        // HDevDisposeHelper disposes the temporary HTuples created by expressions such as hv_Index
        // + 1 when the using block ends.
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_1x1.Dispose();
            // TupleFind positions count from 0 while SelectObj counts objects from 1, hence the
            // +1; a name found at position 3 selects the fourth image.
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaH_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaH_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaH_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaV_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaV_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaV_1x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaRB_1x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaRB_1x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaRB_1x1, hv_Index + 1);
        }

        // The filtered images are fetched by the same find-then-select pattern. Their order here
        // does not matter, because each lookup is independent and only reads ImageNames and
        // ImageList.
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_19x19", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_19x19.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_19x19, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_31x31", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_31x31.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_31x31, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_51x51", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_51x51.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_51x51, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaS_101x101", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaS_101x101.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaS_101x101, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_5x5", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_5x5.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_5x5, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_19x19", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_19x19.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_19x19, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_31x31", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_31x31.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_31x31, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_31x31xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_31x31xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_31x31xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_101x101xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_101x101xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_101x101xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_51x51", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_51x51.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_51x51, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaR_101x101", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaR_101x101.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaR_101x101, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_5x5", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_5x5.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_5x5, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_19x19", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_19x19.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_19x19, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_31x31", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_31x31.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_31x31, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_31x31xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_31x31xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_31x31xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_101x101xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_101x101xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_101x101xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_80x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_80x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_80x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x80", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_1x80.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x80, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_51x51", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_51x51.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_51x51, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_101x101", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_101x101.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_101x101, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_201x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_201x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_201x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_1x201", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_1x201.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_1x201, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_5x5", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_5x5.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_5x5, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_19x19.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_19x19, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_19x19xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_19x19xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_19x19xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_31x31", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_31x31.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_31x31, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_31x31xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_31x31xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_31x31xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_35x35D", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_35x35D.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_35x35D, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_61x61xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_61x61xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_61x61xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_80x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_80x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_80x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x80", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_1x80.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x80, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_51x51", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_51x51.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_51x51, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_101x101", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_101x101.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_101x101, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_85x85D", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_85x85D.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_85x85D, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_21x21D", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_21x21D.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_21x21D, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_1x201", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_1x201.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_1x201, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x1", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_201x1.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x1, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x201", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_201x201.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x201, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_201x201xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_201x201xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_201x201xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaB_501x501xF", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaB_501x501xF.Dispose();
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaB_501x501xF, hv_Index + 1);
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_ImageNames, "ImaG_3x3", out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_ImaG_3x3.Dispose();
            // All image lookups are finished at this point; the images stay alive until the
            // disposal at the end and are never modified.
            HOperatorSet.SelectObj(ho_ImageList, out ho_ImaG_3x3, hv_Index + 1);
        }
        //

        //Find index of each region in tuple RegionNames
        hv_Sequence.Dispose();
        // Label tuple built and disposed with the other locals; none of the detection steps below
        // read it.
        hv_Sequence = new HTuple();
        hv_Sequence[0] = "检测区域Z4(RegInter)";
        hv_Sequence[1] = "剔除区域Z4(RegClip)";
        hv_Sequence[2] = "工艺点Z4(RegDiff)";
        hv_Sequence[3] = "主栅Z4(RegV)";
        hv_Sequence[4] = "细主栅Z4(RegLineV)";
        hv_Sequence[5] = "细栅Z4(RegLineH)";
        //
        hv_RegStringMatch.Dispose();
        // TupleRegexpSelect keeps every name that matches the pattern anywhere in the string.
        // TupleFind then maps that match back to its position in RegionNames, so a region is
        // picked up even when its stored name carries extra text around the pattern.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "RegC04Inter", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegC04Inter.Dispose();
            // RegC04Inter is the base inspection area that every block erodes or bands before
            // intersecting it with its thresholded pixels.
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegC04Inter, hv_Index + 1);
        }
        hv_RegStringMatch.Dispose();
        // RegRemove is subtracted from the candidates in blocks 6 and 11 only.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "剔除区域Z4", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegRemove.Dispose();
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegRemove, hv_Index + 1);
        }
        hv_RegStringMatch.Dispose();
        // RegDiff is dilated and cut out of the candidates in blocks 1, 4, 5, 6, 10, 11 and 12,
        // using a different margin per block.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "工艺点Z4", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegDiff.Dispose();
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegDiff, hv_Index + 1);
        }
        hv_RegStringMatch.Dispose();
        // RegV is used only in block 13, where a horizontally widened copy is cut out of the
        // candidates. RegLineV and RegLineH are fetched by the same pattern.
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "主栅Z4", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegV.Dispose();
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegV, hv_Index + 1);
        }
        hv_RegStringMatch.Dispose();
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "细主栅Z4", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegLineV.Dispose();
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegLineV, hv_Index + 1);
        }
        hv_RegStringMatch.Dispose();
        HOperatorSet.TupleRegexpSelect(hv_RegionNames, "细栅Z4", out hv_RegStringMatch);
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_RegionNames, hv_RegStringMatch, out hv_Index);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_RegLineH.Dispose();
            HOperatorSet.SelectObj(ho_RegionList, out ho_RegLineH, hv_Index + 1);
        }
        //
        hv_MeanSequence.Dispose();
        // Name list kept alongside the other locals; the lookups below address TupleNames directly
        // by literal.
        hv_MeanSequence = new HTuple();
        hv_MeanSequence[0] = "MeanH";
        hv_MeanSequence[1] = "MeanS";
        hv_MeanSequence[2] = "MeanV";
        hv_MeanSequence[3] = "MeanR";
        hv_MeanSequence[4] = "MeanG";
        hv_MeanSequence[5] = "MeanB";
        hv_MeanSequence[6] = "MeanRB";
        //
        hv_Index.Dispose();
        // TupleSelect(0) takes the first position when a name appears more than once, so each mean
        // is a single value from TupleValue at that position.
        HOperatorSet.TupleFind(hv_TupleNames, "MeanH", out hv_Index);
        hv_MeanH.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanH = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanS", out hv_Index);
        hv_MeanS.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanS = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanV", out hv_Index);
        hv_MeanV.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanV = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanR", out hv_Index);
        hv_MeanR.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanR = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanG", out hv_Index);
        hv_MeanG.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanG = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanB", out hv_Index);
        hv_MeanB.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // MeanB feeds the adaptive threshold of most blocks; MeanG and MeanR are used only in
            // block 16, and the other means are not read by any block.
            hv_MeanB = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        hv_Index.Dispose();
        HOperatorSet.TupleFind(hv_TupleNames, "MeanRB", out hv_Index);
        hv_MeanRB.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_MeanRB = hv_TupleValue.TupleSelect(hv_Index.TupleSelect(
                0));
        }
        //
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DetectFlag.Dispose();
            // DetectFlag becomes a tuple of zeros as long as TupleScale, so a block that finds
            // nothing leaves its entry at 0. For example, 17 scale entries give 17 zeros.
            HOperatorSet.TupleGenConst(new HTuple(hv_TupleScale.TupleLength()), 0, out hv_DetectFlag);
        }
        ho_o_Region.Dispose();
        // The output region restarts as an empty object; blocks add to it with Union2, so its
        // content depends only on this call.
        HOperatorSet.GenEmptyObj(out ho_o_Region);
        //
        // (- 亮断-1 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // Each block reads its own TupleScale entry at the same index it later writes in
            // DetectFlag. The factor multiplies only the MeanB-dependent part of the threshold.
            hv_DownScale = hv_TupleScale.TupleSelect(
                0);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_Light.Dispose();
            // Lower bound is min(255, 138 + min(60, MeanB) * 0.2 * scale). With MeanB 50 and scale
            // 1 that is 148; with MeanB 100 the cap of 60 gives 150. Clamping at 255 keeps the
            // lower bound from exceeding the upper bound of 255.
            HOperatorSet.Threshold(ho_ImaB_31x31, out ho_Light, new HTuple(255).TupleMin2(
                (new HTuple(138)) + ((new HTuple(60).TupleMin2(hv_MeanB)) * 0.2 * hv_DownScale)), 
                255);
        }
        ho_RegionObject.Dispose();
        // A 21 by 21 erosion pulls the inspection area in by 10 pixels on each side, so pixels
        // within that margin of its border cannot be reported.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 21, 21);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        // Pixels within 5 pixels of RegDiff (an 11 by 11 dilation) are removed from the
        // candidates.
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 11, 11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Closing with radius 1.5 bridges one- or two-pixel gaps so that nearby fragments join
        // before the size tests.
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening with radius 5.5 keeps only parts at least about eleven pixels wide. Dilating
        // those cores by 3.5 and intersecting with Light restores the candidate's own outline
        // around each core, while narrow parts further away are dropped.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 5.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 3.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Connection splits the result into blobs, and only blobs of at least 200 pixels survive;
        // the upper limit of 9999999 leaves large blobs in.
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            200, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Union1 merges the surviving blobs into one region, so AreaCenter returns a single area.
        // An empty union has area 0 and leaves the flag unset.
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            // Block 1 only sets flag 0; its pixels are not added to o_Region.
            hv_DetectFlag[0] = 1;
        }

        // (- 亮断-2 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                1);
        }
        hv_Threshold.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // Threshold = min(255, 135 + min(120, MeanB) * 0.04 * scale); MeanB 100 with scale 1
            // gives 139. Because the multiplier is small, this bound on the 101x101 image changes
            // little with brightness.
            hv_Threshold = new HTuple(255).TupleMin2(new HTuple(135).TupleAdd(
                (new HTuple(120).TupleMin2(hv_MeanB)) * 0.04 * hv_DownScale));
        }
        ho_Light.Dispose();
        HOperatorSet.Threshold(ho_ImaB_101x101, out ho_Light, hv_Threshold, 255);
        ho_RegionObject.Dispose();
        // A 51 by 51 erosion keeps candidates at least 25 pixels inside the inspection area; this
        // block has no RegDiff exclusion.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 51, 51);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening radius 8.5 requires cores about seventeen pixels wide, and blobs must reach 500
        // pixels, so only broader areas than in block 1 remain.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 8.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 3.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            500, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[1] = 1;
            {
            HObject ExpTmpOutVar_0;
            // Union2 accumulates this block's pixels into the output region alongside those of
            // earlier blocks.
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-3 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                2);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_Light.Dispose();
            // Lower bound = min(255, 134 + min(120, MeanB) * 0.06 * scale); MeanB 100 and scale 1
            // give 140 on the 201x201 image.
            HOperatorSet.Threshold(ho_ImaB_201x201, out ho_Light, new HTuple(255).TupleMin2(
                (new HTuple(134)) + ((new HTuple(120).TupleMin2(hv_MeanB)) * 0.06 * hv_DownScale)), 
                255);
        }
        ho_RegionObject.Dispose();
        // A 111 by 111 erosion leaves a 55-pixel margin, matching the large filter and structuring
        // elements used in this block.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 111, 
            111);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening radius 20.5 with dilation 15.5 and an area floor of 6000 reports only large
        // bright patches.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 20.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 15.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            6000, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[2] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-4 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                3);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_Light.Dispose();
            // Lower bound = min(255, 134 + min(40, MeanB) * 0.35 * scale); any MeanB of 40 or more
            // gives 148 at scale 1, and MeanB 20 gives 141.
            HOperatorSet.Threshold(ho_ImaB_1x201, out ho_Light, new HTuple(255).TupleMin2(
                (new HTuple(134)) + ((new HTuple(40).TupleMin2(hv_MeanB)) * 0.35 * hv_DownScale)), 
                255);
        }
        
        ho_RegionObject.Dispose();
        // For a rectangular inspection area, this erosion trims 65 columns at the left and right
        // and 3 rows at the top and bottom.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 131, 
            7);
        ho_RegionErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionErosion, 1, 
            151);
        {
        HObject ExpTmpOutVar_0;
        // The second mask trims 75 rows at the top and bottom, then widens by 15 columns, so it
        // covers the middle rows across the full width.
        HOperatorSet.DilationRectangle1(ho_RegionErosion, out ExpTmpOutVar_0, 
            31, 1);
        ho_RegionErosion.Dispose();
        ho_RegionErosion = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Subtracting the middle leaves two horizontal bands, rows 3 to 74 from the top and bottom
        // edges, in which block 4 searches on the 1x201 image.
        HOperatorSet.Difference(ho_RegionObject, ho_RegionErosion, out ExpTmpOutVar_0);
        ho_RegionObject.Dispose();
        ho_RegionObject = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 11, 
            11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening radius 10.5 finds cores; dilating them by 25.5 restores candidate pixels up to
        // about 25 pixels around each core before the 700-pixel area test.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 10.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 25.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            700, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[3] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-5 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                4);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            ho_Light.Dispose();
            // Same threshold formula as block 4, applied to the 201x1 image.
            HOperatorSet.Threshold(ho_ImaB_201x1, out ho_Light, new HTuple(255).TupleMin2(
                (new HTuple(134)) + ((new HTuple(40).TupleMin2(hv_MeanB)) * 0.35 * hv_DownScale)), 
                255);
        }
        
        ho_RegionObject.Dispose();
        // Block 4's mask rotated by 90 degrees: trims 3 rows and 65 columns, then removes a middle
        // column strip, so the search runs in two vertical bands along the left and right edges.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 7, 
            131);
        ho_RegionErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionErosion, 
            151, 1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationRectangle1(ho_RegionErosion, out ExpTmpOutVar_0, 
            1, 31);
        ho_RegionErosion.Dispose();
        ho_RegionErosion = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_RegionObject, ho_RegionErosion, out ExpTmpOutVar_0);
        ho_RegionObject.Dispose();
        ho_RegionObject = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 11, 
            11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Compared with block 4, the opening radius is 7.5 instead of 10.5, so narrower cores
        // still count.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 7.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 25.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            700, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[4] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-6 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                5);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Two conditions must both hold here: red 19x19 at least 146, a fixed bound, and the
            // blue threshold below.
            HOperatorSet.Threshold(ho_ImaR_19x19, out ho_Light, 146, 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            // Blue bound = min(255, 134 + min(60, MeanB) * 0.25 * scale); MeanB 100 and scale 1
            // give 149. Dark keeps this mask because it is used again after the dilation further
            // down.
            HOperatorSet.Threshold(ho_ImaB_19x19xF, out ho_Dark, new HTuple(255).TupleMin2(
                (new HTuple(134)) + ((new HTuple(60).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale)), 
                255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // A 10-pixel inner margin, a 7-pixel RegDiff margin (15 by 15 dilation) and RegRemove are
        // all cut away before blobs are counted.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 21, 
            21);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 15, 
            15);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegRemove, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // An area floor of only 6 pixels keeps even tiny spots.
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            6, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Growing by 7.5 and then intersecting with Dark lets a small spot extend only into
        // neighbouring pixels that pass the blue threshold. The closing then fills gaps of up to
        // about eleven pixels.
        HOperatorSet.DilationCircle(ho_Light, out ExpTmpOutVar_0, 7.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 5.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            // Block 6 sets flag 5 but does not add to o_Region.
            hv_DetectFlag[5] = 1;
        }

        // (- 亮断-7 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                6);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Green bound = min(255, 136 + min(50, MeanB) * 0.3 * scale) = 151 for MeanB 50 or
            // more at scale 1. It is combined with blue bound 134 + min(50, MeanB) * 0.25 * scale
            // = 146.5 on the matching blue image.
            HOperatorSet.Threshold(ho_ImaG_80x1, out ho_Light, (new HTuple(136)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.3 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaB_80x1, out ho_Dark, (new HTuple(134)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // Subtracting the 1 by 45 erosion from the full area leaves strips 22 rows deep along the
        // top and bottom edges of a rectangular area; only those strips are searched.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 1, 
            45);
        ho_Region1.Dispose();
        HOperatorSet.Difference(ho_RegC04Inter, ho_RegionObject, out ho_Region1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Region1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 2.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening radius 4.5, dilation 15.5 and a 300-pixel floor keep edge-strip blobs with a
        // core about nine pixels wide.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 4.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 15.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            300, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[6] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-8 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            // This block runs the same images, thresholds and masks as block 7, but with the scale
            // entry at index 8, and it writes flag 8.
            hv_DownScale = hv_TupleScale.TupleSelect(
                8);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            HOperatorSet.Threshold(ho_ImaG_80x1, out ho_Light, (new HTuple(136)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.3 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaB_80x1, out ho_Dark, (new HTuple(134)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 1, 
            45);
        ho_Region1.Dispose();
        HOperatorSet.Difference(ho_RegC04Inter, ho_RegionObject, out ho_Region1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Region1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 2.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 4.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 15.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            300, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[8] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-9 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                9);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Same thresholds as blocks 7 and 8, applied to the 1x80 green and blue images.
            HOperatorSet.Threshold(ho_ImaG_1x80, out ho_Light, (new HTuple(136)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.3 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaB_1x80, out ho_Dark, (new HTuple(134)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // Using a 45 by 1 erosion instead gives strips 22 columns wide along the left and right
        // edges.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 45, 
            1);
        ho_Region1.Dispose();
        HOperatorSet.Difference(ho_RegC04Inter, ho_RegionObject, out ho_Region1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Region1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // Closing radius 2 here; blocks 7 and 8 use 2.5.
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 2);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 4.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 15.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            300, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[9] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-10 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                10);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Fixed bound 139 on green 31x31 finds seed pixels; a second pass at 134 below grows
            // them.
            HOperatorSet.Threshold(ho_ImaG_31x31, out ho_Light, 139, 255);
        }
        ho_RegionObject.Dispose();
        // The difference of a 1 by 15 and a 1 by 95 erosion keeps rows 7 to 47 in from the top and
        // bottom edges of a rectangular area. Region1 keeps this band for reuse after the
        // regrowth.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 1, 
            15);
        ho_RegionErosion.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionErosion, 1, 
            95);
        ho_Region1.Dispose();
        HOperatorSet.Difference(ho_RegionObject, ho_RegionErosion, out ho_Region1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Region1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation1.Dispose();
        // A 51 by 51 dilation excludes anything within 25 pixels of RegDiff, a much wider margin
        // than in other blocks.
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation1, 51, 
            51);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 2.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            150, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Seeds of at least 150 pixels are grown by 35 pixels in each direction (71 by 71) to form
        // a neighbourhood. The lower bound of 134 is then accepted only inside it, working like a
        // two-level hysteresis threshold.
        HOperatorSet.DilationRectangle1(ho_Light, out ho_Dark, 71, 71);
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Light is replaced here: from this point it holds the 134-level pixels, limited by
            // Dark to the seed neighbourhood.
            HOperatorSet.Threshold(ho_ImaG_31x31, out ho_Light, 134, 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            // Blue bound = min(255, 133 + min(50, MeanB) * 0.1 * scale) = 138 for MeanB 50 at
            // scale 1. Intersecting with Region1 again keeps the regrown pixels inside the band.
            HOperatorSet.Threshold(ho_ImaB_31x31, out ho_Dark, (new HTuple(133)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.1 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Region1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 2.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            300, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // After the 300-pixel area test, blobs must also span at least 20 rows, which drops flat
        // horizontal fragments.
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "height", "and", 
            20, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[10] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-11 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                11);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Green bound = min(255, 138 + min(50, MeanB) * 0.3 * scale) = 153 at MeanB 50 and
            // scale 1. It is grown by 3.5 so that it covers pixels next to the blue hits before
            // the intersection.
            HOperatorSet.Threshold(ho_ImaG_19x19, out ho_Light, (new HTuple(138)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.3 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Light, out ExpTmpOutVar_0, 3.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            // Blue bound = min(255, 135 + min(40, MeanB) * 0.25 * scale) = 145 for MeanB 40 or
            // more at scale 1.
            HOperatorSet.Threshold(ho_ImaB_19x19, out ho_Dark, (new HTuple(135)).TupleAdd(
                (new HTuple(40).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Pixels at 210 or more in both red and blue, grown by 3.5, are subtracted, so very bright
        // areas and their rims are not reported by this block.
        HOperatorSet.Threshold(ho_ImaR_19x19, out ho_Dark, 210, 255);
        ho_RegionErosion1.Dispose();
        HOperatorSet.Threshold(ho_ImaB_19x19, out ho_RegionErosion1, 210, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Dark, ho_RegionErosion1, out ExpTmpOutVar_0);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 3.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // An 11 by 11 erosion gives a 5-pixel margin. RegDiff with a 7-pixel margin and RegRemove
        // are then cut away, and blobs of at least 18 pixels remain.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 11, 
            11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 15, 
            15);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegRemove, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            18, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[11] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-12 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                12);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            HOperatorSet.Threshold(ho_ImaG_19x19, out ho_Light, (new HTuple(138)).TupleAdd(
                (new HTuple(50).TupleMin2(hv_MeanB)) * 0.3 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Light, out ExpTmpOutVar_0, 3.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            // Same as block 11 except that the blue base is 136 (146 at MeanB 40, scale 1) and
            // RegRemove is not subtracted.
            HOperatorSet.Threshold(ho_ImaB_19x19, out ho_Dark, (new HTuple(136)).TupleAdd(
                (new HTuple(40).TupleMin2(hv_MeanB)) * 0.25 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        HOperatorSet.Threshold(ho_ImaR_19x19, out ho_Dark, 210, 255);
        ho_RegionErosion1.Dispose();
        HOperatorSet.Threshold(ho_ImaB_19x19, out ho_RegionErosion1, 210, 255);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Dark, ho_RegionErosion1, out ExpTmpOutVar_0);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 3.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 11, 
            11);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation.Dispose();
        HOperatorSet.DilationRectangle1(ho_RegDiff, out ho_RegionDilation, 15, 
            15);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Dark serves as a temporary here: Light is grown by 1.5 into Dark, which is then closed
        // with radius 8.5 back into Light. This merges fragments up to about seventeen pixels
        // apart before the 180-pixel area test.
        HOperatorSet.DilationCircle(ho_Light, out ho_Dark, 1.5);
        ho_Light.Dispose();
        HOperatorSet.ClosingCircle(ho_Dark, out ho_Light, 8.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            180, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[12] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-13 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                13);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // This block uses TupleMax2 rather than TupleMin2, so MeanB has a floor of 20 and no
            // cap. Bound = min(255, 129 + max(20, MeanB) * 0.15 * scale): MeanB 10 gives 132 and
            // MeanB 100 gives 144 at scale 1.
            HOperatorSet.Threshold(ho_ImaB_31x31xF, out ho_Light, (new HTuple(129)).TupleAdd(
                (new HTuple(20).TupleMax2(hv_MeanB)) * 0.15 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            // Unfiltered blue must be at least 255 - MeanB * 0.82; MeanB 100 gives 173, and a
            // higher MeanB lowers the bar.
            HOperatorSet.Threshold(ho_ImaB_1x1, out ho_Dark, 255-hv_MeanB*0.82, 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // A 101 by 101 erosion gives a 50-pixel margin.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 101, 
            101);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionDilation1.Dispose();
        // RegV widened by 12 columns on each side (25 by 1) is removed from the candidates.
        HOperatorSet.DilationRectangle1(ho_RegV, out ho_RegionDilation1, 25, 
            1);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Difference(ho_Light, ho_RegionDilation1, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Light, out ExpTmpOutVar_0, 1.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 4.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            250, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        // After a first 250-pixel filter, the union is closed with radius 12.5 to join blobs up to
        // about 25 pixels apart. It is then filtered by opening radius 5.5 with regrowth of 25.5
        // and a final 1500-pixel floor.
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 12.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 5.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 25.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            1500, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[13] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-14 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                14);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Bound = min(255, 135 + min(80, MeanB) * 0.08 * scale) on the 61x61 image; MeanB 100
            // at scale 1 gives 141.4. It is paired with the same unfiltered-blue test as block 13.
            HOperatorSet.Threshold(ho_ImaB_61x61xF, out ho_Light, (new HTuple(135)).TupleAdd(
                (new HTuple(80).TupleMin2(hv_MeanB)) * 0.08 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaB_1x1, out ho_Dark, 255-hv_MeanB*0.82, 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        // Only a 4-pixel margin (9 by 9), with no region exclusions, so candidates may lie close
        // to the area border.
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 9, 
            9);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 3.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 7.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 20.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            400, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[14] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-15 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                15);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Bound = min(255, 135 + min(140, MeanB) * 0.08 * scale); MeanB 100 at scale 1 gives
            // 143. It is paired with the same unfiltered-blue test.
            HOperatorSet.Threshold(ho_ImaB_201x201xF, out ho_Light, (new HTuple(135)).TupleAdd(
                (new HTuple(140).TupleMin2(hv_MeanB)) * 0.08 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaB_1x1, out ho_Dark, 255-hv_MeanB*0.82, 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 15, 
            15);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 3.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // Opening radius 15.5, regrowth 30.5 and a 2500-pixel floor keep only large patches.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 15.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 30.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", "and", 
            2500, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[15] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }

        // (- 亮断-16 -)
        hv_DownScale.Dispose();
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            hv_DownScale = hv_TupleScale.TupleSelect(
                16);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // The only block driven by MeanG and MeanR: bound = min(255, 135 + min(140, mean) *
            // 0.08 * scale), so a mean of 100 at scale 1 gives 143 on both the green and the red
            // image.
            HOperatorSet.Threshold(ho_ImaG_31x31xF, out ho_Light, (new HTuple(135)).TupleAdd(
                (new HTuple(140).TupleMin2(hv_MeanG)) * 0.08 * hv_DownScale).TupleMin2(
                255), 255);
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Dark.Dispose();
            HOperatorSet.Threshold(ho_ImaR_31x31xF, out ho_Dark, (new HTuple(135)).TupleAdd(
                (new HTuple(140).TupleMin2(hv_MeanR)) * 0.08 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        // Here the intersection is written into Dark, which then holds the pixels that pass both
        // green and red.
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        using (HDevDisposeHelper dh = new HDevDisposeHelper())
        {
            
            ho_Light.Dispose();
            // Green 101x101 bound = min(255, 132 + min(140, MeanG) * 0.02 * scale), 134 at MeanG
            // 100. Candidates must pass all three tests.
            HOperatorSet.Threshold(ho_ImaG_101x101xF, out ho_Light, (new HTuple(132)).TupleAdd(
                (new HTuple(140).TupleMin2(hv_MeanG)) * 0.02 * hv_DownScale).TupleMin2(
                255), 255);
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_RegionObject.Dispose();
        HOperatorSet.ErosionRectangle1(ho_RegC04Inter, out ho_RegionObject, 15, 
            15);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_RegionObject, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.ClosingCircle(ho_Light, out ExpTmpOutVar_0, 3.5);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        ho_Dark.Dispose();
        // The opening radius of 3.5 equals the closing radius, so thin cores count; dilation 11.5
        // and a 150-pixel floor follow.
        HOperatorSet.OpeningCircle(ho_Light, out ho_Dark, 3.5);
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.DilationCircle(ho_Dark, out ExpTmpOutVar_0, 11.5);
        ho_Dark.Dispose();
        ho_Dark = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Intersection(ho_Light, ho_Dark, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Connection(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.SelectShape(ho_Light, out ExpTmpOutVar_0, "area", 
            "and", 150, 9999999);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        {
        HObject ExpTmpOutVar_0;
        HOperatorSet.Union1(ho_Light, out ExpTmpOutVar_0);
        ho_Light.Dispose();
        ho_Light = ExpTmpOutVar_0;
        }
        hv_Area.Dispose();hv_Row.Dispose();hv_Column.Dispose();
        HOperatorSet.AreaCenter(ho_Light, out hv_Area, out hv_Row, out hv_Column);
        if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
        {
            if (hv_DetectFlag == null)
                hv_DetectFlag = new HTuple();
            hv_DetectFlag[16] = 1;
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_o_Region, ho_Light, out ExpTmpOutVar_0);
            ho_o_Region.Dispose();
            ho_o_Region = ExpTmpOutVar_0;
            }
        }
        {
        HObject ExpTmpOutVar_0;
        // Multiplies row and column coordinates by four, so a hit at row 100, column 50 is
        // returned near row 400, column 200. Flags are set before this step and are not affected.
        HOperatorSet.ZoomRegion(ho_o_Region, out ExpTmpOutVar_0, 4, 4);
        ho_o_Region.Dispose();
        ho_o_Region = ExpTmpOutVar_0;
        }

        // The normal exit releases every local image and region; the output region and DetectFlag
        // stay alive for the caller.
        ho_ImaB_1x1.Dispose();
        ho_ImaR_1x1.Dispose();
        ho_ImaG_1x1.Dispose();
        ho_ImaS_1x1.Dispose();
        ho_ImaH_1x1.Dispose();
        ho_ImaV_1x1.Dispose();
        ho_ImaRB_1x1.Dispose();
        ho_ImaS_19x19.Dispose();
        ho_ImaS_31x31.Dispose();
        ho_ImaS_51x51.Dispose();
        ho_ImaS_101x101.Dispose();
        ho_ImaR_5x5.Dispose();
        ho_ImaR_19x19.Dispose();
        ho_ImaR_31x31.Dispose();
        ho_ImaR_31x31xF.Dispose();
        ho_ImaR_101x101xF.Dispose();
        ho_ImaR_51x51.Dispose();
        ho_ImaR_101x101.Dispose();
        ho_ImaG_5x5.Dispose();
        ho_ImaG_19x19.Dispose();
        ho_ImaG_31x31.Dispose();
        ho_ImaG_31x31xF.Dispose();
        ho_ImaG_101x101xF.Dispose();
        ho_ImaG_80x1.Dispose();
        ho_ImaG_1x80.Dispose();
        ho_ImaG_51x51.Dispose();
        ho_ImaG_101x101.Dispose();
        ho_ImaG_201x1.Dispose();
        ho_ImaG_1x201.Dispose();
        ho_ImaB_5x5.Dispose();
        ho_ImaB_19x19.Dispose();
        ho_ImaB_19x19xF.Dispose();
        ho_ImaB_31x31.Dispose();
        ho_ImaB_31x31xF.Dispose();
        ho_ImaB_35x35D.Dispose();
        ho_ImaB_61x61xF.Dispose();
        ho_ImaB_80x1.Dispose();
        ho_ImaB_1x80.Dispose();
        ho_ImaB_51x51.Dispose();
        ho_ImaB_101x101.Dispose();
        ho_ImaB_85x85D.Dispose();
        ho_ImaB_21x21D.Dispose();
        ho_ImaB_1x201.Dispose();
        ho_ImaB_201x1.Dispose();
        ho_ImaB_201x201.Dispose();
        ho_ImaB_201x201xF.Dispose();
        ho_ImaB_501x501xF.Dispose();
        ho_ImaG_3x3.Dispose();
        ho_RegC04Inter.Dispose();
        ho_RegRemove.Dispose();
        ho_RegDiff.Dispose();
        ho_RegV.Dispose();
        ho_RegLineV.Dispose();
        ho_RegLineH.Dispose();
        ho_Light.Dispose();
        ho_RegionObject.Dispose();
        ho_RegionDilation.Dispose();
        ho_Dark.Dispose();
        ho_RegionErosion.Dispose();
        ho_Region1.Dispose();
        ho_RegionDilation1.Dispose();
        ho_RegionErosion1.Dispose();

        // Control tuples are released as well; they wrap HALCON memory, which is freed through
        // Dispose.
        hv_Index.Dispose();
        hv_Sequence.Dispose();
        hv_RegStringMatch.Dispose();
        hv_MeanSequence.Dispose();
        hv_MeanH.Dispose();
        hv_MeanS.Dispose();
        hv_MeanV.Dispose();
        hv_MeanR.Dispose();
        hv_MeanG.Dispose();
        hv_MeanB.Dispose();
        hv_MeanRB.Dispose();
        hv_DownScale.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Threshold.Dispose();

        // Reaching here means all sixteen blocks ran; the flag entries that are 1 show which of
        // them found pixels.
        return;
    }
    catch (HalconException HDevExpDefaultException)
    {
        // On a HALCON error, the same locals are released before the exception propagates.
        // o_Region and DetectFlag are left as they were when the error occurred.
        ho_ImaB_1x1.Dispose();
        ho_ImaR_1x1.Dispose();
        ho_ImaG_1x1.Dispose();
        ho_ImaS_1x1.Dispose();
        ho_ImaH_1x1.Dispose();
        ho_ImaV_1x1.Dispose();
        ho_ImaRB_1x1.Dispose();
        ho_ImaS_19x19.Dispose();
        ho_ImaS_31x31.Dispose();
        ho_ImaS_51x51.Dispose();
        ho_ImaS_101x101.Dispose();
        ho_ImaR_5x5.Dispose();
        ho_ImaR_19x19.Dispose();
        ho_ImaR_31x31.Dispose();
        ho_ImaR_31x31xF.Dispose();
        ho_ImaR_101x101xF.Dispose();
        ho_ImaR_51x51.Dispose();
        ho_ImaR_101x101.Dispose();
        ho_ImaG_5x5.Dispose();
        ho_ImaG_19x19.Dispose();
        ho_ImaG_31x31.Dispose();
        ho_ImaG_31x31xF.Dispose();
        ho_ImaG_101x101xF.Dispose();
        ho_ImaG_80x1.Dispose();
        ho_ImaG_1x80.Dispose();
        ho_ImaG_51x51.Dispose();
        ho_ImaG_101x101.Dispose();
        ho_ImaG_201x1.Dispose();
        ho_ImaG_1x201.Dispose();
        ho_ImaB_5x5.Dispose();
        ho_ImaB_19x19.Dispose();
        ho_ImaB_19x19xF.Dispose();
        ho_ImaB_31x31.Dispose();
        ho_ImaB_31x31xF.Dispose();
        ho_ImaB_35x35D.Dispose();
        ho_ImaB_61x61xF.Dispose();
        ho_ImaB_80x1.Dispose();
        ho_ImaB_1x80.Dispose();
        ho_ImaB_51x51.Dispose();
        ho_ImaB_101x101.Dispose();
        ho_ImaB_85x85D.Dispose();
        ho_ImaB_21x21D.Dispose();
        ho_ImaB_1x201.Dispose();
        ho_ImaB_201x1.Dispose();
        ho_ImaB_201x201.Dispose();
        ho_ImaB_201x201xF.Dispose();
        ho_ImaB_501x501xF.Dispose();
        ho_ImaG_3x3.Dispose();
        ho_RegC04Inter.Dispose();
        ho_RegRemove.Dispose();
        ho_RegDiff.Dispose();
        ho_RegV.Dispose();
        ho_RegLineV.Dispose();
        ho_RegLineH.Dispose();
        ho_Light.Dispose();
        ho_RegionObject.Dispose();
        ho_RegionDilation.Dispose();
        ho_Dark.Dispose();
        ho_RegionErosion.Dispose();
        ho_Region1.Dispose();
        ho_RegionDilation1.Dispose();
        ho_RegionErosion1.Dispose();

        hv_Index.Dispose();
        hv_Sequence.Dispose();
        hv_RegStringMatch.Dispose();
        hv_MeanSequence.Dispose();
        hv_MeanH.Dispose();
        hv_MeanS.Dispose();
        hv_MeanV.Dispose();
        hv_MeanR.Dispose();
        hv_MeanG.Dispose();
        hv_MeanB.Dispose();
        hv_MeanRB.Dispose();
        hv_DownScale.Dispose();
        hv_Area.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Threshold.Dispose();

        // Rethrowing passes the original HalconException to the caller, so a failed lookup or
        // operator error is not reported as an empty result.
        throw HDevExpDefaultException;
    }
}
}
