/*
 * Drives a printer through a command channel bound to a service name and an instance name.
 * Lifecycle requests (init, start, stop, check) are sent by name, and each reply is parsed into a
 * PrinterCheckType. ComposePrint only builds XML fragments through the parser and does not contact
 * the device; Execute sends raw text. The printer model is read from configuration once, in the
 * constructor, and it also fixes the dispenser flag.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Data;
using System.Xml.Xsl;
using System.Collections.Generic;
using ManagedFramework.Device.Printer.Field;
using ManagedFramework.Device.Printer.Command;
using ManagedFramework.ConfigurationSystem;
using ManagedFramework.Utility;
using ManagedFramework.Except;

namespace ManagedFramework.Device.Printer.NativePrinter
{
    /// <remarks>Driver stampante. </remarks>
    public sealed class NativePrinterDriver : IPrinterDriver
    {
        public enum CommandType
        {
            InitPrinter,
            StopPrinter,
            Check,
            StartPrint,
            StopPrint,
            NewPrint
        }
        /// <summary>
        /// Indexed by the CommandType ordinal, so this order must match the enum exactly. An enum
        /// member with no string here makes GetCommand throw IndexOutOfRangeException.
        /// </summary>
        static string[] commandList = new string[]{
            "INIT_PRINTER", "STOP_PRINTER", "CHECK","START_PRINT","STOP_PRINT", "NEWPRINT"
        };
        public static string GetCommand(CommandType type)
        {
            return commandList[(int)type];
        }
        /// <summary>
        /// Channel to the local host for the service and instance given at construction; every
        /// device call in this class goes through it.
        /// </summary>
        private ManagedFramework.Device.Command pCommand;
        /// <summary>Istanza conversione dati</summary>
        private NativePrinterParser pParser = new NativePrinterParser();
        public NativePrinterDriver(string serviceName, string instanceName)
        {
            pPrinterType = PrinterTypeEnum.Unknown;
            pCommand = new ManagedFramework.Device.Command("localhost", "UMF", serviceName, instanceName);
            // The model name comes from this instance's configuration row. A name that does not
            // parse, ignoring case, is logged and leaves the type Unknown instead of failing
            // construction.
            System.Data.DataRow result = ConfigurationManager.Instance.GetParameters("CBPrinter.PrinterCB", instanceName);

            string sModello = result["Modello"].ToString();
            try
            {
                pPrinterType = (PrinterTypeEnum)Enum.Parse(typeof(PrinterTypeEnum), sModello, true);
            }
            catch (Exception ex)
            {
                Log.LogFile.StoreError(ex);
                pPrinterType = PrinterTypeEnum.Unknown;
            }

            // Only this one model value turns the dispenser flag on, and nothing changes the flag
            // afterwards.
            if (pPrinterType == PrinterTypeEnum.VKP80II) pDispenser = true;
        }

        /// <summary>
        /// A null or empty reply is treated as no answer and gives COMMUNICATION_ERROR. Otherwise
        /// the first IndexError element, if present, has its first four characters dropped; the
        /// rest is parsed as an integer and cast to the enum. Without that element the result is
        /// OK. Content of four characters or fewer, or non-numeric content, throws.
        /// </summary>
        private PrinterCheckType GetCheck(string checkResult)
        {
            if (string.IsNullOrEmpty(checkResult))
            {
                return PrinterCheckType.COMMUNICATION_ERROR;
            }

            var result = PrinterCheckType.OK;
            var xml = new Xml();
            var xmlR = xml.CreateStringReader(checkResult);

            if (xmlR.ReadToFollowing("IndexError"))
            {
                result = (PrinterCheckType)int.Parse(xmlR.ReadElementContentAsString().Substring(4));
            }
            xml.Close();

            return result;
        }

        /// <summary>
        /// Framework exceptions from the check call become a status through their DetailsIndex. Any
        /// other failure, including a malformed reply rejected by GetCheck, is rewrapped as an
        /// MFException that keeps the original message and stack trace. The other device methods
        /// let their exceptions propagate unchanged.
        /// </summary>
        private PrinterCheckType RequestPrinterCheck()
        {
            try
            {
                try
                {
                    return GetCheck((string)pCommand.FormatAndExecuteCommand(GetCommand(CommandType.Check)));
                }
                catch (ManagedFramework.Except.Base ex)
                {
                    return (PrinterCheckType)ex.DetailsIndex;
                }
            }
            catch (ManagedFramework.Except.Base)
            {
                throw;
            }
            catch (Exception ex)
            {
                var mex = new MFException(ExceptionCategory.MakePrint, ExceptionDetail.RequestCheck, ex.Message);
                mex.StackTrace = ex.StackTrace;
                throw mex;
            }
        }

        /// <summary>Inizializza la stampante.      </summary>
        /// <returns >Stato della stampante.        </returns>
        public PrinterCheckType Initialize()
        {
            return GetCheck((string)pCommand.FormatAndExecuteCommand(GetCommand(NativePrinterDriver.CommandType.InitPrinter)));
        }
        /// <summary>Esegue l'operazione di stampa.</summary>
        /// <returns >Stato della stampante.        </returns>
        public PrinterCheckType Execute(string command)
        {
            // Sends the given text as is, rather than formatting a command by name as the
            // lifecycle methods do.
            return GetCheck((string)pCommand.executeCommand(command));
        }        
        /// <summary>Inizia l'operazione di stampa.</summary>
        /// <returns >Stato della stampante.        </returns>
        public PrinterCheckType ToStartPrint()
        {
            return GetCheck((string)pCommand.FormatAndExecuteCommand(GetCommand(NativePrinterDriver.CommandType.StartPrint)));
        }
        /// <summary>Termina l'operazione di stampa.</summary>
        /// <returns >Stato della stampante.        </returns>
        public PrinterCheckType ToEndPrint()
        {
            return GetCheck((string)pCommand.FormatAndExecuteCommand(GetCommand(NativePrinterDriver.CommandType.StopPrint)));
        }

        /// <summary>Compone la stampa.             </summary>
        /// <returns >Comandi di stampa.            </returns>
        public IEnumerable<string> ComposePrint(ICommand item, DataRow row)
        {
            //Controllo se comando abilitato.
            var result = new List<string>();
            // Enabled holds a resource name, not a flag. When it is set and the resource does not
            // convert to true, the command is skipped and an empty list is returned.
            if (!string.IsNullOrEmpty(item.Enabled))
            {
                if (!Convert.ToBoolean(ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject(item.Enabled)))
                {
                    return result;
                }
            }
            // Each case adds exactly one fragment except ListField, which may add many. A command
            // name without a case adds nothing.
            switch (item.Name)
            {
                case CommandName.DoubleField:
                    result.Add(pParser.printDoubleField(item, row));
                    break;
                case CommandName.SingleField:
                    result.Add(pParser.printSingleField(item, row));
                    break;
                case CommandName.MobileField:
                    result.Add(pParser.printMobileField(item, row));
                    break;
                case CommandName.Barcode:
                    result.Add(pParser.printBarcode(item, row));
                    break;
                case CommandName.MobileBarcode:
                    result.Add(pParser.printMobileBarcode(item, row));
                    break;
                case CommandName.Line:
                    result.Add(pParser.printLine(item));
                    break;
                case CommandName.Logo:
                    result.Add(pParser.printLogo(item));
                    break;
                case CommandName.Cut:
                    result.Add(pParser.printCut(item));
                    break;
                case CommandName.Feed:
                    result.Add(pParser.printFeed(item));
                    break;
                case CommandName.ListField:
                    result.AddRange(pParser.printListField(item, row));
                    break;
            }
            return result;
        }

        /// <summary>Controlla stato della stampante.</summary>
        /// <returns >Stato della stampante.        </returns>
        public PrinterCheckType CheckPrinter()
        {
            return RequestPrinterCheck();
        }

        private bool pDispenser = false;
        public bool Dispenser
        {
            get { return pDispenser; }
        }

        private PrinterTypeEnum pPrinterType;
        public PrinterTypeEnum PrinterType
        {
            get { return pPrinterType; }
        }

        public void InitPageSettings(PageSettings pageSettings)
        {
        }
    }
}
