/*
 * Validates a recipe of defect categories and their operator flows, compiles it, and records which
 * initial images the flows load. Excute gathers every problem into one StringBuilder in three
 * stages: duplicate names across defects and flows, then per-flow checks, then errors from
 * compiling the CodeDom unit built from the recipe. The per-flow checks look for empty steps,
 * unset or unknown parameter values, and a missing result step. Any collected text is logged and
 * thrown as a single exception; otherwise each InitImages name gets a 0/1 usage flag that is
 * passed back to the recipe. The flow helpers flatten each flow's nested If tree into a list
 * sorted by Sort. Parameter names are resolved against earlier outputs and the InitImages,
 * InitRegions and InitMeans lists, so those lists need values before Excute runs on a recipe with
 * flows.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using JALRAVIO.Entity.Vison;
using JALRAVIO.Entity.Vison.Enum;
using JALRAVIO.Tools;
using JALRAVIO.Entity.Vison.Operator;

namespace JALRAVIO.Compiler
{
    /// <summary>
    /// Holds the recipe passed to the constructor and three name lists that the parameter checks
    /// treat as sources already available before any operator runs.
    /// </summary>
    public class CompilerMain
    {
        #region 属性

        /// <summary>
        /// Recipe whose Defects are validated, compiled and finally given the image usage flags; it
        /// is set only by the constructor.
        /// </summary>
        private JALRAVIO.Entity.Vison.VOperatorRecipe OperatorRecipe { get; set; }
        /// <summary>
        /// 初始化图像名称
        /// </summary>
        public List<string> InitImages { get; set; }
        /// <summary>
        /// 初始化区域名称
        /// </summary>
        public List<string> InitRegions { get; set; }
        /// <summary>
        /// 初始化参数名称
        /// </summary>
        public List<string> InitMeans { get; set; }

        #endregion

        #region ctor

        public CompilerMain(JALRAVIO.Entity.Vison.VOperatorRecipe recipe) 
        {
            OperatorRecipe = recipe;
        }

        #endregion

        #region Excute
        /// <summary>
        /// 执行编译
        /// </summary>
        public void Excute()
        {
            //1.检查根目录
            //检查缺陷和流程类名是否重复
            StringBuilder sb = new StringBuilder();
            // Name checks run first, so duplicate-name messages come before any flow messages in
            // the combined error text.
            ExcuteCheckNames(sb, OperatorRecipe.Defects);

            //2.检查缺陷
            ExcuteDefects(sb,OperatorRecipe.Defects);

            //3.编译图像使用状态
            CodeCompileUnit unit = CompilerHelp.GetCompileUnit(OperatorRecipe);
            // Compiler errors for the generated unit are appended after the validation messages,
            // so one exception can report validation and compile problems together.
            CompilerErrorCollection errors = CompilerHelp.DomProvider(unit);
            foreach (var error in errors)
            {
                sb.AppendLine(error.ToString());
            }
            // Any text at all, whether from validation or compilation, stops here, so the usage
            // flags below are set only for a recipe with no reported problems.
            if (sb.Length > 0)
            {
                LogHelper.Helper.WriteLog(sb.ToString());
                throw new Exception(sb.ToString());
            }

            //4.将当前选项设置为已选
            List<int> flags = GetImagesFlag(OperatorRecipe.Defects);
            // The flags list has one entry per InitImages name, in the same order, or is null when
            // there are no defects or no InitImages.
            OperatorRecipe.GetImagesUsed(flags);
        }

        #region CheckNames

        /// <summary>
        /// Puts every defect first and then every defect's flows into one list, and compares each
        /// item with each earlier item so every unordered pair is checked once; for example, 2
        /// defects with 1 flow each give 4 items and 6 comparisons.
        /// </summary>
        private void ExcuteCheckNames(StringBuilder sb, List<VOperatorDefect> Defects)
        {
            if (Defects == null) return;
            List<object> objs = new List<object>();
            objs.AddRange(Defects);
            //将大类和小类名称统一检查
            foreach (var d in Defects)
            {
                if (d.Flows != null)
                {
                    objs.AddRange(d.Flows);
                }
            }
            for (int i = 0; i < objs.Count; i++)
            {
                for (int k = i - 1; k >= 0; k--)
                {
                    string msg = CheckName(objs[i], objs[k], Defects);
                    if (!string.IsNullOrEmpty(msg))
                    {
                        sb.AppendLine(msg);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a duplicate-name message or an empty string. Because all defects precede all
        /// flows in the list, a defect in obj1 is only ever paired with an earlier defect, so the
        /// three branches cover defect/defect, flow/defect and flow/flow.
        /// </summary>
        private string CheckName(object obj1,object obj2, List<VOperatorDefect> Defects)
        {
            string msg = "";
            //两个大类互相验证名称
            if (obj1 is VOperatorDefect)
            {
                VOperatorDefect defect1 = obj1 as VOperatorDefect;
                if (obj2 is VOperatorDefect)
                {
                    VOperatorDefect defect2 = obj2 as VOperatorDefect;
                    if (defect1.Name == defect2.Name)
                    {
                        string type1 = "", type2 = "";
                        // Type may carry a prefix before a colon, and the part after the first
                        // colon is shown: "A:B" gives "B", while a plain "B" stays "B".
                        var types1 = defect1.Type.Split(':');
                        if (types1.Length > 1)
                            type1 = types1[1];
                        else
                            type1 = types1[0];
                        var types2 = defect2.Type.Split(':');
                        if (types2.Length > 1)
                            type2 = types2[1];
                        else
                            type2 = types2[0];
                        // Identical category text yields the message naming one category;
                        // different text yields the message naming both categories.
                        if (type1.Equals(type2))
                        {
                            msg = string.Format("缺陷大类\"{0}\"下的\"{1}\"名称重复", type1, defect1.Name);
                        }
                        else
                        {
                            msg = string.Format("缺陷大类\"{0}\"和缺陷大类\"{1}\"下的\"{2}\"名称重复", type1, type2, defect1.Name);
                        }
                    }
                }
            }
            else if (obj1 is VOperatorFlow)
            {
                VOperatorFlow flow1 = obj1 as VOperatorFlow;
                if (obj2 is VOperatorDefect)
                {
                    VOperatorDefect defect2 = obj2 as VOperatorDefect;
                    if (flow1.Name == defect2.Name)
                    {
                        // The flow's own parent defect supplies the flow's category and its name
                        // in the message, while defect2 is the defect whose name collides.
                        VOperatorDefect defect1 = GetParentDefect(flow1, Defects);
                        string type1 = "", type2 = "";
                        var types1 = defect1.Type.Split(':');
                        if (types1.Length > 1)
                            type1 = types1[1];
                        else
                            type1 = types1[0];
                        var types2 = defect2.Type.Split(':');
                        if (types2.Length > 1)
                            type2 = types2[1];
                        else
                            type2 = types2[0];
                        if (type1.Equals(type2))
                        {
                            msg = string.Format("缺陷大类\"{0}\"下的缺陷\"{1}\\{2}\"与缺陷类型\"{3}\"名称重复", type1, defect1.Name, flow1.Name, defect2.Name);
                        }
                        else
                        {
                            msg = string.Format("缺陷大类\"{0}\"下的缺陷\"{1}\\{2}\"与缺陷大类\"{3}\"下的缺陷类型\"{4}\"名称重复", type1, defect1.Name, flow1.Name, type2, defect2.Name);
                        }
                    }
                }
                else if (obj2 is VOperatorFlow)
                {
                    VOperatorFlow flow2 = obj2 as VOperatorFlow;
                    if (flow1.Name == flow2.Name)
                    {
                        // Both flows are traced to their parent defects, and each parent's
                        // category is cut from its Type in the same way as above.
                        VOperatorDefect defect1 = GetParentDefect(flow1, Defects);
                        string type1 = "", type2 = "";
                        var types1 = defect1?.Type.Split(':');
                        if (types1?.Length > 1)
                            type1 = types1[1];
                        else
                            type1 = types1[0];
                        VOperatorDefect defect2 = GetParentDefect(flow2, Defects);
                        var types2 = defect2.Type.Split(':');

                        if (types2.Length > 1)
                            type2 = types2[1];
                        else
                            type2 = types2[0];

                        if (type1.Equals(type2))
                        {
                            // When both flows sit under the same parent defect, the message names
                            // that defect once; otherwise both defect/flow paths are named.
                            if (defect1 == defect2)
                            {
                                msg = string.Format("缺陷类型\"{0}\\{1}\"下的缺陷\"{2}\"名称重复", type1, defect1.Name, flow1.Name);
                            }
                            else
                            {
                                msg = string.Format("缺陷大类\"{0}\"下的缺陷\"{1}\\{2}\"和\"{3}\\{4}\"名称重复", type1, defect1.Name, flow1.Name, defect2.Name, flow2.Name);
                            }
                        }
                        else
                        {
                            msg = string.Format("缺陷大类\"{0}\"下的缺陷{1}\\{2}和大类\"{3}\"下缺陷类型{4}名称重复", type1, defect1.Name, flow1.Name, type2, defect2.Name);
                        }
                    }
                }
            }
            return msg;
        }

        /// <summary>
        /// Returns the first defect whose Flows list contains the given flow, or null when no
        /// defect holds it or Defects is null; the match uses the flow's Equals through
        /// List.Contains.
        /// </summary>
        private VOperatorDefect GetParentDefect(VOperatorFlow flow, List<VOperatorDefect> Defects)
        {
            if (Defects != null)
            {
                foreach (var d in Defects)
                {
                    if (d.Flows != null && d.Flows.Contains(flow))
                    {
                        return d;
                    }
                }
            }
            return null;
        }

        #endregion
        #region Defects
        /// <summary>
        /// 验证缺陷
        /// </summary>
        /// <param name="sb"></param>
        /// <param name="Defects"></param>
        private void ExcuteDefects(StringBuilder sb, List<VOperatorDefect> Defects)
        {
            if (Defects != null)
            {
                foreach (VOperatorDefect defect in Defects)
                {
                    // A defect without Flows is skipped; Excute loops over the list without a
                    // null check.
                    if (defect.Flows == null) continue;
                    string ss = Excute(defect.Flows);
                    if (ss.Length > 0)
                    {
                        sb.AppendLine(ss);
                    }
                }
            }
        }
        /// <summary>
        /// 验证缺陷流程
        /// </summary>
        /// <param name="flows"></param>
        /// <returns></returns>
        private string Excute(List<VOperatorFlow> flows)
        {
            // Collects messages for all flows of one defect: each flow is checked for empty steps,
            // then each ordered operator's inputs and outputs, then for a ResultProcess operator.
            StringBuilder sb = new StringBuilder();
            foreach (var f in flows)
            {
                //1.检查是否空
                if (f.Steps == null || f.Steps.Count == 0)
                {
                    string msg = string.Format("缺陷{0}流程为空", f.Name);
                    sb.AppendLine(msg);
                    continue;
                }

                //2.检查头尾
                var orderedEntities = GetOrderedFlowEntities(f);
                // A flow whose first step is not an If operator yields no ordered list, and it
                // skips every further check, including the result-process check.
                if (orderedEntities == null) continue;
                foreach (var entity in orderedEntities)
                {
                    // The operator's display label is used only to build the messages.
                    string eName = EnumHelp<EOperatorType>.GetLabelContentByEnum(entity.OperatorType);
                    //获取参数名称
                    Dictionary<string, List<string>> dicPreParamNames = GetPreSourceNameDic(f, entity);

                    // Every parameter whose direction is not Out counts as an input, and messages
                    // number an input by its 1-based position among inputs only.
                    List<ParamEntity> inputParams = entity.Params.Where(p => p.Direction != System.CodeDom.FieldDirection.Out).ToList();
                    foreach (var input in inputParams)
                    {
                        if (input.Value == null || string.IsNullOrEmpty(input.Value.ToString()))
                        {
                            string msg = string.Format("缺陷流程\"{0}\"的算子\"{1}\"(序号{2})输入参数{3}未设置值", f.Name, eName, entity.Sort, inputParams.IndexOf(input) + 1);
                            sb.AppendLine(msg);
                        }
                        else
                        {
                            // Candidates are earlier outputs of the input's type plus the initial
                            // name lists; when the candidate list is empty, the value is not
                            // checked further.
                            List<string> preSourceNamelist = GetPreSourceNamesByType(dicPreParamNames, f, input);
                            if (preSourceNamelist.Count > 0)
                            {

                                string pNameOrValue = input.Value.ToString();

                                //是表达式，预计算处理
                                if (input.Type == EnumHelp<ParamType>.GetName(ParamType.Calculate) 
                                    || input.Type == EnumHelp<ParamType>.GetName(ParamType.AnyOne)
                                    || input.Type == EnumHelp<ParamType>.GetName(ParamType.NumberOrString))
                                {
                                    //过滤表达式，去除括号、逻辑符号结尾
                                    string replaceResult = Regex.Replace(Replace(pNameOrValue), "[\\(\\)\\+\\-\\*\\/\\>\\<]{1,}", "`");
                                    string[] pNames = replaceResult.Split('`');

                                    //检验参数名称结尾出现英文，说明参数名称不符合规范或不存在
                                    for (int i = 0; i < pNames.Length; i++)
                                    {
                                        string name = pNames[i];
                                        // Only pieces that contain a Latin letter are treated as
                                        // names, so numbers such as "2" pass, and a named piece
                                        // must equal one candidate exactly.
                                        if (Regex.IsMatch(name, "[A-Za-z]"))
                                        {
                                            //如果参数名称不存在于预设参数列表中，则抛出异常，提示参数名称不存在
                                            if (!preSourceNamelist.Contains(name))
                                            {
                                                string msg = string.Format("缺陷流程\"{0}\"的算子\"{1}\"(序号{2})输入参数{3}不存在", f.Name, eName, entity.Sort, inputParams.IndexOf(input) + 1);
                                                sb.AppendLine(msg);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // For LoadImage, the first two input values joined by an
                                    // underscore must be a name in InitImages; for example, "cam1"
                                    // and "3" give "cam1_3". The first input is skipped, so the
                                    // check runs once for each later input.
                                    if (entity.OperatorType == EOperatorType.LoadImage)
                                    {
                                        if (inputParams.IndexOf(input) == 0)
                                        {
                                            continue;
                                        }
                                        //加载图片时，需要验证图片是否存在于预设图片列表中，加载区域时，需要验证区域是否存在于预设区域列表中
                                        //确保传来的图片一定被使用过，没有多余图片
                                        string name = inputParams[0].Value?.ToString() + "_" + inputParams[1].Value?.ToString();
                                        if (!this.InitImages.Contains(name))
                                        {
                                            string msg = string.Format("缺陷流程\"{0}\"的算子\"{1}\"(序号{2})输入参数（图片名称）不存在", f.Name, eName, entity.Sort, inputParams.IndexOf(input) + 1);
                                            sb.AppendLine(msg);
                                        }
                                    }
                                    else
                                    {
                                        // Other operators check only Image or Region inputs
                                        // directly against the candidate names; inputs of other
                                        // types are not checked in this branch.
                                        if (input.Type == EnumHelp<ParamType>.GetName(ParamType.Image) || input.Type == EnumHelp<ParamType>.GetName(ParamType.Region))
                                        {
                                            if (!preSourceNamelist.Contains(input.Value.ToString()))
                                            {
                                                //预设参数列表中不存在传入的图片或区域时
                                                string msg = string.Format("缺陷流程\"{0}\"的算子\"{1}\"(序号{2})输入参数{3}不存在", f.Name, eName, entity.Sort, inputParams.IndexOf(input) + 1);
                                                sb.AppendLine(msg);
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                    // Each Out parameter must have a value, because later operators can only refer
                    // to outputs by that value.
                    List<ParamEntity> outputParams = entity.Params.Where(p => p.Direction == System.CodeDom.FieldDirection.Out).ToList();
                    foreach (var output in outputParams)
                    {
                        if (output.Value == null || string.IsNullOrEmpty(output.Value.ToString()))
                        {
                            string msg = string.Format("缺陷流程\"{0}\"的算子\"{1}\"(序号{2})输出参数{3}未设置值", f.Name, eName, entity.Sort, outputParams.IndexOf(output) + 1);
                            sb.AppendLine(msg);
                        }
                    }
                }
                //3.检查是否有结果处理
                VOperatorEntity cor = orderedEntities.Where(item => item.OperatorType == EOperatorType.ResultProcess).FirstOrDefault();
                if (cor == null)
                {
                    string msg = string.Format("缺陷流程{0}未设置结果数据", f.Name);
                    sb.AppendLine(msg);
                    continue;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// 获取指定算子之前的参数列表
        /// </summary>
        /// <param name="flow"></param>
        /// <param name="entity"></param>
        ///return key1:image,list:image_min,image_max
        ///key2:region,list:Region_min,Region_max
        private Dictionary<string, List<string>> GetPreSourceNameDic(VOperatorFlow flow, VOperatorEntity entity)
        {
            // Groups the output values of all operators sorted before entity by parameter Type;
            // for example, two earlier Image outputs "img1" and "img2" give the entry Image:
            // [img1, img2].
            if (flow == null || entity == null) return null;
            if (flow.Steps == null) return null;
            Dictionary<string, List<string>> dic = new Dictionary<string, List<string>>();
            var ordered = GetOrderedFlowEntities(flow);
            // The entity is located in a freshly built ordered list by equality; if it is not
            // found, the bound is -1 and the dictionary stays empty.
            for (int i = 0; i < ordered.IndexOf(entity); i++)
            {
                VOperatorEntity item = ordered[i];
                var outputParams = item.Params.Where(p => p.Direction == System.CodeDom.FieldDirection.Out);
                foreach (var op in outputParams)
                {
                    if (!dic.Keys.Contains(op.Type))
                    {
                        dic.Add(op.Type, new List<string>());
                    }
                    // A null output value is stored as a null entry under its type.
                    dic[op.Type].Add(op.Value?.ToString());
                }
            }
            return dic;
        }
        /// <summary>
        /// 获取当前参数可用的输出值
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="flow"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private List<string> GetPreSourceNamesByType(Dictionary<string, List<string>> dic, VOperatorFlow flow, ParamEntity param)
        {
            // Starts with earlier outputs of exactly the parameter's type, and expression-like
            // types also accept earlier Value outputs. Image parameters then add InitImages,
            // Region parameters add InitRegions, and all other types add InitMeans plus the flow's
            // CustomParams keys, so the list may hold repeated names.
            List<string> lstParamNames = new List<string>();
            if (dic.Keys.Contains(param.Type))
            {
                lstParamNames.AddRange(dic[param.Type]);
            }
            if(param.Type == EnumHelp<ParamType>.GetName(ParamType.Calculate)
                || param.Type == EnumHelp<ParamType>.GetName(ParamType.AnyOne)
                || param.Type == EnumHelp<ParamType>.GetName(ParamType.NumberOrString))
            {
                if (dic.Keys.Contains(EnumHelp<ParamType>.GetName(ParamType.Value)))
                {
                    lstParamNames.AddRange(dic[EnumHelp<ParamType>.GetName(ParamType.Value)]);
                }
            }
            if (param.Type == EnumHelp<ParamType>.GetName(ParamType.Image))
            {
                lstParamNames.AddRange(InitImages);
            }
            else if (param.Type == EnumHelp<ParamType>.GetName(ParamType.Region))
            {
                lstParamNames.AddRange(InitRegions);
            }
            else 
            {
                lstParamNames.AddRange(InitMeans);
                //缺陷中图像和区域使用的参数
                if (flow.CustomParams != null)
                {
                    lstParamNames.AddRange(flow.CustomParams.Keys);
                }
            }
            return lstParamNames;
        }
        #endregion
        /// <summary>
        /// 检验是否使用图像并返回使用图像标志
        /// </summary>
        /// <returns></returns>
        private List<int> GetImagesFlag(List<VOperatorDefect> defects)
        {
            // Collects the image name of every LoadImage operator in every flow, built from its
            // first two parameters as in the LoadImage check. Each InitImages entry is then marked
            // 1 if some flow loads it and 0 otherwise; for example, InitImages [a_1, b_2] with
            // only a_1 loaded gives [1, 0].
            if (defects == null || this.InitImages == null) return null;

            List<string> lst = new List<string>();
            foreach (VOperatorDefect item in defects)
            {
                if (item.Flows != null)
                {
                    foreach (VOperatorFlow flow in item.Flows)
                    {
                        List<VOperatorEntity> entities = GetOrderedFlowEntities(flow);
                        if (entities != null)
                        {
                            foreach (VOperatorEntity entity in entities)
                            {
                                if (entity.OperatorType == EOperatorType.LoadImage)
                                {
                                    string name =entity.Params[0].Value?.ToString() + "_" + entity.Params[1].Value?.ToString();
                                    lst.Add(name);
                                }
                            }
                        }
                    }
                }
            }
            List<int> flags = new List<int>();
            foreach (string s in this.InitImages)
            {
                if (lst.Contains(s))
                {
                    flags.Add(1);
                }
                else
                {
                    flags.Add(0);
                }
            }
            return flags;
        }


        #region 生成顺序flow流程并按顺序排列
        /// <summary>
        /// 获取按照顺序的Flow列表
        /// </summary>
        /// <param name="flow"></param>
        /// <returns></returns>
        private List<VOperatorEntity> GetOrderedFlowEntities(VOperatorFlow flow)
        {
            // A flow with no steps, or whose first step is not an If, yields null and is treated
            // as having no operators by every caller.
            if (flow == null) return null;
            if (flow.Steps == null || flow.Steps.Count == 0) return null;
            VOperatorIF rootIF = flow.Steps[0] as VOperatorIF;

            // The root If's True branch is followed through leading nested Ifs to the innermost
            // list, which is then flattened.
            var lst = LoopGetEntities(LoopLastStartEntityIF(rootIF));
            if (lst != null)
            {
                // Sort alone decides the final order, and items with equal Sort keep their
                // flattened order because OrderBy is stable.
                lst = lst.OrderBy(e => e.Sort).ToList();
            }
            return lst;
        }

        /// <summary>
        /// Descends while the first item of a True list is an If and returns that innermost True
        /// list, so the Ifs passed through are not in the result; an If with an empty True list
        /// returns that empty list.
        /// </summary>
        private List<VOperatorEntity> LoopLastStartEntityIF(VOperatorIF rootIF)
        {
            if (rootIF == null || rootIF.OperatorType != EOperatorType.If)
            {
                return null;
            }
            else
            {
                if (rootIF.True.Count == 0)
                {
                    return rootIF.True;
                }
                else if (rootIF.True[0] is VOperatorIF)
                {
                    return LoopLastStartEntityIF(rootIF.True[0] as VOperatorIF);
                }
                else
                {
                    return rootIF.True;
                }
            }
        }

        /// <summary>
        /// Depth-first flatten: each entity is added before its children. An If adds its True
        /// branch, and a NoPass adds its True branch and then its False branch. Both are reached
        /// through a cast to VOperatorIF.
        /// </summary>
        private List<VOperatorEntity> LoopGetEntities(List<VOperatorEntity> entities)
        {
            if (entities == null)
                return null;
            List<VOperatorEntity> lst = new List<VOperatorEntity>();
            foreach (VOperatorEntity entity in entities)
            {
                lst.Add(entity);
                if (entity.OperatorType == EOperatorType.If)
                {
                    List<VOperatorEntity> lst2 = LoopGetEntities((entity as VOperatorIF).True);
                    if (lst2 != null)
                    {
                        lst.AddRange(lst2);
                    }
                }
                else if (entity.OperatorType == EOperatorType.NoPass)
                {
                    List<VOperatorEntity> lst2 = LoopGetEntities((entity as VOperatorIF).True);
                    if (lst2 != null)
                    {
                        lst.AddRange(lst2);
                    }
                    lst2 = LoopGetEntities((entity as VOperatorIF).False);
                    if (lst2 != null)
                    {
                        lst.AddRange(lst2);
                    }
                }
            }
            return lst;
        }
       
        #endregion

        /// <summary>
        /// 替换表达式的max和min
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private string Replace(string text)
        {
            // Rewrites each two-argument Max(a,b) as (a>b) and Min(a,b) as (a<b), then recurses on
            // the new text. For example, "Max(Min(a,b),c)" becomes "Max((a<b),c)" in the first
            // pass and "((a<b)>c)" in the second.
            if (string.IsNullOrEmpty(text)) return "";
            Dictionary<int, string> dic = new Dictionary<int, string>();
            Dictionary<int, int> dicFuc = new Dictionary<int, int>();
            if (text.Contains("Max(") || text.Contains("Min("))
            {
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '(')
                    {
                        if (i >= 3)
                        {
                            // The three characters before a '(' decide whether it opens a Max/Min
                            // call; both kinds are tagged with the same marker, and the function
                            // name is read again later from the text.
                            string s = text.Substring(i - 3, 3);
                            if (s == "Max" || s == "Min")
                            {
                                dic.Add(i, "Max(");
                            }
                            else
                            {
                                dic.Add(i, "(");
                            }
                        }
                        else
                        {
                            dic.Add(i, "(");
                        }
                    }
                    else if (text[i] == ')')
                    {
                        // A ')' with no recorded open bracket ends the scan, and any call spans
                        // found so far are still used.
                        if (dic.Count == 0)
                        {
                            break;
                        }
                        // The most recently recorded open bracket is paired with this ')'; only
                        // pairs that open a Max/Min call are kept in dicFuc, keyed by the '('
                        // position with the ')' position as value.
                        var lst = dic.LastOrDefault();
                        if (lst.Value == "Max(" || lst.Value == "Min(")
                        {
                            dicFuc.Add(lst.Key, i);
                        }
                        dic.Remove(lst.Key);
                    }
                }
            }
            if (dicFuc.Count == 0)
                return text;

            // Spans are measured on the unchanged copy str, while each rewrite replaces the whole
            // call text, such as "Min(a,b)", everywhere it occurs in text.
            string str = text;
            foreach (var key in dicFuc)
            {
                var fuc = str.Substring(key.Key, key.Value - key.Key + 1);
                // A call whose span still holds another Max or Min is left unchanged in this pass
                // and is handled by the next recursive pass.
                if (fuc.Contains("Max") || fuc.Contains("Min"))
                {

                }
                else
                {
                    var fuc1 = str.Substring(key.Key - 3, key.Value - key.Key + 4);
                    var result = fuc1.Substring(4, fuc1.Length - 5);
                    // The part between the call's brackets must split on commas into exactly two
                    // operands before the call is rewritten.
                    string[] tps = result.Split(',');
                    if (tps.Length != 2)
                        break;
                    if (fuc1.Substring(0, 3) == "Max")
                    {
                        var newvalue = fuc1.Replace("Max", "").Replace(",", ">");
                        text = text.Replace(fuc1, newvalue);
                    }
                    else if (fuc1.Substring(0, 3) == "Min")
                    {
                        var newvalue = fuc1.Replace("Min", "").Replace(",", "<");
                        text = text.Replace(fuc1, newvalue);
                    }
                }
            }
            // Recursion ends when a pass finds no "Max(" or "Min(" text, or rewrites no call,
            // because the text is then returned unchanged.
            return Replace(text);
        }

        #endregion     
    }
}
