/*
 * Keeps the latest vehicle axle reading for each scale alias and sends commands to the
 * axle-weighing plugin over the framework's command channel. AxleDataPolling parses a reply into
 * an AxleWeighing, filters it by the scale's configured weighing type and stores it. GetAxlesData
 * then picks a vehicle as CurrentVehicle, either from that store or by id, and builds a keyed set
 * of label and per-axle print values. Start, Stop and the other command wrappers all go through
 * SendCommand, which maps a scale alias to its configured instance in the GestioneAssi table.
 * StartAxle, StopAxle and Enabled walk every alias in that table, and Init registers a remote
 * command and retries StartAxle on a later service-activation event if the first attempt returns
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ManagedFramework;
using ManagedFramework.Sys;
using ManagedFramework.KeyManager;
using ManagedFramework.Protocol;
using System.Data;
using ManagedFramework.ConfigurationSystem;
using AxleWeighing.Resources;
using TransmissionManager;

namespace AxleWeighing
{
    public class AxleManager
    {
        #region Static & Const

        /// <summary>
        /// Member names are sent verbatim as the plugin command suffix through ToString in
        /// SendCommand, so renaming a member changes the command the plugin receives.
        /// </summary>
        private enum Command
        {
            Start,
            Stop,
            DisableAlarm,
            ResetAlarm,
            VehicleEnd,
            Reset,
            GetData,
            GetLoadData,
            GetUnloadData
        }

        /// <summary>
        /// Created once by the static initializer; the private constructor keeps it the only
        /// instance.
        /// </summary>
        private static readonly AxleManager _instance = new AxleManager();
        private static readonly object pSyncObject = new object();

        #endregion
        #region Singleton & Constructor

        public static AxleManager Instance
        {
            get
            {
                lock (pSyncObject)
                {
                    return _instance;
                }
            }
        }

        #endregion
        #region Data

        /// <summary>
        /// Latest vehicle reading per scale alias, keyed by AxleWeighing.Scale; each newly accepted
        /// reading for a scale replaces the old one, and DeleteAxles removes it.
        /// </summary>
        private Dictionary<string, AxleWeighing> pScaleAxles = new Dictionary<string, AxleWeighing>();

        #endregion
        #region Constructor

        private AxleManager()
        {
        }

        /// <summary>
        /// The three trigger and data handlers only write a timestamped log line, with the Data
        /// handler also appending the event argument; none of them changes any state.
        /// </summary>
        public void OnOverTrigger(object sender, ObjectEventArgs args)
        {
            Log.LogFile.StoreMessage("TEST BRAMETRO: " + DateTime.Now + " Catturato evento OverTrigger \r\n", Log.DebugLVL.LogDebugInfo);
        }

        public void OnUnderTrigger(object sender, ObjectEventArgs args) 
        {
            Log.LogFile.StoreMessage("TEST BRAMETRO: " + DateTime.Now + " Catturato evento UnderTrigger \r\n", Log.DebugLVL.LogDebugInfo);
        }

        public void OnData(object sender, ObjectEventArgs args)
        {
            Log.LogFile.StoreMessage("TEST BRAMETRO: " + DateTime.Now + " Catturato evento Data \r\n" + args.Argument + " \r\n", Log.DebugLVL.LogDebugInfo);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Vehicle chosen by the last AxleDataPolling or GetAxlesData call; GetAxlesData overwrites
        /// it, possibly with null, before it builds its values.
        /// </summary>
        internal AxleWeighing CurrentVehicle { get; private set; }

        #endregion
        #region Methods

        #region Public methods

        /// <summary>
        /// Parses a plugin reply and keeps it only when the scale is configured for that direction.
        /// Example: a LOAD reading on a scale whose weighing type is val_OutputScale returns at the
        /// first check and changes nothing, while the same reading on a val_Always scale becomes
        /// CurrentVehicle and replaces the stored entry for that scale. Any operation other than
        /// NO_DATA, LOAD and UNLOAD passes both checks.
        /// </summary>
        public void AxleDataPolling(string reply)
        {
            // Cerco i dati dell'ultimo veicolo
            AxleWeighing data = new AxleWeighing(reply);

            // NO_DATA replies leave both CurrentVehicle and the store untouched.
            if (data.Operation == AxleWeighing.OperationType.NO_DATA)
            {
                return;
            }

            if (data.Operation == AxleWeighing.OperationType.LOAD && Config.Instance.GetWeighingType(data.Scale) != Config.WeighingTypeEnum.val_InputScale && Config.Instance.GetWeighingType(data.Scale) != Config.WeighingTypeEnum.val_Always)
            {
                return;
            }

            if (data.Operation == AxleWeighing.OperationType.UNLOAD && Config.Instance.GetWeighingType(data.Scale) != Config.WeighingTypeEnum.val_OutputScale && Config.Instance.GetWeighingType(data.Scale) != Config.WeighingTypeEnum.val_Always)
            {
                return;
            }

            // CurrentVehicle is set before the store is updated, so it refers to the same object
            // that is held under data.Scale.
            CurrentVehicle = data;

            if (pScaleAxles.ContainsKey(data.Scale))
            {
                pScaleAxles[data.Scale] = data;
            }
            else
            {
                pScaleAxles.Add(data.Scale, data);
            }
        }

        /// <summary>
        /// Returns 0 for a scale with no stored reading, which GetAxlesData treats the same as a
        /// stored vehicle with no axles.
        /// </summary>
        public int GetAxlesNumber(string scaleInstance)
        {
            if (!pScaleAxles.ContainsKey(scaleInstance))
            {
                return 0;
            }

            return pScaleAxles[scaleInstance].AxleNumber;
        }

        /// <summary>
        /// Returns null rather than throwing when nothing is stored for the scale.
        /// </summary>
        public AxleWeighing GetVehicleData(string scaleInstance)
        {
            if (!pScaleAxles.ContainsKey(scaleInstance))
            {
                return null;
            }

            return pScaleAxles[scaleInstance];
        }

        /// <summary>
        /// Builds the print values for the vehicle stored under the given scale. CurrentVehicle is
        /// reset to null first and is set only when the stored reading has at least one axle, so a
        /// scale with no reading or with zero axles still yields the full key set.
        /// </summary>
        public Dictionary<string, string> GetAxlesData(string scaleInstance)
        {

            CurrentVehicle = null;
            if (GetAxlesNumber(scaleInstance) > 0)
            {
                CurrentVehicle = pScaleAxles[scaleInstance];
            }

            // Keys are fixed, distinct literals, so Dictionary.Add never throws for a duplicate
            // here. Only axles 1 to 10 get keys, and each axle contributes four of them named with
            // its number, e.g. AxleWeight3 comes from GetAxleWeight("3").
            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("txt_Axle", Resource.txt_Axle);
            dict.Add("txt_AxleWeight", Resource.txt_AxleWeight);
            dict.Add("txt_SpeedAxle", Resource.txt_SpeedAxle);

            dict.Add("AxleWeight1", PrintFunctions.GetAxleWeight("1"));
            dict.Add("AxleError1", PrintFunctions.GetAxleError("1"));
            dict.Add("AxleSpeed1", PrintFunctions.GetAxleSpeed("1"));
            dict.Add("AxleCondition1", PrintFunctions.GetAxleCondition("1"));

            dict.Add("AxleWeight2", PrintFunctions.GetAxleWeight("2"));
            dict.Add("AxleError2", PrintFunctions.GetAxleError("2"));
            dict.Add("AxleSpeed2", PrintFunctions.GetAxleSpeed("2"));
            dict.Add("AxleCondition2", PrintFunctions.GetAxleCondition("2"));

            dict.Add("AxleWeight3", PrintFunctions.GetAxleWeight("3"));
            dict.Add("AxleError3", PrintFunctions.GetAxleError("3"));
            dict.Add("AxleSpeed3", PrintFunctions.GetAxleSpeed("3"));
            dict.Add("AxleCondition3", PrintFunctions.GetAxleCondition("3"));

            dict.Add("AxleWeight4", PrintFunctions.GetAxleWeight("4"));
            dict.Add("AxleError4", PrintFunctions.GetAxleError("4"));
            dict.Add("AxleSpeed4", PrintFunctions.GetAxleSpeed("4"));
            dict.Add("AxleCondition4", PrintFunctions.GetAxleCondition("4"));

            dict.Add("AxleWeight5", PrintFunctions.GetAxleWeight("5"));
            dict.Add("AxleError5", PrintFunctions.GetAxleError("5"));
            dict.Add("AxleSpeed5", PrintFunctions.GetAxleSpeed("5"));
            dict.Add("AxleCondition5", PrintFunctions.GetAxleCondition("5"));

            dict.Add("AxleWeight6", PrintFunctions.GetAxleWeight("6"));
            dict.Add("AxleError6", PrintFunctions.GetAxleError("6"));
            dict.Add("AxleSpeed6", PrintFunctions.GetAxleSpeed("6"));
            dict.Add("AxleCondition6", PrintFunctions.GetAxleCondition("6"));

            dict.Add("AxleWeight7", PrintFunctions.GetAxleWeight("7"));
            dict.Add("AxleError7", PrintFunctions.GetAxleError("7"));
            dict.Add("AxleSpeed7", PrintFunctions.GetAxleSpeed("7"));
            dict.Add("AxleCondition7", PrintFunctions.GetAxleCondition("7"));

            dict.Add("AxleWeight8", PrintFunctions.GetAxleWeight("8"));
            dict.Add("AxleError8", PrintFunctions.GetAxleError("8"));
            dict.Add("AxleSpeed8", PrintFunctions.GetAxleSpeed("8"));
            dict.Add("AxleCondition8", PrintFunctions.GetAxleCondition("8"));

            dict.Add("AxleWeight9", PrintFunctions.GetAxleWeight("9"));
            dict.Add("AxleError9", PrintFunctions.GetAxleError("9"));
            dict.Add("AxleSpeed9", PrintFunctions.GetAxleSpeed("9"));
            dict.Add("AxleCondition9", PrintFunctions.GetAxleCondition("9"));

            dict.Add("AxleWeight10", PrintFunctions.GetAxleWeight("10"));
            dict.Add("AxleError10", PrintFunctions.GetAxleError("10"));
            dict.Add("AxleSpeed10", PrintFunctions.GetAxleSpeed("10"));
            dict.Add("AxleCondition10", PrintFunctions.GetAxleCondition("10"));

            // The closing entries cover the whole vehicle: label texts from Resource plus the
            // total and the direction taken from PrintFunctions.
            dict.Add("txt_TotWeight", Resource.txt_TotWeight);
            dict.Add("TotalAxles", PrintFunctions.TotalAxles());
            dict.Add("txt_Overload", Resource.txt_Overload);
            dict.Add("txt_NotValidForLegalUsage", Resource.txt_NotValidForLegalUsage);
            dict.Add("txt_Direction", Resource.txt_Direction);
            dict.Add("Direction", PrintFunctions.Direction());
            

            return dict;
        }

        /// <summary>
        /// Produces the same key set as the scale overload, but the vehicle comes from
        /// AxleWeighing(id) instead of the in-memory store. A null id, or a constructor that
        /// throws, leaves CurrentVehicle null and the dictionary is still built; the exception is
        /// discarded.
        /// </summary>
        public Dictionary<string, string> GetAxlesData(int? id)
        {
            CurrentVehicle = null;
            if (id != null)
            {
                try
                {
                    CurrentVehicle = new AxleWeighing(id);
                }
                catch
                {
                    CurrentVehicle = null;
                }
            }

            Dictionary<string, string> dict = new Dictionary<string, string>();

            dict.Add("txt_Axle", Resource.txt_Axle);
            dict.Add("txt_AxleWeight", Resource.txt_AxleWeight);
            dict.Add("txt_SpeedAxle", Resource.txt_SpeedAxle);

            dict.Add("AxleWeight1", PrintFunctions.GetAxleWeight("1"));
            dict.Add("AxleError1", PrintFunctions.GetAxleError("1"));
            dict.Add("AxleSpeed1", PrintFunctions.GetAxleSpeed("1"));
            dict.Add("AxleCondition1", PrintFunctions.GetAxleCondition("1"));

            dict.Add("AxleWeight2", PrintFunctions.GetAxleWeight("2"));
            dict.Add("AxleError2", PrintFunctions.GetAxleError("2"));
            dict.Add("AxleSpeed2", PrintFunctions.GetAxleSpeed("2"));
            dict.Add("AxleCondition2", PrintFunctions.GetAxleCondition("2"));

            dict.Add("AxleWeight3", PrintFunctions.GetAxleWeight("3"));
            dict.Add("AxleError3", PrintFunctions.GetAxleError("3"));
            dict.Add("AxleSpeed3", PrintFunctions.GetAxleSpeed("3"));
            dict.Add("AxleCondition3", PrintFunctions.GetAxleCondition("3"));

            dict.Add("AxleWeight4", PrintFunctions.GetAxleWeight("4"));
            dict.Add("AxleError4", PrintFunctions.GetAxleError("4"));
            dict.Add("AxleSpeed4", PrintFunctions.GetAxleSpeed("4"));
            dict.Add("AxleCondition4", PrintFunctions.GetAxleCondition("4"));

            dict.Add("AxleWeight5", PrintFunctions.GetAxleWeight("5"));
            dict.Add("AxleError5", PrintFunctions.GetAxleError("5"));
            dict.Add("AxleSpeed5", PrintFunctions.GetAxleSpeed("5"));
            dict.Add("AxleCondition5", PrintFunctions.GetAxleCondition("5"));

            dict.Add("AxleWeight6", PrintFunctions.GetAxleWeight("6"));
            dict.Add("AxleError6", PrintFunctions.GetAxleError("6"));
            dict.Add("AxleSpeed6", PrintFunctions.GetAxleSpeed("6"));
            dict.Add("AxleCondition6", PrintFunctions.GetAxleCondition("6"));

            dict.Add("AxleWeight7", PrintFunctions.GetAxleWeight("7"));
            dict.Add("AxleError7", PrintFunctions.GetAxleError("7"));
            dict.Add("AxleSpeed7", PrintFunctions.GetAxleSpeed("7"));
            dict.Add("AxleCondition7", PrintFunctions.GetAxleCondition("7"));

            dict.Add("AxleWeight8", PrintFunctions.GetAxleWeight("8"));
            dict.Add("AxleError8", PrintFunctions.GetAxleError("8"));
            dict.Add("AxleSpeed8", PrintFunctions.GetAxleSpeed("8"));
            dict.Add("AxleCondition8", PrintFunctions.GetAxleCondition("8"));

            dict.Add("AxleWeight9", PrintFunctions.GetAxleWeight("9"));
            dict.Add("AxleError9", PrintFunctions.GetAxleError("9"));
            dict.Add("AxleSpeed9", PrintFunctions.GetAxleSpeed("9"));
            dict.Add("AxleCondition9", PrintFunctions.GetAxleCondition("9"));

            dict.Add("AxleWeight10", PrintFunctions.GetAxleWeight("10"));
            dict.Add("AxleError10", PrintFunctions.GetAxleError("10"));
            dict.Add("AxleSpeed10", PrintFunctions.GetAxleSpeed("10"));
            dict.Add("AxleCondition10", PrintFunctions.GetAxleCondition("10"));

            dict.Add("txt_TotWeight", Resource.txt_TotWeight);
            dict.Add("TotalAxles", PrintFunctions.TotalAxles());
            dict.Add("txt_Overload", Resource.txt_Overload);
            dict.Add("txt_NotValidForLegalUsage", Resource.txt_NotValidForLegalUsage);
            dict.Add("txt_Direction", Resource.txt_Direction);
            dict.Add("Direction", PrintFunctions.Direction());

            return dict;
        }

        /// <summary>
        /// These wrappers forward to SendCommand and drop its reply, so a failed command shows up
        /// only in the log.
        /// </summary>
        public void Start(string scale)
        {
            SendCommand(Command.Start, scale);
        }

        public void Stop(string scale)
        {
            SendCommand(Command.Stop, scale);
        }

        public void VehicleEnd(string scale)
        {
            SendCommand(Command.VehicleEnd, scale);
        }

        public void Reset(string scale)
        {

            SendCommand(Command.Reset, scale);
        }

        public void ResetAlarm(string scale)
        {
            SendCommand(Command.ResetAlarm, scale);
        }

        public void DisableAlarm(string scale)
        {
            SendCommand(Command.DisableAlarm, scale);
        }

        /// <summary>
        /// The Get wrappers return the raw plugin reply, or null when the alias has no configured
        /// instance or the reply reports an error.
        /// </summary>
        public string GetData(string scale)
        {
            return SendCommand(Command.GetData, scale);
        }

        public string GetLoadData(string scale)
        {
            return SendCommand(Command.GetLoadData, scale);
        }

        public string GetUnloadData(string scale)
        {
            return SendCommand(Command.GetUnloadData, scale);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Resolves the scale alias to its plugin instance and sends the command. Example:
        /// Command.Stop for an alias whose row has Instance 2 sends PluginGestioneAssi.Stop to the
        /// UMF client on localhost with the argument &lt;Instance&gt;2&lt;/Instance&gt;.
        /// </summary>
        private string SendCommand(Command command, string scale)
        {
            string commandName = command.ToString();
            string instance = "";
            DataTable conf = ConfigurationManager.Instance.GetComponent("GestioneAssi");

            if (conf != null)
            {
                // The first row whose param_ScaleAlias matches wins, and later rows with the same
                // alias are ignored.
                foreach (DataRow row in conf.Rows)
                {
                    if (Convert.ToString(row["param_ScaleAlias"]) == scale)
                    {
                        instance = Convert.ToString(row["Instance"]);
                        break;
                    }
                }
            }

            string msg = null;
            // When there is no matching row or no table, nothing is sent and null is returned.
            if (!string.IsNullOrEmpty(instance))
            {
                msg = Application.Instance.Command("localhost", "UMF", "PluginGestioneAssi." + commandName, "<Instance>" + instance + "</Instance>");
                ReplyParser.ErrorType err = ReplyParser.Instance.Error(msg);
                // Here the log text comes from the connection's ErrorMessage and not from the
                // reply, so clearing msg first loses nothing.
                if (err == ReplyParser.ErrorType.DRAMError)
                {
                    msg = null;
                    Log.LogFile.StoreMessage("Error on Command: " + commandName + " for Instance: " + instance + " " + ConnectionManager.Instance.GetClient("localhost", "UMF").ErrorMessage);
                }
                else if (err == ReplyParser.ErrorType.ReplyError)
                {
                    // Here the reply itself feeds the log, so msg may be cleared only after
                    // GetData has read it.
                    Log.LogFile.StoreMessage("Error on Command: " + commandName + " for Instance: " + instance + " " + ReplyParser.Instance.GetData(msg));
                    msg = null;
                }
            }

            return msg;
        }

        #endregion
       
        #endregion
        /// <summary>
        /// Starts or stops every configured scale according to its weighing-enabled setting. It
        /// returns false without sending anything when the service is inactive or the GestioneAssi
        /// table is missing. Otherwise it returns true even if individual commands fail, since
        /// Start and Stop discard the result of SendCommand.
        /// </summary>
        public bool StartAxle()
        {
            if (!Service.Active)
                return false;

            string[] scales = scaleList();
            if (scales == null)
                return false;

            
            foreach (string scale in scales)
            {
            // Null slots left by deleted rows are skipped here, and so are empty aliases.
            if (!string.IsNullOrEmpty(scale))
                {

            bool? enabled = Config.Instance.GetWeighingEnabled(scale);
            // A null enabled setting sends no command for that scale.
            if (enabled != null)
            {
                if ((bool)enabled)
                {
                    Start(scale);
                    Log.LogFile.StoreMessage("START Axle " + scale , Log.DebugLVL.LogDebugInfo);
                }
                else 
                { 
                    { Stop(scale); 
                        Log.LogFile.StoreMessage("STOP Axle " + scale , Log.DebugLVL.LogDebugInfo); }
                }
            }
            }

            }
            return true;
        }

        /// <summary>
        /// Sends Stop to every non-empty alias whatever its enabled setting, and returns false in
        /// the same cases as StartAxle.
        /// </summary>
        public bool StopAxle()
        {
            if (!Service.Active)
                return false;

            string[] scales = scaleList();
            if (scales == null)
                return false;

            foreach (string scale in scales)
            {
                if (!string.IsNullOrEmpty(scale))
                {
                    AxleManager.Instance.Stop(scale);

                }
            }
            return true;
        }

        /// <summary>
        /// Returns one slot per table row, in row order, or null when the table is missing. A row
        /// whose RowState is Deleted keeps its slot but leaves it null, so the array length equals
        /// Rows.Count and callers must skip null entries.
        /// </summary>
        private string[] scaleList()
        {
            DataTable conf = ConfigurationManager.Instance.GetComponent("GestioneAssi");
            if (conf == null)
                return null;

            string[] scales = new string[conf.Rows.Count];

            for (int i = 0; i < conf.Rows.Count; i++)
                if (conf.Rows[i].RowState != DataRowState.Deleted)
                    scales[i] = Convert.ToString(conf.Rows[i]["param_ScaleAlias"]);

            return scales;
        }

        /// <summary>
        /// True when any row with this alias has weighing enabled set to true; a null setting
        /// counts as disabled, and every row with that alias is checked.
        /// </summary>
        public bool Enabled(string scale)
        {
            if (string.IsNullOrEmpty(scale))
                return false;

            if (!Service.Active)
                return false;

            string[] scales = scaleList();
            if (scales == null)
                return false;

            for (int i = 0; i < scales.Length; i++)
            {
                if (scales[i] == scale)
                {
                    bool? enable = Config.Instance.GetWeighingEnabled(scales[i]);

                    if (enable != null && (bool)enable == true)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// True when at least one alias in the table has weighing enabled; it returns false in the
        /// same cases as the single-scale overload.
        /// </summary>
        public bool Enabled() {
            if (!Service.Active)
                return false;

            string[] scales = scaleList();
            if (scales == null)
                return false;

            return scales.Select(t => Config.Instance.GetWeighingEnabled(t)).Any(enabled => enabled == true);
            
        }
        

        /// <summary>
        /// Returns false when nothing is stored for the scale, and true when the stored reading was
        /// removed.
        /// </summary>
        public bool DeleteAxles(string scale)
        {
            return pScaleAxles.ContainsKey(scale) && pScaleAxles.Remove(scale);
        }
     
        /// <summary>
        /// Acts only for the DAC8 personalization: it registers the AX remote command, calls
        /// Service.Add and then tries StartAxle. If that first attempt returns false, a
        /// ServiceActivated handler is attached so that the start is tried again later.
        /// </summary>
        public void Init()
        {
            if (ManagedFramework.EnvironmentInfo.GetPersonalizationType() == ManagedFramework.EnvironmentInfo.PersonalizationType.DAC8)
            {
                TransmissionManager.TransmissionManager.Instance.AddCommand("AX", new RemoteCommands.GetAxles());

                Service.Add();

                if (!Instance.StartAxle())
                {
                    ManagedFramework.KeyManager.KeyManager.Instance.ServiceActivated += new ManagedFramework.KeyManager.KeyManager.ServiceActivatedDelegate(serviceActivated);
                }
            }
        }
        /// <summary>
        /// Only activation code 40 triggers StartAxle; the handler is never detached, so each later
        /// event with that code runs StartAxle again.
        /// </summary>
        private void serviceActivated(byte serviceCode)
        {
            if (serviceCode == 40)
            {
                Instance.StartAxle();
            }
        }



    }
}
