/*
 * Attribute for classes or properties that carries one type-name string, read through TypeName;
 * the parameterless constructor and the shared Default instance hold an empty string.
 */
using System;

namespace Renvaren.UIElements.Design
{
	[AttributeUsage(AttributeTargets.Class | AttributeTargets.Property )]
	public class FilterElementAttribute : Attribute
	{
		public FilterElementAttribute()
		{
			m_typeName = string.Empty;
		}

		public FilterElementAttribute(string typeName)
		{
			m_typeName = typeName;
		}

		public string TypeName
		{
			get {
				return m_typeName;
			}
		}

		public static readonly FilterElementAttribute Default = new FilterElementAttribute();

		private string m_typeName;
	}
}
