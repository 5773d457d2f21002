/*
 * Fans one image and region out to a chain of defect checks and gathers their results into the two
 * out parameters for display. Each check gets its own block of parameters read from a global
 * tuple. Every check follows the same cycle: cut its block from the global tuple, run it, test
 * whether its flags sum above zero, merge its region and append its flags. HALCON objects and
 * tuples are disposed before each reassignment and at exit. On a HalconException all locals are
 * released before the exception is thrown on, and the measurement step that runs last feeds
 * neither output.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Runs eight defect checks in a fixed order, each on its own 48-value slice of the global scale
  /// tuple, and then runs the measurement step. ho_ShowRegion collects the regions from all eight
  /// checks. hv_ShowDetectFlag takes their flags in call order, so a caller reading it by position
  /// depends on that order.
  /// </summary>
  public void DetectionTest(HObject ho_ImageOut, HObject ho_RegionOut, HObject ho_Image, 
      out HObject ho_ShowRegion, HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_ColorNames, 
      HTuple hv_TupleValue, out HTuple hv_ShowDetectFlag)
  {
      // Holds the merged region from each concat_region call so the previous ho_ShowRegion can be
      // disposed before the new one takes its place; step k writes slot k.
      HObject[] OTemp = new HObject[20];

      // Local iconic variables 
      HObject ho_RegionOut_0 = null, ho_RegionOut_1 = null;
      HObject ho_RegionOut_4 = null, ho_RegionOut_2 = null, ho_RegionOut_3 = null;
      HObject ho_RegionOut_5 = null, ho_RegionOut_6 = null, ho_RegionOut_7 = null;
      HObject ho_RegionOut_8 = null;

      // Local control variables 
      HTuple hv_TupleSelect = new HTuple(), hv_ShowDetectFlag_0 = new HTuple();
      HTuple hv_TupleSelect_0 = new HTuple(), hv_ShowDetectFlag_1 = new HTuple();
      HTuple hv_TupleSelect_1 = new HTuple(), hv_ShowDetectFlag_2 = new HTuple();
      HTuple hv_TupleSelect_2 = new HTuple(), hv_ShowDetectFlag_3 = new HTuple();
      HTuple hv_TupleSelect_3 = new HTuple(), hv_ShowDetectFlag_4 = new HTuple();
      HTuple hv_TupleSelect_4 = new HTuple(), hv_ShowDetectFlag_5 = new HTuple();
      HTuple hv_TupleSelect_5 = new HTuple(), hv_ShowDetectFlag_6 = new HTuple();
      HTuple hv_TupleSelect_6 = new HTuple(), hv_ShowDetectFlag_7 = new HTuple();
      HTuple hv_TupleSelect_7 = new HTuple();
      // Initialize local and output iconic variables 
      HOperatorSet.GenEmptyObj(out ho_ShowRegion);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_0);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_1);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_4);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_2);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_3);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_5);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_6);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_7);
      HOperatorSet.GenEmptyObj(out ho_RegionOut_8);
      hv_ShowDetectFlag = new HTuple();
      try
      {
          // Both outputs are reset to empty here so the accumulation below starts from nothing.
          ho_ShowRegion.Dispose();
          HOperatorSet.GenEmptyObj(out ho_ShowRegion);
          hv_ShowDetectFlag.Dispose(); hv_ShowDetectFlag = new HTuple();

          hv_TupleSelect.Dispose();
          // Block width: check k reads indices k*48 through (k+1)*48-1 of the global tuple, so the
          // eight checks together need 384 values, indices 0..383.
          hv_TupleSelect = 48;
          //每一类缺陷，依次调用
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              // The helper disposes the temporary tuples made for the range bounds, such as 0 *
              // hv_TupleSelect, when the block ends; for this first check the range is 0..47.
              hv_TupleSelect_0.Dispose();
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 0 * hv_TupleSelect, 
                  (1 * hv_TupleSelect) - 1, out hv_TupleSelect_0);
          }
          ho_RegionOut_0.Dispose();
          hv_ShowDetectFlag_0.Dispose();
          Test_C1_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_0, hv_ImageNames, hv_RegionNames, 
              hv_ColorNames, hv_TupleValue, hv_TupleSelect_0, out hv_ShowDetectFlag_0);
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              // The concatenation is built into a temporary before the old tuple is disposed,
              // because disposing first would leave nothing to concatenate onto; only this first
              // check appends its flags before its hit test.
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_0);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          // The check counts as a hit when its flags sum above zero; for example flags [0, 2, 0]
          // sum to 2 and trigger the dilation, while [0, 0, 0] leave ho_RegionOut_8 untouched.
          if ((int)(new HTuple(hv_ShowDetectFlag_0.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              // Grows the hit region by a 101 x 101 rectangle, 50 pixels on each side of the
              // centre; the previous dilation was disposed just above, so after all checks
              // ho_RegionOut_8 holds the result from the last check that was a hit.
              HOperatorSet.DilationRectangle1(ho_RegionOut_0, out ho_RegionOut_8, 101, 101);
          }
          // The merged result lands in OTemp[0] first so the old accumulated region can be
          // disposed without losing the new one.
          concat_region(ho_RegionOut_0, ho_ShowRegion, out OTemp[0]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[0];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_1.Dispose();
              // Second block, indices 48..95.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 1 * hv_TupleSelect, 
                  (2 * hv_TupleSelect) - 1, out hv_TupleSelect_1);
          }
          ho_RegionOut_1.Dispose();
          hv_ShowDetectFlag_1.Dispose();
          Test_C2_InterRuption_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_1, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_1, out hv_ShowDetectFlag_1);
          // Same hit test as the first check; a later hit replaces the dilation kept from an
          // earlier one.
          if ((int)(new HTuple(hv_ShowDetectFlag_1.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_1, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_1, ho_ShowRegion, out OTemp[1]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[1];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              // A check can return several flags, so a caller indexing hv_ShowDetectFlag by
              // position must know how many flags every earlier check returns, not just the call
              // order.
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_1);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_2.Dispose();
              // Third block, indices 96..143; its region goes to ho_RegionOut_4.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 2 * hv_TupleSelect, 
                  (3 * hv_TupleSelect) - 1, out hv_TupleSelect_2);
          }
          ho_RegionOut_4.Dispose();
          hv_ShowDetectFlag_2.Dispose();
          Test_C3_Slubs_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_4, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_2, out hv_ShowDetectFlag_2);
          if ((int)(new HTuple(hv_ShowDetectFlag_2.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_4, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_4, ho_ShowRegion, out OTemp[2]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[2];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_2);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_3.Dispose();
              // Fourth block, indices 144..191; its region goes to ho_RegionOut_2.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 3 * hv_TupleSelect, 
                  (4 * hv_TupleSelect) - 1, out hv_TupleSelect_3);
          }
          ho_RegionOut_2.Dispose();
          hv_ShowDetectFlag_3.Dispose();
          Test_C3_Pastain_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_2, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_3, out hv_ShowDetectFlag_3);
          if ((int)(new HTuple(hv_ShowDetectFlag_3.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_2, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_2, ho_ShowRegion, out OTemp[3]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[3];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_3);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_4.Dispose();
              // Fifth block, indices 192..239; its region goes to ho_RegionOut_3.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 4 * hv_TupleSelect, 
                  (5 * hv_TupleSelect) - 1, out hv_TupleSelect_4);
          }
          ho_RegionOut_3.Dispose();
          hv_ShowDetectFlag_4.Dispose();
          Test_C4_Scratch_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_3, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_4, out hv_ShowDetectFlag_4);
          if ((int)(new HTuple(hv_ShowDetectFlag_4.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_3, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_3, ho_ShowRegion, out OTemp[4]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[4];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_4);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_5.Dispose();
              // Sixth block, indices 240..287.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 5 * hv_TupleSelect, 
                  (6 * hv_TupleSelect) - 1, out hv_TupleSelect_5);
          }
          ho_RegionOut_5.Dispose();
          hv_ShowDetectFlag_5.Dispose();
          Test_C4_Dirt_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_5, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_5, out hv_ShowDetectFlag_5);
          if ((int)(new HTuple(hv_ShowDetectFlag_5.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_5, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_5, ho_ShowRegion, out OTemp[5]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[5];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_5);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_6.Dispose();
              // Seventh block, indices 288..335.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 6 * hv_TupleSelect, 
                  (7 * hv_TupleSelect) - 1, out hv_TupleSelect_6);
          }
          ho_RegionOut_6.Dispose();
          hv_ShowDetectFlag_6.Dispose();
          Test_C4_Seban_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_6, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_6, out hv_ShowDetectFlag_6);
          if ((int)(new HTuple(hv_ShowDetectFlag_6.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_6, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_6, ho_ShowRegion, out OTemp[6]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[6];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_6);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              hv_TupleSelect_7.Dispose();
              // Last block, indices 336..383, the highest index any check reads.
              HOperatorSet.TupleSelectRange(ExpGetGlobalVar_g_TupleScale(), 7 * hv_TupleSelect, 
                  (8 * hv_TupleSelect) - 1, out hv_TupleSelect_7);
          }
          ho_RegionOut_7.Dispose();
          hv_ShowDetectFlag_7.Dispose();
          Test_C4_Secha_3_0(ho_ImageOut, ho_RegionOut, out ho_RegionOut_7, hv_ImageNames, 
              hv_RegionNames, hv_ColorNames, hv_TupleValue, hv_TupleSelect_7, out hv_ShowDetectFlag_7);
          if ((int)(new HTuple(hv_ShowDetectFlag_7.TupleSum().TupleGreater(0))) != 0)
          {
              ho_RegionOut_8.Dispose();
              HOperatorSet.DilationRectangle1(ho_RegionOut_7, out ho_RegionOut_8, 101, 101);
          }
          concat_region(ho_RegionOut_7, ho_ShowRegion, out OTemp[7]);
          ho_ShowRegion.Dispose();
          ho_ShowRegion = OTemp[7];
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
              HTuple ExpTmpLocalVar_ShowDetectFlag = hv_ShowDetectFlag.TupleConcat(
                  hv_ShowDetectFlag_7);
              hv_ShowDetectFlag.Dispose();
              hv_ShowDetectFlag = ExpTmpLocalVar_ShowDetectFlag;
          }
          // Runs on the full inputs with no parameter block and no outputs, so nothing it computes
          // reaches ho_ShowRegion or hv_ShowDetectFlag.
          Test_C5_Measure(ho_ImageOut, ho_RegionOut, hv_ImageNames, hv_RegionNames, hv_ColorNames);
          // The success path releases every local; the two out parameters are not disposed and
          // pass to the caller, who then owns them.
          ho_RegionOut_0.Dispose();
          ho_RegionOut_1.Dispose();
          ho_RegionOut_4.Dispose();
          ho_RegionOut_2.Dispose();
          ho_RegionOut_3.Dispose();
          ho_RegionOut_5.Dispose();
          ho_RegionOut_6.Dispose();
          ho_RegionOut_7.Dispose();
          ho_RegionOut_8.Dispose();

          hv_TupleSelect.Dispose();
          hv_ShowDetectFlag_0.Dispose();
          hv_TupleSelect_0.Dispose();
          hv_ShowDetectFlag_1.Dispose();
          hv_TupleSelect_1.Dispose();
          hv_ShowDetectFlag_2.Dispose();
          hv_TupleSelect_2.Dispose();
          hv_ShowDetectFlag_3.Dispose();
          hv_TupleSelect_3.Dispose();
          hv_ShowDetectFlag_4.Dispose();
          hv_TupleSelect_4.Dispose();
          hv_ShowDetectFlag_5.Dispose();
          hv_TupleSelect_5.Dispose();
          hv_ShowDetectFlag_6.Dispose();
          hv_TupleSelect_6.Dispose();
          hv_ShowDetectFlag_7.Dispose();
          hv_TupleSelect_7.Dispose();

          return;
      }
      catch (HalconException HDevExpDefaultException)
      {
          // Same cleanup as the success path, so no local is left undisposed when a HALCON
          // operator or a check fails partway; locals not yet reached are still the empty objects
          // created at the start.
          ho_RegionOut_0.Dispose();
          ho_RegionOut_1.Dispose();
          ho_RegionOut_4.Dispose();
          ho_RegionOut_2.Dispose();
          ho_RegionOut_3.Dispose();
          ho_RegionOut_5.Dispose();
          ho_RegionOut_6.Dispose();
          ho_RegionOut_7.Dispose();
          ho_RegionOut_8.Dispose();

          hv_TupleSelect.Dispose();
          hv_ShowDetectFlag_0.Dispose();
          hv_TupleSelect_0.Dispose();
          hv_ShowDetectFlag_1.Dispose();
          hv_TupleSelect_1.Dispose();
          hv_ShowDetectFlag_2.Dispose();
          hv_TupleSelect_2.Dispose();
          hv_ShowDetectFlag_3.Dispose();
          hv_TupleSelect_3.Dispose();
          hv_ShowDetectFlag_4.Dispose();
          hv_TupleSelect_4.Dispose();
          hv_ShowDetectFlag_5.Dispose();
          hv_TupleSelect_5.Dispose();
          hv_ShowDetectFlag_6.Dispose();
          hv_TupleSelect_6.Dispose();
          hv_ShowDetectFlag_7.Dispose();
          hv_TupleSelect_7.Dispose();

          // The out parameters are left as they were when the failure hit, possibly partly filled,
          // and the exception goes on to the caller.
          throw HDevExpDefaultException;
      }
  }
}
