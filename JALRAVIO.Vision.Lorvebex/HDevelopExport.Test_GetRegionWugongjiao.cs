/*
 * Two HDevelop-style procedures. Test_GetRegionWugongjiao splits a binary region with rectangle
 * openings, closings, dilations and set operations into four candidate sub-regions and returns
 * their union. write_string_detectflag turns a tuple of flags into a hexadecimal string grouped in
 * blocks of eight. Both handle resources the same way. Every HObject or HTuple local starts out
 * valid, is disposed before an operator overwrites it, and is disposed again on both the normal
 * exit and the HalconException path, which rethrows. The region steps must run in the written
 * order, because later branches read intermediates built earlier (Region2, Region4, RegionOpening,
 * RegionUnion).
 */
using HalconDotNet;

public partial class HDevelopExport
{
    private HObjectVector VecImage = new HObjectVector(1);

    private HObjectVector VecRegion = new HObjectVector(1);

    private HTupleVector VecImageInfo = new HTupleVector(1);

    private HTupleVector VecRegionInfo = new HTupleVector(1);

    private HTupleVector VecTuple = new HTupleVector(1);

    /// <summary>
    /// The output is the union of four terms: RegionIntersection, RegionIntersection2,
    /// RegionOpening7 and RegionOpening9. Each term isolates pixels of ho_Region whose vertical
    /// extent is short, filtered by horizontal length and by where they lie. In every rectangle
    /// call the first number is the structuring element's width and the second is its height.
    /// </summary>
    public void Test_GetRegionWugongjiao (HObject ho_Region, out HObject ho_RegionClosing3)
    {

        // Local iconic variables 

        HObject ho_Region1 = null, ho_Region2 = null;
        HObject ho_Region3 = null, ho_Region4 = null, ho_RegionClosing = null;
        HObject ho_RegionOpening1 = null, ho_RegionClosing1 = null;
        HObject ho_RegionOpening2 = null, ho_RegionIntersection = null;
        HObject ho_RegionClosing2 = null, ho_RegionOpening = null;
        HObject ho_RegionClosing4 = null, ho_RegionDifference = null;
        HObject ho_RegionOpening3 = null, ho_RegionDilation = null;
        HObject ho_RegionDifference1 = null, ho_RegionIntersection1 = null;
        HObject ho_RegionClosing5 = null, ho_RegionOpening4 = null;
        HObject ho_RegionIntersection2 = null, ho_RegionOpening5 = null;
        HObject ho_RegionDilation4 = null, ho_RegionIntersection3 = null;
        HObject ho_RegionOpening6 = null, ho_RegionDifference3 = null;
        HObject ho_RegionClosing7 = null, ho_RegionOpening7 = null;
        HObject ho_ConnectedRegions1 = null, ho_RegionFeatures = null, ho_RegionUnion = null;
        HObject ho_RegionDilation1 = null, ho_RegionOpening8 = null;
        HObject ho_RegionDilation2 = null, ho_RegionIntersection4 = null;
        HObject ho_RegionDifference2 = null, ho_ConnectedRegions2 = null;
        HObject ho_RegionFeatures1 = null, ho_RegionUnion1 = null;
        HObject ho_RegionDilation3 = null, ho_RegionIntersection5 = null;
        HObject ho_RegionOpening9 = null;

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionClosing3);
        HOperatorSet.GenEmptyObj(out ho_Region1);
        HOperatorSet.GenEmptyObj(out ho_Region2);
        HOperatorSet.GenEmptyObj(out ho_Region3);
        HOperatorSet.GenEmptyObj(out ho_Region4);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing2);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing4);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection1);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing5);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening4);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening5);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation4);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening6);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
        HOperatorSet.GenEmptyObj(out ho_RegionClosing7);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening7);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionFeatures);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening8);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection4);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_RegionFeatures1);
        HOperatorSet.GenEmptyObj(out ho_RegionUnion1);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation3);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection5);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening9);
        try
        {
            ho_Region1.Dispose();
            // A 1x7 opening keeps only pixels in vertical runs at least 7 rows tall. For example,
            // a stroke 3 rows thick vanishes, while a column 10 rows tall survives.
            HOperatorSet.OpeningRectangle1(ho_Region, out ho_Region1, 1, 7);
            ho_Region2.Dispose();
            // Region2 is what the opening removed: the parts of the input less than 7 rows tall.
            HOperatorSet.Difference(ho_Region, ho_Region1, out ho_Region2);
            ho_Region3.Dispose();
            // The 1x41 closing bridges vertical gaps of up to 40 rows between stacked fragments.
            // The following 1x31 opening then keeps only stacks at least 31 rows tall. Region3 is
            // read only by Connection further down.
            HOperatorSet.ClosingRectangle1(ho_Region2, out ho_Region3, 1, 41);
            {
            // The result goes into a temporary, so the old Region3 is released only after the
            // operator has finished reading it.
            HObject ExpTmpOutVar_0;
            HOperatorSet.OpeningRectangle1(ho_Region3, out ExpTmpOutVar_0, 1, 31);
            ho_Region3.Dispose();
            ho_Region3 = ExpTmpOutVar_0;
            }
            ho_Region4.Dispose();
            // Same operands as Region2, so Region4 holds the same pixels as a separate object.
            HOperatorSet.Difference(ho_Region, ho_Region1, out ho_Region4);
            ho_RegionClosing.Dispose();
            // Joins horizontal gaps of up to 9 columns. The 10x1 opening then drops runs narrower
            // than 10 columns, giving RegionOpening1.
            HOperatorSet.ClosingRectangle1(ho_Region4, out ho_RegionClosing, 10, 1);
            ho_RegionOpening1.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing, out ho_RegionOpening1, 
                10, 1);
            ho_RegionClosing1.Dispose();
            // Bridges vertical gaps in RegionOpening1 and keeps stacks at least 10 rows tall. The
            // intersection below removes the bridging pixels again, so only original
            // RegionOpening1 pixels remain. The result is the first output term.
            HOperatorSet.ClosingRectangle1(ho_RegionOpening1, out ho_RegionClosing1, 
                1, 31);
            ho_RegionOpening2.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing1, out ho_RegionOpening2, 
                1, 10);
            ho_RegionIntersection.Dispose();
            HOperatorSet.Intersection(ho_RegionOpening2, ho_RegionOpening1, out ho_RegionIntersection
                );
            ho_RegionClosing2.Dispose();
            // A wider 51x1 closing joins gaps of up to 50 columns before the 10x1 opening.
            // RegionOpening is used only as a mask further down.
            HOperatorSet.ClosingRectangle1(ho_Region4, out ho_RegionClosing2, 51, 1);
            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing2, out ho_RegionOpening, 
                10, 1);
            ho_RegionClosing4.Dispose();
            // A horizontal closing minus the input leaves the horizontal gaps of up to 50 columns
            // that have region pixels on both sides.
            HOperatorSet.ClosingRectangle1(ho_Region, out ho_RegionClosing4, 51, 1);
            ho_RegionDifference.Dispose();
            HOperatorSet.Difference(ho_RegionClosing4, ho_Region, out ho_RegionDifference
                );
            ho_RegionOpening3.Dispose();
            // The 10x10 opening keeps only gaps large enough to hold a 10x10 square, so small
            // notches are dropped.
            HOperatorSet.OpeningRectangle1(ho_RegionDifference, out ho_RegionOpening3, 
                10, 10);
            ho_RegionDilation.Dispose();
            // Growing each gap by 10 columns on each side and then subtracting the gap leaves two
            // flanking strips. For example, a gap over columns 100–140 gives strips over 90–99 and
            // 141–150.
            HOperatorSet.DilationRectangle1(ho_RegionOpening3, out ho_RegionDilation, 
                21, 1);
            ho_RegionDifference1.Dispose();
            HOperatorSet.Difference(ho_RegionDilation, ho_RegionOpening3, out ho_RegionDifference1
                );
            ho_RegionIntersection1.Dispose();
            // Limits those strips to the horizontally closed thin parts, which keeps the material
            // just beside each large gap.
            HOperatorSet.Intersection(ho_RegionDifference1, ho_RegionOpening, out ho_RegionIntersection1
                );
            ho_RegionClosing5.Dispose();
            // This is the same vertical bridge-and-filter as the one on RegionOpening1. The
            // intersection that follows keeps only pixels of RegionIntersection1.
            HOperatorSet.ClosingRectangle1(ho_RegionIntersection1, out ho_RegionClosing5, 
                1, 31);
            ho_RegionOpening4.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing5, out ho_RegionOpening4, 
                1, 10);
            ho_RegionIntersection2.Dispose();
            HOperatorSet.Intersection(ho_RegionOpening4, ho_RegionIntersection1, out ho_RegionIntersection2
                );
            {
            HObject ExpTmpOutVar_0;
            // A final 31x1 closing joins pieces up to 30 columns apart. RegionIntersection2
            // becomes the second output term.
            HOperatorSet.ClosingRectangle1(ho_RegionIntersection2, out ExpTmpOutVar_0, 
                31, 1);
            ho_RegionIntersection2.Dispose();
            ho_RegionIntersection2 = ExpTmpOutVar_0;
            }
            ho_RegionOpening5.Dispose();
            // Keeps solid areas that can hold a 7x7 square.
            HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening5, 7, 7);
            ho_RegionDilation4.Dispose();
            // Dilating by 21x3 extends those areas by 10 columns left and right and 1 row up and
            // down. Intersecting with the input then keeps the original pixels inside that band.
            HOperatorSet.DilationRectangle1(ho_RegionOpening5, out ho_RegionDilation4, 
                21, 3);
            ho_RegionIntersection3.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation4, ho_Region, out ho_RegionIntersection3
                );
            ho_RegionOpening6.Dispose();
            // Subtracting the 1x7 opening from the band leaves only its short-height pixels, which
            // sit next to the solid areas.
            HOperatorSet.OpeningRectangle1(ho_RegionIntersection3, out ho_RegionOpening6, 
                1, 7);
            ho_RegionDifference3.Dispose();
            HOperatorSet.Difference(ho_RegionIntersection3, ho_RegionOpening6, out ho_RegionDifference3
                );
            {
            HObject ExpTmpOutVar_0;
            // The 3x1 opening removes horizontal runs narrower than 3 columns.
            HOperatorSet.OpeningRectangle1(ho_RegionDifference3, out ExpTmpOutVar_0, 
                3, 1);
            ho_RegionDifference3.Dispose();
            ho_RegionDifference3 = ExpTmpOutVar_0;
            }
            ho_RegionClosing7.Dispose();
            // Joins gaps of up to 50 columns and keeps runs at least 21 columns wide.
            // RegionOpening7 is the third output term.
            HOperatorSet.ClosingRectangle1(ho_RegionDifference3, out ho_RegionClosing7, 
                51, 1);
            ho_RegionOpening7.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing7, out ho_RegionOpening7, 
                21, 1);
            ho_ConnectedRegions1.Dispose();
            // Splits Region3 into connected components. The select step keeps those with a
            // bounding-box height from 60 to 99999, and Union1 merges the survivors back into one
            // region.
            HOperatorSet.Connection(ho_Region3, out ho_ConnectedRegions1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_RegionFeatures.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions1, out ho_RegionFeatures, "height", 
                    "and", 60, 99999);
            }
            ho_RegionUnion.Dispose();
            HOperatorSet.Union1(ho_RegionFeatures, out ho_RegionUnion);
            ho_RegionDilation1.Dispose();
            // RegionDilation1 first holds a 31x1 horizontal closing of Region2. The 1x3 dilation
            // then adds one row above and below.
            HOperatorSet.ClosingRectangle1(ho_Region2, out ho_RegionDilation1, 
                31, 1);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.DilationRectangle1(ho_RegionDilation1, out ExpTmpOutVar_0, 
                1, 3);
            ho_RegionDilation1.Dispose();
            ho_RegionDilation1 = ExpTmpOutVar_0;
            }
            ho_RegionOpening8.Dispose();
            // An 11x1 opening followed by an 11x1 dilation drops runs narrower than 11 columns and
            // widens what remains by 5 columns on each side, giving a band around the long thin
            // parts.
            HOperatorSet.OpeningRectangle1(ho_RegionDilation1, out ho_RegionOpening8, 
                11, 1);
            ho_RegionDilation2.Dispose();
            HOperatorSet.DilationRectangle1(ho_RegionOpening8, out ho_RegionDilation2, 
                11, 1);
            ho_RegionIntersection4.Dispose();
            // RegionIntersection4 is the part of the tall components inside that band. The
            // difference below is the part lying outside it.
            HOperatorSet.Intersection(ho_RegionDilation2, ho_RegionUnion, out ho_RegionIntersection4
                );
            ho_RegionDifference2.Dispose();
            HOperatorSet.Difference(ho_RegionUnion, ho_RegionDilation2, out ho_RegionDifference2
                );
            ho_ConnectedRegions2.Dispose();
            // Among the outside pieces, only components at least 7 rows tall are kept and merged.
            HOperatorSet.Connection(ho_RegionDifference2, out ho_ConnectedRegions2);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_RegionFeatures1.Dispose();
                HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_RegionFeatures1, 
                    "height", "and", 7, 9999);
            }
            ho_RegionUnion1.Dispose();
            HOperatorSet.Union1(ho_RegionFeatures1, out ho_RegionUnion1);
            ho_RegionDilation3.Dispose();
            // The 1x9 dilation extends those pieces 4 rows up and down so they can reach into the
            // band. The intersection then keeps only band pixels of the tall components that are
            // vertically close to such a piece.
            HOperatorSet.DilationRectangle1(ho_RegionUnion1, out ho_RegionDilation3, 
                1, 9);
            ho_RegionIntersection5.Dispose();
            HOperatorSet.Intersection(ho_RegionDilation3, ho_RegionIntersection4, out ho_RegionIntersection5
                );
            ho_RegionClosing3.Dispose();
            // ho_RegionClosing3 serves here as scratch. A 31x1 closing followed by a 10x1 opening
            // gives RegionOpening9, the fourth output term, and the output is replaced below.
            HOperatorSet.ClosingRectangle1(ho_RegionIntersection5, out ho_RegionClosing3, 
                31, 1);
            ho_RegionOpening9.Dispose();
            HOperatorSet.OpeningRectangle1(ho_RegionClosing3, out ho_RegionOpening9, 
                10, 1);
            {
            HObject ExpTmpOutVar_0;
            // Merges the fourth and first terms.
            HOperatorSet.Union2(ho_RegionOpening9, ho_RegionIntersection, out ExpTmpOutVar_0
                );
            ho_RegionOpening9.Dispose();
            ho_RegionOpening9 = ExpTmpOutVar_0;
            }
            // The output is rebuilt from the accumulated union plus the second term. The third
            // term is added next, which produces its final value.
            ho_RegionClosing3.Dispose();
            HOperatorSet.Union2(ho_RegionOpening9, ho_RegionIntersection2, out ho_RegionClosing3);
            {
            HObject ExpTmpOutVar_0;
            HOperatorSet.Union2(ho_RegionClosing3, ho_RegionOpening7, out ExpTmpOutVar_0
                );
            ho_RegionClosing3.Dispose();
            ho_RegionClosing3 = ExpTmpOutVar_0;
            }
            
            // Every local is released. The output is left alone because the caller owns it.
            ho_Region1.Dispose();
            ho_Region2.Dispose();
            ho_Region3.Dispose();
            ho_Region4.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionClosing4.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionClosing5.Dispose();
            ho_RegionOpening4.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_RegionOpening5.Dispose();
            ho_RegionDilation4.Dispose();
            ho_RegionIntersection3.Dispose();
            ho_RegionOpening6.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionClosing7.Dispose();
            ho_RegionOpening7.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_RegionFeatures.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionOpening8.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionIntersection4.Dispose();
            ho_RegionDifference2.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_RegionFeatures1.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionIntersection5.Dispose();
            ho_RegionOpening9.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Releases the locals and rethrows the caught exception, so any HALCON failure reaches
            // the caller.
            ho_Region1.Dispose();
            ho_Region2.Dispose();
            ho_Region3.Dispose();
            ho_Region4.Dispose();
            ho_RegionClosing.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionClosing1.Dispose();
            ho_RegionOpening2.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionClosing2.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegionClosing4.Dispose();
            ho_RegionDifference.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionDifference1.Dispose();
            ho_RegionIntersection1.Dispose();
            ho_RegionClosing5.Dispose();
            ho_RegionOpening4.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_RegionOpening5.Dispose();
            ho_RegionDilation4.Dispose();
            ho_RegionIntersection3.Dispose();
            ho_RegionOpening6.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionClosing7.Dispose();
            ho_RegionOpening7.Dispose();
            ho_ConnectedRegions1.Dispose();
            ho_RegionFeatures.Dispose();
            ho_RegionUnion.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionOpening8.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionIntersection4.Dispose();
            ho_RegionDifference2.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_RegionFeatures1.Dispose();
            ho_RegionUnion1.Dispose();
            ho_RegionDilation3.Dispose();
            ho_RegionIntersection5.Dispose();
            ho_RegionOpening9.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// Each element is appended as its "X"-formatted string. After the fourth element of each group
    /// of eight an underscore is added, and after the eighth the 1-based block number is added
    /// between hyphens. For example, the flags 1,0,1,1,0,0,0,1 give "1011_0001-1-". A trailing
    /// partial group gets no block marker.
    /// </summary>
    public void write_string_detectflag(
        HTuple hv_DetectFlag1, out HTuple hv_ShowStr)
    {



        // Local control variables 

        HTuple hv_Str = new HTuple(), hv_i = new HTuple();
        HTuple hv_j = new HTuple(), hv_Block = new HTuple();
        // Initialize local and output iconic variables 
        hv_ShowStr = new HTuple();
        try
        {

            hv_ShowStr.Dispose();
            // The string is reset before appending, so repeated calls do not accumulate text.
            hv_ShowStr = "";
            hv_Str.Dispose();
            // The "X" format renders each element as uppercase hexadecimal, giving one string per
            // element at the same index. Values of 16 or more produce several characters.
            HOperatorSet.TupleString(hv_DetectFlag1, "X", out hv_Str);
            // An empty input tuple gives a bound of -1, so the loop is skipped and the result
            // keeps its initial value.
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_DetectFlag1.TupleLength()
                )) - 1); hv_i = (int)hv_i + 1)
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                    HTuple 
                    ExpTmpLocalVar_ShowStr = hv_ShowStr + (hv_Str.TupleSelect(
                        hv_i));
                    hv_ShowStr.Dispose();
                    hv_ShowStr = ExpTmpLocalVar_ShowStr;
                    }
                }
                hv_j.Dispose();
                // j is the element's position within its group of eight, from 0 to 7.
                HOperatorSet.TupleMod(hv_i, 8, out hv_j);
                // At position 3 the underscore is appended. The continue skips the block-marker
                // test, which could not match there anyway.
                if ((int)(new HTuple(hv_j.TupleEqual(3))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                        HTuple 
                        ExpTmpLocalVar_ShowStr = hv_ShowStr + "_";
                        hv_ShowStr.Dispose();
                        hv_ShowStr = ExpTmpLocalVar_ShowStr;
                        }
                    }
                    continue;
                }
                if ((int)(new HTuple(hv_j.TupleEqual(7))) != 0)
                {
                    hv_Block.Dispose();
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        // Both operands are integers, so the division truncates. For example, i=7
                        // gives 0+1=1 and i=15 gives 2.
                        hv_Block = hv_i / 8 + 1;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        {
                        HTuple 
                        ExpTmpLocalVar_ShowStr = hv_ShowStr + "-" + hv_Block+"-";
                        hv_ShowStr.Dispose();
                        hv_ShowStr = ExpTmpLocalVar_ShowStr;
                        }
                    }
                }
            }

            // Releases the working tuples. hv_ShowStr is the output and stays with the caller.
            hv_Str.Dispose();
            hv_i.Dispose();
            hv_j.Dispose();
            hv_Block.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Releases the working tuples and passes the HALCON error on unchanged.
            hv_Str.Dispose();
            hv_i.Dispose();
            hv_j.Dispose();
            hv_Block.Dispose();

            throw HDevExpDefaultException;
        }
    }


}
