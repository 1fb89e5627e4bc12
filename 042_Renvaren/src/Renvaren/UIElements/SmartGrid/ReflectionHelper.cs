/*
 * Calls static methods of types in the SmartGrid namespace by short name through reflection,
 * returning null when the type or method is missing.
 */
namespace Renvaren.UIElements.SmartGrid
{
	using System;
	using System.Reflection;
	internal class ReflectionHelper
	{
		internal static Type GetType(string name)
		{
			// Without an assembly name, Type.GetType searches only the calling assembly and
			// mscorlib.
			return Type.GetType("Renvaren.UIElements.SmartGrid." + name);
		}
		internal static object InvokeStaticMethod(string typeName, string methodName, object[] parameters)
		{
			Type type = ReflectionHelper.GetType(typeName);
			if (type == null)
			{
				return null;
			}
			// Overloads sharing this name make GetMethod throw AmbiguousMatchException.
			MethodInfo method = type.GetMethod(methodName, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
			if (method != null)
			{
				return method.Invoke(null, parameters);
			}
			return null;
		}
	}
}
