/*
 * Holds one row of the ConfigEvdelix table in memory, with nullable properties so an unset column
 * stays null. String setters throw ArgumentException for text longer than their column, the
 * terminal number is clamped into 0 to 999, and the three flags take any value. Nothing here reads
 * or writes the database; the object only carries and checks values.
 */
using System;

namespace TransmissionManager.DBStore.PluginTransmissionManager
{
    /// <remarks>
    /// Object that represents a row in the table ConfigEvdelix
    /// </remarks>
    public class ConfigEvdelix
    {
        #region Constants
        /// <summary>
        /// These limits mirror the column sizes of the ConfigEvdelix table; the setters check against them.
        /// </summary>
        public const int Instance_Max_Length                        = 50;
        /// <summary>
        /// String.Length counts UTF-16 code units, so text with characters outside the Basic
        /// Multilingual Plane reaches this cap with fewer visible characters.
        /// </summary>
        public const int param_TipoRisposta_Max_Length              = 50;
        /// <summary>
        /// This range is not a column size: the INT column takes any number, and only the
        /// param_NumeroTerminale setter keeps values inside 0 to 999.
        /// </summary>
        public const int param_NumeroTerminale_Min_Value            = 0;
        public const int param_NumeroTerminale_Max_Value            = 999;
        public const int param_RichiestaPesatura_Max_Length         = 50;
        public const int param_TrasmissioneDati_Max_Length          = 50;
        public const int Transmission_Max_Length                    = 50;
        #endregion
        
        #region Instance
        /// <summary>
        /// Backs Instance, the table's primary key; it stays null until a caller assigns it.
        /// </summary>
        private string _Instance;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public string Instance { 
            get
            {
                return _Instance;
            }
            set
            {
                _Instance = value;
                // Null skips the length check, so clearing the property is always allowed; an
                // empty string passes too, because 0 is within the cap.
                if(_Instance != null)
                {
                  // Example: a 51-character name throws ArgumentException, while exactly 50
                  // characters is accepted.
                  if(Instance.Length > Instance_Max_Length)
                  {
                      throw new ArgumentException("Max length for Instance is 50");
                  }
                }
            } 
        }

        #endregion
        #region param_TipoRisposta
        private string _param_TipoRisposta;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public string param_TipoRisposta { 
            get
            {
                return _param_TipoRisposta;
            }
            set
            {
                _param_TipoRisposta = value;
                if(_param_TipoRisposta != null)
                {
                  if(param_TipoRisposta.Length > param_TipoRisposta_Max_Length)
                  {
                      // The message spells out 50 as literal text, so changing
                      // param_TipoRisposta_Max_Length alone leaves the message showing the old
                      // limit.
                      throw new ArgumentException("Max length for param_TipoRisposta is 50");
                  }
                }
            } 
        }

        #endregion
        #region param_NumeroTerminale
        private Int32? _param_NumeroTerminale;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public Int32? param_NumeroTerminale { 
            get
            {
                return _param_NumeroTerminale;
            }
            set
            {
                // Out-of-range numbers are clamped instead of rejected: -5 is stored as 0 and 1500
                // as 999. Null is stored as null, because lifted comparisons with null are false.
                if(value < param_NumeroTerminale_Min_Value)
                    value = param_NumeroTerminale_Min_Value;
                // The upper clamp runs after the lower one; with a range of 0 to 999 no single
                // value can trigger both.
                if(value > param_NumeroTerminale_Max_Value)
                    value = param_NumeroTerminale_Max_Value;

                // Clamping is silent, so a caller that must detect an out-of-range entry has to
                // compare the value before assigning it.
                _param_NumeroTerminale = value;
            } 
        }

        #endregion
        #region param_MemorizzaTara
        /// <summary>
        /// These nullable flags map to BIT columns; null means the column holds no value, which is
        /// distinct from false.
        /// </summary>
        private Boolean? _param_MemorizzaTara;
        public Boolean? param_MemorizzaTara { 
            get
            {
                return _param_MemorizzaTara;
            }
            set
            {
                _param_MemorizzaTara = value;
            } 
        }

        #endregion
        #region param_EscludiACKNACK
        private Boolean? _param_EscludiACKNACK;
        public Boolean? param_EscludiACKNACK { 
            get
            {
                return _param_EscludiACKNACK;
            }
            set
            {
                _param_EscludiACKNACK = value;
            } 
        }

        #endregion
        #region param_AbilitaSelBil
        /// <summary>
        /// DatabaseFile.CheckTables also asks for this column with a default of '0', so tables
        /// created without it can gain it.
        /// </summary>
        private Boolean? _param_AbilitaSelBil;
        public Boolean? param_AbilitaSelBil { 
            get
            {
                return _param_AbilitaSelBil;
            }
            set
            {
                _param_AbilitaSelBil = value;
            } 
        }

        #endregion
        #region param_RichiestaPesatura
        private string _param_RichiestaPesatura;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public string param_RichiestaPesatura { 
            get
            {
                return _param_RichiestaPesatura;
            }
            set
            {
                _param_RichiestaPesatura = value;
                // Same rule as the other text columns: null skips the check, 50 characters pass
                // and 51 throw ArgumentException.
                if(_param_RichiestaPesatura != null)
                {
                  if(param_RichiestaPesatura.Length > param_RichiestaPesatura_Max_Length)
                  {
                      throw new ArgumentException("Max length for param_RichiestaPesatura is 50");
                  }
                }
            } 
        }

        #endregion
        #region param_TrasmissioneDati
        private string _param_TrasmissioneDati;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public string param_TrasmissioneDati { 
            get
            {
                return _param_TrasmissioneDati;
            }
            set
            {
                _param_TrasmissioneDati = value;
                // The 50-character cap matches the NVARCHAR(50) declared for
                // param_TrasmissioneDati in DatabaseFile.CreateDatabase.
                if(_param_TrasmissioneDati != null)
                {
                  if(param_TrasmissioneDati.Length > param_TrasmissioneDati_Max_Length)
                  {
                      throw new ArgumentException("Max length for param_TrasmissioneDati is 50");
                  }
                }
            } 
        }

        #endregion
        #region Transmission
        private string _Transmission;
        /// <summary>
        /// No description avaliable
        /// </summary>
        public string Transmission { 
            get
            {
                return _Transmission;
            }
            set
            {
                _Transmission = value;
                // Transmission follows the same 50-character cap as its NVARCHAR(50) column.
                if(_Transmission != null)
                {
                  if(Transmission.Length > Transmission_Max_Length)
                  {
                      throw new ArgumentException("Max length for Transmission is 50");
                  }
                }
            } 
        }

        #endregion
        
    }
}
