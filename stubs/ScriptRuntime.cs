// Stand-in for the Boo and UnityScript runtime helpers that converted scripts call.
using System;
using System.Collections;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) { return lhs + rhs; }

		public static object Coerce(object value, Type toType) { return Convert.ChangeType(value, toType); }
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) { return ((IEnumerable)obj).GetEnumerator(); }

		public static void Update(IEnumerator e, object newValue) { }
	}
}
