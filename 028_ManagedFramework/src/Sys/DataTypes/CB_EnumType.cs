/*
 * Nineteen data type codes, implicitly 0 (Bool) to 18 (Password).
 */
namespace ManagedFramework.Sys.DataTypes
{
	public enum CB_EnumType
	{
		Bool,
		Short,
		Int,
		Long,
		Float,
		Double,
		Decimal,
		String,
		Enum,
		DateTime,
		Date,
		Time,
		Weight,
		Image,
		Link,
		RemoteService,
		LocalService,
		List,
		Password
	};
}
