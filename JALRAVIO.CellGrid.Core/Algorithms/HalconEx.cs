/*
 * Calls a plug-in assembly's HDevelopExport class through reflection. LoadDll loads the assembly
 * from a folder prefix and creates one instance, and every other method looks up a procedure by
 * name and invokes it with a positional argument array. Reflection writes out parameters back into
 * that array, so each wrapper reads its results from fixed slots that must match the plug-in's
 * signatures. Until LoadDll succeeds, the type and instance are null and every call fails.
 */
using HalconDotNet;
using System;
using System.Reflection;

namespace JALRAVIO.CellGrid.Core.Algorithms
{
	public class HalconEx
	{
		Assembly assembly;
		Type hd;
		object obj;
		/// <summary>
		/// The argument is joined directly to the file name, so it must end with a separator or be
		/// empty; the full path is resolved against the current directory.
		/// </summary>
		public void LoadDll(string dll)
		{
			
			string path1 = "JALRAVIO.CellGrid.Halcon.dll";
			string path2 = "JALRAVIO.CellGrid.Lorvebex.dll";
			try
			{
				// The Lorvebex library is tried first and the Halcon one only if that load throws;
				// if neither loads, the original exceptions are discarded.
				assembly = Assembly.LoadFile(System.IO.Path.GetFullPath(dll + path2));
			}
			catch (Exception)
			{
				try
				{
					assembly = Assembly.LoadFile(System.IO.Path.GetFullPath(dll + path1));
				}
				catch (Exception)
				{
					assembly = null;
					throw new Exception("算法库加载异常"); ;
				}
				
			}
			
			if (assembly != null)
			{
				hd = assembly.GetType("HDevelopExport");
				obj = Activator.CreateInstance(hd);
			}
			
		}

		public HalconEx()
		{
			
		}
		private static HalconEx halconEx;
		private static readonly object Locker = new object();
		/// <summary>
		/// Created lazily with double-checked locking; the constructor is also public, so other
		/// instances can exist beside this one.
		/// </summary>
		public static HalconEx Instance
		{
			get
			{
				if (halconEx == null)
				{
					lock (Locker)
					{
						if (halconEx == null)
						{
							halconEx = new HalconEx();

						}
					}
				}
				return halconEx;
			}
		}

		/// <summary>
		/// The procedure has eight parameters; only slots 4, 5 and 0 are read, as region names,
		/// region info names and value names.
		/// </summary>
		public void GetOutParam(out HTuple regionNames, out HTuple regionInfoNames, out HTuple valueNames)
		{
			
			MethodInfo methodInfo = hd.GetMethod("GetOutParam");
			object[] arr = new object[8];
			methodInfo.Invoke(obj, arr);
			regionNames = arr[4] as HTuple;
			regionInfoNames = arr[5] as HTuple;
			valueNames = arr[0] as HTuple;

		}
		public void SetImageUse(HTuple imageUse)
		{
			MethodInfo methodInfo = hd.GetMethod("SetImageUse");
			object[] arr = new object[] { imageUse };
			methodInfo.Invoke(obj, arr);
		}
		/// <summary>
		/// Of the seven slots, the input is slot 0, and regions, info and values are read from
		/// slots 2, 5 and 6; Cross is a new empty object rather than a plug-in output.
		/// </summary>
		public void PretreatmentImage(HObject Image, out HObject OutRegions, out HObject Cross, out HTuple RegionsInfo, out HTuple Values)
		{
			
			MethodInfo methodInfo = hd.GetMethod("PretreatmentImage");
			object[] arr =  new object[] { Image, null ,null, null ,null, null, null  };

			methodInfo.Invoke(obj, arr);
            
			OutRegions = arr[2] as HObject;
			HOperatorSet.GenEmptyObj(out Cross);
			RegionsInfo = arr[5] as HTuple;
			Values = arr[6] as HTuple;

		}
		public void GetParamDef(out HTuple paramObj)
		{

            //获取设定参数
            MethodInfo methodInfo = hd.GetMethod("GetParamDef");
			object[] arr = new object[3];
			methodInfo.Invoke(obj, arr);
			paramObj = arr[0] as HTuple;
		}

		/// <summary>
		/// Both the named procedure and the fallback named Action get the same five slots: inputs
		/// in 1 to 3, the returned object in 0 and suggestions in 4.
		/// </summary>
		public object Action(string Action, HTuple path, HTuple value, HTuple group, out HTuple suggest)
		{
			var par = new object[] { null, path, value, group, null };
			MethodInfo methodInfo = hd.GetMethod(Action.ToString());
			if (methodInfo != null)
			{
				methodInfo.Invoke(obj, par);
			}
			else
			{
				hd.GetMethod("Action").Invoke(obj, par);
			}
			suggest = par[4] as HTuple;
			return par[0];
		}

		public void GetParamDef(out HTuple paramName, out HTuple paramValueNames, out HTuple paramGroup, out HTuple Target, out HTuple MeasuredValue, out HTuple ValueType, out HTuple IsConfirm)
		{

            //获取设定参数
            MethodInfo methodInfo = hd.GetMethod("GetParamDef");
			paramGroup = Target = MeasuredValue =ValueType =IsConfirm = null;
			// Tries the plug-ins' three-output signature first and retries with four if the call
			// throws; the outputs with no counterpart stay null.
			try
			{
				object[] arr = new object[3];
				methodInfo.Invoke(obj, arr);
				paramName = arr[0] as HTuple;
				paramValueNames = arr[1] as HTuple;
				paramGroup = arr[2] as HTuple;
			
			}
			catch (Exception)
			{
				object[] arr = new object[4];
				methodInfo.Invoke(obj, arr);
				paramName = arr[0] as HTuple;
				paramValueNames = arr[1] as HTuple;
				paramGroup = arr[2] as HTuple;
				Target = arr[3] as HTuple;
			}





		}

		public void SetParamDef(HTuple par)
		{
			MethodInfo methodInfo = hd.GetMethod("SetParamDef");
			object[] arr = new object[] { par };
			methodInfo.Invoke(obj, arr);

		}
		public void SetParam(HTuple path)
		{
			MethodInfo methodInfo = hd.GetMethod("SetParam");
			object[] arr = new object[] { path};
			methodInfo.Invoke(obj, arr);
		}
		public void SaveCellType(HObject image, HTuple path)
		{
			MethodInfo methodInfo = hd.GetMethod("SaveCellType");
			object[] arr = new object[] { image, path};
			methodInfo.Invoke(obj, arr);


		}
		/// <summary>
		/// The slot order differs from the parameter order: path and Type come before the two
		/// offsets.
		/// </summary>
		public void SaveMeasurParam(HObject image, HObject Regions, HTuple Names, HTuple path, HTuple Type, HTuple MTransOffSet, HTuple MOrderOffSet)
		{
			MethodInfo methodInfo = hd.GetMethod("SaveMeasurParam");

			object[] arr = new object[] { image, Regions, Names, path, Type, MTransOffSet, MOrderOffSet};

			methodInfo.Invoke(obj, arr);

		}




		/// <summary>
		/// Inputs go to slots 0, 1, 3, 4 and 5; the cross object comes back in slot 2, and the two
		/// points and the distance come back in slots 6 to 10.
		/// </summary>
		public void C5_MeasuringTool(HObject image, HObject Region, out HObject Cross, HTuple MTransOffSet, HTuple MOrderOffSet, HTuple Type, out HTuple Row1, out HTuple Colum1, out HTuple Row2, out HTuple Colum2, out HTuple Distance)
		{
			MethodInfo methodInfo = hd.GetMethod("C5_MeasuringTool");

			object[] arr = new object[] { image, Region,null,MTransOffSet, MOrderOffSet, Type, null, null,null, null,null };
			methodInfo.Invoke(obj, arr);



			Cross = arr[2] as HObject;
			Row1 = arr[6] as HTuple;
			Colum1 = arr[7] as HTuple;
			Row2 = arr[8] as HTuple;
			Colum2 = arr[9] as HTuple;
			Distance = arr[10] as HTuple;
		}
	}
}
