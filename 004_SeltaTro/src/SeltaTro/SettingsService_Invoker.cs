/*
 * Unpacks remote SettingsService calls into calls on ISettingsService and packs their results.
 * Read operations take a Node, a Key and a typed default, pass all three to the service, and write
 * the typed result under "Result" with roDefault. Write operations take Node, Key and a typed
 * Value, call the service, and finalize a response with no result that is flagged roNoResponse.
 * The two string-array operations register their arrays with an ObjectDisposer that is disposed in
 * a finally block, so it runs even when the service throws. ReadSettings and WriteSettings move
 * the whole settings text as a single string.
 */
namespace SeltaTro
{
    using System;
    using BranoMex.SDK;
    using BranoMex.SDK.Server;

    [System.Reflection.Obfuscation(Exclude = true)]
    [BranoMex.SDK.Server.Invoker]
    public class SettingsService_Invoker : BranoMex.SDK.Server.Invoker
    {
        
        public SettingsService_Invoker()
        {
        }
        
        #region Invoker methods

        /// <summary>
        /// The caller's DefaultValue is passed unchanged to ReadBool along with Node and Key, and
        /// the answer goes back through WriteBoolean.
        /// </summary>
        public static void Invoke_ReadBool(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            bool DefaultValue = __Message.ReadBoolean("DefaultValue");
            bool __Result = ((ISettingsService)(__Instance)).ReadBool(Node, Key, DefaultValue);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadBoolResponse");
            __Message.WriteBoolean("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Same as ReadBool, with the default and the result carried as DateTime values.
        /// </summary>
        public static void Invoke_ReadDateTime(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            System.DateTime DefaultValue = __Message.ReadDateTime("DefaultValue");
            System.DateTime __Result = ((ISettingsService)(__Instance)).ReadDateTime(Node, Key, DefaultValue);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadDateTimeResponse");
            __Message.WriteDateTime("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Same as ReadBool, with the default and the result carried as doubles.
        /// </summary>
        public static void Invoke_ReadDouble(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            double DefaultValue = __Message.ReadDouble("DefaultValue");
            double __Result = ((ISettingsService)(__Instance)).ReadDouble(Node, Key, DefaultValue);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadDoubleResponse");
            __Message.WriteDouble("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Same as ReadBool, with the default and the result carried as 32-bit integers.
        /// </summary>
        public static void Invoke_ReadInt(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            int DefaultValue = __Message.ReadInt32("DefaultValue");
            int __Result = ((ISettingsService)(__Instance)).ReadInt(Node, Key, DefaultValue);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadIntResponse");
            __Message.WriteInt32("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// All three arguments and the result are ANSI strings.
        /// </summary>
        public static void Invoke_ReadString(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            string DefaultValue = __Message.ReadAnsiString("DefaultValue");
            string __Result = ((ISettingsService)(__Instance)).ReadString(Node, Key, DefaultValue);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadStringResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// The disposer is sized for two objects: the incoming DefaultValues array and the returned
        /// array, each added as soon as it exists. If ReadStrings throws, only DefaultValues has
        /// been registered, and the finally block still disposes it.
        /// </summary>
        public static void Invoke_ReadStrings(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __Disposables = new ObjectDisposer(2);
            try
            {
                string Node = __Message.ReadAnsiString("Node");
                string Key = __Message.ReadAnsiString("Key");
                // Read returns an object, so the cast to string[] is required, and
                // StreamingFormat.AnsiString tells the SDK how to decode each element.
                string[] DefaultValues = ((string[])(__Message.Read("DefaultValues", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString)));
                __Disposables.Add(DefaultValues);
                string[] __Result = ((ISettingsService)(__Instance)).ReadStrings(Node, Key, DefaultValues);
                __Disposables.Add(__Result);
                __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadStringsResponse");
                // The result is written with the same array type and AnsiString format that were
                // used to read DefaultValues.
                __Message.Write("Result", __Result, typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                // Runs whether or not the service call succeeded, so the registered arrays are
                // always handed to the disposer.
                __Disposables.Dispose();
            }
        }
        
        /// <summary>
        /// No result is written, but InitializeResponseMessage and FinalizeMessage still run before
        /// the response option is set.
        /// </summary>
        public static void Invoke_WriteBool(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            bool Value = __Message.ReadBoolean("Value");
            ((ISettingsService)(__Instance)).WriteBool(Node, Key, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteBoolResponse");
            __Message.FinalizeMessage();
            // Every write method in this class ends with roNoResponse, and every read ends with
            // roDefault.
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Same as WriteBool, with the value carried as a DateTime.
        /// </summary>
        public static void Invoke_WriteDateTime(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            System.DateTime Value = __Message.ReadDateTime("Value");
            ((ISettingsService)(__Instance)).WriteDateTime(Node, Key, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteDateTimeResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Same as WriteBool, with the value carried as a double.
        /// </summary>
        public static void Invoke_WriteDouble(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            double Value = __Message.ReadDouble("Value");
            ((ISettingsService)(__Instance)).WriteDouble(Node, Key, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteDoubleResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Same as WriteBool, with the value carried as a 32-bit integer.
        /// </summary>
        public static void Invoke_WriteInt(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            int Value = __Message.ReadInt32("Value");
            ((ISettingsService)(__Instance)).WriteInt(Node, Key, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteIntResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
      
        /// <summary>
        /// Takes no arguments and returns the complete settings as one ANSI string.
        /// </summary>
        public static void Invoke_ReadSettings(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string __Result = ((ISettingsService)(__Instance)).ReadSettings();
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "ReadSettingsResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Counterpart of ReadSettings: one "Settings" string goes in, and nothing is written back.
        /// </summary>
        public static void Invoke_WriteSettings(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Settings = __Message.ReadAnsiString("Settings");
            ((ISettingsService)(__Instance)).WriteSettings(Settings);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteSettingsResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Same as WriteBool, with the value carried as an ANSI string.
        /// </summary>
        public static void Invoke_WriteString(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Node = __Message.ReadAnsiString("Node");
            string Key = __Message.ReadAnsiString("Key");
            string Value = __Message.ReadAnsiString("Value");
            ((ISettingsService)(__Instance)).WriteString(Node, Key, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteStringResponse");
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
        }
        
        /// <summary>
        /// Sized for one object, because only the incoming Values array is registered and there is
        /// no result to dispose.
        /// </summary>
        public static void Invoke_WriteStrings(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __Disposables = new ObjectDisposer(1);
            try
            {
                string Node = __Message.ReadAnsiString("Node");
                string Key = __Message.ReadAnsiString("Key");
                string[] Values = ((string[])(__Message.Read("Values", typeof(string[]), BranoMex.SDK.StreamingFormat.AnsiString)));
                __Disposables.Add(Values);
                ((ISettingsService)(__Instance)).WriteStrings(Node, Key, Values);
                __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "SettingsService", "WriteStringsResponse");
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
            }
            finally
            {
                // Releases the Values array even if WriteStrings throws.
                __Disposables.Dispose();
            }
        }

        #endregion
    }
}
