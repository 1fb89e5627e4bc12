/*
 * Data type descriptor with settable name, default, format, nullability and CB_EnumType code, plus
 * IsValid for a string value and read-only NullValue and NativeType.
 */
using System;

namespace ManagedFramework.Sys.DataTypes
{
	public interface IType
	{
		string Name { get; set; }
		string Default { get; set; }
		string Format { get; set; }
		bool Nullable { get; set; }
		CB_EnumType EnumCode { get; set; }
		bool IsValid(string val);
		object NullValue { get; }
		Type NativeType { get; }
	}
}
