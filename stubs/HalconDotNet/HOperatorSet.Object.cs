// Stand-in for the HalconDotNet library, which cannot be had here: the object operators.
using System;
using System.Linq;

namespace HalconDotNet
{
	public static partial class HOperatorSet
	{
		public static void ConcatObj(HObject objects1, HObject objects2, out HObject objectsConcat)
		{
			objectsConcat = new HObject(objects1.Items.Concat(objects2.Items));
		}

		/// <summary>An empty input gives an empty output, as with no_object_result 'true' (the default).</summary>
		public static void CopyObj(HObject objects, out HObject objectsSelected, HTuple index, HTuple numObj)
		{
			objectsSelected = objects.CountObj() == 0 ? new HObject(objects) : objects.CopyObj(index.I, numObj.I);
		}

		public static void CountObj(HObject objects, out HTuple number)
		{
			number = objects.CountObj();
		}

		public static void GenEmptyObj(out HObject emptyObject)
		{
			emptyObject = new HObject(new Iconic[0]);
		}

		/// <summary>The objects at the given 1-based indices, in the order of the indices.</summary>
		public static void SelectObj(HObject objects, out HObject objectSelected, HTuple index)
		{
			objectSelected = new HObject(index.Values.Select(i =>
			{
				int k = HTuple.Int(i);
				if (k < 1 || k > objects.Items.Count)
					throw new HalconException("operator select_obj - index " + k + " out of range 1.." + objects.Items.Count);
				return objects.Items[k - 1];
			}));
		}
	}
}
