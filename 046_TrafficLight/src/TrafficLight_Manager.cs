/*
 * Drives weighbridge traffic lights from scale readings and weighing reports. Each TrafficLight
 * polls its scale every second. It moves from IDLE to RED once weight is above minimum, and from
 * RED to GREEN when a weighing for its scale arrives. It falls back to IDLE when the scale empties
 * or the net weight drifts outside an allowed variation. Lamps are switched through IOManager,
 * through numbered remote outputs over a TCP text protocol, or through a remote unit that takes
 * dedicated green/red commands, and an optional green input can hold the green lamp back until it
 * is raised. TrafficLightManager builds one light per stored configuration, starts and stops them
 * together, and routes the "GreenLight" external command and weighing events to every light
 * through SetGreen.
 */
using CbScale;
using DBLib;
using Log;
using ManagedFramework.Device.IO;
using ManagedFramework.Utility;
using Newtonsoft.Json;
using ScaleDefinition;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using TrafficLight.Configuration;
using TransmissionManager;

namespace TrafficLight
{
    /// <summary>
    /// One light bound to one scale alias; events go through changeState(EventEnum), which maps
    /// them onto transitions of pState that switch the lamps.
    /// </summary>
    internal class TrafficLight
    {
        /// <summary>
        /// NOT_INIT is the default value of pLastEvent, so the first real event is never dropped as
        /// a repeat.
        /// </summary>
        private enum EventEnum
        {
            NOT_INIT,
            OVER_PMIN,
            UNDER_PMIN,
            WEIGHING_OK,
            STOP,
            GREEN_ENABLED
        }

        /// <summary>
        /// IDLE has both lamps off; RED and GREEN each light one lamp.
        /// </summary>
        private enum StateEnum
        {
            IDLE,
            RED,
            GREEN
        }

        private StateEnum pState;
        /// <summary>
        /// Consecutive equal events are discarded, so the OVER_PMIN raised on every poll acts only
        /// once until some other event comes in between.
        /// </summary>
        private EventEnum pLastEvent;

        /// <summary>
        /// Created stopped; Start makes it fire at once and then every 1000 ms.
        /// </summary>
        private readonly System.Threading.Timer pTimer;
        /// <summary>
        /// One-shot timer that switches a pulsed lamp off again.
        /// </summary>
        private System.Threading.Timer pTimerOutputInterval;
        /// <summary>
        /// Created only when remote I/O is enabled and a green input is configured.
        /// </summary>
        private System.Threading.Timer pTimerInputRead;

        private readonly string pName;
        private readonly string pScale;
        private readonly string pGreen;
        private readonly string pGreenInput;
        private readonly string pRed;
        /// <summary>
        /// In milliseconds; 0 means lamps are held on instead of pulsed.
        /// </summary>
        private readonly int pActivationTime;
        private readonly string pVariation;

        private readonly bool pRemoteEnable;
        private readonly bool pRemoteTL;
        private readonly string pRemoteIp;
        private readonly int pRemotePort;

        /// <summary>
        /// Weight from the last SetGreen, used as the target of the variance check while GREEN.
        /// </summary>
        private string pWeight;

        /// <summary>
        /// Null means no green input is configured and green lights as soon as GREEN is reached;
        /// false means green is waiting for the input; true means the input was raised since the
        /// last RED or IDLE.
        /// </summary>
        private bool? pGreenEnabled = null;
        /// <summary>
        /// Last polled remote input level, so only changes are forwarded.
        /// </summary>
        private bool previousInputStatus = false;

        private TcpClient m_client;

        public TrafficLight(TrafficLightCfg cfg)
        {
            pName = cfg.Instance;
            // Empty or non-numeric numbers become null, and setOutput returns false for a null ID
            // without switching anything.
            pGreen = getNumber(cfg.GreenOutputNumber);
            pGreenInput = getNumber(cfg.GreenInputNumber);
            pRed = getNumber(cfg.RedOutputNumber);
            pScale = cfg.ScaleAlias;
            pVariation = cfg.Variation;
            pRemoteEnable = cfg.RemoteEnable.HasValue ? cfg.RemoteEnable.Value : false;
            pRemoteTL = cfg.RemoteTL.HasValue ? cfg.RemoteTL.Value : false;
            pRemoteIp = cfg.RemoteIp;
            pRemotePort = cfg.RemotePort.HasValue ? cfg.RemotePort.Value : 0;
            if (cfg.ActivationTimeSec != null)
            {
                // Seconds to milliseconds, e.g. 3 becomes 3000.
                pActivationTime = (int)cfg.ActivationTimeSec * 1000;
            }
            else
            {
                pActivationTime = 0;
            }

            pTimer = new System.Threading.Timer(checkWeight, null, Timeout.Infinite, Timeout.Infinite);
            // The only unsubscription is ResetHandler, which the manager calls before it rebuilds
            // its lights.
            IOManager.StatusChanged += IOManager_StatusChanged;

        }

        public void ResetHandler()
        {
            IOManager.StatusChanged -= IOManager_StatusChanged;
        }

        /// <summary>
        /// Polls the remote input with "TI&lt;n&gt;\r"; a reply that normalizes to "1" means
        /// active, and a failed exchange returns "" and counts as inactive. Only level changes are
        /// passed to IOManager_StatusChanged, so the remote input behaves like a local input event.
        /// </summary>
        private void checkRemoteInput(Object state)
        {
            bool greenEnabled = string.Format("{0}", SendCommand(string.Format("TI{0}\r",pGreenInput))) == "1";
            if (greenEnabled != previousInputStatus)
            {
                IOManager_StatusChanged(pGreenInput, greenEnabled);
            }
            previousInputStatus = greenEnabled;
        }

        /// <summary>
        /// Only rising edges of this light's green input count; the permit is cleared by entering
        /// RED or IDLE, not by the input going low.
        /// </summary>
        private void IOManager_StatusChanged(string ID, bool Status)
        {
            if (ID == pGreenInput) // check if its for me
            {
                if (Status) changeState(EventEnum.GREEN_ENABLED);
            }
        }

        private string getNumber(String value)
        {
            if (string.IsNullOrEmpty(value)) return null;
            if (CustomConvert.IsDigit(value))
            {
                return value;
            }
            return null;
        }

        /// <summary>
        /// Red is switched off before green is pulsed for pActivationTime or held on. In remote TL
        /// mode the lamps are addressed as "green"/"red", which setOutput turns into TG/TR
        /// commands.
        /// </summary>
        private void turnOnGreen()
        {
            if (pRemoteTL)
            {
                setOutput("red", false);
                if (pActivationTime > 0)
                {
                    setOutput("green", pActivationTime);
                    return;
                }
                setOutput("green", true);
                return;
            }

            setOutput(pRed, false);
            if (pActivationTime > 0)
            {
                setOutput(pGreen, pActivationTime);
                return;
            }
            setOutput(pGreen, true);
        }

        /// <summary>
        /// Mirror of turnOnGreen: green off first, then red pulsed or held.
        /// </summary>
        private void turnOnRed()
        {
            if (pRemoteTL)
            {
                setOutput("green", false);
                if (pActivationTime > 0)
                {
                    setOutput("red", pActivationTime);
                    return;
                }
                setOutput("red", true);
                return;
            }

            setOutput(pGreen, false);
            if (pActivationTime > 0)
            {
                setOutput(pRed, pActivationTime);
                return;
            }
            setOutput(pRed, true);
        }

        private void resetLight()
        {
            setOutput(pRed, false);
            setOutput(pGreen, false);
        }

        /// <summary>
        /// Remote outputs are read with "TO&lt;n&gt;\r" and count as on only when the reply is "1";
        /// an empty ID reads as off.
        /// </summary>
        private bool getOutput(string OutputID)
        {
            if (string.IsNullOrEmpty(OutputID)) return false;
            if (pRemoteEnable)
            {
                return string.Format("{0}", SendCommand(string.Format("TO{0}\r", OutputID))) == "1";
            }
            return IOManager.GetOutput(OutputID);
        }

        private bool setOutput(string OutputID, bool Status)
        {
            // In remote TL mode only switching on is intercepted; switching off continues to the
            // numbered-output handling below.
            if (pRemoteTL && Status)
            {
                if (OutputID == "green")
                {
                    return string.Format("{0}", SendCommand("TG\r")) == "OK";
                } else if (OutputID == "red")
                {
                    return string.Format("{0}", SendCommand("TR\r")) == "OK";

                }
                // Names other than green/red report success without sending anything.
                return true;
            }

            if (string.IsNullOrEmpty(OutputID)) return false;
            // SO sets and RO resets a remote output; success only when the normalized reply is
            // "OK", e.g. a raw "ok\r\n" gives "OK".
            if (pRemoteEnable)
            {
                if (Status)
                {
                    return string.Format("{0}", SendCommand(string.Format("SO{0}\r", OutputID))) == "OK";
                }
                return string.Format("{0}", SendCommand(string.Format("RO{0}\r", OutputID))) == "OK";
            }
            IOManager.SetOutput(OutputID, Status);
            return true;
        }

        /// <summary>
        /// Pulses an output: switches it on and arranges for it to be switched off after
        /// TimeInterval milliseconds.
        /// </summary>
        private bool setOutput(string OutputID, int TimeInterval)
        {
            if (pRemoteTL)
            {
                setOutput(OutputID, true);
                // Each pulse replaces the earlier pulse's timer, which is disposed first.
                startOutputTimer(OutputID, TimeInterval);
                return true;
            }

            if (string.IsNullOrEmpty(OutputID)) return false;
            if (pRemoteEnable)
            {
                setOutput(OutputID, true);
                startOutputTimer(OutputID, TimeInterval);
            }
            IOManager.SetOutput(OutputID, TimeInterval);
            return true;
        }

        private void startOutputTimer(string OutputID, int TimeInterval)
        {
            Timer previous = pTimerOutputInterval;
            if (previous != null)
            {
                previous.Dispose();
            }
            // Due once after TimeInterval ms with no period; OutputID travels as the timer state
            // so the callback knows which lamp to switch off, e.g. 3000 switches it off after 3 s.
            pTimerOutputInterval = new Timer(disableOutputFromTimer, OutputID, TimeInterval, Timeout.Infinite);
        }

        /// <summary>
        /// Runs on a thread-pool thread; any non-string state is ignored.
        /// </summary>
        private void disableOutputFromTimer(Object state)
        {
            if (!(state is string)) return;
            setOutput((string)state, false);
            if (pTimerOutputInterval != null)
            {
                pTimerOutputInterval.Change(Timeout.Infinite, Timeout.Infinite);
                pTimerOutputInterval.Dispose();
            }
        }

        public void Start()
        {
            try
            {
                if (pRemoteEnable)
                {
                    try
                    {
                        // Parsed only to validate; an invalid address aborts Start, leaving the
                        // light unpolled and its lamps untouched.
                        IPAddress ipAddress = IPAddress.Parse(pRemoteIp);
                    }
                    catch
                    {
                        LogFile.StoreMessage("TrafficLight: remote ip address not valid");
                        return;
                    }

                    // Accepts only TCP ports 1 to 65535, so the default 0 from an unset RemotePort
                    // ends Start here.
                    if (pRemotePort > 65535 || pRemotePort < 1)
                    {
                        LogFile.StoreMessage("TrafficLight: remote network port not valid");
                        return;
                    }
                    try
                    {
                        // A failed connection is logged but Start continues; _Send tries to
                        // connect again on every command.
                        Connect();
                    } catch (Exception ex)
                    {
                        LogFile.ShowError(ex);
                    }
                }
                

                // Starting in IDLE switches both lamps off before the first poll.
                changeState(StateEnum.IDLE);
                pTimer.Change(0, 1000);

                // An input number of 0 counts as no input. Setting pGreenEnabled to false makes
                // GREEN wait for the input.
                if (!string.IsNullOrEmpty(pGreenInput) && Convert.ToInt32(pGreenInput) > 0)
                {
                    if (pRemoteEnable)
                    {
                        // timer for checking remote AF2 input
                        pTimerInputRead = new Timer(checkRemoteInput, null, 1000, 1000);
                    }
                    pGreenEnabled = false;
                }
                    
            }
            catch (Exception exc)
            {
                LogFile.StoreError(exc);
            }
        }

        public void Stop()
        {
            try
            {
                // Polling stops before the forced IDLE so that later ticks do not raise OVER_PMIN
                // and light red again.
                pTimer.Change(Timeout.Infinite, Timeout.Infinite);
                // STOP always leads to IDLE and both lamps off, unless STOP was already the last
                // event.
                changeState(EventEnum.STOP);
                if (!string.IsNullOrEmpty(pGreenInput) && pRemoteEnable && pTimerInputRead != null)
                {
                    pTimerInputRead.Change(Timeout.Infinite, Timeout.Infinite);
                    pTimerInputRead.Dispose();
                    pTimerInputRead = null;
                }
            }
            catch (Exception exc)
            {
                LogFile.StoreError(exc);
            }

            // Kept in its own try block so the connection is closed even if the reset above threw.
            try
            {
                if (pRemoteEnable)
                {
                    Disconnect();
                }
            }
            catch (Exception exc)
            {
                LogFile.StoreError(exc);
            }
        }

        private void checkWeight(Object state)
        {
            // An unknown scale alias is treated as a stop, so the lamps stay off on every tick.
            if (!ScaleDevice.ValidName(pScale))
            {
                changeState(EventEnum.STOP);
                return;
            }

            try
            {
                IScaleStatus status = ScaleDevice.GetStatus(pScale);
                // The variance check runs only while GREEN and only when both the allowed
                // variation and the reported weight are known.
                if (pState == StateEnum.GREEN && !string.IsNullOrEmpty(pVariation) && !string.IsNullOrEmpty(pWeight))
                {
                    // scale is in GREEN state, check if loaded value is from reloaded value is in required variances from controled value
                    // if not set RED state
                    float variation = 0;
                    float weightValue = 0;
                    if (!MathStr.GetWeight(pVariation, out variation) || !MathStr.GetWeight(pWeight, out weightValue))
                    {
                        LogFile.StoreMessage("TrafficLight: parsing weight values failed");
                    }
                    else if (variation > 0 && weightValue > 0)
                    {
                        WeightValue currentWeight = ScaleDevice.GetNet(pScale);
                        // Example: weight 1000 and variation 50 allow a net weight of 950 to 1050,
                        // so a net of 1060 drops the light to IDLE.
                        if (currentWeight.fValue > weightValue + variation || currentWeight.fValue < weightValue - variation)
                        {
                            changeState(EventEnum.UNDER_PMIN);
                            // If "0 kg" parses to zero, the weightValue > 0 guard skips the check
                            // on later ticks until SetGreen supplies a new weight.
                            pWeight = "0 kg";
                        }
                    }
                }

                // Under minimum weight or negative gross gives IDLE. Otherwise OVER_PMIN acts only
                // from IDLE, so a scale still loaded after a variance drop goes straight back to
                // RED in the same tick.
                if (status.MinWeight || ScaleDevice.GetGross(pScale).fValue < 0)
                {
                    changeState(EventEnum.UNDER_PMIN);
                }
                else
                {
                    changeState(EventEnum.OVER_PMIN);
                }

            }
            catch (Exception exc)
            {
                LogFile.StoreError(exc);
            }
        }

        /// <summary>
        /// Maps an event to a state transition depending on pState; events that don't fit the
        /// current state are remembered but change nothing.
        /// </summary>
        private void changeState(EventEnum eventParam)
        {
            if (eventParam == pLastEvent) return;
            switch (eventParam)
            {
                case EventEnum.OVER_PMIN:
                    if (pState == StateEnum.IDLE)
                    {
                        changeState(StateEnum.RED);
                    }
                    break;

                case EventEnum.UNDER_PMIN:
                    if (pState != StateEnum.IDLE)
                    {
                        changeState(StateEnum.IDLE);
                    }
                    break;

                case EventEnum.WEIGHING_OK:
                    if (pState == StateEnum.RED)
                    {
                        changeState(StateEnum.GREEN);
                    }
                    break;

                case EventEnum.STOP:
                    changeState(StateEnum.IDLE);
                    break;

                case EventEnum.GREEN_ENABLED:
                    // The permit is recorded even outside GREEN. One raised during RED survives
                    // the move to GREEN and lights green there, but entering RED clears it.
                    pGreenEnabled = true;
                    if (pState == StateEnum.GREEN)
                    {
                        turnOnGreen();
                    }
                    break;
            }

            pLastEvent = eventParam;
        }

        /// <summary>
        /// Sets the state and drives the lamps without comparing with the previous state, so
        /// re-entering a state switches its lamps again.
        /// </summary>
        private void changeState(StateEnum stateParam)
        {
            pState = stateParam;

            switch (pState)
            {
                case StateEnum.IDLE:
                    // Only a configured input has its permit cleared; null stays null, so
                    // unconfigured lights keep turning green directly.
                    if (pGreenEnabled != null)
                    {
                        pGreenEnabled = false;
                    }
                    resetLight();
                    break;

                case StateEnum.RED:
                    if (pGreenEnabled != null)
                    {
                        pGreenEnabled = false;
                    }
                    turnOnRed();
                    break;

                case StateEnum.GREEN:
                    // Without a permit the lamps stay as RED left them until GREEN_ENABLED calls
                    // turnOnGreen.
                    if (pGreenEnabled == null || (bool)pGreenEnabled == true)
                    {
                        turnOnGreen();
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Only the light bound to the given scale reacts, and WEIGHING_OK turns green only from
        /// RED.
        /// </summary>
        public void SetGreen(string scale, string weight)
        {
            if (pScale == scale)
            {
                pWeight = weight;
                changeState(TrafficLight.EventEnum.WEIGHING_OK);
            }
        }

        private ConnectionState State { get; set; }
        /// <summary>
        /// Static, so commands from every TrafficLight instance are serialized through one lock,
        /// even when they address different remote units.
        /// </summary>
        private static object pSyncObject = new object();

        /// <summary>
        /// With the 2000 ms timeouts, a unit that does not answer makes the Read in _Send fail
        /// after about two seconds. Failures mark the state Closed and are rethrown to the caller.
        /// </summary>
        private void Connect()
        {
            try
            {
                IPAddress ipAddress = IPAddress.Parse(pRemoteIp);
                IPEndPoint remoteEP = new IPEndPoint(ipAddress, pRemotePort);
                m_client = new TcpClient();
                m_client.ReceiveTimeout = 2000;
                m_client.SendTimeout = 2000;
                m_client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                m_client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.OutOfBandInline, true);
                State = ConnectionState.Connecting;
                m_client.Connect(remoteEP);

                State = m_client.Client.Connected ? ConnectionState.Open : ConnectionState.Closed;

            }
            catch (Exception)
            {
                State = ConnectionState.Closed;
                throw;
            }
        }

        private void Disconnect()
        {
            try
            {
                // The client is closed and dropped only while connected; otherwise the existing
                // object is kept and the next _Send reconnects.
                if (m_client != null && m_client.Client != null && m_client.Client.Connected == true)
                {
                    m_client.Close();
                    m_client = null;
                }
                State = ConnectionState.Closed;
            }
            catch
            {
                State = ConnectionState.Closed;
                throw;
            }
        }

        /// <summary>
        /// Sends one request and collects the reply; the caller must hold pSyncObject, as
        /// SendCommand does.
        /// </summary>
        private string _Send(string strRequest)
        {
            StringBuilder sb = new StringBuilder();
            State = ConnectionState.Executing;
            try
            {
                // Connects lazily, so a connection lost between commands is reopened here.
                if (m_client == null || m_client.Client == null || m_client.Client.Connected == false)
                    Connect();
                if (m_client == null)
                    throw new Exception("TrafficLight: m_client == null");

                NetworkStream stream = m_client.GetStream();
                byte[] buffer = Encoding.UTF8.GetBytes(strRequest);
                stream.Write(buffer, 0, buffer.Length);
                buffer = new byte[2048];

                // Reads 2048-byte chunks, pausing 50 ms after each so the rest of a reply can
                // arrive, and stops once no more data is buffered.
                do
                {
                    int bytes = stream.Read(buffer, 0, buffer.Length);
                    sb.Append(Encoding.UTF8.GetString(buffer, 0, bytes));
                    Thread.Sleep(50);
                }
                while (stream.DataAvailable);
            }
            catch (Exception ex)
            {
                // Any failure yields null, which SendCommand turns into "", and leaves State at
                // Executing.
                LogFile.ReportError(ex);
                return null;
            }
            State = ConnectionState.Open;
            return sb.ToString();
        }

        private string SendCommand(string command)
        {
            string result;
            lock (pSyncObject)
            {
                result = _Send(command);
            }
            // Normalizes the reply for comparison: CR and LF are removed and letters upper-cased,
            // e.g. "ok\r\n" becomes "OK".
            return String.IsNullOrEmpty(result) ? string.Empty : result.Replace("\r", "").Replace("\n", "").ToUpper();
        }
    }

    /// <summary>
    /// Process-wide singleton holding one TrafficLight per stored configuration.
    /// </summary>
    public class TrafficLightManager
    {
        private static readonly TrafficLightManager instance = new TrafficLightManager();
        private static readonly object pSyncObject = new object();
        public static TrafficLightManager Instance
        {
            get
            {
                lock (pSyncObject)
                {
                    return instance;
                }
            }
        }

        /// <summary>
        /// Keyed by configuration Instance; null until init has loaded a list.
        /// </summary>
        private Dictionary<string, TrafficLight> pItems;

        private TrafficLightManager() { }

        private bool init()
        {
            try
            {
                List<TrafficLightCfg> list = TrafficLightCfgDbManager.TrafficLightCfgDbMgr.Repository.ToList();
                if (list != null)
                {
                    if (pItems != null)
                    {
                        // Old lights are detached from IOManager first so they stop reacting to
                        // input events once replaced.
                        foreach (TrafficLight tm in pItems.Values)
                        {
                            tm.ResetHandler();
                        }
                        pItems.Clear();
                    }
                    pItems = new Dictionary<string, TrafficLight>(list.Count);
                    foreach (TrafficLightCfg cfgItem in list)
                    {
                        // A duplicate Instance makes Add throw; the catch below logs it and init
                        // returns false, with the dictionary partly filled.
                        pItems.Add(cfgItem.Instance, new TrafficLight(cfgItem));
                    }
                }
                // Registered on every successful init.
                DispatcherProperties.AddExternalCommand("GreenLight", "Sets green light on semaphore", Function);
                return true;
            }
            catch (Exception exc)
            {
                LogFile.ShowError(exc);
                return false;
            }
        }

        /// <summary>
        /// Handles the "GreenLight" external command, whose Object is JSON with Weight and Scale.
        /// </summary>
        private Response Function(Request request, string ipRequesting)
        {
            bool result = false;
            try
            {
                TLProps props = JsonConvert.DeserializeObject<TLProps>(request.Object.ToString());
                // A missing or unknown scale falls back to the dispatcher's current scale.
                if (string.IsNullOrEmpty(props.Scale) || !ScaleDevice.ValidName(props.Scale))
                {
                    props.Scale = DispatcherProperties.CurrentScale;
                }
                SetGreen(props.Scale, props.Weight);
                result = true;
            }
            catch (Exception exception)
            {
                LogFile.StoreError(exception);
            }

            // Status only says whether parsing and dispatch threw, not whether any light changed.
            return new Response
            {
                Command = request.Command,
                Status = result,
                ID = 1
            };
        }

        public void Start()
        {
            // The result of init is ignored; whatever lights it built are started.
            init();
            TransmissionManager.TransmissionManager.Instance.NewEVDELIXWeighing += NewEVDELIXWeighing;
            if (pItems != null)
            {
                foreach (TrafficLight tm in pItems.Values)
                {
                    tm.Start();
                }
            }
        }

        public void Stop()
        {
            if (pItems != null)
            {
                foreach (TrafficLight tm in pItems.Values)
                {
                    tm.Stop();
                }
            }

            // Lights are stopped before unsubscribing.
            TransmissionManager.TransmissionManager.Instance.NewEVDELIXWeighing -= NewEVDELIXWeighing;
        }

        /// <summary>
        /// Only Weight1 is used: its scale picks the light and its net weight becomes the variance
        /// target.
        /// </summary>
        private void NewEVDELIXWeighing(IMPPWeight evdelixWeight)
        {
            if (evdelixWeight!=null)
            {
                if (evdelixWeight.Weight1 != null)
                {
                    SetGreen(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net);
                }
            }
        }

        public void SetGreen(string scale, string weight)
        {
            // An empty weight is ignored. Every light gets the call and filters by its own scale
            // alias, so several lights on one scale all react.
            if (pItems != null && !string.IsNullOrEmpty(weight))
            {
                foreach (TrafficLight tm in pItems.Values)
                {
                    tm.SetGreen(scale, weight);
                }
            }
        }

        /// <summary>
        /// Shape of the GreenLight JSON payload; Json.NET matches property names case-insensitively
        /// by default.
        /// </summary>
        private class TLProps
        {
            public string Weight { get; set; }
            public string Scale { get; set; }
        }
    }


}
