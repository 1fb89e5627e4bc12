/*
 * Drives a DAC card's analog output from a scale reading. The constructor copies the slot, scale,
 * weight type and output type from a config row and picks the "uA" or "mV" mode. Start checks the
 * slot and card, resolves the scale name (with "X" meaning Manager.CurrentScale) and launches a
 * background thread. That thread polls about every 500 ms, reads net or gross weight, maps it
 * linearly against the scale's maximum load, and writes the value to the card. Stop writes zero
 * and sets the exit flag that the loop checks.
 */
using System;

using System.Resources;
using System.Threading;

using ScaleDefinition;
using ManagedFramework.Utility;

namespace DAC
{
    internal class AnalogOutput
    {
        // PROPIEDADES
        private bool pExit;
        private int pSlot;
        public Int32 Slot { get { return pSlot; } }

        private string pScale = string.Empty;
        private string pCurrentScale = string.Empty;
        private string pWeightType = "NET";
        private string pOutputType = "CURRENT";
        private string pOutputMode = string.Empty;
        private decimal pMaxLoad;

        private Thread pThread;

        private decimal peso;
        private IScaleStatus status;
        private bool scaleError;
        private decimal output;

        public AnalogOutput(DAC.DBStore.DAC_DB.ConfigDAC config)
        {
            pSlot = config.Slot;
            pScale = config.Scale;
            pWeightType = config.WeightType;
            pOutputType = config.OutputType;
            pThread = null;
            pOutputMode = "mV";
            if (config.OutputType == "CURRENT") pOutputMode = "uA";
        }

        public void Start()
        {
            // Only slots 1 and 2 are handled; any other slot, or a slot without a valid card,
            // returns before a thread is created.
            if (pSlot <= 0 || pSlot > 2) return;
            if (!DriverDAC.Manager.ValidCard((DriverDAC.Manager.SlotID)pSlot)) return;
            // Si está en modo X, utilizo el CurrentScale definido en Manager.
            pCurrentScale = (pScale == "X" ? Manager.CurrentScale : pScale);

            // Clears the flag so that a Start after a Stop runs the polling loop again.
            pExit = false;
            pThread = new Thread(SetAnalogOutput);
            pThread.Name = "AnalogOutput" + pSlot;
            pThread.Start();
        }

        public void Stop()
        {
            if (pSlot <= 0 || pSlot > 2) return;
            if (!DriverDAC.Manager.ValidCard((DriverDAC.Manager.SlotID)pSlot)) return;
            try
            {
                // The output is zeroed before the loop is told to end; if this write throws, the
                // error is logged and the flag is still set.
                DriverDAC.Manager.SetOutput((DriverDAC.Manager.SlotID)pSlot, 0, pOutputMode);
            }
            catch (Exception ex)
            {
                Log.LogFile.ShowError(ex);
            }
            pExit = true;
        }

        // THREADS
        private void SetAnalogOutput()
        {
            while (!pExit)
            {
                try
                {
                    // Evalúa el currentScale por si se cambia el alias
                    if (pScale == "X")
                        pCurrentScale = Manager.CurrentScale;

                    // While the scale name is empty or not valid, nothing is written, but the loop
                    // still sleeps and checks again.
                    if (!string.IsNullOrEmpty(pCurrentScale) && CbScale.ScaleDevice.ValidName(pCurrentScale))
                    {
                        pMaxLoad = Convert.ToDecimal(MathStr.GetWeight(CbScale.ScaleDevice.GetMaxLoad(pCurrentScale)));
                        peso = 0;

                        status = CbScale.ScaleDevice.GetStatus(pCurrentScale);
                        // Any converter, validity, over- or underweight flag, or an error state,
                        // forces the output to 0.
                        scaleError = status.ConverterFailure || status.InvalidWeight || status.OverWeight || status.UnderWeight ||
                            CbScale.ScaleDevice.IsInError(pCurrentScale);

                        if (!scaleError)
                        {
                            if (pWeightType == "NET")
                            {
                                peso = Convert.ToDecimal(CbScale.ScaleDevice.GetNet(pCurrentScale).sNumericValue);
                            }
                            else if (pWeightType == "GROSS")
                            {
                                peso = Convert.ToDecimal(CbScale.ScaleDevice.GetGross(pCurrentScale).sNumericValue);
                            }

                            // With a weight of 500 and a maximum load of 1000, CURRENT gives (8 +
                            // 4) * 1000 = 12000 and VOLTAGE gives 5 * 1000 = 5000; any other
                            // output type keeps the previous value.
                            if (pOutputType == "CURRENT")
                                output = ((peso * 16) / pMaxLoad + 4) * 1000;
                            else if (pOutputType == "VOLTAGE")
                                output = ((peso * 10) / pMaxLoad) * 1000;
                        }
                        else
                        {
                            output = 0;
                        }

                        // A failed write calls Stop, which sets pExit, so the loop ends after this
                        // pass.
                        if (DriverDAC.Manager.SetOutput((DriverDAC.Manager.SlotID)pSlot, output, pOutputMode) != DriverDAC.Manager.CmdResult.SUCCESSFULLY)
                        {
                            Stop();
                        }
                    }
                    Thread.Sleep(500);
                }
                catch (Exception ex)
                {
                    // An exception is stored in the log and the output is stopped, which also ends
                    // the loop.
                    Log.LogFile.StoreError(ex);
                    Stop();
                }
            }
        }
    }
}
