/*
 * Decodes a one-character hexadecimal tare status into four tare flags, plus a TareOFF flag that
 * is true when the value is zero. The constructor does all the work once; the properties only read
 * the stored results, and StatusWord returns the input unchanged.
 */
using System.Collections.Generic;
using System.Globalization;

namespace ScaleDefinition
{
    public class TareStatusWord8
    {
        private readonly List<bool> pStatusFlag;
        private readonly bool pValidValue;
        private readonly string pStatusWord;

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


        public bool TareOFF { get; private set; }

        public bool AutoTare { get { return pStatusFlag[0]; } }
        public bool PresetTare { get { return pStatusFlag[1]; } }
        public bool PresetTare1 { get { return pStatusFlag[2]; } }
        public bool PresetTare2 { get { return pStatusFlag[3]; } }

        public TareStatusWord8(string statusSTR)
        {
            pStatusFlag = new List<bool>();
            pValidValue = true;
            pStatusWord = statusSTR;

            // Only a single character is accepted. Otherwise ValidValue is false and the flag list
            // stays empty, so reading AutoTare or the other flags throws
            // ArgumentOutOfRangeException.
            if (!string.IsNullOrEmpty(statusSTR) && statusSTR.Length == 1)
            {
                // A non-hex character makes byte.Parse throw FormatException. Example: "5" is 0101
                // in binary, which sets AutoTare (bit 0) and PresetTare1 (bit 2).
                var StatusSTRToDec = byte.Parse(statusSTR, System.Globalization.NumberStyles.HexNumber);

                for (int i = 0; i < 4; i++)
                    pStatusFlag.Add(false);

                TareOFF = StatusSTRToDec == 0;

                if ((StatusSTRToDec & 0x01) != 0) pStatusFlag[0] = true;
                if ((StatusSTRToDec & 0x02) != 0) pStatusFlag[1] = true;
                if ((StatusSTRToDec & 0x04) != 0) pStatusFlag[2] = true;
                if ((StatusSTRToDec & 0x08) != 0) pStatusFlag[3] = true;
            }
            else
                pValidValue = false;
        }
    }
}
