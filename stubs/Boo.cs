// Stand-in for the Boo.Lang.Runtime library that the engine's script language ships with: the
// late-bound member access, calls, conversions and operators that the converted scripts call,
// done for real by reflection.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;

		/// <summary>A Type as target means its static members.</summary>
		static Type TypeOf(object target, out object instance)
		{
			Type type = target as Type;
			instance = type == null ? target : null;
			return type ?? target.GetType();
		}

		static MemberInfo Member(Type type, string name)
		{
			for (Type t = type; t != null; t = t.BaseType)
			{
				PropertyInfo p = t.GetProperty(name, Any | BindingFlags.DeclaredOnly);
				if (p != null && p.GetIndexParameters().Length == 0) return p;
				FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (f != null) return f;
			}
			throw new MissingMemberException(type.Name, name);
		}

		/// <summary>A property or field by name, public or not, instance or static.</summary>
		public static object GetProperty(object target, string name)
		{
			Type type = TypeOf(target, out object instance);
			MemberInfo m = Member(type, name);
			return m is PropertyInfo p ? p.GetValue(instance) : ((FieldInfo)m).GetValue(instance);
		}

		public static object SetProperty(object target, string name, object value)
		{
			Type type = TypeOf(target, out object instance);
			MemberInfo m = Member(type, name);
			if (m is PropertyInfo p) p.SetValue(instance, Coerce(value, p.PropertyType));
			else ((FieldInfo)m).SetValue(instance, Coerce(value, ((FieldInfo)m).FieldType));
			return value;
		}

		/// <summary>The member, then indexed.</summary>
		public static object GetSlice(object target, string name, object[] args)
		{
			object value = GetProperty(target, name);
			if (value is Array array) return array.GetValue(args.Select(a => Convert.ToInt32(a)).ToArray());
			if (value is IList list) return list[Convert.ToInt32(args[0])];
			return Invoke(value, "get_Item", args);
		}

		/// <summary>A method found by name and argument count, the arguments converted to its parameters.</summary>
		public static object Invoke(object target, string name, object[] args)
		{
			Type type = TypeOf(target, out object instance);
			BindingFlags flags = Any & ~(instance == null ? BindingFlags.Instance : 0);
			MethodInfo[] candidates = type.GetMethods(flags)
				.Where(m => m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length == args.Length).ToArray();
			MethodInfo method = candidates.FirstOrDefault(m => m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok))
				?? candidates.FirstOrDefault();
			if (method == null) throw new MissingMethodException(type.Name, name);
			ParameterInfo[] ps = method.GetParameters();
			object[] converted = args.Select((a, i) => Coerce(a, ps[i].ParameterType)).ToArray();
			try
			{
				return method.Invoke(instance, converted);
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				throw;
			}
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value)) return value;
			if (toType.IsEnum) return Enum.ToObject(toType, value);
			return Convert.ChangeType(value, toType);
		}

		/// <summary>A negative index counts from the end.</summary>
		public static int NormalizeArrayIndex(Array array, int index)
		{
			return index < 0 ? index + array.Length : index;
		}

		static bool IsNumber(object o)
		{
			return o is sbyte || o is byte || o is short || o is ushort || o is int || o is uint || o is long || o is ulong || o is float || o is double || o is decimal;
		}

		static bool IsWhole(object o) { return o is int || o is short || o is byte || o is long || o is sbyte || o is ushort; }

		/// <summary>Boxed numbers are equal by value.</summary>
		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs)) return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			return Equals(lhs, rhs);
		}

		public static int UnboxInt32(object value) { return Convert.ToInt32(value); }
		public static bool UnboxBoolean(object value) { return Convert.ToBoolean(value); }

		public static bool ToBool(object value)
		{
			if (value == null) return false;
			if (value is bool b) return b;
			if (IsNumber(value)) return Convert.ToDouble(value) != 0;
			return true;
		}

		/// <summary>
		/// Only addition, subtraction, greater-than, less-than and greater-or-equal are handled
		/// here; any other operator name throws MissingMethodException, whereas Boo's runtime also
		/// handles the other arithmetic and comparison operators.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (operatorName == "op_Addition" && (lhs is string || rhs is string)) return "" + lhs + rhs;
			double a = Convert.ToDouble(lhs), b = Convert.ToDouble(rhs);
			bool whole = IsWhole(lhs) && IsWhole(rhs);
			switch (operatorName)
			{
				case "op_Addition": return whole ? (object)(int)(a + b) : a + b;
				case "op_Subtraction": return whole ? (object)(int)(a - b) : a - b;
				case "op_GreaterThan": return a > b;
				case "op_LessThan": return a < b;
				case "op_GreaterThanOrEqual": return a >= b;
			}
			throw new MissingMethodException("RuntimeServices", operatorName);
		}
	}
}
