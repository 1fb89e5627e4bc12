/*
 * Client-side proxy for a remote file service, with each method built like the database proxy's:
 * write the arguments into the request message by field name, finalize, dispatch over the client
 * channel, read "Result" where the method returns something, then clear. Methods that return void
 * still dispatch and return only after Dispatch does, so an exception thrown during dispatch
 * reaches the caller, and the message is then left uncleared.
 */
using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro
{
	#region FileService_Server

	/// <summary>
	/// Implements the file interface by forwarding each call to the remote side; its constructors
	/// pass a message plus client channel, or a remote service, to the base class, each with or
	/// without an interface name override.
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
		/// Default interface name for this proxy; requests send the value of
		/// __GetActiveInterfaceName instead.
		/// </summary>
		protected override string __GetInterfaceName()
		{
		    return "FileService";
		}
	  #region GetDirectory
		/// <summary>
		/// Sends one ANSI-string search path and reads back the reply as a TFileInfo array, cast
		/// from the general Read.
		/// </summary>
		public virtual TFileInfo[] GetDirectory(string SearchPath)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "GetDirectory");
		  __Message.WriteAnsiString("SearchPath", SearchPath);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  TFileInfo[] Result = (TFileInfo[])__Message.Read("Result", typeof(TFileInfo[]), StreamingFormat.Default);
		  __Message.Clear();
		  return Result;
		}
	  #endregion
	  #region GetFile
		/// <summary>
		/// The whole file content comes back as one Binary value in a single reply.
		/// </summary>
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
		/// <summary>
		/// Sends the name and the content in one request. No reply field is read, so the only
		/// outcome visible here is whether Dispatch returns or throws.
		/// </summary>
		public virtual void PutFile(string Filename, Binary Data)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "PutFile");
		  __Message.WriteAnsiString("Filename", Filename);
		  __Message.Write("Data", Data, typeof(Binary), StreamingFormat.Default);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region DeleteFile
		/// <summary>
		/// Sends only the file name and reads nothing back.
		/// </summary>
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
		/// <summary>
		/// Both names go as ANSI strings, in the order OriginalFilename then NewFilename, each
		/// under its own field name.
		/// </summary>
		public virtual void RenameFile(string OriginalFilename, string NewFilename)
		{
		  IMessage __Message = __GetMessage();
		  __Message.InitializeRequestMessage((IChannel)__ClientChannel, @"CommonLibrary", __GetActiveInterfaceName(), "RenameFile");
		  __Message.WriteAnsiString("OriginalFilename", OriginalFilename);
		  __Message.WriteAnsiString("NewFilename", NewFilename);
		  __Message.FinalizeMessage();
		
		  __ClientChannel.Dispatch(__Message);
		
		  __Message.Clear();
		}
	  #endregion
	  #region DirectoryExists
		/// <summary>
		/// Sends the path under the field name "Directory" and reads a boolean reply.
		/// </summary>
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
		/// <summary>
		/// Void call: the directory path is the only argument, and no reply field is read.
		/// </summary>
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
		/// <summary>
		/// Same request shape as CreateDirectory; only the method name sent differs.
		/// </summary>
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
		/// <summary>
		/// Same shape as DirectoryExists, but the path goes under the field name "Filename".
		/// </summary>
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
