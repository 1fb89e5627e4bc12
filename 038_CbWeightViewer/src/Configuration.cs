/*
 * Stores two viewer settings, a gross/net symbol and the HR-Fix mode, in a four-line text file in
 * the hidden system folder, with a CRC16 checksum after each value. The public getters call
 * readCurrentConfiguration, which loads the file once and caches both values in static fields. The
 * internal setters clear the cache flag and reload the file so the value they don't change is
 * current, then write both values back. A missing file or a read error gives the default values.
 */
using System;
using System.IO;
using Log;
using DorteTor.Path;

namespace CbWeightViewer
{
    internal static class Configuration
    {
        #region VARIABLEN

        /// <summary>
        /// Full path of the settings file; pFileName is a const, so its value is already available
        /// when this static initializer runs.
        /// </summary>
        private static readonly string pPath = System.IO.Path.Combine(EnvironmentInfo.Instance.HiddenSystemFolder, pFileName);

        /// <summary>
        /// Set only after the file has been read without an exception; while it is false, every
        /// getter re-reads the file.
        /// </summary>
        private static bool pInit = false;

        /// <summary>
        /// Passed to GetCRC16 when writing; the resulting checksum is stored as an int on the line
        /// after each value.
        /// </summary>
        private const ushort pKey = 50777;
        private const string pFileName = "WeightViewerCfg.txt";

        /// <summary>
        ///   Brutto/Netto-Symbol
        /// </summary>
        private static string pGrossSymbol = "";

        private const string pGrossSymbolDefault = "B"; // default value

        /// <summary>
        /// Festlegung des Verhaltens des HR-Fix Sensors. (true = Fix bleibt aktiv; false = HR-Fix deaktiviert)
        /// </summary>
        private static bool pHRFixMode = false;

        private const bool pHRFixModeDefault = false; // default value

        #endregion

        #region FUNKTIONEN

        #region Eigenschaften

        /// <summary>
        ///   Brutto/Netto-Symbol
        /// </summary>
        public static string GrossSymbol
        {
            get
            {
                readCurrentConfiguration();
                return pGrossSymbol;
            }
            internal set
            {
                // Compares against the cached field, then clears pInit so the file is re-read and
                // the current HR-Fix mode is written back unchanged beside the new symbol.
                if (pGrossSymbol != value)
                {
                    pInit = false;
                    readCurrentConfiguration();
                    writeCurrentConfiguration(value, pHRFixMode);
                }
            }
        }

        /// <summary>
        /// Festlegung des Verhaltens des HR-Fix Sensors. (true = Fix bleibt aktiv; false = HR-Fix deaktiviert)
        /// </summary>
        public static bool HRFixMode
        {
            get
            {
                readCurrentConfiguration();
                return pHRFixMode;
            }
            internal set
            {
                // Same sequence as GrossSymbol: re-reading first keeps the stored symbol when the
                // mode is rewritten.
                if (pHRFixMode != value)
                {
                    pInit = false;
                    readCurrentConfiguration();
                    writeCurrentConfiguration(pGrossSymbol, value);
                }
            }
        }

        #endregion

        #region read
        private static void readCurrentConfiguration()
        {
            try
            {
                if (pInit)
                    return;

                // With no file, defaults are returned but pInit stays false, so a file written
                // later is picked up on the next access.
                if (!File.Exists(pPath))
                {
                    // default values
                    pHRFixMode = pHRFixModeDefault;
                    pGrossSymbol = pGrossSymbolDefault;
                    return;
                }

                // Expected layout: symbol, its checksum, mode text such as True, its checksum. A
                // value whose checksum does not verify is ignored and its field keeps its previous
                // value, which on a first read is the field initializer.
                using (StreamReader sr = new StreamReader(pPath))
                {
                    // config value
                    string sValue = sr.ReadLine();
                    // Pruefsumme ist 1. der Schluessel, 2. der Wert 
                    string sKey = sr.ReadLine();
                    if (Cryptography.VerifyCRC16(sValue, Convert.ToInt32(sKey)))
                        pGrossSymbol = sValue;

                    // config pHRFixMode
                    if (!sr.EndOfStream)
                    {
                        sValue = sr.ReadLine();
                        sKey = sr.ReadLine();
                        if (Cryptography.VerifyCRC16(sValue, Convert.ToInt32(sKey)))
                            pHRFixMode = Convert.ToBoolean(sValue);
                    }
                }

                pInit = true;
            }
            catch (Exception ex)
            {
                // A non-numeric checksum line, an unreadable file or an invalid bool text ends up
                // here; defaults are restored and pInit stays false, so the next access tries
                // again.
                LogFile.StoreError(ex);

                // default values
                pHRFixMode = pHRFixModeDefault;
                pGrossSymbol = pGrossSymbolDefault;
            }
        }
        #endregion

        #region write
        private static bool writeCurrentConfiguration(string grossSymbol, bool hrFixMode)
        {
            try
            {
                // Replaces the whole file, which is why both values are always written together.
                using (StreamWriter sw = new StreamWriter(pPath))
                {
                    sw.AutoFlush = true;

                    // Brutto/Netto-Symbol
                    sw.WriteLine(grossSymbol);
                    // Pruefsumme ist 1. der Schluessel, 2. der Wert
                    sw.WriteLine((int)Cryptography.GetCRC16(Convert.ToString(grossSymbol), pKey));

                    // config pHRFixMode
                    sw.WriteLine(Convert.ToString(hrFixMode));
                    sw.WriteLine((int)Cryptography.GetCRC16(Convert.ToString(hrFixMode), pKey));

                }

                // The cache is updated only after a successful write; on failure false is returned
                // and the fields keep the values just read.
                pGrossSymbol = grossSymbol;
                pHRFixMode = hrFixMode;
                return true;
            }
            catch (Exception ex)
            {
                LogFile.StoreError(ex);
                return false;
            }
        }
        #endregion

        #endregion
    }
}
