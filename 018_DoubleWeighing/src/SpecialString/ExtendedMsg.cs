/*
 * Builds one fixed-width text line for a scale transmission from the scale's net and tare values.
 * A pending display message replaces the net field on part of the calls, and decimal separators
 * are converted at the end. The counter field persists between calls, so whether the message or
 * the weight is sent depends on how often Create runs on the same instance.
 */
using System;
using ManagedFramework.Device.IO;
using ScaleDefinition;
using TransmissionManager;
using TransmissionManager.ExtensionPoint;
using TransmissionManager.Strings;
using TransmissionManager.Transmissions;

namespace DoubleWeighing.SpecialString
{
    public class ExtendedMsg : AStringBuilder
    {
        private int counter;
        public override string Create(ITransmission transmission)
        {
            // get scale
            string scaleName = transmission.Scale;

            // for RS232Transmission Scale = "X" must be used
            if (scaleName == "X")
                scaleName = TransmissionManager.TransmissionManager.CurrentScale;

            // An unknown scale name yields null instead of a line.
            if (!CbScale.ScaleDevice.ValidName(scaleName))
                return null;

            string Val = null;
            try
            {
	            /* z.B.: "% 1234.1 kg\r\n" */
                string formatedBruto = "0";
                string sundry = string.Empty;
                IScaleData scaleData = CbScale.ScaleDevice.GetScaleData(scaleName);
				// Without a set tare the second field stays "0".
				if (scaleData.TareSet != TareTypeEnum.Absent)
                {
                    SplitUM(scaleData.Tare, ref formatedBruto, ref sundry);
                }
                /* Formatierung für single Transmission */
                string formatedNetto = string.Empty;
                // This split runs after the tare split, so sundry keeps what this call writes into
                // it.
                SplitUM(scaleData.Net, ref formatedNetto, ref sundry);

                counter++;
                if (!string.IsNullOrEmpty(Logic.Manager.Instance.MessaggioVisualizzatore))
                {
                    // With a message set: calls 1 to 5 send the message, calls 6 to 10 send the
                    // weight, and the 11th resets counter to 0 and sends the weight. Without a
                    // message, counter keeps growing and is not reset.
                    if (counter <= 5)
                    {
                        formatedNetto = Logic.Manager.Instance.MessaggioVisualizzatore;                        
                    }
                    else if (counter > 10)
                        counter = 0;
                }
                // Net "12.5" becomes "     12.5" (9 wide). Fields are separated by single spaces,
                // and the line ends with CRLF.
                Val =
                    string.Format("{0}{1} {2} {3} {4}{5}", "$", formatedNetto.PadLeft(9), formatedBruto.PadLeft(9),
                                  sundry.PadLeft(2), scaleData.StatusWord, "\r\n");

                // With "val_Comma", "12.5" becomes "12,5". Any other setting turns commas into
                // dots. The message text is converted as well.
                Val = transmission.DecimalSeparator.Equals("val_Comma", StringComparison.OrdinalIgnoreCase)
                          ? Val.Replace('.', ',')
                          : Val.Replace(',', '.');
            }
            catch (Exception e)
            {
                // The error is logged and Val is returned as it stands: null unless the formatting
                // had already finished.
                Log.LogFile.StoreError(e);
            }
            return Val;
        }
    }
}
