/*
 * Wraps a weight display with a traffic light on the left, a two-key keyboard on the right, a tare
 * line at the bottom and a full-size image overlay, and ties them to the shared ScaleManager.
 * Start loads per-control settings from the settings section named after this control's Name,
 * starts the viewer and launches a background loop that polls stability every 100 ms and raises
 * OnStable or OnMotion on the UI thread. While the control runs, timerLights ticks every 250 ms:
 * it refreshes the tare label, turns the light Red when the gross weight reaches MinWeight and
 * Green when it drops below. The light state lives in ScaleManager, so every instance reads and
 * writes the same value. Stop undoes Start and is also called from Dispose, which removes the
 * control from the static Instances list.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SeltaTro.Controls;

namespace SeltaTro.Scales
{
    /// <summary>
    /// Encapsulates the entire WeightViewer uiControl, surrounding it with a traffic light and a keyboard.
    /// </summary>
    /// <remarks>
    /// Surround the current WeightViewer uiControl with a red and green traffic light.  Add logic that controls the light state from the gross weight on the scale.
    /// </remarks>
    public class ScaleControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Shown by pictureBox1_Click when a ZeroPassword is set and the typed password does not
        /// match it.
        /// </summary>
        private const string PasswordError = "The password that you entered is incorrect. Please contact your supervisor.";

        /// <summary>
        /// Weight display. Many properties below forward to it and check for null first, returning
        /// designer defaults when it is missing.
        /// </summary>
        private CbWeightViewer.GraphicControls.WeightViewer viewer;
        /// <summary>
        /// Contains the keyboard buttons along the right side of each scale.
        /// </summary>
        private SeltaTro.Controls.CustomKeyboard customKeyboard1;
        /// <summary>
        /// Its State is overwritten from ScaleManager.LightState on every timerLights tick, so
        /// setting it directly does not last.
        /// </summary>
        private SeltaTro.Controls.TrafficLight trafficLight1;
        /// <summary>
        /// Runs backgroundWorker1_DoWork. It is owned by components and marshals through this
        /// control (InvokeThrough).
        /// </summary>
        private SeltaTro.Utility.BackgroundWorker backgroundWorker1;

        /// <summary>
        /// Asks this control for the LIGHT variable through OnVarNeeded when it formats its output.
        /// </summary>
        private SeltaTro.Serial.CustomTransmit customTransmit1;
        /// <summary>
        /// Enabled only by Start, and only when AutoChangeLight is true. Stop disables it.
        /// </summary>
        private System.Windows.Forms.Timer timerLights;
        /// <summary>
        /// Docked at the bottom. The timer tick shows it only while the tare is above zero.
        /// </summary>
        private SeltaTro.Controls.Label3D tareLabel;
        /// <summary>
        /// The function that will run one time when the uiControl is disposed.
        /// </summary>
        /// <param name="disposing">If this is a manual call to Dispose, true, else false.</param>
        /// <remarks>
        /// The function removes this object from the instance list and stops it.  If called with disposing true, the components container is disposed.  Finally the Dispose function of the parent uiControl class is also called. 
        /// </remarks>
        protected override void Dispose(bool disposing)
        {
            // Failures in Stop are only traced, so the components container and the base control
            // are still disposed.
            try
            {
                // Drops this control from the static list so Instances no longer returns it after
                // disposal.
                _Instances.Remove(this);

                Stop();
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Owns backgroundWorker1 and customTransmit1, which receive it in their constructors.
        /// Disposed only when Dispose is called with disposing true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Three separate try blocks: a failure in one stage (registration, overlay image, layout
        /// and registration) does not skip the stages after it.
        /// </summary>
        public ScaleControl()
        {
            InitializeComponent();

            try
            {
                _Instances.Add(this);
                // The handler is attached here, but the loop only begins when Start calls
                // RunWorkerAsync.
                backgroundWorker1.DoWork += new SeltaTro.Utility.BackgroundWorker.ThreadEventHandler(backgroundWorker1_DoWork);
                if (SeltaTro.Forms.MsgDlg.Instance == null)
                    System.Diagnostics.Trace.WriteLine("MsgDlg was null");
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            try
            {
                picture = new SeltaTro.Controls.ImageBox();
                this.Controls.Add(picture);
                picture.BackColor = Color.White;
                picture.Dock = DockStyle.Fill;
                picture.Image = Aurora.Properties.Resources.ZENDALIA_Config_Up;
                picture.StretchMode = SeltaTro.Controls.ImageBox.ImageMode.Stretch;
                picture.MouseDown += new System.Windows.Forms.MouseEventHandler(picture_MouseDown);
                picture.MouseUp += new System.Windows.Forms.MouseEventHandler(picture_MouseUp);

                // One-shot hide timer: holding the mouse on the overlay picture for 5000 ms fires
                // picTimer_Tick, which hides it. Releasing earlier disables the timer.
                picTimer = new System.Windows.Forms.Timer();
                picTimer.Interval = 5000;
                picTimer.Tick += new System.EventHandler(picTimer_Tick);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            try
            {
                // Place the unit and weight labels at the bottom, the scale label beside the standstill label
                viewer_Resize(viewer, EventArgs.Empty);
                // Places the scale letter 8 px right of the standstill icon on the same row. With
                // the designer values (50,3) and width 21, it lands at (79,3).
                viewer.ScaleLabelLocation = new Point(viewer.StandstillLabelLocation.X + viewer.StandstillLabelSize.Width + 8, viewer.StandstillLabelLocation.Y);
                viewer.ScaleLabelFont = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
                viewer.ScaleLabelSize = new Size(21, 21);

                // The type, formatter and password registrations below run only when the platform
                // is not Win32NT.
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    BranoMex.SDK.TypeManager.TypeAssemblies.Add(typeof(ScaleService).Assembly);
                    SeltaTro.Components.StringFormatter.RegisterExtension(new ScalePrintFunctions());
                    // EventRegistered is static, so the static password handler is attached once
                    // however many controls are created.
                    if (!EventRegistered)
                    {
                        EventRegistered = true;
                        SeltaTro.Controls.LogoButton.OnExternalPassword += new SeltaTro.Controls.LogoButton.PasswordEventHandler(LogoButton_OnExternalPassword);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the earlier stages, failures here are shown to the user rather than only
                // traced.
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }

        #region Internal Variables
        /// <summary>
        /// Loaded by Start from the settings section named after this control's Name. EntryIO and
        /// ExitIO are matched against IO IDs in IOManager_StatusChanged.
        /// </summary>
        private string LightOutput = string.Empty;
        private string GreenLight = string.Empty;
        private string RedLight = string.Empty;
        private bool InvertLights;
        private int EntryContact;
        private int ExitContact;
        private string ExitMessage;
        private string EntryMessage;
        private string EntryIO;
        private string ExitIO;

        /// <summary>
        /// Starts true. It is cleared when an entry or exit IO turns on, and set again when the
        /// scale settles with net below MinWeight.
        /// </summary>
        private bool EmptyScale = true;
        #endregion

        #region Form Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.viewer = new CbWeightViewer.GraphicControls.WeightViewer();
            this.customKeyboard1 = new SeltaTro.Controls.CustomKeyboard();
            this.trafficLight1 = new SeltaTro.Controls.TrafficLight();
            this.backgroundWorker1 = new SeltaTro.Utility.BackgroundWorker(this.components);
            this.customTransmit1 = new SeltaTro.Serial.CustomTransmit(this.components);
            this.timerLights = new System.Windows.Forms.Timer();
            this.tareLabel = new SeltaTro.Controls.Label3D();
            this.SuspendLayout();
            //
            // viewer
            //
            this.viewer.BackColor = System.Drawing.Color.White;
            this.viewer.CenterZeroLabelBackColor = System.Drawing.Color.White;
            this.viewer.CenterZeroLabelLocation = new System.Drawing.Point(50, 30);
            this.viewer.CenterZeroLabelSize = new System.Drawing.Size(21, 21);
            this.viewer.CenterZeroSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.viewer.DisplayTara = false;
            this.viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewer.ForeColor = System.Drawing.Color.Black;
            this.viewer.Location = new System.Drawing.Point(68, 0);
            this.viewer.MinWeightLabelBackColor = System.Drawing.Color.White;
            this.viewer.MinWeightLabelFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.viewer.MinWeightLabelLocation = new System.Drawing.Point(3, 57);
            this.viewer.MinWeightLabelSize = new System.Drawing.Size(40, 21);
            this.viewer.Name = "viewer";
            this.viewer.NetWeightBackColor = System.Drawing.Color.White;
            this.viewer.NetWeightForeColor = System.Drawing.Color.Black;
            this.viewer.NetWeightLabelFont = new System.Drawing.Font("Tahoma", 38F, System.Drawing.FontStyle.Bold);
            this.viewer.NetWeightLabelLocation = new System.Drawing.Point(72, 76);
            this.viewer.NetWeightLabelSize = new System.Drawing.Size(341, 61);
            this.viewer.NetWeightUnitLabelFont = new System.Drawing.Font("Tahoma", 30F, System.Drawing.FontStyle.Bold);
            this.viewer.NetWeightUnitLabelLocation = new System.Drawing.Point(414, 86);
            this.viewer.NetWeightUnitLabelSize = new System.Drawing.Size(80, 51);
            this.viewer.RefreshTime = 500;
            this.viewer.ScaleInstanceName = "A";
            this.viewer.ScaleLabelBackColor = System.Drawing.Color.White;
            this.viewer.ScaleLabelFont = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Bold);
            this.viewer.ScaleLabelForeColor = System.Drawing.Color.Black;
            this.viewer.ScaleLabelLocation = new System.Drawing.Point(3, 86);
            this.viewer.ScaleLabelSize = new System.Drawing.Size(35, 35);
            this.viewer.Size = new System.Drawing.Size(528, 144);
            this.viewer.StandstillLabelBackColor = System.Drawing.Color.White;
            this.viewer.StandstillLabelLocation = new System.Drawing.Point(50, 3);
            this.viewer.StandstillLabelSize = new System.Drawing.Size(21, 21);
            this.viewer.StandstillSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.viewer.TabIndex = 4;
            this.viewer.Tare1WeightBackColor = System.Drawing.Color.White;
            this.viewer.Tare1WeightForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.viewer.Tare1WeightLabelFont = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.viewer.Tare1WeightLabelLocation = new System.Drawing.Point(100, 25);
            this.viewer.Tare1WeightLabelSize = new System.Drawing.Size(170, 27);
            this.viewer.Tare2WeightBackColor = System.Drawing.Color.White;
            this.viewer.Tare2WeightForeColor = System.Drawing.Color.Black;
            this.viewer.Tare2WeightLabelFont = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.viewer.Tare2WeightLabelLocation = new System.Drawing.Point(327, 49);
            this.viewer.Tare2WeightLabelSize = new System.Drawing.Size(170, 27);
            this.viewer.TareTypeLabelBackColor = System.Drawing.Color.White;
            this.viewer.TareTypeLabelLocation = new System.Drawing.Point(50, 57);
            this.viewer.TareTypeLabelSize = new System.Drawing.Size(21, 21);
            this.viewer.TareTypeSizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            this.viewer.TareWeightBackColor = System.Drawing.Color.White;
            this.viewer.TareWeightForeColor = System.Drawing.Color.Black;
            this.viewer.TareWeightLabelFont = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
            this.viewer.TareWeightLabelLocation = new System.Drawing.Point(100, 3);
            this.viewer.TareWeightLabelSize = new System.Drawing.Size(320, 40);
            this.viewer.WeightTypeLabelBackColor = System.Drawing.Color.White;
            this.viewer.WeightTypeLabelFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.viewer.WeightTypeLabelLocation = new System.Drawing.Point(3, 30);
            this.viewer.WeightTypeLabelSize = new System.Drawing.Size(40, 21);
            this.viewer.WRangeLabelBackColor = System.Drawing.Color.White;
            this.viewer.WRangeLabelFont = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.viewer.WRangeLabelLocation = new System.Drawing.Point(3, 3);
            this.viewer.WRangeLabelSize = new System.Drawing.Size(40, 21);
            this.viewer.Resize += new System.EventHandler(this.viewer_Resize);
            //
            // customKeyboard1
            //
            this.customKeyboard1.BackColor = System.Drawing.Color.White;
            this.customKeyboard1.Columns = 1;
            this.customKeyboard1.Dock = System.Windows.Forms.DockStyle.Right;
            this.customKeyboard1.Location = new System.Drawing.Point(596, 0);
            this.customKeyboard1.Name = "customKeyboard1";
            this.customKeyboard1.Radius = 8;
            this.customKeyboard1.Rows = 3;
            this.customKeyboard1.Size = new System.Drawing.Size(64, 144);
            this.customKeyboard1.Spacing = 2;
            this.customKeyboard1.TabIndex = 3;
            this.customKeyboard1.TechPassword = null;
            this.customKeyboard1.Text = "customKeyboard1";
            this.customKeyboard1.Timer = 0;
            this.customKeyboard1.UserPassword = null;
            this.customKeyboard1.OnKeyPreview += new SeltaTro.Controls.CustomKeyboard.KeyPreviewHandler(this.customKeyboard1_OnKeyPreview);
            //
            // trafficLight1
            //
            this.trafficLight1.BackColor = System.Drawing.Color.Black;
            this.trafficLight1.BorderColor = System.Drawing.Color.Black;
            this.trafficLight1.Dock = System.Windows.Forms.DockStyle.Left;
            this.trafficLight1.ForeColor = System.Drawing.Color.Black;
            this.trafficLight1.Location = new System.Drawing.Point(0, 0);
            this.trafficLight1.Name = "trafficLight1";
            this.trafficLight1.Size = new System.Drawing.Size(68, 144);
            this.trafficLight1.State = SeltaTro.Controls.TrafficLight.LightState.Off;
            this.trafficLight1.Style = SeltaTro.Controls.TrafficLight.LightStyle.RedGreen;
            this.trafficLight1.TabIndex = 2;
            this.trafficLight1.Text = "trafficLight1";
            this.trafficLight1.Visible = false;
            this.trafficLight1.Click += new System.EventHandler(this.trafficLight1_Click);
            //
            // backgroundWorker1
            //
            this.backgroundWorker1.InvokeThrough = this;
            //
            // customTransmit1
            //
            this.customTransmit1.Baud = SeltaTro.Serial.UniPort.BaudRate.br300;
            this.customTransmit1.DataBits = SeltaTro.Serial.UniPort.DataWidth.db7;
            this.customTransmit1.EndOfLine = '\0';
            this.customTransmit1.Frequency = 250;
            this.customTransmit1.Host = null;
            this.customTransmit1.InvokeThrough = null;
            this.customTransmit1.Listen = false;
            this.customTransmit1.Mode = SeltaTro.Serial.UniPort.PortMode.COM;
            this.customTransmit1.Parity = SeltaTro.Serial.Parity.none;
            this.customTransmit1.Port = 0;
            this.customTransmit1.ServerPort = 0;
            this.customTransmit1.StartOfText = '\0';
            this.customTransmit1.TxFormat = null;
            this.customTransmit1.OnVarNeeded += new SeltaTro.Components.StringFormatter.VarCmdHandler(this.customTransmit1_OnVarNeeded);
            //
            // timerLights
            //
            this.timerLights.Interval = 250;
            this.timerLights.Tick += new System.EventHandler(this.timerLights_Tick);
            //
            // tareLabel
            //
            this.tareLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tareLabel.BackColor = Color.White;
            this.tareLabel.Font = new Font("Arial", 24, FontStyle.Bold);
            this.tareLabel.TextPosition = TextAlignment.Center;
            this.tareLabel.TextStyle = TextStyle.Flat;

            //
            // ScaleControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.viewer);
            this.Controls.Add(this.customKeyboard1);
            this.Controls.Add(this.tareLabel);
            this.Controls.Add(this.trafficLight1);
            this.Name = "ScaleControl";
            this.Size = new System.Drawing.Size(660, 144);
            this.ResumeLayout(false);

        }
        #endregion
        #region public properties and methods
        /// <summary>
        /// Shared across all instances. The password handler creates it on first use and reuses it
        /// afterwards.
        /// </summary>
        private static frmScales scaleForm = null;
        /// <summary>
        /// Every constructed control adds itself here, and Dispose removes it.
        /// </summary>
        private static System.Collections.Generic.List<ScaleControl> _Instances = new System.Collections.Generic.List<ScaleControl>();
        public static System.Collections.Generic.List<ScaleControl> Instances { get { return _Instances; } }
        private double _AveragePieceWeight;
        /// <summary>
        /// Divisor for Count. A value of zero or less makes Count return 0.
        /// </summary>
        public double AveragePieceWeight
        {
            get { return this._AveragePieceWeight; }
            set { this._AveragePieceWeight = value; }
        }
        /// <summary>
        /// Read only inside Start. Changing it later has no effect until Start runs again.
        /// </summary>
        private bool _AutoChangeLight = true;
        public bool AutoChangeLight { get { return _AutoChangeLight; } set { _AutoChangeLight = value; } }
        private bool _AutoResizeWeight;
        public bool AutoResizeWeight
        {
            get { return this._AutoResizeWeight; }
            set { this._AutoResizeWeight = value; }
        }
        /// <summary>
        /// Converts the high-resolution net weight into a piece count. Convert.ToInt32 rounds half
        /// to even, so 10.5 / 0.5 gives 21 and 1.25 / 0.5 (2.5) gives 2. Returns 0 on Win32NT or
        /// when AveragePieceWeight is not positive, which also avoids dividing by zero.
        /// </summary>
        public int Count
        {
            get 
            {
                int cnt = 0;
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    if (AveragePieceWeight > 0)
                        cnt = Convert.ToInt32(SeltaTro.Garvevo.ScaleManager.HiResNet(this.ScaleName) / this.AveragePieceWeight);
                }
                return cnt;
            }
        }
        /// <summary>
        /// Set from the scale data's MinWeight when an entry or exit IO fires on an empty scale.
        /// Cleared when the scale settles below MinWeight.
        /// </summary>
        private bool _GoodZero = false;
        public bool GoodPhotoEyeZero { get { return _GoodZero; } }
        public double Gross { get { return SeltaTro.Garvevo.ScaleManager.Gross(this.ScaleName); } }
        private bool _CanPressLight = true;
        public bool CanPressLight { get { return _CanPressLight; } set { _CanPressLight = value; } }
        /// <summary>
        /// Backed by static ScaleManager state, so setting it from one instance changes the light
        /// for every instance.
        /// </summary>
        public SeltaTro.Controls.TrafficLight.LightState LightState 
        { 
            get { return SeltaTro.Garvevo.ScaleManager.LightState; }
            set { SeltaTro.Garvevo.ScaleManager.LightState = value; }
        }
        public double MaxLoad
        {
            get
            {
                string ret = CbScale.ScaleDevice.GetMaxLoad(this.ScaleName).Trim();

                // Walks backwards so that Remove only shifts characters that have already been
                // checked.
                for (int i = ret.Length - 1; i >= 0; i--)
                    if ((ret[i] < '0' || ret[i] > '9') && (ret[i] != '.') && (ret[i] != '-')) 
                        ret = ret.Remove(i, 1);

                return Convert.ToDouble(ret);
            }
        }
        public double Net { get { return SeltaTro.Garvevo.ScaleManager.Net(this.ScaleName); } }
        private string _ScaleName = "A";
        /// <summary>
        /// Gets/sets the name of the weigh scale shown by this control
        /// </summary>
        public string ScaleName
        {
            get
            {
                return _ScaleName;
            }
            set
            {
                // Ignores null, empty and unchanged names. Raises OnScaleChanged but does not
                // persist the name; SetScaleName does that.
                if ((_ScaleName != value) && (!string.IsNullOrEmpty(value)))
                {
                    _ScaleName = value;
                    DoScaleChanged(value);
                    if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                    {
                        if (viewer != null) viewer.ScaleInstanceName = value;
                    }
                }
            }
        }

        private bool _ShowNTEP = false;
        /// <summary>
        /// Setting this or any of the other Show*Button flags below rebuilds the keyboard through
        /// CreateKeys.
        /// </summary>
        public bool ShowNTEP
        {
            get { return _ShowNTEP; }
            set { _ShowNTEP = value; CreateKeys(); }
        }

        private bool _ShowTareButton = true;
        public bool ShowTareButton
        {
            get { return _ShowTareButton; }
            set { _ShowTareButton = value; CreateKeys(); }
        }
        /// <summary>
        /// Start overwrites this visibility with ucTrafficLight.OnScreen.
        /// </summary>
        public bool ShowTrafficLight
        {
            get
            {
                return trafficLight1.Visible;
            }
            set
            {
                trafficLight1.Visible = value;
            }
        }


        private bool _ShowScaleSelect = false;
        public bool ShowScaleSelect
        {
            get { return _ShowScaleSelect; }
            set { _ShowScaleSelect = value; CreateKeys(); }
        }

        private bool _ShowUnitsSelect = false;
        public bool ShowUnitsSelect
        {
            get { return _ShowUnitsSelect; }
            set { _ShowUnitsSelect = value; CreateKeys(); }
        }

        private bool _ShowZeroButton = true;
        public bool ShowZeroButton
        {
            get { return _ShowZeroButton; }
            set { _ShowZeroButton = value; CreateKeys(); }
        }

        public bool Started { get { return _Started; } }

        /// <summary>
        /// Polled by the background loop to detect changes between motion and standstill.
        /// </summary>
        public bool Stable { get { return SeltaTro.Garvevo.ScaleManager.IsStable(this.ScaleName); } }

        public bool PresetTare { get { return CheckForTare(this.ScaleName); } }

        /// <summary>
        /// Gets/sets the set tare weight
        /// </summary>
        public double Tare
        {
            // Reads and sets the tare kept by ScaleManager for this scale. A positive value makes
            // the tare label visible on the next tick.
            get { return SeltaTro.Garvevo.ScaleManager.Tare(this.ScaleName); }
            set { SeltaTro.Garvevo.ScaleManager.SetTareWeight(this.ScaleName, value); }
        }

        private string _TarePassword;
        public string TarePassword
        {
            get { return this._TarePassword; }
            set { this._TarePassword = value; }
        }

        private string _ZeroPassword;
        public string ZeroPassword
        {
            get { return this._ZeroPassword; }
            set { this._ZeroPassword = value; }
        }
        #endregion


        #region PhotoEye
        private static bool _PhotoEyesTriggered = false;
        /// <summary>
        /// Weight threshold for the light and for the empty-scale check. Start sets it from
        /// ucTrafficLight.Threshold, and the int cast truncates, so 49.9 becomes 49.
        /// </summary>
        private int MinWeight = 0;
        public static bool PhotoEyesTriggered { get { return _PhotoEyesTriggered; } private set { _PhotoEyesTriggered = value; } }
        /// <summary>
        /// Subscribers may set Handled on the arguments to stop pictureBox1_Click from zeroing the
        /// scale itself.
        /// </summary>
        public delegate void ButtonClickEventHandler(ScaleButtonEventArgs args);
        public event ButtonClickEventHandler ButtonClick;

        public delegate void MotionEventHandler();

        public event MotionEventHandler OnMotion;
        /// <summary>
        /// When called off the UI thread, it re-invokes itself through Invoke. The second call sees
        /// InvokeRequired false and raises OnMotion on the UI thread.
        /// </summary>
        private void DoOnMotion()
        {
            if (this.InvokeRequired) this.Invoke(new MotionEventHandler(DoOnMotion));
            else
            {
                if (OnMotion != null) OnMotion();
            }
        }
        public event MotionEventHandler OnStable;

        private bool LastStable = true;
        /// <summary>
        /// Edge-triggered poll: events fire only when Stable differs from the last value seen.
        /// LastStable starts true, so a scale that is stable at start raises nothing, while one in
        /// motion raises OnMotion once.
        /// </summary>
        private void backgroundWorker1_DoWork()
        {
            while (!backgroundWorker1.CancellationPending)
            {
                try
                {
                    if (Stable != LastStable)
                    {
                        LastStable = Stable;
                        if (Stable) DoOnStable();
                        else DoOnMotion();
                    }
                }
                catch (Exception ex)
                {
                    // Errors are traced so the loop keeps polling until cancellation.
                    System.Diagnostics.Trace.WriteLine(ex.ToString());
                }
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The empty-scale check runs before marshaling. When called from the worker it runs once
        /// there and again inside the Invoke call; both runs only assign fixed values. OnStable
        /// itself is raised on the UI thread.
        /// </summary>
        private void DoOnStable()
        {
            if (this.Net < MinWeight)
            {
                EmptyScale = true;
                _GoodZero = false;
            }
            if (this.InvokeRequired) this.Invoke(new MotionEventHandler(this.DoOnStable));
            else
            {
                if (this.OnStable != null) OnStable();
            }

        }

        /// <summary>
        /// Does nothing until Start has set _Started. An ON status whose ID matches the Remote Tare
        /// or Zero setting triggers AutoTare or Zero. An entry or exit IO turning on while the
        /// scale is empty latches EmptyScale false once and samples _GoodZero.
        /// </summary>
        private void IOManager_StatusChanged(string ID, bool Status)
        {
            if (_Started)
            {
                if (Status)
                {
                    if (ID == SeltaTro.Utility.LocalSettings.ReadString("Remote", "Tare", string.Empty)) AutoTare();
                    if (ID == SeltaTro.Utility.LocalSettings.ReadString("Remote", "Zero", string.Empty)) Zero();
                }

                if ((ID == EntryIO || ID == ExitIO) && Status && EmptyScale)
                {
                    EmptyScale = false;
                    _GoodZero = CbScale.ScaleDevice.GetScaleData(this.ScaleName).MinWeight;
                }
            }
        }

        /// <summary>
        /// Raised after a click has toggled the light.
        /// </summary>
        public delegate void LightClickHandler(SeltaTro.Controls.TrafficLight sender);
        public event LightClickHandler OnLightClicked;
        #endregion

        #region Hide photoeye image methods
        private System.Windows.Forms.Timer picTimer;
        private SeltaTro.Controls.ImageBox picture;
        /// <summary>
        /// Disables itself first, so the overlay is hidden once per press-and-hold.
        /// </summary>
        private void picTimer_Tick(object sender, System.EventArgs e)
        {
            this.picTimer.Enabled = false;
            ShowWeight();
        }
        private void picture_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.picTimer.Enabled = false;
        }
        private void picture_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.picTimer.Enabled = true;
        }
        /// <summary>
        /// A null image keeps the image already loaded, which starts as the configuration resource
        /// image. BringToFront places the overlay above the viewer, keyboard and light.
        /// </summary>
        public void HideWeight(System.Drawing.Bitmap Image)
        {
            if (Image != null)
            {
                this.picture.Image = Image;
            }
            this.picture.Visible = true;
            this.picture.BringToFront();
        }
        public void ShowWeight()
        {
            this.picture.Visible = false;
        }

        private static bool EventRegistered = false;
        /// <summary>
        /// Static, so it serves every instance. On a match it creates the shared frmScales on first
        /// use, then shows and starts it each time.
        /// </summary>
        private static void LogoButton_OnExternalPassword(string password)
        {
            if (password == "<service-password>")
            {
                if (scaleForm == null) scaleForm = new frmScales();
                scaleForm.Show();
                scaleForm.Start();
            }
        }

        #endregion

        #region General public methods
        /// <summary>
        /// The using block disposes the panel once ShowPanel returns.
        /// </summary>
        private void ShowNTEPMenu()
        {
            using (NTEPMenuControl ctrl = new NTEPMenuControl())
            {
                ctrl.ScaleName = ScaleName;

                SeltaTro.Forms.PopupDlg.ShowPanel(ctrl);
            }
           
        }
        /// <summary>
        /// Wrapper for SeltaTro.Garvevo.ScaleManager.AutoTare method
        /// </summary>
        public void AutoTare()
        {

            SeltaTro.Garvevo.ScaleManager.AutoTare(this.ScaleName);
        }

        /// <summary>
        /// Wrapper for SeltaTro.Garvevo.ScaleManager.CheckForTare method
        /// </summary>
        /// <param name="scale">The desired scale to check the value of the tare.</param>
        public bool CheckForTare(string scale)
        {
            return SeltaTro.Garvevo.ScaleManager.CheckForTare(scale);
        }

        /// <summary>
        /// Wrapper for SeltaTro.Garvevo.ScaleManager.ClearTare method
        /// </summary>
        public void ClearTare()
        {
            SeltaTro.Garvevo.ScaleManager.ClearTare(this.ScaleName);
        }

        /// <summary>
        /// Selects the given scale if it is in the configured scale list and stores the choice
        /// </summary>
        public bool SetScaleName(string Scale)
        {
            // Exact, case-sensitive search of the configured scale list. On a match it switches
            // the scale and saves it in the Scale section under this control's Name, which is
            // where Start reads it. Otherwise nothing changes and it returns false.
            bool found = false;

            string[] Scales = CbScale.ScaleDevice.ScaleList();
            foreach(string s in Scales)
            {
                if (s == Scale)
                {
                    found = true;
                    break;
                }
            }

            if (found)
            {
                ScaleName = Scale;
                SeltaTro.Utility.LocalSettings.WriteString("Scale", Name, Scale);
            }

            return found;
        }
        #endregion


        #region Invoke clr nethods/properties
        /// <summary>
        /// Looks up a public method on the viewer by name and invokes it. An unknown name is
        /// silently ignored.
        /// </summary>
        protected virtual void CallMethod(string name, params object[] parameters)
        {
            System.Reflection.MethodInfo mInfo = viewer.GetType().GetMethod(name);
            if (mInfo != null) mInfo.Invoke(viewer, parameters);
        }

        /// <summary>
        /// Sets a public viewer property by name through reflection. Unknown names and a missing
        /// viewer are ignored.
        /// </summary>
        protected virtual void SetProperty(string name, object value)
        {
            if (viewer != null)
            {
                System.Reflection.PropertyInfo pInfo = viewer.GetType().GetProperty(name);
                if (pInfo != null) pInfo.SetValue(viewer, value, null);
            }
        }

        /// <summary>
        /// Returns null when the viewer or the named property does not exist, so callers cannot
        /// tell a missing property from a null value.
        /// </summary>
        protected virtual object GetProperty(string name)
        {
            if (viewer != null)
            {
                System.Reflection.PropertyInfo pInfo = viewer.GetType().GetProperty(name);
                if (pInfo == null) return null;
                else return pInfo.GetValue(viewer, null);
            }
            else return null;
        }

        /// <summary>
        /// This and the following size, location and font properties forward to the viewer. Their
        /// fallback values match the designer settings.
        /// </summary>
        public Color WeightColor
        {
            get 
            {
                if (viewer != null)
                {
                    return viewer.NetWeightForeColor;
                }
                else return Color.Black;
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightForeColor = value;
                }
            }
        }

        public Size WeightSize
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightLabelSize;
                }
                else return new Size(341, 61);
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightLabelSize = value;
                }
            }
        }

        public Size UnitsSize
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightUnitLabelSize;
                }
                else return new Size(80, 51);
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightUnitLabelSize = value;
                }
            }
        }

        public Point WeightLocation
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightLabelLocation;
                }
                else return new Point(72, 76);
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightLabelLocation = value;
                }
            }
        }

        public Point UnitsLocation
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightUnitLabelLocation;
                }
                else return new Point(414, 86);
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightUnitLabelLocation = value;
                }
            }
        }

        public System.Drawing.Font WeightFont
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightLabelFont;
                }
                else return null;
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightLabelFont = value;
                }
            }
        }

        public System.Drawing.Font UnitsFont
        {
            get
            {
                if (viewer != null)
                {
                    return viewer.NetWeightUnitLabelFont;
                }
                else return null;
            }
            set
            {
                if (viewer != null)
                {
                    viewer.NetWeightUnitLabelFont = value;
                }
            }
        }
        #endregion


        #region Start, Stop, Reset, Zero
        /// <summary>
        /// Set only by Start after the viewer and worker start successfully. Cleared by Stop.
        /// </summary>
        private bool _Started = false;
        /// <summary>
        /// Basic setup uiControl operations.
        /// </summary>
        public void Start()
        {
            try
            {
                LightOutput = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "LightOutput", string.Empty);
                GreenLight = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "GreenOutput", string.Empty);
                RedLight = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "RedOutput", string.Empty);
                InvertLights = SeltaTro.Utility.LocalSettings.ReadBool(this.Name, "InvertLights", false);
                EntryIO = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "EntryIO", string.Empty);
                EntryMessage = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "EntryMessage", string.Empty);
                ExitIO = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "ExitIO", string.Empty);
                ExitMessage = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "ExitMessage", string.Empty);
                EntryContact = SeltaTro.Utility.LocalSettings.ReadInt(this.Name, "EntryContact", 0);
                ExitContact = SeltaTro.Utility.LocalSettings.ReadInt(this.Name, "ExitContact", 0);
                // MinWeight must be set before timerLights runs, because the light logic compares
                // the gross weight against it.
                MinWeight = (int)ucTrafficLight.Threshold;
                SeltaTro.Garvevo.ScaleManager.ApplicationStarted = true;
                // Every Start resets the shared light to Green, which affects all instances.
                LightState = SeltaTro.Controls.TrafficLight.LightState.Green;
                ShowTrafficLight = ucTrafficLight.OnScreen;

                if (AutoChangeLight)
                {
                    timerLights.Enabled = true;
                }

                CreateKeys();
                
                // CreateKeys sets Visible true; this line hides the keyboard again if it ended up
                // with no keys.
                customKeyboard1.Visible = customKeyboard1.Keys.Count > 0;

                // Set the tare weight label values and location
                viewer.TareWeightLabelLocation = new Point(133, 3);
                viewer.TareWeightLabelSize = new Size(320, 40);
                viewer.TareWeightLabelFont = new System.Drawing.Font("Tahoma", 25F, System.Drawing.FontStyle.Bold);
                viewer.TareWeightForeColor = Color.Black;

                // Assigns the field directly, bypassing the setter, so no OnScaleChanged is
                // raised. The viewer is given the name explicitly below.
                _ScaleName = SeltaTro.Utility.LocalSettings.ReadString("Scale", this.Name, "A");

                if (CbScale.ScaleDevice.ValidName(ScaleName))
                {
                    viewer.ScaleInstanceName = ScaleName;
                    viewer.Start();
                    backgroundWorker1.RunWorkerAsync();
                    _Started = true;
                }
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }
        /// <summary>
        /// Only acts when Started. _Started is cleared before ResetScaleManagerState so that
        /// ApplicationStarted is copied as false.
        /// </summary>
        public void Stop()
        {
            if (Started)
            {
                timerLights.Enabled = false;
                _Started = false;
                ResetScaleManagerState();

                if (viewer != null)
                {
                    System.Diagnostics.Trace.WriteLine("Stopping " + viewer.ScaleInstanceName);
                    viewer.Stop();
                }
                
                System.Diagnostics.Trace.WriteLine("Cancel background worker");
                // The loop sees CancellationPending at its next check, up to about 100 ms later.
                backgroundWorker1.CancelAsync();
            }
        }

        public void ResetScaleManagerState()
        {
            // Closes the shared IP traffic-light port before the error flags below are reset.
            if (SeltaTro.Garvevo.ScaleManager.IPTrafficLightPort.IsOpen)
            {
                SeltaTro.Garvevo.ScaleManager.IPTrafficLightPort.Close();
            }

            //
            // The idea behind the setting of ConnectionError to 'false', PortConfigErrorConfirmed to 'false', and setting 
            //   ApplicationStarted appropriately, is that when a configuration change occurs, we are able to generate 
            //   exactly 1 socket connection error and 1 IP Connection port error anytime after the configuration change.
            //
            // Since the socket exception occurs every 2 seconds, and since the serial port exception (much worse) can occur
            //   multiple times between subsequent config checks (initiated by the IP traffic light port) then we need to enusre
            //   that after any configuration change, that only 1 socket error and at most, 1 serial port error will be generated (here)
            //   so that we don't jam up the MsgDlg with error popups.
            //
            SeltaTro.Garvevo.ScaleManager.ConnectionError = false;
            SeltaTro.Garvevo.ScaleManager.PortConfigErrorConfirmed = false;
            SeltaTro.Garvevo.ScaleManager.ApplicationStarted = _Started;
            SeltaTro.Garvevo.ScaleManager.StopHexStringTimer();
        }
        /// <summary>
        /// Latch that is true while the scale counts as empty. It starts true, so the first tick
        /// with gross at or above MinWeight turns the light Red.
        /// </summary>
        private bool TrafficLightReset = true;

        /// <summary>
        /// Handles the zeroing of a scale tied to this ScaleControl.
        /// </summary>
        /// <returns>Returns true if the scale was zeroed successfully, else false.</returns>
        /// <remarks>
        /// The scale is only zeroed when the gross weight is within the configured zero percentage of the maximum load.
        /// </remarks>
        public bool Zero()
        {
            if (((SeltaTro.Scales.ScaleButtonSettings.ZeroPercent / 100.0) * this.MaxLoad) >= this.Gross)
            {
                int TimerInterval = SeltaTro.Utility.LocalSettings.ReadInt("Zero", "Timer", 0);
                if (TimerInterval > 0)
                {
                    string message = string.Format("Please clear the scale within {0} seconds!", TimerInterval);

                    string result = SeltaTro.Template.Forms.frmDialog.Instance.ShowMessage("Zero Scale", message, new string[] { "OK", "CANCEL" });
                    if (result == "CANCEL") return false;
                }
                SeltaTro.Garvevo.ScaleManager.Zero(this.ScaleName);
                return true;
            }
            else
            {
                SeltaTro.Forms.ErrorDialog.ShowError("Weight Above Max Zero Threshold");
                return false;
            }
        }

        /// <summary>
        /// Checks the zero password when one is set, then lets ButtonClick subscribers take over.
        /// Zero runs only if no subscriber set Handled.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            if (!string.IsNullOrEmpty(ZeroPassword))
            {
                string pass = SeltaTro.Forms.PasswordDialog.GetPassword();

                if (pass != ZeroPassword)
                {
                    SeltaTro.Template.Forms.frmDialog.Instance.ShowMessage("Zero Scale", PasswordError, new string[] { "OK" });
                    return;
                }
            }

            ScaleButtonEventArgs args = new ScaleButtonEventArgs(ScaleButtonEventArgs.ScaleButton.Zero);

            if (ButtonClick != null) ButtonClick(args);
            if (!args.Handled) Zero();
        }
        #endregion
        #region Create and handle the keys
        /// <summary>
        /// Creates the keyboard buttons for this scale uiControl.
        /// </summary>
        private void CreateKeys()
        {
            try
            {
                customKeyboard1.Keys.Clear();
                SeltaTro.Controls.KeyboardKey key = new SeltaTro.Controls.KeyboardKey();
                
                key.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F1;
                key.ImageDown = Aurora.Properties.Resources.folder;
                key.ImageUp = Aurora.Properties.Resources.folder;
                key.Column = 0;
                key.Row = 0;
                key.BorderColor = customKeyboard1.BackColor;
                customKeyboard1.AddKey(key);

                key = new SeltaTro.Controls.KeyboardKey();
                key.SpecialKey = SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F2;
                key.ImageDown = Aurora.Properties.Resources.gear;
                key.ImageUp = Aurora.Properties.Resources.gear;
                key.Column = 0;
                key.Row = 1;
                key.BorderColor = customKeyboard1.BackColor;
                customKeyboard1.AddKey(key);

                customKeyboard1.Rows = customKeyboard1.Keys.Count;
                customKeyboard1.Visible = true;
                customKeyboard1.Refresh();
            }
            catch (Exception ex)
            {
                SeltaTro.Forms.ErrorDialog.ShowException(ex);
            }
        }
        
        /// <summary>
        /// Each key press is marked Ignore and acted on here: F1 opens the NTEP menu and F2 the
        /// scale menu.
        /// </summary>
        private void customKeyboard1_OnKeyPreview(SeltaTro.Controls.KeyPreviewArgs args)
        {
            args.Ignore = true;

            if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F1)
            {
                ShowNTEPMenu();
                return;
            }

            if (args.key.SpecialKey == SeltaTro.Controls.KeyboardKey.SpecialKeyCode.F2)
            {
                string password = SeltaTro.Utility.LocalSettings.ReadString("Passwords", "Scale Menu", string.Empty);
                // An empty stored password skips the prompt entirely.
                if ((string.IsNullOrEmpty(password)) || (password == SeltaTro.Forms.PasswordDialog.GetPassword()))
                {
                    using (SeltaTro.Template.Admin.ScaleMenu menu = new SeltaTro.Template.Admin.ScaleMenu())
                    {
                        menu.ScaleName = this.ScaleName;
                        SeltaTro.Forms.PopupDlg.ShowPanel(menu);
                        if (this.ScaleName != menu.ScaleName)
                        {
                            // If the chosen name is a Transmitter scale, only OnScaleChanged is
                            // raised and this control keeps its current scale. Otherwise the name
                            // is applied and saved under this control's Name.
                            if (SeltaTro.Template.Code.Transmitter.Scales.ContainsKey(menu.ScaleName))
                                DoScaleChanged(menu.ScaleName);
                            else
                            {
                                ScaleName = menu.ScaleName;
                                SeltaTro.Utility.LocalSettings.WriteString("Scale", this.Name, menu.ScaleName);
                            }
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Pins the weight and unit labels 4 px above the viewer's bottom edge. At height 144, the
        /// unit label (height 51) goes to Y 89 and the weight label (height 61) to Y 79. The
        /// constructor calls it once to apply the layout.
        /// </summary>
        private void viewer_Resize(object sender, EventArgs e)
        {
            // Set the unit and weight label locations at the bottom
            viewer.NetWeightUnitLabelLocation = new Point(viewer.NetWeightUnitLabelLocation.X, viewer.Height - viewer.NetWeightUnitLabelSize.Height - 4);
            viewer.NetWeightLabelLocation = new Point(viewer.NetWeightLabelLocation.X, viewer.Height - viewer.NetWeightLabelSize.Height - 4);
        }
        #endregion

        #region TrafficLight
        /// <summary>
        /// Works only when ucTrafficLight.AllowToggle is set. Red becomes Green and any other state
        /// becomes Red. The change is written to the shared state, and the timer leaves it alone
        /// until the weight next crosses MinWeight.
        /// </summary>
        private void trafficLight1_Click(object sender, System.EventArgs e)
        {
            if (ucTrafficLight.AllowToggle)
            {
                if (LightState == SeltaTro.Controls.TrafficLight.LightState.Red)
                    LightState = SeltaTro.Controls.TrafficLight.LightState.Green;
                else LightState = SeltaTro.Controls.TrafficLight.LightState.Red;
                if (OnLightClicked != null) OnLightClicked(trafficLight1);
            }
        }
        #endregion

        #region Handle serial port commands
        /// <summary>
        /// Answers only the LIGHT variable, mapping the shared state to a per-control setting with
        /// defaults "g", "r", "y", or a space for any other state. Requests for other names are
        /// left unanswered.
        /// </summary>
        private void customTransmit1_OnVarNeeded(SeltaTro.Serial.VarRequestArguments args)
        {
            if (args.Name == "LIGHT")
            {
                switch (LightState)
                {
                    case SeltaTro.Controls.TrafficLight.LightState.Green:
                        args.Value = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "GREEN", "g");
                        break;
                    case SeltaTro.Controls.TrafficLight.LightState.Red:
                        args.Value = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "RED", "r");
                        break;
                    case SeltaTro.Controls.TrafficLight.LightState.Yellow:
                        args.Value = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "YELLOW", "y");
                        break;
                    default:
                        args.Value = SeltaTro.Utility.LocalSettings.ReadString(this.Name, "OFF", " ");
                        break;
                }
            }
        }
        #endregion
        #region Timer events
        /// <summary>
        /// The two try blocks keep a tare-label failure from stopping the light update. With
        /// MinWeight 50, gross readings of 0, 60, 70, 30 give: no change, Red, no change, Green.
        /// The light changes only when the weight crosses the threshold.
        /// </summary>
        private void timerLights_Tick(object sender, System.EventArgs e)
        {
            try
            {
                tareLabel.Visible = Tare > 0;
                tareLabel.Text = string.Format("T  {0}", SeltaTro.Garvevo.ScaleManager.GetRoundedValue(ScaleName, Tare));
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }

            try
            {
                if (TrafficLightReset && Gross >= MinWeight)
                {
                    TrafficLightReset = false;
                    LightState = SeltaTro.Controls.TrafficLight.LightState.Red;
                }
                if (Gross < MinWeight && !TrafficLightReset)
                {
                    TrafficLightReset = true;
                    LightState = SeltaTro.Controls.TrafficLight.LightState.Green;
                }
                // Copies the shared state to the widget on every tick, so manual toggles and
                // changes made by other instances also show up.
                trafficLight1.State = SeltaTro.Garvevo.ScaleManager.LightState;
            }
            catch(Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
            
        }
        #endregion
        /// <summary>
        /// Raised by DoScaleChanged when the scale name changes or when the menu picks a
        /// Transmitter scale.
        /// </summary>
        public event ScaleChangedHandler OnScaleChanged;
        /// <summary>
        /// Exceptions thrown by subscribers are traced, so the ScaleName setter and the key handler
        /// continue after a failing handler.
        /// </summary>
        private void DoScaleChanged(string Selected)
        {
            try
            {
                if (OnScaleChanged != null) OnScaleChanged(Selected);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.ToString());
            }
        }
    }
}
