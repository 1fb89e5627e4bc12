using System;
using System.Data;
using System.Globalization;
using System.Text;
using CbWeightViewer;

namespace CbScale
{
    /// <summary>
    /// Questa classe permette la verifica dell'integrità del record passato come parametro su metodi specifici.
    /// </summary>
    public class DataChecker
    {
        /// <summary>
        /// Seed passed to every CRC16 call in this class. Changing it changes every checksum, so
        /// records already stored would no longer pass CheckRecord.
        /// </summary>
        private const UInt16 pKey = 26159;

        /// <summary>
        /// Metodo statico che ritorna il valore relativo al controllo di caratteri effettuato.
        /// </summary>
        /// <param name="Row">DataRow da verificare.</param>
        /// <param name="ColumnName">Nome della colonna esclusa dal calcolo.</param>
        /// <returns>Il valore di CRC calcolato per il record.</returns>
        public static int GetChecksum(DataRow Row, string ColumnName)
        {
            // The checksum column is left out of the hashed data, so the stored CRC can live in
            // the same row it protects.
            UInt16 c = Cryptography.GetCRC16(getStrData(Row, ColumnName), pKey);

            // The CRC16 is widened to int, so the result always lies between 0 and 65535.
            return (Int32)c;
        }

        /// <summary>
        /// Metodo statico che ritorna il valore relativo al controllo di caratteri effettuato.
        /// </summary>
        /// <param name="values">Dati da verificare.</param>
        /// <returns>Il valore di CRC calcolato per il record.</returns>
        public static int GetChecksum(Object[] values)
        {
            // Values are formatted with the invariant culture, so the same record gives the same
            // checksum on machines with different regional settings.
            UInt16 c = Cryptography.GetCRC16(getStrData(values), pKey);

            return (Int32)c;
        }

        /// <summary>
        /// Metodo specifico per la compatibilità dei record inseriti con la cultura corrente.
        /// </summary>
        /// <param name="values">Dati da verificare.</param>
        /// <returns>Il valore di CRC calcolato per il record.</returns>
        public static int GetChecksumWithCurrentCulture(Object[] values)
        {
            // Values are formatted with the current culture. The result can differ from
            // GetChecksum(Object[]); for example, 1.5 becomes "1,5" under an Italian culture. Use
            // it only to match checksums that were produced the same way.
            UInt16 c = Cryptography.GetCRC16(getStrDataOld(values), pKey);

            return (Int32)c;
        }

        /// <summary>
        /// Metodo statico che ritorna il valore relativo al controllo di caratteri effettuato.
        /// </summary>
        /// <param name="values">Dati da verificare.</param>
        /// <returns>Checksum calculated.</returns>
        public static int GetChecksum(string values)
        {
            // The string is hashed exactly as given, with no culture conversion.
            UInt16 c = Cryptography.GetCRC16(values, pKey);

            return (Int32)c;
        }

        /// <summary>
        /// Verifica l'integrità del record passato come parametro.
        /// </summary>
        /// <param name="Row">DataRow da verificare.</param>
        /// <param name="ColumnName">Nome della colonna che contiene il checksum.</param>
        /// <returns>Vero se il checksum del record è corretto.</returns>
        public static Boolean CheckRecord(DataRow Row, string ColumnName)
        {
            // Must build the data string exactly as GetChecksum(DataRow, string) does, or valid
            // rows would fail the check.
            UInt16 c = Cryptography.GetCRC16(getStrData(Row, ColumnName), pKey);

            // Convert.ToInt32 throws if the stored checksum is DBNull or not numeric.
            // Row[ColumnName] throws if the column does not exist.
            if ((UInt16)c == Convert.ToInt32(Row[ColumnName]))
            {
                return true;
            }
            return false;
        }

        private static string getStrData(DataRow Row, string ColumnName)
        {
            string data = String.Empty;
            // Columns are joined in table order with no separator. Reordering or adding columns
            // changes the checksum, and values like "1","23" and "12","3" hash the same.
            foreach (DataColumn c in Row.Table.Columns)
            {
                if (c.ColumnName != ColumnName)
                {
                    // String concatenation formats each value with the current culture, and DBNull
                    // adds nothing.
                    data = data + Row[c];
                }
            }
            return data;
        }

        private static string getStrData(Object[] values)
        {
            var data = new StringBuilder();

            foreach (var value in values)
            {
                // Convert.ToString turns null into an empty string, so null entries add nothing to
                // the hashed data.
                data.Append(Convert.ToString(value, CultureInfo.InvariantCulture));
            }

            return data.ToString();
        }

        private static string getStrDataOld(Object[] values)
        {
            var data = new StringBuilder();
            foreach (var value in values)
            {
                // Current-culture formatting; see GetChecksumWithCurrentCulture.
                data.Append(Convert.ToString(value));
            }
            return data.ToString();
        }
    }
}
