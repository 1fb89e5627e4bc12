/*
 * Runs setpoint, photo-eye, motion-message and traffic-light logic around a set of scales, and
 * wraps weight, tare, zero and unit queries for them. A background thread started by the static
 * constructor wakes every second and, once Start has set the started flag and loaded the Setpoints
 * table, checks motion, photo-eyes and weight-driven (Mode 1) setpoints. Input-driven setpoints
 * are handled instead when IOManager reports a status change. Both paths end in ChangeSetpoint or
 * HandleInput, which set outputs, raise OnSetpointChanged and run macro sequences. Scale calls go
 * to Transmitter.Scales when the name is a remote scale and to ScaleDevice otherwise, and
 * IsStandAlone makes every scale name invalid. The setpoints table, StatusMessage and the
 * traffic-light port are static state shared by the worker thread, the IO event handler and UI
 * callers.
 */
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using BranoMex.SDK.Types;
using ManagedFramework.Device.IO;
using SeltaTro.Forms;
using SeltaTro.Scales;
using SeltaTro.Serial;
using SeltaTro.Template;
using SeltaTro.Template.Application;
using SeltaTro.Template.Code;
using SeltaTro.Template.Forms;
using SeltaTro.Utility;
using static SeltaTro.Controls.TrafficLight;
using MailRelay;
using CbScale;

namespace SeltaTro.Garvevo
{
    public static class ScaleManager
    {
        #region Constants
        /// <summary>
        /// CheckForMotion compares StatusMessage against this exact text, so it only hides the
        /// message it showed itself and never one shown by the photo-eye check.
        /// </summary>
        const string MotionText = "SCALE IN MOTION";
        #endregion

        #region Delegates
        /// <summary>
        /// Setpoint is the setpoint or input number and State is true on activation; Mode is 0 when
        /// the event comes from an input change and the row's Mode when it comes from
        /// ChangeSetpoint through DoSetpointChanged.
        /// </summary>
        public delegate void SetpointDelegate(int Setpoint, int Mode, bool State);
        #endregion

        #region Events
        /// <summary>
        /// Raised from two threads: the IOManager status callback and the one-second worker loop,
        /// so handlers must not assume they run on the UI thread.
        /// </summary>
        public static event SetpointDelegate OnSetpointChanged;
        #endregion

        #region Fields

        /// <summary>
        /// One shared client: SendMail reloads host, port and credentials from settings on every
        /// call and logs out in its finally block.
        /// </summary>
        static MailClient client = new MailClient();

        /// <summary>
        /// Snapshot taken by Start; it stays null until then, so IsValidInput and ReadInput return
        /// false for every input before Start.
        /// </summary>
        static Dictionary<string, bool> InputList;

        /// <summary>
        /// Snapshot taken by Start; while it is null, IsValidOutput is false and both SetOutput
        /// overloads do nothing.
        /// </summary>
        static Dictionary<string, bool> OutputList;

        /// <summary>
        /// Read by DoWork and IOManager_StatusChanged through Started; only Start and Stop change
        /// it.
        /// </summary>
        static bool _Started;

        // List of setpoints and their descriptions
        static DataTable setpoints;

        // Worker
        static Thread worker;

        // IP Traffic Light
        public static UniPort IPTrafficLightPort = new UniPort();

        /// <summary>
        /// A Windows Forms timer raises Tick through the message loop, so the repeated green-light
        /// sends happen on the UI thread rather than on the worker thread.
        /// </summary>
        private static System.Windows.Forms.Timer HexStringTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// Once set, UpdateLights in port mode skips all port work and only re-runs the error
        /// handler; nothing in this class sets it back to false.
        /// </summary>
        public static bool ConnectionError = false;
        
        /// <summary>
        /// Makes IPTrafficLightErrorHandler show its dialog only the first time; later errors only
        /// update the flags.
        /// </summary>
        public static bool PortConfigErrorConfirmed = false;
        
        /// <summary>
        /// UpdateLights drives the network light only when this is true; while false, it just stops
        /// the green timer.
        /// </summary>
        public static bool ApplicationStarted = false;
        #endregion

        #region Constructor
        /// <summary>
        /// Runs once, on first use of the class. The status subscription is made before the thread
        /// starts, and events that arrive before Start are dropped by the Started check. Failures
        /// are only traced, so the class still loads if the thread or registry step fails.
        /// </summary>
        static ScaleManager()
        {
            try
            {
                IOManager.StatusChanged += new IOManager.StatusChangedHandler(IOManager_StatusChanged);
                worker = new Thread(new ThreadStart(DoWork));
                // A background thread does not keep the process alive when the application exits,
                // even though DoWork never returns.
                worker.IsBackground = true;
                worker.Start();
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }

            // If either registry key is missing, OpenSubKey returns null and the resulting
            // exception is only traced; startup carries on.
            try
            {
                // prevent windows mobile from displaying the virtual input panel
                RegistryKey key = Registry.CurrentUser.OpenSubKey("ControlPanel").OpenSubKey("SIP", true);
                key.SetValue("TurnOffAutoDeploy", 1);
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }
        }
        #endregion
        
        #region Windows API
        /// <summary>
        /// Platform call used only by Reboot; coredll.dll is the Windows CE system library.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "SetSystemPowerState")]
        private static extern int SetSystemPowerState(char[] psState, int StateFlags, int Options);
        #endregion

        #region Properties
        /// <summary>
        /// Paths on the device's flash file system are rooted with a backslash and carry no drive
        /// letter.
        /// </summary>
        public static string ExternFolder
        {
            get { return "\\FlashDisk\\Extern"; }
        }

        /// <summary>
        /// When true, IsValidName is false for every scale, so weight reads return 0, IsStable and
        /// IsValidWeight return true, GetInputs and GetOutputs return empty dictionaries, ScaleList
        /// returns null and Register adds nothing.
        /// </summary>
        public static bool IsStandAlone { get; set; }

        public static string ProgramFolder
        {
            get { return "\\FlashDisk\\Public\\ManagedFramework"; }
        }

        public static string RootFolder
        {
            get { return "\\FlashDisk\\"; }
        }

        public static bool Started
        {
            get { return _Started; }
        }

        public static string USBDrive
        {
            get { return @"\USB HD"; }
        }

        /// <summary>
        /// The setter calls UpdateLights only when the value changes. To force a refresh, Start
        /// writes Off to the backing field and then assigns Green.
        /// </summary>
        public static SeltaTro.Controls.TrafficLight.LightState LightState
        {
            get { return _LightState; }
            set
            {
                if (value != _LightState)
                {
                    _LightState = value;
                    UpdateLights();
                }
            }
        }

        static SeltaTro.Controls.TrafficLight.LightState _LightState = LightState.Off;

        /// <summary>
        /// Persisted in LocalSettings under section Scale, key Selected, and defaults to "A"; every
        /// get reads the settings again.
        /// </summary>
        public static string Selected
        {
            get
            {
                return LocalSettings.ReadString("Scale", "Selected", "A");
            }
            set
            {
                LocalSettings.WriteString("Scale", "Selected", value);
            }
        }

        /// <summary>
        /// Has two modes. In Mode 0 it drives one or two digital outputs, with DefaultState as the
        /// level for a non-green light. In any other mode it drives a network or serial port that
        /// repeats a green command. For example, with two outputs and DefaultState false, Green
        /// turns Output1 off and Output2 on, and any other state does the reverse.
        /// </summary>
        static void UpdateLights()
        {
            if (ucTrafficLight.Mode == 0)
            {

                // A single-point light uses only Output1: green drives it to the opposite of
                // DefaultState, and every other state returns it to DefaultState.
                if (ucTrafficLight.IsSinglePoint)
                {
                    if (LightState == LightState.Green)
                        SetOutput(ucTrafficLight.Output1, !ucTrafficLight.DefaultState);
                    else SetOutput(ucTrafficLight.Output1, ucTrafficLight.DefaultState);
                }
                else
                {
                    if (LightState == LightState.Green)
                    {
                        SetOutput(ucTrafficLight.Output1, ucTrafficLight.DefaultState);
                        SetOutput(ucTrafficLight.Output2, !ucTrafficLight.DefaultState);
                    }
                    else
                    {
                        SetOutput(ucTrafficLight.Output1, !ucTrafficLight.DefaultState);
                        SetOutput(ucTrafficLight.Output2, ucTrafficLight.DefaultState);
                    }
                }
            }
            else
            {
                // If a transmitter port with the light's GUID is open, it is closed before
                // IPTrafficLightPort, configured from that same port's row, is opened by
                // CheckUniPortHealth.
                Dictionary<Guid, UniPort> ports = Transmitter.Ports;

                
                    if (!ConnectionError)
                    {
                        if (ApplicationStarted)
                        {
                    
                            try
                            {

                                if (ports.Count > 0)
                                {
                                    if (ports.ContainsKey(ucTrafficLight.Port))
                                    {
                                        if (ports[ucTrafficLight.Port].IsOpen)
                                            ports[ucTrafficLight.Port].Close();
                                    }
                                }

                                // A false result (Port 0 in the row) runs the error handler, which
                                // sets ConnectionError. The rest of this call still goes on to
                                // CheckUniPortHealth, and later changes stop at the
                                // ConnectionError test.
                                bool PortCreate= BuildIPTrafficPort();

                                if (!PortCreate)
                                {
                                    IPTrafficLightErrorHandler();
                                }

                                CheckUniPortHealth();


                                // Green starts the 500 ms repeat only if it is not already
                                // running. Any other state stops it, which also sends the red
                                // string once.
                                if (LightState == LightState.Green)
                                {
                                    //start hexstring timer 
                                    if (!HexStringTimer.Enabled)
                                    {
                                        StartHexStringTimer();
                                    }
                                }
                                else
                                {
                                    //stop hex string timer
                                    StopHexStringTimer();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any exception here marks the connection as broken, so later
                                // light changes skip the port and only re-run the error handler.
                                ConnectionError = true;
                                ErrorDialog.ShowException(ex);
                                IPTrafficLightErrorHandler();
                            }
                        }
                        else
                        {
                            // Stopping sends the red string through IPTrafficLightPort even though
                            // this branch neither builds nor opens the port.
                            if(HexStringTimer.Enabled)
                                StopHexStringTimer();
                        }
                        
                    }
                    else
                    {
                        IPTrafficLightErrorHandler();
                    }
                }
            }

        /// <summary>
        /// Copies one row from ucTrafficLight.GetTrafficPortInfo into the shared
        /// IPTrafficLightPort. A Port value of 0 means no configuration and returns false. The
        /// columns are cast directly, so a DBNull or wrongly typed value throws, and UpdateLights'
        /// catch handles it.
        /// </summary>
        private static bool BuildIPTrafficPort()
        {
            
            DataRow row = ucTrafficLight.GetTrafficPortInfo(ucTrafficLight.Port);

            if ((int)row["Port"] != 0)
            {
                IPTrafficLightPort.Port = (int)row["Port"];
                IPTrafficLightPort.Host = row["Host"].ToString();
                IPTrafficLightPort.Mode = (UniPort.PortMode)row["Mode"];
                IPTrafficLightPort.Baud = (UniPort.BaudRate)row["Baud"];
                IPTrafficLightPort.DataBits = (UniPort.DataWidth)row["DataBits"];
                IPTrafficLightPort.Parity = (SeltaTro.Serial.Parity)row["Parity"];
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Shows the dialog only until PortConfigErrorConfirmed is set, then marks the connection
        /// as failed. It disables the timer without sending the red string.
        /// </summary>
        private static void IPTrafficLightErrorHandler()
        {
            if (!PortConfigErrorConfirmed)
            {
                frmDialog.Instance.ShowMessage(
                        "Error",
                        "Could not retrieve the Traffic Light port information.");
            }

            
            PortConfigErrorConfirmed = true;
            ConnectionError = true;
            HexStringTimer.Enabled = false;

        }

     
        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription however often this
        /// runs, because removing an unsubscribed delegate does nothing. At 500 ms the green string
        /// is re-sent twice a second.
        /// </summary>
        private static void StartHexStringTimer()
        {
            HexStringTimer.Tick -= new System.EventHandler(HexStringTimerProcessor);
            HexStringTimer.Tick += new System.EventHandler(HexStringTimerProcessor);
            HexStringTimer.Interval = 500;
            HexStringTimer.Enabled = true; 
        }

        /// <summary>
        /// Public so other code can force the light to red; it sends RedLight once after disabling
        /// the repeat.
        /// </summary>
        public static void StopHexStringTimer()
        {
            HexStringTimer.Enabled = false;
            string sHexString = ucTrafficLight.RedLight;
            IPTrafficLightPort.Send(sHexString);
        }

        /// <summary>
        /// Reopens the port if needed before each send. On failure the error handler disables the
        /// timer, so repeats stop after the first failed tick.
        /// </summary>
        private static void HexStringTimerProcessor(object myObject, EventArgs myEventArgs)
        {
            try
            {
                CheckUniPortHealth();
                string sHexString = ucTrafficLight.GreenLight;
                IPTrafficLightPort.Send(sHexString);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.ToString());
                IPTrafficLightErrorHandler();
            }
        }

        /// <summary>
        /// Only checks IsOpen and opens the port if it is closed; an exception from Open reaches
        /// the caller's catch.
        /// </summary>
        private static void CheckUniPortHealth()
        {
            if (!IPTrafficLightPort.IsOpen)
            {
                IPTrafficLightPort.Open();
            }
        }
      
        #endregion

        #region Methods

        /// <summary>
        /// The runtime columns (IsActive and both pending times) are reset on the table from any
        /// earlier Start, and then a fresh Setpoints table is loaded. _Started is set before the
        /// reload, and CheckSetpoints tolerates the null table a first run may still see.
        /// </summary>
        public static void Start()
        {
            try
            {
                if (setpoints != null)
                {
                    foreach (DataRow row in setpoints.Rows)
                    {
                        row["IsActive"] = false;
                        row["ActiveTime"] = DBNull.Value;
                        row["InactiveTime"] = DBNull.Value;
                    }
                }
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }

            try
            {
                _Started = true;
                _LightState = LightState.Off;
                // Because the backing field was just set to Off, this assignment counts as a
                // change and runs UpdateLights.
                LightState = LightState.Green;
                // Later code reads the columns Number, Mode, IsActive, ActiveTime, InactiveTime,
                // ActiveDelay, InactiveDelay, ActiveOn, InactiveOn, Weight1 to Weight4, Scale,
                // RemoteCommand, ActiveMacro and InactiveMacro from these rows.
                setpoints = ZendaliaApplication.Session.GetAllRecords("Setpoints");
                
                // Inputs and outputs added to IOManager later are not seen by IsValidInput or
                // IsValidOutput until the next Start.
                InputList = IOManager.GetInputs();

                OutputList = IOManager.GetOutputs();
 
            }
            catch (System.Exception error)
            {
                ErrorDialog.ShowException(error);
            }


            
        }

       /// <summary>
       /// Only clears the flag: the worker and input events stop acting, but outputs, the light,
       /// the green timer and the setpoints table are left as they are.
       /// </summary>
       public static void Stop()
        {
            try
            {
                _Started = false;
            }
            catch (System.Exception error)
            {
                ErrorDialog.ShowException(error);
            }
        }

        /// <summary>
        /// ID is the input's string name. Converting it to int for the event throws on a
        /// non-numeric ID, but that try is separate, so ScanSetpoints still runs.
        /// </summary>
        static void IOManager_StatusChanged(string ID, bool Status)
        {
            if (!Started)
                return;

            try
            {
                if (OnSetpointChanged != null)
                {
                    OnSetpointChanged(Convert.ToInt32(ID), 0, Status);
                }
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }

            try
            {
                ScanSetpoints(ID, Status);
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }
        }

        /// <summary>
        /// Rows with Mode greater than 0 are skipped, so only Mode 0 (or negative) rows respond to
        /// inputs. Number is compared with ID as text, so input "3" matches Number 3, and every row
        /// with that number is handled. A null table throws, and IOManager_StatusChanged traces it.
        /// </summary>
        static void ScanSetpoints(string ID, bool Status)
        {
            
            foreach (DataRow row in setpoints.Rows)
            {
                int Mode = Convert.ToInt32(row["Mode"]);
                if (Mode > 0)
                    continue;

                string txtID = row["Number"].ToString();

                if (txtID == ID)
                {
                    HandleInput(ID, Status, row);
                }

            }
        }

        /// <summary>
        /// Never returns; each one-second pass acts only while Started. CheckForMotion runs only
        /// when ucStatusMonitoring.Motion is enabled. Each check catches its own exceptions, so one
        /// failing check does not stop the thread.
        /// </summary>
        static void DoWork()
        {
            while (true)
            {
                Thread.Sleep(1000);

                if (Started)
                {
                    if (ucStatusMonitoring.Motion)
                        CheckForMotion();

                    CheckPhotoeyes();
                    CheckSetpoints();
                }
            }
        }
        
        /// <summary>
        /// Only Mode 1 rows are weight-driven; they are re-evaluated on every worker pass, which is
        /// what lets ChangeSetpoint's delays expire.
        /// </summary>
        static void CheckSetpoints()
        {
            try
            {
                if (setpoints != null)
                {
                    foreach (DataRow row in setpoints.Rows)
                    {
                        int Mode = Convert.ToInt32(row["Mode"]);
                        if (Mode == 1)
                            CheckSetpoint(row);
                    }
                }
             }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }
        }

        /// <summary>
        /// Affects only Mode 1 rows whose Number equals the string. With an ActiveDelay set, one
        /// call only schedules the change; a later call after the delay applies it.
        /// </summary>
        public static void ActivateSetpoint(string Setpoint)
        {
            ChangeSetpoint(Setpoint, true);
        }
  
        public static void DeactivateSetpoint(string Setpoint)
        {
            ChangeSetpoint(Setpoint, false);
        }

        /// <summary>
        /// Expects Start to have loaded the table; rows without a Number are skipped before Mode is
        /// read.
        /// </summary>
        static void ChangeSetpoint(string Setpoint, bool State)
        {
            foreach (DataRow row in setpoints.Rows)
            {
                if (row.IsNull("Number"))
                    continue;

                int Mode = Convert.ToInt32(row["Mode"]);
                string ID = row["Number"].ToString();
                
                if (Mode != 1 || ID != Setpoint)
                    continue;

                ChangeSetpoint(row, State);
            }
        }

        /// <summary>
        /// Runs the delay logic for State. With no pending time and a delay above 0, it stores now
        /// plus the delay and returns. A pending time still in the future returns with no change. A
        /// passed time is cleared and the change applied. For example, with ActiveDelay 5 and a
        /// condition true at t=0, ActiveTime becomes t+5, the passes at t=1 to 4 return, and the
        /// pass at t=5 activates. IsActive is not tested here.
        /// </summary>
        static void ChangeSetpoint(DataRow Setpoint, bool State)
        {
            try
            {
                DateTime? ActiveTime = null;    // Represents the time when the setpoint change takes effect
                int EndDelay = 0;               // how many seconds we must wait to make it inactive

                // Rows without a Number cannot map to an output, so they are ignored before any
                // timing state is touched.
                if (Setpoint.IsNull("Number"))
                    return;

                string ID = Setpoint["Number"].ToString();

                if (State)
                {
                    if (!Setpoint.IsNull("ActiveTime"))
                    {
                        ActiveTime = (DateTime)Setpoint["ActiveTime"];
                    }

                    if (!Setpoint.IsNull("ActiveDelay"))
                    {
                        EndDelay = Convert.ToInt32(Setpoint["ActiveDelay"]);
                    }
                }
                else
                {
                    if (!Setpoint.IsNull("InactiveTime"))
                    {
                        ActiveTime = (DateTime)Setpoint["InactiveTime"];
                    }

                    if (!Setpoint.IsNull("InactiveDelay"))
                    {
                        EndDelay = Convert.ToInt32(Setpoint["InactiveDelay"]);
                    }
                }


                // With no pending time and a delay of 0, control falls through and the change is
                // applied at once.
                if (ActiveTime == null)
                {
                    if (EndDelay > 0)
                    {
                        ActiveTime = DateTime.Now.AddSeconds(EndDelay);

                        if (State)
                        {
                            Setpoint["ActiveTime"] = ActiveTime;
                        }
                        else
                        {
                            Setpoint["InactiveTime"] = ActiveTime;
                        }

                        return;
                    }
                }
                else
                {
                    if (DateTime.Now < ActiveTime)
                    {
                        return;
                    }
                    else
                    {
                        // Clearing the stored time makes the next change in the same direction
                        // start a new delay instead of firing at once.
                        if (State)
                        {
                            Setpoint["ActiveTime"] = DBNull.Value;
                        }
                        else
                        {
                            Setpoint["InactiveTime"] = DBNull.Value;
                        }
                    }
                }

                // IsActive is stored before the output and the handlers run, so event handlers and
                // macros see the new state.
                Setpoint["IsActive"] = State;


                // The setpoint number is also the output number. Numbers of 0 or below drive no
                // output, and a non-numeric Number throws to the outer catch after IsActive has
                // already changed.
                int Output = Convert.ToInt32(ID);

                if (Output > 0)
                    SetOutput(Output, State);


                // fire a macro when the setpoint is activated
                if (State)
                {
                    try
                    {
                        // Raises OnSetpointChanged and then runs the row's ActiveMacro. An EAbort
                        // thrown by the macro is swallowed silently; other errors are traced by
                        // message only.
                        OnActivated(Setpoint);
                    }
                    catch (EAbort)
                    {
                        // ignore aborts triggered by macros
                    }
                    catch (System.Exception error)
                    {
                        Trace.WriteLine(error.Message);
                    }
                }
                else
                {
                    try
                    {
                        OnDeactivated(Setpoint);
                    }
                    catch (EAbort)
                    {
                        // ignore aborts triggered by macros
                    }
                    catch (System.Exception error)
                    {
                        Trace.WriteLine(error.Message);
                    }
                }
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
            }
        }

        /// <summary>
        /// Passes the row's own Mode (1 for weight-driven setpoints), which tells handlers this
        /// came from the setpoint logic and not from an input event with Mode 0.
        /// </summary>
        static void DoSetpointChanged(DataRow Setpoint, bool State)
        {
            try
            {
                if (ScaleManager.OnSetpointChanged != null)
                {
                    int Output = Convert.ToInt32(Setpoint["Number"]);
                    int Mode = Convert.ToInt32(Setpoint["Mode"]);

                    ScaleManager.OnSetpointChanged(Output, Mode, State);
                }
            }
            catch (System.Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.ToString());
            }
        }


        /// <summary>
        /// A null or empty InactiveMacro means no sequence runs; the event is raised in either
        /// case. The column must hold a Guid for the cast.
        /// </summary>
        static void OnDeactivated(DataRow Setpoint)
        {
            DoSetpointChanged(Setpoint, false);

            if (Setpoint.IsNull("InactiveMacro"))
                return;

            Guid Sequence = (Guid)Setpoint["InactiveMacro"];

            if (Sequence != Guid.Empty)
                Gosub(Sequence);
        }

        /// <summary>
        /// Same as OnDeactivated, but for activation with ActiveMacro.
        /// </summary>
        static void OnActivated(DataRow Setpoint)
        {
            DoSetpointChanged(Setpoint, true);

            if (Setpoint.IsNull("ActiveMacro"))
                return;

            Guid Sequence = (Guid)Setpoint["ActiveMacro"];

            if (Sequence != Guid.Empty)
                Gosub(Sequence);
        }

        /// <summary>
        /// A new Sequence object runs each macro; Execute's exceptions reach ChangeSetpoint's
        /// handlers.
        /// </summary>
        static void Gosub(Guid Sequence)
        {
            Sequence sq = new Sequence();
            sq.Execute(Sequence);
        }

        /// <summary>
        /// A "SCALE?" value in Scale (any letter case) is replaced by ucMain.ScaleName. Rows whose
        /// scale reports an invalid weight are skipped. An active row tests InactiveOn against
        /// Weight3 and Weight4; an inactive row tests ActiveOn against Weight1 and Weight2. Codes 1
        /// to 6 test unstable, stable, &gt;=, &lt;, inside range and outside range; 7 changes state
        /// unconditionally; any other code does nothing.
        /// </summary>
        static void CheckSetpoint(DataRow Setpoint)
        {
            try
            {
                if (Setpoint.IsNull("Number"))
                    return;

                bool isActive = Convert.ToBoolean(Setpoint["IsActive"]);


                string ScaleName = Setpoint["Scale"].ToString();

                if (ScaleName.ToUpper() == "SCALE?")
                {
                    ScaleName = zendalia.Panels.ucMain.ScaleName;
                }

                if (!IsValidWeight(ScaleName))
                {
                    return;
                }

                // Reads without waiting for stability, so the one-second worker loop is not held
                // up or thrown out by WaitForStability.
                double grossWeight = ReadGross(ScaleName, false);


                if (isActive)
                {
                    switch (Convert.ToInt32(Setpoint["InactiveOn"]))
                    {
                        case 1: // unstable
                            if (!IsStable(ScaleName))
                            {
                                ChangeSetpoint(Setpoint, false);
                            }
                            break;

                        case 2: // stable
                            if (IsStable(ScaleName))
                            {
                                ChangeSetpoint(Setpoint, false);
                            }
                            break;

                        case 3: // >=
                            if (grossWeight >= Convert.ToDouble(Setpoint["Weight3"]))
                                ChangeSetpoint(Setpoint, false);
                            break;

                        case 4: // <
                            if (grossWeight < Convert.ToDouble(Setpoint["Weight3"]))
                                ChangeSetpoint(Setpoint, false);
                            break;

                        // Here the upper bound is exclusive: with Weight3 100 and Weight4 200, a
                        // gross of 200 does not deactivate, while the activation test below, with
                        // the same numbers in Weight1 and Weight2, does activate at 200.
                        case 5: // inside range
                            if (grossWeight >= Convert.ToDouble(Setpoint["Weight3"]) &&
                                grossWeight < Convert.ToDouble(Setpoint["Weight4"]))
                                ChangeSetpoint(Setpoint, false);
                            break;

                        case 6: // outside range
                            if (grossWeight < Convert.ToDouble(Setpoint["Weight3"]) ||
                                grossWeight > Convert.ToDouble(Setpoint["Weight4"]))
                                ChangeSetpoint(Setpoint, false);
                            break;

                        // Combined with ActiveOn 7 and no delays, the row flips every pass:
                        // activated on one second and deactivated on the next.
                        case 7:
                            ChangeSetpoint(Setpoint, false);
                            break;

                        default:
                            return;
                    }
                }
                else    // isActive
                {
                    switch (Convert.ToInt32(Setpoint["ActiveOn"]))
                    {
                        case 1: // unstable
                            if (!IsStable(ScaleName))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 2: // stable
                            if (IsStable(ScaleName))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 3: // >=
                            if (grossWeight >= Convert.ToDouble(Setpoint["Weight1"]))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 4: // <
                            if (grossWeight < Convert.ToDouble(Setpoint["Weight1"]))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 5: // inside range
                            if (grossWeight >= Convert.ToDouble(Setpoint["Weight1"]) &&
                                grossWeight <= Convert.ToDouble(Setpoint["Weight2"]))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 6: // outside range
                            if (grossWeight < Convert.ToDouble(Setpoint["Weight1"]) ||
                                grossWeight > Convert.ToDouble(Setpoint["Weight2"]))
                                ChangeSetpoint(Setpoint, true);
                            break;

                        case 7:
                            ChangeSetpoint(Setpoint, true);
                            break;

                        default:
                            return;
                    }
                }
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
            }

        }

        /// <summary>
        /// Holds one message at a time: ShowMessage ignores new text while one is showing, and only
        /// a HideMessage call clears it.
        /// </summary>
        private static string StatusMessage = "";

        /// <summary>
        /// The first caller's message wins; the others are ignored until the owner hides it, so
        /// motion and photo-eye messages never overwrite each other.
        /// </summary>
        private static void ShowMessage(string Message)
        {
            if (string.IsNullOrEmpty(StatusMessage))
            {
                StatusMessage = Message;
                MsgDlg.Instance.ShowMessage(Message);
            }
         }

        private static void HideMessage()
        {
            StatusMessage = "";
            MsgDlg.Instance.HideMessage();
        }

        /// <summary>
        /// Watches scale "S" when that name is valid and "A" otherwise. It shows the motion text
        /// while the scale is unstable and hides it only if it is still the message on screen.
        /// </summary>
        static void CheckForMotion()
        {
            try
            {
                string ScaleName = "A";

                if (IsValidName("S"))
                    ScaleName = "S";

                if (IsStable(ScaleName))
                {
                    if (StatusMessage == MotionText)
                    {
                        HideMessage();
                    }
                }
                else
                {
                    ShowMessage(MotionText);
                }
            }
            catch (Exception error)
            {
                Trace.WriteLine(error.ToString());
            }
        }

        /// <summary>
        /// Entry and Exit are input numbers, and 0 or less disables that eye. InState and OutState
        /// are the expected readings; any other reading shows the eye's message. ReadInput returns
        /// false for unknown inputs, so before Start an eye expecting false shows nothing.
        /// </summary>
        static void CheckPhotoeyes()
        {
            bool Status = false;

            try
            {
                if (Scales.ucPhotoeye.Entry > 0)
                {
                    Status = ReadInput(Scales.ucPhotoeye.Entry.ToString());

                    if (Status == Scales.ucPhotoeye.InState)
                    {
                        if (StatusMessage == Scales.ucPhotoeye.InMessage)
                        {
                            HideMessage();
                        }
                    }
                    else
                    {
                        ShowMessage(Scales.ucPhotoeye.InMessage);
                    }
                }
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
            }
            
            try
            {
                if (Scales.ucPhotoeye.Exit > 0)
                {
                    Status = ReadInput(Scales.ucPhotoeye.Exit.ToString());

                    if (Status == Scales.ucPhotoeye.OutState)
                    {
                        if (StatusMessage == Scales.ucPhotoeye.OutMessage)
                        {
                            HideMessage();
                        }
                    }
                    else
                    {
                        ShowMessage(Scales.ucPhotoeye.OutMessage);
                    }
                }
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
            }

        }
        /// <summary>
        /// Handles one input change for a Mode 0 setpoint. On a rising edge (Status true while the
        /// row is inactive) RemoteCommand 1 runs ValidatedZero and 2 runs AutoTare. The state is
        /// then stored and the matching macro is run. A throw from the command (for example "Scale
        /// not stable") skips the state update and the macro.
        /// </summary>
        static void HandleInput(string ID, bool Status, DataRow Setpoint)
        {
            bool IsActive = false;

            if (!Setpoint.IsNull("IsActive"))
                IsActive = Convert.ToInt32(Setpoint["IsActive"]) != 0;

            string ScaleName = Setpoint["Scale"].ToString();

            // The row's Scale text is treated as an application value name; when it resolves to a
            // non-null value, that value becomes the scale name.
            object value = ZendaliaApplication.GetValue(ScaleName);

            if (value != null)
                ScaleName = value.ToString();

            if (Status == true && IsActive == false && !Setpoint.IsNull("Scale"))
            {
                int command = Setpoint.IsNull("RemoteCommand") ? 0 : Convert.ToInt32(Setpoint["RemoteCommand"]);

                if (command == 1)
                    ValidatedZero(ScaleName);

                if (command == 2)
                    AutoTare(ScaleName);
            }

            Setpoint["IsActive"] = Status;

            Guid Sequence;

            // Both macro columns are cast directly to Guid, so they must hold a Guid (Guid.Empty
            // for none) on input-driven rows.
            if (Status == true)
                Sequence = (Guid)Setpoint["ActiveMacro"];
            else 
                Sequence = (Guid)Setpoint["InactiveMacro"];


            if (Sequence != Guid.Empty)
            {
                Sequence sq = new Sequence();
                sq.Execute(Sequence);
            }
        }

        /// <summary>
        /// May throw from WaitForStability when stability is required but not reached. A false
        /// result from the device shows an error dialog instead of throwing.
        /// </summary>
        public static void AutoTare(string ScaleName)
        {
            if (Debugger.IsAttached)
            {
                Trace.WriteLine(string.Format("Auto tare scale {0}", ScaleName));
            }

            WaitForStability(ScaleName);

            if (!ScaleDevice.Autotare(ScaleName))
            {
                ErrorDialog.ShowError(string.Format("Unable to auto tare scale {0}", ScaleName));
            }
        }

        public static bool CheckForTare(string ScaleName)
        {
            // Preset tare is only queried on the device (Windows CE, or this build with its
            // stand-ins) with a local scale system. Everywhere else it reports false.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT && !IsStandAlone)
                return ScaleDevice.CheckPresetTare(ScaleName);

            return false;
        }

       
        /// <summary>
        /// Every exception from the device call is swallowed, so callers get no sign of failure.
        /// </summary>
        public static void ClearTare(string ScaleName)
        {
            try
            {
                ScaleDevice.ClearTare(ScaleName);
            }
            catch { }
        }
 
        /// <summary>
        /// In stand-alone mode each call returns a new empty dictionary; otherwise it queries
        /// IOManager live instead of using the snapshot taken by Start.
        /// </summary>
        public static Dictionary<string, bool> GetInputs()
        {
            if (IsStandAlone)
                return new Dictionary<string, bool>();
            else
                return IOManager.GetInputs();
        }
        public static Dictionary<string, bool> GetOutputs()
        {
            if (IsStandAlone)
                return new Dictionary<string, bool>();
            else
                return IOManager.GetOutputs();
        }

        /// <summary>
        /// Only local scales are rounded by the device; remote and invalid names get
        /// Value.ToString() in the current culture.
        /// </summary>
        public static string GetRoundedValue(string ScaleName, double Value)
        {
            if (IsValidName(ScaleName) && !Transmitter.Scales.ContainsKey(ScaleName))
            {
                return ScaleDevice.GetRoundedValue(ScaleName, Value.ToString());
            }
            else
                return Value.ToString();
        }
       
        /// <summary>
        /// Waits for stability on local scales, so it can throw "Scale not stable"; remote scales
        /// return their last gross reading at once.
        /// </summary>
        public static double Gross(string ScaleName)
        {
            return ReadGross(ScaleName, true);
        }

        /// <summary>
        /// Gross, with the wait for stability of a local scale only when asked.
        /// </summary>
        private static double ReadGross(string ScaleName, bool waitForStability)
        {
            // Invalid names, and every name in stand-alone mode, read as 0.
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                    return Transmitter.Scales[ScaleName].Gross;

                if (waitForStability)
                    WaitForStability(ScaleName);
                return ScaleDevice.GetGross(ScaleName).fValue;
            }

            return 0;
        }

        /// <summary>
        /// Remote scales always report a tare of 0; local ones wait for stability first.
        /// </summary>
        public static float Tare(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                    return 0;

                WaitForStability(ScaleName);
                return ScaleDevice.GetTare(ScaleName).fValue;
            }

            return 0;
        }

        /// <summary>
        /// Keeps only digits, '.' and '-' from the device text, so " -12.345 kg" becomes "-12.345"
        /// and returns -12.345. Text with none of these returns 0. There is no remote branch, so a
        /// remote name is also sent to ScaleDevice.
        /// </summary>
        public static double HiResNet(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                string str = ScaleDevice.GetHighResNet(ScaleName);

                string val = string.Empty;

                for (int i = 0; i < str.Length; i++)
                {
                    char c = str[i];

                    if ((c >= '0' && c <= '9') || c == '.' || c == '-')
                        val += c;
                }

                if (string.IsNullOrEmpty(val))
                    return 0;

                return Convert.ToDouble(val);
            }

            return 0;
        }

        /// <summary>
        /// Remote scales are stable when not in motion. Invalid names report stable, which also
        /// makes WaitForStability return at once for them.
        /// </summary>
        public static bool IsStable(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                    return !Transmitter.Scales[ScaleName].Motion;

                return ScaleDevice.GetStatus(ScaleName).StableWeight;
            }

            return true;
        }

        /// <summary>
        /// Only local scales are asked; remote and invalid names report no tare.
        /// </summary>
        public static bool IsTareSet(string ScaleName)
        {
            if (IsValidName(ScaleName) && !Transmitter.Scales.ContainsKey(ScaleName))
            {
                ScaleDefinition.IScaleStatus Status = ScaleDevice.GetStatus(ScaleName);
                return Status.TareSet;
            }

            return false;
        }

        /// <summary>
        /// A local weight is valid only when the invalid, over, under and converter-failure flags
        /// are all clear. Remote and invalid names always count as valid, so CheckSetpoint still
        /// evaluates them.
        /// </summary>
        public static bool IsValidWeight(string ScaleName)
        {
            if (IsValidName(ScaleName) && !Transmitter.Scales.ContainsKey(ScaleName))
            {
                ScaleDefinition.IScaleStatus Status = ScaleDevice.GetStatus(ScaleName);
                return !Status.InvalidWeight && !Status.OverWeight && !Status.UnderWeight && !Status.ConverterFailure;
            }

            return true;



        }

        /// <summary>
        /// Has no remote branch: any valid name, remote ones included, waits for stability and then
        /// reads the net value from ScaleDevice.
        /// </summary>
        public static float Net(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                WaitForStability(ScaleName);
                return ScaleDevice.GetNet(ScaleName).fValue;
            }

            return 0;
        }

        /// <summary>
        /// Every item shares diade_ExecuteAction, which dispatches on item.Caption, so each caption
        /// here must match a case label there. Nothing is registered in stand-alone mode.
        /// </summary>
        public static void Register()
        {
            if (!IsStandAlone)
            {
                AdminDialog.RegisterCallback("Hardware", "Photo Eyes", AdminGroup.Technician, Aurora.Properties.Resources.eye_open, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Hardware", "Traffic Light", AdminGroup.Technician, Aurora.Properties.Resources.traffic_light, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "Tools", AdminGroup.Technician, Aurora.Properties.Resources.gear, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "Metro", AdminGroup.Technician, Aurora.Properties.Resources.balance, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "Diagnostics", AdminGroup.Technician, Aurora.Properties.Resources.help, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "Events", AdminGroup.Technician, Aurora.Properties.Resources.bell, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "Zero Button", AdminGroup.Both, Aurora.Properties.Resources.Zero, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Scales", "4-20 Option", AdminGroup.Both, null, new AdminPageItem.CallbackHandler(diade_ExecuteAction));
                AdminDialog.RegisterCallback("Passwords", "Scale Menu", AdminGroup.Both, Aurora.Properties.Resources.gear, new AdminPageItem.CallbackHandler(diade_ExecuteAction));

                AdminDialog.RegisterPanel(typeof(ucStatusMonitoring));
            }
        }

        /// <summary>
        /// A value of exactly 0 clears the tare; any other value is sent as a preset weight tare in
        /// its default string form. Invalid names are ignored.
        /// </summary>
        public static void SetTareWeight(string ScaleName, double value)
        {
            if (IsValidName(ScaleName))
            {
                if (value == 0)
                    ClearTare(ScaleName);
                else
                    ScaleDevice.SetTare(ScaleName, ScaleDefinition.TareType.Weight, value.ToString());
            }
        }

        private static void ShowZeroSettings()
        {
            try
            {
                using (ScaleButtonSettings dlg = new ScaleButtonSettings())
                {
                    PopupDlg.ShowPanel(dlg);
                }
            }
            catch (System.Exception error)
            {
                ErrorDialog.ShowException(error);
            }
        }

        /// <summary>
        /// Show Analog Output options
        /// </summary>
        private static void ShowAnalogOptions()
        {
            // Disposed in the finally block, so the form is released whether ShowDialog returns or
            // throws.
            DAC.Configuration.DACListForm dlg = new DAC.Configuration.DACListForm();
            try
            {
                dlg.ShowDialog();
            }
            catch (System.Exception error)
            {
                ErrorDialog.ShowException(error);
            }
            finally
            {
                dlg.Dispose();
            }
        }

        /// <summary>
        /// Any exception from an action is shown in an error dialog instead of reaching the admin
        /// page.
        /// </summary>
        private static void diade_ExecuteAction(AdminPageItem item)
        {
            try
            {
                switch (item.Caption)
                {
                    case "4-20 Option": ShowAnalogOptions();
                        break;
                    case "Tools": CbConfiguration.GraphicCommand.ShowTool();
                        break;
                    case "Diagnostics":
                        {
                            // Asks for a scale with "A" preselected, then opens diagnostics for
                            // whichever name is returned.
                            string ScaleName = CbWeightViewer.GraphicCommand.ShowScaleSelection("A");
                            CbWeightViewer.GraphicCommand.ShowDiagnostic(ScaleName);
                            break;
                        }

                    case "Events": CbWeightViewer.GraphicCommand.ShowEvents();
                        break;
                    case "Metro": CbScaleConfiguration.GraphicCommand.ShowMetroMenu();
                        break;
                    case "Zero Button":
                        ShowZeroSettings();
                        break;
                    case "Scale Menu":
                        EditPassword();
                        break;
                    case "Traffic Light":
                        EditTrafficLight();
                        break;
                    case "Photo Eyes":
                        EditPhotoeyes();
                        break;

                    // The stored timer is clamped to 0 to 60 seconds and truncated to an int, so
                    // 75 is stored as 60 and 2.7 as 2.
                    case "Zero Timer":
                        double Value = LocalSettings.ReadInt("Zero", "Timer", 0);

                        if (frmDialog.Instance.GetNumericValue("Zero Timer (in Seconds)", ref Value) == DialogResult.OK)
                        {
                            if (Value < 0) Value = 0;
                            if (Value > 60) Value = 60;

                            LocalSettings.WriteInt("Zero", "Timer", (int)Value);
                        }
                        break;

                    default:
                        ErrorDialog.ShowError("Unrecognized action");
                        break;
                }
            }
            catch (System.Exception error)
            {
                ErrorDialog.ShowException(error);
            }
        }

        /// <summary>
        /// The panel is disposed as soon as ShowPanel returns.
        /// </summary>
        private static void EditPhotoeyes()
        {
            using(Scales.ucPhotoeye ph=new Scales.ucPhotoeye())
                PopupDlg.ShowPanel(ph);
        }

        private static void EditTrafficLight()
        {
            using(ucTrafficLight tl=new ucTrafficLight())
                PopupDlg.ShowPanel(tl);
        }

        /// <summary>
        /// Stores whatever PasswordDialog returns under Passwords / Scale Menu, the same caption
        /// Register uses for this admin item.
        /// </summary>
        private static void EditPassword()
        {
            LocalSettings.WriteString("Passwords", "Scale Menu", PasswordDialog.GetPassword());
        }

        /// <summary>
        /// Names in Transmitter.Scales are accepted without asking the device; every other name
        /// must be known to ScaleDevice. Stand-alone mode rejects all names.
        /// </summary>
        public static bool IsValidName(string ScaleName)
        {
            if (IsStandAlone)
                return false;

            if (Transmitter.Scales.ContainsKey(ScaleName))
                return true;   // this is a remote scale

            return ScaleDevice.ValidName(ScaleName);
        }

        /// <summary>
        /// Does nothing unless StableRequired is set. Otherwise it polls IsStable without sleeping
        /// until StableTime seconds (default 3) have passed and throws "Scale not stable" if
        /// stability never came. Gross, Tare, Net, Zero, ValidatedZero and AutoTare pass this
        /// exception on.
        /// </summary>
        public static void WaitForStability(string ScaleName)
        {
            if (LocalSettings.ReadBool("Scales", "StableRequired", false))
            {
                DateTime EndTime = DateTime.Now.AddSeconds(LocalSettings.ReadInt("Scales", "StableTime", 3));

                while(DateTime.Now <= EndTime)
                {
                    if (IsStable(ScaleName))
                    {
                        return;
                    }
                }

                throw new Exception("Scale not stable");
            }
        }

        /// <summary>
        /// Remote scales are zeroed at once; local scales wait for stability first.
        /// </summary>
        public static void Zero(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                    Transmitter.Scales[ScaleName].ZeroScale();
                else
                {
                    WaitForStability(ScaleName);
                    ScaleDevice.Zero(ScaleName);
                }
            }
        }

        /// <summary>
        /// A local scale is zeroed only if its gross is at most ZeroPercent (default 50) of its
        /// maximum load. For example, a max load of 60000 with 50 percent gives a limit of 30000,
        /// so a gross of 250 zeroes and returns true and 35000 returns false. Remote scales are
        /// zeroed without the check, and the method still returns false.
        /// </summary>
        public static bool ValidatedZero(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                {
                    Transmitter.Scales[ScaleName].ZeroScale();
                }
                else
                {
                    // Dividing by 100 turns the stored percentage into a fraction, so 50 becomes
                    // 0.5.
                    double percent = LocalSettings.ReadDouble("ScaleControl", "ZeroPercent", 50) / 100;
                    double uBuffer = Gross(ScaleName);
                    double mBuffer = GetMaxLoad(ScaleName) * percent;

                    if (uBuffer <= mBuffer)
                    {
                        ScaleDevice.Zero(ScaleName);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Lists local scales first, then remote ones; a name in both is listed twice. Stand-alone
        /// mode returns null, not an empty array.
        /// </summary>
        public static string[] ScaleList()
        {
            List<string> items = new List<string>();

            if (IsStandAlone)
                return null;

            string[] scales = ScaleDevice.ScaleList();
            string item;

            foreach (string scale in scales)
            {
                item = scale;
                items.Add(item);
            }

            foreach (string scale in Transmitter.Scales.Keys)
            {
                item = scale;
                items.Add(item);
            }

            return items.ToArray();
        }
        /// <summary>
        /// Remote scales always offer only "lb". Local scales offer their main unit, plus the
        /// secondary unit unless the device reports "Not valid".
        /// </summary>
        public static string[] UnitList(string ScaleName)
        {
            List<string> items = new List<string>();

            if (Transmitter.Scales.ContainsKey(ScaleName))
            {
                items.Add("lb");
            }
            else
            {
                items.Add(ScaleDevice.GetMainMeasureUnit(ScaleName));

                string v = ScaleDevice.GetSecondaryMeasureUnit(ScaleName);

                if (v != "Not valid")
                    items.Add(v);
            }


            return items.ToArray();


        }

        /// <summary>
        /// Invalid names return "??" instead of throwing.
        /// </summary>
        public static string GetUnits(string ScaleName)
        {
            if (IsValidName(ScaleName))
            {
                if (Transmitter.Scales.ContainsKey(ScaleName))
                    return Transmitter.Scales[ScaleName].Units;

                return ScaleDevice.GetMeasureUnit(ScaleName);
            }

            return "??";
        }

        /// <summary>
        /// A null list (stand-alone mode) or a cancelled gallery returns Default unchanged;
        /// otherwise the chosen scale name is returned.
        /// </summary>
        public static string SelectScale(string Default)
        {
            string[] Units = ScaleList();

            if (Units == null)
                return Default;

            using (DataTable dt = new DataTable("Scales"))
            {
                dt.Columns.Add("Caption", typeof(string));
                dt.Columns.Add("Value", typeof(string));

                for (int i = 0; i < Units.Length; i++)
                {
                    dt.Rows.Add(new object[] { Units[i], Units[i] });
                }

                object value = frmDialog.Instance.ShowGallery(dt, "Select Scale", "Caption", "Value");

                if (value == null)
                    return Default;


                return value.ToString();
            }
        }

        public static void ChangeUnits(string ScaleName)
        {
            ScaleDevice.ChangeUnit(ScaleName);
        }

        public static void ShowEvents()
        {
            CbWeightViewer.GraphicCommand.ShowEvents();
        }

        public static void ShowDiagnostic(string ScaleName)
        {
            CbWeightViewer.GraphicCommand.ShowDiagnostic(ScaleName);
        }

        public static void ShowMetroInfo()
        {
            CbWeightViewer.GraphicCommand.ShowMetroInfo();
        }

        public static void ShowEventLogger()
        {
            CbWeightViewer.GraphicCommand.ShowEventLogger();
        }

        public static double GetMaxLoad(String ScaleName)
        {
            string buffer = ScaleDevice.GetMaxLoad(ScaleName);

            for (int i = buffer.Length - 1; i >= 0; i--)
            {
                if ((buffer[i] < '0' || buffer[i] > '9') && buffer[i] != '.' && buffer[i] != '-')
                {
                    buffer = buffer.Remove(i, 1);
                }
            }

            return Convert.ToDouble(buffer);
        }
        #endregion

        #region Mail API

        public static void ShowEmailSettings()
        {
            try
            {
                PopupDlg.ShowPanel(typeof(MailServerSettings));
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
                ErrorDialog.ShowError(error.Message);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Empty names and names missing from the Start snapshot are rejected.
        /// </summary>
        public static bool IsValidInput(string Input)
        {
            if (InputList == null)
                return false;

            return !string.IsNullOrEmpty(Input) && InputList.ContainsKey(Input);
        }

        public static bool IsValidOutput(string Output)
        {
            if (OutputList == null)
                return false;

            return !string.IsNullOrEmpty(Output) && OutputList.ContainsKey(Output);
        }

        /// <summary>
        /// Returns false for unknown inputs and for any exception from IOManager, so a failed read
        /// looks the same as an inactive input.
        /// </summary>
        public static bool ReadInput(string Input)
        {
            try
            {
                if (IsValidInput(Input))
                    return IOManager.GetInput(Input);
            }
            catch
            {

            }
            
            return false;
        }

        /// <summary>
        /// Unknown outputs and IOManager errors are ignored silently.
        /// </summary>
        public static void SetOutput(string Output, bool State)
        {
            try
            {
                if (IsValidOutput(Output))
                    IOManager.SetOutput(Output, State);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Numbers of 0 or below are ignored; others go through the string overload and its
        /// validation.
        /// </summary>
        public static void SetOutput(int Output, bool State)
        {
            try
            {
                if (Output > 0)
                    SetOutput(Output.ToString(), State);
            }
            catch
            {
            }
        }

        public static void ConfigureEmail()
        {
            try
            {
                PopupDlg.ShowPanel(typeof(MailServerSettings));
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
                ErrorDialog.ShowError(error.Message);
            }
        }

        /// <summary>
        /// Splits on ';' without trimming, so a space after a semicolon stays at the start of the
        /// next recipient, and a trailing ';' adds an empty entry. Errors are traced and return
        /// false.
        /// </summary>
        public static bool SendMail(string msgTo, string msgSubject, string msgText, List<string> Attachements)
        {
            try
            {
                string[] to = msgTo.Split(';');

                List<string> recipients = new List<string>();

                foreach (string s in to)
                {
                    recipients.Add(s);
                }

                return SendMail(recipients, msgSubject, msgText, Attachements);
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
                return false;
            }
        }

        /// <summary>
        /// Joins the recipients back into one ';' list, attaches the files that exist, logs in,
        /// pings and sends, with the SMTP user as sender. A non-zero ErrorCode, a failed login or a
        /// failed ping becomes an exception that is traced and turns into false. Logout runs in
        /// every case, even after a failed login.
        /// </summary>
        public static bool SendMail(List<string> msgTo, string msgSubject, string msgText, List<string> Attachements)
        {
            try
            {
                string[] to = msgTo.ToArray();

                string from = LocalSettings.ReadString("SMTP", "USER", "");

                string msgTolist = "";

                Trace.WriteLine(string.Format("Reply To: {0}", from));

                // Build recipient list
                foreach (string s in to)
                {
                    Trace.WriteLine(string.Format(" Send To: {0}", s));

                    if (string.IsNullOrEmpty(msgTolist))
                    {
                        msgTolist = s;
                    }
                    else
                    {
                        msgTolist = string.Format("{0};{1}", msgTolist, s);
                    }

                }

                // A missing file is skipped without a trace entry, and an unreadable one is traced
                // and skipped; neither stops the mail.
                List<Attachment> list = new List<Attachment>();

                // Build attachment list

                if (Attachements != null)
                {

                    foreach (string fileName in Attachements)
                    {
                        try
                        {

                            if (File.Exists(fileName))
                            {
                                Trace.WriteLine(string.Format("Attachment: {0}", fileName));
                                Attachment a = new Attachment();

                                // Every attachment is labelled Text/CSV, whatever its file
                                // extension.
                                a.MediaType = "Text";
                                a.MediaSubType = "CSV";
                                a.Name = Path.GetFileName(fileName);
                                a.File = new Binary();

                                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                                {
                                    a.File.SetLength(fs.Length);
                                    fs.Read(a.File.GetBuffer(), 0, (int)fs.Length);
                                }

                                list.Add(a);
                            }
                        }
                        catch (System.Exception error)
                        {
                            Trace.WriteLine(error.ToString());
                        }
                    }
                }

                client.Host = LocalSettings.ReadString("SMTP", "SERVER", "");
                // The port defaults to 8196 when no setting exists.
                client.Port = LocalSettings.ReadInt("SMTP", "PORT", 8196);
                client.UserName = LocalSettings.ReadString("SMTP", "USER", "");
                client.Password = LocalSettings.ReadString("SMTP", "PASSWORD", "");

                if (client.Login())
                {
                    if (client.Ping())
                    {
                        MailRelay.RelayResponse resp = client.SendMail(from, from, msgSubject, msgText, msgTolist, null, null, list.ToArray());

                        if (resp.ErrorCode == 0)
                        {
                            return true;
                        }
                        else
                            throw new Exception(string.Format("{0}: {1}", resp.ErrorCode, resp.Description));
                    }
                    else
                        throw new Exception(client.Error);
                }
                else
                    throw new Exception(client.Error);
            }
            catch (System.Exception error)
            {
                Trace.WriteLine(error.ToString());
                return false;
            }
            finally
            {
                client.Logout();
            }
        }

        /// <summary>
        /// Sets the activation thresholds Weight1 and Weight2 on every row with this number whose
        /// Mode is not 0. Each row has its own try, so one bad row does not stop the rest. Expects
        /// Start to have loaded the table.
        /// </summary>
        public static void UpdateActiveWeight(string Setpoint, double Weight1, double Weight2)
        {
            foreach (DataRow row in setpoints.Rows)
            {
                try
                {

                    int Mode = Convert.ToInt32(row["Mode"]);
                    if (Mode == 0)
                        continue;

                    if (Setpoint == row["Number"].ToString())
                    {
                        row["Weight1"] = Weight1;
                        row["Weight2"] = Weight2;
                    }
                }
                catch (System.Exception error)
                {
                    Trace.WriteLine(error.ToString());
                }
            }
        }

        /// <summary>
        /// The arguments named Weight1 and Weight2 are stored in the deactivation columns Weight3
        /// and Weight4, which CheckSetpoint tests while a setpoint is active.
        /// </summary>
        public static void UpdateInactiveWeight(string Setpoint, double Weight1, double Weight2)
        {
            foreach (DataRow row in setpoints.Rows)
            {
                try
                {
                    int Mode = Convert.ToInt32(row["Mode"]);
                    if (Mode == 0)
                        continue;

                    if (Setpoint == row["Number"].ToString())
                    {
                        row["Weight3"] = Weight1;
                        row["Weight4"] = Weight2;
                    }
                }
                catch (System.Exception error)
                {
                    Trace.WriteLine(error.ToString());
                }
            }
        }

        /// <summary>
        /// Writes a trace line first, then requests the power-state change through coredll.
        /// </summary>
        public static void Reboot()
        {
            Trace.WriteLine("Reboot requested");
            SetSystemPowerState(null, 0x800000, 0);
        }
        #endregion
    }
}
