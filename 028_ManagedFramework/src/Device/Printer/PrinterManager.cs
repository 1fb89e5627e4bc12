using System.Linq;

namespace ManagedFramework.Device.Printer {
	/// <summary>
	/// Classe statica che implementa tutte le funzionalità standard della stampante termica. ed in più tutte quelle
	/// disponibili sul dispensatore (stampante non fiscale).
	///
	/// praticamente tutti i metodi ritornano il risultato che è quello creato da PrinterCheckType
	/// </summary>
	public static class PrinterManager {
		/// <summary>
		/// FileName - nome del file contenente le impostazioni di stampa.
		/// </summary>
		public static string FileName {
			get;
			set;
		}
        /// <summary>
        /// Which layout engine resolved a name. NOT_VALID means neither engine knows it.
        /// </summary>
        private enum LayoutVersion {
            /// <summary>
            /// Non valido
            /// </summary>
            NOT_VALID = 0,

            /// <summary>
            /// Version 1
            /// </summary>
            V1 = 1,

            /// <summary>
            /// Version 2
            /// </summary>
            V2 = 2
        }
	    /// <summary>
		/// SelectPrint - richiede all'utente di selezionare quale fra le stampanti di sistema configurate utilizzare.
		/// </summary>
		/// <returns>il nome della stampante configurata (null se non è stata selezionata nessuna stampante)</returns>
		public static string SelectPrint()
		{
		    var list = PrinterService.Instance.GetLocalAliasList();
            if (list == null) return null;
            // An empty or missing alias list gives null. A single alias is returned without the
            // dialog, so the user is asked only when there is a choice.
            switch (list.Count) {
                case 0: return null;
                case 1: return list[0];
                default:
                    var res = AdvUIControls.Messagebox.ListMessage.ShowDialog(Localization.Translator.Instance.GetText("ManagedFramework.printer"), true, list.ToArray());
                    // A negative index means the dialog was closed without a choice.
                    return res < 0 ? null : list[res];
            }
		}

        /// <summary>
        /// ValidAlias() - Verifica se esiste un printer con il nome passato come parametro.
        /// </summary>
        /// <param name="PrinterAlias">Alias della stampante</param>
		/// <returns>true se esiste false se non esiste il printer</returns>
        public static bool ValidAlias(string PrinterAlias) {
            // GetPrinterDevice creates and caches the device on first lookup, so this check can
            // instantiate a driver.
            return PrinterService.Instance.GetPrinterDevice(PrinterAlias) != null;
        }

		/// <summary>
		/// CheckPrinter - verifica lo stato della stampante.
		///
		/// </summary>
		/// <returns>lo stato della stampante (NO_PRINTER se non è configurata nessuna stampante)</returns>
		public static PrinterCheckType CheckPrinter(string PrinterAlias)
		{
            // The empty alias list is checked first. A null or empty alias makes the lookup return
            // null, which also maps to NO_PRINTER.
            if (PrinterService.Instance.GetLocalAliasList().Count == 0) {
		        return PrinterCheckType.NO_PRINTER;
		    }
		    var printer = PrinterService.Instance.GetPrinterDevice(PrinterAlias);
		    return printer?.CheckPrinter() ?? PrinterCheckType.NO_PRINTER;
		}

        /// <summary>
        /// Controlla se il layout passato è compresso nei modelli della stampante in uso
        ///
        /// Il campo modello è opzionale quindi se vuoto verrà considerato come veritiero.
        /// </summary>
        private static bool checkLayoutModel(Device printer, string layoutName, LayoutVersion layoutVersion) {
            // Model is a comma-separated list compared exactly with PrinterType.ToString(), and
            // entries are not trimmed. "A,B" accepts printer type B, but "A, B" does not. An empty
            // or missing model accepts any printer. NOT_VALID also leaves Model empty and passes.
            string Model = string.Empty;
            string printerModel = printer.PrinterType.ToString();
		    switch (layoutVersion) {
		        case LayoutVersion.V1:
                    // Layout names are kept lower-case, so lookups lower the name first.
                    var oldLayout = LayoutManager.Instance[layoutName.ToLower()];
                    Model = oldLayout.Model;
		            break;
                case LayoutVersion.V2:
                    var newLayout = LayoutV2.LayoutMng.Instance.GetLayout(layoutName.ToLower());
                    Model = newLayout.Model;
		            break;
		    }
            //Se non nullo o non vuoto verifico il modello
                return string.IsNullOrEmpty(Model) || Model.Split(',').Contains(printerModel);
        }
        /// <summary>
		/// PrintTest - stampa il test specificato
        /// </summary>
		/// <param name="printerAlias">printer selezionata</param>
		/// <param name="layoutName">Layout completo da testare</param>
		/// <returns>lo stato della stampante</returns>
		public static PrinterCheckType PrintTest(string printerAlias, string layoutName) {
		    // Sends no field values and passes close = true.
		    return Print(printerAlias, layoutName, new System.Collections.Generic.Dictionary<string, string>(), true);
		}

		/// <summary>
		/// Override del metodo senza l'inserimento dei dati disponibili sul layout
		/// </summary>
		/// <param name="printerAlias">printer selezionata</param>
		/// <returns>lo stato della stampante</returns>
		public static PrinterCheckType Print(string printerAlias, bool close)
		{
            if (PrinterService.Instance.GetLocalAliasList().Count == 0) {
				return PrinterCheckType.NO_PRINTER;
			}
		    var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null) {
                return PrinterCheckType.NO_PRINTER;
            }
		    // Prints without a layout. Only the V1 engine has this mode, so the V1 branch is
		    // always taken.
		    return executePrint(printer, LayoutVersion.V1, close);
		}

		/// <summary>
		/// Printa un riga del dataset passato in code con il layout passato in code.
		///
		/// Questo metodo installa il layout in memoria e stampa la linea passata in *code*
		///
		/// successive chiamate prevedono la sovrascrittura dell'area precedente in memoria per
		/// ridurre l'utilizzo della memoria.
		///
		///
		/// </summary>
		/// <param name="printerAlias">printer selezionata</param>
		/// <param name="layoutName">nome del layout da utilizzare</param>
		/// <param name="values">Riga del dataset</param>
		/// <param name="close">true se l'elaborazione di stampa viene prevista come conclusa</param>
		/// <returns>Lo stato della stampante</returns>
		public static PrinterCheckType Print(string printerAlias, string layoutName, System.Data.DataRow values, bool close)
		{
			// Wraps the single row so that every overload shares the array path.
			System.Data.DataRow[] rows = {values};
			return Print(printerAlias, layoutName, rows, close);
		}

		/// <summary>
		/// Printa un riga del dataset passato in code con il layout passato in code.
		///
		/// Questo metodo installa il layout in memoria e stampa la linea passata in *code*
		///
		/// successive chiamate prevedono la sovrascrittua dell'area precedente in memoria per
		/// ridurre l'utilizzo della memoria.
		///
		///
		/// </summary>
		/// <param name="printerAlias">printer selezionata</param>
		/// <param name="layoutName">nome del layout da utilizzare</param>
		/// <param name="values">Riga del dataset</param>
		/// <param name="close">true se l'elaborazione di stampa viene prevista come conclusa</param>
		/// <returns>Lo stato della stampante</returns>
	    public static PrinterCheckType Print(string printerAlias, string layoutName, System.Collections.Generic.Dictionary<string, string> values, bool close)
		{
			// Each key becomes a string column of a one-row table. An empty dictionary gives a row
			// with no columns, so the layout prints with no field values.
			System.Data.DataTable table = new System.Data.DataTable("VIRTUAL");

			foreach (string Key in values.Keys) {
				table.Columns.Add(Key);
			}

			System.Data.DataRow row = table.NewRow();

			foreach (string Key in values.Keys) {
				row[Key] = values[Key];
			}

			System.Data.DataRow[] keys = { row };
			return Print(printerAlias, layoutName, keys, close);
		}

		/// <summary>
		/// Printa più righe di dataset passato in code con il layout passato in code.
		///
		/// Questo metodo installa il layout in memoria e stampa la linea passata in *code*
		///
		/// successive chiamate prevedono la sovrascrittua dell'area precedente in memoria per
		/// ridurre l'utilizzo della memoria.
		///
		///
		/// </summary>
		/// <param name="printerAlias">printer selezionata</param>
		/// <param name="layoutName">nome del layout da utilizzare</param>
		/// <param name="values">Riga del dataset</param>
		/// <param name="close">true se l'elaborazione di stampa viene prevista come conclusa</param>
		/// <returns>Lo stato della stampante</returns>
		public static PrinterCheckType Print(string printerAlias, string layoutName, System.Data.DataRow[] values, bool close)
		{
            // The layout is resolved before any printer check, so an unknown layout reports
            // SYNTAX_ERROR even when no printer exists. Resolving may also load the layout from
            // storage.
            var LayoutVer = validLayout(layoutName);
            if (LayoutVer == LayoutVersion.NOT_VALID) return PrinterCheckType.SYNTAX_ERROR;

            if (PrinterService.Instance.GetLocalAliasList().Count == 0) {
				return PrinterCheckType.NO_PRINTER;
			}
		    var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null) {
                return PrinterCheckType.NO_PRINTER;
            }
		    return executePrint(printer, layoutName, LayoutVer, values, close, false);
		}

		/// <param name="printerAlias"></param>
		/// <param name="layoutName"></param>
		/// <param name="rows"></param>
		public static void AddPrint(string printerAlias, string layoutName, System.Data.DataRow[] rows) {
			// Returns without adding anything, and without any status, on an empty layout name, no
			// printers or an unknown alias. Always uses the V1 layout manager.
			if (string.IsNullOrEmpty(layoutName)) return;
			if (PrinterService.Instance.GetLocalAliasList().Count == 0) return;

		    var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null) {
                return;
            }
			printer.AddPrint(LayoutManager.Instance[layoutName.ToLower()], rows);
		}

        /// <summary>
        ///Aggiunge alla stampante con alias "printeralias" un campo che la stampante dovrà printare utilizzando il layoutName
        ///Per utilizzare la funzione EndPrinting alla fine della chiamata
        /// </summary>
        /// <param name="printerAlias"></param>
        /// <param name="layoutName">nome del layout da utilizzare</param>
		/// aggiunge la linea nella tabella quando la stampa è in memoria
        public static void AddPrint(string printerAlias, string layoutName) {
            if (string.IsNullOrEmpty(layoutName)) return;
            if (PrinterService.Instance.GetLocalAliasList().Count == 0) return;

            var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null)
            {
                return;
            }
            // Uses a row from a table with no columns, so the layout is queued with no field
            // values.
            System.Data.DataTable dataTableTemp = new System.Data.DataTable("VIRTUAL");
            System.Data.DataRow[] keys = { dataTableTemp.NewRow() };
            printer.AddPrint(LayoutManager.Instance[layoutName.ToLower()], keys);
        }

		/// <summary>
		/// Determina la fine del processo di stampa.
		///
		/// Il calcolo delle parti in memoria per la prossima stampa viene fissato.
		/// </summary>
		/// <param name="printerAlias">nome della printer gestita</param>
		/// <returns>Lo stato della stampante</returns>
		public static PrinterCheckType EndPrinting(string printerAlias) {
            if (PrinterService.Instance.GetLocalAliasList().Count == 0)
            {
                return PrinterCheckType.NO_PRINTER;
            }
            var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null)
            {
                return PrinterCheckType.NO_PRINTER;
            }
            return printer.ToEndPrint();
		}

		/// <summary>
		/// Controlla se la stampante è fornita di dispenser
		///
		/// </summary>
		/// <param name="printerAlias">nome della printer gestita</param>
		public static bool HasDispenser(string printerAlias) {
            if (PrinterService.Instance.GetLocalAliasList().Count == 0)
            {
                return false;
            }
            var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            // False both when no printer exists and when the device has no dispenser.
            return printer != null && printer.Dispenser;
        }

		/// <summary>
		/// Load Layouts - Carica i layout in memoria
		/// </summary>
		public static void LoadLayouts()
		{
			// Both engines are loaded because validLayout may resolve a name to either one.
			LayoutManager.Instance.LoadPrintLayouts();
            LayoutV2.LayoutMng.Instance.LoadLayouts();
		}

        /// <summary>
        /// Estrae la lista dei layouts nella cartella default
        /// </summary>
        /// <param name="filter">extensione di filtro. Se vuoto presume "*.*"</param>
        /// <returns>lista dei nomi dei file layout</returns>
        public static System.Collections.Generic.List<string> GetLayoutsList(string filter) {
            // Returns names only, lower-cased: a path ending in \Layouts\Ticket.XML gives
            // "ticket.xml". Directory.GetFiles throws if the folder does not exist.
            if (string.IsNullOrEmpty(filter)) filter = "*.*";
            var fileList = System.IO.Directory.GetFiles(Path.EnvironmentInfo.Instance.CustomPrintLayoutFolder, filter);
            return fileList.Select(tmpVal => getFileName(tmpVal)).ToList();
        }

        private static string getFileName(string name) {
            // Cuts at the last backslash or slash. A name without one is only lower-cased.
            int index = name.LastIndexOfAny(new[] { '\\', '/' });
            return index > -1 ?
                name.Substring(index + 1).ToLower()
                : name.ToLower();
        }

        /// <summary>
        /// Order matters. Layouts already in memory win over loading from storage, and V1 wins over
        /// V2 at each step. A name known to both engines therefore always prints as V1.
        /// </summary>
        private static LayoutVersion validLayout(string Name) {
            if (string.IsNullOrEmpty(Name)) return LayoutVersion.NOT_VALID;
            var LayoutName = Name.ToLower();
            if (LayoutManager.Instance.IsValid(LayoutName)) return LayoutVersion.V1;
            if (LayoutV2.LayoutMng.Instance.IsValid(LayoutName)) return LayoutVersion.V2;
            if (LayoutManager.Instance.LoadNewLayout(LayoutName)) return LayoutVersion.V1;
            if (LayoutV2.LayoutMng.Instance.LoadNewLayout(LayoutName)) return LayoutVersion.V2;
            return LayoutVersion.NOT_VALID;
        }
        private static PrinterCheckType executePrint(Device Printer, string LayoutName, 
			LayoutVersion LayoutVer, System.Data.DataRow[] Rows, bool ClosePrinting, bool test) {
            // A model mismatch only shows a warning, and printing continues.
            if (!checkLayoutModel(Printer, LayoutName, LayoutVer)) {
                Log.LogFile.ShowMessage(Localization.Resources.Resource.txt_WarningLayoutModel);
            }
		    switch (LayoutVer) {
		        case LayoutVersion.V1:
                    var layout = LayoutManager.Instance[LayoutName.ToLower()];
                    return Printer.Print(layout, Rows, ClosePrinting);
		        case LayoutVersion.V2:
                    var layout2 = LayoutV2.LayoutMng.Instance.GetLayout(LayoutName);
                    // The test flag reaches only the V2 engine.
                    return Printer.PrintV2(layout2, Rows, ClosePrinting, test);
                case LayoutVersion.NOT_VALID:
		            return PrinterCheckType.SYNTAX_ERROR;
		        default:
		            return PrinterCheckType.UNKNOWN;
		    }
        }

        /// <summary>
        /// Used for prints without a layout. V2 has no such mode and reports GENERIC_ERROR.
        /// </summary>
        private static PrinterCheckType executePrint(Device Printer, LayoutVersion LayoutVer, bool ClosePrinting)
        {
		    switch (LayoutVer) {
		        case LayoutVersion.V1:
		            return Printer.Print(ClosePrinting);
		        case LayoutVersion.V2:
                    return PrinterCheckType.GENERIC_ERROR;
		        case LayoutVersion.NOT_VALID:
		            return PrinterCheckType.SYNTAX_ERROR;
		        default:
		            return PrinterCheckType.UNKNOWN;
		    }
            
	    }
        
        /// <summary>
        /// Stampa la tabella di configurazione
        /// </summary>
		/// <param name="headerTable">Tabella contenente i dati dell'intestazione da stampare</param>
		/// <param name="detailTable">Tabella contenente i dati del corpo delle righe da stampare</param>
		/// <returns>Lo stato della stampante</returns>
        internal static PrinterCheckType PrintConfigLog(System.Data.DataTable headerTable, System.Data.DataTable detailTable) {
		    // Asks for a printer first, which may show a dialog. If the choice is cancelled or the
		    // header table is empty, it returns OK without printing.
		    var printer = SelectPrint();
			if (string.IsNullOrEmpty(printer) || headerTable == null || headerTable.Rows.Count <= 0)
				return PrinterCheckType.OK;

		    // Flat table: all Header_ columns, then all Detail_ columns, in source order. Detail
		    // column k lands at index headerColumns + k. detailTable must not be null.
		    System.Data.DataTable table = new System.Data.DataTable("ConfigLog");
		    //add columns
            foreach (System.Data.DataColumn dc in headerTable.Columns) {
                table.Columns.Add("Header_" + dc.ColumnName);
            }
            foreach (System.Data.DataColumn dc in detailTable.Columns) {
                table.Columns.Add("Detail_" + dc.ColumnName);
            }

            for (int i = 0; i < headerTable.Rows.Count; i++) {
                // Detail rows are linked to their header through Header_ID = ID. The ID value is
                // put as-is into the filter expression.
                System.Data.DataRow[] rows = detailTable.Select("Header_ID=" + headerTable.Rows[i]["ID"]);
                // LoadDataRow fills the header columns by position and leaves the detail columns
                // null.
                if (rows.Length == 0) //no row found
                    table.LoadDataRow(headerTable.Rows[i].ItemArray, true);
                else {
                    for (int j = 0; j < rows.Length; j++) {                        
                        System.Data.DataRow newRow = table.NewRow();

                        for (int k = 0; k < headerTable.Columns.Count; k++) {
                            // Header values go only on the first detail row of a group, and later
                            // rows leave them null. A header with 3 detail rows gives 3 rows, with
                            // header text on the first only.
                            if (j == 0)
                                newRow[k] = headerTable.Rows[i][k];
                            else
                                newRow[k] = null;
                        }
                        for (int k = 0; k < detailTable.Columns.Count; k++) {
                            newRow[k + headerTable.Columns.Count] = rows[j][k];
                        }

                        table.Rows.Add(newRow);
                    }
                }
            }

            // Printing starts only if the printer is ready or reports NO_PAPER_ROLL. Any other
            // status is returned unchanged.
            var res = CheckPrinter(printer);
		    switch (res) {
		        case PrinterCheckType.OK:
		        case PrinterCheckType.NO_PAPER_ROLL:
                    // Rows go out in batches of 10, and the job is closed only with the final
                    // batch. 23 rows give 2 full batches plus one of 3, and the 3-row batch closes
                    // the job. 20 rows give 2 batches, and the second closes the job.
                    var bufferSize = 10;
                    var rows = table.Select();
                    var rowsNumber = rows.Length / bufferSize;
                    var lastRowSize = rows.Length % bufferSize;
                    for (int i = 0; i < rowsNumber; i++) {
                        var rows2 = new System.Data.DataRow[bufferSize];
                        for (int j = 0; j < bufferSize; j++) {
                            rows2[j] = rows[i * bufferSize + j];
                        }
                        //print
                        var last = i == rowsNumber - 1 && lastRowSize == 0;
                        res = Print(printer, "ConfigLogLayout.xml", rows2, last);
                        switch (res) {
                            case PrinterCheckType.OK:
                            case PrinterCheckType.NO_PAPER_ROLL:
                            case PrinterCheckType.TICKET_IN_DISPENSER:
                                //wait for end of printing, if needed
                                do {
                                    // Polls once a second with no timeout, blocking the calling
                                    // thread until the motor stops.
                                    System.Threading.Thread.Sleep(1000);
                                    res = CheckPrinter(printer);
                                } while (res == PrinterCheckType.DRIVING_MOTOR_ON);
                                //eject the paper, if needed
                                if (res == PrinterCheckType.TICKET_IN_DISPENSER) {
                                    // Ejects the ticket, then waits until it has left the
                                    // dispenser.
                                    EndPrinting(printer);
                                    do {
                                        System.Threading.Thread.Sleep(1000);
                                        res = CheckPrinter(printer);
                                    } while (res == PrinterCheckType.TICKET_IN_DISPENSER);
                                }
                                // After waiting, only OK or NO_PAPER_ROLL lets the next batch go.
                                // Any other status ends the log print.
                                switch (res) {
                                    case PrinterCheckType.OK:
                                    case PrinterCheckType.NO_PAPER_ROLL:
                                        break;
                                    default:
                                        return res;
                                }
                                break;
                            default:
                                return (res);
                        }
                    }
                    if (lastRowSize > 0) {
                        var rows2 = new System.Data.DataRow[lastRowSize];
                        for (int i = 0; i < lastRowSize; i++) {
                            rows2[i] = rows[rowsNumber * bufferSize + i];
                        }
                        // The status of the trailing batch is returned without the wait used
                        // between batches.
                        res = Print(printer, "ConfigLogLayout.xml", rows2, true);
                    }                    
                    return res;
		        default:
		            return res;
		    }
		}

        public static PrinterCheckType CutPaper() {
            // A cancelled selection passes null, which gives NO_PRINTER.
            return CutPaper(SelectPrint());
        }

        /// <summary>
        /// Taglia la carta della stampante alias. 
        /// </summary>
        /// <param name="printerAlias">Alias stampante che deve tagliare la carta</param>
        /// <returns>Lo stato della stampante</returns>
        public static PrinterCheckType CutPaper(string printerAlias)
        {
            var printer = PrinterService.Instance.GetPrinterDevice(printerAlias);
            if (printer == null)
            {
                return PrinterCheckType.NO_PRINTER;
            }
            return printer.CutPaper();
        }

    }
}
