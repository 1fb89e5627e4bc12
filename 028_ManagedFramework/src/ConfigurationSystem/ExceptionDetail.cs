namespace ManagedFramework.ConfigurationSystem
{
	public enum ExceptionDetail
	{
		/// <summary>
		/// Values 10020 to 10024; the parser codes below continue from 10025.
		/// </summary>
		NODE_NOT_EXISTS = 10020,
		SCHEMA_NOT_EXISTS,
		INSTANCE_NOT_EXISTS,
		ALIAS_NOT_EXISTS,
		COMPONENT_NOT_EXISTS,
		/// <summary>
		/// Errors of ConfigTable.SetValue and of its column checks, after the parser codes.
		/// </summary>
		NO_COLUMNAME = 10037,
		DATA_NOT_VALID,
		DUPLICATE_NAME
	}

	public enum ExceptionDetailParser
	{
		/// <summary>
		/// Values run from 10025 to 10036, with no overlap with ExceptionDetail.
		/// </summary>
		DUPLICATE_ENUMERATION = 10025,
		DUPLICATE_COMPONENT,
		DUPLICATE_PARAMETER,
		WRONG_DEFAULT_VALUE,
		SCHEMA_NOT_VALID,
		DUPLICATE_VALUE,
		SCHEMA_NOT_FOUND,
		INVALID_VALUE,
		UNKNOWN_TYPE,
		WRONG_NAME_SYNTAX,
		CATEGORY_NOT_VALID,
		WRONG_ENUMERATION_VALUE
	}
}
