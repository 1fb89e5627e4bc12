using System;
using System.Collections.Generic;



namespace ScaleDefinition
{
	/// <summary>
	/// Enum contenente i nomi dei campi dello Status cella
    /// rappresentati come campo di bit
	/// </summary>
	public enum CellStatusFields
	{
		/// <summary>
		/// Flag: Cella non connessa
		/// </summary>
		CELL_NOT_LINKED,
		
		/// <summary>
		/// Flag: Cella non configurata
		/// </summary>
		CELL_NOT_CONFIGURED,
		
		/// <summary>
		/// Flag: Errore id cella
		/// </summary>
		CELL_ID_ERROR,
		
		/// <summary>
		/// Flag: Errore alimentazione cella
		/// </summary>
		CELL_VOLTAGE_ERROR,
		
		/// <summary>
		/// Flag: Errore temperatura in cella
		/// </summary>
		CELL_TEMPERATURE_ERROR,
		
		/// <summary>
		/// Flag: Link cella ogni tanto
		/// </summary>
		CELL_NOT_LINKED_OCCASIONALLY,
		
		/// <summary>
		/// Flag: Cella in reset
		/// </summary>
		CELL_RESET,
		
		/// <summary>
		/// END is not a field: it follows the seven real flags and takes the value 7, so it can
		/// serve as their count.
		/// </summary>
		END
	}
	
	
	
	/// <summary>
	/// Il costruttore prende una string di 8 caratteri
    /// ogni carattere rappresenta un campo dello status cella
	/// </summary>
	public struct CellStatusWord8
	{	
		/// <summary>
		/// Declared but not read: the constructor and StatusWord use the literal 8 instead.
		/// </summary>
		private const int pNumFields = 8;
		
		private List<bool> pStatusFlag;
		private bool pValidValue;
		
		/// <summary>
		/// Returns true se la stringa è formattata correttamente
		/// </summary>
		public bool ValidValue
		{
			get { return pValidValue; }
		}
		
		/// <summary>
		/// Ritorna lo status in forma di stringa
		/// </summary>
		public string StatusWord
		{
			get
			{
				string _status = string.Empty;
				// Walks the list backwards, so the string comes out in the order it was given: the
				// constructor stored the last character first.
				for( int i = 7 ; i >= 0  ; i--)
				{
					if(pStatusFlag[i])
						_status+= "1";
					else
						_status+= "0";
				}
				return _status;
			}
		}
		
		/// <summary>
		/// Costruttore, prende in ingresso una stringa
        /// dove '1' indica il campo attivo
		/// </summary>
		/// <param name="statusSTR"> Stringa di formato 00000000</param>
		public CellStatusWord8(string statusSTR)
		{
			pStatusFlag = new List<bool>();
			pValidValue = true;

			// Only the first eight characters are read; anything longer is accepted and the tail
			// is ignored. A null string throws here, because Length is read before any check.
			if( statusSTR.Length >= 8)
			{
				// Index 0 of the list takes the last character, so the rightmost character is
				// CellStatusFields value 0 (CELL_NOT_LINKED). For "00000001", CELL_NOT_LINKED is
				// true.
				for( int i = 7 ; i >= 0  ; i--)
				{
					switch(statusSTR[i])
					{
						case '0':
							pStatusFlag.Add(false);
							break;
						case '1':
							pStatusFlag.Add(true);
							break;
						// A bad character still adds a false entry, so every slot stays filled and
						// the indexer still works on an invalid word.
						default:
							pStatusFlag.Add(false);
							pValidValue = false;
							break;
					}
				}
			}
			else
				pValidValue = false;
		}
		
		/// <summary>
		/// Ritorna il singolo valore di un campo
		/// </summary>
		/// <param name="Field">Campo di cui vuoi sapere il valore</param>
		/// <returns>Il valore del campo</returns>
		public bool this[CellStatusFields Field]
		{
			get
			{
				// The enum value is the list position. Asking for END reads position 7, the
				// leftmost character.
				return pStatusFlag[(int)Field];
			}
		}
		
		/// <summary>
		/// Setta il singolo campo
		/// </summary>
		/// <param name="Field">Campo da settare</param>
		public void SetField(CellStatusFields Field)
		{
			pStatusFlag[(int)Field] = true;
		}
		
		/// <summary>
		/// Reset del singolo campo
		/// </summary>
		/// <param name="Field">Campo da resettare</param>
		public void ResetField(CellStatusFields Field)
		{
			pStatusFlag[(int)Field] = false;
		}
		
		/// <summary>
		/// Reset di tutti i campi
		/// </summary>
		public void ResetAll()
		{
			for( int i = 0; i < pStatusFlag.Count ; i ++)
			{
				pStatusFlag[i] = false;
			}
		}
	}
}
