/*
 * Builds weighing tickets from the current weighing held by Manager and sends them through
 * PrinterManager to a main printer and, when configured, a secondary one. Print collects every
 * ticket value into a dictionary keyed by layout field name, using the static Get methods further
 * down. It then asks an operation-type worker for the layout and copy count, prints the copies on
 * the main printer and prints once on the secondary printer. Static yes/no helpers such as
 * PrintField, PrintNet and MultiCopyEnabled read the same weighing and the static reprint, copy
 * and axle fields that Print and RePrint write, so their answers depend on when they run relative
 * to a Print call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

using UI = System.Windows.Forms;

using ScaleDefinition;

using AxleWeighing;

using Catalogue;
using Catalogue.Plate;
using Catalogue.Customer;
using Catalogue.Product;
using Catalogue.Coefficient;
using Catalogue.ErrorManager;
using Catalogue.Configuration;

using DBLib.DataManager;

using DoubleWeighing.Worker;

using CbScale;

using System.Threading;

using ManagedFramework.Utility;
using ManagedFramework.Device.Printer;

using SyneRia.NativePrinter;
using SyneRia.NativePrinter.FooterText.Configuration;
using SyneRia.NativePrinter.HeaderText.Configuration;
using SyneRia.NativePrinter.Configuration;

namespace DoubleWeighing.Logic
{
	/// <summary>
	/// One shared instance keeps the results of the last print (IdError and the two printer error
	/// flags). The reprint, axle and copy state lives in static fields that both Print and the
	/// static helpers read and write.
	/// </summary>
	internal class Printer
	{
		#region Field Declarations

		/// <summary>
		/// This flag indicates if the Reprint is enabled.
		/// </summary>
		private static bool pReprint = false;

		/// <summary>
		/// This flag indicates if the Axle Printing feautre is enabled.
		/// </summary>
		private static bool pAxleEnabled = false;

		/// <summary>
		/// Used as a multiple copies printing counter
		/// </summary>
		private static int pCopyCounter;

		/// <summary>
		/// This number indicates how many copies of the weighing ticket must be printed.
		/// </summary>
		private static int? pCopiesNumber;

		/// <summary>
		/// This stores the current layout used for printing
		/// </summary>
		private string pLayout = string.Empty;

		#endregion

		#region PInvoke Declarations

		/// <summary>
		/// GetIndicodRecallCodeSecondWOp returns whatever this buffer holds after the call, so any
		/// change the routine makes to the StringBuilder is what reaches the ticket; its int result
		/// is not read.
		/// </summary>
		[DllImport("NativeCore.dll", CharSet = CharSet.Ansi)]
		public static extern int CB_ChecksumIndicod(StringBuilder buffer);

		#endregion

		private static readonly Printer instance = new Printer();
		/// <summary>
		/// Guards only the Instance getter; the instance itself is created once by the static
		/// initializer above.
		/// </summary>
		private static object pSyncObject = new object();

		/// <summary>
		/// Message id of the last printer problem. Print clears it at the start, and
		/// checkAtEndWeighing or CheckPrinter_AtStartWeighing fill it, so callers read it after a
		/// false result or an offline warning.
		/// </summary>
		public string IdError { get; private set; }
		/// <summary>
		/// Both error flags are reset at the start of every Print and set just before Print returns
		/// false, telling the caller which printer stopped the ticket; Print(true) then skips the
		/// main printer and runs only the secondary section.
		/// </summary>
		public bool MainPrinterError { get; private set; }
		public bool SecondaryPrinterError { get; private set; }

		public static Printer Instance {
			get {
				lock( pSyncObject ) {
					return instance;
				}
			}
		}

		private Printer() { }

		/// <summary>
		/// True only while RePrint is running or after SetReprint(true) until it is set back.
		/// </summary>
		public static bool ReprintEnabled() { return pReprint; }
		/// <summary>
		/// Print recomputes this flag on each call, so it reflects the ticket most recently built.
		/// </summary>
		public static bool AxleEnabled() { return pAxleEnabled; }
		public static bool EVDELIXEnabled() { return CbScale.Info.IsLegal; }

		public static void SetReprint(bool value)
		{
			pReprint = value;
		}

		/// <summary>
		/// Keeps the reprint flag set for one full Print with the main and secondary printers.
		/// While it is set, Print takes axle data from the stored axle ids, prints a single copy
		/// and skips the entry-weighing deferral. The flag and the status message are cleared
		/// afterwards, and Print's result is returned unchanged.
		/// </summary>
		public bool RePrint()
		{
			pReprint = true;
			bool res = Print( false );
			pReprint = false;

			Manager.Instance.OperationMessage = "";

			return res;
		}

		public static bool MultiCopyEnabled()
		{
			// A reprint never numbers copies, whatever the copy settings are.
			if( pReprint )
				return false;

			// A null or zero copy count means a single ticket, so no copy numbering.
			if( pCopiesNumber == null || pCopiesNumber == 0 )
				return false;

			// Print's copy loop keeps pCopyCounter between 0 and pCopiesNumber while it runs and
			// leaves it at pCopiesNumber + 1 when done. Example: with 2 copies, counters 0, 1 and
			// 2 give true during printing, and the final 3 gives false afterwards.
			return (pCopyCounter <= pCopiesNumber);
		}

		/// <summary>
		/// Pre-weighing check: true lets the weighing go on and false cancels it. For errors other
		/// than offline, failure_negligible alone decides the result, and vis_MessageBox only
		/// controls whether the error is shown.
		/// </summary>
		public bool CheckPrinter_AtStartWeighing(string PrinterName, bool failure_negligible, bool vis_MessageBox)
		{
			if( string.IsNullOrEmpty(PrinterName) )	// If printer is not configured proceed anyway
				return true;

			// The status text is set before the printer query and is not cleared by this method.
			Manager.Instance.OperationMessage = Localization.Resource.txt_CheckPrinterStatus;
			PrinterCheckType idCheck = PrinterManager.CheckPrinter( PrinterName );
			if( idCheck == PrinterCheckType.OK )
				return true;

			// IdError is filled for every non-OK result, so the caller can read it even when no
			// message box is shown.
			IdError = Device.GetPrinterIdMessage( idCheck );
			// An offline printer only produces a warning, and that warning is shown even when
			// vis_MessageBox is false.
			if( idCheck == PrinterCheckType.OFF_LINE ) {
				// Visualizza ma prosegue comunque
				ErrorManager.ShowById( IdError );
				return true;
			}

			if( vis_MessageBox ) {   // Se abilitato visualizza
				ErrorManager.ShowById( IdError , string.Format( "\n{0}" , Localization.Resource.txt_WeighingOpCanceled ) );
			}

			return failure_negligible;  // Se è negligibile prosegue il peso altrimenti no
		}

		/// <summary>
		/// Decides whether a print result lets the ticket flow continue. OK, PRINTING_IN_PROGRESS
		/// and OFF_LINE always pass, and any other result passes only when failure_negligible is
		/// true. Only the offline case shows a message here. On the failing branch IdError is set
		/// but nothing is shown, and a negligible error that passes leaves IdError untouched.
		/// </summary>
		private bool checkAtEndWeighing(PrinterCheckType check , bool failure_negligible)
		{
			// Se negoziabile o se non ci sono errori o se la stammpante è in modalita manual offline prosegue la stampa
			if( failure_negligible || check == PrinterCheckType.OK || check == PrinterCheckType.PRINTING_IN_PROGRESS || check == PrinterCheckType.OFF_LINE ) {
				if( check == PrinterCheckType.OFF_LINE ) {
					IdError = Device.GetPrinterIdMessage( check );
					ErrorManager.ShowById( IdError );
				}
			}
			else
			{
				IdError = Device.GetPrinterIdMessage( check );
				return false;  // Ritorna false se la stampa non si è conclusa correttamente
			}

			return true;
		}

		/// <summary>
		/// Builds the ticket data from CurrentWeighing and prints it. Passing true skips the whole
		/// main-printer section (layout, copies and busy wait) and goes straight to the secondary
		/// printer. It returns true both when nothing needed printing and when printing succeeded,
		/// and false when there is no weighing or a printer failed.
		/// </summary>
		public bool Print(bool try_again_secondary_only)
		{
			#region Preparazione String e controlli

			if( Manager.Instance.CurrentWeighing == null ) {
				return false;
			}

			// Reset so that an error from an earlier call never carries over into this result.
			IdError = null;
			MainPrinterError = false;
			SecondaryPrinterError = false;

			LogicWeighing weigh = Manager.Instance.CurrentWeighing;

			// The keys are the field names the layouts look up. Dictionary.Add throws on a
			// repeated key, so every key added here, and every axle key merged later, must be
			// unique.
			Dictionary<string , string> layout_main = new Dictionary<string , string>();

			// The main copy loop rewrites this before every print. The secondary ticket gets
			// whatever value is left: after a full three-copy run that is "3/3", and with
			// try_again_secondary_only it is built from the static counters left by the previous
			// call.
			layout_main.Add( "MainPrinterCount" , string.Format( "{0}/{1}" , (pCopyCounter + 1) , pCopiesNumber + 1 ) );

			// Header Text
			layout_main.Add( "HeaderText1" , HeaderTextCfgDbManager.GetLine( "1" ) );
			layout_main.Add( "HeaderText2" , HeaderTextCfgDbManager.GetLine( "2" ) );
			layout_main.Add( "HeaderText3" , HeaderTextCfgDbManager.GetLine( "3" ) );
			layout_main.Add( "HeaderText4" , HeaderTextCfgDbManager.GetLine( "4" ) );
			layout_main.Add( "HeaderText5" , HeaderTextCfgDbManager.GetLine( "5" ) );

			// Data/Ora
			layout_main.Add( "Date" , GetDate() );
			layout_main.Add( "Time" , GetTime() );
			layout_main.Add( "Progressive" , GetProgressive() );
			layout_main.Add( "SerialNumber" , GetSerialNumber() );
			layout_main.Add( "ProductCode" , GetProductCode() );
			layout_main.Add( "ProductDescription" , GetProductDescription() );
			layout_main.Add( "CustomerCode" , GetCustomerCode() );
			layout_main.Add( "CustomerDescription" , GetCustomerDescription() );
			layout_main.Add( "PlateCode" , GetPlateCode() );
			layout_main.Add( "PlateDescription" , GetPlateDescription() );
			layout_main.Add( "EvdelixCode" , GetEvdelixCode() );

			layout_main.Add( "RecallCode" , GetRecallCode() );
			layout_main.Add( "RecallDescription" , GetQUALETRODescription() );

			// Weights
			layout_main.Add( "Weight1" , GetWeight( "1" ) );
			layout_main.Add( "WeightA1" , GetWeightA( "1" ) );
			layout_main.Add( "WeightB1" , GetWeightB( "1" ) );
			layout_main.Add( "WeightC1" , GetWeightC( "1" ) );
			layout_main.Add( "WeightD1" , GetWeightD( "1" ) );

			layout_main.Add( "FieldText1" , GetFieldText( "1" ) );
			layout_main.Add( "FieldValue1" , GetFieldValue( "1" ) );
			layout_main.Add( "FieldText2" , GetFieldText( "2" ) );
			layout_main.Add( "FieldValue2" , GetFieldValue( "2" ) );
			layout_main.Add( "FieldText3" , GetFieldText( "3" ) );
			layout_main.Add( "FieldValue3" , GetFieldValue( "3" ) );
			layout_main.Add( "FieldText4" , GetFieldText( "4" ) );
			layout_main.Add( "FieldValue4" , GetFieldValue( "4" ) );
			layout_main.Add( "FieldText5" , GetFieldText( "5" ) );
			layout_main.Add( "FieldValue5" , GetFieldValue( "5" ) );
			layout_main.Add( "FieldText6" , GetFieldText( "6" ) );
			layout_main.Add( "FieldValue6" , GetFieldValue( "6" ) );
			layout_main.Add( "FieldText7" , GetFieldText( "7" ) );
			layout_main.Add( "FieldValue7" , GetFieldValue( "7" ) );

			// First Weighing Data/Ora/Progressivo/EVDELIX/Seriale
			layout_main.Add( "FirstField1" , GetFirstField( "1" ) );
			layout_main.Add( "FirstField2" , GetFirstField( "2" ) );
			layout_main.Add( "FirstField3" , GetFirstField( "3" ) );
			layout_main.Add( "FirstField4" , GetFirstField( "4" ) );
			layout_main.Add( "FirstField5" , GetFirstField( "5" ) );
			layout_main.Add( "FirstField6" , GetFirstField( "6" ) );
			layout_main.Add( "FirstField7" , GetFirstField( "7" ) );

			// Footer Text
			layout_main.Add( "FooterText1" , FooterTextCfgDbManager.GetLine( "1" ) );
			layout_main.Add( "FooterText2" , FooterTextCfgDbManager.GetLine( "2" ) );
			layout_main.Add( "FooterText3" , FooterTextCfgDbManager.GetLine( "3" ) );
			layout_main.Add( "FooterText4" , FooterTextCfgDbManager.GetLine( "4" ) );
			layout_main.Add( "FooterText5" , FooterTextCfgDbManager.GetLine( "5" ) );
			layout_main.Add( "FirstDate" , GetFirstDate() );
			layout_main.Add( "FirstTime" , GetFirstTime() );
			layout_main.Add( "FirstProgressive" , GetFirstProgressive() );
			layout_main.Add( "FirstSerialNumber" , GetFirstSerialNumber() );
			layout_main.Add( "FirstEvdelixCode" , GetFirstEvdelixCode() );

			// Gross/Tara/Net
			layout_main.Add( "Weight2" , GetWeight( "2" ) );
			layout_main.Add( "WeightA2" , GetWeightA( "2" ) );
			layout_main.Add( "WeightB2" , GetWeightB( "2" ) );
			layout_main.Add( "WeightC2" , GetWeightC( "2" ) );
			layout_main.Add( "WeightD2" , GetWeightD( "2" ) );
			// GetWeight("N") adds the "C " prefix on both of its branches, so the Net field always
			// starts with it.
			layout_main.Add( "Net" , GetWeight( "N" ) );
			layout_main.Add( "Coeff" , GetCoeff() );
			layout_main.Add( "Result" , GetResult() );

			layout_main.Add( "BarcodeRecallCode" , GetBarcodeRecallCode() );
			// Both barcode values are built from the net weight with the "C" marker removed, so
			// they change whenever the net weight format changes.
			layout_main.Add( "IndicodRecallCodeSecondWOp" , GetIndicodRecallCodeSecondWOp() );
			layout_main.Add( "Code128RecallCodeSecondWOp" , GetCode128RecallCodeSecondWOp() );

			layout_main.Add( "Ean8Weight1" , GetEan8Weight( "1" ) );
			layout_main.Add( "Ean8WeightN" , GetEan8Weight( "N" ) );

			// Gross and tare are chosen by comparing the two rounded weights, not by which
			// weighing came first.
			layout_main.Add( "Gross" , GetGross() );
			layout_main.Add( "GrossA" , GetGrossA() );
			layout_main.Add( "GrossB" , GetGrossB() );
			layout_main.Add( "GrossC" , GetGrossC() );
			layout_main.Add( "GrossD" , GetGrossD() );
			layout_main.Add( "Tare" , GetTare() );
			layout_main.Add( "TareA" , GetTareA() );
			layout_main.Add( "TareB" , GetTareB() );
			layout_main.Add( "TareC" , GetTareC() );
			layout_main.Add( "TareD" , GetTareD() );
			layout_main.Add( "txt_Reprint" , Localization.Resource.txt_Reprint );
			layout_main.Add( "txt_Copy" , Localization.Resource.txt_Copy );
			layout_main.Add( "txt_Progressive" , Localization.Resource.txt_Progressive );
			layout_main.Add( "txt_SerialNumber" , Localization.Resource.txt_SerialNumber );
			layout_main.Add( "txt_Product" , ProductDbManager.ProductDbMgr.TextHeader );
			layout_main.Add( "txt_Customer" , CustomerDbManager.CustomerDbMgr.TextHeader );
			layout_main.Add( "txt_Plate" , PlateDbManager.PlateDbMgr.TextHeader );
			layout_main.Add( "txt_EvdelixCode" , Localization.Resource.txt_EvdelixCode );
			layout_main.Add( "txt_AutomaticDataRecall" , Localization.Resource.txt_AutomaticDataRecall );
			layout_main.Add( "txt_1Weight" , Localization.Resource.txt_1Weight );
			layout_main.Add( "txt_2Weight" , Localization.Resource.txt_2Weight );
			layout_main.Add( "txt_NetWeight" , Localization.Resource.txt_NetWeight );
			layout_main.Add( "txt_Builder" , Localization.Resource.txt_Builder );
			layout_main.Add( "txt_PrintingDataTxError" , Localization.Resource.txt_PrintingDataTxError );
			layout_main.Add( "txt_Coeff" , CoefficientDbManager.CoefficientDbMgr.TextHeader );
			layout_main.Add( "txt_Result" , CoefficientDbManager.CoefficientDbMgr.ResultHeader );
			layout_main.Add( "txt_Gross" , Localization.Resource.txt_Gross );
			layout_main.Add( "txt_Tare" , Localization.Resource.txt_Tare );
			layout_main.Add( "txt_RegistryDataRecallCode" , Localization.Resource.txt_RegistryDataRecallCode );
			layout_main.Add( "txt_MaxWeightExceeded" , Localization.Resource.txt_MaxWeightExceeded );
			layout_main.Add( "txt_PredetWeightNote" , Localization.Resource.txt_PredetWeightNote );
			layout_main.Add( "txt_RecallCode" , Localization.Resource.txt_RecallCode );
			layout_main.Add( "txt_BuilderWebsite" , Localization.Resource.txt_BuilderWebsite );
			layout_main.Add( "txt_DataNotStored" , Localization.Resource.txt_DataNotStored );

			// Once an exit time is recorded, the axle settings of the second weighing's scale
			// apply.
			string scale = weigh.FirstScale;
			if( weigh.DateTimeOUT != null )
				scale = weigh.SecondScale;

			// Axle printing needs axle support on that scale, at least one axle, and a live print.
			// During a reprint the flag is set again further down from the stored axle ids.
			pAxleEnabled = AxleManager.Instance.Enabled( scale ) && AxleManager.Instance.GetAxlesNumber( scale ) > 0 && !pReprint;
			if( !pReprint ) {
				// Merges the live axle fields. ToDictionary throws if an axle key matches a key
				// already in the dictionary.
				layout_main = layout_main.Concat( AxleManager.Instance.GetAxlesData( scale ) )
					.ToDictionary( k => k.Key , v => v.Value );
			}

			#endregion

			#region Recupero dati necessari alle impostazioni

			// The worker supplies the layouts, copy counts and entry-ticket setting for each
			// operation type. An operation type outside these four cases leaves worker null.
			Worker worker = null;
			switch( weigh.OperationType ) {
				case DoubleWeighingCatalogue.Weighing.WeighingDbManager.OperationTypeADR:   // ADR
					worker = new ADRWorker();
					break;
				case DoubleWeighingCatalogue.Weighing.WeighingDbManager.OperationTypeQUALETRO:   // QUALETRO
					worker = new QUALETROWorker();
					break;
				case DoubleWeighingCatalogue.Weighing.WeighingDbManager.OperationTypePDR:   // PDR
					worker = new PDRWorker();
					break;
				case DoubleWeighingCatalogue.Weighing.WeighingDbManager.OperationTypePW:   // PW
					worker = new PWWorker();
					break;
			}
			#endregion

			#region Stampa principale

			// For live prints, a null worker counts the same as disabled entry tickets. The early
			// return happens before the main alias check and before the secondary section, so
			// neither printer is used.
			if( !pReprint ) {
				// Se in ingresso è disabilitata la gestione delle pesate in ingresso e la pesata è in ingresso
				// il ticket viene generato in OUT
				if( worker == null || !worker.InputWeighingEnabled ) {
					if( weigh.DateTimeOUT == null )
						return true;
				}
			}

			if( !try_again_secondary_only ) {
				// With no main printer alias the call ends here as a success, so the secondary
				// printer is skipped as well.
				if( String.IsNullOrEmpty( SyneRia.NativePrinter.Manager.Instance.PrinterCfg.MainPrinterAlias ) )
					return true;

				Manager.Instance.OperationMessage = Localization.Resource.txt_PrintInProgress;

				// Ricavo Layout ed il numero di copie d stampare
				pCopiesNumber = 0;
				// Only a Status of exactly "FirstWeighing" selects the entry layout and copy
				// count; any other status, including null, selects the exit ones.
				if( weigh.Status == "FirstWeighing" ) {
					pLayout = worker.MainInputLayout;
					pCopiesNumber = worker.InputTicketCopyNumber ?? 0;

					// A reprint rebuilds the axle fields from the axle id saved with the first
					// weighing, and shows axles only when that id exists.
					if( pReprint ) {
						pAxleEnabled = weigh.FirstAxlesId != null;
						layout_main = layout_main.Concat( AxleManager.Instance.GetAxlesData( weigh.FirstAxlesId ) )
							.ToDictionary( k => k.Key , v => v.Value );
					}
				}
				else {
					pLayout = worker.MainOutputLayout;
					pCopiesNumber = worker.OutputTicketCopyNumber ?? 0;

					// Same as the entry branch, but using the axle id saved with the second
					// weighing.
					if( pReprint ) {
						pAxleEnabled = weigh.SecondAxlesId != null;
						layout_main = layout_main.Concat( AxleManager.Instance.GetAxlesData( weigh.SecondAxlesId ) )
							.ToDictionary( k => k.Key , v => v.Value );
					}
				}

				// Controllo Printer
				if( !string.IsNullOrEmpty( pLayout ) ) {
					// Prints pCopiesNumber + 1 tickets: with 2 copies the counters 0, 1 and 2 give
					// "1/3", "2/3" and "3/3". The loop writes the static counter, so
					// MultiCopyEnabled sees the copy being printed.
					for( pCopyCounter = 0 ; pCopyCounter <= pCopiesNumber ; pCopyCounter++ ) {
						layout_main[ "MainPrinterCount" ] = string.Format( "{0}/{1}" , (pCopyCounter + 1) , pCopiesNumber + 1 );

						// Polls every 500 ms until the main printer is no longer busy. There is no
						// time limit, so a printer that keeps reporting this state holds the call
						// here.
						while( PrinterManager.CheckPrinter( SyneRia.NativePrinter.Manager.Instance.PrinterCfg.MainPrinterAlias ) == PrinterCheckType.PRINTING_IN_PROGRESS ) {
							Thread.Sleep( 500 );
						}

						PrinterCheckType idCheck = PrinterManager.Print( SyneRia.NativePrinter.Manager.Instance.PrinterCfg.MainPrinterAlias , pLayout , layout_main , true );

						// Main printer errors are never treated as negligible. The first failing
						// copy stops the remaining copies and the secondary ticket.
						if( !checkAtEndWeighing( idCheck , false ) ) {
							MainPrinterError = true;
							return false;
						}

						// In multicopia esce se sto ripetendo la stampa
						if( pReprint )
							break;
					}
				}
			}
			#endregion

			#region Stampa dei dati dalla seconda stampante

			// Runs when the configuration value is "Both", including when the main section was
			// skipped or had an empty layout. It reuses the same dictionary, including the main
			// copy count text.
			if( SyneRia.NativePrinter.Manager.Instance.PrinterCfg.WeighingPrinter == "Both" ) {
				// The secondary ticket picks its layout from the SecondWeighing flag, while the
				// main ticket used Status. It also overwrites pLayout, which held the main layout.
				pLayout = (Manager.Instance.CurrentWeighing.SecondWeighing == false ?
					worker.SecondaryInputLayout :
					worker.SecondaryOutputLayout);

				if( !string.IsNullOrEmpty( pLayout ) ) {
					// Only a retry sets the status text here; the normal path already set it
					// before main printing.
					if( try_again_secondary_only )
						Manager.Instance.OperationMessage = Localization.Resource.txt_PrintInProgress;

					// The secondary ticket is printed once, without the busy wait used for the
					// main printer.
					PrinterCheckType idCheck = PrinterManager.Print( SyneRia.NativePrinter.Manager.Instance.PrinterCfg.SecondaryPrinterAlias , pLayout , layout_main , true );
					// Any setting other than exactly "Stop", including null or empty, makes a
					// secondary failure non-blocking. checkAtEndWeighing then passes, and only an
					// offline printer shows a message.
					bool failure_negligible = SyneRia.NativePrinter.Manager.Instance.PrinterCfg.DeviceBehaviorAfterSecondaryPrinterFaults != "Stop";

					if( !checkAtEndWeighing( idCheck , failure_negligible ) ) {
						SecondaryPrinterError = true;
						return false;
					}
				}
			}

			#endregion

			return true;

		}
		
		#region Metodi per i campo
		/// <summary>
		/// Print text for selected field when field is configured in weighing ticket.
		/// </summary>
		/// <param name="field">The name of the field</param>
		public static bool PrintField(string field)
		{
			// Returns false when the field feature is disabled globally or there is no current
			// weighing, before any per-field setting is read.
			if( Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == false )
				return false;

			if( Manager.Instance.CurrentWeighing == null )
				return false;

			try
			{
				// "1" to "7" apply the phase rules to the current values. "F1" to "F7" refer to
				// the first-weighing values of the same fields and reuse the same FieldNPrint
				// setting, judged by GetFirstFieldEnabledPrint.
				switch( field ) {
					case "1":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field1Print );
					case "2":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field2Print );
					case "3":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field3Print );
					case "4":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field4Print );
					case "5":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field5Print );
					case "6":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field6Print );
					case "7":
						return GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field7Print );
					case "F1":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field1Print );
					case "F2":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field2Print );
					case "F3":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field3Print );
					case "F4":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field4Print );
					case "F5":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field5Print );
					case "F6":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field6Print );
					case "F7":
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field7Print );
					default:
						return false;
				}
			}
			catch {
				return false;
			}
		}
		
		/// <summary>
		/// Returns true if the value returned by the field is enabled for prining
		/// </summary>
		/// <param name="parameter_print"></param>
		private static bool GetFieldEnabledPrint(string parameter_print)
		{
			// Settings are matched as exact, case-sensitive text. "SecondWeighing" and
			// "FirstWeighing" are true only when Status holds the same text, and null or unknown
			// settings give false. Callers must make sure CurrentWeighing is set, because the
			// phase branches read it without a check.
			if( parameter_print == "Never" )
				return false;

			if( parameter_print == "Always" )
				return true;

			if( parameter_print == "SecondWeighing" ) {
				if( Manager.Instance.CurrentWeighing.Status == "SecondWeighing" )
					return true;
				else
					return false;
			}

			if( parameter_print == "FirstWeighing" ) {
				if( Manager.Instance.CurrentWeighing.Status == "FirstWeighing" )
					return true;
				else
					return false;
			}

			return false;
		}
		
		/// <summary>
		/// Returns true if the value returned by the field is enabled for prining
		/// </summary>
		/// <param name="parameter_print"></param>
		private static bool GetFirstFieldEnabledPrint(string parameter_print)
		{
			// For first-weighing values the current phase does not matter: a "FirstWeighing" field
			// is printed on the exit ticket too, while "SecondWeighing" and "Never" both give
			// false.
			if( parameter_print == "Always" )
				return true;

			if( parameter_print == "FirstWeighing" )
				return true;

			return false;
		}
		
		/// <summary>
		/// Print text for selected field when field is configured in weighing ticket.
		/// If the value of the field it isn't available the text of the field was printed.
		/// </summary>
		/// <param name="field">The name of the field</param>
		public static bool PrintTextFieldOnly(string field)
		{
			if( Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == false )
				return false;

			if( Manager.Instance.CurrentWeighing == null )
				return false;

			try
			{
				// A label without a value is printed only when the field is printable at all.
				// After that, the result is true only when the value is empty and the
				// PrintTextAlways flag is set. F fields test their first-weighing value but use
				// the flag of the matching numbered field.
				if( !PrintField( field ) )
					return false;

				switch( field ) {
					case "1":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field1 ) && Manager.Instance.CurrentWeighing.Field1PrintTextAlways )
							return true;
						break;
					case "2":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field2 ) && Manager.Instance.CurrentWeighing.Field2PrintTextAlways )
							return true;
						break;
					case "3":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field3 ) && Manager.Instance.CurrentWeighing.Field3PrintTextAlways )
							return true;
						break;
					case "4":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field4 ) && Manager.Instance.CurrentWeighing.Field4PrintTextAlways )
							return true;
						break;
					case "5":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field5 ) && Manager.Instance.CurrentWeighing.Field5PrintTextAlways )
							return true;
						break;
					case "6":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field6 ) && Manager.Instance.CurrentWeighing.Field6PrintTextAlways )
							return true;
						break;
					case "7":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.Field7 ) && Manager.Instance.CurrentWeighing.Field7PrintTextAlways )
							return true;
						break;
					case "F1":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField1 ) && Manager.Instance.CurrentWeighing.Field1PrintTextAlways )
							return true;
						break;
					case "F2":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField2 ) && Manager.Instance.CurrentWeighing.Field2PrintTextAlways )
							return true;
						break;
					case "F3":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField3 ) && Manager.Instance.CurrentWeighing.Field3PrintTextAlways )
							return true;
						break;
					case "F4":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField4 ) && Manager.Instance.CurrentWeighing.Field4PrintTextAlways )
							return true;
						break;
					case "F5":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField5 ) && Manager.Instance.CurrentWeighing.Field5PrintTextAlways )
							return true;
						break;
					case "F6":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField6 ) && Manager.Instance.CurrentWeighing.Field6PrintTextAlways )
							return true;
						break;
					case "F7":
						if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.FirstField7 ) && Manager.Instance.CurrentWeighing.Field7PrintTextAlways )
							return true;
						break;
					default:
						return false;
				}
			}
			catch {
				return false;
			}

			// Reached through a break when the value is present or the flag is off, so the field's
			// value is printed in the normal way instead.
			return false;
		}
		
		/// <summary>
		/// Returns true if the at least one field value is enabled for prining
		/// </summary>
		public static bool FieldsEnabledForThisPrint()
		{
			// Checks only the numbered fields 1 to 7, not the first-weighing F fields, and stops
			// at the first one that is printable in the current phase.
			if( Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == false )
				return false;

			if( Manager.Instance.CurrentWeighing == null )
				return false;

			try
			{
				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field1Print ) )
					return true;

				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field2Print ) )
					return true;

				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field3Print ) )
					return true;

				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field4Print ) )
					return true;

				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field5Print ) )
					return true;
				
				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field6Print ) )
					return true;

				if( GetFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field7Print ) )
					return true;
				
	            return false;
			}
			catch {
				return false;
			}
		}

		#endregion
		
		public static int LineFeedToBypassInput() { return PrinterCfgDbManager.NumLfToBypassTMU295InputW(); }

		/// <summary>
		/// Per lo stamaggio del campo PrintingDataTxError avverto l'operatore se ci sono stati errori di trasmissione
		/// </summary>
		public static bool PrintPrintingDataTxError() { return Manager.Instance.PrintedDataTxError; }
		public static bool PrintDbConnectionError() {
			if( Manager.Instance.CurrentWeighing == null ) return false;

			return Manager.Instance.CurrentWeighing.DbConnectionError;
		}

		/// <summary>
		/// A total scale is shown by its sum setting with all trailing '+' removed: "A+B+" gives
		/// "(A+B)". Any other valid scale "A" gives "(A)", and an invalid name gives an empty
		/// string.
		/// </summary>
		public static string ScaleSymbol(string scale)
		{
			if( !ScaleDevice.ValidName( scale ) )
				return string.Empty;

			string symbol;
			ScaleType type = ScaleDevice.GetScaleType( scale );
			if( type == ScaleType.TotalScale ) {
				symbol = ScaleDevice.GetSumSetting( scale );
				return '(' + symbol.TrimEnd( '+' ) + ')';
			}
			else
				return '(' + scale + ')';
		}

		private static bool singleScale()
		{
			// Zero configured scales also counts as single.
			return (ScaleDevice.ScaleList().Length <= 1);
		}

		/// <summary>
		/// A plain net line is printed only on single-scale systems; PrintNetMulti and
		/// PrintStoreNet cover systems with more than one scale.
		/// </summary>
		public static bool PrintNet()
		{
			return singleScale();
		}

		/// <summary>
		/// Needs a current weighing. If the second weighing used a total scale, every valid scale
		/// name gives true. Otherwise the check is a case-insensitive substring test on
		/// SecondScale: SecondScale "AB" with scale "b" gives true.
		/// </summary>
		public static bool PrintNetMulti(string scale)
		{
			if( singleScale() ) return false;
			if( !ScaleDevice.ValidName( scale ) ) return false;

			if( ScaleDevice.GetScaleType( Manager.Instance.CurrentWeighing.SecondScale ) == ScaleDefinition.ScaleType.TotalScale ) return true;
			return (Manager.Instance.CurrentWeighing.SecondScale.IndexOf( scale , StringComparison.OrdinalIgnoreCase ) > -1);
		}

		/// <summary>
		/// Tests against the first weighing's scale. When a total scale named "S" exists and
		/// FirstScale contains an uppercase 'S' (this char test is case-sensitive), every valid
		/// scale name gives true. Otherwise the same case-insensitive substring test as
		/// PrintNetMulti is used.
		/// </summary>
		public static bool PrintStoreNet(string scale)
		{
			if( singleScale() ) return false;
			if( !ScaleDevice.ValidName( scale ) ) return false;

			if( ScaleDevice.ValidName( "S" ) && ScaleDevice.GetScaleType( "S" ) == ScaleDefinition.ScaleType.TotalScale && Manager.Instance.CurrentWeighing.FirstScale.IndexOf( 'S' ) > -1 ) return true;
			return (Manager.Instance.CurrentWeighing.FirstScale.IndexOf( scale , StringComparison.OrdinalIgnoreCase ) > -1);

		}

		#region Store methods

		/// <summary>
		/// The scale is the second one once an exit time exists. On a total scale every value gets
		/// the "C " prefix, except the first weight for PW and PDR workers. On other scales only
		/// the net value is prefixed: NetWeight "8000" gives "C 8000". Unknown types give an empty
		/// string.
		/// </summary>
		public static string GetWeight(string type)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				switch( type ) {
					case "1":
						if( Manager.Instance.WorkerType == Manager.WorkerEnum.PW || Manager.Instance.WorkerType == Manager.WorkerEnum.PDR ) {
							return getValue( Manager.Instance.CurrentWeighing.FirstWeight );
						}
						return "C " + getValue( Manager.Instance.CurrentWeighing.FirstWeight );
					case "2":
						return "C " + getValue( Manager.Instance.CurrentWeighing.SecondWeight );
					case "N":
						return "C " + getValue( Manager.Instance.CurrentWeighing.NetWeight );
					default:
						return String.Empty;
				}
			}

			switch( type ) {
				case "1":
					return getValue( Manager.Instance.CurrentWeighing.FirstWeight );
				case "2":
					return getValue( Manager.Instance.CurrentWeighing.SecondWeight );
				case "N":
					return "C " + getValue( Manager.Instance.CurrentWeighing.NetWeight );
				default:
					return String.Empty;
			}

		}

		/// <summary>
		/// On a total scale returns the A partial weights without any prefix, and for "N" the whole
		/// net weight, also unprefixed. On other scales it falls back to GetWeight with its prefix
		/// rules.
		/// </summary>
		public static string GetWeightA(string type)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				switch( type ) {
					case "1":
						return getValue( Manager.Instance.CurrentWeighing.FirstWeightA );
					case "2":
						return getValue( Manager.Instance.CurrentWeighing.SecondWeightA );
					case "N":
						return getValue( Manager.Instance.CurrentWeighing.NetWeight );
					default:
						return String.Empty;
				}
			}

			return GetWeight( type );

		}

		/// <summary>
		/// Same rules as GetWeightA, using the B partial weights.
		/// </summary>
		public static string GetWeightB(string type)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				switch( type ) {
					case "1":
						return getValue( Manager.Instance.CurrentWeighing.FirstWeightB );
					case "2":
						return getValue( Manager.Instance.CurrentWeighing.SecondWeightB );
					case "N":
						return getValue( Manager.Instance.CurrentWeighing.NetWeight );
					default:
						return String.Empty;
				}
			}

			return GetWeight( type );

		}

		/// <summary>
		/// Same rules as GetWeightA, using the C partial weights.
		/// </summary>
		public static string GetWeightC(string type)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				switch( type ) {
					case "1":
						return getValue( Manager.Instance.CurrentWeighing.FirstWeightC );
					case "2":
						return getValue( Manager.Instance.CurrentWeighing.SecondWeightC );
					case "N":
						return getValue( Manager.Instance.CurrentWeighing.NetWeight );
					default:
						return String.Empty;
				}
			}

			return GetWeight( type );

		}

		/// <summary>
		/// Same rules as GetWeightA, using the D partial weights.
		/// </summary>
		public static string GetWeightD(string type)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				switch( type ) {
					case "1":
						return getValue( Manager.Instance.CurrentWeighing.FirstWeightD );
					case "2":
						return getValue( Manager.Instance.CurrentWeighing.SecondWeightD );
					case "N":
						return getValue( Manager.Instance.CurrentWeighing.NetWeight );
					default:
						return String.Empty;
				}
			}

			return GetWeight( type );

		}

		/// <summary>
		/// Rounds both values on the current scale, subtracts first from second, and treats a '-'
		/// in the result as negative. It returns the original unrounded string. Example: first
		/// "12000" and second "4000" give "-8000", so first is returned; equal values return
		/// second.
		/// </summary>
		private static string GetGreaterWeight(string first , string second)
		{
			string delta = MathStr.Subtraction(
				ScaleDevice.GetRoundedValue( ScaleManager.ScaleManager.Current , second , ScaleDefinition.ScaleUnit.Unknown ) ,
				ScaleDevice.GetRoundedValue( ScaleManager.ScaleManager.Current , first , ScaleDefinition.ScaleUnit.Unknown ) , false );

			return delta.Contains( '-' ) ? first : second;
		}

		/// <summary>
		/// Mirror of GetGreaterWeight: a negative difference returns second, otherwise first.
		/// Example: first "4000" and second "12000" give "8000", so first is returned; equal values
		/// return first.
		/// </summary>
		private static string GetLowerWeight(string first , string second)
		{
			string delta = MathStr.Subtraction(
				ScaleDevice.GetRoundedValue( ScaleManager.ScaleManager.Current , second , ScaleDefinition.ScaleUnit.Unknown ) ,
				ScaleDevice.GetRoundedValue( ScaleManager.ScaleManager.Current , first , ScaleDefinition.ScaleUnit.Unknown ) , false );

			return delta.Contains( '-' ) ? second : first;
		}

		public static string GetGross()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return GetGreaterWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );

		}

		public static string GetTare()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );

		}

		/// <summary>
		/// On a total scale, the lower whole weighing is identified by string equality with
		/// SecondWeight, and that weighing's A partial is returned as stored, without getValue, so
		/// a null stays null. With identical weights GetLowerWeight returns first, which equals
		/// SecondWeight, so SecondWeightA is used.
		/// </summary>
		public static string GetTareA()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.SecondWeightA;

				return Manager.Instance.CurrentWeighing.FirstWeightA;
			}

			return GetTare();

		}

		/// <summary>
		/// Same selection as GetTareA, returning the B partial.
		/// </summary>
		public static string GetTareB()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.SecondWeightB;

				return Manager.Instance.CurrentWeighing.FirstWeightB;
			}

			return GetTare();

		}

		/// <summary>
		/// Same selection as GetTareA, returning the C partial.
		/// </summary>
		public static string GetTareC()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.SecondWeightC;

				return Manager.Instance.CurrentWeighing.FirstWeightC;
			}

			return GetTare();

		}

		/// <summary>
		/// Same selection as GetTareA, returning the D partial.
		/// </summary>
		public static string GetTareD()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.SecondWeightD;

				return Manager.Instance.CurrentWeighing.FirstWeightD;
			}

			return GetTare();

		}

		/// <summary>
		/// Inverse of GetTareA: when the tare came from the second weighing, the gross partial
		/// comes from the first, and the other way round. With identical weights the tare matches
		/// SecondWeight, so FirstWeightA is returned.
		/// </summary>
		public static string GetGrossA()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.FirstWeightA;

				return Manager.Instance.CurrentWeighing.SecondWeightA;
			}

			return GetGross();

		}

		/// <summary>
		/// Same selection as GetGrossA, returning the B partial.
		/// </summary>
		public static string GetGrossB()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.FirstWeightB;

				return Manager.Instance.CurrentWeighing.SecondWeightB;
			}

			return GetGross();

		}

		/// <summary>
		/// Same selection as GetGrossA, returning the C partial.
		/// </summary>
		public static string GetGrossC()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.FirstWeightC;

				return Manager.Instance.CurrentWeighing.SecondWeightC;
			}

			return GetGross();

		}

		/// <summary>
		/// Same selection as GetGrossA, returning the D partial.
		/// </summary>
		public static string GetGrossD()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			string scale = Manager.Instance.CurrentWeighing.FirstScale;
			if( Manager.Instance.CurrentWeighing.DateTimeOUT != null )
				scale = Manager.Instance.CurrentWeighing.SecondScale;

			if( ScaleDevice.GetScaleType( scale ) == ScaleType.TotalScale ) {
				string tare = GetLowerWeight( Manager.Instance.CurrentWeighing.FirstWeight , Manager.Instance.CurrentWeighing.SecondWeight );
				if( tare == Manager.Instance.CurrentWeighing.SecondWeight )
					return Manager.Instance.CurrentWeighing.FirstWeightD;

				return Manager.Instance.CurrentWeighing.SecondWeightD;
			}

			return GetGross();

		}

		public static string GetDate()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			// A second date, when present, replaces the first date. Before the exit weighing the
			// entry date is shown. GetTime and GetEvdelixCode follow the same rule.
			if( !String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.SecondDate ) )
				return Manager.Instance.CurrentWeighing.SecondDate;

			return getValue( Manager.Instance.CurrentWeighing.FirstDate );
		}

		/// <summary>
		/// Always the entry date, for the first-weighing block of the ticket, unlike GetDate, which
		/// switches to the second date.
		/// </summary>
		public static string GetFirstDate()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.FirstDate );
		}

		public static string GetTime()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			if( !String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.SecondTime ) )
				return Manager.Instance.CurrentWeighing.SecondTime;

			return getValue( Manager.Instance.CurrentWeighing.FirstTime );
		}

		public static string GetFirstTime()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.FirstTime );
		}

		/// <summary>
		/// Uses the current clock, not the weighing, formatted with the current culture's short
		/// date pattern ("d"); GetTableTime uses the long time pattern ("T").
		/// </summary>
		public static object GetTableDate()
		{
			return DateTime.Now.ToString( "d" );
		}

		public static object GetTableTime()
		{
			return DateTime.Now.ToString( "T" );
		}

		public static bool GetMaxWeightExceeded()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return false;

			return Manager.Instance.CurrentWeighing.MaxWeightExceeded;
		}

		public static string GetEvdelixCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			if( Manager.Instance.CurrentWeighing.SecondEvdelix != null )
				return Manager.Instance.CurrentWeighing.SecondEvdelix.ToString();

			return getValue( Manager.Instance.CurrentWeighing.FirstEvdelix.ToString() );
		}

		public static string GetFirstEvdelixCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.FirstEvdelix.ToString() );
		}

		/// <summary>
		/// True whenever the first code's text is non-empty.
		/// </summary>
		public static bool PrintFirstEvdelixCode()
		{
			return !string.IsNullOrEmpty( GetFirstEvdelixCode() );
		}

		public static string GetRecallCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Convert.ToString( Manager.Instance.CurrentWeighing.RecallCode ) );
		}

		/// <summary>
		/// Prepends the literal prefix to the raw recall code; a null code gives the prefix alone,
		/// because string.Format writes null arguments as empty.
		/// </summary>
		public static string GetBarcodeRecallCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return string.Format( "cRcD{0}" , Manager.Instance.CurrentWeighing.RecallCode );
		}

		public static string GetIndicodRecallCodeSecondWOp()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			// Empty codes and codes longer than 4 characters produce no barcode, even though the
			// format below pads the code to 5.
			if( String.IsNullOrEmpty( Manager.Instance.CurrentWeighing.RecallCode ) )
				return String.Empty;

			if( Manager.Instance.CurrentWeighing.RecallCode.Length > 4 )
				return String.Empty;

			// Writes "2", the code right-aligned in 5, "0" and the net weight without "C"
			// right-aligned in 5, then turns spaces into '0'. Example: code "12" and weight "1500"
			// give "2   120 1500", which becomes "200012001500".
			StringBuilder check_digit_barcode_INDICOD = new StringBuilder( string.Format( "2{0,5}0{1,5}" , Manager.Instance.CurrentWeighing.RecallCode , MathStr.GetWeight( GetWeight( "N" ) ).Replace( "C" , "" ) ).Replace( ' ' , '0' ) );
			CB_ChecksumIndicod( check_digit_barcode_INDICOD );
			return check_digit_barcode_INDICOD.ToString();
		}

		public static string GetCode128RecallCodeSecondWOp()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			// Joins the code and the net weight, turns spaces into '#', then removes every "C",
			// including any inside the recall code itself.
			return string.Format( "{0}{1}" , Manager.Instance.CurrentWeighing.RecallCode , MathStr.GetWeight( GetWeight( "N" ) ) ).Replace( ' ' , '#' ).Replace( "C" , "" );
		}

		public static string GetEan8Weight(string type)
		{
			// The "C" is removed before padding to 7 characters, and the padding spaces become
			// '0': "1500" gives "0001500". With no weighing, GetWeight returns an empty string, so
			// MathStr.GetWeight receives empty input.
			return string.Format( "{0,7}" , MathStr.GetWeight( GetWeight( type ) ).Replace( "C" , "" ) ).Replace( ' ' , '0' );
		}

		public static string GetQUALETRODescription()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.QUALETRODescription );
		}

		public static string GetSerialNumber()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			// The exit serial number takes over as soon as it is not null; otherwise the entry
			// number is shown.
			if( Manager.Instance.CurrentWeighing.SerialNumberOUT != null )
				return getValue( Manager.Instance.CurrentWeighing.SerialNumberOUT );

			return getValue( Manager.Instance.CurrentWeighing.SerialNumberIN );
		}

		public static string GetFirstSerialNumber()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Convert.ToString( Manager.Instance.CurrentWeighing.SerialNumberIN ) );
		}

		public static string GetProgressive()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			// The second progressive takes over as soon as it is not null.
			if( Manager.Instance.CurrentWeighing.SecondProgressive != null )
				return Manager.Instance.CurrentWeighing.SecondProgressive.ToString();

			return getValue( Convert.ToString( Manager.Instance.CurrentWeighing.FirstProgressive ) );
		}

		public static string GetFirstProgressive()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Convert.ToString( Manager.Instance.CurrentWeighing.FirstProgressive ) );
		}

		public static string GetFirstScale()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.FirstScale );
		}

		public static string GetPlateCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.PlateCode );
		}

		public static string GetPlateDescription()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.PlateDescription );
		}

		public static string GetProductCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.ProductCode );
		}

		public static string GetProductDescription()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.ProductDescription );
		}

		public static string GetCustomerCode()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.CustomerCode );
		}

		public static string GetCustomerDescription()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			return getValue( Manager.Instance.CurrentWeighing.CustomerDescription );
		}

		/// <summary>
		/// True only when the first-weighing value is non-empty and its setting is "Always" or
		/// "FirstWeighing". Unlike PrintField, this does not check whether the field feature is
		/// enabled.
		/// </summary>
		public static bool FirstWeighingFieldEnabled(string fieldIndex)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return false;

			switch( fieldIndex ) {
				case "1":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField1 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field1Print );
					break;
				case "2":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField2 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field2Print );
					break;
				case "3":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField3 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field3Print );
					break;
				case "4":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField4 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field4Print );
					break;
				case "5":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField5 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field5Print );
					break;
				case "6":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField6 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field6Print );
					break;
				case "7":
					if( !String.IsNullOrEmpty( getValue( Manager.Instance.CurrentWeighing.FirstField7 ) ) )
						return GetFirstFieldEnabledPrint( Manager.Instance.CurrentWeighing.Field7Print );
					break;
				default:
					return false;
			}

			return false;
		}

		/// <summary>
		/// Labels are blank when the field feature is disabled, while GetFieldValue and
		/// GetFirstField return values without that check.
		/// </summary>
		public static string GetFieldText(string fieldIndex)
		{
			if( Catalogue.Configuration.Manager.Instance.FieldCfg.Enabled == false )
				return String.Empty;

			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			switch( fieldIndex ) {
				case "1":
					return getValue( Manager.Instance.CurrentWeighing.Field1Text );
				case "2":
					return getValue( Manager.Instance.CurrentWeighing.Field2Text );
				case "3":
					return getValue( Manager.Instance.CurrentWeighing.Field3Text );
				case "4":
					return getValue( Manager.Instance.CurrentWeighing.Field4Text );
				case "5":
					return getValue( Manager.Instance.CurrentWeighing.Field5Text );
				case "6":
					return getValue( Manager.Instance.CurrentWeighing.Field6Text );
				case "7":
					return getValue( Manager.Instance.CurrentWeighing.Field7Text );
				default:
					return String.Empty;
			}
		}

		public static string GetFieldValue(string fieldIndex)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			switch( fieldIndex ) {
				case "1":
					return getValue( Manager.Instance.CurrentWeighing.Field1 );
				case "2":
					return getValue( Manager.Instance.CurrentWeighing.Field2 );
				case "3":
					return getValue( Manager.Instance.CurrentWeighing.Field3 );
				case "4":
					return getValue( Manager.Instance.CurrentWeighing.Field4 );
				case "5":
					return getValue( Manager.Instance.CurrentWeighing.Field5 );
				case "6":
					return getValue( Manager.Instance.CurrentWeighing.Field6 );
				case "7":
					return getValue( Manager.Instance.CurrentWeighing.Field7 );
				default:
					return String.Empty;
			}
		}

		public static string GetFirstField(string fieldIndex)
		{
			if( Manager.Instance.CurrentWeighing == null )
				return String.Empty;

			switch( fieldIndex ) {
				case "1":
					return getValue( Manager.Instance.CurrentWeighing.FirstField1 );
				case "2":
					return getValue( Manager.Instance.CurrentWeighing.FirstField2 );
				case "3":
					return getValue( Manager.Instance.CurrentWeighing.FirstField3 );
				case "4":
					return getValue( Manager.Instance.CurrentWeighing.FirstField4 );
				case "5":
					return getValue( Manager.Instance.CurrentWeighing.FirstField5 );
				case "6":
					return getValue( Manager.Instance.CurrentWeighing.FirstField6 );
				case "7":
					return getValue( Manager.Instance.CurrentWeighing.FirstField7 );
				default:
					return String.Empty;
			}
		}

		public static string GetResult()
		{
			if( Manager.Instance.CurrentWeighing == null )
				return string.Empty;

			return getValue( Manager.Instance.CurrentWeighing.Result );
		}

		public static string GetCoeff()
		{
			// A disabled coefficient feature hides the value, except during a reprint, where the
			// stored coefficient is still looked up.
			if( Catalogue.Configuration.Manager.Instance.CoefficientCfg.Enabled != true && !pReprint )
				return String.Empty;

			Coefficient coefficient = null;

			if( Manager.Instance.CurrentWeighing != null ) {
				if( Manager.Instance.CurrentWeighing.CoeffCode != null ) {
					// Looks up the coefficient by the weighing's code. No match, or a match whose
					// Value is null, gives an empty string.
					coefficient = CoefficientDbManager.CoefficientDbMgr.SelectSingle( string.Format( "WHERE Code = '{0}'" ,
						DBLib.Utility.GetValue( Manager.Instance.CurrentWeighing.CoeffCode.Value ) ) );
				}
			}

			if( coefficient != null ) {
				if( coefficient.Value != null )
					return getValue( Convert.ToString( coefficient.Value ) );
			}

			return String.Empty;

		}

		#endregion

		/// <summary>
		/// Turns null into an empty string, so the getters that use it never put null into the
		/// ticket dictionary.
		/// </summary>
		private static string getValue(string value)
		{
			return value ?? String.Empty;
		}
	}
}
