// Stand-in for the UnityScript.Lang library of the engine's script language: its dynamic Array
// and the late-bound call that the converted scripts make.
using System;
using System.Collections;

namespace UnityScript.Lang
{
	public class Array : CollectionBase
	{
		public int length { get { return Count; } }
		public int Add(object value) { return List.Add(value); }
		public object this[int index]
		{
			get { return List[index]; }
			set { List[index] = value; }
		}
	}

	public static class UnityRuntimeServices
	{
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			return Boo.Lang.Runtime.RuntimeServices.Invoke(target, name, args);
		}
	}
}
