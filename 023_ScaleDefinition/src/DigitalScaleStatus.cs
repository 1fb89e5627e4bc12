using System.Collections.Generic;

namespace ScaleDefinition
{
	/// <summary>
	/// Tipo di dispositivo
	/// </summary>
	public enum DeviceType
	{
		/// <summary>
		/// Non ancora inizializzato
		/// </summary>
		NOT_INIT,
		/// <summary>
		/// The position of each value matters if the value is stored as an integer, so new devices
		/// go at the end.
		/// </summary>
		UNKNOWN,
		PRIVITEC50,
		PRIVITEC100,
		PRIVITEC120,
		PC,
		DD70,
		DD90,
		Barcode,
		Dualdisplay
	}
	
	/// <summary>
	/// Status di una bilancia digitale a 16 caratteri
	/// Effettua un parsing della StatusWord16 empl. varata: 0000000000000000
	/// se viene passata una lunghezza diversa da 16 il costruttore
    /// setta un flag di errore e tutti gli stati sono false
	/// </summary>
	public class DigitalScaleStatus
	{
		private const int NUM_FIELDS = 16;
		
		//Lista dei flag di stato
		//dove ogni flag rapp. lo stato di una campo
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
				// Emits the list in stored order, which is the reverse of the input.
				// "0000000000000001" reads back as "1000000000000000".
				for( int i = 0 ; i < pStatusFlag.Count ; i++)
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
        /// Flag: bilancia non connessa
        /// </summary>
        public bool ScaleNotLinked
        {
            // Getters index the list directly, so on an invalid length every flag getter throws
            // instead of returning false, despite what the class summary says.
            get { return pStatusFlag[0]; }
        }

        /// <summary>
        /// Flag: bilancia non configurata
        /// </summary>
        public bool ScaleNotConfigured
        { 
            get { return pStatusFlag[1]; }
        }
			
		/// <summary>
		/// Flag: una o piu celle non possiedono l'indirizzo giusto
		/// </summary>
		public bool IdError
		{
			get { return pStatusFlag[2]; }
		}
		
		/// <summary>
		/// Flag: errore di alimentazione della bilancia
		/// </summary>
		public bool ScaleVoltageError
		{
			get { return pStatusFlag[3]; }
		}
		
		/// <summary>
		/// Flag: errore di temperatura della bilancia
		/// </summary>
		public bool ScaleTemperatureError
		{
			get { return pStatusFlag[4]; }
		}
		
		/// <summary>
		/// Flag: Il sistema è nuovo
		/// </summary>
		public bool NewSystem
		{
			get { return pStatusFlag[5]; }
		}
		
		/// <summary>
		/// Flag: bisogna sostituire la card
		/// </summary>
		public bool ReplacementCard
		{
			get { return pStatusFlag[6]; }
		}
		
		/// <summary>
		/// Flag: bisogna sostituire alcune celle
		/// </summary>
		public bool ReplacementCell
		{
			get { return pStatusFlag[7]; }
		}
		
		/// <summary>
		/// Flag: indica un problema sull'alim nelle celle
		/// </summary>
		public bool CellVoltageError
		{
			get { return pStatusFlag[8]; }
		}
		
		/// <summary>
		/// Flag: indica che le celle sono disconnesse qualche volta
		/// </summary>
		public bool ScaleNotLinked_Occasionally
		{
			// Positions 12 to 15 are parsed but have no getter.
			get { return pStatusFlag[9]; }
		}
		
		/// <summary>
		/// Flag: indica warm up in corso
		/// </summary>
		public bool ScaleWarmup
		{
			get { return pStatusFlag[10]; }
		}
		
		/// <summary>
		/// Flag: indica reset celle in corso
		/// </summary>
		public bool CellsReset
		{
			get { return pStatusFlag[11]; }
		}
		
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="statusSTR">Stringa di 16 caratteri</param>
		public DigitalScaleStatus(string statusSTR)
		{
			pStatusFlag = new List<bool>();
			pValidValue = true;
			
			// Length must be exactly 16. Unlike CellStatusWord8, longer strings are rejected.
			if(!string.IsNullOrEmpty(statusSTR) && statusSTR.Length == NUM_FIELDS)
			{
				// Reversed fill: list index 0 is the rightmost character, so ScaleNotLinked is the
				// last character of the string.
				for( int i = 15 ; i >= 0  ; i--)
				{
					switch(statusSTR[i])
					{
						case '0':
							pStatusFlag.Add(false);
							break;
						case '1':
							pStatusFlag.Add(true);
							break;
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
        /// Reset di tutti i campi
        /// </summary>
        public void ResetAll()
        {
            for (int i = 0; i < pStatusFlag.Count; i++)
            {
                pStatusFlag[i] = false;
            }
        }
		
	}
}
