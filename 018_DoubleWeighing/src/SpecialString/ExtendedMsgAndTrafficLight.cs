/*
 * Builds the same weight line as the plain message variant, with a traffic light digit, "1" or
 * "2", appended after the status word. The digit comes from the inherited TrafficLightBit and an
 * optional telecontrol input. It is forced to "2" on minimum weight or a negative gross, and it
 * drops from "1" to "2" when the net drifts from a reference captured on earlier calls.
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
    public class ExtendedMsgAndTrafficLight : ExtendedTrafficLight
    {
        /// <summary>
        /// Reference net for the drift check. It stays 0 until the first successful parse, and
        /// while it is 0 the drift check is skipped.
        /// </summary>
        private float pvalWeight; //the myWeight has to be remembered for the second call
        private int counter;
        public override string Create(ITransmission transmission)
        {
            // get scale
            string scaleName = transmission.Scale;

            // control TLBit (Msg Traffic Light)
            string sInputTeleControl = transmission.InputTelecontrol;
            int weighVar = transmission.WeighVar;
            // A configured, existing input that reads false turns a "1" request into "2", unless
            // TLBit is already "1". So once the light is "1", the input no longer holds it back
            // here.
            if (!string.IsNullOrEmpty(sInputTeleControl)
                && ManagedFramework.Device.IO.IOManager.InputList().Contains(sInputTeleControl)
                && TrafficLightBit == "1" && !ManagedFramework.Device.IO.IOManager.GetInput(sInputTeleControl)
                && TLBit != "1")
                TLBit = "2";
            else if (TrafficLightBit == "1")
                TLBit = "1";
            else
                TLBit = "2";

            // for RS232Transmission Scale = "X" must be used
            if (scaleName == "X")
                scaleName = TransmissionManager.TransmissionManager.CurrentScale;

            if (!CbScale.ScaleDevice.ValidName(scaleName))
                return null;

            string Val = null;
            try
            {
                // z.B.: "% 1234.1 kg\r\n"
                string formatedBruto = "0"; // Gross
                string sundry = string.Empty;

                IScaleData scaleData = CbScale.ScaleDevice.GetScaleData(scaleName);

                // An empty gross returns null, before any bit or reference is updated.
                if (string.IsNullOrEmpty(scaleData.Gross)) 
                    return null;

                // This forces "2" for the current line and notifies listeners. TrafficLightBit is
                // left unchanged, so the next call may return to "1".
                if (scaleData.MinWeight || scaleData.Gross.Contains("-"))
                {
                    TLBit = "2";
                    TransmissionManager.TransmissionManager.Instance.OnChangeTrafficLightBit(scaleName, TLBit);
                }

                if (scaleData.TareSet != TareTypeEnum.Absent)
                {
                    AStringBuilder.SplitUM(scaleData.Tare, ref formatedBruto, ref sundry);
                }
                // format for a perfect PLC-integration
                string formatedNetto = string.Empty;
                AStringBuilder.SplitUM(scaleData.Net, ref formatedNetto, ref sundry);

                if (TLBit == "1")
                {
                    if (weighVar > 0 && pvalWeight > 0)
                    {
                        WeightValue wtVal = CbScale.ScaleDevice.GetNet(scaleName);
                        // The bounds are strict. With pvalWeight 100 and weighVar 5, a net of 105
                        // keeps "1", while 105.1 sets both bits to "2".
                        if (wtVal.fValue > pvalWeight + weighVar || wtVal.fValue < pvalWeight - weighVar)
                        {
                            TrafficLightBit = TLBit = "2";
                        }
                    }
                }
                else // TLBit == "2'
                {
                    // While the bit is "2", each call refreshes the reference from the net string,
                    // so the last net seen at "2" becomes the baseline once the bit is "1". A
                    // parse failure returns an empty string rather than null.
                    if (!ManagedFramework.Utility.MathStr.GetWeight(scaleData.Net, out pvalWeight))
                    {
                        Log.LogFile.StoreMessage("TrafficLight: parsing Net weight value failed");
                        return string.Empty;
                    }
                }

                counter++;
                // Same 11-call cycle as the plain variant: the message is shown on calls 1 to 5
                // while one is set.
                if (!string.IsNullOrEmpty(Logic.Manager.Instance.MessaggioVisualizzatore))
                {
                    if (counter <= 5)
                    {
                        formatedNetto = Logic.Manager.Instance.MessaggioVisualizzatore;
                    }
                    else if (counter > 10)
                        counter = 0;
                }

                // TLBit follows the status word directly, with no space, just before CRLF.
                Val =
                    string.Format("{0}{1} {2} {3} {4}{5}{6}", "$", formatedNetto.PadLeft(9), formatedBruto.PadLeft(9),
                                  sundry.PadLeft(2), scaleData.StatusWord, TLBit, "\r\n");
                Val = transmission.DecimalSeparator.Equals("val_Comma", StringComparison.OrdinalIgnoreCase)
                          ? Val.Replace('.', ',')
                          : Val.Replace(',', '.');
            }
            catch (Exception e)
            {
                Log.LogFile.StoreError(e);
            }
            return Val;
        }
    }
}
