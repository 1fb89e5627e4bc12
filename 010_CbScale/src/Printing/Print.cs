using System;
using CbWeightViewer;
using ScaleDefinition;

namespace CbScale.Printing
{
    /// <summary>
    /// Questa classe permette la gestione dei record robustetti.
    /// </summary>
    public class Print
    {
        /// <summary>
        /// Metodo che restituisce l'oggetto dei pesi robustetti dopo stabilità.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia. Obbligatorio.</param>
        /// <returns>Il tipo record robustetti.</returns>
        public static IMPPWeight GetWeightData(string ScaleName)
        {
            // The name is checked before any capture starts, so an unknown scale fails fast with a
            // plain Exception.
            if (!Scale.IsValidName(ScaleName)) throw new Exception("GetWeightData: Invalid scale name");
            // Defaults are passed as strings: hold "1" and wait-for-stability "10".
            return new WeightData(CbWeightViewer.EVDELIX.EvdelixNew(ScaleName, "1", "10"));
        }


        /// <summary>
        /// Metodo che restituisce l'oggetto dei pesi robustetti dopo stabilità.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia. Obbligatorio.</param>
        /// <param name="HoldSeconds">Il tempo di mantenimento dei pesi.</param>
        /// <param name="WaitStableSeconds">Il tempo di attesa della stabilità.</param>
        /// <returns>Il tipo record robustetti.</returns>
        public static IMPPWeight GetWeightData(string ScaleName, int HoldSeconds, int WaitStableSeconds)
        {
            if (!Scale.IsValidName(ScaleName)) throw new Exception("GetWeightData: Invalid scale name");
            // The seconds are passed as strings. Whether zero or negative values are allowed is
            // decided by EvdelixNew.
            return new WeightData(CbWeightViewer.EVDELIX.EvdelixNew(ScaleName, Convert.ToString(HoldSeconds), Convert.ToString(WaitStableSeconds)));
        }

        /// <summary>
        /// Metodo che restituisce l'oggetto dei pesi robustetti dopo stabilità.
        /// </summary>
        /// <param name="ScaleName">Il nome della bilancia. Obbligatorio.</param>
        /// <param name="HoldSeconds">Il tempo di mantenimento dei pesi.</param>
        /// <param name="WaitStableSeconds">Il tempo di attesa della stabilità.</param>
        /// <param name="ContinueIfStabilityFail">Memorizza comunque i dati anche se la stabilità non è raggiunta nel tempo specificato.</param>
        /// <returns>Il tipo record robustetti.</returns>
        public static IMPPWeight GetWeightData(string ScaleName, int HoldSeconds, int WaitStableSeconds, bool ContinueIfStabilityFail)
        {
            if (!Scale.IsValidName(ScaleName)) throw new Exception("GetWeightData: Invalid scale name");
            // A negative wait time tells EvdelixNew to keep the data even without stability. Abs and
            // negate make both 10 and -10 become -10; with the flag off, the value goes through
            // unchanged.
            if (ContinueIfStabilityFail) WaitStableSeconds = (Math.Abs(WaitStableSeconds) * -1);
            return new WeightData(CbWeightViewer.EVDELIX.EvdelixNew(ScaleName, Convert.ToString(HoldSeconds), Convert.ToString(WaitStableSeconds)));
        }
    }
}
