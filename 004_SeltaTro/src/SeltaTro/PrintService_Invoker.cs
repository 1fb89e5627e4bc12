/*
 * Dispatches PrintService requests to an IPrintService object with the same read, call and reply
 * steps as the other invokers, using "PrintService" as the service name in each reply. Print,
 * PrintTemplate and PrintBusinessObject return strings, GetDriverNames returns a string array, and
 * SetupPrinter returns nothing and finishes with roNoResponse. Every method here uses an
 * ObjectDisposer because each moves at least one object through Read or Write. Plain strings and
 * Int32 values are never registered.
 */
namespace SeltaTro
{
    using System;
    using System.Reflection;
    using BranoMex.SDK;
    using BranoMex.SDK.Types;
    
    
    [System.Reflection.ObfuscationAttribute(Exclude=true)]
    [BranoMex.SDK.Server.InvokerAttribute()]
    public class PrintService_Invoker : BranoMex.SDK.Server.Invoker
    {
        
        public PrintService_Invoker()
        {
        }
        
        /// <summary>
        /// Handles Print: reads PrinterDriver, Settings, PrintFormat, Copies and Values in argument
        /// order. Settings and Values are the two registered objects, giving size 2. The Int32
        /// Copies and the string result are not registered.
        /// </summary>
        public static void Invoke_Print(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _PrinterDriver_ = __Message.ReadAnsiString("PrinterDriver");
                global::SeltaTro.PrinterSettings _Settings_ = ((global::SeltaTro.PrinterSettings)(__Message.Read("Settings", typeof(global::SeltaTro.PrinterSettings), BranoMex.SDK.StreamingFormat.Default)));
                System.String _PrintFormat_ = __Message.ReadAnsiString("PrintFormat");
                // Copies is passed to the service as sent, including zero or negative values,
                // because no check is made here.
                System.Int32 _Copies_ = __Message.ReadInt32("Copies");
                global::SeltaTro.Parameter[] _Values_ = ((global::SeltaTro.Parameter[])(__Message.Read("Values", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Settings_);
                __ObjectDisposer.Add(_Values_);
                System.String __Result = ((global::SeltaTro.IPrintService)(__Instance)).Print(_PrinterDriver_, _Settings_, _PrintFormat_, _Copies_, _Values_);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "PrintService", "PrintResponse");
                __Message.WriteAnsiString("Result", __Result);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles PrintTemplate: identical to Print except that the third field read is FileName
        /// instead of PrintFormat and the reply is "PrintTemplateResponse". Settings and Values
        /// again make the size 2.
        /// </summary>
        public static void Invoke_PrintTemplate(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _PrinterDriver_ = __Message.ReadAnsiString("PrinterDriver");
                global::SeltaTro.PrinterSettings _Settings_ = ((global::SeltaTro.PrinterSettings)(__Message.Read("Settings", typeof(global::SeltaTro.PrinterSettings), BranoMex.SDK.StreamingFormat.Default)));
                System.String _FileName_ = __Message.ReadAnsiString("FileName");
                System.Int32 _Copies_ = __Message.ReadInt32("Copies");
                global::SeltaTro.Parameter[] _Values_ = ((global::SeltaTro.Parameter[])(__Message.Read("Values", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                __ObjectDisposer.Add(_Settings_);
                __ObjectDisposer.Add(_Values_);
                System.String __Result = ((global::SeltaTro.IPrintService)(__Instance)).PrintTemplate(_PrinterDriver_, _Settings_, _FileName_, _Copies_, _Values_);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "PrintService", "PrintTemplateResponse");
                __Message.WriteAnsiString("Result", __Result);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles GetDriverNames: no request fields are read, and the string array result is the
        /// one registered object.
        /// </summary>
        public static void Invoke_GetDriverNames(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String[] __Result = ((global::SeltaTro.IPrintService)(__Instance)).GetDriverNames();
                __ObjectDisposer.Add(__Result);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "PrintService", "GetDriverNamesResponse");
                // The only Write in these invokers that uses StreamingFormat.AnsiString rather
                // than Default, applied here to an array of strings.
                __Message.Write("Result", __Result, typeof(System.String[]), BranoMex.SDK.StreamingFormat.AnsiString);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles SetupPrinter: reads seven fields in argument order. Mode and Parity come through
        /// Read and are registered (size 2), while DataBits, Port and BaudRate are Int32 and Host
        /// is a string.
        /// </summary>
        public static void Invoke_SetupPrinter(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(2);
            try
            {
                System.String _PrinterDriver_ = __Message.ReadAnsiString("PrinterDriver");
                // Mode and Parity are cast to PortMode and DataParity. A value of another type
                // makes the cast throw before anything is registered.
                global::SeltaTro.PortMode _Mode_ = ((global::SeltaTro.PortMode)(__Message.Read("Mode", typeof(global::SeltaTro.PortMode), BranoMex.SDK.StreamingFormat.Default)));
                global::SeltaTro.DataParity _Parity_ = ((global::SeltaTro.DataParity)(__Message.Read("Parity", typeof(global::SeltaTro.DataParity), BranoMex.SDK.StreamingFormat.Default)));
                System.Int32 _DataBits_ = __Message.ReadInt32("DataBits");
                System.Int32 _Port_ = __Message.ReadInt32("Port");
                System.String _Host_ = __Message.ReadAnsiString("Host");
                System.Int32 _BaudRate_ = __Message.ReadInt32("BaudRate");
                __ObjectDisposer.Add(_Mode_);
                __ObjectDisposer.Add(_Parity_);
                ((global::SeltaTro.IPrintService)(__Instance)).SetupPrinter(_PrinterDriver_, _Mode_, _Parity_, _DataBits_, _Port_, _Host_, _BaudRate_);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "PrintService", "SetupPrinterResponse");
                __Message.FinalizeMessage();
                // roNoResponse because SetupPrinter returns nothing, as with the void FileService
                // methods.
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roNoResponse;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
        
        /// <summary>
        /// Handles PrintBusinessObject: reads the same Catalog, DataType and Keys fields as
        /// GetObjects in DatabaseService_Invoker, followed by a FileName string. Only Keys is
        /// registered, so the size is 1.
        /// </summary>
        public static void Invoke_PrintBusinessObject(BranoMex.SDK.IROService __Instance, BranoMex.SDK.IMessage __Message, BranoMex.SDK.Server.IServerChannelInfo __ServerChannelInfo, out BranoMex.SDK.Server.ResponseOptions __oResponseOptions)
        {
            BranoMex.SDK.ObjectDisposer __ObjectDisposer = new BranoMex.SDK.ObjectDisposer(1);
            try
            {
                System.String _Catalog_ = __Message.ReadAnsiString("Catalog");
                System.String _DataType_ = __Message.ReadAnsiString("DataType");
                global::SeltaTro.Parameter[] _Keys_ = ((global::SeltaTro.Parameter[])(__Message.Read("Keys", typeof(global::SeltaTro.Parameter[]), BranoMex.SDK.StreamingFormat.Default)));
                System.String _FileName_ = __Message.ReadAnsiString("FileName");
                __ObjectDisposer.Add(_Keys_);
                // The string result is written with WriteAnsiString and is not registered.
                System.String __Result = ((global::SeltaTro.IPrintService)(__Instance)).PrintBusinessObject(_Catalog_, _DataType_, _Keys_, _FileName_);
                __Message.InitializeResponseMessage(((BranoMex.SDK.IChannel)(__ServerChannelInfo)), "CommonLibrary", "PrintService", "PrintBusinessObjectResponse");
                __Message.WriteAnsiString("Result", __Result);
                __Message.FinalizeMessage();
                __oResponseOptions = BranoMex.SDK.Server.ResponseOptions.roDefault;
            }
            finally
            {
                __ObjectDisposer.Dispose();
            }
        }
    }
}
