/*
 * Declares the shared enums and the remote service contracts for running applications, database
 * access, files, printing, scales and settings. Each synchronous service interface derives from
 * the SDK's IROService. Each _Async interface also derives from IROService_Async and splits every
 * operation into two calls. The Begin call takes the same arguments plus an AsyncCallback and a
 * user state and returns an IAsyncResult. The End call takes that IAsyncResult and returns the
 * synchronous result type. The file holds only declarations, so a signature change has to be made
 * in both twins and in every implementation or proxy.
 */
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.IO;
using BranoMex.SDK;
using BranoMex.SDK.Types;

namespace SeltaTro
{
    /// <summary>
    /// Administrator is an alias with the same value as Technician (1), so the two compare equal
    /// and cannot be told apart at run time; User is 0, Both 2 and Secret 3.
    /// </summary>
    public enum AdminGroup { User, Technician, Both, Secret, Administrator = Technician }
    /// <summary>
    /// Values run 0 to 3 in declared order, so inserting a member before another shifts the number
    /// of every member after it.
    /// </summary>
    public enum EditValueType {String, Integer, Double, DateTime }
    /// <summary>
    /// None is 0, so a field of this type that is never assigned reads as None.
    /// </summary>
    public enum CursorStyle {None, Vertical, Horizontal, Cube}

    /// <summary>
    /// Carries the SDK's Remotable attribute because it travels as the Parity argument of
    /// SetupPrinter; None, Odd and Even are 0, 1 and 2, and any stored or transmitted number
    /// depends on that order.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Remotable]
    public enum DataParity { None, Odd, Even }

    /// <summary>
    /// COM is 0 and TCP is 1, so an unassigned PortMode reads as COM; SetupPrinter receives the
    /// mode together with Port, Host and BaudRate in one call.
    /// </summary>
    [Obfuscation(Exclude = true)]
    [Remotable]
    public enum PortMode { COM, TCP }

    #region Service Interfaces

    /// <summary>
    /// Every operation returns a string, the commands that start, stop, clone or delete as well as
    /// the queries, so callers always get text back.
    /// </summary>
    public interface IApplicationService : BranoMex.SDK.IROService
    {
        string StartApplication(string Name);
        string StopApplication();
        string SetStartApplication(string Name);
        string CloneApplication(string Source, string Destination);
        string DeleteApplication(string Application);
        /// <summary>
        /// ExecuteSequence and ExecuteTransmit identify their target by a Guid rather than by a
        /// name.
        /// </summary>
        string ExecuteSequence(Guid Oid);
        string ExecuteTransmit(Guid Oid);
        string GetVariable(string Name);
        /// <summary>
        /// The value is passed as a string, so numbers or dates travel as text and are converted on
        /// either side.
        /// </summary>
        string SetVariable(string Name, string Value);
        string LoadVariable(string Name);
        string SaveVariable(string Name);
    }

    /// <summary>
    /// Maps one-to-one onto IApplicationService; for example, StartApplication(Name) becomes
    /// BeginStartApplication(Name, callback, state), followed by EndStartApplication(result), which
    /// yields the same string.
    /// </summary>
    public interface IApplicationService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService
    {
        IAsyncResult BeginStartApplication(string Name, AsyncCallback __Callback, object __UserData);
        string EndStartApplication(IAsyncResult __AsyncResult);
        /// <summary>
        /// StopApplication has no arguments, so its Begin call takes only the callback and the
        /// state.
        /// </summary>
        IAsyncResult BeginStopApplication(AsyncCallback __Callback, object __UserData);
        string EndStopApplication(IAsyncResult __AsyncResult);
        IAsyncResult BeginSetStartApplication(string Name, AsyncCallback __Callback, object __UserData);
        string EndSetStartApplication(IAsyncResult __AsyncResult);
        IAsyncResult BeginCloneApplication(string Source, string Destination, AsyncCallback __Callback, object __UserData);
        string EndCloneApplication(IAsyncResult __AsyncResult);
        IAsyncResult BeginDeleteApplication(string Application, AsyncCallback __Callback, object __UserData);
        string EndDeleteApplication(IAsyncResult __AsyncResult);
        IAsyncResult BeginExecuteSequence(Guid Oid, AsyncCallback __Callback, object __UserData);
        string EndExecuteSequence(IAsyncResult __AsyncResult);
        IAsyncResult BeginExecuteTransmit(Guid Oid, AsyncCallback __Callback, object __UserData);
        string EndExecuteTransmit(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetVariable(string Name, AsyncCallback __Callback, object __UserData);
        string EndGetVariable(IAsyncResult __AsyncResult);
        IAsyncResult BeginSetVariable(string Name, string Value, AsyncCallback __Callback, object __UserData);
        string EndSetVariable(IAsyncResult __AsyncResult);
        IAsyncResult BeginLoadVariable(string Name, AsyncCallback __Callback, object __UserData);
        string EndLoadVariable(IAsyncResult __AsyncResult);
        IAsyncResult BeginSaveVariable(string Name, AsyncCallback __Callback, object __UserData);
        string EndSaveVariable(IAsyncResult __AsyncResult);
    }

    /// <summary>
    /// Every operation except Ping names a Catalog first. Results come back either as a
    /// ServerResponse or as a plain string, as each signature shows. GetObjects is the only method
    /// that takes Parameter keys and still returns a string.
    /// </summary>
    public interface IDatabaseService : BranoMex.SDK.IROService
    {
        SeltaTro.ServerResponse AppendRecord(string Catalog, string TableName, SeltaTro.Parameter[] Values);
        /// <summary>
        /// Sends a whole table as the SDK's Binary type instead of Parameter arrays.
        /// </summary>
        SeltaTro.ServerResponse ApplyUpdates(string Catalog, Binary Table);
        SeltaTro.ServerResponse DeleteRecords(string Catalog, string TableName, SeltaTro.Parameter[] Params);
        /// <summary>
        /// ExecQuery sends the SQL text alone, whereas ExecSQL at the next line also carries a
        /// Parameter array and returns a ServerResponse.
        /// </summary>
        string ExecQuery(string Catalog, string sql);
        SeltaTro.ServerResponse ExecSQL(string Catalog, string sql, SeltaTro.Parameter[] Params);
        string GetData(string Catalog, string sql);
        SeltaTro.ServerResponse GetRecords(string Catalog, string sql, SeltaTro.Parameter[] Params);
        SeltaTro.ServerResponse GetSchema(string Catalog);
        string GetTableNames(string Catalog);
        string GetTableSchema(string Catalog, string TableName);
        bool Ping();
        SeltaTro.ServerResponse UpdateRecords(string Catalog, string TableName, SeltaTro.Parameter[] Values, SeltaTro.Parameter[] Keys);
        /// <summary>
        /// AppendUpdate, DeleteObject and GetObjects address data by a DataType string instead of a
        /// table name, and the first two carry the object itself as a Data string.
        /// </summary>
        string AppendUpdate(string Catalog, string DataType, string Data);
        string DeleteObject(string Catalog, string DataType, string Data);
        string GetObjects(string Catalog, string DataType, SeltaTro.Parameter[] Keys);
    }

    /// <summary>
    /// Mirrors IDatabaseService, so each Begin call takes that method's arguments in the same
    /// order, with the callback and state added at the end.
    /// </summary>
    public interface IDatabaseService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService
    {
        IAsyncResult BeginAppendRecord(string Catalog, string TableName, SeltaTro.Parameter[] Values, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndAppendRecord(IAsyncResult __AsyncResult);
        IAsyncResult BeginApplyUpdates(string Catalog, Binary Table, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndApplyUpdates(IAsyncResult __AsyncResult);
        IAsyncResult BeginDeleteRecords(string Catalog, string TableName, SeltaTro.Parameter[] Params, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndDeleteRecords(IAsyncResult __AsyncResult);
        IAsyncResult BeginExecQuery(string Catalog, string sql, AsyncCallback __Callback, object __UserData);
        string EndExecQuery(IAsyncResult __AsyncResult);
        IAsyncResult BeginExecSQL(string Catalog, string sql, SeltaTro.Parameter[] Params, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndExecSQL(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetData(string Catalog, string sql, AsyncCallback __Callback, object __UserData);
        string EndGetData(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetRecords(string Catalog, string sql, SeltaTro.Parameter[] Params, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndGetRecords(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetSchema(string Catalog, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndGetSchema(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetTableNames(string Catalog, AsyncCallback __Callback, object __UserData);
        string EndGetTableNames(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetTableSchema(string Catalog, string TableName, AsyncCallback __Callback, object __UserData);
        string EndGetTableSchema(IAsyncResult __AsyncResult);
        /// <summary>
        /// Ping has no arguments, so BeginPing takes only the callback and the state, and EndPing
        /// yields the bool.
        /// </summary>
        IAsyncResult BeginPing(AsyncCallback __Callback, object __UserData);
        bool EndPing(IAsyncResult __AsyncResult);
        IAsyncResult BeginUpdateRecords(string Catalog, string TableName, SeltaTro.Parameter[] Values, SeltaTro.Parameter[] Keys, AsyncCallback __Callback, object __UserData);
        SeltaTro.ServerResponse EndUpdateRecords(IAsyncResult __AsyncResult);
        IAsyncResult BeginAppendUpdate(string Catalog, string DataType, string Data, AsyncCallback __Callback, object __UserData);
        string EndAppendUpdate(IAsyncResult __AsyncResult);
        IAsyncResult BeginDeleteObject(string Catalog, string DataType, string Data, AsyncCallback __Callback, object __UserData);
        string EndDeleteObject(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetObjects(string Catalog, string DataType, SeltaTro.Parameter[] Keys, AsyncCallback __Callback, object __UserData);
        string EndGetObjects(IAsyncResult __AsyncResult);
    }

    /// <summary>
    /// Every path is a plain string, and file content moves as the SDK's Binary type in both
    /// directions (GetFile and PutFile). The existence checks return bool, while the mutating calls
    /// return void, so a failure in those calls can only show as an exception, if at all.
    /// </summary>
    public interface IFileService : BranoMex.SDK.IROService
    {
        /// <summary>
        /// Returns a TFileInfo array for the search path.
        /// </summary>
        TFileInfo[] GetDirectory(string SearchPath);
        Binary GetFile(string Filename);
        void PutFile(string Filename, Binary Data);
        void DeleteFile(string Filename);
        void RenameFile(string OriginalFilename, string NewFilename);
        bool DirectoryExists(string Directory);
        void CreateDirectory(string Directory);
        void DeleteDirectory(string Directory);
        bool FileExists(string Filename);
    }

    /// <summary>
    /// Operations that are void in IFileService keep a void End method here, so the caller gets no
    /// result value back from those End calls.
    /// </summary>
    public interface IFileService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService
    {
        IAsyncResult BeginGetDirectory(string SearchPath, AsyncCallback __Callback, object __UserData);
        TFileInfo[] EndGetDirectory(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetFile(string Filename, AsyncCallback __Callback, object __UserData);
        Binary EndGetFile(IAsyncResult __AsyncResult);
        IAsyncResult BeginPutFile(string Filename, Binary Data, AsyncCallback __Callback, object __UserData);
        void EndPutFile(IAsyncResult __AsyncResult);
        IAsyncResult BeginDeleteFile(string Filename, AsyncCallback __Callback, object __UserData);
        void EndDeleteFile(IAsyncResult __AsyncResult);
        IAsyncResult BeginRenameFile(string OriginalFilename, string NewFilename, AsyncCallback __Callback, object __UserData);
        void EndRenameFile(IAsyncResult __AsyncResult);
        IAsyncResult BeginDirectoryExists(string Directory, AsyncCallback __Callback, object __UserData);
        bool EndDirectoryExists(IAsyncResult __AsyncResult);
        IAsyncResult BeginCreateDirectory(string Directory, AsyncCallback __Callback, object __UserData);
        void EndCreateDirectory(IAsyncResult __AsyncResult);
        IAsyncResult BeginDeleteDirectory(string Directory, AsyncCallback __Callback, object __UserData);
        void EndDeleteDirectory(IAsyncResult __AsyncResult);
        IAsyncResult BeginFileExists(string Filename, AsyncCallback __Callback, object __UserData);
        bool EndFileExists(IAsyncResult __AsyncResult);
    }

    /// <summary>
    /// Print takes a PrintFormat string and PrintTemplate a FileName. Both also take the printer
    /// driver, the PrinterSettings, a copy count and Parameter values, and both return a string.
    /// </summary>
    public interface IPrintService : BranoMex.SDK.IROService
    {
        string Print(string PrinterDriver, PrinterSettings Settings, string PrintFormat, int Copies, SeltaTro.Parameter[] Values);
        string PrintTemplate(string PrinterDriver, PrinterSettings Settings, string FileName, int Copies, SeltaTro.Parameter[] Values);
        string[] GetDriverNames();
        /// <summary>
        /// Takes the serial settings (Parity, DataBits, BaudRate) and the network Host in the same
        /// call as Port and the PortMode, so every argument must be supplied whatever the mode.
        /// </summary>
        void SetupPrinter(string PrinterDriver, PortMode Mode, DataParity Parity, int DataBits, int Port, string Host, int BaudRate);
        /// <summary>
        /// Addresses its data the same way as IDatabaseService.GetObjects (Catalog, DataType,
        /// Keys), and adds a FileName.
        /// </summary>
        string PrintBusinessObject(string Catalog, string DataType, SeltaTro.Parameter[] Keys, string FileName);
    }

    public interface IPrintService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService
    {
        IAsyncResult BeginPrint(string PrinterDriver, PrinterSettings Settings, string PrintFormat, int Copies, SeltaTro.Parameter[] Values, AsyncCallback __Callback, object __UserData);
        string EndPrint(IAsyncResult __AsyncResult);
        IAsyncResult BeginPrintTemplate(string PrinterDriver, PrinterSettings Settings, string FileName, int Copies, SeltaTro.Parameter[] Values, AsyncCallback __Callback, object __UserData);
        string EndPrintTemplate(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetDriverNames(AsyncCallback __Callback, object __UserData);
        string[] EndGetDriverNames(IAsyncResult __AsyncResult);
        IAsyncResult BeginSetupPrinter(string PrinterDriver, PortMode Mode, DataParity Parity, int DataBits, int Port, string Host, int BaudRate, AsyncCallback __Callback, object __UserData);
        void EndSetupPrinter(IAsyncResult __AsyncResult);
        IAsyncResult BeginPrintBusinessObject(string Catalog, string DataType, SeltaTro.Parameter[] Keys, string FileName, AsyncCallback __Callback, object __UserData);
        string EndPrintBusinessObject(IAsyncResult __AsyncResult);
    }

    /// <summary>
    /// Weights are read per scale name as doubles, while the units come back from GetUnits as a
    /// separate string. GetScaleNames returns the available names as a string array.
    /// </summary>
    public interface IScaleService : BranoMex.SDK.IROService
    {
        bool Ping();
        double GetGross(string ScaleName);
        string GetUnits(string ScaleName);
        double GetTare(string ScaleName);
        /// <summary>
        /// SetTare takes an explicit value, while AutoTare and ZeroScale take only the scale name.
        /// </summary>
        void SetTare(string ScaleName, double Value);
        void AutoTare(string ScaleName);
        void ZeroScale(string ScaleName);
        void Reboot();
        /// <summary>
        /// Inputs and outputs are addressed by a string Id, and their states are plain bools.
        /// </summary>
        bool ReadInput(string Id);
        void SetOutput(string Id, bool State);
        string[] GetScaleNames();
        double GetNet(string ScaleName);
        /// <summary>
        /// Starting takes a password and stopping takes nothing; both return a string.
        /// </summary>
        string StartVNC(string Password);
        string StopVNC();
    }

    /// <summary>
    /// Mirrors IScaleService, including its own Ping pair, so a caller can check the scale service
    /// alone.
    /// </summary>
    public interface IScaleService_Async : BranoMex.SDK.IROService_Async, BranoMex.SDK.IROService
    {
        IAsyncResult BeginPing(AsyncCallback __Callback, object __UserData);
        bool EndPing(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetGross(string ScaleName, AsyncCallback __Callback, object __UserData);
        double EndGetGross(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetUnits(string ScaleName, AsyncCallback __Callback, object __UserData);
        string EndGetUnits(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetTare(string ScaleName, AsyncCallback __Callback, object __UserData);
        double EndGetTare(IAsyncResult __AsyncResult);
        IAsyncResult BeginSetTare(string ScaleName, double Value, AsyncCallback __Callback, object __UserData);
        void EndSetTare(IAsyncResult __AsyncResult);
        IAsyncResult BeginAutoTare(string ScaleName, AsyncCallback __Callback, object __UserData);
        void EndAutoTare(IAsyncResult __AsyncResult);
        IAsyncResult BeginZeroScale(string ScaleName, AsyncCallback __Callback, object __UserData);
        void EndZeroScale(IAsyncResult __AsyncResult);
        IAsyncResult BeginReboot(AsyncCallback __Callback, object __UserData);
        void EndReboot(IAsyncResult __AsyncResult);
        IAsyncResult BeginReadInput(string Id, AsyncCallback __Callback, object __UserData);
        bool EndReadInput(IAsyncResult __AsyncResult);
        IAsyncResult BeginSetOutput(string Id, bool State, AsyncCallback __Callback, object __UserData);
        void EndSetOutput(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetScaleNames(AsyncCallback __Callback, object __UserData);
        string[] EndGetScaleNames(IAsyncResult __AsyncResult);
        IAsyncResult BeginGetNet(string ScaleName, AsyncCallback __Callback, object __UserData);
        double EndGetNet(IAsyncResult __AsyncResult);
        IAsyncResult BeginStartVNC(string Password, AsyncCallback __Callback, object __UserData);
        string EndStartVNC(IAsyncResult __AsyncResult);
        IAsyncResult BeginStopVNC(AsyncCallback __Callback, object __UserData);
        string EndStopVNC(IAsyncResult __AsyncResult);
    }

    /// <summary>
    /// Values are addressed by a Node and a Key. Each typed reader takes a default of its own
    /// result type, and ReadStrings takes an array default. Each writer mirrors a reader, and
    /// ReadSettings and WriteSettings move the whole set of settings as one string.
    /// </summary>
    public interface ISettingsService : BranoMex.SDK.IROService
    {
        bool ReadBool(string Node, string Key, bool DefaultValue);
        DateTime ReadDateTime(string Node, string Key, DateTime DefaultValue);
        double ReadDouble(string Node, string Key, double DefaultValue);
        int ReadInt(string Node, string Key, int DefaultValue);
        string ReadString(string Node, string Key, string DefaultValue);
        string[] ReadStrings(string Node, string Key, string[] DefaultValues);
        void WriteBool(string Node, string Key, bool Value);
        void WriteDateTime(string Node, string Key, DateTime Value);
        void WriteDouble(string Node, string Key, double Value);
        void WriteInt(string Node, string Key, int Value);
        string ReadSettings();
        void WriteSettings(string Settings);
        void WriteString(string Node, string Key, string Value);
        void WriteStrings(string Node, string Key, string[] Values);
    }
    #endregion
}
