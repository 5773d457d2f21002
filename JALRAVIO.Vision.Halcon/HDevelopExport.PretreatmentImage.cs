/*
 * Runs one inspection pass over a colour image. It halves the image, derives a gray channel, finds
 * the cell region and checks its edge angles. When the cell passes those checks, it runs the
 * extraction, print, surface, bus and measurement stages, then packs every named result into the
 * out parameters. Results travel through shared instance state rather than return values: the
 * VecImage, VecImageInfo, VecRegion, VecRegionInfo and VecTuple vectors are cleared and refilled
 * with placeholders at the start, stages add to them through AddObjectToVec, and the final loops
 * flatten them. Many ExpSetGlobalVar globals are also reset here, so two overlapping calls on the
 * same instance would clear each other's state. Independent stages run on HDevThread workers and
 * are joined before their outputs are read, unless the bDbg global is set, in which case they run
 * one after another.
 */
using HalconDotNet;

public partial class HDevelopExport
{
	/// <summary>
	/// The input is split into three channels by Decompose3 and also halved for most stages.
	/// o_TupDetectFlag ends as 1 unless CheckCellAngle reports no edge, in which case it is 0. The
	/// other outputs hold one object or info block per vector slot, in vector order.
	/// </summary>
	public void PretreatmentImage(HObject ho_ImageOri, out HObject ho_o_ImageOut, out HObject ho_o_RegionOut, out HTuple hv_o_TupDetectFlag, out HTuple hv_o_TupImageInfo, out HTuple hv_o_TupRegionInfo, out HTuple hv_o_TupValue)
	{
		// The context owns the HDevThread workers started below. On the normal path every started
		// worker is joined with ParJoin before this block ends.
		using (HDevThreadContext devThreadContext = new HDevThreadContext())
		{
			// One handle is reused for every worker; ParStart writes each worker's id into its own
			// DevThreadId tuple, and ParJoin waits on those ids.
			HDevThread devThread;

			// Local iconic variables 

			HObject ho_ImageInit = null, ho_RegionInit = null, ho_TupleObject = null;
			// These receive fresh empty objects below and are passed straight to the
			// ExpSetGlobalVar setters. They are absent from both cleanup lists, so the globals
			// keep them.
			HObject ho_gImage, ho_gRegionLines, ho_C2_RegionOpening, ho_gHEdgeLines, ho_RegionDVInter;
			HObject ho_ImaGr_1x1, ho_gImage1, ho_gImage2, ho_gImage3, ho_Image1Sub3;
			HObject ho_ImaGSRB_1x1, ho_ImaRSB_1x1, ho_ImaGSR_1x1, ho_ImaB_5x1, ho_ImaR2_1x1, ho_ImaB_13x1;
			HObject ho_ImageRes = null, ho_ImageOriR = null, ho_ImageOriG = null, ho_ImageOriB = null;
			HObject ho_CellLines = null, ho_BadAngleRegion = null;
			HObject ho_RegionRes = null, ho_RegionRes1 = null, ho_RegCha_1 = null, ho_RegCha_2 = null;
			HObject ho_EdgeBreakObject = null, ho_EmptyObject = null;
			HObject ho_RegCha_3 = null, ho_RegCha_4 = null, ho_RegCha_5 = null;
			HObject ho_RegCha_6 = null, ho_RegCha_7 = null, ho_RegCha_8 = null;
			HObject ho_RegCha_9 = null, ho_RegCha_10 = null, ho_RegCha_11 = null;
			HObject ho_RegCha_12 = null, ho_RegCha_13 = null, ho_RegCha_14 = null;
			HObject ho_RegCha_15 = null, ho_RegCha_16 = null, ho_RegCha_17 = null;
			HObject ho_RegCha_18 = null, ho_RegCha_19 = null, ho_RegCha_20 = null;
			HObject ho_ImageBus1 = null, ho_ImageBus2 = null;
			HObject ho_RegCha_21 = null, ho_RegCha_22 = null, ho_RegCha_23 = null;
			HObject ho_RegCha_24 = null, ho_RegCha_25 = null, ho_RegCha_26 = null;
			HObject ho_ImaOriR_1x1 = null, ho_ImaOriB_1x1 = null;
			HObject ho_ImaBus1R_1x1 = null, ho_ImaBus1G_1x1 = null, ho_ImaBus1B_1x1 = null;
			HObject ho_ImaBus2R_1x1 = null, ho_ImaBus2G_1x1 = null, ho_ImaBus2B_1x1 = null;

			// Local control variables 

			HTuple hv_RowJ, hv_ColumnJ, hv_gAngleH, hv_gAngleV, hv_bDbg;
			// Control tuples start as empty HTuples so the Dispose calls before each reassignment,
			// and the cleanup on both exits, always have an object to release.
			HTuple hv_ImageInfoInit = new HTuple(), hv_Index = new HTuple();
			HTuple hv_RegionInfoInit = new HTuple(), hv_ValueInit = new HTuple();
			HTuple hv_ColorModeName = new HTuple(), hv_ColorModeIndex = new HTuple();
			HTuple hv_ColorMode = new HTuple(), hv_Channel = new HTuple();
			HTuple hv_BasePar = new HTuple(), hv_CellInit = new HTuple();
			HTuple hv_NoEdgeFlag = new HTuple(), hv_BadAngleFlag = new HTuple();
			HTuple hv_DetectFlag = new HTuple();
			HTuple hv_Area = new HTuple(), hv_Row = new HTuple();
			HTuple hv_Column = new HTuple(), hv_Phi = new HTuple();
			HTuple hv_Length1 = new HTuple(), hv_Length2 = new HTuple();
			HTuple hv_DevThreadId1 = new HTuple(), hv_DevThreadId2 = new HTuple();
			HTuple hv_RegionArea = new HTuple(), hv_RegionRow = new HTuple();
			HTuple hv_RegionColumn = new HTuple();
			HTuple hv_Row1 = new HTuple(), hv_Column1 = new HTuple();
			HTuple hv_Row2 = new HTuple(), hv_Column2 = new HTuple();
			HTuple hv_BorderType = new HTuple(), hv_Index8081 = new HTuple();
			HTuple hv_PositionFlag = new HTuple(), hv_Index10 = new HTuple();
			HTuple hv_SeriousRes = new HTuple(), hv_Index13 = new HTuple();
			HTuple hv_Extraction_Type = new HTuple();
			HTuple hv_MuraFlag = new HTuple(), hv_AreaPCD = new HTuple();
			HTuple hv_PrintPosition = new HTuple(), hv_PrintIndex = new HTuple();
			HTuple hv_GrayValue = new HTuple(), hv_GrayValueFlag = new HTuple();
			HTuple hv_RegionRGB = new HTuple(), hv_Code = new HTuple();
			HTuple hv_SurfaceRes1 = new HTuple(), hv_SurfaceRes2 = new HTuple();
			HTuple hv_SegmentFeatureValue = new HTuple(), hv_SegmentFeatureNames = new HTuple();
			HTuple hv_DevThreadId3 = new HTuple(), hv_DevThreadId4 = new HTuple();
			HTuple hv_DevThreadId5 = new HTuple(), hv_I = new HTuple();
			HTuple hv_MeasureRes1 = new HTuple(), hv_MeasureRes2 = new HTuple();
			HTuple hv_MeasureRes3 = new HTuple(), hv_MeasureRes4 = new HTuple();
			HTuple hv_MeasureRes5 = new HTuple(), hv_MeasureRes6 = new HTuple();
			HTuple hv_Exception = new HTuple(), hv_VecLength = new HTuple();
			HTuple hv_TupValue = new HTuple();
			// Initialize local and output iconic variables 
			HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
			HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
			HOperatorSet.GenEmptyObj(out ho_ImageInit);
			HOperatorSet.GenEmptyObj(out ho_RegionInit);
			HOperatorSet.GenEmptyObj(out ho_TupleObject);
			HOperatorSet.GenEmptyObj(out ho_ImageRes);
			HOperatorSet.GenEmptyObj(out ho_ImageOriR);
			HOperatorSet.GenEmptyObj(out ho_ImageOriG);
			HOperatorSet.GenEmptyObj(out ho_ImageOriB);
			HOperatorSet.GenEmptyObj(out ho_CellLines);
			HOperatorSet.GenEmptyObj(out ho_BadAngleRegion);
			HOperatorSet.GenEmptyObj(out ho_RegionRes);
			HOperatorSet.GenEmptyObj(out ho_RegionRes1);
			HOperatorSet.GenEmptyObj(out ho_RegCha_1);
			HOperatorSet.GenEmptyObj(out ho_RegCha_2);
			HOperatorSet.GenEmptyObj(out ho_EdgeBreakObject);
			HOperatorSet.GenEmptyObj(out ho_EmptyObject);
			HOperatorSet.GenEmptyObj(out ho_RegCha_3);
			HOperatorSet.GenEmptyObj(out ho_RegCha_4);
			HOperatorSet.GenEmptyObj(out ho_RegCha_5);
			HOperatorSet.GenEmptyObj(out ho_RegCha_6);
			HOperatorSet.GenEmptyObj(out ho_RegCha_7);
			HOperatorSet.GenEmptyObj(out ho_RegCha_8);
			HOperatorSet.GenEmptyObj(out ho_RegCha_9);
			HOperatorSet.GenEmptyObj(out ho_RegCha_10);
			HOperatorSet.GenEmptyObj(out ho_RegCha_11);
			HOperatorSet.GenEmptyObj(out ho_RegCha_12);
			HOperatorSet.GenEmptyObj(out ho_RegCha_13);
			HOperatorSet.GenEmptyObj(out ho_RegCha_14);
			HOperatorSet.GenEmptyObj(out ho_RegCha_15);
			HOperatorSet.GenEmptyObj(out ho_RegCha_16);
			HOperatorSet.GenEmptyObj(out ho_RegCha_17);
			HOperatorSet.GenEmptyObj(out ho_RegCha_18);
			HOperatorSet.GenEmptyObj(out ho_RegCha_19);
			HOperatorSet.GenEmptyObj(out ho_RegCha_20);
			HOperatorSet.GenEmptyObj(out ho_ImageBus1);
			HOperatorSet.GenEmptyObj(out ho_ImageBus2);
			HOperatorSet.GenEmptyObj(out ho_RegCha_21);
			HOperatorSet.GenEmptyObj(out ho_RegCha_22);
			HOperatorSet.GenEmptyObj(out ho_RegCha_23);
			HOperatorSet.GenEmptyObj(out ho_RegCha_24);
			HOperatorSet.GenEmptyObj(out ho_RegCha_25);
			HOperatorSet.GenEmptyObj(out ho_RegCha_26);
			HOperatorSet.GenEmptyObj(out ho_ImaOriR_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaOriB_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus1R_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus1G_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus1B_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus2R_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus2G_1x1);
			HOperatorSet.GenEmptyObj(out ho_ImaBus2B_1x1);
			// Initialize local and output control variables
			hv_o_TupDetectFlag = new HTuple();
			hv_o_TupImageInfo = new HTuple();
			hv_o_TupRegionInfo = new HTuple();
			hv_o_TupValue = new HTuple();
			try
			{
				//**********Initiate Parameter
				//*********数据初始化**************
				ho_o_ImageOut.Dispose();
				HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
				ho_o_RegionOut.Dispose();
				HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
				hv_o_TupDetectFlag.Dispose();
				hv_o_TupDetectFlag = 0;
				hv_o_TupImageInfo.Dispose();
				hv_o_TupImageInfo = new HTuple();
				hv_o_TupRegionInfo.Dispose();
				hv_o_TupRegionInfo = new HTuple();
				hv_o_TupValue.Dispose();
				hv_o_TupValue = new HTuple();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					// The five result vectors are shared with AddObjectToVec and the final
					// assembly loops. Clearing them first keeps entries from a previous call out
					// of this call's outputs.
					VecImage.Clear();
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					VecImageInfo.Clear();
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					VecRegion.Clear();
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					VecRegionInfo.Clear();
				}
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					VecTuple.Clear();
				}
				ho_ImageInit.Dispose();
				// Placeholder image: a 128x128 byte image whose whole domain is overpainted with
				// gray value 50. It fills every image slot at the start and replaces any image
				// slot found empty at the end.
				HOperatorSet.GenImageConst(out ho_ImageInit, "byte", 128, 128);
				HOperatorSet.OverpaintRegion(ho_ImageInit, ho_ImageInit, 50, "fill");
				// Each image slot gets the six-element info tuple [0, 0, 1, -1, -1, -1]. The
				// AddObjectToVec calls for images below also pass six values, so o_TupImageInfo
				// grows by six per slot while entries keep that width.
				hv_ImageInfoInit.Dispose();
				hv_ImageInfoInit = new HTuple();
				hv_ImageInfoInit[0] = 0;
				hv_ImageInfoInit[1] = 0;
				hv_ImageInfoInit[2] = 1;
				hv_ImageInfoInit[3] = -1;
				hv_ImageInfoInit[4] = -1;
				hv_ImageInfoInit[5] = -1;
				// One slot per name in gImageNames, indices 0 to length - 1. With four names,
				// slots 0 to 3 each hold the placeholder; with no names the loop does not run and
				// the image outputs stay empty.
				for (hv_Index = 0; (int)hv_Index <= (int)((new HTuple(ExpGetGlobalVar_gImageNames().TupleLength())) - 1); hv_Index = (int)hv_Index + 1)
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// Every slot gets the same placeholder wrapped in its own HObjectVector,
						// registered with the dispose helper.
						VecImage.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_ImageInit)));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						VecImageInfo[(int)hv_Index] = dh.Add(new HTupleVector(hv_ImageInfoInit));
					}
				}
				ho_RegionInit.Dispose();
				// Placeholder region: a single pixel at row 1, column 1, with the three-element
				// info tuple [0, 0, 1]. The region entries added below also pass three values.
				HOperatorSet.GenRegionPoints(out ho_RegionInit, 1, 1);
				hv_RegionInfoInit.Dispose();
				hv_RegionInfoInit = new HTuple();
				hv_RegionInfoInit[0] = 0;
				hv_RegionInfoInit[1] = 0;
				hv_RegionInfoInit[2] = 1;
				for (hv_Index = 0; (int)hv_Index <= (int)((new HTuple(ExpGetGlobalVar_gRegionNames().TupleLength())) - 1); hv_Index = (int)hv_Index + 1)
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						VecRegion.Insert((int)hv_Index, dh.Add(new HObjectVector(ho_RegionInit)));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						VecRegionInfo[(int)hv_Index] = dh.Add(new HTupleVector(hv_RegionInfoInit));
					}
				}
				hv_ValueInit.Dispose();
				hv_ValueInit = 0;
				// One value slot per name in gColorValueNames, each starting at 0. With no later
				// changes, o_TupValue is a run of zeros, one per name.
				for (hv_Index = 0; (int)hv_Index <= (int)((new HTuple(ExpGetGlobalVar_gColorValueNames().TupleLength())) - 1); hv_Index = (int)hv_Index + 1)
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						VecTuple[(int)hv_Index] = dh.Add(new HTupleVector(hv_ValueInit));
					}
				}
				ho_TupleObject.Dispose();
				HOperatorSet.GenEmptyObj(out ho_TupleObject);
				// Resets the shared images and regions that the stage procedures use, so nothing
				// from the previous image carries into this pass.
				HOperatorSet.GenEmptyObj(out ho_gImage);
				ExpSetGlobalVar_gImage(ho_gImage);
				HOperatorSet.GenEmptyObj(out ho_gRegionLines);
				ExpSetGlobalVar_gRegionLines(ho_gRegionLines);
				HOperatorSet.GenEmptyObj(out ho_C2_RegionOpening);
				ExpSetGlobalVar_C2_RegionOpening(ho_C2_RegionOpening);
				HOperatorSet.GenEmptyObj(out ho_gHEdgeLines);
				ExpSetGlobalVar_gHEdgeLines(ho_gHEdgeLines);
				HOperatorSet.GenEmptyObj(out ho_RegionDVInter);
				ExpSetGlobalVar_RegionDVInter(ho_RegionDVInter);
				GenEmptyGlobalObject();
				// The row, column and horizontal/vertical angle globals are emptied the same way.
				hv_RowJ = new HTuple();
				ExpSetGlobalVar_RowJ(hv_RowJ);
				hv_ColumnJ = new HTuple();
				ExpSetGlobalVar_ColumnJ(hv_ColumnJ);
				hv_gAngleH = new HTuple();
				ExpSetGlobalVar_gAngleH(hv_gAngleH);
				hv_gAngleV = new HTuple();
				ExpSetGlobalVar_gAngleV(hv_gAngleV);
				// The detect flag is reset again here; it only receives its final value at the end
				// of the try block.
				hv_o_TupDetectFlag.Dispose();
				hv_o_TupDetectFlag = 0;
				// gImage1 to gImage3 and ImaGr_1x1 are filled just below. ImaB_5x1 and ImaB_13x1
				// are read back later in whatever state they have when the extraction block adds
				// them.
				HOperatorSet.GenEmptyObj(out ho_ImaGr_1x1);
				ExpSetGlobalVar_ImaGr_1x1(ho_ImaGr_1x1);
				HOperatorSet.GenEmptyObj(out ho_gImage1);
				ExpSetGlobalVar_gImage1(ho_gImage1);
				HOperatorSet.GenEmptyObj(out ho_gImage2);
				ExpSetGlobalVar_gImage2(ho_gImage2);
				HOperatorSet.GenEmptyObj(out ho_gImage3);
				ExpSetGlobalVar_gImage3(ho_gImage3);
				HOperatorSet.GenEmptyObj(out ho_Image1Sub3);
				ExpSetGlobalVar_Image1Sub3(ho_Image1Sub3);
				HOperatorSet.GenEmptyObj(out ho_ImaGSRB_1x1);
				ExpSetGlobalVar_ImaGSRB_1x1(ho_ImaGSRB_1x1);
				HOperatorSet.GenEmptyObj(out ho_ImaRSB_1x1);
				ExpSetGlobalVar_ImaRSB_1x1(ho_ImaRSB_1x1);
				HOperatorSet.GenEmptyObj(out ho_ImaGSR_1x1);
				ExpSetGlobalVar_ImaGSR_1x1(ho_ImaGSR_1x1);
				HOperatorSet.GenEmptyObj(out ho_ImaB_5x1);
				ExpSetGlobalVar_ImaB_5x1(ho_ImaB_5x1);
				HOperatorSet.GenEmptyObj(out ho_ImaR2_1x1);
				ExpSetGlobalVar_ImaR2_1x1(ho_ImaR2_1x1);
				HOperatorSet.GenEmptyObj(out ho_ImaB_13x1);
				ExpSetGlobalVar_ImaB_13x1(ho_ImaB_13x1);
				//*********ZoomImage**************
				ho_ImageRes.Dispose();
				// Halves both axes, so a 4000x3000 input becomes 2000x1500. Every size test below,
				// such as the 1000-pixel bounding box check, applies to this half-scale image.
				HOperatorSet.ZoomImageFactor(ho_ImageOri, out ho_ImageRes, 0.5, 0.5, "constant");
				// gImage is taken from the zoomed image here, before the mono branch below may
				// rebuild ImageRes from three gray copies, so gImage keeps the zoomed original
				// channels.
				ho_gImage = new HObject(ho_ImageRes);
				ExpSetGlobalVar_gImage(ho_gImage);
				ho_ImageOriR.Dispose();
				ho_ImageOriG.Dispose();
				ho_ImageOriB.Dispose();
				// Full-resolution channels; ImageOriR is the one passed on, to C2_Extraction. The
				// half-scale channels go into gImage1 to gImage3.
				HOperatorSet.Decompose3(ho_ImageOri, out ho_ImageOriR, out ho_ImageOriG, out ho_ImageOriB);
				HOperatorSet.Decompose3(ho_ImageRes, out ho_gImage1, out ho_gImage2, out ho_gImage3);
				ExpSetGlobalVar_gImage1(ho_gImage1);
				ExpSetGlobalVar_gImage2(ho_gImage2);
				ExpSetGlobalVar_gImage3(ho_gImage3);
				//计算图像的通道数，小于2的时候按灰度处理
				hv_ColorModeName.Dispose();
				// The colour mode is found by name. Names starting with the pattern are selected
				// from gParamNames and their positions found, and the value at the first position
				// is read from gInPutParam. Both global lists must therefore be aligned index by
				// index.
				HOperatorSet.TupleRegexpSelect(ExpGetGlobalVar_gParamNames(), "^颜色模式", out hv_ColorModeName);
				hv_ColorModeIndex.Dispose();
				HOperatorSet.TupleFind(ExpGetGlobalVar_gParamNames(), hv_ColorModeName, out hv_ColorModeIndex);
				hv_ColorMode.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_ColorMode = ExpGetGlobalVar_gInPutParam().TupleSelect(hv_ColorModeIndex.TupleSelect(0));
				}
				hv_Channel.Dispose();
				// An image with fewer than two channels forces colour mode 1, whatever the
				// parameter says.
				HOperatorSet.CountChannels(ho_ImageRes, out hv_Channel);
				if ((int)(new HTuple(hv_Channel.TupleLess(2))) != 0)
				{
					hv_ColorMode.Dispose();
					hv_ColorMode = 1;
				}
				//Convert Grayscale image to color
				if ((int)(new HTuple(hv_ColorMode.TupleLess(1))) != 0)
				{
					HOperatorSet.Rgb1ToGray(ho_ImageRes, out ho_ImaGr_1x1);
					ExpSetGlobalVar_ImaGr_1x1(ho_ImaGr_1x1);
				}
				else
				{
					HOperatorSet.AccessChannel(ho_ImageRes, out ho_ImaGr_1x1, 1);
					ExpSetGlobalVar_ImaGr_1x1(ho_ImaGr_1x1);
					ho_ImageRes.Dispose();
					HOperatorSet.Compose3(ExpGetGlobalVar_ImaGr_1x1(), ExpGetGlobalVar_ImaGr_1x1(), ExpGetGlobalVar_ImaGr_1x1(), out ho_ImageRes);
				}
				//********检查单元格*********
				hv_BasePar.Dispose();
				// The base parameter global is read once into a local tuple, which C1_CellRegion
				// receives directly or as worker input 2.
				hv_BasePar = new HTuple(ExpGetGlobalVar_gBasePar());
				hv_CellInit.Dispose();
				hv_CellInit = 0;
				hv_NoEdgeFlag.Dispose();
				hv_NoEdgeFlag = 0;
				hv_BadAngleFlag.Dispose();
				hv_BadAngleFlag = 0;
				ho_CellLines.Dispose();
				HOperatorSet.GenEmptyObj(out ho_CellLines);
				ho_BadAngleRegion.Dispose();
				HOperatorSet.GenEmptyObj(out ho_BadAngleRegion);
				hv_DetectFlag.Dispose();
				// DetectFlag starts at 1 and is cleared only when CheckCellAngle reports a missing
				// edge; its value becomes o_TupDetectFlag.
				hv_DetectFlag = 1;
				// With the debug global set, C1_CellRegion and Thread_Part0 run in sequence on
				// this thread. Otherwise the same two calls run on two workers and are joined
				// before any of their results are read.
				if ((int)ExpGetGlobalVar_bDbg() != 0)
				{
					hv_bDbg = 1;
					ExpSetGlobalVar_bDbg(hv_bDbg);
					// Each out target is disposed before the call assigns a fresh object to it.
					ho_RegionRes.Dispose();
					ho_RegionRes1.Dispose();
					ho_RegCha_1.Dispose();
					ho_RegCha_2.Dispose();
					hv_Area.Dispose();
					hv_Row.Dispose();
					hv_Column.Dispose();
					hv_Phi.Dispose();
					hv_Length1.Dispose();
					hv_Length2.Dispose();
					C1_CellRegion(ho_ImageRes, ExpGetGlobalVar_ImaGr_1x1(), out ho_RegionRes, out ho_RegionRes1, 
						out ho_RegCha_1, out ho_RegCha_2, hv_BasePar, out hv_Area, out hv_Row, out hv_Column, 
						out hv_Phi, out hv_Length1, out hv_Length2);
					Thread_Part0();
				}
				else
				{
					//创建线程
					dev_update_off();
					// Worker for C1_CellRegion. It has 3 inputs (colour image, gray image, base
					// parameters) and 10 outputs (four regions, six tuples), which are the two
					// counts given after the callback and match the slot indices used below.
					devThread = new HDevThread(devThreadContext, new HDevThread.ProcCallback((HDevThread devThreadCB) =>
					{
						try
						{
							// Inside the worker, inputs come from the slots filled with SetInput*,
							// and results go to numbered output slots. They reach the variables
							// bound with BindOutput*, which are read only after ParJoin.
							HObject cbho_Image = devThreadCB.GetInputIconicParamObject(0);
							HObject cbho_GrayImage = devThreadCB.GetInputIconicParamObject(1);
							HTuple cbhv_BasePar = devThreadCB.GetInputCtrlParamTuple(2);
							HObject cbho_Region, cbho_Region1, cbho_RegCha_1, cbho_RegCha_2;
							HTuple cbhv_Area, cbhv_Row, cbhv_Column, cbhv_Phi, cbhv_Length1, cbhv_Length2;
							C1_CellRegion(cbho_Image, cbho_GrayImage, out cbho_Region, out cbho_Region1, 
								out cbho_RegCha_1, out cbho_RegCha_2, cbhv_BasePar, out cbhv_Area, out cbhv_Row, 
								out cbhv_Column, out cbhv_Phi, out cbhv_Length1, out cbhv_Length2);
							devThreadCB.StoreOutputIconicParamObject(0, cbho_Region);
							devThreadCB.StoreOutputIconicParamObject(1, cbho_Region1);
							devThreadCB.StoreOutputIconicParamObject(2, cbho_RegCha_1);
							devThreadCB.StoreOutputIconicParamObject(3, cbho_RegCha_2);
							devThreadCB.StoreOutputCtrlParamTuple(4, cbhv_Area);
							devThreadCB.StoreOutputCtrlParamTuple(5, cbhv_Row);
							devThreadCB.StoreOutputCtrlParamTuple(6, cbhv_Column);
							devThreadCB.StoreOutputCtrlParamTuple(7, cbhv_Phi);
							devThreadCB.StoreOutputCtrlParamTuple(8, cbhv_Length1);
							devThreadCB.StoreOutputCtrlParamTuple(9, cbhv_Length2);
							devThreadCB.Exit();
							devThreadCB.Dispose();
						}
						catch (HalconException cbException)
						{
							bool directCall = devThreadCB.IsDirectCall();
							devThreadCB.Exit();
							devThreadCB.Dispose();
							if (directCall) throw cbException;
						}
					}), 3, 10);
					// Inputs use slots 0 to 2. Outputs are numbered separately: 0 to 3 for
					// regions, 4 to 9 for tuples.
					devThread.SetInputIconicParamObject(0, ho_ImageRes);
					devThread.SetInputIconicParamObject(1, ExpGetGlobalVar_ImaGr_1x1());
					devThread.SetInputCtrlParamTuple(2, hv_BasePar);
					devThread.BindOutputIconicParamObject(0, false, ho_RegionRes);
					devThread.BindOutputIconicParamObject(1, false, ho_RegionRes1);
					devThread.BindOutputIconicParamObject(2, false, ho_RegCha_1);
					devThread.BindOutputIconicParamObject(3, false, ho_RegCha_2);
					devThread.BindOutputCtrlParamTuple(4, false, hv_Area);
					devThread.BindOutputCtrlParamTuple(5, false, hv_Row);
					devThread.BindOutputCtrlParamTuple(6, false, hv_Column);
					devThread.BindOutputCtrlParamTuple(7, false, hv_Phi);
					devThread.BindOutputCtrlParamTuple(8, false, hv_Length1);
					devThread.BindOutputCtrlParamTuple(9, false, hv_Length2);
					devThread.ParStart(out hv_DevThreadId1);
					// Second worker, running Thread_Part0 with no parameters alongside
					// C1_CellRegion. Both workers start only after the zoom, the channel split and
					// the gray conversion, so the globals set there are already in place.
					devThread = new HDevThread(devThreadContext, new HDevThread.ProcCallback((HDevThread devThreadCB) =>
					{
						try
						{
							Thread_Part0();
							devThreadCB.Exit();
							devThreadCB.Dispose();
						}
						catch (HalconException cbException)
						{
							bool directCall = devThreadCB.IsDirectCall();
							devThreadCB.Exit();
							devThreadCB.Dispose();
							if (directCall) throw cbException;
						}
					}), 0, 0);
					devThread.ParStart(out hv_DevThreadId2);
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// Waits for both workers. After this point RegionRes, RegionRes1,
						// RegCha_1, RegCha_2 and Area through Length2 hold C1_CellRegion's
						// results.
						HDevThread.ParJoin(hv_DevThreadId1.TupleConcat(hv_DevThreadId2));
					}
				}
				// These display calls act only when an HDevelop window is open; otherwise they are
				// skipped.
				if (HDevWindowStack.IsOpen())
				{
					HOperatorSet.DispObj(ho_ImageRes, HDevWindowStack.GetActive());
				}
				if (HDevWindowStack.IsOpen())
				{
					HOperatorSet.DispObj(ho_RegionRes, HDevWindowStack.GetActive());
				}
				if (HDevWindowStack.IsOpen())
				{
					HOperatorSet.DispObj(ho_RegionRes1, HDevWindowStack.GetActive());
				}
				//check the cell Line
				ho_BadAngleRegion.Dispose();
				ho_CellLines.Dispose();
				hv_NoEdgeFlag.Dispose();
				hv_BadAngleFlag.Dispose();
				// CheckCellAngle works on the gray image alone. Its NoEdgeFlag and BadAngleFlag
				// are tested against 0 below, and its bad-angle region is published whatever the
				// flags are.
				CheckCellAngle(ExpGetGlobalVar_ImaGr_1x1(), out ho_BadAngleRegion, out ho_CellLines, out hv_NoEdgeFlag, 
					out hv_BadAngleFlag);
				// No edge: the detect flag drops to 0 and the cell region and gray image are
				// stored for output. Length1[0] is set to 1, so the Length1[0] == 0 test below
				// fails and the whole extraction block is skipped.
				if ((int)(new HTuple(hv_NoEdgeFlag.TupleGreater(0))) != 0)
				{
					hv_DetectFlag.Dispose();
					hv_DetectFlag = 0;
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_RegionRes, "region", 1, "RegP2Inter4", 
							new HTuple(0).TupleConcat(0).TupleConcat(0.5));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ExpGetGlobalVar_ImaGr_1x1(), "image", 1, "ImaGr_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					hv_Length1[0] = 1;
				}
				// Added on every path, whether or not a bad angle was found.
				AddObjectToVec(ho_BadAngleRegion, "region", 1, "RegRegBadAngleRegion", 
					new HTuple(0).TupleConcat(0).TupleConcat(1));
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					AddObjectToVec(ExpGetGlobalVar_ImaGr_1x1(), "image", 1, "ImaBaoBan_1x1", 
						new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
				}
				// A bad angle records an empty object with the value 3 under IsEdgeLinesBreak. The
				// nonzero flag also fails the BadAngleFlag == 0 test below, which skips
				// extraction.
				if ((int)(new HTuple(hv_BadAngleFlag.TupleGreater(0))) != 0)
				{
					ho_EdgeBreakObject.Dispose();
					HOperatorSet.GenEmptyObj(out ho_EdgeBreakObject);
					AddObjectToVec(ho_EdgeBreakObject, "tuple", 1, "IsEdgeLinesBreak", 3);
				}
				hv_RegionArea.Dispose(); hv_RegionRow.Dispose(); hv_RegionColumn.Dispose();
				// Area and axis-parallel bounding box of the cell region, both measured on the
				// half-scale image.
				HOperatorSet.AreaCenter(ho_RegionRes, out hv_RegionArea, out hv_RegionRow, out hv_RegionColumn);
				hv_Row1.Dispose(); hv_Column1.Dispose(); hv_Row2.Dispose(); hv_Column2.Dispose();
				HOperatorSet.SmallestRectangle1(ho_RegionRes, out hv_Row1, out hv_Column1, out hv_Row2, 
					out hv_Column2);
				// A nonempty cell whose bounding box is under 1000 pixels tall or wide is treated
				// as having zero area. For example, rows 200 to 1100 give 900 < 1000, so the area
				// becomes 0 even if the columns span 1500, and extraction is skipped.
				if ((int)(new HTuple(hv_RegionArea.TupleGreater(0))) != 0)
				{
					if ((int)((new HTuple(((hv_Row2 - hv_Row1)).TupleLess(1000))).TupleOr(new HTuple(((hv_Column2 - hv_Column1)).TupleLess(
						1000)))) != 0)
					{
						hv_RegionArea.Dispose();
						hv_RegionArea = 0;
					}
				}
				// Extraction runs only when all three conditions hold. Length1[0] must be 0 (it
				// comes from C1_CellRegion, or is forced to 1 in the no-edge case). The area after
				// the size check must exceed 1000 pixels. No bad angle may have been found.
				if ((int)((new HTuple((new HTuple(((hv_Length1.TupleSelect(0))).TupleEqual(0))).TupleAnd(new HTuple(hv_RegionArea.TupleGreater(
					1000))))).TupleAnd(new HTuple(hv_BadAngleFlag.TupleEqual(0)))) != 0)
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						// ImaB_5x1 and ImaB_13x1 were reset to empty at the start of this call and
						// are added here as they stand at this point.
						AddObjectToVec(ExpGetGlobalVar_ImaB_5x1(), "image", 1, "ImaB_5x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ExpGetGlobalVar_ImaB_13x1(), "image", 1, "ImaB_13x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					// An empty object is passed as the second input of both C2_Extraction and
					// C3_Print.
					ho_EmptyObject.Dispose();
					HOperatorSet.GenEmptyObj(out ho_EmptyObject);
					dev_update_off();
					ho_RegCha_3.Dispose();
					ho_RegCha_4.Dispose();
					ho_RegCha_5.Dispose();
					ho_RegCha_6.Dispose();
					ho_RegCha_7.Dispose();
					ho_RegCha_8.Dispose();
					ho_RegCha_9.Dispose();
					ho_RegCha_10.Dispose();
					ho_RegCha_11.Dispose();
					ho_RegCha_12.Dispose();
					ho_RegCha_13.Dispose();
					ho_RegCha_14.Dispose();
					ho_RegCha_15.Dispose();
					ho_RegCha_16.Dispose();
					hv_BorderType.Dispose();
					hv_Index8081.Dispose();
					hv_PositionFlag.Dispose();
					hv_Index10.Dispose();
					hv_SeriousRes.Dispose();
					hv_Index13.Dispose();
					// C2_Extraction takes the half-scale image, the cell region and the
					// full-resolution first channel. It produces RegCha_3 to RegCha_16 and the
					// SeriousRes tuple that gates the next stages.
					C2_Extraction(ho_ImageRes, ho_EmptyObject, ho_RegionRes, ho_ImageOriR, out ho_RegCha_3, 
						out ho_RegCha_4, out ho_RegCha_5, out ho_RegCha_6, out ho_RegCha_7, out ho_RegCha_8, 
						out ho_RegCha_9, out ho_RegCha_10, out ho_RegCha_11, out ho_RegCha_12, out ho_RegCha_13, 
						out ho_RegCha_14, out ho_RegCha_15, out ho_RegCha_16, out hv_BorderType, out hv_Index8081, 
						out hv_PositionFlag, out hv_Index10, out hv_SeriousRes, out hv_Index13);
					// LaserDetection receives the full-resolution input image, the cell region and
					// three of C2_Extraction's regions; it returns nothing here.
					LaserDetection(ho_ImageOri, ho_RegionRes, ho_RegCha_4, ho_RegCha_6, ho_RegCha_8);
					// The print, surface and bus stages run only when SeriousRes[0] is below 1.
					if ((int)(new HTuple(((hv_SeriousRes.TupleSelect(0))).TupleLess(1))) != 0)
					{
						hv_Extraction_Type.Dispose();
						hv_Extraction_Type = 2;
						ho_RegCha_17.Dispose();
						ho_RegCha_17 = new HObject(ho_RegCha_7);
						ho_RegCha_18.Dispose();
						ho_RegCha_18 = new HObject(ho_RegionRes1);
						// RegCha_19 is RegCha_7 with its coordinates halved by ZoomRegion; a pixel
						// at row 800, column 600 maps to row 400, column 300.
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							ho_RegCha_19.Dispose();
							HOperatorSet.ZoomRegion(ho_RegCha_7, out ho_RegCha_19, 0.5, 0.5);
						}
						// RegCha_20 is RegionRes1 halved the same way; it is the third input of
						// C4_Surface_New in both branches.
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							ho_RegCha_20.Dispose();
							HOperatorSet.ZoomRegion(ho_RegionRes1, out ho_RegCha_20, 0.5, 0.5);
						}
						dev_update_off();
						// Debug mode runs T4, C3_Print and C4_Surface_New one after another, with
						// the same inputs the workers below receive.
						if ((int)ExpGetGlobalVar_bDbg() != 0)
						{
							hv_bDbg = 1;
							ExpSetGlobalVar_bDbg(hv_bDbg);
							ho_ImageBus1.Dispose();
							ho_ImageBus2.Dispose();
							T4(ho_ImageRes, ho_RegCha_5, out ho_ImageBus1, out ho_ImageBus2);
							ho_RegCha_21.Dispose();
							ho_RegCha_22.Dispose();
							hv_MuraFlag.Dispose();
							hv_AreaPCD.Dispose();
							hv_PrintPosition.Dispose();
							hv_PrintIndex.Dispose();
							hv_GrayValue.Dispose();
							hv_GrayValueFlag.Dispose();
							C3_Print(ho_ImageRes, ho_EmptyObject, ho_RegCha_3, ho_RegionRes, ho_RegionRes1, 
								ho_RegCha_4, ho_RegCha_5, ho_RegCha_6, ho_RegCha_7, ho_RegCha_9, out ho_RegCha_21, 
								out ho_RegCha_22, out hv_MuraFlag, out hv_AreaPCD, out hv_PrintPosition, out hv_PrintIndex, 
								out hv_GrayValue, out hv_GrayValueFlag);
							ho_RegCha_23.Dispose();
							ho_RegCha_24.Dispose();
							hv_RegionRGB.Dispose();
							hv_Code.Dispose();
							hv_SurfaceRes1.Dispose();
							hv_SurfaceRes2.Dispose();
							hv_SegmentFeatureValue.Dispose();
							hv_SegmentFeatureNames.Dispose();
							C4_Surface_New(ho_ImageRes, ho_RegionRes, ho_RegCha_20, ho_RegCha_11, ho_RegCha_12, 
								ho_RegCha_13, ho_RegCha_10, ho_RegCha_7, ho_RegCha_9, ho_RegCha_8, out ho_RegCha_23, 
								out ho_RegCha_24, out hv_RegionRGB, out hv_Code, out hv_SurfaceRes1, out hv_SurfaceRes2, 
								out hv_SegmentFeatureValue, out hv_SegmentFeatureNames);
						}
						else
						{
							dev_update_off();
							// Worker for C4_Surface_New. It has 10 image and region inputs, plus 2
							// region outputs and 6 tuple outputs, hence the counts 10 and 8.
							devThread = new HDevThread(devThreadContext, new HDevThread.ProcCallback((HDevThread devThreadCB) =>
							{
								try
								{
									HObject cbho_In1 = devThreadCB.GetInputIconicParamObject(0);
									HObject cbho_In2 = devThreadCB.GetInputIconicParamObject(1);
									HObject cbho_In3 = devThreadCB.GetInputIconicParamObject(2);
									HObject cbho_In4 = devThreadCB.GetInputIconicParamObject(3);
									HObject cbho_In5 = devThreadCB.GetInputIconicParamObject(4);
									HObject cbho_In6 = devThreadCB.GetInputIconicParamObject(5);
									HObject cbho_In7 = devThreadCB.GetInputIconicParamObject(6);
									HObject cbho_In8 = devThreadCB.GetInputIconicParamObject(7);
									HObject cbho_In9 = devThreadCB.GetInputIconicParamObject(8);
									HObject cbho_In10 = devThreadCB.GetInputIconicParamObject(9);
									HObject cbho_Out1, cbho_Out2;
									HTuple cbhv_Out1, cbhv_Out2, cbhv_Out3, cbhv_Out4, cbhv_Out5, cbhv_Out6;
									C4_Surface_New(cbho_In1, cbho_In2, cbho_In3, cbho_In4, cbho_In5, cbho_In6, cbho_In7, 
										cbho_In8, cbho_In9, cbho_In10, out cbho_Out1, out cbho_Out2, out cbhv_Out1, 
										out cbhv_Out2, out cbhv_Out3, out cbhv_Out4, out cbhv_Out5, out cbhv_Out6);
									devThreadCB.StoreOutputIconicParamObject(0, cbho_Out1);
									devThreadCB.StoreOutputIconicParamObject(1, cbho_Out2);
									devThreadCB.StoreOutputCtrlParamTuple(2, cbhv_Out1);
									devThreadCB.StoreOutputCtrlParamTuple(3, cbhv_Out2);
									devThreadCB.StoreOutputCtrlParamTuple(4, cbhv_Out3);
									devThreadCB.StoreOutputCtrlParamTuple(5, cbhv_Out4);
									devThreadCB.StoreOutputCtrlParamTuple(6, cbhv_Out5);
									devThreadCB.StoreOutputCtrlParamTuple(7, cbhv_Out6);
									devThreadCB.Exit();
									devThreadCB.Dispose();
								}
								catch (HalconException cbException)
								{
									bool directCall = devThreadCB.IsDirectCall();
									devThreadCB.Exit();
									devThreadCB.Dispose();
									if (directCall) throw cbException;
								}
							}), 10, 8);
							// Slot order must follow the parameter order of C4_Surface_New, since
							// the callback passes slots 0 to 9 straight through.
							devThread.SetInputIconicParamObject(0, ho_ImageRes);
							devThread.SetInputIconicParamObject(1, ho_RegionRes);
							devThread.SetInputIconicParamObject(2, ho_RegCha_20);
							devThread.SetInputIconicParamObject(3, ho_RegCha_11);
							devThread.SetInputIconicParamObject(4, ho_RegCha_12);
							devThread.SetInputIconicParamObject(5, ho_RegCha_13);
							devThread.SetInputIconicParamObject(6, ho_RegCha_10);
							devThread.SetInputIconicParamObject(7, ho_RegCha_7);
							devThread.SetInputIconicParamObject(8, ho_RegCha_9);
							devThread.SetInputIconicParamObject(9, ho_RegCha_8);
							devThread.BindOutputIconicParamObject(0, false, ho_RegCha_23);
							devThread.BindOutputIconicParamObject(1, false, ho_RegCha_24);
							devThread.BindOutputCtrlParamTuple(2, false, hv_RegionRGB);
							devThread.BindOutputCtrlParamTuple(3, false, hv_Code);
							devThread.BindOutputCtrlParamTuple(4, false, hv_SurfaceRes1);
							devThread.BindOutputCtrlParamTuple(5, false, hv_SurfaceRes2);
							devThread.BindOutputCtrlParamTuple(6, false, hv_SegmentFeatureValue);
							devThread.BindOutputCtrlParamTuple(7, false, hv_SegmentFeatureNames);
							devThread.ParStart(out hv_DevThreadId3);
							// Worker for C3_Print, with the same 10-in, 8-out shape. None of the
							// three workers in this group takes another's output as input.
							devThread = new HDevThread(devThreadContext, new HDevThread.ProcCallback((HDevThread devThreadCB) =>
							{
								try
								{
									HObject cbho_In1 = devThreadCB.GetInputIconicParamObject(0);
									HObject cbho_In2 = devThreadCB.GetInputIconicParamObject(1);
									HObject cbho_In3 = devThreadCB.GetInputIconicParamObject(2);
									HObject cbho_In4 = devThreadCB.GetInputIconicParamObject(3);
									HObject cbho_In5 = devThreadCB.GetInputIconicParamObject(4);
									HObject cbho_In6 = devThreadCB.GetInputIconicParamObject(5);
									HObject cbho_In7 = devThreadCB.GetInputIconicParamObject(6);
									HObject cbho_In8 = devThreadCB.GetInputIconicParamObject(7);
									HObject cbho_In9 = devThreadCB.GetInputIconicParamObject(8);
									HObject cbho_In10 = devThreadCB.GetInputIconicParamObject(9);
									HObject cbho_Out1, cbho_Out2;
									HTuple cbhv_Out1, cbhv_Out2, cbhv_Out3, cbhv_Out4, cbhv_Out5, cbhv_Out6;
									C3_Print(cbho_In1, cbho_In2, cbho_In3, cbho_In4, cbho_In5, cbho_In6, cbho_In7, 
										cbho_In8, cbho_In9, cbho_In10, out cbho_Out1, out cbho_Out2, out cbhv_Out1, 
										out cbhv_Out2, out cbhv_Out3, out cbhv_Out4, out cbhv_Out5, out cbhv_Out6);
									devThreadCB.StoreOutputIconicParamObject(0, cbho_Out1);
									devThreadCB.StoreOutputIconicParamObject(1, cbho_Out2);
									devThreadCB.StoreOutputCtrlParamTuple(2, cbhv_Out1);
									devThreadCB.StoreOutputCtrlParamTuple(3, cbhv_Out2);
									devThreadCB.StoreOutputCtrlParamTuple(4, cbhv_Out3);
									devThreadCB.StoreOutputCtrlParamTuple(5, cbhv_Out4);
									devThreadCB.StoreOutputCtrlParamTuple(6, cbhv_Out5);
									devThreadCB.StoreOutputCtrlParamTuple(7, cbhv_Out6);
									devThreadCB.Exit();
									devThreadCB.Dispose();
								}
								catch (HalconException cbException)
								{
									bool directCall = devThreadCB.IsDirectCall();
									devThreadCB.Exit();
									devThreadCB.Dispose();
									if (directCall) throw cbException;
								}
							}), 10, 8);
							// Slots 0 to 9 map to C3_Print's ten inputs in order, matching the
							// arguments of the debug branch.
							devThread.SetInputIconicParamObject(0, ho_ImageRes);
							devThread.SetInputIconicParamObject(1, ho_EmptyObject);
							devThread.SetInputIconicParamObject(2, ho_RegCha_3);
							devThread.SetInputIconicParamObject(3, ho_RegionRes);
							devThread.SetInputIconicParamObject(4, ho_RegionRes1);
							devThread.SetInputIconicParamObject(5, ho_RegCha_4);
							devThread.SetInputIconicParamObject(6, ho_RegCha_5);
							devThread.SetInputIconicParamObject(7, ho_RegCha_6);
							devThread.SetInputIconicParamObject(8, ho_RegCha_7);
							devThread.SetInputIconicParamObject(9, ho_RegCha_9);
							devThread.BindOutputIconicParamObject(0, false, ho_RegCha_21);
							devThread.BindOutputIconicParamObject(1, false, ho_RegCha_22);
							devThread.BindOutputCtrlParamTuple(2, false, hv_MuraFlag);
							devThread.BindOutputCtrlParamTuple(3, false, hv_AreaPCD);
							devThread.BindOutputCtrlParamTuple(4, false, hv_PrintPosition);
							devThread.BindOutputCtrlParamTuple(5, false, hv_PrintIndex);
							devThread.BindOutputCtrlParamTuple(6, false, hv_GrayValue);
							devThread.BindOutputCtrlParamTuple(7, false, hv_GrayValueFlag);
							devThread.ParStart(out hv_DevThreadId4);
							// Worker for T4: the half-scale image and RegCha_5 go in; ImageBus1
							// and ImageBus2 come out.
							devThread = new HDevThread(devThreadContext, new HDevThread.ProcCallback((HDevThread devThreadCB) =>
							{
								try
								{
									HObject cbho_Image = devThreadCB.GetInputIconicParamObject(0);
									HObject cbho_Region = devThreadCB.GetInputIconicParamObject(1);
									HObject cbho_ImageBus1, cbho_ImageBus2;
									T4(cbho_Image, cbho_Region, out cbho_ImageBus1, out cbho_ImageBus2);
									devThreadCB.StoreOutputIconicParamObject(0, cbho_ImageBus1);
									devThreadCB.StoreOutputIconicParamObject(1, cbho_ImageBus2);
									devThreadCB.Exit();
									devThreadCB.Dispose();
								}
								catch (HalconException cbException)
								{
									bool directCall = devThreadCB.IsDirectCall();
									devThreadCB.Exit();
									devThreadCB.Dispose();
									if (directCall) throw cbException;
								}
							}), 2, 2);
							devThread.SetInputIconicParamObject(0, ho_ImageRes);
							devThread.SetInputIconicParamObject(1, ho_RegCha_5);
							devThread.BindOutputIconicParamObject(0, false, ho_ImageBus1);
							devThread.BindOutputIconicParamObject(1, false, ho_ImageBus2);
							devThread.ParStart(out hv_DevThreadId5);
							using (HDevDisposeHelper dh = new HDevDisposeHelper())
							{
								// Waits for all three workers, whatever the order listed.
								// ImageBus1, ImageBus2, RegCha_21 to RegCha_24 and the bound
								// tuples are read only after this.
								HDevThread.ParJoin(hv_DevThreadId3.TupleConcat(hv_DevThreadId5).TupleConcat(hv_DevThreadId4));
							}
						}
						// Feature tuples are published only for colour mode 0 (the Rgb1ToGray
						// path) with an AOIType above 4. Feature name i is added with
						// SegmentFeatureValue[i], so the value tuple needs at least as many
						// elements as the name tuple.
						if ((int)((new HTuple(hv_ColorMode.TupleLess(1))).TupleAnd(new HTuple(ExpGetGlobalVar_AOIType().TupleGreater(
							4)))) != 0)
						{
							ho_TupleObject.Dispose();
							HOperatorSet.GenEmptyObj(out ho_TupleObject);
							for (hv_I = 0; (int)hv_I <= (int)((new HTuple(hv_SegmentFeatureNames.TupleLength())) - 1); hv_I = (int)hv_I + 1)
							{
								using (HDevDisposeHelper dh = new HDevDisposeHelper())
								{
									AddObjectToVec(ho_TupleObject, "tuple", 1, hv_SegmentFeatureNames.TupleSelect(hv_I), 
										hv_SegmentFeatureValue.TupleSelect(hv_I));
								}
							}
						}
						// A HALCON error in C5_Measureing does not end the pass. The exception is
						// converted to a tuple and written to a fixed file name, and processing
						// continues.
						try
						{
							ho_RegCha_25.Dispose();
							ho_RegCha_26.Dispose();
							hv_MeasureRes1.Dispose();
							hv_MeasureRes2.Dispose();
							hv_MeasureRes3.Dispose();
							hv_MeasureRes4.Dispose();
							hv_MeasureRes5.Dispose();
							hv_MeasureRes6.Dispose();
							C5_Measureing(ExpGetGlobalVar_ImaGr_1x1(), out ho_RegCha_25, out ho_RegCha_26, 
								out hv_MeasureRes1, out hv_MeasureRes2, out hv_MeasureRes3, out hv_MeasureRes4, 
								out hv_MeasureRes5, out hv_MeasureRes6);
						}
						catch (HalconException HDevExpDefaultException1)
						{
							HDevExpDefaultException1.ToHTuple(out hv_Exception);
							HOperatorSet.WriteTuple(hv_Exception, "报错.tup");
						}
					}
					// ImageBus1 and ImageBus2 are each split into three channels, and each channel
					// is published under its own name with the same six-value info tuple used for
					// the other images.
					ho_ImaBus1R_1x1.Dispose();
					ho_ImaBus1G_1x1.Dispose();
					ho_ImaBus1B_1x1.Dispose();
					HOperatorSet.Decompose3(ho_ImageBus1, out ho_ImaBus1R_1x1, out ho_ImaBus1G_1x1, out ho_ImaBus1B_1x1);
					ho_ImaBus2R_1x1.Dispose();
					ho_ImaBus2G_1x1.Dispose();
					ho_ImaBus2B_1x1.Dispose();
					HOperatorSet.Decompose3(ho_ImageBus2, out ho_ImaBus2R_1x1, out ho_ImaBus2G_1x1, out ho_ImaBus2B_1x1);
					// ImaOriR_1x1 and ImaOriB_1x1 come from gImage1 and gImage3, the first and
					// third channels of the half-scale image, not from the full-resolution
					// channels split earlier.
					ho_ImaOriR_1x1.Dispose();
					ho_ImaOriR_1x1 = new HObject(ExpGetGlobalVar_gImage1());
					ho_ImaOriB_1x1.Dispose();
					ho_ImaOriB_1x1 = new HObject(ExpGetGlobalVar_gImage3());
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaOriR_1x1, "image", 1, "ImaOriR_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaOriB_1x1, "image", 1, "ImaOriB_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus1R_1x1, "image", 1, "ImaBus1R_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus1G_1x1, "image", 1, "ImaBus1G_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus1B_1x1, "image", 1, "ImaBus1B_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus2R_1x1, "image", 1, "ImaBus2R_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus2G_1x1, "image", 1, "ImaBus2G_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_ImaBus2B_1x1, "image", 1, "ImaBus2B_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					// ImaMovLR_1x1 is read from a global that this method does not reset, so it
					// holds whatever was last stored in it.
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ExpGetGlobalVar_ImaMovLR_1x1(), "image", 1, "ImaMovLR_1x1", 
							new HTuple(-1).TupleConcat(-1).TupleConcat(0.5).TupleConcat(-1).TupleConcat(-1).TupleConcat(-1));
					}
					// The cell region is published as RegC02Inter with a three-value region info
					// tuple.
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						AddObjectToVec(ho_RegionRes, "region", 1, "RegC02Inter", 
							new HTuple(0).TupleConcat(0).TupleConcat(0.5));
					}
				}
				// Assembly: the vectors are flattened in index order. Slot i of VecImage becomes
				// the i-th object of o_ImageOut, and its info fills the matching run of
				// o_TupImageInfo.
				ho_o_ImageOut.Dispose();
				HOperatorSet.GenEmptyObj(out ho_o_ImageOut);
				ho_o_RegionOut.Dispose();
				HOperatorSet.GenEmptyObj(out ho_o_RegionOut);
				hv_o_TupImageInfo.Dispose();
				hv_o_TupImageInfo = new HTuple();
				hv_o_TupRegionInfo.Dispose();
				hv_o_TupRegionInfo = new HTuple();
				hv_VecLength.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_VecLength = new HTuple(VecImage.Length);
				}
				// Continue steps Index from 0 to VecLength - 1; an empty vector gives an end of -1
				// and no iterations.
				HTuple end_val1 = hv_VecLength - 1;
				HTuple step_val1 = 1;
				for (hv_Index = 0; hv_Index.Continue(end_val1, step_val1); hv_Index = hv_Index.TupleAdd(step_val1))
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_RegionArea.Dispose(); hv_RegionRow.Dispose(); hv_RegionColumn.Dispose();
						// AreaCenter on an image measures its domain; an entry holding no object
						// yields an empty area tuple.
						HOperatorSet.AreaCenter(VecImage[(int)hv_Index].O, out hv_RegionArea, out hv_RegionRow, 
							out hv_RegionColumn);
					}
					// An empty entry is replaced by the 128x128 placeholder, so o_ImageOut keeps
					// one object per slot and stays aligned with the info tuples. The info itself
					// is still taken from the vector.
					if ((int)(new HTuple((new HTuple(hv_RegionArea.TupleLength())).TupleLess(1))) != 0)
					{
						HObject ExpTmpOutVar_0;
						HOperatorSet.ConcatObj(ho_o_ImageOut, ho_ImageInit, out ExpTmpOutVar_0);
						ho_o_ImageOut.Dispose();
						ho_o_ImageOut = ExpTmpOutVar_0;
					}
					else
					{
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.ConcatObj(ho_o_ImageOut, VecImage[(int)hv_Index].O, out ExpTmpOutVar_0);
							ho_o_ImageOut.Dispose();
							ho_o_ImageOut = ExpTmpOutVar_0;
						}
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpOutVar_0;
						HOperatorSet.TupleConcat(hv_o_TupImageInfo, VecImageInfo[(int)hv_Index].T, out ExpTmpOutVar_0);
						hv_o_TupImageInfo.Dispose();
						hv_o_TupImageInfo = ExpTmpOutVar_0;
					}
				}
				//*************回收区域信息
				hv_VecLength.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_VecLength = new HTuple(VecRegion.Length);
				}
				HTuple end_val2 = hv_VecLength - 1;
				HTuple step_val2 = 1;
				for (hv_Index = 0; hv_Index.Continue(end_val2, step_val2); hv_Index = hv_Index.TupleAdd(step_val2))
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						hv_RegionArea.Dispose(); hv_RegionRow.Dispose(); hv_RegionColumn.Dispose();
						HOperatorSet.AreaCenter(VecRegion[(int)hv_Index].O, out hv_RegionArea, out hv_RegionRow, 
							out hv_RegionColumn);
					}
					// A region with area below 1 is replaced by a single pixel at row 0, column 0
					// (not the row 1, column 1 start placeholder), which keeps o_RegionOut aligned
					// with o_TupRegionInfo.
					if ((int)(new HTuple(hv_RegionArea.TupleLess(1))) != 0)
					{
						ho_RegCha_16.Dispose();
						HOperatorSet.GenRegionPoints(out ho_RegCha_16, 0, 0);
						HObject ExpTmpOutVar_0;
						HOperatorSet.ConcatObj(ho_o_RegionOut, ho_RegCha_16, out ExpTmpOutVar_0);
						ho_o_RegionOut.Dispose();
						ho_o_RegionOut = ExpTmpOutVar_0;
					}
					else
					{
						using (HDevDisposeHelper dh = new HDevDisposeHelper())
						{
							HObject ExpTmpOutVar_0;
							HOperatorSet.ConcatObj(ho_o_RegionOut, VecRegion[(int)hv_Index].O, out ExpTmpOutVar_0);
							ho_o_RegionOut.Dispose();
							ho_o_RegionOut = ExpTmpOutVar_0;
						}
					}
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpOutVar_0;
						HOperatorSet.TupleConcat(hv_o_TupRegionInfo, VecRegionInfo[(int)hv_Index].T, out ExpTmpOutVar_0);
						hv_o_TupRegionInfo.Dispose();
						hv_o_TupRegionInfo = ExpTmpOutVar_0;
					}
				}
				// Value slots are concatenated in order with no placeholder. A slot holding an
				// empty tuple contributes nothing, so o_TupValue can be shorter than the name
				// list.
				hv_TupValue.Dispose();
				hv_TupValue = new HTuple();
				hv_VecLength.Dispose();
				using (HDevDisposeHelper dh = new HDevDisposeHelper())
				{
					hv_VecLength = new HTuple(VecTuple.Length);
				}
				HTuple end_val3 = hv_VecLength - 1;
				HTuple step_val3 = 1;
				for (hv_Index = 0; hv_Index.Continue(end_val3, step_val3); hv_Index = hv_Index.TupleAdd(step_val3))
				{
					using (HDevDisposeHelper dh = new HDevDisposeHelper())
					{
						HTuple ExpTmpOutVar_0;
						HOperatorSet.TupleConcat(hv_TupValue, VecTuple[(int)hv_Index].T, out ExpTmpOutVar_0);
						hv_TupValue.Dispose();
						hv_TupValue = ExpTmpOutVar_0;
					}
				}
				hv_o_TupValue.Dispose();
				hv_o_TupValue = new HTuple(hv_TupValue);
				hv_o_TupDetectFlag.Dispose();
				// The detect flag returned is the DetectFlag computed above.
				hv_o_TupDetectFlag = new HTuple(hv_DetectFlag);
				// Locals are released on the normal path. The out parameters, the globals set
				// above and the result vectors are left for the caller.
				ho_ImageInit.Dispose();
				ho_RegionInit.Dispose();
				ho_TupleObject.Dispose();
				ho_ImageRes.Dispose();
				ho_ImageOriR.Dispose();
				ho_ImageOriG.Dispose();
				ho_ImageOriB.Dispose();
				ho_CellLines.Dispose();
				ho_BadAngleRegion.Dispose();
				ho_RegionRes.Dispose();
				ho_RegionRes1.Dispose();
				ho_RegCha_1.Dispose();
				ho_RegCha_2.Dispose();
				ho_EdgeBreakObject.Dispose();
				ho_EmptyObject.Dispose();
				ho_RegCha_3.Dispose();
				ho_RegCha_4.Dispose();
				ho_RegCha_5.Dispose();
				ho_RegCha_6.Dispose();
				ho_RegCha_7.Dispose();
				ho_RegCha_8.Dispose();
				ho_RegCha_9.Dispose();
				ho_RegCha_10.Dispose();
				ho_RegCha_11.Dispose();
				ho_RegCha_12.Dispose();
				ho_RegCha_13.Dispose();
				ho_RegCha_14.Dispose();
				ho_RegCha_15.Dispose();
				ho_RegCha_16.Dispose();
				ho_RegCha_17.Dispose();
				ho_RegCha_18.Dispose();
				ho_RegCha_19.Dispose();
				ho_RegCha_20.Dispose();
				ho_ImageBus1.Dispose();
				ho_ImageBus2.Dispose();
				ho_RegCha_21.Dispose();
				ho_RegCha_22.Dispose();
				ho_RegCha_23.Dispose();
				ho_RegCha_24.Dispose();
				ho_RegCha_25.Dispose();
				ho_RegCha_26.Dispose();
				ho_ImaOriR_1x1.Dispose();
				ho_ImaOriB_1x1.Dispose();
				ho_ImaBus1R_1x1.Dispose();
				ho_ImaBus1G_1x1.Dispose();
				ho_ImaBus1B_1x1.Dispose();
				ho_ImaBus2R_1x1.Dispose();
				ho_ImaBus2G_1x1.Dispose();
				ho_ImaBus2B_1x1.Dispose();

				hv_ImageInfoInit.Dispose();
				hv_Index.Dispose();
				hv_RegionInfoInit.Dispose();
				hv_ValueInit.Dispose();
				hv_ColorModeName.Dispose();
				hv_ColorModeIndex.Dispose();
				hv_ColorMode.Dispose();
				hv_Channel.Dispose();
				hv_BasePar.Dispose();
				hv_CellInit.Dispose();
				hv_NoEdgeFlag.Dispose();
				hv_BadAngleFlag.Dispose();
				hv_DetectFlag.Dispose();
				hv_Area.Dispose();
				hv_Row.Dispose();
				hv_Column.Dispose();
				hv_Phi.Dispose();
				hv_Length1.Dispose();
				hv_Length2.Dispose();
				hv_DevThreadId1.Dispose();
				hv_DevThreadId2.Dispose();
				hv_RegionArea.Dispose();
				hv_RegionRow.Dispose();
				hv_RegionColumn.Dispose();
				hv_Row1.Dispose();
				hv_Column1.Dispose();
				hv_Row2.Dispose();
				hv_Column2.Dispose();
				hv_BorderType.Dispose();
				hv_Index8081.Dispose();
				hv_PositionFlag.Dispose();
				hv_Index10.Dispose();
				hv_SeriousRes.Dispose();
				hv_Index13.Dispose();
				hv_Extraction_Type.Dispose();
				hv_MuraFlag.Dispose();
				hv_AreaPCD.Dispose();
				hv_PrintPosition.Dispose();
				hv_PrintIndex.Dispose();
				hv_GrayValue.Dispose();
				hv_GrayValueFlag.Dispose();
				hv_RegionRGB.Dispose();
				hv_Code.Dispose();
				hv_SurfaceRes1.Dispose();
				hv_SurfaceRes2.Dispose();
				hv_SegmentFeatureValue.Dispose();
				hv_SegmentFeatureNames.Dispose();
				hv_DevThreadId3.Dispose();
				hv_DevThreadId4.Dispose();
				hv_DevThreadId5.Dispose();
				hv_I.Dispose();
				hv_MeasureRes1.Dispose();
				hv_MeasureRes2.Dispose();
				hv_MeasureRes3.Dispose();
				hv_MeasureRes4.Dispose();
				hv_MeasureRes5.Dispose();
				hv_MeasureRes6.Dispose();
				hv_Exception.Dispose();
				hv_VecLength.Dispose();
				hv_TupValue.Dispose();

				return;
			}
			catch (HalconException HDevExpDefaultException)
			{
				// On a HALCON error the same locals are released and the exception is rethrown.
				// The outputs, globals and shared vectors keep whatever state the pass had
				// reached.
				ho_ImageInit.Dispose();
				ho_RegionInit.Dispose();
				ho_TupleObject.Dispose();
				ho_ImageRes.Dispose();
				ho_ImageOriR.Dispose();
				ho_ImageOriG.Dispose();
				ho_ImageOriB.Dispose();
				ho_CellLines.Dispose();
				ho_BadAngleRegion.Dispose();
				ho_RegionRes.Dispose();
				ho_RegionRes1.Dispose();
				ho_RegCha_1.Dispose();
				ho_RegCha_2.Dispose();
				ho_EdgeBreakObject.Dispose();
				ho_EmptyObject.Dispose();
				ho_RegCha_3.Dispose();
				ho_RegCha_4.Dispose();
				ho_RegCha_5.Dispose();
				ho_RegCha_6.Dispose();
				ho_RegCha_7.Dispose();
				ho_RegCha_8.Dispose();
				ho_RegCha_9.Dispose();
				ho_RegCha_10.Dispose();
				ho_RegCha_11.Dispose();
				ho_RegCha_12.Dispose();
				ho_RegCha_13.Dispose();
				ho_RegCha_14.Dispose();
				ho_RegCha_15.Dispose();
				ho_RegCha_16.Dispose();
				ho_RegCha_17.Dispose();
				ho_RegCha_18.Dispose();
				ho_RegCha_19.Dispose();
				ho_RegCha_20.Dispose();
				ho_ImageBus1.Dispose();
				ho_ImageBus2.Dispose();
				ho_RegCha_21.Dispose();
				ho_RegCha_22.Dispose();
				ho_RegCha_23.Dispose();
				ho_RegCha_24.Dispose();
				ho_RegCha_25.Dispose();
				ho_RegCha_26.Dispose();
				ho_ImaOriR_1x1.Dispose();
				ho_ImaOriB_1x1.Dispose();
				ho_ImaBus1R_1x1.Dispose();
				ho_ImaBus1G_1x1.Dispose();
				ho_ImaBus1B_1x1.Dispose();
				ho_ImaBus2R_1x1.Dispose();
				ho_ImaBus2G_1x1.Dispose();
				ho_ImaBus2B_1x1.Dispose();

				hv_ImageInfoInit.Dispose();
				hv_Index.Dispose();
				hv_RegionInfoInit.Dispose();
				hv_ValueInit.Dispose();
				hv_ColorModeName.Dispose();
				hv_ColorModeIndex.Dispose();
				hv_ColorMode.Dispose();
				hv_Channel.Dispose();
				hv_BasePar.Dispose();
				hv_CellInit.Dispose();
				hv_NoEdgeFlag.Dispose();
				hv_BadAngleFlag.Dispose();
				hv_DetectFlag.Dispose();
				hv_Area.Dispose();
				hv_Row.Dispose();
				hv_Column.Dispose();
				hv_Phi.Dispose();
				hv_Length1.Dispose();
				hv_Length2.Dispose();
				hv_DevThreadId1.Dispose();
				hv_DevThreadId2.Dispose();
				hv_RegionArea.Dispose();
				hv_RegionRow.Dispose();
				hv_RegionColumn.Dispose();
				hv_Row1.Dispose();
				hv_Column1.Dispose();
				hv_Row2.Dispose();
				hv_Column2.Dispose();
				hv_BorderType.Dispose();
				hv_Index8081.Dispose();
				hv_PositionFlag.Dispose();
				hv_Index10.Dispose();
				hv_SeriousRes.Dispose();
				hv_Index13.Dispose();
				hv_Extraction_Type.Dispose();
				hv_MuraFlag.Dispose();
				hv_AreaPCD.Dispose();
				hv_PrintPosition.Dispose();
				hv_PrintIndex.Dispose();
				hv_GrayValue.Dispose();
				hv_GrayValueFlag.Dispose();
				hv_RegionRGB.Dispose();
				hv_Code.Dispose();
				hv_SurfaceRes1.Dispose();
				hv_SurfaceRes2.Dispose();
				hv_SegmentFeatureValue.Dispose();
				hv_SegmentFeatureNames.Dispose();
				hv_DevThreadId3.Dispose();
				hv_DevThreadId4.Dispose();
				hv_DevThreadId5.Dispose();
				hv_I.Dispose();
				hv_MeasureRes1.Dispose();
				hv_MeasureRes2.Dispose();
				hv_MeasureRes3.Dispose();
				hv_MeasureRes4.Dispose();
				hv_MeasureRes5.Dispose();
				hv_MeasureRes6.Dispose();
				hv_Exception.Dispose();
				hv_VecLength.Dispose();
				hv_TupValue.Dispose();

				throw HDevExpDefaultException;
			}
		}
	}
}
