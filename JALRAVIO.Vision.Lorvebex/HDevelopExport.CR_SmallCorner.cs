/*
 * Builds one region from four thin bands, each slid sideways to where the mean gray along it
 * changes most, and separately creates a slash-separated directory path level by level. For each
 * of four indices, CR_SmallCorner places a thin rotated probe at the given row, column and angle.
 * It steps the probe horizontally through offsets from 8 to MeanDiameter+10 and samples the mean
 * gray of its overlap with RegionOpening at each step. It then keeps the offset just before the
 * largest jump. create_dir does not depend on CR_SmallCorner and makes each missing path prefix in
 * order, parents first.
 */
using HalconDotNet;

public partial class HDevelopExport
{
    /// <summary>
    /// RowInter, ColInter, Anlge and MoveOrder must each hold at least four elements because
    /// indices 0 to 3 are selected. ho_SlideRegion returns the union of the four shifted bands, and
    /// the caller owns it.
    /// </summary>
    public void CR_SmallCorner (HObject ho_RegionOpening, HObject ho_i_GrayImage4, 
        out HObject ho_SlideRegion, HTuple hv_MeanDiameter, HTuple hv_RowInter, HTuple hv_ColInter, 
        HTuple hv_Anlge, HTuple hv_MoveOrder)
    {
        // Initialize local and output iconic variables 
        HObject pink_squares, hull_operator, morph_union;
        HTuple locations_of_gray_values = new HTuple(), offset = new HTuple();
        HTuple grayval = new HTuple(), send_mean_gray = new HTuple();
        HTuple sd = new HTuple(), sd_ind0 = new HTuple(), kk = new HTuple();
        HOperatorSet.GenEmptyObj(out ho_SlideRegion);
        HOperatorSet.GenEmptyObj(out pink_squares);
        HOperatorSet.GenEmptyObj(out hull_operator);
        HOperatorSet.GenEmptyObj(out morph_union);
        try
        {
            ho_SlideRegion.Dispose();
            HOperatorSet.GenEmptyObj(out ho_SlideRegion);

            for (int i = 0; i <= 3; i++)
            {
                using(new HalconDotNet.HDevDisposeHelper())
                {
                    pink_squares.Dispose();
                    // Half-length 100 and half-width 0.1 make this rectangle effectively a line
                    // segment about 200 pixels long along Anlge[i], used as a sampling probe.
                    HOperatorSet.GenRectangle2(out pink_squares, hv_RowInter.TupleSelect(
                        (new HTuple(i))), hv_ColInter.TupleSelect((new HTuple(i))), hv_Anlge.TupleSelect(
                        (new HTuple(i))), 100, 0.1);
                }

                // Cleared for each i so every probe gets its own profile, with one mean gray value
                // per offset.
                locations_of_gray_values.Dispose();
                locations_of_gray_values = new HTuple();
                HTuple offset_end = hv_MeanDiameter + 10;
                HTuple offset_step = 1;
                // Offset runs 8, 9, … up to MeanDiameter+10 inclusive, so MeanDiameter 20 gives 23
                // samples. MoveRegion shifts only the column, and MoveOrder[i] multiplies the
                // shift, so its sign sets the direction.
                for (offset = 8; offset.Continue(offset_end, offset_step); offset = offset.TupleAdd(offset_step))
                {
                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        hull_operator.Dispose();
                        HOperatorSet.MoveRegion(pink_squares, out hull_operator, 0, hv_MoveOrder.TupleSelect(
                            (new HTuple(i))) * offset);
                    }

                    morph_union.Dispose();
                    // Only the part of the probe inside RegionOpening is measured, so the profile
                    // reflects gray values within that region.
                    HOperatorSet.Intersection(ho_RegionOpening, hull_operator, out morph_union);
                    grayval.Dispose();
                    send_mean_gray.Dispose();
                    HOperatorSet.Intensity(morph_union, ho_i_GrayImage4, out grayval, out send_mean_gray);
                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_locations = locations_of_gray_values.TupleConcat(
                            grayval);
                        locations_of_gray_values.Dispose();
                        locations_of_gray_values = ExpTmpLocalVar_locations;
                    }
                }

                // Differences need more than three samples. Otherwise sd_ind0 is set to -1 to
                // force the MeanDiameter fallback below.
                if ((int)(new HTuple((new HTuple(locations_of_gray_values.TupleLength()
                    )).TupleGreater(3))) != 0)
                {
                    sd.Dispose();
                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        // sd[j] = g[j+1] - g[j], the change in mean gray between offsets 8+j and
                        // 9+j. The absolute value is taken next.
                        sd = locations_of_gray_values.TupleSelectRange(1, (new HTuple(locations_of_gray_values.TupleLength()
                            )) - 1) - locations_of_gray_values.TupleSelectRange(
                            0, (new HTuple(locations_of_gray_values.TupleLength())) - 2);
                    }

                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        HTuple ExpTmpLocalVar_sd = new HTuple(sd.TupleAbs());
                        sd.Dispose();
                        sd = ExpTmpLocalVar_sd;
                    }

                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        sd_ind0.Dispose();
                        // TupleFind returns every index holding the maximum. Only the first is
                        // used below, so ties resolve to the smallest offset.
                        HOperatorSet.TupleFind(sd, sd.TupleMax(), out sd_ind0);
                    }
                }
                else
                {
                    sd_ind0.Dispose();
                    sd_ind0 = -1;
                }

                // A negative sd_ind0 here comes from the -1 fallback, and the probe is then moved
                // by MeanDiameter.
                if ((int)(new HTuple(sd_ind0.TupleLess(0))) != 0)
                {
                    kk.Dispose();
                    kk = new HTuple(hv_MeanDiameter);
                }
                else
                {
                    kk.Dispose();
                    using(new HalconDotNet.HDevDisposeHelper())
                    {
                        // Turns the index back into an offset. If the largest jump is between
                        // samples 5 and 6 (offsets 13 and 14), kk is 8+5 = 13, the position just
                        // before the jump.
                        kk = 8 + sd_ind0.TupleSelect(0);
                    }
                }

                using(new HalconDotNet.HDevDisposeHelper())
                {
                    hull_operator.Dispose();
                    HOperatorSet.MoveRegion(pink_squares, out hull_operator, 0, hv_MoveOrder.TupleSelect(
                        (new HTuple(i))) * kk);
                }

                HObject ExpTmpOutVar_0;
                // A 1-by-3 structuring element keeps the column extent but adds a row on each
                // side, turning the hairline probe into a thin band.
                HOperatorSet.DilationRectangle1(hull_operator, out ExpTmpOutVar_0, 1, 3);
                hull_operator.Dispose();
                hull_operator = ExpTmpOutVar_0;
                HObject ExpTmpOutVar_1;
                // Accumulates the four bands. ho_SlideRegion starts empty, so the first union just
                // copies the first band.
                HOperatorSet.Union2(ho_SlideRegion, hull_operator, out ExpTmpOutVar_1);
                ho_SlideRegion.Dispose();
                ho_SlideRegion = ExpTmpOutVar_1;
            }
            pink_squares.Dispose();
            hull_operator.Dispose();
            morph_union.Dispose();
            locations_of_gray_values.Dispose();
            offset.Dispose();
            grayval.Dispose();
            send_mean_gray.Dispose();
            sd.Dispose();
            sd_ind0.Dispose();
            kk.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // Locals are disposed before the exception is passed on. ho_SlideRegion is not
            // disposed because it is the caller's out parameter.
            pink_squares.Dispose();
            hull_operator.Dispose();
            morph_union.Dispose();
            locations_of_gray_values.Dispose();
            offset.Dispose();
            grayval.Dispose();
            send_mean_gray.Dispose();
            sd.Dispose();
            sd_ind0.Dispose();
            kk.Dispose();

            throw HDevExpDefaultException;
        }
    }

    /// <summary>
    /// Example: "/data/img" splits into data and img, and Pathi grows "/" → "/data/" →
    /// "/data/img/". Each level is checked and created in that order, so a parent is made before
    /// its child.
    /// </summary>
    public void create_dir (HTuple hv_Path)
    {
        HTuple hv_Katalogs = new HTuple(), hv_Pathi = new HTuple();
        HTuple hv_i = new HTuple(), hv_Exists = new HTuple();

        try
        {
            hv_Katalogs.Dispose();
            HOperatorSet.TupleSplit(hv_Path, "/", out hv_Katalogs);
            hv_Pathi.Dispose();
            // Splitting on "/" drops a leading slash, so it is restored here to keep absolute
            // paths absolute. .S requires hv_Path to hold a single string.
            hv_Pathi = hv_Path.S.StartsWith("/") ? "/" : "";
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_Katalogs.TupleLength()
                )) - 1); hv_i = (int)hv_i + 1)
            {
                using(new HalconDotNet.HDevDisposeHelper())
                {
                    HTuple ExpTmpLocalVar_Pathi = hv_Pathi + (hv_Katalogs.TupleSelect(
                        hv_i)) + "/";
                    hv_Pathi.Dispose();
                    hv_Pathi = ExpTmpLocalVar_Pathi;
                }

                hv_Exists.Dispose();
                HOperatorSet.FileExists(hv_Pathi, out hv_Exists);
                // Exists below 1 means the path was not found, so only missing levels reach
                // MakeDir and existing ones are skipped.
                if ((int)(new HTuple(hv_Exists.TupleLess(1))) != 0)
                {
                    HOperatorSet.MakeDir(hv_Pathi);
                }
            }
            hv_Katalogs.Dispose();
            hv_Pathi.Dispose();
            hv_i.Dispose();
            hv_Exists.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            hv_Katalogs.Dispose();
            hv_Pathi.Dispose();
            hv_i.Dispose();
            hv_Exists.Dispose();
            throw HDevExpDefaultException;
        }
    }
}
