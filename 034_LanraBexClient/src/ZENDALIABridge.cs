/*
 * Connects a local scale controller with cloud SOAP services and a relay socket. A check-in timer
 * reports the device to the service. When the reply asks for a connection, a one-shot timer
 * connects to the relay server. Text then arrives through NetClient_DataArrived, and
 * ProcessMessage routes it to cloud control handling, diagnostic dumps, or pipe-delimited UMF
 * commands whose replies are wrapped in XML and sent back. A weight-monitor timer polls the scale,
 * groups readings into sessions and uploads them in batches; while the scale is idle it also
 * uploads diagnostics and refreshes settings. Most methods read scaleConfiguration, which
 * Initialize fills on the first check-in or diagnostic request, and timer callbacks share the
 * flags below without locking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Net;
using Microsoft.Win32;
using LanraBex.Shared.Data;
using LanraBex.Shared.Data.SQL;
using LanraBex.Shared.Data.Serialization;
using LanraBex.Shared.Data.Device;
using LanraBex.Shared.Commands;
using LanraBex.Client.Net;
using LanraBex.Client.LanraBexSvc;
using LanraBex.Client.Connection;
using System.Threading;
namespace LanraBex.Client
{
    /// <summary>
    /// Dispose stops the timers this class arms and closes the relay socket; the pooled UMF
    /// connection is only closed through DisconnectUMF.
    /// </summary>
    public class ZENDALIABridge : IDisposable
    {
        /// <summary>
        /// One socket object does two jobs: it listens for or connects to the relay, and
        /// GetResposeFromUMF uses it to query the local controller for weights and diagnostics.
        /// </summary>
        Net.NetSocket NetClient;

        /// <summary>
        /// Every cloud call goes through this SOAP proxy; most calls are wrapped so that a failed
        /// call is traced and the caller carries on.
        /// </summary>
        soapDataService MimelixSoap = new soapDataService();

        /// <summary>
        /// Holds the tail of the last forwarded UMF response, from its checksum tag to the end;
        /// isNewResponse compares against it to drop repeated replies.
        /// </summary>
        private string LastCheckSum;
        /// <summary>
        /// Kept so that NetClient_Disconnected can listen again on the same port after a session
        /// ends.
        /// </summary>
        private int ListenPort;
        /// <summary>
        /// Read from the registry in the constructor and parsed with new Guid in Execute_CheckIn,
        /// so it must hold a GUID string or every check-in fails into the 120 second retry.
        /// </summary>
        private string PluginHash;
        /// <summary>
        /// Read lazily by UpdateVC and rewritten only after a new file has been stored
        /// successfully.
        /// </summary>
        private string VCHash;

        #region Defaults
        /// <summary>
        /// These are fallbacks until GetConfiguration copies service values over them. The two
        /// CHECKWEIGHTSPAN values are milliseconds passed to Timer.Change, while DIAGINTERVAL and
        /// DISCONNECTTIME are compared against TimeSpan.TotalMinutes.
        /// </summary>
        private int FLUSHCOUNT = 20;            //How many weighments before flush
        private int DIAGINTERVAL = 30;          //How many minutes between Diag logs
        private int MINWEIGHT = 50;             //Ignore if below this weight
        private int WEIGHTSTEPAMNT = 50;        //Amount reading must change before recording
        private int CHECKWEIGHTSPANIDLE = 5000; //Amount of time between checks - Idle
        private int CHECKWEIGHTSPANACTIVE = 1000;//Amount of time between checks - Started
        private int DISCONNECTTIME = 2;         //Amount of Time of inactivity
        #endregion


        /// <summary>
        /// Set to true once InitializeUMF has connected the pooled local controller connection;
        /// SendUMFCommand tries to connect again whenever it is false.
        /// </summary>
        private bool isUMFInit = false;
        /// <summary>
        /// Set by SetRepeater; NetClient_Disconnected uses it to decide whether a repeater has to
        /// be cancelled when the relay drops.
        /// </summary>
        private bool isUMFRepeat = false;
        private bool isConnected = false;
        /// <summary>
        /// Set back to true at the start of every ProcessMessage, so the first UMF reply after any
        /// incoming message is always forwarded, even if its checksum matches LastCheckSum.
        /// </summary>
        private bool isFirstResponse = true;
        /// <summary>
        /// Gates tmrLoadCellRepeat: the timer callback sends nothing and stops re-arming once this
        /// is false.
        /// </summary>
        private bool isLoadCellStreaming = false;
        /// <summary>
        /// When true, GetCellDiag skips the cached LastLCD values and reads every cell from the
        /// controller again.
        /// </summary>
        private bool isLoadCellErrorPresent = false;
        /// <summary>
        /// Zero means no recent scale error. GetCellDiag sets it to 1 on an error and increments it
        /// once per later call, forcing a full refresh when it reaches 3.
        /// </summary>
        private int loopSinceError = 0;
        /// <summary>
        /// Updated only by UMFStatusReceived events; check-in and weight polling both depend on it.
        /// </summary>
        private bool isUMFUp = false;
        private bool isDigital = false;
        private bool registerAtStart = true;

        /// <summary>
        /// Null between weighments; one Guid is shared as GroupId by every row recorded while the
        /// load stays above MINWEIGHT.
        /// </summary>
        private Nullable<Guid> CurrentSession;
        /// <summary>
        /// Last weight actually recorded, not the last polled; isReadingNeeded measures the step
        /// from it.
        /// </summary>
        private double LastReading;
        /// <summary>
        /// Peak weight in the current session; any new peak is always recorded, and it resets to 0
        /// when the scale goes idle.
        /// </summary>
        private double HighestReading;
        /// <summary>
        /// Time of the last periodic diagnostic upload, compared against DIAGINTERVAL only while
        /// the scale is idle.
        /// </summary>
        private DateTime LastHealthCheck;
        /// <summary>
        /// Set for every plugin message, meaning anything that gets past the cloud message checks;
        /// the health check ends the session when it is DISCONNECTTIME minutes old.
        /// </summary>
        private DateTime LastCommandReceived;

        /// <summary>
        /// Created again on each SetRepeater call with the command to repeat as its state; only
        /// stopped with Change(-1, -1).
        /// </summary>
        private System.Threading.Timer tmrRepeat;
        /// <summary>
        /// Drives check-ins: the callback disables it, Reset_CheckInTimer re-arms it, and
        /// NetClient_Connected stops it for as long as a relay session is open.
        /// </summary>
        private System.Threading.Timer tmrCheck; 
        /// <summary>
        /// Created lazily in Execute_CheckIn as a one-shot timer that connects to the relay.
        /// </summary>
        private System.Threading.Timer tmrConnect;
        private System.Threading.Timer tmrHealthCheck;
        /// <summary>
        /// These two start disabled; ProcessMessage and Initialize arm them, and each callback
        /// disables and re-arms its own timer.
        /// </summary>
        private System.Threading.Timer tmrLoadCellRepeat;
        private System.Threading.Timer tmrMonitorWeight;

        private Diagnostics _Diagnostics;
        /// <summary>
        /// Identity values copied from scaleConfiguration and sent in each check-in request;
        /// writers lock on it.
        /// </summary>
        private CheckInProcessing checkInProcessing = new CheckInProcessing();
        /// <summary>
        /// Starts empty and is replaced wholesale by Initialize with data read from the controller;
        /// scales, loadCells, Device and scaleDiag are read throughout the class.
        /// </summary>
        private ScaleConfiguration scaleConfiguration = new ScaleConfiguration();
        /// <summary>
        /// Latest check-in reply; it supplies RelayServer for connecting and CheckInterval for
        /// rescheduling after a disconnect.
        /// </summary>
        private CheckInResponse lastCheckInResponse = new CheckInResponse();
        /// <summary>
        /// Latest request fetched from the service; ConnectionTypeId 2 or 3 selects the handshake
        /// in NetClient_Connected and the skip rule in Execute_CheckIn.
        /// </summary>
        private ConnectionRequest lastConnectionRequest = new ConnectionRequest();
        /// <summary>
        /// Set by PairingResponse and PairingDisconnect messages; while a type 3 connection is
        /// paired, Execute_CheckIn does nothing.
        /// </summary>
        private PairingStatus currentPairingStatus = new PairingStatus();

        /// <summary>
        /// Record current load cell weights 
        /// </summary>
        List<LoadCellDiag> LastLCD = new List<LoadCellDiag>();

        /// <summary>
        /// List of weightment data for bulk uploading to sql
        /// </summary>
        List<WeighmentData> weighmentData;

        /// <summary>
        /// Raised only by the RESTARTPLUGIN command, after the UMF connection has been dropped and
        /// the reply sent.
        /// </summary>
        public event EventHandler<EventArgs> CloseRequested;
        
        /// <summary>
        /// Wires all socket events, schedules the first check-in after 2 s and a health check every
        /// 60 s, and leaves the load cell and weight timers disabled until they are armed.
        /// </summary>
        public ZENDALIABridge()
        {
            NetClient = new Net.NetSocket();
            
            NetClient.Connected += new EventHandler<Net.NetSocketConnectedEventArgs>(NetClient_Connected);
            NetClient.ConnectionRequested += new EventHandler<Net.NetSockConnectionRequestEventArgs>(NetClient_ConnectionRequested);
            NetClient.DataArrived += new EventHandler<Net.NetSockDataArrivalEventArgs>(NetClient_DataArrived);
            NetClient.Disconnected += new EventHandler<Net.NetSocketDisconnectedEventArgs>(NetClient_Disconnected);
            NetClient.ErrorReceived += new EventHandler<Net.NetSockErrorReceivedEventArgs>(NetClient_ErrorReceived);
            NetClient.StateChanged += new EventHandler<Net.NetSockStateChangedEventArgs>(NetClient_StateChanged);
            NetClient.MessageSent += new EventHandler<MessageSentEventArgs>(NetClient_MessageSent);
            NetClient.UMFStatusReceived += new EventHandler<UMFStatus>(NetClient_UMFStatusReceived);

            isUMFRepeat = false;
            // The callback disables this timer and re-arms it through Reset_CheckInTimer, so the
            // 2000 ms period only matters if a callback never re-arms it.
            tmrCheck = new System.Threading.Timer(new System.Threading.TimerCallback(tmrCheckIn_Elapsed), "Startup", 2000, 2000);
            tmrHealthCheck = new System.Threading.Timer(new System.Threading.TimerCallback(tmrHealthCheck_Elapsed), "Startup", 60000, 60000);
            // A due time and period of -1 create the timer disabled; ProcessMessage and Initialize
            // arm these two later.
            tmrLoadCellRepeat = new System.Threading.Timer(new System.Threading.TimerCallback(tmrLoadCellRepeat_Elapsed), "Startup", -1 , -1);
            tmrMonitorWeight = new System.Threading.Timer(new System.Threading.TimerCallback(tmrMonitorWeight_Elapsed), "Startup", -1, -1);

            // ReadHashKey creates and stores a new GUID when the value is missing, so the same
            // hash is sent on every check-in across restarts.
            PluginHash = ReadHashKey("PluginHash");
            LastHealthCheck = System.DateTime.Now;

            _Diagnostics = new Diagnostics(NetClient);
            // The return value is ignored here; tmrCheckIn_Elapsed calls this again whenever
            // isUMFUp is still false.
            _Diagnostics.isUMFEnabled();
        }

        void NetClient_UMFStatusReceived(object sender, UMFStatus e)
        {
            // Check-in and weight polling read this flag, and the controller keeps it up to date
            // through these events.
            isUMFUp = e.isUMFEnabled;
        }


        /// <summary>
        /// Get configuration data from cloud services
        /// </summary>
        private void GetConfiguration()
        {
            // If the service returns null or throws, all seven settings keep their current values.
            // Otherwise every one is overwritten, including with zeros if the service sends them.
            try
            {
                MimelixConfig cfg = MimelixSoap.GetMimelixConfig(scaleConfiguration.Identity);
                if (cfg == null) return;

                FLUSHCOUNT = cfg.FlushCount;
                DIAGINTERVAL = cfg.DiagInterval;
                MINWEIGHT = cfg.WeightMinimum;
                WEIGHTSTEPAMNT = cfg.WeightStepAmnt;
                CHECKWEIGHTSPANIDLE = cfg.WeightCheckIdle;
                CHECKWEIGHTSPANACTIVE = cfg.WeightCheckActive;
                DISCONNECTTIME = cfg.RelayInactiveDisc;
            }
            catch (Exception ex)
            {
                Trace.WriteLine ("Error getting Configuration: " + ex.Message);
            }
        }

        /// <summary>
        /// Pull back current configuration data of the gateway, scales, loadcells
        /// And Register devices, write device diagnostics
        /// </summary>
        private void Initialize()
        {
            // The whole body is skipped while scaleConfiguration.isInitialized is true, so
            // repeated LOADCELLDIAG or SCALEDIAG calls only re-arm the weight timer.
            try
            {
                
                lock (scaleConfiguration)
                {
                    if (!scaleConfiguration.isInitialized)
                    {
                        //Gather Scale Configuration
                        Trace.WriteLine("Initializing Scale Configuration Details...");
                        // Replaces the shared configuration object; the fields copied into
                        // checkInProcessing below are what Execute_CheckIn sends.
                        scaleConfiguration = _Diagnostics.GetScaleConfiguration();

                        lock (checkInProcessing)
                        {
                            checkInProcessing.CellCount = scaleConfiguration.TotalCells;
                            checkInProcessing.Alias = scaleConfiguration.aliasCodes.AliasString;
                            checkInProcessing.SerialNumber = scaleConfiguration.Device.SerialNumber;
                        }

                        // Device, scales and load cells are each registered in their own try
                        // block, so one failed call is traced and the rest still run.
                        if (registerAtStart)
                        {
                            //Register Device
                            try
                            {
                                MimelixSoap.Register_Device(scaleConfiguration.Device.SerialNumber, scaleConfiguration.Device.PublicIP, scaleConfiguration.Device.PrivateIP, scaleConfiguration.aliasCodes.AliasString, scaleConfiguration.loadCells.Count);
                            }
                            catch (Exception ex)
                            {
                                Trace.WriteLine("Error Registering Device:  " + ex.Message);
                            }

                            //Register Scales
                            foreach (Scales scale in scaleConfiguration.scales)
                            {
                                try
                                {
                                    MimelixSoap.Register_Scale(scale.Device.SerialNumber, scale.Alias, scale.SerialNumber, scale.CellCount, scale.Measurement, scale.MaxLoad);
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine("Error Registering Scale:  " + ex.Message);
                                }
                            }

                            //Register Load Cells
                            foreach (LoadCells lc in scaleConfiguration.loadCells)
                            {
                                try
                                {
                                    MimelixSoap.Register_LoadCell(lc.Scale.Device.SerialNumber, lc.Scale.Alias, lc.AddressNum, lc.Firmware, lc.SerialNumber, lc.CornerAdjustment);
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine("Error Registering Load Cells:  " + ex.Message);
                                }
                            }


                            // Besides uploading, this rebuilds scaleConfiguration.scaleDiag, which
                            // GetScaleDiag needs to list the scales.
                            SaveDiagnostics(true);
                        }
                        
                        //Get current Configuration
                        GetConfiguration();

                        // GetConfiguration runs just before this and needs
                        // scaleConfiguration.Identity, so it has to come after the configuration
                        // has been gathered.
                        Trace.WriteLine("Initializing Complete");
                        
                        
                    }
                    
                }
            }
            catch (Exception ex)
            {
                this.HandleException(ex, "Initializing Scale Data");
            }
            // Armed on every call, including after a failed initialization; from then on the
            // weight callback keeps re-arming itself.
            tmrMonitorWeight.Change(1000, 1000);
        }


        /// <summary>
        /// Rebuilds the scaleDiag snapshot when saveScaleConfig is true, uploads one diagnostic per
        /// scale plus an error record for each error flag, then uploads diagnostics for each load
        /// cell. Every upload is caught on its own.
        /// </summary>
        private void SaveDiagnostics(bool saveScaleConfig)
        {
            //Write Scale and Load Cell Diagnostics
            if (scaleConfiguration.scaleDiag != null) scaleConfiguration.scaleDiag.Clear();
            else scaleConfiguration.scaleDiag = new List<ScaleDiag>();

            List<ScaleDiagnostics> scaleDiags = _Diagnostics.GetScaleDiagnostics(scaleConfiguration.scales);
            foreach (ScaleDiagnostics scDiag in scaleDiags)
            {
                if (saveScaleConfig)
                {
                    // Each snapshot entry gets a fresh RequesterId; GetScaleDiag later copies only
                    // the static fields from these entries.
                    scaleConfiguration.scaleDiag.Add(new ScaleDiag
                    {
                        Alias = scDiag.Scale.Alias,
                        CellV = scDiag.CellV,
                        CurrentWeight = scDiag.CurrentWeight,
                        DipSwitch = scDiag.DipSwitch,
                        isCenterZero = scDiag.isCenterZero,
                        isConfigError = scDiag.isConfigError,
                        isScaleError = scDiag.isScaleError,
                        isStandStill = scDiag.isStandStill,
                        isWeightLocked = scDiag.isWeightLocked,
                        MaxVoltage = scDiag.MaxVoltage,
                        PowerSupply = scDiag.PowerSupply,
                        ReadingDate = scDiag.ReadingDate,
                        RequesterId = Guid.NewGuid(),
                        ScaleId = scDiag.Scale.SerialNumber,
                        SerialNumber = scDiag.Scale.SerialNumber,
                        Temperature = scDiag.Temperature
                    });
                }

                try
                {
                    MimelixSoap.Write_ScaleDiagnostic(scDiag.Scale.SerialNumber, scDiag.Temperature, scDiag.DipSwitch, scDiag.PowerSupply, scDiag.MaxVoltage, scDiag.CellV, scDiag.isScaleError, scDiag.isConfigError, scDiag.isStandStill, scDiag.isCenterZero, scDiag.isWeightLocked, scDiag.ReadingDate);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine ("Error Writing Scale Diag: " + ex.Message);
                }

                if (scDiag.isScaleError)
                {
                    try
                    {
                        // Scale errors and configuration errors are both written with code 1 and
                        // are told apart only by their message text.
                        MimelixSoap.Write_ScaleError(scDiag.Scale.SerialNumber, 1, "General Scale Error", DateTime.UtcNow);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Error Writing ScaleError: " + ex.Message);
                    }
                }

                if (scDiag.isConfigError)
                {
                    try
                    {
                        MimelixSoap.Write_ScaleError(scDiag.Scale.SerialNumber, 1, "Scale Configuration Error", DateTime.UtcNow);
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Error Writing Config Error: " + ex.Message);
                    }
                }
            }

            List<LoadCellDiagnostics> lcDiags = _Diagnostics.GetLoadCellDiagnostics(scaleConfiguration.loadCells);
            

            foreach (LoadCellDiagnostics lcDiag in lcDiags)
            {
                try
                {
                    MimelixSoap.Write_LoadCellDiagnostic(lcDiag.LoadCell.SerialNumber, lcDiag.PowerSupply, lcDiag.InternalVoltage, lcDiag.CellTemperature, lcDiag.isHealthy, lcDiag.isScaleError, lcDiag.ReadingDate);
                    // Shares the try block with the diagnostic write, so an unhealthy cell gets
                    // its error record only if that write succeeded.
                    if (!lcDiag.isHealthy) MimelixSoap.Write_LoadCellError(lcDiag.LoadCell.SerialNumber, 1, "General Load Cell Error", DateTime.UtcNow);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine ("Error Writing Load Cell Diagnostic: " + ex.Message);
                }
            }
        }
        /// <summary>
        /// Open listening port and wait for connections from cloud services.
        /// Response for a pairing request be initiated in a certain amount of time, otherwise will timeout. 
        /// </summary>
        /// <param name="Port">port to respond to requests on</param>
        public void Listen(int Port)
        {
            Trace.WriteLine ("Mimelix v2023.07.25 Initializing");
            ListenPort = Port;
            // The relay reaches the device on this port; NetClient_Disconnected listens on the
            // same port again after each session.
            NetClient.Listen(ListenPort);
        }

        private void NetClient_SendMessage(string Message)
        {
            // The message is traced only after Send returns, so an exception thrown by Send skips
            // the trace.
            NetClient.Send(Message);
           Trace.WriteLine ("NetClient_SendMessage: " + Message);
        }

        void NetClient_StateChanged(object sender, Net.NetSockStateChangedEventArgs e)
        {
            Trace.WriteLine (string.Format("NetClient.StateChanged -> {0}", e.NewState.ToString()));
            // If the socket closes while a session is open, a synthetic TerminateRequest stops the
            // repeaters and sends a TerminateResponse; NetClient_MessageSent then completes the
            // disconnect.
            if (e.NewState == SocketState.Closed)
            {
                
                if (isConnected) ProcessMessage("TerminateRequest");
            }
                
                
        }

        void NetClient_ErrorReceived(object sender, Net.NetSockErrorReceivedEventArgs e)
        {
            Trace.WriteLine (string.Format("NetClient.Error Received -> {0} {1}", e.Function, e.Exception.Message));
            // Socket errors are traced and then reported to the service through WriteProcessLog.
            this.HandleException(e.Exception, "NetClient.Error - Function " + e.Function);
        }

        /// <summary>
        /// Also called directly by ProcessMessage for a plain Disconnected message. It marks the
        /// device offline, cancels any UMF repeater, listens again and restarts check-ins.
        /// </summary>
        void NetClient_Disconnected(object sender, Net.NetSocketDisconnectedEventArgs e)
        {
            isConnected = false;
            try
            {
                MimelixSoap.SetUserOffline(scaleConfiguration.Device.SerialNumber);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error Setting User Offline: " + ex.Message);
            }
            
            if (isUMFRepeat)
            {
                Trace.WriteLine ("Cancelling Repeater");
                // The UMFREPEATOFF command only stops tmrRepeat; the new GUID and the zero
                // interval are not used on that path.
                SetRepeater("UMFREPEATOFF", Guid.NewGuid().ToString(), "0");
                isUMFRepeat = false;
            }
            Trace.WriteLine ("NetClient.Disconnected. Listening for new connections");
            // Check-ins restart because NetClient_Connected stopped tmrCheck. They use the last
            // service interval, or 30 seconds when no reply is stored.
            NetClient.Listen(ListenPort);
            if (lastCheckInResponse != null) Reset_CheckInTimer(lastCheckInResponse.CheckInterval);
            else Reset_CheckInTimer(30);
        }

        void NetClient_DataArrived(object sender, Net.NetSockDataArrivalEventArgs e)
        {
            Trace.WriteLine (string.Format("NetClient.DataArrived -> {0}", e.ASCII_Text));
            // ACK replies to our own sends carry no command and are dropped before parsing.
            if (e.ASCII_Text == "ACK")
            {
                return;
            }
            else ProcessMessage(e.ASCII_Text);
        }

        void NetClient_ConnectionRequested(object sender, Net.NetSockConnectionRequestEventArgs e)
        {
            Trace.WriteLine (string.Format("NetClient.Connection Requested -> {0}", e.Client.RemoteEndPoint.ToString()));
        }

        /// <summary>
        /// Stops check-ins while the session lasts, closes out the pending request with the
        /// service, then runs the handshake for the request type. Type 2 echoes the request back
        /// and type 3 sends WhoAmI.
        /// </summary>
        void NetClient_Connected(object sender, Net.NetSocketConnectedEventArgs e)
        {
            isConnected = true;
            Trace.WriteLine (string.Format("NetClient.Connected -> {0}", e.SourceIP.ToString()));
            tmrCheck.Change(-1, -1);
            try
            {
                MimelixSoap.CompleteConnectionRequest(lastConnectionRequest.Id, lastConnectionRequest.ReceivedDTTM, DateTime.UtcNow, "Connection Successful");
                MimelixSoap.SetUserOnline(scaleConfiguration.Device.SerialNumber);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error calling SetUserOnline and Complete Connection: " + ex.Message);
            }
            // The two type checks are independent; any other type only stops check-ins and reports
            // the connection.
            if (lastConnectionRequest.ConnectionTypeId == 2)
            {
                lastConnectionRequest.ConnectDTTM = System.DateTime.Now;
                string SendMessage = Serializer.SerializeClass<ConnectionRequest>(lastConnectionRequest);
                NetClient.Send(SendMessage);
            }
            if (lastConnectionRequest.ConnectionTypeId == 3)
            {
                Trace.WriteLine ("Sending Who Am I");
                try
                {

                    // PrivateIP falls back to an empty string so that a null value still
                    // serializes.
                    WhoAmI whoAmI = new WhoAmI { extendedData = scaleConfiguration.Device.SerialNumber, MyIP = scaleConfiguration.Device.PrivateIP ?? string.Empty, MyType = IAmType.Securion_Mimelix };
                    string sendMesage = Serializer.SerializeClass<WhoAmI>(whoAmI);
                    Trace.WriteLine (sendMesage);
                    int BytesSent = NetClient.Send(sendMesage);
                }
                catch (Exception ex)
                {
                    Trace.WriteLine ("Error sending Who Am I -> " + ex.Message);
                }
            }
        }

        void NetClient_MessageSent(object sender, MessageSentEventArgs e)
        {
            // Disconnecting only once the TerminateResponse has actually been sent lets the peer
            // receive the reply before the socket closes.
            if (e.Message.Contains("TerminateResponse"))
            {
                NetClient.Disconnect("Client Requested");
                
            }
        }

        /// <summary>
        /// Routes in a fixed order: the exact text Disconnected, then cloud messages matched by
        /// substring, then exact plugin keywords, then a pipe-delimited command. Because Contains
        /// is used, any message that includes a cloud keyword anywhere is handled as that cloud
        /// message.
        /// </summary>
        private void ProcessMessage(string Message)
        {
            try
            {
                // Resetting this makes the first UMF reply to this message bypass the checksum
                // comparison in isNewResponse.
                isFirstResponse = true;
                #region Cloud Request
                if (Message == "Disconnected")
                {
                    NetClient_Disconnected(this, new Net.NetSocketDisconnectedEventArgs("Disconnect Received"));
                    return;
                }

                
                if (Message.Contains("PairingResponse"))
                {
                    PairingResponse pairResponse = LanraBex.Shared.Serializer.DeSerializeObejctByString<PairingResponse>(Message);
                    Trace.WriteLine (pairResponse.PairResult);
                    // A failed pairing only traces the result and leaves currentPairingStatus
                    // unchanged.
                    if (pairResponse.isPaired)
                    {
                        currentPairingStatus.isPaired = true;
                        lastConnectionRequest.ConnectDTTM = System.DateTime.Now;
                        try
                        {
                            MimelixSoap.SetDeviceStatus(true, scaleConfiguration.Device.SerialNumber, lastConnectionRequest.RequesterId, "Connection Made Successfully");
                        }
                        catch (Exception ex)
                        {
                            Trace.WriteLine("Error setting Device Status: " + ex.Message);
                        }
                    }
                    return;
                }

                
                if (Message.Contains("PairingDisconnect"))
                {
                    PairingDisconnect pairDis = LanraBex.Shared.Serializer.DeSerializeObejctByString<PairingDisconnect>(Message);
                    Trace.WriteLine ("Pairing Disconnect Received Reason: " + pairDis.Reason);
                    currentPairingStatus.isPaired = false;
                    NetClient.Disconnect(pairDis.Reason);
                    // The state is forced to Closed after Disconnect, and Execute_CheckIn then no
                    // longer returns early because of a connected socket.
                    NetClient.CurrentSocketState = SocketState.Closed;
                    return;
                }

                
                if (Message.Contains("TerminateRequest"))
                {
                    // Repeaters are stopped before replying, so nothing more is streamed once the
                    // TerminateResponse is out; MessageSent then drops the socket.
                    TerminateRepeaters();
                    TerminateResponse termResponse = new TerminateResponse
                    {
                        Identifier = scaleConfiguration.Device.SerialNumber,
                        isTerminated = true,
                        Reason = "Termination Requested"
                    };

                    NetClient.Send(LanraBex.Shared.Serializer.SerializeClass<TerminateResponse>(termResponse));
                    return;
                }
                #endregion

                #region Plugin Request
                // Only plugin traffic reaches this point, so cloud control messages do not keep
                // the idle timeout in the health check from running out.
                LastCommandReceived = System.DateTime.Now;

                //Non Umf Processing
                if (Message.Contains ("SENDINITDATA"))
                {
                    // Sends the whole cached configuration, which is still the empty default if
                    // Initialize has not run yet.
                    string scaleConfiguration_string = LanraBex.Shared.Serializer.SerializeClass<ScaleConfiguration>(scaleConfiguration);
                    NetClient.Send(scaleConfiguration_string);
                    return;
                }
                if (Message == "LOADCELLDIAG")
                {
                    // Initialize runs first so a configuration exists, and ForceRefresh set to
                    // true makes every cell be read from the controller rather than from LastLCD.
                    Initialize();
                    NetClient.Send(GetCellDiag(Guid.NewGuid(), false, true));
                    return;
                }
                if (Message == "LOADCELLDIAGREPEAT")
                {
                    // Streams a load cell diagnostic every second through
                    // tmrLoadCellRepeat_Elapsed until LOADCELLDIAGREPEATOFF or a terminate
                    // arrives.
                    tmrLoadCellRepeat.Change(1000, 1000);
                    isLoadCellStreaming = true;
                    return;
                }
                if (Message == "LOADCELLDIAGREPEATOFF")
                {
                    isLoadCellStreaming = false;
                    tmrLoadCellRepeat.Change(-1, -1);
                    return;
                }

                if (Message == "SCALEDIAG")
                {
                    // GetScaleDiag lists scales from scaleDiag, which Initialize fills only on its
                    // first run through SaveDiagnostics(true).
                    Initialize();
                    NetClient.Send(GetScaleDiag(Guid.NewGuid(), false));
                    return;
                }
                #endregion

                // Expects at least three fields: command, syntax and identity. For example,
                // UMF|<cmd>|tag7 runs <cmd> and tags the reply tag7. With fewer fields the index
                // throws, and the catch below only traces it.
                string[] MessageData = Message.Split('|');

                MessageData md = new MessageData();
                md.ZENDALIACommand = MessageData[0];
                md.CommandSyntax = MessageData[1];
                md.Identity = MessageData[2];

                switch (md.ZENDALIACommand)
                {
                    case "UMF":
                        SendUMFCommand(md.CommandSyntax, md.Identity);
                        break;
                    case "ECHO":
                        SendZENDALIAResponse(md.CommandSyntax, md.Identity);
                        break;
                    case "UMFON":
                        InitializeUMF();
                        SendZENDALIAResponse("UMF Initialized", md.Identity);
                        break;
                    case "UMFOFF":
                        DisconnectUMF();
                        SendZENDALIAResponse("UMF Disconnected", md.Identity);
                        break;
                    case "RESTARTPLUGIN":
                        
                        DisconnectUMF();
                        SendZENDALIAResponse("Restart Request Processing", md.Identity);
                        // The event is raised on the thread that handled the message, after the
                        // reply has been sent.
                        if (CloseRequested != null) CloseRequested(this, EventArgs.Empty);
                        break;
                    case "DISCONNECT":
                        DisconnectUMF();
                        SendZENDALIAResponse("Socket Disconnection Processing", md.Identity);
                        string disReason = md.CommandSyntax;
                        // The command syntax field is passed on as the reason for the disconnect.
                        NetClient.Disconnect (disReason);

                        break;
                    case "UMFREPEATOFF":
                        TerminateRepeaters();
                        SendZENDALIAResponse("UMF Repeater Disabled", md.Identity);
                        break;
                    default:
                        // The interval is appended to the keyword. For example,
                        // UMFREPEAT2000|<cmd>|tag sets the interval to "2000", so <cmd> is resent
                        // every 2000 ms. Any other unknown keyword is ignored.
                        if (md.ZENDALIACommand.StartsWith("UMFREPEAT"))
                        {
                            string command = md.ZENDALIACommand.Replace("UMFREPEAT", "");
                            SetRepeater(md.CommandSyntax, md.Identity, command);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine ("Exception Processing Message. " + ex.Message);
            }
        }

        private void TerminateRepeaters()
        {
            isLoadCellStreaming = false;
            // isUMFRepeat is left unchanged here; DisconnectUMF and NetClient_Disconnected clear
            // it.
            if (tmrLoadCellRepeat != null) tmrLoadCellRepeat.Change(-1, -1);
            if (tmrRepeat != null) tmrRepeat.Change(-1, -1);
        }

        private void InitializeUMF()
        {
            // Once initialized it does nothing, until DisconnectUMF clears the flag.
            if (isUMFInit) return;
            Trace.WriteLine ("Initalizing UMF Socket");
            try
            {
                IPAddress ipAddress = IPAddress.Parse("127.0.0.1");
                int port = 5001;
                string key = ipAddress.ToString() + ":" + port.ToString();

                long timeout = 5000;

                ConnectionObj UMFSocket;
                //Initialize Connection
                if (!ConnectionMng.Instance.connections.ContainsKey(key))
                {
                    UMFSocket = new ConnectionObj(ipAddress, port, key, timeout);
                    ConnectionMng.Instance.connections.Add(key, UMFSocket);
                }
                ConnectionObj connObj = ConnectionMng.Instance.connections[key];
                if (connObj.isConnected())
                    return;
                connObj.Connect();
                // SendUMFCommand sends through ConnectionMng.Instance.Current, so that must point
                // at this connection before any command is sent.
                ConnectionMng.Instance.Current = connObj;
                isUMFInit = true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine ("Exception Occured Initializing UMF Socket. Details: " + ex.Message);
                // On failure the flag stays false, and the next SendUMFCommand tries again.
                isUMFInit = false;
            }
            
        }

        private void DisconnectUMF()
        {
            try
            {
                // Current is only touched when isUMFInit is true, so a connection that was never
                // initialized is not dereferenced here.
                if (isUMFInit) ConnectionMng.Instance.Current.Disconnect();
                if (tmrRepeat != null) tmrRepeat.Change(-1, -1);
                isUMFRepeat = false;
                isUMFInit = false;
            }
            catch (Exception ex)
            {
                Trace.WriteLine ("Exception Occured DisconnectUMF Socket. Details: " + ex.Message);
            }
        }

        /// <summary>
        /// Starts a timer that resends command to the controller every interval milliseconds, using
        /// identifier as the reply tag. The command UMFREPEATOFF stops the timer instead.
        /// </summary>
        public void SetRepeater(string command , string identifier, string interval)
        {
            if (command == "UMFREPEATOFF")
            {
                if (tmrRepeat != null) tmrRepeat.Change(-1, -1);
            }
            else
            {
                try
                {
                    isUMFRepeat = true;

                    
                    // A non-numeric or oversized interval makes Convert throw; the catch only
                    // traces it, but isUMFRepeat has already been set to true.
                    int sleepSpan = Convert.ToInt32(interval);
                    tmrRepeat = new System.Threading.Timer(new System.Threading.TimerCallback(repeater_Elapsed), new MessageData { ZENDALIACommand = "UMFREPEAT", Identity = identifier , CommandSyntax = command }, sleepSpan, sleepSpan);
                }
                catch (Exception)
                {
                    Trace.WriteLine ("SetRepeater Exception - Unable to cast interval string to integer");
                }

            }
        }

        /// <summary>
        /// Connects on demand, sends the command, and forwards the reply unless it repeats the
        /// previous checksum. Exceptions from the send propagate to ProcessMessage or
        /// repeater_Elapsed.
        /// </summary>
        public void SendUMFCommand(string command, string identifier)
        {
            if (!isUMFInit) InitializeUMF();
            Trace.WriteLine ("UMF Request -> " + command);
            string umfResponse = ConnectionMng.Instance.Current.sendCommand(command);
            Trace.WriteLine ("UMF Response -> " + umfResponse);
            if (isNewResponse(umfResponse))
            {
                SendZENDALIAResponse(umfResponse, identifier);
            }
            else
            {
                Trace.WriteLine ("UMF Response Not Sent - Check Sum Same");
            }
        }

        /// <summary>
        /// The first reply after each incoming message is always new. After that, a reply without a
        /// checksum tag is always forwarded, and one whose checksum tail matches LastCheckSum is
        /// dropped. So repeater polls of an unchanged scale send nothing.
        /// </summary>
        private bool isNewResponse(string umfResponse)
        {
            if (isFirstResponse)
            {
                isFirstResponse = false;
                return true;
            }
            else
            {
                int cs = umfResponse.IndexOf("<Checksum Value=");
                if (cs == -1) return true;
                else
                {
                    // Compares everything from the checksum tag to the end of the reply, not just
                    // the value, so any change after the tag counts as new.
                    string newHash = umfResponse.Substring(cs, umfResponse.Length - cs);
                    if (newHash == LastCheckSum)
                    {
                        LastCheckSum = newHash;
                        return false;
                    }
                    else
                    {
                        LastCheckSum = newHash;
                        return true;
                    }

                }
            }
        }

        public void SendZENDALIAResponse(string text, string identifier)
        {
            // Newlines are stripped so the whole reply goes out as one line; identifier and text
            // are inserted as they are.
            string response = "<ZENDALIA><TagID Value=\"" + identifier + "\" /><UMFResponse>" + (text.Replace(Environment.NewLine, "")) + "</UMFResponse></ZENDALIA>";
            Trace.WriteLine(response);
            NetClient_SendMessage(response);
        }


        /// <summary>
        /// Runs on a thread pool thread for each tick of the repeater.
        /// </summary>
        private void repeater_Elapsed(object state)
        {
            MessageData md = state as MessageData;
            try
            {
                SendUMFCommand(md.CommandSyntax, md.Identity);
            }
            catch (Exception ex)
            {
                Trace.WriteLine("Error processing repeat command, terminating repeater.  Details: " + ex.Message);
                // Stops repeating by feeding UMFREPEATOFF through the normal dispatcher with an
                // empty syntax and a fixed identity, so the peer also gets the "UMF Repeater
                // Disabled" reply.
                ProcessMessage("UMFREPEATOFF||af4d3039-08ec-4b4e-8c53-377b73e670ca");
            }
        }

        #region Threads

        
        

        private void tmrMonitorWeight_Elapsed(object state)
        {
            // The timer is disabled during the poll and re-armed afterwards, so a slow poll never
            // overlaps the next one.
            tmrMonitorWeight.Change(-1, -1);
            if (isUMFUp)
            {
                // With defaults, it polls every 1000 ms while a load is present and every 5000 ms
                // when idle or while UMF is down.
                if (GetWeighmentReadings()) tmrMonitorWeight.Change(CHECKWEIGHTSPANACTIVE, CHECKWEIGHTSPANACTIVE);
                else tmrMonitorWeight.Change(CHECKWEIGHTSPANIDLE, CHECKWEIGHTSPANIDLE);
            }
            else
            {
                tmrMonitorWeight.Change(CHECKWEIGHTSPANIDLE, CHECKWEIGHTSPANIDLE);
            }
        }

        //Return True if Scale Active
        private bool GetWeighmentReadings()
        {
            
            //Keep track of weighments
            try
            {
                // A single scale is read through alias A and several scales through alias S.
                string Alias = "A";
                if (scaleConfiguration.scales.Count > 1) Alias = "S";

                // A failed read returns -1, which is below MINWEIGHT, so an error closes any open
                // session.
                double ScaleWeight = GetScaleWeight(UMFCommand.GetScaleWeight, Alias);
                //Create new Session Id if there is a reading
                
                //If Current Scale reading is above Minimum Start collecting Weighment Records
                if (ScaleWeight > MINWEIGHT)
                {
                    //Determine if reading warrants a save
                    if (isReadingNeeded(ScaleWeight))
                    {
                        // Example with defaults MINWEIGHT 50 and WEIGHTSTEPAMNT 50: 120 is
                        // recorded as a new peak, 140 as a new peak, 130 is skipped (step 10), 80
                        // is recorded (step 60 from 140). The method still returns true while the
                        // weight stays above MINWEIGHT.
                        LastReading = ScaleWeight;
                        if (CurrentSession == null) CurrentSession = Guid.NewGuid();
                        DateTime readTime = DateTime.UtcNow;
                        foreach (Scales sc in scaleConfiguration.scales)
                        {
                            string sw = GetCellWeightReading(sc.Alias);
                            if (weighmentData == null) weighmentData = new List<WeighmentData>();
                            // One row per scale for each recorded reading; every row shares
                            // readTime and the session GroupId.
                            weighmentData.Add(new WeighmentData { GroupId = CurrentSession.Value.ToString(), ScaleSN = sc.SerialNumber, Reading = sw, ReadingDate = readTime });

                            Logger.WriteTrace(string.Format("Session {0} - Scale {1} -> {2}", CurrentSession.Value, sc.Alias, sw));
                            // Checked after each row, so with FLUSHCOUNT 20 the upload runs as
                            // soon as a 21st row is buffered, even partway through the scales.
                            if (weighmentData.Count > FLUSHCOUNT)
                                FlushReadings();
                        }
                    }
                    return true;
                }
                else
                {
                    // The load has left the scale: remaining rows are uploaded and the session
                    // state is cleared, so the next load above MINWEIGHT starts a new GroupId.
                    if (weighmentData != null) FlushReadings();
                    CurrentSession = null;
                    LastReading = 0;
                    weighmentData = null;
                    HighestReading = 0;

                    #region SaveScaleDiags Based on Timer Interval
                    try
                    {
                        TimeSpan span = System.DateTime.Now.Subtract(LastHealthCheck);
                        // Diagnostics and a settings refresh run only while idle, at most once
                        // every DIAGINTERVAL minutes (30 by default).
                        if (span.TotalMinutes >= this.DIAGINTERVAL)
                        {
                            SaveDiagnostics(true);
                            LastHealthCheck = System.DateTime.Now;
                            GetConfiguration();
                        }
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine("Exception with Diagnostic Capture -> " + ex.Message);
                        // The timestamp moves forward on failure too, so a failing upload is
                        // retried after another interval rather than on every idle poll.
                        LastHealthCheck = System.DateTime.Now;
                    }
                    #endregion
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any failure counts as idle, so the caller falls back to the slower polling
                // interval.
                Logger.StoreError(ex, "GetWeighmentReadings", scaleConfiguration.Identity);
                return false;
            }
        }

        //Flush any records in the stack
        private void FlushReadings()
        {
            if (weighmentData == null) return;
            // Nothing is sent for a null or empty buffer.
            if (weighmentData.Count == 0) return;
            try
            {
                string json = Serializer.SerializeClass<List<WeighmentData>>(weighmentData);
                MimelixSoap.Write_ScaleWeighmentMulti(json);
            }
            catch (Exception ex)
            {
                // On failure the rows stay buffered for the next flush, since Clear is skipped.
                Logger.StoreError(ex, "FlushReadings", "");
                return;
            }
            weighmentData.Clear();
        }
        //Determines if a value is high or below a certain amount Returns reading change
        private bool isReadingNeeded(double CurrentWeight)
        {
            //Record if highest
            if (HighestReading < CurrentWeight)
            {
                // A new peak is always recorded and becomes the bar for later peaks.
                HighestReading = CurrentWeight;
                return true;
            }
            //Record if enough change or expected amount of change
            if (Math.Abs(LastReading - CurrentWeight) >= WEIGHTSTEPAMNT)
                return true;

            return false;
        }

        private void tmrConnection_Elapsed(object state)
        {
            // This is a one-shot timer: it is disabled at once, and Execute_CheckIn re-arms it for
            // the next request.
            tmrConnect.Change(-1, -1);
            
            try
            {
                // The state is the request object the timer was created with; types 2 and 3 both
                // connect to the relay server from the last check-in on the shared relay port.
                ConnectionRequest cr = state as ConnectionRequest;

                if (cr.ConnectionTypeId == 2)
                    NetClient.Connect(lastCheckInResponse.RelayServer, LanraBexConfiguration.LANRABEX_RELAY_PORT);
                else if (cr.ConnectionTypeId == 3)
                    NetClient.Connect(lastCheckInResponse.RelayServer, LanraBexConfiguration.LANRABEX_RELAY_PORT);
                
            }
            catch (Exception ex)
            {
                HandleException(ex, "Connection Timer Elapsed");
            }
        }

        private void tmrLoadCellRepeat_Elapsed(object state)
        {
            // Runs one send at a time: the timer is disabled first and re-armed only while
            // streaming is still on, so a stop between ticks takes effect.
            tmrLoadCellRepeat.Change(-1, -1);
            if (!isLoadCellStreaming) return;
            NetClient.Send (GetCellDiag(Guid.NewGuid(), false, false));
            tmrLoadCellRepeat.Change(1000, 1000);
        }

        /// <summary>
        /// Runs every 60 s and only acts while a session is open. A dead socket is dropped
        /// directly; otherwise the session ends through TerminateRequest when the service no longer
        /// lists the requester, or when no plugin command has come in for DISCONNECTTIME minutes.
        /// </summary>
        private void tmrHealthCheck_Elapsed(object state)
        {
            if (isConnected)
            {
                bool isSocketHealthy = NetClient.isConnected(null);
                if (!isSocketHealthy)
                {
                    NetClient.Disconnect("Socket Down");
                }
                else
                {
                    bool isEnabled = MimelixSoap.isRequesterOnline(scaleConfiguration.Identity);
                    if (!isEnabled)
                    {
                        this.ProcessMessage("TerminateRequest");
                    }
                    else
                    {
                        TimeSpan span = System.DateTime.Now.Subtract(LastCommandReceived);
                        if (span.TotalMinutes >= DISCONNECTTIME)
                        {
                            this.ProcessMessage("TerminateRequest");
                        }
                    }
                }
            }
        }

        private void tmrCheckIn_Elapsed(object state)
        {
            // Disabled first so a slow check-in cannot overlap; each path below re-arms the timer,
            // either directly or through Execute_CheckIn.
            tmrCheck.Change(-1, -1);
            try
            {
                if (isUMFUp) Execute_CheckIn();
                else
                {
                    //Try to enable UMF
                    if (_Diagnostics.isUMFEnabled())
                        Execute_CheckIn();
                    else Reset_CheckInTimer(120);
                }

            }
            catch (Exception ex)
            {
                Trace.WriteLine("Exception with CheckIn -> " + ex.Message);
                Reset_CheckInTimer(120);
            }
            
        }
        
        #endregion

        //Build a class containing Scale Diag Data
        private string GetScaleDiag(Guid RequesterId ,bool WriteToDB)
        {
            // Static fields come from the scaleDiag snapshot, while weight and the five test flags
            // are queried live, which makes six controller round trips per scale.
            List<ScaleDiag> scaleDiag = new List<ScaleDiag>();
            foreach (ScaleDiag item in scaleConfiguration.scaleDiag)
            {
                scaleDiag.Add(new ScaleDiag { 
                    Alias = item.Alias,
                    SerialNumber = item.SerialNumber,
                    Temperature = item.Temperature,
                    DipSwitch = item.DipSwitch, 
                    PowerSupply = item.PowerSupply, 
                    MaxVoltage = item.MaxVoltage, 
                    CellV = item.CellV, 
                    CurrentWeight = GetScaleWeight (UMFCommand.GetScaleWeight, item.Alias), 
                    ReadingDate = DateTime.UtcNow, 
                    RequesterId = RequesterId, 
                    isScaleError = GetTestResult (UMFCommand.GetTestErrorState, item.Alias), 
                    isCenterZero = GetTestResult (UMFCommand.GetTestCentreZero, item.Alias), 
                    isConfigError = GetTestResult (UMFCommand.GetTestConfigurationError, item.Alias), 
                    isStandStill = GetTestResult (UMFCommand.GetTestStandstill, item.Alias), 
                    isWeightLocked = GetTestResult (UMFCommand.GetTestWeightLocked, item.Alias), 
                    ScaleId = scaleConfiguration.scales.Find(x => x.Alias.Equals(item.Alias)).SerialNumber });
            }

            return Serializer.SerializeClass<List<ScaleDiag>>(scaleDiag);
        }

        //Build a Class containing Cell Diag Data
        private string GetCellDiag(Guid RequesterId, bool WriteToDB, bool ForceRefresh)
        {
            // For each scale it reads the cell weights and the error flag, then builds one entry
            // per cell. Static diagnostics come from LastLCD when nothing is wrong, and are read
            // fresh from the controller otherwise.
            bool readSuccess = true;
            bool scaleError = false;
            // Counts calls since the last scale error. The error call sets 1, the next call makes
            // it 2, and the one after makes it 3, which forces a full refresh and resets it to 0
            // if no error is seen.
            if (loopSinceError > 0) loopSinceError++;
            List<LoadCellDiag> cellDiag = new List<LoadCellDiag>();
            //Cell Diagnostics are limited to Scale Alias's (Scales not load cells)
            foreach (Scales item in scaleConfiguration.scales)
            {
                
                Dictionary<double, double> cellWeights = GetCellWeight(item.Alias);
                bool scaleErrorCheck = GetTestResult(UMFCommand.GetTestErrorState, item.Alias);
                if (scaleErrorCheck)
                {
                    loopSinceError = 1; 
                    scaleError = true;
                }
                for (int cell = 0; cell < item.CellCount; cell++)
                {
                    LoadCellDiag lcd = new LoadCellDiag();
                    lcd.Alias = item.Alias;
                    lcd.RequestId = RequesterId;
                    lcd.ScaleId = item.SerialNumber;
                    lcd.AddressNumber = cell + 1;
                    lcd.isScaleError = scaleErrorCheck;

                    
                    // A cell missing from the weight reply keeps the default CellWeight.
                    if (cellWeights.ContainsKey(cell + 1)) lcd.CellWeight = cellWeights[cell + 1];

                    if (!scaleErrorCheck && loopSinceError >= 3) 
                    { 
                        ForceRefresh = true; 
                        loopSinceError = 0; 
                    }
                    if (!scaleErrorCheck && LastLCD.Count > 0 && !ForceRefresh && !isLoadCellErrorPresent)
                    {
                        lcd.isHealthy = true;
                        // LastLCD is indexed by position in the list, so the cached values line up
                        // only if scales and cell counts come in the same order as on the previous
                        // call.
                        lcd.Firmware = LastLCD[cellDiag.Count].Firmware;
                        lcd.SerialNumber = LastLCD[cellDiag.Count].SerialNumber;
                        lcd.CornerAdjustment = LastLCD[cellDiag.Count].CornerAdjustment;
                        lcd.PowerSupply = LastLCD[cellDiag.Count].PowerSupply;
                        lcd.InternalVoltage = LastLCD[cellDiag.Count].InternalVoltage;
                        lcd.CellTemperature = LastLCD[cellDiag.Count].CellTemperature;
                    }
                    else
                    {
                        // One controller query per cell, addressed by scale alias and a 1-based
                        // cell number.
                        ResultOperation result = GetUMFResult(CommandManager.GetUMFCommandSyntax(LanraBex.Shared.Commands.UMFCommand.GetLoadCellDiag, item.Alias, cell + 1, "").UMFSyntax);
                        try
                        {
                            isLoadCellErrorPresent = false;
                            CellDiagnostic cellDiagTemp = ResultReader.ReadCellDiag(result);
                            // An AddressNumber of 0 or less means the cell did not answer. The
                            // cell is marked unhealthy, the next call is forced to re-read, and
                            // readSuccess stays false so the error state is not reset.
                            if (cellDiagTemp.AddressNumber > 0)
                            {
                                lcd.AddressNumber = cellDiagTemp.AddressNumber;
                                lcd.isHealthy = true;
                            }
                            else
                            {
                                lcd.AddressNumber = cell + 1;
                                lcd.isHealthy = false;
                                isLoadCellErrorPresent = true;
                                readSuccess = false;
                            }
                            lcd.Firmware = cellDiagTemp.Firmware;
                            lcd.SerialNumber = cellDiagTemp.SerialNumber;
                            lcd.CornerAdjustment = cellDiagTemp.CornerAdjustment;
                            lcd.PowerSupply = cellDiagTemp.PowerSupply;
                            lcd.InternalVoltage = cellDiagTemp.InternalVoltage;
                            lcd.CellTemperature = cellDiagTemp.CellTemperature;
                        }
                        catch (Exception ex)
                        {
                            // A parse exception marks only this cell unhealthy and leaves
                            // readSuccess unchanged.
                            lcd.isHealthy = false;
                            lcd.ErrorMessage = ex.Message;
                        }
                    }

                    

                    lcd.ReadingDate = DateTime.UtcNow;

                    cellDiag.Add(lcd);

                }
            }

            // The new list becomes the cache for the next non-forced call.
            LastLCD = cellDiag;
            // After a scale error, SetLegalInstrument is sent to clear it, but only if no cell
            // reported a zero address during this pass.
            if (scaleError && readSuccess) ResetScaleErrorState();

            return Serializer.SerializeClass<List<LoadCellDiag>>(cellDiag);
        }

        private void Execute_CheckIn()
        {
            // While connected, check-in is skipped except for a type 3 connection that is not yet
            // paired.
            if (NetClient.CurrentSocketState == SocketState.Connected)
            {
                if (lastConnectionRequest.ConnectionTypeId == 3)
                {
                    if (currentPairingStatus.isPaired)
                    {
                        return;
                    }
                }
                else return;
                
            }
            lock (checkInProcessing)
            {
                checkInProcessing.isProcessing = true;
                checkInProcessing.ProcessStartDTTM = System.DateTime.Now;
            }
            // The first check-in triggers the controller read, the device registrations and the
            // registry write.
            if (!scaleConfiguration.isInitialized)
            {
                Initialize();

                SetMimelixRegistryData();
            }
            try
            {
                // The IP addresses are captured once and reused; later changes in
                // scaleConfiguration are not picked up.
                if (checkInProcessing.PublicIPaddress == null) checkInProcessing.PublicIPaddress = scaleConfiguration.Device.PublicIP;
                if (checkInProcessing.PrivateIPAddress == null) checkInProcessing.PrivateIPAddress = scaleConfiguration.Device.PrivateIP;
                string request = Serializer.SerializeClass<CheckInRequest>(new CheckInRequest
                {
                    SerialNumber = scaleConfiguration.Device.SerialNumber,
                    PrivateIP = checkInProcessing.PrivateIPAddress,
                    PublicIP = checkInProcessing.PublicIPaddress,
                    Alias = checkInProcessing.Alias,
                    CellCount = checkInProcessing.CellCount,
                    PluginHash = new Guid(this.PluginHash)
                });

                
                string response = "";
                try
                {
                    response = MimelixSoap.DeviceCheckIn(request);
                }
                catch (Exception ex)
                {
                    throw new Exception("Error Getting Response. " + ex.ToString());
                }
                // The service can report failure in the response text, which is turned into an
                // exception so the 120 second back-off applies.
                if (response.Contains("Error:")) throw new Exception("Error Getting Response. " + response);
                
                CheckInResponse cir = new CheckInResponse();
                cir =  Serializer.DeSerializeObejctByString<CheckInResponse>(response);
                lastCheckInResponse = cir;
                Trace.WriteLine(string.Format("Response: {0}, Next CheckIn {1}", cir.SerialNumber, cir.NextCheckIn.ToString()));
                // The server's current UTC time is taken as NextCheckIn minus CheckInterval. For
                // example, NextCheckIn 10:10 with an interval of 600 gives 10:00. If local time
                // differs from that by 5 minutes or more, the system clock is set to match.
                DateTime utcTime = cir.NextCheckIn.AddSeconds(-cir.CheckInterval);
                Trace.WriteLine(string.Format("Current UTC Time {0}, Current Local Time {1}, Current System Time {2}", utcTime, utcTime.ToLocalTime(), DateTime.Now));
                TimeSpan span = System.DateTime.Now.Subtract(utcTime.ToLocalTime());
                if (Math.Abs(span.TotalMinutes) >= 5) _Diagnostics.SetSystemDateTime(utcTime.ToLocalTime());

                //Determine Checkin State, Update Setting, Connection Request, Normal.
                if (cir.isUpdateRequired)
                {
                }
                else if (cir.isConnectionRequested)
                {
                    // Only fetched while no session is open; an active session ignores new
                    // requests.
                    if (!isConnected)
                    {
                        response = MimelixSoap.GetConnectionRequest(cir.DeviceId, cir.SerialNumber);
                        if (response != null)
                        {
                            lastConnectionRequest = Serializer.DeSerializeObejctByString<ConnectionRequest>(response);
                            lastConnectionRequest.ReceivedDTTM = System.DateTime.UtcNow;
                            // Connects 500 ms later on a timer thread, so this check-in finishes
                            // and reschedules first.
                            if (tmrConnect == null)
                            {
                                tmrConnect = new System.Threading.Timer(new System.Threading.TimerCallback(tmrConnection_Elapsed), lastConnectionRequest, 500, -1);
                            }
                            else
                            {
                                tmrConnect.Change(500, -1);
                            }
                        }
                    }
                }
                else if (cir.isRequestPending)
                {
                }
                
               

                // CheckInterval is in seconds; Reset_CheckInTimer converts it to milliseconds.
                Reset_CheckInTimer(cir.CheckInterval);

            }
            catch (Exception ex)
            {
                this.HandleException(ex, "CheckIn Processing");
                Reset_CheckInTimer(120);
            }
            finally
            {
                // The flag is cleared in finally, so it cannot stay set after an exception.
                lock (checkInProcessing)
                {
                    checkInProcessing.isProcessing = false;
                }
            }
        }



        private void Reset_CheckInTimer(long CheckInterval)
        {
            Trace.WriteLine ("Setting Timer for recall " + CheckInterval.ToString() + " Seconds");
            // Seconds to milliseconds for both due time and period. For example, 30 gives 30000
            // ms, and a value of 0 fires the next check-in at once.
            tmrCheck.Change(CheckInterval * 1000, CheckInterval * 1000);
        }

        //Not in use yet.
        private void SendWhoAmI()
        {
            // Sends only when connected; otherwise it only traces.
            if (NetClient.CurrentSocketState == SocketState.Connected)
            {
                Trace.WriteLine ("Sending WhoAmI");
                NetClient.Send(Serializer.SerializeClass<WhoAmI>(new WhoAmI
                {
                    MyType = IAmType.Securion_Mimelix,
                    MyIP = scaleConfiguration.Device.PrivateIP,
                    extendedData = scaleConfiguration.Device.SerialNumber
                }));
            }
            else
                Trace.WriteLine ("Socket Not Connected, Can't Send WhoAmI");
        }

        #region Readings
        //Gets Weighment of all cells
        private Dictionary<double, double> GetCellWeight(string Alias)
        {
            //Get Weights of Cells
            Dictionary<double, double> cellReadings;
            try
            {
                // The keys are cell addresses stored as doubles; GetCellDiag looks them up with
                // integer cell numbers converted to double.
                ResultOperation cmdResult = GetUMFResult(CommandManager.GetUMFCommandSyntax(UMFCommand.GetCellsWeight, Alias).UMFSyntax);

                cellReadings = ResultReader.ReadCellsWeight(cmdResult);
            }
            catch
            {
                // Any failure yields an empty dictionary, so callers see no weight for any cell
                // rather than an exception.
                cellReadings = new Dictionary<double, double>();
            }
            return cellReadings;
        }
        
        //Can use underlying string /READ Cell Weight (individual vlaues) /READ <Command> for other data
        //Constructs string history
        private string GetCellWeightReading(string Alias)
        {
            try
            {
                // Builds a comma-separated list of cell weights followed by their total. For
                // example, items 12.5 and -3 give "12.5,-3,9.5".
                string returnData = NetClient.GetResposeFromUMF(CommandManager.GetUMFCommandSyntax(UMFCommand.GetCellsWeight, Alias).UMFSyntax);
                //Parse Returned Value for individual values.
                string startCell = @"<READ Name=""CELLS WEIGHT"">";
                string endCell = @"</READ>";
                string startCellItem = @"<Item Value=""";
                string endCellItem = @""" />";

                // A reply without the opening or closing READ marker is stored as "0".
                if (!returnData.Contains(startCell))
                {
                    //Bad or no values returned
                    Logger.WriteTrace("No valid reading returned for Cell Weight Reading. Start Read Missing. Return = " + returnData);
                    return "0";
                }
                if (!returnData.Contains(endCell))
                {
                    //Bad or no values returned
                    Logger.WriteTrace("Invalid Reading Returned for Cell Weight Reading, End Read Missing. Return = " + returnData);
                    return "0";
                }
                int StartPos = returnData.IndexOf(startCell) + startCell.Length;
                int EndPos = returnData.IndexOf(endCell);
                // Only the text between the READ markers is searched for items.
                string outputItem = returnData.Substring(StartPos, EndPos - StartPos);

                bool loopItems = true;
                int nextPosition = 0;
                string cellWeights = "";
                double totalWeight = 0;
                while (loopItems)
                {
                    // Both markers are searched from the same position, which moves past each
                    // closing marker, so items are taken in order until no opening marker is left.
                    StartPos = outputItem.IndexOf(startCellItem, nextPosition);
                    EndPos = outputItem.IndexOf(endCellItem, nextPosition);
                    if (StartPos == -1)
                    {
                        loopItems = false;
                        break;
                    }

                    StartPos = StartPos + startCellItem.Length;
                    double scaleReading = convWeight(outputItem.Substring(StartPos, EndPos - StartPos));
                    totalWeight += scaleReading;
                    cellWeights += scaleReading.ToString() + ",";
                    // Moves past the closing marker so the next search starts at the following
                    // item.
                    nextPosition = EndPos + endCellItem.Length;
                }

                cellWeights += totalWeight.ToString();

                return cellWeights;
            }
            catch
            {
                // Any parse failure, such as a missing item end, returns an empty string, which is
                // stored as the reading.
                return "";
            }

            
        }

        //Removes all non-numeric characters from string
        private static double convWeight(string val)
        {
            // A null value gives -1. Otherwise everything except digits and dots is removed, and
            // any minus sign anywhere makes the value negative. For example, "-12.5 kg" becomes
            // -12.5.
            if (val == null) return -1;
            bool isNegative = val.Contains("-");
            string cleanVal = System.Text.RegularExpressions.Regex.Replace(val, @"[^0-9.]", "");
            if (isNegative)
                cleanVal = "-" + cleanVal;

            return convDouble(cleanVal);
        }

        private static double convDouble(string val)
        {
            try
            {
                // Values that cannot be parsed, such as an empty string or "1.2.3", become 0 in
                // the catch below.
                return double.Parse(val);
            }
            catch
            {
                return 0;
            }
        }

        //returns Collective weight of scale
        private double GetScaleWeight(UMFCommand cmd, string Alias)
        {
            //assume scale is stablized and read the weight
            //GetScaleReading, based on scale we will want the scale name or CAL/CAP reading from
        
            try
            {
                // Any exception is traced and turned into -1, which GetWeighmentReadings treats as
                // idle.
                ResultOperation cmdResult = GetUMFResult(CommandManager.GetUMFCommandSyntax(cmd, Alias).UMFSyntax);
                return ResultReader.ReadScaleWeight(cmdResult);

            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return -1;
            }
            
            
            
            
        }

        private bool GetTestResult(UMFCommand cmd, string Alias)
        {
            try
            {
                ResultOperation cmdResult = GetUMFResult(CommandManager.GetUMFCommandSyntax(cmd, Alias).UMFSyntax);
                // A failed query counts as false, so an unreadable test flag reads as no error.
                return ResultReader.GetTestResult(cmdResult);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return false;
            }
            
        }

        private void ResetScaleErrorState()
        {
            string commandSyntax = "<Command><Name>Core.SetLegalInstrument</Name><Data /></Command>";
            // The reply is not checked; GetCellDiag calls this only after a clean pass that
            // followed a scale error.
            NetClient.GetResposeFromUMF(commandSyntax);
        }

        
        #endregion

        //Get Result and Deserialize from UMF Response to Object
        private ResultOperation GetUMFResult(string UMFCommandSyntax)
        {
            // The socket call sits outside the try, so transport errors reach the caller. Only a
            // reply that cannot be parsed becomes a ResultOperation with its error detail filled
            // in.
            string response = NetClient.GetResposeFromUMF(UMFCommandSyntax);
            try
            {
                return Serializer.DeSerializeObejctByString<ResultOperation>(response);

            }
            catch (Exception ex)
            {
                return new ResultOperation { error = new Error { MsgDetails = "Could not serialize response. " + ex.Message } };
            }
        }

        #region Error Handling
        //Handle and Log Exceptions
        private void HandleException(System.Exception ex, string Notes)
        {
            // Errors are traced locally first and then sent to the service process log; if that
            // upload fails, it is only traced.
            string errMessage = string.Format("Exception({0}) {1}", Notes, ex.Message);
            System.Diagnostics.Trace.WriteLine(errMessage);
            try
            {
                MimelixSoap.WriteProcessLog("ERROR", ex.Message, Notes, true);
            }
            catch (Exception xex)
            {
                Trace.WriteLine ("Could not write ProcessLog " + xex.Message);
            }
        }

        #endregion

        public void Dispose()
        {
            if (NetClient != null)
            {
                // The 2 second sleep gives the disconnect time to go out before the socket is
                // disposed.
                if (NetClient.CurrentSocketState == SocketState.Connected)
                {
                    NetClient.Disconnect("Bridge Disposing");
                    System.Threading.Thread.Sleep(2000);
                }
                NetClient.Dispose();
            }
            // Repeaters and the three recurring timers are stopped so that no callback touches the
            // disposed socket.
            TerminateRepeaters();
            tmrCheck.Change(-1, -1);
            tmrHealthCheck.Change(-1, -1);
            tmrMonitorWeight.Change(-1, -1);
        }

        #region Helpers

        

        private void SetMimelixRegistryData()
        {
            string[] subKeys = Registry.CurrentUser.GetSubKeyNames();
            RegistryKey oKey = null;

            if (!subKeys.Contains("LanraBex"))
                oKey = Registry.LocalMachine.CreateSubKey("LanraBex");

            oKey = Registry.LocalMachine.OpenSubKey("LanraBex", true);
            // Stores serial number, alias, cell count and update time under the LanraBex key;
            // Execute_CheckIn calls this once, after the first Initialize.
            oKey.SetValue("SerialNumber", scaleConfiguration.Device.SerialNumber);
            oKey.SetValue("Alias", scaleConfiguration.aliasCodes.AliasString);
            oKey.SetValue("TotalCells", scaleConfiguration.TotalCells);
            oKey.SetValue("LastUpdate", DateTime.Now);
        }

        /// <summary>
        /// Returns the stored value for HashOwner. If it is missing, a new GUID string is
        /// generated, saved through WriteHashKey and returned, so later reads get the same value.
        /// </summary>
        private string ReadHashKey(string HashOwner)
        {
            string val = "";
            string[] subKeys = Registry.LocalMachine.GetSubKeyNames();
            RegistryKey oKey = null;
            if (!subKeys.Contains("LanraBex"))
                oKey = Registry.LocalMachine.CreateSubKey("LanraBex");

            oKey = Registry.LocalMachine.OpenSubKey("LanraBex", true);
            // The key is closed in both branches before any write, because WriteHashKey opens its
            // own handle.
            if (oKey.GetValueNames().Contains(HashOwner))
            {
                val = oKey.GetValue(HashOwner).ToString();
                oKey.Close();
            }
            else
            {
                oKey.Close();
                val = Guid.NewGuid().ToString();
                WriteHashKey(HashOwner, val);
            }
            return val;
        }

        private void WriteHashKey(string HashOwner, string value)
        {
            string[] subKeys = Registry.LocalMachine.GetSubKeyNames();
            RegistryKey oKey = null;
            if (!subKeys.Contains("LanraBex"))
                oKey = Registry.LocalMachine.CreateSubKey("LanraBex");

            oKey = Registry.LocalMachine.OpenSubKey("LanraBex", true);
            // Creates the LanraBex key if needed, then writes or overwrites one value.
            oKey.SetValue(HashOwner, value);
            oKey.Close();
        }

        /// <summary>
        /// Compares the stored hash with the one from the service and, when they differ, downloads
        /// the executable, keeping the previous copy in a backup folder. The new hash is saved only
        /// after the file has been written.
        /// </summary>
        private void UpdateVC()
        {
            if (VCHash == null) VCHash = ReadHashKey("VCHash");
            string CurrentHash = VCHash;
            // If the service call fails, CurrentHash stays equal to VCHash and no download
            // happens.
            try
            {
                CurrentHash = MimelixSoap.GetDeviceVCHash();
            }
            catch (Exception ex)
            {
                Trace.WriteLine ("Error getting CurrentVC Hash: " + ex.Message);
            }
            
            if (VCHash != CurrentHash)
            {
                //Download the VC
                string folderName = "\\nand_flash\\VC";
                string fileName = folderName + "\\DeviceVC.exe";
                string backupFolder = "\\nand_flash\\VC\\bkup";
                string backupFolderName = backupFolder + "\\DeviceVC.exe";
                if (!System.IO.Directory.Exists(folderName)) System.IO.Directory.CreateDirectory(folderName);
                if (!System.IO.Directory.Exists(backupFolder)) System.IO.Directory.CreateDirectory(backupFolder);
                // The download happens before the existing file is moved, so a failed download
                // leaves the current file in place.
                byte[] bVC = MimelixSoap.GetDeviceVC();
                if (System.IO.File.Exists(fileName))
                {
                    if (System.IO.File.Exists(backupFolderName))
                        System.IO.File.Delete(backupFolderName);
                    System.IO.File.Move(fileName, backupFolderName);
                }
                try
                {
                    System.IO.FileStream fStream = System.IO.File.Create(fileName, bVC.Length);
                    fStream.Write(bVC, 0, bVC.Length);
                    fStream.Close();

                    WriteHashKey("VCHash", CurrentHash);
                    VCHash = CurrentHash;
                }
                catch(Exception ex)
                {
                    Trace.WriteLine("File Write Failed - " + ex.Message);
                    Trace.WriteLine("Restoring Backup");
                    if (System.IO.File.Exists(fileName)) System.IO.File.Delete(fileName);
                    // The backup copy is restored over the partly written file; the stored hash is
                    // left unchanged, so the next run downloads again.
                    System.IO.File.Copy(backupFolderName, fileName);
                }
                
            }
            
            
        }

        #endregion

        private delegate void delMainThread();
    }
}
