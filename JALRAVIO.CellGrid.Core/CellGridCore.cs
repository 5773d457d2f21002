/*
 * Drives a cell-grid recipe through the vision plug-in. Init loads the plug-in from a folder built
 * from the entity's surface and class and passes it the plug-in and recipe folders. Run pretreats
 * the current image and then measures every measure region. Save writes the clip and skip regions,
 * the cell type and the measure parameters into the recipe's Grid folder. One shared instance is
 * reached through Global.Core.
 */
using HalconDotNet;
using System;

using System.Collections.Generic;


using JALRAVIO.Entity.CellGrid;
using JALRAVIO.VException;
using JALRAVIO.CellGrid.Core.Algorithms;
using System.Text.RegularExpressions;
using System.IO;
using Global = JALRAVIO.CellGrid.Core.Global;
using System.Linq;
using JALRAVIO.Entity.Base;
namespace JALRAVIO.CellGrid.Core
{
	public class CellGridCore
	{
		private static CellGridCore export;

		private HObject pretreatedImage;
		
		public CellGridEntity CellGridEntity
		{
			get;
			set;
		} = new CellGridEntity();
		
		private CellGridCore() { }

		internal static CellGridCore Instance
		{
			get
			{
				if (export == null)
				{
					lock (locks)
					{
						if (export == null) { export = new CellGridCore(); }
					}
				}
				return export;
			}
		}

		public Algorithm Algorithm
		{
			get;
			set;
		}

		public event Action Loaded;

		/// <summary>
		/// Only the first argument is used, as the folder prefix for the plug-in file. Global.Core
		/// is this same instance, so the recipe path comes from this entity's name: name "A" gives
		/// AppPath + "/Recipe/CellType/A/Grid/". The plug-in receives the plug-in folder twice,
		/// followed by that path. Any failure is rethrown as a VException.
		/// </summary>
		private bool Load(params string[] param)
		{
			try
			{
				Algorithm = Algorithm.Instance;
				if (param.Length != 0)
				{
					//lorvebex|halcon
					Algorithm.LoadDll(param[0]);
				}
				else
				{
					Algorithm.LoadDll("");
				}
				Loaded?.Invoke();
				string path = string.Format(Global.Path.GridRecip, Global.Core.CellGridEntity.Name);
				string dllFloder = string.Format(Global.Path.DllPath, CellGridEntity.Surface, CellGridEntity.Class);
				HTuple param2 = new HTuple();
				param2.Append(dllFloder);
				param2.Append(dllFloder);
				param2.Append(path);
				Algorithm.SetParam(param2);
				return true;
			}
			catch (Exception _Exception)
			{
				throw VException.VException.New("加载失败", _Exception);

			}
		}
		public void Save()
		{
			try
			{
				HObject image = CellGridEntity.Image;
				string path = string.Format(Global.Path.GridRecip, Global.Core.CellGridEntity.Name);
				Directory.CreateDirectory(path);
				HObject Clipregion = Union(CellGridEntity.ReviseRegion[CellGridEntity.ReviseRegionType.Clip]);
				HObject SKipregion = Union(CellGridEntity.ReviseRegion[CellGridEntity.ReviseRegionType.Sips]);
				HOperatorSet.WriteRegion(Clipregion, string.Format(path + @"/{0}", CellGridEntity.ClipRegionName));
				HOperatorSet.WriteRegion(SKipregion, string.Format(path + @"/{0}", CellGridEntity.SkipRegionName));
				Algorithm.SaveCell(image, path);
				SaveMesure(image, CellGridEntity.MeasureRegion, path);


			}
			catch (Exception _Exception)
			{
				string msg = "";
				if (_Exception.Message != null)
				{
					// Keeps the token after "operator " in the message, so a message that names
					// operator write_region reports that operator name.
					Match match = Regex.Match(_Exception.Message, @"(?<=operator\s)[\S]*");
					msg = string.Format("函数:{0}", match.Value);
				}
				throw VException.VException.New(string.Format("保存失败\n\t{0}", msg), _Exception);
			}
		}

		private void SaveMesure(HObject Image, List<RegionItemEntity> regions, string path)
		{
			HObject Mesireregion = Union(regions);
			HTuple names, dir, order, type;
			// The directions and orders are passed into the translation-offset and order-offset
			// parameters of Algorithm.SaveMesure.
			UnionMesure(regions, out names, out dir, out order, out type);
			Algorithm.SaveMesure(Image, Mesireregion, names, dir, order, type, path);
		}
		/// <summary>
		/// Only entries that are in use and have a region are concatenated; UnionMesure applies the
		/// same test, so the i-th name, direction, order and type belong to the i-th region here.
		/// </summary>
		private HObject Union(List<RegionItemEntity> chiplist)
		{
			HObject result;

			HOperatorSet.GenEmptyObj(out result);
			foreach (RegionItemEntity item in chiplist)
			{
				if (item.Region != null & item.Use)
				{
					HOperatorSet.ConcatObj(result, item.Region, out result);
				}
			}
			return result;
		}
		private void UnionMesure(List<RegionItemEntity> list, out HTuple names, out HTuple dir, out HTuple order, out HTuple type)
		{
			names = new HTuple();
			dir = new HTuple();
			order = new HTuple();

			type = new HTuple();
			foreach (RegionItemEntity chip in list)
			{
				if (chip.Region != null & chip.Use)
				{
					names.Append(chip.Label);
					dir.Append(chip.MesureDir.ToInt);
					type.Append(chip.MesureType.ToInt);
					order.Append(chip.MesureOrder.ToInt);
				}
			}
		}

		private HTuple UnionMesureType(List<RegionItemEntity> list)
		{
			HTuple result = new HTuple();
			foreach (RegionItemEntity chip in list)
			{
				if (chip.Region != null & chip.Use)
				{
					result.Append(chip.MesureType.ToInt);
				}
			}
			return result;
		}

		public void Init()
		{
			Load(string.Format(Global.Path.DllPath, CellGridEntity.Surface, CellGridEntity.Class));
		}
		public void Run()
		{
			PretreatmentImage();
			Mesure();
		}

		/// <summary>
		/// Records which image object was pretreated, pushes the current default parameters, and
		/// passes a copy of the image to the plug-in.
		/// </summary>
		public void PretreatmentImage()
		{
			// Without an image nothing runs.
			if (CellGridEntity.Image == null)
			{
				return;
			}
			pretreatedImage = CellGridEntity.Image;
			HObject image = CellGridEntity.Image.Clone();
			Algorithm.SetDefParam();
			Algorithm.PretreatmentImage(image);
		}

		/// <summary>
		/// Clearing here also drops the values that pretreatment wrote to Means, so after Run it
		/// holds only the distances stored by each region's measurement.
		/// </summary>
		public void Mesure()
		{
			Algorithm.Means.Clear();
			foreach (RegionItemEntity item in CellGridEntity.MeasureRegion)
			{
				Mesure(item);
			}
		}
		public void Mesure(RegionItemEntity item)
		{
			HObject image = CellGridEntity.Image;
			if (image == null)
			{
				return;
			}
			// A single-region measure first pretreats the image once if the current image has not been pretreated yet.
			if (!ReferenceEquals(pretreatedImage, image))
			{
				PretreatmentImage();
			}
			Algorithm.Mesure(image, item.Region, item.Label, item.MesureDir.ToInt, item.MesureOrder.ToInt, item.MesureType.ToInt);
		}
		private static readonly object locks = new object();

	}
	public class Global
	{
		#region "PATH"
		/// <summary>
		/// The templates are built once from the working directory when the type initializes. {0}
		/// is the cell type name, except in DllPath, where {0} and {1} are the surface and the
		/// class.
		/// </summary>
		public static class Path
		{
			public static string AppPath = Environment.CurrentDirectory;
			public static string DllFloder = AppPath + @"/CellGrid/";
			public static string GridRecip = AppPath + @"/Recipe/CellType/{0}/Grid/";
			public static string ReicpCellType = AppPath + @"/Recipe/CellType/{0}/";
			public static string RecipEditFilePath = AppPath + @"/Recipe/CellType/{0}/Edit.cgb";
			public static string RecipPath = AppPath + @"/Recipe/CellType/";
			public static string DrawPath = AppPath + @"/Recipe/CellType/{0}/Draw/";
			/// <summary>
			/// DllFloder already ends in a slash, so this yields a doubled separator, which
			/// path handling accepts.
			/// </summary>
			public static string DllPath = DllFloder + @"/{0}/{1}/";
		}

		#endregion
		public Global()
		{

		}
		/// <summary>
		/// Initializing Global's statics also creates the CellGridCore instance.
		/// </summary>
		public static CellGridCore Core = CellGridCore.Instance;
	}
}
