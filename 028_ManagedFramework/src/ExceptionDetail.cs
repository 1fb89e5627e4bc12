/*
 * General exception detail codes: Generic is 0, and explicit values set ranges in the 500s, 600s
 * and 700.
 */
namespace ManagedFramework
{
	public enum ExceptionDetail
	{
		Generic,

		#region MF parsing

		ObjectAlreadyExist = 500,
		ObjectNotFound,
		FileNotValid,
		DataNotValid,
		NameNotValid,
		PluginNameNotFound,
		EnvNameNotFound,
		ExtensionPointNotValid,

		//Plugin loader
		ConstructorInvokingNotValid = 508,
		/// <summary>
		/// ConstructorInvokingNotValid's explicit 508 follows ExtensionPointNotValid at 507, so
		/// this is 509 and PropertyNotFound 512; a member added in the first group would duplicate
		/// 508.
		/// </summary>
		ConstructorNotValid,
		ClassNotFound,
		MethodNotFound,
		PropertyNotFound,

		#endregion

		#region xml parsing

		LoadData = 520,
		ValidationData,
		CommandAppend = 530,
		SetParameters = 540,
		CommandNotFound,
		DeleteFile = 550,
		WriteFile = 551,
		TagNotFound = 560,
		InvalidPath,
		EmptyPath,
		FieldNumber = 563,
		TableNotFound = 570,
		MF_RemoteReadError,
		UMF_RemoteReadError,
		MetroFileCorrupt,
		InvalidChecksum,
		MetroModuleNotFound,
		XmlNotValid,

		#endregion

		#region UMF

		UMFStartError = 600,

		#endregion

		#region EXE

		EXENotExists = 620,
		EXEStartError,

		#endregion

		#region print

		AddCommand = 630,
		ExecutePrint,
		RePrint,
		RequestCheck,
		Initialize,
		Disconnection,
		StartOperation,
		EndOperation,

		#endregion

		OperationNotAllowed = 700,
		ObjectNotAllowed
	}
}
