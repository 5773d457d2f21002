/*
 * Holds the state shared by the class's image-processing procedures: HTuple fields for parameters
 * and intermediate values, HObject fields for images and regions, and vector containers of objects
 * and tuples. Many HObject fields come with a getter that returns the stored reference and a
 * setter that disposes the previous object before keeping the new one. A field therefore owns
 * whatever was last assigned through its setter. A value read through a getter stays usable only
 * until the next setter call for that field, which disposes it. The HTuple fields and the vectors
 * have no accessors here and are used directly within the class.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// These HTuple fields have no initializer, so each is a null reference until code in the class
  /// assigns it. None of them has an accessor pair, and nothing in this file disposes them.
  /// </summary>
  private HTuple g_TupleScale;
  private HTuple gInPutParam;
  private HTuple gParamPath;
  private HTuple gMeanDiameter;
  private HTuple AOIType;
  private HTuple bDbg;
  private HTuple gImageNames;
  private HTuple gRegionNames;
  private HTuple gColorValueNames;
  /// <summary>
  /// C5_Names is the only HTuple field created up front. It starts as a tuple with zero elements,
  /// so reading its length or concatenating onto it before any assignment works on an empty value
  /// rather than a null reference.
  /// </summary>
  private HTuple C5_Names = new HTuple();
  /// <summary>
  /// Each declarator in these comma-separated lines is a separate private HTuple field, and like
  /// the ones above they stay null until assigned.
  /// </summary>
  private HTuple RowJ, ColumnJ, CheckColumnV, IndicesLRows, AddLRows;
  private HTuple ScaleColLs, AddLCols, IndicesRRows, AddRRows, ScaleColRs;
  private HTuple AddRCols, MeasureAngle, NumberH, gEditParamNames, gEditInPutParam;
  private HTuple TupleR, TupleC, StartRow, StartRowAdd, EndRow;
  private HTuple EndRowAdd, ZhuType, WholeWidth, HoleWidth, OtherP;
  /// <summary>
  /// HObject fields from here down also start as null. The matching setters below skip Dispose on
  /// null, so the first assignment to a field needs no special handling.
  /// </summary>
  private HObject RegionBelt;
  private HObject gRegionLines;
  private HObject StandRegionV;
  private HObject StandRegionDV;
  private HObject StandRegionDuo;
  private HObject StandSkip;
  private HObject StandDianJi;
  private HObject gBeltRegion;
  private HObject gHEdgeLines;
  private HObject RegionOpening;
  private HObject RegionDVInter;
  private HObject RegionSkip4;
  private HObject gEdgeBreakRegion;
  private HObject gRegionFingerInter;
  private HObject C2_RegionOpening;
  private HObject RegionUnionELH;
  private HObject ConnectedRegionsH;
  private HObject RegionUnionV;
  private HObject C5_ConnectedRegionsH;
  private HObject C5_ConnectedRegions;
  private HObject C5_RegionUnionV;
  private HObject C5_RegionUnionELH;
  private HObject gRegionDianJi;
  private HObject gImageSubDuanJ;
  private HObject RegionSegV;
  private HObject gRegionLineH;
  private HObject ImaGr_1x1;
  private HObject P2RegInter4;
  private HObject gImage;
  private HObject ImaMovLR_1x1;
  private HObject gImage1;
  private HObject gImage2;
  private HObject gImage3;
  private HObject Image1Sub3;
  private HObject ImaGSRB_1x1;
  private HObject ImaRSB_1x1;
  private HObject ImaGSR_1x1;
  private HObject ImaB_5x1;
  private HObject ImaR2_1x1;
  private HObject ImaB_13x1;
  private HObject ImaBSR_1x1;
  private HObject RegInter;
  private HObject RegClip;
  private HObject RegDiff;
  private HObject RegV;
  private HObject RegLineV;
  private HObject RegLineH;
  private HObject RegionEdgeLR;
  private HObject ImaGr_13x13;
  private HObject RegEdgeLines;
  private HObject RegLineV4;
  private HObject RegLineH4;
  private HObject RegV4;
  private HObject Reg1V4;
  private HObject RegEdgeBreak;
  private HObject ImaCu_1x1;
  private HObject ImaCu_2x2;
  private HObject ImaCu_1x17;
  private HObject ImaCu_1x39;
  private HObject ImaCu_2x39;
  private HObject ImaCu_31x1;
  private HObject ImaLine_1x1;
  private HObject ImaLine_31x1;
  private HObject ImaBai_1x201;
  private HObject ImaBai_201x201;
  private HObject ImaBai_401x401;
  private HObject ImaXu_1x1;
  private HObject ImaXu_1x45;
  private HObject ImaXu_45x45;
  private HObject ImaXu_201x201;
  private HObject ImaXu_51x1;
  private HObject ImaXu_51x1F;
  private HObject ImaXu_63x63;
  private HObject ImaLine_11x1;
  private HObject ImaGr4_1x1;
  private HObject ImaLi4_1x1;
  private HObject ImaRedLinH4_1x1;
  private HObject ImaRedMeaH4_1x1;
  private HObject ImaRedLinV4_1x1;
  private HObject ImaRedMeaV4_1x1;
  private HObject ImaRedV4_1x1;
  private HObject ImaRedOV4_1x1;
  private HObject ImaRedClip4_1x1;
  private HObject RegInter4;
  private HObject RegDiff4;
  private HObject RegCellBreak4;
  private HObject gRegBigCraftPoint;
  private HObject HSlideRegion;
  private HObject ImaU_V151x1;
  private HObject ImaU_V1x21;
  private HObject ImaU_R11x11;
  private HObject ImaU_B11x11;
  private HObject ImaU_RB11x11;
  private HObject ImaU_Gr1x1;
  private HObject ImaU_RB1x1;
  private HObject ImaU_BR1x1;
  private HObject ImaD_V151x1;
  private HObject ImaD_V1x21;
  private HObject ImaD_R11x11;
  private HObject ImaD_B11x11;
  private HObject ImaD_RB11x11;
  private HObject ImaD_Gr1x1;
  private HObject ImaD_RB1x1;
  private HObject ImaD_BR1x1;
  private HObject ImaL_V1x151;
  private HObject ImaL_V21x1;
  private HObject ImaL_R11x11;
  private HObject ImaL_B11x11;
  private HObject ImaL_RB11x11;
  private HObject ImaL_Gr1x1;
  private HObject ImaL_RB1x1;
  private HObject ImaL_BR1x1;
  private HObject ImaR_V1x151;
  private HObject ImaR_V21x1;
  private HObject ImaR_R11x11;
  private HObject ImaR_B11x11;
  private HObject ImaR_RB11x11;
  private HObject ImaR_Gr1x1;
  private HObject ImaR_RB1x1;
  private HObject ImaR_BR1x1;
  private HObject ImaLU_25x1;
  private HObject ImaLU_1x25;
  private HObject ImaLU_125x1;
  private HObject ImaLU_1x125;
  private HObject ImaLU_1x1;
  private HObject ImaLU_RB1x1;
  private HObject ImaLU_BR1x1;
  private HObject ImaRU_25x1;
  private HObject ImaRU_1x25;
  private HObject ImaRU_125x1;
  private HObject ImaRU_1x125;
  private HObject ImaRU_1x1;
  private HObject ImaRU_RB1x1;
  private HObject ImaRU_BR1x1;
  private HObject ImaLD_25x1;
  private HObject ImaLD_1x25;
  private HObject ImaLD_125x1;
  private HObject ImaLD_1x125;
  private HObject ImaLD_1x1;
  private HObject ImaLD_RB1x1;
  private HObject ImaLD_BR1x1;
  private HObject ImaRD_25x1;
  private HObject ImaRD_1x25;
  private HObject ImaRD_125x1;
  private HObject ImaRD_1x125;
  private HObject ImaRD_1x1;
  private HObject ImaRD_RB1x1;
  private HObject ImaRD_BR1x1;
  private HObject RegDiffU;
  private HObject RegEdgeU;
  private HObject RegDiffD;
  private HObject RegEdgeD;
  private HObject RegDiffL;
  private HObject RegEdgeL;
  private HObject RegDiffR;
  private HObject RegEdgeR;
  private HObject RegInterLU;
  private HObject RegDiffLU;
  private HObject RegInterRU;
  private HObject RegDiffRU;
  private HObject RegInterLD;
  private HObject RegDiffLD;
  private HObject RegInterRD;
  private HObject RegDiffRD;
  private HObject ImageCu;
  private HObject ImaYellowEdge;
  private HObject ImaR4_Ox7x7;
  private HObject ImaR4_7x7;
  private HObject ImaR4_Ox1x9;
  private HObject ImaR4_9x9;
  private HObject ImaR4_9x9xM;
  /// <summary>
  /// These vectors are allocated when the instance is built, so they are never null. Dimension 1
  /// makes them one-dimensional containers whose elements are the objects themselves rather than
  /// nested vectors. No getter or setter wraps them, and nothing in this file disposes their
  /// contents.
  /// </summary>
  private HObjectVector VecImage = new HObjectVector(1);
  private HObjectVector VecRegion = new HObjectVector(1);
  /// <summary>
  /// The HTupleVector fields are the tuple counterparts of the two object vectors above and are
  /// built the same way, with dimension 1.
  /// </summary>
  private HTupleVector VecImageInfo = new HTupleVector(1);
  private HTupleVector VecRegionInfo = new HTupleVector(1);
  private HTupleVector VecTuple = new HTupleVector(1);
  /// <summary>
  /// Returns the stored reference as is, not a copy, and returns null if nothing has been set yet.
  /// The caller only borrows it: disposing it would leave RegionBelt pointing at a disposed object,
  /// and the next setter call would dispose it again.
  /// </summary>
  private HObject ExpGetGlobalVar_RegionBelt() {
    return RegionBelt;
  }
  /// <summary>
  /// Stores val and takes ownership of it, disposing whatever RegionBelt held before. Trace: if the
  /// field holds A and val is B, A is disposed and B is stored. If val is A, nothing happens. If
  /// val is null, A is disposed and the field becomes null.
  /// </summary>
  private void ExpSetGlobalVar_RegionBelt(HObject val) {
    // The casts to object make this a reference comparison that no operator overload can change.
    // Skipping the same object matters, because otherwise re-setting the current value would
    // dispose it and then store the disposed object.
    if ((object)RegionBelt != (object)val) {
      // The null test covers the first assignment, when there is nothing to release yet.
      if (RegionBelt != null) RegionBelt.Dispose();
      // Assigned after the old object is disposed, so the field never refers to both. From here on
      // the caller must not dispose val.
      RegionBelt = val;
    }
  }
  /// <summary>
  /// Like every getter in this file, this hands out the live object, which stays valid only until
  /// the matching setter replaces it.
  /// </summary>
  private HObject ExpGetGlobalVar_gRegionLines() {
    return gRegionLines;
  }
  /// <summary>
  /// To derive a new gRegionLines from the current one, read it with the getter, compute the new
  /// region, then call this setter. The old object is then disposed only after the new one exists.
  /// Replacing or disposing it first would release the input before it is read.
  /// </summary>
  private void ExpSetGlobalVar_gRegionLines(HObject val) {
    if ((object)gRegionLines != (object)val) {
      if (gRegionLines != null) gRegionLines.Dispose();
      gRegionLines = val;
    }
  }
  private HObject ExpGetGlobalVar_StandRegionV() {
    return StandRegionV;
  }
  /// <summary>
  /// If two fields end up holding the same object, for example by passing one field's getter result
  /// to another field's setter, then replacing either field disposes the object the other still
  /// references.
  /// </summary>
  private void ExpSetGlobalVar_StandRegionV(HObject val) {
    if ((object)StandRegionV != (object)val) {
      if (StandRegionV != null) StandRegionV.Dispose();
      StandRegionV = val;
    }
  }
  private HObject ExpGetGlobalVar_StandRegionDV() {
    return StandRegionDV;
  }
  /// <summary>
  /// The check compares only against the object currently stored. A different HObject carrying the
  /// same data counts as new, and the stored one is disposed.
  /// </summary>
  private void ExpSetGlobalVar_StandRegionDV(HObject val) {
    if ((object)StandRegionDV != (object)val) {
      if (StandRegionDV != null) StandRegionDV.Dispose();
      StandRegionDV = val;
    }
  }
  private HObject ExpGetGlobalVar_StandRegionDuo() {
    return StandRegionDuo;
  }
  private void ExpSetGlobalVar_StandRegionDuo(HObject val) {
    if ((object)StandRegionDuo != (object)val) {
      if (StandRegionDuo != null) StandRegionDuo.Dispose();
      StandRegionDuo = val;
    }
  }
  private HObject ExpGetGlobalVar_StandSkip() {
    return StandSkip;
  }
  /// <summary>
  /// Passing null clears StandSkip and releases its object, and a later getter call then returns
  /// null.
  /// </summary>
  private void ExpSetGlobalVar_StandSkip(HObject val) {
    if ((object)StandSkip != (object)val) {
      if (StandSkip != null) StandSkip.Dispose();
      StandSkip = val;
    }
  }
  private HObject ExpGetGlobalVar_StandDianJi() {
    return StandDianJi;
  }
  private void ExpSetGlobalVar_StandDianJi(HObject val) {
    if ((object)StandDianJi != (object)val) {
      if (StandDianJi != null) StandDianJi.Dispose();
      StandDianJi = val;
    }
  }
  private HObject ExpGetGlobalVar_gBeltRegion() {
    return gBeltRegion;
  }
  /// <summary>
  /// gBeltRegion and RegionBelt are separate fields with separate setters. Unless they hold the
  /// same object, setting one neither disposes nor changes the other.
  /// </summary>
  private void ExpSetGlobalVar_gBeltRegion(HObject val) {
    if ((object)gBeltRegion != (object)val) {
      if (gBeltRegion != null) gBeltRegion.Dispose();
      gBeltRegion = val;
    }
  }
  private HObject ExpGetGlobalVar_gHEdgeLines() {
    return gHEdgeLines;
  }
  private void ExpSetGlobalVar_gHEdgeLines(HObject val) {
    if ((object)gHEdgeLines != (object)val) {
      if (gHEdgeLines != null) gHEdgeLines.Dispose();
      gHEdgeLines = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionOpening() {
    return RegionOpening;
  }
  private void ExpSetGlobalVar_RegionOpening(HObject val) {
    if ((object)RegionOpening != (object)val) {
      if (RegionOpening != null) RegionOpening.Dispose();
      RegionOpening = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionDVInter() {
    return RegionDVInter;
  }
  private void ExpSetGlobalVar_RegionDVInter(HObject val) {
    if ((object)RegionDVInter != (object)val) {
      if (RegionDVInter != null) RegionDVInter.Dispose();
      RegionDVInter = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionSkip4() {
    return RegionSkip4;
  }
  private void ExpSetGlobalVar_RegionSkip4(HObject val) {
    if ((object)RegionSkip4 != (object)val) {
      if (RegionSkip4 != null) RegionSkip4.Dispose();
      RegionSkip4 = val;
    }
  }
  private HObject ExpGetGlobalVar_gEdgeBreakRegion() {
    return gEdgeBreakRegion;
  }
  private void ExpSetGlobalVar_gEdgeBreakRegion(HObject val) {
    if ((object)gEdgeBreakRegion != (object)val) {
      if (gEdgeBreakRegion != null) gEdgeBreakRegion.Dispose();
      gEdgeBreakRegion = val;
    }
  }
  private HObject ExpGetGlobalVar_gRegionFingerInter() {
    return gRegionFingerInter;
  }
  private void ExpSetGlobalVar_gRegionFingerInter(HObject val) {
    if ((object)gRegionFingerInter != (object)val) {
      if (gRegionFingerInter != null) gRegionFingerInter.Dispose();
      gRegionFingerInter = val;
    }
  }
  private HObject ExpGetGlobalVar_C2_RegionOpening() {
    return C2_RegionOpening;
  }
  private void ExpSetGlobalVar_C2_RegionOpening(HObject val) {
    if ((object)C2_RegionOpening != (object)val) {
      if (C2_RegionOpening != null) C2_RegionOpening.Dispose();
      C2_RegionOpening = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionUnionELH() {
    return RegionUnionELH;
  }
  private void ExpSetGlobalVar_RegionUnionELH(HObject val) {
    if ((object)RegionUnionELH != (object)val) {
      if (RegionUnionELH != null) RegionUnionELH.Dispose();
      RegionUnionELH = val;
    }
  }
  private HObject ExpGetGlobalVar_ConnectedRegionsH() {
    return ConnectedRegionsH;
  }
  /// <summary>
  /// An HObject can carry several regions at once, as a connected-components result does. Dispose
  /// on the old value releases that whole object in one call, not single elements.
  /// </summary>
  private void ExpSetGlobalVar_ConnectedRegionsH(HObject val) {
    if ((object)ConnectedRegionsH != (object)val) {
      if (ConnectedRegionsH != null) ConnectedRegionsH.Dispose();
      ConnectedRegionsH = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionUnionV() {
    return RegionUnionV;
  }
  private void ExpSetGlobalVar_RegionUnionV(HObject val) {
    if ((object)RegionUnionV != (object)val) {
      if (RegionUnionV != null) RegionUnionV.Dispose();
      RegionUnionV = val;
    }
  }
  private HObject ExpGetGlobalVar_C5_ConnectedRegionsH() {
    return C5_ConnectedRegionsH;
  }
  /// <summary>
  /// The C5_ fields are independent of their unprefixed namesakes such as ConnectedRegionsH. Each
  /// keeps its own object and disposes only that object.
  /// </summary>
  private void ExpSetGlobalVar_C5_ConnectedRegionsH(HObject val) {
    if ((object)C5_ConnectedRegionsH != (object)val) {
      if (C5_ConnectedRegionsH != null) C5_ConnectedRegionsH.Dispose();
      C5_ConnectedRegionsH = val;
    }
  }
  private HObject ExpGetGlobalVar_C5_ConnectedRegions() {
    return C5_ConnectedRegions;
  }
  private void ExpSetGlobalVar_C5_ConnectedRegions(HObject val) {
    if ((object)C5_ConnectedRegions != (object)val) {
      if (C5_ConnectedRegions != null) C5_ConnectedRegions.Dispose();
      C5_ConnectedRegions = val;
    }
  }
  private HObject ExpGetGlobalVar_C5_RegionUnionV() {
    return C5_RegionUnionV;
  }
  private void ExpSetGlobalVar_C5_RegionUnionV(HObject val) {
    if ((object)C5_RegionUnionV != (object)val) {
      if (C5_RegionUnionV != null) C5_RegionUnionV.Dispose();
      C5_RegionUnionV = val;
    }
  }
  private HObject ExpGetGlobalVar_C5_RegionUnionELH() {
    return C5_RegionUnionELH;
  }
  private void ExpSetGlobalVar_C5_RegionUnionELH(HObject val) {
    if ((object)C5_RegionUnionELH != (object)val) {
      if (C5_RegionUnionELH != null) C5_RegionUnionELH.Dispose();
      C5_RegionUnionELH = val;
    }
  }
  private HObject ExpGetGlobalVar_gRegionDianJi() {
    return gRegionDianJi;
  }
  private void ExpSetGlobalVar_gRegionDianJi(HObject val) {
    if ((object)gRegionDianJi != (object)val) {
      if (gRegionDianJi != null) gRegionDianJi.Dispose();
      gRegionDianJi = val;
    }
  }
  private HObject ExpGetGlobalVar_gImageSubDuanJ() {
    return gImageSubDuanJ;
  }
  private void ExpSetGlobalVar_gImageSubDuanJ(HObject val) {
    if ((object)gImageSubDuanJ != (object)val) {
      if (gImageSubDuanJ != null) gImageSubDuanJ.Dispose();
      gImageSubDuanJ = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionSegV() {
    return RegionSegV;
  }
  private void ExpSetGlobalVar_RegionSegV(HObject val) {
    if ((object)RegionSegV != (object)val) {
      if (RegionSegV != null) RegionSegV.Dispose();
      RegionSegV = val;
    }
  }
  private HObject ExpGetGlobalVar_gRegionLineH() {
    return gRegionLineH;
  }
  private void ExpSetGlobalVar_gRegionLineH(HObject val) {
    if ((object)gRegionLineH != (object)val) {
      if (gRegionLineH != null) gRegionLineH.Dispose();
      gRegionLineH = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaGr_1x1() {
    return ImaGr_1x1;
  }
  private void ExpSetGlobalVar_ImaGr_1x1(HObject val) {
    if ((object)ImaGr_1x1 != (object)val) {
      if (ImaGr_1x1 != null) ImaGr_1x1.Dispose();
      ImaGr_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_P2RegInter4() {
    return P2RegInter4;
  }
  private void ExpSetGlobalVar_P2RegInter4(HObject val) {
    if ((object)P2RegInter4 != (object)val) {
      if (P2RegInter4 != null) P2RegInter4.Dispose();
      P2RegInter4 = val;
    }
  }
  private HObject ExpGetGlobalVar_gImage() {
    return gImage;
  }
  /// <summary>
  /// Replacing gImage disposes the previous image, so any reference to it obtained earlier through
  /// ExpGetGlobalVar_gImage must not be used after this call.
  /// </summary>
  private void ExpSetGlobalVar_gImage(HObject val) {
    if ((object)gImage != (object)val) {
      if (gImage != null) gImage.Dispose();
      gImage = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaMovLR_1x1() {
    return ImaMovLR_1x1;
  }
  private void ExpSetGlobalVar_ImaMovLR_1x1(HObject val) {
    if ((object)ImaMovLR_1x1 != (object)val) {
      if (ImaMovLR_1x1 != null) ImaMovLR_1x1.Dispose();
      ImaMovLR_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_gImage1() {
    return gImage1;
  }
  /// <summary>
  /// gImage1, gImage2 and gImage3 each have their own setter. Updating all three takes three calls,
  /// and each call disposes only its own previous object.
  /// </summary>
  private void ExpSetGlobalVar_gImage1(HObject val) {
    if ((object)gImage1 != (object)val) {
      if (gImage1 != null) gImage1.Dispose();
      gImage1 = val;
    }
  }
  private HObject ExpGetGlobalVar_gImage2() {
    return gImage2;
  }
  private void ExpSetGlobalVar_gImage2(HObject val) {
    if ((object)gImage2 != (object)val) {
      if (gImage2 != null) gImage2.Dispose();
      gImage2 = val;
    }
  }
  private HObject ExpGetGlobalVar_gImage3() {
    return gImage3;
  }
  private void ExpSetGlobalVar_gImage3(HObject val) {
    if ((object)gImage3 != (object)val) {
      if (gImage3 != null) gImage3.Dispose();
      gImage3 = val;
    }
  }
  private HObject ExpGetGlobalVar_Image1Sub3() {
    return Image1Sub3;
  }
  private void ExpSetGlobalVar_Image1Sub3(HObject val) {
    if ((object)Image1Sub3 != (object)val) {
      if (Image1Sub3 != null) Image1Sub3.Dispose();
      Image1Sub3 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaGSRB_1x1() {
    return ImaGSRB_1x1;
  }
  private void ExpSetGlobalVar_ImaGSRB_1x1(HObject val) {
    if ((object)ImaGSRB_1x1 != (object)val) {
      if (ImaGSRB_1x1 != null) ImaGSRB_1x1.Dispose();
      ImaGSRB_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaRSB_1x1() {
    return ImaRSB_1x1;
  }
  private void ExpSetGlobalVar_ImaRSB_1x1(HObject val) {
    if ((object)ImaRSB_1x1 != (object)val) {
      if (ImaRSB_1x1 != null) ImaRSB_1x1.Dispose();
      ImaRSB_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaGSR_1x1() {
    return ImaGSR_1x1;
  }
  private void ExpSetGlobalVar_ImaGSR_1x1(HObject val) {
    if ((object)ImaGSR_1x1 != (object)val) {
      if (ImaGSR_1x1 != null) ImaGSR_1x1.Dispose();
      ImaGSR_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaB_5x1() {
    return ImaB_5x1;
  }
  private void ExpSetGlobalVar_ImaB_5x1(HObject val) {
    if ((object)ImaB_5x1 != (object)val) {
      if (ImaB_5x1 != null) ImaB_5x1.Dispose();
      ImaB_5x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaR2_1x1() {
    return ImaR2_1x1;
  }
  private void ExpSetGlobalVar_ImaR2_1x1(HObject val) {
    if ((object)ImaR2_1x1 != (object)val) {
      if (ImaR2_1x1 != null) ImaR2_1x1.Dispose();
      ImaR2_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaB_13x1() {
    return ImaB_13x1;
  }
  private void ExpSetGlobalVar_ImaB_13x1(HObject val) {
    if ((object)ImaB_13x1 != (object)val) {
      if (ImaB_13x1 != null) ImaB_13x1.Dispose();
      ImaB_13x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaBSR_1x1() {
    return ImaBSR_1x1;
  }
  private void ExpSetGlobalVar_ImaBSR_1x1(HObject val) {
    if ((object)ImaBSR_1x1 != (object)val) {
      if (ImaBSR_1x1 != null) ImaBSR_1x1.Dispose();
      ImaBSR_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_RegInter() {
    return RegInter;
  }
  /// <summary>
  /// Dispose runs only when the incoming reference differs, so calling this setter repeatedly with
  /// the same object has no effect beyond the comparison.
  /// </summary>
  private void ExpSetGlobalVar_RegInter(HObject val) {
    if ((object)RegInter != (object)val) {
      if (RegInter != null) RegInter.Dispose();
      RegInter = val;
    }
  }
  private HObject ExpGetGlobalVar_RegClip() {
    return RegClip;
  }
  private void ExpSetGlobalVar_RegClip(HObject val) {
    if ((object)RegClip != (object)val) {
      if (RegClip != null) RegClip.Dispose();
      RegClip = val;
    }
  }
  private HObject ExpGetGlobalVar_RegDiff() {
    return RegDiff;
  }
  private void ExpSetGlobalVar_RegDiff(HObject val) {
    if ((object)RegDiff != (object)val) {
      if (RegDiff != null) RegDiff.Dispose();
      RegDiff = val;
    }
  }
  private HObject ExpGetGlobalVar_RegV() {
    return RegV;
  }
  /// <summary>
  /// Same sequence as the other setters: check identity, release the old object, then store.
  /// Nothing is returned to say whether an object was disposed.
  /// </summary>
  private void ExpSetGlobalVar_RegV(HObject val) {
    if ((object)RegV != (object)val) {
      if (RegV != null) RegV.Dispose();
      RegV = val;
    }
  }
  private HObject ExpGetGlobalVar_RegLineV() {
    return RegLineV;
  }
  private void ExpSetGlobalVar_RegLineV(HObject val) {
    if ((object)RegLineV != (object)val) {
      if (RegLineV != null) RegLineV.Dispose();
      RegLineV = val;
    }
  }
  private HObject ExpGetGlobalVar_RegLineH() {
    return RegLineH;
  }
  private void ExpSetGlobalVar_RegLineH(HObject val) {
    if ((object)RegLineH != (object)val) {
      if (RegLineH != null) RegLineH.Dispose();
      RegLineH = val;
    }
  }
  private HObject ExpGetGlobalVar_RegionEdgeLR() {
    return RegionEdgeLR;
  }
  private void ExpSetGlobalVar_RegionEdgeLR(HObject val) {
    if ((object)RegionEdgeLR != (object)val) {
      if (RegionEdgeLR != null) RegionEdgeLR.Dispose();
      RegionEdgeLR = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaGr_13x13() {
    return ImaGr_13x13;
  }
  private void ExpSetGlobalVar_ImaGr_13x13(HObject val) {
    if ((object)ImaGr_13x13 != (object)val) {
      if (ImaGr_13x13 != null) ImaGr_13x13.Dispose();
      ImaGr_13x13 = val;
    }
  }
  private HObject ExpGetGlobalVar_RegEdgeLines() {
    return RegEdgeLines;
  }
  /// <summary>
  /// Because this setter releases the previous object itself, a caller should not dispose it
  /// separately first. If it did, this Dispose call would run on an already disposed object.
  /// </summary>
  private void ExpSetGlobalVar_RegEdgeLines(HObject val) {
    if ((object)RegEdgeLines != (object)val) {
      if (RegEdgeLines != null) RegEdgeLines.Dispose();
      RegEdgeLines = val;
    }
  }
  private HObject ExpGetGlobalVar_RegLineV4() {
    return RegLineV4;
  }
  private void ExpSetGlobalVar_RegLineV4(HObject val) {
    if ((object)RegLineV4 != (object)val) {
      if (RegLineV4 != null) RegLineV4.Dispose();
      RegLineV4 = val;
    }
  }
  private HObject ExpGetGlobalVar_RegLineH4() {
    return RegLineH4;
  }
  private void ExpSetGlobalVar_RegLineH4(HObject val) {
    if ((object)RegLineH4 != (object)val) {
      if (RegLineH4 != null) RegLineH4.Dispose();
      RegLineH4 = val;
    }
  }
  private HObject ExpGetGlobalVar_RegV4() {
    return RegV4;
  }
  private void ExpSetGlobalVar_RegV4(HObject val) {
    if ((object)RegV4 != (object)val) {
      if (RegV4 != null) RegV4.Dispose();
      RegV4 = val;
    }
  }
  private HObject ExpGetGlobalVar_Reg1V4() {
    return Reg1V4;
  }
  private void ExpSetGlobalVar_Reg1V4(HObject val) {
    if ((object)Reg1V4 != (object)val) {
      if (Reg1V4 != null) Reg1V4.Dispose();
      Reg1V4 = val;
    }
  }
  private HObject ExpGetGlobalVar_RegEdgeBreak() {
    return RegEdgeBreak;
  }
  /// <summary>
  /// RegEdgeBreak and gEdgeBreakRegion are distinct fields, and each setter touches only its own.
  /// </summary>
  private void ExpSetGlobalVar_RegEdgeBreak(HObject val) {
    if ((object)RegEdgeBreak != (object)val) {
      if (RegEdgeBreak != null) RegEdgeBreak.Dispose();
      RegEdgeBreak = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_1x1() {
    return ImaCu_1x1;
  }
  private void ExpSetGlobalVar_ImaCu_1x1(HObject val) {
    if ((object)ImaCu_1x1 != (object)val) {
      if (ImaCu_1x1 != null) ImaCu_1x1.Dispose();
      ImaCu_1x1 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_2x2() {
    return ImaCu_2x2;
  }
  private void ExpSetGlobalVar_ImaCu_2x2(HObject val) {
    if ((object)ImaCu_2x2 != (object)val) {
      if (ImaCu_2x2 != null) ImaCu_2x2.Dispose();
      ImaCu_2x2 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_1x17() {
    return ImaCu_1x17;
  }
  /// <summary>
  /// The ImaCu_ setters behave identically to one another; only the field they guard differs.
  /// </summary>
  private void ExpSetGlobalVar_ImaCu_1x17(HObject val) {
    if ((object)ImaCu_1x17 != (object)val) {
      if (ImaCu_1x17 != null) ImaCu_1x17.Dispose();
      ImaCu_1x17 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_1x39() {
    return ImaCu_1x39;
  }
  private void ExpSetGlobalVar_ImaCu_1x39(HObject val) {
    if ((object)ImaCu_1x39 != (object)val) {
      if (ImaCu_1x39 != null) ImaCu_1x39.Dispose();
      ImaCu_1x39 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_2x39() {
    return ImaCu_2x39;
  }
  private void ExpSetGlobalVar_ImaCu_2x39(HObject val) {
    if ((object)ImaCu_2x39 != (object)val) {
      if (ImaCu_2x39 != null) ImaCu_2x39.Dispose();
      ImaCu_2x39 = val;
    }
  }
  private HObject ExpGetGlobalVar_ImaCu_31x1() {
    return ImaCu_31x1;
  }
  /// <summary>
  /// This is the last ImaCu_ setter, and the same rules for null, identical and new objects apply.
  /// </summary>
  private void ExpSetGlobalVar_ImaCu_31x1(HObject val) {
    if ((object)ImaCu_31x1 != (object)val) {
      if (ImaCu_31x1 != null) ImaCu_31x1.Dispose();
      ImaCu_31x1 = val;
    }
  }
  /// <summary>
  /// Hands out the live ImaLine_1x1 reference, or null if it was never assigned. It is not a copy,
  /// so the caller must not dispose it.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaLine_1x1() {
    return ImaLine_1x1;
  }
}
