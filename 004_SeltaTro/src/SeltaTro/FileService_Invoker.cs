/*
 * Maps FileService requests onto an IFileService object with the same read, call and reply steps
 * as DatabaseService_Invoker, naming each reply "<method>Response" under "CommonLibrary" and
 * "FileService". Methods that return a value finish with roDefault. The five void ones, PutFile,
 * DeleteFile, RenameFile, CreateDirectory and DeleteDirectory, still initialize and finalize a
 * reply with no fields but finish with roNoResponse. Only GetDirectory, GetFile and PutFile move
 * objects through Read or Write, so only they use an ObjectDisposer, each sized 1.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;
    using BranoMex.SDK.Types;
    
    
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [BranoMex.SDK.Server.InvokerAttribute()]
    public class FileService_Invoker : BranoMex.SDK.Server.Invoker
    {
        
        public FileService_Invoker()
        {
        }
        
        /// <summary>
        /// Handles GetDirectory: one SearchPath string in and a TFileInfo array out, and the array
        /// is the single registered object.
        /// </summary>
        public static void Invoke_GetDirectory(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _SearchPath_ = __Message.ReadAnsiString("SearchPath");
                SeltaTro.TFileInfo[] __Result = ((global::SeltaTro.IFileService)(__Instance)).GetDirectory(_SearchPath_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "GetDirectoryResponse");
                // The array returned by the service is written under the declared type
                // TFileInfo[].
                __Message.Write("Result", __Result, typeof(SeltaTro.TFileInfo[]), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles GetFile: the file contents come back as a Binary. It is registered before
        /// writing, so it is disposed after the reply is finalized or when writing fails.
        /// </summary>
        public static void Invoke_GetFile(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _Filename_ = __Message.ReadAnsiString("Filename");
                BranoMex.SDK.Types.Binary __Result = ((global::SeltaTro.IFileService)(__Instance)).GetFile(_Filename_);
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "GetFileResponse");
                __Message.Write("Result", __Result, typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles PutFile: Filename and a Binary Data field are read. Data is registered before
        /// the service call, so it is disposed whether or not PutFile throws.
        /// </summary>
        public static void Invoke_PutFile(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _Filename_ = __Message.ReadAnsiString("Filename");
                BranoMex.SDK.Types.Binary _Data_ = ((BranoMex.SDK.Types.Binary)(__Message.Read("Data", typeof(BranoMex.SDK.Types.Binary), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Data_);
                ((global::SeltaTro.IFileService)(__Instance)).PutFile(_Filename_, _Data_);
                // No field is written into this reply; it is only initialized under
                // "PutFileResponse" and finalized.
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "PutFileResponse");
                __Message.FinalizeMessage();
                // roNoResponse, as in every void method here. It is set after FinalizeMessage, so
                // an exception leaves it unassigned.
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles DeleteFile: one string in and nothing returned, so there is no disposer and no
        /// try/finally.
        /// </summary>
        public static void Invoke_DeleteFile(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Filename_ = __Message.ReadAnsiString("Filename");
            ((global::SeltaTro.IFileService)(__Instance)).DeleteFile(_Filename_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "DeleteFileResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Handles RenameFile: the two names are read and passed in the same order, original first.
        /// Both are strings, so exchanging them would still compile.
        /// </summary>
        public static void Invoke_RenameFile(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _OriginalFilename_ = __Message.ReadAnsiString("OriginalFilename");
            System.String _NewFilename_ = __Message.ReadAnsiString("NewFilename");
            ((global::SeltaTro.IFileService)(__Instance)).RenameFile(_OriginalFilename_, _NewFilename_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "RenameFileResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Handles DirectoryExists: the Boolean answer is written with WriteBoolean and the call
        /// finishes with roDefault, unlike CreateDirectory and DeleteDirectory, which return
        /// nothing.
        /// </summary>
        public static void Invoke_DirectoryExists(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Directory_ = __Message.ReadAnsiString("Directory");
            System.Boolean __Result = ((global::SeltaTro.IFileService)(__Instance)).DirectoryExists(_Directory_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "DirectoryExistsResponse");
            __Message.WriteBoolean("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Handles CreateDirectory: one Directory string in and no result, so the reply has no
        /// fields and roNoResponse is chosen.
        /// </summary>
        public static void Invoke_CreateDirectory(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Directory_ = __Message.ReadAnsiString("Directory");
            ((global::SeltaTro.IFileService)(__Instance)).CreateDirectory(_Directory_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "CreateDirectoryResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Handles DeleteDirectory with the same shape as CreateDirectory; only the called method
        /// and the reply name differ.
        /// </summary>
        public static void Invoke_DeleteDirectory(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Directory_ = __Message.ReadAnsiString("Directory");
            ((global::SeltaTro.IFileService)(__Instance)).DeleteDirectory(_Directory_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "DeleteDirectoryResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Handles FileExists with the same shape as DirectoryExists, reading a Filename field
        /// instead of Directory.
        /// </summary>
        public static void Invoke_FileExists(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.String _Filename_ = __Message.ReadAnsiString("Filename");
            System.Boolean __Result = ((global::SeltaTro.IFileService)(__Instance)).FileExists(_Filename_);
            __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "FileService", "FileExistsResponse");
            __Message.WriteBoolean("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
    }
}
