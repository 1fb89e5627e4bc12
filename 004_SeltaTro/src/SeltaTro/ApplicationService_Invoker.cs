/*
 * Unpacks remote ApplicationService calls and packs their replies. Each Invoke_ method reads its
 * named arguments from the incoming message, casts the service instance to IApplicationService and
 * calls the matching method. It then turns the same message into a response named after the
 * operation plus "Response", writes the string result under "Result", finalizes it and sets
 * roDefault. Arguments are looked up by field name, and the "CommonLibrary" and
 * "ApplicationService" identifiers name the reply, so these strings must match what clients use.
 */
namespace SeltaTro
{
    using System;
    using BranoMex.SDK;
    using BranoMex.SDK.Server;

    [System.Reflection.Obfuscation(Exclude = true)]
    [BranoMex.SDK.Server.Invoker()]
    public class ApplicationService_Invoker : BranoMex.SDK.Server.Invoker
    {
        
        public ApplicationService_Invoker()
        {
        }
        
        #region Invoker methods

        /// <summary>
        /// Reads "Name" before InitializeResponseMessage, since the same message object then
        /// becomes the reply. If the instance is not an IApplicationService, the cast throws before
        /// any reply is built.
        /// </summary>
        public static void Invoke_StartApplication(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string __Result = ((IApplicationService)(__Instance)).StartApplication(Name);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "StartApplicationResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            // roDefault is set here and for every other call in this class, whereas the void write
            // calls of the settings invoker use roNoResponse.
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Takes no arguments, so nothing is read before the reply is started.
        /// </summary>
        public static void Invoke_StopApplication(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {

            string __Result = ((IApplicationService)(__Instance)).StopApplication();
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "StopApplicationResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Has the same shape as StartApplication: one "Name" string in and one ANSI string
        /// "Result" out.
        /// </summary>
        public static void Invoke_SetStartApplication(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string __Result = ((IApplicationService)(__Instance)).SetStartApplication(Name);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "SetStartApplicationResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Reads "Source" and then "Destination" and passes them to CloneApplication in that order.
        /// </summary>
        public static void Invoke_CloneApplication(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Source = __Message.ReadAnsiString("Source");
            string Destination = __Message.ReadAnsiString("Destination");
            string __Result = ((IApplicationService)(__Instance)).CloneApplication(Source, Destination);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "CloneApplicationResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// The argument comes from the field "Application", not "Name", so callers must send it
        /// under that field name.
        /// </summary>
        public static void Invoke_DeleteApplication(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Application = __Message.ReadAnsiString("Application");
            string __Result = ((IApplicationService)(__Instance)).DeleteApplication(Application);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "DeleteApplicationResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Oid is read as a Guid rather than a string, but the reply still carries a string result.
        /// </summary>
        public static void Invoke_ExecuteSequence(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.Guid Oid = __Message.ReadGuid("Oid");
            string __Result = ((IApplicationService)(__Instance)).ExecuteSequence(Oid);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "ExecuteSequenceResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Identical to ExecuteSequence except for the interface method called and the response
        /// name.
        /// </summary>
        public static void Invoke_ExecuteTransmit(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            System.Guid Oid = __Message.ReadGuid("Oid");
            string __Result = ((IApplicationService)(__Instance)).ExecuteTransmit(Oid);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "ExecuteTransmitResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Sends back whatever string GetVariable produces for the given "Name".
        /// </summary>
        public static void Invoke_GetVariable(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string __Result = ((IApplicationService)(__Instance)).GetVariable(Name);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "GetVariableResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Reads both "Name" and "Value" before calling SetVariable. The reply holds only the
        /// method's string result and does not echo the value.
        /// </summary>
        public static void Invoke_SetVariable(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string Value = __Message.ReadAnsiString("Value");
            string __Result = ((IApplicationService)(__Instance)).SetVariable(Name, Value);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "SetVariableResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Takes only a name, and its reply carries LoadVariable's string result.
        /// </summary>
        public static void Invoke_LoadVariable(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string __Result = ((IApplicationService)(__Instance)).LoadVariable(Name);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "LoadVariableResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }
        
        /// <summary>
        /// Mirrors LoadVariable: one name in, and SaveVariable's string result out.
        /// </summary>
        public static void Invoke_SaveVariable(IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            string Name = __Message.ReadAnsiString("Name");
            string __Result = ((IApplicationService)(__Instance)).SaveVariable(Name);
            __Message.InitializeResponseMessage(__ServerChannelInfo, "CommonLibrary", "ApplicationService", "SaveVariableResponse");
            __Message.WriteAnsiString("Result", __Result);
            __Message.FinalizeMessage();
            __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
        }


        #endregion
    }
}
