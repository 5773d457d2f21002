/*
 * Turns a recipe object model into CodeDom source and compiles it into a recipe DLL.
 * GetCompileUnit builds a class Recipe that holds nested DefectN classes, which in turn hold
 * nested FlowK classes. Each generated constructor replays scalar property values and adds
 * instances of the nested classes to the Defects or Flows collections. Each flow class gets copied
 * properties, working dictionaries, custom parameter fields and an Excute method; CodeStep and
 * GetExpression build that method from operator steps, and ReplaceVar rewrites expression text.
 * DomProvider reads the static RecipeName that GetCompileUnit sets, so GetCompileUnit must run
 * before DomProvider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Reflection;
using JALRAVIO.Entity;
using JALRAVIO.Entity.Vison.Enum;
using JALRAVIO.Entity.Vison;
using JALRAVIO.Entity.Vison.Operator;
using JALRAVIO.Tools;

using System.CodeDom;
using System.CodeDom.Compiler;
using System.IO;

namespace JALRAVIO.Compiler
{
    public class CompilerHelp
    {
        /// <summary>
        /// Shared static state: it holds the name of the recipe most recently passed to
        /// GetCompileUnit, and DomProvider uses it to build the output and source paths.
        /// </summary>
        private static string RecipeName = "";

        /// <summary>
        /// 获取编译单元
        /// </summary>
        public static CodeCompileUnit GetCompileUnit(VOperatorRecipe recipe)
        {
            // Stored first so that a later DomProvider call writes under Recipe/CellType/<recipe
            // name>/.
            RecipeName = recipe.Name;
            //编译命名空间
            var compileUnit = new CodeCompileUnit();
            var nameSpace = new CodeNamespace("VI.Recipe");//此空间名不能变
            // These imports let the generated code name HObject, HTuple, Dictionary and the recipe
            // base classes without qualifying them.
            nameSpace.Imports.Add(new CodeNamespaceImport("HalconDotNet"));
            nameSpace.Imports.Add(new CodeNamespaceImport("System.Collections.Generic"));
            nameSpace.Imports.Add(new CodeNamespaceImport("System"));
            nameSpace.Imports.Add(new CodeNamespaceImport("JALRAVIO.Entity.Recipe"));

            //编译类
            var recipeClass = new CodeTypeDeclaration("Recipe") { IsClass = true };
            // The base classes RecipeBase, DefectBase and FlowBase resolve through the import of
            // JALRAVIO.Entity.Recipe and the referenced assemblies that DomProvider adds.
            recipeClass.BaseTypes.Add("RecipeBase");
            recipeClass.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            // Every generated class (recipe, defect and flow) gets the Serializable attribute.
            recipeClass.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));

            //构造方法
            var recipeCon = new CodeConstructor() { Attributes = MemberAttributes.Public };
            // The constructor is added to the class before it is filled; statements appended later
            // still appear, because the class holds this same CodeConstructor object.
            recipeClass.Members.Add(recipeCon);

            // The generated constructor's statements run in this order: scalar property
            // assignments, then VisonDefParam additions, then one Defects.Add call per defect.
            SetObjPropertyValue(recipe, recipeCon);

            if (recipe.VisonDefParam != null)
            {
                foreach (var item in recipe.VisonDefParam)
                {
                    string code = "Label=\"" + item.Label.Value + "\"";

                    code += string.Format(",Value=\"{0}\"", item.ToDouble);

                    // The type comes from GetType().FullName at generation time, so the generated
                    // code creates the same runtime subclass. That type must be reachable from the
                    // referenced assemblies.
                    string state = "new " + item.GetType().FullName + "(){" + code + "}";
                    var add = new CodeMethodInvokeExpression(
                    new CodeSnippetExpression("VisonDefParam"), "Add", new CodeExpression[] { new CodeSnippetExpression(state) });
                    recipeCon.Statements.Add(add);
                }
            }

            // The counter names classes Defect1, Defect2, … in the order of recipe.Defects; the
            // names depend on position, not on defect data.
            var no = 1;
            //检测对象
            foreach (VOperatorDefect defect in recipe.Defects)
            {
                //检测对象类
                var defectClass = new CodeTypeDeclaration(string.Format("Defect{0}", no++)) { IsClass = true };
                defectClass.BaseTypes.Add("DefectBase");

                //构造方法
                CodeConstructor defectCon = new CodeConstructor();
                defectCon.Attributes = MemberAttributes.Public;

                defectClass.Members.Add(defectCon);
                defectClass.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));

                // The defect's scalar property assignments come before its Flows.Add calls in the
                // generated constructor.
                SetObjPropertyValue(defect, defectCon);
                // A null Flows list is treated as empty, so the defect class then gets no flow
                // members and no Flows.Add calls.
                foreach (var item in defect.Flows ?? new List<VOperatorFlow>())
                {
                    // Each flow becomes a class nested in the defect class, and the constructor
                    // adds a new instance of it. The generated Flows collection therefore follows
                    // the order of defect.Flows.
                    var codeItem = GetMemberType(item);
                    defectClass.Members.Add(codeItem);

                    CodeMethodInvokeExpression add = new CodeMethodInvokeExpression(
                    new CodeSnippetExpression("Flows"), "Add", new CodeExpression[] { new CodeObjectCreateExpression(codeItem.Name) });
                    defectCon.Statements.Add(add);
                }

                // The defect class is nested inside Recipe, so the Recipe constructor's new
                // DefectN() refers to the nested type.
                recipeClass.Members.Add(defectClass);

                CodeMethodInvokeExpression defect_add = new CodeMethodInvokeExpression(
                new CodeSnippetExpression("Defects"), "Add", new CodeExpression[] { new CodeObjectCreateExpression(defectClass.Name) });
                recipeCon.Statements.Add(defect_add);

            }

            // The namespace is added to the unit only after all nested types are built.
            nameSpace.Types.Add(recipeClass);
            compileUnit.Namespaces.Add(nameSpace);

            return compileUnit;
        }

        /// <summary>
        /// Walks the object's public properties by reflection and emits "Name = value;" into the
        /// constructor for primitive, string, enum and non-null Version properties. For example, an
        /// int property Count with value 3 gives Count = 3;. Properties of other types produce no
        /// statement. The bare name must match a member reachable from the generated class.
        /// </summary>
        private static void SetObjPropertyValue(object defect, CodeConstructor code)
        {
            foreach (PropertyInfo info in defect.GetType().GetProperties())
            {
                CodeExpression var = null;
                CodeExpression val = null;

                var = new CodeSnippetExpression(info.Name);
                if (info.PropertyType.IsPrimitive | info.PropertyType == typeof(string))
                {
                    // A null string value becomes a null literal, so the generated constructor
                    // assigns null.
                    val = new CodePrimitiveExpression(info.GetValue(defect));
                }
                else if (info.PropertyType.IsEnum)
                {
                    // Enums are emitted as the type's full name followed by the member name, e.g.
                    // Ns.EKind.Fast, rather than as a number.
                    val = new CodeSnippetExpression(info.PropertyType.FullName + "." + info.GetValue(defect).ToString());
                }
                else if (info.PropertyType == typeof(Version))
                {
                    object o = info.GetValue(defect);
                    if (o != null)
                    {
                        // A Version is emitted as a string literal of its ToString text, not as a
                        // constructed Version object.
                        val = new CodePrimitiveExpression(info.GetValue(defect).ToString());
                    }
                }
                // When no value expression was set (unsupported type or null Version), the
                // property is skipped.
                if (val != null)
                {
                    CodeAssignStatement st = new CodeAssignStatement(var, val);
                    code.Statements.Add(st);
                }
            }
        }

        /// <summary>
        /// 获取对象属性的设置函数
        /// </summary>
        private static void GetObjProperty(object defect, CodeTypeDeclaration codeDefect)
        {
            // Freezes the flow's current primitive, string and enum property values into the
            // generated class, each as a private field with that value as its initializer plus a
            // get-only property that returns it. Unlike SetObjPropertyValue, Version properties
            // are not copied.
            foreach (PropertyInfo info in defect.GetType().GetProperties())
            {
                CodeMemberField field = new CodeMemberField(info.PropertyType, " _" + info.Name) { Attributes = MemberAttributes.Private };
                CodeMemberProperty property = new CodeMemberProperty() { Attributes = MemberAttributes.Public | MemberAttributes.Final };
                property.Type = new CodeTypeReference(info.PropertyType);
                property.Name = info.Name;
                property.HasGet = true;
                property.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), " _" + info.Name)));

                if (info.PropertyType.IsPrimitive | info.PropertyType == typeof(string))
                {
                    field.InitExpression = new CodePrimitiveExpression(info.GetValue(defect));
                }
                else if (info.PropertyType.IsEnum)
                {
                    field.InitExpression = new CodeSnippetExpression(info.PropertyType.FullName + "." + info.GetValue(defect).ToString());
                }
                // A field and property are built for every property, but they are added only when
                // an initializer was set, so other property types leave no trace in the generated
                // class.
                if (field.InitExpression != null)
                {
                    codeDefect.Members.Add(field);
                    codeDefect.Members.Add(property);
                }
            }
        }

        /// <summary>
        /// 创建属性
        /// </summary>
        private static void CreateProperty(Type type, string name, object defValue, CodeTypeDeclaration codeType)
        {
            // Adds a private field and a public get/set property of the given type. A non-null
            // defValue becomes the initializer: a literal for primitives and strings, or
            // FullName.Member for enums. For example, ImageZoom with defValue 1 gives a double
            // field initialized to 1.
            CodeMemberField field = new CodeMemberField(type, " _" + name) { Attributes = MemberAttributes.Private };

            CodeMemberProperty property = new CodeMemberProperty() { Attributes = MemberAttributes.Public | MemberAttributes.Final };
            property.Type = new CodeTypeReference(type);
            property.Name = name;
            property.HasGet = true;
            property.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), " _" + name)));
            property.HasSet = true;
            property.SetStatements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), " _" + name), new CodeSnippetExpression("value")));
            if (defValue != null)
            {
                if (type.IsPrimitive | type == typeof(string))
                {
                    field.InitExpression = new CodePrimitiveExpression(defValue);
                }
                else if (type.IsEnum)
                {
                    field.InitExpression = new CodeSnippetExpression(type.FullName + "." + defValue);
                }
            }
            // The text "default" overrides any initializer with a parameterless constructor call
            // new T().
            if (object.Equals(defValue, "default"))
            {
                field.InitExpression = new CodeObjectCreateExpression(type, new CodeExpression[0]);
            }
            codeType.Members.Add(field);
            codeType.Members.Add(property);
        }

        private static void CreateProperty(string type, string name, object defValue, CodeTypeDeclaration codeType)
        {
            // Same as the overload above, but the type is given as C# text, so generic types such
            // as Dictionary<string, HTuple> can be named. A non-null defValue is inserted as raw
            // code. Every caller here passes null, so these fields start as null.
            CodeMemberField field = new CodeMemberField(type, " _" + name) { Attributes = MemberAttributes.Private };

            CodeMemberProperty property = new CodeMemberProperty() { Attributes = MemberAttributes.Public | MemberAttributes.Final };
            property.Type = new CodeTypeReference(type);
            property.Name = name;
            property.HasGet = true;
            property.GetStatements.Add(new CodeMethodReturnStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), " _" + name)));
            property.HasSet = true;
            property.SetStatements.Add(new CodeAssignStatement(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), " _" + name), new CodeSnippetExpression("value")));
            if (defValue != null)
            {
                field.InitExpression = new CodeSnippetExpression(defValue.ToString());
            }
            if (object.Equals(defValue, "default"))
            {
                field.InitExpression = new CodeObjectCreateExpression(type, new CodeExpression[0]);
            }
            codeType.Members.Add(field);
            codeType.Members.Add(property);
        }

        /// <summary>
        /// 对象属性设置
        /// </summary>
        private static CodeTypeMember GetMemberType(VOperatorFlow flow)
        {
            var flowClass = new CodeTypeDeclaration() { IsClass = true };
            flowClass.BaseTypes.Add("FlowBase");
            // Flow classes are named Flow plus the absolute value of the flow ID; for example, ID
            // 7 gives Flow7.
            flowClass.Name = string.Format("Flow{0}", Math.Abs(flow.ID));

            //数据对象
            GetObjProperty(flow, flowClass);

            //创建临时变量
            CreateProperty("Dictionary<string, JALRAVIO.Entity.Base.InitHObject>", "Images", null, flowClass);
            // Images, Regions and Tuples are the dictionaries that generated calls and expressions
            // index by name (see GetExpression and ReplaceVar). They have no initializer, so
            // something must assign them before Excute runs.
            CreateProperty("Dictionary<string, JALRAVIO.Entity.Base.InitHObject>", "Regions", null, flowClass);
            CreateProperty("Dictionary<string, HTuple>", "Tuples", null, flowClass);
            CreateProperty(typeof(object), "Result", null, flowClass);
            CreateProperty(typeof(object), "Content", null, flowClass);
            CreateProperty(typeof(string), "ShowColor", null, flowClass);
            // ImageZoom starts at 1 and OffsetX and OffsetY start at 0; Result, Content and
            // ShowColor start as null.
            CreateProperty(typeof(double), "ImageZoom", 1, flowClass);
            CreateProperty(typeof(double), "OffsetX", 0, flowClass);
            CreateProperty(typeof(double), "OffsetY", 0, flowClass);
            flowClass.CustomAttributes.Add(new CodeAttributeDeclaration("Serializable"));
            //构造方法
            var con = new CodeConstructor();
            con.Attributes = MemberAttributes.Public;
            // Each custom parameter becomes a public field named by its key, set up by an object
            // initializer. For example, Label "Threshold", Tip "t", Value 10, MaxValue 255 and
            // MinValue 0 give new
            // T(){Label="Threshold",Tip="t",Value="10",MaxValue=255,MinValue=0}. The keys also act
            // as global names in ReplaceVar.
            foreach (var item in flow.CustomParams)
            {
                string code = "Label=\"" + item.Value.Label.Value + "\"";
                code += ",Tip=\"" + item.Value.Tip.Value + "\"";
                code += ",Value=\"" + item.Value.Value + "\"";
                code += string.Format(",MaxValue={0}", item.Value.MaxValue);
                code += string.Format(",MinValue={0}", item.Value.MinValue);

                string state = "new " + item.Value.GetType().FullName + "(){" + code + "}";
                var field = new CodeMemberField(item.Value.GetType(), item.Key)
                {
                    InitExpression = new CodeSnippetExpression(state),
                    Attributes = System.CodeDom.MemberAttributes.Public
                };
                field.Comments.Add(new CodeCommentStatement(item.Value.Tip));
                // Max and Min attributes carry the same bounds as raw code text.
                field.CustomAttributes.Add(new CodeAttributeDeclaration("Max", new CodeAttributeArgument(new CodeSnippetExpression(item.Value.MaxValue.ToString()))));
                field.CustomAttributes.Add(new CodeAttributeDeclaration("Min", new CodeAttributeArgument(new CodeSnippetExpression(item.Value.MinValue.ToString()))));
                flowClass.Members.Add(field);
            }
            // The constructor has no statements; all field values come from their initializers.
            flowClass.Members.Add(con);

            //执行方法
            FlowExcute(flow, flowClass);

            return flowClass;
        }

        /// <summary>
        /// 执行方法
        /// </summary>
        private static void FlowExcute(VOperatorFlow flow, CodeTypeDeclaration codeType)
        {
            // Builds the public Excute method, which has three parts: local declarations, the
            // translated steps, and Dispose calls.
            CodeMemberMethod method = new CodeMemberMethod();
            method.Name = "Excute";
            method.Attributes = MemberAttributes.Public | MemberAttributes.Final;

            CodeStatementCollection excute = new CodeStatementCollection();
            CodeStatementCollection vars_construct = new CodeStatementCollection();
            CodeStatementCollection vars_dispose = new CodeStatementCollection();
            List<ParamEntity> localvars = new List<ParamEntity>();

            List<string> CustomParams = flow.CustomParams.Keys.ToList();
            // CodeStep runs first because it fills localvars as a side effect; the declarations
            // can only be generated after that.
            excute.AddRange(CodeStep(flow.Steps, CustomParams, localvars));

            foreach (ParamEntity item in localvars)
            {
                //变量声明
                bool isDispose = new bool();
                // Each collected output parameter is declared with the type from GetParamType and
                // initialized with new. For example, a region output r1 gives HObject r1 = new
                // HObject(); at the top and r1.Dispose() at the end.
                string type = GetParamType(item.Type, out isDispose);
                CodeVariableDeclarationStatement var_define = new CodeVariableDeclarationStatement(type, item.Value.ToString(), new CodeObjectCreateExpression(type));
                vars_construct.Add(var_define);
                if (isDispose)
                {
                    vars_dispose.Add(new CodeMethodInvokeExpression(new CodeSnippetExpression(item.Value.ToString()), "Dispose"));
                }
            }

            // Declarations come first so that variables exist before any step uses them, and
            // disposal comes last, after the final step. Only region outputs are disposed.
            method.Statements.AddRange(vars_construct);
            method.Statements.AddRange(excute);
            method.Statements.AddRange(vars_dispose);

            codeType.Members.Add(method);
        }

        /// <summary>
        /// 执行步骤
        /// </summary>
        private static CodeStatementCollection CodeStep(List<VOperatorEntity> Steps, List<string> CustomParams, List<ParamEntity> LocalVars)
        {
            // Translates a step list into statements in order, calling itself for the branches of
            // If steps.
            CodeStatementCollection steps = new CodeStatementCollection();
            foreach (var item in Steps)
            {
                switch (item.OperatorType)
                {
                    // ROI and Runable calls get the flow instance (this) as an extra last
                    // argument; other operator types are called without it.
                    case EOperatorType.ROIOperator:
                    case EOperatorType.Runable:
                        {
                            CodeMethodInvokeExpression ce = GetExpression(item, CustomParams, LocalVars, "Images", "Regions");
                            CodeDirectionExpression cde = new CodeDirectionExpression();
                            cde.Expression = new CodeThisReferenceExpression();
                            ce.Parameters.Add(cde);
                            steps.Add(ce);
                        }
                        break;
                    case EOperatorType.If:
                    case EOperatorType.IfPara:
                        {
                            var ifitem = item as VOperatorIF;
                            var condition = new CodeConditionStatement();

                            //判断条件
                            if (item.Params.Count == 3)
                            {
                                // Three parameters give "left comparison right". Both sides go
                                // through ReplaceVar against Tuples, and the middle is the text
                                // that EComperTypeHelp.ConvertToFlag returns for the comparison
                                // value.
                                condition.Condition = new CodeSnippetExpression(
                                    ReplaceVar(item.Params[0].Value.ToString(), "Tuples", CustomParams, LocalVars) +
                                    EComperTypeHelp.ConvertToFlag(item.Params[1].Value.ToString()) +
                                    ReplaceVar(item.Params[2].Value.ToString(), "Tuples", CustomParams, LocalVars));
                            }
                            else if (item.Params.Count == 1)
                            {
                                // A single parameter is used directly as a boolean expression
                                // after variable replacement.
                                condition.Condition = new CodeSnippetExpression(
                                    ReplaceVar(item.Params[0].Value.ToString(), "Tuples", CustomParams, LocalVars));
                            }
                            else
                            {
                                // Any other parameter count makes the condition constant true, so
                                // only the True branch can run.
                                condition.Condition = new CodeSnippetExpression("true");
                            }

                            // Branches share CustomParams and LocalVars, so output variables
                            // produced inside a branch are also declared at the top of Excute.
                            if (ifitem.True.Count > 0)
                            {
                                condition.TrueStatements.AddRange(CodeStep(ifitem.True, CustomParams, LocalVars));
                            }
                            if (ifitem.False.Count > 0)
                            {
                                condition.FalseStatements.AddRange(CodeStep(ifitem.False, CustomParams, LocalVars));
                            }

                            steps.Add(condition);
                        }
                        break;
                    default:
                        // All remaining operator types become a plain VOperator call with no extra
                        // this argument.
                        steps.Add(GetExpression(item, CustomParams, LocalVars, "Images", "Regions"));
                        break;
                }
            }
            return steps;
        }

        private static CodeMethodInvokeExpression GetExpression(VOperatorEntity item, List<string> CustomParams, List<ParamEntity> vars, string Images, string Regions)
        {
            CodeMethodInvokeExpression expression = new CodeMethodInvokeExpression();
            // The called method name is the operator type's enum member name, so VOperator needs a
            // method of that name. For example, Runable gives VOperator.Runable(...).
            expression.Method = new CodeMethodReferenceExpression(new CodeSnippetExpression("VOperator"), item.OperatorType.ToString());

            string imageName = "";
            foreach (var par in item.Params)
            {
                CodeDirectionExpression di = new CodeDirectionExpression();
                // The parameter's direction is copied, so out and ref parameters get the matching
                // keyword in the call.
                di.Direction = par.Direction;
                if (par.Direction == FieldDirection.Out)
                {
                    // The first appearance of an output parameter registers it as a local, which
                    // FlowExcute later declares; Contains compares ParamEntity objects, not names.
                    if (!vars.Contains(par))
                    {
                        //本地变量
                        vars.Add(par);
                    }
                    di.Expression = new CodeVariableReferenceExpression(par.Value.ToString());
                }
                else
                {
                    // par.Type must be a ParamType member name, because Enum.Parse throws for any
                    // other text.
                    switch ((ParamType)Enum.Parse(typeof(ParamType), par.Type))
                    {
                        case ParamType.变量影像:
                            // An image name that matches an earlier output variable uses that
                            // local; otherwise the image is read from the Images dictionary by
                            // name.
                            if (vars.Exists(o => o.Value.ToString() == par.Value.ToString()))
                            {
                                di.Expression = new CodeVariableReferenceExpression(par.Value.ToString());
                            }
                            else
                            {
                                // For ROI operators, the first unresolved image parameter only
                                // records its name and adds no argument. Each later one uses a
                                // combined key. For example, images A, B and C give Images["A_B"]
                                // and then Images["B_C"], because imageName moves to the current
                                // name after each use.
                                if (item.OperatorType == EOperatorType.ROIOperator)
                                {
                                    if (!string.IsNullOrEmpty(imageName))
                                    {
                                        imageName = imageName + "_" + par.Value.ToString();
                                        di.Expression = new CodeIndexerExpression(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Images),
                                            new CodeExpression[] { 
                                                  new CodePrimitiveExpression(imageName)
                                            });
                                    }
                                    imageName = par.Value.ToString();
                                }
                                else
                                {
                                    imageName = par.Value.ToString();
                                    di.Expression = new CodeIndexerExpression(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Images),
                                              new CodeExpression[] { 
                                               new CodePrimitiveExpression(imageName)
                                              });
                                }
                            }
                            break;
                        case ParamType.变量区域:
                            if (vars.Exists(o => o.Value.ToString() == par.Value.ToString()))
                            {
                                di.Expression = new CodeVariableReferenceExpression(par.Value.ToString());
                            }
                            else
                            {
                                // A region that is not a local becomes Regions[name].Image, i.e.
                                // the Image member of the dictionary entry.
                                di.Expression = new CodePropertyReferenceExpression(new CodeIndexerExpression(new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), Regions),
                                    new CodeExpression[]{ new CodePrimitiveExpression(par.Value)}), "Image");
                            }
                            break;
                        case ParamType.本地图像:
                        case ParamType.本地区域:
                            // Local images and regions are passed by variable name with no lookup.
                            di.Expression = new CodeVariableReferenceExpression(par.Value.ToString());
                            break;
                        case ParamType.字符串:
                            // String parameters are emitted as quoted literals.
                            di.Expression = new CodePrimitiveExpression(par.Value);
                            break;
                        default://数字型的
                            // Numeric parameters can be expressions, so they are rewritten by
                            // ReplaceVar with Tuples as the fallback dictionary.
                            di.Expression = new CodeSnippetExpression(
                                ReplaceVar(par.Value.ToString(), "Tuples", CustomParams, vars));
                            break;
                    }
                }
                // Parameters left without an expression (such as the first ROI image) are dropped
                // from the argument list.
                if (di.Expression != null)
                {
                    expression.Parameters.Add(di);
                }
            }
            return expression;
        }

        /// <summary>
        /// Maps a parameter type to the declared local type: image variables become HObject, region
        /// variables become HObject flagged for disposal, and all other types become HTuple.
        /// </summary>
        private static string GetParamType(string type, out bool isDispose)
        {
            string str = "";
            ParamType pType = (ParamType)Enum.Parse(typeof(ParamType), type);
            isDispose = false;
            switch (pType)
            {
                case ParamType.变量影像:
                    str = "HObject"; break;
                case ParamType.变量区域:
                    str = "HObject";
                    isDispose = true;
                    break;
                default:
                    str = "HTuple"; break;
            }
            return str;
        }

        /// <summary>
        /// Tokens equal to these names are treated by ReplaceVar as calls to the Maths class.
        /// </summary>
        private static string[] KeyWord = new string[] { "Max", "Min" };

        /// <summary>
        /// 替换参数
        /// </summary>
        private static string ReplaceVar(string str, string VarsName, List<string> global = null, List<ParamEntity> local = null)
        {
            // The trailing space ends the last token so that it is processed in the loop; TrimEnd
            // removes it at the end.
            string strEn = str + " ";
            string result = "";
            string var = "";
            global.Add("varA");
            for (int i = 0; i < strEn.Length; i++)
            {
                // A token is a run of letters or digits; any other character ends the token and is
                // copied to the result unchanged.
                if (!char.IsLetterOrDigit(strEn[i]))
                {
                    if (IsMethod(var))//方法
                    {
                        result += "Maths." + var;
                    }
                    else if (IsVar(var))//参数替换
                    {
                        if (global?.Contains(var) ?? false)
                        {
                            result += var + ".ToDouble";
                        }
                        else if (local != null && local.Exists(o => o.Value.ToString() == var))
                        {
                            result += var;
                        }
                        else
                        {
                            result += VarsName + "[\"" + var + "\"]";
                        }
                    }
                    else
                    {
                        result += var;
                    }
                    var = "";
                    result += strEn[i].ToString();
                }
                else
                {
                    var += strEn[i].ToString();
                }
            }
            return result.TrimEnd();
        }

        /// <summary>
        /// A token counts as a variable when it is not Max or Min, is not empty and does not start
        /// with a digit. Number fragments such as the 1 and 5 of 1.5 pass through unchanged.
        /// </summary>
        private static bool IsVar(string str)
        {
            if (KeyWord.Contains(str)) return false;

            if (str.Length > 0)
            {
                char ch = str[0];
                if (!char.IsNumber(ch) && !"+-*/()<>".Contains(ch))
                    return true;
                else
                    return false;
            }
            else

                return false;
        }
        private static bool IsMethod(string str)
        {
            if (KeyWord.Contains(str))
                return true;
            else
                return false;
        }
        private static bool IsInt(string str)
        {
            int value;
            return int.TryParse(str, out value);
        }

        /// <summary>
        /// 编译
        /// </summary>
        public static CompilerErrorCollection DomProvider(CodeCompileUnit compileUnit)
        {
            // Renders the unit to C# text and compiles it into a DLL. The text is used only for
            // console output and the error dump, because the compile call works from the DOM
            // itself.
            CodeDomProvider providrt = CodeDomProvider.CreateProvider("CSharp");

            StringWriter result = new StringWriter();
            IndentedTextWriter fo = new IndentedTextWriter(result, "    ");
            providrt.GenerateCodeFromCompileUnit(compileUnit, fo, new CodeGeneratorOptions());

            CompilerParameters compilerParameters = new CompilerParameters();
            // Referenced assemblies are given by file name, so they are resolved relative to the
            // running process.
            compilerParameters.ReferencedAssemblies.Add("System.dll");
            compilerParameters.ReferencedAssemblies.Add("JALRAVIO.Entity.dll");
            compilerParameters.ReferencedAssemblies.Add("JALRAVIO.Tools.dll");
            compilerParameters.ReferencedAssemblies.Add("halcondotnet.dll");

            compilerParameters.GenerateExecutable = false;
            // The output path is relative to the current directory and uses the name stored by the
            // last GetCompileUnit call.
            compilerParameters.OutputAssembly = "Recipe/CellType/" + RecipeName + "/Recipe.dll";
            compilerParameters.GenerateInMemory = false;

            var result1 = providrt.CompileAssemblyFromDom(compilerParameters, compileUnit);
            // The collection also holds warnings, so a warning alone also causes the source to be
            // written out.
            if (result1.Errors.Count > 0)
            {
                // The source is written next to the intended DLL; the folder must already exist,
                // or StreamWriter throws.
                using (var prc = new StreamWriter("Recipe/CellType/" + RecipeName + "/Recipe.cs"))
                {
                    prc.Write(result.ToString());
                }
                Console.Write(result.ToString());
            }
            else
            {
                Console.Write(result.ToString());
            }
            // Callers get the full error and warning list and must check it themselves, because
            // nothing here throws on compile errors.
            return result1.Errors;
        }
    }
}
