/*
 * Queues printer command text built from layouts and data rows, and drives an IPrinterDriver
 * through check, initialize, start, execute and end. The AddPrint overloads append each layout
 * command's driver-composed strings to a shared command list; ToExecutePrint sends that list as
 * one concatenated string, and ToStartPrint and ToEndPrint both empty it. The print methods run
 * CheckPrinter, start, execute and an optional end in that order, treat OK and NO_PAPER_ROLL as
 * success, and return the first other status they get. Driver initialization is cached in a flag
 * that is set only on success and cleared by Reset or ResetInitialization. Static helpers turn a
 * PrinterCheckType into a resource key and then into localized text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ManagedFramework.Device.Printer.NativePrinter;
using ManagedFramework.Device.Printer.Command;
using ManagedFramework.Localization.Resources;
using System.Data;

namespace ManagedFramework.Device.Printer {

	/// <summary>
	/// Classe per la gestione delle stampanti
	/// </summary>
	public class Device {
		#region variables

		/// <summary>
		/// Port name stored by the two-argument constructor.
		/// </summary>
		public string Com;
		/// <summary>
		/// Set once the driver's Initialize returns OK or NO_PAPER_ROLL; while it stays false,
		/// every CheckPrinter or start call retries driver initialization.
		/// </summary>
		private bool pIsInitialized;

		private IPrinterDriver pDriver;
		/// <summary>
		/// Command strings queued by AddPrint or filled by a V2 layout, joined by ToExecutePrint
		/// and emptied by ToStartPrint, ToEndPrint and Reset.
		/// </summary>
		private List<string> pCommandList = new List<string>();

		/// <summary>
		/// Maps a check status to a resource key. Values at or below zero give null. OFF and any
		/// status without its own case fall to the disconnected key. GENERIC_ERROR and UNKNOWN_CMD
		/// share one key.
		/// </summary>
		public static string GetPrinterIdMessage(PrinterCheckType index) {
			if (index <= 0) return null;
			switch (index) {
				case PrinterCheckType.OFF: //default
				default:
					return "pt_DisconnectedOff";
				case PrinterCheckType.OPEN_COM:
					return "pt_OpenCom";
				case PrinterCheckType.CLOSE_COM:
					return "pt_CloseCom";
				case PrinterCheckType.GENERIC_ERROR:
				case PrinterCheckType.UNKNOWN_CMD:
					return "pt_Generic";
				case PrinterCheckType.WRONG_FIELD_PAIRING:
					return "pt_WrongFieldPairing";
				case PrinterCheckType.PRINT_FIELDS:
					return "pt_PrintFields";
				case PrinterCheckType.PRINT_BARCODE:
					return "pt_PrintBarcode";
				case PrinterCheckType.MISSING_LOGO_MAIL:
					return "pt_MissingLogoMail";
				case PrinterCheckType.MISSING_BMP_EXTENSION:
					return "pt_MissingBmpExtension";
				case PrinterCheckType.OPEN_LOGO:
					return "pt_OpenLogo";
				case PrinterCheckType.IMAGE_ALLOC_MEMORY:
					return "pt_ImageAllocMemory";
				case PrinterCheckType.ALLOC_MEMORY:
					return "pt_AllocMemory";
				case PrinterCheckType.PRINT_GRAPHIC:
					return "pt_PrintGraphic";
				case PrinterCheckType.UNSUPPORTED_BARCODE_TYPE:
					return "pt_UnsupportedBarcodeType";
				case PrinterCheckType.FORMAT:
					return "pt_Format";
				case PrinterCheckType.BARCODE_DATA_OVERFLOW:
					return "pt_BarcodeDataOverflow";
				case PrinterCheckType.BARCODE_DATA_MISSING:
					return "pt_BarcodeDataMissing";
				case PrinterCheckType.MOVEX:
					return "pt_MoveX";
				case PrinterCheckType.MOVEY:
					return "pt_MoveY";
				case PrinterCheckType.NO_FIELD:
					return "pt_NoField";
				case PrinterCheckType.PRINT_LINE:
					return "pt_PrintLine";
				case PrinterCheckType.IMAGE_HEIGHT:
					return "pt_ImageHeight";
				case PrinterCheckType.OUT_OF_PAPER:
					return "pt_OutOfPaper";
				case PrinterCheckType.INSERT_CARD:
					return "pt_InsertCard";
				case PrinterCheckType.DRIVING_MOTOR_ON:
					return "pt_DrivingMotorActive";
				case PrinterCheckType.COVER_OPEN:
					return "pt_CoverOpen";
				case PrinterCheckType.TOP_UNCOVERED:
					return "pt_TopSensorUncovered";
				case PrinterCheckType.BOF_UNCOVERED:
					return "pt_BofSensorUncovered";
				case PrinterCheckType.SYNTAX_ERROR:
					return "pt_SyntaxError";
				case PrinterCheckType.TIMEOUT_ERROR:
					return "pt_ErrorTimeout";
				case PrinterCheckType.HEAD_OVERHEATED:
					return "pt_HeadOverheated";
				case PrinterCheckType.HEAD_RAISED:
					return "pt_HeadRaised";
				case PrinterCheckType.NO_PAPER_HEAD:
					return "pt_NoPaperHead";
				case PrinterCheckType.NO_PAPER_ROLL:
					return "pt_NoPaperRoll";
				case PrinterCheckType.TICKET_IN_DISPENSER:
					return "pt_TicketInDispenser";
			}
		}

		/// <summary>
		/// Messaggio della stampante in base all'indice
		/// </summary>
		/// <param name="idMessage"></param>
		public static string GetPrinterMessage(string idMessage) {
			// Null or empty ids return null without a resource lookup, so statuses that map to no
			// key produce no message.
			if (!string.IsNullOrEmpty(idMessage)) {
				return Resource.ResourceManager.GetString(idMessage);
			}
			return null;
		}

		/// <summary>
		/// Messaggio della stampante in base al checkType
		/// </summary>
		/// <param name="checkType"></param>
		public static string GetPrinterMessage(PrinterCheckType checkType) {
			// Chains the two lookups: status to key, then key to localized text.
			return GetPrinterMessage(Device.GetPrinterIdMessage(checkType));
		}

		#endregion

		#region properties

		/// <summary>
		/// Verifico se la stampante ha l'avanzamento carta
		/// </summary>
		public bool Dispenser {
			// Read straight from the driver, so it throws if the instance was built with a null
			// driver.
			get { return pDriver.Dispenser; }
		}

		/// <summary>
		/// Ritorna il tipo di stampante, se è impostato, altrimenti off
		/// </summary>
		public PrinterTypeEnum PrinterType { get { return pDriver.PrinterType; } }

		/// <summary>
		/// Lista dei comandi di stampa presiste (visualizzazione)
		/// </summary>
		private string CommandText {
			get {
				// Joins the queued strings in order with no separator; for example "A", "B", "C"
				// becomes "ABC".
				string sCommandList = String.Empty;
				foreach (string command in pCommandList) {
					sCommandList += command;
				}
				return sCommandList;
			}
		}
		#endregion

		#region methods

		/// <summary>
		/// Only stores the driver; driver initialization waits until the first CheckPrinter, start
		/// or print call.
		/// </summary>
		public Device(IPrinterDriver driver) {
			pDriver = driver;
		}

		/// <summary>
		/// Inizializza il driver e imposta la porta COM
		/// </summary>
		/// <param name="driver"></param>
		/// <param name="com"></param>
		public Device(IPrinterDriver driver, string com)
			: this(driver) {
			Com = com;
		}

    /// <summary>
		/// Aggiunge il layout per la stampa
		/// </summary>
		/// <param name="layout"></param>
		/// <param name="row"></param>
		public void AddPrint(Layout layout, DataRow row) {
			// Each command is composed against the same row and its strings are queued in layout
			// order. The layout's page settings go to the driver after all commands are composed.
			if (layout == null) return;
			for (int i = 0; i <= layout.CommandList.Count - 1; i++) {
				ICommand command = layout.CommandList[i];
				AddCommand(pDriver.ComposePrint(command, row));
			}
			pDriver.InitPageSettings(layout.pPageSettings);
		}

		/// <summary>
		/// Aggiunge il layout per la stampa
		/// </summary>
		/// <param name="layout"></param>
		/// <param name="rows"></param>
		public void AddPrint(Layout layout, DataRow[] rows) {
			if (layout == null || rows == null) return;
			// Commands marked "Single" are composed only for the first row. For example, a layout
			// [header(Single), line] over 3 rows queues header, line, line, line. An empty array
			// queues nothing, but page settings are still applied.
			bool bSingle = false;
			foreach (DataRow row in rows) {
				for (int i = 0; i <= layout.CommandList.Count - 1; i++) {
					ICommand command = layout.CommandList[i];
					if (!(command.Marker == "Single" && bSingle)) {
						AddCommand(pDriver.ComposePrint(command, row));
					}
				}
				bSingle = true;
			}
			pDriver.InitPageSettings(layout.pPageSettings);
		}

		/// <summary>
		/// Aggiunge il layout per la stampa
		/// </summary>
		/// <param name="layoutName"></param>
		/// <param name="row"></param>
		public void AddPrint(string layoutName, DataRow row) {
			if (string.IsNullOrEmpty(layoutName)) return;
			// Layout names are lowercased before the LayoutManager lookup, so callers may use any
			// casing.
			AddPrint(LayoutManager.Instance[layoutName.ToLower()], row);
		}

		/// <summary>
		/// Aggiunge il layout per la stampa
		/// </summary>
		/// <param name="layoutName"></param>
		/// <param name="rows"></param>
		public void AddPrint(string layoutName, DataRow[] rows) {
			if (string.IsNullOrEmpty(layoutName)) return;
			AddPrint(LayoutManager.Instance[layoutName.ToLower()], rows);
		}

		/// <summary>
		/// Stampo un ticket
		/// </summary>
		internal PrinterCheckType Print(bool ClosePrinting) {
			// Prints whatever AddPrint queued. Each step runs only if the previous one returned OK
			// or NO_PAPER_ROLL; otherwise that status is returned.
			PrinterCheckType printerCheckType = this.CheckPrinter();
			switch (printerCheckType) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					if (!pIsInitialized) {
            Initialize();
					}
					// Calls the driver directly instead of this.ToStartPrint, so the commands
					// queued by AddPrint survive until the execute step.
					printerCheckType = pDriver.ToStartPrint();
					switch (printerCheckType) {
						case PrinterCheckType.OK:
						case PrinterCheckType.NO_PAPER_ROLL:
							printerCheckType = ToExecutePrint();
							switch (printerCheckType) {
								case PrinterCheckType.OK:
								case PrinterCheckType.NO_PAPER_ROLL:
									// When ClosePrinting is false, the queue is not cleared, and a
									// later AddPrint appends to the strings already sent.
									if (ClosePrinting) printerCheckType = ToEndPrint();
									break;
							}
							break;
					}
					break;
			}
			return printerCheckType;
		}

		/// <summary>
		/// Stampo un ticket
		/// </summary>
		internal PrinterCheckType PrintMultiple(Layout layout, IEnumerable<DataRow> rows, bool ClosePrinting) {
			// Currently always uses the one-Execute-per-row path.
			return this.PrintMultipleOneToOne(layout, rows, ClosePrinting);
		}
		internal PrinterCheckType PrintMultipleOneToOne(Layout layout, IEnumerable<DataRow> rows, bool ClosePrinting) {
			PrinterCheckType printerCheck = this.CheckPrinter();
			switch (printerCheck) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					// Page settings are applied before initialization and start here, unlike
					// AddPrint, which applies them after composing.
					pDriver.InitPageSettings(layout.pPageSettings);
					if (!pIsInitialized) Initialize();
					printerCheck = pDriver.ToStartPrint();
					switch (printerCheck) {
						case PrinterCheckType.OK:
						case PrinterCheckType.NO_PAPER_ROLL:
							Boolean bSingle = false;
							foreach (DataRow row in rows) {
								List<string> trow = new List<string>();
								for (int i = 0; i <= layout.CommandList.Count - 1; i++) {
									ICommand command = layout.CommandList[i];
									if (!(command.Marker == "Single" && bSingle)) {
                    trow.AddRange(pDriver.ComposePrint(command, row));
									}
								}
								bSingle = true;

								// Each row's strings are joined and sent in their own Execute
								// call. The first status other than OK or NO_PAPER_ROLL returns at
								// once and skips ToEndPrint.
								printerCheck = pDriver.Execute(trow.Aggregate(string.Empty, (current, txt) => current + txt));
								switch (printerCheck) {
									case PrinterCheckType.OK:
									case PrinterCheckType.NO_PAPER_ROLL:
										break;
									default:
										return printerCheck;
								}
							}
							// Uses the driver's end call directly, so pCommandList is left as it
							// was; this path never uses the queue.
							if (ClosePrinting) printerCheck = pDriver.ToEndPrint();
							break;
					}
					break;
			}
			return printerCheck;
		}

		/// <summary>
		/// Stampo un ticket
		/// </summary>
		internal PrinterCheckType Print(Layout layout, IEnumerable<DataRow> rows, bool ClosePrinting) {
			// NativePrinterDriver instances are sent row by row. Every other driver gets all rows
			// in one Execute.
			if (this.pDriver is NativePrinterDriver) return this.PrintMultiple(layout, rows, ClosePrinting);
			PrinterCheckType printerCheckType = this.CheckPrinter();
			switch (printerCheckType) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					pDriver.InitPageSettings(layout.pPageSettings);
					// this.ToStartPrint empties the queue first, so commands added earlier through
					// AddPrint are discarded and only these rows print.
					printerCheckType = ToStartPrint();
					switch (printerCheckType) {
						case PrinterCheckType.OK:
						case PrinterCheckType.NO_PAPER_ROLL:
							Boolean bSingle = false;
							foreach (DataRow row in rows) {
								for (int i = 0; i <= layout.CommandList.Count - 1; i++) {
									ICommand command = layout.CommandList[i];
									if (!(command.Marker == "Single" && bSingle)) {
										AddCommand(pDriver.ComposePrint(command, row));
									}
								}
								bSingle = true;
							}
							printerCheckType = ToExecutePrint();
							switch (printerCheckType) {
								case PrinterCheckType.OK:
								case PrinterCheckType.NO_PAPER_ROLL:

									if (ClosePrinting) printerCheckType = ToEndPrint();
									break;
							}
							break;
					}
					break;
			}
			return printerCheckType;
		}

		/// <summary>
		/// Builds page settings from the V2 layout's margins and orientation instead of a stored
		/// PageSettings object. The layout then writes its commands straight into the shared queue.
		/// </summary>
		internal PrinterCheckType PrintV2(LayoutV2.Layout layout, DataRow[] rows, bool ClosePrinting, bool test) {
			PrinterCheckType printerCheckType = this.CheckPrinter();
			switch (printerCheckType) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					// inizializzo l'oggetto setup della stampa
					PageSettings pPage = new PageSettings();
					pDriver.InitPageSettings(pPage);
					//aggiorno l'oggetto con i dati presi dal file
          pPage.marginTop = layout.MarginTop;
          pPage.marginBottom = layout.MarginBottom;
          pPage.marginLeft = layout.MarginLeft;
          pPage.marginRight = layout.MarginRight;
					// Any orientation text other than "Landscape", including null, becomes
					// Portrait.
					switch (layout.Orientation) {
						case "Landscape":
              pPage.orientation = Orientation.Landscape;
							break;
						case "Portrait":
						default:
              pPage.orientation = Orientation.Portrait;
							break;
					}
					ToStartPrint();
          // The queue was just emptied by ToStartPrint, so GetCommands fills it from scratch for
          // the given rows; the test flag is passed through unchanged.
          layout.GetCommands(ref pCommandList, rows, test);
					printerCheckType = ToExecutePrint();
					switch (printerCheckType) {
						case PrinterCheckType.OK:
						case PrinterCheckType.NO_PAPER_ROLL:
              if (ClosePrinting) printerCheckType = ToEndPrint();
							break;
					}
					break;
			}
			return printerCheckType;
		}

		/// <summary>
		/// Inizializzo la stampante
		/// </summary>
		private PrinterCheckType Initialize() {
			// Repeated calls do nothing once the driver has initialized successfully.
			if (pIsInitialized) {
				return PrinterCheckType.OK;
			}
			// Any status other than OK or NO_PAPER_ROLL leaves the flag false, so the next call
			// tries again.
			PrinterCheckType printerCheckType = pDriver.Initialize();
			switch (printerCheckType) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					pIsInitialized = true;
					break;
			}
			return printerCheckType;
		}

		/// <summary>
		/// Reset inizializzazione
		/// </summary>
		public void ResetInitialization() {
			// Keeps queued commands; only forces the driver to re-initialize on the next check or
			// start.
			pIsInitialized = false;
		}

		/// <summary>
		/// Reset inizializzazione e comandi presenti
		/// </summary>
		public void Reset() {
			// Clears both the initialization flag and the queued commands.
			pIsInitialized = false;
			pCommandList.Clear();
		}

		/// <summary>
		/// Prepara la stampa
		/// </summary>
		public PrinterCheckType ToStartPrint() {
			// The result of Initialize is not used here; only the driver's start status is
			// returned.
			if (!pIsInitialized) Initialize();
			if (pCommandList.Count > 0) pCommandList.Clear();
			return pDriver.ToStartPrint();
		}

		/// <summary>
		/// Termina la stampa
		/// </summary>
		public PrinterCheckType ToEndPrint() {
			if (pCommandList.Count > 0) pCommandList.Clear();
			return pDriver.ToEndPrint();
		}

		/// <summary>
		/// Stampo il ticket
		/// </summary>
		public PrinterCheckType ToExecutePrint() {
      // Sends the whole queue as one string; an empty queue sends an empty string.
      return pDriver.Execute(this.CommandText);
		}

		/// <summary>
		/// Controllo che la stampante sia pronta per la stampa
		/// </summary>
		public PrinterCheckType CheckPrinter() {
			// Initializes on demand, but only the driver's own check status is returned.
			this.Initialize();
			return pDriver.CheckPrinter();
		}

		#region private method

    /// <summary>
    /// Aggiungo il comando alla lista di quelli presenti
    /// </summary>
    /// <param name="commands"></param>
		private void AddCommand(IEnumerable<string> commands) {
    // Appends in the order the driver yielded the strings.
    pCommandList.AddRange(commands);
		}

		/// <summary>
		/// Taglia la carta, da mettere fra l'ultimi nella testa
		/// </summary>
		public PrinterCheckType CutPaper() {
			// Runs check, start, execute and end in sequence. Because ToStartPrint empties the
			// queue, the execute step sends an empty string.
			PrinterCheckType printerCheckType = CheckPrinter();
			switch (printerCheckType) {
				case PrinterCheckType.OK:
				case PrinterCheckType.NO_PAPER_ROLL:
					printerCheckType = ToStartPrint();
					switch (printerCheckType) {
						case PrinterCheckType.OK:
						case PrinterCheckType.NO_PAPER_ROLL:
							printerCheckType = ToExecutePrint();
							switch (printerCheckType) {
								case PrinterCheckType.OK:
								case PrinterCheckType.NO_PAPER_ROLL:
									printerCheckType = ToEndPrint();
									break;
							}
							break;
					}
					break;
			}
			return printerCheckType;
		}

		#endregion

		#endregion

	}
}
