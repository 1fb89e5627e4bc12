using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro
{
	#region FileService_Server
	/// <summary>
	/// Client view of the remote file service. All paths are interpreted on the server side.
	/// </summary>
	public interface IFileService
	{
		#region GetDirectory
		/// <summary>
		/// <para>Get the directory of the specified path.</para>
		/// </summary>
		/// <param name="SearchPath">The directory path to be searched</param>
		/// <returns>TFileInfo array object</returns>
		TFileInfo[] GetDirectory(string SearchPath);
		#endregion
		#region GetFile
		/// <summary>
		/// <para>Get the file with specified filename.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		/// <returns>Binary format of the Filename</returns>
		Binary GetFile(string Filename);
		#endregion
		#region PutFile
		/// <summary>
		/// <para>Put the data into the specified filename.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		/// <param name="Data">Data stream of the file in binary format</param>
		void PutFile(string Filename, Binary Data);
		#endregion
		#region DeleteFile
		/// <summary>
		/// <para>Delete the specified file.</para>
		/// </summary>
		/// <param name="Filename">The name of the file</param>
		void DeleteFile(string Filename);
		#endregion
		#region RenameFile
		/// <summary>
		/// <para>Rename the file name.</para>
		/// </summary>
		/// <param name="OriginalFilename">The original name of the file</param>
		/// <param name="NewFilename">The new name of the file</param>
		void RenameFile(string OriginalFilename, string NewFilename);
		#endregion
		#region DirectoryExists
		/// <summary>
		/// <para>Check if a directory exist.</para>
		/// </summary>
		/// <param name="Directory">The directory name to be checked</param>
		/// <returns>True if Directory exists, False otherwise</returns>
		bool DirectoryExists(string Directory);
		#endregion
		#region CreateDirectory
		/// <summary>
		/// <para>Create a directory.</para>
		/// </summary>
		/// <param name="Directory">The Directory name to be created</param>
		void CreateDirectory(string Directory);
		#endregion
		#region DeleteDirectory
		/// <summary>
		/// <para>Delete a directory.</para>
		/// </summary>
		/// <param name="Directory">The Directory name to be deleted</param>
		void DeleteDirectory(string Directory);
		#endregion
		#region FileExists
		/// <summary>
		/// <para>Check if a file exist.</para>
		/// </summary>
		/// <param name="Filename">The file name to be checked</param>
		/// <returns>True if Filename exists, False otherwise</returns>
		bool FileExists(string Filename);
		#endregion
	}

	/// <summary>
	/// File service proxy. It uses the same request sequence as DatabaseService_Proxy, with
	/// "FileService" as the interface name.
	/// </summary>
	public class FileService_Proxy
	: Proxy, IFileService, IROService
	{
		public FileService_Proxy(IMessage aMessage, IClientChannel aClientChannel)
		: base(aMessage, aClientChannel)
		{
		}
		
		public FileService_Proxy(IMessage aMessage, IClientChannel aClientChannel, string aOverrideInterfaceName)
		: base(aMessage, aClientChannel, aOverrideInterfaceName)
		{
		}
		
		public FileService_Proxy(IRemoteService aRemoteService)
		: base(aRemoteService)
		{
		}
		
		public FileService_Proxy(IRemoteService aRemoteService, string aOverrideInterfaceName)
		: base(aRemoteService, aOverrideInterfaceName)
		{
		}
		
		/// <summary>
		/// Must equal the interface name the server registers, unless an override name is passed to
		/// the constructor.
		/// </summary>
		protected override string __GetInterfaceName()
		{
		    return "FileService";
		}
	  #region GetDirectory
		public virtual TFileInfo[] GetDirectory(string SearchPath)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetDirectory");
		  __Message.WriteAnsiString("SearchPath", SearchPath);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  // Each array element is built through TFileInfo_Activator and filled by
		  // TFileInfo.ReadComplex.
		  TFileInfo[] Result = (TFileInfo[])__Message.Read("Result", typeof(TFileInfo[]), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetFile
		public virtual Binary GetFile(string Filename)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetFile");
		  __Message.WriteAnsiString("Filename", Filename);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  Binary Result = (Binary)__Message.Read("Result", typeof(Binary), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region PutFile
		public virtual void PutFile(string Filename, Binary Data)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "PutFile");
		  __Message.WriteAnsiString("Filename", Filename);
		  // The whole file content is placed in one message, so its size is bounded by what the
		  // channel accepts.
		  __Message.Write("Data", Data, typeof(Binary), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  // Void calls still dispatch and wait for the reply, so errors can surface here. Nothing
		  // is read back afterwards.
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region DeleteFile
		public virtual void DeleteFile(string Filename)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "DeleteFile");
		  __Message.WriteAnsiString("Filename", Filename);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region RenameFile
		public virtual void RenameFile(string OriginalFilename, string NewFilename)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "RenameFile");
		  __Message.WriteAnsiString("OriginalFilename", OriginalFilename);
		  // The order matters: the first argument is the existing name, the second is the target
		  // name.
		  __Message.WriteAnsiString("NewFilename", NewFilename);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region DirectoryExists
		public virtual bool DirectoryExists(string Directory)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "DirectoryExists");
		  __Message.WriteAnsiString("Directory", Directory);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  bool Result = (bool)__Message.ReadBoolean("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region CreateDirectory
		public virtual void CreateDirectory(string Directory)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "CreateDirectory");
		  __Message.WriteAnsiString("Directory", Directory);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region DeleteDirectory
		public virtual void DeleteDirectory(string Directory)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "DeleteDirectory");
		  __Message.WriteAnsiString("Directory", Directory);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region FileExists
		public virtual bool FileExists(string Filename)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "FileExists");
		  __Message.WriteAnsiString("Filename", Filename);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  bool Result = (bool)__Message.ReadBoolean("Result");
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	}
	#endregion
}
