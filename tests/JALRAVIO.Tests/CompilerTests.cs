/*
 * Tests that CompilerMain turns a hand-built VOperatorRecipe into a loadable Recipe.dll and
 * rejects a faulty one. The helpers build typed parameters, a flow gated on the custom parameter
 * limit, and a compiler whose initial images are EL_Gray and PL_Gray. One test compiles, loads the
 * assembly by reflection and runs a flow; the other expects one exception that gathers every fault
 * and also appears in the log file.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using HalconDotNet;
using JALRAVIO.Compiler;
using JALRAVIO.Entity;
using JALRAVIO.Entity.Base;
using JALRAVIO.Entity.Recipe;
using JALRAVIO.Entity.Vison;
using JALRAVIO.Entity.Vison.Enum;
using JALRAVIO.Entity.Vison.Operator;
using JALRAVIO.Tools;
using Xunit;

namespace JALRAVIO.Tests
{
	public class CompilerTests
	{
		private static ParamEntity P(ParamType type, object value, FieldDirection direction = FieldDirection.In)
		{
			// The parameter type is stored as the enum member's name, not its numeric value.
			return new ParamEntity() { Type = type.ToString(), Value = value, Direction = direction };
		}

		/// <summary>
		/// if (limit > 0) { LoadImage(image, type, out img); ResultProcess(img); }
		/// </summary>
		private static VOperatorFlow Flow(string name, int id, string image, string type, bool result)
		{
			var root = new VOperatorIF() { Params = { P(ParamType.Value, "limit"), P(ParamType.字符串, "大于"), P(ParamType.Value, "0") } };
			root.True.Add(new VOperatorEntity() { OperatorType = EOperatorType.LoadImage, Sort = 1, Params = { P(ParamType.字符串, image), P(ParamType.字符串, type), P(ParamType.变量影像, "img", FieldDirection.Out) } });
			if (result)
				root.True.Add(new VOperatorEntity() { OperatorType = EOperatorType.ResultProcess, Sort = 2, Params = { P(ParamType.变量影像, "img") } });
			var flow = new VOperatorFlow() { Name = name, ID = id, Steps = { root } };
			// limit starts at 5, so the root condition 5 > 0 holds and the True branch runs.
			flow.CustomParams.Add("limit", new EditParamItem() { Label = "limit", Value = "5", MaxValue = 10 });
			return flow;
		}

		private static CompilerMain Compiler(VOperatorRecipe recipe)
		{
			// The recipe folder is created first; the first test later loads Recipe.dll from this
			// path.
			Directory.CreateDirectory("Recipe/CellType/" + recipe.Name);
			return new CompilerMain(recipe) { InitImages = new List<string>() { "EL_Gray", "PL_Gray" }, InitRegions = new List<string>(), InitMeans = new List<string>() };
		}

		[Fact]
		public void ExcuteWritesRecipeDllWhoseFlowRunsOnGivenImages()
		{
			// Not run (5 < 100), only compiled: if (Max(limit, 1) > 100) { ROIOperator(EL, Gray, Cell, out roi); Runable(Connection, roi, out parts); }
			var roi = new VOperatorIF() { OperatorType = EOperatorType.IfPara, Sort = 3, Params = { P(ParamType.Value, "Max(limit,1)"), P(ParamType.字符串, ">"), P(ParamType.Value, "100") } };
			roi.True.Add(new VOperatorEntity() { OperatorType = EOperatorType.ROIOperator, Params = { P(ParamType.变量影像, "EL"), P(ParamType.变量影像, "Gray"), P(ParamType.变量区域, "Cell"), P(ParamType.变量影像, "roi", FieldDirection.Out) } });
			roi.True.Add(new VOperatorEntity() { OperatorType = EOperatorType.Runable, Params = { P(ParamType.字符串, "Connection"), P(ParamType.变量影像, "roi"), P(ParamType.变量区域, "parts", FieldDirection.Out) } });
			var flow = Flow("CrackFlow", 1, "EL", "Gray", true);
			((VOperatorIF)flow.Steps[0]).True.Add(roi);
			((VOperatorIF)flow.Steps[0]).False.Add(new VOperatorIF() { OperatorType = EOperatorType.NoPass });
			var recipe = new VOperatorRecipe() { Name = "Good", VisonDefParam = { new EditParamItem() { Label = "Gap", Value = "2" } } };
			recipe.Defects.Add(new VOperatorDefect() { Name = "Crack", Type = "Cell:Crack", Flows = { flow } });
			recipe.Defects.Add(new VOperatorDefect() { Name = "Stain", Type = "Cell:Stain", Flows = null });
			Compiler(recipe).Excute();
			// ImagesUsed follows the InitImages order: the flow reads EL_Gray but not PL_Gray,
			// giving 1 and 0.
			Assert.Equal(new[] { 1, 0 }, recipe.ImagesUsed);

			var type = Assembly.LoadFile(Path.GetFullPath("Recipe/CellType/Good/Recipe.dll")).GetType("VI.Recipe.Recipe");
			var compiled = (RecipeBase)Activator.CreateInstance(type);
			Assert.Equal(2, compiled.VisonDefParam[0].ToDouble);
			// The Stain defect was given null Flows, and the compiled recipe exposes an empty list
			// instead.
			Assert.Empty(compiled.Defects[1].Flows);
			FlowBase run = compiled.Defects[0].Flows[0];
			HOperatorSet.GenEmptyObj(out HObject image);
			// The image is supplied under EL_Gray, the key formed from the LoadImage step's "EL"
			// and "Gray" strings.
			var images = new Dictionary<string, InitHObject>() { { "EL_Gray", new InitHObject() { Image = image } } };
			// limit is a public field of the compiled flow, and changing its Value alters the next
			// run, so the condition is read at run time.
			var limit = (EditParamItem)run.GetType().GetField("limit").GetValue(run);
			Assert.Same(image, run.Run(images, null, null));
			// At -1 the root condition fails, the False branch holds only NoPass, and Run returns
			// null.
			limit.Value = "-1";
			Assert.Null(run.Run(images, null, null));
		}

		[Fact]
		public void ExcuteReportsEveryFaultAndLogsIt()
		{
			var noValue = Flow("NoValue", 2, "EL", "Gray", true);
			((VOperatorIF)noValue.Steps[0]).True[0].Params[1].Value = null;
			// The False branch of a NoPass step is checked too.
			var noPass = new VOperatorIF() { OperatorType = EOperatorType.NoPass, Sort = 3 };
			noPass.False.Add(new VOperatorEntity() { OperatorType = EOperatorType.ResultProcess, Sort = 4, Params = { P(ParamType.变量影像, null) } });
			((VOperatorIF)noValue.Steps[0]).True.Add(noPass);
			var recipe = new VOperatorRecipe() { Name = "Bad" };
			recipe.Defects.Add(new VOperatorDefect()
			{
				Name = "Crack",
				Type = "Cell:Crack",
				Flows = { new VOperatorFlow() { Name = "Empty", ID = 1 }, noValue, Flow("NoResult", 3, "EL", "Gray", false), Flow("Unknown", 4, "EL", "Blue", true) },
			});
			// A second defect named Crack under the same type produces the duplicate-name message.
			recipe.Defects.Add(new VOperatorDefect() { Name = "Crack", Type = "Cell:Crack" });

			var ex = Assert.Throws<Exception>(() => Compiler(recipe).Excute());
			Assert.Contains("缺陷大类\"Crack\"下的\"Crack\"名称重复", ex.Message);
			Assert.Contains("缺陷Empty流程为空", ex.Message);
			// Messages give the step's Sort and a 1-based parameter index: the LoadImage step with
			// Sort 1 had its second parameter, the type, cleared.
			Assert.Matches("缺陷流程\"NoValue\"的算子\".+\"\\(序号1\\)输入参数2未设置值", ex.Message);
			Assert.Matches("缺陷流程\"NoValue\"的算子\".+\"\\(序号4\\)输入参数1未设置值", ex.Message);
			Assert.Contains("缺陷流程NoResult未设置结果数据", ex.Message);
			// Type Blue selects EL_Blue, which is not among the compiler's initial images.
			Assert.Matches("缺陷流程\"Unknown\"的算子\".+\"\\(序号1\\)输入参数（图片名称）不存在", ex.Message);
			// Four lines report a value not set or an image that does not exist: two from NoValue,
			// one from NoResult and one from Unknown.
			Assert.Equal(4, ex.Message.Split('\n').Count(l => l.Contains("不存在") || l.Contains("未设置")));
			// A failed compile leaves ImagesUsed unset.
			Assert.Null(recipe.ImagesUsed);
			Assert.Contains(ex.Message, File.ReadAllText(LogHelper.Helper.FilePath));
		}
	}
}
