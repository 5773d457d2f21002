/*
 * Stores an image, region or tuple in the shared vectors under the slot whose index is the
 * position of hv_ObjectName in the matching global name list. For images and regions, a nonzero
 * hv_AddType puts a copy of ho_Object into the existing slot, while zero replaces the slot with a
 * new vector that wraps ho_Object; in both cases the info vector at that index is then replaced by
 * hv_ObjectInfo. Tuples are looked up in the colour value names and only set VecTuple.
 */
using HalconDotNet;

public partial class HDevelopExport
{
  /// <summary>
  /// 存儲對象
  /// </summary>
  /// <param name="ho_Object"></param>
  /// <param name="hv_ObjectType"></param>
  /// <param name="hv_AddType"></param>
  /// <param name="hv_ObjectName"></param>
  /// <param name="hv_ObjectInfo"></param>
  public void AddObjectToVec(HObject ho_Object, HTuple hv_ObjectType, HTuple hv_AddType,
      HTuple hv_ObjectName, HTuple hv_ObjectInfo)
  {
    HTuple hv_indexOfName = new HTuple();

    try
    {
      // The type is compared with "image", "region" and "tuple"; any other value stores nothing
      // and the method just returns.
      if ((int)(new HTuple(hv_ObjectType.TupleEqual("image"))) != 0)
      {
        hv_indexOfName.Dispose();
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            HOperatorSet.TupleFind(ExpGetGlobalVar_gImageNames(), hv_ObjectName, out ExpTmpOutVar_0);
            hv_indexOfName.Dispose();
            hv_indexOfName = ExpTmpOutVar_0;
          }
        }
        // TupleFind gives -1 when the name is not in the list, so an unknown name leaves every
        // vector unchanged.
        if ((int)(new HTuple(hv_indexOfName.TupleGreater(-1))) != 0)
        {
          if ((int)hv_AddType != 0)
          {
            using (new HDevDisposeHelper())
            {
              HObject dstImg;
              // Index 1 with count -1 takes all objects of ho_Object, not just the first one.
              HOperatorSet.CopyObj(ho_Object, out dstImg, 1, -1);
              VecImage[hv_indexOfName].O = dstImg;
              dstImg.Dispose();
            }
          }
          else
          {
            using (new HDevDisposeHelper())
            {
              // Removing and then inserting at the same index puts the new entry back in the same
              // position, so the other slots keep their indices and stay aligned with the name
              // list.
              VecImage.Remove(hv_indexOfName);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              VecImage.Insert(hv_indexOfName, dh.Add(new HObjectVector(ho_Object)));
            }
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // The info is replaced whichever way the object was stored.
            VecImageInfo[hv_indexOfName] = dh.Add(new HTupleVector(hv_ObjectInfo));
          }
        }
      }
      else if ((int)(new HTuple(hv_ObjectType.TupleEqual("region"))) != 0)
      {
        hv_indexOfName.Dispose();
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            HOperatorSet.TupleFind(ExpGetGlobalVar_gRegionNames(), hv_ObjectName, out ExpTmpOutVar_0);
            hv_indexOfName.Dispose();
            hv_indexOfName = ExpTmpOutVar_0;
          }
        }
        if ((int)(new HTuple(hv_indexOfName.TupleGreater(-1))) != 0)
        {
          if ((int)hv_AddType != 0)
          {
            HObject dstRgn;
            HOperatorSet.CopyObj(ho_Object, out dstRgn, 1, -1);
            VecRegion[hv_indexOfName].O = dstRgn;
            dstRgn.Dispose();
          }
          else
          {
            using (new HDevDisposeHelper())
            {
              VecRegion.Remove(hv_indexOfName);
            }
            using (HDevDisposeHelper dh = new HDevDisposeHelper())
            {
              VecRegion.Insert(hv_indexOfName, dh.Add(new HObjectVector(ho_Object)));
            }
          }
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            VecRegionInfo[hv_indexOfName] = dh.Add(new HTupleVector(hv_ObjectInfo));
          }
        }
      }
      else if ((int)(new HTuple(hv_ObjectType.TupleEqual("tuple"))) != 0)
      {
        hv_indexOfName.Dispose();
        using (new HDevDisposeHelper())
        {
          {
            HTuple ExpTmpOutVar_0;
            HOperatorSet.TupleFind(ExpGetGlobalVar_gColorValueNames(), hv_ObjectName, 
                out ExpTmpOutVar_0);
            hv_indexOfName.Dispose();
            hv_indexOfName = ExpTmpOutVar_0;
          }
        }
        if ((int)(new HTuple(hv_indexOfName.TupleGreater(-1))) != 0)
        {
          using (HDevDisposeHelper dh = new HDevDisposeHelper())
          {
            // On this path hv_ObjectInfo is the stored value; ho_Object and hv_AddType are not
            // used.
            VecTuple[hv_indexOfName] = dh.Add(new HTupleVector(hv_ObjectInfo));
          }
        }
      }
      hv_indexOfName.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      hv_indexOfName.Dispose();
      throw HDevExpDefaultException;
    }
  }
}
