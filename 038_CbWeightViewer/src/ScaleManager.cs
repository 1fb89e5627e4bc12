/*
 * Keeps one process-wide registry of MetroScale objects, keyed by instance name. On platforms
 * other than Windows CE, first use starts the native framework executable if it is not running,
 * waits four seconds, then fills the registry from the scale list that ScaleCommandManager
 * reports. Each Add method asks ScaleCommandManager to create an instance and registers a wrapper
 * for the returned name. Deleting a scale removes it remotely and rebuilds the whole registry, so
 * every wrapper is replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CbScaleCommunication.Communication;
using TaskManager;
using DorteTor.Path;
using CbHardwareConfiguration;
using DorteTor.AdvUIControls;

namespace CbWeightViewer
{
    internal class ScaleManager
    {
        #region Constructor

        /// <summary>
        /// This static field is initialized before the static constructor body runs, so
        /// LoadScaleList can already use it there. On Windows CE it stays empty until an Add method
        /// fills it.
        /// </summary>
        private static readonly Dictionary<string, ScaleDevice.MetroScale> pScaleList = new Dictionary<string, ScaleDevice.MetroScale>();
        private static readonly ScaleManager _instance = new ScaleManager();

        static ScaleManager()
        {
            //
            // Start Scale keyboard supporter and load internal scale
            //
            if (System.Environment.OSVersion.Platform != PlatformID.WinCE)
            {
                if (!(TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName)))
                {
                    TaskManager.TaskManager.StartEXE(EnvironmentInfo.Instance.NativeFrameworkFullPath, string.Empty);
                    // A fixed four-second pause gives the newly started executable time before the
                    // scale list is queried. No readiness check is made.
                    System.Threading.Thread.Sleep(4000);
                }

                LoadScaleList();
            }
        }
        #endregion Constructor
        #region Properties

        public static ScaleManager Instance { get { return _instance; } }
        internal List<string> ScaleNameList { get { return pScaleList.Keys.ToList(); } }
        /// <summary>
        /// Leaves out internal and configured sum scales, so the result lists only scales that can
        /// themselves be added into a sum.
        /// </summary>
        public List<string> SummableScaleNameList
        {
            get
            {
                var names = new List<string>();
                foreach (ScaleDevice.MetroScale scale in ScaleList)
                {
                    switch (scale.Type)
                    {
                        case ScaleDefinition.ScaleType.INTERNALSUMSCALE:
                        case ScaleDefinition.ScaleType.CONFIGSUMSCALE:
                            break;
                        default:
                            names.Add(scale.InstanceName.ToString(System.Globalization.CultureInfo.InvariantCulture));
                            break;
                    }
                }
                return names;
            }
        }
        internal Dictionary<string, ScaleDevice.MetroScale> ScaleListByName { get { return pScaleList; } }
        /// <summary>
        /// scaleNbr is a position in the key enumeration of pScaleList, not a scale identifier. An
        /// empty registry gives null. An out-of-range position on a non-empty registry throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal ScaleDevice.MetroScale ScaleListByNumber(int scaleNbr)
        {
            List<string> list = Instance.ScaleNameList;
            if (list.Count > 0)
            {
                return Instance.ScaleListByName[list[scaleNbr]];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Returns a new list on each call, so callers can iterate it while the registry changes.
        /// </summary>
        internal List<ScaleDevice.MetroScale> ScaleList { get { return pScaleList.Values.ToList(); } }
        public int Count { get { return pScaleList.Count; } }
        public List<ScaleDevice.MetroScale> InternalScales { get { return ScaleList.Where(scale => scale.Type == ScaleDefinition.ScaleType.INTERNAL).ToList(); } }

        #endregion Properties
        #region Methods

        #region Functions
        /// <summary>
        /// add instance of internal scale
        /// </summary>
        public CbScaleCommunication.Scale AddInternalScale()
        {
            // The LoadingObject is disposed when the block exits, including when creation or
            // registration throws.
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddInternalScale();
                var scale = new ScaleDevice.MetroScale(name);
                // The key here is the full name returned by ScaleCommandManager, while
                // LoadScaleList keys by the wrapper's InstanceName. If the name is already a key,
                // Dictionary.Add throws ArgumentException, and the remote instance has already
                // been created by then.
                pScaleList.Add(name, scale);
                return scale;
            }
        }
        /// <summary>
        /// add instance of internal sum scale
        /// </summary>
        public CbScaleCommunication.Scale AddSumScale(string setting)
        {
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddSumScale(setting);
                var scale = new ScaleDevice.MetroScale(name);
                pScaleList.Add(name, scale);
                return scale;
            }
        }
        /// <summary>
        /// add instance of configured sum scale
        /// </summary>
        public CbScaleCommunication.Scale AddCfgSumScale(string setting)
        {
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddCfgSumScale(setting);
                var scale = new ScaleDevice.MetroScale(name);
                pScaleList.Add(name, scale);
                return scale;
            }
        }
        /// <summary>
        /// add instance of serial scale
        /// </summary>
        public CbScaleCommunication.Scale AddSerialScale(string protocol, string port)
        {
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddSerialScale(protocol, port);
                // Labels the COM port with the new scale's name. DeleteScale resets this entry
                // through the scale's PARAM_PORT.
                Command.SetCOMConfiguration(port, string.Format("SERIAL SCALE ({0})", name));
                var scale = new ScaleDevice.MetroScale(name);
                pScaleList.Add(name, scale);
                return scale;
            }
        }

        /// <summary>
        /// add instance of network scale
        /// </summary>
        public CbScaleCommunication.Scale AddNetScale(string ip, string port, string protocol, string alias)
        {
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddNetScale(ip, port, protocol, alias);
                var scale = new ScaleDevice.MetroScale(name);
                pScaleList.Add(name, scale);
                return scale;
            }
        }

        /// <summary>
        /// add instance of emulated scale
        /// </summary>
        public CbScaleCommunication.Scale AddEmula(string port)
        {
            using (LoadingObject loading = new LoadingObject())
            {
                string name = ScaleCommandManager.AddEmula(port);
                Command.SetCOMConfiguration(port, string.Format("EMULA SCALE ({0})", name));
                var scale = new ScaleDevice.MetroScale(name);
                pScaleList.Add(name, scale);
                return scale;
            }
        }
        
        /// <summary>
        /// Turns the display's normal mode on or off for every registered scale in turn.
        /// </summary>
        internal void SetIndicatorEnabled(bool value)
        {
            foreach (ScaleDevice.MetroScale scale in pScaleList.Values)
            {
                scale.IndicatorEnabled = value;
            }
        }
        
        /// <summary>
        /// read all instance names
        /// </summary>
        internal static List<string> ReadScaleNameList()
        {
            var scaleNameList = new List<string>();
            // The reply is a single string of names separated by semicolons. A null or empty reply
            // gives an empty list.
            string list = ScaleCommandManager.GetScaleList();

            // is empty
            if (string.IsNullOrEmpty(list))
            {
                return scaleNameList;
            }

            // splitt names from communication return
            string[] split = list.Split(';');
            if (split == null || split.Length == 0)
            {
                return scaleNameList;
            }

            // Empty segments are dropped. For example, "A;B;" gives ["A", "B"].
            scaleNameList.AddRange(split.Where(scale => !string.IsNullOrEmpty(scale)));
            return scaleNameList;
        }

        /// <summary>
        /// delete scale instance
        /// </summary>
        public void DeleteScale(string scale)
        {
            // clear configuration
            if (!string.IsNullOrEmpty(pScaleList[scale].PARAM_PORT))
            {
                // Looking up an unknown name in pScaleList throws KeyNotFoundException before
                // anything is deleted.
                Command.ResetCOMConfiguration(pScaleList[scale].PARAM_PORT);
            }
            ScaleCommandManager.DeleteScale(scale);
            // Rebuilds the registry from the remote list, so existing MetroScale references no
            // longer belong to pScaleList.
            LoadScaleList();
        }
        /// <summary>
        /// load instance scales
        /// </summary>
        private static void LoadScaleList()
        {
            // The registry is cleared first, so after this call it holds exactly what
            // ReadScaleNameList returned. Two names that share a first character would collide on
            // Add.
            pScaleList.Clear();
            ScaleDevice.MetroScale tempScale;
            foreach (string scale in ReadScaleNameList())
            {
                tempScale = new ScaleDevice.MetroScale(scale);
                pScaleList.Add(tempScale.InstanceName.ToString(System.Globalization.CultureInfo.InvariantCulture), tempScale);
                // Only scales that are not of type INTERNAL load their parameters when the
                // registry is built.
                if (tempScale.Type != ScaleDefinition.ScaleType.INTERNAL)
                {
                    tempScale.LoadParameters();
                }
            }
        }
        #endregion
        /// <summary>
        /// Return scale instance
        /// </summary>
        public CbScaleCommunication.Scale GetScale(string scaleName)
        {
            // Returns null for an unknown name instead of throwing as the dictionary indexer
            // would.
            return pScaleList.ContainsKey(scaleName) ? pScaleList[scaleName] : null;
        }
        #endregion Methods
    }
}
