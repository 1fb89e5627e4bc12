/*
 * Shows one weighing record as a code, a time text and net/tare pairs for up to four scales, each
 * in its own grid block. Update moves the call to the UI thread, resets every value cell to
 * dashes, then writes the first Counter weights into blocks chosen by scale name. Init shows or
 * hides the blocks from the scale configuration. When scale "S" is of type CB552, every weight
 * goes to the first block with its scale name in brackets. Colors follow the shared ColorSet while
 * AutoColors is on, and Dispose removes the handler the constructor registers.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TransmissionManager.Localization;
using Renvaren.UIElements;
using AdvUIControls.Drawing;
using TransmissionManager;
using CbScale;
using ScaleDefinition;

namespace Transmissions.Components.FourScales
{
    /// <summary>
    /// Summary description for EvdelixViewer.
    /// </summary>
    public class EvdelixViewer : UIUserPanel, IEvdelixViewer
    {
        #region Designer fields
        private IContainer components;
        private UIGridPanel uiGridPanel1;
        private UIGridPanel uiGridPanelEvdelix;
        private AdvUIControls.AdvUILabel lblCodiceEvdelix;
        private AdvUIControls.AdvUILabel txtCodiceEvdelix;
        private UIGridPanel uiGridRow1;
        private UIGridPanel uiGridPanelA;
        private AdvUIControls.AdvUILabel lblPeso1;
        private AdvUIControls.AdvUILabel lblTara1;
        private AdvUIControls.AdvUILabel lblBilancia1Peso;
        private AdvUIControls.AdvUILabel lblBilancia1Tara;
        private AdvUIControls.AdvUILabel txtPeso1;
        private AdvUIControls.AdvUILabel txtTara1;
        private UIGridPanel uiGridPanelB;
        private AdvUIControls.AdvUILabel lblPeso2;
        private AdvUIControls.AdvUILabel lblTara2;
        private AdvUIControls.AdvUILabel lblBilancia2Peso;
        private AdvUIControls.AdvUILabel lblBilancia2Tara;
        private AdvUIControls.AdvUILabel txtPeso2;
        private AdvUIControls.AdvUILabel txtTara2;
        private UIGridPanel uiGridPanelC;
        private AdvUIControls.AdvUILabel lblPeso3;
        private AdvUIControls.AdvUILabel lblTara3;
        private AdvUIControls.AdvUILabel lblBilancia3Peso;
        private AdvUIControls.AdvUILabel lblBilancia3Tara;
        private AdvUIControls.AdvUILabel txtPeso3;
        private AdvUIControls.AdvUILabel txtTara3;
        private UIGridPanel uiGridPanelD;
        private AdvUIControls.AdvUILabel lblPeso4;
        private AdvUIControls.AdvUILabel lblTara4;
        private AdvUIControls.AdvUILabel lblBilancia4Peso;
        private AdvUIControls.AdvUILabel lblBilancia4Tara;
        private AdvUIControls.AdvUILabel txtPeso4;
        private AdvUIControls.AdvUILabel txtTara4;
        private AdvUIControls.AdvUILabel txtDataEvdelix;

        #endregion

        /// <summary>
        /// When false, initColors and the color-set handler leave the current colors untouched.
        /// </summary>
        bool pAutoColors = true;


        #region Constructor, dispose 'n init
        /// <summary>
        /// Replaces the designer texts with localized resources and subscribes to a static event,
        /// which keeps this instance reachable until Dispose unsubscribes it.
        /// </summary>
        public EvdelixViewer()
        {
            this.InitializeComponent();

            this.initResources();
            this.initColors();
            ColorSet.CurrentColorSetChanged += new EventHandler(this.currentColorSetChanged);
        }

        private void initResources()
        {
            this.lblBilancia1Peso.Text = Resource.lblScaleA;
            this.lblBilancia1Tara.Text = Resource.lblScaleA;
            this.lblBilancia2Peso.Text = Resource.lblScaleB;
            this.lblBilancia2Tara.Text = Resource.lblScaleB;
            this.lblBilancia3Peso.Text = Resource.lblScaleC;
            this.lblBilancia3Tara.Text = Resource.lblScaleC;
            this.lblBilancia4Peso.Text = Resource.lblScaleD;
            this.lblBilancia4Tara.Text = Resource.lblScaleD;

            this.lblCodiceEvdelix.Text = Resource.lblCodiceEvdelix;
            this.lblPeso1.Text = Resource.lblWeightText;
            this.lblPeso2.Text = Resource.lblWeightText;
            this.lblPeso3.Text = Resource.lblWeightText;
            this.lblPeso4.Text = Resource.lblWeightText;
            this.lblTara1.Text = Resource.lblTaraText;
            this.lblTara2.Text = Resource.lblTaraText;
            this.lblTara3.Text = Resource.lblTaraText;
            this.lblTara4.Text = Resource.lblTaraText;
            this.txtPeso1.Text = Resource.txtWeightValue;
            this.txtPeso2.Text = Resource.txtWeightValue;
            this.txtPeso3.Text = Resource.txtWeightValue;
            this.txtPeso4.Text = Resource.txtWeightValue;
            this.txtTara1.Text = Resource.txtWeightValue;
            this.txtTara2.Text = Resource.txtWeightValue;
            this.txtTara3.Text = Resource.txtWeightValue;
            this.txtTara4.Text = Resource.txtWeightValue;
        }

        /// <summary>
        /// Not called by the constructor, so it must run once the scale configuration can be read.
        /// Block B, C or D shows only when its scale name is valid, and only while "S" is absent or
        /// of type CB551. For example, with scales A and B and no S, block B shows and C and D
        /// hide.
        /// </summary>
        public void Init()
        {
            // Only block A's scale-name labels are switched here; block A itself stays visible,
            // and with a single listed scale the labels hide.
            this.lblBilancia1Peso.Visible = ScaleDevice.ScaleList().Length > 1 && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.CB551);
            this.lblBilancia1Tara.Visible = this.lblBilancia1Peso.Visible;
            this.uiGridPanelB.Visible = ScaleDevice.ValidName("B") && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.CB551);
            this.uiGridPanelC.Visible = ScaleDevice.ValidName("C") && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.CB551);
            this.uiGridPanelD.Visible = ScaleDevice.ValidName("D") && (!ScaleDevice.ValidName("S") || ScaleDevice.GetScaleType("S") == ScaleType.CB551);
        }

        #endregion


        #region CbEVDELIX Event Handler
        /// <summary>
        /// IEvdelixViewer entry point; callers may be on any thread because the forwarded method
        /// marshals itself.
        /// </summary>
        public void Update(IMPPWeight evdelixWeight)
        {
            this.NewEVDELIXWeighing(evdelixWeight);
        }

        private void NewEVDELIXWeighing(IMPPWeight evdelixWeight)
        {
            // Null or unverified records are dropped before any UI work, so the previously shown
            // values stay on screen.
            if (evdelixWeight == null || evdelixWeight.Status != EVDELIXWeightStatus.Verified)
                return;

            // Invoke is synchronous, so the caller blocks until the UI thread has written the
            // values.
            if (this.InvokeRequired)
            {
                this.Invoke(new TransmissionManager.TransmissionManager.NewEVDELIXWeighingEventHandler(this.NewEVDELIXWeighing), new object[] { evdelixWeight });
                return;
            }

            // Clearing first makes blocks not named in this record show dashes instead of the
            // previous record's values.
            this.clear();

            this.txtCodiceEvdelix.Text = Convert.ToString(evdelixWeight.ID);
            this.txtDataEvdelix.Text = evdelixWeight.TimeString;
            // Each case writes Weight1 through Weight(Counter) in order. Any other Counter,
            // including 0, writes no weights, leaving only the code and time. If two weights name
            // the same scale, the later one overwrites the earlier.
            switch (evdelixWeight.Counter)
            {
                case 1:
                    this.scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    break;
                case 2:
                    this.scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    this.scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    break;
                case 3:
                    this.scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    this.scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    this.scriviPeso(evdelixWeight.Weight3.Scale, evdelixWeight.Weight3.Net, evdelixWeight.Weight3.Tare);
                    break;
                case 4:
                    this.scriviPeso(evdelixWeight.Weight1.Scale, evdelixWeight.Weight1.Net, evdelixWeight.Weight1.Tare);
                    this.scriviPeso(evdelixWeight.Weight2.Scale, evdelixWeight.Weight2.Net, evdelixWeight.Weight2.Tare);
                    this.scriviPeso(evdelixWeight.Weight3.Scale, evdelixWeight.Weight3.Net, evdelixWeight.Weight3.Tare);
                    this.scriviPeso(evdelixWeight.Weight4.Scale, evdelixWeight.Weight4.Net, evdelixWeight.Weight4.Tare);
                    break;
            }
        }

        /// <summary>
        /// Unlike clear, this also blanks the code; txtDataEvdelix is left as it was.
        /// </summary>
        public void ClearAllValue()
        {
            this.txtCodiceEvdelix.Text = null;
            this.clear();
        }

        private void clear()
        {
            // Resets all eight value cells to the same dash placeholder the designer sets.
            this.txtPeso1.Text = this.txtTara1.Text = this.txtPeso2.Text = this.txtTara2.Text = this.txtPeso3.Text = this.txtTara3.Text = this.txtPeso4.Text = this.txtTara4.Text = "--------";
            // In CB552 mode block A's bracketed name belongs to the last record, so a visible one
            // is blanked together with the values.
            if (ScaleDevice.ValidName("S") && ScaleDevice.GetScaleType("S") == ScaleType.CB552)
            {
                if (this.lblBilancia1Peso.Visible) this.lblBilancia1Peso.Text = null;
                if (this.lblBilancia1Tara.Visible) this.lblBilancia1Tara.Text = null;
            }
        }

        /// <summary>
        /// Writes one weight into a block. net and tare must be non-null, since Trim is called on
        /// them.
        /// </summary>
        private void scriviPeso(string scale, string net, string tare)
        {
            // In CB552 mode every weight lands in block A, so later weights replace earlier ones.
            // With (A, " 12.5", "0.0") then (B, "8.0 ", "1.0"), block A ends with "(B)", "8.0" and
            // "1.0". It also makes the labels visible even if Init hid them.
            if (ScaleDevice.ValidName("S") && ScaleDevice.GetScaleType("S") == ScaleType.CB552)
            {
                this.lblBilancia1Peso.Text = "(" + scale + ")";
                this.lblBilancia1Peso.Visible = true;
                this.lblBilancia1Tara.Text = "(" + scale + ")";
                this.lblBilancia1Tara.Visible = true;
                this.txtPeso1.Text = net.Trim();
                this.txtTara1.Text = tare.Trim();
                return;
            }

            // Outside CB552 mode the scale name picks the block, and "A" and "S" share block A.
            // Any other name matches no case, so that weight is not shown.
            switch (scale)
            {
                case "A":
                case "S":
                    this.txtPeso1.Text = net.Trim();
                    this.txtTara1.Text = tare.Trim();
                    break;
                case "B":
                    this.txtPeso2.Text = net.Trim();
                    this.txtTara2.Text = tare.Trim();
                    break;
                case "C":
                    this.txtPeso3.Text = net.Trim();
                    this.txtTara3.Text = tare.Trim();
                    break;
                case "D":
                    this.txtPeso4.Text = net.Trim();
                    this.txtTara4.Text = tare.Trim();
                    break;
            }
        }
        #endregion

        #region Autoskin
        /// <summary>
        /// The static ColorSet event may fire off the UI thread, so the handler re-invokes itself
        /// there before touching colors.
        /// </summary>
        private void currentColorSetChanged(object sender, EventArgs e)
        {
            if (!this.pAutoColors)
                return;

            if (this.InvokeRequired)
            {
                this.Invoke(new System.EventHandler(this.currentColorSetChanged), new object[] { sender, e });
                return;
            }

            this.initColors();
        }

        /// <summary>
        /// Setting true reapplies theme colors at once. Setting false keeps the current colors and
        /// stops later theme changes from overriding them.
        /// </summary>
        public bool AutoColors
        {
            get { return this.pAutoColors; }
            set
            {
                this.pAutoColors = value;
                this.initColors();
            }
        }

        void initColors()
        {
            if (!this.pAutoColors)
                return;

            this.BackColor = ColorSet.ThemeCardColor;
            this.ForeColor = ColorSet.ThemeTextColor;
            this.DisabledForeColor = ColorSet.ThemeDisabledColor;
        }
        #endregion

        #region Clean up

        /// <summary>
        /// The static event is detached whether or not disposing is true; otherwise ColorSet would
        /// keep this control alive and keep calling it. A new delegate removes the old one because
        /// delegate equality compares target and method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            AdvUIControls.Drawing.ColorSet.CurrentColorSetChanged -= new EventHandler(this.currentColorSetChanged);

            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Disegner initializátor
        /// <summary>
        /// Builds a header row (code, then time) above a 2×2 grid where Children.Add takes column
        /// then row: A and B sit in column 0 and C and D in column 1. Each block has a 120 px
        /// caption column, a 50 px scale-name column and a stretching value column, with weight
        /// above tare. The texts set here are overwritten by initResources.
        /// </summary>
        private void InitializeComponent()
        {
            this.uiGridPanel1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridRow1 = new Renvaren.UIElements.UIGridPanel();
            this.uiGridPanelA = new Renvaren.UIElements.UIGridPanel();
            this.lblPeso1 = new AdvUIControls.AdvUILabel();
            this.lblTara1 = new AdvUIControls.AdvUILabel();
            this.lblBilancia1Peso = new AdvUIControls.AdvUILabel();
            this.lblBilancia1Tara = new AdvUIControls.AdvUILabel();
            this.txtPeso1 = new AdvUIControls.AdvUILabel();
            this.txtTara1 = new AdvUIControls.AdvUILabel();
            this.uiGridPanelB = new Renvaren.UIElements.UIGridPanel();
            this.lblPeso2 = new AdvUIControls.AdvUILabel();
            this.lblTara2 = new AdvUIControls.AdvUILabel();
            this.lblBilancia2Peso = new AdvUIControls.AdvUILabel();
            this.lblBilancia2Tara = new AdvUIControls.AdvUILabel();
            this.txtPeso2 = new AdvUIControls.AdvUILabel();
            this.txtTara2 = new AdvUIControls.AdvUILabel();
            this.uiGridPanelC = new Renvaren.UIElements.UIGridPanel();
            this.lblPeso3 = new AdvUIControls.AdvUILabel();
            this.lblTara3 = new AdvUIControls.AdvUILabel();
            this.lblBilancia3Peso = new AdvUIControls.AdvUILabel();
            this.lblBilancia3Tara = new AdvUIControls.AdvUILabel();
            this.txtPeso3 = new AdvUIControls.AdvUILabel();
            this.txtTara3 = new AdvUIControls.AdvUILabel();
            this.uiGridPanelD = new Renvaren.UIElements.UIGridPanel();
            this.lblPeso4 = new AdvUIControls.AdvUILabel();
            this.lblTara4 = new AdvUIControls.AdvUILabel();
            this.lblBilancia4Peso = new AdvUIControls.AdvUILabel();
            this.lblBilancia4Tara = new AdvUIControls.AdvUILabel();
            this.txtPeso4 = new AdvUIControls.AdvUILabel();
            this.txtTara4 = new AdvUIControls.AdvUILabel();
            this.uiGridPanelEvdelix = new Renvaren.UIElements.UIGridPanel();
            this.lblCodiceEvdelix = new AdvUIControls.AdvUILabel();
            this.txtCodiceEvdelix = new AdvUIControls.AdvUILabel();
            this.txtDataEvdelix = new AdvUIControls.AdvUILabel();
            this.SuspendLayout();
            // 
            // uiGridPanel1
            // 
            this.uiGridPanel1.Children.Add(this.uiGridRow1, 0, 1);
            this.uiGridPanel1.Children.Add(this.uiGridPanelEvdelix, 0, 0);
            this.uiGridPanel1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanel1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 622, 154);
            this.uiGridPanel1.Name = "uiGridPanel1";
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(25, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanel1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            // 
            // uiGridRow1
            // 
            this.uiGridRow1.Children.Add(this.uiGridPanelA, 0, 0);
            this.uiGridRow1.Children.Add(this.uiGridPanelB, 0, 1);
            this.uiGridRow1.Children.Add(this.uiGridPanelC, 1, 0);
            this.uiGridRow1.Children.Add(this.uiGridPanelD, 1, 1);
            this.uiGridRow1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridRow1.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridRow1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 622, 123);
            this.uiGridRow1.Name = "uiGridRow1";
            this.uiGridRow1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridRow1.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridRow1.TabIndex = 3;
            // 
            // uiGridPanelA
            // 
            this.uiGridPanelA.Children.Add(this.lblPeso1, 0, 0);
            this.uiGridPanelA.Children.Add(this.lblTara1, 0, 1);
            this.uiGridPanelA.Children.Add(this.lblBilancia1Peso, 1, 0);
            this.uiGridPanelA.Children.Add(this.lblBilancia1Tara, 1, 1);
            this.uiGridPanelA.Children.Add(this.txtPeso1, 2, 0);
            this.uiGridPanelA.Children.Add(this.txtTara1, 2, 1);
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelA.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelA.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 311, 61);
            this.uiGridPanelA.Name = "uiGridPanelA";
            this.uiGridPanelA.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelA.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelA.TabIndex = 1;
            // 
            // lblPeso1
            // 
            this.lblPeso1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblPeso1.Name = "lblPeso1";
            this.lblPeso1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso1.Text = "Weight:";
            // 
            // lblTara1
            // 
            this.lblTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblTara1.Name = "lblTara1";
            this.lblTara1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara1.TabIndex = 1;
            this.lblTara1.Text = "Tare:";
            // 
            // lblBilancia1Peso
            // 
            this.lblBilancia1Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia1Peso.Name = "lblBilancia1Peso";
            this.lblBilancia1Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia1Peso.TabIndex = 2;
            this.lblBilancia1Peso.Text = "(A)";
            // 
            // lblBilancia1Tara
            // 
            this.lblBilancia1Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia1Tara.Name = "lblBilancia1Tara";
            this.lblBilancia1Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia1Tara.TabIndex = 3;
            this.lblBilancia1Tara.Text = "(A)";
            // 
            // txtPeso1
            // 
            this.txtPeso1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtPeso1.Name = "txtPeso1";
            this.txtPeso1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso1.TabIndex = 4;
            this.txtPeso1.Text = "--------";
            // 
            // txtTara1
            // 
            this.txtTara1.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtTara1.Name = "txtTara1";
            this.txtTara1.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtTara1.TabIndex = 5;
            this.txtTara1.Text = "--------";
            // 
            // uiGridPanelB
            // 
            this.uiGridPanelB.Children.Add(this.lblPeso2, 0, 0);
            this.uiGridPanelB.Children.Add(this.lblTara2, 0, 1);
            this.uiGridPanelB.Children.Add(this.lblBilancia2Peso, 1, 0);
            this.uiGridPanelB.Children.Add(this.lblBilancia2Tara, 1, 1);
            this.uiGridPanelB.Children.Add(this.txtPeso2, 2, 0);
            this.uiGridPanelB.Children.Add(this.txtTara2, 2, 1);
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelB.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelB.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 311, 61);
            this.uiGridPanelB.Name = "uiGridPanelB";
            this.uiGridPanelB.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelB.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelB.TabIndex = 2;
            // 
            // lblPeso2
            // 
            this.lblPeso2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblPeso2.Name = "lblPeso2";
            this.lblPeso2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso2.Text = "Weight:";
            // 
            // lblTara2
            // 
            this.lblTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblTara2.Name = "lblTara2";
            this.lblTara2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara2.TabIndex = 1;
            this.lblTara2.Text = "Tare:";
            // 
            // lblBilancia2Peso
            // 
            this.lblBilancia2Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia2Peso.Name = "lblBilancia2Peso";
            this.lblBilancia2Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia2Peso.TabIndex = 2;
            this.lblBilancia2Peso.Text = "(B)";
            // 
            // lblBilancia2Tara
            // 
            this.lblBilancia2Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia2Tara.Name = "lblBilancia2Tara";
            this.lblBilancia2Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia2Tara.TabIndex = 3;
            this.lblBilancia2Tara.Text = "(B)";
            // 
            // txtPeso2
            // 
            this.txtPeso2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtPeso2.Name = "txtPeso2";
            this.txtPeso2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso2.TabIndex = 4;
            this.txtPeso2.Text = "--------";
            // 
            // txtTara2
            // 
            this.txtTara2.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtTara2.Name = "txtTara2";
            this.txtTara2.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtTara2.TabIndex = 5;
            this.txtTara2.Text = "--------";
            // 
            // uiGridPanelC
            // 
            this.uiGridPanelC.Children.Add(this.lblPeso3, 0, 0);
            this.uiGridPanelC.Children.Add(this.lblTara3, 0, 1);
            this.uiGridPanelC.Children.Add(this.lblBilancia3Peso, 1, 0);
            this.uiGridPanelC.Children.Add(this.lblBilancia3Tara, 1, 1);
            this.uiGridPanelC.Children.Add(this.txtPeso3, 2, 0);
            this.uiGridPanelC.Children.Add(this.txtTara3, 2, 1);
            this.uiGridPanelC.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelC.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelC.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelC.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 311, 61);
            this.uiGridPanelC.Name = "uiGridPanelC";
            this.uiGridPanelC.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelC.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelC.TabIndex = 2;
            // 
            // lblPeso3
            // 
            this.lblPeso3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblPeso3.Name = "lblPeso3";
            this.lblPeso3.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso3.Text = "Weight:";
            // 
            // lblTara3
            // 
            this.lblTara3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblTara3.Name = "lblTara3";
            this.lblTara3.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara3.TabIndex = 1;
            this.lblTara3.Text = "Tare:";
            // 
            // lblBilancia3Peso
            // 
            this.lblBilancia3Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia3Peso.Name = "lblBilancia3Peso";
            this.lblBilancia3Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia3Peso.TabIndex = 2;
            this.lblBilancia3Peso.Text = "(C)";
            // 
            // lblBilancia3Tara
            // 
            this.lblBilancia3Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia3Tara.Name = "lblBilancia3Tara";
            this.lblBilancia3Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia3Tara.TabIndex = 3;
            this.lblBilancia3Tara.Text = "(C)";
            // 
            // txtPeso3
            // 
            this.txtPeso3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtPeso3.Name = "txtPeso3";
            this.txtPeso3.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso3.TabIndex = 4;
            this.txtPeso3.Text = "--------";
            // 
            // txtTara3
            // 
            this.txtTara3.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtTara3.Name = "txtTara3";
            this.txtTara3.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtTara3.TabIndex = 5;
            this.txtTara3.Text = "--------";
            // 
            // uiGridPanelD
            // 
            this.uiGridPanelD.Children.Add(this.lblPeso4, 0, 0);
            this.uiGridPanelD.Children.Add(this.lblTara4, 0, 1);
            this.uiGridPanelD.Children.Add(this.lblBilancia4Peso, 1, 0);
            this.uiGridPanelD.Children.Add(this.lblBilancia4Tara, 1, 1);
            this.uiGridPanelD.Children.Add(this.txtPeso4, 2, 0);
            this.uiGridPanelD.Children.Add(this.txtTara4, 2, 1);
            this.uiGridPanelD.Columns.Add(new Renvaren.UIElements.GridLinePosition(120, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelD.Columns.Add(new Renvaren.UIElements.GridLinePosition(50, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelD.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelD.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 311, 61);
            this.uiGridPanelD.Name = "uiGridPanelD";
            this.uiGridPanelD.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelD.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelD.TabIndex = 2;
            // 
            // lblPeso4
            // 
            this.lblPeso4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblPeso4.Name = "lblPeso4";
            this.lblPeso4.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblPeso4.Text = "Weight:";
            // 
            // lblTara4
            // 
            this.lblTara4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 120, 30);
            this.lblTara4.Name = "lblTara4";
            this.lblTara4.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblTara4.TabIndex = 1;
            this.lblTara4.Text = "Tare:";
            // 
            // lblBilancia4Peso
            // 
            this.lblBilancia4Peso.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia4Peso.Name = "lblBilancia4Peso";
            this.lblBilancia4Peso.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia4Peso.TabIndex = 2;
            this.lblBilancia4Peso.Text = "(D)";
            // 
            // lblBilancia4Tara
            // 
            this.lblBilancia4Tara.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Left, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 50, 30);
            this.lblBilancia4Tara.Name = "lblBilancia4Tara";
            this.lblBilancia4Tara.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblBilancia4Tara.TabIndex = 3;
            this.lblBilancia4Tara.Text = "(D)";
            // 
            // txtPeso4
            // 
            this.txtPeso4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtPeso4.Name = "txtPeso4";
            this.txtPeso4.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtPeso4.TabIndex = 4;
            this.txtPeso4.Text = "--------";
            // 
            // txtTara4
            // 
            this.txtTara4.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 141, 30);
            this.txtTara4.Name = "txtTara4";
            this.txtTara4.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtTara4.TabIndex = 5;
            this.txtTara4.Text = "--------";
            // 
            // uiGridPanelEvdelix
            // 
            this.uiGridPanelEvdelix.Children.Add(this.lblCodiceEvdelix, 0, 0);
            this.uiGridPanelEvdelix.Children.Add(this.txtCodiceEvdelix, 0, 0);
            this.uiGridPanelEvdelix.Children.Add(this.txtDataEvdelix, 1, 0);
            this.uiGridPanelEvdelix.Columns.Add(new Renvaren.UIElements.GridLinePosition(170, Renvaren.UIElements.GridLineValueType.Pixel, true));
            this.uiGridPanelEvdelix.Columns.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 622, 30);
            this.uiGridPanelEvdelix.Name = "uiGridPanelEvdelix";
            this.uiGridPanelEvdelix.Rows.Add(new Renvaren.UIElements.GridLinePosition(100, Renvaren.UIElements.GridLineValueType.Stretch, true));
            this.uiGridPanelEvdelix.TabIndex = 4;
            // 
            // lblCodiceEvdelix
            // 
            this.lblCodiceEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 170, 30);
            this.lblCodiceEvdelix.Name = "lblCodiceEvdelix";
            this.lblCodiceEvdelix.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.lblCodiceEvdelix.Text = "Evdelix code:";
            // 
            // txtCodiceEvdelix
            // 
            this.txtCodiceEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 170, 30);
            this.txtCodiceEvdelix.Name = "txtCodiceEvdelix";
            this.txtCodiceEvdelix.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtCodiceEvdelix.TabIndex = 1;
            this.txtCodiceEvdelix.TextAlignment = Renvaren.Drawing.Alignment.MiddleCenter;
            // 
            // txtDataEvdelix
            // 
            this.txtDataEvdelix.Layout = new Renvaren.UIElements.ElementLayout(Renvaren.UIElements.HAlignment.Center, Renvaren.UIElements.VAlignment.Center, 0, 0, 0, 0, 452, 30);
            this.txtDataEvdelix.Name = "txtDataEvdelix";
            this.txtDataEvdelix.Padding = new Renvaren.UIElements.Thickness(5, 0, 0, 0);
            this.txtDataEvdelix.TabIndex = 2;
            this.txtDataEvdelix.TextAlignment = Renvaren.Drawing.Alignment.MiddleLeft;
            // 
            // EvdelixViewer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Children.Add(this.uiGridPanel1);
            this.EnableScroll = false;
            this.Padding = new Renvaren.UIElements.Thickness(3, 3, 3, 3);
            this.RoundedCornerRadius = 3;
            this.Size = new System.Drawing.Size(628, 160);
            this.ResumeLayout();

        }
        #endregion
    }
}
