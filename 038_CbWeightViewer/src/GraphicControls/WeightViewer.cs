/*
 * Shows a live scale reading in a fixed layout of labels and icons, and opens a menu when the
 * scale-name area is held down. After Start, a one-second visibility timer sets displayEnable from
 * whether ScaleInstanceName is a valid scale name. While displayEnable is set, a refresh timer
 * pulls a DisplayData snapshot from a WeightService and copies each changed value into the
 * children; any failure falls back to resetData. Start must run before data appears, and off
 * Win32NT it runs on its own when the control gets a parent. Public properties expose each child's
 * position, size, font and colors, OnPaint frames the small indicators, and isLegallyVisibleCheck
 * runs a chain of layout, color and on-screen checks over the same children.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DorteTor;
using Log;
using DorteTor.Path;
using TaskManager;
using CbWeightViewer.Resources;

namespace CbWeightViewer.GraphicControls
{
    public partial class WeightViewer : UserControl
    {
        /// <summary>
        /// Created in the constructor and not replaced in the code below. It supplies DisplayData
        /// to refreshData and receives ScaleInstance, HRFixMode and the Indicator flag.
        /// </summary>
        private WeightService pWeightService;
        /// <summary>
        /// Multiplier applied to font sizes in isLegallyVisibleCheck. It stays 1 unless
        /// WeightViewer_ParentChanged reads WeightViewerFunction.GetDy() off Win32NT. Example: with
        /// dy at 1, a 38-point net font counts as 38, well above the 9.5 limit.
        /// </summary>
        private double dy = 1;
        /// <summary>
        /// Text shown for weight type "B". It is read from Configuration in Start, so before Start
        /// it is still null.
        /// </summary>
        private string pGrossSymbol;

        /// <summary>
        /// Lower bounds used by the size setters of the small indicator labels and pictures. A
        /// request below either dimension replaces the whole size instead of clamping each axis, so
        /// 50 by 10 becomes 40 by 21.
        /// </summary>
        private Size Label_MinSize = new Size(40, 21);
        private Size Image_MinSize = new Size(21, 21);
        /// <summary>
        /// Backing delegates for the MetroMenuOpened and MetroMenuClosed events; null while nobody
        /// is subscribed.
        /// </summary>
        private EventHandler metroMenuOpenedHandler;
        private EventHandler metroMenuClosedHandler;
        /// <summary>
        /// Written by checkVisibility on every visibility tick and read by refreshTimer_Tick, so
        /// data is only pulled while the scale name is valid.
        /// </summary>
        private bool displayEnable;
        /// <summary>
        /// Set at the end of Start and cleared by Stop. Repeated Start calls return at once, and
        /// Stop does nothing unless this is set.
        /// </summary>
        private bool init;

        /// <summary>
        /// Frame rectangles recomputed from the current child bounds on every OnPaint.
        /// </summary>
        Rectangle rRange;
        Rectangle rWeightType;
        Rectangle rTareType;
        Rectangle rStandstill;
        Rectangle rZero;
        Rectangle rMinWeight;
        Rectangle rScaleName;
        /// <summary>
        /// Passed to the tare text helpers on each refresh. isLegallyVisibleCheck requires it
        /// whenever any tare kind is enabled. Set through DisplayTara.
        /// </summary>
        bool pDisplayTara;

        #region Constructor
        /// <summary>
        /// Builds the children, loads the shared resources and creates the weight service. No timer
        /// runs until Start.
        /// </summary>
        public WeightViewer()
        {
            this.InitializeComponent();

            // Loaded before any refresh helper looks up ImageResources or TextResources.
            WeightViewerFunction.LoadResources();

            pWeightService = new WeightService();

            // Off Win32NT, the placeholder texts from InitializeComponent, such as "123456789" and
            // "PT 123456789 kg", are cleared right away. On Win32NT they stay until a refresh or
            // reset replaces them.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                this.resetData();
            }


        }
        #endregion Constructor

        /// <summary>
        /// Fires every RefreshTime milliseconds (500 by default) once Start has enabled it. The
        /// bool returned by refreshData is not used here.
        /// </summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (displayEnable) { refreshData(); }
        }


        #region refresh Element
        /// <summary>
        /// Shows or hides an indicator by setting or clearing its image. An image is assigned only
        /// when the box is empty and the key exists, so a box that already holds an image keeps it.
        /// Hiding writes null only if something is there, so repeated ticks with the same state
        /// change nothing.
        /// </summary>
        private void refreshImage(string resourceName, PictureBox item, bool visible)
        {
            if (visible)
            {
                if (item.Image == null && WeightViewerFunction.ImageResources.ContainsKey(resourceName))
                {
                    item.Image = WeightViewerFunction.ImageResources[resourceName];
                }
            }
            else
            {
                if (item.Image != null)
                {
                    item.Image = null;
                }
            }
        }

        /// <summary>
        /// Same pattern for a text flag. When visible, an empty label is filled once from
        /// TextResources; when hidden, the label is blanked. If the key is missing, the label stays
        /// empty while visible.
        /// </summary>
        private void refreshText(string resourceName, Label item, bool visible)
        {
            if (visible)
            {
                if (string.IsNullOrEmpty(item.Text) && WeightViewerFunction.TextResources.ContainsKey(resourceName))
                {
                    item.Text = WeightViewerFunction.TextResources[resourceName];
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(item.Text))
                {
                    item.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Maps the tare type to one of three icons, or to no icon. Each case compares the current
        /// image by reference before assigning, so the image is only set when the type changes
        /// between ticks. Values outside these four cases leave the current icon as it is.
        /// </summary>
        private void refreshTareType(ScaleDefinition.TareTypeEnum tareType)
        {
            switch (tareType)
            {
                case ScaleDefinition.TareTypeEnum.NotExist:
                    if (imgTareType.Image != null)
                    {
                        imgTareType.Image = null;
                    }
                    break;

                case ScaleDefinition.TareTypeEnum.Predicted:
                    if (imgTareType.Image != WeightViewerFunction.ImageResources["PredTare"])
                    {
                        imgTareType.Image = WeightViewerFunction.ImageResources["PredTare"];
                    }
                    break;
                case ScaleDefinition.TareTypeEnum.Preset:
                    if (imgTareType.Image != WeightViewerFunction.ImageResources["Tare"])
                    {
                        imgTareType.Image = WeightViewerFunction.ImageResources["Tare"];
                    }
                    break;

                case ScaleDefinition.TareTypeEnum.PresetPT:
                    if (imgTareType.Image != WeightViewerFunction.ImageResources["TareP"])
                    {
                        imgTareType.Image = WeightViewerFunction.ImageResources["TareP"];
                    }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// The raw code "B" is shown as the configured gross symbol, and any other code is shown as
        /// is. Example: "N" displays "N", while "B" displays pGrossSymbol.
        /// </summary>
        private void refreshWeightType(string weightType)
        {
            if (weightType == "B")
            {
                if (lblWeightType.Text != pGrossSymbol) { lblWeightType.Text = pGrossSymbol; }
            }
            else
            {
                if (lblWeightType.Text != weightType) { lblWeightType.Text = weightType; }
            }
        }
        /// <summary>
        /// Writes the range symbol for R1 to R3 and blanks the label for NotExist. Any other value
        /// leaves the label unchanged.
        /// </summary>
        private void refreshWRange(ScaleDefinition.WRangeEnum wrange)
        {
            switch (wrange)
            {
                case ScaleDefinition.WRangeEnum.NotExist:
                    if (!string.IsNullOrEmpty(lblRange.Text)) { lblRange.Text = string.Empty; }
                    break;

                case ScaleDefinition.WRangeEnum.R1:
                    if (lblRange.Text != Symbol.Range1) { lblRange.Text = Symbol.Range1; }
                    break;

                case ScaleDefinition.WRangeEnum.R2:
                    if (lblRange.Text != Symbol.Range2) { lblRange.Text = Symbol.Range2; }
                    break;

                case ScaleDefinition.WRangeEnum.R3:
                    if (lblRange.Text != Symbol.Range3) { lblRange.Text = Symbol.Range3; }
                    break;

                default:
                    break;
            }
        }
        /// <summary>
        /// Puts the display into its no-data state: dashes in the net field, every other text empty
        /// and every indicator cleared. It is used on each failure path, by Stop, by a failed Start
        /// and whenever the scale name is invalid.
        /// </summary>
        private void resetData()
        {
            this.refreshImage("CenterZero", this.imgZero, false);
            this.refreshImage("StandStill", this.imgStandstill, false);
            this.refreshText("MinWeight", this.lblMinWeight, false);
            this.lblNet.Text = "--------";
            this.lblNetUnit.Text = string.Empty;
            this.lblTare.Text = string.Empty;
            this.lblTare1.Text = string.Empty;
            this.lblTare2.Text = string.Empty;
            this.lblWeightType.Text = string.Empty;
            this.refreshTareType(ScaleDefinition.TareTypeEnum.NotExist);
            this.refreshWRange(ScaleDefinition.WRangeEnum.NotExist);
        }
        /// <summary>
        /// Copies one DisplayData snapshot into the children and returns true. It returns false
        /// after resetData when the service is missing, when reading DisplayData throws, or when
        /// the snapshot is null. Every value is compared before it is written, so a tick only
        /// touches the children whose value changed.
        /// </summary>
        private bool refreshData()
        {
            if (this.pWeightService == null)
            {
                this.resetData();
                return false;
            }

            CbScaleCommunication.DisplayData displayData = null;
            // Any exception from the service is swallowed here and shown as the no-data state, so
            // the timer keeps running and the next tick tries again.
            try
            {
                displayData = this.pWeightService.DisplayData;
            }
            catch (Exception)
            {

                this.resetData();
                return false;
            }

            if (displayData == null)
            {
                this.resetData();
                return false;
            }

            this.refreshImage("CenterZero", this.imgZero, displayData.CenterZero);

            if (this.lblNet.Text != displayData.DisplayValue) { this.lblNet.Text = displayData.DisplayValue; }
            if (this.lblNetUnit.Text != displayData.DisplayUnit) { this.lblNetUnit.Text = displayData.DisplayUnit; }

            this.refreshText("MinWeight", this.lblMinWeight, displayData.MinimunWeight);
            this.refreshImage("StandStill", this.imgStandstill, displayData.Standstill);

            // The main tare and the two preset tare texts all come from the same snapshot. The
            // helpers also get the tare type and pDisplayTara, and each result is compared with
            // its label like the other values.
            string tareText = WeightViewerFunction.GetTare(displayData.Tare, displayData.TareType, pDisplayTara);
            if (lblTare.Text != tareText) { lblTare.Text = tareText; }
            tareText = WeightViewerFunction.GetTareN("1", displayData.TarePT1, displayData.TareType, pDisplayTara);
            if (lblTare1.Text != tareText) { lblTare1.Text = tareText; }
            tareText = WeightViewerFunction.GetTareN("2", displayData.TarePT2, displayData.TareType, pDisplayTara);
            if (lblTare2.Text != tareText) { lblTare2.Text = tareText; }

            this.refreshTareType(displayData.TareType);
            this.refreshWeightType(displayData.WeightType);

            this.refreshWRange(displayData.WRange);

            return true;
        }
        #endregion refresh Element

        /// <summary>
        /// Enables polling. On WinCE, when the native framework process is not running, it logs,
        /// resets the display and returns with init still false, so a later call can retry. The
        /// timers are only enabled when the version checksum is verified, but init is set either
        /// way, so a later Start returns early until Stop runs.
        /// </summary>
        public void Start()
        {
            if (init)
            {
                return;
            }

            if (Environment.OSVersion.Platform == PlatformID.WinCE && !TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName))
            {
                LogFile.StoreMessage("WeightViewer: Start failed! NativeFramework not running!");
                this.resetData();
                return;
            }
            // Configuration is read here, not in the constructor, so the values present when Start
            // runs are the ones used.
            this.pGrossSymbol = Configuration.GrossSymbol;
            this.pWeightService.HRFixMode = Configuration.HRFixMode;
            if (MetroVersionManager.Instance.ChecksumVerified)
            {
                this.pRefreshTimer.Enabled = true;
                this.pTimerVisible.Enabled = true;
            }
            this.init = true;
        }

        /// <summary>
        /// Stops both polling timers and returns the display to the no-data state; timerClick is
        /// left as it is. Calling Stop before Start has no effect.
        /// </summary>
        public void Stop()
        {
            if (this.init)
            {
                this.pRefreshTimer.Enabled = false;
                this.pTimerVisible.Enabled = false;
                this.resetData();
                init = false;
            }
        }

        #region WeightViewer Proprety
        /// <summary>
        /// Interval of the data refresh timer in milliseconds; 500 unless changed.
        /// </summary>
        public int RefreshTime
        {
            get { return pRefreshTimer.Interval; }
            set { pRefreshTimer.Interval = value; }
        }

        /// <summary>
        /// Setting the name also updates the scale-name label. checkVisibility tests this name
        /// every second, so an invalid name keeps the display reset.
        /// </summary>
        public string ScaleInstanceName
        {
            get { return this.pWeightService.ScaleInstance; }
            set { this.pWeightService.ScaleInstance = value; this.lblScaleName.Text = value; }
        }

        #endregion WeightViewer Proprety


        #region Control Proprety
        //Control Proprety
        public Point ScaleLabelLocation
        {
            get { return this.lblScaleName.Location; }
            // Invalidate makes OnPaint redraw the frame around the label at its new place. The
            // same applies to every framed element whose location or size setter calls it.
            set { this.lblScaleName.Location = value; this.Invalidate(); }
        }

        public Size ScaleLabelSize
        {
            get { return this.lblScaleName.Size; }
            set { this.lblScaleName.Size = value; this.Invalidate(); }
        }

        public Font ScaleLabelFont
        {
            get { return this.lblScaleName.Font; }
            set { this.lblScaleName.Font = value; }
        }

        public Color ScaleLabelBackColor
        {
            get { return this.lblScaleName.BackColor; }
            set { this.lblScaleName.BackColor = value; }
        }

        public Color ScaleLabelForeColor
        {
            get { return this.lblScaleName.ForeColor; }
            set { this.lblScaleName.ForeColor = value; }
        }


        //Control Proprety
        public Point WRangeLabelLocation
        {
            get { return this.lblRange.Location; }
            set { this.lblRange.Location = value; this.Invalidate(); }
        }

        public Size WRangeLabelSize
        {
            get { return this.lblRange.Size; }
            set
            {
                // If either dimension is below Label_MinSize, the whole size is replaced. Example:
                // 60 by 15 becomes 40 by 21.
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    value = Label_MinSize;
                }
                this.lblRange.Size = value; this.Invalidate();
            }
        }

        public Font WRangeLabelFont
        {
            get { return this.lblRange.Font; }
            set { this.lblRange.Font = value; }
        }

        public Color WRangeLabelBackColor
        {
            get { return this.lblRange.BackColor; }
            set { this.lblRange.BackColor = value; }
        }


        //Control Proprety
        public Point MinWeightLabelLocation
        {
            get { return this.lblMinWeight.Location; }
            set { this.lblMinWeight.Location = value; this.Invalidate(); }
        }

        public Size MinWeightLabelSize
        {
            get { return this.lblMinWeight.Size; }
            set
            {
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    value = Label_MinSize;
                }
                this.lblMinWeight.Size = value; this.Invalidate();
            }
        }

        public Font MinWeightLabelFont
        {
            get { return this.lblMinWeight.Font; }
            set { this.lblMinWeight.Font = value; }
        }

        public Color MinWeightLabelBackColor
        {
            get { return this.lblMinWeight.BackColor; }
            set { this.lblMinWeight.BackColor = value; }
        }


        //Control Proprety
        public Point WeightTypeLabelLocation
        {
            get { return this.lblWeightType.Location; }
            set { this.lblWeightType.Location = value; this.Invalidate(); }
        }

        public Size WeightTypeLabelSize
        {
            get { return this.lblWeightType.Size; }
            set
            {
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    value = Label_MinSize;
                }
                this.lblWeightType.Size = value; this.Invalidate();
            }
        }

        public Font WeightTypeLabelFont
        {
            get { return this.lblWeightType.Font; }
            set { this.lblWeightType.Font = value; }
        }

        public Color WeightTypeLabelBackColor
        {
            get { return this.lblWeightType.BackColor; }
            set { this.lblWeightType.BackColor = value; }
        }


        //Control Proprety
        public Point StandstillLabelLocation
        {
            get { return this.imgStandstill.Location; }
            set { this.imgStandstill.Location = value; this.Invalidate(); }
        }

        public Size StandstillLabelSize
        {
            get { return this.imgStandstill.Size; }
            set
            {
                // A size below Label_MinSize (40 by 21) in either dimension is replaced by
                // Image_MinSize (21 by 21). Example: 30 by 30 becomes 21 by 21, while 40 by 21 is
                // kept.
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    value = Image_MinSize;
                }
                this.imgStandstill.Size = value; this.Invalidate();
            }
        }
        public Color StandstillLabelBackColor
        {
            get { return this.imgStandstill.BackColor; }
            set { this.imgStandstill.BackColor = value; }
        }

        public PictureBoxSizeMode StandstillSizeMode
        {
            get { return this.imgStandstill.SizeMode; }
            set { this.imgStandstill.SizeMode = value; }
        }


        //Control Proprety
        public Point TareTypeLabelLocation
        {
            get { return this.imgTareType.Location; }
            set { this.imgTareType.Location = value; this.Invalidate(); }
        }
        public Size TareTypeLabelSize
        {
            get { return this.imgTareType.Size; }
            set
            {
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    // Same rule as the standstill picture: below 40 by 21 in either dimension, the
                    // size becomes 21 by 21.
                    value = Image_MinSize;
                }
                this.imgTareType.Size = value; this.Invalidate();
            }
        }
        public Color TareTypeLabelBackColor
        {
            get { return this.imgTareType.BackColor; }
            set { this.imgTareType.BackColor = value; }
        }
        public PictureBoxSizeMode TareTypeSizeMode
        {
            get { return this.imgTareType.SizeMode; }
            set { this.imgTareType.SizeMode = value; }
        }


        //Control Proprety
        public Point CenterZeroLabelLocation
        {
            get { return this.imgZero.Location; }
            set { this.imgZero.Location = value; this.Invalidate(); }
        }

        public Size CenterZeroLabelSize
        {
            get { return this.imgZero.Size; }
            set
            {
                if (value.Height < Label_MinSize.Height || value.Width < Label_MinSize.Width)
                {
                    // Same replacement rule for the center-zero picture.
                    value = Image_MinSize;
                }
                this.imgZero.Size = value; this.Invalidate();
            }
        }

        public Color CenterZeroLabelBackColor
        {
            get { return this.imgZero.BackColor; }
            set { this.imgZero.BackColor = value; }
        }

        public PictureBoxSizeMode CenterZeroSizeMode
        {
            get { return this.imgZero.SizeMode; }
            set { this.imgZero.SizeMode = value; }
        }


        //Control Proprety
        public Point NetWeightLabelLocation
        {
            // The net, tare and unit setters do not call Invalidate, because OnPaint draws no
            // frame around these labels.
            get { return this.lblNet.Location; }
            set { this.lblNet.Location = value; }
        }
        public Size NetWeightLabelSize
        {
            get { return this.lblNet.Size; }
            set { this.lblNet.Size = value; }
        }
        public Font NetWeightLabelFont
        {
            get { return this.lblNet.Font; }
            set { this.lblNet.Font = value; }
        }
        public Color NetWeightForeColor
        {
            get { return this.lblNet.ForeColor; }
            set { this.lblNet.ForeColor = value; }
        }
        public Color NetWeightBackColor
        {
            get { return this.lblNet.BackColor; }
            set { this.lblNet.BackColor = value; }
        }

        //Control Proprety
        public Point TareWeightLabelLocation
        {
            get { return this.lblTare.Location; }
            set { this.lblTare.Location = value; }
        }
        public Size TareWeightLabelSize
        {
            get { return this.lblTare.Size; }
            set { this.lblTare.Size = value; }
        }
        public Font TareWeightLabelFont
        {
            get { return this.lblTare.Font; }
            set { this.lblTare.Font = value; }
        }
        public Color TareWeightForeColor
        {
            get { return this.lblTare.ForeColor; }
            set { this.lblTare.ForeColor = value; }
        }
        public Color TareWeightBackColor
        {
            get { return this.lblTare.BackColor; }
            set { this.lblTare.BackColor = value; }
        }


        //Control Proprety
        public Point Tare1WeightLabelLocation
        {
            get { return this.lblTare1.Location; }
            set { this.lblTare1.Location = value; }
        }
        public Size Tare1WeightLabelSize
        {
            get { return this.lblTare1.Size; }
            set { this.lblTare1.Size = value; }
        }
        public Font Tare1WeightLabelFont
        {
            get { return this.lblTare1.Font; }
            set { this.lblTare1.Font = value; }
        }
        public Color Tare1WeightForeColor
        {
            get { return this.lblTare1.ForeColor; }
            set { this.lblTare1.ForeColor = value; }
        }
        public Color Tare1WeightBackColor
        {
            get { return this.lblTare1.BackColor; }
            set { this.lblTare1.BackColor = value; }
        }

        //Control Proprety
        public Point Tare2WeightLabelLocation
        {
            get { return this.lblTare2.Location; }
            set { this.lblTare2.Location = value; }
        }
        public Size Tare2WeightLabelSize
        {
            get { return this.lblTare2.Size; }
            set { this.lblTare2.Size = value; }
        }
        public Font Tare2WeightLabelFont
        {
            get { return this.lblTare2.Font; }
            set { this.lblTare2.Font = value; }
        }
        public Color Tare2WeightForeColor
        {
            get { return this.lblTare2.ForeColor; }
            set { this.lblTare2.ForeColor = value; }
        }
        public Color Tare2WeightBackColor
        {
            get { return this.lblTare2.BackColor; }
            set { this.lblTare2.BackColor = value; }
        }


        /// <summary>
        /// A change takes effect on the next refresh tick, when the tare texts are rebuilt with the
        /// new flag.
        /// </summary>
        public bool DisplayTara
        {
            get { return pDisplayTara; }
            set { pDisplayTara = value; }
        }

        public Point NetWeightUnitLabelLocation
        {
            get { return this.lblNetUnit.Location; }
            set { this.lblNetUnit.Location = value; }
        }
        public Size NetWeightUnitLabelSize
        {
            get { return this.lblNetUnit.Size; }
            set { this.lblNetUnit.Size = value; }
        }
        public Color NetWeightUnitBackColor
        {
            get { return this.lblNetUnit.BackColor; }
            set { this.lblNetUnit.BackColor = value; }
        }
        public Font NetWeightUnitLabelFont
        {
            get { return this.lblNetUnit.Font; }
            set { this.lblNetUnit.Font = value; }
        }
        #endregion Control Proprety


        /////////////////////////////// Metro + CbSetMenu ///////////////////////////////	
        private void WeightViewer_MouseDown(object sender, MouseEventArgs e)
        {
            // A press inside the scale-name bounds starts timerClick (5000 ms). Any other press is
            // raised as this control's Click.
            if (this.lblScaleName.Bounds.Contains(new System.Drawing.Point(e.X, e.Y)))
            {
                this.timerClick.Enabled = true;
            }
            else
            {
                this.OnClick(e);
            }
        }

        private void WeightViewer_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button before the timer fires cancels the long press.
            this.timerClick.Enabled = false;
        }

        private void WeightViewer_MouseMove(object sender, MouseEventArgs e)
        {
            // Moving the pointer out of the scale-name bounds also cancels it.
            if (!this.lblScaleName.Bounds.Contains(new System.Drawing.Point(e.X, e.Y)))
            {
                this.timerClick.Enabled = false;
            }
        }



        /// <summary>
        /// Runs once the press has been held for the full interval. MetroMenuOpened and
        /// MetroMenuClosed are raised around the menu call whether or not the name is valid. The
        /// timer is switched off so a held press opens the menu only once.
        /// </summary>
        private void timerClick_Tick(object sender, System.EventArgs e)
        {
            this.onMetroMenuOpened();
            this.timerClick.Enabled = false;
            if (CbWeightViewer.Scale.IsValidName(this.ScaleInstanceName))
            {
                GraphicCommand.ShowMetroMenu(this.ScaleInstanceName);
            }
            this.onMetroMenuClosed();

        }

        /// <summary>
        /// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
        /// calls cannot overwrite each other's combined delegate.
        /// </summary>
        public event EventHandler MetroMenuOpened
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { metroMenuOpenedHandler = (EventHandler)Delegate.Combine(metroMenuOpenedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { metroMenuOpenedHandler = (EventHandler)Delegate.Remove(metroMenuOpenedHandler, value); }
        }

        public event EventHandler MetroMenuClosed
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { metroMenuClosedHandler = (EventHandler)Delegate.Combine(metroMenuClosedHandler, value); }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { metroMenuClosedHandler = (EventHandler)Delegate.Remove(metroMenuClosedHandler, value); }
        }

        /// <summary>
        /// The null test is needed because invoking a null delegate throws. With no subscribers,
        /// nothing is raised.
        /// </summary>
        private void onMetroMenuOpened()
        {
            if (this.metroMenuOpenedHandler != null)
            {
                this.metroMenuOpenedHandler(this, EventArgs.Empty);
            }
        }

        private void onMetroMenuClosed()
        {
            if (this.metroMenuClosedHandler != null)
            {
                this.metroMenuClosedHandler(this, EventArgs.Empty);
            }
        }



        /// <summary>
        /// Off Win32NT, attaching the control to a parent stores GetDy() in dy and calls Start.
        /// Because Start returns early once init is set, a second attach does not start anything
        /// again. Detaching from a parent does not stop the control.
        /// </summary>
        private void WeightViewer_ParentChanged(object sender, EventArgs e)
        {
            if (this.Parent == null)
            {
                return;
            }
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                this.dy = WeightViewerFunction.GetDy();
                this.Start();
            }
        }

        /// <summary>
        /// Draws a one-pixel frame in ForeColor just outside seven of the children. Each rectangle
        /// starts one pixel up and to the left and is one pixel larger, because DrawRectangle
        /// covers width plus one pixels. Example: lblRange at (3,3) sized 40 by 21 gives
        /// (2,2,41,22), with lines at x 2 and 43 and y 2 and 24, around the label's pixels 3 to 42
        /// and 3 to 23.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            using (Pen pen = new Pen(this.ForeColor, 1))
            {
                rRange = new Rectangle(this.lblRange.Left - 1, this.lblRange.Top - 1, this.lblRange.Width + 1, this.lblRange.Height + 1);
                e.Graphics.DrawRectangle(pen, rRange);
                rWeightType = new Rectangle(this.lblWeightType.Left - 1, this.lblWeightType.Top - 1, this.lblWeightType.Width + 1, this.lblWeightType.Height + 1);
                e.Graphics.DrawRectangle(pen, rWeightType);
                rTareType = new Rectangle(this.imgTareType.Left - 1, this.imgTareType.Top - 1, this.imgTareType.Width + 1, this.imgTareType.Height + 1);
                e.Graphics.DrawRectangle(pen, rTareType);
                rStandstill = new Rectangle(this.imgStandstill.Left - 1, this.imgStandstill.Top - 1, this.imgStandstill.Width + 1, this.imgStandstill.Height + 1);
                e.Graphics.DrawRectangle(pen, rStandstill);
                rZero = new Rectangle(this.imgZero.Left - 1, this.imgZero.Top - 1, this.imgZero.Width + 1, this.imgZero.Height + 1);
                e.Graphics.DrawRectangle(pen, rZero);
                rMinWeight = new Rectangle(this.lblMinWeight.Left - 1, this.lblMinWeight.Top - 1, this.lblMinWeight.Width + 1, this.lblMinWeight.Height + 1);
                e.Graphics.DrawRectangle(pen, rMinWeight);
                rScaleName = new Rectangle(this.lblScaleName.Left - 1, this.lblScaleName.Top - 1, this.lblScaleName.Width + 1, this.lblScaleName.Height + 1);
                e.Graphics.DrawRectangle(pen, rScaleName);
            }
        }


        /// <summary>
        /// Runs every 1000 ms once Start has enabled it.
        /// </summary>
        private void pTimerVisible_Tick(object sender, EventArgs e)
        {
            this.checkVisibility();
        }

        /// <summary>
        /// Decides each tick whether data may be shown. A valid name enables the display and sets
        /// the service's Indicator; an invalid name resets the display so stale values do not stay
        /// on screen. An exception is logged; if it comes from the name check, displayEnable keeps
        /// its previous value.
        /// </summary>
        private void checkVisibility()
        {
            try
            {
                if (CbWeightViewer.Scale.IsValidName(this.ScaleInstanceName))
                {
                    this.displayEnable = true;
                }
                else { this.displayEnable = false; }

                if (this.displayEnable)
                {
                    this.pWeightService.Indicator = true;
                }
                else
                {
                    this.resetData();
                }

            }
            catch (Exception e)
            {

                LogFile.StoreError(e);
            }
        }

        /// <summary>
        /// Returns true only if every check passes, and stops at the first failure. The checks
        /// cover control and label sizes, opaque colors, contrast, text fitting inside its label,
        /// tare fonts no larger than three quarters of the net font, tare display switched on when
        /// tares are enabled, and finally the on-screen visibility of each child. Tare labels are
        /// only checked for the tare kinds set in tareEnabledList.
        /// </summary>
        private bool isLegallyVisibleCheck(ScaleDefinition.TareStatusWord8 tareEnabledList)
        {
            // Smallest ColorDifferenceCalc result accepted between a label's fore and back colors;
            // anything below 200 fails.
            int isLegibleTable = 200;

            // Each size stays at zero when its label's section is skipped or its text is empty.
            // This matters for the font comparison near the end.
            SizeF netSize = new SizeF(0, 0);
            SizeF netUnitSize = netSize;
            SizeF tareSize = netSize;
            SizeF tare1Size = netSize;
            SizeF tare2Size = netSize;
            SizeF ScaleNameSize = netSize;

            //Client 사이즈 체크 
            if (!this.Visible || !this.lblNet.Enabled)
            {
                return false;
            }

            // Example: a 510 by 140 control passes, while one 240 pixels wide fails.
            if (this.Width < 250 || this.Height < 50)
            {

                return false;
            }
            // Any alpha below 255 fails, here and for each checked label, so only fully opaque
            // colors pass.
            if (this.BackColor.A < 255 || this.ForeColor.A < 255)
            {

                return false;
            }
            //윈도우 레이블 체크 
            if (!this.lblNet.Visible || !this.lblNet.Enabled)
            {

                return false;
            }



            //숫자 Font&Size 위치 등은 별도로 판단하지 않고 적정값을 예측!!! 
            if (this.lblNet.Width < 200 || this.lblNet.Height < 55)
            {

                return false;
            }
            if (this.lblNet.Text != null && this.lblNet.Text.Length > 0)
            {
                // Only the measured width is used. The height is replaced by the font size in
                // points and compared with the label height in pixels. An over-wide net value
                // shows an error message before returning.
                netSize = this.CreateGraphics().MeasureString(lblNet.Text, this.lblNet.Font);
                netSize.Height = this.lblNet.Font.Size;
                if (netSize.Height > this.lblNet.Height || netSize.Width > this.lblNet.Width)
                {

                    System.Windows.Forms.MessageBox.Show(CbWeightViewer.Resources.Resource.MSG_ERR_NET);
                    return false;
                }

                // Example: a 38-point font passes as long as dy is at least 0.25, since 38 times
                // 0.25 is 9.5.
                if ((this.dy * netSize.Height) < 9.5)
                {
                    return false;
                }
            }

            if (this.lblNet.ForeColor.A < 255 || this.lblNet.BackColor.A < 255)
            {




                return false;
            }

            //문자와 글자색 불일치 검사
            if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblNet.ForeColor.ToArgb(), this.lblNet.BackColor.ToArgb()) < isLegibleTable)
            {

                return false;
            }



            //숫자 Font&Size 위치 등은 별도로 판단하지 않고 적정값을 예측!!!
            if (!this.lblNetUnit.Visible || !this.lblNetUnit.Enabled)
            {
                return false;
            }

            if (this.lblNetUnit.Width < 40 || this.lblNetUnit.Height < 40)
            {

                return false;
            }


            if (this.lblNetUnit.Text != null && this.lblNetUnit.Text.Length > 0)
            {

                netUnitSize = this.CreateGraphics().MeasureString(this.lblNetUnit.Text, this.lblNetUnit.Font);
                netUnitSize.Height = this.lblNetUnit.Font.Size;
                if (netUnitSize.Height > this.lblNetUnit.Height || netUnitSize.Width > this.lblNetUnit.Width)
                {

                    return false;
                }


                // The unit text only needs 4.5 after scaling, a looser limit than the 9.5 for the
                // net value.
                if ((this.dy * netUnitSize.Height) < 4.5)
                {
                    return false;
                }

            }

            if (this.lblNetUnit.ForeColor.A < 255 || this.lblNetUnit.BackColor.A < 255)
            {
                return false;
            }


            //문자와 글자색 불일치 검사
            if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblNetUnit.ForeColor.ToArgb(), this.lblNetUnit.BackColor.ToArgb()) < isLegibleTable)
            {

                return false;
            }

            // The main tare label is only checked when auto or preset tare is enabled.
            if (tareEnabledList.AutoTare || tareEnabledList.PresetTare)
            {

                //윈도우 레이블 체크 
                if (!this.lblTare.Visible || !this.lblTare.Enabled)
                {
                    return false;
                }



                //숫자 Font&Size 위치 등은 별도로 판단하지 않고 적정값을 예측!!!
                if (this.lblTare.Width < 100 || this.lblTare.Height < 20)
                {

                    return false;
                }
                if (this.lblTare.Text != null && this.lblTare.Text.Length > 0)
                {
                    tareSize = this.CreateGraphics().MeasureString(lblTare.Text, this.lblTare.Font);
                    tareSize.Height = this.lblTare.Font.Size;

                    if (tareSize.Height > this.lblTare.Height || tareSize.Width > this.lblTare.Width)
                    {
                        // On overflow, the main tare is cleared through SetTare with an empty
                        // value, then the message is shown and the check fails.
                        CbWeightViewer.Scale.SetTare(this.lblScaleName.Text, ScaleDefinition.TareType.Zero, "");
                        System.Windows.Forms.MessageBox.Show(CbWeightViewer.Resources.Resource.MSG_ERR_TARE);
                        return false;
                    }


                    // Tare and scale-name text use the lowest limit, 2.8 after scaling.
                    if ((this.dy * tareSize.Height) < 2.8)
                    {
                        return false;
                    }
                }

                if (this.lblTare.ForeColor.A < 255 || this.lblTare.BackColor.A < 255)
                {




                    return false;
                }

                //문자와 글자색 불일치 검사
                if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblTare.ForeColor.ToArgb(), this.lblTare.BackColor.ToArgb()) < isLegibleTable)
                {
                    return false;
                }
            }


            // Same sequence for the first preset tare, which clears Preset1 on overflow.
            if (tareEnabledList.PresetTare1)
            {
                //윈도우 레이블 체크 
                if (!this.lblTare1.Visible || !this.lblTare1.Enabled)
                {
                    return false;
                }

                //숫자 Font&Size 위치 등은 별도로 판단하지 않고 적정값을 예측!!!
                if (this.lblTare1.Width < 100 || this.lblTare1.Height < 20)
                {

                    return false;
                }
                if (this.lblTare1.Text != null && this.lblTare1.Text.Length > 0)
                {
                    tare1Size = this.CreateGraphics().MeasureString(lblTare1.Text, this.lblTare1.Font);
                    tare1Size.Height = this.lblTare1.Font.Size;

                    if (tare1Size.Height > this.lblTare1.Height || tare1Size.Width > this.lblTare1.Width)
                    {
                        CbWeightViewer.Scale.SetTare(this.lblScaleName.Text, ScaleDefinition.TareType.Preset1, "");
                        System.Windows.Forms.MessageBox.Show(CbWeightViewer.Resources.Resource.MSG_ERR_TARE1);
                        return false;
                    }

                    if ((this.dy * tare1Size.Height) < 2.8)
                    {
                        return false;
                    }
                }

                if (this.lblTare1.ForeColor.A < 255 || this.lblTare1.BackColor.A < 255)
                {
                    return false;
                }

                //문자와 글자색 불일치 검사
                if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblTare1.ForeColor.ToArgb(), this.lblTare1.BackColor.ToArgb()) < isLegibleTable)
                {
                    return false;
                }
            }



            // Same sequence for the second preset tare, which clears Preset2 on overflow.
            if (tareEnabledList.PresetTare2)
            {

                if (!this.lblTare2.Visible || !this.lblTare2.Enabled)
                {
                    return false;
                }

                if (this.lblTare2.Width < 100 || this.lblTare2.Height < 20)
                {

                    return false;
                }
                if (this.lblTare2.Text != null && this.lblTare2.Text.Length > 0)
                {
                    tare2Size = this.CreateGraphics().MeasureString(lblTare2.Text, this.lblTare2.Font);
                    tare2Size.Height = this.lblTare2.Font.Size;

                    if (tare2Size.Height > this.lblTare2.Height || tare2Size.Width > this.lblTare2.Width)
                    {
                        CbWeightViewer.Scale.SetTare(this.lblScaleName.Text, ScaleDefinition.TareType.Preset2, "");
                        System.Windows.Forms.MessageBox.Show(CbWeightViewer.Resources.Resource.MSG_ERR_TARE1);
                        return false;
                    }

                    if ((this.dy * tare2Size.Height) < 2.8)
                    {
                        return false;
                    }
                }

                if (this.lblTare2.ForeColor.A < 255 || this.lblTare2.BackColor.A < 255)
                {
                    return false;
                }

                //문자와 글자색 불일치 검사
                if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblTare2.ForeColor.ToArgb(), this.lblTare2.BackColor.ToArgb()) < isLegibleTable)
                {
                    return false;
                }
            }



            //윈도우 레이블 체크 
            if (!this.lblScaleName.Visible || !this.lblScaleName.Enabled)
            {

                return false;
            }

            // Example: the default 35 by 35 passes, and 30 by 30 is the smallest size accepted.
            if (this.lblScaleName.Width < 30 || this.lblScaleName.Height < 30)
            {
                return false;
            }


            //숫자 Font&Size 위치 등은 별도로 판단하지 않고 적정값을 예측!!!
            if (this.lblScaleName.Text != null && this.lblScaleName.Text.Length > 0)
            {
                // A scale name that does not fit fails without a message and without touching any
                // tare.
                ScaleNameSize = this.CreateGraphics().MeasureString(this.lblScaleName.Text, this.lblScaleName.Font);
                ScaleNameSize.Height = this.lblScaleName.Font.Size;
                if (ScaleNameSize.Height > this.lblScaleName.Height || ScaleNameSize.Width > this.lblScaleName.Width)
                {
                    return false;
                }

                if ((this.dy * ScaleNameSize.Height) < 2.8)
                {
                    return false;
                }
            }
            if (this.lblScaleName.ForeColor.A < 255 || this.lblScaleName.BackColor.A < 255)
            {



                return false;
            }

            //문자와 글자색 불일치 검사
            if ((long)WeightViewerFunction.ColorDifferenceCalc(this.lblScaleName.ForeColor.ToArgb(), this.lblScaleName.BackColor.ToArgb()) < isLegibleTable)
            {
                return false;
            }


            // Example: a 38-point net font gives 28.5, so a 25-point main tare and 13-point
            // presets pass. If the net text was empty, its size stayed 0, and any measured tare
            // then fails.
            double netSize2 = netSize.Height * 75 / 100;
            if (netSize2 < tareSize.Height || netSize2 < tare1Size.Height || netSize2 < tare2Size.Height)
            {
                return false;
            }

            // Any enabled tare kind also requires DisplayTara to be on.
            if (tareEnabledList.AutoTare || tareEnabledList.PresetTare || tareEnabledList.PresetTare1 || tareEnabledList.PresetTare2)
            {
                if (!this.DisplayTara)
                {
                    return false;
                }
            }

            //컨트롤 보이기 체크 
            System.Drawing.Point clientScreenP = this.Parent.PointToScreen(this.Location);
            // clientScreenP is this control's top-left corner in screen coordinates, converted
            // through the parent because Location is in parent coordinates, so a Parent must exist
            // at this point. Combining with &= evaluates every call even after one returns false.
            // The last argument is 10 for lblNet, 2 for the tare labels and 0 for the rest.
            bool isVisible = true;
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblNet.Handle, clientScreenP, this.lblNet.Location, this.lblNet.Width, this.lblNet.Height, 10); //숫자표현 10% 안보이면 
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblScaleName.Handle, clientScreenP, this.lblScaleName.Location, this.lblScaleName.Width, this.lblScaleName.Height, 0); //스케일명 0% 안보이는 경우만 
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblRange.Handle, clientScreenP, this.lblRange.Location, this.lblRange.Width, this.lblRange.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.imgZero.Handle, clientScreenP, this.imgZero.Location, this.imgZero.Width, this.imgZero.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.imgStandstill.Handle, clientScreenP, this.imgStandstill.Location, this.imgStandstill.Width, this.imgStandstill.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblWeightType.Handle, clientScreenP, this.lblWeightType.Location, this.lblWeightType.Width, this.lblWeightType.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.imgTareType.Handle, clientScreenP, this.imgTareType.Location, this.imgTareType.Width, this.imgTareType.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblMinWeight.Handle, clientScreenP, this.lblMinWeight.Location, this.lblMinWeight.Width, this.lblMinWeight.Height, 0);
            isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblNetUnit.Handle, clientScreenP, this.lblNetUnit.Location, this.lblNetUnit.Width, this.lblNetUnit.Height, 0);
            // Tare labels are only included for the tare kinds that are enabled.
            if (tareEnabledList.AutoTare || tareEnabledList.PresetTare)
            {
                isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblTare.Handle, clientScreenP, this.lblTare.Location, this.lblTare.Width, this.lblTare.Height, 2);
            }
            if (tareEnabledList.PresetTare1)
            {
                isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblTare1.Handle, clientScreenP, this.lblTare1.Location, this.lblTare1.Width, this.lblTare1.Height, 2);
            }
            if (tareEnabledList.PresetTare2)
            {
                isVisible &= WeightViewerFunction.CheckLegalVisibility(this.lblTare2.Handle, clientScreenP, this.lblTare2.Location, this.lblTare2.Width, this.lblTare2.Height, 2);
            }


            if (!isVisible)
            {
                return false;
            }


            return true;

        }





        /// <summary>
        /// The timers are switched off before disposal, so no tick runs against children that are
        /// being disposed. components is only disposed when it is not null.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            this.pTimerVisible.Enabled = false;
            this.pRefreshTimer.Enabled = false;
            this.timerClick.Enabled = false;

            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
