using System;
using System.Collections.Generic;
using System.Linq;
using IMPPWeight = ScaleDefinition.IMPPWeight;
using TransmissionManager.Commands;
using TransmissionManager.DBStore.PluginTransmissionManager;
using TransmissionManager.ExtensionPoint;

namespace TransmissionManager
{
    #region Delegates

    /// <summary>
    /// Delegate used by the event FocusChanged.
    /// </summary>
    public delegate void CurrentChangedEventHandler(string scale);

    /// <summary>
    /// Delegate used by the event ChangeTrafficLightBit.
    /// </summary>
    public delegate void ChangeTrafficLightBitHandler(String scale, String bit);

    /// <summary>
    /// Delegate used by the Ack() event.
    /// </summary>
    public delegate void AckEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the NoAck() event.
    /// </summary>
    public delegate void NoAckEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the SendString() event.
    /// </summary>
    internal delegate void SendStringEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the MPFinish() event.
    /// </summary>
    public delegate void MPFinishEventHandler(object sender, EventArgs e);

    /// <summary>
    /// Delegate used by the MCFinish() event.
    /// </summary>
    public delegate void MCFinishEventHandler(object sender, EventArgs e);

    #endregion

    /// <summary>
    /// Hub of the plugin: the current scale, the strings the transmissions can send, the remote
    /// commands other plugins add, and the events the transmissions and the other plugins
    /// exchange (send on request, ACK/NAK, EVDELIX weighings, traffic-light bit).
    /// </summary>
    public class TransmissionManager
    {
        public delegate void NewEVDELIXWeighingEventHandler(IMPPWeight weight);

        /// <summary>
        /// The acknowledge character a receiver answers with.
        /// </summary>
        public const string ACK = "\u0006";

        private static readonly TransmissionManager instance = new TransmissionManager();
        private static string pCurrentScale;
        private readonly Dictionary<string, ICommand> pCommands = new Dictionary<string, ICommand>();

        /// <summary>
        /// The last EVDELIX reply, as EvdelixCMD builds it.
        /// </summary>
        public static string StringaEvdelix = string.Empty;

        public static event CurrentChangedEventHandler CurrentScaleChanged;
        public static event EventHandler<CbWeightViewer.Events.ScaleEventArgs> AutomaticPrintRequested;

        public event NewEVDELIXWeighingEventHandler NewEVDELIXWeighing;
        public event NewEVDELIXWeighingEventHandler NewStandardEVDELIXWeighing;
        public event EventHandler EVDELIXWeighingInProgress;
        public event EventHandler EVDELIXWeighingEnd;
        internal event SendStringEventHandler SendStringEvent;
        public event ChangeTrafficLightBitHandler ChangeTrafficLightBit;
        public event AckEventHandler Ack;
        public event NoAckEventHandler NoAck;
        public event MPFinishEventHandler MPFinish;
        public event MCFinishEventHandler MCFinish;

        private TransmissionManager()
        {
            AvailableStrings = new Dictionary<string, AvailableString>();
        }

        public static TransmissionManager Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The scale the terminal works on; a change is announced through CurrentScaleChanged.
        /// </summary>
        public static string CurrentScale
        {
            get { return pCurrentScale; }
            set
            {
                if (pCurrentScale == value)
                    return;
                pCurrentScale = value;
                if (CurrentScaleChanged != null)
                    CurrentScaleChanged(value);
            }
        }

        /// <summary>
        /// Set by the weighing plugin while one of its weighings runs.
        /// </summary>
        public static bool WeighingInProgress { get; set; }

        /// <summary>
        /// The text of the last EVDELIX weighing, for the operator.
        /// </summary>
        public static string EvdelixNewString
        {
            get { return StringaEvdelix; }
        }

        public static bool EvdelixInProgress()
        {
            return EvdelixCMD.EvdelixWeighingInProgress();
        }

        /// <summary>
        /// The strings a transmission can send, by name: the non-abstract AStringBuilder classes of
        /// the loaded assemblies (see LoadAvailableStrings), and "Modbus", the register map of
        /// Transmission, which builds no text.
        /// </summary>
        public Dictionary<string, AvailableString> AvailableStrings { get; private set; }

        /// <summary>
        /// True while the configuration screens are open: the links then neither send nor answer.
        /// </summary>
        public bool ConfigWindowOpen { get; set; }

        internal void LoadAvailableStrings()
        {
            AvailableStrings["Modbus"] = new AvailableString() { StringName = "Modbus" };
            foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException ex)
                {
                    types = ex.Types.Where(t => t != null).ToArray();
                }
                foreach (Type type in types.Where(t => t.IsSubclassOf(typeof(AStringBuilder)) && !t.IsAbstract))
                {
                    AvailableStrings[type.Name] = new AvailableString()
                    {
                        PluginName = assembly,
                        StringName = type.Name,
                        StringConstructor = type.FullName,
                        ReceiveCommands = ((AStringBuilder)Activator.CreateInstance(type)).ReceiveCommands
                    };
                }
            }
        }

        /// <summary>
        /// A new builder of the named string for one transmission; null for an unknown name or
        /// for "Modbus".
        /// </summary>
        internal AStringBuilder GetStringBuilder(string stringName)
        {
            AvailableString available;
            if (stringName == null || !AvailableStrings.TryGetValue(stringName, out available) || string.IsNullOrEmpty(available.StringConstructor))
                return null;
            return (AStringBuilder)available.PluginName.CreateInstance(available.StringConstructor);
        }

        internal List<string> GetStringList()
        {
            return AvailableStrings.Keys.OrderBy(k => k).ToList();
        }

        /// <summary>
        /// No scale, the current scale ("X"), then the terminal's scales.
        /// </summary>
        internal List<ScaleType> GetScaleList()
        {
            List<ScaleType> list = new List<ScaleType>()
            {
                new ScaleType() { Value = ScaleType.EMPTYSCALE, Translated = ScaleType.EMPTYSCALE },
                new ScaleType() { Value = ScaleType.CURRENTSCALE, Translated = ScaleType.CURRENTSCALE }
            };
            list.AddRange(CbScale.ScaleDevice.ScaleList().Select(s => new ScaleType() { Value = s, Translated = s }));
            return list;
        }

        /// <summary>
        /// No input, then the terminal's inputs.
        /// </summary>
        internal List<string> GetInputList()
        {
            List<string> list = new List<string>() { string.Empty };
            list.AddRange(ManagedFramework.Device.IO.IOManager.InputList());
            return list;
        }

        internal TransmissionSeparator[] GetTransmissionSeparator()
        {
            return new[]
            {
                new TransmissionSeparator() { Value = TransmissionSeparator.COMMA, Translated = "," },
                new TransmissionSeparator() { Value = TransmissionSeparator.POINT, Translated = "." }
            };
        }

        /// <summary>
        /// Adds a remote command of another plugin: the two-letter code and its handler, which
        /// RemoteCommands asks before the built-in commands.
        /// </summary>
        public void AddCommand(string code, ICommand command)
        {
            lock (pCommands)
                pCommands[code] = command;
        }

        internal ICommand GetCommand(string code)
        {
            ICommand command;
            lock (pCommands)
                pCommands.TryGetValue(code, out command);
            return command;
        }

        /// <summary>
        /// Asks the transmissions "on request" and "ACK/NAK" to send their string now.
        /// </summary>
        public void SendString()
        {
            if (SendStringEvent != null)
                SendStringEvent(this, EventArgs.Empty);
        }

        /// <summary>
        /// An EVDELIX weighing asked from the terminal (not from the link) on the given scale.
        /// </summary>
        public void NuovaPesataEvdelix(string scale)
        {
            EvdelixCMD.pesataEvdelixDaTasto(scale);
        }

        /// <summary>
        /// The EVDELIX reply as it is sent at the end of an operation: with its checksum and CR LF.
        /// </summary>
        public string ComponiStringaEvdelix()
        {
            return StringaEvdelix + RemoteCommands.Instance.CalculateChecksum(StringaEvdelix) + "\r\n";
        }

        public void OnAck(object sender, EventArgs e)
        {
            if (Ack != null)
                Ack(sender, e);
        }

        public void OnNoAck(object sender, EventArgs e)
        {
            if (NoAck != null)
                NoAck(sender, e);
        }

        public void OnMPFinish(object sender, EventArgs e)
        {
            if (MPFinish != null)
                MPFinish(sender, e);
        }

        public void OnMCFinish(object sender, EventArgs e)
        {
            if (MCFinish != null)
                MCFinish(sender, e);
        }

        public void OnNewEVDELIXWeighing(IMPPWeight weight)
        {
            if (NewEVDELIXWeighing != null)
                NewEVDELIXWeighing(weight);
        }

        public void OnNewStandardEVDELIXWeighing(IMPPWeight weight)
        {
            if (NewStandardEVDELIXWeighing != null)
                NewStandardEVDELIXWeighing(weight);
        }

        public void OnEVDELIXWeighingInProgress()
        {
            if (EVDELIXWeighingInProgress != null)
                EVDELIXWeighingInProgress(this, EventArgs.Empty);
        }

        public void OnEVDELIXWeighingEnd()
        {
            if (EVDELIXWeighingEnd != null)
                EVDELIXWeighingEnd(this, EventArgs.Empty);
        }

        public void OnChangeTrafficLightBit(string scale, string bit)
        {
            if (ChangeTrafficLightBit != null)
                ChangeTrafficLightBit(scale, bit);
        }
    }
}
