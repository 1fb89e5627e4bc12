using System.ComponentModel;

namespace ScaleDefinition
{
	/// <summary>
	/// Insieme di interfacce comuni per le classi coinvolte nella parte di WeightViewer
	/// e il visualizzatore Mini Dalvito
	/// </summary>
	public interface IDisplayData : INotifyPropertyChanged
	{
		/// <summary>
		/// Implementers must raise PropertyChanged for these values, since the interface extends
		/// INotifyPropertyChanged.
		/// </summary>
		string DisplayValue { get; }
		string DisplayUnit { get; }
		string WeightType { get; }
		TareTypeEnum TareType { get; }
		string Tare { get; }
		string TarePT1 { get; }
		string TarePT2 { get; }
		bool CenterZero { get; }
		bool MinimunWeight { get; }
		bool Standstill { get; }
		WRangeEnum WRange { get; }
		bool OverRange { get; }
		bool UnderRange { get; }
	}
	
	/// <summary>
	/// Insieme di interfacce comuni alla parte di Mini-Dalvito, Misure Di Peso e Offline
	/// </summary>
	public interface IMPPWeight
	{
		int ID { get; }
		/// <summary>
		/// Four weighing slots. Each EVDELIXWeightInfo holds the gross, net and tare texts of one
		/// scale.
		/// </summary>
		EVDELIXWeightInfo Weight1 { get; }
		EVDELIXWeightInfo Weight2 { get; }
		EVDELIXWeightInfo Weight3 { get; }
		EVDELIXWeightInfo Weight4 { get; }
		string Device { get; }
		/// <summary>
		/// Status names match the resource keys, so the message for a status is the lookup of its
		/// name.
		/// </summary>
		EVDELIXWeightStatus Status { get; }
		string TimeString { get; }
		int Counter { get; }
	}
	
	
	
	/// <summary>
	/// Stati in cui possono trovarsi il sistema di pesa
	/// </summary>
	public enum EVDELIXWeightStatus
	{
		///<summary>
		///Ok 
		///</summary>
		OK,
		///<summary>
		///Unknow Error
		///</summary>
		UNKNOW_ERROR,
        ///<summary>
        ///S_INVALID_INSTANCE_NAME
        ///</summary>
        S_INVALID_INSTANCE_NAME,
		///<summary>
		///Unexcepted error in locking scales.
		///</summary>
		S_LOCK_SCALE_ERROR,
		///<summary>
		///Mini-Dalvito: Error saving dataOnFly and status.
		///</summary>
		S_STORE_ERROR,
		///<summary>
		///Id parameter outside range
		///</summary>
		G_INVALID_ID,
		///<summary>
		///Invalid path or name file.
		///</summary>
		G_INVALID_PATH,
		///<summary>
		///ID not found
		///</summary>
		G_ID_NOT_FOUND,
		///<summary>
		///Data checksum error
		///</summary>
		G_DATACHK_ERRO,
		///<summary>
		///Global checksum error
		///</summary>
		G_GLOBALCHK_ERROR,
		///<summary>
		///Invalid values from balance
		///</summary>		
		G_INVALID_VALUES,
		///<summary>
		///Number memory field parameter outside range
		///</summary>
		G_NUM_FIELD_ERROR,
		///<summary>
		///Parameter argument(s) found to be null pointer.
		///</summary>
		S_NULL_POINTER,
		///<summary>
        /// Unexcepted error in unlocking scales
        ///</summary>
        S_UNLOCK_SCALE_ERROR,
		///<summary>
		///Errore: la lettura della bilancia non è andata a buon fine
		///</summary>
		S_SCALE_READING_ERROR,
		///<summary>
        /// Mini-Dalvito Info File: reading error.
		///</summary>
		S_EVDELIX_INFO_FILE_R,
		///<summary>
        ///Mini-Dalvito Info File: writing error
		///</summary>
		S_EVDELIX_INFO_FILE_W,
		///<summary>
        /// Mini-Dalvito Info File: format error.
		///</summary>
		S_EVDELIX_INFO_FILE_F,
		///<summary>
        /// Mini-Dalvito Info File: reading error
		///</summary>
		S_EVDELIX_INFO_FILE_C,
		///<summary>
        /// Mini-Dalvito Data File: reading error.
		///</summary>
		S_EVDELIX_DATA_FILE_R,
        
		///<summary>
        /// Mini-Dalvito Data File: writing error.
		///</summary>
		S_EVDELIX_DATA_FILE_W,
		/// <summary>
        /// Service message when saving and getting dataOnFly from machine.
		///</summary>
		S_EVDELIX_SHOW_CHKS_ER_M,
        
		/// <summary>
        /// Service message when saving and getting dataOnFly from machine.
		///</summary>
		S_EVDELIX_SHOW_CHKS_ER_I,
        
		/// <summary>
        /// Service message when saving and get dataOnFly from machine.
		///</summary>
		S_EVDELIX_SHOW_ID_NOT_FOUND_M,
        
		/// <summary>
        /// Service message when saving and getting dataOnFly from machine.
		///</summary>
		S_EVDELIX_SHOW_ID_NOT_FOUND_I,
        
		/// <summary>
        /// Service message when saving and getting dataOnFly from machine.
		///</summary>
		S_EVDELIX_SHOW_GEN_ERR,
        
		/// <summary>
        /// Mini-Dalvito: not enable to work with digital scales.
		///</summary>
		S_EVDELIX_NOT_ENABLED,
        
		/// <summary>
        /// Delete old weight dir: input parameter not valid.
		///</summary>
		S_EVDELIX_DELETE_DAYS_ERROR,	         
		///<summary>
        /// Termination due to timeout while generating the weights.
		///</summary>
		S_WEIGHT_LOCK_TIMEOUT,
		///<summary>
		///Unexcepted error on reserve the mutex.
		///</summary>
		S_RESERVE_MUTEX_ERROR,
		///<summary>
		///Unexcepted error on release the mutex.
		///</summary>
		S_RELEASE_MUTEX_ERROR,
		///<summary>
		///Error find or in wirting CN file.
		///</summary>
		S_ERR_RW_LOG_FILE,
		///<summary>
		///Save dir is missing
		///</summary>
		S_EVDELIX_MISSING_SAVE_DIR,		
		///<summary>
		///Weightiviewer not valid, is possible to read scale data.
		///</summary>
		S_MISS_WEIGHIVIEWER_VALID,
		///<summary>
		///Mini-Dalvito locked.
		///</summary>
		S_EVDELIX_LOCKED,
		CriticalError1,
		CriticalError2,
		CriticalError3,
		Unidentified3rdFrame,
		// Names used by other parts
		EVDELIX_SUCCESS = OK, EVDELIX_OK = OK, Good = OK, Verified = OK,
		EVDELIX_ERR_NEW = S_STORE_ERROR, EVDELIX_ERR_SHOW_TABLE = S_EVDELIX_SHOW_GEN_ERR,
		DataCheckSum = G_DATACHK_ERRO, GlobalCheckSum = G_GLOBALCHK_ERROR, IDError = G_INVALID_ID, SearchError = G_ID_NOT_FOUND,
		ValueChanging = G_INVALID_VALUES, NoStableWeight = S_WEIGHT_LOCK_TIMEOUT
	}

}
