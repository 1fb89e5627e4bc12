/*
 * Drives a network printer. Initialize reads the first configuration record for the instance and
 * validates its IP and port. It stores the driver, colour and "ip:port" values, which Execute
 * later passes to a NetPrintComponent along with any page settings from InitPageSettings.
 * ComposePrint turns one template command and a data row into printer strings by delegating to the
 * parser, and skips commands whose Enabled resource resolves to false. The start, end and check
 * calls do nothing and report OK, and the device never reports itself as a dispenser.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Renvaren.Controls.AdvancedList;
using ManagedFramework;
using ManagedFramework.Device.Printer;
using ManagedFramework.Device.Printer.Command;
using SyneRia;
using SyneRia.ExtensionPoint;
using PluginSyneRia.DBStore.PluginSyneRia;

namespace SyneRia.HppclPrinter
{
    public sealed class HppclPrinterDriver : IPrinterDriver
    {
        private string pServiceName;
        private string pInstanceName;
        private PageSettings pPageSettings;
        private IPrint pPrintDriver;
        /// <summary>
        /// Holds the enum's default value until InitPageSettings assigns NET.
        /// </summary>
        private PrinterTypeEnum pPrinterType;

        /// <summary>
        /// These three are filled from the configuration record by Initialize and stay empty if it
        /// is never called; the address is also emptied when validation fails.
        /// </summary>
        private string w_driver = "";
        private string w_IpAddress = "";
        private string w_colors = "";

        /// <summary>
        /// A single parser instance is reused for every ComposePrint call.
        /// </summary>
        private HppclPrinterParser pParser = new HppclPrinterParser();

        public HppclPrinterDriver(string serviceName, string instanceName)
        {
            pServiceName = serviceName;
            pInstanceName = instanceName;
        }

        /// <summary>
        /// This is the only place the printer type is set, so PrinterType reports NET only
        /// after this call.
        /// </summary>
        public void InitPageSettings(ManagedFramework.Device.Printer.PageSettings pageSettings)
        {
            pPageSettings = pageSettings;
            pPrinterType = PrinterTypeEnum.NET;
        }

        /// <summary>
        /// Only a fully valid configuration returns OK. A missing instance, bad IP or bad port
        /// is logged and returns CONFIGURATION_ERROR instead.
        /// </summary>
        public PrinterCheckType Initialize()
        {
            ConfigNetPrinterRepository printerRepo = new ConfigNetPrinterRepository();
            // Only the first record returned for the instance is used; a null or empty result
            // stops initialisation before any field is touched.
            List<ConfigNetPrinter> lPrinter = printerRepo.SelectByInstance(pInstanceName);
            if(lPrinter == null || lPrinter.Count <= 0)
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.Generic, ExceptionDetail.ObjectNotFound, pInstanceName + " Network Printer - Instance not found."));
                return PrinterCheckType.CONFIGURATION_ERROR;
            }

            // Colour and driver values are copied as they are, without checks.
            w_colors = lPrinter[0].param_Color;
            w_driver = lPrinter[0].param_Driver;
            string w_ip = lPrinter[0].param_IP;
            // The port is turned into text so that the same string check used for user input can
            // validate it.
            string w_port = Convert.ToString(lPrinter[0].param_Port);
            // The print driver is looked up by name in the shared PrintManager before IP and port
            // validation, so it can be set even when Initialize then returns a configuration
            // error.
            if(!string.IsNullOrEmpty(lPrinter[0].param_PrintDriver))
                pPrintDriver = DesignPatterns.Singleton<PrintManager>.Instance.PrintList[lPrinter[0].param_PrintDriver];

            if (!isValidIP(w_ip))
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.Generic, ExceptionDetail.ObjectNotFound, "Network Printer - IP Address not valid."));
                // Clearing the address means a later Execute call gets an empty target rather than
                // one left over from an earlier successful Initialize.
                w_IpAddress = "";
                return PrinterCheckType.CONFIGURATION_ERROR;
            }
            else if (!isValidPort(w_port))
            {
                Log.LogFile.ReportError(new MFException(ExceptionCategory.Generic, ExceptionDetail.ObjectNotFound, "Network Printer - Port not valid."));
                w_IpAddress = "";
                return PrinterCheckType.CONFIGURATION_ERROR;
            }

            //include port
            w_IpAddress = w_ip + ":" + w_port;
            return PrinterCheckType.OK;
        }

        public PrinterCheckType Execute(string command)
        {
            // A new component is built on every call from the values Initialize stored.
            NetPrintComponent pNetPrintComponent = new NetPrintComponent(w_driver, w_IpAddress, w_colors, "");
            // Without InitPageSettings, no margins or orientation are copied onto the component.
            if (pPageSettings != null)
            {
                pNetPrintComponent.w_marginBottom = pPageSettings.marginBottom;
                pNetPrintComponent.w_marginLeft = pPageSettings.marginLeft;
                pNetPrintComponent.w_marginTop = pPageSettings.marginTop;
                pNetPrintComponent.w_marginRight = pPageSettings.marginRight;
                pNetPrintComponent.w_orientation = pPageSettings.orientation.ToString();
            }

            // The outcome of GeneratePrinting is returned unchanged as the result of this call.
            return pNetPrintComponent.GeneratePrinting(pInstanceName, true, command, pPrintDriver);
        }

        public PrinterCheckType ToStartPrint()
        {
            return PrinterCheckType.OK;
        }

        public PrinterCheckType ToEndPrint()
        {
            return PrinterCheckType.OK;
        }

        public IEnumerable<string> ComposePrint(ICommand item, System.Data.DataRow row)
        {
            var pPrintCommand = new List<string>();

            //check if the command is enabled
            if (!string.IsNullOrEmpty(item.Enabled))
            {
                // Enabled holds a resource key; the retrieved object is converted to bool, and
                // only a false value suppresses the command, giving an empty list.
                bool pEnabled = Convert.ToBoolean(ManagedFramework.Utility.RetrieveResource.Instance.TryRetrieveObject(item.Enabled));
                if (!pEnabled)
                    return pPrintCommand;
            }

            // Each case adds exactly one string except ListField, which can add several; a name
            // not listed here yields an empty list.
            switch (item.Name)
            {
                case CommandName.DoubleField:
                    pPrintCommand.Add(pParser.printDoubleField(item, row));
                    break;
                case CommandName.SingleField:
                    pPrintCommand.Add(pParser.printSingleField(item, row));
                    break;
                case CommandName.MobileField:
                    pPrintCommand.Add(pParser.printMobileField(item, row));
                    break;
                case CommandName.Barcode:
                    pPrintCommand.Add(pParser.printBarcode(item, row));
                    break;
                case CommandName.MobileBarcode:
                    pPrintCommand.Add(pParser.printMobileBarcode(item, row));
                    break;
                case CommandName.Line:
                    pPrintCommand.Add(pParser.printLine(item));
                    break;
                case CommandName.Logo:
                    pPrintCommand.Add(pParser.printLogo(item));
                    break;
                case CommandName.Cut:
                    pPrintCommand.Add(pParser.printCut(item));
                    break;
                case CommandName.Feed:
                    pPrintCommand.Add(pParser.printFeed(item));
                    break;
                case CommandName.ListField:
                    pPrintCommand.AddRange(pParser.printListField(item, row));
                    break;
            }

            return pPrintCommand;
        }

        public PrinterCheckType CheckPrinter()
        {
            return PrinterCheckType.OK;
        }

        public bool Dispenser
        {
            get { return false; }
        }

        public PrinterTypeEnum PrinterType
        {
            get { return pPrinterType; }
        }

        #region Validation Methods
        /// <summary>
        /// Validates that given IP address string is in fact valid IP address string.
        /// </summary>
        /// <param name="pIp">IP address string</param>
        /// <returns>true if it is valid, false otherwise</returns>
        private bool isValidIP(string pIp)
        {
            string pPattern = @"^([1-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])(\.([0-9]|[1-9][0-9]|1[0-9][0-9]|2[0-4][0-9]|25[0-5])){3}$";
            System.Text.RegularExpressions.Regex pRegEx = new System.Text.RegularExpressions.Regex(pPattern);
            bool returnValue = false;

            // An empty string is rejected before the regex runs.
            if (pIp == "")
            {
                returnValue = false;
            }
            else
            {
                returnValue = pRegEx.IsMatch(pIp);
            }

            return returnValue;
        }

        /// <summary>
        /// Validates if port contains only numbers, is at most 5 characters long and lies between 0 and 65535
        /// </summary>
        /// <param name="pPort">inserted port</param>
        /// <returns>true if correct, false otherwise</returns>
        private bool isValidPort(string pPort)
        {
            // checkInt matches any non-digit character, so a match means rejection; checkNr needs
            // at least one digit, which rules out the empty string.
            System.Text.RegularExpressions.Regex checkInt = new System.Text.RegularExpressions.Regex(@"[^0-9]");
            System.Text.RegularExpressions.Regex checkNr = new System.Text.RegularExpressions.Regex(@"0*[0-9][0-9]*");
            bool isInt = !checkInt.IsMatch(pPort) && checkNr.IsMatch(pPort);
            // For example, "9100" is all digits, converts to 9100, lies within 0–65535 and has 4
            // characters, so it passes; "-1" fails at the non-digit check and "065535" fails the
            // length limit.
            return isInt && Convert.ToInt32(pPort) >= 0 && Convert.ToInt32(pPort) <= 65535 && pPort.Length < 6 ? true : false;
        }
        #endregion
    }
}
