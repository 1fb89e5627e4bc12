/*
 * Holds the program's user-facing text in one of two languages, chosen once from the current
 * culture and looked up by key. The static constructor builds the single shared instance the first
 * time the type is used. Its private constructor fills a string-to-string dictionary with either
 * the Italian table or the English table, and nothing writes to that dictionary afterwards.
 * Callers reach the text through Instance.GetString, which returns the stored text for a known key
 * and echoes the key itself for an unknown one. Placeholders such as {0} are left in the text for
 * the caller to fill.
 */
namespace Start
{
    using System;
    using System.Globalization;
    using System.Collections.Generic;

    /// <summary>
    /// Implementa i servizi di supporto per il cambio lingua
    /// </summary>
    class StartResourceManager
    {
        /// <summary>
        /// Static reference to the instance of the singleton class multilanguage
        /// </summary>
        private static readonly StartResourceManager instance;

        /// <summary>
        /// Static constructor that creates the singleton instance
        /// </summary>
        static StartResourceManager()
        {
            // The runtime runs this exactly once per application domain, before the first access
            // to Instance or any other static member, so every caller shares one table. If the
            // private constructor throws here, for example because a key is added twice, the error
            // surfaces as TypeInitializationException, and the type stays unusable for the rest of
            // the process.
            instance = new StartResourceManager();
        }

        /// <summary>
        /// Property used to read the static reference instance of the class singleton multilanguage
        /// </summary>
        public static StartResourceManager Instance { get { return instance; } }

        /// <summary>
        /// Dizionario dei parametri
        /// </summary>
        private Dictionary<string, string> pResources = new Dictionary<string, string>();


        /// <summary>
        /// Costruttore
        /// </summary>
        private StartResourceManager()
        {
            // Takes the first two characters of the culture name. "it-IT" and "it-CH" both give
            // "it", while "en-US" gives "en" and "de-DE" gives "de". The culture is read only
            // here: when the type is first used, on whichever thread triggers it. A later change
            // to CurrentCulture does not switch the loaded language.
            string shortLanguage = CultureInfo.CurrentCulture.Name.Substring(0, 2);

            // Only the prefix "it" has its own case; every other prefix, "en" included, falls to
            // the default section and loads English. Each section fills the dictionary on its own,
            // and a key left out of the active section is answered by GetString with the key text
            // itself. A new language therefore needs its own case with a complete set of Add
            // calls.
            switch (shortLanguage)
            {
                // Italian table. Within this section each key may be added only once, because
                // Dictionary.Add throws ArgumentException on a duplicate key and that exception
                // would leave the static constructor. The default comparer is ordinal and
                // case-sensitive, so "Yes" and "yes" would be two distinct keys.
                case "it":
                    // {0} is a composite-format placeholder. GetString returns the text
                    // unformatted, so the number appears only if the text goes through
                    // string.Format with an argument. For example, 30 gives "Pagina di cambio data
                    // aperta per 30 secondi".
                    this.pResources.Add("DatePageOpened", "Pagina di cambio data aperta per {0} secondi");
                    // This text has two placeholders, {0} and {1}, so formatting it needs at least
                    // two arguments. string.Format throws FormatException when a placeholder index
                    // has no matching argument.
                    this.pResources.Add("ChangeDateFailedLog", "Cambio data a {0} fallito. Ritorno a data {1}.");
                    this.pResources.Add("PWDEnabled", "Il dispositivo è protetto da password, modificare data/ora all'interno dell'applicazione.");
                    // The "+/- 15 giorni" limit exists here only as message text; nothing in this
                    // class checks dates.
                    this.pResources.Add("ChangeDateFailed", "Impossibile cambiare la data oltre i +/- 15 giorni se il terminale è legale.");
                    this.pResources.Add("NoSoftwareInstalled", "Nessun software installato sul terminale.");

                    this.pResources.Add("GenericError", "Errore generico");
                    // MsgRestore_db is added in both sections. The similar key Restore_db is added
                    // only in the default section, so under an Italian culture that key comes back
                    // as the literal string "Restore_db".
                    this.pResources.Add("MsgRestore_db", "Attenzione! Il ripristino dei database può creare inconsistenza dati!");   

                    // Top-level menu section captions. BkpMenu and RestoreMenu hold shorter
                    // captions than Bkp and Restore further down, so the two pairs are separate
                    // keys with separate texts.
                    this.pResources.Add("System", "Sistema");
                    this.pResources.Add("Export", "Esportazione");
                    this.pResources.Add("Update", "Aggiornamento");
                    this.pResources.Add("BkpRst", "Backup / Ripristino");
                    this.pResources.Add("BkpMenu", "Backup");
                    this.pResources.Add("RestoreMenu", "Ripristino");   

                    // Utility has the same text in both languages, but it still has to be added in
                    // each section because the sections do not share entries.
                    this.pResources.Add("Utility", "Utility");    

                    // The \n escape puts a real newline character in the string, so the message
                    // splits into two lines wherever the display honours line breaks. The 5
                    // seconds are written into this text.
                    this.pResources.Add("InitMessage", "Per configurare il dispositivo\npremere il display entro 5 secondi...");
                    // Carries the timeout as a {0} placeholder instead of a fixed number.
                    // Formatting it with 10 gives "... premere il display entro 10 secondi...", so
                    // a different timeout shows correctly only through this key.
                    this.pResources.Add("InitMessageFormat", "Per configurare il dispositivo\npremere il display entro {0} secondi...");

                    // Password prompt ending in a colon, followed by the short field labels used
                    // on the login and information screens.
                    this.pResources.Add("Put_pw", "Inserisci la password di accesso:");
                    this.pResources.Add("Pw", "Password");
                    this.pResources.Add("SWcode", "Codice SW");
                    this.pResources.Add("BSPcode", "Codice BSP");
                    this.pResources.Add("PATCHcode", "Codice PATCH");
                    this.pResources.Add("InfoPATCH", "PATCH Installate");
                    this.pResources.Add("System_reboot", "Il sistema verrà riavviato!");
                    this.pResources.Add("User", "Nome utente");
                    // Wrong_pw is a standalone message, unlike the *_err texts below, which end in
                    // a lead-in for appended detail.
                    this.pResources.Add("Wrong_pw", "Password errata!");  

                    // Captions for the settings entries. ApplicationCfgText ends with a colon
                    // because it introduces a list of choices.
                    this.pResources.Add("Network", "Impostazioni di rete");
                    this.pResources.Add("Display", "Calibrazione del display");
                    this.pResources.Add("DisplayRotation", "Rotazione schermo e logo di avvio");
                    this.pResources.Add("Language", "Impostazioni lingua");
                    this.pResources.Add("ApplicationCfg", "Configurazione framework");
                    this.pResources.Add("ApplicationCfgText", "Selezionare la modalità di funzionamento:");
                    this.pResources.Add("OnlyOnline", "Disponibile solo in modalità ONLINE");

                    // Captions for the maintenance entries. Close and Open are menu captions. The
                    // lock dialog title is a separate key, Close_title, which holds the same text
                    // under its own name.
                    this.pResources.Add("SwUpdate", "Aggiornamento applicazione");
                    this.pResources.Add("Bkp", "Backup configurazione");
                    this.pResources.Add("Restore", "Ripristino configurazione");
                    this.pResources.Add("Ghost", "Creazione immagine del terminale");
                    this.pResources.Add("GhostRestore", "Ripristino immagine del terminale");
                    this.pResources.Add("Factory", "Ripristino configurazione di fabbrica");
                    this.pResources.Add("Tool", "Installazione schede opzionali");
                    this.pResources.Add("Close", "Blocco terminale");
                    this.pResources.Add("Open", "Sblocco terminale");

                    // Progress text shown while files are extracted; like the other *_progress
                    // texts it ends with an ellipsis.
                    this.pResources.Add("Extraction_progress", "Estrazione dei file in corso...");

                    // Prompts for choosing a destination or source storage unit; both end in a
                    // colon.
                    this.pResources.Add("ChooseDestDevice", "Selezionare l'unità di destinazione:");
                    this.pResources.Add("ChooseSorgDevice", "Selezionare l'unità sorgente:");
                    this.pResources.Add("Checksum_err", "Controllo checksum fallito!");

                    // EVDELIX appears unchanged in this caption, while the English caption at the
                    // same key describes the content instead. Each section may word a key as it
                    // likes, as long as the key string matches.
                    this.pResources.Add("Export_EVDELIX", "Esportazione EVDELIX");
                    this.pResources.Add("Export_Log", "Esportazione LOG");

                    // StartUpdate is the menu caption; StartUpdateFile is the file-selection
                    // prompt, which has the same text as Update_file under a separate key.
                    this.pResources.Add("StartUpdate", "Aggiornamento programma di avvio");
                    this.pResources.Add("StartUpdateFile", "Selezionare il file di aggiornamento:");

                    // Labels and results for key entry. msg_KeyNoValid and msg_KeyValid are two
                    // separate texts, so a caller picks one of them rather than formatting a
                    // single message.
                    this.pResources.Add("Module", "Modulo");
                    this.pResources.Add("Code", "Codice");
                    this.pResources.Add("Key", "Chiave");
                    this.pResources.Add("msg_KeyNoValid", "Chiave non valida!");
                    this.pResources.Add("msg_KeyValid", "Chiave valida!");
                    // "Sì" is accented here, while Update_Yes further down holds "Si". Because
                    // they are separate keys, changing one answer label leaves the other as it is.
                    this.pResources.Add("Yes", "Sì");
                    this.pResources.Add("No", "No");

                    // Generic file-system error texts for failed deletes and moves; neither
                    // carries a placeholder for the path.
                    this.pResources.Add("msg_DelError", "Errore durante la cancellazione di file/directory!");
                    this.pResources.Add("msg_MoveError", "Errore durante lo spostamento di file/directory!");

                    // Captions for the folder groups offered in backup and restore. The shared
                    // BkpRst_ prefix is only a naming pattern; nothing in this class groups these
                    // keys.
                    this.pResources.Add("BkpRst_UMFconfig", "Configurazione HW");
                    this.pResources.Add("BkpRst_Logo", "Loghi stampa");
                    this.pResources.Add("BkpRst_MFconfig", "Configurazione SW");
                    this.pResources.Add("BkpRst_DBschema", "Schemi Database");
                    this.pResources.Add("BkpRst_DBstore", "Dati Database");
                    this.pResources.Add("BkpRst_Customized", "Personalizzazioni");
                    this.pResources.Add("BkpRst_CSV", "File CSV");
                    this.pResources.Add("BkpRst_System", "Configurazione metrologica");
                    
                    // Progress text for file copying, worded like the other *_progress messages.
                    this.pResources.Add("Copy", "Copia dei file in corso...");

                    // The legal / not-legal pair are two full texts, so a caller shows one or the
                    // other directly.
                    this.pResources.Add("Legal_device", "Terminale legale");
                    this.pResources.Add("NotLegal_device", "Terminale non legale");

                    this.pResources.Add("SysColors_Schema","Schemi colore");

                    // Bkp_err ends with a colon and a space, so text appended after it, such as an
                    // error message, reads as its continuation. Update_err, Restore_err,
                    // Clone_err, Export_err, Opt_err, Factory_err and Close_err end the same way.
                    this.pResources.Add("Bkp_err", "Si è verificato un errore durante il backup: ");
                    this.pResources.Add("Bkp_ok", "Backup terminato correttamente!");
                    this.pResources.Add("Bkp_element", "Selezionare le cartelle di cui effettuare il backup:");
                    this.pResources.Add("Bkp_progress", "Backup in corso...");
                    this.pResources.Add("Bkp_request", "Vuoi effettuare il backup della configurazione?");
                    this.pResources.Add("Update_err", "Si è verificato un errore durante l'aggiornamento: ");
                    this.pResources.Add("Update_ok", "Aggiornamento terminato correttamente!");
                    this.pResources.Add("Update_progress", "Aggiornamento in corso...");
                    this.pResources.Add("Update_file", "Selezionare il file di aggiornamento:");
                    // Update_zipError begins with a space and has no subject. It reads as a
                    // sentence only when appended after other text, such as a file name.
                    this.pResources.Add("Update_zipError", " non contiene la cartella Public!");
                    // Three separate warnings for the update package: missing version data, a
                    // different version, and a different code. They are followed by
                    // Update_Continue and their own Yes/No labels.
                    this.pResources.Add("Update_zipVersionMissing", "Attenzione. L'aggiornamento non contiene le informazioni sulla versione");
                    this.pResources.Add("Update_zipDifferentVersion", "Attenzione. Versioni programma diverse");
                    this.pResources.Add("Update_zipDifferentCode", "Attenzione. Codici programma diversi");
                    this.pResources.Add("Update_SWcode", "Nuovo codice SW");
                    this.pResources.Add("Update_Continue", "Continuare?");
                    // Update_Yes and Update_No duplicate the meaning of Yes and No but are
                    // separate entries, so their wording can differ; here Update_Yes is "Si"
                    // without the accent.
                    this.pResources.Add("Update_Yes", "Si");
                    this.pResources.Add("Update_No", "No");

                    // Restore texts mirror the backup set: error lead-in, success, progress,
                    // folder selection and confirmation question.
                    this.pResources.Add("Restore_err", "Si è verificato un errore durante il ripristino: ");
                    this.pResources.Add("Restore_ok", "Ripristino terminato correttamente!");
                    this.pResources.Add("Restore_progress", "Ripristino in corso...");
                    this.pResources.Add("Restore_element", "Selezionare le cartelle di cui effettuare il ripristino:");
                    this.pResources.Add("Restore_request", "Vuoi effettuare il ripristino della configurazione?");
                    // The _bkp.zip and _img.zip suffixes are only shown in the prompt; this class
                    // does not inspect any file name.
                    this.pResources.Add("Restore_file", "Selezionare il file di ripristino (_bkp.zip):");
                    this.pResources.Add("Restore_file_img", "Selezionare il file di ripristino (_img.zip):");

                    // Texts for creating a terminal image; Clone_err ends in a lead-in like the
                    // other error texts.
                    this.pResources.Add("Clone_progress", "Creazione immagine in corso...");
                    this.pResources.Add("Clone_ok", "Immagine creata correttamente!");
                    this.pResources.Add("Clone_err", "Si è verificato un errore durante la creazione dell'immagine: ");

                    this.pResources.Add("Export_err", "Si è verificato un errore durante l'esportazione: ");
                    this.pResources.Add("Export_ok", "Esportazione terminata correttamente!");
                    this.pResources.Add("Export_progress", "Esportazione in corso...");

                    // Opt_ok announces a restart; Close_ok below is a separate key with its own
                    // wording.
                    this.pResources.Add("Opt_err", "Si è verificato un errore durante l'installazione delle schede opzionali: ");
                    this.pResources.Add("Opt_ok", "Il sistema verrà riavviato");
                    this.pResources.Add("Opt_install", "Installazione delle schede opzionali in corso...");
                    // Card detection results: not detected, the named card types, and an
                    // unrecognised card each have their own key.
                    this.pResources.Add("Opt_notAvailable", "Scheda non rilevata");
                    this.pResources.Add("Opt_IMPCOUNT", "Scheda DAC/ADC/ContaImpulsi");
                    this.pResources.Add("Opt_sound", "Scheda audio");
                    this.pResources.Add("Opt_unrecognized", "Scheda non riconosciuta");

                    // {0} stands for a directory or file path. Formatting DirNotExist with "Temp"
                    // gives "La directory Temp non esiste!".
                    this.pResources.Add("DirNotExist", "La directory {0} non esiste!");
                    this.pResources.Add("FileNotExist", "Il file {0} non esiste!");

                    // Texts for updating start.exe; StartUpdate_err ends in a lead-in and
                    // UpdateStartProgramWarning is a separate warning shown alongside the
                    // question.
                    this.pResources.Add("StartUpdate_err", "Errore nell'aggiornamento di start.exe: ");
                    this.pResources.Add("StartUpdate_progress", "Aggiornamento start.exe in corso...");
                    this.pResources.Add("UpdateStartProgram_request", "Vuoi effettuare l'aggiornamento dello Start?");
                    this.pResources.Add("UpdateStartProgramWarning", "ATTENZIONE: Dopo l'aggiornamento il sistema verrà riavviato!");

                    // \n\n puts an empty line between the question and the warning. The English
                    // text at the same key uses a single \n, so the two languages lay out
                    // differently.
                    this.pResources.Add("Factory_request", "Vuoi ripristinare la configurazione di fabbrica?\n\nTutte le configurazioni e i dati verranno cancellati!");
                    this.pResources.Add("Factory_ok", "Ripristinata la configurazione di fabbrica");
                    this.pResources.Add("Factory_err", "Si è verificato un errore durante il ripristino della configurazione di fabbrica: ");

                    // Close_title repeats the text of the Close menu caption under its own key, so
                    // the dialog title and the menu caption can be changed independently.
                    this.pResources.Add("Close_title", "Blocco terminale");
                    this.pResources.Add("Close_request", "Vuoi bloccare il terminale?");
                    this.pResources.Add("Close_ok", "Il terminale verrà riavviato");
                    this.pResources.Add("Close_err", "Si è verificato un errore durante il blocco del terminale: ");

                    // The Italian Startup_err ends with a newline, while the English one ends with
                    // ": ". Text appended after it therefore starts on a new line only in Italian.
                    this.pResources.Add("Startup_err", "Si è verificato un errore durante l'esecuzione della patch:\n");
                    this.pResources.Add("Startup_progress", "Esecuzione della patch in corso...");
                    this.pResources.Add("Startup_complete", "Esecuzione della patch completata!");
                    this.pResources.Add("Startup", "Installazione patch di sistema");

                    this.pResources.Add("VNC_error", "Errore nell'avvio di VNC server!");

                    this.pResources.Add("Customized_deleteSelect", "Selezionare gli elementi di personalizzazione da cancellare:");
                    // The doubled backslashes are C# escapes: the stored string contains single
                    // backslashes, so the path displayed is \FlashDisk\extern\customized.
                    this.pResources.Add("Customized_delete", "Vuoi cancellare la directory '\\FlashDisk\\extern\\customized'?");
                    
                    // Labels for the customization cleanup screen: title, empty-state text and the
                    // kinds of item that can be picked.
                    this.pResources.Add("Customization", "Personalizzazioni");
                    this.pResources.Add("ClearCustomizationTitle", "Pulizia personalizzazioni");
    	            this.pResources.Add("NoCustomization", "Nessuna personalizzazione presente");
                    this.pResources.Add("PDF", "File .PDF");
                    this.pResources.Add("CSV", "File .CSV");
                    this.pResources.Add("Sub-folders", "Sottocartelle");

                    // General warning about not switching off the device during a procedure, kept
                    // apart from the per-operation deletion warnings below.
                    this.pResources.Add("Warning", "ATTENZIONE: non spegnere il terminale durante la procedura!");
                    this.pResources.Add("Del_Warning_Customized", "ATTENZIONE: Questa procedura cancellerà definitivamente tutti gli elementi selezionati. Procedere?");
                    // Del_Warning and Del_Warning1 are two distinct confirmation texts for full
                    // deletion; this class only supplies both and does not decide when either is
                    // shown.
                    this.pResources.Add("Del_Warning", "ATTENZIONE: questa procedura cancella definitivamente la configurazione, i dati e l'applicazione. Procedere?");
                    this.pResources.Add("Del_Warning1", "ATTENZIONE: Sei sicuro di procedere alla cancellazione di tutto il terminale?");
                    this.pResources.Add("Del_Ok", "Cancellazione avvenuta con successo!");
                    this.pResources.Add("Del_NotOk", "Problemi durante la cancellazione!");
                    this.pResources.Add("Del_Public", "Cancellazione intera applicazione");
                    // Each deletion target has its own Warning, Ok, NotOk and caption keys.
                    // Del_Config has only a warning and a caption, with no Ok or NotOk text.
                    this.pResources.Add("Del_Database_Warning", "ATTENZIONE: questa procedura cancella definitivamente gli archivi. Procedere?");
                    this.pResources.Add("Del_Database_Ok", "Cancellazione archivi avvenuta con successo!");
                    this.pResources.Add("Del_Database_NotOk", "Problemi durante la cancellazione degli archivi!");
                    this.pResources.Add("Del_Database", "Cancellazione archivi");
                    this.pResources.Add("Del_AccessLevel_Warning", "ATTENZIONE: questa procedura cancella definitivamente i livelli di accesso. Procedere?");
                    this.pResources.Add("Del_AccessLevel_Ok", "Cancellazione livelli di accesso avvenuta con successo!");
                    this.pResources.Add("Del_AccessLevel_NotOk", "Problemi durante la cancellazione dei livelli di accesso!");
                    this.pResources.Add("Del_AccessLevel", "Cancellazione livelli di accesso");
                    this.pResources.Add("Del_Config_Warning", "ATTENZIONE: questa procedura cancella definitivamente le configurazioni. Procedere?");
                    this.pResources.Add("Del_Config", "Cancellazione configurazioni");
                   
                    this.pResources.Add("Del_Menu", "Menu cancellazione");
                    this.pResources.Add("Del_Folders", "Cancellazione cartelle");

                    // No_DiskSpace ends with a space, so a figure or path appended after it stays
                    // separated from the word before.
                    this.pResources.Add("No_DiskSpace", "ATTENZIONE: Spazio insufficiente ");
                    this.pResources.Add("InitError", "Errore durante l'iniziailizzazione dell'applicazione!");

                    this.pResources.Add("TestHW", "Test hardware");
                    this.pResources.Add("CapacitiveCalibration", "Calibrazione del display capacitivo");

                    // UpdateWarning is a yes/no question in one string; it carries no placeholder.
                    this.pResources.Add("UpdateWarning", "ATTENZIONE: Dopo l'aggiornamento sarà necessario attivare il software installato. Continuare?");

                    // Activation screen labels. SoftwareCode and SoftwareVersion are shown
                    // together with the Law, Seal and SerialNumber labels that follow.
                    this.pResources.Add("SoftwareCode", "Numero software");
                    this.pResources.Add("SoftwareActivation", "Attivazione software");
                    this.pResources.Add("SoftwareVersion", "Versione software");
                    this.pResources.Add("QRcode", "Codice QR");
                    this.pResources.Add("PublicCode", "Codice alfanumerico");
                    this.pResources.Add("QRcodeInfo", "Necessaria connessione ad internet e APP per leggere i codici QR");
                    this.pResources.Add("PublicCodeInfo", "Necessaria connessione ad internet o telefonata al servizio post vendita");
                    this.pResources.Add("QRcodeInProgress", "Elaborazione codice QR in corso");
                    this.pResources.Add("Law", "Legge");
                    this.pResources.Add("Seal", "Bollatura");
                    this.pResources.Add("SerialNumber", "Matricola");
                    this.pResources.Add("SerialNumberSetting", "Impostazione matricola");
                    // Generic dialog and navigation labels (title, login, back, next, close,
                    // information) shared across screens.
                    this.pResources.Add("YesNoTitle", "Scelta");
                    this.pResources.Add("Login", "Entra");
                    this.pResources.Add("Back", "Indietro");
                    this.pResources.Add("Next", "Avanti");
                    this.pResources.Add("CloseForm", "Chiudi");
                    this.pResources.Add("Informations", "Informazioni");

                    // Step texts for opening, checking, cleaning and installing an update package,
                    // followed by the activation method prompt and the downgrade refusal message.
                    this.pResources.Add("ChooseDevice", "Scegli l'unità di memorizzazione:");
                    this.pResources.Add("ExtractVersion", "Apertura pacchetto e controllo versione in corso...");
                    this.pResources.Add("UpdateOpen", "Apertura pacchetto...");
                    this.pResources.Add("UpdateCleanTemp", "Pulizia cartelle temporanee...");
                    this.pResources.Add("UpdateInstall", "Installazione aggiornamento...");
                    this.pResources.Add("ActivationType", "Scegli il metodo di attivazione del software:");
                    this.pResources.Add("StartDowngradeBlocked", "Il downgrade dello start non è permesso.");

                    // Wait, Unlock and Save are single-word button or status labels.
                    this.pResources.Add("Wait", "Attendi...");

                    this.pResources.Add("Unlock", "Sblocca");
                    this.pResources.Add("Save", "Salva");

                    this.pResources.Add("ActivQRCodeDesc", "Impostare matricola, bollatura e legge dall'applicativo prima di leggere il QRCode e connettersi al portale di Garvevo.");
                    this.pResources.Add("ActivPublicCodeDesc", "Tramite il servizio postvendita di Garvevo è possibile ottenere il codice di attivazione.");
                    
                    // The Italian LawChange text has an extra sentence about seal and serial
                    // number changes that the English text at the same key leaves out. Texts at
                    // one key need not match word for word.
                    this.pResources.Add("LawChange", "Tentativo di cambio di legge. Non saranno possibili ulteriori modifiche a bollatura o matricola.\nVuoi continuare?");
                    // System_Delete is the question and System_DeleteWarning its accompanying
                    // warning; they are separate keys so a dialog can show them in different
                    // places.
                    this.pResources.Add("System_Delete", "Vuoi cancellare la directory 'System'?");
                    this.pResources.Add("System_DeleteWarning", "ATTENZIONE: eliminando la directory verranno cancellate anche le licenze software, la macchina potrebbe non avviarsi se non ricontattando l'assistenza.");
                    // NewCode and NewVersion end with a space so that a value appended after them
                    // stays separated from the label.
                    this.pResources.Add("NewCode", "Codice: ");
                    this.pResources.Add("NewVersion", "Versione: ");
			        this.pResources.Add("UploadCustomLogo", "Caricamento logo di stampa personalizzato");
			        this.pResources.Add("UploadLogo_progress", "Caricamento file in corso...");
			        this.pResources.Add("UploadLogo_completed", "Caricamento file completato!");
			        this.pResources.Add("UploadLogo_err", "Errore nel caricamento del logo personalizzato: ");
			        this.pResources.Add("ChooseDestFolder", "Selezionare la cartella di destinazione");
			        this.pResources.Add("ChooseArchiveFile", "Selezionare l'archivio");
			        // LogoExceedSize starts in lower case, so it reads as the tail of a longer
			        // sentence when appended after other text.
			        this.pResources.Add("LogoExceedSize", "una o più immagini superano la dimensione massima consentita.");
                    // Network settings labels. NetConfigRegErr, LanguageSetRegErr and
                    // RotationSetRegErr hold the same text under three keys, so each screen's
                    // message can change alone.
                    this.pResources.Add("IPAddress", "Indirizzo IP");
                    this.pResources.Add("SubnetMask", "Subnet Mask");
                    this.pResources.Add("Gateway", "Default Gateway");
                    this.pResources.Add("PrimaryDNS", "DNS primario");
                    this.pResources.Add("SecondaryDNS", "DNS secondario");
                    this.pResources.Add("DHCP", "Ottieni indirizzo IP tramite DHCP");
                    this.pResources.Add("Static", "Specifica indirizzo IP");
                    this.pResources.Add("NetConfigOK", "Configurazione rete avvenuta corretamente!");
                    this.pResources.Add("NetConfigMissParam", "Errore: uno o più parametri obbligatori non validi");
                    this.pResources.Add("NetConfigRegErr", "Errore durante la scrittura parametri su registro.");
                    this.pResources.Add("RegionalLanguageTitle", "Opzioni internazionali e della lingua");
                    this.pResources.Add("SystemLanguage", "Lingua di sistema");
                    // LanguageSetOK and RotationSetOK contain \n, so the restart notice appears on
                    // its own line.
                    this.pResources.Add("LanguageSetOK", "Impostazione lingua avvenuta corretamente!\nIl sistema verrà ora riavviato.");
                    this.pResources.Add("LanguageSetRegErr", "Errore durante la scrittura parametri su registro.");
                    this.pResources.Add("LanguageCtrlPanel", "Pannello Lingue");
                    this.pResources.Add("DisplayRotationTitle", "Rotazione schermo e boot logo");
                    this.pResources.Add("RotationDegree", "Gradi Rotazione");
                    this.pResources.Add("RotationSetOK", "Impostazione rotazione display avvenuta correttamente!\nIl sistema verrà ora riavviato.");
                    this.pResources.Add("RotationSetRegErr", "Errore durante la scrittura parametri su registro.");
                    this.pResources.Add("DateTime", "Impostazioni Data/Ora");
                    this.pResources.Add("PatchList", "Elenco Patch");
                    this.pResources.Add("PatchBSPList", "Elenco Patch BSP");
                    // {0} takes the number of remaining startups; formatting with 3 gives
                    // "Software senza licenza! Avvii rimasti: 3". FreeStartEnded is the fixed text
                    // for when none remain.
                    this.pResources.Add("FreeStartRemaining", "Software senza licenza! Avvii rimasti: {0}");
                    this.pResources.Add("FreeStartEnded", "Software senza licenza! Avvii senza licenza terminati!");

                    // FTPSwitch and EnableSerialExp are switch labels; the COM8/COM9 names are
                    // part of the text only.
                    this.pResources.Add("FTPSwitch", "Servizio FTP");
                    this.pResources.Add("EnableSerialExp", "Abilita espansione seriale (COM8/COM9)");

                    this.pResources.Add("DelEVDELIX", "Resetta EVDELIX");
                    // Del_EVDELIX_Warning is one string containing both the warning and the
                    // question.
                    this.pResources.Add("Del_EVDELIX_Warning", "ATTENZIONE: verrà cancellato l'intero archivio EVDELIX. Questa funzione è utilizzabile soltanto in situazioni d'emergenza e ne verrà tenuto traccia. Sei sicuro?");
			
			        this.pResources.Add("DebugLogger", "Log hardware avanzato");

                    this.pResources.Add("UpdateBSP", "Aggiorna BSP");

                    // Ends the Italian section. C# does not let a section with statements fall
                    // through into default, so this break is required.
                    break;

                // English table, used for every culture prefix other than "it". It follows the
                // same key set as the Italian section and also adds Restore_db. The same rule
                // holds here: a repeated key makes Add throw inside the static constructor.
                default:
                    // The same {0} placeholder as the Italian text, so callers format both
                    // languages the same way.
                    this.pResources.Add("DatePageOpened", "Date change page opened for {0} seconds");
                    this.pResources.Add("ChangeDateFailedLog", "Date change to {0} failed. Return to date {1}.");
                    this.pResources.Add("PWDEnabled", "Device is protected by password, please change date/time inside the application.");
                    this.pResources.Add("ChangeDateFailed", "Cannot change date over +/-15 days if the scale is legal.");
                    this.pResources.Add("NoSoftwareInstalled", "No software installed on the terminal.");

                    this.pResources.Add("GenericError", "Generic error");
                    this.pResources.Add("MsgRestore_db", "Attention! Database restore may create data inconsistencies!");   

                    this.pResources.Add("System", "System");
                    this.pResources.Add("Export", "Export");
                    this.pResources.Add("Update", "Update");
                    this.pResources.Add("BkpRst", "Backup / Restore");
                    this.pResources.Add("BkpMenu", "Backup");
                    this.pResources.Add("RestoreMenu", "Restore");  

                    this.pResources.Add("Utility", "Utility");

                    // Same layout as the Italian text: a \n line break and a fixed 5 seconds. The
                    // {0} timeout lives only in InitMessageFormat.
                    this.pResources.Add("InitMessage", "To configure the device\ntouch the display within 5 seconds...");
                    this.pResources.Add("InitMessageFormat", "To configure the device\ntouch the display within {0} seconds...");

                    this.pResources.Add("Put_pw", "Enter password:");
                    this.pResources.Add("Pw", "Password");
                    this.pResources.Add("SWcode", "SW Code");
                    this.pResources.Add("BSPcode", "BSP Code");
                    this.pResources.Add("PATCHcode", "PATCH Code");
                    this.pResources.Add("InfoPATCH", "Installed PATCH");
                    this.pResources.Add("System_reboot", "The system will be restarted!");
                    this.pResources.Add("User", "User Name");
                    this.pResources.Add("Wrong_pw", "Wrong password!");  

                    this.pResources.Add("Network", "Network settings");
                    this.pResources.Add("Display", "Display calibration");
                    this.pResources.Add("DisplayRotation", "Display rotation and startup logo");
                    this.pResources.Add("Language", "Language settings");
                    this.pResources.Add("ApplicationCfg", "Framework settings");
                    this.pResources.Add("ApplicationCfgText", "Select the application operating mode:");
                    this.pResources.Add("OnlyOnline", "Available only in Online mode");

                    this.pResources.Add("SwUpdate", "Software update");
                    this.pResources.Add("Bkp", "Configuration backup");
                    this.pResources.Add("Restore", "Configuration restore");
                    this.pResources.Add("Ghost", "Create application image");
                    this.pResources.Add("GhostRestore", "Restore application image");
                    this.pResources.Add("Factory", "Restore factory settings");
                    this.pResources.Add("Tool", "Optional card settings");
                    this.pResources.Add("Close", "Device lock");
                    this.pResources.Add("Open", "Device unlock");

                    this.pResources.Add("Extraction_progress", "File extraction in progress...");

                    this.pResources.Add("ChooseDestDevice", "Select destination storage device");
                    this.pResources.Add("ChooseSorgDevice", "Select source storage device");
                    this.pResources.Add("Checksum_err", "Checksum control failed!");

                    // The English caption for Export_EVDELIX describes the content, while the
                    // Italian text keeps the name EVDELIX; the lookup key is the same in both.
                    this.pResources.Add("Export_EVDELIX", "Export alibi memory");
                    this.pResources.Add("Export_Log", "Export logs");

                    this.pResources.Add("StartUpdate", "Boot software update");
                    this.pResources.Add("StartUpdateFile", "Select update file");

                    this.pResources.Add("Module", "Module");
                    this.pResources.Add("Code", "Code");
                    this.pResources.Add("Key", "Key");
                    this.pResources.Add("msg_KeyNoValid", "Key not valid!");
                    this.pResources.Add("msg_KeyValid", "Key valid!");
                    this.pResources.Add("Yes", "Yes");
                    this.pResources.Add("No", "No");

                    this.pResources.Add("msg_DelError", "Error during deletion of file/directory!");
                    this.pResources.Add("msg_MoveError", "Error during movement of file/directory!");

                    this.pResources.Add("BkpRst_UMFconfig", "HW Configuration");
                    this.pResources.Add("BkpRst_Logo", "Printer Logos");
                    this.pResources.Add("BkpRst_MFconfig", "SW Configuration");
                    this.pResources.Add("BkpRst_DBschema", "Database Schemas");
                    this.pResources.Add("BkpRst_DBstore", "Database Data");
                    this.pResources.Add("BkpRst_Customized", "Customizations");
                    this.pResources.Add("BkpRst_CSV", "CSV files");
                    this.pResources.Add("BkpRst_System", "Metrologic Folder");

                    this.pResources.Add("Copy", "File copy in progress...");

                    // Legal_device and NotLegal_device are worded as sealed/not sealed in English;
                    // the keys match the Italian section.
                    this.pResources.Add("Legal_device", "Sealed device");
                    this.pResources.Add("NotLegal_device", "Not sealed device");

                    this.pResources.Add("SysColors_Schema", "Color schemes");

                    this.pResources.Add("Bkp_err", "An error has occurred during the backup: ");
                    this.pResources.Add("Bkp_ok", "Backup completed successfully!");
                    this.pResources.Add("Bkp_element", "Select the folders to backup:");
                    this.pResources.Add("Bkp_progress", "Backup in progress...");
                    this.pResources.Add("Bkp_request", "Do you want to backup device configuration?");
                    this.pResources.Add("Update_err", "An error has occurred during the update: ");
                    this.pResources.Add("Update_ok", "Update completed successfully!");
                    this.pResources.Add("Update_progress", "Update in progress...");
                    this.pResources.Add("Update_file", "Select the update file");
                    // Begins with a space, like the Italian text, so it reads as a sentence only
                    // when appended after a file name or similar.
                    this.pResources.Add("Update_zipError", " file does not contain Public folder!");
                    this.pResources.Add("Update_zipVersionMissing", "Attention. File does not contain version information");
                    this.pResources.Add("Update_zipDifferentVersion", "Attention. Software version are different");
                    this.pResources.Add("Update_zipDifferentCode", "Attention. Software code are different");
                    this.pResources.Add("Update_SWcode", "New SW code");
                    this.pResources.Add("Update_Continue", "Continue?");
                    this.pResources.Add("Update_Yes", "Yes");
                    this.pResources.Add("Update_No", "No");

                    this.pResources.Add("Restore_err", "An error has occurred during the restore: ");
                    this.pResources.Add("Restore_ok", "Restore completed successfully!");
                    this.pResources.Add("Restore_progress", "Restore in progress...");
                    this.pResources.Add("Restore_request", "Do you want to restore previous configuration?");
                    this.pResources.Add("Restore_element", "Select the folders to be restored");
                    this.pResources.Add("Restore_file", "Select the restore file (_bkp.zip)");
                    this.pResources.Add("Restore_file_img", "Select the restore file (_img.zip)");
                    // Restore_db is added only here, so it resolves to text only when the culture
                    // prefix is not "it".
                    this.pResources.Add("Restore_db", "Attention! this may create data inconsistencies!");

                    this.pResources.Add("Clone_progress", "Ghost creation in progress...");
                    this.pResources.Add("Clone_ok", "Ghost successfully created!");
                    this.pResources.Add("Clone_err", "An error has occurred during the ghost creation: ");

                    this.pResources.Add("Export_err", "An error has occurred during the export: ");
                    this.pResources.Add("Export_ok", "Export completed successfully!");
                    this.pResources.Add("Export_progress", "Exporting...");

                    this.pResources.Add("Opt_err", "There was an error during installation of optional cards: ");
                    this.pResources.Add("Opt_ok", "The system will reboot.");
                    this.pResources.Add("Opt_install", "Installation of the optional cards in progress...");
                    this.pResources.Add("Opt_notAvailable", "Card not available");
                    this.pResources.Add("Opt_IMPCOUNT", "DAC/ADC/impulse count card");
                    this.pResources.Add("Opt_sound", "Sound card");
                    this.pResources.Add("Opt_unrecognized", "Unrecognized card");

                    this.pResources.Add("DirNotExist", "The directory {0} does not exist!");
                    this.pResources.Add("FileNotExist", "The file {0} does not exist!");

                    this.pResources.Add("StartUpdate_err", "An error has occurred during update start.exe: ");
                    this.pResources.Add("StartUpdate_progress", "start.exe update in progress...");
                    this.pResources.Add("UpdateStartProgram_request", "Do you want to update Start program?");
                    this.pResources.Add("UpdateStartProgramWarning", "WARNING: After update the system will be restarted!");

                    // Single \n between question and warning, where the Italian text at this key
                    // has \n\n.
                    this.pResources.Add("Factory_request", "Do you want to restore the factory configuration?\nConfigurations and databases will be deleted!");
                    this.pResources.Add("Factory_ok", "Factory configuration restored");
                    this.pResources.Add("Factory_err", "An error has occurred during the factory configuration restore: ");

                    this.pResources.Add("Close_title","Device lock");
                    this.pResources.Add("Close_request", "Do you want to lock the device?");
                    this.pResources.Add("Close_ok", "The system will reboot.");
                    this.pResources.Add("Close_err", "An error has occurred during the device lock: ");

                    // Ends with ": " rather than the newline used in Italian, so appended detail
                    // stays on the same line.
                    this.pResources.Add("Startup_err", "An error has occurred executing the patch: ");
                    this.pResources.Add("Startup_progress", "Applying patch...");
                    this.pResources.Add("Startup_complete", "Patch applied!");
                    this.pResources.Add("Startup", "Patch installation");

                    this.pResources.Add("VNC_error", "VNC server error!");

                    this.pResources.Add("Customized_deleteSelect", "Select the customize elements to delete:");
                    // Doubled backslashes are escapes; the stored path has single backslashes, as
                    // in the Italian text.
                    this.pResources.Add("Customized_delete", "Do you want to delete '\\FlashDisk\\extern\\customized'?");

                    this.pResources.Add("Customization", "Customization");
                    this.pResources.Add("ClearCustomizationTitle", "Clear customization");
                    this.pResources.Add("NoCustomization", "No customization");
                    this.pResources.Add("PDF", ".PDF Files");
                    this.pResources.Add("CSV", ".CSV Files");
                    this.pResources.Add("Sub-folders", "Subfolders");

                    this.pResources.Add("Warning", "WARNING: Do not turn off the device during the procedure!");
                    this.pResources.Add("Del_Warning_Customized", "WARNING: This procedure will permanently delete all the selected items. Are you sure you want to continue?");
                    this.pResources.Add("Del_Warning", "WARNING: This procedure permanently removes the configuration, databases and application assemblies. Are you sure you want to continue?");
                    this.pResources.Add("Del_Warning1", "WARNING: Are you really sure you want to delete all of this?");
                    this.pResources.Add("Del_Ok", "Deletion completed successfully!");
                    this.pResources.Add("Del_NotOk", "An error has occurred while deleting!");
                    this.pResources.Add("Del_Public", "Delete entire application");
                    this.pResources.Add("Del_Database_Warning", "WARNING: This procedure permanently removes the database. Are you sure you want to continue?");
                    this.pResources.Add("Del_Database_Ok", "Database deletion completed successfully!");
                    this.pResources.Add("Del_Database_NotOk", "An error has occurred while deleting the database!");
                    this.pResources.Add("Del_Database", "Delete database");
                    this.pResources.Add("Del_AccessLevel_Warning", "WARNING: This procedure permanently removes the access levels. Are you sure you want to continue?");
                    this.pResources.Add("Del_AccessLevel_Ok", "Access levels deletion completed successfully!");
                    this.pResources.Add("Del_AccessLevel_NotOk", "An error has occurred while deleting access levels!");
                    this.pResources.Add("Del_AccessLevel", "Delete access levels");
                    this.pResources.Add("Del_Config_Warning", "WARNING: This procedure permanently removes the configurations. Are you sure you want to continue?");
                    this.pResources.Add("Del_Config", "Delete configurations");
                   
                    this.pResources.Add("Del_Menu", "Delete menu");
                    this.pResources.Add("Del_Folders", "Delete folders");

                    this.pResources.Add("No_DiskSpace", "WARNING: Out of space ");
                    this.pResources.Add("InitError", "Application initialization error!");

                    this.pResources.Add("TestHW", "Test hardware");
                    this.pResources.Add("CapacitiveCalibration", "Capacitive display calibration");

                    this.pResources.Add("UpdateWarning", "WARNING: After the updating, the software will need an activation key. Continue?");

                    this.pResources.Add("SoftwareCode", "Program number");
                    this.pResources.Add("SoftwareVersion", "Program version");
                    this.pResources.Add("SoftwareActivation", "Software activation");
                    this.pResources.Add("QRcode", "QR Code");
                    this.pResources.Add("PublicCode", "Public Code");
                    this.pResources.Add("QRcodeInfo", "A QRcode reader app and internet connection is required");
                    this.pResources.Add("PublicCodeInfo", "Internet connection or a phone call to after sales department is required");
                    this.pResources.Add("QRcodeInProgress", "Process QR code in progress");
                    this.pResources.Add("SerialNumber", "Serial number");
                    this.pResources.Add("SerialNumberSetting", "Serial number setting");
                    this.pResources.Add("Law", "Law");
                    this.pResources.Add("Seal", "Seal");
                    this.pResources.Add("YesNoTitle", "Choose one");
                    this.pResources.Add("Login", "Login");
                    this.pResources.Add("Back", "Back");
                    this.pResources.Add("Next", "Next");
                    this.pResources.Add("CloseForm", "Close");
                    this.pResources.Add("Informations", "Informations");

                    this.pResources.Add("ChooseDevice", "Select the storage device:");
                    this.pResources.Add("ExtractVersion", "Check version in progress...");
                    this.pResources.Add("UpdateOpen", "Update file opening...");
                    this.pResources.Add("UpdateCleanTemp", "Clearing temp folders...");
                    this.pResources.Add("UpdateInstall", "Update install in progress...");
                    this.pResources.Add("ActivationType", "Choose activation method:");
                    this.pResources.Add("StartDowngradeBlocked", "Downgrade of Start.exe is not permitted.");

                    this.pResources.Add("Wait", "Wait...");

                    this.pResources.Add("Unlock", "Unlock");
                    this.pResources.Add("Save", "Save");

                    this.pResources.Add("ActivQRCodeDesc", "Before connecting to Garvevo, set the serial, law and seal type from application.");
                    this.pResources.Add("ActivPublicCodeDesc", "Contact Garvevo's after sales department to obtain an unlock code.");

                    // Shorter than the Italian text at the same key; the extra sentence about seal
                    // and serial number is not part of the English text.
                    this.pResources.Add("LawChange", "Law change detected.\nAre you sure to continue?");
                    this.pResources.Add("System_Delete", "Do you want to delete 'System' directory?");
                    this.pResources.Add("System_DeleteWarning", "WARNING: deleting the directory will also delete the software licenses, the machine may not start if not contacting the assistance.");
                    this.pResources.Add("NewCode", "Code: ");
                    this.pResources.Add("NewVersion", "Version: ");
                    this.pResources.Add("UploadCustomLogo", "Upload custom print logo");
                    this.pResources.Add("UploadLogo_progress", "Uploading file in progress...");
                    this.pResources.Add("UploadLogo_completed", "Upload file completed!");
                    this.pResources.Add("UploadLogo_err", "An error has occurred uploading custom logo: ");
                    this.pResources.Add("ChooseDestFolder", "Select the destination folder");
                    this.pResources.Add("ChooseArchiveFile", "Select the archive file");
                    this.pResources.Add("LogoExceedSize", "one or more images exceed the maximum size allowed.");
                    this.pResources.Add("IPAddress", "IP Address");
                    this.pResources.Add("SubnetMask", "Subnet Mask");
                    this.pResources.Add("Gateway", "Default Gateway");
                    this.pResources.Add("PrimaryDNS", "Primary DNS");
                    this.pResources.Add("SecondaryDNS", "Secondary DNS");
                    this.pResources.Add("DHCP", "Obtain IP address via DHCP");
                    this.pResources.Add("Static", "Specify IP address");
                    this.pResources.Add("NetConfigOK", "Network configuration successful!");
                    this.pResources.Add("NetConfigMissParam", "Error: one or more invalid mandatory parameters.");
                    this.pResources.Add("NetConfigRegErr", "An error has occured writing to register.");
                    this.pResources.Add("RegionalLanguageTitle", "Regional and Language Settings");
                    this.pResources.Add("SystemLanguage", "System Language");
                    this.pResources.Add("LanguageSetOK", "Language setting successful!\nThe system will now reboot.");
                    this.pResources.Add("LanguageSetRegErr", "An error has occured writing to register.");
                    this.pResources.Add("LanguageCtrlPanel", "Language Panel");
                    this.pResources.Add("DisplayRotationTitle", "Display rotation and boot logo");
                    this.pResources.Add("RotationDegree", "Rotation Degree");
                    this.pResources.Add("RotationSetOK", "Display rotation setting successful!\nThe system will now reboot.");
                    this.pResources.Add("RotationSetRegErr", "An error has occured writing to register.");
                    this.pResources.Add("DateTime", "Date/Time settings");
                    this.pResources.Add("PatchList", "Patch List");
                    this.pResources.Add("PatchBSPList", "Patch BSP List");
                    // {0} takes the remaining free startups; formatting with 3 gives "Remaining
                    // free startups: 3".
                    this.pResources.Add("FreeStartRemaining", "Software without license! Remaining free startups: {0}");
                    this.pResources.Add("FreeStartEnded", "Software without license! No remaining free startups!");

                    this.pResources.Add("FTPSwitch", "FTP Service");
                    this.pResources.Add("EnableSerialExp", "Enable serial expansion (COM8/COM9)");

                    this.pResources.Add("DelEVDELIX", "Reset EVDELIX");
                    this.pResources.Add("Del_EVDELIX_Warning", "ATTENTION: the entire EVDELIX archive will be deleted. This function can only be used in emergency situations and will be tracked. Are you sure?");

                    this.pResources.Add("DebugLogger", "Advanced hardware log");

                    this.pResources.Add("UpdateBSP", "Update BSP");
                    // Ends the default section; C# requires the break even in the last section of
                    // a switch.
                    break;
            }
        }

        /// <summary>
        /// Metodo per la lettura dei parametri 
        /// </summary>
        public string GetString(string parameter)
        {
            // Lookup is ordinal and case-sensitive, so "bkp_ok" does not match "Bkp_ok" and comes
            // back unchanged. A null parameter makes ContainsKey throw ArgumentNullException
            // before any fallback. Because the dictionary is filled only in the constructor,
            // concurrent callers here only read.
            if(!this.pResources.ContainsKey(parameter))
            {
                // Unknown keys are returned as-is instead of raising the KeyNotFoundException the
                // indexer would throw. A missing entry then shows its key on screen, for example
                // "Restore_db" under an Italian culture.
                return parameter;
            }

            // Reached only after ContainsKey has found the key. Since nothing removes entries
            // after construction, the indexer here always finds it.
            return pResources[parameter];
        }
    }
}
