using System.Collections.Generic;

namespace ScaleDefinition
{
	/// <summary>
	/// Status di una bilancia digitale a 16 flag
	/// Effettua un parsing della StatusWord16 espressa in 4 caratteri esadecimali
	/// se viene passata una lunghezza diversa da 4 il costruttore
    /// setta un flag di errore
	/// </summary>
	public class StatusWord16 : IScaleStatus
	{
		
		//Lista dei flag di stato
		//dove ogni flag rapp. lo stato di una campo
		private List<bool> pStatusFlag;
		
		private bool pValidValue;

		private string pStatusWord;

		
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
			get { return pStatusWord; }
		}
		
		/// <summary>
		/// Flag: Bilancia Sigillata
		/// </summary>
		public bool SealedScale	                        
		{ 
			get { return pStatusFlag[0]; } 
		}
			
		/// <summary>
		/// Flag: Errore Convertitore
		/// </summary>
		public bool ConverterFailure
		{
			get { return pStatusFlag[1]; }
		}
		
		/// <summary>
		/// Flag: Errore di Configurazione Scala
		/// </summary>
		public bool ConfigError
		{
			get { return pStatusFlag[2]; }
		}
		
		/// <summary>
		/// Flag: Sottopeso
		/// </summary>
		public bool UnderWeight
		{
			get { return pStatusFlag[3]; }
		}
		
		/// <summary>
		/// Flag: Tara inserita
		/// </summary>
		public bool TareSet
		{
			get { return pStatusFlag[4]; }
		}
		
		/// <summary>
		/// Flag: Tara memorizzata
		/// </summary>
		public bool TareStore
		{
			get { return pStatusFlag[5]; }
		}
		
		/// <summary>
		/// Flag: Peso non valido
		/// </summary>
		public bool InvalidWeight
		{
			get { return pStatusFlag[6]; }
		}
		
		/// <summary>
		/// Flag: LSB di peso esteso
		/// </summary>
		public bool WeightExtLSB
		{
			get { return pStatusFlag[8]; }
		}
		
		/// <summary>
		/// Flag: Peso stabile
		/// </summary>
		public bool StableWeight
		{
			get { return pStatusFlag[9]; }
		}
		
		/// <summary>
		/// Flag: Sovrapeso
		/// </summary>
		public bool OverWeight	
		{
			get { return pStatusFlag[10]; }
		}
		
		/// <summary>
		/// Flag: MSB di peso esteso
		/// </summary>
		public bool WeightExtMSB
		{
			get { return pStatusFlag[11]; }
		}
		
		/// <summary>
		/// Flag: Peso minimo
		/// </summary>
		public bool MinWeight
		{ 
			get { return pStatusFlag[12]; }
		}
		
		/// <summary>
		/// Flag: Tare Lock
		/// </summary>
		public bool TareLock
		{ 
			get { return pStatusFlag[13]; }
		}
		
		/// <summary>
		/// Flag: Tipo di tara
		/// </summary>
		public bool TareType
		{ 
			get { return pStatusFlag[14]; }
		}
		
		/// <summary>
		/// Flag: Centro zero
		/// </summary>
		public bool CenterZero
		{ 
			get { return pStatusFlag[15]; }
		}
		
		/// <summary>
		/// Costruttore
		/// </summary>
		/// <param name="statusSTR"></param>
		public StatusWord16(string statusSTR)
		{
			pStatusFlag = new List<bool>();
			pValidValue = true;
			// The raw text is kept, so StatusWord returns the input unchanged, even when it is
			// invalid or null.
			pStatusWord = statusSTR;
			
			// Only the length is checked. A non-hex character makes byte.Parse throw
			// FormatException and does not set ValidValue to false.
			if(!string.IsNullOrEmpty(statusSTR) && statusSTR.Length == 4)
			{
				
				//Trasformo la stringa in 16 bit
				byte a = byte.Parse( statusSTR.Substring(3,1),System.Globalization.NumberStyles.HexNumber);//4
				// The rightmost hex digit is flags 0 to 3 and the leftmost is flags 12 to 15. For
				// "0201", a=1 gives SealedScale and c=2 gives StableWeight.
				byte b = byte.Parse( statusSTR.Substring(2,1),System.Globalization.NumberStyles.HexNumber);//3
				byte c = byte.Parse( statusSTR.Substring(1,1),System.Globalization.NumberStyles.HexNumber);//2
				byte d = byte.Parse( statusSTR.Substring(0,1),System.Globalization.NumberStyles.HexNumber);//1
				
				for (int i = 0; i < 16; i++) 
					pStatusFlag.Add(false);
				
                // Controlli bitwise AND!!!!
				if ((a & 0x01) != 0) pStatusFlag[0] = true;
				if ((a & 0x02) != 0) pStatusFlag[1] = true;
				if ((a & 0x04) != 0) pStatusFlag[2] = true;
				if ((a & 0x08) != 0) pStatusFlag[3] = true;
				
				// Bit 0x08 of the second digit from the right is not mapped, so flag 7 is always
				// false and has no getter.
				if ((b & 0x01) != 0) pStatusFlag[4] = true;
				if ((b & 0x02) != 0) pStatusFlag[5] = true;
				if ((b & 0x04) != 0) pStatusFlag[6] = true;
				
				if ((c & 0x01) != 0) pStatusFlag[8] = true;
				if ((c & 0x02) != 0) pStatusFlag[9] = true;
				if ((c & 0x04) != 0) pStatusFlag[10] = true;
				if ((c & 0x08) != 0) pStatusFlag[11] = true;
				
				if ((d & 0x01) != 0) pStatusFlag[12] = true;
				if ((d & 0x02) != 0) pStatusFlag[13] = true;
				if ((d & 0x04) != 0) pStatusFlag[14] = true;
				if ((d & 0x08) != 0) pStatusFlag[15] = true;
			}
			else
				pValidValue = false;
		}
	}
}
