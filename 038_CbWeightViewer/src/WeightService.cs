/*
 * Reads display data and the sealing state for one scale instance name through the static Scale
 * API. Missing names and exceptions become null or -1 rather than being thrown, and errors are
 * written to LogFile. ScaleInstance selects the instance, and HRFixMode replaces the displayed
 * value with the high-resolution net reading.
 */
using Log;
using ScaleDefinition;
using System;
using CbScaleCommunication;
using CbScaleCommunication.Communication;
using System.Linq;

namespace CbWeightViewer
{
    /// <summary>
    /// Service Client to access the weight server data
    /// </summary>
    internal class WeightService
    {
        /// <summary>
        /// Instance name of the scale
        /// </summary>
        private string pScaleInstance;

        /// <summary>
        /// When true, DisplayData replaces DisplayValue with the high-resolution net reading, with
        /// its last space-separated part removed.
        /// </summary>
        public bool HRFixMode = false;

        /// <summary>
        /// Turn scale indicator on and off
        /// </summary>
        public bool Indicator
        {
            set
            {
                // An invalid or unset instance name makes this setter do nothing and raise no
                // error.
                if (!Scale.IsValidName(pScaleInstance))
                {
                    return;
                }
                Scale.SetIndicator(pScaleInstance, value);
            }
        }
        /// <summary>
        /// Display values of the scale
        /// </summary>
        public DisplayData DisplayData
        {
            get
            {
                try
                {
                    if (pScaleInstance == null)
                    {
                        return null;
                    }
                    // A name that is no longer in the scale list gives null, the same result as no
                    // name at all.
                    if (!Scale.GetScaleList().Contains(pScaleInstance))
                    {
                        return null;
                    }
                    var displayData = Scale.GetDisplayData(pScaleInstance) as DisplayData;

                    //
                    // Handling HighRes mode
                    //
                    if (HRFixMode && displayData != null)
                    {
                        try
                        {
                            string hrStr = Scale.GetHighResNet(pScaleInstance);
                            // Cuts the reading before its last space. For example, "12.345 kg"
                            // becomes "12.345". A reading with no space makes LastIndexOf return
                            // -1, so Substring throws and the catch sets "HR NET FAIL".
                            displayData.DisplayValue = hrStr.Substring(0, hrStr.LastIndexOf(' '));
                        }
                        catch
                        {
                            displayData.DisplayValue = "HR NET FAIL";
                        }
                    }

                    return displayData;
                }
                catch (Exception ex)
                {
                    // Any other failure, including one from the scale list lookup, is logged and
                    // reported to the caller as null.
                    LogFile.StoreError(ex);
                    return null;
                }
            }
        }
        /// <summary>
        /// Check whether scale is enable
        /// </summary>
        private int GetLegalMode
        {
            // Returns -1 when no instance is set or reading the status throws, 1 when the scale is
            // sealed, and 0 otherwise.
            get
            {
                var scaleData = default(IScaleData);
                var status = default(IScaleStatus);
                try
                {
                    if (pScaleInstance == null)
                    {
                        return -1;
                    }

                    scaleData = Scale.GetScaleData(pScaleInstance);
                    status = scaleData.GetScaleStatus();

                    if (status.SealedScale)
                    {
                        return 1;
                    }
                }
                catch (Exception ex)
                {
                    LogFile.StoreError(ex);
                    return -1;
                }
                return 0;
            }
        }


        /// <summary>
        /// Instance name of the scale
        /// </summary>
        public string ScaleInstance
        {
            get
            {
                return pScaleInstance;
            }
            set
            {
                // Only this setter takes the lock. Readers of ScaleInstance and pScaleInstance do
                // not.
                lock (this.syncObject)
                {
                    if (pScaleInstance == value)
                    {
                        return;
                    }
                    pScaleInstance = value;
                }
            }
        }

        private readonly object syncObject = new object();
    }
}
