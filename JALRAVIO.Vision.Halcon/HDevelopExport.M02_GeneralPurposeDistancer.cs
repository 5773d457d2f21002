using HalconDotNet;
public partial class HDevelopExport
{

  // Procedure(s) to export
  public void M02_GeneralPurposeDistancer(HObject ho_GrayImage4, out HObject ho_o_MeasureRectangle2, HTuple hv_i_TSelMeasureItem, out HTuple hv_o_FirstRowEdge, out HTuple hv_o_FirstColEdge, out HTuple hv_o_SecondRowEdge,
      out HTuple hv_o_SecondColEdge, out HTuple hv_o_DistanceResult)
  {



    // Local iconic variables
    HObject ho_MeasureRectangle1, ho_CrossH, ho_CrossL;
    HObject ho_EdgeContours2;

    // Local control variables
    HTuple hv_tIndex = new HTuple(), hv_TIndex = new HTuple();
    HTuple hv_Width = new HTuple(), hv_Height = new HTuple();
    HTuple hv_nHRegion = new HTuple(), hv_nVRegion = new HTuple();
    HTuple hv_nELHRegion = new HTuple(), hv_gAnoStyle = new HTuple();
    HTuple hv_t_Param = new HTuple(), hv_t_Value = new HTuple();
    HTuple hv_gDataNames = new HTuple(), hv_Index = new HTuple();
    HTuple hv_tSelMeasureItem = new HTuple(), hv_MeasureFlag = new HTuple();
    HTuple hv_Row = new HTuple(), hv_Column = new HTuple();
    HTuple hv_Phi = new HTuple(), hv_Length1 = new HTuple();
    HTuple hv_MeasureHandle = new HTuple(), hv_gMeasureType = new HTuple();
    HTuple hv_gMeasureTrans = new HTuple(), hv_gMeasureOrder = new HTuple();
    HTuple hv_RowEdgeFirst = new HTuple(), hv_ColumnEdgeFirst = new HTuple();
    HTuple hv_AmplitudeFirst = new HTuple(), hv_RowEdgeSecond = new HTuple();
    HTuple hv_ColumnEdgeSecond = new HTuple(), hv_DistM = new HTuple();
    HTuple hv_tDistanceResult = new HTuple(), hv_tFirstRowEdge = new HTuple();
    HTuple hv_ResultData = new HTuple();
    // The selection is handled through this local tuple, which is disposed and overwritten with
    // name indices below, so the hv_i_TSelMeasureItem argument object itself is not disposed or
    // replaced here.
    HTuple hv_i_TSelMeasureItem_COPY_INP_TMP = new HTuple(hv_i_TSelMeasureItem);

    // Initialize local and output iconic variables
    HOperatorSet.GenEmptyObj(out ho_o_MeasureRectangle2);
    HOperatorSet.GenEmptyObj(out ho_MeasureRectangle1);
    HOperatorSet.GenEmptyObj(out ho_CrossH);
    HOperatorSet.GenEmptyObj(out ho_CrossL);
    HOperatorSet.GenEmptyObj(out ho_EdgeContours2);
    hv_o_FirstRowEdge = new HTuple();
    hv_o_FirstColEdge = new HTuple();
    hv_o_SecondRowEdge = new HTuple();
    hv_o_SecondColEdge = new HTuple();
    hv_o_DistanceResult = new HTuple();
    try
    {
      //get distance measuring line
      hv_tIndex.Dispose();
      using (new HDevDisposeHelper())
      {
        // tIndex holds the number of entries in the global name list; it sizes the all -1 outputs
        // of the early returns, e.g. 6 names give six -1 values per output. The HDevDisposeHelper
        // scope disposes temporaries created inside it, such as the tuple returned by the global
        // getter.
        hv_tIndex = new HTuple(((ExpGetGlobalVar_C5_Names())).TupleLength()
            );
      }
      hv_TIndex.Dispose();
      // tuple_find replaces the selected names with their positions in the global name list, so
      // from here on the selection is a list of 0-based indices into the per-item global parameter
      // tuples.
      HOperatorSet.TupleFind(ExpGetGlobalVar_C5_Names(), hv_i_TSelMeasureItem_COPY_INP_TMP,
          out hv_TIndex);
      hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
      hv_i_TSelMeasureItem_COPY_INP_TMP = new HTuple(hv_TIndex);
      // Early exit when the found index is not below the length of the MeasureType list, since the
      // loop selects MeasureType, MeasureTrans and MeasureOrder entries at that index.
      if ((int)(new HTuple(hv_i_TSelMeasureItem_COPY_INP_TMP.TupleGreaterEqual(new HTuple(((ExpGetGlobalVar_MeasureType())).TupleLength()
          )))) != 0)
      {
        hv_o_FirstRowEdge.Dispose();
        // tuple_gen_const with length tIndex builds one -1 per known name, e.g. [-1, -1, -1] for
        // three names, so early-exit outputs are sized by the name list rather than by the
        // selection.
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstRowEdge);
        hv_o_SecondRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondRowEdge);
        hv_o_FirstColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstColEdge);
        hv_o_SecondColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondColEdge);
        hv_o_DistanceResult.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_DistanceResult);

        // Each early return repeats the full cleanup so that the native resources behind HALCON
        // objects and tuples are released explicitly rather than left to the garbage collector.
        ho_MeasureRectangle1.Dispose();
        ho_CrossH.Dispose();
        ho_CrossL.Dispose();
        ho_EdgeContours2.Dispose();

        hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
        hv_tIndex.Dispose();
        hv_TIndex.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_nHRegion.Dispose();
        hv_nVRegion.Dispose();
        hv_nELHRegion.Dispose();
        hv_gAnoStyle.Dispose();
        hv_t_Param.Dispose();
        hv_t_Value.Dispose();
        hv_gDataNames.Dispose();
        hv_Index.Dispose();
        hv_tSelMeasureItem.Dispose();
        hv_MeasureFlag.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_MeasureHandle.Dispose();
        hv_gMeasureType.Dispose();
        hv_gMeasureTrans.Dispose();
        hv_gMeasureOrder.Dispose();
        hv_RowEdgeFirst.Dispose();
        hv_ColumnEdgeFirst.Dispose();
        hv_AmplitudeFirst.Dispose();
        hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();
        hv_DistM.Dispose();
        hv_tDistanceResult.Dispose();
        hv_tFirstRowEdge.Dispose();
        hv_ResultData.Dispose();

        return;
      }
      hv_Width.Dispose(); hv_Height.Dispose();
      // Width and Height are read once and reused later as the image dimensions that
      // gen_measure_rectangle2 requires.
      HOperatorSet.GetImageSize(ho_GrayImage4, out hv_Width, out hv_Height);
      // Images narrower than 200 pixels take the same all -1 early exit; only the width is
      // compared.
      if ((int)(new HTuple(hv_Width.TupleLess(200))) != 0)
      {
        hv_o_FirstRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstRowEdge);
        hv_o_SecondRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondRowEdge);
        hv_o_FirstColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstColEdge);
        hv_o_SecondColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondColEdge);
        hv_o_DistanceResult.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_DistanceResult);

        ho_MeasureRectangle1.Dispose();
        ho_CrossH.Dispose();
        ho_CrossL.Dispose();
        ho_EdgeContours2.Dispose();

        hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
        hv_tIndex.Dispose();
        hv_TIndex.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_nHRegion.Dispose();
        hv_nVRegion.Dispose();
        hv_nELHRegion.Dispose();
        hv_gAnoStyle.Dispose();
        hv_t_Param.Dispose();
        hv_t_Value.Dispose();
        hv_gDataNames.Dispose();
        hv_Index.Dispose();
        hv_tSelMeasureItem.Dispose();
        hv_MeasureFlag.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_MeasureHandle.Dispose();
        hv_gMeasureType.Dispose();
        hv_gMeasureTrans.Dispose();
        hv_gMeasureOrder.Dispose();
        hv_RowEdgeFirst.Dispose();
        hv_ColumnEdgeFirst.Dispose();
        hv_AmplitudeFirst.Dispose();
        hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();
        hv_DistM.Dispose();
        hv_tDistanceResult.Dispose();
        hv_tFirstRowEdge.Dispose();
        hv_ResultData.Dispose();

        return;
      }
      hv_nHRegion.Dispose();
      HOperatorSet.CountObj(ExpGetGlobalVar_C5_ConnectedRegionsH(), out hv_nHRegion);
      hv_nVRegion.Dispose();
      HOperatorSet.CountObj(ExpGetGlobalVar_C5_RegionUnionV(), out hv_nVRegion);
      hv_nELHRegion.Dispose();
      HOperatorSet.CountObj(ExpGetGlobalVar_C5_RegionUnionELH(), out hv_nELHRegion);
      // An empty gAngleH global ends the call early, as it is passed to Get_MeasureInfo as
      // gAnoStyle for every item.
      if ((int)(new HTuple((new HTuple(((ExpGetGlobalVar_gAngleH())).TupleLength()
          )).TupleLess(1))) != 0)
      {
        hv_o_FirstRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstRowEdge);
        hv_o_SecondRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondRowEdge);
        hv_o_FirstColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstColEdge);
        hv_o_SecondColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondColEdge);
        hv_o_DistanceResult.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_DistanceResult);

        ho_MeasureRectangle1.Dispose();
        ho_CrossH.Dispose();
        ho_CrossL.Dispose();
        ho_EdgeContours2.Dispose();

        hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
        hv_tIndex.Dispose();
        hv_TIndex.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_nHRegion.Dispose();
        hv_nVRegion.Dispose();
        hv_nELHRegion.Dispose();
        hv_gAnoStyle.Dispose();
        hv_t_Param.Dispose();
        hv_t_Value.Dispose();
        hv_gDataNames.Dispose();
        hv_Index.Dispose();
        hv_tSelMeasureItem.Dispose();
        hv_MeasureFlag.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_MeasureHandle.Dispose();
        hv_gMeasureType.Dispose();
        hv_gMeasureTrans.Dispose();
        hv_gMeasureOrder.Dispose();
        hv_RowEdgeFirst.Dispose();
        hv_ColumnEdgeFirst.Dispose();
        hv_AmplitudeFirst.Dispose();
        hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();
        hv_DistM.Dispose();
        hv_tDistanceResult.Dispose();
        hv_tFirstRowEdge.Dispose();
        hv_ResultData.Dispose();

        return;
      }
      // Likewise an empty RowJ global, which Get_MeasureInfo receives together with ColumnJ;
      // ColumnJ itself is not checked.
      if ((int)(new HTuple((new HTuple(((ExpGetGlobalVar_RowJ())).TupleLength()
          )).TupleLess(1))) != 0)
      {
        hv_o_FirstRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstRowEdge);
        hv_o_SecondRowEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondRowEdge);
        hv_o_FirstColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_FirstColEdge);
        hv_o_SecondColEdge.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_SecondColEdge);
        hv_o_DistanceResult.Dispose();
        HOperatorSet.TupleGenConst(hv_tIndex, -1, out hv_o_DistanceResult);

        ho_MeasureRectangle1.Dispose();
        ho_CrossH.Dispose();
        ho_CrossL.Dispose();
        ho_EdgeContours2.Dispose();

        hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
        hv_tIndex.Dispose();
        hv_TIndex.Dispose();
        hv_Width.Dispose();
        hv_Height.Dispose();
        hv_nHRegion.Dispose();
        hv_nVRegion.Dispose();
        hv_nELHRegion.Dispose();
        hv_gAnoStyle.Dispose();
        hv_t_Param.Dispose();
        hv_t_Value.Dispose();
        hv_gDataNames.Dispose();
        hv_Index.Dispose();
        hv_tSelMeasureItem.Dispose();
        hv_MeasureFlag.Dispose();
        hv_Row.Dispose();
        hv_Column.Dispose();
        hv_Phi.Dispose();
        hv_Length1.Dispose();
        hv_MeasureHandle.Dispose();
        hv_gMeasureType.Dispose();
        hv_gMeasureTrans.Dispose();
        hv_gMeasureOrder.Dispose();
        hv_RowEdgeFirst.Dispose();
        hv_ColumnEdgeFirst.Dispose();
        hv_AmplitudeFirst.Dispose();
        hv_RowEdgeSecond.Dispose();
        hv_ColumnEdgeSecond.Dispose();
        hv_DistM.Dispose();
        hv_tDistanceResult.Dispose();
        hv_tFirstRowEdge.Dispose();
        hv_ResultData.Dispose();

        return;
      }
      hv_gAnoStyle.Dispose();
      // gAnoStyle is a local copy of the gAngleH global, handed to Get_MeasureInfo on each loop
      // pass.
      hv_gAnoStyle = new HTuple(ExpGetGlobalVar_gAngleH());
      hv_o_FirstRowEdge.Dispose();
      // The outputs are rebuilt as empty tuples and grow by one element per selected item in the
      // loop, so each output position matches a position in the selection.
      hv_o_FirstRowEdge = new HTuple();
      hv_o_SecondRowEdge.Dispose();
      hv_o_SecondRowEdge = new HTuple();
      hv_o_FirstColEdge.Dispose();
      hv_o_FirstColEdge = new HTuple();
      hv_o_SecondColEdge.Dispose();
      hv_o_SecondColEdge = new HTuple();
      hv_o_DistanceResult.Dispose();
      hv_o_DistanceResult = new HTuple();
      hv_t_Param.Dispose();
      hv_t_Param = new HTuple();
      // t_Param and t_Value are indexed as base + MeasureTrans and base + MeasureOrder, base 0 for
      // the first edge and 1 for the second. Trans 0 makes the first edge 'positive' and the
      // second 'negative', trans 1 swaps them. Order 0 picks 'first' then 'last', order 1 'last'
      // then 'first'. Both lookups stay inside the four entries only while trans and order lie in
      // 0..2.
      hv_t_Param[0] = "positive";
      hv_t_Param[1] = "negative";
      hv_t_Param[2] = "positive";
      hv_t_Param[3] = "negative";
      hv_t_Value.Dispose();
      hv_t_Value = new HTuple();
      hv_t_Value[0] = "first";
      hv_t_Value[1] = "last";
      hv_t_Value[2] = "first";
      hv_t_Value[3] = "last";
      ho_o_MeasureRectangle2.Dispose();
      // The output region is reset and then collects one measuring rectangle per item with usable
      // geometry; items rejected for their geometry add no rectangle, so the region count can be
      // smaller than the tuple output lengths.
      HOperatorSet.GenEmptyObj(out ho_o_MeasureRectangle2);
      hv_gDataNames.Dispose();
      hv_gDataNames = new HTuple(ExpGetGlobalVar_C5_Names());
      //
      hv_Index = 1;
      // Index runs from 1 to the number of selected indices inclusive and each pass selects
      // element Index - 1, e.g. a selection [2, 0] processes item 2 and then item 0.
      for (; (int)hv_Index <= (int)(new HTuple(hv_i_TSelMeasureItem_COPY_INP_TMP.TupleLength())); hv_Index = (int)hv_Index + 1)
      {
        hv_tSelMeasureItem.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_tSelMeasureItem = hv_i_TSelMeasureItem_COPY_INP_TMP.TupleSelect(
              hv_Index - 1);
        }
        hv_MeasureFlag.Dispose();
        hv_MeasureFlag = 0;
        using (new HDevDisposeHelper())
        {
          hv_Row.Dispose();
          hv_Column.Dispose();
          hv_Phi.Dispose();
          hv_Length1.Dispose();
          // Get_MeasureInfo receives the item index converted to 1-based (tSelMeasureItem + 1)
          // along with the global region sets and RowJ/ColumnJ, and returns the Row, Column, Phi
          // and Length1 used below to build the rectangles.
          Get_MeasureInfo(ho_GrayImage4, ExpGetGlobalVar_C5_ConnectedRegionsH(), ExpGetGlobalVar_C5_ConnectedRegions(),
              ExpGetGlobalVar_C5_RegionUnionV(), hv_tSelMeasureItem + 1, ExpGetGlobalVar_RowJ(),
              ExpGetGlobalVar_ColumnJ(), hv_gAnoStyle, out hv_Row, out hv_Column, out hv_Phi,
              out hv_Length1);
        }
        // A product Row * Column below 1, e.g. a row or column of 0, marks the item as unusable:
        // the four edge outputs receive -1 and the distance output receives 0, unlike the -1 used
        // for failed edge searches below.
        if ((int)(new HTuple((hv_Row * hv_Column).TupleLess(
            1))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_FirstRowEdge = hv_o_FirstRowEdge.TupleConcat(
                -1);
            hv_o_FirstRowEdge.Dispose();
            hv_o_FirstRowEdge = ExpTmpLocalVar_FirstRowEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_SecondRowEdge = hv_o_SecondRowEdge.TupleConcat(
                -1);
            hv_o_SecondRowEdge.Dispose();
            hv_o_SecondRowEdge = ExpTmpLocalVar_SecondRowEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_FirstColEdge = hv_o_FirstColEdge.TupleConcat(
                -1);
            hv_o_FirstColEdge.Dispose();
            hv_o_FirstColEdge = ExpTmpLocalVar_FirstColEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_SecondColEdge = hv_o_SecondColEdge.TupleConcat(
                -1);
            hv_o_SecondColEdge.Dispose();
            hv_o_SecondColEdge = ExpTmpLocalVar_SecondColEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_DistanceResult = hv_o_DistanceResult.TupleConcat(
                0);
            hv_o_DistanceResult.Dispose();
            hv_o_DistanceResult = ExpTmpLocalVar_DistanceResult;
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            ho_MeasureRectangle1.Dispose();
            // The drawn rectangle uses half of Length1 as its first half-length and the item's
            // MeasureLength2 entry, picked with the first element of tSelMeasureItem, as its
            // second half-length.
            HOperatorSet.GenRectangle2(out ho_MeasureRectangle1, hv_Row, hv_Column,
                hv_Phi, hv_Length1 / 2, (ExpGetGlobalVar_MeasureLength2()).TupleSelect(
                hv_tSelMeasureItem.TupleSelect(0)));
          }
          using (new HDevDisposeHelper())
          {
            {
              HObject ExpTmpOutVar_0;
              // concat_obj appends the rectangle to the output region; the previous object is
              // disposed and replaced by the concatenated result.
              HOperatorSet.ConcatObj(ho_o_MeasureRectangle2, ho_MeasureRectangle1,
                  out ExpTmpOutVar_0);
              ho_o_MeasureRectangle2.Dispose();
              ho_o_MeasureRectangle2 = ExpTmpOutVar_0;
            }
          }
          using (new HDevDisposeHelper())
          {
            {
              // Only the measure handle uses this clamped length: Length1 is raised to at least 5,
              // so the measuring half-length is at least 2.5, e.g. a Length1 of 3 draws a
              // half-length of 1.5 but measures with 2.5.
              HTuple ExpTmpLocalVar_Length1 = new HTuple(5).TupleMax2(
                  hv_Length1);
              hv_Length1.Dispose();
              hv_Length1 = ExpTmpLocalVar_Length1;
            }
          }
          hv_MeasureHandle.Dispose();
          using (new HDevDisposeHelper())
          {
            // The measure handle is prepared for the full image size with nearest-neighbor
            // interpolation and is released with close_measure after both edge searches.
            HOperatorSet.GenMeasureRectangle2(hv_Row, hv_Column, hv_Phi, hv_Length1 / 2,
                (ExpGetGlobalVar_MeasureLength2()).TupleSelect(hv_tSelMeasureItem.TupleSelect(
                0)), hv_Width, hv_Height, "nearest_neighbor", out hv_MeasureHandle);
          }
          hv_gMeasureType.Dispose();
          using (new HDevDisposeHelper())
          {
            // Measure type, transition and order are read from the global per-item tuples at the
            // item index; the type decides whether a second edge is searched.
            hv_gMeasureType = (ExpGetGlobalVar_MeasureType()).TupleSelect(hv_tSelMeasureItem.TupleSelect(
                0));
          }
          hv_gMeasureTrans.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_gMeasureTrans = (ExpGetGlobalVar_MeasureTrans()).TupleSelect(hv_tSelMeasureItem.TupleSelect(
                0));
          }
          hv_gMeasureOrder.Dispose();
          using (new HDevDisposeHelper())
          {
            hv_gMeasureOrder = (ExpGetGlobalVar_MeasureOrder()).TupleSelect(hv_tSelMeasureItem.TupleSelect(
                0));
          }

          hv_RowEdgeFirst.Dispose();
          hv_ColumnEdgeFirst.Dispose();
          hv_AmplitudeFirst.Dispose();
          hv_Length1.Dispose();
          using (new HDevDisposeHelper())
          {
            // First edge search with sigma 1 and amplitude threshold 20; Transition and Select
            // come from t_Param[0 + trans] and t_Value[0 + order]. With 'first' or 'last'
            // selection at most one edge is returned. The fourth output overwrites Length1, which
            // is no longer needed once the handle exists.
            HOperatorSet.MeasurePos(ho_GrayImage4, hv_MeasureHandle, 1, 20, hv_t_Param.TupleSelect(
                0 + hv_gMeasureTrans), hv_t_Value.TupleSelect(0 + hv_gMeasureOrder),
                out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst,
                out hv_Length1);
          }
          ho_CrossH.Dispose();
          using (new HDevDisposeHelper())
          {
            // A cross marks the first edge; it is regenerated if the search is repeated.
            HOperatorSet.GenCrossContourXld(out ho_CrossH, hv_RowEdgeFirst, hv_ColumnEdgeFirst,
                3, 0.785398);
          }

          // If no edge passed threshold 20, the same search is repeated with the lower threshold
          // 10 to pick up weaker edges.
          if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength()
              )).TupleLess(1))) != 0)
          {
            hv_RowEdgeFirst.Dispose();
            hv_ColumnEdgeFirst.Dispose();
            hv_AmplitudeFirst.Dispose();
            hv_Length1.Dispose();
            using (new HDevDisposeHelper())
            {
              HOperatorSet.MeasurePos(ho_GrayImage4, hv_MeasureHandle, 1, 10, hv_t_Param.TupleSelect(
                  0 + hv_gMeasureTrans), hv_t_Value.TupleSelect(0 + hv_gMeasureOrder),
                  out hv_RowEdgeFirst, out hv_ColumnEdgeFirst, out hv_AmplitudeFirst,
                  out hv_Length1);
            }
            ho_CrossH.Dispose();
            using (new HDevDisposeHelper())
            {
              HOperatorSet.GenCrossContourXld(out ho_CrossH, hv_RowEdgeFirst, hv_ColumnEdgeFirst,
                  3, 0.785398);
            }

            // When the retry also finds nothing, the first edge row and column become -1, which
            // later blocks the distance computation.
            if ((int)(new HTuple((new HTuple(hv_RowEdgeFirst.TupleLength()
                )).TupleLess(1))) != 0)
            {
              hv_RowEdgeFirst.Dispose();
              hv_RowEdgeFirst = -1;
              hv_ColumnEdgeFirst.Dispose();
              hv_ColumnEdgeFirst = -1;
            }
          }

          // Only measure types below 2 search for a second edge; other types leave the second edge
          // at -1 and therefore get a -1 distance.
          if ((int)(new HTuple(hv_gMeasureType.TupleLess(2))) != 0)
          {
            hv_RowEdgeSecond.Dispose();
            hv_ColumnEdgeSecond.Dispose();
            hv_AmplitudeFirst.Dispose();
            hv_Length1.Dispose();
            using (new HDevDisposeHelper())
            {
              // The second search uses t_Param[1 + trans] and t_Value[1 + order], the opposite
              // polarity and selection of the first, e.g. trans 0 and order 0 look for a
              // 'negative' edge selected as 'last'. Its amplitude and distance outputs are
              // overwritten into AmplitudeFirst and Length1.
              HOperatorSet.MeasurePos(ho_GrayImage4, hv_MeasureHandle, 1, 20, hv_t_Param.TupleSelect(
                  1 + hv_gMeasureTrans), hv_t_Value.TupleSelect(1 + hv_gMeasureOrder),
                  out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, out hv_AmplitudeFirst,
                  out hv_Length1);
            }

            // Same two-step threshold scheme as for the first edge: 20, then 10 if nothing was
            // found.
            if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength()
                )).TupleLess(1))) != 0)
            {
              hv_RowEdgeSecond.Dispose();
              hv_ColumnEdgeSecond.Dispose();
              hv_AmplitudeFirst.Dispose();
              hv_Length1.Dispose();
              using (new HDevDisposeHelper())
              {
                HOperatorSet.MeasurePos(ho_GrayImage4, hv_MeasureHandle, 1, 10, hv_t_Param.TupleSelect(
                    1 + hv_gMeasureTrans), hv_t_Value.TupleSelect(1 + hv_gMeasureOrder),
                    out hv_RowEdgeSecond, out hv_ColumnEdgeSecond, out hv_AmplitudeFirst,
                    out hv_Length1);
              }
            }
            // This -1 check runs after the threshold-20 search whether or not the retry happened,
            // giving -1 coordinates when every search for the second edge failed.
            if ((int)(new HTuple((new HTuple(hv_RowEdgeSecond.TupleLength()
                )).TupleLess(1))) != 0)
            {
              hv_RowEdgeSecond.Dispose();
              hv_RowEdgeSecond = -1;
              hv_ColumnEdgeSecond.Dispose();
              hv_ColumnEdgeSecond = -1;
            }
            // The second-edge cross is generated after the -1 fallback, so a failed search draws a
            // cross at (-1, -1); it is then merged into CrossH.
            ho_CrossL.Dispose();
            using (new HDevDisposeHelper())
            {
              HOperatorSet.GenCrossContourXld(out ho_CrossL, hv_RowEdgeSecond,
                  hv_ColumnEdgeSecond, 3, 0.785398);
            }
            using (new HDevDisposeHelper())
            {
              {
                HObject ExpTmpOutVar_0;
                HOperatorSet.ConcatObj(ho_CrossH, ho_CrossL, out ExpTmpOutVar_0
                    );
                ho_CrossH.Dispose();
                ho_CrossH = ExpTmpOutVar_0;
              }
            }
          }
          else
          {
            hv_RowEdgeSecond.Dispose();
            hv_RowEdgeSecond = -1;
            hv_ColumnEdgeSecond.Dispose();
            hv_ColumnEdgeSecond = -1;
          }
          //
          //Solo si la medida es valida calculamos la distancia
          if ((int)(new HTuple(hv_RowEdgeFirst.TupleGreater(
              0)).TupleAnd(new HTuple(hv_RowEdgeSecond.TupleGreater(
              0)))) != 0)
          {
            // The distance is computed only when both edge rows are above 0, so any -1 fallback,
            // and also an edge exactly on row 0, yields -1. distance_pp gives the Euclidean
            // distance, e.g. edges at (100, 50) and (100, 80) give 30.
            hv_DistM.Dispose();
            HOperatorSet.DistancePp(hv_RowEdgeFirst, hv_ColumnEdgeFirst, hv_RowEdgeSecond,
                hv_ColumnEdgeSecond, out hv_DistM);
          }
          else
          {
            hv_DistM.Dispose();
            hv_DistM = -1;
          }
          // The handle is released on each pass before the results are appended, since the next
          // item creates a new one.
          HOperatorSet.CloseMeasure(hv_MeasureHandle);
          using (new HDevDisposeHelper())
          {
            // Each usable item appends one value to every tuple output, so position k of the five
            // outputs describes the k-th selected item.
            HTuple ExpTmpLocalVar_FirstRowEdge = hv_o_FirstRowEdge.TupleConcat(
                hv_RowEdgeFirst);
            hv_o_FirstRowEdge.Dispose();
            hv_o_FirstRowEdge = ExpTmpLocalVar_FirstRowEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_SecondRowEdge = hv_o_SecondRowEdge.TupleConcat(
                hv_RowEdgeSecond);
            hv_o_SecondRowEdge.Dispose();
            hv_o_SecondRowEdge = ExpTmpLocalVar_SecondRowEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_FirstColEdge = hv_o_FirstColEdge.TupleConcat(
                hv_ColumnEdgeFirst);
            hv_o_FirstColEdge.Dispose();
            hv_o_FirstColEdge = ExpTmpLocalVar_FirstColEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_SecondColEdge = hv_o_SecondColEdge.TupleConcat(
                hv_ColumnEdgeSecond);
            hv_o_SecondColEdge.Dispose();
            hv_o_SecondColEdge = ExpTmpLocalVar_SecondColEdge;
          }
          using (new HDevDisposeHelper())
          {
            HTuple ExpTmpLocalVar_DistanceResult = hv_o_DistanceResult.TupleConcat(
                hv_DistM);
            hv_o_DistanceResult.Dispose();
            hv_o_DistanceResult = ExpTmpLocalVar_DistanceResult;
          }
        }
      }
      hv_tDistanceResult.Dispose();
      hv_tDistanceResult = new HTuple();
      hv_tFirstRowEdge.Dispose();
      hv_tFirstRowEdge = new HTuple();
      hv_ResultData.Dispose();
      using (new HDevDisposeHelper())
      {
        hv_ResultData = new HTuple();
        hv_ResultData = hv_ResultData.TupleConcat(new HTuple[]{hv_tDistanceResult, hv_tFirstRowEdge});
      }

      ho_EdgeContours2.Dispose();
      HOperatorSet.GenCrossContourXld(out ho_EdgeContours2, hv_o_DistanceResult,
          hv_o_DistanceResult, 6, 0.785398);

      // Normal-path cleanup disposes every local object and tuple; the out parameters are not
      // disposed and are handed to the caller.
      ho_MeasureRectangle1.Dispose();
      ho_CrossH.Dispose();
      ho_CrossL.Dispose();
      ho_EdgeContours2.Dispose();

      hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
      hv_tIndex.Dispose();
      hv_TIndex.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_nHRegion.Dispose();
      hv_nVRegion.Dispose();
      hv_nELHRegion.Dispose();
      hv_gAnoStyle.Dispose();
      hv_t_Param.Dispose();
      hv_t_Value.Dispose();
      hv_gDataNames.Dispose();
      hv_Index.Dispose();
      hv_tSelMeasureItem.Dispose();
      hv_MeasureFlag.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_MeasureHandle.Dispose();
      hv_gMeasureType.Dispose();
      hv_gMeasureTrans.Dispose();
      hv_gMeasureOrder.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_DistM.Dispose();
      hv_tDistanceResult.Dispose();
      hv_tFirstRowEdge.Dispose();
      hv_ResultData.Dispose();
    }
    catch (HalconException HDevExpDefaultException)
    {
      // On a HalconException every local is disposed before the exception is rethrown; the out
      // parameters are not disposed here.
      ho_MeasureRectangle1.Dispose();
      ho_CrossH.Dispose();
      ho_CrossL.Dispose();
      ho_EdgeContours2.Dispose();

      hv_i_TSelMeasureItem_COPY_INP_TMP.Dispose();
      hv_tIndex.Dispose();
      hv_TIndex.Dispose();
      hv_Width.Dispose();
      hv_Height.Dispose();
      hv_nHRegion.Dispose();
      hv_nVRegion.Dispose();
      hv_nELHRegion.Dispose();
      hv_gAnoStyle.Dispose();
      hv_t_Param.Dispose();
      hv_t_Value.Dispose();
      hv_gDataNames.Dispose();
      hv_Index.Dispose();
      hv_tSelMeasureItem.Dispose();
      hv_MeasureFlag.Dispose();
      hv_Row.Dispose();
      hv_Column.Dispose();
      hv_Phi.Dispose();
      hv_Length1.Dispose();
      hv_MeasureHandle.Dispose();
      hv_gMeasureType.Dispose();
      hv_gMeasureTrans.Dispose();
      hv_gMeasureOrder.Dispose();
      hv_RowEdgeFirst.Dispose();
      hv_ColumnEdgeFirst.Dispose();
      hv_AmplitudeFirst.Dispose();
      hv_RowEdgeSecond.Dispose();
      hv_ColumnEdgeSecond.Dispose();
      hv_DistM.Dispose();
      hv_tDistanceResult.Dispose();
      hv_tFirstRowEdge.Dispose();
      hv_ResultData.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
