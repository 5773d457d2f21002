/*
 * Finds paired cross and circle mark centres inside red marks next to an electrode region and
 * returns them as four index-aligned coordinate tuples. Bright pixels of the red-mark image, with
 * the widened electrode area removed, form the red mask. The connected parts of the mark region
 * are split at the midpoint of their centre columns, and up to two parts are taken from each side.
 * For each kept part, a plus-shaped red core away from bright gray pixels gives the cross, and the
 * red remainder around it gives the circle. Both centres are gray-weighted in the 1x1 image, and a
 * part with no result contributes zeros.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// The outputs are always assigned. With fewer than four mark parts each output is the scalar
    /// 0. Otherwise each output holds one entry per kept part, in the order left-side parts then
    /// right-side parts, so entry i of all four tuples describes the same mark.
    /// </summary>
    public void MarkPointsPos(HObject ho_ImaGrRedMark, HObject ho_RegionMark,
        HObject ho_ImaGr_1x1, HObject ho_RegionDJ, out HTuple hv_RowCross, out HTuple hv_ColCross,
        out HTuple hv_RowCircle, out HTuple hv_ColCircle)
    {

        // Local iconic variables 

        HObject ho_RegionRED, ho_ConnectedRegions2;
        HObject ho_ConnectedRegions;
        HObject ho_SelectedRegions = null, ho_SelectedRegions1 = null;
        HObject ho_RegionBright = null, ho_RegionOpening = null;
        HObject ho_RegDilation = null, ho_RegionArticle = null;
        HObject ho_RegionOpening1 = null, ho_RegionOpening2 = null;
        HObject ho_Region = null;
        HObject ho_RegionDifference2 = null, ho_RegionDilation = null;
        HObject ho_RegionIntersection = null;
        HObject ho_RegionDilation1 = null, ho_RegionIntersection2 = null;
        HObject ho_RegionDifference3 = null, ho_RegionOpening3 = null;
        HObject ho_RegionDilation2 = null, ho_RegionIntersection3 = null;

        // Local copy input parameter variables 

        HObject ho_RegionDJ_COPY_INP_TMP;
        // Dilating a copy leaves the caller's electrode region unchanged; the copy is the one
        // disposed on every exit path.
        ho_RegionDJ_COPY_INP_TMP = new HObject(ho_RegionDJ);

        // Local control variables 

        HTuple hv_Number = new HTuple();
        HTuple hv_Index = new HTuple(), hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
        HTuple hv_Area1 = new HTuple();
        HTuple hv_Row3 = new HTuple(), hv_Column3 = new HTuple();
        HTuple hv_Length = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_RegionRED);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions2);
        HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions);
        HOperatorSet.GenEmptyObj(out ho_SelectedRegions1);
        HOperatorSet.GenEmptyObj(out ho_RegionBright);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening);
        HOperatorSet.GenEmptyObj(out ho_RegDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionArticle);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening1);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening2);
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference2);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation1);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection2);
        HOperatorSet.GenEmptyObj(out ho_RegionDifference3);
        HOperatorSet.GenEmptyObj(out ho_RegionOpening3);
        HOperatorSet.GenEmptyObj(out ho_RegionDilation2);
        HOperatorSet.GenEmptyObj(out ho_RegionIntersection3);
        hv_RowCross = new HTuple();
        hv_ColCross = new HTuple();
        hv_RowCircle = new HTuple();
        hv_ColCircle = new HTuple();
        try
        {
            //函数参数列表解释
            //ho_ImaGrRedMark：红色标记图像
            //ho_RegionMark：标点附近的区域
            //ho_ImaGr_1x1：输入图像
            //ho_RegionDJ：电极的区域


            //***
            //寻找所有标点, 图像提取红色
            //***
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_RegionRED.Dispose();
                // Pixels of the red-mark image with gray value 143 to 255 are taken as red.
                HOperatorSet.Threshold(ho_ImaGrRedMark, out ho_RegionRED, 143, 255);
            }
            {
                HObject ExpTmpOutVar_0;
                // Growing the electrode region by an 11 by 11 rectangle also drops red pixels just
                // beside the electrode edge when it is subtracted, not only pixels on it.
                HOperatorSet.DilationRectangle1(ho_RegionDJ_COPY_INP_TMP, out ExpTmpOutVar_0,
                    11, 11);
                ho_RegionDJ_COPY_INP_TMP.Dispose();
                ho_RegionDJ_COPY_INP_TMP = ExpTmpOutVar_0;
            }
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.Difference(ho_RegionRED, ho_RegionDJ_COPY_INP_TMP, out ExpTmpOutVar_0
                    );
                ho_RegionRED.Dispose();
                ho_RegionRED = ExpTmpOutVar_0;
            }
            ho_ConnectedRegions2.Dispose();
            // Each connected part of the mark-surrounding region becomes one candidate mark, and
            // its count decides whether the search runs at all.
            HOperatorSet.Connection(ho_RegionMark, out ho_ConnectedRegions2);
            hv_Number.Dispose();
            HOperatorSet.CountObj(ho_ConnectedRegions2, out hv_Number);
            // Fewer than four parts, for example three, ends the search early with all four
            // outputs set to the scalar 0 instead of empty tuples.
            if ((int)(new HTuple(hv_Number.TupleLess(4))) != 0)
            {
                hv_RowCross.Dispose();
                hv_RowCross = 0;
                hv_ColCross.Dispose();
                hv_ColCross = 0;
                hv_RowCircle.Dispose();
                hv_RowCircle = 0;
                hv_ColCircle.Dispose();
                hv_ColCircle = 0;

                ho_RegionDJ_COPY_INP_TMP.Dispose();
                ho_RegionRED.Dispose();
                ho_ConnectedRegions2.Dispose();
                ho_ConnectedRegions.Dispose();
                ho_SelectedRegions.Dispose();
                ho_SelectedRegions1.Dispose();
                ho_RegionBright.Dispose();
                ho_RegionOpening.Dispose();
                ho_RegDilation.Dispose();
                ho_RegionArticle.Dispose();
                ho_RegionOpening1.Dispose();
                ho_RegionOpening2.Dispose();
                ho_Region.Dispose();
                ho_RegionDifference2.Dispose();
                ho_RegionDilation.Dispose();
                ho_RegionIntersection.Dispose();
                ho_RegionDilation1.Dispose();
                ho_RegionIntersection2.Dispose();
                ho_RegionDifference3.Dispose();
                ho_RegionOpening3.Dispose();
                ho_RegionDilation2.Dispose();
                ho_RegionIntersection3.Dispose();

                hv_Number.Dispose();
                hv_Index.Dispose();
                hv_Row1.Dispose();
                hv_Column1.Dispose();
                hv_Area1.Dispose();
                hv_Row3.Dispose();
                hv_Column3.Dispose();
                hv_Length.Dispose();
                return;
            }
            ho_ConnectedRegions.Dispose();
            // The collection is reset to an empty object so that the following ConcatObj calls
            // build it from the chosen parts only.
            HOperatorSet.GenEmptyObj(out ho_ConnectedRegions);
            hv_Area1.Dispose(); hv_Row3.Dispose(); hv_Column3.Dispose();
            // Only the centre columns are used next: the midpoint of their smallest and largest
            // values splits the parts into a left and a right group.
            HOperatorSet.AreaCenter(ho_ConnectedRegions2, out hv_Area1, out hv_Row3,
                out hv_Column3);

            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_SelectedRegions.Dispose();
                // Worked example: centre columns 800, 820, 4000 and 4020 give a midpoint of 0.5 ×
                // (4020 + 800) = 2410. This call keeps the parts whose column lies in 0 to 2410,
                // which are the two at 800 and 820.
                HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_SelectedRegions, "column",
                    "and", 0, 0.5 * (hv_Column3.TupleMax() + hv_Column3.TupleMin()));
            }
            ho_SelectedRegions1.Dispose();
            // SelectObj is 1-based, so indices 1 and 2 take the first two parts of the left group
            // in the order SelectShape returned them.
            HOperatorSet.SelectObj(ho_SelectedRegions, out ho_SelectedRegions1, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_ConnectedRegions, ho_SelectedRegions1, out ExpTmpOutVar_0
                    );
                ho_ConnectedRegions.Dispose();
                ho_ConnectedRegions = ExpTmpOutVar_0;
            }
            ho_SelectedRegions1.Dispose();
            HOperatorSet.SelectObj(ho_SelectedRegions, out ho_SelectedRegions1, 2);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_ConnectedRegions, ho_SelectedRegions1, out ExpTmpOutVar_0
                    );
                ho_ConnectedRegions.Dispose();
                ho_ConnectedRegions = ExpTmpOutVar_0;
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_SelectedRegions.Dispose();
                // The same midpoint is the lower bound here, with 5120 as the upper bound, so in
                // the example the parts at 4000 and 4020 form the right group.
                HOperatorSet.SelectShape(ho_ConnectedRegions2, out ho_SelectedRegions, "column",
                    "and", 0.5 * (hv_Column3.TupleMax() + hv_Column3.TupleMin()), 5120);
            }
            ho_SelectedRegions1.Dispose();
            HOperatorSet.SelectObj(ho_SelectedRegions, out ho_SelectedRegions1, 1);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_ConnectedRegions, ho_SelectedRegions1, out ExpTmpOutVar_0
                    );
                ho_ConnectedRegions.Dispose();
                ho_ConnectedRegions = ExpTmpOutVar_0;
            }
            ho_SelectedRegions1.Dispose();
            HOperatorSet.SelectObj(ho_SelectedRegions, out ho_SelectedRegions1, 2);
            {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_ConnectedRegions, ho_SelectedRegions1, out ExpTmpOutVar_0
                    );
                ho_ConnectedRegions.Dispose();
                ho_ConnectedRegions = ExpTmpOutVar_0;
            }

            hv_Length.Dispose();
            // The loop bound is counted from the at most four marks collected above, not from
            // every mark part.
            HOperatorSet.CountObj(ho_ConnectedRegions, out hv_Length);
            //*************
            //灰色提取前额标点
            //**************
            ho_RegionBright.Dispose();
            // Gray pixels of 100 or more in the 1x1 image are treated as bright.
            HOperatorSet.Threshold(ho_ImaGr_1x1, out ho_RegionBright, 100, 255);
            ho_RegionIntersection.Dispose();
            // Limiting the bright pixels to the chosen mark parts and removing the widened
            // electrode area keeps only bright spots inside the marks.
            HOperatorSet.Intersection(ho_RegionBright, ho_ConnectedRegions,
                out ho_RegionIntersection);

            ho_RegionDifference2.Dispose();
            HOperatorSet.Difference(ho_RegionIntersection, ho_RegionDJ_COPY_INP_TMP, out ho_RegionDifference2
                );

            ho_RegDilation.Dispose();
            // Closing with radius 2.5 joins nearby bright fragments, and the opening with radius 2
            // then removes specks too small to contain a disc of that radius.
            HOperatorSet.ClosingCircle(ho_RegionDifference2, out ho_RegDilation, 2.50);

            ho_RegionOpening.Dispose();
            HOperatorSet.OpeningCircle(ho_RegDilation, out ho_RegionOpening, 2);
            ho_RegionDilation2.Dispose();

            // The cleaned bright area is grown by 4.5 once, before the loop, and every mark
            // iteration subtracts this same region from its cross candidate.
            HOperatorSet.DilationCircle(ho_RegionOpening, out ho_RegionDilation2, 4.5);

            hv_RowCross.Dispose();
            // The outputs are reset to empty tuples so that each loop pass can append exactly one
            // value per output.
            hv_RowCross = new HTuple();
            hv_ColCross.Dispose();
            hv_ColCross = new HTuple();
            hv_RowCircle.Dispose();
            hv_RowCircle = new HTuple();
            hv_ColCircle.Dispose();
            hv_ColCircle = new HTuple();

            HTuple end_val132 = hv_Length;
            HTuple step_val132 = 1;
            // Index runs from 1 up to and including the number of collected parts, matching the
            // 1-based SelectObj below.
            for (hv_Index = 1; hv_Index.Continue(end_val132, step_val132); hv_Index = hv_Index.TupleAdd(step_val132))
            {
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_RegionArticle.Dispose();
                    HOperatorSet.SelectObj(ho_ConnectedRegions, out ho_RegionArticle, hv_Index);
                }
                ho_Region.Dispose();
                // Region is the red part of the current mark, already without the widened
                // electrode, and it is the basis for both the cross and the circle search.
                HOperatorSet.Intersection(ho_RegionArticle, ho_RegionRED, out ho_Region
                    );
                ho_RegionOpening1.Dispose();
                // The 7 by 1 opening keeps only horizontal red runs at least 7 pixels wide, and
                // the 1 by 7 opening keeps only vertical runs at least 7 pixels tall.
                HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening1, 7, 1);
                ho_RegionOpening2.Dispose();
                HOperatorSet.OpeningRectangle1(ho_Region, out ho_RegionOpening2, 1, 7);
                ho_RegionIntersection3.Dispose();
                // Pixels that lie on both a horizontal and a vertical run form the crossing point
                // of a plus-shaped stroke.
                HOperatorSet.Intersection(ho_RegionOpening1, ho_RegionOpening2, out ho_RegionIntersection3
                    );

                ho_RegionDifference3.Dispose();
                // Removing the grown bright area drops crossing candidates that touch bright
                // spots.
                HOperatorSet.Difference(ho_RegionIntersection3, ho_RegionDilation2, out ho_RegionDifference3
                    );
                ho_RegionOpening3.Dispose();
                // The crossing core is grown by 6.5 so that the cross arms near it fall inside the
                // result.
                HOperatorSet.DilationCircle(ho_RegionDifference3, out ho_RegionOpening3, 6.5);

                ho_RegionIntersection2.Dispose();
                // Intersecting with the red region trims the grown core back to actual red pixels,
                // giving the cross region.
                HOperatorSet.Intersection(ho_RegionOpening3, ho_Region, out ho_RegionIntersection2
                    );

                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Area1.Dispose();
                // AreaCenterGray weights each pixel by its gray value in the 1x1 image, so the
                // cross centre leans toward brighter pixels instead of being a plain geometric
                // centroid.
                HOperatorSet.AreaCenterGray(ho_RegionIntersection2, ho_ImaGr_1x1, out hv_Area1,
                    out hv_Row1, out hv_Column1);
                // When no centre comes back, 0 is used, so this mark still appends one row and one
                // column and the output tuples stay aligned by index.
                if ((int)(new HTuple(((new HTuple(hv_Row1.TupleLength())).TupleEqual(0)))) != 0)
                {
                    hv_Row1.Dispose();
                    hv_Row1 = 0;
                    hv_Column1.Dispose();
                    hv_Column1 = 0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        // Appending keeps the order of the collected parts, so RowCross[i] and
                        // ColCross[i] belong to the i-th part.
                        HTuple
                          ExpTmpLocalVar_RowCross = hv_RowCross.TupleConcat(hv_Row1);
                        hv_RowCross.Dispose();
                        hv_RowCross = ExpTmpLocalVar_RowCross;
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        HTuple
                          ExpTmpLocalVar_ColCross = hv_ColCross.TupleConcat(hv_Column1);
                        hv_ColCross.Dispose();
                        hv_ColCross = ExpTmpLocalVar_ColCross;
                    }
                }



                ho_RegionDilation1.Dispose();
                // Growing the cross region by 6.5 and removing it from the red region leaves the
                // red pixels that are not part of the cross, which is where the circle is looked
                // for.
                HOperatorSet.DilationCircle(ho_RegionIntersection2, out ho_RegionDilation1, 6.5);
                ho_RegionDifference2.Dispose();
                HOperatorSet.Difference(ho_Region, ho_RegionDilation1, out ho_RegionDifference2
                    );

                ho_RegionOpening.Dispose();
                // An opening with radius 1.5 removes thin slivers left around the cut-out cross.
                HOperatorSet.OpeningCircle(ho_RegionDifference2, out ho_RegionOpening, 1.5);
                ho_RegionDilation.Dispose();
                // Growing by 2.5 and intersecting with the unopened remainder restores edge pixels
                // the opening shaved off, but only where red pixels exist.
                HOperatorSet.DilationCircle(ho_RegionOpening, out ho_RegionDilation, 2.5);

                ho_RegionIntersection.Dispose();
                HOperatorSet.Intersection(ho_RegionDilation, ho_RegionDifference2, out ho_RegionIntersection
                    );
                hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Area1.Dispose();
                // As for the cross, the circle centre is gray-weighted, and an empty result falls
                // back to 0 so that the circle tuples match the cross tuples entry for entry.
                HOperatorSet.AreaCenterGray(ho_RegionIntersection, ho_ImaGr_1x1, out hv_Area1,
                    out hv_Row1, out hv_Column1);
                if ((int)(new HTuple(((new HTuple(hv_Row1.TupleLength())).TupleEqual(0)))) != 0)
                {
                    hv_Row1.Dispose();
                    hv_Row1 = 0;
                    hv_Column1.Dispose();
                    hv_Column1 = 0;
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        HTuple
                          ExpTmpLocalVar_RowCircle = hv_RowCircle.TupleConcat(hv_Row1);
                        hv_RowCircle.Dispose();
                        hv_RowCircle = ExpTmpLocalVar_RowCircle;
                    }
                }
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    {
                        HTuple
                          ExpTmpLocalVar_ColCircle = hv_ColCircle.TupleConcat(hv_Column1);
                        hv_ColCircle.Dispose();
                        hv_ColCircle = ExpTmpLocalVar_ColCircle;
                    }
                }
            }

            // All locals are released here because HALCON objects and tuples hold unmanaged
            // memory; the outputs are not disposed, since they belong to the caller.
            ho_RegionDJ_COPY_INP_TMP.Dispose();
            ho_RegionRED.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegDilation.Dispose();
            ho_RegionArticle.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionOpening2.Dispose();
            ho_Region.Dispose();
            ho_RegionDifference2.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionIntersection3.Dispose();

            hv_Number.Dispose();
            hv_Index.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Area1.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Length.Dispose();

        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error every local is released before the exception is passed on, so a
            // failing operator does not leak the intermediate regions.
            ho_RegionDJ_COPY_INP_TMP.Dispose();
            ho_RegionRED.Dispose();
            ho_ConnectedRegions2.Dispose();
            ho_ConnectedRegions.Dispose();
            ho_SelectedRegions.Dispose();
            ho_SelectedRegions1.Dispose();
            ho_RegionBright.Dispose();
            ho_RegionOpening.Dispose();
            ho_RegDilation.Dispose();
            ho_RegionArticle.Dispose();
            ho_RegionOpening1.Dispose();
            ho_RegionOpening2.Dispose();
            ho_Region.Dispose();
            ho_RegionDifference2.Dispose();
            ho_RegionDilation.Dispose();
            ho_RegionIntersection.Dispose();
            ho_RegionDilation1.Dispose();
            ho_RegionIntersection2.Dispose();
            ho_RegionDifference3.Dispose();
            ho_RegionOpening3.Dispose();
            ho_RegionDilation2.Dispose();
            ho_RegionIntersection3.Dispose();

            hv_Number.Dispose();
            hv_Index.Dispose();
            hv_Row1.Dispose();
            hv_Column1.Dispose();
            hv_Area1.Dispose();
            hv_Row3.Dispose();
            hv_Column3.Dispose();
            hv_Length.Dispose();

            // The outputs may have been partly filled before the error, so the caller gets the
            // exception and no usable coordinates.
            throw HDevExpDefaultException;
        }
    }
}
