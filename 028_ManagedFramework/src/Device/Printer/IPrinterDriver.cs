/*
 * Printer driver contract whose setup, execution and status calls each return a PrinterCheckType,
 * while ComposePrint expands one ICommand plus a DataRow into a sequence of strings.
 */
using System.Collections.Generic;
using System.Data;
using ManagedFramework.Device.Printer.Command;

namespace ManagedFramework.Device.Printer
{
	public interface IPrinterDriver
	{
		void InitPageSettings(PageSettings pageSettings);
		PrinterCheckType Initialize();
		PrinterCheckType Execute(string command);
		PrinterCheckType ToStartPrint();
		PrinterCheckType ToEndPrint();
		IEnumerable<string> ComposePrint(ICommand item, DataRow row);
		PrinterCheckType CheckPrinter();
		bool Dispenser { get; }
		PrinterTypeEnum PrinterType { get; }
	}
}
