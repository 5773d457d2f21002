/*
 * Finds a band of pixels just beyond the edge of a large bright or dark structure in an image.
 * When MoveRow is zero it works on the left or right side, otherwise on the top or bottom. The
 * image is thresholded (pixels at or above MM in edge mode "T", otherwise grey values 0 to 15).
 * The mask is cleaned with rectangular closing and opening shaped to the edge direction, and only
 * components spanning at least half the image height or width are kept. The kept mask is shifted
 * by MoveRow/MoveCol and the original is subtracted, leaving the strip it uncovered; if nothing
 * survives, a line region is returned instead.
 */
using HalconDotNet;

public partial class HDevelopExport {
    /// <summary>
    /// Region is created here and owned by the caller afterwards; MoveRow chooses the orientation,
    /// and in the left/right case the shift comes only from MoveCol.
    /// </summary>
    public void DF_EdgePoint_ThrLR (HObject ho_Image, out HObject ho_Region, HTuple hv_EdgeMode, 
        HTuple hv_MM, HTuple hv_MoveRow, HTuple hv_MoveCol) {
        // Local iconic variables 
        HObject ho_Ho_RegionTrans = null, ho_Ho_RegionTrans1 = null;
        HObject ho_Ho_RegionTrans3 = null, ho_Ho_RegionTrans4 = null;
        HObject ho_Connection1 = null, ho_RegionMoved1 = null;


        // Local control variables 
        HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
        HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
        HTuple hv_Column = new HTuple();

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_Region);
        HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans);
        HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans1);
        HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans3);
        HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans4);
        HOperatorSet.GenEmptyObj(out ho_Connection1);
        HOperatorSet.GenEmptyObj(out ho_RegionMoved1);

        try
        {
            hv_Width.Dispose(); hv_Height.Dispose();
            HOperatorSet.GetImageSize(ho_Image, out hv_Width, out hv_Height);

            // Any nonzero MoveRow, negative included, takes the up-and-down branch.
            if ((int)(new HTuple(hv_MoveRow.TupleEqual(0))) != 0) //left and right
            {
                // EdgeMode must equal "T" exactly; any other value takes the dark path.
                if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Ho_RegionTrans.Dispose();
                        // The lower bound is min(255, MM): MM = 200 keeps grey values 200 to 255,
                        // while MM = 300 is clamped to 255 so only saturated pixels remain.
                        HOperatorSet.Threshold(ho_Image, out ho_Ho_RegionTrans, new HTuple(255).TupleMin2(hv_MM), 255);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // A 1-wide, 11-high closing fills vertical gaps of up to about 10 rows;
                        // the result goes to a temporary because the input is still read by the
                        // call, and the old object is disposed only afterwards.
                        HOperatorSet.ClosingRectangle1(ho_Ho_RegionTrans, out ExpTmpOutVar_0, 1, 11);
                        ho_Ho_RegionTrans.Dispose();
                        ho_Ho_RegionTrans = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // A 51-wide, 11-high opening drops parts narrower than 51 columns or
                        // shorter than 11 rows.
                        HOperatorSet.OpeningRectangle1(ho_Ho_RegionTrans, out ExpTmpOutVar_0, 51, 11);
                        ho_Ho_RegionTrans.Dispose();
                        ho_Ho_RegionTrans = ExpTmpOutVar_0;
                    }
                    // The inactive mask is reset to empty so the Union2 below simply passes the
                    // active one through.
                    ho_Ho_RegionTrans1.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans1);
                }
                else
                {
                    ho_Ho_RegionTrans1.Dispose();
                    // Dark mode ignores MM and uses the fixed range 0 to 15.
                    HOperatorSet.Threshold(ho_Image, out ho_Ho_RegionTrans1, 0, 15);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ClosingRectangle1(ho_Ho_RegionTrans1, out ExpTmpOutVar_0, 11, 1);
                        ho_Ho_RegionTrans1.Dispose();
                        ho_Ho_RegionTrans1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Dark areas must fit a 51-wide, 31-high rectangle to survive, a stricter
                        // size than in bright mode.
                        HOperatorSet.OpeningRectangle1(ho_Ho_RegionTrans1, out ExpTmpOutVar_0, 51, 31);
                        ho_Ho_RegionTrans1.Dispose();
                        ho_Ho_RegionTrans1 = ExpTmpOutVar_0;
                    }
                    ho_Ho_RegionTrans.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans);
                }

                ho_Region.Dispose();
                HOperatorSet.Union2(ho_Ho_RegionTrans, ho_Ho_RegionTrans1, out ho_Region);
                ho_Ho_RegionTrans3.Dispose();
                // Split into components so each can be judged by its own extent.
                HOperatorSet.Connection(ho_Region, out ho_Ho_RegionTrans3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Ho_RegionTrans4.Dispose();
                    // Keeps components at least half the image height tall; for a 480-row image
                    // that means 240 rows or more.
                    HOperatorSet.SelectShape(ho_Ho_RegionTrans3, out ho_Ho_RegionTrans4, "height",
                        "and", 0.5 * hv_Height, 99999);
                }

                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_Ho_RegionTrans4, out hv_Area, out hv_Row, out hv_Column);
                // An empty selection gives an empty area tuple, which fails this test and leads to
                // the fallback line.
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    ho_Connection1.Dispose();
                    // The kept components are merged, then a 101-wide, 1-high closing bridges
                    // horizontal gaps of up to about 100 columns within each row.
                    HOperatorSet.Union1(ho_Ho_RegionTrans4, out ho_Connection1);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ClosingRectangle1(ho_Connection1, out ExpTmpOutVar_0, 101, 1);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    ho_RegionMoved1.Dispose();
                    // With MoveRow zero this shifts the mask sideways by MoveCol.
                    HOperatorSet.MoveRegion(ho_Connection1, out ho_RegionMoved1, hv_MoveRow, hv_MoveCol);
                    {
                        HObject ExpTmpOutVar_0;
                        // Subtracting the original from the shifted copy leaves the uncovered
                        // band: a mask spanning columns 100 to 300 moved by MoveCol = 20 leaves
                        // columns 301 to 320, and a negative MoveCol gives the band on the left.
                        HOperatorSet.Difference(ho_RegionMoved1, ho_Connection1, out ExpTmpOutVar_0);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Holes or ragged outlines can leave small slivers beside the main band;
                        // splitting lets the next filter discard them.
                        HOperatorSet.Connection(ho_Connection1, out ExpTmpOutVar_0);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Only pieces still at least half the image height tall become the result.
                        HOperatorSet.SelectShape(ho_Connection1, out ho_Region, "height", "and",
                            0.5 * hv_Height, 99999);
                    }
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // With no usable structure, a line region in Hesse normal form (angle 90
                        // degrees in radians, distance half the image height) is returned rather
                        // than an empty region.
                        HOperatorSet.GenRegionHline(out ho_Region, new HTuple(90).TupleRad(), hv_Height / 2);
                    }
                }
            }
            else  //up and down
            {
                if ((int)(new HTuple(hv_EdgeMode.TupleEqual("T"))) != 0)
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Ho_RegionTrans.Dispose();
                        // Same bright threshold as the left/right branch; the structuring elements
                        // below are transposed for horizontal edges.
                        HOperatorSet.Threshold(ho_Image, out ho_Ho_RegionTrans, new HTuple(255).TupleMin2(hv_MM), 255);
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // An 11-wide, 1-high closing fills horizontal gaps of up to about 10
                        // columns.
                        HOperatorSet.ClosingRectangle1(ho_Ho_RegionTrans, out ExpTmpOutVar_0, 11, 1);
                        ho_Ho_RegionTrans.Dispose();
                        ho_Ho_RegionTrans = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // An 11-wide, 51-high opening keeps only parts at least 51 rows tall.
                        HOperatorSet.OpeningRectangle1(ho_Ho_RegionTrans, out ExpTmpOutVar_0, 11, 51);
                        ho_Ho_RegionTrans.Dispose();
                        ho_Ho_RegionTrans = ExpTmpOutVar_0;
                    }
                    ho_Ho_RegionTrans1.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans1);
                }
                else
                {
                    ho_Ho_RegionTrans1.Dispose();
                    HOperatorSet.Threshold(ho_Image, out ho_Ho_RegionTrans1, 0, 15);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.ClosingRectangle1(ho_Ho_RegionTrans1, out ExpTmpOutVar_0, 1, 11);
                        ho_Ho_RegionTrans1.Dispose();
                        ho_Ho_RegionTrans1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        // Dark areas must fit a 31-wide, 51-high rectangle to survive.
                        HOperatorSet.OpeningRectangle1(ho_Ho_RegionTrans1, out ExpTmpOutVar_0, 31, 51);
                        ho_Ho_RegionTrans1.Dispose();
                        ho_Ho_RegionTrans1 = ExpTmpOutVar_0;
                    }
                    ho_Ho_RegionTrans.Dispose();
                    HOperatorSet.GenEmptyObj(out ho_Ho_RegionTrans);
                }

                ho_Region.Dispose();
                HOperatorSet.Union2(ho_Ho_RegionTrans, ho_Ho_RegionTrans1, out ho_Region);
                ho_Ho_RegionTrans3.Dispose();
                HOperatorSet.Connection(ho_Region, out ho_Ho_RegionTrans3);
                using (HDevDisposeHelper dh = new HDevDisposeHelper())
                {
                    ho_Ho_RegionTrans4.Dispose();
                    // Keeps components at least half the image width wide; for a 640-column image
                    // that means 320 columns or more.
                    HOperatorSet.SelectShape(ho_Ho_RegionTrans3, out ho_Ho_RegionTrans4, "width",
                        "and", 0.5 * hv_Width, 99999);
                }

                hv_Area.Dispose(); hv_Row.Dispose(); hv_Column.Dispose();
                HOperatorSet.AreaCenter(ho_Ho_RegionTrans4, out hv_Area, out hv_Row, out hv_Column);
                if ((int)(new HTuple(hv_Area.TupleGreater(0))) != 0)
                {
                    ho_Connection1.Dispose();
                    HOperatorSet.Union1(ho_Ho_RegionTrans4, out ho_Connection1);
                    {
                        HObject ExpTmpOutVar_0;
                        // A 1-wide, 101-high closing bridges vertical gaps of up to about 100 rows
                        // within each column.
                        HOperatorSet.ClosingRectangle1(ho_Connection1, out ExpTmpOutVar_0, 1, 101);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    ho_RegionMoved1.Dispose();
                    // Here MoveRow is nonzero, so the shift has a vertical component and the
                    // difference below leaves the band above or below the mask.
                    HOperatorSet.MoveRegion(ho_Connection1, out ho_RegionMoved1, hv_MoveRow, hv_MoveCol);
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Difference(ho_RegionMoved1, ho_Connection1, out ExpTmpOutVar_0);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    {
                        HObject ExpTmpOutVar_0;
                        HOperatorSet.Connection(ho_Connection1, out ExpTmpOutVar_0);
                        ho_Connection1.Dispose();
                        ho_Connection1 = ExpTmpOutVar_0;
                    }
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Only pieces still at least half the image width wide become the result.
                        HOperatorSet.SelectShape(ho_Connection1, out ho_Region, "width", "and",
                            0.5 * hv_Width, 99999);
                    }
                }
                else
                {
                    using (HDevDisposeHelper dh = new HDevDisposeHelper())
                    {
                        ho_Region.Dispose();
                        // Fallback line with angle 0 and distance half the image width.
                        HOperatorSet.GenRegionHline(out ho_Region, new HTuple(0).TupleRad(), hv_Width / 2);
                    }
                }
            }
            // Intermediates are released; Region is not disposed because it is handed to the
            // caller.
            ho_Ho_RegionTrans.Dispose();
            ho_Ho_RegionTrans1.Dispose();
            ho_Ho_RegionTrans3.Dispose();
            ho_Ho_RegionTrans4.Dispose();
            ho_Connection1.Dispose();
            ho_RegionMoved1.Dispose();

            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // The same cleanup runs on a HALCON error before the exception is rethrown to the
            // caller.
            ho_Ho_RegionTrans.Dispose();
            ho_Ho_RegionTrans1.Dispose();
            ho_Ho_RegionTrans3.Dispose();
            ho_Ho_RegionTrans4.Dispose();
            ho_Connection1.Dispose();
            ho_RegionMoved1.Dispose();

            hv_Width.Dispose();
            hv_Height.Dispose();
            hv_Area.Dispose();
            hv_Row.Dispose();
            hv_Column.Dispose();

            throw HDevExpDefaultException;
        }
    }
}
