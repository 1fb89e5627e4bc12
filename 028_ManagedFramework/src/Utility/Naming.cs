/*
 * Splits dot-separated names into segments: GetName picks one segment by position, and the public
 * helpers derive node, port and plugin names or strip leading segments from it. One shared
 * instance is built by the static constructor and reached through Instance. CheckClassName joins
 * both halves, finding the plugin by first segment and loading the rest as a type from its
 * assembly.
 */
using System;

namespace ManagedFramework.Utility
{
	public class Naming
	{
		private static readonly Naming instance;

		static Naming()
		{
			instance = new Naming();
		}

		private Naming()
		{ }

		public static Naming Instance
		{
			get
			{
				return instance;
			}
		}

		private int GetDotPosition(string fullName, int startIndex)
		{
			return fullName.IndexOf('.', startIndex);
		}

		/// <summary>
		/// Get NodeName from Network node name
		/// </summary>
		public string GetNodeName(string fullName)
		{
			return GetName(fullName, 0);
		}

		public string GetServerPortName(string fullName)
		{
			return GetName(fullName, 1);
		}

		public string GetLocalName(string fullName)
		{
			return __GetLocalName(fullName, '.');
		}

		public string GetLocalName(string fullName, char character)
		{
			return __GetLocalName(fullName, character);
		}

		private string __GetLocalName(string fullName, char character)
		{
			// When the character is absent, LastIndexOf gives -1, so index is 0 and the whole name
			// is returned.
			int index = fullName.LastIndexOf(character) + 1;
			if (index == -1)
				return fullName;
			return fullName.Substring(index);
		}

		public string GetPluginName(string fullName)
		{
			return __GetPluginName(fullName, false);
		}

		public string GetPluginName(string fullName, bool nodeNotation)
		{
			return __GetPluginName(fullName, nodeNotation);
		}

		private string __GetPluginName(string fullName, bool nodeNotation)
		{
			if (!nodeNotation)
				return GetName(fullName, 0);
			return GetName(fullName, 2);
		}

		/// <summary>
		/// Removes the first segment and its dot, so "Plug.Ns.Class" becomes "Ns.Class"; a name
		/// without a dot is returned unchanged.
		/// </summary>
		public string RemovePluginName(string fullClassName)
		{
			string pluginName = GetPluginName(fullClassName);
			if (pluginName == fullClassName)
				return fullClassName;
			return fullClassName.Remove(0, GetPluginName(fullClassName).Length + 1);
		}

		/// <summary>
		/// Removes position + 1 leading segments, so "A.B.C" with position 1 gives "C"; the name
		/// needs at least that many dots.
		/// </summary>
		public string Remove(string fullClassName, int position)
		{
			for (int i = 0; i <= position; i++)
				fullClassName = fullClassName.Remove(0, GetName(fullClassName, 0).Length + 1);
			return fullClassName;
		}

		public void CheckClassName(string fullClassName)
		{
			string pluginName = GetPluginName(fullClassName);
			Plugin.IPlugin plugin = Plugin.List.Instance[pluginName];
			if (plugin == null)
				throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.ObjectNotFound, pluginName);
			Type pluginType = plugin.Assembly.GetType(RemovePluginName(fullClassName));
			if (pluginType == null)
				throw new MFIndexException(ExceptionCategory.Generic, ExceptionDetail.ClassNotFound, fullClassName);
		}

		/// <summary>
		/// Returns segment number position, counting from 0. For "Plug.Node.Port" and position 1,
		/// the loop sets lastPos to 4, nextPos is 9, and Substring(5, 4) gives "Node"; the last
		/// segment runs to the end.
		/// </summary>
		public string GetName(string fullName, int position)
		{
			if (position == 0)
			{
				int pos = GetDotPosition(fullName, 0);
				if (pos == -1)
					return fullName;
				return fullName.Substring(position, pos);
			}
			int i = 0;
			int lastPos = 0;
			while (i++ < position)
				lastPos = GetDotPosition(fullName, lastPos + 1);
			int nextPos = GetDotPosition(fullName, lastPos + 1);
			if (nextPos != -1)
				return fullName.Substring(lastPos + 1, nextPos - (lastPos + 1));
			return fullName.Substring(lastPos + 1, fullName.Length - (lastPos + 1));
		}
	}
}
