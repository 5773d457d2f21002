using HalconDotNet;

public partial class HDevelopExport
{
  // Chapter: Develop
  // Short Description: Test if a tuple contains repeated elements and return non-repeated elements. 
  public void GetRepeatTuple(HTuple hv_TupleName, HTuple hv_TupleNameType,
      out HTuple hv_Difference)
  {
    // Local iconic variables 

    // Local control variables 

    HTuple hv_TupleSort = new HTuple();
    HTuple hv_TupleUniq = new HTuple();
    HTuple hv_TupleUniqSort = new HTuple();
    HTuple hv_i = new HTuple();
    // Initialize local and output iconic variables 
    hv_Difference = new HTuple();
    try
    {
      //* 
      //* This procedure gets tuple having non-repeated elements and writes
      //* the repeated elements in a .tup file.
      //* 
      //* 
      //*The tuple.
      //*String like 'Name'.
      //*
      //*Get the difference of the two tuples to
      //*get the repeated elements.
      hv_Difference.Dispose();
      hv_Difference = new HTuple();
      //*
      //*Get the sorted tuple
      hv_TupleSort.Dispose();
      HOperatorSet.TupleSort(hv_TupleName, out hv_TupleSort);
      //*Get unique tuple.
      hv_TupleUniq.Dispose();
      HOperatorSet.TupleUniq(hv_TupleSort, out hv_TupleUniq);
      //*If length of uniq tuple != name tuple 
      //*there may be some repeated parameters,
      //*so write them in a file.
      if ((int)(new HTuple(((new HTuple(hv_TupleUniq.TupleLength())).TupleNotEqual(
          new HTuple(hv_TupleName.TupleLength()))))) != 0)
      {
        hv_TupleUniqSort.Dispose();
        HOperatorSet.TupleSort(hv_TupleUniq, out hv_TupleUniqSort);
        //Using the difference
        //find the repeated elements.
        hv_i = 0;
        for (; (int)hv_i <= (int)((new HTuple(hv_TupleUniqSort.TupleLength())) - 1); hv_i = (int)hv_i + 1)
        {
          // Sorted input and sorted unique list are walked head by head. A match consumes the
          // first copy of a value from both lists. A mismatch means the input head is an extra
          // copy.
          if ((int)(new HTuple(((hv_TupleSort.TupleSelect(0))).TupleEqual(hv_TupleUniqSort.TupleSelect(
              0)))) != 0)
          {
            {
              HTuple ExpTmpOutVar_0;
              // TupleRemove returns a new tuple, so the old one is released and replaced to avoid
              // leaking it.
              HOperatorSet.TupleRemove(hv_TupleSort, 0, out ExpTmpOutVar_0);
              hv_TupleSort.Dispose();
              hv_TupleSort = ExpTmpOutVar_0;
            }
            {
              HTuple ExpTmpOutVar_0;
              HOperatorSet.TupleRemove(hv_TupleUniqSort, 0, out ExpTmpOutVar_0);
              hv_TupleUniqSort.Dispose();
              hv_TupleUniqSort = ExpTmpOutVar_0;
            }
          }
          else
          {
            {
              HTuple ExpTmpOutVar_0;
              using (HDevDisposeHelper dh = new HDevDisposeHelper())
              {
                // Difference receives one entry per extra copy it reaches, not one per distinct
                // repeated value.
                ExpTmpOutVar_0 = hv_Difference.TupleConcat(hv_TupleSort.TupleSelect(0
                    ));
              }
              hv_Difference.Dispose();
              hv_Difference = ExpTmpOutVar_0;
            }
            {
              HTuple ExpTmpOutVar_0;
              HOperatorSet.TupleRemove(hv_TupleSort, 0, out ExpTmpOutVar_0);
              hv_TupleSort.Dispose();
              hv_TupleSort = ExpTmpOutVar_0;
            }
          }
        }
        //
        //At the end write the elements that 
        //are found to be repeated into files.
        if ((int)(new HTuple(((new HTuple(hv_Difference.TupleLength())).TupleGreater(
            0)))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            HOperatorSet.WriteTuple(hv_Difference, hv_TupleNameType + "Diff.tup");
          }
        }
      }
      hv_TupleSort.Dispose();
      hv_TupleUniq.Dispose();
      hv_TupleUniqSort.Dispose();
      hv_i.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // Locals are released before rethrowing so a failing operator does not leak them.
      hv_TupleSort.Dispose();
      hv_TupleUniq.Dispose();
      hv_TupleUniqSort.Dispose();
      hv_i.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
