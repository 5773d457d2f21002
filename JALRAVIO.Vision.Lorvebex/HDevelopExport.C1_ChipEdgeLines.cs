/*
 * Finds the four straight edges of a chip and builds the filled region they enclose. For each of
 * four search regions in turn, the code splits the region into connected parts, sorts them, and
 * sends the first two parts to DF_EdgePoint to get one edge point each. It then takes the angle of
 * the line through those two points. Each edge is drawn as a very long, very thin rectangle
 * through its first point, and the four lines are merged, filled and opened to give
 * ho_RegionOpening.
 */
using HalconDotNet;

public partial class HDevelopExport {
  /// <summary>
  /// ho_RegionIntersection3 must hold at least four regions, and each of them must split into at
  /// least two connected parts, or a SelectObj call throws a HalconException. Each edge returns two
  /// points (suffix 1 and 2) and an angle in radians.
  /// </summary>
  public void C1_ChipEdgeLines (HObject ho_RegionIntersection3, 
      HObject ho_GrayImage, out HObject ho_RectangleL, out HObject ho_RectangleR, 
      out HObject ho_RectangleU, out HObject ho_RectangleD, out HObject ho_RegionOpening, 
      HTuple hv_EdgeModeH, HTuple hv_EdgeModeV, out HTuple hv_EdgePointRowL1, 
      out HTuple hv_EdgePointColL1, out HTuple hv_EdgePointRowL2, out HTuple hv_EdgePointColL2, 
      out HTuple hv_AngleL, out HTuple hv_EdgePointRowR1, out HTuple hv_EdgePointColR1, 
      out HTuple hv_EdgePointRowR2, out HTuple hv_EdgePointColR2, out HTuple hv_AngleR, 
      out HTuple hv_EdgePointRowU1, out HTuple hv_EdgePointColU1, out HTuple hv_EdgePointRowU2, 
      out HTuple hv_EdgePointColU2, out HTuple hv_AngleU, out HTuple hv_EdgePointRowD1, 
      out HTuple hv_EdgePointColD1, out HTuple hv_EdgePointRowD2, out HTuple hv_EdgePointColD2, 
      out HTuple hv_AngleD)
  {



    // Local iconic variables 

    HObject ho_RegionIntersection3_1 = null;
    HObject ho_RegionIntersection3_2 = null, ho_RegionIntersection3_3 = null;
    HObject ho_RegionIntersection3_4 = null, ho_ConnectedRegions1 = null;
    HObject ho_SortedRegions1 = null, ho_ObjectSelected1 = null;
    HObject ho_RegionSelected = null;
    HObject ho_RegionUnion = null, ho_RegionIntersection = null;
    HObject ho_RegionUnion2 = null, ho_RegionFillUp = null;

    // Local control variables 

    HTuple hv_DistanceMin = new HTuple(), hv_DistanceMax = new HTuple();
    HTuple hv_TransLtoR = new HTuple(), hv_TransSelect = new HTuple(), hv_Along = new HTuple();
    // Initialize local and output iconic variables 
    HOperatorSet.GenEmptyObj(out ho_RectangleL);
    HOperatorSet.GenEmptyObj(out ho_RectangleR);
    HOperatorSet.GenEmptyObj(out ho_RectangleU);
    HOperatorSet.GenEmptyObj(out ho_RectangleD);
    HOperatorSet.GenEmptyObj(out ho_RegionOpening);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3_1);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3_2);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3_3);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection3_4);
    HOperatorSet.GenEmptyObj(out ho_ConnectedRegions1);
    HOperatorSet.GenEmptyObj(out ho_ObjectSelected1);
    HOperatorSet.GenEmptyObj(out ho_RegionSelected);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion);
    HOperatorSet.GenEmptyObj(out ho_RegionIntersection);
    HOperatorSet.GenEmptyObj(out ho_RegionUnion2);
    HOperatorSet.GenEmptyObj(out ho_RegionFillUp);
    // Each out tuple is given an empty value up front, so it can be disposed before its first real
    // assignment below.
    hv_EdgePointRowL1 = new HTuple();
    hv_EdgePointColL1 = new HTuple();
    hv_EdgePointRowL2 = new HTuple();
    hv_EdgePointColL2 = new HTuple();
    hv_AngleL = new HTuple();
    hv_EdgePointRowR1 = new HTuple();
    hv_EdgePointColR1 = new HTuple();
    hv_EdgePointRowR2 = new HTuple();
    hv_EdgePointColR2 = new HTuple();
    hv_AngleR = new HTuple();
    hv_EdgePointRowU1 = new HTuple();
    hv_EdgePointColU1 = new HTuple();
    hv_EdgePointRowU2 = new HTuple();
    hv_EdgePointColU2 = new HTuple();
    hv_AngleU = new HTuple();
    hv_EdgePointRowD1 = new HTuple();
    hv_EdgePointColD1 = new HTuple();
    hv_EdgePointRowD2 = new HTuple();
    hv_EdgePointColD2 = new HTuple();
    hv_AngleD = new HTuple();
    try
    {
      ho_RegionIntersection3_1.Dispose();
      // SelectObj indices are 1-based; objects 1 to 4 are handled below as the left, right, upper
      // and lower search regions, in that order.
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionIntersection3_1, 1);
      ho_RegionIntersection3_2.Dispose();
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionIntersection3_2, 2);
      ho_RegionIntersection3_3.Dispose();
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionIntersection3_3, 3);
      ho_RegionIntersection3_4.Dispose();
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionIntersection3_4, 4);
      ho_ConnectedRegions1.Dispose();
      // Connection splits the left region into separate parts; only the first two parts after
      // sorting are used, each yielding one point on the edge.
      HOperatorSet.Connection(ho_RegionIntersection3_1, out ho_ConnectedRegions1);
      // Parts are sorted by their first point in ascending row order, so part 1 is the topmost.
      // This keeps point 1 above point 2 and gives the edge angle a consistent direction.
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions1, 
          "first_point", "true", "row");
      // The unsorted result is freed and the variable takes over the sorted object.
      // ho_SortedRegions1 is only an alias from here on, so it is never disposed on its own.
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions1 = ho_SortedRegions1;
      //左边缘点
      //边缘直线构造
      //构造测量线
      hv_DistanceMin.Dispose();
      hv_DistanceMin = 70;//测量线长度
      hv_DistanceMax.Dispose();
      // The left edge uses -36, 11 and 5 for these settings. The right edge passes the same
      // magnitudes with every sign flipped (36, -11, -5). The upper and lower edges repeat this
      // pair of settings with hv_Along set to "y".
      hv_DistanceMax = -36;
      hv_TransLtoR.Dispose();
      hv_TransLtoR = 11;//测量线宽度（像素个数）
      hv_Along.Dispose();
      hv_Along = "x";
      hv_TransSelect.Dispose();
      hv_TransSelect = 5;
      //最强边缘查找
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 1);
      hv_EdgePointRowL1.Dispose();
      hv_EdgePointColL1.Dispose();
      // DF_EdgePoint takes one part, the gray image and the settings above, and returns the row
      // and column of one edge point. The second part reuses the same settings unchanged.
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeH, out hv_EdgePointRowL1, out hv_EdgePointColL1);
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 2);
      hv_EdgePointRowL2.Dispose();
      hv_EdgePointColL2.Dispose();
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeH, out hv_EdgePointRowL2, out hv_EdgePointColL2);
      //计算角度
      hv_AngleL.Dispose();
      // AngleLx returns the angle in radians between the line from point 1 to point 2 and the
      // horizontal axis. Swapping the two points would shift the result by pi, which is why the
      // sort order above matters.
      HOperatorSet.AngleLx(hv_EdgePointRowL1, hv_EdgePointColL1, hv_EdgePointRowL2, 
          hv_EdgePointColL2, out hv_AngleL);
      //测试判断边缘点坐标和角度
      ho_RectangleL.Dispose();
      // This rectangle has half-lengths of 10000 and 0.01 and is centred on point 1 at the edge
      // angle. In effect it is a line about one pixel wide that reaches 10000 pixels either side
      // of the point, so neighbouring edge lines can cross.
      HOperatorSet.GenRectangle2(out ho_RectangleL, hv_EdgePointRowL1, hv_EdgePointColL1, 
          hv_AngleL, 10000, 0.01);
      ho_ConnectedRegions1.Dispose();
      // The right region comes from the copy selected at the start. The upper and lower edges
      // instead select straight from ho_RegionIntersection3 into ho_RegionSelected, which yields
      // the same objects.
      HOperatorSet.Connection(ho_RegionIntersection3_2, out ho_ConnectedRegions1);
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions1, "first_point", 
          "true", "row");
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions1 = ho_SortedRegions1;
      //右边界			
      //构造测量线
      hv_DistanceMin.Dispose();
      hv_DistanceMin = 70;//测量线长度
      hv_DistanceMax.Dispose();
      hv_DistanceMax = 36;
      hv_TransLtoR.Dispose();
      hv_TransLtoR = -11;//测量线宽度（像素个数）
      hv_Along.Dispose();
      hv_Along = "x";
      hv_TransSelect.Dispose();
      hv_TransSelect = -5;
      //最强边缘查找
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 1);
      hv_EdgePointRowR1.Dispose();
      hv_EdgePointColR1.Dispose();
      // The right edge mirrors the left one, including the use of hv_EdgeModeH. Only the signed
      // settings above differ.
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeH, out hv_EdgePointRowR1, out hv_EdgePointColR1);
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 2);
      hv_EdgePointRowR2.Dispose();
      hv_EdgePointColR2.Dispose();
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeH, out hv_EdgePointRowR2, out hv_EdgePointColR2);
      //计算角度
      hv_AngleR.Dispose();
      HOperatorSet.AngleLx(hv_EdgePointRowR1, hv_EdgePointColR1, hv_EdgePointRowR2, 
          hv_EdgePointColR2, out hv_AngleR);
      //测试判断边缘点坐标和角度
      ho_RectangleR.Dispose();
      HOperatorSet.GenRectangle2(out ho_RectangleR, hv_EdgePointRowR1, hv_EdgePointColR1, 
          hv_AngleR, 10000, 0.01);

      ho_RegionSelected.Dispose();
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionSelected, 3);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionSelected, out ho_ConnectedRegions1);
      // Upper and lower parts are sorted by column in ascending order, so point 1 is the leftmost
      // and each line runs left to right along its edge.
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions1, "first_point", 
          "true", "column");
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions1 = ho_SortedRegions1;
      //上边界
      //构造测量线
      hv_DistanceMin.Dispose();
      hv_DistanceMin = 70;//测量线长度
      hv_DistanceMax.Dispose();
      hv_DistanceMax = -36;
      hv_TransLtoR.Dispose();
      hv_TransLtoR = 11;//测量线宽度（像素个数）
      hv_Along.Dispose();
      hv_Along = "y";
      hv_TransSelect.Dispose();
      hv_TransSelect = 5;
      //最强边缘查找
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 1);
      hv_EdgePointRowU1.Dispose();
      hv_EdgePointColU1.Dispose();
      // The upper and lower edges pass hv_EdgeModeV, while the left and right edges pass
      // hv_EdgeModeH.
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeV, out hv_EdgePointRowU1, out hv_EdgePointColU1);
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 2);
      hv_EdgePointRowU2.Dispose();
      hv_EdgePointColU2.Dispose();
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeV, out hv_EdgePointRowU2, out hv_EdgePointColU2);
      //计算角度
      hv_AngleU.Dispose();
      HOperatorSet.AngleLx(hv_EdgePointRowU1, hv_EdgePointColU1, hv_EdgePointRowU2, 
          hv_EdgePointColU2, out hv_AngleU);
      //测试判断边缘点坐标和角度
      ho_RectangleU.Dispose();
      HOperatorSet.GenRectangle2(out ho_RectangleU, hv_EdgePointRowU1, hv_EdgePointColU1, 
          hv_AngleU, 10000, 0.01);

      ho_RegionSelected.Dispose();
      HOperatorSet.SelectObj(ho_RegionIntersection3, out ho_RegionSelected, 4);
      ho_ConnectedRegions1.Dispose();
      HOperatorSet.Connection(ho_RegionSelected, out ho_ConnectedRegions1);
      HOperatorSet.SortRegion(ho_ConnectedRegions1, out ho_SortedRegions1, "first_point", 
          "true", "column");
      ho_ConnectedRegions1.Dispose();
      ho_ConnectedRegions1 = ho_SortedRegions1;
      //下边界
      //构造测量线
      hv_DistanceMin.Dispose();
      hv_DistanceMin = 70;//测量线长度
      hv_DistanceMax.Dispose();
      hv_DistanceMax = 36;
      hv_TransLtoR.Dispose();
      hv_TransLtoR = -11;//测量线宽度（像素个数）
      hv_Along.Dispose();
      hv_Along = "y";
      hv_TransSelect.Dispose();
      hv_TransSelect = -5;
      //最强边缘查找
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 1);
      hv_EdgePointRowD1.Dispose();
      hv_EdgePointColD1.Dispose();
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeV, out hv_EdgePointRowD1, out hv_EdgePointColD1);
      ho_ObjectSelected1.Dispose();
      HOperatorSet.SelectObj(ho_ConnectedRegions1, out ho_ObjectSelected1, 2);
      hv_EdgePointRowD2.Dispose();
      hv_EdgePointColD2.Dispose();
      DF_EdgePoint(ho_ObjectSelected1, ho_GrayImage, hv_DistanceMin, hv_Along, hv_DistanceMax, 
          hv_TransLtoR, hv_TransSelect, hv_EdgeModeV, out hv_EdgePointRowD2, out hv_EdgePointColD2);
      //计算角度
      hv_AngleD.Dispose();
      HOperatorSet.AngleLx(hv_EdgePointRowD1, hv_EdgePointColD1, hv_EdgePointRowD2, 
          hv_EdgePointColD2, out hv_AngleD);
      //测试判断边缘点坐标和角度
      ho_RectangleD.Dispose();
      HOperatorSet.GenRectangle2(out ho_RectangleD, hv_EdgePointRowD1, hv_EdgePointColD1, 
          hv_AngleD, 10000, 0.01);

      // The four lines form a closed outline only where they cross one another.
      // ho_RegionIntersection holds the union of the upper and lower lines.
      ho_RegionUnion.Dispose();
      HOperatorSet.Union2(ho_RectangleL, ho_RectangleR, out ho_RegionUnion);
      ho_RegionIntersection.Dispose();
      HOperatorSet.Union2(ho_RectangleU, ho_RectangleD, out ho_RegionIntersection);
      ho_RegionUnion2.Dispose();
      HOperatorSet.Union2(ho_RegionUnion, ho_RegionIntersection, out ho_RegionUnion2);
      ho_RegionFillUp.Dispose();
      // FillUp fills the holes that the merged lines enclose. This turns the four-sided area
      // bounded by the edges into a solid region, while the line tails outside it stay about one
      // pixel wide.
      HOperatorSet.FillUp(ho_RegionUnion2, out ho_RegionFillUp);
      ho_RegionOpening.Dispose();
      // An opening with a 3 by 3 rectangle removes every structure narrower than 3 pixels. The
      // thin line tails vanish and the filled area bounded by the edges remains; if the lines
      // enclose no area, little or nothing remains.
      HOperatorSet.OpeningRectangle1(ho_RegionFillUp, out ho_RegionOpening, 
          3, 3);

      // On success only the intermediate objects are released. The output objects are left for the
      // caller to dispose.
      ho_RegionIntersection3_1.Dispose();
      ho_RegionIntersection3_2.Dispose();
      ho_RegionIntersection3_3.Dispose();
      ho_RegionIntersection3_4.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_RegionSelected.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionFillUp.Dispose();

      hv_DistanceMin.Dispose();
      hv_DistanceMax.Dispose();
      hv_TransLtoR.Dispose();
      hv_Along.Dispose();
      hv_TransSelect.Dispose();

      return;
    }
    catch (HalconException HDevExpDefaultException)
    {
      // A HalconException, for example from a region with fewer than two parts, releases the same
      // locals before being rethrown. Outputs built before the failure are not released here.
      ho_RegionIntersection3_1.Dispose();
      ho_RegionIntersection3_2.Dispose();
      ho_RegionIntersection3_3.Dispose();
      ho_RegionIntersection3_4.Dispose();
      ho_ConnectedRegions1.Dispose();
      ho_ObjectSelected1.Dispose();
      ho_RegionSelected.Dispose();
      ho_RegionUnion.Dispose();
      ho_RegionIntersection.Dispose();
      ho_RegionUnion2.Dispose();
      ho_RegionFillUp.Dispose();

      hv_DistanceMin.Dispose();
      hv_DistanceMax.Dispose();
      hv_TransLtoR.Dispose();
      hv_Along.Dispose();
      hv_TransSelect.Dispose();

      throw HDevExpDefaultException;
    }
  }
}
