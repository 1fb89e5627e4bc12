/*
 * Attribute for classes and properties that carries a name; the protected parameterless
 * constructor leaves Name null.
 */
using System;
namespace SeltaTro.Data {
	[AttributeUsageAttribute(AttributeTargets.Class |
	 AttributeTargets.Property)]
	public class Persistent : System.Attribute {
		// Private fields
		string _Name;
		protected Persistent() { }
		public Persistent(string name) {
			_Name = name;
		}

		// This property is read-only
		public string Name {
			get {
				return _Name;
			}
		}
	}
}
