namespace ScaleDefinition {
    /// <summary>
    ///   Classe di risorsa fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder.
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resource() {
        }
        
        /// <summary>
        ///   Restituisce la classe ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ScaleDefinition.Resource", typeof(Resource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte
        ///   le ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The check is not successful (output data).
        /// </summary>
        internal static string G_DATACHK_ERRO {
            get {
                return ResourceManager.GetString("G_DATACHK_ERRO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a The complet checksum is not successful.
        /// </summary>
        internal static string G_GLOBALCHK_ERROR {
            get {
                return ResourceManager.GetString("G_GLOBALCHK_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a ID not found({0}).
        /// </summary>
        internal static string G_ID_NOT_FOUND {
            get {
                return ResourceManager.GetString("G_ID_NOT_FOUND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Id parameter outside range.
        /// </summary>
        internal static string G_INVALID_ID {
            get {
                return ResourceManager.GetString("G_INVALID_ID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid path or name file..
        /// </summary>
        internal static string G_INVALID_PATH {
            get {
                return ResourceManager.GetString("G_INVALID_PATH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid values from balance.
        /// </summary>
        internal static string G_INVALID_VALUES {
            get {
                return ResourceManager.GetString("G_INVALID_VALUES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Number fields different by 33.
        /// </summary>
        internal static string G_NUM_FIELD_ERROR {
            get {
                return ResourceManager.GetString("G_NUM_FIELD_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a OK.
        /// </summary>
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile ad Error find or in wirting CN file.
        /// </summary>
        internal static string S_ERR_RW_LOG_FILE {
            get {
                return ResourceManager.GetString("S_ERR_RW_LOG_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Invalid instance name {0}.
        /// </summary>
        internal static string S_INVALID_INSTANCE_NAME {
            get {
                return ResourceManager.GetString("S_INVALID_INSTANCE_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unexcepted error in locking scales..
        /// </summary>
        internal static string S_LOCK_SCALE_ERROR {
            get {
                return ResourceManager.GetString("S_LOCK_SCALE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Weightiviewer not valid: is possible to read scale data..
        /// </summary>
        internal static string S_MISS_WEIGHIVIEWER_VALID {
            get {
                return ResourceManager.GetString("S_MISS_WEIGHIVIEWER_VALID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Weight File: reading error..
        /// </summary>
        internal static string S_EVDELIX_DATA_FILE_R {
            get {
                return ResourceManager.GetString("S_EVDELIX_DATA_FILE_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Weight File: writing error.
        /// </summary>
        internal static string S_EVDELIX_DATA_FILE_W {
            get {
                return ResourceManager.GetString("S_EVDELIX_DATA_FILE_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a EVDELIX delete old weight dir: input parameter not valid..
        /// </summary>
        internal static string S_EVDELIX_DELETE_DAYS_ERROR {
            get {
                return ResourceManager.GetString("S_EVDELIX_DELETE_DAYS_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Info File: reading error..
        /// </summary>
        internal static string S_EVDELIX_INFO_FILE_C {
            get {
                return ResourceManager.GetString("S_EVDELIX_INFO_FILE_C", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Info File: format error.
        /// </summary>
        internal static string S_EVDELIX_INFO_FILE_F {
            get {
                return ResourceManager.GetString("S_EVDELIX_INFO_FILE_F", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Info File: reading error..
        /// </summary>
        internal static string S_EVDELIX_INFO_FILE_R {
            get {
                return ResourceManager.GetString("S_EVDELIX_INFO_FILE_R", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Info File: writing error.
        /// </summary>
        internal static string S_EVDELIX_INFO_FILE_W {
            get {
                return ResourceManager.GetString("S_EVDELIX_INFO_FILE_W", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito Locked.
        /// </summary>
        internal static string S_EVDELIX_LOCKED {
            get {
                return ResourceManager.GetString("S_EVDELIX_LOCKED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito missing save dir: check file config and {base_dir}/EVDELIX/log to create data directory..
        /// </summary>
        internal static string S_EVDELIX_MISSING_SAVE_DIR {
            get {
                return ResourceManager.GetString("S_EVDELIX_MISSING_SAVE_DIR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito: not enable to work with digital scales!.
        /// </summary>
        internal static string S_EVDELIX_NOT_ENABLED {
            get {
                return ResourceManager.GetString("S_EVDELIX_NOT_ENABLED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a There are one or more error reading scale..
        /// </summary>
        internal static string S_EVDELIX_SHOW_CHKS_ER_I {
            get {
                return ResourceManager.GetString("S_EVDELIX_SHOW_CHKS_ER_I", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossible get data from machine input...
        /// </summary>
        internal static string S_EVDELIX_SHOW_CHKS_ER_M {
            get {
                return ResourceManager.GetString("S_EVDELIX_SHOW_CHKS_ER_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a General unexpected error: please save and retry operation..
        /// </summary>
        internal static string S_EVDELIX_SHOW_GEN_ERR {
            get {
                return ResourceManager.GetString("S_EVDELIX_SHOW_GEN_ERR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Some id not found..
        /// </summary>
        internal static string S_EVDELIX_SHOW_ID_NOT_FOUND_I {
            get {
                return ResourceManager.GetString("S_EVDELIX_SHOW_ID_NOT_FOUND_I", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Impossible get data from scale machine: please save and retry..
        /// </summary>
        internal static string S_EVDELIX_SHOW_ID_NOT_FOUND_M {
            get {
                return ResourceManager.GetString("S_EVDELIX_SHOW_ID_NOT_FOUND_M", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Parameter is null-pointer..
        /// </summary>
        internal static string S_NULL_POINTER {
            get {
                return ResourceManager.GetString("S_NULL_POINTER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore: Rilascio mutex per lettura Curve balance di Misure Di Peso.
        /// </summary>
        internal static string S_RELEASE_MUTEX_ERROR {
            get {
                return ResourceManager.GetString("S_RELEASE_MUTEX_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Errore: Prenotazione mutex per lettura Curve Balance del Modulo Misure Di Peso..
        /// </summary>
        internal static string S_RESERVE_MUTEX_ERROR {
            get {
                return ResourceManager.GetString("S_RESERVE_MUTEX_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Scales Digit On Fly data format error. Received: {0}.
        /// </summary>
        internal static string S_SCALE_READING_ERROR {
            get {
                return ResourceManager.GetString("S_SCALE_READING_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Mini-Dalvito: Error saving dataOnFly and status..
        /// </summary>
        internal static string S_STORE_ERROR {
            get {
                return ResourceManager.GetString("S_STORE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unexcepted error in unlocking scales..
        /// </summary>
        internal static string S_UNLOCK_SCALE_ERROR {
            get {
                return ResourceManager.GetString("S_UNLOCK_SCALE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error: there was an error while generating the Mini-Dalvito Weights. Termination due to timeout..
        /// </summary>
        internal static string S_WEIGHT_LOCK_TIMEOUT {
            get {
                return ResourceManager.GetString("S_WEIGHT_LOCK_TIMEOUT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unknow Error code..
        /// </summary>
        internal static string UNKNOW_ERROR {
            get {
                return ResourceManager.GetString("UNKNOW_ERROR", resourceCulture);
            }
        }
    }
}
