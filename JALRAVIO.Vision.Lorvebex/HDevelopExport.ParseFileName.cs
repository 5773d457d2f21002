using HalconDotNet;

public partial class HDevelopExport
{
  // Chapter: File / Misc
  // Short Description: Splits a file name into base name, trailing number and extension. 
  /// <summary>
  /// BaseName is the file name without folder ("/" or "\") and extension, Number the digits
  /// that end BaseName ("" when it ends otherwise) and Extension the text after the last dot
  /// without the dot ("" when there is none). "D:/img/part0007.bmp" gives "part0007", "0007"
  /// and "bmp".
  /// </summary>
  public void ParseFileName(HTuple hv_FileName, out HTuple hv_BaseName, out HTuple hv_Number,
      out HTuple hv_Extension)
  {
    // Local control variables

    HTuple hv_NameExt = new HTuple();

    // Initialize output control variables
    hv_BaseName = new HTuple();
    hv_Number = new HTuple();
    hv_Extension = new HTuple();
    try
    {
      //cut the folder
      hv_NameExt.Dispose();
      HOperatorSet.TupleRegexpReplace(hv_FileName, "^.*[/\\\\]", "", out hv_NameExt);
      //cut the extension
      hv_BaseName.Dispose();
      HOperatorSet.TupleRegexpReplace(hv_NameExt, "\\.[^.]*$", "", out hv_BaseName);
      hv_Extension.Dispose();
      HOperatorSet.TupleRegexpReplace(hv_NameExt, "^[^.]*$|^.*\\.", "", out hv_Extension);
      //digits at the end of the base name
      hv_Number.Dispose();
      HOperatorSet.TupleRegexpReplace(hv_BaseName, "^.*[^0-9]", "", out hv_Number);

      hv_NameExt.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_NameExt.Dispose();

      throw HDevExpDefaultException;
    }
  }

  // Chapter: Graphics / Text
  // Short Description: Writes a text at (Row, Column) of a window in a color, boxed or not. 
  /// <summary>
  /// CoordSystem is "window" or "image". Box "true" draws a box behind the text, "false" none.
  /// </summary>
  public void DispMessage(HTuple hv_WindowHandle, HTuple hv_String, HTuple hv_CoordSystem,
      HTuple hv_Row, HTuple hv_Column, HTuple hv_Color, HTuple hv_Box)
  {
    HOperatorSet.DispText(hv_WindowHandle, hv_String, hv_CoordSystem, hv_Row, hv_Column,
        hv_Color, "box", hv_Box);

    return;
  }
}
