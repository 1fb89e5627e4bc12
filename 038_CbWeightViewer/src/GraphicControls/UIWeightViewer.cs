/*
 * Shows a scale's live display on a panel: net value and unit, three tare texts, weight type,
 * weighing range, and the center-zero, standstill, minimum-weight and tare-type indicators. The
 * constructor creates the WeightService only when the platform is not Win32NT, so on the desktop
 * the designer's sample contents stay untouched. On the device, attaching the panel to a parent
 * calls Start, which checks the native process and starts a 300 ms timer. Each tick, refreshData
 * reads the service's DisplayData and writes only the values that changed, or calls resetData on
 * any failure. Colors follow the global ColorSet while AutoColors is true, and holding the
 * scale-name button for 5000 ms raises the menu events around a menu for that scale.
 */
using System;
using System.Drawing;
using Renvaren.Controls.CommonControls;
using Renvaren.Controls.SmartGrid;

using CbScaleCommunication;
using System.Drawing.Text;
using System.Windows.Forms;
using Renvaren.UIElements;
using System.ComponentModel;

using Log;
using DorteTor.AdvUIControls.Drawing;
using DorteTor.AdvUIControls;
using DorteTor;
using DorteTor.Path;

/// <summary>
/// UIWeightViewer.
/// </summary>
namespace CbWeightViewer.GraphicControls
{
    #region UIWeightViewer
    /// <summary>
    /// UIWeightViewer.
    /// </summary>
    public class UIWeightViewer : Renvaren.UIElements.UIUserPanel
    {
        #region attributes
        /// <summary>
        /// Stays null on the Win32NT platform or when the constructor's creation attempt threw;
        /// refreshData then only resets the display and never reads data.
        /// </summary>
        private readonly WeightService pWeightService;
        /// <summary>
        /// Read from Configuration in Start before the first refresh; refreshWeightType shows it
        /// instead of the weight type code "B".
        /// </summary>
        private string pGrossSymbol;
        private System.ComponentModel.IContainer components;
        private Renvaren.UIElements.UIImage uiImageStandStill;
        private Renvaren.UIElements.UIImage uiImageTareType;
        private Renvaren.UIElements.UIImage uiImageZero;
        private AdvUILabel uiLabelWeightType;
        private AdvUILabel uiLabelMinWeight;
        private AdvUILabel uiLabelRange;
        private AdvUILabel uiLabelTare;
        private AdvUILabel uiLabelNetValue;
        private AdvUIButton uiLabelScaleName;
        /// <summary>
        /// Drives refreshData; its interval is 300 ms from InitializeComponent unless RefreshTime
        /// changes it, and only Start enables it.
        /// </summary>
        private System.Windows.Forms.Timer pRefreshTimer;
        /// <summary>
        /// Written by checkVisibility from the validity of ScaleInstanceName; it decides whether
        /// the service indicator is set or the display is reset.
        /// </summary>
        private bool displayEnable;
        private AdvUILabel uiLabelTare1;
        private AdvUILabel uiLabelTare2;
        private AdvUILabel uiLabelNetUnit;
        /// <summary>
        /// True between a Start that got past the native-process check and the next Stop; it makes
        /// repeated Start or Stop calls do nothing.
        /// </summary>
        private bool init;
        /// <summary>
        /// The tare type whose image is currently applied; refreshTareType compares against it and
        /// skips all work when the type has not changed.
        /// </summary>
        private ScaleDefinition.TareTypeEnum currentTareType;
        private string _ScaleInstanceName;
        /// <summary>
        /// Passed to the tare formatting helpers on every refresh, so a change takes effect on the
        /// next tick.
        /// </summary>
        private bool pDisplayTara;
        /// <summary>
        /// Backing field for OriginalBackColor, written only through initColors.
        /// </summary>
        private Color pOriginalBackColor;
        /// <summary>
        /// Long-press timer with a 5000 ms interval: MouseDown on the scale-name button enables it
        /// and MouseUp disables it.
        /// </summary>
        private Timer timerClick;
        /// <summary>
        /// Runs checkVisibility every 900 ms while enabled; Stop and Dispose disable it.
        /// </summary>
        private Timer pTimerVisible;
        private double dy = 1;
        /// <summary>
        /// Set only on WinCE, after a failed read with the native process not running. From then on
        /// refreshData resets on every tick without touching the service, and no shown code clears
        /// it.
        /// </summary>
        private bool fNativeCrashed;
        #endregion

        #region constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public UIWeightViewer()
        {
            // Must run first: every later step, including resetData and initColors, writes to the
            // child elements created here.
            InitializeComponent();

            // All data setup happens only off Win32NT; on the desktop the panel keeps the
            // designer's sample texts and images.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                // Loads the image and text dictionaries that refreshImage, refreshText and
                // refreshTareType look up, so it has to come before resetData.
                WeightViewerFunction.LoadResources();
                try
                {
                    pWeightService = new WeightService();
                }
                catch (System.Exception exc)
                {
                    // A failed creation is logged and leaves the service null, so the panel still
                    // builds and simply shows a reset display.
                    LogFile.StoreError(exc);
                    pWeightService = null;
                }
                VersionManager.LoadInfo();
                // resetData puts the "--------" placeholder into the net value; the next line
                // blanks it, so the panel starts empty until the first good refresh.
                resetData();
                uiLabelNetValue.Text = string.Empty;
            }
            // Scrolling is turned off so the fixed child layout cannot be scrolled inside the
            // panel.
            EnableScroll = false;
            ScrollBarsMode = ScrollBarsMode.None;
            ScrollBarsVisibility = ScrollBars.None;
            // Colors are applied once now; the subscription keeps them in step with later theme
            // changes and is removed again in Dispose.
            initColors();
            ColorSet.CurrentColorSetChanged += currentColorSetChanged;
        }
        #endregion

        #region colors
        /// <summary>
        /// Ignores theme changes while AutoColors is false, because initColors would then only
        /// reapply the fixed defaults. When raised off the UI thread, it re-invokes itself on the
        /// UI thread and returns, so the child controls are only touched from their own thread.
        /// </summary>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!pAutoColors)
            {
                return;
            }
            if (InvokeRequired)
            {
                Invoke(new EventHandler(currentColorSetChanged), new object[] { sender, e });
                return;
            }
            initColors();
        }

        /// <summary>
        /// Applies one of two palettes: the live ColorSet when AutoColors is true, or the fixed
        /// DefaultColorSet otherwise. The back color is the theme back color shifted by -0.1 for a
        /// light theme and by 0.02 for any other shade, and that value is also kept as
        /// OriginalBackColor.
        /// </summary>
        private void initColors()
        {
            if (pAutoColors)
            {
                uiLabelScaleName.MaterialBackColor = ColorSet.ThemeCardColor;
                // The chained assignment evaluates right to left, so every listed text color,
                // including the panel-level wrapper properties that forward to the labels, ends up
                // as the theme text color.
                ForeColor = NetWeightForeColor = NetWeightUnitLabelForeColor = ScaleLabelForeColor = TareWeightForeColor = Tare1WeightForeColor = Tare2WeightForeColor = uiLabelMinWeight.ForeColor = uiLabelRange.ForeColor = uiLabelWeightType.ForeColor = uiLabelScaleName.ForeColor = uiLabelScaleName.PressedText.ForeColor = uiLabelScaleName.FocusedText.ForeColor = ColorSet.ThemeTextColor;
                BackColor = OriginalBackColor = Utility.ChangeColorBrightness(ColorSet.ThemeBackColor, ColorSet.Theme == ColorSet.ThemeShade.Light ? -0.1f : 0.02f);
                BorderColor = ColorSet.ThemeBorderColor;
                uiImageStandStill.BorderColor = uiImageTareType.BorderColor = uiImageZero.BorderColor = uiLabelScaleName.BorderColor = uiLabelScaleName.FocusedBackground.BorderColor = uiLabelScaleName.PressedBackground.BorderColor = uiLabelRange.BorderColor = uiLabelWeightType.BorderColor = uiLabelMinWeight.BorderColor = ColorSet.ThemeBorderColor;
                // Returns so the fixed-palette assignments below do not overwrite the themed
                // colors just set.
                return;
            }
            uiLabelScaleName.MaterialBackColor = DefaultColorSet.ThemeCardColor;
            ForeColor = NetWeightForeColor = NetWeightUnitLabelForeColor = ScaleLabelForeColor = TareWeightForeColor = Tare1WeightForeColor = Tare2WeightForeColor = uiLabelMinWeight.ForeColor = uiLabelRange.ForeColor = uiLabelWeightType.ForeColor = uiLabelScaleName.ForeColor = uiLabelScaleName.PressedText.ForeColor = uiLabelScaleName.FocusedText.ForeColor = DefaultColorSet.ThemeTextColor;
            BackColor = OriginalBackColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, DefaultColorSet.Theme == ColorSet.ThemeShade.Light ? -0.1f : 0.02f);
            BorderColor = DefaultColorSet.ThemeBorderColor;
            // Unlike the themed branch, the child borders here come from the default back color
            // shifted by -0.2 for a light theme or 0.1 otherwise, not from the theme border color.
            uiImageStandStill.BorderColor = uiImageTareType.BorderColor = uiImageZero.BorderColor = uiLabelScaleName.BorderColor = uiLabelScaleName.FocusedBackground.BorderColor = uiLabelScaleName.PressedBackground.BorderColor = uiLabelRange.BorderColor = uiLabelWeightType.BorderColor = uiLabelMinWeight.BorderColor = Utility.ChangeColorBrightness(DefaultColorSet.ThemeBackColor, DefaultColorSet.Theme == ColorSet.ThemeShade.Light ? -0.2f : 0.1f);
        }

        /// <summary>
        /// After the base class adjusts padding, the panel's radius is copied to the seven bordered
        /// boxes; the net, unit and tare labels are left out.
        /// </summary>
        protected override void OnRoundedCornerRadiusChanged(ref Thickness padding)
        {
            base.OnRoundedCornerRadiusChanged(ref padding);
            uiLabelRange.RoundedCornerRadius = uiLabelWeightType.RoundedCornerRadius = uiImageTareType.RoundedCornerRadius = uiImageStandStill.RoundedCornerRadius = uiImageZero.RoundedCornerRadius = uiLabelMinWeight.RoundedCornerRadius = uiLabelScaleName.RoundedCornerRadius = RoundedCornerRadius;
        }
        #endregion

        #region properties
        /// <summary>
        /// Gets or sets timer interval for refreshing data from native Framework.
        /// </summary>
        [System.ComponentModel.Category("Weight viwer Behavior")]
        public int RefreshTime
        {
            // Reads and writes the live timer directly, so a new value applies even while
            // refreshing is running.
            get { return pRefreshTimer.Interval; }
            set { pRefreshTimer.Interval = value; }
        }

        /// <summary>
        /// Gets or sets automatic colors.
        /// </summary>
        [System.ComponentModel.DefaultValue( true )]
        [System.ComponentModel.Category( "Weight viwer Behavior" )]
        [System.ComponentModel.Browsable( true )]
        [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Visible )]
        public bool AutoColors
        {
            // Returns the flag that picks the live or the fixed palette.
            get
            {
                return pAutoColors;
            }

            // The setter reapplies colors at once, so turning it off switches straight to
            // DefaultColorSet and later theme changes are ignored.
            set
            {
                pAutoColors = value;
                initColors();
            }
        }

        /// <summary>
        /// Defaults to true, matching the DefaultValue attribute, so the panel follows the live
        /// theme unless told otherwise.
        /// </summary>
        private bool pAutoColors = true;

        /// <summary>
        /// Gets or sets scale instance name.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Weight viwer Behavior")]
        public string ScaleInstanceName
        {
            get { return _ScaleInstanceName; }
            set
            {
                // Stores the name and shows it on the scale-name button at once. refreshData also
                // rewrites the button text from this value on every successful tick.
                _ScaleInstanceName = value;
                uiLabelScaleName.Text = value;
                // The service is only told when the constructor made it: only on the device
                // platform, and not when its construction failed.
                if (pWeightService != null)
                {
                    pWeightService.ScaleInstance = value;
                }
            }
        }

        /// <summary>
        /// Designer serialization hook: the name is written only when it has been set to a non-null
        /// value.
        /// </summary>
        public bool ShouldSerializeScaleInstanceName()
        {
            return _ScaleInstanceName != null;
        }

        public void ResetScaleInstanceName()
        {
            // Clears only the field; the button text and the service keep the previous name until
            // the property is set again.
            _ScaleInstanceName = null;
        }

        /// <summary>
        /// Gets or sets scale name location.
        /// </summary>
        [System.ComponentModel.Category("ScaleLabel Appearance")]
        public System.Drawing.Point ScaleLabelLocation
        {
            // This and the appearance properties that follow keep no state of their own. Each one
            // reads or writes the matching property of a child element directly.
            get { return uiLabelScaleName.Location; }
            set { uiLabelScaleName.Location = value; }
        }

        /// <summary>
        /// Gets or sets scale name size.
        /// </summary>
        [System.ComponentModel.Category("ScaleLabel Appearance")]
        public System.Drawing.Size ScaleLabelSize
        {
            get { return uiLabelScaleName.Size; }
            set { uiLabelScaleName.Size = value; }
        }

        /// <summary>
        /// Gets or sets scale name font.
        /// </summary>
        [System.ComponentModel.Category("ScaleLabel Appearance")]
        public System.Drawing.Font ScaleLabelFont
        {
            get { return uiLabelScaleName.Font; }
            set { uiLabelScaleName.Font = value; }
        }

        /// <summary>
        /// Gets or sets scale name back color.
        /// </summary>
        [System.ComponentModel.Category("ScaleLabel Appearance")]
        public System.Drawing.Color ScaleLabelBackColor
        {
            get { return uiLabelScaleName.BackColor; }
            set { uiLabelScaleName.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets scale name fore color.
        /// </summary>
        [System.ComponentModel.Category("ScaleLabel Appearance")]
        public System.Drawing.Color ScaleLabelForeColor
        {
            get { return uiLabelScaleName.ForeColor; }
            set { uiLabelScaleName.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets wrange label location.
        /// </summary>
        [System.ComponentModel.Category("WRange Appearance")]
        public System.Drawing.Point WRangeLabelLocation
        {
            get { return uiLabelRange.Location; }
            set { uiLabelRange.Location = value; }
        }

        /// <summary>
        /// Gets or sets wrange label size.
        /// </summary>
        [System.ComponentModel.Category("WRange Appearance")]
        public System.Drawing.Size WRangeLabelSize
        {
            get { return uiLabelRange.Size; }
            set { uiLabelRange.Size = value; }
        }

        /// <summary>
        /// Gets or sets wrange label font.
        /// </summary>
        [System.ComponentModel.Category("WRange Appearance")]
        public System.Drawing.Font WRangeLabelFont
        {
            get { return uiLabelRange.Font; }
            set { uiLabelRange.Font = value; }
        }

        /// <summary>
        /// Gets or sets wrange label back color.
        /// </summary>
        [System.ComponentModel.Category("WRange Appearance")]
        public System.Drawing.Color WRangeLabelBackColor
        {
            get { return uiLabelRange.BackColor; }
            set { uiLabelRange.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets minweight label location.
        /// </summary>
        [System.ComponentModel.Category("MinWeight Appearance")]
        public System.Drawing.Point MinWeightLabelLocation
        {
            get { return uiLabelMinWeight.Location; }
            set { uiLabelMinWeight.Location = value; }
        }

        /// <summary>
        /// Gets or sets minweight label size.
        /// </summary>
        [System.ComponentModel.Category("MinWeight Appearance")]
        public System.Drawing.Size MinWeightLabelSize
        {
            get { return uiLabelMinWeight.Size; }
            set { uiLabelMinWeight.Size = value; }
        }

        /// <summary>
        /// Gets or sets minweight label font.
        /// </summary>
        [System.ComponentModel.Category("MinWeight Appearance")]
        public System.Drawing.Font MinWeightLabelFont
        {
            get { return uiLabelMinWeight.Font; }
            set { uiLabelMinWeight.Font = value; }
        }

        /// <summary>
        /// Gets or sets minweight label back color.
        /// </summary>
        [System.ComponentModel.Category("MinWeight Appearance")]
        public System.Drawing.Color MinWeightLabelBackColor
        {
            get { return uiLabelMinWeight.BackColor; }
            set { uiLabelMinWeight.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets weight type label location.
        /// </summary>
        [System.ComponentModel.Category("WeightType Appearance")]
        public System.Drawing.Point WeightTypeLabelLocation
        {
            get { return uiLabelWeightType.Location; }
            set { uiLabelWeightType.Location = value; }
        }

        /// <summary>
        /// Gets or sets weight type label size.
        /// </summary>
        [System.ComponentModel.Category("WeightType Appearance")]
        public System.Drawing.Size WeightTypeLabelSize
        {
            get { return uiLabelWeightType.Size; }
            set { uiLabelWeightType.Size = value; }
        }

        /// <summary>
        /// Gets or sets weight type label font.
        /// </summary>
        [System.ComponentModel.Category("WeightType Appearance")]
        public System.Drawing.Font WeightTypeLabelFont
        {
            get { return uiLabelWeightType.Font; }
            set { uiLabelWeightType.Font = value; }
        }

        /// <summary>
        /// Gets or sets weight type label back color.
        /// </summary>
        [System.ComponentModel.Category("WeightType Appearance")]
        public System.Drawing.Color WeightTypeLabelBackColor
        {
            get { return uiLabelWeightType.BackColor; }
            set { uiLabelWeightType.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets standstill image location.
        /// </summary>
        [System.ComponentModel.Category("Standstill Appearance")]
        public System.Drawing.Point StandstillLabelLocation
        {
            get { return uiImageStandStill.Location; }
            set { uiImageStandStill.Location = value; }
        }

        /// <summary>
        /// Gets or sets standstill image size.
        /// </summary>
        [System.ComponentModel.Category("Standstill Appearance")]
        public System.Drawing.Size StandstillLabelSize
        {
            get { return uiImageStandStill.Size; }
            set { uiImageStandStill.Size = value; }
        }

        /// <summary>
        /// Gets or sets standstill image back color.
        /// </summary>
        [System.ComponentModel.Category("Standstill Appearance")]
        public System.Drawing.Color StandstillLabelBackColor
        {
            get { return uiImageStandStill.BackColor; }
            set { uiImageStandStill.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets tare type image location.
        /// </summary>
        [System.ComponentModel.Category("TareType Appearance")]
        public System.Drawing.Point TareTypeLabelLocation
        {
            get { return uiImageTareType.Location; }
            set { uiImageTareType.Location = value; }
        }

        /// <summary>
        /// Gets or sets tare type image size.
        /// </summary>
        [System.ComponentModel.Category("TareType Appearance")]
        public System.Drawing.Size TareTypeLabelSize
        {
            get { return uiImageTareType.Size; }
            set { uiImageTareType.Size = value; }
        }

        /// <summary>
        /// Gets or sets tare type image back color.
        /// </summary>
        [System.ComponentModel.Category("TareType Appearance")]
        public System.Drawing.Color TareTypeLabelBackColor
        {
            get { return uiImageTareType.BackColor; }
            set { uiImageTareType.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets center zero image location.
        /// </summary>
        [System.ComponentModel.Category("CenterZero Appearance")]
        public System.Drawing.Point CenterZeroLabelLocation
        {
            get { return uiImageZero.Location; }
            set { uiImageZero.Location = value; }
        }

        /// <summary>
        /// Gets or sets center zero image size.
        /// </summary>
        [System.ComponentModel.Category("CenterZero Appearance")]
        public System.Drawing.Size CenterZeroLabelSize
        {
            get { return uiImageZero.Size; }
            set { uiImageZero.Size = value; }
        }

        /// <summary>
        /// Gets or sets center zero image back color.
        /// </summary>
        [System.ComponentModel.Category("CenterZero Appearance")]
        public System.Drawing.Color CenterZeroLabelBackColor
        {
            get { return uiImageZero.BackColor; }
            set { uiImageZero.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets net weight label text alignment.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public Renvaren.Drawing.Alignment NetWeightTextAlignment
        {
            get { return uiLabelNetValue.TextAlignment; }
            set { uiLabelNetValue.TextAlignment = value; }
        }

        /// <summary>
        /// Gets or sets net weight label location.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public System.Drawing.Point NetWeightLabelLocation
        {
            get { return uiLabelNetValue.Location; }
            set { uiLabelNetValue.Location = value; }
        }

        /// <summary>
        /// Gets or sets net weight label size.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public System.Drawing.Size NetWeightLabelSize
        {
            get { return uiLabelNetValue.Size; }
            set { uiLabelNetValue.Size = value; }
        }

        /// <summary>
        /// Gets or sets net weight label font.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public System.Drawing.Font NetWeightLabelFont
        {
            get { return uiLabelNetValue.Font; }
            set { uiLabelNetValue.Font = value; }
        }

        /// <summary>
        /// Gets or sets net weight label fore color.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public System.Drawing.Color NetWeightForeColor
        {
            // Net, unit, tare and scale-label fore colors are also set by initColors, so values
            // set here are overwritten whenever colors are reapplied.
            get { return uiLabelNetValue.ForeColor; }
            set { uiLabelNetValue.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets net weight label back color.
        /// </summary>
        [System.ComponentModel.Category("NetWeight Appearance")]
        public System.Drawing.Color NetWeightBackColor
        {
            get { return uiLabelNetValue.BackColor; }
            set { uiLabelNetValue.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label text alignment.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public Renvaren.Drawing.Alignment TareWeightTextAlignment
        {
            get { return uiLabelTare.TextAlignment; }
            set { uiLabelTare.TextAlignment = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label location.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public System.Drawing.Point TareWeightLabelLocation
        {
            get { return uiLabelTare.Location; }
            set { uiLabelTare.Location = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label size.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public System.Drawing.Size TareWeightLabelSize
        {
            get { return uiLabelTare.Size; }
            set { uiLabelTare.Size = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label font.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public System.Drawing.Font TareWeightLabelFont
        {
            get { return uiLabelTare.Font; }
            set { uiLabelTare.Font = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label fore color.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public System.Drawing.Color TareWeightForeColor
        {
            get { return uiLabelTare.ForeColor; }
            set { uiLabelTare.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label back color.
        /// </summary>
        [System.ComponentModel.Category("TareWeight Appearance")]
        public System.Drawing.Color TareWeightBackColor
        {
            get { return uiLabelTare.BackColor; }
            set { uiLabelTare.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label text alignment.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public Renvaren.Drawing.Alignment Tare1WeightTextAlignment
        {
            get { return uiLabelTare1.TextAlignment; }
            set { uiLabelTare1.TextAlignment = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label location.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public System.Drawing.Point Tare1WeightLabelLocation
        {
            get { return uiLabelTare1.Location; }
            set { uiLabelTare1.Location = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label size.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public System.Drawing.Size Tare1WeightLabelSize
        {
            get { return uiLabelTare1.Size; }
            set { uiLabelTare1.Size = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label font.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public System.Drawing.Font Tare1WeightLabelFont
        {
            get { return uiLabelTare1.Font; }
            set { uiLabelTare1.Font = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label fore color.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public System.Drawing.Color Tare1WeightForeColor
        {
            get { return uiLabelTare1.ForeColor; }
            set { uiLabelTare1.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label back color.
        /// </summary>
        [System.ComponentModel.Category("Tare1Weight Appearance")]
        public System.Drawing.Color Tare1WeightBackColor
        {
            get { return uiLabelTare1.BackColor; }
            set { uiLabelTare1.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label text alignment.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public Renvaren.Drawing.Alignment Tare2WeightTextAlignment
        {
            get { return uiLabelTare2.TextAlignment; }
            set { uiLabelTare2.TextAlignment = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label location.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public System.Drawing.Point Tare2WeightLabelLocation
        {
            get { return uiLabelTare2.Location; }
            set { uiLabelTare2.Location = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label size.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public System.Drawing.Size Tare2WeightLabelSize
        {
            get { return uiLabelTare2.Size; }
            set { uiLabelTare2.Size = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label font.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public System.Drawing.Font Tare2WeightLabelFont
        {
            get { return uiLabelTare2.Font; }
            set { uiLabelTare2.Font = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label fore color.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public System.Drawing.Color Tare2WeightForeColor
        {
            get { return uiLabelTare2.ForeColor; }
            set { uiLabelTare2.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets tare weight label back color.
        /// </summary>
        [System.ComponentModel.Category("Tare2Weight Appearance")]
        public System.Drawing.Color Tare2WeightBackColor
        {
            get { return uiLabelTare2.BackColor; }
            set { uiLabelTare2.BackColor = value; }
        }

        /// <summary>
        /// Gets or sets value to display tare instead of gross weight.
        /// </summary>	
        public bool DisplayTara
        {
            // Only stored here; refreshData passes it to the tare helpers, so it affects the tare
            // texts from the next tick on.
            get { return pDisplayTara; }
            set { pDisplayTara = value; }
        }

        /// <summary>
        /// Gets or sets net weight unit label location.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public System.Drawing.Point NetWeightUnitLabelLocation
        {
            get { return uiLabelNetUnit.Location; }
            set { uiLabelNetUnit.Location = value; }
        }

        /// <summary>
        /// Gets or sets net weight label unit size.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public System.Drawing.Size NetWeightUnitLabelSize
        {
            get { return uiLabelNetUnit.Size; }
            set { uiLabelNetUnit.Size = value; }
        }
        /// <summary>
        /// Gets or sets net weight unit back color.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public System.Drawing.Color NetWeightUnitBackColor
        {
            get { return uiLabelNetUnit.BackColor; }
            set { uiLabelNetUnit.BackColor = value; }
        }
        /// <summary>
        /// Gets or sets net weight unit font.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public System.Drawing.Font NetWeightUnitLabelFont
        {
            get { return uiLabelNetUnit.Font; }
            set { uiLabelNetUnit.Font = value; }
        }
        /// <summary>
        /// Gets or sets net weight unit fore color.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public System.Drawing.Color NetWeightUnitLabelForeColor
        {
            get { return uiLabelNetUnit.ForeColor; }
            set { uiLabelNetUnit.ForeColor = value; }
        }

        /// <summary>
        /// Gets or sets net weight unit label text alignment.
        /// </summary>
        [System.ComponentModel.Category("NetWeightUnit Appearance")]
        public Renvaren.Drawing.Alignment NetWeightUnitTextAlignment
        {
            get { return uiLabelNetUnit.TextAlignment; }
            set { uiLabelNetUnit.TextAlignment = value; }
        }

        /// <summary>
        /// Holds the back color that initColors computed; only initColors sets it, through the
        /// private setter.
        /// </summary>
        public Color OriginalBackColor
        {
            get { return pOriginalBackColor; }
            private set { pOriginalBackColor = value; }
        }
        #endregion

        #region public methods
        /// <summary>
        /// Method for start acquiring data from Scale Server.
        /// </summary>
        public void Start()
        {
            // A second call after a successful Start changes nothing.
            if (init)
            {
                return;
            }
            // On WinCE the native process must be running. If it is not, the start is logged and
            // the display reset, and init stays false so a later call can try again.
            if (Environment.OSVersion.Platform == PlatformID.WinCE && !TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName))
            {
                LogFile.StoreMessage("UIWeightViewer: Start failed! NativeFramework not running!");
                resetData();
                return;
            }
            // The gross symbol and the service's HR fix mode are taken from Configuration before
            // the first refresh, so the first tick already uses them.
            pGrossSymbol = Configuration.GrossSymbol;
            if (pWeightService != null)
                pWeightService.HRFixMode = Configuration.HRFixMode;
            // The timer runs only when the checksum is verified. init is set either way, so
            // without verification the display is not refreshed until Stop and a new Start.
            if (MetroVersionManager.Instance.ChecksumVerified)
            {
                // Refreshes once right away so values appear without waiting a full timer
                // interval.
                refreshTimer_Tick(null, null);
                pRefreshTimer.Enabled = true;
            }
            init = true;
        }

        /// <summary>
        /// Method for stop acquiring data from Scale Server.
        /// </summary>
        public void Stop()
        {
            // Only acts after a successful Start. It stops both timers, resets the indicators and
            // blanks the net value instead of leaving the placeholder, and clears init so Start
            // works again.
            if (init)
            {
                pRefreshTimer.Enabled = false;
                pTimerVisible.Enabled = false;
                resetData();
                uiLabelNetValue.Text = string.Empty;
                init = false;
            }
        }
        #endregion

        #region private methods
        /// <summary>
        /// Sets an image only when the slot is empty and the resource exists, so repeated visible
        /// ticks keep the image already built. Because of that, a theme change shows on an image
        /// only after it has been hidden and shown again. Passing false always clears the image.
        /// </summary>
        private void refreshImage(string resourceName, UIImage item, bool visible)
        {
            if (visible)
            {
                if (item.Image == null && WeightViewerFunction.ImageResources.ContainsKey(resourceName))
                {
                    if (pAutoColors)
                    {
                        // The themed image is built in its light or dark form, based on the live
                        // ColorSet theme here or on DefaultColorSet in the else branch.
                        item.Image = UtilityMetro.GetThemedMetroImage(WeightViewerFunction.ImageResources[resourceName], ColorSet.Theme == ColorSet.ThemeShade.Light);
                    }
                    else
                    {
                        item.Image = UtilityMetro.GetThemedMetroImage(WeightViewerFunction.ImageResources[resourceName], DefaultColorSet.Theme == ColorSet.ThemeShade.Light);
                    }
                }
            }
            else
            {
                item.Image = null;
            }
        }

        /// <summary>
        /// Same pattern for text: visible fills an empty label from the text resources and leaves
        /// existing text as it is, and hidden clears it only when it is not already empty, so
        /// unchanged ticks write nothing.
        /// </summary>
        private void refreshText(string resourceName, UILabel item, bool visible)
        {
            if (visible)
            {
                if (string.IsNullOrEmpty(item.Text) && WeightViewerFunction.TextResources.ContainsKey(resourceName))
                {
                    item.Text = WeightViewerFunction.TextResources[resourceName];
                }
            }
            else if (!string.IsNullOrEmpty(item.Text))
            {
                item.Text = string.Empty;
            }
        }

        /// <summary>
        /// Does nothing when the tare type equals the last one applied. NoTare clears the image,
        /// and the other three types map to the resource keys "PredTare", "Tare" and "TareP". If
        /// the key is missing from the image resources, the image is not changed.
        /// </summary>
        private void refreshTareType(ScaleDefinition.TareTypeEnum tareType)
        {
            string resimage = null;

            if (currentTareType == tareType)
            {
                return;
            }
            currentTareType = tareType;
            switch (tareType)
            {
                case ScaleDefinition.TareTypeEnum.NoTare:
                    if (uiImageTareType.Image != null)
                    {
                        uiImageTareType.Image = null;
                    }
                    break;
                case ScaleDefinition.TareTypeEnum.PredTare:
                    resimage = "PredTare";
                    break;
                case ScaleDefinition.TareTypeEnum.TareTare:
                    resimage = "Tare";
                    break;
                case ScaleDefinition.TareTypeEnum.TareTareP:
                    resimage = "TareP";
                    break;
            }

            // Only non-NoTare types reach here with a resource key; the light or dark form follows
            // the same palette choice as refreshImage.
            if (currentTareType != ScaleDefinition.TareTypeEnum.NoTare && WeightViewerFunction.ImageResources.ContainsKey(resimage))
            {
                if (pAutoColors)
                {
                    uiImageTareType.Image = UtilityMetro.GetThemedMetroImage(WeightViewerFunction.ImageResources[resimage], ColorSet.Theme == ColorSet.ThemeShade.Light);
                }
                else
                {
                    uiImageTareType.Image = UtilityMetro.GetThemedMetroImage(WeightViewerFunction.ImageResources[resimage], DefaultColorSet.Theme == ColorSet.ThemeShade.Light);
                }
            }
        }

        /// <summary>
        /// The code "B" is shown as the configured gross symbol. Any other code is shown as it is,
        /// for example "N" shows "N" and an empty code blanks the label.
        /// </summary>
        private void refreshWeightType(string weightType)
        {
            if (weightType == "B")
            {
                uiLabelWeightType.Text = pGrossSymbol;
            }
            else
            {
                uiLabelWeightType.Text = weightType;
            }
        }

        /// <summary>
        /// Each case compares before writing so the label is not reassigned with identical text
        /// every tick. NoRange clears the label, and any other value leaves it unchanged.
        /// </summary>
        private void refreshWRange(ScaleDefinition.WRangeEnum wrange)
        {
            switch (wrange)
            {
                case ScaleDefinition.WRangeEnum.Range1:
                    if (uiLabelRange.Text != Symbol.Range1)
                    {
                        uiLabelRange.Text = Symbol.Range1;
                    }
                    break;
                case ScaleDefinition.WRangeEnum.Range2:
                    if (uiLabelRange.Text != Symbol.Range2)
                    {
                        uiLabelRange.Text = Symbol.Range2;
                    }
                    break;
                case ScaleDefinition.WRangeEnum.Range3:
                    if (uiLabelRange.Text != Symbol.Range3)
                    {
                        uiLabelRange.Text = Symbol.Range3;
                    }
                    break;
                case ScaleDefinition.WRangeEnum.NoRange:
                    if (!string.IsNullOrEmpty(uiLabelRange.Text))
                    {
                        uiLabelRange.Text = string.Empty;
                    }
                    break;
            }
        }

        /// <summary>
        /// The success flag from refreshData is not used by the timer.
        /// </summary>
        private void refreshTimer_Tick(object sender, System.EventArgs e)
        {
            refreshData();
        }

        /// <summary>
        /// Puts the display into its no-data state: indicators hidden, "--------" in the net value,
        /// unit, tare and weight-type texts empty, and tare type and range set to none. The same
        /// state is used for every failure in refreshData.
        /// </summary>
        private void resetData()
        {
            refreshImage("CenterZero", uiImageZero, false);
            refreshImage("StandStill", uiImageStandStill, false);
            refreshText("MinWeight", uiLabelMinWeight, false);
            uiLabelNetValue.Text = "--------";
            uiLabelNetUnit.Text = string.Empty;
            uiLabelTare.Text = string.Empty;
            uiLabelTare1.Text = string.Empty;
            uiLabelTare2.Text = string.Empty;
            uiLabelWeightType.Text = string.Empty;
            refreshTareType(ScaleDefinition.TareTypeEnum.NoTare);
            refreshWRange(ScaleDefinition.WRangeEnum.NoRange);
        }

        /// <summary>
        /// Guards run in order, and each ends with resetData and false: a flagged native crash, no
        /// service, a read that throws, and null display data. Only when all pass are the fields
        /// copied to the screen and true returned.
        /// </summary>
        private bool refreshData()
        {
            if (fNativeCrashed)
            {
                resetData();
                return false;
            }

            if (pWeightService == null)
            {
                resetData();
                return false;
            }

            CbScaleCommunication.DisplayData displayData;
            try
            {
                // The read may throw; any exception is caught below, and only on WinCE is the
                // native process checked to decide whether to stop reading for good.
                displayData = pWeightService.DisplayData;
            }
            catch
            {
                // check if native crashes
                if (Environment.OSVersion.Platform == PlatformID.WinCE && !TaskManager.TaskManager.IsRunning(EnvironmentInfo.Instance.NativeFrameworkFileName))
                {
                    fNativeCrashed = true;
                }

                resetData();
                return false;
            }

            // A null result is treated like a failed read: the display is reset.
            if (displayData == null)
            {
                resetData();
                return false;
            }

            refreshImage("CenterZero", uiImageZero, displayData.CenterZero);
            // Text is compared before it is assigned, so unchanged values are not rewritten on
            // every 300 ms tick.
            if (uiLabelNetValue.Text != displayData.DisplayValue)
            {
                uiLabelNetValue.Text = displayData.DisplayValue;
            }
            if (uiLabelNetUnit.Text != displayData.DisplayUnit)
            {
                uiLabelNetUnit.Text = displayData.DisplayUnit;
            }
            // The minimum-weight and standstill flags go through the same show or hide helpers as
            // center zero.
            refreshText("MinWeight", uiLabelMinWeight, displayData.MinimunWeight);
            refreshImage("StandStill", uiImageStandStill, displayData.Standstill);

            // The helper builds the main tare text from the tare value, tare type and DisplayTara;
            // the result is written only when it differs from the label.
            string value = WeightViewerFunction.GetTare(displayData.Tare, displayData.TareType, pDisplayTara);
            if (uiLabelTare.Text != value)
            {
                uiLabelTare.Text = value;
            }

            // The second and third tare labels come from TarePT1 and TarePT2, with "1" and "2"
            // passed to identify each one.
            value = WeightViewerFunction.GetTareN("1", displayData.TarePT1, displayData.TareType, pDisplayTara);
            if (uiLabelTare1.Text != value)
            {
                uiLabelTare1.Text = value;
            }

            value = WeightViewerFunction.GetTareN("2", displayData.TarePT2, displayData.TareType, pDisplayTara);
            if (uiLabelTare2.Text != value)
            {
                uiLabelTare2.Text = value;
            }
            // Keeps the button text equal to ScaleInstanceName on every successful tick.
            if (uiLabelScaleName.Text != ScaleInstanceName)
            {
                uiLabelScaleName.Text = ScaleInstanceName;
            }

            // The three helpers each skip unchanged values themselves, so they are called on every
            // tick without extra checks.
            refreshTareType(displayData.TareType);
            refreshWeightType(displayData.WeightType);
            refreshWRange(displayData.WRange);

            return true;
        }

        /// <summary>
        /// A plain click on the scale-name button is raised as the panel's own Click.
        /// </summary>
        private void uiLabelScaleName_Click(object sender, UIMouseEventArgs e)
        {
            OnClick(e);
        }

        private void uiLabelScaleName_MouseDown(object sender, UIMouseEventArgs e)
        {
            // Starts the long-press countdown; a MouseUp before 5000 ms have passed cancels it, so
            // a short press is only a click.
            timerClick.Enabled = true;
        }

        private void uiLabelScaleName_MouseUp(object sender, UIMouseEventArgs e)
        {
            timerClick.Enabled = false;
        }

        /// <summary>
        /// Fires once per long press, because the timer is disabled here. MetroMenuOpened and
        /// MetroMenuClosed are both raised every time, but the menu itself is shown only for a
        /// valid scale name.
        /// </summary>
        private void timerClick_Tick(object sender, EventArgs e)
        {
            onMetroMenuOpened();
            timerClick.Enabled = false;

            if (CbWeightViewer.Scale.IsValidName(ScaleInstanceName))
            {

                GraphicCommand.ShowMetroMenu(ScaleInstanceName);
            }

            onMetroMenuClosed();
        }

        #endregion

        #region events
        /// <summary>
        /// Event metro menu opened
        /// </summary>
        public event EventHandler MetroMenuOpened;

        /// <summary>
        /// Event metro menu closed
        /// </summary>
        public event EventHandler MetroMenuClosed;

        /// <summary>
        /// Handler on event metro menu opened
        /// </summary>
        private void onMetroMenuOpened()
        {
            // The null check skips raising the event when nobody has subscribed.
            if (MetroMenuOpened != null)
            {
                MetroMenuOpened(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handler on event metro menu closed
        /// </summary>
        private void onMetroMenuClosed()
        {
            if (MetroMenuClosed != null)
            {
                MetroMenuClosed(this, EventArgs.Empty);
            }
        }


        /// <summary>
        /// On the device, attaching the panel to a parent reads the dy factor and calls Start.
        /// Removing it from its parent returns without calling Stop, and re-attaching after a
        /// successful Start does nothing because init is already set.
        /// </summary>
        private void UIWeightViewer_ParentChanged(object sender, EventArgs e)
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                if (Parent == null)
                {
                    return;
                }
                dy = WeightViewerFunction.GetDy();
                Start();
            }
        }

        /// <summary>
        /// Each tick of the visibility timer runs checkVisibility.
        /// </summary>
        private void pTimerVisible_Tick(object sender, System.EventArgs e)
        {
            checkVisibility();
        }


        #endregion

        /// <summary>
        /// A valid scale name sets the service indicator; an invalid one resets the display. Any
        /// exception is logged and swallowed, so the timer keeps running.
        /// </summary>
        private void checkVisibility()
        {
            try
            {
                if (CbWeightViewer.Scale.IsValidName(ScaleInstanceName))
                {
                    displayEnable = true;
                }
                else
                {
                    displayEnable = false;
                }

                if (displayEnable)
                {
                    pWeightService.Indicator = true;
                }
                else
                {
                    resetData();
                }
            }
            catch (System.Exception e)
            {
                LogFile.StoreError(e);
            }
        }

        /// <summary>
        /// Method called from garbage collector before disposing UI weight viewer.
        /// </summary>
        /// <param name="disposing"> A <see cref="disposing"/> that is true if the method was called using 
        /// System.IDisposable.Dispose otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            // The static ColorSet event keeps a reference to this panel, so it is removed first.
            // Without this, theme changes would keep calling into a disposed control.
            ColorSet.CurrentColorSetChanged -= currentColorSetChanged;
            pTimerVisible.Tick -= new System.EventHandler(this.pTimerVisible_Tick);
            pRefreshTimer.Tick -= new System.EventHandler(this.refreshTimer_Tick);
            timerClick.Tick -= new EventHandler(timerClick_Tick);

            // Timer handlers are removed and the timers stopped before base disposal, so no tick
            // reaches child elements that are being disposed.
            pTimerVisible.Enabled = false;
            pRefreshTimer.Enabled = false;
            timerClick.Enabled = false;

            // Components are disposed only for an explicit Dispose call and only when the
            // container exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(UIWeightViewer));
            this.uiImageStandStill = new Renvaren.UIElements.UIImage();
            this.uiImageTareType = new Renvaren.UIElements.UIImage();
            this.uiImageZero = new Renvaren.UIElements.UIImage();
            this.uiLabelWeightType = new AdvUILabel();
            this.uiLabelMinWeight = new AdvUILabel();
            this.uiLabelRange = new AdvUILabel();
            this.uiLabelTare = new AdvUILabel();
            this.uiLabelNetValue = new AdvUILabel();
            this.uiLabelScaleName = new AdvUIButton();
            this.pRefreshTimer = new System.Windows.Forms.Timer();
            this.uiLabelTare1 = new AdvUILabel();
            this.uiLabelTare2 = new AdvUILabel();
            this.uiLabelNetUnit = new AdvUILabel();
            this.timerClick = new System.Windows.Forms.Timer();
            this.pTimerVisible = new System.Windows.Forms.Timer();
            this.SuspendLayout();
            // 
            // uiImageStandStill
            // 
            this.uiImageStandStill.BorderColor = System.Drawing.Color.FromArgb(((byte)(199)), ((byte)(199)), ((byte)(199)));
            this.uiImageStandStill.BorderThickness = 1;
            this.uiImageStandStill.Image = ((System.Drawing.Image)(resources.GetObject("uiImageStandStill.Image")));
            this.uiImageStandStill.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiImageStandStill.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 42, 0, 0, 0, 40, 40);
            this.uiImageStandStill.Name = "uiImageStandStill";
            this.uiImageStandStill.RoundedCornerRadius = 3;
            // 
            // uiImageTareType
            // 
            this.uiImageTareType.BorderColor = System.Drawing.Color.FromArgb(((byte)(199)), ((byte)(199)), ((byte)(199)));
            this.uiImageTareType.BorderThickness = 1;
            this.uiImageTareType.Image = ((System.Drawing.Image)(resources.GetObject("uiImageTareType.Image")));
            this.uiImageTareType.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiImageTareType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 84, 0, 0, 40, 40);
            this.uiImageTareType.Name = "uiImageTareType";
            this.uiImageTareType.RoundedCornerRadius = 3;
            this.uiImageTareType.TabIndex = 1;
            // 
            // uiImageZero
            // 
            this.uiImageZero.BorderColor = System.Drawing.Color.FromArgb(((byte)(199)), ((byte)(199)), ((byte)(199)));
            this.uiImageZero.BorderThickness = 1;
            this.uiImageZero.Image = ((System.Drawing.Image)(resources.GetObject("uiImageZero.Image")));
            this.uiImageZero.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.uiImageZero.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 42, 42, 0, 0, 40, 40);
            this.uiImageZero.Name = "uiImageZero";
            this.uiImageZero.RoundedCornerRadius = 3;
            this.uiImageZero.TabIndex = 2;
            // 
            // uiLabelWeightType
            // 
            this.uiLabelWeightType.BorderThickness = 1;
            this.uiLabelWeightType.Font = new System.Drawing.Font("Roboto",14F, System.Drawing.FontStyle.Bold);
            this.uiLabelWeightType.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 42, 0, 0, 40, 40);
            this.uiLabelWeightType.Name = "uiLabelWeightType";
            this.uiLabelWeightType.TabIndex = 3;
            this.uiLabelWeightType.Text = "NET";
            this.uiLabelWeightType.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelMinWeight
            // 
            this.uiLabelMinWeight.BorderThickness = 1;
            this.uiLabelMinWeight.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Bold);
            this.uiLabelMinWeight.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 42, 84, 0, 0, 40, 40);
            this.uiLabelMinWeight.Name = "uiLabelMinWeight";
            this.uiLabelMinWeight.TabIndex = 4;
            this.uiLabelMinWeight.Text = "MIN";
            this.uiLabelMinWeight.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelRange
            // 
            this.uiLabelRange.BorderThickness = 1;
            this.uiLabelRange.Font = new System.Drawing.Font("Roboto",14F, System.Drawing.FontStyle.Bold);
            this.uiLabelRange.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 0, 0, 0, 0, 40, 40);
            this.uiLabelRange.Name = "uiLabelRange";
            this.uiLabelRange.TabIndex = 5;
            this.uiLabelRange.Text = "W1";
            this.uiLabelRange.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // uiLabelTare
            // 
            this.uiLabelTare.Font = new System.Drawing.Font("Roboto",24F, System.Drawing.FontStyle.Bold);
            this.uiLabelTare.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 131, 0, 5, 0, 366, 42);
            this.uiLabelTare.Name = "uiLabelTare";
            this.uiLabelTare.TabIndex = 6;
            this.uiLabelTare.Text = "PT 1234567,8 kg";
            this.uiLabelTare.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // uiLabelNetValue
            // 
            this.uiLabelNetValue.Font = new System.Drawing.Font("Roboto",40F,  System.Drawing.FontStyle.Bold);
            this.uiLabelNetValue.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 89, 67, 0, 0, 360, 65);
            this.uiLabelNetValue.Name = "uiLabelNetValue";
            this.uiLabelNetValue.TabIndex = 7;
            this.uiLabelNetValue.Text = "1234567,8";
            this.uiLabelNetValue.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // uiLabelScaleName
            // 
            this.uiLabelScaleName.BorderThickness = 1;
            this.uiLabelScaleName.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 84, 0, 378, 0, 40, 40);
            this.uiLabelScaleName.Name = "uiLabelScaleName";
            this.uiLabelScaleName.Padding = new Renvaren.UIElements.Thickness(0, 2, 0, 0);
            this.uiLabelScaleName.TabIndex = 8;
            this.uiLabelScaleName.TabStop = false;
            this.uiLabelScaleName.Text = "A";
            this.uiLabelScaleName.MouseUp += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelScaleName_MouseUp);
            this.uiLabelScaleName.MouseDown += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelScaleName_MouseDown);
            this.uiLabelScaleName.Click += new Renvaren.UIElements.UIMouseEventHandler(this.uiLabelScaleName_Click);
            // 
            // refreshTimer
            // 
            this.pRefreshTimer.Interval = 300;
            this.pRefreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // uiLabelTare1
            // 
            this.uiLabelTare1.Font = new System.Drawing.Font("Roboto",13F, System.Drawing.FontStyle.Bold);
            this.uiLabelTare1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 131, 40, 0, 0, 170, 27);
            this.uiLabelTare1.Name = "uiLabelTare1";
            this.uiLabelTare1.TabIndex = 9;
            this.uiLabelTare1.Text = "PT 1234567,8 kg";
            this.uiLabelTare1.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // uiLabelTare2
            // 
            this.uiLabelTare2.Font = new System.Drawing.Font("Roboto",13F, System.Drawing.FontStyle.Bold);
            this.uiLabelTare2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 327, 40, 0, 0, 170, 27);
            this.uiLabelTare2.Name = "uiLabelTare2";
            this.uiLabelTare2.TabIndex = 10;
            this.uiLabelTare2.Text = "PT 1234567,8 kg";
            this.uiLabelTare2.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            // 
            // uiLabelNetUnit
            // 
            this.uiLabelNetUnit.Font = new System.Drawing.Font("Roboto",20F, System.Drawing.FontStyle.Bold);
            this.uiLabelNetUnit.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Top, 449, 82, 0, 0, 48, 50);
            this.uiLabelNetUnit.Name = "uiLabelNetUnit";
            this.uiLabelNetUnit.TabIndex = 7;
            this.uiLabelNetUnit.Text = "kg";
            this.uiLabelNetUnit.TextAlignment = Renvaren.Drawing.Alignment.MiddleRight;
            //
            // timerClick
            //
            this.timerClick.Interval = 5000;
            this.timerClick.Tick += new EventHandler(timerClick_Tick);
            //
            // RefreshVisibityTimer
            //
            this.pTimerVisible.Interval = 900;
            this.pTimerVisible.Tick += new System.EventHandler(this.pTimerVisible_Tick);
            //
            // UIWeightViewer
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderColor = System.Drawing.Color.FromArgb(199, 199, 199);
            this.BorderThickness = 1;
            this.Children.Add(this.uiImageStandStill);
            this.Children.Add(this.uiImageTareType);
            this.Children.Add(this.uiImageZero);
            this.Children.Add(this.uiLabelWeightType);
            this.Children.Add(this.uiLabelMinWeight);
            this.Children.Add(this.uiLabelRange);
            this.Children.Add(this.uiLabelTare);
            this.Children.Add(this.uiLabelNetValue);
            this.Children.Add(this.uiLabelTare1);
            this.Children.Add(this.uiLabelTare2);
            this.Children.Add(this.uiLabelNetUnit);
            this.Children.Add(this.uiLabelScaleName);
            this.Padding = new Renvaren.UIElements.Thickness(3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(510, 140);
            this.ParentChanged += new System.EventHandler(this.UIWeightViewer_ParentChanged);
            this.ResumeLayout();

        }

        #endregion
    }
    #endregion
}
