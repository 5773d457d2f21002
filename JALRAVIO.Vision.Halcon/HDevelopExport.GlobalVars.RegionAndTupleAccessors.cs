/*
 * Each accessor pair below holds one shared HObject or HTuple field of HDevelopExport. The getter
 * hands back the field's current reference. The setter replaces it, first disposing the object it
 * held unless the incoming object is that same instance. Every setter follows the same three steps
 * in the same order: an identity check, disposal of the old value, then assignment. So the field
 * owns whatever it was last given. Reads and writes of one field share that state: an object
 * obtained from a getter stays valid only until a different object is set into the same field.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Stores val and takes ownership of it. The caller should not dispose val afterwards, because
  /// the field now refers to it and a later set with another object disposes it here.
  /// </summary>
  private void ExpSetGlobalVar_ImaRU_1x25( HalconDotNet.HObject val )
  {
    // The identity test stops a repeated set from destroying its own argument. Without it, storing
    // the object already held would dispose that object and then keep the released handle.
    // Example: after setting object a, a second call with a leaves a untouched and still stored.
    if (!object.ReferenceEquals(ImaRU_1x25, val))
    {
      // The null test covers the case where nothing is held yet. Passing null while an object is
      // held disposes that object and leaves the field null. Passing null when the field is
      // already null is stopped by the identity test, since two nulls count as the same reference.
      if (ImaRU_1x25 != null)
        ImaRU_1x25.Dispose();

      // Assignment comes after disposal, so if Dispose throws, the field keeps its old reference
      // and val is not stored.
      ImaRU_1x25 = val;
    }
  }
  /// <summary>
  /// Returns the stored reference itself, not a copy, and possibly null. Disposing the returned
  /// object leaves the field pointing at a released handle, so code that only reads should leave
  /// disposal to the setter.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRU_125x1() { return ImaRU_125x1; }
  /// <summary>
  /// Passing in the object just returned by the getter does nothing, because the identity test
  /// matches. Only a different object makes the setter dispose the one it holds.
  /// </summary>
  private void ExpSetGlobalVar_ImaRU_125x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRU_125x1, val))
    {
      if (ImaRU_125x1 != null)
        ImaRU_125x1.Dispose();

      ImaRU_125x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRU_1x125() { return ImaRU_1x125; }
  private void ExpSetGlobalVar_ImaRU_1x125( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRU_1x125, val))
    {
      if (ImaRU_1x125 != null)
        ImaRU_1x125.Dispose();

      ImaRU_1x125 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRU_1x1() { return ImaRU_1x1; }
  private void ExpSetGlobalVar_ImaRU_1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRU_1x1, val))
    {
      if (ImaRU_1x1 != null)
        ImaRU_1x1.Dispose();

      ImaRU_1x1 = val;
    }
  }
  /// <summary>
  /// Any reference a caller took earlier through the getter is disposed as soon as a different
  /// object is set here. A caller that still needs the old content must copy it before replacing
  /// it.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRU_RB1x1() { return ImaRU_RB1x1; }
  private void ExpSetGlobalVar_ImaRU_RB1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRU_RB1x1, val))
    {
      if (ImaRU_RB1x1 != null)
        ImaRU_RB1x1.Dispose();

      ImaRU_RB1x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRU_BR1x1() { return ImaRU_BR1x1; }
  private void ExpSetGlobalVar_ImaRU_BR1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRU_BR1x1, val))
    {
      if (ImaRU_BR1x1 != null)
        ImaRU_BR1x1.Dispose();

      ImaRU_BR1x1 = val;
    }
  }
  /// <summary>
  /// Each field has its own accessor pair, and setting one never touches another field. Replacing
  /// this one leaves the other fields and their objects as they were.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_25x1() { return ImaLD_25x1; }
  private void ExpSetGlobalVar_ImaLD_25x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_25x1, val))
    {
      if (ImaLD_25x1 != null)
        ImaLD_25x1.Dispose();

      ImaLD_25x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_1x25() { return ImaLD_1x25; }
  private void ExpSetGlobalVar_ImaLD_1x25( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_1x25, val))
    {
      if (ImaLD_1x25 != null)
        ImaLD_1x25.Dispose();

      ImaLD_1x25 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_125x1() { return ImaLD_125x1; }
  private void ExpSetGlobalVar_ImaLD_125x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_125x1, val))
    {
      if (ImaLD_125x1 != null)
        ImaLD_125x1.Dispose();

      ImaLD_125x1 = val;
    }
  }
  /// <summary>
  /// Calling the getter does not hand over ownership. The field still owns the object and disposes
  /// it at its next replacement.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_1x125() { return ImaLD_1x125; }
  private void ExpSetGlobalVar_ImaLD_1x125( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_1x125, val))
    {
      if (ImaLD_1x125 != null)
        ImaLD_1x125.Dispose();

      ImaLD_1x125 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_1x1() { return ImaLD_1x1; }
  private void ExpSetGlobalVar_ImaLD_1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_1x1, val))
    {
      if (ImaLD_1x1 != null)
        ImaLD_1x1.Dispose();

      ImaLD_1x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_RB1x1() { return ImaLD_RB1x1; }
  private void ExpSetGlobalVar_ImaLD_RB1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_RB1x1, val))
    {
      if (ImaLD_RB1x1 != null)
        ImaLD_RB1x1.Dispose();

      ImaLD_RB1x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaLD_BR1x1() { return ImaLD_BR1x1; }
  private void ExpSetGlobalVar_ImaLD_BR1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaLD_BR1x1, val))
    {
      if (ImaLD_BR1x1 != null)
        ImaLD_BR1x1.Dispose();

      ImaLD_BR1x1 = val;
    }
  }
  /// <summary>
  /// Keep each object in only one field. Storing one object through two setters makes both fields
  /// point to it, and a later set of either field with something else disposes it while the other
  /// still refers to it. Example: set x here and in the ImaRD_1x25 field, then set y here;
  /// ImaRD_1x25 now holds a disposed x.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_25x1() { return ImaRD_25x1; }
  private void ExpSetGlobalVar_ImaRD_25x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_25x1, val))
    {
      if (ImaRD_25x1 != null)
        ImaRD_25x1.Dispose();

      ImaRD_25x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_1x25() { return ImaRD_1x25; }
  private void ExpSetGlobalVar_ImaRD_1x25( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_1x25, val))
    {
      if (ImaRD_1x25 != null)
        ImaRD_1x25.Dispose();

      ImaRD_1x25 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_125x1() { return ImaRD_125x1; }
  private void ExpSetGlobalVar_ImaRD_125x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_125x1, val))
    {
      if (ImaRD_125x1 != null)
        ImaRD_125x1.Dispose();

      ImaRD_125x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_1x125() { return ImaRD_1x125; }
  private void ExpSetGlobalVar_ImaRD_1x125( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_1x125, val))
    {
      if (ImaRD_1x125 != null)
        ImaRD_1x125.Dispose();

      ImaRD_1x125 = val;
    }
  }
  /// <summary>
  /// The identity test compares references only, so it never reads pixel or region data and costs
  /// the same whatever the object's size.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_1x1() { return ImaRD_1x1; }
  private void ExpSetGlobalVar_ImaRD_1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_1x1, val))
    {
      if (ImaRD_1x1 != null)
        ImaRD_1x1.Dispose();

      ImaRD_1x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_RB1x1() { return ImaRD_RB1x1; }
  private void ExpSetGlobalVar_ImaRD_RB1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_RB1x1, val))
    {
      if (ImaRD_RB1x1 != null)
        ImaRD_RB1x1.Dispose();

      ImaRD_RB1x1 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaRD_BR1x1() { return ImaRD_BR1x1; }
  private void ExpSetGlobalVar_ImaRD_BR1x1( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaRD_BR1x1, val))
    {
      if (ImaRD_BR1x1 != null)
        ImaRD_BR1x1.Dispose();

      ImaRD_BR1x1 = val;
    }
  }
  /// <summary>
  /// Region fields follow the same ownership rule as the image fields above. A region computed from
  /// the current value can be built first and then passed in, because the old region is disposed
  /// only after the new one already exists.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffU() { return RegDiffU; }
  private void ExpSetGlobalVar_RegDiffU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffU, val))
    {
      if (RegDiffU != null)
        RegDiffU.Dispose();

      RegDiffU = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegEdgeU() { return RegEdgeU; }
  private void ExpSetGlobalVar_RegEdgeU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegEdgeU, val))
    {
      if (RegEdgeU != null)
        RegEdgeU.Dispose();

      RegEdgeU = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffD() { return RegDiffD; }
  private void ExpSetGlobalVar_RegDiffD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffD, val))
    {
      if (RegDiffD != null)
        RegDiffD.Dispose();

      RegDiffD = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegEdgeD() { return RegEdgeD; }
  private void ExpSetGlobalVar_RegEdgeD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegEdgeD, val))
    {
      if (RegEdgeD != null)
        RegEdgeD.Dispose();

      RegEdgeD = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffL() { return RegDiffL; }
  private void ExpSetGlobalVar_RegDiffL( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffL, val))
    {
      if (RegDiffL != null)
        RegDiffL.Dispose();

      RegDiffL = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegEdgeL() { return RegEdgeL; }
  private void ExpSetGlobalVar_RegEdgeL( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegEdgeL, val))
    {
      if (RegEdgeL != null)
        RegEdgeL.Dispose();

      RegEdgeL = val;
    }
  }
  /// <summary>
  /// Disposal is tied to replacement. The last objects stored in these fields therefore stay alive
  /// until something sets them to another value or to null; nothing in these accessors releases
  /// them otherwise.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffR() { return RegDiffR; }
  private void ExpSetGlobalVar_RegDiffR( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffR, val))
    {
      if (RegDiffR != null)
        RegDiffR.Dispose();

      RegDiffR = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegEdgeR() { return RegEdgeR; }
  private void ExpSetGlobalVar_RegEdgeR( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegEdgeR, val))
    {
      if (RegEdgeR != null)
        RegEdgeR.Dispose();

      RegEdgeR = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegInterLU() { return RegInterLU; }
  private void ExpSetGlobalVar_RegInterLU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegInterLU, val))
    {
      if (RegInterLU != null)
        RegInterLU.Dispose();

      RegInterLU = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffLU() { return RegDiffLU; }
  private void ExpSetGlobalVar_RegDiffLU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffLU, val))
    {
      if (RegDiffLU != null)
        RegDiffLU.Dispose();

      RegDiffLU = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegInterRU() { return RegInterRU; }
  private void ExpSetGlobalVar_RegInterRU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegInterRU, val))
    {
      if (RegInterRU != null)
        RegInterRU.Dispose();

      RegInterRU = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffRU() { return RegDiffRU; }
  private void ExpSetGlobalVar_RegDiffRU( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffRU, val))
    {
      if (RegDiffRU != null)
        RegDiffRU.Dispose();

      RegDiffRU = val;
    }
  }
  /// <summary>
  /// Whichever branch runs, the field afterwards refers to val, so the getter returns exactly the
  /// object just passed in.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_RegInterLD() { return RegInterLD; }
  private void ExpSetGlobalVar_RegInterLD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegInterLD, val))
    {
      if (RegInterLD != null)
        RegInterLD.Dispose();

      RegInterLD = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffLD() { return RegDiffLD; }
  private void ExpSetGlobalVar_RegDiffLD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffLD, val))
    {
      if (RegDiffLD != null)
        RegDiffLD.Dispose();

      RegDiffLD = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegInterRD() { return RegInterRD; }
  private void ExpSetGlobalVar_RegInterRD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegInterRD, val))
    {
      if (RegInterRD != null)
        RegInterRD.Dispose();

      RegInterRD = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_RegDiffRD() { return RegDiffRD; }
  private void ExpSetGlobalVar_RegDiffRD( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(RegDiffRD, val))
    {
      if (RegDiffRD != null)
        RegDiffRD.Dispose();

      RegDiffRD = val;
    }
  }
  /// <summary>
  /// Image and region fields share one contract because both are HObject. The setter does not check
  /// what kind of iconic object val holds, so any HObject is accepted.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImageCu() { return ImageCu; }
  private void ExpSetGlobalVar_ImageCu( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImageCu, val))
    {
      if (ImageCu != null)
        ImageCu.Dispose();

      ImageCu = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaYellowEdge() { return ImaYellowEdge; }
  private void ExpSetGlobalVar_ImaYellowEdge( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaYellowEdge, val))
    {
      if (ImaYellowEdge != null)
        ImaYellowEdge.Dispose();

      ImaYellowEdge = val;
    }
  }
  /// <summary>
  /// No validation of val happens here. Whatever the caller passes, including an empty object,
  /// becomes the held value.
  /// </summary>
  private HalconDotNet.HObject ExpGetGlobalVar_ImaR4_Ox7x7() { return ImaR4_Ox7x7; }
  private void ExpSetGlobalVar_ImaR4_Ox7x7( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaR4_Ox7x7, val))
    {
      if (ImaR4_Ox7x7 != null)
        ImaR4_Ox7x7.Dispose();

      ImaR4_Ox7x7 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaR4_7x7() { return ImaR4_7x7; }
  private void ExpSetGlobalVar_ImaR4_7x7( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaR4_7x7, val))
    {
      if (ImaR4_7x7 != null)
        ImaR4_7x7.Dispose();

      ImaR4_7x7 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaR4_Ox1x9() { return ImaR4_Ox1x9; }
  private void ExpSetGlobalVar_ImaR4_Ox1x9( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaR4_Ox1x9, val))
    {
      if (ImaR4_Ox1x9 != null)
        ImaR4_Ox1x9.Dispose();

      ImaR4_Ox1x9 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaR4_9x9() { return ImaR4_9x9; }
  private void ExpSetGlobalVar_ImaR4_9x9( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaR4_9x9, val))
    {
      if (ImaR4_9x9 != null)
        ImaR4_9x9.Dispose();

      ImaR4_9x9 = val;
    }
  }
  private HalconDotNet.HObject ExpGetGlobalVar_ImaR4_9x9xM() { return ImaR4_9x9xM; }
  private void ExpSetGlobalVar_ImaR4_9x9xM( HalconDotNet.HObject val )
  {
    if (!object.ReferenceEquals(ImaR4_9x9xM, val))
    {
      if (ImaR4_9x9xM != null)
        ImaR4_9x9xM.Dispose();

      ImaR4_9x9xM = val;
    }
  }
  /// <summary>
  /// HTuple fields use the same pattern as the HObject fields. HTuple is disposable too, and the
  /// Dispose call in the setter releases the tuple held before.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_g_TupleScale() { return g_TupleScale; }
  private void ExpSetGlobalVar_g_TupleScale( HalconDotNet.HTuple val )
  {
    // Identity, not content, decides whether to replace. A new tuple with the same values as the
    // held one is a distinct object, so the held tuple is disposed and replaced. Example: held
    // tuple [0.5], a separately built [0.5] arrives, the old one is disposed and the new one
    // stored.
    if (!object.ReferenceEquals(g_TupleScale, val))
    {
      if (g_TupleScale != null)
        g_TupleScale.Dispose();

      g_TupleScale = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gInPutParam() { return gInPutParam; }
  private void ExpSetGlobalVar_gInPutParam( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gInPutParam, val))
    {
      if (gInPutParam != null)
        gInPutParam.Dispose();

      gInPutParam = val;
    }
  }
  /// <summary>
  /// The getter returns the live tuple. Changes made to that HTuple object change the stored value
  /// directly, without passing through this setter and without any disposal.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_gParamPath() { return gParamPath; }
  private void ExpSetGlobalVar_gParamPath( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gParamPath, val))
    {
      if (gParamPath != null)
        gParamPath.Dispose();

      gParamPath = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gMeanDiameter() { return gMeanDiameter; }
  private void ExpSetGlobalVar_gMeanDiameter( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gMeanDiameter, val))
    {
      if (gMeanDiameter != null)
        gMeanDiameter.Dispose();

      gMeanDiameter = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_AOIType() { return AOIType; }
  private void ExpSetGlobalVar_AOIType( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(AOIType, val))
    {
      if (AOIType != null)
        AOIType.Dispose();

      AOIType = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_bDbg() { return bDbg; }
  private void ExpSetGlobalVar_bDbg( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(bDbg, val))
    {
      if (bDbg != null)
        bDbg.Dispose();

      bDbg = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gImageNames() { return gImageNames; }
  private void ExpSetGlobalVar_gImageNames( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gImageNames, val))
    {
      if (gImageNames != null)
        gImageNames.Dispose();

      gImageNames = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gRegionNames() { return gRegionNames; }
  private void ExpSetGlobalVar_gRegionNames( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gRegionNames, val))
    {
      if (gRegionNames != null)
        gRegionNames.Dispose();

      gRegionNames = val;
    }
  }
  /// <summary>
  /// Through these accessors a tuple can only be replaced whole. To change one element here, build
  /// a complete new tuple and pass it in; the old one is then disposed.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_gColorValueNames() { return gColorValueNames; }
  private void ExpSetGlobalVar_gColorValueNames( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gColorValueNames, val))
    {
      if (gColorValueNames != null)
        gColorValueNames.Dispose();

      gColorValueNames = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_C5_Names() { return C5_Names; }
  private void ExpSetGlobalVar_C5_Names( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(C5_Names, val))
    {
      if (C5_Names != null)
        C5_Names.Dispose();

      C5_Names = val;
    }
  }
  /// <summary>
  /// Fields are set one at a time, and no call replaces several together. Any relation a caller
  /// needs between fields such as RowJ and ColumnJ holds only if each is set in turn.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_RowJ() { return RowJ; }
  private void ExpSetGlobalVar_RowJ( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(RowJ, val))
    {
      if (RowJ != null)
        RowJ.Dispose();

      RowJ = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_ColumnJ() { return ColumnJ; }
  private void ExpSetGlobalVar_ColumnJ( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(ColumnJ, val))
    {
      if (ColumnJ != null)
        ColumnJ.Dispose();

      ColumnJ = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_CheckColumnV() { return CheckColumnV; }
  private void ExpSetGlobalVar_CheckColumnV( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(CheckColumnV, val))
    {
      if (CheckColumnV != null)
        CheckColumnV.Dispose();

      CheckColumnV = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_IndicesLRows() { return IndicesLRows; }
  private void ExpSetGlobalVar_IndicesLRows( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(IndicesLRows, val))
    {
      if (IndicesLRows != null)
        IndicesLRows.Dispose();

      IndicesLRows = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_AddLRows() { return AddLRows; }
  private void ExpSetGlobalVar_AddLRows( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(AddLRows, val))
    {
      if (AddLRows != null)
        AddLRows.Dispose();

      AddLRows = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_ScaleColLs() { return ScaleColLs; }
  private void ExpSetGlobalVar_ScaleColLs( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(ScaleColLs, val))
    {
      if (ScaleColLs != null)
        ScaleColLs.Dispose();

      ScaleColLs = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_AddLCols() { return AddLCols; }
  private void ExpSetGlobalVar_AddLCols( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(AddLCols, val))
    {
      if (AddLCols != null)
        AddLCols.Dispose();

      AddLCols = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_IndicesRRows() { return IndicesRRows; }
  private void ExpSetGlobalVar_IndicesRRows( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(IndicesRRows, val))
    {
      if (IndicesRRows != null)
        IndicesRRows.Dispose();

      IndicesRRows = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_AddRRows() { return AddRRows; }
  private void ExpSetGlobalVar_AddRRows( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(AddRRows, val))
    {
      if (AddRRows != null)
        AddRRows.Dispose();

      AddRRows = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_ScaleColRs() { return ScaleColRs; }
  private void ExpSetGlobalVar_ScaleColRs( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(ScaleColRs, val))
    {
      if (ScaleColRs != null)
        ScaleColRs.Dispose();

      ScaleColRs = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_AddRCols() { return AddRCols; }
  private void ExpSetGlobalVar_AddRCols( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(AddRCols, val))
    {
      if (AddRCols != null)
        AddRCols.Dispose();

      AddRCols = val;
    }
  }
  /// <summary>
  /// The old tuple is released at once during this call; nothing is deferred. After the call it can
  /// no longer be read back through the getter.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_MeasureAngle() { return MeasureAngle; }
  private void ExpSetGlobalVar_MeasureAngle( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(MeasureAngle, val))
    {
      if (MeasureAngle != null)
        MeasureAngle.Dispose();

      MeasureAngle = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_NumberH() { return NumberH; }
  private void ExpSetGlobalVar_NumberH( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(NumberH, val))
    {
      if (NumberH != null)
        NumberH.Dispose();

      NumberH = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gEditParamNames() { return gEditParamNames; }
  private void ExpSetGlobalVar_gEditParamNames( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gEditParamNames, val))
    {
      if (gEditParamNames != null)
        gEditParamNames.Dispose();

      gEditParamNames = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_gEditInPutParam() { return gEditInPutParam; }
  private void ExpSetGlobalVar_gEditInPutParam( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(gEditInPutParam, val))
    {
      if (gEditInPutParam != null)
        gEditInPutParam.Dispose();

      gEditInPutParam = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_TupleR() { return TupleR; }
  private void ExpSetGlobalVar_TupleR( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(TupleR, val))
    {
      if (TupleR != null)
        TupleR.Dispose();

      TupleR = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_TupleC() { return TupleC; }
  private void ExpSetGlobalVar_TupleC( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(TupleC, val))
    {
      if (TupleC != null)
        TupleC.Dispose();

      TupleC = val;
    }
  }
  /// <summary>
  /// Disposal happens inside the setter, so code that passes a temporary tuple created just for
  /// this call needs no cleanup of its own afterwards.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_StartRow() { return StartRow; }
  private void ExpSetGlobalVar_StartRow( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(StartRow, val))
    {
      if (StartRow != null)
        StartRow.Dispose();

      StartRow = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_StartRowAdd() { return StartRowAdd; }
  private void ExpSetGlobalVar_StartRowAdd( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(StartRowAdd, val))
    {
      if (StartRowAdd != null)
        StartRowAdd.Dispose();

      StartRowAdd = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_EndRow() { return EndRow; }
  private void ExpSetGlobalVar_EndRow( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(EndRow, val))
    {
      if (EndRow != null)
        EndRow.Dispose();

      EndRow = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_EndRowAdd() { return EndRowAdd; }
  private void ExpSetGlobalVar_EndRowAdd( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(EndRowAdd, val))
    {
      if (EndRowAdd != null)
        EndRowAdd.Dispose();

      EndRowAdd = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_ZhuType() { return ZhuType; }
  private void ExpSetGlobalVar_ZhuType( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(ZhuType, val))
    {
      if (ZhuType != null)
        ZhuType.Dispose();

      ZhuType = val;
    }
  }
  /// <summary>
  /// The getter has no side effects and may be called any number of times. Every call returns the
  /// same object until the setter stores a different one.
  /// </summary>
  private HalconDotNet.HTuple ExpGetGlobalVar_WholeWidth() { return WholeWidth; }
  private void ExpSetGlobalVar_WholeWidth( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(WholeWidth, val))
    {
      if (WholeWidth != null)
        WholeWidth.Dispose();

      WholeWidth = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_HoleWidth() { return HoleWidth; }
  private void ExpSetGlobalVar_HoleWidth( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(HoleWidth, val))
    {
      if (HoleWidth != null)
        HoleWidth.Dispose();

      HoleWidth = val;
    }
  }
  private HalconDotNet.HTuple ExpGetGlobalVar_OtherP() { return OtherP; }
  /// <summary>
  /// The previous tuple is released before the new one is recorded. A caller replacing this value
  /// in a loop thus frees each earlier value on the next pass: setting t1, t2, then t3 disposes t1
  /// and t2 and leaves t3 held.
  /// </summary>
  private void ExpSetGlobalVar_OtherP( HalconDotNet.HTuple val )
  {
    if (!object.ReferenceEquals(OtherP, val))
    {
      if (OtherP != null)
        OtherP.Dispose();

      OtherP = val;
    }
  }
}
