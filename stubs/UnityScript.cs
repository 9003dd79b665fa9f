// Stand-in for the UnityScript runtime (Boo.Lang and UnityScript.Lang) that the scripts compiled from
// UnityScript call: the members they call, doing that work. No registry here serves Boo.Lang.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		// By the type's own conversion operators, else as a convertible value; else InvalidCastException.
		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
				return value;
			MethodInfo conversion = value.GetType().GetMethods().Concat(toType.GetMethods()).FirstOrDefault(m =>
				(m.Name == "op_Implicit" || m.Name == "op_Explicit") && m.ReturnType == toType && m.GetParameters()[0].ParameterType.IsInstanceOfType(value));
			return conversion != null ? conversion.Invoke(null, new[] { value }) : Convert.ChangeType(value, toType);
		}
	}
}

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static IEnumerator GetEnumerator(object obj) => obj is IList list ? new ListEnumerator(list) : ((IEnumerable)obj).GetEnumerator();

		// Writes a changed item back into the list being iterated; other collections hold their items
		// by reference.
		public static void Update(IEnumerator enumerator, object newValue)
		{
			if (enumerator is ListEnumerator items)
				items.list[items.index] = newValue;
		}

		sealed class ListEnumerator : IEnumerator
		{
			internal readonly IList list;
			internal int index = -1;

			internal ListEnumerator(IList list) { this.list = list; }

			public object Current => list[index];
			public bool MoveNext() => ++index < list.Count;
			public void Reset() => index = -1;
		}
	}
}
