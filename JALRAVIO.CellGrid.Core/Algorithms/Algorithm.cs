/*
 * Wraps a dynamically loaded vision plug-in and keeps its named outputs as shared state. LoadDll
 * reads the plug-in's region, region-info and value names, creates one entry per name in Regions
 * and Means, and parses the default parameter list. Pretreatment then fills those entries by
 * position, and each measurement adds a cross object and its distance under the region's label.
 * LoadDll must run before any other call.
 */
using HalconDotNet;
using System;
using System.Collections.Generic;
using System.Linq;
using JALRAVIO.Entity.Base;
using JALRAVIO.Entity.CellGrid;
using JALRAVIO.Entity.Enum;
using Microsoft.Win32;
using JALRAVIO.Entity;
using JALRAVIO.Tools.Profiler;

namespace JALRAVIO.CellGrid.Core.Algorithms
{
	public class Algorithm : IDisposable
	{
		private static Algorithm export;
		private HalconEx developExport;
		public HalconEx Export
		{
			get { return developExport; }
		}
		public static Algorithm Instance
		{
			get
			{
				if (export == null)
				{
					lock (locks)
					{
						if (export == null)
						{
							export = new Algorithm();
						}
					}
				}
				return export;
			}
		}
		private List<string> ImageTypeNames { get; } = new List<string>();

		private List<string> ImageNames { get; } = new List<string>();
		private List<string> RegionNames { get; set; } = new List<string>();
		private List<string> MeanNames { get; set; } = new List<string>();

		private List<string> ImageInfoNames { get; set; } = new List<string>();

		private List<string> RegionInfoNames { get; set; } = new List<string>();
		public Dictionary<string, InitHObject> Regions { get; } = new Dictionary<string, InitHObject>();

		public Dictionary<string, InitHObject> Images { get; } = new Dictionary<string, InitHObject>();

		private static readonly object locks = new object();

		public Dictionary<string, HTuple> Means { get; } = new Dictionary<string, HTuple>();

		public List<EditParamItem> VisonDefParam { get; set; } = new List<EditParamItem>();

		private Algorithm()
		{
		}

		/// <summary>
		/// The path is a folder prefix for the plug-in file. Clear runs before Init because Init
		/// adds names with Dictionary.Add, which would throw on keys left from an earlier load.
		/// </summary>
		public void LoadDll(string path = "")
		{
			try
			{
				developExport = HalconEx.Instance;
				developExport.LoadDll(path);
				Clear();
				Init();

			}
			catch (Exception)
			{

				throw;
			}
		}

		private void Init()
		{
			try
			{
				developExport.GetOutParam(out var _RegionNames, out var _RegionInfoNames, out var _ValueNames);
				// Names are cut at the first '(', so "Area(mm)" is stored as "Area". Two names
				// that share that prefix make the Add calls below throw, and the error surfaces as
				// the wrapped HDevelop exception.
				export.RegionNames.AddRange(from o in _RegionNames.ToSArr() select o.Split('(')[0]);
				export.RegionInfoNames.AddRange(_RegionInfoNames.ToSArr());
				export.MeanNames.AddRange(from o in _ValueNames.ToSArr() select o.Split('(')[0]);
				foreach (var i in _RegionNames.ToSArr())
				{
					export.Regions.Add(i.Split('(')[0], new InitHObject());
				}
				foreach (var i in _ValueNames.ToSArr())
				{
					export.Means.Add(i.Split('(')[0], 0);
				}
				DecodeParamsObj();
			}
			catch (Exception ex)
			{

				throw new Exception(string.Format("{0}", "HDevelop"), ex);
			}


		}
		public void SetParam(HTuple path)
		{
			developExport.SetParam(path);
		}
		private void DecodeParamsObj()
		{
			developExport.GetParamDef(out var _DefParamName);

			var _Arr = _DefParamName.ToSArr();

			foreach (string o in _Arr)
			{
				export.VisonDefParam.Add(EditParamItem.Parse(o));
			}
		}
		private void Clear()
		{
			export.Images.Clear();
			export.ImageNames.Clear();
			export.ImageTypeNames.Clear();
			export.ImageInfoNames.Clear();
			export.MeanNames.Clear();
			export.Means.Clear();
			export.VisonDefParam.Clear();
			export.RegionNames.Clear();
			export.Regions.Clear();
			export.RegionInfoNames.Clear();
		}
		/// <summary>
		/// Returns false only for a null image; plug-in failures are rethrown wrapped. Region
		/// objects and info are matched to RegionNames by position, and the i-th value goes to the
		/// i-th MeanNames entry, so the plug-in must return them in the order GetOutParam listed
		/// them.
		/// </summary>
		public bool PretreatmentImage(HObject Image)
		{
			if (Image == null)
			{
				return false;
			}
			lock (locks)
			{
				try
				{
					developExport.PretreatmentImage(Image, out HObject OutRegions, out HObject Cross, out var RegionsInfo, out var Vale);
					GetInitImage(OutRegions, RegionsInfo, export.Regions, export.RegionNames, RegionInfoNames);
					for (int i = 0; i < export.MeanNames.Count; i++)
					{
						export.Means[export.MeanNames[i]] = Vale[i];
					}
					export.Regions.ExtAdd("测量点", new InitHObject()
					{
						Image = Cross,
						Info = new Dictionary<string, HTuple>() { { "Step", 3 } },
					});
				}
				catch (Exception ex)
				{

					throw new Exception("Pretreatment Image Err", ex);
				}
				return true;
			}
		}



		/// <summary>
		/// HALCON object indices start at 1, hence i + 1. Info values come from a flat tuple laid
		/// out object by object: with 3 info names, object 2's second value is at 2 * 3 + 1 = 7.
		/// Each object needs a name at the same position and a pre-created dictionary entry, or the
		/// lookup throws.
		/// </summary>
		private void GetInitImage(HObject OutObjects, HTuple OutObjectInfos, Dictionary<string, InitHObject> Objects, List<string> ObjectsNames, List<string> InfoNames)
		{
			for (int i = 0; i < OutObjects.CountObj(); i++)
			{
				InitHObject o = Objects[ObjectsNames[i]];
				o.Image = OutObjects[i + 1];
				for (int j = 0; j < InfoNames.Count; j++)
				{

					if (o.Info.ContainsKey(InfoNames[j]))
					{
						o.Info[InfoNames[j]] = OutObjectInfos[i * InfoNames.Count + j];
					}
					else
					{
						o.Info.Add(InfoNames[j], OutObjectInfos[i * InfoNames.Count + j]);
					}

				}
			}

			var tem = from x in ImageInfoNames select x;
			ImageInfoNames.Clear();
			ImageInfoNames.AddRange(tem.Distinct());
		}





		/// <summary>
		/// Disposes every stored image and region object and empties all collections; the singleton
		/// stays and can be reloaded with LoadDll.
		/// </summary>
		public void Dispose()
		{
			foreach (var item in Images)
			{
				item.Value.Dispose();
			}
			foreach (var item in Regions)
			{
				item.Value.Dispose();
			}
			Clear();
		}


		public void SaveCell(HObject image, HTuple path)
		{
			developExport.SaveCellType(image, path);
		}
		public void SaveMesure(HObject image, HObject Regions, HTuple Names, HTuple MTransOffSet, HTuple MOrderOffSet, HTuple Type, HTuple path)
		{
			developExport.SaveMeasurParam(image, Regions, Names, path, Type, MTransOffSet, MOrderOffSet);
		}

		/// <summary>
		/// Builds one numeric tuple in VisonDefParam order, which is the order the plug-in reported
		/// the parameters, so SetDefParam hands the values back position by position.
		/// </summary>
		public HTuple GetDefParm()
		{
			HTuple result = new HTuple();
			foreach (var item in VisonDefParam)
			{
				result.Append(item.ToDouble);
			}
			return result;
		}

		public void SetDefParam()
		{
			developExport.SetParamDef(GetDefParm());
		}
		/// <summary>
		/// Calls the plug-in method named by Action, or the method named "Action" when it is unset,
		/// with the item's child keys and values. Suggestions are applied only when their count
		/// equals the number of children, and numeric ones are converted to text first.
		/// </summary>
		public object DefParamAction(EditParamItem item)
		{
			string _Act = item.Action == null ? "Action" : item.Action;
			Dictionary<string, object> _Dic = item.GetChildKeyValues();
			HTuple _Path = HTupleParse(_Dic.Keys.ToArray());
			HTuple _Value = HTupleParse(_Dic.Values.ToArray());
			object _Obj = developExport.Action(_Act, _Path, _Value, new HTuple(item.Group.Value), out var c) as HObject;
			if (_Dic.Keys.Count == c.Length)
			{
				for (int i = 0; i < c.Length; i++)
				{
					HTuple j = c[i];
					if (j.TupleIsNumber())
					{
						j = j.D.ToString();
					}
					item.FindChildByPath(_Path[i]).SetSuggest(j);
				}
			}
			return _Obj;
		}

		/// <summary>
		/// Array elements become numbers when they parse as double in the current culture,
		/// otherwise strings; null elements become NaN, so {"3.5", null, "abc"} gives 3.5, NaN,
		/// "abc". A null argument yields one NaN, and a non-array yields an empty tuple.
		/// </summary>
		private HTuple HTupleParse(object obj)
		{
			HTuple result = new HTuple();
			if (obj != null)
			{
				if (obj.GetType().IsArray)
				{
					foreach (var ok in obj as object[])
					{
						if (ok != null)
						{
							if (double.TryParse(ok.ToString(), out var o))
							{
								result.Append(o);
							}
							else
							{
								result.Append(ok.ToString());
							}

						}
						else
						{
							result.Append(double.NaN);
						}
					}

				}
			}
			else
			{
				result.Append(double.NaN);
			}
			return result;
		}


		/// <summary>
		/// Always returns true because the private overload's result is not checked; when the
		/// plug-in call throws, the entry is stored with an empty cross and zero coordinates and
		/// distance.
		/// </summary>
		public bool Mesure(HObject image, HObject Region, HTuple Name, HTuple MTransOffSet, HTuple MOrderOffSet, HTuple Type)
		{
			Mesure(image, Region, out HObject Cross, Name, MTransOffSet, MOrderOffSet, Type, out var Row1, out var Colum1, out var Row2, out var Colum2, out var Distance);
			var item = new InitHObject() { Image = Cross };
			item.Info.ExtAdd("Row1", Row1);
			item.Info.ExtAdd("Colum1", Colum1);
			item.Info.ExtAdd("Row2", Row2);
			item.Info.ExtAdd("Colum2", Colum2);
			item.Info.ExtAdd("Distance", Distance);

			export.Regions.ExtAdd((string)Name, item);
			this.Means.ExtAdd((string)Name, Distance);
			return true;
		}

		/// <summary>
		/// Outputs are preset to an empty object and zeros so they still hold defined values when
		/// the plug-in throws and false is returned.
		/// </summary>
		private bool Mesure(HObject image, HObject Region, out HObject Cross, HTuple Name, HTuple MTransOffSet, HTuple MOrderOffSet, HTuple Type, out HTuple Row1, out HTuple Colum1, out HTuple Row2, out HTuple Colum2, out HTuple Distance)
		{
			HOperatorSet.GenEmptyObj(out Cross);
			Row1 = Colum1 = Row2 = Colum2 = Distance = 0;
			try
			{
				developExport.C5_MeasuringTool(image, Region, out Cross, MTransOffSet, MOrderOffSet, Type, out Row1, out Colum1, out Row2, out Colum2, out Distance);
			}
			catch (Exception)
			{
				return false;
			}


			return true;
		}
	}
}
