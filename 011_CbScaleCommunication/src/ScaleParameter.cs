/*
 * Holds one named scale parameter as a cached string value with a modified flag, and moves that
 * value to and from a LocalCommunication object. Load reads the value for an instance character
 * and marks the cache as matching the source. Setting Value to a different string marks it
 * modified, and Save writes only a modified value, clearing the flag once the write returns.
 * Refresh also reads from the source, but it goes through the Value setter, so a reading that
 * differs from the cache leaves the parameter marked modified. The constants are name strings; the
 * class itself uses none of them.
 */
using System;

namespace CbScaleCommunication
{
    internal class ScaleParameter
    {
        /// <summary>
        /// These are compile-time constants, so their text is copied into each place that uses
        /// them. Changing one changes the name sent through GetParameter and SetParameter wherever
        /// it is passed as a parameter name.
        /// </summary>
        internal const string PARAM_DD = "DD";
        internal const string PARAM_UNITM = "UNITM";
        internal const string PARAM_N_RANG = "N.RANG";
        internal const string PARAM_MAX = "MAX";
        internal const string PARAM_MAX1 = "MAX1";
        internal const string PARAM_MAX2 = "MAX2";
        internal const string PARAM_2_MAX = "2_MAX";
        internal const string PARAM_2_MAX1 = "2_MAX1";
        internal const string PARAM_2_MAX2 = "2_MAX2";
        internal const string PARAM_2_DD = "2_DD";
        internal const string PARAM_2_UNITM = "2_UNITM";
        internal const string PARAM_DISTARA = "DISTARA";
        internal const string PARAM_TBLOC = "TBLOC";
        internal const string PARAM_PESMIN = "PESMIN";
        internal const string PARAM_DDSTAB = "DDSTAB";
        internal const string PARAM_Z_FORZ = "Z.FORZ";
        internal const string PARAM_Z_TRAC = "Z.TRAC";
        internal const string PARAM_NCSTAB = "NCSTAB";
        internal const string PARAM_TARAIMP = "TARAIMP";
        internal const string PARAM_F_ACCE = "F.ACCE";
        internal const string PARAM_MEMANUAL = "MEMANUAL";
        internal const string PARAM_AZZAUTO = "AZZAUTO";
        internal const string PARAM_NCAM1EST = "NCAM1EST";
        internal const string PARAM_DEST = "DEST";
        internal const string PARAM_LEGALE = "LEGALE";
        internal const string PARAM_LEGALE2 = "LEGALE2";
        internal const string PARAM_TEMPOLET = "TEMPOLET";
        internal const string PARAM_CORREZ = "CORREZ";
        internal const string PARAM_G_CAMP = "G-CAMP";
        internal const string PARAM_G_DEST = "G-DEST";

        /// <summary>
        /// PARAM_ALIAS is mixed case, unlike the uppercase names around it. The class passes names
        /// through unchanged, so the case is kept exactly as written.
        /// </summary>
        internal const string PARAM_IP = "IP_ADD";
        internal const string PARAM_IP_PORT = "IP_PORT";
        internal const string PARAM_ALIAS = "Alias";

        internal const string PARAM_C_ZERO = "C.ZERO";
        internal const string PARAM_C_FS = "C.FS";
        internal const string PARAM_P_FS = "P.FS";

        internal const string PARAM_P_INTC = "P.INTC";
        internal const string PARAM_C_INTC = "C.INTC";
        internal const string PARAM_P_INT2C = "P.INT2C";
        internal const string PARAM_C_INT2C = "C.INT2C";
        internal const string PARAM_P_INTS = "P.INTS";
        internal const string PARAM_C_INTS = "C.INTS";
        internal const string PARAM_P_INT2S = "P.INT2S";
        internal const string PARAM_C_INT2S = "C.INT2S";

        internal const string PARAM_VCONV = "VCONV";
        internal const string PARAM_FILTRD = "FILTRD";
        internal const string PARAM_FILT_SOM = "FILT_SOM";
        internal const string PARAM_FILT_MON = "FILT_MON";
        internal const string PARAM_NCELLE = "NCELLE";
        internal const string PARAM_COEF1 = "COEF1";
        internal const string PARAM_COEF2 = "COEF2";
        internal const string PARAM_COEF3 = "COEF3";
        internal const string PARAM_COEF4 = "COEF4";
        internal const string PARAM_COEF5 = "COEF5";
        internal const string PARAM_COEF6 = "COEF6";
        internal const string PARAM_COEF7 = "COEF7";
        internal const string PARAM_COEF8 = "COEF8";
        internal const string PARAM_COEF9 = "COEF9";
        internal const string PARAM_COEF10 = "COEF10";
        internal const string PARAM_COEF11 = "COEF11";
        internal const string PARAM_COEF12 = "COEF12";
        internal const string PARAM_COEF13 = "COEF13";
        internal const string PARAM_COEF14 = "COEF14";
        internal const string PARAM_COEF15 = "COEF15";
        internal const string PARAM_COEF16 = "COEF16";

        internal const string PARAM_FILT_FIR = "FILT_FIR";
        internal const string PARAM_F_HIMON = "F_HIMON";

        internal const string PARAM_NSOMME = "NSOMME";
        internal const string PARAM_GESTPS = "GESTPS";
        internal const string PARAM_GESTTARA = "GESTTARA";
        internal const string PARAM_SOVSOM = "SOVSOM";
        internal const string PARAM_AZZBILSOM = "AZZBILSOM";
        internal const string PARAM_PARMETR = "PARMETR";
        internal const string PARAM_PORT = "PORT";
        internal const string PARAM_PROTOCOL = "PROT";
        internal const string PARAM_SORG = "SORG";
        internal const string PARAM_NTERMCMA = "NTERMCMA";
        internal const string PARAM_ABILAZZ = "ABILAZZ";
        internal const string PARAM_ABILTARA = "ABILTARA";
        internal const string PARAM_ABILTARAP = "ABILTARAP";
        internal const string PARAM_STAUT = "ST-AUT";

        internal const string PARAM_MODOEST = "MODOEST";
        internal const string PARAM_TIPOBILEST = "TIPOBILEST";
        internal const string PARAM_NCANALEPGE = "NCANALE";

        /// <summary>
        /// The modified flag is true once Value is set to a different string or Refresh reads a
        /// different one. It is false after construction, after Load and after a successful Save.
        /// </summary>
        private bool pIsModified;

        public bool IsModified
        {
            get
            {
                return this.pIsModified;
            }
            set
            {
                this.pIsModified = value;
            }
        }

        public string Name
        {
            get
            {
                return this.pName;
            }
        }

        public string Value
        {
            get
            {
                return this.pValue;
            }
            set
            {
                // The string != operator compares contents ordinally, so assigning the same text
                // leaves the flag alone. "10" to "10" keeps IsModified false, while "10" to "20",
                // or to null, sets it true.
                if (this.pValue != value)
                {
                    this.pValue = value;
                    this.pIsModified = true;
                }
            }
        }

        /// <summary>
        /// Starts as string.Empty, so a new parameter compares against empty text until Load or
        /// Refresh fills it.
        /// </summary>
        private string pValue = string.Empty;

        private string pName = string.Empty;

        /// <summary>
        /// Only the name is set here; the value stays empty and IsModified stays false, so Save
        /// does nothing until Value is assigned.
        /// </summary>
        internal ScaleParameter(string name)
        {
            this.pName = name;
        }

        /// <summary>
        /// Writes the field directly instead of going through the Value setter, which discards any
        /// unsaved local edit and clears the flag. If GetParameter throws, the assignment never
        /// runs, and both the value and the flag keep their earlier state.
        /// </summary>
        public string Load(char instance, LocalCommunication communication)
        {
            this.pValue = communication.GetParameter(instance, this.pName);
            this.IsModified = false;
            return this.pValue;
        }

        /// <summary>
        /// Skips the write when nothing has changed. On failure the exception is logged and
        /// rethrown by throw;, which keeps its original stack trace. The flag is cleared only after
        /// SetParameter returns, so a failed write stays marked modified and can be retried.
        /// </summary>
        public void Save(char instance, LocalCommunication communication)
        {
            if (this.pIsModified)
            {
                try
                {
                    communication.SetParameter(instance, this.pName, this.pValue);
                }
                catch (Exception exception)
                {
                    Log.LogFile.ShowError(exception);
                    throw;
                }
                this.IsModified = false;
            }
        }

        public string Refresh(char instance, LocalCommunication communication)
        {
            // Goes through the Value setter, unlike Load. With a cached "5" and a reading of "7",
            // Value becomes "7" and IsModified turns true, so a following Save sends "7" back. A
            // matching reading leaves the flag unchanged, including a flag that was already true.
            this.Value = communication.GetParameter(instance, this.pName);
            return this.pValue;
        }
    }
}
