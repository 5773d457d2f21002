/*
 * Builds a defect display for one inspection from named images and regions. Each image and region
 * is picked out of ho_ImageOut or ho_RegionOut by finding its label in hv_ImageNames or
 * hv_RegionNames, and a series of threshold and morphology chains then turns them into defect
 * regions. Each chain sets its grey threshold from one entry of the tuple returned by
 * ExpGetGlobalVar_g_TupleScale. When a chain's result has non-zero area, it writes 1 at a fixed
 * position of a flag tuple that is as long as that scale tuple. The results are gathered into
 * groups, and each group is passed to concat_region together with the running display region,
 * whose output then replaces ho_ShowRegion. The caller gets ho_ShowRegion and the flag tuple as
 * hv_ShowDetectFlag; on a HalconException every local is disposed and the exception is rethrown.
 */
using HalconDotNet;

public partial class HDevelopExport
{
	/// <summary>
	/// ho_ImageOut and ho_RegionOut are object tuples kept parallel to hv_ImageNames and
	/// hv_RegionNames. The label at 0-based position n names object n+1, so the two tuples of each
	/// pair must be passed in the same order.
	/// </summary>
	public void DetectionTest(HObject ho_ImageOut, HObject ho_RegionOut, HObject ho_Image,
		out HObject ho_ShowRegion, HTuple hv_ImageNames, HTuple hv_RegionNames, HTuple hv_ColorNames,
		HTuple hv_TupleValue, out HTuple hv_ShowDetectFlag)
	{
		// Local iconic variables 

		HObject ho_StdCellBad, ho_BadStdCell, ho_RegLROuter;
		HObject ho_RegUDOuter, ho_RegInner, ho_RegDianJi, ho_RegBusbarT1;
		HObject ho_RegBusbarT2, ho_RegMark, ho_RegSkip, ho_RegDianJiLJ;
		HObject ho_RegFingers, ho_RegEdgeBreakWhite, ho_RegEdgeBreakBlack;
		HObject ho_RegStdCell, ho_RegDianJiMiss, ho_ImaMark_1x1, ho_ImaGr_1x5;
		HObject ho_ImaGr_1x1, ho_ImaRedGr_1x1, ho_ImaGrAmp_1x1, ho_ImaGrC_11x1;
		HObject ho_ImaGr_31x1, ho_ImaGr_5x1;
		// Region1 to Region24 are scratch regions that every chain below overwrites, so a value in
		// one of them does not carry over from one chain to the next. Defects1 to Defects5 collect
		// the results of one group of chains each before that group is handed to concat_region.
		HObject ho_RegionUnion, ho_Region1, ho_Region2, ho_Defects1;
		HObject ho_Region3, ho_Region4, ho_Region5, ho_Region6, ho_Region7;
		HObject ho_Region8, ho_Region9, ho_Region10, ho_Region11, ho_Defects2;
		HObject ho_Region12, ho_Region13, ho_Region14, ho_Region15, ho_Region16;
		HObject ho_Region17, ho_Defects3, ho_Defects4, ho_Region18, ho_Region19;
		HObject ho_Region20, ho_Region21, ho_Region22, ho_Region23, ho_Region24;
		HObject ho_Defects5;

		// Local control variables 

		HTuple hv_Index = new HTuple(), hv_AngleLU = new HTuple(), hv_AngleLD = new HTuple();
		HTuple hv_AngleRU = new HTuple(), hv_AngleRD = new HTuple(), hv_CoreC_L = new HTuple();
		HTuple hv_CoreC_R = new HTuple(), hv_CoreM_L = new HTuple(), hv_CoreM_R = new HTuple();
		HTuple hv_CoreA_L = new HTuple(), hv_CoreA_R = new HTuple(), hv_XDiff = new HTuple();
		HTuple hv_YDiff = new HTuple(), hv_ShowDetectFlagByIndex = new HTuple();
		HTuple hv_DefectShowFlag = new HTuple(), hv_Area2 = new HTuple();
		HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple(), hv_Scale = new HTuple();

		// Initialize local and output iconic variables 
		HOperatorSet.GenEmptyObj(out ho_ShowRegion);
		// Every local object starts as an empty object. This way each later Dispose, including
		// those in the catch block, acts on an existing object, and a label that is never found
		// leaves an empty object behind instead of an unassigned variable.
		HOperatorSet.GenEmptyObj(out ho_StdCellBad);
		HOperatorSet.GenEmptyObj(out ho_BadStdCell);
		HOperatorSet.GenEmptyObj(out ho_RegLROuter);
		HOperatorSet.GenEmptyObj(out ho_RegUDOuter);
		HOperatorSet.GenEmptyObj(out ho_RegInner);
		HOperatorSet.GenEmptyObj(out ho_RegDianJi);
		HOperatorSet.GenEmptyObj(out ho_RegBusbarT1);
		HOperatorSet.GenEmptyObj(out ho_RegBusbarT2);
		HOperatorSet.GenEmptyObj(out ho_RegMark);
		HOperatorSet.GenEmptyObj(out ho_RegSkip);
		HOperatorSet.GenEmptyObj(out ho_RegDianJiLJ);
		HOperatorSet.GenEmptyObj(out ho_RegFingers);
		HOperatorSet.GenEmptyObj(out ho_RegEdgeBreakWhite);
		HOperatorSet.GenEmptyObj(out ho_RegEdgeBreakBlack);
		HOperatorSet.GenEmptyObj(out ho_RegStdCell);
		HOperatorSet.GenEmptyObj(out ho_RegDianJiMiss);
		HOperatorSet.GenEmptyObj(out ho_ImaMark_1x1);
		HOperatorSet.GenEmptyObj(out ho_ImaGr_1x5);
		HOperatorSet.GenEmptyObj(out ho_ImaGr_1x1);
		HOperatorSet.GenEmptyObj(out ho_ImaRedGr_1x1);
		HOperatorSet.GenEmptyObj(out ho_ImaGrAmp_1x1);
		HOperatorSet.GenEmptyObj(out ho_ImaGrC_11x1);
		HOperatorSet.GenEmptyObj(out ho_ImaGr_31x1);
		HOperatorSet.GenEmptyObj(out ho_ImaGr_5x1);
		HOperatorSet.GenEmptyObj(out ho_RegionUnion);
		HOperatorSet.GenEmptyObj(out ho_Region1);
		HOperatorSet.GenEmptyObj(out ho_Region2);
		HOperatorSet.GenEmptyObj(out ho_Defects1);
		HOperatorSet.GenEmptyObj(out ho_Region3);
		HOperatorSet.GenEmptyObj(out ho_Region4);
		HOperatorSet.GenEmptyObj(out ho_Region5);
		HOperatorSet.GenEmptyObj(out ho_Region6);
		HOperatorSet.GenEmptyObj(out ho_Region7);
		HOperatorSet.GenEmptyObj(out ho_Region8);
		HOperatorSet.GenEmptyObj(out ho_Region9);
		HOperatorSet.GenEmptyObj(out ho_Region10);
		HOperatorSet.GenEmptyObj(out ho_Region11);
		HOperatorSet.GenEmptyObj(out ho_Defects2);
		HOperatorSet.GenEmptyObj(out ho_Region12);
		HOperatorSet.GenEmptyObj(out ho_Region13);
		HOperatorSet.GenEmptyObj(out ho_Region14);
		HOperatorSet.GenEmptyObj(out ho_Region15);
		HOperatorSet.GenEmptyObj(out ho_Region16);
		HOperatorSet.GenEmptyObj(out ho_Region17);
		HOperatorSet.GenEmptyObj(out ho_Defects3);
		HOperatorSet.GenEmptyObj(out ho_Defects4);
		HOperatorSet.GenEmptyObj(out ho_Region18);
		HOperatorSet.GenEmptyObj(out ho_Region19);
		HOperatorSet.GenEmptyObj(out ho_Region20);
		HOperatorSet.GenEmptyObj(out ho_Region21);
		HOperatorSet.GenEmptyObj(out ho_Region22);
		HOperatorSet.GenEmptyObj(out ho_Region23);
		HOperatorSet.GenEmptyObj(out ho_Region24);
		HOperatorSet.GenEmptyObj(out ho_Defects5);
		// The out tuple gets a value before the try block, so it is assigned on every path,
		// including the one that rethrows.
		hv_ShowDetectFlag = new HTuple();
		try
		{
			//**   --===###########################################==--
			//**   --===############展示缺陷结果######################==--
			//**   --===###########################################==--
			ho_ShowRegion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_ShowRegion);
			hv_ShowDetectFlag.Dispose();
			hv_ShowDetectFlag = new HTuple();
			//找到展示的结果的 名称
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "左上角度", out hv_Index);
			// TupleFind yields -1 when the label is absent, so a result greater than -1 means the
			// label is present.
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_AngleLU.Dispose();
				// HDevDisposeHelper releases the temporary tuples created inside its scope when
				// the scope closes.
				using (new HDevDisposeHelper())
				{
					hv_AngleLU = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "左下角度", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_AngleLD.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_AngleLD = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "右上角度", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_AngleRU.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_AngleRU = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "右下角度", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_AngleRD.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_AngleRD = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "左C差值", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreC_L.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreC_L = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "右C差值", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreC_R.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreC_R = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "左M差值", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreM_L.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreM_L = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "右M差值", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreM_R.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreM_R = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "左角差", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreA_L.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreA_L = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "右角差", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_CoreA_R.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_CoreA_R = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "X偏差", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_XDiff.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_XDiff = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "Y偏差", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				hv_YDiff.Dispose();
				using (new HDevDisposeHelper())
				{
					hv_YDiff = hv_ColorNames.TupleSelect(hv_Index);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "硅片宽", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				//     尺寸-单
				if (hv_ShowDetectFlagByIndex == null)
					hv_ShowDetectFlagByIndex = new HTuple();
				// The width label fills position 1 and the height label, searched next, fills
				// position 0, so the positions do not follow the search order.
				hv_ShowDetectFlagByIndex[1] = hv_ColorNames.TupleSelect(hv_Index);
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ColorNames, "硅片高", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				//      尺寸-单
				if (hv_ShowDetectFlagByIndex == null)
					hv_ShowDetectFlagByIndex = new HTuple();
				hv_ShowDetectFlagByIndex[0] = hv_ColorNames.TupleSelect(hv_Index);
			}
			hv_Index.Dispose();
			// Each region label found in hv_RegionNames selects the matching object from
			// ho_RegionOut. The object index is hv_Index + 1 because object tuples count from 1
			// while tuple positions count from 0; for example, a label at position 3 selects
			// object 4.
			HOperatorSet.TupleFind(hv_RegionNames, "走位不准替换区域(RegStdCellBad)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_StdCellBad.Dispose();
					// The old empty object is disposed just before SelectObj writes a new one into
					// the same variable, so it is not left holding memory.
					HOperatorSet.SelectObj(ho_RegionOut, out ho_StdCellBad, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "异常区域(RegBadStdCell)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_BadStdCell.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_BadStdCell, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "左右外轮廓(RegLROuter)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegLROuter.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegLROuter, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "上下外轮廓(RegUDOuter)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegUDOuter.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegUDOuter, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "内轮廓(RegInner)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegInner.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegInner, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "标准电极(RegDianJi)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegDianJi.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDianJi, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "标准单主栅(RegBusbarT1)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegBusbarT1.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegBusbarT1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "标准单主栅2(RegBusbarT2)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegBusbarT2.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegBusbarT2, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "Mark点(RegMark)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegMark.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegMark, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "主栅跳过区域(RegSkip)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegSkip.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegSkip, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "电极漏浆区域(RegDianJiLJ)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegDianJiLJ.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDianJiLJ, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "短细栅区域(RegFingers)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegFingers.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegFingers, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "亮场缺角区(RegEdgeBreakWhite)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegEdgeBreakWhite.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeBreakWhite, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "暗场缺角区(RegEdgeBreakBlack)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegEdgeBreakBlack.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegEdgeBreakBlack, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "标准硅片区域(RegStdCell)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegStdCell.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegStdCell, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_RegionNames, "电极缺失区域(RegDianJiMiss)", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_RegDianJiMiss.Dispose();
					HOperatorSet.SelectObj(ho_RegionOut, out ho_RegDianJiMiss, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			// Image lookups follow the same pattern, matching hv_ImageNames against ho_ImageOut
			// with the same offset of one.
			HOperatorSet.TupleFind(hv_ImageNames, "ImaMark_1x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaMark_1x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaMark_1x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_1x5", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGr_1x5.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGr_1x5, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_1x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGr_1x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGr_1x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaRedGr_1x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaRedGr_1x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaRedGr_1x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGrAmp_1x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGrAmp_1x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGrAmp_1x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGrC_11x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGrC_11x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGrC_11x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_31x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGr_31x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGr_31x1, hv_Index + 1);
				}
			}
			hv_Index.Dispose();
			HOperatorSet.TupleFind(hv_ImageNames, "ImaGr_5x1", out hv_Index);
			if ((int)(new HTuple(hv_Index.TupleGreater(-1))) != 0)
			{
				using (new HDevDisposeHelper())
				{
					ho_ImaGr_5x1.Dispose();
					HOperatorSet.SelectObj(ho_ImageOut, out ho_ImaGr_5x1, hv_Index + 1);
				}
			}
			//*处理---
			using (new HDevDisposeHelper())
			{
				hv_DefectShowFlag.Dispose();
				// Creates one zero flag per entry of the global scale tuple. For example, if that
				// tuple has 70 entries, there are 70 flags, and the chains below can set positions
				// 0 to 4, 32 to 36 and 64 to 67 to 1.
				HOperatorSet.TupleGenConst(new HTuple(ExpGetGlobalVar_g_TupleScale().TupleLength()),
					0, out hv_DefectShowFlag);
			}
			ho_ShowRegion.Dispose();
			// ho_ShowRegion is reset once more so the concat_region calls below build on an empty
			// region.
			HOperatorSet.GenEmptyObj(out ho_ShowRegion);
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			ho_Region1.Dispose();
			// Flag 0 stage: the components of ho_BadStdCell are split apart, and only those with
			// an area of 150 to 99999 pixels are kept. A component larger than the upper bound is
			// dropped as well.
			HOperatorSet.Connection(ho_BadStdCell, out ho_Region1);
			ho_Region2.Dispose();
			HOperatorSet.SelectShape(ho_Region1, out ho_Region2, "area", "and", 150, 99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region2, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			// The components are merged with Union1 so that AreaCenter returns a single area. A
			// value above zero means that at least one component passed the selection.
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				// The HTuple indexer writes flag 0 in place; the other flags keep their values.
				hv_DefectShowFlag[0] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				// concat_region reads ho_ShowRegion as an input and its output replaces it. For
				// that reason the result goes to a temporary first, and the old region is disposed
				// only after the call returns.
				concat_region(ho_RegionUnion, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			ho_Defects1.Dispose();
			HOperatorSet.GenEmptyObj(out ho_Defects1);
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				// Flag 1 chain: this entry of the scale tuple sets the bright threshold on
				// ho_ImaGr_1x1, and the search is limited to ho_RegStdCell.
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(1);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// The lower threshold is 128 times the scale, capped at 255. For example, a scale
				// of 1.2 gives 153.6, while a scale of 2.5 gives 320, which is capped to 255, so
				// only pixels at 255 pass.
				HOperatorSet.Threshold(ho_ImaGr_1x1, out ho_Region1, ((new HTuple(128)).TupleMult(
					hv_Scale)).TupleMin2(255), 255);
			}
			ho_Region2.Dispose();
			HOperatorSet.Intersection(ho_RegStdCell, ho_Region1, out ho_Region2);
			ho_Region3.Dispose();
			// Opening with a radius of 3.5 removes parts too thin to hold that circle. Keeping
			// only components with a maximum diameter of at least 60 then leaves large seeds.
			HOperatorSet.OpeningCircle(ho_Region2, out ho_Region3, 3.5);
			ho_Region4.Dispose();
			HOperatorSet.Connection(ho_Region3, out ho_Region4);
			ho_Region5.Dispose();
			HOperatorSet.SelectShape(ho_Region4, out ho_Region5, "max_diameter", "and",
				60, 99999);
			ho_Region6.Dispose();
			// Each seed is grown by 150.5 pixels and intersected again with the thresholded
			// pixels. This takes in bright pixels near a seed even if the opening removed them or
			// they were not connected to it. The second intersection cuts the grown area back to
			// ho_RegStdCell, because the dilation can reach past it.
			HOperatorSet.DilationCircle(ho_Region5, out ho_Region6, 150.5);
			ho_Region7.Dispose();
			HOperatorSet.Intersection(ho_Region6, ho_Region1, out ho_Region7);
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Intersection(ho_Region7, ho_RegStdCell, out ExpTmpOutVar_0);
				ho_Region7.Dispose();
				ho_Region7 = ExpTmpOutVar_0;
			}
			ho_Region8.Dispose();
			// The regrown pixels are opened and then closed to join nearby fragments. They are
			// split again, and the same diameter rule of 60 to 99999 decides which parts remain.
			HOperatorSet.OpeningCircle(ho_Region7, out ho_Region8, 3.5);
			ho_Region9.Dispose();
			HOperatorSet.ClosingCircle(ho_Region8, out ho_Region9, 5.5);
			ho_Region10.Dispose();
			HOperatorSet.Connection(ho_Region9, out ho_Region10);
			ho_Region11.Dispose();
			HOperatorSet.SelectShape(ho_Region10, out ho_Region11, "max_diameter", "and",
				60, 99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region11, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[1] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				// Union2 merges the result into the group's running region, so Defects1 holds all
				// the parts found by both chains of this group.
				HOperatorSet.Union2(ho_Defects1, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects1.Dispose();
				ho_Defects1 = ExpTmpOutVar_0;
			}
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				// Flag 2 chain: this entry of the scale tuple sets the threshold, and the search
				// area is ho_StdCellBad instead of ho_RegStdCell. After the 150.5 dilation, the
				// grown area is intersected only with Region1 and is not cut back to
				// ho_StdCellBad.
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(2);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				HOperatorSet.Threshold(ho_ImaGr_1x1, out ho_Region1, ((new HTuple(128)).TupleMult(
					hv_Scale)).TupleMin2(255), 255);
			}
			ho_Region2.Dispose();
			HOperatorSet.Intersection(ho_StdCellBad, ho_Region1, out ho_Region2);
			ho_Region3.Dispose();
			HOperatorSet.OpeningCircle(ho_Region2, out ho_Region3, 3.5);
			ho_Region4.Dispose();
			HOperatorSet.Connection(ho_Region3, out ho_Region4);
			ho_Region5.Dispose();
			HOperatorSet.SelectShape(ho_Region4, out ho_Region5, "max_diameter", "and",
				60, 99999);
			ho_Region6.Dispose();
			HOperatorSet.DilationCircle(ho_Region5, out ho_Region6, 150.5);
			ho_Region7.Dispose();
			HOperatorSet.Intersection(ho_Region6, ho_Region1, out ho_Region7);
			ho_Region8.Dispose();
			HOperatorSet.OpeningCircle(ho_Region7, out ho_Region8, 3.5);
			ho_Region9.Dispose();
			HOperatorSet.ClosingCircle(ho_Region8, out ho_Region9, 5.5);
			ho_Region10.Dispose();
			HOperatorSet.Connection(ho_Region9, out ho_Region10);
			ho_Region11.Dispose();
			HOperatorSet.SelectShape(ho_Region10, out ho_Region11, "max_diameter", "and",
				60, 99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region11, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[2] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects1, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects1.Dispose();
				ho_Defects1 = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				// Defects1, holding the results for flags 1 and 2, is added to the display as one
				// group.
				concat_region(ho_Defects1, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			//***   2. 缺角
			//** 2.1 亮场缺角区
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			ho_Region1.Dispose();
			// Flag 3 stage: components of ho_RegEdgeBreakWhite with an area of 10 to 99999 pixels
			// count as found. The next stage applies the same rule to ho_RegEdgeBreakBlack for
			// flag 4.
			HOperatorSet.Connection(ho_RegEdgeBreakWhite, out ho_Region1);
			ho_Region2.Dispose();
			HOperatorSet.SelectShape(ho_Region1, out ho_Region2, "area", "and", 10,
				99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region2, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[3] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				concat_region(ho_RegionUnion, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			//**  2.2 暗场缺角区
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			ho_Region1.Dispose();
			HOperatorSet.Connection(ho_RegEdgeBreakBlack, out ho_Region1);
			ho_Region2.Dispose();
			HOperatorSet.SelectShape(ho_Region1, out ho_Region2, "area", "and", 10,
				99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region2, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[4] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				concat_region(ho_RegionUnion, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			// Defects2 collects the results for flags 32 and 33, which both compare the busbar
			// regions with what is left of a filtered threshold.
			ho_Defects2.Dispose();
			HOperatorSet.GenEmptyObj(out ho_Defects2);
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(32);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// The threshold here is 128 plus 30 times the scale, capped at 255. For example, a
				// scale of 1 gives 158, and a scale of 4.5 gives 263, which is capped to 255. The
				// same level is applied to ho_ImaGrC_11x1 and to ho_ImaGr_31x1.
				HOperatorSet.Threshold(ho_ImaGrC_11x1, out ho_Region1, ((new HTuple(128)).TupleAdd(
					(new HTuple(30)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region2.Dispose();
				HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region2, ((new HTuple(128)).TupleAdd(
					(new HTuple(30)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			ho_Region3.Dispose();
			// Because both images use the same level, Region3 keeps the pixels that are above the
			// level in ho_ImaGr_31x1 but not in ho_ImaGrC_11x1.
			HOperatorSet.Difference(ho_Region2, ho_Region1, out ho_Region3);
			ho_Region4.Dispose();
			// Pixels of ho_ImaGr_1x5 at or above the fixed level of 148 are removed from the
			// candidates.
			HOperatorSet.Threshold(ho_ImaGr_1x5, out ho_Region4, 148, 255);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region3, ho_Region4, out ho_Region5);
			ho_Region6.Dispose();
			// An 11 by 1 rectangle widens each candidate pixel by 5 columns on each side and
			// leaves rows unchanged. Whatever part of ho_RegBusbarT1 this widened area does not
			// cover becomes the result that is tested for flag 32.
			HOperatorSet.DilationRectangle1(ho_Region5, out ho_Region6, 11, 1);
			ho_Region7.Dispose();
			HOperatorSet.Difference(ho_RegBusbarT1, ho_Region6, out ho_Region7);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region7, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[32] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects2, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects2.Dispose();
				ho_Defects2 = ExpTmpOutVar_0;
			}
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(33);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// Flag 33 chain: the threshold becomes 128 plus 40 times the scale, capped at 255.
				// For example, a scale of 1 gives 168.
				HOperatorSet.Threshold(ho_ImaGrC_11x1, out ho_Region1, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region2.Dispose();
				HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region2, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			ho_Region3.Dispose();
			HOperatorSet.Difference(ho_Region2, ho_Region1, out ho_Region3);
			ho_Region4.Dispose();
			HOperatorSet.Threshold(ho_ImaGr_1x5, out ho_Region4, 148, 255);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region3, ho_Region4, out ho_Region5);
			ho_Region6.Dispose();
			// Closing with an 11 by 1 rectangle fills short horizontal gaps, and subtracting
			// Region5 keeps only the filled gap pixels in Region7.
			HOperatorSet.ClosingRectangle1(ho_Region5, out ho_Region6, 11, 1);
			ho_Region7.Dispose();
			HOperatorSet.Difference(ho_Region6, ho_Region5, out ho_Region7);
			ho_Region8.Dispose();
			// Region8 keeps only the horizontal runs of the closed region that are at least 11
			// columns wide.
			HOperatorSet.OpeningRectangle1(ho_Region6, out ho_Region8, 11, 1);
			ho_Region9.Dispose();
			// The gap pixels are closed vertically with a 1 by 5 rectangle, and only the newly
			// added pixels are kept. These are then limited to the wide runs in Region8.
			HOperatorSet.ClosingRectangle1(ho_Region7, out ho_Region9, 1, 5);
			ho_Region10.Dispose();
			HOperatorSet.Difference(ho_Region9, ho_Region7, out ho_Region10);
			ho_Region11.Dispose();
			HOperatorSet.Intersection(ho_Region10, ho_Region8, out ho_Region11);
			ho_Region12.Dispose();
			// The vertical fills are joined to the horizontal gap pixels and widened to 31
			// columns. That area is removed from ho_RegBusbarT2.
			HOperatorSet.Union2(ho_Region11, ho_Region7, out ho_Region12);
			ho_Region13.Dispose();
			HOperatorSet.DilationRectangle1(ho_Region12, out ho_Region13, 31, 1);
			ho_Region14.Dispose();
			HOperatorSet.Difference(ho_RegBusbarT2, ho_Region13, out ho_Region14);
			ho_Region15.Dispose();
			// Removing the intersection with Region3 is the same as removing Region3 itself from
			// Region14. After that, ho_RegSkip is also removed before the area test.
			HOperatorSet.Intersection(ho_Region14, ho_Region3, out ho_Region15);
			ho_Region16.Dispose();
			HOperatorSet.Difference(ho_Region14, ho_Region15, out ho_Region16);
			ho_Region17.Dispose();
			HOperatorSet.Difference(ho_Region16, ho_RegSkip, out ho_Region17);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region17, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[33] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects2, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects2.Dispose();
				ho_Defects2 = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				concat_region(ho_Defects2, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			// Defects3 collects the results for flags 34, 36 and 35, which are computed in that
			// order.
			ho_Defects3.Dispose();
			HOperatorSet.GenEmptyObj(out ho_Defects3);
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(34);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region2.Dispose();
				// The two thresholds are issued in the opposite order from the chains above, but
				// they use the same level. Region3 therefore has the same meaning: above the level
				// in ho_ImaGr_31x1 but not in ho_ImaGrC_11x1.
				HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region2, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				HOperatorSet.Threshold(ho_ImaGrC_11x1, out ho_Region1, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			ho_Region3.Dispose();
			HOperatorSet.Difference(ho_Region2, ho_Region1, out ho_Region3);
			ho_Region4.Dispose();
			// A vertical closing of 1 by 25, minus Region3, keeps the vertical gaps that the
			// closing filled. Pixels inside ho_RegBusbarT2 are then dropped.
			HOperatorSet.ClosingRectangle1(ho_Region3, out ho_Region4, 1, 25);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region4, ho_Region3, out ho_Region5);
			ho_Region6.Dispose();
			HOperatorSet.Difference(ho_Region5, ho_RegBusbarT2, out ho_Region6);
			ho_Region7.Dispose();
			// The gaps are closed vertically with a 1 by 9 rectangle. The opening of 3 by 1 then
			// drops parts narrower than 3 columns, and the closing of 27 by 1 joins the wider
			// parts. Region10 is what remains of Region7 outside that joined area.
			HOperatorSet.ClosingRectangle1(ho_Region6, out ho_Region7, 1, 9);
			ho_Region8.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region7, out ho_Region8, 3, 1);
			ho_Region9.Dispose();
			HOperatorSet.ClosingRectangle1(ho_Region8, out ho_Region9, 27, 1);
			ho_Region10.Dispose();
			HOperatorSet.Difference(ho_Region7, ho_Region9, out ho_Region10);
			ho_Region11.Dispose();
			// Both busbars are widened by 10 columns on each side, and the candidates are limited
			// to that band. An opening of 1 by 11 then keeps only vertical runs at least 11 rows
			// tall.
			HOperatorSet.Union2(ho_RegBusbarT1, ho_RegBusbarT2, out ho_Region11);
			ho_Region12.Dispose();
			HOperatorSet.DilationRectangle1(ho_Region11, out ho_Region12, 21, 1);
			ho_Region13.Dispose();
			HOperatorSet.Intersection(ho_Region10, ho_Region12, out ho_Region13);
			ho_Region14.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region13, out ho_Region14, 1, 11);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region14, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[34] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects3, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects3.Dispose();
				ho_Defects3 = ExpTmpOutVar_0;
			}
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(36);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region2.Dispose();
				HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region2, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				HOperatorSet.Threshold(ho_ImaGrC_11x1, out ho_Region1, ((new HTuple(128)).TupleAdd(
					(new HTuple(40)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			ho_Region3.Dispose();
			HOperatorSet.Difference(ho_Region2, ho_Region1, out ho_Region3);
			ho_Region4.Dispose();
			HOperatorSet.ClosingRectangle1(ho_Region3, out ho_Region4, 1, 25);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region4, ho_Region3, out ho_Region5);
			ho_Region6.Dispose();
			HOperatorSet.Difference(ho_Region5, ho_RegBusbarT2, out ho_Region6);
			ho_Region7.Dispose();
			// Flag 36 chain: it follows the flag 34 chain up to the 27 by 1 closing, except that
			// the second vertical closing uses a 1 by 7 rectangle.
			HOperatorSet.ClosingRectangle1(ho_Region6, out ho_Region7, 1, 7);
			ho_Region8.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region7, out ho_Region8, 3, 1);
			ho_Region9.Dispose();
			HOperatorSet.ClosingRectangle1(ho_Region8, out ho_Region9, 27, 1);
			ho_Region10.Dispose();
			// The opening of 15 by 1 keeps horizontal runs at least 15 columns wide, and the
			// difference leaves the narrower parts. Of those, only vertical runs at least 11 rows
			// tall are kept.
			HOperatorSet.OpeningRectangle1(ho_Region9, out ho_Region10, 15, 1);
			ho_Region11.Dispose();
			HOperatorSet.Difference(ho_Region9, ho_Region10, out ho_Region11);
			ho_Region12.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region11, out ho_Region12, 1, 11);
			ho_Region13.Dispose();
			// The candidates are limited to ho_RegBusbarT1 widened by 7 columns on each side.
			// ho_RegDianJi, grown by 5 pixels on every side, is then removed.
			HOperatorSet.DilationRectangle1(ho_RegBusbarT1, out ho_Region13, 15, 1);
			ho_Region14.Dispose();
			HOperatorSet.Intersection(ho_Region12, ho_Region13, out ho_Region14);
			ho_Region15.Dispose();
			HOperatorSet.DilationRectangle1(ho_RegDianJi, out ho_Region15, 11, 11);
			ho_Region16.Dispose();
			HOperatorSet.Difference(ho_Region14, ho_Region15, out ho_Region16);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region16, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[36] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects3, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects3.Dispose();
				ho_Defects3 = ExpTmpOutVar_0;
			}
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(35);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// Flag 35 chain: ho_ImaGr_5x1 is thresholded at 128 plus 30 times the scale,
				// capped at 255, and the result is limited to ho_RegFingers. The 1 by 2 opening
				// removes parts that are only one row high.
				HOperatorSet.Threshold(ho_ImaGr_5x1, out ho_Region1, ((new HTuple(128)).TupleAdd(
					(new HTuple(30)).TupleMult(hv_Scale))).TupleMin2(255), 255);
			}
			ho_Region2.Dispose();
			HOperatorSet.Intersection(ho_Region1, ho_RegFingers, out ho_Region2);
			ho_Region3.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region2, out ho_Region3, 1, 2);
			ho_Region4.Dispose();
			// Areas of ho_ImaGr_1x1 at 100 or above are closed and then opened with a radius of
			// 5.5, so only areas wide enough to hold that circle remain. They are grown by 5.5 and
			// removed from the candidates.
			HOperatorSet.Threshold(ho_ImaGr_1x1, out ho_Region4, 100, 255);
			ho_Region5.Dispose();
			HOperatorSet.ClosingCircle(ho_Region4, out ho_Region5, 2.5);
			ho_Region6.Dispose();
			HOperatorSet.OpeningCircle(ho_Region5, out ho_Region6, 5.5);
			ho_Region7.Dispose();
			HOperatorSet.DilationCircle(ho_Region6, out ho_Region7, 5.5);
			ho_Region8.Dispose();
			HOperatorSet.Difference(ho_Region3, ho_Region7, out ho_Region8);
			ho_Region9.Dispose();
			// Closing ho_ImaGrAmp_1x1 at 70 and above with a 1 by 5 rectangle, then subtracting
			// the original, keeps only short vertical gaps between bright rows.
			HOperatorSet.Threshold(ho_ImaGrAmp_1x1, out ho_Region9, 70, 255);
			ho_Region10.Dispose();
			HOperatorSet.ClosingRectangle1(ho_Region9, out ho_Region10, 1, 5);
			ho_Region11.Dispose();
			HOperatorSet.Difference(ho_Region10, ho_Region9, out ho_Region11);
			ho_Region12.Dispose();
			// The gaps are joined horizontally, and only runs at least 7 columns wide are kept.
			// These are widened to 15 columns, and only candidates from Region8 that fall inside
			// this band are flagged.
			HOperatorSet.ClosingRectangle1(ho_Region11, out ho_Region12, 10, 1);
			ho_Region13.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region12, out ho_Region13, 7, 1);
			ho_Region14.Dispose();
			HOperatorSet.DilationRectangle1(ho_Region13, out ho_Region14, 15, 1);
			ho_Region15.Dispose();
			HOperatorSet.Intersection(ho_Region8, ho_Region14, out ho_Region15);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region15, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[35] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects3, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects3.Dispose();
				ho_Defects3 = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				concat_region(ho_Defects3, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			//***   4 漏浆
			ho_Defects4.Dispose();
			HOperatorSet.GenEmptyObj(out ho_Defects4);
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(64);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// Flag 64 chain: ho_ImaRedGr_1x1 is thresholded at 100 times the scale, capped at
				// 255. For example, a scale of 1.5 gives 150, and any scale of 2.55 or more gives
				// 255.
				HOperatorSet.Threshold(ho_ImaRedGr_1x1, out ho_Region1, ((new HTuple(100)).TupleMult(
					hv_Scale)).TupleMin2(255), 255);
			}
			ho_Region2.Dispose();
			// ho_RegDianJi grown by a 7 by 7 rectangle, both busbars and ho_RegMark are removed
			// from the thresholded pixels.
			HOperatorSet.DilationRectangle1(ho_RegDianJi, out ho_Region2, 7, 7);
			ho_Region3.Dispose();
			HOperatorSet.Difference(ho_Region1, ho_Region2, out ho_Region3);
			ho_Region4.Dispose();
			HOperatorSet.Difference(ho_Region3, ho_RegBusbarT1, out ho_Region4);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region4, ho_RegBusbarT2, out ho_Region5);
			ho_Region6.Dispose();
			HOperatorSet.Difference(ho_Region5, ho_RegMark, out ho_Region6);
			ho_Region9.Dispose();
			// Region9 is made of the vertical runs of ho_RegFingers that are at least 9 rows tall.
			// Region6 minus Region10 equals Region6 intersected with Region9, so Region7 keeps
			// only candidates on those runs.
			HOperatorSet.OpeningRectangle1(ho_RegFingers, out ho_Region9, 1, 9);
			ho_Region10.Dispose();
			HOperatorSet.Difference(ho_Region6, ho_Region9, out ho_Region10);
			ho_Region7.Dispose();
			HOperatorSet.Difference(ho_Region6, ho_Region10, out ho_Region7);
			ho_Region8.Dispose();
			HOperatorSet.OpeningRectangle1(ho_Region7, out ho_Region8, 2, 3);
			ho_Region11.Dispose();
			// The kept pieces are grown by 3.5 and intersected with the raw threshold, which takes
			// back neighbouring threshold pixels. These are opened by 1.5 and merged with the
			// pieces themselves.
			HOperatorSet.DilationCircle(ho_Region8, out ho_Region11, 3.5);
			ho_Region12.Dispose();
			HOperatorSet.Intersection(ho_Region11, ho_Region1, out ho_Region12);
			ho_Region13.Dispose();
			HOperatorSet.OpeningCircle(ho_Region12, out ho_Region13, 1.5);
			ho_Region14.Dispose();
			HOperatorSet.Union2(ho_Region13, ho_Region8, out ho_Region14);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region14, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[64] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects4, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects4.Dispose();
				ho_Defects4 = ExpTmpOutVar_0;
			}
			hv_Scale.Dispose();
			using (new HDevDisposeHelper())
			{
				hv_Scale = ExpGetGlobalVar_g_TupleScale().TupleSelect(65);
			}
			using (new HDevDisposeHelper())
			{
				ho_Region1.Dispose();
				// Flag 65 chain: ho_ImaGrAmp_1x1 is thresholded at 40 times the scale, capped at
				// 255. For example, a scale of 1 gives 40.
				HOperatorSet.Threshold(ho_ImaGrAmp_1x1, out ho_Region1, ((new HTuple(40)).TupleMult(
					hv_Scale)).TupleMin2(255), 255);
			}
			ho_Region2.Dispose();
			// ho_RegDianJi grown by 11 by 15, each busbar widened by 3 columns on each side, and
			// ho_RegMark are removed in turn.
			HOperatorSet.DilationRectangle1(ho_RegDianJi, out ho_Region2, 11, 15);
			ho_Region3.Dispose();
			HOperatorSet.Difference(ho_Region1, ho_Region2, out ho_Region3);
			ho_Region7.Dispose();
			HOperatorSet.DilationRectangle1(ho_RegBusbarT1, out ho_Region7, 7, 1);
			ho_Region4.Dispose();
			HOperatorSet.Difference(ho_Region3, ho_Region7, out ho_Region4);
			ho_Region8.Dispose();
			HOperatorSet.DilationRectangle1(ho_RegBusbarT2, out ho_Region8, 7, 1);
			ho_Region5.Dispose();
			HOperatorSet.Difference(ho_Region4, ho_Region8, out ho_Region5);
			ho_Region6.Dispose();
			HOperatorSet.Difference(ho_Region5, ho_RegMark, out ho_Region6);
			ho_Region9.Dispose();
			// Eroding ho_RegStdCell by 11 by 11 drops a band about 5 pixels wide along its border.
			// Candidates in that band are excluded.
			HOperatorSet.ErosionRectangle1(ho_RegStdCell, out ho_Region9, 11, 11);
			ho_Region10.Dispose();
			HOperatorSet.Intersection(ho_Region6, ho_Region9, out ho_Region10);
			ho_Region11.Dispose();
			// ho_RegFingers is grown by 11 by 3 and removed. The result is then closed by 3.5 and
			// opened by 1.5, which gives the candidate set Region14.
			HOperatorSet.DilationRectangle1(ho_RegFingers, out ho_Region11, 11, 3);
			ho_Region12.Dispose();
			HOperatorSet.Difference(ho_Region10, ho_Region11, out ho_Region12);
			ho_Region13.Dispose();
			HOperatorSet.ClosingCircle(ho_Region12, out ho_Region13, 3.5);
			ho_Region14.Dispose();
			HOperatorSet.OpeningCircle(ho_Region13, out ho_Region14, 1.5);
			ho_Region15.Dispose();
			HOperatorSet.DilationCircle(ho_Region14, out ho_Region15, 5.5);
			ho_Region16.Dispose();
			// Region19 holds pixels of ho_ImaGr_31x1 from 138 upward, minus the area at 178 and
			// above grown by 1.5. This leaves a middle grey band with a margin around the
			// brightest parts.
			HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region16, 178, 255);
			ho_Region17.Dispose();
			HOperatorSet.DilationCircle(ho_Region16, out ho_Region17, 1.5);
			ho_Region18.Dispose();
			HOperatorSet.Threshold(ho_ImaGr_31x1, out ho_Region18, 138, 255);
			ho_Region19.Dispose();
			HOperatorSet.Difference(ho_Region18, ho_Region17, out ho_Region19);
			ho_Region20.Dispose();
			// Candidates grown by 5.5 are intersected with that band and cleaned. The result is
			// grown by 9.5 and removed from Region14, so candidates lying near the band are not
			// flagged.
			HOperatorSet.Intersection(ho_Region15, ho_Region19, out ho_Region20);
			ho_Region21.Dispose();
			HOperatorSet.ClosingCircle(ho_Region20, out ho_Region21, 5.5);
			ho_Region22.Dispose();
			HOperatorSet.OpeningCircle(ho_Region21, out ho_Region22, 3.5);
			ho_Region23.Dispose();
			HOperatorSet.DilationCircle(ho_Region22, out ho_Region23, 9.5);
			ho_Region24.Dispose();
			HOperatorSet.Difference(ho_Region14, ho_Region23, out ho_Region24);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region24, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[65] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects4, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects4.Dispose();
				ho_Defects4 = ExpTmpOutVar_0;
			}
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			ho_Region1.Dispose();
			// Flag 66 stage: components of ho_RegDianJiLJ with an area of 30 to 99999 pixels count
			// as found.
			HOperatorSet.Connection(ho_RegDianJiLJ, out ho_Region1);
			ho_Region2.Dispose();
			HOperatorSet.SelectShape(ho_Region1, out ho_Region2, "area", "and", 30,
				99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region2, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[66] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects4, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects4.Dispose();
				ho_Defects4 = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				// Defects4 is added to the display only after all three of its stages have been
				// merged into it.
				concat_region(ho_Defects4, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			//***   5 电极缺失
			ho_Defects5.Dispose();
			HOperatorSet.GenEmptyObj(out ho_Defects5);
			ho_RegionUnion.Dispose();
			HOperatorSet.GenEmptyObj(out ho_RegionUnion);
			ho_Region1.Dispose();
			HOperatorSet.Connection(ho_RegDianJiMiss, out ho_Region1);
			ho_Region2.Dispose();
			HOperatorSet.SelectShape(ho_Region1, out ho_Region2, "area", "and", 30,
				99999);
			ho_RegionUnion.Dispose();
			HOperatorSet.Union1(ho_Region2, out ho_RegionUnion);
			hv_Area2.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
			HOperatorSet.AreaCenter(ho_RegionUnion, out hv_Area2, out hv_Row2, out hv_Column2);
			if ((int)(new HTuple(hv_Area2.TupleGreater(0))) != 0)
			{
				if (hv_DefectShowFlag == null)
					hv_DefectShowFlag = new HTuple();
				hv_DefectShowFlag[67] = 1;
			}
			{
				HObject ExpTmpOutVar_0;
				HOperatorSet.Union2(ho_Defects5, ho_RegionUnion, out ExpTmpOutVar_0);
				ho_Defects5.Dispose();
				ho_Defects5 = ExpTmpOutVar_0;
			}
			{
				HObject ExpTmpOutVar_0;
				concat_region(ho_Defects5, ho_ShowRegion, out ExpTmpOutVar_0);
				ho_ShowRegion.Dispose();
				ho_ShowRegion = ExpTmpOutVar_0;
			}
			hv_ShowDetectFlag.Dispose();
			// The output tuple is built from the flags here, ahead of the disposal of the local
			// tuples that follows.
			hv_ShowDetectFlag = new HTuple(hv_DefectShowFlag);
			// Every local object is released before returning. ho_ShowRegion is not released
			// because it is handed back to the caller as the result.
			ho_StdCellBad.Dispose();
			ho_BadStdCell.Dispose();
			ho_RegLROuter.Dispose();
			ho_RegUDOuter.Dispose();
			ho_RegInner.Dispose();
			ho_RegDianJi.Dispose();
			ho_RegBusbarT1.Dispose();
			ho_RegBusbarT2.Dispose();
			ho_RegMark.Dispose();
			ho_RegSkip.Dispose();
			ho_RegDianJiLJ.Dispose();
			ho_RegFingers.Dispose();
			ho_RegEdgeBreakWhite.Dispose();
			ho_RegEdgeBreakBlack.Dispose();
			ho_RegStdCell.Dispose();
			ho_RegDianJiMiss.Dispose();
			ho_ImaMark_1x1.Dispose();
			ho_ImaGr_1x5.Dispose();
			ho_ImaGr_1x1.Dispose();
			ho_ImaRedGr_1x1.Dispose();
			ho_ImaGrAmp_1x1.Dispose();
			ho_ImaGrC_11x1.Dispose();
			ho_ImaGr_31x1.Dispose();
			ho_ImaGr_5x1.Dispose();
			ho_RegionUnion.Dispose();
			ho_Region1.Dispose();
			ho_Region2.Dispose();
			ho_Defects1.Dispose();
			ho_Region3.Dispose();
			ho_Region4.Dispose();
			ho_Region5.Dispose();
			ho_Region6.Dispose();
			ho_Region7.Dispose();
			ho_Region8.Dispose();
			ho_Region9.Dispose();
			ho_Region10.Dispose();
			ho_Region11.Dispose();
			ho_Defects2.Dispose();
			ho_Region12.Dispose();
			ho_Region13.Dispose();
			ho_Region14.Dispose();
			ho_Region15.Dispose();
			ho_Region16.Dispose();
			ho_Region17.Dispose();
			ho_Defects3.Dispose();
			ho_Defects4.Dispose();
			ho_Region18.Dispose();
			ho_Region19.Dispose();
			ho_Region20.Dispose();
			ho_Region21.Dispose();
			ho_Region22.Dispose();
			ho_Region23.Dispose();
			ho_Region24.Dispose();
			ho_Defects5.Dispose();

			hv_Index.Dispose();
			hv_AngleLU.Dispose();
			hv_AngleLD.Dispose();
			hv_AngleRU.Dispose();
			hv_AngleRD.Dispose();
			hv_CoreC_L.Dispose();
			hv_CoreC_R.Dispose();
			hv_CoreM_L.Dispose();
			hv_CoreM_R.Dispose();
			hv_CoreA_L.Dispose();
			hv_CoreA_R.Dispose();
			hv_XDiff.Dispose();
			hv_YDiff.Dispose();
			hv_ShowDetectFlagByIndex.Dispose();
			hv_DefectShowFlag.Dispose();
			hv_Area2.Dispose();
			hv_Row2.Dispose();
			hv_Column2.Dispose();
			hv_Scale.Dispose();

			return;
		}
		catch (HalconException HDevExpDefaultException)
		{
			// On a HALCON error, the same locals are released before the exception is rethrown.
			// ho_ShowRegion and hv_ShowDetectFlag are left as they are at that point.
			ho_StdCellBad.Dispose();
			ho_BadStdCell.Dispose();
			ho_RegLROuter.Dispose();
			ho_RegUDOuter.Dispose();
			ho_RegInner.Dispose();
			ho_RegDianJi.Dispose();
			ho_RegBusbarT1.Dispose();
			ho_RegBusbarT2.Dispose();
			ho_RegMark.Dispose();
			ho_RegSkip.Dispose();
			ho_RegDianJiLJ.Dispose();
			ho_RegFingers.Dispose();
			ho_RegEdgeBreakWhite.Dispose();
			ho_RegEdgeBreakBlack.Dispose();
			ho_RegStdCell.Dispose();
			ho_RegDianJiMiss.Dispose();
			ho_ImaMark_1x1.Dispose();
			ho_ImaGr_1x5.Dispose();
			ho_ImaGr_1x1.Dispose();
			ho_ImaRedGr_1x1.Dispose();
			ho_ImaGrAmp_1x1.Dispose();
			ho_ImaGrC_11x1.Dispose();
			ho_ImaGr_31x1.Dispose();
			ho_ImaGr_5x1.Dispose();
			ho_RegionUnion.Dispose();
			ho_Region1.Dispose();
			ho_Region2.Dispose();
			ho_Defects1.Dispose();
			ho_Region3.Dispose();
			ho_Region4.Dispose();
			ho_Region5.Dispose();
			ho_Region6.Dispose();
			ho_Region7.Dispose();
			ho_Region8.Dispose();
			ho_Region9.Dispose();
			ho_Region10.Dispose();
			ho_Region11.Dispose();
			ho_Defects2.Dispose();
			ho_Region12.Dispose();
			ho_Region13.Dispose();
			ho_Region14.Dispose();
			ho_Region15.Dispose();
			ho_Region16.Dispose();
			ho_Region17.Dispose();
			ho_Defects3.Dispose();
			ho_Defects4.Dispose();
			ho_Region18.Dispose();
			ho_Region19.Dispose();
			ho_Region20.Dispose();
			ho_Region21.Dispose();
			ho_Region22.Dispose();
			ho_Region23.Dispose();
			ho_Region24.Dispose();
			ho_Defects5.Dispose();

			hv_Index.Dispose();
			hv_AngleLU.Dispose();
			hv_AngleLD.Dispose();
			hv_AngleRU.Dispose();
			hv_AngleRD.Dispose();
			hv_CoreC_L.Dispose();
			hv_CoreC_R.Dispose();
			hv_CoreM_L.Dispose();
			hv_CoreM_R.Dispose();
			hv_CoreA_L.Dispose();
			hv_CoreA_R.Dispose();
			hv_XDiff.Dispose();
			hv_YDiff.Dispose();
			hv_ShowDetectFlagByIndex.Dispose();
			hv_DefectShowFlag.Dispose();
			hv_Area2.Dispose();
			hv_Row2.Dispose();
			hv_Column2.Dispose();
			hv_Scale.Dispose();

			throw HDevExpDefaultException;
		}
	}

}
