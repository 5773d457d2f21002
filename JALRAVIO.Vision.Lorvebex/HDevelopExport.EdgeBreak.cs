/*
 * Finds defect pixels in gaps between a cell's outer and inner regions: dark pixels in
 * EdgeBreakBlack and bright ones in EdgeBreakWhite. Both methods threshold the gray image inside
 * ho_StdCellRegion and join the edge-amplitude pixels with the left-right outer, up-down outer and
 * inner regions. The holes that FillUp closes in that union are treated as the gaps. The
 * left-right and up-down passes run separately, and their hits are united. EdgeBreakBlack cuts
 * each union along a straight line before filling, while EdgeBreakWhite afterwards keeps only hits
 * near bright pixels outside the cell.
 */
using HalconDotNet;



public partial class HDevelopExport
{
    // Local control procedures 

    // Short Description: procedure to detect black area between outer and inner region of cell (described by chamfer coordinates of LU, RU, LD and RD) 
    public void EdgeBreakBlack(HObject ho_GrayImage, HObject ho_StdCellRegion, HObject ho_ImaAmp_1x1, HObject ho_RegLROuter, HObject ho_RegInner, HObject ho_RegUDOuter, out HObject ho_EdgeBreakBlack)
    {

        // Local iconic variables 

        HObject ho_Black, ho_BlackInCell, ho_Image1x1Thr;
        HObject ho_RegOuter, ho_RegOuterUDLR, ho_HLineRegion, ho_RegOuterUDLRFill;
        HObject ho_OuterBreakReg1, ho_RegOuterUDLRFill1;
        HObject ho_OuterBreakReg2, ho_BlackEdgeLROuter, ho_BlackEdgeUDOuter;

        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_EdgeBreakBlack);
        HOperatorSet.GenEmptyObj(out ho_Black);
        HOperatorSet.GenEmptyObj(out ho_BlackInCell);
        HOperatorSet.GenEmptyObj(out ho_Image1x1Thr);
        HOperatorSet.GenEmptyObj(out ho_RegOuter);
        HOperatorSet.GenEmptyObj(out ho_RegOuterUDLR);
        HOperatorSet.GenEmptyObj(out ho_HLineRegion);
        HOperatorSet.GenEmptyObj(out ho_RegOuterUDLRFill);
        HOperatorSet.GenEmptyObj(out ho_OuterBreakReg1);
        HOperatorSet.GenEmptyObj(out ho_RegOuterUDLRFill1);
        HOperatorSet.GenEmptyObj(out ho_OuterBreakReg2);
        HOperatorSet.GenEmptyObj(out ho_BlackEdgeLROuter);
        HOperatorSet.GenEmptyObj(out ho_BlackEdgeUDOuter);
        try
        {
            ho_Black.Dispose();
            // Pixels with gray value 0 to 15 inclusive count as dark; clipping them to the cell
            // region keeps dark background outside the cell out of the result.
            HOperatorSet.Threshold(ho_GrayImage, out ho_Black, 0, 15);
            ho_BlackInCell.Dispose();
            HOperatorSet.Intersection(ho_Black, ho_StdCellRegion, out ho_BlackInCell);
            ho_Image1x1Thr.Dispose();
            // Pixels of ho_ImaAmp_1x1 with value 21 or more, clipped to the cell, form
            // ho_RegOuter, which is added to the region of each pass below.
            HOperatorSet.Threshold(ho_ImaAmp_1x1, out ho_Image1x1Thr, 21, 255);
            ho_RegOuter.Dispose();
            HOperatorSet.Intersection(ho_Image1x1Thr, ho_StdCellRegion, out ho_RegOuter);


            //+++++++++++++++new black region+++++++++++++++++++
            ho_RegOuterUDLR.Dispose();
            HOperatorSet.Union2(ho_RegLROuter, ho_RegOuter, out ho_RegOuterUDLR);
            ho_RegOuterUDLRFill1.Dispose();
            // Adding ho_RegInner lets the union enclose the band between the inner and outer
            // regions, so gaps there become holes that FillUp can close.
            HOperatorSet.Union2(ho_RegOuterUDLR, ho_RegInner, out ho_RegOuterUDLRFill1);

            //+++++++++++++①LR region++++++++++++
            ho_HLineRegion.Dispose();
            // This is the cutting line in Hessian normal form, with angle 0 and distance 2048; the
            // up-down pass uses a line with angle 90 degrees and distance 1500.
            HOperatorSet.GenRegionHline(out ho_HLineRegion, 0, 2048);
            ho_OuterBreakReg1.Dispose();
            // Removing the line pixels from the union connects any hole the line passes through to
            // the outside wherever the line leaves the region, so FillUp below no longer fills
            // that hole.
            HOperatorSet.Difference(ho_RegOuterUDLRFill1, ho_HLineRegion, out ho_OuterBreakReg1);
            ho_RegOuterUDLRFill.Dispose();
            HOperatorSet.FillUp(ho_OuterBreakReg1, out ho_RegOuterUDLRFill);
            ho_OuterBreakReg2.Dispose();
            // Because ho_OuterBreakReg1 is a subset of ho_RegOuterUDLRFill1, the difference keeps
            // only the background pixels that FillUp enclosed, which are the holes that survived
            // the cut.
            HOperatorSet.Difference(ho_RegOuterUDLRFill, ho_RegOuterUDLRFill1, out ho_OuterBreakReg2);

            ho_BlackEdgeLROuter.Dispose();
            // Only dark in-cell pixels inside those holes count as left-right edge breaks.
            HOperatorSet.Intersection(ho_OuterBreakReg2, ho_BlackInCell, out ho_BlackEdgeLROuter);

            //+++++++++++++②UD region++++++++++++
            ho_RegOuterUDLR.Dispose();
            // The second pass reuses the same variables, with ho_RegUDOuter in place of
            // ho_RegLROuter; each variable is disposed first, so the left-right objects are
            // released before being overwritten.
            HOperatorSet.Union2(ho_RegUDOuter, ho_RegOuter, out ho_RegOuterUDLR);
            ho_RegOuterUDLRFill1.Dispose();
            HOperatorSet.Union2(ho_RegOuterUDLR, ho_RegInner, out ho_RegOuterUDLRFill1);
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
                ho_HLineRegion.Dispose();
                // TupleRad converts 90 degrees into radians, the unit the operator expects for the
                // orientation.
                HOperatorSet.GenRegionHline(out ho_HLineRegion, ((new HTuple(90)).TupleRad()), 1500);
            }
            ho_OuterBreakReg1.Dispose();
            HOperatorSet.Difference(ho_RegOuterUDLRFill1, ho_HLineRegion, out ho_OuterBreakReg1);
            ho_RegOuterUDLRFill.Dispose();
            HOperatorSet.FillUp(ho_OuterBreakReg1, out ho_RegOuterUDLRFill);
            ho_OuterBreakReg2.Dispose();
            HOperatorSet.Difference(ho_RegOuterUDLRFill, ho_RegOuterUDLRFill1, out ho_OuterBreakReg2);

            ho_BlackEdgeUDOuter.Dispose();
            HOperatorSet.Intersection(ho_OuterBreakReg2, ho_BlackInCell, out ho_BlackEdgeUDOuter);

            ho_EdgeBreakBlack.Dispose();
            // Pixels found by either pass form the output; if neither pass finds anything, the
            // output is an empty region.
            HOperatorSet.Union2(ho_BlackEdgeLROuter, ho_BlackEdgeUDOuter, out ho_EdgeBreakBlack);

            // The output object is not disposed here, because ho_EdgeBreakBlack is handed to the
            // caller, who must dispose it.
            ho_Black.Dispose();
            ho_BlackInCell.Dispose();
            ho_Image1x1Thr.Dispose();
            ho_RegOuter.Dispose();
            ho_RegOuterUDLR.Dispose();
            ho_HLineRegion.Dispose();
            ho_RegOuterUDLRFill.Dispose();
            ho_OuterBreakReg1.Dispose();
            ho_RegOuterUDLRFill1.Dispose();
            ho_OuterBreakReg2.Dispose();
            ho_BlackEdgeLROuter.Dispose();
            ho_BlackEdgeUDOuter.Dispose();

            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error every local is released before the exception is thrown again;
            // ho_EdgeBreakBlack is left to the caller.
            ho_Black.Dispose();
            ho_BlackInCell.Dispose();
            ho_Image1x1Thr.Dispose();
            ho_RegOuter.Dispose();
            ho_RegOuterUDLR.Dispose();
            ho_HLineRegion.Dispose();
            ho_RegOuterUDLRFill.Dispose();
            ho_OuterBreakReg1.Dispose();
            ho_RegOuterUDLRFill1.Dispose();
            ho_OuterBreakReg2.Dispose();
            ho_BlackEdgeLROuter.Dispose();
            ho_BlackEdgeUDOuter.Dispose();

            throw HDevExpDefaultException;
        }
    }

    // Short Description: procedure to detect white area between outer and inner region of cell (described by chamfer coordinates of LU, RU, LD and RD) 
    public void EdgeBreakWhite(HObject ho_GrayImage, HObject ho_StdCellRegion, HObject ho_ImaAmp_1x1, HObject ho_RegLROuter, HObject ho_RegInner, HObject ho_RegUDOuter, out HObject ho_EdgeBreakWhite)
    {

        // Local iconic variables 

        HObject ho_Black, ho_BlackInCell, ho_Image1x1Thr;
        HObject ho_RegOuter, ho_RegOuterUDLR, ho_RegOuterUDLRFill;
        HObject ho_OuterBreakReg, ho_OuterBreakDiff, ho_BlackEdgeLROuter, ho_BlackEdgeUDOuter, ho_StdCellDilation, ho_BlackInCellDilation, ho_BlackInCellDilationDiff, ho_BlackInCellDiffDilation;


        // Initialize local and output iconic variables 
        HOperatorSet.GenEmptyObj(out ho_EdgeBreakWhite);
        HOperatorSet.GenEmptyObj(out ho_Black);
        HOperatorSet.GenEmptyObj(out ho_BlackInCell);
        HOperatorSet.GenEmptyObj(out ho_Image1x1Thr);
        HOperatorSet.GenEmptyObj(out ho_RegOuter);
        HOperatorSet.GenEmptyObj(out ho_RegOuterUDLR);
        HOperatorSet.GenEmptyObj(out ho_RegOuterUDLRFill);
        HOperatorSet.GenEmptyObj(out ho_OuterBreakReg);
        HOperatorSet.GenEmptyObj(out ho_OuterBreakDiff);
        HOperatorSet.GenEmptyObj(out ho_BlackEdgeLROuter);
        HOperatorSet.GenEmptyObj(out ho_BlackEdgeUDOuter);
        HOperatorSet.GenEmptyObj(out ho_StdCellDilation);
        HOperatorSet.GenEmptyObj(out ho_BlackInCellDilation);
        HOperatorSet.GenEmptyObj(out ho_BlackInCellDilationDiff);
        HOperatorSet.GenEmptyObj(out ho_BlackInCellDiffDilation);
        try
        {
            ho_Black.Dispose();
            // Despite its name, ho_Black here holds the bright pixels with gray value 200 to 255,
            // and ho_BlackInCell holds those inside the cell.
            HOperatorSet.Threshold(ho_GrayImage, out ho_Black, 200, 255);
            ho_BlackInCell.Dispose();
            HOperatorSet.Intersection(ho_Black, ho_StdCellRegion, out ho_BlackInCell);
            ho_Image1x1Thr.Dispose();
            HOperatorSet.Threshold(ho_ImaAmp_1x1, out ho_Image1x1Thr, 21, 255);
            ho_RegOuter.Dispose();
            HOperatorSet.Intersection(ho_Image1x1Thr, ho_StdCellRegion, out ho_RegOuter);

            ho_RegOuterUDLR.Dispose();
            HOperatorSet.Union2(ho_RegLROuter, ho_RegOuter, out ho_RegOuterUDLR);
            ho_RegOuterUDLRFill.Dispose();
            HOperatorSet.Union2(ho_RegOuterUDLR, ho_RegInner, out ho_RegOuterUDLRFill);
            ho_OuterBreakReg.Dispose();
            // Unlike in EdgeBreakBlack, the union is filled without a cutting line, so every hole
            // of the union is a candidate gap.
            HOperatorSet.FillUp(ho_RegOuterUDLRFill, out ho_OuterBreakReg);
            ho_OuterBreakDiff.Dispose();
            // Since the union is a subset of its filled version, the difference is exactly its
            // holes.
            HOperatorSet.Difference(ho_OuterBreakReg, ho_RegOuterUDLRFill, out ho_OuterBreakDiff);
            ho_BlackEdgeLROuter.Dispose();
            HOperatorSet.Intersection(ho_OuterBreakDiff, ho_BlackInCell, out ho_BlackEdgeLROuter);
            ho_RegOuterUDLR.Dispose();
            // The up-down pass repeats the same steps with ho_RegUDOuter, disposing the earlier
            // objects before each reuse.
            HOperatorSet.Union2(ho_RegUDOuter, ho_RegOuter, out ho_RegOuterUDLR);
            ho_RegOuterUDLRFill.Dispose();
            HOperatorSet.Union2(ho_RegOuterUDLR, ho_RegInner, out ho_RegOuterUDLRFill);
            ho_OuterBreakReg.Dispose();
            HOperatorSet.FillUp(ho_RegOuterUDLRFill, out ho_OuterBreakReg);
            ho_OuterBreakDiff.Dispose();
            HOperatorSet.Difference(ho_OuterBreakReg, ho_RegOuterUDLRFill, out ho_OuterBreakDiff);

            ho_BlackEdgeUDOuter.Dispose();
            HOperatorSet.Intersection(ho_OuterBreakDiff, ho_BlackInCell, out ho_BlackEdgeUDOuter);
            ho_EdgeBreakWhite.Dispose();
            // This union of both passes is only an intermediate result, which the steps below
            // narrow down.
            HOperatorSet.Union2(ho_BlackEdgeLROuter, ho_BlackEdgeUDOuter, out ho_EdgeBreakWhite);



            //+++++++++++++++keep only WhiteEdgeBreak region near white area outside ho_StdCellRegion++++++++++++++++++
            ho_StdCellDilation.Dispose();
            // A 41 by 41 rectangle grows each candidate pixel by 20 pixels on every side; for
            // example, a single pixel at (100, 100) covers rows and columns 80 to 120.
            HOperatorSet.DilationRectangle1(ho_EdgeBreakWhite, out ho_StdCellDilation, 41, 41);
            ho_BlackInCellDilation.Dispose();
            // This region holds the bright pixels outside the cell region, whatever the variable
            // names suggest.
            HOperatorSet.Difference(ho_Black, ho_StdCellRegion, out ho_BlackInCellDilation);
            ho_BlackInCellDilationDiff.Dispose();
            // Only the outside bright pixels within 20 rows and 20 columns of some candidate are
            // kept.
            HOperatorSet.Intersection(ho_StdCellDilation, ho_BlackInCellDilation, out ho_BlackInCellDilationDiff);

            ho_BlackInCellDiffDilation.Dispose();
            // Growing them by the same rectangle marks the area within 20 rows and 20 columns of
            // such outside bright pixels.
            HOperatorSet.DilationRectangle1(ho_BlackInCellDilationDiff, out ho_BlackInCellDiffDilation, 41, 41);
            {
                // The result goes to a temporary because ho_EdgeBreakWhite is both input and
                // target, and the old object is disposed only after the new one exists. A
                // candidate pixel survives only if some outside bright pixel lies within 20 rows
                // and 20 columns of it, so a candidate region only partly in range is trimmed to
                // its near part.
                HObject ExpTmpOutVar_0;
                HOperatorSet.Intersection(ho_BlackInCellDiffDilation, ho_EdgeBreakWhite, out ExpTmpOutVar_0);
                ho_EdgeBreakWhite.Dispose();
                ho_EdgeBreakWhite = ExpTmpOutVar_0;
            }



            // The locals are released here, while ho_EdgeBreakWhite is returned and must be
            // disposed by the caller.
            ho_Black.Dispose();
            ho_BlackInCell.Dispose();
            ho_Image1x1Thr.Dispose();
            ho_RegOuter.Dispose();
            ho_RegOuterUDLR.Dispose();
            ho_RegOuterUDLRFill.Dispose();
            ho_OuterBreakReg.Dispose();
            ho_OuterBreakDiff.Dispose();
            ho_BlackEdgeLROuter.Dispose();
            ho_BlackEdgeUDOuter.Dispose();
            ho_StdCellDilation.Dispose();
            ho_BlackInCellDilation.Dispose();
            ho_BlackInCellDilationDiff.Dispose();
            ho_BlackInCellDiffDilation.Dispose();


            return;
        }
        catch (HalconException HDevExpDefaultException)
        {
            // On a HALCON error the locals are released before the exception propagates; the
            // output is left to the caller.
            ho_Black.Dispose();
            ho_BlackInCell.Dispose();
            ho_Image1x1Thr.Dispose();
            ho_RegOuter.Dispose();
            ho_RegOuterUDLR.Dispose();
            ho_RegOuterUDLRFill.Dispose();
            ho_OuterBreakReg.Dispose();
            ho_OuterBreakDiff.Dispose();
            ho_BlackEdgeLROuter.Dispose();
            ho_BlackEdgeUDOuter.Dispose();
            ho_StdCellDilation.Dispose();
            ho_BlackInCellDilation.Dispose();
            ho_BlackInCellDilationDiff.Dispose();
            ho_BlackInCellDiffDilation.Dispose();


            throw HDevExpDefaultException;
        }
    }

}
