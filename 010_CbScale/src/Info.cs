using System;
using CbWeightViewer;
using ScaleDefinition;

namespace CbScale
{
    /// <summary>
    /// Questa classe fornisce alcune informazioni sull'applicazione in esecuzione e sul firmware del dispositivo.
    /// </summary>
    public class Info
    {
        /// <summary>
        /// Metodo statico che ritorna la stringa contenente il numero di serie del dispositivo.
        /// </summary>
        /// <returns>Il numero di serie del dispositivo.</returns>
        public static String SerialNumber
        {
            // Every property in this class reads its value on each access; nothing is cached here.
            get { return MetroVersionManager.SerialNumber; }
        }

        /// <summary>
        /// Metodo statico che ritorna il valore contenente lo stato della flag Legal del dispositivo.
        /// </summary>
        /// <returns>Lo stato della flag legal.</returns>
        public static bool IsLegal
        {
            // Reports whether the device is flagged as a legal-for-trade instrument.
            get { return MetroVersionManager.IsLegalInstrument; }
        }

        /// <summary>
        /// Metodo statico che ritorna il valore contenente lo stato della flag LawNTEP del dispositivo.
        /// </summary>
        /// <returns>Lo stato della flag LawNTEP.</returns>
        public static bool IsLawNTEP
        {
            // Separate flag from IsLegal. Both are read from MetroVersionManager.
            get { return MetroVersionManager.IsLawNTEP; }
        }

        /// <summary>
        /// Metodo statico che ritorna il valore contenente la stringa relativa al Law del dispositivo.
        /// </summary>
        /// <returns>Lo stato del Law.</returns>
        public static String Law
        {
            // Returned as text straight from MetroVersionManager.Law.
            get { return MetroVersionManager.Law; }
        }

        /// <summary>
        /// Metodo statico che ritorna la stringa contenente le informazioni sull'ultimo cambio di cifra di taratura.
        /// </summary>
        /// <returns>Le informazioni sull'ultimo cambio di cifra di taratura.</returns>
        public static String Seal
        {
            // Text describing the last change of the calibration figure.
            get { return MetroVersionManager.Seal; }
        }

        /// <summary>
        /// Metodo statico che ritorna la stringa contenente le informazioni sulla release del BSP del dispositivo.
        /// </summary>
        /// <returns>Le informazioni sulla release del BSP.</returns>
        public static String BSP
        {
            // BSP, Program and PatchVersion come from VersionManager, while the legal-metrology
            // fields above come from MetroVersionManager.
            get { return VersionManager.BSPInfo; }
        }

        /// <summary>
        /// Metodo statico che ritorna la stringa contenente le informazioni sul software del dispositivo.
        /// </summary>
        /// <returns>Le informazioni sul software.</returns>
        public static String Program
        {
            get { return VersionManager.SoftwareInfo; }
        }

        /// <summary>
        /// Metodo statico che ritorna la stringa contenente le informazioni sulle fix del dispositivo.
        /// </summary>
        /// <returns>Le informazioni sulle fix.</returns>
        public static String PatchVersion
        {
            get { return VersionManager.PatchVersion; }
        }

        /// <summary>
        /// Metodo statico che ritorna un enumerato con il tipo del dispositivo.
        /// </summary>
        /// <returns>Il tipo del dispositivo.</returns>
        public static DeviceType DDType 
        {
            // Returns the device type enum as reported by VersionManager.
            get { return VersionManager.DDType; }
        }

        /// <summary>
        /// Metodo che ritorna il simbolo Gross.
        /// </summary>
        /// <returns>Il simbolo Gross.</returns>
        public static String GetGrossSymbol
        {
            // Although named like a method, this is a property and calls WrappedMethods on every
            // read.
            get { return WrappedMethods.GetGrossSymbol(); }
        }
    }
}
