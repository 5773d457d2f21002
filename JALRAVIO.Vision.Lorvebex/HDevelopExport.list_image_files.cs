/*
 * Lists image files under one or more directories. Each directory is looked up both as given and
 * beneath every HALCON image_dir path, the file list is filtered by extension, and path separators
 * are turned into forward slashes. Two identical helpers append a value and a name to a pair of
 * parallel tuples. Getter/setter pairs wrap three tuple fields, and each setter disposes the old
 * tuple before storing the new one. In list_image_files every HTuple local is disposed on both the
 * normal and the exception path, and exceptions are rethrown unchanged.
 */
using System;
using HalconDotNet;

public partial class HDevelopExport
{
  // Procedure 
  // Chapter: File / Management
  // Short Description: List image files in and below a directory, and subdirectories. 
  public void list_image_files(HTuple hv_ImageDirectory, HTuple hv_Extensions, HTuple hv_Options,
      out HTuple hv_ImageFiles)
  {
    // Local control variables

    HTuple hv_Directories = new HTuple(), hv_Indices = new HTuple();
    HTuple hv_Length = new HTuple(), hv_System = new HTuple();
    HTuple hv_J = new HTuple(), hv_Files = new HTuple();
    HTuple hv_I = new HTuple(), hv_CurrentDirectory = new HTuple();
    HTuple hv_SearchDirectories = new HTuple(), hv_String = new HTuple();
    HTuple hv_FileExists = new HTuple();
    HTuple hv_DirFiles = new HTuple(), hv_Selection = new HTuple();
    HTuple hv_i = new HTuple();
    // Working copy of Extensions, so replacing it with the default list below disposes only this
    // copy and never the caller's tuple.
    HTuple hv_Extensions_COPY_INP_TMP = new HTuple(hv_Extensions);

    // Initialize output control variables
    hv_ImageFiles = new HTuple();
    try
    {
      //This procedure lists all files with the extensions
      //specified by Extensions from the directory specified by
      //ImageDirectory and all subdirectories.
      //
      if ((int)((new HTuple(hv_Extensions_COPY_INP_TMP.TupleEqual(new HTuple()))).TupleOr(
          new HTuple(hv_Extensions_COPY_INP_TMP.TupleEqual("")))).TupleOr(new HTuple(hv_Extensions_COPY_INP_TMP.TupleEqual(
          "default"))) != 0)
      {
        // Reached when Extensions is an empty tuple, an empty string or "default"; the built-in
        // list then holds 17 extensions, indices 0 through 16.
        hv_Extensions_COPY_INP_TMP.Dispose();
        hv_Extensions_COPY_INP_TMP = new HTuple();
        hv_Extensions_COPY_INP_TMP[0] = "ima";
        hv_Extensions_COPY_INP_TMP[1] = "tif";
        hv_Extensions_COPY_INP_TMP[2] = "tiff";
        hv_Extensions_COPY_INP_TMP[3] = "gif";
        hv_Extensions_COPY_INP_TMP[4] = "bmp";
        hv_Extensions_COPY_INP_TMP[5] = "jpg";
        hv_Extensions_COPY_INP_TMP[6] = "jpeg";
        hv_Extensions_COPY_INP_TMP[7] = "jp2";
        hv_Extensions_COPY_INP_TMP[8] = "jxr";
        hv_Extensions_COPY_INP_TMP[9] = "png";
        hv_Extensions_COPY_INP_TMP[10] = "pcx";
        hv_Extensions_COPY_INP_TMP[11] = "ras";
        hv_Extensions_COPY_INP_TMP[12] = "xwd";
        hv_Extensions_COPY_INP_TMP[13] = "pbm";
        hv_Extensions_COPY_INP_TMP[14] = "pnm";
        hv_Extensions_COPY_INP_TMP[15] = "pgm";
        hv_Extensions_COPY_INP_TMP[16] = "ppm";
      }
      //Initialize the output variable
      hv_ImageFiles.Dispose();
      hv_ImageFiles = new HTuple();
      // Each ImageDirectory entry is handled on its own and its matches are appended to ImageFiles
      // in input order; an empty ImageDirectory tuple skips the loop and returns an empty tuple.
      for (hv_I = 0; (int)hv_I <= (int)((new HTuple(hv_ImageDirectory.TupleLength())) - 1); hv_I = (int)hv_I + 1)
      {
        hv_Files.Dispose();
        hv_Files = new HTuple();
        hv_CurrentDirectory.Dispose();
        using (new HDevDisposeHelper())
        {
          hv_CurrentDirectory = hv_ImageDirectory.TupleSelect(hv_I);
        }
        //If not specified take the current working directory
        if ((int)(new HTuple(hv_CurrentDirectory.TupleEqual(""))) != 0)
        {
          hv_CurrentDirectory.Dispose();
          // An empty entry means the current working directory.
          hv_CurrentDirectory = ".";
        }
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            // image_dir holds HALCON's image search path as one string that is split into entries
            // below.
            HOperatorSet.GetSystem("image_dir", out ExpTmpOutVar_0);
            hv_Directories.Dispose();
            hv_Directories = ExpTmpOutVar_0;
          }
        }
        //
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            HOperatorSet.GetSystem("operating_system", out ExpTmpOutVar_0);
            hv_System.Dispose();
            hv_System = ExpTmpOutVar_0;
          }
        }
        // TupleSubstr(0, 2) takes characters 0 through 2, so this tests for a "Win" prefix; there
        // image_dir entries are separated by ';', otherwise by ':'.
        if ((int)(new HTuple(((hv_System.TupleSubstr(0, 2))).TupleEqual("Win"))) != 0)
        {
          using (new HDevDisposeHelper())
          {
            {
              HTuple ExpTmpOutVar_0;
              HOperatorSet.TupleSplit(hv_Directories, ";", out ExpTmpOutVar_0);
              hv_Directories.Dispose();
              hv_Directories = ExpTmpOutVar_0;
            }
          }
        }
        else
        {
          using (new HDevDisposeHelper())
          {
            {
              HTuple ExpTmpOutVar_0;
              HOperatorSet.TupleSplit(hv_Directories, ":", out ExpTmpOutVar_0);
              hv_Directories.Dispose();
              hv_Directories = ExpTmpOutVar_0;
            }
          }
        }
        //
        hv_SearchDirectories.Dispose();
        // Search order is the directory as given, then each image_dir entry joined with it; e.g.
        // image_dir "C:/img;D:/x" and entry "parts" give ["parts", "C:/img/parts", "D:/x/parts"].
        hv_SearchDirectories = new HTuple(hv_CurrentDirectory);
        for (hv_J = 0; (int)hv_J <= (int)((new HTuple(hv_Directories.TupleLength())) - 1); hv_J = (int)hv_J + 1)
        {
          using (new HDevDisposeHelper())
          {
            {
              HTuple ExpTmpLocalVar_SearchDirectories = hv_SearchDirectories.TupleConcat(
                  ((hv_Directories.TupleSelect(hv_J)) + "/") + hv_CurrentDirectory);
              hv_SearchDirectories.Dispose();
              hv_SearchDirectories = ExpTmpLocalVar_SearchDirectories;
            }
          }
        }
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            // Only the count of these lengths is used, to size the flag tuple below.
            HOperatorSet.TupleStrlen(hv_SearchDirectories, out ExpTmpOutVar_0);
            hv_Length.Dispose();
            hv_Length = ExpTmpOutVar_0;
          }
        }
        hv_Indices.Dispose();
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            // One flag per search directory, all 0 at first; a flag becomes 1 when that directory
            // is a UNC path.
            HOperatorSet.TupleGenConst(new HTuple(hv_Length.TupleLength()), 0, out ExpTmpOutVar_0);
            hv_Indices.Dispose();
            hv_Indices = ExpTmpOutVar_0;
          }
        }
        if ((int)(new HTuple(((hv_System.TupleSubstr(0, 2))).TupleEqual("Win"))) != 0)
        {
          for (hv_J = 0; (int)hv_J <= (int)((new HTuple(hv_Length.TupleLength())) - 1); hv_J = (int)hv_J + 1)
          {
            if ((int)(new HTuple(((hv_SearchDirectories.TupleSelect(hv_J))).TupleStrlen().TupleGreater(
                1))) != 0)
            {
              using (new HDevDisposeHelper())
              {
                {
                  HTuple ExpTmpOutVar_0;
                  // TupleStrFirstN with position 1 returns characters 0 and 1, i.e. the first two
                  // characters.
                  HOperatorSet.TupleStrFirstN(hv_SearchDirectories.TupleSelect(hv_J), 1, out ExpTmpOutVar_0);
                  hv_String.Dispose();
                  hv_String = ExpTmpOutVar_0;
                }
              }
              // A leading "//" or two backslashes marks a UNC path such as //host/dir; this check
              // runs only on Windows and only for strings longer than one character.
              if ((int)(new HTuple(hv_String.TupleEqual("//"))).TupleOr(new HTuple(hv_String.TupleEqual(
                  "\\\\"))) != 0)
              {
                using (new HDevDisposeHelper())
                {
                  {
                    HTuple ExpTmpLocalVar_Indices = hv_Indices.TupleSetSelect(
                        1, hv_J);
                    hv_Indices.Dispose();
                    hv_Indices = ExpTmpLocalVar_Indices;
                  }
                }
              }
            }
          }
        }
        hv_Files.Dispose();
        hv_Files = new HTuple();
        // Both branches at the end of the body break, so only the first search directory that
        // FileExists reports as present is listed and the rest are ignored.
        for (hv_J = 0; (int)hv_J <= (int)((new HTuple(hv_SearchDirectories.TupleLength())) - 1); hv_J = (int)hv_J + 1)
        {
          using (new HDevDisposeHelper())
          {
            {
              HTuple ExpTmpOutVar_0;
              HOperatorSet.FileExists(hv_SearchDirectories.TupleSelect(hv_J), out ExpTmpOutVar_0);
              hv_FileExists.Dispose();
              hv_FileExists = ExpTmpOutVar_0;
            }
          }
          if ((int)hv_FileExists != 0)
          {
            using (new HDevDisposeHelper())
            {
              {
                HTuple ExpTmpOutVar_0;
                // Prepending "files" restricts the listing to files; Options such as "recursive"
                // are passed through after it.
                HOperatorSet.ListFiles(hv_SearchDirectories.TupleSelect(hv_J), new HTuple("files").TupleConcat(
                    hv_Options), out ExpTmpOutVar_0);
                hv_DirFiles.Dispose();
                hv_DirFiles = ExpTmpOutVar_0;
              }
            }
            //Select only those files with the appropriate extension
            if (hv_Files != null)
            {
              hv_Files.Dispose();
            }
            hv_Files = new HTuple();
            for (hv_i = 0; (int)hv_i <= (int)((new HTuple(hv_Extensions_COPY_INP_TMP.TupleLength())) - 1); hv_i = (int)hv_i + 1)
            {
              using (new HDevDisposeHelper())
              {
                hv_Selection.Dispose();
                // Builds a case-insensitive pattern per extension, e.g. "png" gives ".*png$",
                // which matches "a.PNG"; each extension's matches are appended in extension order.
                HOperatorSet.TupleRegexpSelect(hv_DirFiles, ((".*" + (hv_Extensions_COPY_INP_TMP.TupleSelect(
                    hv_i))) + "$").TupleConcat("ignore_case"), out hv_Selection);
              }
              using (new HDevDisposeHelper())
              {
                {
                  HTuple ExpTmpLocalVar_Files = hv_Files.TupleConcat(hv_Selection);
                  hv_Files.Dispose();
                  hv_Files = ExpTmpLocalVar_Files;
                }
              }
            }
            //Convert to other representation of backslash
            using (new HDevDisposeHelper())
            {
              {
                HTuple ExpTmpOutVar_0;
                // The regex \\ matches one backslash, so Windows separators become forward
                // slashes.
                HOperatorSet.TupleRegexpReplace(hv_Files, new HTuple("\\\\").TupleConcat(
                    "replace_all"), "/", out ExpTmpOutVar_0);
                hv_Files.Dispose();
                hv_Files = ExpTmpOutVar_0;
              }
            }
            //Add in front where necessary. Required because of stupid UNC-Specification (//hostname/dir/...) as image_dir.
            if ((int)(hv_Indices.TupleSelect(hv_J)) != 0)
            {
              // For UNC paths, doubled slashes are first collapsed and one slash is then prepended
              // to restore the host prefix: \\host\dir\a.png becomes //host/dir/a.png, then
              // /host/dir/a.png, then //host/dir/a.png.
              using (new HDevDisposeHelper())
              {
                {
                  HTuple ExpTmpOutVar_0;
                  HOperatorSet.TupleRegexpReplace(hv_Files, new HTuple("//").TupleConcat(
                      "replace_all"), "/", out ExpTmpOutVar_0);
                  hv_Files.Dispose();
                  hv_Files = ExpTmpOutVar_0;
                }
              }
              using (new HDevDisposeHelper())
              {
                {
                  HTuple
                    ExpTmpLocalVar_All = "/" + hv_Files;
                  hv_Files.Dispose();
                  hv_Files = ExpTmpLocalVar_All;
                }
              }
              break;
            }
            else
            {
              using (new HDevDisposeHelper())
              {
                {
                  HTuple ExpTmpOutVar_0;
                  // For non-UNC paths, doubled slashes are collapsed, e.g. C:/img//a.png becomes
                  // C:/img/a.png.
                  HOperatorSet.TupleRegexpReplace(hv_Files, new HTuple("//").TupleConcat(
                      "replace_all"), "/", out ExpTmpOutVar_0);
                  hv_Files.Dispose();
                  hv_Files = ExpTmpOutVar_0;
                }
              }
              break;
            }
          }
        }
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            // If no search directory existed, Files is still the empty tuple from before the loop,
            // so nothing is added for this entry.
            HOperatorSet.TupleConcat(hv_ImageFiles, hv_Files, out ExpTmpOutVar_0);
            hv_ImageFiles.Dispose();
            hv_ImageFiles = ExpTmpOutVar_0;
          }
        }
      }
      // Every local is disposed before returning; hv_ImageFiles is left alive because the caller
      // owns it.
      hv_Extensions_COPY_INP_TMP.Dispose();
      hv_I.Dispose();
      hv_Files.Dispose();
      hv_CurrentDirectory.Dispose();
      hv_Directories.Dispose();
      hv_System.Dispose();
      hv_SearchDirectories.Dispose();
      hv_J.Dispose();
      hv_Length.Dispose();
      hv_Indices.Dispose();
      hv_String.Dispose();
      hv_FileExists.Dispose();
      hv_DirFiles.Dispose();
      hv_i.Dispose();
      hv_Selection.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // The same locals are disposed on failure before the HALCON exception is rethrown to the
      // caller.
      hv_Extensions_COPY_INP_TMP.Dispose();
      hv_I.Dispose();
      hv_Files.Dispose();
      hv_CurrentDirectory.Dispose();
      hv_Directories.Dispose();
      hv_System.Dispose();
      hv_SearchDirectories.Dispose();
      hv_J.Dispose();
      hv_Length.Dispose();
      hv_Indices.Dispose();
      hv_String.Dispose();
      hv_FileExists.Dispose();
      hv_DirFiles.Dispose();
      hv_i.Dispose();
      hv_Selection.Dispose();
      throw HDevExpDefaultException;
    }
  }

  // Procedure 
  // Short Description: 增加参数 
  public void AddParam(HTuple hv_i_TParamValue, HTuple hv_i_TParamName, HTuple hv_i_AddValue,
      HTuple hv_i_AddName, out HTuple hv_o_TParamValue, out HTuple hv_o_TParamName)
  {
    // Initialize local and output iconic variables
    hv_o_TParamValue = new HTuple();
    hv_o_TParamName = new HTuple();
    hv_o_TParamValue.Dispose();
    // Copies the inputs so that the concatenations below never change the caller's tuples.
    hv_o_TParamValue = new HTuple(hv_i_TParamValue);
    hv_o_TParamName.Dispose();
    hv_o_TParamName = new HTuple(hv_i_TParamName);
    using (new HDevDisposeHelper())
    {
      {
        // Appends to both tuples; e.g. values [5] and names ["a"] with 7 and "b" give [5, 7] and
        // ["a", "b"]; the two lengths are not compared, so the pairs stay aligned only if callers
        // add one value per name.
        HTuple ExpTmpLocalVar_O_P_A_R_A_M_V = hv_o_TParamValue.TupleConcat(
            hv_i_AddValue);
        hv_o_TParamValue.Dispose();
        hv_o_TParamValue = ExpTmpLocalVar_O_P_A_R_A_M_V;
      }
    }
    using (new HDevDisposeHelper())
    {
      {
        HTuple ExpTmpLocalVar_O_P_A_R_A_M_N = hv_o_TParamName.TupleConcat(
            hv_i_AddName);
        hv_o_TParamName.Dispose();
        hv_o_TParamName = ExpTmpLocalVar_O_P_A_R_A_M_N;
      }
    }
    return;
  }

  // Procedure 
  // Short Description: 增加参数 
  public void AddParam_COPY_1(HTuple hv_i_TParamValue, HTuple hv_i_TParamName, HTuple hv_i_AddValue,
      HTuple hv_i_AddName, out HTuple hv_o_TParamValue, out HTuple hv_o_TParamName)
  {
    // Initialize local and output iconic variables
    hv_o_TParamValue = new HTuple();
    hv_o_TParamName = new HTuple();
    hv_o_TParamValue.Dispose();
    // Same steps as AddParam, giving the same results for the same inputs.
    hv_o_TParamValue = new HTuple(hv_i_TParamValue);
    hv_o_TParamName.Dispose();
    hv_o_TParamName = new HTuple(hv_i_TParamName);
    using (new HDevDisposeHelper())
    {
      {
        HTuple ExpTmpLocalVar_O_P_A_R_A_M_V = hv_o_TParamValue.TupleConcat(
            hv_i_AddValue);
        hv_o_TParamValue.Dispose();
        hv_o_TParamValue = ExpTmpLocalVar_O_P_A_R_A_M_V;
      }
    }
    using (new HDevDisposeHelper())
    {
      {
        HTuple ExpTmpLocalVar_O_P_A_R_A_M_N = hv_o_TParamName.TupleConcat(
            hv_i_AddName);
        hv_o_TParamName.Dispose();
        hv_o_TParamName = ExpTmpLocalVar_O_P_A_R_A_M_N;
      }
    }
    return;
  }

  /// <summary>
  /// Returns the field itself, so the caller shares the stored tuple rather than receiving a copy.
  /// </summary>
  private HTuple ExpGetGlobalVar_C01Param()
  {
    return C01Param;
  }

  /// <summary>
  /// Disposes the stored tuple and then stores val when the two compare unequal; passing a value
  /// equal to the stored one skips the dispose and leaves the field as it is.
  /// </summary>
  private void ExpSetGlobalVar_C01Param(HTuple val)
  {
    if (C01Param != val)
    {
      if (C01Param != null)
        C01Param.Dispose();

      C01Param = val;
    }
  }

  /// <summary>
  /// Returns the field itself, so the caller shares the stored tuple.
  /// </summary>
  private HTuple ExpGetGlobalVar_gEditParamNames()
  {
    return gEditParamNames;
  }

  /// <summary>
  /// Same replace-and-dispose rule as the C01Param setter, applied to gEditParamNames.
  /// </summary>
  private void ExpSetGlobalVar_gEditParamNames(HTuple val)
  {
    if (gEditParamNames != val)
    {
      if (gEditParamNames != null)
        gEditParamNames.Dispose();

      gEditParamNames = val;
    }
  }

  /// <summary>
  /// Returns the field itself, so the caller shares the stored tuple.
  /// </summary>
  private HTuple ExpGetGlobalVar_gEditInPutParam()
  {
    return gEditInPutParam;
  }

  /// <summary>
  /// Same replace-and-dispose rule as the C01Param setter, applied to gEditInPutParam.
  /// </summary>
  private void ExpSetGlobalVar_gEditInPutParam(HTuple val)
  {
    if (gEditInPutParam != val)
    {
      if (gEditInPutParam != null)
        gEditInPutParam.Dispose();

      gEditInPutParam = val;
    }
  }
}
