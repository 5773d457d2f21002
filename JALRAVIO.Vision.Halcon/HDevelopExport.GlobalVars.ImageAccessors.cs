/*
 * Private get and set accessor pairs let the rest of the class read and replace HALCON object
 * fields, each holding an HObject such as an image or a region. Each getter hands back the stored
 * reference itself, so the caller shares the object with the field and does not get a copy. Each
 * setter takes ownership of the object passed in. When that object differs by reference from the
 * current value, the current value is disposed before the new one is stored. Setting the same
 * reference again is therefore harmless, but any reference read earlier from the getter is
 * disposed once a different object is set.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// Replaces the held object and takes ownership of val. Example: with A stored, passing B
  /// disposes A and stores B. Passing A again leaves A stored and not disposed. Passing null
  /// disposes A and leaves the field null.
  /// </summary>
  private void ExpSetGlobalVar_ImaLine_1x1 (HObject val)
  {
    // This compares identity, not content, so a distinct object with identical data still counts
    // as different. Without this guard, setting the object already stored would dispose it and
    // then keep the disposed instance in the field.
    if (!object.ReferenceEquals(ImaLine_1x1, val))
    {
      // The null check is needed because the field may hold null, and calling Dispose on it would
      // throw. Disposal must come before the assignment, because after it the old object can no
      // longer be released here.
      if (ImaLine_1x1!=null) ImaLine_1x1.Dispose();
      // From here the field owns val. The caller must not dispose it, because the field would keep
      // pointing at a released object.
      ImaLine_1x1 = val;
    }
  }

  /// <summary>
  /// Returns the field's own reference without copying. If a caller disposes the result, the field
  /// still points at the released object and later readers get it too.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaLine_31x1 ()
  {
    return ImaLine_31x1;
  }

  /// <summary>
  /// Null is accepted. The old object is disposed and the getter then returns null, so readers of
  /// this field must handle null after such a call.
  /// </summary>
  private void ExpSetGlobalVar_ImaLine_31x1 (HObject val)
  {
    // When val is already stored, the whole branch is skipped and nothing is disposed or
    // reassigned.
    if (!object.ReferenceEquals(ImaLine_31x1, val))
    {
      // If Dispose throws, the assignment below is never reached and the field still holds the old
      // reference.
      if (ImaLine_31x1!=null) ImaLine_31x1.Dispose();
      ImaLine_31x1 = val;
    }
  }

  /// <summary>
  /// A reference returned here stays usable only until a different object is passed to the matching
  /// setter, which disposes it in place.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaBai_1x201 ()
  {
    return ImaBai_1x201;
  }

  /// <summary>
  /// If this same HObject instance is also stored in another field, replacing it here disposes the
  /// instance the other field still holds, because nothing tracks sharing across fields.
  /// </summary>
  private void ExpSetGlobalVar_ImaBai_1x201 (HObject val)
  {
    if (!object.ReferenceEquals(ImaBai_1x201, val))
    {
      if (ImaBai_1x201!=null) ImaBai_1x201.Dispose();
      ImaBai_1x201 = val;
    }
  }

  /// <summary>
  /// Does nothing beyond the read: there is no check, no copy and no disposal. The result is null
  /// if null was the last value set.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaBai_201x201 ()
  {
    return ImaBai_201x201;
  }

  /// <summary>
  /// A caller that wants to keep the current object past the next replacement must make its own
  /// copy first, because this setter keeps nothing of the old value.
  /// </summary>
  private void ExpSetGlobalVar_ImaBai_201x201 (HObject val)
  {
    if (!object.ReferenceEquals(ImaBai_201x201, val))
    {
      if (ImaBai_201x201!=null) ImaBai_201x201.Dispose();
      ImaBai_201x201 = val;
    }
  }

  /// <summary>
  /// Calling the matching setter with the value just returned here is a no-op, because the identity
  /// check sees the same reference.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaBai_401x401 ()
  {
    return ImaBai_401x401;
  }

  /// <summary>
  /// Chained replacement example: setting A, then B, then C disposes A when B arrives and B when C
  /// arrives, so only C stays live in this field.
  /// </summary>
  private void ExpSetGlobalVar_ImaBai_401x401 (HObject val)
  {
    if (!object.ReferenceEquals(ImaBai_401x401, val))
    {
      if (ImaBai_401x401!=null) ImaBai_401x401.Dispose();
      ImaBai_401x401 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_1x1 ()
  {
    return ImaXu_1x1;
  }

  /// <summary>
  /// The setter returns nothing and reports no change, so callers cannot tell whether a disposal
  /// happened.
  /// </summary>
  private void ExpSetGlobalVar_ImaXu_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_1x1, val))
    {
      if (ImaXu_1x1!=null) ImaXu_1x1.Dispose();
      ImaXu_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_1x45 ()
  {
    return ImaXu_1x45;
  }

  private void ExpSetGlobalVar_ImaXu_1x45 (HObject val)
  {
    // Setting null twice: the first call disposes the old object, and the second compares null
    // with null, finds them equal and does nothing.
    if (!object.ReferenceEquals(ImaXu_1x45, val))
    {
      if (ImaXu_1x45!=null) ImaXu_1x45.Dispose();
      ImaXu_1x45 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_45x45 ()
  {
    return ImaXu_45x45;
  }

  /// <summary>
  /// Passing an object read from another field's getter makes both fields share one instance.
  /// Replacing either field later frees the object for both.
  /// </summary>
  private void ExpSetGlobalVar_ImaXu_45x45 (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_45x45, val))
    {
      if (ImaXu_45x45!=null) ImaXu_45x45.Dispose();
      ImaXu_45x45 = val;
    }
  }

  /// <summary>
  /// Right after ExpSetGlobalVar_ImaXu_201x201(X), this returns X itself, the very instance the
  /// caller passed in.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaXu_201x201 ()
  {
    return ImaXu_201x201;
  }

  private void ExpSetGlobalVar_ImaXu_201x201 (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_201x201, val))
    {
      if (ImaXu_201x201!=null) ImaXu_201x201.Dispose();
      ImaXu_201x201 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_51x1 ()
  {
    return ImaXu_51x1;
  }

  private void ExpSetGlobalVar_ImaXu_51x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_51x1, val))
    {
      if (ImaXu_51x1!=null) ImaXu_51x1.Dispose();
      ImaXu_51x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_51x1F ()
  {
    return ImaXu_51x1F;
  }

  /// <summary>
  /// This setter follows the same dispose-then-store rule as its neighbours. Passing in an object
  /// taken from ImaXu_51x1 would tie the lifetimes of the two fields together.
  /// </summary>
  private void ExpSetGlobalVar_ImaXu_51x1F (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_51x1F, val))
    {
      if (ImaXu_51x1F!=null) ImaXu_51x1F.Dispose();
      ImaXu_51x1F = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaXu_63x63 ()
  {
    return ImaXu_63x63;
  }

  private void ExpSetGlobalVar_ImaXu_63x63 (HObject val)
  {
    if (!object.ReferenceEquals(ImaXu_63x63, val))
    {
      if (ImaXu_63x63!=null) ImaXu_63x63.Dispose();
      ImaXu_63x63 = val;
    }
  }

  /// <summary>
  /// Hands out the shared instance. Code that only reads pixels or shape can use it directly, but
  /// must not hold on to it across a call to the setter below.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaLine_11x1 ()
  {
    return ImaLine_11x1;
  }

  private void ExpSetGlobalVar_ImaLine_11x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLine_11x1, val))
    {
      if (ImaLine_11x1!=null) ImaLine_11x1.Dispose();
      ImaLine_11x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaGr4_1x1 ()
  {
    return ImaGr4_1x1;
  }

  /// <summary>
  /// The old value is released only when a different reference arrives. Storing an equal but
  /// separate object still disposes the previous one.
  /// </summary>
  private void ExpSetGlobalVar_ImaGr4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaGr4_1x1, val))
    {
      if (ImaGr4_1x1!=null) ImaGr4_1x1.Dispose();
      ImaGr4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLi4_1x1 ()
  {
    return ImaLi4_1x1;
  }

  private void ExpSetGlobalVar_ImaLi4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLi4_1x1, val))
    {
      if (ImaLi4_1x1!=null) ImaLi4_1x1.Dispose();
      ImaLi4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedLinH4_1x1 ()
  {
    return ImaRedLinH4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedLinH4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedLinH4_1x1, val))
    {
      if (ImaRedLinH4_1x1!=null) ImaRedLinH4_1x1.Dispose();
      ImaRedLinH4_1x1 = val;
    }
  }

  /// <summary>
  /// The reference read here is owned by the field, not by the caller. Disposing it outside the
  /// setter breaks the field's ownership.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaRedMeaH4_1x1 ()
  {
    return ImaRedMeaH4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedMeaH4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedMeaH4_1x1, val))
    {
      if (ImaRedMeaH4_1x1!=null) ImaRedMeaH4_1x1.Dispose();
      ImaRedMeaH4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedLinV4_1x1 ()
  {
    return ImaRedLinV4_1x1;
  }

  /// <summary>
  /// The guard order matters: identity first, then null, then Dispose, then assignment. Swapping
  /// the last two would dispose the new object instead of the old.
  /// </summary>
  private void ExpSetGlobalVar_ImaRedLinV4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedLinV4_1x1, val))
    {
      if (ImaRedLinV4_1x1!=null) ImaRedLinV4_1x1.Dispose();
      ImaRedLinV4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedMeaV4_1x1 ()
  {
    return ImaRedMeaV4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedMeaV4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedMeaV4_1x1, val))
    {
      if (ImaRedMeaV4_1x1!=null) ImaRedMeaV4_1x1.Dispose();
      ImaRedMeaV4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedV4_1x1 ()
  {
    return ImaRedV4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedV4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedV4_1x1, val))
    {
      if (ImaRedV4_1x1!=null) ImaRedV4_1x1.Dispose();
      ImaRedV4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedOV4_1x1 ()
  {
    return ImaRedOV4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedOV4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedOV4_1x1, val))
    {
      if (ImaRedOV4_1x1!=null) ImaRedOV4_1x1.Dispose();
      ImaRedOV4_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRedClip4_1x1 ()
  {
    return ImaRedClip4_1x1;
  }

  private void ExpSetGlobalVar_ImaRedClip4_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRedClip4_1x1, val))
    {
      if (ImaRedClip4_1x1!=null) ImaRedClip4_1x1.Dispose();
      ImaRedClip4_1x1 = val;
    }
  }

  /// <summary>
  /// RegInter4 is typed HObject like the image fields, so the same sharing and lifetime rules apply
  /// to it.
  /// </summary>
  private HObject ExpGetGlobalVar_RegInter4 ()
  {
    return RegInter4;
  }

  private void ExpSetGlobalVar_RegInter4 (HObject val)
  {
    if (!object.ReferenceEquals(RegInter4, val))
    {
      if (RegInter4!=null) RegInter4.Dispose();
      RegInter4 = val;
    }
  }

  private HObject ExpGetGlobalVar_RegDiff4 ()
  {
    return RegDiff4;
  }

  /// <summary>
  /// Example: with R1 stored, passing R2 disposes R1. A later read of RegDiff4 returns R2, and any
  /// earlier copy of the R1 reference now points at a disposed object.
  /// </summary>
  private void ExpSetGlobalVar_RegDiff4 (HObject val)
  {
    if (!object.ReferenceEquals(RegDiff4, val))
    {
      if (RegDiff4!=null) RegDiff4.Dispose();
      RegDiff4 = val;
    }
  }

  private HObject ExpGetGlobalVar_RegCellBreak4 ()
  {
    return RegCellBreak4;
  }

  private void ExpSetGlobalVar_RegCellBreak4 (HObject val)
  {
    if (!object.ReferenceEquals(RegCellBreak4, val))
    {
      if (RegCellBreak4!=null) RegCellBreak4.Dispose();
      RegCellBreak4 = val;
    }
  }

  /// <summary>
  /// The result is null if null was the last value set, so callers must check for null before using
  /// the region.
  /// </summary>
  private HObject ExpGetGlobalVar_gRegBigCraftPoint ()
  {
    return gRegBigCraftPoint;
  }

  private void ExpSetGlobalVar_gRegBigCraftPoint (HObject val)
  {
    if (!object.ReferenceEquals(gRegBigCraftPoint, val))
    {
      if (gRegBigCraftPoint!=null) gRegBigCraftPoint.Dispose();
      gRegBigCraftPoint = val;
    }
  }

  private HObject ExpGetGlobalVar_HSlideRegion ()
  {
    return HSlideRegion;
  }

  /// <summary>
  /// Ownership moves from caller to field on every change of reference. A caller that later sets
  /// its own local variable to null does not affect the stored object.
  /// </summary>
  private void ExpSetGlobalVar_HSlideRegion (HObject val)
  {
    if (!object.ReferenceEquals(HSlideRegion, val))
    {
      if (HSlideRegion!=null) HSlideRegion.Dispose();
      HSlideRegion = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_V151x1 ()
  {
    return ImaU_V151x1;
  }

  private void ExpSetGlobalVar_ImaU_V151x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_V151x1, val))
    {
      if (ImaU_V151x1!=null) ImaU_V151x1.Dispose();
      ImaU_V151x1 = val;
    }
  }

  /// <summary>
  /// The reference stays stable between setter calls, so repeated reads return the same instance.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaU_V1x21 ()
  {
    return ImaU_V1x21;
  }

  private void ExpSetGlobalVar_ImaU_V1x21 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_V1x21, val))
    {
      if (ImaU_V1x21!=null) ImaU_V1x21.Dispose();
      ImaU_V1x21 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_R11x11 ()
  {
    return ImaU_R11x11;
  }

  private void ExpSetGlobalVar_ImaU_R11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_R11x11, val))
    {
      if (ImaU_R11x11!=null) ImaU_R11x11.Dispose();
      ImaU_R11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_B11x11 ()
  {
    return ImaU_B11x11;
  }

  /// <summary>
  /// The stored object is disposed only through this path or by whoever else holds the shared
  /// instance. Nothing in this setter checks whether the incoming object has already been released.
  /// </summary>
  private void ExpSetGlobalVar_ImaU_B11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_B11x11, val))
    {
      if (ImaU_B11x11!=null) ImaU_B11x11.Dispose();
      ImaU_B11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_RB11x11 ()
  {
    return ImaU_RB11x11;
  }

  private void ExpSetGlobalVar_ImaU_RB11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_RB11x11, val))
    {
      if (ImaU_RB11x11!=null) ImaU_RB11x11.Dispose();
      ImaU_RB11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_Gr1x1 ()
  {
    return ImaU_Gr1x1;
  }

  private void ExpSetGlobalVar_ImaU_Gr1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_Gr1x1, val))
    {
      if (ImaU_Gr1x1!=null) ImaU_Gr1x1.Dispose();
      ImaU_Gr1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_RB1x1 ()
  {
    return ImaU_RB1x1;
  }

  private void ExpSetGlobalVar_ImaU_RB1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_RB1x1, val))
    {
      if (ImaU_RB1x1!=null) ImaU_RB1x1.Dispose();
      ImaU_RB1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaU_BR1x1 ()
  {
    return ImaU_BR1x1;
  }

  private void ExpSetGlobalVar_ImaU_BR1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaU_BR1x1, val))
    {
      if (ImaU_BR1x1!=null) ImaU_BR1x1.Dispose();
      ImaU_BR1x1 = val;
    }
  }

  /// <summary>
  /// Reads and writes are plain field accesses. A read that runs while a set for the same field is
  /// in progress may see either the old or the new reference.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaD_V151x1 ()
  {
    return ImaD_V151x1;
  }

  private void ExpSetGlobalVar_ImaD_V151x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_V151x1, val))
    {
      if (ImaD_V151x1!=null) ImaD_V151x1.Dispose();
      ImaD_V151x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_V1x21 ()
  {
    return ImaD_V1x21;
  }

  private void ExpSetGlobalVar_ImaD_V1x21 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_V1x21, val))
    {
      if (ImaD_V1x21!=null) ImaD_V1x21.Dispose();
      ImaD_V1x21 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_R11x11 ()
  {
    return ImaD_R11x11;
  }

  /// <summary>
  /// Passing the object currently held in ImaU_R11x11 here shares it between two fields. Replacing
  /// either one later disposes it for both.
  /// </summary>
  private void ExpSetGlobalVar_ImaD_R11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_R11x11, val))
    {
      if (ImaD_R11x11!=null) ImaD_R11x11.Dispose();
      ImaD_R11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_B11x11 ()
  {
    return ImaD_B11x11;
  }

  private void ExpSetGlobalVar_ImaD_B11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_B11x11, val))
    {
      if (ImaD_B11x11!=null) ImaD_B11x11.Dispose();
      ImaD_B11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_RB11x11 ()
  {
    return ImaD_RB11x11;
  }

  private void ExpSetGlobalVar_ImaD_RB11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_RB11x11, val))
    {
      if (ImaD_RB11x11!=null) ImaD_RB11x11.Dispose();
      ImaD_RB11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_Gr1x1 ()
  {
    return ImaD_Gr1x1;
  }

  private void ExpSetGlobalVar_ImaD_Gr1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_Gr1x1, val))
    {
      if (ImaD_Gr1x1!=null) ImaD_Gr1x1.Dispose();
      ImaD_Gr1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_RB1x1 ()
  {
    return ImaD_RB1x1;
  }

  private void ExpSetGlobalVar_ImaD_RB1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_RB1x1, val))
    {
      if (ImaD_RB1x1!=null) ImaD_RB1x1.Dispose();
      ImaD_RB1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaD_BR1x1 ()
  {
    return ImaD_BR1x1;
  }

  private void ExpSetGlobalVar_ImaD_BR1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaD_BR1x1, val))
    {
      if (ImaD_BR1x1!=null) ImaD_BR1x1.Dispose();
      ImaD_BR1x1 = val;
    }
  }

  /// <summary>
  /// Each getter here is independent of the others, and reading one field does not touch any other.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaL_V1x151 ()
  {
    return ImaL_V1x151;
  }

  private void ExpSetGlobalVar_ImaL_V1x151 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_V1x151, val))
    {
      if (ImaL_V1x151!=null) ImaL_V1x151.Dispose();
      ImaL_V1x151 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_V21x1 ()
  {
    return ImaL_V21x1;
  }

  private void ExpSetGlobalVar_ImaL_V21x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_V21x1, val))
    {
      if (ImaL_V21x1!=null) ImaL_V21x1.Dispose();
      ImaL_V21x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_R11x11 ()
  {
    return ImaL_R11x11;
  }

  private void ExpSetGlobalVar_ImaL_R11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_R11x11, val))
    {
      // Skipping this Dispose would leave the replaced object unreleased by this code, since the
      // field's reference to it is overwritten on the next line.
      if (ImaL_R11x11!=null) ImaL_R11x11.Dispose();
      ImaL_R11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_B11x11 ()
  {
    return ImaL_B11x11;
  }

  private void ExpSetGlobalVar_ImaL_B11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_B11x11, val))
    {
      if (ImaL_B11x11!=null) ImaL_B11x11.Dispose();
      ImaL_B11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_RB11x11 ()
  {
    return ImaL_RB11x11;
  }

  private void ExpSetGlobalVar_ImaL_RB11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_RB11x11, val))
    {
      if (ImaL_RB11x11!=null) ImaL_RB11x11.Dispose();
      ImaL_RB11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_Gr1x1 ()
  {
    return ImaL_Gr1x1;
  }

  private void ExpSetGlobalVar_ImaL_Gr1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_Gr1x1, val))
    {
      if (ImaL_Gr1x1!=null) ImaL_Gr1x1.Dispose();
      ImaL_Gr1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaL_RB1x1 ()
  {
    return ImaL_RB1x1;
  }

  private void ExpSetGlobalVar_ImaL_RB1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_RB1x1, val))
    {
      if (ImaL_RB1x1!=null) ImaL_RB1x1.Dispose();
      ImaL_RB1x1 = val;
    }
  }

  /// <summary>
  /// The result can be stored in another field only if the caller accepts that one later
  /// replacement will release the object for both holders.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaL_BR1x1 ()
  {
    return ImaL_BR1x1;
  }

  private void ExpSetGlobalVar_ImaL_BR1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaL_BR1x1, val))
    {
      if (ImaL_BR1x1!=null) ImaL_BR1x1.Dispose();
      ImaL_BR1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_V1x151 ()
  {
    return ImaR_V1x151;
  }

  /// <summary>
  /// Works the same for every object type HALCON wraps in HObject. The setter never looks inside
  /// val; it only compares references and disposes.
  /// </summary>
  private void ExpSetGlobalVar_ImaR_V1x151 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_V1x151, val))
    {
      if (ImaR_V1x151!=null) ImaR_V1x151.Dispose();
      ImaR_V1x151 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_V21x1 ()
  {
    return ImaR_V21x1;
  }

  private void ExpSetGlobalVar_ImaR_V21x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_V21x1, val))
    {
      if (ImaR_V21x1!=null) ImaR_V21x1.Dispose();
      ImaR_V21x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_R11x11 ()
  {
    return ImaR_R11x11;
  }

  private void ExpSetGlobalVar_ImaR_R11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_R11x11, val))
    {
      if (ImaR_R11x11!=null) ImaR_R11x11.Dispose();
      ImaR_R11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_B11x11 ()
  {
    return ImaR_B11x11;
  }

  private void ExpSetGlobalVar_ImaR_B11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_B11x11, val))
    {
      if (ImaR_B11x11!=null) ImaR_B11x11.Dispose();
      ImaR_B11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_RB11x11 ()
  {
    return ImaR_RB11x11;
  }

  private void ExpSetGlobalVar_ImaR_RB11x11 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_RB11x11, val))
    {
      if (ImaR_RB11x11!=null) ImaR_RB11x11.Dispose();
      ImaR_RB11x11 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_Gr1x1 ()
  {
    return ImaR_Gr1x1;
  }

  private void ExpSetGlobalVar_ImaR_Gr1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_Gr1x1, val))
    {
      if (ImaR_Gr1x1!=null) ImaR_Gr1x1.Dispose();
      ImaR_Gr1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_RB1x1 ()
  {
    return ImaR_RB1x1;
  }

  private void ExpSetGlobalVar_ImaR_RB1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_RB1x1, val))
    {
      if (ImaR_RB1x1!=null) ImaR_RB1x1.Dispose();
      ImaR_RB1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaR_BR1x1 ()
  {
    return ImaR_BR1x1;
  }

  private void ExpSetGlobalVar_ImaR_BR1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaR_BR1x1, val))
    {
      if (ImaR_BR1x1!=null) ImaR_BR1x1.Dispose();
      ImaR_BR1x1 = val;
    }
  }

  /// <summary>
  /// The getter has no side effects, so reading the field any number of times never changes it or
  /// releases it.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaLU_25x1 ()
  {
    return ImaLU_25x1;
  }

  private void ExpSetGlobalVar_ImaLU_25x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_25x1, val))
    {
      if (ImaLU_25x1!=null) ImaLU_25x1.Dispose();
      ImaLU_25x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_1x25 ()
  {
    return ImaLU_1x25;
  }

  private void ExpSetGlobalVar_ImaLU_1x25 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_1x25, val))
    {
      if (ImaLU_1x25!=null) ImaLU_1x25.Dispose();
      ImaLU_1x25 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_125x1 ()
  {
    return ImaLU_125x1;
  }

  private void ExpSetGlobalVar_ImaLU_125x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_125x1, val))
    {
      if (ImaLU_125x1!=null) ImaLU_125x1.Dispose();
      ImaLU_125x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_1x125 ()
  {
    return ImaLU_1x125;
  }

  /// <summary>
  /// Example: storing O, then calling this with O, then with null, keeps O after the second call
  /// and disposes it on the third.
  /// </summary>
  private void ExpSetGlobalVar_ImaLU_1x125 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_1x125, val))
    {
      if (ImaLU_1x125!=null) ImaLU_1x125.Dispose();
      ImaLU_1x125 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_1x1 ()
  {
    return ImaLU_1x1;
  }

  private void ExpSetGlobalVar_ImaLU_1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_1x1, val))
    {
      if (ImaLU_1x1!=null) ImaLU_1x1.Dispose();
      ImaLU_1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_RB1x1 ()
  {
    return ImaLU_RB1x1;
  }

  private void ExpSetGlobalVar_ImaLU_RB1x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaLU_RB1x1, val))
    {
      if (ImaLU_RB1x1!=null) ImaLU_RB1x1.Dispose();
      ImaLU_RB1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaLU_BR1x1 ()
  {
    return ImaLU_BR1x1;
  }

  private void ExpSetGlobalVar_ImaLU_BR1x1 (HObject val)
  {
    // The guard relies on reference identity alone, so two handles that wrap the same underlying
    // data are treated as different objects.
    if (!object.ReferenceEquals(ImaLU_BR1x1, val))
    {
      if (ImaLU_BR1x1!=null) ImaLU_BR1x1.Dispose();
      ImaLU_BR1x1 = val;
    }
  }

  private HObject ExpGetGlobalVar_ImaRU_25x1 ()
  {
    return ImaRU_25x1;
  }

  private void ExpSetGlobalVar_ImaRU_25x1 (HObject val)
  {
    if (!object.ReferenceEquals(ImaRU_25x1, val))
    {
      if (ImaRU_25x1!=null) ImaRU_25x1.Dispose();
      ImaRU_25x1 = val;
    }
  }

  /// <summary>
  /// Returns the stored reference, which the matching setter disposes once a different object
  /// replaces it. Copy the object first if it must outlive that replacement.
  /// </summary>
  private HObject ExpGetGlobalVar_ImaRU_1x25 ()
  {
    return ImaRU_1x25;
  }

}
