public partial class HDevelopExport {
/// <summary>
/// Resets eight global iconic variables to empty objects. For each one, HOperatorSet.GenEmptyObj
/// creates a new object with zero elements, and that object is handed to the variable's
/// ExpSetGlobalVar_ setter. The blocks run one after another and don't read each other's results.
/// </summary>
public  void C2_GenEmptyObj ()
{
      {
        // The braces give each temporary its own scope, so the same name ExpTmpOutVar_0 can be
        // declared again in the next block; without them the repeated declaration would not
        // compile.
        HalconDotNet.HObject ExpTmpOutVar_0;
      // GenEmptyObj assigns a new HObject to the out variable on each call, so each global
      // receives its own empty instance rather than one shared object.
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    ExpSetGlobalVar_gHEdgeLines(ExpTmpOutVar_0);
      }
      {
    HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    // Same pattern as the block above, now for gRegionLines.
    ExpSetGlobalVar_gRegionLines(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    ExpSetGlobalVar_RegEdgeLines(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    // RegLineV4 and RegLineH4 below are set in separate blocks, each with its own new empty
    // object.
    ExpSetGlobalVar_RegLineV4(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    ExpSetGlobalVar_RegLineH4(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    ExpSetGlobalVar_RegV4(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    ExpSetGlobalVar_Reg1V4(ExpTmpOutVar_0);
      }
      {
      HalconDotNet.HObject ExpTmpOutVar_0;
      HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
    // RegEdgeBreak is the eighth and last global set here, so after this call every variable this
    // method touches holds an empty object.
    ExpSetGlobalVar_RegEdgeBreak(ExpTmpOutVar_0);
      }
return;
}

/// <summary>
/// Applies the same reset to a larger group of global image variables. Each block calls GenEmptyObj
/// and passes the result to one setter, so each global ends up holding its own empty object.
/// </summary>
public void C3_GenEmptyObj ()
{

  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  // The ImaCu group is cleared first, from ImaCu_1x1 through ImaCu_31x1, then the first two
  // ImaLine slots, ImaLine_1x1 and ImaLine_31x1.
  ExpSetGlobalVar_ImaCu_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaCu_2x2(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaCu_1x17(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaCu_1x39(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaCu_2x39(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaCu_31x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaLine_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaLine_31x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  // The ImaBai slots follow; each name gets a distinct empty object.
  ExpSetGlobalVar_ImaBai_1x201(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaBai_201x201(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaBai_401x401(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  // The ImaXu slots are next; ImaXu_51x1 and ImaXu_51x1F are separate globals, each set in its own
  // block.
  ExpSetGlobalVar_ImaXu_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_1x45(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_45x45(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_201x201(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_51x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_51x1F(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaXu_63x63(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  // ImaLine_11x1 is set here, apart from the other ImaLine slots above, and ImaLi4_1x1 follows.
  ExpSetGlobalVar_ImaLine_11x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaLi4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  // The remaining ImaRed slots are set one per block through ImaRedClip4_1x1.
  ExpSetGlobalVar_ImaRedLinH4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedMeaH4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedLinV4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedMeaV4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedV4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedOV4_1x1(ExpTmpOutVar_0);
  }
  {
  HalconDotNet.HObject ExpTmpOutVar_0;
  HalconDotNet.HOperatorSet.GenEmptyObj(out ExpTmpOutVar_0);
  ExpSetGlobalVar_ImaRedClip4_1x1(ExpTmpOutVar_0);
  }
  // By this point all 27 globals named in this method hold empty objects.
  return;
}
}
