/*
 * Gates weighing per scale letter when the WaitMinWeight setting is on. ResetEnabled clears a
 * scale's flag. A background thread started by Start checks every second and re-enables each
 * cleared scale once its status reports overweight, invalid weight, converter failure or minimum
 * weight, or its gross is below zero. While the setting is off, IsEnabled answers true for every
 * scale and ResetEnabled changes nothing. The flag map is static and is read and written by both
 * the caller and the polling thread.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace DoubleWeighing
{
    class MinWeightChecker
    {
        /// <summary>
        /// Seeded with "A", "B", "C", "D" and "S", all true. Scale names outside these keys are
        /// never added, so they are reported as not enabled.
        /// </summary>
        private static Dictionary<string, bool> pEnableMap = new Dictionary<string, bool>();

        /// <summary>
        /// Start creates at most one polling thread per process, because it only creates one while
        /// this field is null.
        /// </summary>
        private static Thread waitMinWeightTh = null;
        #region Singleton
        private static readonly MinWeightChecker pInstance = new MinWeightChecker();
        static MinWeightChecker() { 
            pEnableMap.Add("A", true);
            pEnableMap.Add("B", true);
            pEnableMap.Add("C", true);
            pEnableMap.Add("D", true);
            pEnableMap.Add("S", true);        
        }
        public static MinWeightChecker Instance
        {
            get
            {
                return pInstance;
            }
        }
        #endregion
        /// <summary>
        /// Example: with the setting on and "A" reset, IsEnabled("A") is false and IsEnabled("X")
        /// is false. With the setting off, both return true.
        /// </summary>
        public bool IsEnabled(string scale)
        {
            if (!IsCheckEnabled())
            {
                return true;
            }
            if (!pEnableMap.ContainsKey(scale))
            {
                return false;
            }
            return pEnableMap[scale];
        }
        private void SetEnabled(string scale)
        {
            if (!pEnableMap.ContainsKey(scale))
                return;

            pEnableMap[scale] = true;
        }
        public void ResetEnabled(string scale)
        {
            if (!IsCheckEnabled())
                return;

            if (!pEnableMap.ContainsKey(scale))
                return;

            pEnableMap[scale] = false;
        }
        /// <summary>
        /// A missing configuration, a null WaitMinWeight or any exception while reading all count
        /// as "check off".
        /// </summary>
        private bool IsCheckEnabled()
        {
            bool checkEnabled = false;
            try
            {
                if (DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg != null)
                {
                    checkEnabled = DoubleWeighingCatalogue.Configuration.Manager.Instance.WeighingOperationCfg.WaitMinWeight ?? false;
                }
            }
            catch (Exception)
            {
                checkEnabled = false;
            }
            return checkEnabled;
        }
        /// <summary>
        /// Returns true on every path, so the loop in WaitMinWeight never ends. If the setting is
        /// turned off later, each pass just returns without polling the scales.
        /// </summary>
        private bool Check()
        {
            if (!IsCheckEnabled())
            {
                return true;
            }

            string[] scales = CbScale.ScaleDevice.ScaleList();

            foreach (string scale in scales)
            {
                // Only scales that are currently cleared are queried, so enabled scales cost no
                // device calls.
                if (!IsEnabled(scale))
                {
                    ScaleDefinition.IScaleStatus status = CbScale.ScaleDevice.GetStatus(scale);
                    // Example: scale "B" is cleared after a weighing. When its gross drops to
                    // -0.5, or the scale reports MinWeight, the next pass sets it back to true.
                    if ((status.OverWeight) || (status.InvalidWeight) || (status.ConverterFailure) || (status.MinWeight) || (CbScale.ScaleDevice.GetGross(scale).fValue < 0))
                    {
                        SetEnabled(scale);
                    }
                }
            }
            return true;
        }
        private void WaitMinWeight()
        {
            while (Instance.Check())
            {
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The setting is checked only at call time. If it is off now, no thread starts, and
        /// enabling it later needs another call to Start. As a background thread, the poller does
        /// not keep the process alive.
        /// </summary>
        public void Start()
        {
            if (IsCheckEnabled())
            {
                if (waitMinWeightTh == null)
                {
                    waitMinWeightTh = new Thread(WaitMinWeight);
                    waitMinWeightTh.Name = "WaitMinWeight";
                    waitMinWeightTh.IsBackground = true;
                    waitMinWeightTh.Start();
                }
            }
        }
    }
}
